/*
 * Exposes meeting-room management as SOAP operations: creating, updating and deleting rooms,
 * reading one room or lists of rooms as XML strings, building entry URLs, and checking whether a
 * room is in progress. Every web method first calls CheckSoapheader on the soapHeader field, which
 * ASP.NET fills from the incoming request. If that check fails, the method returns a failure
 * value: 0, an empty string or false. Writes go through MeetingRoomBLL, and each password is
 * stored twice: as an MD5 hex digest and as an EncryptAndDecrypt ciphertext, which
 * GetMeetingRoomInfoForAdmin later decrypts. List methods build a fresh XmlDocument per call,
 * return its OuterXml, and use ShowStat to turn a room's Flag and FunctionList into a localized
 * state label.
 */
using System;
using System.Text.RegularExpressions;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Web.Services;
using System.Web.Services.Protocols;
using BLL;
using Model;
using SuperVComponents;


namespace QuariVia.WebServices
{
    /// <summary>
    /// The Namespace value becomes the XML namespace of every SOAP message and of the generated
    /// WSDL. Changing it therefore breaks clients built against the current contract. The binding
    /// declares WS-I Basic Profile 1.1 conformance.
    /// </summary>
    [WebService(Namespace="http://meetings.example/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class MeetingService : System.Web.Services.WebService
    {
        /// <summary>
        /// Receives the inbound SOAP header for the current request. Each
        /// [SoapHeader("soapHeader")] attribute below names this field by its exact name, so
        /// renaming the field without updating those strings breaks header binding. Its username is
        /// recorded as the owner of rooms created or updated here.
        /// </summary>
        public SuperVSoapheader soapHeader = new SuperVSoapheader();
        /// <summary>
        /// Creates a room under a random six-digit id and returns that id, or 0 on any failure.
        /// Failures include a bad header, an id collision, equal room and visitor passwords, or an
        /// exception from the data layer. The room gets fixed bandwidth, video type and topic
        /// settings; AdvancedAddMeeting is the variant that lets the caller choose them.
        /// </summary>
        [WebMethod]
        [SoapHeader("soapHeader", Direction = SoapHeaderDirection.In)]
        //添加会议姓名,主席密码,会场密码,旁听密码,是否需要密码,会议开始时间,结束时间,人数 
        public int AddMeeting(string meetingTheme, string adminPwd, string roomPwd, string visitorPwd, bool needPwd, bool publicMeeting, DateTime startTime, DateTime endTime, int attendeesCount)
        {
            // The header check comes before any database work, so unauthenticated calls never
            // reach MeetingRoomBLL.
            if (!soapHeader.CheckSoapheader())
            {
                return 0;
            }
            else
            {
                string flag;
                string telePhoneNum;
                string meetingName;
                string username = soapHeader.username;
                string roomPwdMD5, adminPwdMD5, visitorPwdMD5, roomPwdDes, adminPwdDes, visitorPwdDes;
                int isPublic, needParam;
                int randomInt, range, videoType, maxAudioTopic;
                CreateRandom c_rd = new CreateRandom();
                // The candidate room id is drawn from the 100000–999999 range passed here, which
                // keeps it six digits long. The update methods rely on that when they reject ids
                // whose text is not six characters.
                randomInt = c_rd.getRandom(100000, 999999);
                MeetingRoomBLL mr = new MeetingRoomBLL();
                // If the drawn id already exists, the method does not draw again. It returns 0, so
                // the caller must retry the whole call.
                if (mr.CheckIfMeetingIdExist(randomInt))
                {
                    return 0;
                }
                else
                {
                    // The stored value is inverted relative to the flag: a public meeting is
                    // stored as 0 and a private one as 1.
                    if (publicMeeting)
                    {
                        isPublic = 0;
                    }
                    else
                    {
                        isPublic = 1;
                    }
                    // needParam is passed to AddMeetingRoom as its second-to-last argument: 0 when
                    // passwords are required, 9 when they are not.
                    if (needPwd)
                    {
                        needParam = 0;
                    }
                    else
                    {
                        needParam = 9;
                    }
                    // Room and visitor passwords may not differ only by letter case; for example
                    // "Abc" and "aBC" are rejected with 0. This comparison runs outside the try
                    // block, so a null password throws and surfaces as a SOAP fault rather than 0.
                    if (roomPwd.ToLower() == visitorPwd.ToLower())
                    {
                        return 0;
                    }
                    else
                    {
                        // Every room created or updated here gets the same flag string "noreg" and
                        // an empty telephone number.
                        flag = "noreg";
                        telePhoneNum = string.Empty;
                        // The theme is trimmed, then all apostrophes and all spaces are removed,
                        // then it passes through InputHandling.ToDBC. For example, " Team 'A' Sync
                        // " becomes "TeamASync" before ToDBC runs.
                        meetingName = meetingTheme.Trim();
                        meetingName = meetingName.Replace("'", "").Replace(" ", "");
                        meetingName = InputHandling.ToDBC(meetingName);

                        EncryptAndDecrypt tripleDes = new EncryptAndDecrypt();

                        // HashPasswordForStoringInConfigFile returns the MD5 digest as a
                        // 32-character hex string, so Substring(0, 32) keeps the whole digest. The
                        // admin password is hashed and encrypted whatever needPwd says.
                        adminPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile(adminPwd, "MD5");
                        adminPwdMD5 = adminPwdMD5.Substring(0, 32);
                        // A reversible copy of the admin password is kept next to the hash;
                        // GetMeetingRoomInfoForAdmin decrypts this copy to return it in plaintext.
                        adminPwdDes = tripleDes.Encrypt(adminPwd, "<DesKey>");

                        // When passwords are required, both hashes come from the caller's room and
                        // visitor passwords.
                        if (needPwd)
                        {
                            roomPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile(roomPwd, "MD5");
                            roomPwdMD5 = roomPwdMD5.Substring(0, 32);
                            roomPwdDes = tripleDes.Encrypt(roomPwd, "<DesKey>");
                            visitorPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile(visitorPwd, "MD5");
                            visitorPwdMD5 = visitorPwdMD5.Substring(0, 32);
                            visitorPwdDes = tripleDes.Encrypt(visitorPwd, "<DesKey>");
                        }
                        else
                        {
                            // When passwords are not required, the MD5 columns are filled from
                            // fixed literals instead of the caller's values. The encrypted columns
                            // still hold the caller's roomPwd and visitorPwd, so the two stored
                            // forms of the same password no longer match in this branch.
                            roomPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile("111111", "MD5");
                            roomPwdMD5 = roomPwdMD5.Substring(0, 32);
                            roomPwdDes = tripleDes.Encrypt(roomPwd, "<DesKey>");
                            visitorPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile("222222", "MD5");
                            visitorPwdMD5 = visitorPwdMD5.Substring(0, 32);
                            visitorPwdDes = tripleDes.Encrypt(visitorPwd, "<DesKey>");
                        }

                        // These three settings are constant for this method: bandwidth 256, video
                        // type 2 and 4 as the topic count. AdvancedAddMeeting replaces them with
                        // validated caller values.
                        range = 256;
                        videoType = 2;
                        maxAudioTopic = 4;

                        // Any exception from AddMeetingRoom is swallowed and reported as 0. On
                        // success the caller receives the six-digit id it needs for every later
                        // call.
                        try
                        {
                            // The arguments are positional, so their order must match
                            // AddMeetingRoom's parameter list: the hash and ciphertext pairs for
                            // admin, room and visitor, then the schedule and capacity, the numeric
                            // settings, the owner, and the trailing 0, needParam and 1.
                            mr.AddMeetingRoom(randomInt, meetingName, adminPwdMD5, adminPwdDes, roomPwdMD5, roomPwdDes, visitorPwdMD5, visitorPwdDes, telePhoneNum, flag,
                                isPublic, startTime, endTime, attendeesCount, range, maxAudioTopic, videoType, username, 0, needParam, 1);
                            return randomInt;
                        }
                        catch
                        {
                            return 0;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Overwrites an existing room's settings and returns 1 on success or 0 on failure. It
        /// processes passwords exactly like AddMeeting but does not draw an id. The result does not
        /// show whether any row matched roomId; it only shows that UpdateMeetingRoom did not throw.
        /// </summary>
        [WebMethod]
        [SoapHeader("soapHeader", Direction = SoapHeaderDirection.In)]
        //修改会议姓名,主席密码,会场密码,旁听密码,是否需要密码,会议开始时间,结束时间,人数 
        public int UpdateMeeting(int roomId, string meetingTheme, string adminPwd, string roomPwd, string visitorPwd, bool needPwd, bool publicMeeting, DateTime startTime, DateTime endTime, int attendeesCount)
        {
            if (!soapHeader.CheckSoapheader())
            {
                return 0;
            }
            else
            {
                string flag;
                string telePhoneNum;
                string meetingName;
                string username = soapHeader.username;
                string roomPwdMD5, adminPwdMD5, visitorPwdMD5, roomPwdDes, adminPwdDes, visitorPwdDes;
                int isPublic;
                if (publicMeeting)
                {
                    isPublic = 0;
                }
                else
                {
                    isPublic = 1;
                }
                int range, videoType, maxAudioTopic;
                int needParam;
                if (needPwd)
                {
                    needParam = 0;
                }
                else
                {
                    needParam = 9;
                }
                // The password comparison runs before the room id is validated, so a call failing
                // both checks is rejected here first.
                if (roomPwd.ToLower() == visitorPwd.ToLower())
                {
                    return 0;
                }
                else
                {
                    // The id must print as exactly six digits: "^\d*$" rejects the minus sign and
                    // the length check rejects other widths. For example, 123456 passes, 12345
                    // fails on length, and -12345 is six characters long but fails the regex. The
                    // apostrophe removal cannot change an integer's text.
                    string patterns = @"^\d*$";
                    if (roomId.ToString().Trim().Replace("'", "").Length != 6 || !Regex.IsMatch(roomId.ToString().Trim(), patterns))
                    {
                        return 0;
                    }
                    else
                    {
                        flag = "noreg";
                        telePhoneNum = string.Empty;
                        meetingName = meetingTheme.Trim();
                        meetingName = meetingName.Replace("'", "").Replace(" ", "");
                        meetingName = InputHandling.ToDBC(meetingName);
                        EncryptAndDecrypt tripleDes = new EncryptAndDecrypt();

                        adminPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile(adminPwd, "MD5");
                        adminPwdMD5 = adminPwdMD5.Substring(0, 32);
                        adminPwdDes = tripleDes.Encrypt(adminPwd, "<DesKey>");

                        if (needPwd)
                        {
                            roomPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile(roomPwd, "MD5");
                            roomPwdMD5 = roomPwdMD5.Substring(0, 32);
                            roomPwdDes = tripleDes.Encrypt(roomPwd, "<DesKey>");
                            visitorPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile(visitorPwd, "MD5");
                            visitorPwdMD5 = visitorPwdMD5.Substring(0, 32);
                            visitorPwdDes = tripleDes.Encrypt(visitorPwd, "<DesKey>");
                        }
                        else
                        {
                            roomPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile("111111", "MD5");
                            roomPwdMD5 = roomPwdMD5.Substring(0, 32);
                            roomPwdDes = tripleDes.Encrypt(roomPwd, "<DesKey>");
                            visitorPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile("222222", "MD5");
                            visitorPwdMD5 = visitorPwdMD5.Substring(0, 32);
                            visitorPwdDes = tripleDes.Encrypt(visitorPwd, "<DesKey>");
                        }

                        range = 256;
                        videoType = 2;
                        maxAudioTopic = 4;

                        try
                        {
                            // Unlike the add path, the business object is created inside the try,
                            // so a failure while constructing it also yields 0.
                            MeetingRoomBLL mr = new MeetingRoomBLL();
                            mr.UpdateMeetingRoom(roomId, meetingName, adminPwdMD5, adminPwdDes, roomPwdMD5, roomPwdDes, visitorPwdMD5, visitorPwdDes, telePhoneNum, flag,
                                isPublic, startTime, endTime, attendeesCount, range, maxAudioTopic, videoType, username, 0, needParam, 1);
                            // The update returns 1 rather than the room id, because the caller
                            // already holds the id.
                            return 1;
                        }
                        catch
                        {
                            return 0;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Deletes the room with this id and returns 1 unless the header check fails (0) or
        /// DeleteMeetingRoom throws (0). No format check is applied to roomId here, unlike the
        /// update methods.
        /// </summary>
        [WebMethod]
        [SoapHeader("soapHeader", Direction = SoapHeaderDirection.In)]
        // 删除会议
        public int DeleteMeeting(int roomId)
        {
            if (!soapHeader.CheckSoapheader())
            {
                return 0;
            }
            else
            {
                try
                {
                    MeetingRoomBLL mr = new MeetingRoomBLL();
                    mr.DeleteMeetingRoom(roomId);
                    return 1;
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Returns one room as an XML string with a MeetingRoom root, or an empty string when the
        /// header is invalid or no room has this id. The result includes no passwords;
        /// GetMeetingRoomInfoForAdmin is the variant that adds them.
        /// </summary>
        [WebMethod]
        [SoapHeader("soapHeader", Direction = SoapHeaderDirection.In)]
        //根据ID获取会议信息
        public string GetMeetingRoomInfo(int roomId)
        {
            if (!soapHeader.CheckSoapheader())
            {
                return string.Empty;
            }
            else
            {
                string meetingInfoXml;
                MeetingRoomBLL mr = new MeetingRoomBLL();
                MeetingRoom meeting = new MeetingRoom();

                // GetById takes the id as text, and a null result leads to an empty string below.
                meeting = mr.GetById(roomId.ToString());

                if (meeting != null)
                {
                    // Child elements appear in a fixed order: MeetingTheme, RoomID,
                    // AttendeesCount, OnlineCount, BeginTime, EndTime. Clients reading by position
                    // depend on that order. CreateTextNode escapes markup characters in names when
                    // the document is serialized.
                    XmlDocument xmlMeetingInfo = new XmlDocument();
                    XmlNode xnMeetingInfo = xmlMeetingInfo.CreateElement("MeetingRoom");
                    xmlMeetingInfo.AppendChild(xnMeetingInfo);

                    XmlNode xnMeetingTheme = xmlMeetingInfo.CreateElement("MeetingTheme");
                    xnMeetingTheme.AppendChild(xmlMeetingInfo.CreateTextNode(meeting.MeetingName));
                    xnMeetingInfo.AppendChild(xnMeetingTheme);

                    XmlNode xnRoomID = xmlMeetingInfo.CreateElement("RoomID");
                    xnRoomID.AppendChild(xmlMeetingInfo.CreateTextNode(meeting.Meetingid.ToString()));
                    xnMeetingInfo.AppendChild(xnRoomID);

                    XmlNode xnAttendeesCount = xmlMeetingInfo.CreateElement("AttendeesCount");
                    // AttendeesCount is filled from the room's Brief property, the same value that
                    // serves as attendee count in the management and per-user lists.
                    xnAttendeesCount.AppendChild(xmlMeetingInfo.CreateTextNode(meeting.Brief.ToString()));
                    xnMeetingInfo.AppendChild(xnAttendeesCount);

                    XmlNode xnOnlineCount = xmlMeetingInfo.CreateElement("OnlineCount");
                    xnOnlineCount.AppendChild(xmlMeetingInfo.CreateTextNode(meeting.OnlineCount.ToString()));
                    xnMeetingInfo.AppendChild(xnOnlineCount);

                    XmlNode xnBeginTime = xmlMeetingInfo.CreateElement("BeginTime");
                    // DateTime.ToString() with no format uses the server's current culture, so the
                    // text of BeginTime and EndTime varies with server settings.
                    xnBeginTime.AppendChild(xmlMeetingInfo.CreateTextNode(meeting.BeginTime.ToString()));
                    xnMeetingInfo.AppendChild(xnBeginTime);

                    XmlNode xnEndTime = xmlMeetingInfo.CreateElement("EndTime");
                    xnEndTime.AppendChild(xmlMeetingInfo.CreateTextNode(meeting.EndTime.ToString()));
                    xnMeetingInfo.AppendChild(xnEndTime);

                    // OuterXml serializes only the root element, since no XML declaration was
                    // added to the document.
                    meetingInfoXml = xmlMeetingInfo.OuterXml.ToString();
                }
                else
                {
                    // A missing room and a failed header check both produce an empty string, so
                    // the caller cannot tell them apart.
                    meetingInfoXml = string.Empty;
                }
                return meetingInfoXml;
            }
        }

        /// <summary>
        /// Same XML as GetMeetingRoomInfo, with three more elements holding the decrypted chairman,
        /// meeting and visitor passwords.
        /// </summary>
        [WebMethod]
        [SoapHeader("soapHeader", Direction = SoapHeaderDirection.In)]
        //根据ID获取会议信息
        public string GetMeetingRoomInfoForAdmin(int roomId)
        {
            if (!soapHeader.CheckSoapheader())
            {
                return string.Empty;
            }
            else
            {
                string meetingInfoXml;
                MeetingRoomBLL mr = new MeetingRoomBLL();
                MeetingRoom meeting = new MeetingRoom();

                meeting = mr.GetById(roomId.ToString());

                if (meeting != null)
                {
                    XmlDocument xmlMeetingInfo = new XmlDocument();
                    XmlNode xnMeetingInfo = xmlMeetingInfo.CreateElement("MeetingRoom");
                    xmlMeetingInfo.AppendChild(xnMeetingInfo);

                    XmlNode xnMeetingTheme = xmlMeetingInfo.CreateElement("MeetingTheme");
                    xnMeetingTheme.AppendChild(xmlMeetingInfo.CreateTextNode(meeting.MeetingName));
                    xnMeetingInfo.AppendChild(xnMeetingTheme);

                    XmlNode xnRoomID = xmlMeetingInfo.CreateElement("RoomID");
                    xnRoomID.AppendChild(xmlMeetingInfo.CreateTextNode(meeting.Meetingid.ToString()));
                    xnMeetingInfo.AppendChild(xnRoomID);

                    XmlNode xnAttendeesCount = xmlMeetingInfo.CreateElement("AttendeesCount");
                    xnAttendeesCount.AppendChild(xmlMeetingInfo.CreateTextNode(meeting.Brief.ToString()));
                    xnMeetingInfo.AppendChild(xnAttendeesCount);

                    XmlNode xnOnlineCount = xmlMeetingInfo.CreateElement("OnlineCount");
                    xnOnlineCount.AppendChild(xmlMeetingInfo.CreateTextNode(meeting.OnlineCount.ToString()));
                    xnMeetingInfo.AppendChild(xnOnlineCount);

                    XmlNode xnBeginTime = xmlMeetingInfo.CreateElement("BeginTime");
                    xnBeginTime.AppendChild(xmlMeetingInfo.CreateTextNode(meeting.BeginTime.ToString()));
                    xnMeetingInfo.AppendChild(xnBeginTime);

                    XmlNode xnEndTime = xmlMeetingInfo.CreateElement("EndTime");
                    xnEndTime.AppendChild(xmlMeetingInfo.CreateTextNode(meeting.EndTime.ToString()));
                    xnMeetingInfo.AppendChild(xnEndTime);

                    // This is the only place in the service that calls Decrypt. It reverses the
                    // ciphertexts written by the add and update methods, using the same key
                    // string.
                    EncryptAndDecrypt tripleDes = new EncryptAndDecrypt();

                    XmlNode xnAdminPWD = xmlMeetingInfo.CreateElement("ChairmanPwd");
                    // The stored ciphertext is trimmed before decryption, which strips any
                    // trailing padding the column may add. In rooms created with needPwd false,
                    // MeetingPwd and VisitorPwd come back as the caller's original values, not the
                    // values behind the stored hashes.
                    xnAdminPWD.AppendChild(xmlMeetingInfo.CreateTextNode(tripleDes.Decrypt(meeting.AdminPwd.ToString().Trim(), "<DesKey>")));
                    xnMeetingInfo.AppendChild(xnAdminPWD);

                    XmlNode xnRoomPWD = xmlMeetingInfo.CreateElement("MeetingPwd");
                    xnRoomPWD.AppendChild(xmlMeetingInfo.CreateTextNode(tripleDes.Decrypt(meeting.RoomPwd.ToString().Trim(), "<DesKey>")));
                    xnMeetingInfo.AppendChild(xnRoomPWD);

                    XmlNode xnVisitorPWD = xmlMeetingInfo.CreateElement("VisitorPwd");
                    xnVisitorPWD.AppendChild(xmlMeetingInfo.CreateTextNode(tripleDes.Decrypt(meeting.VisitorPwd.ToString().Trim(), "<DesKey>")));
                    xnMeetingInfo.AppendChild(xnVisitorPWD);

                    meetingInfoXml = xmlMeetingInfo.OuterXml.ToString();
                }
                else
                {
                    meetingInfoXml = string.Empty;
                }
                return meetingInfoXml;
            }
        }

        /// <summary>
        /// Lists rooms returned by GetCurrentMeetingsList for the given name. Each entry holds
        /// RoomID, MeetingTheme, OnlineCount, BeginTime and EndTime, with no state label and no
        /// language handling.
        /// </summary>
        [WebMethod]
        [SoapHeader("soapHeader", Direction = SoapHeaderDirection.In)]

        ///根据会议名查询所有正在进行的会议的详细信息
        public string GetInProgressMeetings(string meetingName)
        {
            if (!soapHeader.CheckSoapheader())
            {
                return string.Empty;
            }
            else
            {
                string meetingsListXml;
                // The MeetingsList root is always created. When the query returns no rows, the
                // result is a self-closing MeetingsList element rather than an empty string; an
                // empty string means the header check failed.
                XmlDocument xmlMeetingsList = new XmlDocument();
                XmlNode xnMeetingsList = xmlMeetingsList.CreateElement("MeetingsList");
                xmlMeetingsList.AppendChild(xnMeetingsList);
                MeetingRoomBLL mr = new MeetingRoomBLL();
                IList currentMeetings = mr.GetCurrentMeetingsList(meetingName);
                // The list is an untyped IList, and foreach casts each item to MeetingRoom. An
                // item of any other type throws InvalidCastException.
                foreach (MeetingRoom m in currentMeetings)
                {
                    XmlNode xnMeetingRoom = xmlMeetingsList.CreateElement("MeetingRoom");
                    xnMeetingsList.AppendChild(xnMeetingRoom);

                    XmlNode xnRoomId = xmlMeetingsList.CreateElement("RoomID");
                    xnRoomId.AppendChild(xmlMeetingsList.CreateTextNode(m.Meetingid.ToString()));
                    xnMeetingRoom.AppendChild(xnRoomId);

                    XmlNode xnMeetingTheme = xmlMeetingsList.CreateElement("MeetingTheme");
                    xnMeetingTheme.AppendChild(xmlMeetingsList.CreateTextNode(m.MeetingName));
                    xnMeetingRoom.AppendChild(xnMeetingTheme);

                    XmlNode xnOnlineCount = xmlMeetingsList.CreateElement("OnlineCount");
                    xnOnlineCount.AppendChild(xmlMeetingsList.CreateTextNode(m.OnlineCount.ToString()));
                    xnMeetingRoom.AppendChild(xnOnlineCount);

                    XmlNode xnBeginTime = xmlMeetingsList.CreateElement("BeginTime");
                    xnBeginTime.AppendChild(xmlMeetingsList.CreateTextNode(m.BeginTime.ToString()));
                    xnMeetingRoom.AppendChild(xnBeginTime);

                    XmlNode xnEndTime = xmlMeetingsList.CreateElement("EndTime");
                    xnEndTime.AppendChild(xmlMeetingsList.CreateTextNode(m.EndTime.ToString()));
                    xnMeetingRoom.AppendChild(xnEndTime);
                }

                meetingsListXml = xmlMeetingsList.OuterXml.ToString();
                return meetingsListXml;
            }
        }

        /// <summary>
        /// Uses the same query as GetInProgressMeetings and adds a State element per room,
        /// localized through ShowStat.
        /// </summary>
        [WebMethod]
        [SoapHeader("soapHeader", Direction = SoapHeaderDirection.In)]

        ///根据会议名查询所有会议的详细信息
        public string GetMeetingsList(string meetingName, string language)
        {
            if (!soapHeader.CheckSoapheader())
            {
                return string.Empty;
            }
            else
            {

                // A null or empty language falls back to Utilities.InitLanguage(), so ShowStat
                // always receives a value.
                if (language == string.Empty || language == null)
                    language = Utilities.InitLanguage();

                string meetingsListXml;
                XmlDocument xmlMeetingsList = new XmlDocument();
                XmlNode xnMeetingsList = xmlMeetingsList.CreateElement("MeetingsList");
                xmlMeetingsList.AppendChild(xnMeetingsList);
                MeetingRoomBLL mr = new MeetingRoomBLL();
                IList currentMeetings = mr.GetCurrentMeetingsList(meetingName);
                foreach (MeetingRoom m in currentMeetings)
                {
                    XmlNode xnMeetingRoom = xmlMeetingsList.CreateElement("MeetingRoom");
                    xnMeetingsList.AppendChild(xnMeetingRoom);

                    XmlNode xnRoomId = xmlMeetingsList.CreateElement("RoomID");
                    xnRoomId.AppendChild(xmlMeetingsList.CreateTextNode(m.Meetingid.ToString()));
                    xnMeetingRoom.AppendChild(xnRoomId);

                    XmlNode xnMeetingTheme = xmlMeetingsList.CreateElement("MeetingTheme");
                    xnMeetingTheme.AppendChild(xmlMeetingsList.CreateTextNode(m.MeetingName));
                    xnMeetingRoom.AppendChild(xnMeetingTheme);

                    XmlNode xnOnlineCount = xmlMeetingsList.CreateElement("OnlineCount");
                    xnOnlineCount.AppendChild(xmlMeetingsList.CreateTextNode(m.OnlineCount.ToString()));
                    xnMeetingRoom.AppendChild(xnOnlineCount);

                    XmlNode xnBeginTime = xmlMeetingsList.CreateElement("BeginTime");
                    xnBeginTime.AppendChild(xmlMeetingsList.CreateTextNode(m.BeginTime.ToString()));
                    xnMeetingRoom.AppendChild(xnBeginTime);

                    XmlNode xnEndTime = xmlMeetingsList.CreateElement("EndTime");
                    xnEndTime.AppendChild(xmlMeetingsList.CreateTextNode(m.EndTime.ToString()));
                    xnMeetingRoom.AppendChild(xnEndTime);

                    XmlNode xnStat = xmlMeetingsList.CreateElement("State");
                    // Flag is converted to text before ShowStat compares it against "0" and "1".
                    xnStat.AppendChild(xmlMeetingsList.CreateTextNode(ShowStat(m.Flag.ToString(), m.FunctionList, language)));
                    xnMeetingRoom.AppendChild(xnStat);
                }

                meetingsListXml = xmlMeetingsList.OuterXml.ToString();
                return meetingsListXml;
            }
        }

        /// <summary>
        /// Like GetMeetingsList, but the rows come from GetManageListForAdmin. Each entry adds
        /// CreatedBy and AttendeesCount and omits OnlineCount.
        /// </summary>
        [WebMethod]
        [SoapHeader("soapHeader", Direction = SoapHeaderDirection.In)]

        ///根据会议名查询所有会议的详细信息
        public string GetMeetingsForManagement(string meetingName, string language)
        {
            if (!soapHeader.CheckSoapheader())
            {
                return string.Empty;
            }
            else
            {
                if (language == string.Empty || language == null)
                    language = Utilities.InitLanguage();
                string meetingsListXml;
                XmlDocument xmlMeetingsList = new XmlDocument();
                XmlNode xnMeetingsList = xmlMeetingsList.CreateElement("MeetingsList");
                xmlMeetingsList.AppendChild(xnMeetingsList);
                MeetingRoomBLL mr = new MeetingRoomBLL();
                IList currentMeetings = mr.GetManageListForAdmin(meetingName);
                foreach (MeetingRoom m in currentMeetings)
                {
                    XmlNode xnMeetingRoom = xmlMeetingsList.CreateElement("MeetingRoom");
                    xnMeetingsList.AppendChild(xnMeetingRoom);

                    XmlNode xnRoomId = xmlMeetingsList.CreateElement("RoomID");
                    xnRoomId.AppendChild(xmlMeetingsList.CreateTextNode(m.Meetingid.ToString()));
                    xnMeetingRoom.AppendChild(xnRoomId);

                    XmlNode xnMeetingTheme = xmlMeetingsList.CreateElement("MeetingTheme");
                    xnMeetingTheme.AppendChild(xmlMeetingsList.CreateTextNode(m.MeetingName));
                    xnMeetingRoom.AppendChild(xnMeetingTheme);

                    XmlNode xnCreatedBy = xmlMeetingsList.CreateElement("CreatedBy");
                    // CreatedBy is filled from the room's ContractUser, the owner value the add
                    // and update methods pass as soapHeader.username.
                    xnCreatedBy.AppendChild(xmlMeetingsList.CreateTextNode(m.ContractUser));
                    xnMeetingRoom.AppendChild(xnCreatedBy);

                    XmlNode xnAttendeesCount = xmlMeetingsList.CreateElement("AttendeesCount");
                    xnAttendeesCount.AppendChild(xmlMeetingsList.CreateTextNode(m.Brief.ToString()));
                    xnMeetingRoom.AppendChild(xnAttendeesCount);

                    XmlNode xnBeginTime = xmlMeetingsList.CreateElement("BeginTime");
                    xnBeginTime.AppendChild(xmlMeetingsList.CreateTextNode(m.BeginTime.ToString()));
                    xnMeetingRoom.AppendChild(xnBeginTime);

                    XmlNode xnEndTime = xmlMeetingsList.CreateElement("EndTime");
                    xnEndTime.AppendChild(xmlMeetingsList.CreateTextNode(m.EndTime.ToString()));
                    xnMeetingRoom.AppendChild(xnEndTime);

                    XmlNode xnStat = xmlMeetingsList.CreateElement("State");
                    xnStat.AppendChild(xmlMeetingsList.CreateTextNode(ShowStat(m.Flag.ToString(), m.FunctionList, language)));
                    xnMeetingRoom.AppendChild(xnStat);
                }

                meetingsListXml = xmlMeetingsList.OuterXml.ToString();
                return meetingsListXml;
            }
        }

        /// <summary>
        /// Lists rooms returned by GetMyMeetings for the given owner and name, with AttendeesCount
        /// and a localized State per room.
        /// </summary>
        [WebMethod]
        [SoapHeader("soapHeader", Direction = SoapHeaderDirection.In)]
        /// 根据会议创建人查询该用户创建的会议详细列表
        public string GetMeetingsCreatedBy(string userName, string meetingName, string language)
        {
            if (!soapHeader.CheckSoapheader())
            {
                return string.Empty;
            }
            else
            {
                if (language == string.Empty || language == null)
                    language = Utilities.InitLanguage();
                string meetingsListXml;
                XmlDocument xmlMeetingsList = new XmlDocument();
                XmlNode xnMeetingsList = xmlMeetingsList.CreateElement("MeetingsList");
                xmlMeetingsList.AppendChild(xnMeetingsList);
                MeetingRoomBLL mr = new MeetingRoomBLL();
                // The owner filter comes from the userName parameter, not from the authenticated
                // header's username. Any caller that passes the header check can therefore list
                // another user's rooms.
                IList currentMeetings = mr.GetMyMeetings(userName, meetingName);
                foreach (MeetingRoom m in currentMeetings)
                {
                    XmlNode xnMeetingRoom = xmlMeetingsList.CreateElement("MeetingRoom");
                    xnMeetingsList.AppendChild(xnMeetingRoom);

                    XmlNode xnRoomId = xmlMeetingsList.CreateElement("RoomID");
                    xnRoomId.AppendChild(xmlMeetingsList.CreateTextNode(m.Meetingid.ToString()));
                    xnMeetingRoom.AppendChild(xnRoomId);

                    XmlNode xnMeetingTheme = xmlMeetingsList.CreateElement("MeetingTheme");
                    xnMeetingTheme.AppendChild(xmlMeetingsList.CreateTextNode(m.MeetingName));
                    xnMeetingRoom.AppendChild(xnMeetingTheme);

                    XmlNode xnAttendeesCount = xmlMeetingsList.CreateElement("AttendeesCount");
                    xnAttendeesCount.AppendChild(xmlMeetingsList.CreateTextNode(m.Brief.ToString()));
                    xnMeetingRoom.AppendChild(xnAttendeesCount);

                    XmlNode xnBeginTime = xmlMeetingsList.CreateElement("BeginTime");
                    xnBeginTime.AppendChild(xmlMeetingsList.CreateTextNode(m.BeginTime.ToString()));
                    xnMeetingRoom.AppendChild(xnBeginTime);

                    XmlNode xnEndTime = xmlMeetingsList.CreateElement("EndTime");
                    xnEndTime.AppendChild(xmlMeetingsList.CreateTextNode(m.EndTime.ToString()));
                    xnMeetingRoom.AppendChild(xnEndTime);

                    XmlNode xnStat = xmlMeetingsList.CreateElement("State");
                    xnStat.AppendChild(xmlMeetingsList.CreateTextNode(ShowStat(m.Flag.ToString(), m.FunctionList, language)));
                    xnMeetingRoom.AppendChild(xnStat);
                }

                meetingsListXml = xmlMeetingsList.OuterXml.ToString();
                return meetingsListXml;
            }
        }

        /// <summary>
        /// Builds the entry URL for a room from the configured base address, the chosen page, and
        /// four query parameters. The room id is not checked for existence or format.
        /// </summary>
        [WebMethod]
        [SoapHeader("soapHeader", Direction = SoapHeaderDirection.In)]
        /// 得到会议室访问路径
        public string GetMeetingRoomUrl(int roomId, string displayName, bool directEnter, bool throughFirewall)
        {
            if (!soapHeader.CheckSoapheader())
            {
                return string.Empty;
            }
            else
            {
                string meetingRoomUrl, time, enterWhere;
                int isFireWall;
                SupervSettingsBLL sp = new SupervSettingsBLL();
                // The base is concatenated directly with "SuperVMeeting/", so it must end with a
                // path separator for the result to be a valid path.
                meetingRoomUrl = sp.GetDefaultUrl();
                EncryptAndDecrypt tripleDes = new EncryptAndDecrypt();
                // The current server time, formatted by the current culture, is encrypted with the
                // same key the password columns use. It is placed in the URL as timeStamp.
                time = tripleDes.Encrypt(DateTime.Now.ToString(), "<DesKey>");
                // directEnter selects DirectMeetingRoom.aspx; otherwise the link goes to
                // MeetingRoom.aspx.
                if (directEnter)
                {
                    enterWhere = "DirectMeetingRoom.aspx";
                }
                else
                {
                    enterWhere = "MeetingRoom.aspx";
                }
                if (throughFirewall)
                {
                    isFireWall = 1;
                }
                else
                {
                    isFireWall = 0;
                }
                // The encrypted timestamp and the display name are URL-encoded so their characters
                // survive in the query string; roomId and the 0/1 firewall flag are numeric. For
                // example, with base B, room 123456, directEnter false and throughFirewall true,
                // the result is B +
                // "SuperVMeeting/MeetingRoom.aspx?roomId=123456&timeStamp=…&userName=…&throughFirewall=1".
                meetingRoomUrl = meetingRoomUrl + "SuperVMeeting/" + enterWhere + "?roomId=" + roomId + "&timeStamp=" + HttpUtility.UrlEncode(time) + "&userName=" + HttpUtility.UrlEncode(displayName)
                    + "&throughFirewall=" + isFireWall;
                return meetingRoomUrl;
            }
        }

        /// <summary>
        /// Returns an entry URL for the trial room chosen by GetTestRoomID, built the same way as
        /// GetMeetingRoomUrl. It returns an empty string when the header fails or when trial rooms
        /// are unavailable.
        /// </summary>
        [WebMethod]
        [SoapHeader("soapHeader", Direction = SoapHeaderDirection.In)]
        /// 获得试用会议室的网址
        public string GetTestMeetingRoomUrl(string displayName, bool directEnter, bool throughFirewall)
        {
            if (!soapHeader.CheckSoapheader())
            {
                return string.Empty;
            }
            else
            {
                int roomId;
                string meetingRoomUrl, time, enterWhere;
                int isFireWall;
                SupervSettingsBLL sp = new SupervSettingsBLL();
                MeetingRoomBLL mr = new MeetingRoomBLL();
                meetingRoomUrl = sp.GetDefaultUrl();
                EncryptAndDecrypt tripleDes = new EncryptAndDecrypt();
                // The timestamp is encrypted before availability is known, so this work is also
                // done on calls that end up returning an empty string.
                time = tripleDes.Encrypt(DateTime.Now.ToString(), "<DesKey>");
                if (directEnter)
                {
                    enterWhere = "DirectMeetingRoom.aspx";
                }
                else
                {
                    enterWhere = "MeetingRoom.aspx";
                }
                if (throughFirewall)
                {
                    isFireWall = 1;
                }
                else
                {
                    isFireWall = 0;
                }
                // Both conditions must hold. && short-circuits, so GetStartUseTestRoom is not
                // called when CheckTestMeeting returns false.
                if (mr.CheckTestMeeting() && sp.GetStartUseTestRoom())
                {
                    roomId = mr.GetTestRoomID();
                    meetingRoomUrl = meetingRoomUrl + "SuperVMeeting/" + enterWhere + "?roomId=" + roomId + "&timeStamp=" + HttpUtility.UrlEncode(time) + "&userName=" + HttpUtility.UrlEncode(displayName)
                    + "&throughFirewall=" + isFireWall;
                }
                else
                {
                    meetingRoomUrl = string.Empty;
                }
                return meetingRoomUrl;
            }
        }
        /// <summary>
        /// Like AddMeeting, but the caller chooses the bandwidth, video type and video count. These
        /// are checked against fixed ranges before anything is stored. It returns the new six-digit
        /// id or 0.
        /// </summary>
        [WebMethod]
        [SoapHeader("soapHeader", Direction = SoapHeaderDirection.In)]
        public int AdvancedAddMeeting(string meetingTheme, string adminPwd, string roomPwd, string visitorPwd, bool needPwd, bool publicMeeting, DateTime startTime, DateTime endTime, int attendeesCount, int netBand, int videoType, int videoCount)
        {
            if (!soapHeader.CheckSoapheader())
            {
                return 0;
            }
            else
            {
                string flag;
                string telePhoneNum;
                string meetingName;
                string username = soapHeader.username;
                string roomPwdMD5, adminPwdMD5, visitorPwdMD5, roomPwdDes, adminPwdDes, visitorPwdDes;
                int isPublic, needParam;
                int randomInt, realRange;

                // Bandwidth must match one of these nine strings exactly, since the int is
                // compared by its text.
                string[] legalNetband = { "56", "128", "256", "384", "512", "768", "1024", "1536", "2048" };

                CreateRandom c_rd = new CreateRandom();
                randomInt = c_rd.getRandom(100000, 999999);
                MeetingRoomBLL mr = new MeetingRoomBLL();
                // The id collision check runs before any input validation, so even invalid
                // requests cost one database lookup.
                if (mr.CheckIfMeetingIdExist(randomInt))
                {
                    return 0;
                }
                else
                {
                    if (publicMeeting)
                    {
                        isPublic = 0;
                    }
                    else
                    {
                        isPublic = 1;
                    }
                    if (needPwd)
                    {
                        needParam = 0;
                    }
                    else
                    {
                        needParam = 9;
                    }
                    if (roomPwd.ToLower() == visitorPwd.ToLower())
                    {
                        return 0;
                    }
                    else if (!InputHandling.StrInArray(netBand.ToString(), legalNetband) || videoType < 0 || videoType > 4 || videoCount < 0 || videoCount > 9)
                    {
                        // Reached when netBand's text is not in legalNetband, videoType is outside
                        // 0–4, or videoCount is outside 0–9. For example, netBand 300, videoType 5
                        // or videoCount 10 each return 0 here.
                        return 0;
                    }
                    else
                    {
                        // The bandwidth actually stored is GetRealNetband's mapping of the
                        // validated string, not netBand itself.
                        realRange = MeetingParametersHandling.GetRealNetband(netBand.ToString());

                        flag = "noreg";
                        telePhoneNum = string.Empty;
                        meetingName = meetingTheme.Trim();
                        meetingName = meetingName.Replace("'", "").Replace(" ", "");
                        meetingName = InputHandling.ToDBC(meetingName);

                        EncryptAndDecrypt tripleDes = new EncryptAndDecrypt();

                        adminPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile(adminPwd, "MD5");
                        adminPwdMD5 = adminPwdMD5.Substring(0, 32);
                        adminPwdDes = tripleDes.Encrypt(adminPwd, "<DesKey>");

                        if (needPwd)
                        {
                            roomPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile(roomPwd, "MD5");
                            roomPwdMD5 = roomPwdMD5.Substring(0, 32);
                            roomPwdDes = tripleDes.Encrypt(roomPwd, "<DesKey>");
                            visitorPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile(visitorPwd, "MD5");
                            visitorPwdMD5 = visitorPwdMD5.Substring(0, 32);
                            visitorPwdDes = tripleDes.Encrypt(visitorPwd, "<DesKey>");
                        }
                        else
                        {
                            roomPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile("111111", "MD5");
                            roomPwdMD5 = roomPwdMD5.Substring(0, 32);
                            roomPwdDes = tripleDes.Encrypt(roomPwd, "<DesKey>");
                            visitorPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile("222222", "MD5");
                            visitorPwdMD5 = visitorPwdMD5.Substring(0, 32);
                            visitorPwdDes = tripleDes.Encrypt(visitorPwd, "<DesKey>");
                        }

                        try
                        {
                            // videoCount occupies the argument slot where AddMeeting passes its
                            // fixed maxAudioTopic of 4, and realRange replaces the fixed 256.
                            mr.AddMeetingRoom(randomInt, meetingName, adminPwdMD5, adminPwdDes, roomPwdMD5, roomPwdDes, visitorPwdMD5, visitorPwdDes, telePhoneNum, flag,
                                isPublic, startTime, endTime, attendeesCount, realRange, videoCount, videoType, username, 0, needParam, 1);
                            return randomInt;
                        }
                        catch
                        {
                            return 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the AdvancedAddMeeting bandwidth and video validation to an existing room.
        /// Validation runs in this order: the password comparison, then the six-digit id check,
        /// then the bandwidth and video ranges. It returns 1 on success or 0.
        /// </summary>
        [WebMethod]
        [SoapHeader("soapHeader", Direction = SoapHeaderDirection.In)]
        public int AdvancedUpdateMeeting(int roomId, string meetingTheme, string adminPwd, string roomPwd, string visitorPwd, bool needPwd, bool publicMeeting, DateTime startTime, DateTime endTime, int attendeesCount, int netBand, int videoType, int videoCount)
        {
            if (!soapHeader.CheckSoapheader())
            {
                return 0;
            }
            else
            {
                string flag;
                string telePhoneNum;
                string meetingName;
                string username = soapHeader.username;
                string roomPwdMD5, adminPwdMD5, visitorPwdMD5, roomPwdDes, adminPwdDes, visitorPwdDes;
                int isPublic;
                if (publicMeeting)
                {
                    isPublic = 0;
                }
                else
                {
                    isPublic = 1;
                }
                int needParam;
                if (needPwd)
                {
                    needParam = 0;
                }
                else
                {
                    needParam = 9;
                }
                int realRange;
                string[] legalNetband = { "56", "128", "256", "384", "512", "768", "1024", "1536", "2048" };
                if (roomPwd.ToLower() == visitorPwd.ToLower())
                {
                    return 0;
                }
                else
                {
                    string patterns = @"^\d*$";
                    // The same six-digit rule as UpdateMeeting applies, so ids outside
                    // 100000–999999 are rejected before the bandwidth checks run.
                    if (roomId.ToString().Trim().Replace("'", "").Length != 6 || !Regex.IsMatch(roomId.ToString().Trim(), patterns))
                    {
                        return 0;
                    }
                    else if (!InputHandling.StrInArray(netBand.ToString(), legalNetband) || videoType < 0 || videoType > 4 || videoCount < 0 || videoCount > 9)
                    {
                        // An unlisted bandwidth or out-of-range video setting rejects the update
                        // without touching the stored room.
                        return 0;
                    }
                    else
                    {
                        realRange = MeetingParametersHandling.GetRealNetband(netBand.ToString());
                        flag = "noreg";
                        telePhoneNum = string.Empty;
                        meetingName = meetingTheme.Trim();
                        meetingName = meetingName.Replace("'", "").Replace(" ", "");
                        meetingName = InputHandling.ToDBC(meetingName);
                        EncryptAndDecrypt tripleDes = new EncryptAndDecrypt();

                        adminPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile(adminPwd, "MD5");
                        adminPwdMD5 = adminPwdMD5.Substring(0, 32);
                        adminPwdDes = tripleDes.Encrypt(adminPwd, "<DesKey>");

                        if (needPwd)
                        {
                            roomPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile(roomPwd, "MD5");
                            roomPwdMD5 = roomPwdMD5.Substring(0, 32);
                            roomPwdDes = tripleDes.Encrypt(roomPwd, "<DesKey>");
                            visitorPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile(visitorPwd, "MD5");
                            visitorPwdMD5 = visitorPwdMD5.Substring(0, 32);
                            visitorPwdDes = tripleDes.Encrypt(visitorPwd, "<DesKey>");
                        }
                        else
                        {
                            roomPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile("111111", "MD5");
                            roomPwdMD5 = roomPwdMD5.Substring(0, 32);
                            roomPwdDes = tripleDes.Encrypt(roomPwd, "<DesKey>");
                            visitorPwdMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile("222222", "MD5");
                            visitorPwdMD5 = visitorPwdMD5.Substring(0, 32);
                            visitorPwdDes = tripleDes.Encrypt(visitorPwd, "<DesKey>");
                        }

                        try
                        {
                            MeetingRoomBLL mr = new MeetingRoomBLL();
                            // As in AdvancedAddMeeting, videoCount and realRange take the slots
                            // that UpdateMeeting fills with 4 and 256.
                            mr.UpdateMeetingRoom(roomId, meetingName, adminPwdMD5, adminPwdDes, roomPwdMD5, roomPwdDes, visitorPwdMD5, visitorPwdDes, telePhoneNum, flag,
                                isPublic, startTime, endTime, attendeesCount, realRange, videoCount, videoType, username, 0, needParam, 1);
                            return 1;
                        }
                        catch
                        {
                            return 0;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Returns true only when a room with this id exists and its Flag equals 1. A failed header
        /// check, a missing room and any other flag value all return false, so false alone does not
        /// tell the caller why.
        /// </summary>
        [WebMethod]
        [SoapHeader("soapHeader", Direction = SoapHeaderDirection.In)]
        public bool GetIfMeetingInProgress(int roomId)
        {
            if (soapHeader.CheckSoapheader() == false)
                return false;

            MeetingRoomBLL mr = new MeetingRoomBLL();
            MeetingRoom meeting = new MeetingRoom();

            meeting = mr.GetById(roomId.ToString());

            if (meeting != null)
            {
                if (meeting.Flag == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Maps a room's Flag text and FunctionList to a localized label from ResourceManager. It
        /// is public but carries no [WebMethod], so it is not exposed as a SOAP operation and
        /// serves only the three list methods.
        /// </summary>
        public string ShowStat(string flag, string functionList, string language)
        {
            // Only "0" means not started and only "1" leads to the locked or ongoing labels. Every
            // other flag value, including an empty string, falls through to "Ended".
            if (flag == "0")
                return ResourceManager.GetString("Notstarted", language);
            else if (flag == "1")
            {
                // A running room whose FunctionList is exactly "1" is reported as locked; any
                // other FunctionList value, including null, reports it as ongoing.
                if (functionList == "1")
                    return ResourceManager.GetString("Lock", language);
                else
                    return ResourceManager.GetString("Ongoing", language);
            }
            else
                return ResourceManager.GetString("Ended", language);
        }
    }
}
