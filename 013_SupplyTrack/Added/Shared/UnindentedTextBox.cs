// Written for the build: Web.config maps every asp:TextBox to this one (<pages><tagMapping>). Mono's TextBox writes a
// multi-line box's text on a new line after <textarea>, and its HtmlTextWriter puts the page's indentation (tabs) there,
// so the browser's box holds those tabs (an empty box, only them) and what a user types there is stored with them.
// ASP.NET's writes no tabs inside a <textarea>; this box writes its own with no indentation, as ASP.NET's does.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.Controls
{
    public class UnindentedTextBox : TextBox
    {
        protected override void Render(HtmlTextWriter writer)
        {
            int indent = writer.Indent;
            if (TextMode == TextBoxMode.MultiLine) writer.Indent = 0;
            base.Render(writer);
            writer.Indent = indent;
        }
    }
}
