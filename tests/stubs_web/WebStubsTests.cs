/*
 * Tests for the grid, combo box, list box, masked edit validator and Unidecode transliteration the
 * application relies on. Each control is used directly, without a page request. The grid test
 * binds a DataTable, renders it, and then feeds an update post back through IPostBackDataHandler
 * to raise UpdateCommand with the posted record. The selection tests post values and check what
 * each control reads back. Post puts every value under one key, the way a multi-select form posts.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using UnidecodeSharpFork;
using Xunit;

namespace SupplyTrack.Tests.StubsWeb
{
    public class WebStubsTests
    {
        private static NameValueCollection Post(string key, params string[] values)
        {
            var post = new NameValueCollection();
            // NameValueCollection keeps repeated keys as several values, so Post("k","A","C")
            // carries both A and C under k.
            foreach (string v in values) post.Add(key, v);
            return post;
        }

        [Fact]
        public void OboutGrid_RendersBoundRows_AndRaisesUpdateWithThePostedRecord()
        {
            var table = new DataTable();
            table.Columns.Add("IdTax", typeof(int));
            table.Columns.Add("Name");
            table.Rows.Add(1, "IVA");
            table.Rows.Add(2, "IEPS & ISAN");
            var grid = new Obout.Grid.Grid { ID = "grdTaxes", DataSource = table };
            // The hidden column gets no header cell, but its value stays in each row's Hashtable,
            // as the check on IdTax shows.
            grid.Columns.Add(new Obout.Grid.Column { DataField = "IdTax", HeaderText = "Id", Visible = false });
            grid.Columns.Add(new Obout.Grid.Column { DataField = "Name", HeaderText = "Impuesto" });
            int bound = 0;
            // RowDataBound fires once per data row, giving 2 for the two table rows.
            grid.RowDataBound += (s, e) => bound++;
            grid.DataBind();

            var html = new StringWriter();
            grid.RenderControl(new HtmlTextWriter(html));
            Assert.Equal(2, bound);
            Assert.Contains("<th>Impuesto</th>", html.ToString());
            Assert.Contains("IEPS &amp; ISAN", html.ToString());
            Assert.DoesNotContain("<th>Id</th>", html.ToString());
            // The bound row keeps the DataTable's int type (2), while the posted record below
            // carries the string "2".
            Assert.Equal(2, grid.Rows[1].ToHashtable()["IdTax"]);

            Hashtable record = null;
            grid.UpdateCommand += (s, e) => record = e.Record;
            var handler = (IPostBackDataHandler)grid;
            // The posted value is a command name, "|", then the record in form-url-encoded pairs,
            // where "+" decodes to a space.
            Assert.True(handler.LoadPostData("grdTaxes", Post("grdTaxes", "update|IdTax=2&Name=Impuesto+Especial")));
            // Raising the changed event is what fires UpdateCommand, after LoadPostData has parsed
            // the record.
            handler.RaisePostDataChangedEvent();
            Assert.Equal("2", record["IdTax"]);
            Assert.Equal("Impuesto Especial", record["Name"]);
        }

        [Fact]
        public void ComboBoxAndListBox_ReadBackThePostedSelection()
        {
            var combo = new Obout.ComboBox.ComboBox { ID = "cboPort" };
            combo.Items.Add(new ListItem("Nogales", "1"));
            combo.Items.Add(new ListItem("Laredo", "2"));
            // The combo box selects by item value, so posting "2" picks Laredo.
            Assert.True(((IPostBackDataHandler)combo).LoadPostData("cboPort", Post("cboPort", "2")));
            Assert.Equal("2", combo.SelectedValue);

            var list = new Obout.ListBox.ListBox { ID = "lstParts", SelectionMode = ListSelectionMode.Multiple };
            foreach (string v in new[] { "A", "B", "C" }) list.Items.Add(v);
            ((IPostBackDataHandler)list).LoadPostData("lstParts", Post("lstParts", "A", "C"));
            // Posting A and C selects the first and third items and leaves B unselected.
            Assert.Equal(new[] { true, false, true }, new[] { list.Items[0].Selected, list.Items[1].Selected, list.Items[2].Selected });
        }

        [Theory]
        [InlineData("12/05/2024", true)]
        [InlineData("12-05-2024", false)]
        [InlineData("12/05/24", false)]
        [InlineData("31/13/2024", false)]
        public void MaskedEditValidator_RejectsAValueThatBreaksItsMask(string value, bool valid)
        {
            // A plain Page is enough here, because the validator finds the text box and the
            // extender by ID within the same container.
            var page = new Page();
            page.Controls.Add(new TextBox { ID = "txtDate", Text = value });
            page.Controls.Add(new AjaxControlToolkit.MaskedEditExtender { ID = "mskDate", TargetControlID = "txtDate", Mask = "99/99/9999", MaskType = AjaxControlToolkit.MaskedEditType.Date, CultureName = "es-MX" });
            var validator = new AjaxControlToolkit.MaskedEditValidator { ID = "mevDate", ControlToValidate = "txtDate", ControlExtender = "mskDate", InvalidValueMessage = "Fecha inválida" };
            page.Controls.Add(validator);

            validator.Validate();

            Assert.Equal(valid, validator.IsValid);
        }

        [Fact]
        public void Unidecode_TurnsAccentedSpanishIntoAscii()
        {
            // Accents are dropped, ñ becomes n, and the inverted marks ¡ and ¿ become ! and ?.
            Assert.Equal("Anadio cafe en Leon: 3 anos, !si! ?Que?", "Añadió café en León: 3 años, ¡sí! ¿Qué?".Unidecode());
        }
    }
}
