// Written for the build: the choices of the time-limit list (ddlTemporal) of the import inventory balances report, in
// the user's language: GenerateDataSource compares the chosen item with Resources.SupplyTrack.Temporal and .Definitive
// (any other item: both), and no first-commit file fills the list.
using System;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.Controls
{
    public partial class ReportImportInventoryBalances
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (ddlTemporal.Items.Count == 0)
            {
                ddlTemporal.Items.Add(new ListItem(Resources.SupplyTrack.All));
                ddlTemporal.Items.Add(new ListItem(Resources.SupplyTrack.Temporal));
                ddlTemporal.Items.Add(new ListItem(Resources.SupplyTrack.Definitive));
            }
        }
    }
}
