// Written for the build: no first-commit file holds AbstractValueControl, the base of the value user controls
// (NumberField, MonthYearSelector): what they override (Enabled, Required, Width, ValidationGroup, IsEmpty, Value, Clear,
// Validate) and
// the DefaultWidth their Width falls back on (the browser's own width, as a control whose width is not set).
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.UserControls
{
    public abstract class AbstractValueControl : System.Web.UI.UserControl
    {
        public abstract bool Enabled { get; set; }
        public abstract bool Required { get; set; }
        public abstract Unit Width { get; set; }
        public abstract string ValidationGroup { get; set; }
        public abstract object Value { get; set; }
        public abstract bool IsEmpty();
        public abstract void Clear();
        public abstract void Validate();

        protected virtual Unit DefaultWidth
        {
            get { return Unit.Empty; }
        }
    }
}
