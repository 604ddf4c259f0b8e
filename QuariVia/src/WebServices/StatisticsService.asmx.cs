/*
 * SOAP web service that answers statistics queries with XML text or plain counts. Every web method
 * first asks the incoming soapHeader to validate itself and returns an empty string or 0 when that
 * check fails. GetUseReport builds a report over a date range, with per-meeting attendee counts
 * and a meeting-time sum clipped to the range. GetMeetingRoomLog describes one room with its
 * agenda and its enter and exit log, and GetUserUseReport lists the meetings recorded for one user
 * name. The two int methods pass single counts straight through from the business layer.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Text;
using Model;
using BLL;
using SuperVComponents;


namespace QuariVia.WebServices
{
    [WebService(Namespace = "http://www.torletro.com.cn/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class StatisticsService : System.Web.Services.WebService
    {
        /// <summary>
        /// The field name must match the "soapHeader" string in each SoapHeader attribute, because
        /// that string tells ASP.NET which member receives the incoming header.
        /// </summary>
        public SuperVSoapheader soapHeader = new SuperVSoapheader();

        [WebMethod]
        [SoapHeader("soapHeader", Direction = SoapHeaderDirection.In)]
        public string GetUseReport(string dateFrom, string dateTo, string language)
        {
            // When the header does not pass CheckSoapheader, callers get an empty string instead
            // of a SOAP fault.
            if (soapHeader.CheckSoapheader() == false)
                return string.Empty;

            string strStatReport;
            int intAttendeeCountSum = 0;
            int intAttendeeCount;
            int intMinutesSum = 0;
            MeetingRoomBLL bligetmeetingroom = new MeetingRoomBLL();
            MeetinglogBLL blLog = new MeetinglogBLL();

            //生成XML文件
            //概览信息
            XmlDocument xmldoc = new XmlDocument();
            // AttendeeTotal and MinuteSum are appended empty here and filled after the loop, which
            // keeps them ahead of MeetingsList while their values are still being summed.
            XmlNode node = xmldoc.CreateElement("UseReport");
            xmldoc.AppendChild(node);
            XmlNode xn1 = xmldoc.CreateElement("StatDate");
            // Both dates go through DateTime.Parse, which uses the current culture and throws
            // FormatException on text it cannot read, and the node holds them as
            // yyyy-MM-dd---yyyy-MM-dd.
            xn1.AppendChild(xmldoc.CreateTextNode(DateTime.Parse(dateFrom).ToString("yyyy-MM-dd") + "---" +
                DateTime.Parse(dateTo).ToString("yyyy-MM-dd")));
            node.AppendChild(xn1);
            XmlNode xn2 = xmldoc.CreateElement("MeetingTotal");
            xn2.AppendChild(xmldoc.CreateTextNode
                (
                    bligetmeetingroom.SumTotalMeetingsByTimeForAdmin(dateFrom,
                        dateTo).ToString()
                ));
            node.AppendChild(xn2);
            XmlNode xn3 = xmldoc.CreateElement("AttendeeTotal");
            node.AppendChild(xn3);
            XmlNode xn4 = xmldoc.CreateElement("MinuteSum");
            node.AppendChild(xn4);
            //会议列表
            XmlNode xn5 = xmldoc.CreateElement("MeetingsList");
            node.AppendChild(xn5);
            // The foreach casts each item to MeetingRoom, so the list must hold only MeetingRoom
            // objects.
            IList meetings = bligetmeetingroom.GetMeetingsListForAdminByTime(dateFrom, dateTo);
            // i numbers the meetings from 1 and ends one past their count, so it is still 1 after
            // the loop when the list was empty, while intRowNum collects the attendee counts.
            int i = 1;
            int intRowNum = 0;
            foreach (MeetingRoom room in meetings)
            {
                int meetingid = room.Meetingid;
                intAttendeeCount = 0;
                XmlNode xnSubHead = xmldoc.CreateElement("MeetingRoom");
                xn5.AppendChild(xnSubHead);
                XmlNode xnSubSequence = xmldoc.CreateElement("Sequence");
                xnSubSequence.AppendChild(xmldoc.CreateTextNode(i.ToString()));
                xnSubHead.AppendChild(xnSubSequence);
                XmlNode xnSubTheme = xmldoc.CreateElement("MeetingTheme");
                xnSubTheme.AppendChild(xmldoc.CreateTextNode(room.MeetingName));
                xnSubHead.AppendChild(xnSubTheme);
                XmlNode xnSubStart = xmldoc.CreateElement("BeginTime");
                xnSubStart.AppendChild(xmldoc.CreateTextNode(room.BeginTime.ToString()));
                xnSubHead.AppendChild(xnSubStart);
                XmlNode xnSubEnd = xmldoc.CreateElement("EndTime");
                xnSubEnd.AppendChild(xmldoc.CreateTextNode(room.EndTime.ToString()));
                xnSubHead.AppendChild(xnSubEnd);
                XmlNode xnSubCount = xmldoc.CreateElement("AttendeeCount");
                // Attendee counts are limited to the same dateFrom to dateTo range as the report,
                // and the next line makes the same call again for the running total.
                xnSubCount.AppendChild(xmldoc.CreateTextNode(
                    blLog.GetAttendeeCountByMeetingIdWithDuration(meetingid.ToString(), dateFrom, dateTo).ToString()));
                intAttendeeCount = blLog.GetAttendeeCountByMeetingIdWithDuration(meetingid.ToString(), dateFrom, dateTo);
                xnSubHead.AppendChild(xnSubCount);
                i += 1;
                // The total is the plain sum of the per-meeting counts, and nothing here removes
                // people who appear in more than one meeting.
                intRowNum += intAttendeeCount;

                //已获取会议开始时间、结束时间和统计周期会出现四种情况：
                //1、统计周期范围完全覆盖会议持续时间，满足如下条件：
                //   开始时间 <= 周期开始时间 <= 结束时间 <= 周期结束时间
                //2、统计周期范围超出会议开始时间，而包含会议结束时间，如下条件：
                //   周期开始时间 <= 开始时间 <= 周期结束时间 <= 结束时间
                //3、周期开始时间到周期结束时间全部位于会议起止时间之间，如下条件：
                //   开始时间 <= 周期开始时间 <= 周期结束时间 <= 结束时间
                //4、会议开始时间到结束时间全部位于统计周期起止时间之间，如下条件：
                //   周期开始时间 <= 开始时间 <= 结束时间 <= 周期结束时间
                //以上条件不满足则为其他情形，包括统计周期范围完全不覆盖会议持续时间等等，会议时长计为0
                if (DateTime.Parse(room.BeginTime.ToString()) <= DateTime.Parse(dateFrom) &&
                    DateTime.Parse(room.EndTime.ToString()) >= DateTime.Parse(dateFrom) &&
                    DateTime.Parse(room.EndTime.ToString()) <= DateTime.Parse(dateTo))
                {
                    // The meeting starts before the range and ends inside it, so only the part
                    // from dateFrom to the meeting end counts: a meeting from 08:00 to 10:00 with
                    // the range starting at 09:00 adds the 09:00 to 10:00 span. The tests run in
                    // order, so a meeting starting exactly at dateFrom is handled here and still
                    // gets its full length.
                    intMinutesSum += Convert.ToInt32(Utilities.DateDiff(DateTime.Parse(dateFrom), DateTime.Parse(room.EndTime.ToString()), "m"));
                }
                else if (DateTime.Parse(room.BeginTime.ToString()) >= DateTime.Parse(dateFrom) &&
                        DateTime.Parse(room.EndTime.ToString()) >= DateTime.Parse(dateTo) &&
                        DateTime.Parse(room.BeginTime.ToString()) <= DateTime.Parse(dateTo))
                {
                    // The meeting starts inside the range and runs past its end, so for a range
                    // ending at 10:00 and a meeting from 09:30 to 11:00, the 09:30 to 10:00 span
                    // is added.
                    intMinutesSum += Convert.ToInt32(Utilities.DateDiff(DateTime.Parse(room.BeginTime.ToString()), DateTime.Parse(dateTo), "m"));
                }
                else if (DateTime.Parse((room.BeginTime).ToString()) >= DateTime.Parse((dateFrom).ToString()) && DateTime.Parse((room.EndTime).ToString()) <= DateTime.Parse((dateTo).ToString()))
                {
                    // The meeting lies wholly inside the range, so its full begin-to-end span is
                    // added, for example the whole of a 09:00 to 09:45 meeting.
                    intMinutesSum += Convert.ToInt32(Utilities.DateDiff(DateTime.Parse(room.BeginTime.ToString()), DateTime.Parse(room.EndTime.ToString()), "m"));
                }
                else if (DateTime.Parse((room.BeginTime).ToString()) <= DateTime.Parse((dateFrom).ToString()) &&
                    DateTime.Parse((room.EndTime).ToString()) >= DateTime.Parse((dateTo).ToString()))
                {
                    // The range lies wholly inside a longer meeting, so the length of the range is
                    // added instead of the meeting's.
                    intMinutesSum += Convert.ToInt32(Utilities.DateDiff(DateTime.Parse((dateFrom).ToString()), DateTime.Parse((dateTo).ToString()), "m"));
                }
                else
                {
                    // Meetings with no overlap add nothing. A dateTo given as a bare date parses
                    // to midnight at the start of that day, so any time after that midnight falls
                    // outside the range.
                    intMinutesSum += 0;
                }
            }
            intAttendeeCountSum = intRowNum;
            xn3.AppendChild(xmldoc.CreateTextNode(intAttendeeCountSum.ToString()));
            SuperVComponents.TimeHandling toHour = new TimeHandling();
            // MinToHour turns intMinutesSum into a display string in the requested language, so
            // MinuteSum holds text rather than a number.
            xn4.AppendChild(xmldoc.CreateTextNode(toHour.MinToHour(intMinutesSum, language)));
            // With no meetings, an empty text node is added so MeetingsList is written with a
            // separate end tag instead of as a self-closing element.
            if (i == 1)
            {
                xn5.AppendChild(xmldoc.CreateTextNode(string.Empty));
            }

            // No XML declaration was created, so the string starts directly with <UseReport>.
            strStatReport = xmldoc.OuterXml.ToString();
            return strStatReport;
        }

        [WebMethod]
        [SoapHeader("soapHeader", Direction = SoapHeaderDirection.In)]
        public string GetMeetingRoomLog(int roomId, string language)
        {
            if (soapHeader.CheckSoapheader() == false)
                return string.Empty;

            string strMeetingRoomInfo;
            MeetingRoomBLL blGetMeetingRoomLog = new MeetingRoomBLL();
            MeetingRoom meetingRoom = new MeetingRoom();
            // An unknown id gives null, and the method then returns an empty string instead of
            // XML.
            meetingRoom = blGetMeetingRoomLog.GetById(roomId.ToString());
            if (meetingRoom != null)
            {
                //生成描述会议室记录信息的XML文档
                XmlDocument xmldoc = new XmlDocument();
                XmlNode node = xmldoc.CreateElement("MeetingRoom");
                xmldoc.AppendChild(node);
                XmlNode xn1 = xmldoc.CreateElement("MeetingTheme");
                xn1.AppendChild(xmldoc.CreateTextNode(meetingRoom.MeetingName));
                node.AppendChild(xn1);
                XmlNode xn2 = xmldoc.CreateElement("RoomID");
                xn2.AppendChild(xmldoc.CreateTextNode(meetingRoom.Meetingid.ToString()));
                node.AppendChild(xn2);
                MeetinglogBLL blGetMeetingLog = new MeetinglogBLL();
                XmlNode xn3 = xmldoc.CreateElement("AttendeesCount");
                // Unlike the count in GetUseReport, this one uses no date range.
                xn3.AppendChild(xmldoc.CreateTextNode(blGetMeetingLog.GetAttendeeCountByMeetingId(
                    roomId.ToString()).ToString()));
                node.AppendChild(xn3);
                XmlNode xn4 = xmldoc.CreateElement("BeginTime");
                xn4.AppendChild(xmldoc.CreateTextNode(meetingRoom.BeginTime.ToString()));
                node.AppendChild(xn4);
                AgendaBLL agBegagenda = new AgendaBLL();
                Agenda agenda = new Agenda();
                agenda = agBegagenda.GetByMeetingId(roomId);
                XmlNode xn5 = xmldoc.CreateElement("Agenda");
                // Only carriage returns are replaced, so "a\r\nb" becomes "a<br>\nb". Because this
                // is a text node, OuterXml writes the tag as &lt;br&gt;, and a consumer sees <br>
                // only after parsing.
                if (agenda != null)
                {
                    //议程信息中的换行符全部替换为网页换行符
                    xn5.AppendChild(xmldoc.CreateTextNode(agenda.AgendaContent.Replace(Convert.ToString('\r'), "<br>")));
                }
                else
                {
                    xn5.AppendChild(xmldoc.CreateTextNode(string.Empty));
                }
                node.AppendChild(xn5);

                //会议室用户登录、退出记录列表
                XmlNode xndoLogList = xmldoc.CreateElement("UserLogList");
                node.AppendChild(xndoLogList);

                // Entries keep the order in which GetByMeetingId returns them, and iCount numbers
                // them from 1.
                IList doList = blGetMeetingLog.GetByMeetingId(roomId.ToString());
                int iCount = 1;

                //遍历meetinglog表
                foreach (Meetinglog dolog in doList)
                {
                    XmlNode xndolog = xmldoc.CreateElement("UserLog");
                    xndoLogList.AppendChild(xndolog);

                    XmlNode xn_sq = xmldoc.CreateElement("Sequence");
                    xn_sq.AppendChild(xmldoc.CreateTextNode(iCount.ToString()));
                    xndolog.AppendChild(xn_sq);
                    XmlNode xnsubHeader = xmldoc.CreateElement("UserName");
                    xnsubHeader.AppendChild(xmldoc.CreateTextNode(dolog.Username));
                    xndolog.AppendChild(xnsubHeader);
                    XmlNode xnsubStart = xmldoc.CreateElement("DoTime");
                    xnsubStart.AppendChild(xmldoc.CreateTextNode(dolog.BeTime.ToString()));
                    xndolog.AppendChild(xnsubStart);
                    XmlNode xnsubEnd = xmldoc.CreateElement("DoOperate");
                    //已进入会议室
                    if (dolog.Flag == 1)
                    {
                        // Flag 1 means an entry, and every other value, not only 0, is reported as
                        // an exit.
                        xnsubEnd.AppendChild(xmldoc.CreateTextNode(ResourceManager.GetString("EnterRoom", language)));
                    }
                    //已退出会议室
                    else
                    {
                        xnsubEnd.AppendChild(xmldoc.CreateTextNode(ResourceManager.GetString("ExitRoom", language)));
                    }
                    xndolog.AppendChild(xnsubEnd);

                    iCount += 1;
                }
                //该会议室用户登录、退出记录为空
                if (iCount == 1)
                {
                    // An iCount still at 1 means there were no log rows, and the empty text node
                    // stops UserLogList from being serialized as a self-closing element.
                    xndoLogList.AppendChild(xmldoc.CreateTextNode(string.Empty));
                }

                strMeetingRoomInfo = xmldoc.OuterXml.ToString();
            }
            else
            {
                strMeetingRoomInfo = string.Empty;
            }
            return strMeetingRoomInfo;
        }

        [WebMethod]
        [SoapHeader("soapHeader", Direction = SoapHeaderDirection.In)]
        public string GetUserUseReport(string userName)
        {
            if (soapHeader.CheckSoapheader() == false)
                return string.Empty;

            string strUserReport;
            //生成XML格式的个人使用报告
            XmlDocument xmldoc = new XmlDocument();
            XmlNode node = xmldoc.CreateElement("UserReport");
            xmldoc.AppendChild(node);
            XmlNode xn1 = xmldoc.CreateElement("UserName");
            // The user name is stored as a text node, so characters such as < or & are escaped in
            // the output.
            xn1.AppendChild(xmldoc.CreateTextNode(userName));
            node.AppendChild(xn1);
            XmlNode xnMeetingTotal = xmldoc.CreateElement("MeetingTotal");
            node.AppendChild(xnMeetingTotal);
            XmlNode xnMeetingList = xmldoc.CreateElement("MeetingsList");
            node.AppendChild(xnMeetingList);
            DataSet ds;
            MeetingRoomBLL blGetMeeting = new MeetingRoomBLL();
            
            ds = blGetMeeting.GetAttendeeStatMeetingListForAdmin(userName);
            // A DataTableReader over a DataSet reads only the first table until NextResult is
            // called, which never happens here, so only the first result table is listed.
            DataTableReader dataReader = ds.CreateDataReader();
            int i = 1;
            while (dataReader.Read())
            {
                XmlNode xnMeetingroom = xmldoc.CreateElement("MeetingRoom");
                xnMeetingList.AppendChild(xnMeetingroom);
                XmlNode xn_sq = xmldoc.CreateElement("Sequence");
                xn_sq.AppendChild(xmldoc.CreateTextNode(i.ToString()));
                xnMeetingroom.AppendChild(xn_sq);
                XmlNode xnsubTheme = xmldoc.CreateElement("MeetingTheme");
                // Each row must have MeetingName and BeginTime columns, and a missing column makes
                // the indexer throw.
                xnsubTheme.AppendChild(xmldoc.CreateTextNode(dataReader["MeetingName"].ToString()));
                xnMeetingroom.AppendChild(xnsubTheme);
                XmlNode xnsubStart = xmldoc.CreateElement("BeginTime");
                xnsubStart.AppendChild(xmldoc.CreateTextNode(dataReader["BeginTime"].ToString()));
                xnMeetingroom.AppendChild(xnsubStart);
                
                i += 1;
            }

            //该用户没有任何会议统计
            if (i == 1)
            {
                // After the loop i is one past the row count, so three rows leave i at 4 and
                // MeetingTotal becomes "3", while no rows leave it at 1, giving "0" and an empty
                // list.
                xnMeetingTotal.AppendChild(xmldoc.CreateTextNode("0"));
                xnMeetingList.AppendChild(xmldoc.CreateTextNode(string.Empty));
            }
            else //给出该用户参与会议单列统计
            {
                xnMeetingTotal.AppendChild(xmldoc.CreateTextNode(
                    (i-1).ToString()));
            }

            strUserReport = xmldoc.OuterXml.ToString();
            return strUserReport;
        }

        [WebMethod]
        [SoapHeader("soapHeader", Direction = SoapHeaderDirection.In)]
        public int GetMeetingroomAttendeesCount(int roomId, string dateFrom, string dateTo)
        {
            // A failed header check returns 0, the same value as a room with no attendees.
            if (soapHeader.CheckSoapheader() == false)
                return 0;

            MeetinglogBLL blGetMeetingLog = new MeetinglogBLL();
            // Counts attendees for roomId within dateFrom to dateTo, the same query GetUseReport
            // makes for each meeting.
            int intAttendeeCount = blGetMeetingLog.GetAttendeeCountByMeetingIdWithDuration(roomId.ToString(),dateFrom,dateTo);
            return intAttendeeCount;
        }

        [WebMethod]
        [SoapHeader("soapHeader", Direction = SoapHeaderDirection.In)]
        public int GetMeetingroomOnlineCount(int roomId)
        {
            if (soapHeader.CheckSoapheader() == false)
                return 0;

            MeetingRoomBLL bll = new MeetingRoomBLL();
            int intMeetingRoomOnlineCount = bll.GetMeetingRoomOnlineCount(roomId);
            return intMeetingRoomOnlineCount;
        }
    }
}
