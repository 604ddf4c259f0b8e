/*
 * Lets a type "0" user replace the site logo. On the first load, Page_Load shows the current logo
 * from SupervSettingsBLL. On a click, the file is accepted only if its name ends in .gif, in any
 * letter case, and its whole-MB size is at most 50. The file is then saved under Logos/ with a
 * timestamp name, and its app-relative URL is stored through UpdateLogo and shown at once.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SuperVComponents;
using BLL;

namespace QuariVia.Controls
{
    public partial class UploadLogoControl : System.Web.UI.UserControl
    {
        private string language;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only user type "0" may change the logo; every other type is redirected.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == "" || Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/TimeOut.aspx");
            }

            language = Utilities.InitLanguage();
            ShowText(language);
            // The logo URL is read only on the first request. On postbacks the Image keeps its
            // ImageUrl through view state.
            if (!this.IsPostBack)
            {
                this.LoadData();
            }

        }


        private void LoadData()
        {
            SupervSettingsBLL supervSet = new SupervSettingsBLL();
            imgLogo.ImageUrl = supervSet.GetLogo();
        }


        private void ShowText(string userlanguage)
        {
            btnUpload.Text = ResourceManager.GetString("Upload", userlanguage);
        }

        protected void btnUpload_Click(object sender, EventArgs e)
        {
            if (fuUploadLogo.HasFile)
            {
                try
                {
                    // The saved name comes only from the current time: 14 digits plus ".gif". The
                    // uploaded file's own name is not used.
                    string physicalFileName = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "").Replace(":", "").Replace("-", "") + ".gif";
                    // Upper-casing lets "logo.Gif" pass the GIF check.
                    string fileExtension = System.IO.Path.GetExtension(fuUploadLogo.FileName).Replace(".", "").ToUpper();
                    string physicalSaveFileName = this.Page.Server.MapPath("../Logos/") + physicalFileName;

                    if (fileExtension != "GIF")
                    {
                        lblHintLogo.Text = ResourceManager.GetString("LogoFileTypeError", language);
                        fuUploadLogo.Focus();
                        return;
                    }

                    //convert to real MB
                    if ((fuUploadLogo.PostedFile.ContentLength / 1024 / 1024) > 50)
                    {
                        // Reached when integer division gives more than 50 MB. A 50.9 MB file
                        // counts as 50 and passes.
                        lblHintLogo.Text = ResourceManager.GetString("LogoBeyondLength", language);
                        return;
                    }
                    fuUploadLogo.SaveAs(physicalSaveFileName);
                    SupervSettingsBLL supervSet = new SupervSettingsBLL();
                    // The "~/" form is app-relative and is resolved by the Image control when it
                    // renders.
                    string url = "~/Logos/" + physicalFileName;                   
                    supervSet.UpdateLogo(url);
                    imgLogo.ImageUrl = url;
                    lblHintLogo.Text = ResourceManager.GetString("AddSuccess", language);
                }
                catch
                {
                    // Any failure, whether in saving or in UpdateLogo, shows the same generic
                    // message with no detail.
                    lblHintLogo.Text = ResourceManager.GetString("AddFail", language);
                }
            }
            else
            {
                lblHintLogo.Text = ResourceManager.GetString("NoPicFile", language);
            }


        }
    }
}
