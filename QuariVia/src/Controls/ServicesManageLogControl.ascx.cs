/*
 * Lists the server management log for administrators, with paging, deletion of all entries and a
 * way back to the services detail page. Page_Load admits only user type "0", sets localized
 * captions on every request and binds the list on the first load. Paging rebinds the list because
 * its data comes straight from the business layer. The three public Get methods turn stored flag
 * strings into localized words using the language set in Page_Load, so they only work after it has
 * run.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BLL;
using Model;
using SuperVComponents;

namespace QuariVia.Controls
{
    /// <summary>
    /// 服务器管理日志控件
    /// </summary>
    public class ServicesManageLogControl : System.Web.UI.UserControl
    {
        #region 属性

        private string language;

        /// <summary>
        /// Column captions, filled by ShowText on every request.
        /// </summary>
        public string logId;
        public string doTime;
        public string operationType;
        public string reasonType;
        public string operateResult;
        public string noDataReturnedHint;

        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Label lblServicesManageLog;
        protected System.Web.UI.WebControls.ListView lvServiceLogList;
        protected System.Web.UI.WebControls.DataPager Pager;
        protected System.Web.UI.WebControls.Button btnDelete;
        protected AjaxControlToolkit.ConfirmButtonExtender btnDelete_ConfirmButtonExtender;
        protected System.Web.UI.WebControls.Button btnBack;
        protected System.Web.UI.WebControls.Label lblHint;

        #endregion

        #region 事件处理
        /// <summary>
        /// 页面事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Anyone without a user name, or with a type other than "0", goes to the login page;
            // Response.Redirect ends the request there.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty
                || Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }

            language = Utilities.InitLanguage();
            ShowText(language);

            if (!IsPostBack)
            {
                // Bound only on the first load; later binds come from the paging handler.
                BindData();
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            ServicesManageLogBLL servicesManageLogBll = new ServicesManageLogBLL();
            lvServiceLogList.DataSource = servicesManageLogBll.GetServicesManageLog();
            // The ID column becomes each row's data key.
            lvServiceLogList.DataKeyNames = new string[] { "ID" };
            lvServiceLogList.DataBind();
        }

        /// <summary>
        /// ListView分页事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lvServiceLogList_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            // The pager is given the new start row and page size without binding itself, and
            // BindData then reloads the source so the list shows that page; for example, start row
            // 20 with 10 rows shows the third page.
            Pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);

            BindData();
        }

        #endregion

        #region 方 法
        private void ShowText(string userlanguage)
        {
            logId = ResourceManager.GetString("Sequence", userlanguage);
            doTime = ResourceManager.GetString("Time", userlanguage);
            operationType = ResourceManager.GetString("Operate", userlanguage);
            reasonType = ResourceManager.GetString("Reason", userlanguage);
            operateResult = ResourceManager.GetString("OperateResult", userlanguage);
            noDataReturnedHint = ResourceManager.GetString("NoServicesManagementLogDataReturnedHint", userlanguage);

            lblServicesManageLog.Text = ResourceManager.GetString("ServicesManageLog", userlanguage);
            btnBack.Text = ResourceManager.GetString("Back", userlanguage);
            btnDelete.Text = ResourceManager.GetString("DeleteAllLogs", userlanguage);
            btnDelete_ConfirmButtonExtender.ConfirmText = ResourceManager.GetString("ConfirmDeleteAllLogs", language);
        }

        /// <summary>
        /// Maps "1" to Start and "2" to Restart; "0" and any other value, null included, give the
        /// Shut text, so "7" also reads as Shut.
        /// </summary>
        public string GetOperationType(string operationFlag)
        {
            string operation;
            switch (operationFlag)
            {
                case "0":
                    operation = ResourceManager.GetString("Shut", language);
                    break;
                case "1":
                    operation = ResourceManager.GetString("Start", language);
                    break;
                case "2":
                    operation = ResourceManager.GetString("Restart", language);
                    break;
                default:
                    operation = ResourceManager.GetString("Shut", language);
                    break;
            }
            return operation;
        }

        /// <summary>
        /// Only "2" gives the cascade server configuration reason; "1" and every other value give
        /// the maintenance reason.
        /// </summary>
        public string GetReason(string reasonFlag)
        {
            string reason;
            switch (reasonFlag)
            {
                case "1":
                    reason = ResourceManager.GetString("ReasonMaintain", language);
                    break;
                case "2":
                    reason = ResourceManager.GetString("ReasonCascadeServerConfig", language);
                    break;
                default:
                    reason = ResourceManager.GetString("ReasonMaintain", language);
                    break;
            }
            return reason;
        }

        /// <summary>
        /// Only the exact string "1" counts as success; "0", null or anything else shows Fail.
        /// </summary>
        public string GetResult(string resultFlag)
        {
            string result;
            if (resultFlag == "1")
            {
                result = ResourceManager.GetString("Success", language);
            }
            else
            {
                result = ResourceManager.GetString("Fail", language);
            }
            return result;
        }
        #endregion

        #region 按钮事件

        /// <summary>
        /// 删除所有记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // Any exception from the deletion is caught and reported as the localized failure text
            // instead of reaching the page.
            try
            {
                ServicesManageLogBLL servicesManageLogBll = new ServicesManageLogBLL();
                servicesManageLogBll.DeleteServicesManageLogs();
                lblHint.Text = ResourceManager.GetString("DeleteSuccess", language);
            }
            catch
            {
                lblHint.Text = ResourceManager.GetString("DeleteFail", language);
            }
        }

        /// <summary>
        /// 返回按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Returns to the services detail page without touching the log.
            Response.Redirect("~/Settings/ServicesDetail.aspx");
        }
        #endregion
    }
}
