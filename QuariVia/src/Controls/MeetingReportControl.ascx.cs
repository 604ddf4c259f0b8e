/*
 * Builds a four-column report table for the one meeting named by the meetingId query-string value,
 * and lets an administrator download it as an Excel file. Page_Load turns away any session whose
 * user type is not "0", then calls BindData on every request because rows added to a Table in code
 * are not kept in view state. BindData reads the meeting, its agenda and its log entries through
 * the BLL classes, then appends heading rows, one row per log entry and a footer. btnExcel_Click
 * runs after Page_Load in the same postback, so it renders the table already rebuilt for that
 * request.
 */
namespace QuariVia.Controls
{
    using BLL;
    using Model;
    using SuperVComponents;
    using System;
    using System.Collections;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    public class MeetingReportControl : UserControl
    {
        private string language;
        private int meetingId;

        protected UpdatePanel UpdatePanel1;
        protected Label lblMeetingReport;
        protected Table tblMeetingReport;
        protected Button btnExcel;
        protected Button btnBack;

        protected void btnBack_Click(object sender, EventArgs e)
        {
            this.Response.Redirect("~/Meeting/MeetingRoomUseReport.aspx");
        }

        protected void btnExcel_Click(object sender, EventArgs e)
        {
            // Grid lines are switched on only for the export so the spreadsheet shows cell
            // borders, and switched off again after rendering.
            tblMeetingReport.GridLines = GridLines.Both;
            // Clearing the buffered output means the response carries only the table markup
            // written below. It is sent as GB2312 text with an Excel content type and an
            // attachment header that names the download FileName.xls.
            Response.Clear();
            Response.Buffer = true;
            Response.Charset = "GB2312";
            Response.ContentEncoding = System.Text.Encoding.GetEncoding("GB2312");
            Response.ContentType = "application/ms-excel";
            this.EnableViewState = false;
            Response.AppendHeader("Content-Disposition", "attachment;filename=FileName.xls");
            CultureInfo culture = new CultureInfo(language, true);
            StringWriter oStringWriter = new StringWriter(culture);
            HtmlTextWriter oHtmlTextWriter = new HtmlTextWriter(oStringWriter);
            // The table is rendered into a string writer rather than into the page, so its HTML
            // alone can be written as the file's content.
            tblMeetingReport.RenderControl(oHtmlTextWriter);
            Response.Write(oStringWriter.ToString());
            tblMeetingReport.GridLines = GridLines.None;
            // Ending the response stops the rest of the page from being rendered after the table.
            Response.End();
        }

        /// <summary>
        /// Every row is laid out against four columns: a title spanning four; the theme label with
        /// a value spanning three; begin time, its value, attendee count and its value; the agenda
        /// label with a value spanning three; a user-log heading spanning four; then column heads
        /// for sequence, user name, time and operation.
        /// </summary>
        private void BindData(int meetingId)
        {
            string meetingName, agendaContent, beginTime;
            TableRow mrdRow = new TableRow();
            TableRow mrdsRow = new TableRow();
            TableRow mrdbRow = new TableRow();
            TableRow lRow = new TableRow();
            TableRow lmRow = new TableRow();
            TableRow lcRow = new TableRow();
            TableCell mrd = new TableCell();
            mrd.Controls.Add(new LiteralControl(ResourceManager.GetString("MeetingRoomUseReport", language).ToString()));
            mrd.HorizontalAlign = HorizontalAlign.Center;
            mrd.CssClass = "tablebar_px";
            mrd.Font.Bold = true;
            mrd.Font.Size = 11;
            mrd.Height = 23;
            mrd.ColumnSpan = 4;
            mrdRow.Cells.Add(mrd);

            MeetingRoomBLL meetingBLL = new MeetingRoomBLL();
            MeetingRoom meeting = new MeetingRoom();
            meeting = meetingBLL.GetById(meetingId.ToString());
            
            meetingName = meeting.MeetingName;
            beginTime = meeting.BeginTime.ToString();
            
            AgendaBLL agendaBLL = new AgendaBLL();
            Agenda agenda = new Agenda();
            agenda = agendaBLL.GetByMeetingId(meetingId);
            if (agenda != null)
            {
                // The agenda is HTML-encoded before each carriage return becomes <br>, so the
                // inserted tags stay markup while the stored text shows literally; in the reverse
                // order the tags would be encoded too. Line feeds are left as they are, and a
                // meeting with no agenda gets an empty cell.
                agendaContent = HttpUtility.HtmlEncode(agenda.AgendaContent).Replace(Convert.ToString('\r'), "<br>");
            }
            else
            {
                agendaContent = string.Empty;
            }

            TableCell mmn = new TableCell();
            mmn.Controls.Add(new LiteralControl(ResourceManager.GetString("MeetingTheme", language).ToString()));
            mmn.HorizontalAlign = HorizontalAlign.Center;
            mmn.Height = 25;
            mmn.Wrap = false;
            mmn.ColumnSpan = 1;
            mrdsRow.Cells.Add(mmn);

            TableCell mmnValue = new TableCell();
            // LiteralControl writes its text into the output unchanged, so the meeting name is
            // encoded first to show markup characters as text.
            mmnValue.Controls.Add(new LiteralControl("&nbsp;" + HttpUtility.HtmlEncode(meetingName)));
            mmnValue.ColumnSpan = 3;
            mrdsRow.Cells.Add(mmnValue);

            TableCell mdt = new TableCell();
            mdt.Controls.Add(new LiteralControl(ResourceManager.GetString("BeginTime", language).ToString()));
            mdt.HorizontalAlign = HorizontalAlign.Center;
            mdt.Height = 25;
            mdt.Wrap = false;
            mrdbRow.Cells.Add(mdt);

            TableCell mdtValue = new TableCell();
            mdtValue.Controls.Add(new LiteralControl("&nbsp;" + beginTime));
            mrdbRow.Cells.Add(mdtValue);

            TableCell mac = new TableCell();
            mac.Controls.Add(new LiteralControl(ResourceManager.GetString("AttendeeCount", language).ToString()));
            mac.HorizontalAlign = HorizontalAlign.Center;
            mac.Height = 25;
            mac.Wrap = false;
            mrdbRow.Cells.Add(mac);

            TableCell macValue = new TableCell();
            MeetinglogBLL logBLL = new MeetinglogBLL();
            // The attendee count comes from the meeting log, through the same MeetinglogBLL
            // instance that later supplies the log rows.
            macValue.Controls.Add(new LiteralControl("&nbsp;" + logBLL.GetAttendeeCountByMeetingId(meetingId.ToString()).ToString()));
            mrdbRow.Cells.Add(macValue);

            TableCell magenda = new TableCell();
            magenda.Controls.Add(new LiteralControl(ResourceManager.GetString("Agenda", language).ToString()));
            magenda.HorizontalAlign = HorizontalAlign.Center;
            magenda.Height = 25;
            magenda.Wrap = false;
            magenda.ColumnSpan = 1;
            lRow.Cells.Add(magenda);

            TableCell magendaValue = new TableCell();
            magendaValue.Controls.Add(new LiteralControl("&nbsp;" + agendaContent));
            magendaValue.ColumnSpan = 3;
            lRow.Cells.Add(magendaValue);

            TableCell ml = new TableCell();
            ml.Controls.Add(new LiteralControl(ResourceManager.GetString("UserLog", language).ToString()));
            ml.HorizontalAlign = HorizontalAlign.Center;
            ml.Height = 25;
            ml.ColumnSpan = 4;
            ml.Wrap = false;
            lmRow.Cells.Add(ml);

            TableCell ms = new TableCell();
            ms.Controls.Add(new LiteralControl(ResourceManager.GetString("Sequence", language).ToString()));
            ms.HorizontalAlign = HorizontalAlign.Center;
            ms.Height = 25;
            ms.Wrap = false;
            lcRow.Cells.Add(ms);

            TableCell mun = new TableCell();
            mun.Controls.Add(new LiteralControl(ResourceManager.GetString("Username", language).ToString()));
            mun.HorizontalAlign = HorizontalAlign.Center;
            mun.Height = 25;
            mun.Wrap = false;
            lcRow.Cells.Add(mun);

            TableCell mt = new TableCell();
            mt.Controls.Add(new LiteralControl(ResourceManager.GetString("Time", language).ToString()));
            mt.HorizontalAlign = HorizontalAlign.Center;
            mt.Height = 25;
            mt.Wrap = false;
            lcRow.Cells.Add(mt);

            TableCell mo = new TableCell();
            mo.Controls.Add(new LiteralControl(ResourceManager.GetString("Operate", language).ToString()));
            mo.HorizontalAlign = HorizontalAlign.Center;
            mo.Height = 25;
            mo.Wrap = false;
            lcRow.Cells.Add(mo);

            // The six heading rows are added before the loop so that the log rows follow the
            // column heads.
            tblMeetingReport.Rows.Add(mrdRow);
            tblMeetingReport.Rows.Add(mrdsRow);
            tblMeetingReport.Rows.Add(mrdbRow);
            tblMeetingReport.Rows.Add(lRow);
            tblMeetingReport.Rows.Add(lmRow);
            tblMeetingReport.Rows.Add(lcRow);

            IList meetinglogs = logBLL.GetByMeetingId(meetingId.ToString());

            // Sequence numbers start at 1 and count the log rows in the order GetByMeetingId
            // returns them.
            int index = 1;

            foreach (Meetinglog log in meetinglogs)
            {
                TableRow lRow1 = new TableRow();
                TableCell ms1 = new TableCell();
                ms1.Controls.Add(new LiteralControl("&nbsp;" + index.ToString()));
                ms1.Height = 23;
                lRow1.Cells.Add(ms1);

                TableCell mun1 = new TableCell();
                mun1.Controls.Add(new LiteralControl("&nbsp;" + HttpUtility.HtmlEncode(log.Username)));
                lRow1.Cells.Add(mun1);

                TableCell mt1 = new TableCell();
                mt1.Controls.Add(new LiteralControl("&nbsp;" + log.BeTime));
                lRow1.Cells.Add(mt1);

                TableCell mo1 = new TableCell();
                // A Flag of 1 is reported as entering the room; any other value is reported as
                // leaving.
                if (log.Flag == 1)
                {
                    mo1.Controls.Add(new LiteralControl("&nbsp;" + ResourceManager.GetString("EnterRoom", language)));
                }
                else
                {
                    mo1.Controls.Add(new LiteralControl("&nbsp;" + ResourceManager.GetString("ExitRoom", language)));
                }
                lRow1.Cells.Add(mo1);

                tblMeetingReport.Rows.Add(lRow1);

                index++;
            }

            TableRow tabeRow = new TableRow();
            TableCell elt = new TableCell();
            // The footer stamps the time the report was built, taken from the server clock on each
            // request.
            elt.Controls.Add(new LiteralControl("&nbsp;" + ResourceManager.GetString("StatTime", language).ToString() + ResourceManager.GetString("Colon", language).ToString() + DateTime.Now.ToString()));
            elt.Height = 22;
            elt.ColumnSpan = 4;
            elt.HorizontalAlign = HorizontalAlign.Right;
            tabeRow.Cells.Add(elt);
            tblMeetingReport.Rows.Add(tabeRow);
        }

        private void ShowText(string language)
        {
            lblMeetingReport.Text = ResourceManager.GetString("MeetingRoomUseReport", language);
            btnExcel.Text = ResourceManager.GetString("Excel", language);
            btnBack.Text = ResourceManager.GetString("Back", language);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only a logged-in session with UserType "0" may see the report. Response.Redirect
            // called with just a URL ends the request, so nothing below runs for other users.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty
                || Session["UserType"].ToString().Trim() != "0")
            {
                //如果是匿名用户或普通用户(非管理员),一律跳转到登陆界面
                Response.Redirect("~/Login.aspx");
            }

            language = Utilities.InitLanguage();

            // The id comes from the query string: a missing meetingId throws when ToString is
            // called, and a non-numeric value makes int.Parse throw.
            meetingId = int.Parse(Request.QueryString["meetingId"].ToString());

            // Captions are set only on first load because the label and button texts are kept in
            // view state across postbacks.
            if (!IsPostBack)
            {
                ShowText(language);
            }
            // BindData runs on postbacks too, since the code-built rows are gone after each
            // request and the Excel export needs them rebuilt before its click handler renders the
            // table.
            BindData(meetingId);
        }
    }
}
