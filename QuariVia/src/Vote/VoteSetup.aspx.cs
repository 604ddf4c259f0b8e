/*
 * Lets a user choose one of three voting permission options for the meeting held in session. On
 * the first load it sets the localized texts and preselects the option whose stored Content is 1,
 * 2 or 3. On submit it saves the chosen value through SysTblBLL, taking one of two write paths
 * depending on CheckSysTblByMeetingId, and then shows a success or failure alert.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Model;
using BLL;
using SuperVComponents;

namespace QuariVia.Vote
{
    /// <summary>
    /// 投票权限设置类
    /// </summary>
    public partial class VoteSetup : System.Web.UI.Page
    {
        #region 成员变量
        string language;
        string meetingid;
        #endregion 成员变量

        /// <summary>
        /// Page_Load是默认的方法
        /// 当请求这个页面时会执行里面的代码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Session must already hold Language and MeetingID. Both are read on every request,
            // including postbacks, before any handler runs.
            language = Session["Language"].ToString();  //获取用户语言
            meetingid = Session["MeetingID"].ToString();
            this.Page.Culture = language;   //设置当前页面的文化
            this.Page.UICulture = language; //设置当前页面的UI文化
            
            // Texts and selection are set only on the first request. On postback the radio list
            // keeps the user's choice through view state, so rebinding here would overwrite it.
            if (!this.Page.IsPostBack)
            {
                //在页面端显示文字
                ShowText(language);
                //根据数据库投票权限设置在前台进行绑定
                Data_Bind(); 
            }
        }

        #region Web 窗体设计器生成的代码

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="e"></param>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.cmd_Submit.Click += new System.EventHandler(this.cmd_Submit_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        #endregion Web 窗体设计器生成的代码

        /// <summary>
        /// 根据数据库投票权限设置在前台进行绑定
        /// </summary>
        private void Data_Bind()
        {
            SysTblBLL systblBLL = new SysTblBLL();
            Model.SysTbl systblModel = new Model.SysTbl();
            
            systblModel = systblBLL.GetById(meetingid.ToString());
            if (systblModel != null)
            {
                // Stored Content 1, 2 or 3 selects the first, second or third item; any other
                // value, or no record, leaves nothing selected.
                if (systblModel.Content.ToString() == "1")
                {
                    rbl_VoteProperty.Items[0].Selected = true;
                }
                else if (systblModel.Content.ToString() == "2")
                {
                    rbl_VoteProperty.Items[1].Selected = true;
                }
                else if (systblModel.Content.ToString() == "3")
                {
                    rbl_VoteProperty.Items[2].Selected = true;
                }
            }         
        }

        /// <summary>
        /// 页面端文字显示
        /// </summary>
        /// <param name="userlanguage"></param>
        private void ShowText(string userlanguage)
        {
            lbl_VoteSetup.Text = ResourceManager.GetString("SetupVote", userlanguage);
            // The radio list must define at least three items, since indexes 0 to 2 are addressed
            // directly.
            rbl_VoteProperty.Items[0].Text = ResourceManager.GetString("VoteProperty1", userlanguage);
            rbl_VoteProperty.Items[1].Text = ResourceManager.GetString("VoteProperty2", userlanguage);
            rbl_VoteProperty.Items[2].Text = ResourceManager.GetString("VoteProperty3", userlanguage);
            cmd_Submit.Text = ResourceManager.GetString("VoteSubmit", userlanguage);
        }
        
        /// <summary>
        /// 设置投票权限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void cmd_Submit_Click(object sender, System.EventArgs e)
        {
            SysTblBLL systblBLL = new SysTblBLL();
            Model.SysTbl systblModel = new Model.SysTbl();
            systblModel.Id = int.Parse(meetingid);
            // The selected value must parse as a byte, 0 to 255; this parse runs before the try
            // block below.
            systblModel.Content = (int)byte.Parse(rbl_VoteProperty.SelectedValue);
            systblModel.Explain = "投票限制";
            try
            {
                // When the check returns false the model is passed to update. When it returns
                // true, the meeting id and selected value go to ExecuteSQLAddSetting instead.
                if (!systblBLL.CheckSysTblByMeetingId(int.Parse(meetingid)))
                {
                    systblBLL.update(systblModel);
                }
                else
                {
                    systblBLL.ExecuteSQLAddSetting(int.Parse(meetingid), int.Parse(rbl_VoteProperty.SelectedValue.ToString()));
                }
                PopWindow.PopAlertWindow(ResourceManager.GetString("AddSuccess", language).ToString(), this);
            }
            catch
            {
                // Any exception from either write path ends up here and shows the failure text
                // instead of propagating.
                PopWindow.PopAlertWindow(ResourceManager.GetString("AddFail", language).ToString(), this);
            }
        }
    }
}
