using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;
using System.Web.UI.WebControls;


using System.Web.UI;
using System.ComponentModel.Design;

namespace Obout.Interface.Design
{
	/// <summary>
	/// Place here any custom designer that you want to create for the OboutImageButton
	/// </summary>
	public sealed class OboutImageButtonDesigner : ImageButtonDesigner
	{
        public override string GetDesignTimeHtml(DesignerRegionCollection designerRegions)
        {
            return base.GetDesignTimeHtml(designerRegions);
        }
	}
}
