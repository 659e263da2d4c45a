// Written for the build: the landed cost popups (Pop_LandedCost, Pop_LandedCostConcept) read grdInvoiceLevel.Rows while
// the footer row is bound (the last row's accumulated value). ASP.NET fills Rows as the rows are made; Mono's GridView
// gives its rows only once binding is over (and binds a footer even when hidden), so Rows is empty there. This GridView
// gives the data rows made so far while it binds, as ASP.NET does; the popups' markup uses it for that grid.
using System.Collections;
using System.Collections.Generic;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.Controls
{
    public class LiveRowsGridView : GridView
    {
        private List<GridViewRow> boundRows;

        public override GridViewRowCollection Rows
        {
            get { return boundRows != null ? new GridViewRowCollection(new ArrayList(boundRows)) : base.Rows; }
        }

        protected override void PerformDataBinding(IEnumerable data)
        {
            boundRows = new List<GridViewRow>();
            try { base.PerformDataBinding(data); }
            finally { boundRows = null; }
        }

        protected override void OnRowCreated(GridViewRowEventArgs e)
        {
            if (boundRows != null && e.Row.RowType == DataControlRowType.DataRow) boundRows.Add(e.Row);
            base.OnRowCreated(e);
        }
    }
}
