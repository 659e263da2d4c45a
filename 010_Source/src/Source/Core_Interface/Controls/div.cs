using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obout.Interface
{
    /// <summary>
    /// Represents a server-side DIV element (block tag).
    /// </summary>
    [ToolboxItem(false)]
    public class OboutDiv : WebControl
    {
        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Div;
            }
        }      
    }
}
