/*
 * Shows the result of one vote as a pageable list. The query string supplies the vote ID, the
 * language and an optional cmd flag. Page_Load applies the culture and loads the localized header
 * texts on every request. The list is bound only on first load, or again when the pager moves. The
 * markup reads the public fields and public helper methods for each row, so ShowText must run
 * before rendering. Whether the cmd flag is set decides both the exit button's text and where the
 * exit click goes.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Model;
using BLL;
using System.Collections.Generic;
using SuperVComponents;

namespace QuariVia.Controls
{
    public partial class VoteResultControl : System.Web.UI.UserControl
    {
        private int id;
        private string language;
        private string cmdFlag;

        public string itemName;
        public string percent;
        public string itemCount;
        public string voter;
        public string noDataReturnedHint;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Calling ToString on a missing language parameter throws, while Convert.ToInt32 on a
            // missing ID gives 0.
            language = Utilities.GetServerLanguage(Request.QueryString["language"].ToString());

            id = Convert.ToInt32(Request.QueryString["ID"]);

            cmdFlag = Request.QueryString["cmd"];

            this.Page.Culture = language;
            this.Page.UICulture = language;
                       
            ShowText(language);

            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {
            ResultTblBLL bll = new ResultTblBLL();
            lvVoteResultList.DataSource = bll.GetVoteResult(id);
            lvVoteResultList.DataBind();
        }

        protected void lvVoteResultList_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            // The pager needs the new start row before rebinding, because the data source is not
            // kept between postbacks and BindData reloads it from the BLL.
            Pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);

            BindData();
        }

        private void ShowText(string userlanguage)
        {
            itemName = ResourceManager.GetString("ItemName", userlanguage);
            percent = ResourceManager.GetString("Percent", userlanguage);
            itemCount = ResourceManager.GetString("ItemCount", userlanguage);
            noDataReturnedHint = ResourceManager.GetString("NoDataReturnedForVote", userlanguage);

            // The voter header text is filled only when CheckIfSign reports the vote as signed;
            // otherwise it is empty.
            if (GetIfSign(id.ToString()))
            {
                voter = ResourceManager.GetString("Voter", userlanguage);
            }
            else
            {
                voter = string.Empty;
            }            
            lbl_VoteResult.Text = ResourceManager.GetString("VoteResult", userlanguage);

            // Any non-empty cmd value makes the button read Back, and cmd_Exit_Click then
            // transfers to the vote list.
            if ((cmdFlag != string.Empty) && (cmdFlag != null))
            {
                cmd_Exit.Text = ResourceManager.GetString("Back", userlanguage);
            }
            else
            {
                cmd_Exit.Text = ResourceManager.GetString("VoteExit", userlanguage);
            }
        }

        public string GetItemName(string itemName)
        {
            // Entries stored with this fixed label are shown with the localized Abstain resource
            // instead; every other name passes through unchanged.
            if (itemName != "弃权")
            {
                return itemName;
            }
            else
            {
                return ResourceManager.GetString("Abstain", language);
            }
        }

        public int GetPercentWidth(string itemCount)
        {
            int totalCount;

            ResultTblBLL bll = new ResultTblBLL();
            // The total is fetched from the BLL again on every call.
            totalCount = bll.GetTotalItemCount(id);

            // Scales the item's share of all votes to a value from 0 to 78. For example, 1 vote of
            // 3 gives 78 / 3.0001 ≈ 25.999, and adding 0.5 rounds it to 26. The 0.0001 keeps a
            // zero total from dividing by zero, so 0 of 0 yields 0.
            return Convert.ToInt32(((78 * Convert.ToInt32(itemCount)) / (totalCount + 0.0001)) + 0.5);
        }

        public string GetPercent(string itemCount)
        {
            double per;
            int total;

            ResultTblBLL bll = new ResultTblBLL();

            total = bll.GetTotalItemCount(id);
            // A zero total returns 0% at once, so no division by zero happens.
            if (total == 0)
            {
                return "0%";
            }
            else
            {
                per = (Convert.ToInt32(itemCount) * 100.0) / (total * 1.0);
                // Because per / 1 equals per, the added term is zero and this is
                // Convert.ToInt32(per). That rounds to the nearest integer, with halves going to
                // even: 1 of 3 gives 33.33, shown as 33%, and 1 of 8 gives 12.5, shown as 12%.
                return Convert.ToInt32(per / 1 + (per - per / 1) / 0.5).ToString() + "%";
            }
        }

        public string GetVoter(string itemId)
        {
            VoteItemtblBLL bll = new VoteItemtblBLL();
            IList modelList;
            string strVoter = string.Empty;

            modelList = bll.GetByItemId(itemId);

            // Each record for the item adds its Operator wrapped in non-breaking spaces; an item
            // with no records yields an empty string.
            foreach (VoteItemtbl voteItemtbl in modelList)
            {
                strVoter = strVoter + "&nbsp;" + voteItemtbl.Operator + "&nbsp;";
            }

            return strVoter;
        }

        public bool GetIfSign(string voteId)
        {
            VotetblBLL bll = new VotetblBLL();

            return bll.CheckIfSign(voteId);
        }

        protected void cmd_Exit_Click(object sender, EventArgs e)
        {
            // When the cmd flag is set, the request moves server-side to the vote list. Otherwise
            // the response carries a script that assigns the window-closing statement to
            // document.title as plain text, without running it.
            if (cmdFlag != "" && cmdFlag != null)
            {
                Server.Transfer("../Vote/VoteList.aspx");
            }
            else
            {
                string title = "top.opener=null;top.close();";
                Response.Write("<script>document.title='" + title + "';</script>");
            }
        }
    }
}
