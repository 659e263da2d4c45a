/*
 * Shows, adds, edits and deletes AdvancedPayment records that share one idFactura, read from the
 * "value" query parameter, in a popup grid with a running total. LoadDataGrdAdvancedPayments
 * fetches the records through AdvancedPaymentBLL, sums their Quantity into lblTotalAdvancedPayment
 * and binds grdAdvancedPayments. Each change handler calls it again once its input passes
 * validation. Both insert paths read idFactura, which only a load sets, so the first GET must
 * carry a numeric "value". The Apply button runs the client function ApplyAdvancedPayment instead
 * of a server handler.
 */
using System;
using System.Data;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using System.Collections.Generic;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddAdvancedPayment : SupplyTrackPage
    {
        /// <summary>
        /// Set only in LoadDataGrdAdvancedPayments and read by both insert paths to link new
        /// records to their parent.
        /// </summary>
        private static Int32 idFactura;

        /// <summary>
        /// método que se ejecuta al cargar la página
        /// </summary>
        /// <param name="sender">La página</param>
        /// <param name="e">Los eventos</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Added on every request, including postbacks, so the button always runs the
            // client-side ApplyAdvancedPayment script.
            btnApply.Attributes.Add("onclick", "javascript:ApplyAdvancedPayment()");

            if (!Page.IsPostBack)
            {
                // Only the first GET binds here; on postbacks the grid is rebound by whichever
                // event handler ran.
                LoadDataGrdAdvancedPayments();
            }
        }

        /// <summary>
        /// Método que carga los datos en el grid
        /// </summary>
        protected void LoadDataGrdAdvancedPayments()
        {
            // With no "value" parameter or a non-numeric one, nothing is bound and the total label
            // is left unchanged; TryParse also writes 0 into idFactura when parsing fails.
            if (Request["value"] != null)
            {
                if (Int32.TryParse(Request["value"], out idFactura))
                {

                    AdvancedPaymentBLL advancedPaymentBLL = new AdvancedPaymentBLL(getLoginInfo());
                    AdvancedPayment advancedPaymentFilter = new AdvancedPayment();
                    advancedPaymentFilter.IdFactura = idFactura;

                    // The filter object carries only IdFactura, so the BLL selects the payments of
                    // that one parent.
                    IList<AdvancedPayment> advancedPayment = advancedPaymentBLL.Select(advancedPaymentFilter);
                    // Sums Quantity over the result; an empty list gives 0, and payments of 100.50
                    // and 49.50 give 150.00.
                    decimal totalAdvancedPayment = advancedPayment.Select(p => p.Quantity).Sum();
                    lblTotalAdvancedPayment.Text = totalAdvancedPayment.ToString();

                    // Binding also renders the current EditIndex, so the edit handlers set it
                    // before calling this method.
                    grdAdvancedPayments.DataSource = advancedPayment;
                    grdAdvancedPayments.DataBind();
                }
            }
        }

        /// <summary>
        /// Inserta un nuevo registro de anticipo cuando el grid está vacio.
        /// </summary>
        protected void btnAddFirstRecord_OnClick(object sender, EventArgs e)
        {
            AdvancedPaymentBLL advancedPaymentBLL = new AdvancedPaymentBLL(getLoginInfo());
            // The casts assume the grid is empty, so its child table's first row is the empty-data
            // row that holds txtFirstReference and txtFirstQuantity.
            Table tbl = (Table)grdAdvancedPayments.Controls[0];
            GridViewRow gridRow = (GridViewRow)tbl.Controls[0];
            TableCell cell = gridRow.Cells[0];
            TextBox txtReference = (TextBox)cell.FindControl("txtFirstReference");
            TextBox txtQuantity = (TextBox)cell.FindControl("txtFirstQuantity");

            // Validation stops at the first failure and returns before any rebind, so the typed
            // text stays in place next to the message.
            if (txtReference.Text == string.Empty)
            {
                lblErrors.Text = Resources.SupplyTrack.ReferenceNumberRequired;
                return;
            }

            decimal quantityd;

            // Any text that is not a decimal in the current culture, including an empty box, is
            // rejected; zero and negative amounts pass.
            if (!decimal.TryParse(txtQuantity.Text, out quantityd))
            {
                lblErrors.Text = Resources.SupplyTrack.QuantityRequired;
                return;
            }

            lblErrors.Text = "";
            AdvancedPayment advancedPayment = new AdvancedPayment();
            advancedPayment.Reference = txtReference.Text;
            advancedPayment.Quantity = quantityd;
            // The record date is the server's local time at the click, not a user-entered value.
            advancedPayment.Date = DateTime.Now;
            advancedPayment.IdFactura = idFactura;
            advancedPaymentBLL.Insert(advancedPayment);

            // Rebinding shows the new row in the normal grid layout and refreshes the total.
            LoadDataGrdAdvancedPayments();
        }

        /// <summary>
        /// Click de edición en el grid.
        /// </summary>
        protected void grdAdvancedPayments_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // Rebinding is required after changing EditIndex; without it the row is not rendered
            // with its edit template.
            grdAdvancedPayments.EditIndex = e.NewEditIndex;
            LoadDataGrdAdvancedPayments();
        }

        /// <summary>
        /// Cancela la edición en el grid.
        /// </summary>
        protected void grdAdvancedPayments_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // -1 means no row is in edit mode.
            grdAdvancedPayments.EditIndex = -1;
            LoadDataGrdAdvancedPayments();
        }

        /// <summary>
        /// Manejo de eventos del Grid.
        /// </summary>
        protected void grdAdvancedPayments_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Created for every command, though EditRow and CancelEdit do not use it.
            AdvancedPaymentBLL advancedPaymentBLL = new AdvancedPaymentBLL(getLoginInfo());

            switch (e.CommandName)
            {
                case "UpdateRow":

                    // The row to read is the one currently in edit mode, while the record id comes
                    // from CommandArgument.
                    int actualIndex = grdAdvancedPayments.EditIndex;
                    TextBox txtRowReference = (TextBox)grdAdvancedPayments.Rows[actualIndex].FindControl("txtEditReference");
                    TextBox txtRowQuantity = (TextBox)grdAdvancedPayments.Rows[actualIndex].FindControl("txtEditQuantity");

                    if (txtRowReference.Text == string.Empty)
                    {
                        lblErrors.Text = Resources.SupplyTrack.ReferenceNumberRequired;
                        return;
                    }

                    decimal quantity;

                    if (!decimal.TryParse(txtRowQuantity.Text, out quantity))
                    {
                        lblErrors.Text = Resources.SupplyTrack.QuantityRequired;
                        return;
                    }

                    lblErrors.Text = "";
                    AdvancedPayment advancedPayment = new AdvancedPayment();
                    advancedPayment.Reference = txtRowReference.Text;
                    advancedPayment.Quantity = quantity;
                    advancedPayment.Date = DateTime.Now;
                    // For UpdateRow the CommandArgument holds the payment's id, and a non-numeric
                    // value makes Int32.Parse throw; the object sent to Update carries only id,
                    // reference, quantity and date.
                    advancedPayment.IdAdvancedPayment = Int32.Parse(e.CommandArgument.ToString());
                    advancedPaymentBLL.Update(advancedPayment);

                    // Leaves edit mode so the rebind at the end shows the row read-only again.
                    grdAdvancedPayments.EditIndex = -1;
                    break;
                case "EditRow":
                    // Unlike UpdateRow and DeleteRow, EditRow's CommandArgument is a row index,
                    // not a record id.
                    grdAdvancedPayments.EditIndex = Int32.Parse(e.CommandArgument.ToString());
                    break;
                case "CancelEdit":
                    grdAdvancedPayments.EditIndex = -1;
                    break;
                case "InsertRow":
                    // New rows are typed into the footer row once the grid has data; the
                    // empty-grid case goes through btnAddFirstRecord_OnClick.
                    TextBox txtRowAddReference = (TextBox)grdAdvancedPayments.FooterRow.FindControl("txtAddReference");
                    TextBox txtRowAddQuantity = (TextBox)grdAdvancedPayments.FooterRow.FindControl("txtAddQuantity");

                    if (txtRowAddReference.Text == string.Empty)
                    {
                        lblErrors.Text = Resources.SupplyTrack.ReferenceNumberRequired;
                        return;
                    }

                    decimal quantityd;

                    if (!decimal.TryParse(txtRowAddQuantity.Text, out quantityd))
                    {
                        lblErrors.Text = Resources.SupplyTrack.QuantityRequired;
                        return;
                    }

                    lblErrors.Text = "";
                    AdvancedPayment advancedPaym = new AdvancedPayment();
                    advancedPaym.Reference = txtRowAddReference.Text;
                    advancedPaym.Quantity = quantityd;
                    advancedPaym.Date = DateTime.Now;
                    // Links the new record to the idFactura from the last load.
                    advancedPaym.IdFactura = idFactura;
                    advancedPaymentBLL.Insert(advancedPaym);
                    break;
                case "DeleteRow":
                    AdvancedPayment advancedPaymentDelete = new AdvancedPayment();
                    advancedPaymentDelete.IdAdvancedPayment = Int32.Parse(e.CommandArgument.ToString());
                    // Only the id is set on the object passed to PhysicalDelete.
                    advancedPaymentBLL.PhysicalDelete(advancedPaymentDelete);
                    break;
                default:
                    break;
            }
            // Runs after every command, including unknown ones; the validation returns above skip
            // it so the posted text is kept.
            LoadDataGrdAdvancedPayments();
        }
        
    }
}
