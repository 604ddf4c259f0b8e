/*
 * Reads a version string from autoupdate/supervfile.xml and stores it as the client version
 * through SupervSettingsBLL. It then writes a Chinese success or failure message as the whole
 * response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace QuariVia
{
    public partial class Update : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (UpdateDatabase())
            {
                Response.Write("更新成功！");
            }
            else
            {
                Response.Write("更新失败！");
            }
        }

        private bool UpdateDatabase()
        {
            try
            {
                string version;
                DataSet dataSet = new DataSet();
                dataSet.ReadXml(this.Page.Server.MapPath("autoupdate/supervfile.xml"));
                
                // Takes the "version" column of the first row of the first table. A missing file,
                // table, row or column throws, the catch handles it, and the page reports failure.
                version = dataSet.Tables[0].Rows[0]["version"].ToString();

                dataSet.Dispose();

                BLL.SupervSettingsBLL supervSettingsBLL = new BLL.SupervSettingsBLL();
                Model.SupervSettings supervSettingsModel = new Model.SupervSettings();

                supervSettingsBLL.UpdateClientVersion(version);

                return true;
            }
            catch
            {
                // Any exception, from the XML read or from the database update, becomes false.
                return false;
            }
        }
    }
}
