/*
 * Shows an administrator the meetings returned for one user named in the query string and lets the
 * list be downloaded as an Excel file. Page_Load admits only user type "0", sets texts on the
 * first load and rebuilds the table on every request, since rows added in code are not kept across
 * postbacks. BindData writes a title, a row with the user name and meeting total, a column header
 * row, one row per record, and a footer with the report time. The meeting total is written only
 * after all rows have been counted.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.IO;
using BLL;
using Model;

using SuperVComponents;

using System.CodeDom;

namespace QuariVia.Controls
{
    public partial class UserReportControl : System.Web.UI.UserControl
    {

        private string language;
        private string userName;

        /// <summary>
        /// 处理页面加载事件
        /// </summary>
        /// <param name="sender">事件发出对象</param>
        /// <param name="e">EventArgs 事件参数</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only user type "0" is admitted; everyone else is sent to the login page and the
            // request ends.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == String.Empty || Session["UserType"].ToString().Trim() != "0") // 改成只有管理员权限对某个用户进行统计
            {
                Response.Redirect("~/Login.aspx");
            }

            language = Utilities.InitLanguage();

            // The user being reported comes from the query string, not from the signed-in session
            // user.
            userName = Request.QueryString["userName"];

            if (!IsPostBack)
            {
                // Texts are set only on the first load and come back from view state on postbacks.
                ShowText(language);
            }

            // Rebuilt on every request so that the Excel export, which runs after Page_Load, has
            // rows to render.
            BindData(userName);
        }

        private void ShowText(string userlanguage)
        {
            lblUserReport.Text = ResourceManager.GetString("UserUseReport", userlanguage);
            btnExcel.Text = ResourceManager.GetString("Excel", userlanguage);
            btnBack.Text = ResourceManager.GetString("Back", userlanguage);
        }

        private void BindData(string userName)
        {
            TableRow trTitle = new TableRow();
            TableCell tcTitle = new TableCell();
            tcTitle.Controls.Add(new LiteralControl(ResourceManager.GetString("PersonalStat", language).ToString()));
            tcTitle.HorizontalAlign = HorizontalAlign.Center;
            tcTitle.CssClass = "tablebar_px";
            tcTitle.Font.Bold = true;
            tcTitle.Font.Size = FontUnit.Point(11);
            tcTitle.Height = Unit.Pixel(23);
            // Every full-width row spans four columns. The second row holds two label and value
            // pairs, and the header row holds sequence, a two-column theme and begin time.
            tcTitle.ColumnSpan = 4;
            trTitle.Cells.Add(tcTitle);

            tblMyReport.Rows.Add(trTitle);

            TableRow trAttendeeTotal = new TableRow();
            TableCell tcAttendeeTotal = new TableCell();
            tcAttendeeTotal.Controls.Add(new LiteralControl(ResourceManager.GetString("Username", language).ToString()));
            tcAttendeeTotal.HorizontalAlign = HorizontalAlign.Center;
            tcAttendeeTotal.Height = Unit.Pixel(25);
            tcAttendeeTotal.Wrap = false;
            trAttendeeTotal.Cells.Add(tcAttendeeTotal);

            TableCell tcUserName = new TableCell();
            // The name is HTML encoded because it comes from the query string and is written as
            // raw markup.
            tcUserName.Controls.Add(new LiteralControl("&nbsp;" + HttpUtility.HtmlEncode(userName.ToString())));
            tcUserName.BackColor = System.Drawing.Color.White;
            trAttendeeTotal.Cells.Add(tcUserName);

            TableCell tcAttendeeSum = new TableCell();
            tcAttendeeSum.Controls.Add(new LiteralControl(ResourceManager.GetString("MeetingTotal", language).ToString()));
            tcAttendeeSum.HorizontalAlign = HorizontalAlign.Center;
            tcAttendeeSum.Height = Unit.Pixel(25);
            tcAttendeeSum.Wrap = false;
            trAttendeeTotal.Cells.Add(tcAttendeeSum);

            // This cell stays empty until the loop below has counted the records.
            TableCell tc2AttendeeSum = new TableCell();
            tc2AttendeeSum.BackColor = System.Drawing.Color.White;
            trAttendeeTotal.Cells.Add(tc2AttendeeSum);

            TableRow trTitle2 = new TableRow();
            TableCell tcid = new TableCell();
            tcid.Controls.Add(new LiteralControl(ResourceManager.GetString("Sequence", language).ToString()));
            tcid.HorizontalAlign = HorizontalAlign.Center;
            tcid.Height = Unit.Pixel(25);
            tcid.Wrap = false;
            trTitle2.Cells.Add(tcid);

            TableCell tcTheme2 = new TableCell();
            tcTheme2.Controls.Add(new LiteralControl(ResourceManager.GetString("MeetingTheme", language).ToString()));
            tcTheme2.HorizontalAlign = HorizontalAlign.Center;
            tcTheme2.Height = Unit.Pixel(25);
            tcTheme2.Wrap = false;
            tcTheme2.ColumnSpan = 2;
            trTitle2.Cells.Add(tcTheme2);

            TableCell tcBeginTime2 = new TableCell();
            tcBeginTime2.Controls.Add(new LiteralControl(ResourceManager.GetString("BeginTime", language).ToString()));
            tcBeginTime2.HorizontalAlign = HorizontalAlign.Center;
            tcBeginTime2.Height = Unit.Pixel(25);
            tcBeginTime2.Wrap = false;
            trTitle2.Cells.Add(tcBeginTime2);

            tblMyReport.Rows.Add(trAttendeeTotal);
            tblMyReport.Rows.Add(trTitle2);

            DataSet ds;
            MeetingRoomBLL _meetingbll = new MeetingRoomBLL();

            ds = _meetingbll.GetAttendeeStatMeetingListForAdmin(userName);
            // Read walks the rows of the first table in the DataSet, and each row becomes one
            // numbered table row.
            DataTableReader dr = ds.CreateDataReader();

            int i = 1;
            while (dr.Read())
            {
                TableRow tr = new TableRow();
                
                TableCell tcSeq = new TableCell();
                tcSeq.Controls.Add(new LiteralControl("&nbsp;"+i.ToString()));
                tcSeq.Height = Unit.Pixel(22);
                tr.Cells.Add(tcSeq);

                TableCell tcDepart = new TableCell();
                // Meeting names are HTML encoded for the same reason as the user name.
                tcDepart.Controls.Add(new LiteralControl("&nbsp;" + HttpUtility.HtmlEncode(dr["MeetingName"].ToString())));
                tcDepart.ColumnSpan = 2;
                tr.Cells.Add(tcDepart);

                TableCell tcSum = new TableCell();
                tcSum.Controls.Add(new LiteralControl("&nbsp;"+dr["BeginTime"].ToString()));
                tr.Cells.Add(tcSum);

                tblMyReport.Rows.Add(tr);
                i++;
            }

            // i starts at 1 and grows once per record, so the total is i - 1: three records leave
            // i at 4 and show 3, and no records show 0.
            if (i == 1)
            {
                tc2AttendeeSum.Controls.Add(new LiteralControl("&nbsp;0"));
            }
            else
            {
                tc2AttendeeSum.Controls.Add(new LiteralControl("&nbsp;" + (i - 1).ToString()));
            }


            TableRow trRemark = new TableRow();
            TableCell tcRemark = new TableCell();
            tcRemark.Controls.Add(new LiteralControl("&nbsp;" + ResourceManager.GetString("StatTime", language).ToString() + ResourceManager.GetString("Colon", language).ToString() + DateTime.Now.ToString()));
            tcRemark.Height = Unit.Pixel(22);
            tcRemark.ColumnSpan = 4;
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
            // Grid lines are set for the exported markup only and are reset before Response.End,
            // which keeps the page's own output out of the file.
            tblMyReport.GridLines = GridLines.Both;

            Response.Clear();
            Response.Buffer = true;
            Response.Charset = "GB2312";
            Response.ContentEncoding = System.Text.Encoding.GetEncoding("GB2312");
            Response.ContentType = "application/ms-excel";//设置输出文件类型为excel文件。 
            this.EnableViewState = false;
            Response.AppendHeader("Content-Disposition", "attachment;filename=FileName.xls");
            // language must be a valid culture name; it sets the culture of the writer that
            // receives the rendered table.
            System.Globalization.CultureInfo myCItrad = new System.Globalization.CultureInfo(language, true);
            StringWriter oStringWriter = new StringWriter(myCItrad);
            HtmlTextWriter oHtmlTextWriter = new HtmlTextWriter(oStringWriter);
            tblMyReport.RenderControl(oHtmlTextWriter);
            Response.Write(oStringWriter.ToString());
            tblMyReport.GridLines = GridLines.None;
            Response.End();
        }

        /// <summary>
        /// 处理“返回”按钮的Click事件
        /// </summary>
        /// <param name="sender">事件发出对象</param>
        /// <param name="e">EventArgs 事件参数</param>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Meeting/SelectUserForStat.aspx");
        }
    }
}
