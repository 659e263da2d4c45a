// AjaxControlToolkit: a working replacement of the toolkit's server side, written from what SupplyTrack (013) calls.
// Extenders keep their settings for the control they extend (their browser script is not rebuilt; ConfirmButton
// adds its confirm to the target's onclick, MaskedEdit puts the digits typed in a date or time box into its mask and gives a date or time in its box the mask's form); MaskedEditValidator checks on the server that a value fits its extender's mask, type and range.
using System;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public enum MaskedEditType { None, Date, Number, Time, DateTime }

    public abstract class ExtenderControlBase : Control
    {
        protected ExtenderControlBase() { Enabled = true; }
        public string TargetControlID { get; set; }
        public bool Enabled { get; set; }
    }

    public class MaskedEditExtender : ExtenderControlBase
    {
        public string Mask { get; set; }
        public MaskedEditType MaskType { get; set; }
        public string CultureName { get; set; }

        /// <summary>As the toolkit's script did in the browser, a date or time that the box holds in another form (with
        /// its time, without leading zeros) is shown in the mask's form: the culture's day, month and year order, two digits
        /// for day and month, four for the year, and the hours and minutes (and seconds) the mask has.</summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (!Enabled || MaskType == MaskedEditType.None || MaskType == MaskedEditType.Number) return;
            if (!(NamingContainer?.FindControl(TargetControlID ?? "") is TextBox box)) return;
            // as the toolkit's script, the digits typed fill the mask's 9s and its other characters are put between them
            box.Attributes["oninput"] = "var m='" + HttpUtility.JavaScriptStringEncode(Mask ?? "") + "',v=this.value,r='',j=0;for(var i=0;i<m.length&&j<v.length;i++){"
                + "if(m[i]!='9'){r+=m[i];if(v[j]==m[i])j++;continue;}while(j<v.length&&!/\\d/.test(v[j]))j++;if(j<v.length)r+=v[j++];}if(r!=v)this.value=r;";
            if (string.IsNullOrEmpty(box.Text)) return;
            var culture = string.IsNullOrEmpty(CultureName) ? CultureInfo.CurrentCulture : CultureInfo.GetCultureInfo(CultureName);
            if (!DateTime.TryParse(box.Text.Trim(), culture, DateTimeStyles.None, out DateTime value)) return;
            string mask = Mask ?? "", pattern = culture.DateTimeFormat.ShortDatePattern;
            string date = string.Join("/", new[] { "dd", "MM", "yyyy" }.OrderBy(part => pattern.IndexOf(part[0])));
            string timeMask = MaskType == MaskedEditType.Time ? mask : mask.Substring(mask.IndexOf(' ') + 1);
            string time = timeMask.Count(c => c == ':') > 1 ? "HH:mm:ss" : "HH:mm";
            string format = MaskType == MaskedEditType.Date ? date : MaskType == MaskedEditType.Time ? time : date + " " + time;
            box.Text = value.ToString(format, culture);
        }
    }

    public class ModalPopupExtender : ExtenderControlBase { }
    public class CollapsiblePanelExtender : ExtenderControlBase
    {
        public bool Collapsed { get; set; }
        public string ClientState { get; set; }
    }
    public class HoverMenuExtender : ExtenderControlBase { }
    public class DropShadowExtender : ExtenderControlBase { }
    public class DropDownExtender : ExtenderControlBase { }
    /// <summary>Asks the user to confirm before the target button posts back.</summary>
    public class ConfirmButtonExtender : ExtenderControlBase
    {
        public string ConfirmText { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Enabled && NamingContainer?.FindControl(TargetControlID ?? "") is WebControl target)
                target.Attributes["onclick"] = "return confirm('" + System.Web.HttpUtility.JavaScriptStringEncode(ConfirmText) + "');";
        }
    }

    public class ToolkitScriptManager : ScriptManager { }

    public class MaskedEditValidator : BaseValidator
    {
        public string ControlExtender { get; set; }
        public string InvalidValueMessage { get; set; }
        public string MinimumValue { get; set; }
        public string MinimumValueMessage { get; set; }
        public string MaximumValue { get; set; }
        public string MaximumValueMessage { get; set; }

        // it checks on the server only: no client evaluation function is written for the browser's validation to call
        public MaskedEditValidator() { EnableClientScript = false; }

        protected override bool EvaluateIsValid()
        {
            string value = GetControlValidationValue(ControlToValidate);
            var ext = NamingContainer?.FindControl(ControlExtender ?? "") as MaskedEditExtender;
            if (string.IsNullOrEmpty(value) || ext == null || !ext.Enabled) return true;
            var culture = string.IsNullOrEmpty(ext.CultureName) ? CultureInfo.CurrentCulture : CultureInfo.GetCultureInfo(ext.CultureName);
            IComparable parsed = Parse(value, ext.MaskType, culture);
            if (!FitsMask(value, ext.Mask ?? "", ext.MaskType, culture) || (ext.MaskType != MaskedEditType.None && parsed == null))
                return Fail(InvalidValueMessage);
            if (!string.IsNullOrEmpty(MinimumValue) && Compare(parsed, MinimumValue, ext.MaskType, culture) < 0) return Fail(MinimumValueMessage);
            if (!string.IsNullOrEmpty(MaximumValue) && Compare(parsed, MaximumValue, ext.MaskType, culture) > 0) return Fail(MaximumValueMessage);
            return true;
        }

        private bool Fail(string message) { if (message != null) ErrorMessage = message; return false; }

        private static IComparable Parse(string value, MaskedEditType type, CultureInfo culture)
        {
            switch (type)
            {
                case MaskedEditType.Number: return decimal.TryParse(value, NumberStyles.Any, culture, out decimal d) ? d : (IComparable)null;
                case MaskedEditType.Date:
                case MaskedEditType.DateTime:
                case MaskedEditType.Time: return DateTime.TryParse(value, culture, DateTimeStyles.None, out DateTime t) ? t : (IComparable)null;
                default: return value;
            }
        }

        private static int Compare(IComparable value, string bound, MaskedEditType type, CultureInfo culture)
        {
            IComparable b = Parse(bound, type, culture) ?? Parse(bound, type, CultureInfo.InvariantCulture);
            return value == null || b == null ? 0 : value.CompareTo(b);
        }

        /// <summary>Mask characters: 9 digit, L letter, $ letter or space, C/? any, A letter or digit, N digit;
        /// / : . , the culture's separators; \ escapes; {n} repeats the previous character. Numbers may be shorter.</summary>
        private static bool FitsMask(string value, string mask, MaskedEditType type, CultureInfo culture)
        {
            var m = new System.Text.StringBuilder();
            for (int i = 0; i < mask.Length; i++)
            {
                char c = mask[i];
                if (c == '{' && m.Length > 0 && mask.IndexOf('}', i) is int end && end > i && int.TryParse(mask.Substring(i + 1, end - i - 1), out int n))
                { m.Append(m[m.Length - 1], n - 1); i = end; }
                else if (c == '\\' && i + 1 < mask.Length) m.Append('\\').Append(mask[++i]);
                else m.Append(c);
            }
            string pattern = m.ToString();
            if (type == MaskedEditType.Number) return value.Length <= pattern.Replace("\\", "").Length;
            int p = 0, v = 0;
            for (; p < pattern.Length && v < value.Length; p++, v++)
            {
                char pc = pattern[p], vc = value[v];
                bool ok;
                switch (pc)
                {
                    case '9': case 'N': ok = char.IsDigit(vc); break;
                    case 'L': ok = char.IsLetter(vc); break;
                    case '$': ok = char.IsLetter(vc) || vc == ' '; break;
                    case 'A': ok = char.IsLetterOrDigit(vc); break;
                    case 'C': case '?': ok = true; break;
                    case '/': ok = vc == '/' || culture.DateTimeFormat.DateSeparator.IndexOf(vc) >= 0; break;
                    case ':': ok = vc == ':' || culture.DateTimeFormat.TimeSeparator.IndexOf(vc) >= 0; break;
                    case '.': ok = vc == '.' || culture.NumberFormat.NumberDecimalSeparator.IndexOf(vc) >= 0; break;
                    case ',': ok = vc == ',' || culture.NumberFormat.NumberGroupSeparator.IndexOf(vc) >= 0; break;
                    case '\\': ok = vc == pattern[++p]; break;
                    default: ok = vc == pc; break;
                }
                if (!ok) return false;
            }
            return p == pattern.Length && v == value.Length;
        }
    }
}

namespace AjaxControlToolkit.HTMLEditor.ToolbarButton
{
    public class MethodButton : Button { }
}
