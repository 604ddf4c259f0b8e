// Stand-in for the AjaxControlToolkit package, written for this project (no registry serves it here).
// Clicking the target shows the PopupControlID element over a page-wide background; CancelControlID/OkControlID hide it.
// Show()/Hide() from server code set whether the popup is open when the page loads.
namespace AjaxControlToolkit
{
    public class ModalPopupExtender : ExtenderControlBase
    {
        private bool shown;
        public string PopupControlID { get; set; }
        public string CancelControlID { get; set; }
        public string OkControlID { get; set; }
        public string BackgroundCssClass { get; set; }
        public bool DropShadow { get; set; }
        public string PopupDragHandleControlID { get; set; }

        public void Show()
        {
            shown = true;
        }

        public void Hide()
        {
            shown = false;
        }

        protected override string Script()
        {
            string p = ClientIDOf(PopupControlID);
            if (p == null) return null;
            return "var p=document.getElementById('" + p + "'),g=document.createElement('div');" +
                "g.className=" + Js(BackgroundCssClass) + ";g.style.cssText='position:fixed;left:0;top:0;width:100%;height:100%;z-index:10000';" +
                "p.parentNode.insertBefore(g,p);" +
                "function s(v){g.style.display=p.style.display=v?'':'none';if(v){p.style.position='fixed';p.style.zIndex=10001;" +
                "p.style.left=Math.max(0,(document.documentElement.clientWidth-p.offsetWidth)/2)+'px';" +
                "p.style.top=Math.max(0,(document.documentElement.clientHeight-p.offsetHeight)/2)+'px'}return false}" +
                "t.onclick=function(){return s(1)};" +
                "for(var a=[" + Js(ClientIDOf(CancelControlID)) + "," + Js(ClientIDOf(OkControlID)) + "],i=0;i<2;i++)" +
                "if(a[i]=document.getElementById(a[i]))a[i].onclick=function(){return s(0)};s(" + (shown ? 1 : 0) + ");";
        }
    }
}
