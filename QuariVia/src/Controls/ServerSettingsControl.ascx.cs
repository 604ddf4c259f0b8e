/*
 * Shows and saves site-wide settings for users of type "0" in four separate groups: site
 * information, test room, other settings, and the two-card server addresses. Each group has its
 * own submit handler that writes through SupervSettingsBLL, plus DepartBLL or MeetingRoomBLL where
 * needed. Each handler then calls LoadData so every field shows the stored values again, and
 * reports success or failure in that group's own hint label. Labels are localized on every
 * request, while LoadData fills the fields only on the first request and after each save. LoadLogo
 * refreshes just the logo image and path when the logo dialog is closed.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SuperVComponents;
using BLL;
using System.Data.Sql;
using System.Configuration;

namespace QuariVia.Controls
{
    public partial class ServerSettingsControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Set in Page_Load and read later by the handlers when choosing success or failure
        /// messages.
        /// </summary>
        string language;

        #region 方法

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only user type "0" passes. Any other type, or a missing or blank user name, is sent
            // to Login.aspx.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }

            language = Utilities.InitLanguage();
            txtSiteName.Focus();
            // The logo path box is disabled on every request, so its text comes only from LoadData
            // or LoadLogo. btnSubmitSiteInfo then saves whatever path it holds.
            txtLogo.Enabled = false;
            ShowText(language);
            // The language list's XML file is chosen per language folder, for example
            // ~/Languages/X/languageSetting.xml for language X.
            XmlDataSource1.DataFile = "~/Languages/" + language + "/languageSetting.xml";
            if (!Page.IsPostBack)
            {
                // Fields are filled only on the first request, so user edits survive postbacks
                // until a save reloads them.
                LoadData();
            }
        }

        private void ShowText(string userlanguage)
        {
            //页面显示文字赋值

            lblServerSettings.Text = ResourceManager.GetString("SystemSettings", userlanguage);
            lblSiteInformation.Text = ResourceManager.GetString("SiteInformation", userlanguage);
            lblOtherInformation.Text = ResourceManager.GetString("OtherInformation", userlanguage);
            lblSiteName.Text = ResourceManager.GetString("SiteName", userlanguage);
            lblSiteDescription.Text = ResourceManager.GetString("SiteDescription", userlanguage);
            lblLogo.Text = ResourceManager.GetString("Logo", userlanguage);
            lblRootName.Text = ResourceManager.GetString("RootName", userlanguage);
            lblMaxFileSize.Text = ResourceManager.GetString("MaxFileSize", userlanguage);
			lblDefaultLanguage.Text = ResourceManager.GetString("DefaultLanguage", userlanguage);
            lblTestRoomSettings.Text = ResourceManager.GetString("TestRoomSettings", userlanguage);
            lblDefaultUrl.Text = ResourceManager.GetString("DefaultUrl", userlanguage);
            chkStartUse.Text = ResourceManager.GetString("IfStartUse", userlanguage);
            lblContinue.Text = ResourceManager.GetString("ContinueTime", userlanguage);
            lblMinutes.Text = ResourceManager.GetString("Minutes", userlanguage);
            lblAttendeeCount.Text = ResourceManager.GetString("AllowSimultaneousLogons", userlanguage);
            lblUploadLogo.Text = ResourceManager.GetString("UploadLogo", userlanguage);
            lblTwoCardSettings.Text = ResourceManager.GetString("TwoCardSettings", userlanguage);
            lblServerAIP.Text = ResourceManager.GetString("ServerAIP", userlanguage);
            lblServerBIP.Text = ResourceManager.GetString("ServerBIP", userlanguage);
            lblServerAPort.Text = ResourceManager.GetString("ProxyPort", userlanguage);
            lblServerBPort.Text = ResourceManager.GetString("ProxyPort", userlanguage);
            chkUseTwoCard.Text = ResourceManager.GetString("UseTwoCard", userlanguage);
            chkResourceDetect.Text = ResourceManager.GetString("ResourceDetect", userlanguage);
            btnSubmit.Text = ResourceManager.GetString("Submit", userlanguage);
            btnSubmitSiteInfo.Text = ResourceManager.GetString("Submit", userlanguage);
            btnSubmitTestRoomSettings.Text = ResourceManager.GetString("Submit", userlanguage);
            btnSubmitTwoCardSettings.Text = ResourceManager.GetString("Submit", userlanguage);
            btnSelectAndUpload.Text = ResourceManager.GetString("SelectAndUpload", userlanguage);
            btnOK.Text = ResourceManager.GetString("OK", userlanguage);
            btnCancel.Text = ResourceManager.GetString("Cancel", userlanguage);
            rfvSiteName.ErrorMessage = ResourceManager.GetString("NullSiteName", userlanguage);
            rfvDefaultUrl.ErrorMessage = ResourceManager.GetString("NullDefaultUrl", userlanguage);
            revDefaultUrl.ErrorMessage = ResourceManager.GetString("ErrDefaultUrl", userlanguage);
            revServerAIP.ErrorMessage = ResourceManager.GetString("IPFormatErr", userlanguage);
            revServerBIP.ErrorMessage = ResourceManager.GetString("IPFormatErr", userlanguage);
            rfvServerAIP.ErrorMessage = ResourceManager.GetString("NullServerAIP", userlanguage);
            rfvServerBIP.ErrorMessage = ResourceManager.GetString("NullServerBIP", userlanguage);
            rfvRootName.ErrorMessage = ResourceManager.GetString("RootNameNull", userlanguage);

            lblResourceDetectHelp.Text = ResourceManager.GetString("ResourceDetectHelp", userlanguage);
        }

        /// <summary>
        /// Reads every stored setting back into the form. The SelectedValue assignments need the
        /// stored values to exist among the list items, otherwise ASP.NET throws. Two-card IPs are
        /// shown only when that option is on, but the ports are shown either way.
        /// </summary>
        private void LoadData()
        {
            SupervSettingsBLL settings = new SupervSettingsBLL();
            txtSiteName.Text = settings.GetSiteName();
            txtSiteDescription.Text = settings.GetSiteDescription();
            txtDefaultUrl.Text = settings.GetDefaultUrl();
            imgLogo.ImageUrl = settings.GetLogo();
            txtLogo.Text = settings.GetLogo();
            txtMaxFileSize.Text = settings.GetMaxFileSize().ToString();
            drpLanguage.SelectedValue = settings.GetDefaultLanguage();

            chkStartUse.Checked = settings.GetStartUseTestRoom();
            ddlAttendeeCount.SelectedValue = settings.GetTestroomAttendeeCount().ToString();
            ddlContinue.SelectedValue = settings.GetTestroomeContinueTime().ToString();
            chkResourceDetect.Checked = settings.GetStartUseResourceDetect();
            if (settings.GetUseTwoCard())
            {
                chkUseTwoCard.Checked = true;
                panelTwoCard.Visible = true;
                txtServerAIP.Text = settings.GetServerAIP();
                txtServerBIP.Text = settings.GetServerBIP();
            }
            else
            {
                chkUseTwoCard.Checked = false;
                panelTwoCard.Visible = false;
                txtServerAIP.Text = string.Empty;
                txtServerBIP.Text = string.Empty;
            }
            txtServerAPort.Text = settings.GetServerAPort();
            txtServerBPort.Text = settings.GetServerBPort();

            BLL.DepartBLL bllDepart = new DepartBLL();
            // The root department's name is shown here and saved back by btnSubmit_Click through
            // UpdateRootName.
            txtRootName.Text = bllDepart.GetRoot().Name;
        }

        /// <summary>
        /// Unlike LoadData, this leaves every other field as the user edited it.
        /// </summary>
        private void LoadLogo()
        {
            SupervSettingsBLL settings = new SupervSettingsBLL();
            imgLogo.ImageUrl = settings.GetLogo();
            txtLogo.Text = settings.GetLogo();
        }
        #endregion

        #region 事件

        protected void btnSubmitSiteInfo_Click(object sender, EventArgs e)
        {
            string defaulturl;
            // Compares the last character of the trimmed URL with "/" and appends one if needed,
            // so "site/app" is saved as "site/app/". Substring needs at least one character, so
            // this expects a non-empty value.
            if (txtDefaultUrl.Text.Trim().Substring(txtDefaultUrl.Text.Trim().Length - 1, 1) != "/")
            {
                defaulturl = txtDefaultUrl.Text.Trim() + "/";
            }
            else
            {
                defaulturl = txtDefaultUrl.Text.Trim();
            }

            try
            {
                SupervSettingsBLL settings = new SupervSettingsBLL();
                settings.UpdateSiteName(txtSiteName.Text.Trim());
                settings.UpdateSiteDescription(txtSiteDescription.Text.Trim());
                settings.UpdateDefaultUrl(defaulturl);
                settings.UpdateLogo(txtLogo.Text.Trim());
                settings.UpdateDefaultLanguage(drpLanguage.SelectedValue);
                // Reloading shows the values as stored, not as typed.
                LoadData();
                lblHintSiteInfo.Text = ResourceManager.GetString("AddSuccess", language);
            }
            catch
            {
                lblHintSiteInfo.Text = ResourceManager.GetString("AddFail", language);
            }

        }

        protected void btnSubmitTestRoomSettings_Click(object sender, EventArgs e)
        {
            try
            {
                SupervSettingsBLL settings = new SupervSettingsBLL();
                if (chkStartUse.Checked)
                {
                    MeetingRoomBLL bllmeeting = new MeetingRoomBLL();
                    // The test meeting is created only once. Later saves with the option on only
                    // change its attendee count.
                    if (!bllmeeting.CheckTestMeeting())
                    {
                        Int32 meetingID;
                        string meetingName;
                        DateTime timeStart;
                        DateTime timeEnd;
                        CreateRandom CRandom = new CreateRandom();
                        // A random ID between 100000 and 999999 is requested for the new test
                        // meeting, which runs for one year from now.
                        meetingID = CRandom.getRandom(100000, 999999);
                        meetingName = ResourceManager.GetString("TestMeetingRoom", language);
                        timeStart = System.DateTime.Now;
                        timeEnd = timeStart.AddYears(1);
                        bllmeeting.AddTestMeetingRoom(meetingID, meetingName, timeStart, timeEnd, Int32.Parse(ddlAttendeeCount.SelectedValue));

                    }
                    else
                    {
                        bllmeeting.UpdateAttendeeCountForTestMeeting(Int32.Parse(ddlAttendeeCount.SelectedValue));
                    }

                    settings.UpdateStartUseTestRoom("1");
                }
                else
                {
                    settings.UpdateStartUseTestRoom("0");
                }
                // Attendee count and duration are saved whether or not the test room is enabled,
                // so they are kept for later.
                settings.UpdateTestroomAttendeeCount(ddlAttendeeCount.SelectedValue);
                settings.UpdateTestroomeContinueTime(ddlContinue.SelectedValue);
                LoadData();
                lblHintTestRoomSettings.Text = ResourceManager.GetString("AddSuccess", language);
            }
            catch
            {
                lblHintTestRoomSettings.Text = ResourceManager.GetString("AddFail", language);
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Nothing is saved when the page is invalid, including when
            // cvMaxFileSize_ServerValidate rejects the size; the validators' messages show
            // instead.
            if (!Page.IsValid)
            { }
            else
            {
                try
                {
                    SupervSettingsBLL settings = new SupervSettingsBLL();
                    settings.UpdateMaxFileSize(txtMaxFileSize.Text.Trim());
                    BLL.DepartBLL bllDepart = new DepartBLL();
                    bllDepart.UpdateRootName(txtRootName.Text.Trim());
                    if (chkResourceDetect.Checked)
                    {
                        settings.UpdateStartUseResourceDetect("1");
                    }
                    else
                    {
                        settings.UpdateStartUseResourceDetect("0");
                    }
                    LoadData();
                    lblHint.Text = ResourceManager.GetString("AddSuccess", language);
                }
                catch
                {
                    lblHint.Text = ResourceManager.GetString("AddFail", language);
                }
            }
        }

        protected void btnSubmitTwoCardSettings_Click(object sender, EventArgs e)
        {
            string serverAport;
            // A blank port falls back to "80", and the same rule applies to server B.
            if (txtServerAPort.Text.Trim() == string.Empty)
            {
                serverAport = "80";
            }
            else
            {
                serverAport = txtServerAPort.Text.Trim();
            }
            string serverBport;
            if (txtServerBPort.Text.Trim() == string.Empty)
            {
                serverBport = "80";
            }
            else
            {
                serverBport = txtServerBPort.Text.Trim();
            }
            try
            {
                SupervSettingsBLL settings = new SupervSettingsBLL();
                // Turning two-card off clears both stored IPs, but the ports below are saved in
                // both cases.
                if (chkUseTwoCard.Checked)
                {
                    settings.UpdateUseTwoCard("1");
                    settings.UpdateServerAIP(txtServerAIP.Text.Trim());
                    settings.UpdateServerBIP(txtServerBIP.Text.Trim());
                }
                else
                {
                    settings.UpdateUseTwoCard("0");
                    settings.UpdateServerAIP(string.Empty);
                    settings.UpdateServerBIP(string.Empty);
                }
                settings.UpdateServerAPort(serverAport);
                settings.UpdateServerBPort(serverBport);
                LoadData();
                lblHintTwoCardSettings.Text = ResourceManager.GetString("AddSuccess", language);
            }
            catch
            {
                lblHintTwoCardSettings.Text = ResourceManager.GetString("AddFail", language);
            }
        }

        #endregion

        /// <summary>
        /// All three logo-dialog handlers only call LoadLogo, so the form shows the stored logo
        /// however the dialog was closed.
        /// </summary>
        protected void ibtShut_Click(object sender, ImageClickEventArgs e)
        {
            LoadLogo();
        }

        protected void btnOK_Click(object sender, EventArgs e)
        {
            LoadLogo();
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            LoadLogo();
        }

        protected void chkUseTwoCard_CheckedChanged(object sender, EventArgs e)
        {
            // Panel visibility follows the checkbox just as LoadData sets it; hiding the panel
            // does not clear its fields.
            if (chkUseTwoCard.Checked)
            {
                panelTwoCard.Visible = true;
            }
            else
            {
                panelTwoCard.Visible = false;
            }
        }
        protected void cvMaxFileSize_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // The entered size times 1024 must not exceed MaxFileLength from app settings. For
            // example, with MaxFileLength 20480, an entry of 25 gives 25600, which fails, and the
            // message ends in "20M". An entry of 20 gives 20480, which passes.
            int MaxFlieLength = int.Parse(ConfigurationManager.AppSettings["MaxFileLength"].ToString());

            if ((Int32.Parse(args.Value) * 1024) > MaxFlieLength)
            {
                args.IsValid = false;
                cvMaxFileSize.ErrorMessage = ResourceManager.GetString("MaxFileSizeError", language) + MaxFlieLength / 1024 + "M";
                // Clears lblHint so an earlier success message does not show beside this error. A
                // passing value leaves IsValid at its default of true.
                lblHint.Text = string.Empty;
            }

        }
    }
}
