/*
 * Edits a meeting's agenda text inside a popup. On each request it checks the session, reads
 * meetingId from the query string and sets the button captions. On the first request only, it
 * fills the text box from the stored agenda. Submitting saves the agenda by either updating or
 * adding it, and both buttons close the popup by running script on the parent page.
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
    /// <summary>
    /// 控件类
    /// </summary>
    public partial class AgendaEditControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// These are refilled in Page_Load on every request, including postbacks, so the click
        /// handlers (which run after Page_Load) can rely on them.
        /// </summary>
        string language;
        string userName;
        int meetingId;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == String.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                // Response.Redirect with one argument ends the response, so the code below runs
                // only for a logged-in user whose type is 0 or 1.
                Response.Redirect("~/TimeOut.aspx");
            }
            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            // A missing or non-numeric meetingId query value makes this line throw.
            meetingId = int.Parse(Request.QueryString["meetingId"].ToString());
            ShowText(language);
            // Loading only on the first request keeps the user's edited text on postback, so it is
            // not overwritten by the stored agenda.
            if (!Page.IsPostBack)
            {
                BindData(meetingId);
            }
        }
        /// <summary>
        /// 显示语言文字
        /// </summary>
        /// <param name="userlanguage"></param>
        private void ShowText(string userlanguage)
        {
            btnSubmit.Text = ResourceManager.GetString("Submit", userlanguage);
            btnCancel.Text = ResourceManager.GetString("Cancel", userlanguage);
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
                // The text is stored HTML-encoded (see btnSubmit_Click), so it is decoded here;
                // for example, "&lt;b&gt;" shows as "<b>".
                txtAgenda.Text = Server.HtmlDecode(agenda.AgendaContent);
            }
        }
        /// <summary>
        /// 提交议程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            //只有会议创建人可以在会议结束前编辑议程
            BLL.MeetingRoomBLL meetingRoomBll = new BLL.MeetingRoomBLL();
            // The save goes ahead only when both checks return true for this user and meeting;
            // otherwise the failure hint is shown and nothing is written.
            if (!(meetingRoomBll.CheckMeetingContractUser(userName, meetingId) && meetingRoomBll.CheckIfMeetingEnd(meetingId)))
            {
                lblHint.Text = ResourceManager.GetString("AddFail", language);
                return;
            }
            try
            {
                BLL.AgendaBLL agendaBll = new BLL.AgendaBLL();

                Model.Agenda agenda = new Model.Agenda();
                agenda = agendaBll.GetByMeetingId(meetingId);
                // An existing agenda row is updated and a missing one is added, so each meeting
                // keeps at most one agenda through this path.
                if (agenda != null)
                {
                    agendaBll.UpdateAgenda(meetingId, Server.HtmlEncode(txtAgenda.Text));
                }
                else
                {
                    agendaBll.AddAgenda(meetingId, Server.HtmlEncode(txtAgenda.Text));
                }
                
                ShutModalPopup();
            }
            catch
            {
                // Any exception from the lookup or save ends here, and the popup stays open with
                // the hint.
                lblHint.Text = ResourceManager.GetString("AddFail", language);
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            ShutModalPopup();
        }
        /// <summary>
        /// 用户点击btnSubmit或btnCancel会通过此方法调用父页面中的隐藏控件ibtShut_Click事件
        /// </summary>
        protected void ShutModalPopup()
        {
            // Registering against UpdatePanel1 lets the script run after a partial postback, and
            // the final true wraps it in script tags.
            ScriptManager.RegisterStartupScript(UpdatePanel1, typeof(UpdatePanel), "ModalPopup", "parent.document.all('ctl00_ContentPlaceHolder1_AgendaControl1_ibtShut').click();", true);
        }
    }
}
