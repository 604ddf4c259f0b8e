// Stand-in for the AjaxControlToolkit package, written for this project (no registry serves it here).
// Base of the extenders: finds the target control and registers the extender's browser script for it.
using System;
using System.Web;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public abstract class ExtenderControlBase : Control
    {
        public string TargetControlID { get; set; }
        public bool Enabled { get; set; } = true;
        public string BehaviorID { get; set; }

        protected string ClientIDOf(string id)
        {
            Control c = string.IsNullOrEmpty(id) ? null : NamingContainer.FindControl(id);
            return c == null ? null : c.ClientID;
        }

        protected static string Js(string s)
        {
            return HttpUtility.JavaScriptStringEncode(s ?? "", true);
        }

        // Through ScriptManager when the page has one (UpdatePanel refreshes then get the script too), else through ClientScript.
        protected void Register(Type type, string key, string script, char kind)
        {
            bool sm = ScriptManager.GetCurrent(Page) != null;
            if (kind == 's') { if (sm) ScriptManager.RegisterStartupScript(this, type, key, script, true); else Page.ClientScript.RegisterStartupScript(type, key, script, true); }
            else if (kind == 'b') { if (sm) ScriptManager.RegisterClientScriptBlock(this, type, key, script, true); else Page.ClientScript.RegisterClientScriptBlock(type, key, script, true); }
            else if (sm) ScriptManager.RegisterOnSubmitStatement(this, type, key, script); else Page.ClientScript.RegisterOnSubmitStatement(type, key, script);
        }

        // Script run once the form is loaded, with t bound to the target element; null for none.
        protected abstract string Script();

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            string t = ClientIDOf(TargetControlID), s = Enabled && t != null ? Script() : null;
            if (s != null)
                Register(GetType(), ClientID, "(function(t){if(t){" + s + "}})(document.getElementById('" + t + "'));", 's');
        }

        protected override void Render(HtmlTextWriter writer)
        {
        }
    }
}
