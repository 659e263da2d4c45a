/*
 * Supplies design-time rendering for a button control by passing the whole request to the standard
 * ControlDesigner output.
 */
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Web.UI.Design.WebControls;

namespace Obout.Interface.Design
{
    /// <summary>
    /// Preview support asks the designer host for a separate preview instance of the control to
    /// render.
    /// </summary>
    [SupportsPreviewControl(true)]
    public sealed class OboutButtonDesigner : ControlDesigner
    {
        #region Methods

        public override string GetDesignTimeHtml(DesignerRegionCollection designerRegions)
        {
            return base.GetDesignTimeHtml(designerRegions);
        }

        #endregion
    }
}
