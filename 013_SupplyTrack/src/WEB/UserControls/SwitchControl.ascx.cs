/*
 * Backs a two-state switch whose state and sizes are kept in ViewState, each with a fixed default
 * when never set. The state is stored as text in StatusCode. Checked exposes it as lowercase
 * "true" or "false", and UpdateState copies a non-empty value from the valState hidden field into
 * it. Every property read goes through GetPropertyFromViewState, which returns the stored value or
 * the given default.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.UserControls
{
    public class SwitchControl : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.HiddenField valState;

        /// <summary>
        /// The default status is "False" with a capital F, while Checked always writes and returns
        /// lowercase text; Checked's case-insensitive comparison treats both the same.
        /// </summary>
        private static readonly string DEFAULT_STATUS = Boolean.FalseString;
        private static readonly bool DEFAULT_BOOLSTATUS = false;
        private static readonly Unit DEFAULT_WIDTH = new Unit(30,UnitType.Pixel);
        private static readonly Unit DEFAULT_HEIGHT = new Unit(5,UnitType.Pixel);
        private static readonly Unit DEFAULT_SLIDER_WIDTH = new Unit(11,UnitType.Pixel);
        private static readonly Unit DEFAULT_SLIDER_HEIGHT = new Unit(11,UnitType.Pixel);
        public string CssClass
        {
            get { return GetPropertyFromViewState<string>("CssClass", String.Empty); }
            set { ViewState["CssClass"] = value; }
        }
        public string StatusCode
        {
            get { return GetPropertyFromViewState<string>("Status", DEFAULT_STATUS); }
            set { ViewState["Status"] = value; }
        }
        public string Checked
        {
            // Any StatusCode other than "true" in some casing, including an empty string, reads as
            // "false".
            get {
                if (String.Equals(StatusCode, Boolean.TrueString, StringComparison.OrdinalIgnoreCase))
                    return Boolean.TrueString.ToLower();
                else
                    return Boolean.FalseString.ToLower();
            }
            set {
                if (String.Equals(value.ToString(), Boolean.TrueString, StringComparison.OrdinalIgnoreCase))
                    StatusCode = Boolean.TrueString.ToLower();
                else
                    StatusCode = Boolean.FalseString.ToLower();
            }
        }
        public Unit Width {
            get { return GetPropertyFromViewState<Unit>("Width", DEFAULT_WIDTH); }
            set { ViewState["Width"] = value; }
        }
        public Unit Height{
            get { return GetPropertyFromViewState<Unit>("Height", DEFAULT_HEIGHT); }
            set { ViewState["Height"] = value; }
        }
        public Unit SliderWidth
        {
            get { return GetPropertyFromViewState<Unit>("SliderWidth", DEFAULT_SLIDER_WIDTH); }
            set { ViewState["SliderWidth"] = value; }
        }
        public Unit SliderHeight
        {
            get { return GetPropertyFromViewState<Unit>("SliderHeight", DEFAULT_SLIDER_HEIGHT); }
            set { ViewState["SliderHeight"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// An empty hidden field leaves StatusCode unchanged. Any non-empty text is stored as it
        /// is, and Checked later decides whether that text means true.
        /// </summary>
        protected void UpdateState(object sender, EventArgs e)
        {
            string current = DEFAULT_STATUS;
            if (!String.IsNullOrEmpty(valState.Value)) StatusCode = valState.Value;
            
        }

        /// <summary>
        /// A stored value of another type makes the cast throw InvalidCastException; a missing key
        /// returns def.
        /// </summary>
        public T GetPropertyFromViewState<T>(string key, T def)
        {
            object raw = ViewState[key];
            if (raw != null) return (T)raw;
            return def;
        }
    }
}
