/*
 * Extends the list box with Fill, which sets the text and value fields and the data source, then
 * binds. Any exception from binding is caught and discarded.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace WebControlsEx
{
    [ToolboxData("<{0}:ListBoxEx runat=server></{0}:ListBoxEx>")]
    public class ListBoxEx : System.Web.UI.WebControls.ListBox
    {

        public void Fill(object source, string text, string value)
        {
            DataTextField = text;
            DataValueField = value;
            DataSource = source;
            try
            {
                DataBind();
            }
            catch
            {
            }
        }

    }
}
