/*
 * Lets a meeting participant cast a vote, or abstain, on one vote item. Page_Load reads the
 * context from the query string, loads the vote to get its title, single or multiple choice mode,
 * signed flag and remaining minutes, and registers a countdown script. On first load it binds the
 * options. Both click handlers follow the same order: confirm the vote is still open, apply the
 * meeting's repeat-vote limit, store the chosen rows, record the voter, then either transfer to
 * Voting.aspx or set the parent window's title. The handlers rely on voteid, IsMulti and IsSign,
 * which Page_Load sets on every request.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BLL;
using SuperVComponents;
using Model;

namespace QuariVia.Vote
{
    public class VoteClient : System.Web.UI.Page
    {
        protected HtmlForm Form1;
        protected Label lbl_IfSign;
        protected Label lbl_VoteItem;
        protected RadioButtonList rbl_VoteItems;
        protected CheckBoxList chk_VoteItems;
        protected Button cmd_Vote;
        protected Button cmd_Abstain;

        private string language;
        private string meetingid;
        private string username;
        private string userIP;
        private string cmdFlag;
        private string PageTitle;
        private int voteid;
        /// <summary>
        /// 0 binds the radio list and 1 binds the check box list. The vote handler treats any value
        /// other than 1 as single choice.
        /// </summary>
        private int IsMulti;
        private int IsSign;
        /// <summary>
        /// Minutes left in the vote, worked out in Page_Load and fed to the countdown script.
        /// </summary>
        private double voteTime;
        protected void Page_Load(object sender, EventArgs e)
        {
            language = Utilities.GetServerLanguage(Request.QueryString["language"].ToString());
            meetingid = Request.QueryString["meetingID"];

            // Convert.ToInt32 returns 0 for a missing "top" value instead of throwing.
            voteid = Convert.ToInt32(Request.QueryString["top"]);
            username = Request.QueryString["operator"];
            cmdFlag = Request.QueryString["cmd"];

            // The client address is the voter identity when the limit setting is 3.
            userIP = Page.Request.UserHostAddress;

            this.Page.Culture = language;
            this.Page.UICulture = language;

            // When "JLROOM" appears after the first character, the last six characters are
            // dropped; for example, "123JLROOM" becomes "123". An id that starts with the marker
            // is left unchanged.
            if (meetingid.IndexOf("JLROOM") > 0)
                meetingid = meetingid.Substring(0, meetingid.Length - 6);

            VotetblBLL vBll = new VotetblBLL();
            Votetbl v = new Votetbl();
            v = vBll.GetById(voteid.ToString());
            if (v != null)
            {
                lbl_VoteItem.Text = v.Votename;
                IsMulti = v.Multi;
                // Sign 1 makes the vote signed, and the handlers then store the username as
                // Operator. Any other value stores an empty Operator.
                if (v.Sign == 1)
                {
                    IsSign = 1;
                    lbl_IfSign.Text = ResourceManager.GetString("IsSign", language);
                }
                else
                {
                    IsSign = 0;
                    lbl_IfSign.Text = ResourceManager.GetString("NotSign", language);
                }
                // DateEnd is used as a length in minutes from DateStart. For example, a vote
                // started 10 minutes ago with DateEnd 30 gives voteTime 20. A vote past its end
                // gives a negative value.
                TimeSpan timeSpan = System.DateTime.Now.Subtract(Convert.ToDateTime(v.DateStart));
                voteTime = v.DateEnd - timeSpan.TotalMinutes;
            }
            else
            {
                // With no vote record, the countdown starts at zero and IsMulti stays 0, so the
                // single-choice list is bound, which here yields no options.
                voteTime = 0;
            }

            // Runs on postbacks too, so the countdown script is present on every response.
            CheckTime();
            if (!Page.IsPostBack)
            {
                if (IsMulti == 0)
                {
                    Data_BindSingle();
                }
                else if (IsMulti == 1)
                {
                    Data_BindMulti();
                }
                ShowText(language);
            }
        }

        /// <summary>
        /// Raises <see cref="E:Init"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs"/> that contains event data.</param>
        protected override void OnInit(EventArgs e)
        {
            // The handlers and Load are attached in code before the base Init runs.
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.cmd_Vote.Click += new System.EventHandler(this.cmd_Vote_Click);
            this.cmd_Abstain.Click += new System.EventHandler(this.cmd_Abstain_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void ShowText(string userlanguage)
        {
            this.cmd_Vote.Text = ResourceManager.GetString("Vote", userlanguage);
            this.cmd_Abstain.Text = ResourceManager.GetString("Abstain", userlanguage);
        }

        private void CheckTime()
        {
            // The script sets an end time of now plus voteTime × 60000 ms and redraws the element
            // named timer every second. For example, 3723000 ms left shows 0 days and 01:02:03.
            // When time runs out, it puts the close command text into the parent window's title,
            // the same as the server-side handlers do.
            string strScript = @"<script language=""javascript""> 
								try
								{
									var time_end,timerID;
                                    var timecureent = new Date();
									time_end = timecureent.getTime() + " + voteTime + @" * 60000;
									setTimeout('show_time(time_end)',1000);
								}
                                catch(ex)
                                {
                                    alert(ex);
                                }
								
								function show_time(mm)
								{
									timer.innerHTML = mm;
									var time_now,time_distance,str_time;
									var int_day,int_hour,int_minute,int_second;
									var time_now = new Date();
									time_now = time_now.getTime();
									time_distance = mm-time_now;
									if(time_distance > 0)
									{
										int_day = Math.floor(time_distance/86400000)
										time_distance -= int_day*86400000;
										int_hour = Math.floor(time_distance/3600000)
										time_distance -= int_hour*3600000;
										int_minute = Math.floor(time_distance/60000)
										time_distance -= int_minute*60000;
										int_second = Math.floor(time_distance/1000)

										if(int_hour < 10)
											int_hour = '0' + int_hour;
										if(int_minute < 10)
											int_minute = '0' + int_minute;
										if(int_second < 10)
											int_second = '0' + int_second;

										str_time = '<font style=font-size:25pt;color:#009900;font-weight:600>'+int_day+'" + ResourceManager.GetString("Day", language) + "</font><br>'+'<font style=font-size:16pt;color:#ff0000;font-weight:600>'+int_hour+':'+int_minute+':'+int_second+'</font>';" + @"
                                        timer.innerHTML = str_time;
										setTimeout('show_time(time_end)',1000);
									}
									else
									{
										clearTimeout(timerID); 
										window.parent.document.title = 'top.opener=null;top.close();';
									}
								}
						 </script>";
            // The key "Time" keeps the block from being registered twice on one page.
            if (!Page.ClientScript.IsClientScriptBlockRegistered("Time"))
                Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "Time", strScript.ToString());
        }

        /// <summary>
        /// 绑定多选项目
        /// </summary>
        private void Data_BindMulti()
        {
            ResultTblBLL rBll = new ResultTblBLL();
            // Leaves out the item named '弃权' (abstain); abstentions are recorded through
            // cmd_Abstain_Click instead.
            chk_VoteItems.DataSource = rBll.GetAll("ItemName != '弃权' and voteID = " + voteid, null);
            chk_VoteItems.DataTextField = "ItemName";
            // The itemID value is parsed back to an integer when a vote is stored.
            chk_VoteItems.DataValueField = "itemID";
            chk_VoteItems.DataBind();
        }

        /// <summary>
        /// 绑定单选项目
        /// </summary>
        private void Data_BindSingle()
        {
            ResultTblBLL rBll = new ResultTblBLL();
            rbl_VoteItems.DataSource = rBll.GetAll("ItemName != '弃权' and voteID = " + voteid, null);
            rbl_VoteItems.DataTextField = "ItemName";
            rbl_VoteItems.DataValueField = "itemID";
            rbl_VoteItems.DataBind();
        }

        /// <summary>
        /// 用户提交投票后的结果处理
        /// </summary>
        protected void cmd_Vote_Click(object sender, EventArgs e)
        {
            VotetblBLL vBll = new VotetblBLL();
            IpBLL IpBll = new IpBLL();
            Ip ip = new Ip();
            SysTblBLL SysBll = new SysTblBLL();

            // A false result is handled as the vote having ended: the user is alerted, the close
            // text is written to the parent title, and nothing is recorded.
            if (vBll.CheckIfVoteStop(voteid.ToString()) == false)
            {
                Response.Write("<script>alert('" + ResourceManager.GetString("VoteEnd", language).ToString() + "');</script>");
                PageTitle = "top.opener=null;top.close();";
                Response.Write("<script>window.parent.document.title='" + PageTitle + "';</script>");
                return;
            }
            // With setting 2 a user may vote once per vote by username, and with 3 once by client
            // address. CheckVoteUserName returning false means a record already exists. Other
            // values skip both the check and the later record.
            int voteLimit = SysBll.GetLimitSetting(meetingid);           
            if (voteLimit == 2)
            {
                if (!IpBll.CheckVoteUserName(voteid.ToString(), username))
                {
                    PopWindow.PopAlertWindow(ResourceManager.GetString("Voted", language).ToString(), this);
                    return;
                }
            }
            else if (voteLimit == 3)
            {
                if (!IpBll.CheckVoteUserName(voteid.ToString(), userIP))
                {
                    PopWindow.PopAlertWindow(ResourceManager.GetString("Voted", language).ToString(), this);
                    return;
                }
            }

            VoteItemtblBLL VBll = new VoteItemtblBLL();
            // A single VoteItemtbl object is refilled and passed to add for each selected option.
            VoteItemtbl votetbl = new VoteItemtbl();

            ///如果是多选的
            if (IsMulti == 1)
            {
                // i walks the options and j counts the selected ones, so the no-selection case can
                // be caught afterwards.
                int i = 0;
                int j = 0;
                while (i < chk_VoteItems.Items.Count)
                {
                    if (chk_VoteItems.Items[i].Selected)
                    {
                        // On a signed vote the voter's name is kept with the row; otherwise
                        // Operator is empty.
                        if (IsSign == 1)
                        {
                            try
                            {
                                votetbl.Itemid = int.Parse(chk_VoteItems.Items[i].Value);
                                votetbl.Operator = username;
                                votetbl.Datecreate = DateTime.Now;
                                VBll.add(votetbl);
                            }
                            catch
                            {
                                // On a parse or add failure, rows already added for earlier
                                // options stay, and the voter is not recorded in Ip.
                                PopWindow.PopAlertWindow(ResourceManager.GetString("AddFail", language).ToString(), this);
                                return;
                            }
                        }
                        else
                        {
                            try
                            {
                                votetbl.Itemid = int.Parse(chk_VoteItems.Items[i].Value);
                                votetbl.Operator = string.Empty;
                                votetbl.Datecreate = DateTime.Now;
                                VBll.add(votetbl);
                            }
                            catch
                            {
                                PopWindow.PopAlertWindow(ResourceManager.GetString("AddFail", language).ToString(), this);
                                return;
                            }
                        }
                        j = j + 1;
                    }
                    i = i + 1;
                }

                // No option was checked, so no row was added; only the NoVote message is shown.
                if (j == 0)
                {
                    PopWindow.PopAlertWindow(ResourceManager.GetString("NoVote", language).ToString(), this);
                    return;
                }
            }

            ///如果是单选的
            else
            {
                int i = 0;
                int j = 0;
                // A radio list allows one selection, so at most one row is added, though the loop
                // scans every item.
                while (i < rbl_VoteItems.Items.Count)
                {
                    if (rbl_VoteItems.Items[i].Selected)
                    {
                        if (IsSign == 1)
                        {
                            try
                            {
                                votetbl.Itemid = int.Parse(rbl_VoteItems.Items[i].Value);
                                votetbl.Operator = username;
                                votetbl.Datecreate = DateTime.Now;
                                VBll.add(votetbl);
                            }
                            catch
                            {
                                PopWindow.PopAlertWindow(ResourceManager.GetString("AddFail", language).ToString(), this);
                                return;
                            }
                        }
                        else
                        {
                            try
                            {
                                votetbl.Itemid = int.Parse(rbl_VoteItems.Items[i].Value);
                                votetbl.Operator = string.Empty;
                                votetbl.Datecreate = DateTime.Now;
                                VBll.add(votetbl);
                            }
                            catch
                            {
                                PopWindow.PopAlertWindow(ResourceManager.GetString("AddFail", language).ToString(), this);
                                return;
                            }
                        }
                        j = j + 1;
                    }
                    i = i + 1;
                }

                if (j == 0)
                {
                    PopWindow.PopAlertWindow(ResourceManager.GetString("NoVote", language).ToString(), this);
                    return;
                }
            }
            // The voter is recorded only after their rows are stored, so the next check refuses a
            // repeat. Meetingid holds the vote id, which makes the limit apply per vote.
            if (voteLimit == 2)
            {
                ip.Meetingid = voteid.ToString();
                ip.IpMember = username;
                IpBll.add(ip);
            }
            else if (voteLimit == 3)
            {
                ip.Meetingid = voteid.ToString();
                ip.IpMember = userIP;
                IpBll.add(ip);
            }

            // A non-empty cmd value hands the request to Voting.aspx with cmd=1 and the language
            // turned back into its client form. Without it, the close text is written to the
            // parent title.
            if ((cmdFlag != "") && (cmdFlag != null))
            {
                Server.Transfer("Voting.aspx?cmd=1&top=" + voteid + "&language=" + Utilities.GetCustomLanguage(language) + "&meetingID=" + meetingid);
            }
            else
            {
                PageTitle = "top.opener=null;top.close();";
                Response.Write("<script>window.parent.document.title='" + PageTitle + "';</script>");
            }
        }

        /// <summary>
        /// 用户提交弃权票后的处理
        /// </summary>
        protected void cmd_Abstain_Click(object sender, EventArgs e)
        {
            VotetblBLL vBll = new VotetblBLL();
            IpBLL IpBll = new IpBLL();
            Ip ip = new Ip();
            SysTblBLL SysBll = new SysTblBLL();
            if (vBll.CheckIfVoteStop(voteid.ToString()) == false)
            {
                Response.Write("<script>alert('" + ResourceManager.GetString("VoteEnd", language).ToString() + "');</script>");
                PageTitle = "top.opener=null;top.close();";
                Response.Write("<script>window.parent.document.title='" + PageTitle + "';</script>");
                return;
            }

            int voteLimit = SysBll.GetLimitSetting(meetingid);
            if (voteLimit == 2)
            {
                if (!IpBll.CheckVoteUserName(voteid.ToString(), username))
                {
                    PopWindow.PopAlertWindow(ResourceManager.GetString("Voted", language).ToString(), this);
                    return;
                }
            }
            else if (voteLimit == 3)
            {
                if (!IpBll.CheckVoteUserName(voteid.ToString(), userIP))
                {
                    PopWindow.PopAlertWindow(ResourceManager.GetString("Voted", language).ToString(), this);
                    return;
                }
            }
            // GetItemID supplies the item id stored for an abstention, and int.Parse requires it
            // to be numeric.
            string itemid = vBll.GetItemID(voteid);

            VoteItemtblBLL voteItemBll = new VoteItemtblBLL();
            VoteItemtbl voteItemTable = new VoteItemtbl();

            // The same signed and anonymous rule as for a normal vote decides Operator.
            if (IsSign == 1)
            {
                voteItemTable.Itemid = int.Parse(itemid);
                voteItemTable.Operator = username;
                voteItemTable.Datecreate = DateTime.Now;
                voteItemBll.add(voteItemTable);
            }
            else
            {
                voteItemTable.Itemid = int.Parse(itemid);
                voteItemTable.Operator = string.Empty;
                voteItemTable.Datecreate = DateTime.Now;
                voteItemBll.add(voteItemTable);
            }

            // The voter is recorded just as after a normal vote, so an abstention also counts
            // toward the repeat limit.
            if (voteLimit == 2)
            {
                ip.Meetingid = voteid.ToString();
                ip.IpMember = username;
                IpBll.add(ip);
            }
            else if (voteLimit == 3)
            {
                ip.Meetingid = voteid.ToString();
                ip.IpMember = userIP;
                IpBll.add(ip);
            }

            // Same check as in cmd_Vote_Click; string.Empty equals "".
            if ((cmdFlag != string.Empty) && (cmdFlag != null))
            {
                Server.Transfer("Voting.aspx?cmd=1&top=" + voteid + "&language=" + Utilities.GetCustomLanguage(language) + "&meetingID=" + meetingid);
            }
            else
            {
                PageTitle = "top.opener=null;top.close();";
                Response.Write("<script>window.parent.document.title='" + PageTitle + "';</script>");
            }
        }
    }
}
