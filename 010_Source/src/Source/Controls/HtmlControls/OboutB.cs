/*
 * A minimal web control whose only change is rendering its outer tag as a bold b element; it is
 * kept out of the toolbox.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obout.Interface.HtmlControls
{
    [ToolboxItem(false)]
    public class OboutB : WebControl
    {

        #region Properties

        protected override HtmlTextWriterTag TagKey
        { 
            get
            {
                return HtmlTextWriterTag.B;
            }
        }
        #endregion
    }
}
