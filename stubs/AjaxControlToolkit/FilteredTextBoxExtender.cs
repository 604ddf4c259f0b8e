// Stand-in for the AjaxControlToolkit package, written for this project (no registry serves it here).
// Lets the target text box take only the allowed characters (keypress filter).
using System;

namespace AjaxControlToolkit
{
    [Flags]
    public enum FilterTypes { Custom = 1, Numbers = 2, UppercaseLetters = 4, LowercaseLetters = 8 }

    public enum FilterModes { ValidChars = 1, InvalidChars = 2 }

    public class FilteredTextBoxExtender : ExtenderControlBase
    {
        public FilterTypes FilterType { get; set; } = FilterTypes.Custom;
        public string ValidChars { get; set; }
        public string InvalidChars { get; set; }
        public FilterModes FilterMode { get; set; } = FilterModes.ValidChars;

        protected override string Script()
        {
            string v = (FilterType & FilterTypes.Numbers) != 0 ? "0123456789" : "";
            if ((FilterType & FilterTypes.LowercaseLetters) != 0) v += "abcdefghijklmnopqrstuvwxyz";
            if ((FilterType & FilterTypes.UppercaseLetters) != 0) v += "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            if ((FilterType & FilterTypes.Custom) != 0) v += ValidChars;
            bool invalid = FilterMode == FilterModes.InvalidChars;
            // Only keypresses are filtered here, so pasted text passes unchecked; the toolkit's
            // extender also re-filters the box every FilterInterval milliseconds.
            return "t.onkeypress=function(e){e=e||event;var k=e.which==null?e.keyCode:e.which;" +
                "if(!k||k<32||e.ctrlKey)return true;return " + Js(invalid ? InvalidChars : v) +
                ".indexOf(String.fromCharCode(k))" + (invalid ? "<0" : ">=0") + ";};";
        }
    }
}
