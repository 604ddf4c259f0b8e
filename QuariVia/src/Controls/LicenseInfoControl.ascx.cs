/*
 * Shows the stored license details and a validity verdict to users of type "1". Every load,
 * postback or not, rebuilds the labels from SupervSettingsBLL: company name, license value,
 * expiration date, used count over terminal count, and the verdict. The verdict is Correct only
 * when fewer than 10 licenses are used, the terminal count is zero, and the stored license number
 * equals Encrypt of GetHashCode over the expiration date and licensed count. Otherwise it shows
 * Incorrectness.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Security;
using BLL;
using Model;

namespace QuariVia.Controls {
    public partial class LicenseInfoControl : System.Web.UI.UserControl {
        string language;
        string userName;

        protected void Page_Load(object sender, EventArgs e) {
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == String.Empty
                || Session["UserType"].ToString().Trim() != "1") {
                Response.Redirect("~/Login.aspx");
                // Keeps ShowText from running for a user who is not allowed here.
                return;
            }

            language = SuperVComponents.Utilities.InitLanguage();
            userName = Session["UserName"].ToString();            

            ShowText(language);
        }

        private void ShowText(string language) {
            lblLicenseInfo.Text = SuperVComponents.ResourceManager.GetString("License", language);
            btnUpdateLicense.Text = SuperVComponents.ResourceManager.GetString("UpdateLicense", language);

            // The button opens UpdateLicense.aspx in a popup window and passes the current
            // language in the query string.
            btnUpdateLicense.Attributes.Add("onclick", "window.open('UpdateLicense.aspx?language=" + language + "', '', 'left=280,top=150,width=480,height=188,center=yes,edge=raised,help=no,location=no,status=no,scroll=yes');");

            SupervSettingsBLL supervSettingsBll = new SupervSettingsBLL();
            lblCompanyName.Text = supervSettingsBll.GetCompanyName();
            lblLicense.Text = supervSettingsBll.GetLicenses();
            // The expiration value is turned into a string, parsed back as a DateTime and shown as
            // year-month-day.
            lblExpirationDate.Text = Convert.ToDateTime(supervSettingsBll.GetExpirationDate().ToString()).ToString("yyyy-MM-dd");

            int terminalCount = supervSettingsBll.CalculateTerminalsCount();
            // Shown as used/terminals, e.g. 3 used and 5 terminals give "3/5".
            lblTerminateCount.Text = Convert.ToInt32(supervSettingsBll.GetUsedLicensedCount()) + "/" + terminalCount.ToString();

            int tmpLicense = 0;
            int tmpUsedLicense = 0;
            tmpLicense = Convert.ToInt32(supervSettingsBll.GetLicensedCount());
            tmpUsedLicense = Convert.ToInt32(supervSettingsBll.GetUsedLicensedCount());

            long licenseValue;
            // The stored license must parse as a whole number, and it is compared below in its
            // Int64 string form, so "007" compares as "7".
            licenseValue = Convert.ToInt64(supervSettingsBll.GetLicenses());

            // All three conditions must hold: e.g. 9 used with 0 terminals still gives
            // Incorrectness if the license string differs.
            if ((tmpUsedLicense < 10 && terminalCount == 0) && (licenseValue.ToString() == SuperVComponents.Utilities.Encrypt(SuperVComponents.Utilities.GetHashCode(supervSettingsBll.GetExpirationDate().ToString(), tmpLicense.ToString())))) {
                lblLicenseVerify.Text = SuperVComponents.ResourceManager.GetString("Correct", language);
            }
            else {
                lblLicenseVerify.Text = SuperVComponents.ResourceManager.GetString("Incorrectness", language);
            }
        }
    }
}
