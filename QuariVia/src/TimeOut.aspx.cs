/*
 * On every load, fills the timeout label with the TimeOut resource string in the language from
 * Utilities.InitLanguage.
 */
using System;
using SuperVComponents;
namespace QuariVia
{
	public partial class TimeOut : System.Web.UI.Page
	{
		private string language;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			language = Utilities.InitLanguage();

			lblTimeOut.Text = ResourceManager.GetString("TimeOut", language);
		}
	}
}
