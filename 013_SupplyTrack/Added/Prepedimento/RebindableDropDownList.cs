// Written for the build: Prepedimento fills its pedimento keys (cmbClavesPedimentos, FillObjects.LlenarCombo) with
// "(------)" (-1) selected and, for a consolidated pedimento, binds it again to the consolidated keys. ASP.NET's list
// forgets a selected value once a binding has applied it; Mono's keeps it, and the next binding to a list without it
// fails ("has a SelectedValue which is invalid"). This list forgets it once bound, as ASP.NET's does.
using System.Collections;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.Controls
{
    public class RebindableDropDownList : DropDownList
    {
        protected override void PerformDataBinding(IEnumerable dataSource)
        {
            base.PerformDataBinding(dataSource);
            SelectedValue = null;
        }
    }
}
