/*
 * Checks DropDownListEx.Fill. With rows, a "(------)" item with value "-1" comes first, followed
 * by the rows in table order. With no rows, the only item is the no-records text, with its
 * surrounding spaces trimmed.
 */
using System.Data;
using Xunit;

namespace SupplyTrack.Tests.Controls
{
    public class DropDownListExTests
    {
        [Fact]
        public void Fill_BindsRowsBelowTheHeader()
        {
            var table = new DataTable();
            table.Columns.Add("Name");
            table.Columns.Add("Id");
            table.Rows.Add("Nogales", "1");
            table.Rows.Add("Laredo", "2");
            var list = new DropDownListEx.DropDownListEx();

            // The header item is there even with an empty header text, so the two rows land at
            // indexes 1 and 2.
            list.Fill(table, "Name", "Id", "", "");

            Assert.Equal(3, list.Items.Count);
            Assert.Equal("(------)", list.Items[0].Text);
            Assert.Equal("-1", list.Items[0].Value);
            Assert.Equal("Laredo", list.Items[2].Text);
            Assert.Equal("2", list.Items[2].Value);
        }

        [Fact]
        public void Fill_WithNoRows_ShowsTheNoRecordsText()
        {
            var list = new DropDownListEx.DropDownListEx();

            list.Fill(new DataTable { Columns = { "Name", "Id" } }, "Name", "Id", "Todos", " Sin registros ");

            Assert.Single(list.Items);
            Assert.Equal("Sin registros", list.Items[0].Text);
        }
    }
}
