// Stand-in for the AjaxControlToolkit package, written for this project (no registry serves it here).
// A small popup month calendar opened by the box (or PopupButtonID); the picked day is written in Format.
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class CalendarExtender : ExtenderControlBase
    {
        public string Format { get; set; } = "yyyy-MM-dd";
        public string PopupButtonID { get; set; }
        /// <summary>
        /// Default is sent as 7 % 7 = 0, so this stub starts weeks on Sunday, whereas the toolkit
        /// takes Default to mean the current culture's first day.
        /// </summary>
        public FirstDayOfWeek FirstDayOfWeek { get; set; } = FirstDayOfWeek.Default;
        public string CssClass { get; set; }

        protected override string Script()
        {
            Register(typeof(CalendarExtender), "cal", "function actCal(t,f,b,d,c){" +
                "var p=document.createElement('div'),m;p.className=c;p.style.cssText='position:absolute;display:none;background:#fff;border:1px solid #999;z-index:9999';" +
                "t.parentNode.insertBefore(p,t.nextSibling);function two(v,k){return k.length>1&&v<10?'0'+v:''+v}" +
                "function draw(){var y=m.getFullYear(),n=m.getMonth(),x=new Date(y,n,1-(new Date(y,n,1).getDay()-d+7)%7)," +
                "h='<a href=\"#\" data-m=\"-1\">&lt;</a> '+y+'-'+two(n+1,'MM')+' <a href=\"#\" data-m=\"1\">&gt;</a><table>';" +
                "for(var i=0;i<42;i++){h+=(i%7?'':'<tr>')+'<td><a href=\"#\" data-d=\"'+x.getTime()+'\"'+(x.getMonth()!=n?' style=\"color:#aaa\"':'')+'>'+x.getDate()+'</a></td>';x.setDate(x.getDate()+1)}" +
                "p.innerHTML=h+'</table>'}" +
                "p.onclick=function(e){var a=e?e.target:event.srcElement,v;if(v=a.getAttribute('data-m')){m.setMonth(m.getMonth()+ +v);draw()}" +
                "else if(v=a.getAttribute('data-d')){v=new Date(+v);t.value=f.replace(/yyyy|MM?|dd?/g,function(k){return two(k[0]=='y'?v.getFullYear():k[0]=='M'?v.getMonth()+1:v.getDate(),k)});p.style.display='none'}return false};" +
                "(b||t).onclick=function(){m=new Date();m.setDate(1);draw();p.style.display=p.style.display=='none'?'':'none';return false}}", 'b');
            string b = ClientIDOf(PopupButtonID);
            return "actCal(t," + Js(Format) + "," + (b == null ? "null" : "document.getElementById('" + b + "')") + "," +
                (int)FirstDayOfWeek % 7 + "," + Js(CssClass) + ");";
        }
    }
}
