/*
 * Runs a live vote's countdown page. Page_Load reads the language and the vote id (query key top),
 * loads the vote, shows its name and whether it is signed, and computes the remaining minutes.
 * CheckTime then emits a client script that ticks each second and sends the browser to
 * VoteEnd.aspx when time runs out. The stop button ends the vote through VotetblBLL, writes a
 * script that sets the parent window title, and transfers to VoteList.aspx. All state is
 * recomputed from the query string and the database on each request.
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
using System.Data.SqlClient;
using SuperVComponents;

namespace QuariVia.Vote
{
    /// <summary>
    /// 投票中页面类
    /// </summary>
    public partial class Voting : System.Web.UI.Page
    {

        #region 成员变量

        string language;
        /// <summary>
        /// Holds the list URL written into the parent window title when the vote is stopped.
        /// </summary>
        string PageTitle;   //页面可视标题
        int voteid;         //选项ID
        /// <summary>
        /// 1 when the vote's Sign is 1, otherwise 0; stays 0 when no vote is found.
        /// </summary>
        int IsSign;         //是否实名投票
        /// <summary>
        /// Minutes remaining, which can be zero or negative; the emitted script multiplies it by
        /// 60000 to get milliseconds.
        /// </summary>
        double voteTime;    //投票倒计时

        #endregion 成员变量

        /// <summary>
        /// Page_Load是默认的方法
        /// 当请求这个页面时会执行里面的代码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            language = Utilities.GetServerLanguage(Request.QueryString["language"].ToString());
            // Convert.ToInt32 returns 0 for a missing top key, so a missing id is looked up as
            // "0".
            voteid = Convert.ToInt32(Request.QueryString["top"]);

            this.Page.Culture = language;   //设置当前页面的文化
            this.Page.UICulture = language; //设置当前页面的UI文化

            BLL.VotetblBLL votetblBLL = new BLL.VotetblBLL();
            Model.Votetbl votetblModel = new Model.Votetbl();

            votetblModel = votetblBLL.GetById(voteid.ToString());
            if (votetblModel != null)
            {
                //在页面端绑定票选项
                lbl_VoteItem.Text = votetblModel.Votename;
                
                if (votetblModel.Sign == 1)
                {
                    IsSign = 1;
                    lbl_IfSign.Text = ResourceManager.GetString("IsSign", language);
                }
                else
                {
                    IsSign = 0;
                    lbl_IfSign.Text = ResourceManager.GetString("NotSign", language);
                }

                //获取倒计时
                TimeSpan ts = DateTime.Now.Subtract(Convert.ToDateTime(votetblModel.DateStart));
                // DateEnd is used as a length in minutes counted from DateStart: a vote started 10
                // minutes ago with DateEnd 30 leaves voteTime 20.
                voteTime = votetblModel.DateEnd - ts.TotalMinutes;
            }
            else
            {
                // With no vote the countdown starts at zero, so the first tick one second later
                // finds no time left and navigates to VoteEnd.aspx.
                voteTime = 0;
            }
            
            //调用倒计时方法
            CheckTime();

            // Labels are localized only on the first request, while the countdown script above is
            // registered on every request, postbacks included, from freshly computed remaining
            // time.
            if (!this.Page.IsPostBack)
            {
                //页面显示文字初始化
                ShowText(language);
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
            this.cmd_Stop.Click += new System.EventHandler(this.cmd_Stop_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        #endregion Web 窗体设计器生成的代码


        /// <summary>
        /// 页面显示文字初始化
        /// </summary>
        /// <param name="userlanguage"></param>
        private void ShowText(string userlanguage)
        {
            // Page_Load has already set IsSign and this label, so on the first load the sign text
            // is written again with the same value.
            if (IsSign == 1)
            {
                lbl_IfSign.Text = ResourceManager.GetString("IsSign", userlanguage);
            }
            else if (IsSign == 0)
            {
                lbl_IfSign.Text = ResourceManager.GetString("NotSign", userlanguage);
            }

            lbl_Voting.Text = ResourceManager.GetString("Voting", userlanguage);
            cmd_Stop.Text = ResourceManager.GetString("Stop", userlanguage);
        }

        /// <summary>
        /// 倒计时实现
        /// </summary>
        private void CheckTime()
        {
            string sb;
            // The script finds the countdown element through the global name timer and computes
            // the end instant once, as now plus voteTime minutes. It reschedules show_time every
            // second while time remains. A remaining 90061000 ms splits into 1 day, 01:01:01;
            // hours, minutes and seconds below 10 get a leading zero, days do not. When time runs
            // out it writes a fixed string into the parent document title and navigates to
            // VoteEnd.aspx with the same top and language.
            sb = "<script language=\"javascript\"> \r\n" +
                                "\t\t\t\t\t\t\t\ttry\r\n" +
                                "\t\t\t\t\t\t\t\t{\r\n" +
                                "\t\t\t\t\t\t\t\t\tvar time_end,timerID;\r\n" +
                                "                                    var timecureent = new Date();\r\n" +
                                "\t\t\t\t\t\t\t\t\ttime_end = timecureent.getTime() + " + voteTime + " * 60000;\r\n" +
                                "\t\t\t\t\t\t\t\t\tsetTimeout('show_time(time_end)',1000);\r\n" +
                                "\t\t\t\t\t\t\t\t}\r\n                                " +
                                "catch(ex)\r\n" +
                                "                                {\r\n" +
                                "                                    alert(ex);\r\n" +
                                "                                }\r\n" +
                                "\t\t\t\t\t\t\t\t\r\n" +
                                "\t\t\t\t\t\t\t\tfunction show_time(mm)\r\n" +
                                "\t\t\t\t\t\t\t\t{\r\n" +
                                "\t\t\t\t\t\t\t\t\ttimer.innerHTML = mm;\r\n" +
                                "\t\t\t\t\t\t\t\t\tvar time_now,time_distance,str_time;\r\n" +
                                "\t\t\t\t\t\t\t\t\tvar int_day,int_hour,int_minute,int_second;\r\n" +
                                "\t\t\t\t\t\t\t\t\tvar time_now = new Date();\r\n" +
                                "\t\t\t\t\t\t\t\t\ttime_now = time_now.getTime();\r\n" +
                                "\t\t\t\t\t\t\t\t\ttime_distance = mm-time_now;\r\n" +
                                "\t\t\t\t\t\t\t\t\tif(time_distance > 0)\r\n" +
                                "\t\t\t\t\t\t\t\t\t{\r\n" +
                                "\t\t\t\t\t\t\t\t\t\tint_day = Math.floor(time_distance/86400000)\r\n" +
                                "\t\t\t\t\t\t\t\t\t\ttime_distance -= int_day*86400000;\r\n" +
                                "\t\t\t\t\t\t\t\t\t\tint_hour = Math.floor(time_distance/3600000)\r\n" +
                                "\t\t\t\t\t\t\t\t\t\ttime_distance -= int_hour*3600000;\r\n" +
                                "\t\t\t\t\t\t\t\t\t\tint_minute = Math.floor(time_distance/60000)\r\n" +
                                "\t\t\t\t\t\t\t\t\t\ttime_distance -= int_minute*60000;\r\n" +
                                "\t\t\t\t\t\t\t\t\t\tint_second = Math.floor(time_distance/1000)\r\n" +
                                "\r\n" +
                                "\t\t\t\t\t\t\t\t\t\tif(int_hour < 10)\r\n" +
                                "\t\t\t\t\t\t\t\t\t\t\tint_hour = '0' + int_hour;\r\n" +
                                "\t\t\t\t\t\t\t\t\t\tif(int_minute < 10)\r\n" +
                                "\t\t\t\t\t\t\t\t\t\t\tint_minute = '0' + int_minute;\r\n" +
                                "\t\t\t\t\t\t\t\t\t\tif(int_second < 10)\r\n" +
                                "\t\t\t\t\t\t\t\t\t\t\tint_second = '0' + int_second;\r\n" +
                                "\r\n" +
                 "\t\t\t\t\t\t\t\t\t\tstr_time = '<font style=font-size:25pt;color:#009900;font-weight:600>'+int_day+'" +
ResourceManager.GetString("Day", language) + "</font><br>'+'<font style=font-size:16pt;color:#ff0000;font-weight:600>'+int_hour+':'+int_minute+':'+int_second+'</font>';\r\n" +
                                "                                        timer.innerHTML = str_time;\r\n" +
                                "\t\t\t\t\t\t\t\t\t\tsetTimeout('show_time(time_end)',1000);\r\n" +
                                "\t\t\t\t\t\t\t\t\t}\r\n" +
                                "\t\t\t\t\t\t\t\t\telse\r\n" +
                                "\t\t\t\t\t\t\t\t\t{\r\n" +
                                "\t\t\t\t\t\t\t\t\t\tclearTimeout(timerID); \r\n" +
                                "\t\t\t\t\t\t\t\t\t\twindow.parent.document.title = 'top.opener=null;top.close();';\r\n" +
                                "                                        window.location = 'VoteEnd.aspx?top=" + voteid + "&language=" + language + "';\r\n" +
                                "\t\t\t\t\t\t\t\t\t}\r\n" +
                                "\t\t\t\t\t\t\t\t}\r\n" +
                            "\t\t\t\t\t\t </script>";

            // The key Time keeps the block from being added twice within one page request.
            if (!this.Page.ClientScript.IsClientScriptBlockRegistered("Time"))
                this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "Time", sb.ToString());
        }

        /// <summary>
        /// 终止投票按钮click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void cmd_Stop_Click(object sender, System.EventArgs e)
        {
            VotetblBLL votetblBLL = new VotetblBLL();
            // Page_Load has already run on this postback, so voteid holds the id from the query
            // string.
            votetblBLL.ExecuteSQLForStopVoting(voteid); //终止投票

            PageTitle = "VoteList.aspx?cmd=1&ID=" + voteid;
            // The list URL with cmd=1 and the vote id goes into the parent window title through a
            // script written into the response. Server.Transfer then ends this page's execution,
            // so nothing after it runs.
            Response.Write("<script>window.parent.document.title='" + PageTitle + "';</script>");

            //跳转到投票列表控件
            Server.Transfer("VoteList.aspx");
        }
    }
}
