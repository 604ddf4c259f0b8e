// Stand-in for the AjaxControlToolkit package, written for this project (no registry serves it here).
// Asks confirm(ConfirmText) before the target button posts.
namespace AjaxControlToolkit
{
    public class ConfirmButtonExtender : ExtenderControlBase
    {
        public string ConfirmText { get; set; }

        protected override string Script()
        {
            return "var o=t.onclick;t.onclick=function(e){if(!confirm(" + Js(ConfirmText) +
                "))return false;return o?o.call(t,e):true;};";
        }
    }
}
