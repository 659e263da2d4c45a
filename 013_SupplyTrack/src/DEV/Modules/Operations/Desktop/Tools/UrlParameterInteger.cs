/*
 * Binds a nullable integer to a named, optionally encrypted URL parameter by giving the
 * UrlParameter base its parse and format steps.
 */
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using Brimelor.Shared.Tools;

namespace SupplyTrack.Tools
{
    public class UrlParameterInteger:UrlParameter<int?>
    {
        public UrlParameterInteger(string name) : base(name) { }
        public UrlParameterInteger(string name,bool encrypted) : base(name, encrypted) { }

        public override int? Parse(object value)
        {
            return Transform.ToInt32(value);
        }

        /// <summary>
        /// A missing value formats as an empty string, not "0".
        /// </summary>
        public override string Format(int? value)
        {
            if (value.HasValue)
                return value.Value.ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// When Value is null, the given default is returned, so callers get a plain int.
        /// </summary>
        public int TryValue(int defaultValue)
        {
            return Value ?? defaultValue;
        }
    }
}
