/*
 * Lets a meeting operator create a vote. The page fills its captions in the session's language and
 * shows four item boxes at first. A chain of add links then reveals up to six more boxes, one at a
 * time. On submit, cmd_Submit_Click checks the description, the minute count and the item texts,
 * then saves the vote. It reads the vote's id back from the meeting's vote list, saves one
 * zero-count result row per non-empty item, and transfers to VoteList.aspx. Page_Load must run
 * before the submit handler, because it fills itemArray, which that handler indexes from 0 to 9.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BLL;
using Model;
using SuperVComponents;
using System.Text.RegularExpressions;
using System.Text;

namespace QuariVia.Vote
{
    /// <summary>
    /// 会议添加投票信息
    /// </summary>
    public class VoteAdd : System.Web.UI.Page
    {
        /// <summary>
        /// Culture name from the session; it sets Page.Culture and UICulture and is the lookup
        /// language for every caption and alert message.
        /// </summary>
        private string language;
        /// <summary>
        /// Id of the newly saved vote as text, set in cmd_Submit_Click between saving the vote and
        /// saving its items; it stays null if the read-back yields no vote.
        /// </summary>
        private string voteidTemp;
        private string username;
        /// <summary>
        /// Meeting id from the session; it becomes the vote's Meetingid and is also the key used to
        /// read the saved vote back.
        /// </summary>
        private string meetingid;

        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Label lbl_AddVote;
        protected System.Web.UI.WebControls.Label lbl_Describe;
        protected System.Web.UI.WebControls.TextBox txt_Describe;
        protected System.Web.UI.WebControls.Label lbl_Content;
        protected System.Web.UI.WebControls.Label lbl_VoteHint;
        protected System.Web.UI.WebControls.Label lbl_ItemA;
        protected System.Web.UI.WebControls.TextBox txt_Content1;
        protected System.Web.UI.WebControls.Label lbl_ItemB;
        protected System.Web.UI.WebControls.TextBox txt_Content2;
        protected System.Web.UI.WebControls.Label lbl_ItemC;
        protected System.Web.UI.WebControls.TextBox txt_Content3;
        protected System.Web.UI.WebControls.Label lbl_ItemD;
        protected System.Web.UI.WebControls.TextBox txt_Content4;
        protected System.Web.UI.WebControls.Label lbl_ItemE;
        protected System.Web.UI.WebControls.TextBox txt_Content5;
        protected System.Web.UI.WebControls.LinkButton lbt_ItemAdd1;
        protected System.Web.UI.WebControls.Label lbl_ItemF;
        protected System.Web.UI.WebControls.TextBox txt_Content6;
        protected System.Web.UI.WebControls.LinkButton lbt_ItemAdd2;
        protected System.Web.UI.WebControls.Label lbl_ItemG;
        protected System.Web.UI.WebControls.TextBox txt_Content7;
        protected System.Web.UI.WebControls.LinkButton lbt_ItemAdd3;
        protected System.Web.UI.WebControls.Label lbl_ItemH;
        protected System.Web.UI.WebControls.TextBox txt_Content8;
        protected System.Web.UI.WebControls.LinkButton lbt_ItemAdd4;
        protected System.Web.UI.WebControls.Label lbl_ItemI;
        protected System.Web.UI.WebControls.TextBox txt_Content9;
        protected System.Web.UI.WebControls.LinkButton lbt_ItemAdd5;
        protected System.Web.UI.WebControls.Label lbl_ItemJ;
        protected System.Web.UI.WebControls.TextBox txt_Content10;
        protected System.Web.UI.WebControls.LinkButton lbt_ItemAdd6;
        protected System.Web.UI.WebControls.Label lbl_Property;
        protected System.Web.UI.WebControls.Label lbl_VoteTime;
        protected System.Web.UI.WebControls.TextBox txt_Min;
        protected System.Web.UI.WebControls.Label lbl_Minute;
        protected System.Web.UI.WebControls.Label lbl_AllowMulti;
        protected System.Web.UI.WebControls.RadioButtonList rbl_Multi;
        protected System.Web.UI.WebControls.Label lbl_Sign;
        protected System.Web.UI.WebControls.RadioButtonList rbl_Sign;
        protected System.Web.UI.WebControls.Button cmd_Submit;

        /// <summary>
        /// Whole-string match of one or more digits, so "5" and "007" pass while "-1", "1.5" and an
        /// empty string fail.
        /// </summary>
        private string patternInt = @"^\d+$";
        /// <summary>
        /// The ten item text boxes in display order, rebuilt on every request because each request
        /// gets a new page object.
        /// </summary>
        private System.Collections.ArrayList itemArray = new System.Collections.ArrayList();


        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Each of these session keys must be set before the page is requested, since ToString
            // is called on the stored value directly.
            language = Session["Language"].ToString();
            meetingid = Session["MeetingID"].ToString();
            // The operator name is URL-decoded here and later saved as the vote's Operator.
            username = Server.UrlDecode(Session["Operator"].ToString());
            this.Page.Culture = language;
            this.Page.UICulture = language;
            //组织数组
            itemArray.Add(txt_Content1);
            itemArray.Add(txt_Content2);
            itemArray.Add(txt_Content3);
            itemArray.Add(txt_Content4);
            itemArray.Add(txt_Content5);
            itemArray.Add(txt_Content6);
            itemArray.Add(txt_Content7);
            itemArray.Add(txt_Content8);
            itemArray.Add(txt_Content9);
            itemArray.Add(txt_Content10);

            // Defaults are set only on the first request; on postbacks the visibility changed by
            // the add links and the typed text are carried in view state.
            if (!Page.IsPostBack)
            {
                // Default voting time of five minutes, which is later parsed and stored in
                // DateEnd.
                txt_Min.Text = "5";
                ShowText(language);
                //初始化可见性
                txt_Content5.Visible = false;
                txt_Content6.Visible = false;
                txt_Content7.Visible = false;
                txt_Content8.Visible = false;
                txt_Content9.Visible = false;
                txt_Content10.Visible = false;

                lbt_ItemAdd1.Visible = true;
                lbt_ItemAdd2.Visible = false;
                lbt_ItemAdd3.Visible = false;
                lbt_ItemAdd4.Visible = false;
                lbt_ItemAdd5.Visible = false;
                lbt_ItemAdd6.Visible = false;

                lbl_ItemE.Visible = false;
                lbl_ItemF.Visible = false;
                lbl_ItemG.Visible = false;
                lbl_ItemH.Visible = false;
                lbl_ItemI.Visible = false;
                lbl_ItemJ.Visible = false;
            }

        }

        protected override void OnInit(EventArgs e)
        {
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            InitializeComponent();
            // InitializeComponent runs before base.OnInit so the click and load handlers are
            // attached before the page's Load and postback events fire.
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        //事件处理
        private void InitializeComponent()
        {
            this.lbt_ItemAdd1.Click += new System.EventHandler(this.lbt_ItemAdd1_Click);
            this.lbt_ItemAdd2.Click += new System.EventHandler(this.lbt_ItemAdd2_Click);
            this.lbt_ItemAdd3.Click += new System.EventHandler(this.lbt_ItemAdd3_Click);
            this.lbt_ItemAdd4.Click += new System.EventHandler(this.lbt_ItemAdd4_Click);
            this.lbt_ItemAdd5.Click += new System.EventHandler(this.lbt_ItemAdd5_Click);
            this.lbt_ItemAdd6.Click += new System.EventHandler(this.lbt_ItemAdd6_Click);
            
            this.cmd_Submit.Click += new System.EventHandler(this.cmd_Submit_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        /// <summary>
        /// Sets every caption from the resource table for the given language; rbl_Multi and
        /// rbl_Sign each need at least two items, index 0 getting Yes and index 1 No.
        /// </summary>
        private void ShowText(string userlanguage)
        {
            lbl_AddVote.Text = ResourceManager.GetString("AddVote", userlanguage);
            lbl_Describe.Text = ResourceManager.GetString("VoteDescribe", userlanguage);
            lbl_Content.Text = ResourceManager.GetString("VoteItem", userlanguage);
            lbl_VoteHint.Text = ResourceManager.GetString("VoteHint", userlanguage);
            lbl_Property.Text = ResourceManager.GetString("VoteProperty", userlanguage);
            lbl_Sign.Text = ResourceManager.GetString("IsSign", userlanguage);
            lbl_AllowMulti.Text = ResourceManager.GetString("AllowMulti", userlanguage);
            rbl_Multi.Items[0].Text = ResourceManager.GetString("Yes", userlanguage);
            rbl_Multi.Items[1].Text = ResourceManager.GetString("No", userlanguage);
            rbl_Sign.Items[0].Text = ResourceManager.GetString("Yes", userlanguage);
            rbl_Sign.Items[1].Text = ResourceManager.GetString("No", userlanguage);
            lbl_VoteTime.Text = ResourceManager.GetString("VoteTime", userlanguage);
            lbl_Minute.Text = ResourceManager.GetString("Minute", userlanguage);
            cmd_Submit.Text = ResourceManager.GetString("VoteSubmit", userlanguage);
            lbt_ItemAdd1.Text = ResourceManager.GetString("AddVoteItem", userlanguage);
            lbt_ItemAdd2.Text = ResourceManager.GetString("AddVoteItem", userlanguage);
            lbt_ItemAdd3.Text = ResourceManager.GetString("AddVoteItem", userlanguage);
            lbt_ItemAdd4.Text = ResourceManager.GetString("AddVoteItem", userlanguage);
            lbt_ItemAdd5.Text = ResourceManager.GetString("AddVoteItem", userlanguage);
            lbt_ItemAdd6.Text = ResourceManager.GetString("AddVoteItem", userlanguage);
        }
        //添加投票信息
        protected void cmd_Submit_Click(object sender, System.EventArgs e)
        {
            #region 数据校验

            BLL.VotetblBLL votetblBLL = new BLL.VotetblBLL();
            Model.Votetbl votetblModel = new Model.Votetbl();
            BLL.ResultTblBLL resulttblBLL = new BLL.ResultTblBLL();
            Model.ResultTbl Resultmodel = new Model.ResultTbl();

            // Checks run in order, and the first failure shows its alert and returns before
            // anything is saved.
            if (txt_Describe.Text.Trim() == string.Empty)
            {
                SuperVComponents.PopWindow.PopAlertWindow(SuperVComponents.ResourceManager.GetString("NullDescribeMsg", language).ToString(), this);
                return;
            }
            else if (SuperVComponents.InputHandling.GetByteLength(txt_Describe.Text.Trim()) > 100)
            {
                SuperVComponents.PopWindow.PopAlertWindow(SuperVComponents.ResourceManager.GetString("DescribeAbove", language).ToString(), this);
                return;
            }
            else if (!System.Text.RegularExpressions.Regex.IsMatch(txt_Min.Text.Trim(), patternInt))
            {
                SuperVComponents.PopWindow.PopAlertWindow(SuperVComponents.ResourceManager.GetString("NoIntMinute", language).ToString(), this);
                return;
            }

            // Counts empty item boxes, hidden ones included since their Text is empty. Once the
            // count passes 8 the vote is refused, so at least two of the ten items must be filled.
            // For example, three filled boxes leave seven empty and pass; with one filled box, the
            // check stops at the ninth empty box.
            int Num = 0;
            for (int i = 0; i < 10; i++)
            {
                if ((((System.Web.UI.WebControls.TextBox)itemArray[i]).Text.Trim() == System.String.Empty))
                {
                    Num = Num + 1;
                }
                if (Num > 8)
                {
                    SuperVComponents.PopWindow.PopAlertWindow(SuperVComponents.ResourceManager.GetString("NullContentMsg", language).ToString(), this);
                    return;
                }
            }

            // Each trimmed item must be at most 50 by GetByteLength; the first box over the limit
            // shows the alert and stops the save.
            for (int i = 0; i < 10; i++)
            {
                if (SuperVComponents.InputHandling.GetByteLength(((System.Web.UI.WebControls.TextBox)itemArray[i]).Text.Trim().ToString()) > 50)
                {
                    SuperVComponents.PopWindow.PopAlertWindow(SuperVComponents.ResourceManager.GetString("ItemAbove40", language).ToString(), this);
                    return;
                }
            }
            votetblModel.Votename = txt_Describe.Text.Trim().ToString();
            // SelectedValue of each radio list is parsed as an int, so the list item values must
            // be numeric.
            votetblModel.Multi = int.Parse(rbl_Multi.SelectedValue);
            votetblModel.DateEnd = int.Parse(txt_Min.Text.Trim().ToString());
            votetblModel.Meetingid = meetingid;
            votetblModel.Operator = username;
            votetblModel.Sign = int.Parse(rbl_Sign.SelectedValue);
            // Creation and start are both set to the current time, so the vote opens as soon as it
            // is saved.
            votetblModel.DateCreate = System.DateTime.Now;
            votetblModel.DateStart = System.DateTime.Now;

            try
            {
                votetblBLL.add(votetblModel);
                // The add call returns no id, so the first entry of the meeting's vote list is
                // read back and treated as the vote just stored.
                votetblModel = (Votetbl)votetblBLL.GetVoteList(meetingid)[0];
                if (votetblModel != null)
                {
                    voteidTemp = votetblModel.Voteid.ToString();
                }

                // Adds one result row per non-empty item, in box order, all for the same vote id
                // with a count of 0. Resultmodel is one reused object whose fields are overwritten
                // before each add.
                for (int i = 0; i <= 9; i++)
                {
                    if (((System.Web.UI.WebControls.TextBox)itemArray[i]).Text.Trim() != "" && ((System.Web.UI.WebControls.TextBox)itemArray[i]).Text.Trim() != null)
                    {
                        // If voteidTemp is null, int.Parse throws and the catch shows the failure
                        // alert, while the vote row already added stays in place.
                        Resultmodel.VoteId = int.Parse(voteidTemp);
                        Resultmodel.ItemName = ((System.Web.UI.WebControls.TextBox)itemArray[i]).Text.Trim().ToString();
                        Resultmodel.Itemcount = 0;
                        resulttblBLL.add(Resultmodel);
                    }
                }
                //提示添加成功
                SuperVComponents.PopWindow.PopAlertWindow(SuperVComponents.ResourceManager.GetString("AddSuccess", language).ToString(), this);
            }
            catch
            {
                //提示添加失败
                SuperVComponents.PopWindow.PopAlertWindow(SuperVComponents.ResourceManager.GetString("AddFail", language).ToString(), this);
                // Any exception from saving or reading back ends here; this return still runs the
                // finally block.
                return;
            }
            finally
            {
                // Runs after both success and failure, so either alert is followed by a transfer
                // to the vote list page.
                Server.Transfer("VoteList.aspx");  
            }
            #endregion
        }

        #region 增加项目

        /// <summary>
        /// Each add link shows its item box and label, hides itself and shows the next link, so the
        /// items appear strictly in order from E to J.
        /// </summary>
        protected void lbt_ItemAdd1_Click(object sender, System.EventArgs e)
        {
            this.txt_Content5.Visible = true;
            this.lbt_ItemAdd1.Visible = false;
            this.lbt_ItemAdd2.Visible = true ;
            this.lbl_ItemE.Visible = true;

        }

        protected void lbt_ItemAdd2_Click(object sender, System.EventArgs e)
        {
            this.txt_Content6.Visible = true;
            this.lbt_ItemAdd2.Visible = false;
            this.lbt_ItemAdd3.Visible = true;
            this.lbl_ItemF.Visible = true;
        }

        protected void lbt_ItemAdd3_Click(object sender, System.EventArgs e)
        {
            this.txt_Content7.Visible = true;
            this.lbt_ItemAdd3.Visible = false;
            this.lbt_ItemAdd4.Visible = true;
            this.lbl_ItemG.Visible = true;
        }

        protected void lbt_ItemAdd4_Click(object sender, System.EventArgs e)
        {
            this.txt_Content8.Visible = true;
            this.lbt_ItemAdd4.Visible = false;
            this.lbt_ItemAdd5.Visible = true;
            this.lbl_ItemH.Visible = true;
        }

        protected void lbt_ItemAdd5_Click(object sender, System.EventArgs e)
        {
            this.txt_Content9.Visible = true;
            this.lbt_ItemAdd5.Visible = false;
            this.lbt_ItemAdd6.Visible = true;
            this.lbl_ItemI.Visible = true;
        }

        /// <summary>
        /// Last link in the chain: it shows the tenth box and label and reveals no further link, so
        /// the form holds at most ten items.
        /// </summary>
        protected void lbt_ItemAdd6_Click(object sender, System.EventArgs e)
        {
            this.txt_Content10.Visible = true;
            this.lbt_ItemAdd6.Visible = false;
            this.lbl_ItemJ.Visible = true;
        }

        #endregion
    }
}
