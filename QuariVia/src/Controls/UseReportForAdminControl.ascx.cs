/*
 * Builds a system-wide usage report for administrators over a date range, as a server-side table,
 * and can download that table as an Excel file. Page_Load admits only UserType "0". It takes the
 * range from the "statFrom" and "statTo" query values, or defaults to a week when both are absent.
 * BindData then adds title, totals and header rows and one row per meeting. It fills the attendee
 * and minute totals only after the loop has summed them. The table is rebuilt on every request,
 * postbacks included, so btnExcel_Click always renders a freshly bound report.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Globalization;
using System.Text;
using System.IO;
using System.Collections.Generic;
using BLL;
using Model;
using SuperVComponents;

namespace QuariVia.Controls
{
    public partial class UseReportForAdminControl : System.Web.UI.UserControl
    {
        private string language;
        /// <summary>
        /// These hold date strings from the query string or LoadDate, later parsed with
        /// DateTime.Parse.
        /// </summary>
        private string statFrom;
        private string statTo;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Non-administrators and visitors without a session are sent to the login page and the
            // response ends.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();
            statFrom = Request.QueryString["statFrom"];
            statTo = Request.QueryString["statTo"];
            if (!IsPostBack)
            {
                ShowText(language);
            }
            // Defaults apply only when both values are missing; a single given value is kept and
            // the other stays null.
            if (string.IsNullOrEmpty(statFrom) && string.IsNullOrEmpty(statTo))
            {
                LoadDate();
            }
            // The end date is pushed to 23:59:59 of that day, so meetings on the last day of the
            // range are included; both bounds are passed on as "yyyy-MM-dd HH:mm:ss".
            BindData(DateTime.Parse(statFrom).ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Parse(statTo).AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"));

        }
        /// <summary>
        /// Show text
        /// </summary>
        /// <param name="userlanguage">User language</param>
        private void ShowText(string userlanguage)
        {
            lblUseReport.Text = ResourceManager.GetString("SyetemUseReport", userlanguage);
            btnExcel.Text = ResourceManager.GetString("Excel", userlanguage);
            btnSettingStatTime.Text = ResourceManager.GetString("CustomStatisticalTime", userlanguage);
        }
        /// <summary>
        /// Load date into controls
        /// </summary>
        private void LoadDate()
        {
            DateTime now = DateTime.Now;
            // DayOfWeek counts from Sunday = 0, so this steps back to the most recent Sunday; on a
            // Wednesday it moves back 3 days, and weekEnd is the following Saturday.
            DateTime weekStart = now.AddDays(-Convert.ToInt32(now.DayOfWeek.ToString("d")));
            DateTime weekEnd = weekStart.AddDays(6);

            // weekStart equals now only on a Sunday, because then zero days were subtracted.
            if (now != weekStart)
            {
                statFrom = weekStart.ToString("yyyy-MM-dd");
                statTo = weekEnd.ToString("yyyy-MM-dd");
            }
            else
            {
                //the date is in the previous week
                statFrom = now.AddDays(-7).ToString("yyyy-MM-dd");
                // On a Sunday the range becomes the seven days before today, from the previous
                // Sunday through yesterday's Saturday.
                statTo = now.AddDays(-1).ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// Binding data
        /// </summary>
        /// <param name="dateFrom">Start date</param>
        /// <param name="dateTo">End date</param>
        private void BindData(string dateFrom, string dateTo)
        {
            MeetingRoomBLL mblBll = new MeetingRoomBLL();
            MeetinglogBLL mlBll = new MeetinglogBLL();

            int meetingTotal = 0;
            int totalDuration = 0;

            TableRow tr1 = new TableRow();
            TableRow tr2 = new TableRow();
            TableRow tr3 = new TableRow();
            TableCell tc = new TableCell();
            // Title row shows the date part of both bounds and spans all six columns used by the
            // header and data rows.
            tc.Controls.Add(new LiteralControl(ResourceManager.GetString("UseReport", language).ToString() + "(" + DateTime.Parse(dateFrom).ToString("yyyy-MM-dd") + "---" + DateTime.Parse(dateTo).ToString("yyyy-MM-dd") + ")"));
            tc.HorizontalAlign = HorizontalAlign.Center;
            tc.CssClass = "tablebar_px";
            tc.Font.Bold = true;
            tc.Font.Size = 11;
            tc.Height = 23;
            tc.ColumnSpan = 6;
            tr1.Cells.Add(tc);

            TableCell tc1 = new TableCell();
            tc1.Controls.Add(new LiteralControl(ResourceManager.GetString("MeetingTotal", language).ToString()));
            tc1.HorizontalAlign = HorizontalAlign.Center;
            tc1.Height = 25;
            tc1.Wrap = false;
            tr2.Cells.Add(tc1);
            // The meeting total comes straight from MeetingRoomBLL and is not counted from the
            // rows listed below.
            meetingTotal = mblBll.SumTotalMeetingsByTimeForAdmin(dateFrom, dateTo);
            TableCell tc2 = new TableCell();
            tc2.Controls.Add(new LiteralControl("&nbsp;" + meetingTotal.ToString()));
            tc2.BackColor = System.Drawing.Color.White;
            tr2.Cells.Add(tc2);
            TableCell tc3 = new TableCell();
            tc3.Controls.Add(new LiteralControl(ResourceManager.GetString("AttendeeTotal", language).ToString()));
            tc3.HorizontalAlign = HorizontalAlign.Center;
            tc3.Height = 25;
            tc3.Wrap = false;
            tr2.Cells.Add(tc3);
            // Left empty because the attendee total is known only after the meeting loop; it is
            // filled after the loop.
            TableCell tc4 = new TableCell();
            tr2.Cells.Add(tc4);
            TableCell tc5 = new TableCell();
            tc5.Controls.Add(new LiteralControl(ResourceManager.GetString("MinuteSum", language).ToString()));
            tc5.HorizontalAlign = HorizontalAlign.Center;
            tc5.Height = 25;
            tc5.Wrap = false;
            tr2.Cells.Add(tc5);
            TableCell tc6 = new TableCell();
            // Likewise empty until the loop has summed the meeting minutes.
            tr2.Cells.Add(tc6);
            TableCell tc7 = new TableCell();
            tc7.Controls.Add(new LiteralControl(ResourceManager.GetString("Sequence", language).ToString()));
            tc7.HorizontalAlign = HorizontalAlign.Center;
            tc7.Height = 25;
            tc7.Wrap = false;
            // The header row has six columns: sequence, theme spanning two, begin, end and
            // attendee count, matching each meeting row.
            tr3.Cells.Add(tc7);
            TableCell tc8 = new TableCell();
            tc8.Controls.Add(new LiteralControl(ResourceManager.GetString("MeetingTheme", language).ToString()));
            tc8.HorizontalAlign = HorizontalAlign.Center;
            tc8.Height = 25;
            tc8.ColumnSpan = 2;
            tc8.Wrap = false;
            tr3.Cells.Add(tc8);
            TableCell tc9 = new TableCell();
            tc9.Controls.Add(new LiteralControl(ResourceManager.GetString("BeginTime", language).ToString()));
            tc9.HorizontalAlign = HorizontalAlign.Center;
            tc9.Height = 25;
            tc9.Wrap = false;
            tr3.Cells.Add(tc9);
            TableCell tc11 = new TableCell();
            tc11.Controls.Add(new LiteralControl(ResourceManager.GetString("MeetingEndTime", language).ToString()));
            tc11.HorizontalAlign = HorizontalAlign.Center;
            tc11.Height = 25;
            tc11.Wrap = false;
            tr3.Cells.Add(tc11);
            TableCell tc10 = new TableCell();
            tc10.Controls.Add(new LiteralControl(ResourceManager.GetString("AttendeeCount", language).ToString()));
            tc10.HorizontalAlign = HorizontalAlign.Center;
            tc10.Height = 25;
            tc10.Wrap = false;
            tr3.Cells.Add(tc10);

            // The three fixed rows are added before the meeting rows so they appear at the top.
            tblMyReport.Rows.Add(tr1);
            tblMyReport.Rows.Add(tr2);
            tblMyReport.Rows.Add(tr3);

            IList meetingsList = mblBll.GetMeetingsListForAdminByTime(dateFrom, dateTo);
            int i = 1;
            int attendeesCount = 0;

            foreach (MeetingRoom mr in meetingsList)
            {
                TableRow tr = new TableRow();
                int singleTotal = 0;
                TableCell tc_1 = new TableCell();
                tc_1.Controls.Add(new LiteralControl("&nbsp;" + i.ToString()));
                int meetingID = mr.Meetingid;
                tr.Cells.Add(tc_1);
                TableCell tc_2 = new TableCell();
                // The meeting name is HTML-encoded because it goes into a LiteralControl, which
                // writes text into the page as raw markup.
                tc_2.Controls.Add(new LiteralControl("&nbsp;" + HttpUtility.HtmlEncode(mr.MeetingName)));
                tc_2.ColumnSpan = 2;
                tr.Cells.Add(tc_2);
                TableCell tc_3 = new TableCell();
                tc_3.Controls.Add(new LiteralControl("&nbsp;" + mr.BeginTime.ToString()));
                tr.Cells.Add(tc_3);
                TableCell tc_4 = new TableCell();
                tc_4.Controls.Add(new LiteralControl("&nbsp;" + mr.EndTime.ToString()));
                tr.Cells.Add(tc_4);
                TableCell tc_5 = new TableCell();
                tc_5.Controls.Add(new LiteralControl("&nbsp;" + mlBll.GetAttendeeCountByMeetingIdWithDuration(meetingID.ToString(), dateFrom, dateTo).ToString()));
                // The same per-meeting count shown in the cell is summed into attendeesCount.
                singleTotal = mlBll.GetAttendeeCountByMeetingIdWithDuration(meetingID.ToString(), dateFrom, dateTo);
                tr.Cells.Add(tc_5);
                tblMyReport.Rows.Add(tr);


                i++;
                attendeesCount += singleTotal;
                int durationTotal;
                if ((DateTime.Parse(mr.BeginTime.ToString()) <= DateTime.Parse(dateFrom)
                           && DateTime.Parse(mr.EndTime.ToString()) >= DateTime.Parse(dateFrom))
                       && DateTime.Parse(mr.EndTime.ToString()) <= DateTime.Parse(dateTo))
                {
                    // The meeting starts at or before the range start and ends inside the range,
                    // so only the part from dateFrom to the meeting end counts. A meeting from
                    // 23:00 the day before to 01:30 gives 90 minutes when MinToHour reads the
                    // value as minutes.
                    durationTotal = Convert.ToInt32(SuperVComponents.Utilities.DateDiff(DateTime.Parse(dateFrom),
                                                      DateTime.Parse(mr.EndTime.ToString()),
                                                      "m"));
                }
                else if ((DateTime.Parse(mr.BeginTime.ToString()) >= DateTime.Parse(dateFrom)
                              && DateTime.Parse(mr.EndTime.ToString()) >= DateTime.Parse(dateTo))
                          && DateTime.Parse(mr.BeginTime.ToString()) <= DateTime.Parse(dateTo))
                {
                    // The meeting starts inside the range and runs to or past its end, so the part
                    // from the meeting begin to dateTo counts.
                    durationTotal = Convert.ToInt32(SuperVComponents.Utilities.DateDiff(
                                                                 DateTime.Parse(mr.BeginTime.ToString()),
                                                                 DateTime.Parse(dateTo),
                                                                 "m"));

                }
                else if (DateTime.Parse(mr.BeginTime.ToString()) >= DateTime.Parse(dateFrom)
                        && DateTime.Parse(mr.EndTime.ToString()) <= DateTime.Parse(dateTo))
                {
                    // The meeting lies wholly inside the range and counts in full.
                    durationTotal = Convert.ToInt32(SuperVComponents.Utilities.DateDiff(
                                                                 DateTime.Parse(mr.BeginTime.ToString()),
                                                                 DateTime.Parse(mr.EndTime.ToString()),
                                                                 "m"));
                }
                else if (DateTime.Parse(mr.BeginTime.ToString()) <= DateTime.Parse(dateFrom)
                        && DateTime.Parse(mr.EndTime.ToString()) >= DateTime.Parse(dateTo))
                {
                    // The meeting covers the whole range, so the range length counts.
                    durationTotal = Convert.ToInt32(SuperVComponents.Utilities.DateDiff(
                        DateTime.Parse(dateFrom),
                        DateTime.Parse(dateTo),
                        "m"));
                }
                else
                {
                    // Any meeting not matched above adds nothing to the minute total.
                    durationTotal = 0;
                }
                // The branches are tried in order, so a meeting exactly matching the bounds is
                // taken by the first case.
                totalDuration += durationTotal;
            }

            int attendeesCountTotal = attendeesCount;
            tc4.Controls.Add(new LiteralControl("&nbsp;" + attendeesCountTotal.ToString()));

            TimeHandling time = new TimeHandling();
            // totalDuration is passed to MinToHour as a minute total and formatted in the current
            // language.
            tc6.Controls.Add(new LiteralControl("&nbsp;" + time.MinToHour(totalDuration, language)));

            TableRow tr5 = new TableRow();
            TableCell tc5_1 = new TableCell();
            // The footer shows the server time the report was built, right-aligned across all six
            // columns.
            tc5_1.Controls.Add(new LiteralControl("&nbsp;" + ResourceManager.GetString("StatTime", language).ToString() + ResourceManager.GetString("Colon", language).ToString() + DateTime.Now.ToString()));
            tc5_1.Height = 22;
            tc5_1.ColumnSpan = 6;
            tc5_1.HorizontalAlign = HorizontalAlign.Right;
            tr5.Cells.Add(tc5_1);
            tblMyReport.Rows.Add(tr5);

        }

        /// <summary>
        /// Export to xls
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event argument</param>
        protected void btnExcel_Click(object sender, EventArgs e)
        {
            // Grid lines are turned on only for the exported copy and turned off again after
            // rendering.
            tblMyReport.GridLines = GridLines.Both;

            Response.Clear();
            Response.Buffer = true;
            // The response is sent as GB2312 text with an Excel content type and an attachment
            // header, so the browser saves the HTML table as an .xls file.
            Response.Charset = "GB2312";
            Response.ContentEncoding = System.Text.Encoding.GetEncoding("GB2312");
            Response.ContentType = "application/ms-excel";
            this.EnableViewState = false;
            Response.AppendHeader("Content-Disposition", "attachment;filename=FileName.xls");
            // The writer's culture comes from the current language value, so it must be a culture
            // name CultureInfo accepts, or this line throws.
            CultureInfo thisCultue = new CultureInfo(language, true);
            StringWriter sw = new StringWriter(thisCultue);
            HtmlTextWriter hw = new HtmlTextWriter(sw);
            tblMyReport.RenderControl(hw);
            Response.Write(sw.ToString());

            tblMyReport.GridLines = GridLines.None;
            // Ends the response so only the table markup is sent, not the rest of the page.
            Response.End();
        }
           


        /// <summary>
        /// Button custom statistical time click event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event argument</param>
        protected void btnSettingStatTime_Click(object sender, EventArgs e)
        {
            // The custom range is chosen on another page, which is expected to return here with
            // statFrom and statTo in the query string.
            Response.Redirect("~/Meeting/SetStatTime.aspx");
        }
    }
}
