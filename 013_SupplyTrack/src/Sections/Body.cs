/*
 * Server control that wraps whatever its child controls render in a div with id page-body.
 * ParseChildren(false) makes nested markup become child controls, and base.Render writes them
 * between the opening and closing tags.
 */
namespace SupplyTrack.WEB.Sections
{
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;

    [ParseChildren(false), PersistChildren(true)]
    public class Body : System.Web.UI.Control
    {
        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            writer.WriteLine("<div id=\"page-body\">");
            base.Render(writer);
            writer.Write("</div>");
        }
    }
}
