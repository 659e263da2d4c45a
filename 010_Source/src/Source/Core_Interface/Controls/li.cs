/*
 * A server control whose TagKey override makes the standard WebControl rendering emit an li
 * element, with its attributes, styles and children inside that tag.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obout.Interface.HtmlControls
{
    /// <summary>
    /// Represents a server-side LI element.
    /// </summary>
    [ToolboxItem(false)]
    public class OboutLi : WebControl
    {
        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Li;
            }
        }      
    }
}
