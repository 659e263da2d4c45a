/*
 * Checks the landed-cost popup's cell merging without a host: a subclass binds a GridView to an
 * in-memory table and calls the page's PreRender handler directly, then the test reads each cell's
 * RowSpan and Visible.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using SupplyTrack.WEB.Forms;
using Xunit;

namespace SupplyTrack.Tests.Pages2
{
    // The landed-cost popup joins equal neighbouring cells of its invoice-level grid before rendering (MergeRows):
    // run through the page's own PreRender handler on a grid bound in memory (no host).
    public class GridMergeRulesTests
    {
        private class LandedCostConceptPage : Pop_LandedCostConcept
        {
            public LandedCostConceptPage(DataTable rows)
            {
                // The grid is created here as no markup builds it; binding before PreRender gives
                // the handler rows to merge.
                grdInvoiceLevel = new GridView();
                grdInvoiceLevel.DataSource = rows;
                grdInvoiceLevel.DataBind();
                grdInvoiceLevel_PreRender(grdInvoiceLevel, EventArgs.Empty);
            }

            public TableCell Cell(int row, int column) { return grdInvoiceLevel.Rows[row].Cells[column]; }
        }

        [Fact]
        public void EqualNeighbouringCellsOfTheMergedColumnsBecomeOneCellSpanningTheirRows()
        {
            DataTable rows = new DataTable();
            foreach (string name in new[] { "Document", "Concept", "Amount", "Currency", "Method" }) rows.Columns.Add(name);
            // Column 0 runs F-1, F-1, F-2; column 3 is USD throughout; column 4 runs Valor, Valor,
            // Peso.
            rows.Rows.Add("F-1", "Flete", "10", "USD", "Valor");
            rows.Rows.Add("F-1", "Seguro", "10", "USD", "Valor");
            rows.Rows.Add("F-2", "Flete", "10", "USD", "Peso");

            LandedCostConceptPage page = new LandedCostConceptPage(rows);

            // The two F-1 cells merge: the first spans 2 rows, the second is hidden, and F-2 stays
            // shown.
            Assert.Equal(2, page.Cell(0, 0).RowSpan);
            Assert.False(page.Cell(1, 0).Visible);
            Assert.True(page.Cell(2, 0).Visible);
            // All three USD cells merge into the first.
            Assert.Equal(3, page.Cell(0, 3).RowSpan);
            Assert.False(page.Cell(2, 3).Visible);
            // Column 1 has no equal neighbours, so its middle cell stays visible.
            Assert.True(page.Cell(1, 1).Visible);
            Assert.Equal(2, page.Cell(0, 4).RowSpan);
            Assert.True(page.Cell(2, 4).Visible);
        }
    }
}
