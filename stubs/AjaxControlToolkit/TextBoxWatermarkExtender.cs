// Stand-in for the AjaxControlToolkit package, written for this project (no registry serves it here).
// Shows WatermarkText in the empty box; cleared on focus and before the form posts, restored on blur.
namespace AjaxControlToolkit
{
    public class TextBoxWatermarkExtender : ExtenderControlBase
    {
        public string WatermarkText { get; set; }
        public string WatermarkCssClass { get; set; }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            Register(GetType(), ClientID,
                "var w=document.getElementById('" + ClientIDOf(TargetControlID) + "');if(w&&w.wm)w.wm();", 'o');
        }

        protected override string Script()
        {
            return "var k=t.className,c=" + Js(WatermarkCssClass) + ",m=0;" +
                "function on(){if(!t.value){m=1;t.value=" + Js(WatermarkText) + ";if(c)t.className=k+' '+c;}}" +
                "t.wm=function(){if(m){m=0;t.value='';t.className=k;}};t.onfocus=t.wm;t.onblur=on;on();";
        }
    }
}
