/*
 * Lets a user view and save a meeting's agenda text, then returns to the meeting info page. The
 * meeting id and the language come from the query string, not the session, and the page takes its
 * culture from that language. Text is stored HTML-encoded and decoded for display, so it
 * round-trips: "a<b" is saved as "a&lt;b" and shown again as "a<b".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BLL;
using Model;
using SuperVComponents;

namespace QuariVia.Meeting
{
    /// <summary>
    /// 编辑会议日程页面
    /// </summary>
    public class AgendaEdit : System.Web.UI.Page
    {
        private int meetingId;      //会议ID
        private string language;   //语言

        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Label lblAgendaTitle;
        protected System.Web.UI.WebControls.TextBox txtAgendaContent;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvAgendaContent;
        protected System.Web.UI.WebControls.Label lblHint;
        protected System.Web.UI.WebControls.Button btnAgendaAdd;

        protected void Page_Load(object sender, EventArgs e)
        {
            //获取会议ID及语言
            language = Request.QueryString["language"].ToString();
            // Both query values must be present: the id must be an integer, and the language must
            // be a culture name usable for Culture and UICulture.
            meetingId = int.Parse(Request.QueryString["id"].ToString());
            //设置语言
            this.Page.Culture = language;
            this.Page.UICulture = language;
            ShowText(language);
            
            //加载日程数据
            if (!Page.IsPostBack)
            {
                // Loaded only on the first request, so on the submit postback the typed text is
                // not replaced with the stored one.
                LoadData(meetingId);
            }
        }

        private void ShowText(string userlanguage)
        {
            lblAgendaTitle.Text = ResourceManager.GetString("Agenda", userlanguage);
            btnAgendaAdd.Text = ResourceManager.GetString("Submit", userlanguage);
            rfvAgendaContent.ErrorMessage = ResourceManager.GetString("AgendaNull", userlanguage);
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="meetingId">会议ID</param>
        private void LoadData(int meetingId)
        {
            AgendaBLL agendaBll = new AgendaBLL();
            Model.Agenda model = new Model.Agenda();
            model = agendaBll.GetByMeetingId(meetingId);
            if (model != null)
            {
                txtAgendaContent.Text = Server.HtmlDecode(model.AgendaContent);
            }
            else
            {
                txtAgendaContent.Text = string.Empty;
            }
        }


        /// <summary>
        /// 会议日程增加事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnAgendaAdd_Click(object sender, EventArgs e)
        {
            AgendaBLL agendaBll = new AgendaBLL();
            Model.Agenda model = new Model.Agenda();

            //判断日程是否已存在，存在则更改，不存在则增加
            model = agendaBll.GetByMeetingId(meetingId);
            // The lookup sits before the try, so its failures do not become the AddFail hint; an
            // existing agenda is updated, otherwise a new one is added.
            try
            {
                if (model != null)
                {
                    model.Meetingid = meetingId;
                    model.AgendaContent = Server.HtmlEncode(txtAgendaContent.Text.Trim().ToString());
                    agendaBll.update(model);
                }
                else
                {
                    Model.Agenda model2 = new Model.Agenda();
                    model2.Meetingid = meetingId;
                    model2.AgendaContent = Server.HtmlEncode(txtAgendaContent.Text.Trim().ToString());
                    agendaBll.add(model2);
                }
            }
            catch
            {
                // On failure the user stays on the page, with the hint shown and the text box
                // focused.
                lblHint.Text = ResourceManager.GetString("AddFail", language).ToString();
                txtAgendaContent.Focus();
                // Returning here skips the redirect; the redirect sits outside the try so that
                // ending the request is not caught as a failure.
                return;
            }

            //返回会议详细信息页面
            Response.Redirect("MeetingInfo.aspx?id=" + meetingId + "&language=" + Utilities.GetCustomLanguage(language) + "&userType=1" + "&changeFlag=" + 1);
        }
    }
}
