/*
 * Builds a usage report of the signed-in user's meetings for a date range and lets it be exported
 * as an Excel download. Page_Load takes the range from the query string and falls back to
 * LoadDate's week when both ends are absent. It calls BindData on every request, because rows
 * added to a Table in code are not kept in view state. BindData writes the title, summary and
 * column header rows, one row per meeting with its attendee count, and fills the summary's
 * attendee and minute totals after the loop. btnExcel_Click renders the table built during that
 * same request into the response.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.IO;
using System.Collections.Generic;
using BLL;
using Model;

using SuperVComponents;

using System.CodeDom;

namespace QuariVia.Controls
{
    public partial class UseReportControl : System.Web.UI.UserControl
    {
        private string language;
        private string userName;
        //查询的起始日期/截止日期
        private string statFrom;
        private string statTo;

        /// <summary>
        /// 处理页面加载事件
        /// </summary>
        /// <param name="sender">事件发出对象</param>
        /// <param name="e">EventArgs 事件参数</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only user types "0" and "1" pass. Anyone else is sent to the login page, and
            // Response.Redirect ends the request there.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == String.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/Login.aspx");
            }

            language = Utilities.InitLanguage();

            userName = Session["UserName"].ToString();

            statFrom = Request.QueryString["statFrom"];
            statTo = Request.QueryString["statTo"];

            if (!IsPostBack)
            {
                // Label and button texts are set only on the first load; on postbacks they come
                // back from view state.
                ShowText(language);
            }

            // The default week is used only when both ends are missing or empty.
            if (string.IsNullOrEmpty(statFrom) && string.IsNullOrEmpty(statTo))
            {
                LoadDate();
            }

            // The upper bound becomes the last second of the statTo day, so a date D turns into D
            // 23:59:59 and meetings on the final day are included. Both bounds are passed on as
            // yyyy-MM-dd HH:mm:ss strings.
            BindData(DateTime.Parse(statFrom).ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Parse(statTo).AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"), userName);
        }

        private void ShowText(string userlanguage)
        {
            lblUseReport.Text = ResourceManager.GetString("MyReports", userlanguage);
            btnExcel.Text = ResourceManager.GetString("Excel", userlanguage);
            btnBack.Text = ResourceManager.GetString("Back", userlanguage);
        }

        private void LoadDate()
        {
            DateTime currentTime = DateTime.Now;

            // DayOfWeek formatted with "d" gives its number, with Sunday as 0. Subtracting it
            // moves back to the Sunday of the current week and keeps the time of day: a Wednesday
            // steps back 3 days, and the range ends on the following Saturday.
            DateTime startTime = currentTime.AddDays(-Convert.ToInt32(currentTime.DayOfWeek.ToString("d")));
            DateTime endTime = startTime.AddDays(6);

            // The two values are equal only on a Sunday, when nothing was subtracted; in that case
            // the seven days before today are reported instead of the week just started.
            if (currentTime != startTime)
            {
                statFrom = startTime.ToString("yyyy-MM-dd");
                statTo = endTime.ToString("yyyy-MM-dd");
            }
            else
            {
                //等于的话，查询上一周
                statFrom = currentTime.AddDays(-7).ToString("yyyy-MM-dd");
                statTo = currentTime.AddDays(-1).ToString("yyyy-MM-dd");
            }
        }

        private void BindData(string dateFrom, string dateTo, string userName)
        {
            MeetingRoomBLL meetingroombll = new MeetingRoomBLL();
            MeetinglogBLL meetinglogbll = new MeetinglogBLL();
            // attendeeConunt first holds the meeting count for the summary row and is later reused
            // for the attendee total.
            int attendeeConunt = 0;
            int attendeeCountForTimeLimit = 0;
            int minuteSum = 0;

            TableRow trTitle = new TableRow();
            TableRow trAttendeeTotal = new TableRow();
            TableRow trTitle2 = new TableRow();

            //主标题中的起始日期/截止日期
            TableCell tcTitle = new TableCell();
            tcTitle.Controls.Add(new LiteralControl(ResourceManager.GetString("UseReport", language).ToString() + "(" + DateTime.Parse(dateFrom).ToString("yyyy-MM-dd") + "---" + DateTime.Parse(dateTo).ToString("yyyy-MM-dd") + ")"));
            tcTitle.HorizontalAlign = HorizontalAlign.Center;
            tcTitle.Font.Bold = true;
            tcTitle.Font.Size = FontUnit.Point(12);
            tcTitle.Height = Unit.Pixel(23);
            // Every full-width row spans six columns. The summary row holds three label and value
            // pairs, and the header row holds sequence, a two-column theme, begin, end and
            // attendee count.
            tcTitle.ColumnSpan = 6;
            trTitle.Cells.Add(tcTitle);

            //会议总数
            TableCell tcAttendeeTotal = new TableCell();
            tcAttendeeTotal.Controls.Add(new LiteralControl(ResourceManager.GetString("MeetingTotal", language).ToString()));
            tcAttendeeTotal.HorizontalAlign = HorizontalAlign.Center;
            tcAttendeeTotal.Height = Unit.Pixel(25);
            tcAttendeeTotal.Wrap = false;
            trAttendeeTotal.Cells.Add(tcAttendeeTotal);

            //会议总数加上查询条件
            attendeeConunt = meetingroombll.SumTotalMeetingsByTimeForUser(dateFrom, dateTo,userName);
            TableCell tc2AttendeeSum = new TableCell();
            tc2AttendeeSum.Controls.Add(new LiteralControl("&nbsp;" + attendeeConunt.ToString()));
            trAttendeeTotal.Cells.Add(tc2AttendeeSum);

            TableCell tcAttendeeSum = new TableCell();
            tcAttendeeSum.Controls.Add(new LiteralControl(ResourceManager.GetString("AttendeeTotal", language).ToString()));
            tcAttendeeSum.HorizontalAlign = HorizontalAlign.Center;
            tcAttendeeSum.Height = Unit.Pixel(25);
            tcAttendeeSum.Wrap = false;
            trAttendeeTotal.Cells.Add(tcAttendeeSum);

            // tc3AttendeeSum and tc2MinuteSum stay empty here and are filled after the meeting
            // loop, once the totals are known. Because the cells are already in the row, content
            // added later still renders.
            TableCell tc3AttendeeSum = new TableCell();
            trAttendeeTotal.Cells.Add(tc3AttendeeSum);

            TableCell tcMinuteSum = new TableCell();
            tcMinuteSum.Controls.Add(new LiteralControl(ResourceManager.GetString("MinuteSum", language).ToString()));
            tcMinuteSum.HorizontalAlign = HorizontalAlign.Center;
            tcMinuteSum.Height = Unit.Pixel(25);
            tcMinuteSum.Wrap = false;
            trAttendeeTotal.Cells.Add(tcMinuteSum);

            TableCell tc2MinuteSum = new TableCell();
            trAttendeeTotal.Cells.Add(tc2MinuteSum);

            TableCell tcSequence = new TableCell();
            tcSequence.Controls.Add(new LiteralControl(ResourceManager.GetString("Sequence", language).ToString()));
            tcSequence.HorizontalAlign = HorizontalAlign.Center;
            tcSequence.Height = Unit.Pixel(25);
            tcSequence.Wrap = false;
            trTitle2.Cells.Add(tcSequence);

            TableCell tcTheme = new TableCell();
            tcTheme.Controls.Add(new LiteralControl(ResourceManager.GetString("MeetingTheme", language).ToString()));
            tcTheme.HorizontalAlign = HorizontalAlign.Center;
            tcTheme.Height = Unit.Pixel(25);
            tcTheme.ColumnSpan = 2;
            tcTheme.Wrap = false;
            trTitle2.Cells.Add(tcTheme);

            TableCell tcBeginTime = new TableCell();
            tcBeginTime.Controls.Add(new LiteralControl(ResourceManager.GetString("BeginTime", language).ToString()));
            tcBeginTime.HorizontalAlign = HorizontalAlign.Center;
            tcBeginTime.Height = Unit.Pixel(25);
            tcBeginTime.Wrap = false;
            trTitle2.Cells.Add(tcBeginTime);

            TableCell tcEndTime = new TableCell();
            tcEndTime.Controls.Add(new LiteralControl(ResourceManager.GetString("MeetingEndTime", language).ToString()));
            tcEndTime.HorizontalAlign = HorizontalAlign.Center;
            tcEndTime.Height = Unit.Pixel(25);
            tcEndTime.Wrap = false;
            trTitle2.Cells.Add(tcEndTime);

            TableCell tc2EndTime = new TableCell();
            tc2EndTime.Controls.Add(new LiteralControl(ResourceManager.GetString("AttendeeCount", language).ToString()));
            tc2EndTime.HorizontalAlign = HorizontalAlign.Center;
            tc2EndTime.Height = Unit.Pixel(25);
            tc2EndTime.Wrap = false;
            trTitle2.Cells.Add(tc2EndTime);

            tblMyReport.Rows.Add(trTitle);
            tblMyReport.Rows.Add(trAttendeeTotal);
            tblMyReport.Rows.Add(trTitle2);

            IList meetingList;
            //带时间区间的查询
            meetingList = meetingroombll.GetMeetingsListForUserByTime(dateFrom,dateTo,userName);
            int seq = 1;

            int attendeeSum = 0;
            int attendeeCount;
            foreach (MeetingRoom mr in meetingList)
            {
                TableRow tr = new TableRow();

                int meetingId;


                TableCell tcTitle2 = new TableCell();
                tcTitle2.Controls.Add(new LiteralControl("&nbsp;" + seq.ToString()));
                meetingId = mr.Meetingid;
                tr.Cells.Add(tcTitle2);

                TableCell tcDepart2 = new TableCell();
                // The meeting name is HTML encoded because a LiteralControl writes its text into
                // the page as raw markup.
                tcDepart2.Controls.Add(new LiteralControl("&nbsp;" + HttpUtility.HtmlEncode(mr.MeetingName)));

                tcDepart2.ColumnSpan = 2;
                tr.Cells.Add(tcDepart2);

                TableCell tcSum2 = new TableCell();
                tcSum2.Controls.Add(new LiteralControl("&nbsp;" + mr.BeginTime.ToString()));
                tr.Cells.Add(tcSum2);

                TableCell tcEndTime2 = new TableCell();
                tcEndTime2.Controls.Add(new LiteralControl("&nbsp;" + mr.EndTime.ToString()));
                tr.Cells.Add(tcEndTime2);

                TableCell tcAttendeeCount2 = new TableCell();
                // The attendee count is taken for the report range rather than the whole meeting.
                // The same count is added to attendeeSum for the summary cell.
                tcAttendeeCount2.Controls.Add(new LiteralControl("&nbsp;" + meetinglogbll.GetAttendeeCountByMeetingIdWithDuration(meetingId.ToString(), dateFrom, dateTo).ToString()));
                attendeeCount = meetinglogbll.GetAttendeeCountByMeetingIdWithDuration(meetingId.ToString(), dateFrom, dateTo);
                tr.Cells.Add(tcAttendeeCount2);

                tblMyReport.Rows.Add(tr);
                seq++;
                attendeeSum = attendeeSum + attendeeCount;

                //会议时长只计算统计时间段之内的部分
                if (DateTime.Parse(mr.BeginTime.ToString()) <= DateTime.Parse(dateFrom) && DateTime.Parse(mr.EndTime.ToString()) >= DateTime.Parse(dateFrom) && DateTime.Parse(mr.EndTime.ToString()) <= DateTime.Parse(dateTo))
                {
                    minuteSum = minuteSum + Convert.ToInt32(Utilities.DateDiff(DateTime.Parse(dateFrom), DateTime.Parse(mr.EndTime.ToString()), "m"));
                }
                else if (DateTime.Parse(mr.BeginTime.ToString()) >= DateTime.Parse(dateFrom) && DateTime.Parse(mr.EndTime.ToString()) >= DateTime.Parse(dateTo) && DateTime.Parse(mr.BeginTime.ToString()) <= DateTime.Parse(dateTo))
                {
                    minuteSum = minuteSum + Convert.ToInt32(Utilities.DateDiff(DateTime.Parse(mr.BeginTime.ToString()), DateTime.Parse(dateTo), "m"));
                }
                else if (DateTime.Parse(mr.BeginTime.ToString()) >= DateTime.Parse(dateFrom) && DateTime.Parse(mr.EndTime.ToString()) <= DateTime.Parse(dateTo))
                {
                    minuteSum = minuteSum + Convert.ToInt32(Utilities.DateDiff(DateTime.Parse(mr.BeginTime.ToString()), DateTime.Parse(mr.EndTime.ToString()), "m"));
                }
                else if (DateTime.Parse(mr.BeginTime.ToString()) <= DateTime.Parse(dateFrom) && DateTime.Parse(mr.EndTime.ToString()) >= DateTime.Parse(dateTo))
                {
                    minuteSum = minuteSum + Convert.ToInt32(Utilities.DateDiff(DateTime.Parse(dateFrom), DateTime.Parse(dateTo), "m"));
                }
                else
                {
                    minuteSum = minuteSum + 0;
                }
            }
            // The attendee total replaces the meeting count in this variable only after that count
            // was already written to its cell.
            attendeeConunt = attendeeSum;

            tc3AttendeeSum.Controls.Add(new LiteralControl("&nbsp;" + attendeeConunt.ToString()));
            TimeHandling timehandling = new TimeHandling();
            // MinToHour turns the accumulated minute total into text for the current language.
            tc2MinuteSum.Controls.Add(new LiteralControl("&nbsp;" + timehandling.MinToHour(minuteSum, language)));

            TableRow trRemark = new TableRow();
            TableCell tcRemark = new TableCell();
            // The footer row records when the report was produced.
            tcRemark.Controls.Add(new LiteralControl("&nbsp;" + ResourceManager.GetString("StatTime", language).ToString() + ResourceManager.GetString("Colon", language).ToString() + DateTime.Now.ToString()));
            tcRemark.Height = Unit.Pixel(22);
            tcRemark.ColumnSpan = 6;
            tcRemark.HorizontalAlign = HorizontalAlign.Right;
            trRemark.Cells.Add(tcRemark);
            tblMyReport.Rows.Add(trRemark);
        }

        /// <summary>
        /// 导出Excel文件
        /// </summary>
        /// <param name="sender">事件发出对象</param>
        /// <param name="e">EventArgs 事件参数</param>
        protected void btnExcel_Click(object sender, EventArgs e)
        {
            // Grid lines are switched on only for the exported markup and switched off again
            // before the request ends.
            tblMyReport.GridLines = GridLines.Both; //设置表格样式
            // The buffered response is cleared so the download holds only the table markup,
            // encoded as GB2312 to match the declared charset.
            Response.Clear();
            Response.Buffer = true;
            Response.Charset = "GB2312";
            Response.ContentEncoding = System.Text.Encoding.GetEncoding("GB2312"); //设置字符集编码

            Response.ContentType = "application/ms-excel";//设置输出文件类型为excel文件。 

            this.EnableViewState = false;
            Response.AppendHeader("Content-Disposition", "attachment;filename=FileName.xls");
            // language must be a valid culture name; it sets the culture of the StringWriter that
            // receives the markup.
            System.Globalization.CultureInfo myCItrad = new System.Globalization.CultureInfo(language, true);
            StringWriter oStringWriter = new StringWriter(myCItrad);
            HtmlTextWriter oHtmlTextWriter = new HtmlTextWriter(oStringWriter);
            // The table holds the rows BindData added in Page_Load of this same postback, which
            // runs before this click handler.
            tblMyReport.RenderControl(oHtmlTextWriter);
            Response.Write(oStringWriter.ToString());
            tblMyReport.GridLines = GridLines.None;
            // Response.End stops the page here, so the page's normal output is not appended to the
            // file.
            Response.End();
        }

        /// <summary>
        /// 处理“返回”按钮的Click事件 
        /// </summary>
        /// <param name="sender">事件发出对象</param>
        /// <param name="e">EventArgs 事件参数</param>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Meeting/MyReports.aspx");
        }
    }
}
