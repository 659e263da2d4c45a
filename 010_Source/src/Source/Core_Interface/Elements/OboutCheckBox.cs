/*
 * Defines three check states for a checkbox, each with a fixed numeric value.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;


namespace Obout.Interface
{
    public enum OboutCheckBoxState
    {
        Checked = 2,
        Unchecked = 1,
        PartiallyChecked = 3,
    }


}
