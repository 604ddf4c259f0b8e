/*
 * Ends a vote. On load it reads the vote id from the top query value, marks the vote stopped
 * through VotetblBLL, and transfers to VoteList.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace QuariVia.Vote
{
	public class VoteEnd : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label lbl_VoteEnd;
		private string voteid;
		private string language;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			voteid=Request.QueryString["top"];
			language=Request.QueryString["language"];
			//显示多语言文本
			this.lbl_VoteEnd.Text=SuperVComponents.ResourceManager.GetString("ManageVote",language);
			BLL.VotetblBLL vote=new BLL.VotetblBLL();
			// The top value must be a numeric vote id; int.Parse throws otherwise, before any vote
			// is stopped.
			vote.ExecuteSQLForStopVoting(int.Parse(voteid));
			Server.Transfer("VoteList.aspx");
			
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so the Load handler is attached before the
		/// page raises Load.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
