/*
 * Defines the string form of UrlParameter, which names a URL parameter and can mark it as
 * encrypted through the base constructor.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;

namespace SupplyTrack.Tools
{
    #region PropertyByType

    public class UrlParameterString : UrlParameter<string>
    {
        public UrlParameterString(string name)
            : base(name)
        { }

        public UrlParameterString(string name, bool encrypted)
            : base(name, encrypted)
        { }

        public override string Parse(object value)
        {
            // A string comes back as is, any other non-null value through ToString, and null as
            // String.Empty; Format returns its input unchanged.
            return value as string ?? (value != null ? value.ToString() : String.Empty);
        }

        public override string Format(string value)
        {
            return value;
        }
    }
    #endregion
}
