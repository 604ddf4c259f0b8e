/*
 * Shows which licensed features are enabled, for sessions whose UserType is "0". Page_Load checks
 * the session, then, only on the first request, fills the captions through ShowText and the values
 * through GetLicenceInfo. GetLicenceInfo asks FunctionListBLL about each feature and turns the
 * number into text. The license count is shown as is. Three modules show a count with the
 * localized "Way" suffix, or "NoUse" at zero. Four features show "StartUsing" or "NoUse".
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SuperVComponents;
using Model;
using BLL;

namespace QuariVia.Controls
{
    public class LicenseInfoControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Language code set in Page_Load. GetLicenceInfo reads it for the value texts, while
        /// ShowText receives it as a parameter.
        /// </summary>
        private string language;

        protected Label lblSystemInfo;
        protected Label lblLicenceInfo;
        protected Label lblLicenseCount;
        protected Label lblLicenseCountData;
        protected Label lblH323;
        protected Label lblH323Data;
        protected Label lblIM;
        protected Label lblIMData;
        protected Label lblClusterServer;
        protected Label lblClusterServerData;
        protected Label lblRECUpload;
        protected Label lblRECUploadData;
        protected Label lblDoubleScreen;
        protected Label lblDoubleScreenData;
        protected Label lblMultiplexVideo;
        protected Label lblMultiplexVideoData;
        protected Label lblMeetingBridge;
        protected Label lblMeetingBridgeData;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only UserType "0" may view license data; a missing or blank user name or any other
            // type goes to the login page, and the redirect ends the response.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();
            // Captions and values are filled only on the first request, so postbacks do not query
            // FunctionListBLL again.
            if (!Page.IsPostBack)
            {
                ShowText(language);
                GetLicenceInfo();
            }
        }

        #region 显示文字
        /// <summary>
        /// 显示页面文本
        /// </summary>
        /// <param name="userlanguage"></param>
        private void ShowText(string userlanguage)
        {
            lblSystemInfo.Text = ResourceManager.GetString("SystemInfo", userlanguage);
            lblLicenceInfo.Text = ResourceManager.GetString("LicenseInfo", userlanguage);
            lblLicenseCount.Text = ResourceManager.GetString("License", userlanguage);
            lblH323.Text = ResourceManager.GetString("H323Module", userlanguage);
            lblIM.Text = ResourceManager.GetString("IMModule", userlanguage);
            lblClusterServer.Text = ResourceManager.GetString("ClusterServer", userlanguage);
            lblRECUpload.Text = ResourceManager.GetString("RECUpload", userlanguage);
            lblDoubleScreen.Text = ResourceManager.GetString("DoubleScreen", userlanguage);
            lblMultiplexVideo.Text = ResourceManager.GetString("MultiplexVideo", userlanguage);
            lblMeetingBridge.Text = ResourceManager.GetString("MeetingBridge", userlanguage);
        }
        #endregion

        /// <summary>
        /// Each feature is mapped on its own. Count-type features test against 0, and on/off
        /// features test for exactly 1, so for the latter any other result, such as 2 or -1, shows
        /// "NoUse".
        /// </summary>
        private void GetLicenceInfo()
        {
            FunctionListBLL functionListBLL = new FunctionListBLL();
            FunctionList functionListModel = new FunctionList();

            // Shown as the raw number, with no zero check.
            lblLicenseCountData.Text = functionListBLL.CheckFunctionLICENSE().ToString();

            // When the result is non-zero, the check is called a second time to build the text;
            // for a result of 4 the label reads "4" followed by the localized "Way" string.
            if (functionListBLL.CheckFunctionH323() == 0)
            {
                lblH323Data.Text = ResourceManager.GetString("NoUse", language);
            }
            else
            {
                lblH323Data.Text = functionListBLL.CheckFunctionH323().ToString() + ResourceManager.GetString("Way", language);
            }

            // Same count rule as H323: zero shows "NoUse", otherwise the number plus "Way".
            if (functionListBLL.CheckFunctionIM() == 0)
            {
                lblIMData.Text = ResourceManager.GetString("NoUse", language);
            }
            else
            {
                lblIMData.Text = functionListBLL.CheckFunctionIM().ToString() + ResourceManager.GetString("Way", language);
            }

            // On/off rule: only an exact 1 shows "StartUsing".
            if (functionListBLL.CheckFunctionClusterServer() == 1)
            {
                lblClusterServerData.Text = ResourceManager.GetString("StartUsing", language);
            }
            else
            {
                lblClusterServerData.Text = ResourceManager.GetString("NoUse", language);
            }

            if (functionListBLL.CheckFunctionRECUpload() == 1)
            {
                lblRECUploadData.Text = ResourceManager.GetString("StartUsing", language);
            }
            else
            {
                lblRECUploadData.Text = ResourceManager.GetString("NoUse", language);
            }

            if (functionListBLL.CheckFunctionDoubleScreen() == 1)
            {
                lblDoubleScreenData.Text = ResourceManager.GetString("StartUsing", language);
            }
            else
            {
                lblDoubleScreenData.Text = ResourceManager.GetString("NoUse", language);
            }

            // Multiplex video follows the count rule, not the on/off rule used by the three checks
            // just above it.
            if (functionListBLL.CheckFunctionMultiplexVideo() == 0)
            {
                lblMultiplexVideoData.Text = ResourceManager.GetString("NoUse", language);
            }
            else
            {
                lblMultiplexVideoData.Text = functionListBLL.CheckFunctionMultiplexVideo().ToString() + ResourceManager.GetString("Way", language);
            }

            // Meeting bridge uses the on/off rule again.
            if (functionListBLL.CheckFunctionMeetingBridge() == 1)
            {
                lblMeetingBridgeData.Text = ResourceManager.GetString("StartUsing", language);
            }
            else
            {
                lblMeetingBridgeData.Text = ResourceManager.GetString("NoUse", language);
            }
        }
    }
}
