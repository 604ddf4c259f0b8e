/*
 * Shows a meeting's agenda text to logged-in users of type 0 or 1, with an edit button and a back
 * button. Page_Load checks the session and reads meetingId and backFlag from the query string. It
 * then sets the localized labels and enables editing only when both MeetingRoomBLL checks return
 * true. The agenda is loaded into the label on the first load and again whenever the close image
 * button posts back.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SuperVComponents;

namespace QuariVia.Controls
{
    public partial class AgendaControl : System.Web.UI.UserControl
    {
        string language;
        string userName;
        int meetingId;
        int backFlag;
        /// <summary>
        /// Address of the agenda editing page for this meeting; meetingId 7 gives
        /// UpdateAgenda.aspx?meetingId=7.
        /// </summary>
        public string iframeUrl;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == String.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                // Response.Redirect ends the response here by default, so the reads below do not
                // run for a rejected session.
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            // Both query values are required and must be integers. They are read again on every
            // postback because these fields are not kept between requests.
            meetingId = int.Parse(Request.QueryString["meetingId"].ToString());
            backFlag = int.Parse(Request.QueryString["backFlag"].ToString());
            ShowText(language);
            //确认是不是会议创建人,或者会议类型不是End类型
            BLL.MeetingRoomBLL meetingRoomBll = new BLL.MeetingRoomBLL();
            btnEdit.Enabled = meetingRoomBll.CheckMeetingContractUser(userName, meetingId) && meetingRoomBll.CheckIfMeetingEnd(meetingId);
            if (!IsPostBack)
            {
                BindData(meetingId);
            }
            iframeUrl = "UpdateAgenda.aspx?meetingId=" + meetingId;
        }
        /// <summary>
        /// 显示语言文字
        /// </summary>
        /// <param name="userlanguage"></param>
        private void ShowText(string userlanguage)
        {
            lblAgenda.Text = ResourceManager.GetString("Agenda", userlanguage);
            btnEdit.Text = ResourceManager.GetString("Edit", userlanguage);
            btnBack.Text = ResourceManager.GetString("Back", userlanguage);
            lblEditAgenda.Text = ResourceManager.GetString("EditAgenda", userlanguage);

        }
        /// <summary>
        /// 绑定议程列表
        /// </summary>
        /// <param name="meetingId"></param>
        private void BindData(int meetingId)
        {
            BLL.AgendaBLL agendaBll = new BLL.AgendaBLL();
            Model.Agenda agenda = new Model.Agenda();
            agenda = agendaBll.GetByMeetingId(meetingId);
            if (agenda != null)
            {
                lblAgendaContent.Visible = true;
                // Each carriage return becomes an HTML break, so "a\r\nb" renders as a<br>
                // followed by the line feed.
                lblAgendaContent.Text = agenda.AgendaContent.Replace(Convert.ToString('\r'), "<br>");
            }
            else
            {
                lblAgendaContent.Text = ResourceManager.GetString("NoAgenda", language);
            }
        }
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Meeting/MeetingDetail.aspx?meetingId=" + meetingId + "&backFlag=" + backFlag);
        }
        protected void ibtShut_Click(object sender, ImageClickEventArgs e)
        {
            // Reads the agenda from storage again, so the label shows the agenda as it is
            // currently stored rather than as held in view state.
            BindData(meetingId);
        }
    }
}
