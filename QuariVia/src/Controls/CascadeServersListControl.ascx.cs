/*
 * Shows every cascade server in a checkbox list and links the checked ones to the meeting whose id
 * is held in session. Page_Load checks the session user, reads the meeting id and the flag, and
 * sets localized text on each request, but binds the list only on the first load, so checkbox
 * states survive postbacks. Select all and clear all only toggle the checkboxes. Submit stores the
 * checked servers, then asks the parent window, chosen by flag, to close the dialog.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BLL;
using Model;
using SuperVComponents;

namespace QuariVia.Controls
{
    public class CascadeServersListControl : System.Web.UI.UserControl
    {
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.ListView lvSecondaryServers;
        protected System.Web.UI.WebControls.Button btnSubmit;
        protected System.Web.UI.WebControls.Button btnSelectAll;
        protected System.Web.UI.WebControls.Button btnClearAll;
        protected System.Web.UI.WebControls.Label lblHint;

        private string language;
        private int meetingId;  //会议ID
        /// <summary>
        /// Read from the query string on every request; the values 1, 2 and 3 select which parent
        /// control's button ShutModalPopup clicks.
        /// </summary>
        private int flag;   //控件调用标志

        public string select;
        public string name;
        public string noDataReturnedHint;

        /// <summary>
        /// 页面事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only user types "0" and "1" pass; an empty or absent user name or any other type is
            // sent to the timeout page, and Response.Redirect ends the request there.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty ||
                (Session["UserType"].ToString().Trim() != "0"
                && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/TimeOut.aspx");
            }

            language = Utilities.InitLanguage();

            // The session value and the flag query value must both hold integers, since int.Parse
            // throws on null or non-numeric text.
            meetingId = int.Parse(Session["NewMeetingID"].ToString());
            flag = int.Parse(Request.QueryString["flag"].ToString());
            ShowText(language);

            // Binding only on the first load keeps the posted checkbox states; rebinding on a
            // postback would reset them before the click handlers read them.
            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void ShowText(string userlanguage)
        {
            select = ResourceManager.GetString("Select", userlanguage);
            name = ResourceManager.GetString("ServerName", userlanguage);

            noDataReturnedHint = ResourceManager.GetString("NoCascadeServers", userlanguage);

            btnSubmit.Text = ResourceManager.GetString("Submit", userlanguage);
            btnSelectAll.Text = ResourceManager.GetString("SelectAll", userlanguage);
            btnClearAll.Text = ResourceManager.GetString("ClearAll", userlanguage);
        }

        /// <summary>
        /// 绑定数据到ListView
        /// </summary>
        private void BindData()
        {
            CongserversBLL congserversBll = new CongserversBLL();
            // Both arguments are null, and the id column becomes the data key that submit uses to
            // find each checked server.
            lvSecondaryServers.DataSource = congserversBll.GetAll(null, null);
            lvSecondaryServers.DataKeyNames = new string[] { "id" };
            lvSecondaryServers.DataBind();        

        }


        /// <summary>
        /// 按钮事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
           for (int i = 0; i <= lvSecondaryServers.Items.Count - 1; i++)
            {
                CheckBox checkb = (CheckBox)lvSecondaryServers.Items[i].FindControl("CheckBoxSelectAllItems");

                if (checkb.Checked == true)
                {
                    CongserversBLL congserversBll = new CongserversBLL();
                    Congservers congservers = new Congservers();

                    // Relies on Items[i] and DataKeys[i] describing the same row; a server that is
                    // no longer found yields null and is skipped.
                    congservers = congserversBll.GetById(lvSecondaryServers.DataKeys[i].Value.ToString());
                    if (congservers != null)
                    {
                        CongauthBLL congauthBll = new CongauthBLL();

                        // The check on meeting id and node name keeps a server from being added
                        // twice, so submitting the same selection again changes nothing.
                        if (!congauthBll.CheckSecondaryServerSelected(meetingId.ToString(), congservers.Nodename))
                        {
                            congauthBll.AddSecondaryServerForMeetingroom(meetingId, congservers.Nodename);
                        }
                    }
                }
            }

            // Runs even when no box is checked, so an empty submit just closes the dialog.
            ShutModalPopup(flag);  
        }

        /// <summary>
        /// 按钮事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i <= lvSecondaryServers.Items.Count - 1; i++)
            {
                CheckBox checkb = (CheckBox)lvSecondaryServers.Items[i].FindControl("CheckBoxSelectAllItems");

                checkb.Checked = true;
            }
        }

        /// <summary>
        /// 按钮事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnClearAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i <= lvSecondaryServers.Items.Count - 1; i++)
            {
                CheckBox checkb = (CheckBox)lvSecondaryServers.Items[i].FindControl("CheckBoxSelectAllItems");

                checkb.Checked = false;
            }
        }

        /// <summary>
        /// 使父控件的发送资源对话框消失
        /// </summary>
        protected void ShutModalPopup(int flag)
        {
            if (flag == 1)
            {
                // Registered against the update panel so it also runs after a partial postback; it
                // clicks a button in the parent window found by its generated client id. A flag
                // other than 1, 2 or 3 registers nothing, and the dialog stays open.
                ScriptManager.RegisterStartupScript(UpdatePanel1, typeof(UpdatePanel), "ModalPopup"
                    , "parent.document.all('ctl00_ContentPlaceHolder1_MeetingAddControl1_ibtShutCascadeServer').click();", true);
            }
            else if (flag == 2)
            {
                ScriptManager.RegisterStartupScript(UpdatePanel1, typeof(UpdatePanel), "ModalPopup"
                    , "parent.document.all('ctl00_ContentPlaceHolder1_MeetingUpdateControl1_ibtShutCascadeServer').click();", true);
            }
            else if (flag == 3)
            {
                ScriptManager.RegisterStartupScript(UpdatePanel1, typeof(UpdatePanel), "ModalPopup"
                    , "parent.document.all('ctl00_ContentPlaceHolder1_MeetingTemplateControl1_ibtShutCascadeServer').click();", true);
            }
        }

    }
}
