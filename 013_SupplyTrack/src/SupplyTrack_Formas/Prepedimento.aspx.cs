/*
 * Lists, totals, deletes and authorizes the items and details of a prepedimento shown in the
 * grdPartidasResumen and grdDetalles grids. The record is identified by
 * ViewState["IdPrepedimento"], with ViewState["IdPaisOperacion"] and Session["culture"] passed to
 * the summary and detail queries, so these must be set before any handler here runs. Data comes
 * from clsPrepedimento as DataSets, is reshaped in memory (DesplegarDetalles inserts one subtotal
 * row per section) and is bound to the grids, after which button visibility is set from roles and
 * the record's closed or reopened state. btnEliminar_Click removes the item permissions, deletes
 * the checked details, logs the header change, rebuilds the permissions and then calls
 * DesplegarPartidasResumen and DesplegarDetalles again, so the page shows the recalculated data.
 * AuthorizeImpoExpo writes status "A" first and then stores the comments, updates the page,
 * notifies and sends the status on.
 */
namespace SupplyTrack.Formas
{
    #region Imports
    using System;
    using System.Data;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using SupplyTrack.Tools;
    using System.Web.UI;
    using Microsoft.ApplicationBlocks.Data;
    using System.Text;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;
    using System.Web;
    using SupplyTrack.BLL;
    using SupplyTrack.Userctrls;
    using System.Resources;
    using Microsoft.Reporting.WebForms;
    using System.Web.Security;
    using Brimelor.Shared;
    using System.Web.UI.WebControls;
    using SupplyTrack.DataBase;
    using System.Data.SqlClient;

    #endregion

    /// <summary>
    /// Page basic to Imports and Exports Formats.
    /// </summary>
    public partial class Prepedimento : SupplyTrackPage
    {
        #region Private Methods
        /// <summary>
        /// Guardar los formas de pago sugeridas.
        /// </summary>
        private void GuardarFormasPago()
        {
            // Walks every row of grdPartidas and stores the payment form picked in that row's
            // cmbFormasPago, one database call per row that has a selection.
            string connectionString = ApplicationSettings.ConnectionString;

            for (int i = 0; i < grdPartidas.Items.Count; i++)
            {
                DropDownList cmbFormasPago = (DropDownList)grdPartidas.Items[i].Cells[20].FindControl("cmbFormasPago");
                int idFormaPago = int.MinValue;
                // "-1" is the list's no-selection entry, so those rows are skipped and the
                // int.MinValue start value is never sent.
                if (cmbFormasPago.SelectedValue != "-1")
                {
                    idFormaPago = int.Parse(cmbFormasPago.SelectedValue.Trim());
                    Label lblIdPartida = grdPartidas.Items[i].FindControl("lblIdPartida") as Label;
                    // Rows without an lblIdPartida label or with empty label text are skipped,
                    // because the update needs the item id. Text that is not a number makes
                    // Int32.Parse throw.
                    if (lblIdPartida != null && !String.IsNullOrEmpty(lblIdPartida.Text))
                    {
                        int idPartida = Int32.Parse(lblIdPartida.Text);
                        MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ActualizarFormaPagoSugerida(
                            connectionString,
                            idPartida,
                            idFormaPago);
                    }
                }
            }
        }

        /// <summary>
        /// Método con el código para desplegar la información del resumen de partidas
        /// </summary>
        private void DesplegarPartidasResumen()
        {
            // The login info is only needed to query the detail views in the no-items branch
            // below.
            LoginInfo info = SupplyTrackPage.getLoginInfo();
            int idPrepedimento = -1;
            // Falls back to -1 when the ViewState value is missing or not a number, so the details
            // check below only runs for a positive id.
            if (ViewState["IdPrepedimento"] == null || !Int32.TryParse(ViewState["IdPrepedimento"].ToString(), out idPrepedimento))
            {
                idPrepedimento = -1;
            }
            string connectionString = ApplicationSettings.ConnectionString;
            // The returned DataSet is read by position: table 0 holds the summary items, table 1 a
            // transport code in "Codigo" and table 2 a gross weight in "PesoBruto".
            DataSet dsData = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarPartidasXPrepedimentoResumen(
                        connectionString,
                        int.Parse(ViewState["IdPrepedimento"].ToString()),
                        int.Parse(ViewState["IdPaisOperacion"].ToString()),
                        Session["culture"].ToString(),
                        true);
            DataTable tablaDatos = dsData.Tables[0];
            // With at least one summary item, the grid and every item-level action button are
            // shown.
            if (tablaDatos.Rows.Count > 0)
            {
                tblGrdPartidas.Visible = true;
                grdPartidasResumen.DataSource = tablaDatos;
                grdPartidasResumen.DataBind();
                // Sets the footer style of the first 13 columns (0 to 12) of grdPartidas, so that
                // grid needs at least 13 columns.
                for (int j = 0; j <= 12; j++)
                {
                    grdPartidas.Columns[j].FooterStyle.BorderStyle = BorderStyle.None;
                    grdPartidas.Columns[j].FooterStyle.Height = 12;
                }
                tdPartidas.Visible = true;
                btnVerDetalles.Visible = true;
                btnDetallesContribuciones.Visible = true;
                btnAddIdentificadoresXFraccion.Visible = true;
                btnHeaderIdentifiers.Visible = true;
                btnItemIdentifier.Visible = true;
                btnItemPermissions.Visible = true;
                btnComentariosXPartida.Visible = true;
                btnReporteAuditoria.Visible = true;
                btnVerPartidas.Visible = true;
            }
            else
			{
                // With no summary items, the item buttons are hidden. btnVerDetalles gets a second
                // chance below, because details can exist before items do.
                btnVerPartidas.Visible = false;
                btnVerDetalles.Visible = false;
                // Verificar que hay detalles antes de habilitar el botón ...
                if (idPrepedimento > 0)
                {
                    DetallePedimentoBLL objDetallePedimentoBLL = new DetallePedimentoBLL(info);
                    IList<DetallePedimentoView> detallesPedimento = objDetallePedimentoBLL.SelectDetailViews(
                        new DetallePedimentoFinder()
                        {
                            IdPrepedimento = idPrepedimento
                        }
                    );
                    // Shows the details button only when the query returns a non-null list with at
                    // least one detail. When idPrepedimento is -1 the query is not run and the
                    // button stays hidden.
                    btnVerDetalles.Visible = ((detallesPedimento != null) && (detallesPedimento.Count > 0));
                }
                tdPartidas.Visible = false;
                btnDetallesContribuciones.Visible = false;
                btnAddIdentificadoresXFraccion.Visible = false;
                btnItemIdentifier.Visible = false;
                btnItemPermissions.Visible = false;
                btnComentariosXPartida.Visible = false;
                // The location number input and its validate button are enabled only when the
                // record has no items yet.
                txtNumUbicacionMerc.Disabled = false;
                btnValUbicacionMerc.Enabled = true;
                tblGrdPartidas.Visible = false;
            }
            // Transport code and gross weight are copied only into empty textboxes, so values the
            // user typed are kept. Any exception here, such as a missing table or an empty table,
            // is swallowed and leaves both textboxes as they were.
            try
            {
                if (txtTransporteEntrada.Text.Trim() == "")
                {
                    string codigoTransporte = dsData.Tables[1].Rows[0]["Codigo"].ToString();
                    txtTransporteEntrada.Text = codigoTransporte;
                }
                if (txtPesoBrutoTxt.Text.Trim() == "")
                {
                    string pesoBruto = dsData.Tables[2].Rows[0]["PesoBruto"].ToString();
                    txtPesoBrutoTxt.Text = pesoBruto;
                }
            }
            catch { }
            // The ad valorem total is taken from the footer text of column 19 of grdPartidas and
            // checked against lblAdaValoremM3. A false result from AuditarCantidades paints the
            // label red, and a true one sets it back to black.
            lblAdaValoremST.Text = grdPartidas.Columns[19].FooterText;
            if (!objPedimentoBLL.AuditarCantidades(lblAdaValoremM3.Text, lblAdaValoremST.Text))
                lblAdaValoremST.ForeColor = Color.Red;
            else
                lblAdaValoremST.ForeColor = Color.Black;
            // Both buttons follow the same ShowHideIEFull result, which is evaluated once for each
            // button.
            btnPAA.Visible = ShowHideIEFull();
            btnSimplified.Visible = ShowHideIEFull();
            // Sends the changed controls inside the upDetails panel back to the browser on a
            // partial postback.
            upDetails.Update();
        }

        /// <summary>
        /// Consultar el Tipo de Cambio del día
        /// </summary>
        private void ConsultarTipoCambio(string IdPrepedimento)
        {
            // The rate is looked up only when IdPrepedimento is null or empty, so an existing
            // record keeps the rate already shown in txtTipoCambio.
            try
            {
                SupplyTrack.Objects.TipoCambio exchangeRate = new SupplyTrack.Objects.TipoCambio();
                TipoCambioBLL objTipoCambioBLL = new TipoCambioBLL(SupplyTrackPage.getLoginInfo());
                if (String.IsNullOrEmpty(IdPrepedimento))
                {
                    exchangeRate = objTipoCambioBLL.SelectExchangeRate(DateTime.Today);
                    // The textbox is filled only when today's rate exists, is flagged Current and
                    // is not zero. In any other case txtTipoCambio is left unchanged.
                    if ((exchangeRate != null && exchangeRate.Current.HasValue && exchangeRate.Current.Value)
                        && (exchangeRate.TipoDeCambio != 0))
                        txtTipoCambio.Text = exchangeRate.TipoDeCambio.ToString();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only SupplyTrackValidationException is caught and shown through the custError
                // validator. Any other exception propagates to the caller.
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Método con el código para desplegar los detalles de un Pedimento(Factura o Varios)
        /// </summary>
        protected void btnVerDetalles_Click(object sender, EventArgs e)
        {
            try
            {
                // Details are drawn first. The header is reloaded with ConsultarPrepedimento only
                // when the record id came in the query string.
                DesplegarDetalles();
                if (Request.QueryString["IdPrepedimento"] != null)
                {
                    ConsultarPrepedimento();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Método que despliega partidas del pedimento
        /// </summary>
        private void DesplegarDetalles()
        {
            string connectionString = ApplicationSettings.ConnectionString;
            PedimentoBLL objPedimentoBLL = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
            // The operation type is read before the empty-id check below, so IdPrepedimento must
            // resolve to a record even on that early-return path. A value of 1 changes how rows
            // flagged by IsEBRule are totaled.
            int tipoOperacion = objPedimentoBLL.Select(IdPrepedimento).TipoOperacion;
            // Returns without touching the grid when no record id is stored in ViewState.
            if (ViewState["IdPrepedimento"].ToString() == String.Empty)
            {
                return;
            }
            else
            {
                // int.MinValue is passed as the second filter argument next to the record id. Only
                // the first table of the result is used.
                DataTable dtbDetalles = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarDetalleXPrepedimento(
                    connectionString,
                    int.Parse(ViewState["IdPrepedimento"].ToString()),
                    int.MinValue,
                    Session["culture"].ToString()).Tables[0];

                // Clears the column 18 footer so that a previous total is not left showing while
                // the totals are rebuilt.
                grdDetalles.Columns[18].FooterText = "";
                grdDetalles.Columns[18].FooterStyle.Height = 12;
                if (dtbDetalles.Rows.Count > 0)
                {
                    divTotalesAuditoria.Visible = true;
                    double importeUSD = 0;
                    double valorComercial = 0;
                    double valorAduana = 0;
                    double valorAgregado = 0;
                    double totalImporteDolares = 0;
                    double totalValorComercial = 0;
                    double totalValorAduana = 0;
                    double totalValorAgregado = 0;
                    double cantidadUMC = 0;
                    double cantidadUMT = 0;
                    string unitUMC = string.Empty;
                    string unitUMT = string.Empty;
                    // Rows are expected to arrive grouped by "Seccion". A subtotal row is inserted
                    // each time the section value changes, so the first row's section opens the
                    // first group.
                    String valorSeccion = dtbDetalles.Rows[0]["Seccion"].ToString().Trim();
                    CheckBox chkEliminar;
                    // Records the index of every inserted subtotal row so that its delete checkbox
                    // can be hidden after binding.
                    IList<int> arrIndexToRemoveSaveChangesControl = new List<int>();
                    int i;
                    // The table grows while it is being walked. Each inserted row shifts the
                    // current row one place down, which is why i is bumped by hand inside the
                    // loop.
                    for (i = 0; i < dtbDetalles.Rows.Count; i++)
                    {
                        // Example with sections A, A, B: rows 0 and 1 add to the A sums. At i = 2
                        // the section changes, so a subtotal is inserted at index 2 and the rows
                        // become A, A, Sub, B. The code then reads the next section from i + 1 and
                        // sets i to 3, so B is summed next.
                        if (dtbDetalles.Rows[i]["Seccion"].ToString().Trim() != valorSeccion)
                        {
                            DataRow workRow = dtbDetalles.NewRow();
                            workRow["ImporteUSD"] = Math.Round(importeUSD, 2);
                            workRow["ValorComercial"] = Math.Round(valorComercial, 0, MidpointRounding.AwayFromZero);
                            workRow["ValorAduana"] = Math.Round(valorAduana, 0, MidpointRounding.AwayFromZero);
                            workRow["ValorAgregado"] = Math.Round(valorAgregado, MidpointRounding.AwayFromZero);
                            workRow["CantidadUMC"] = cantidadUMC;
                            workRow["CantidadUMT"] = cantidadUMT;
                            workRow["UMC"] = unitUMC;
                            workRow["UMT"] = unitUMT;
                            // The subtotal row is labeled through the NumeroFactura column with
                            // the localized "TotalPartida" text wrapped in bold markup. Its other
                            // text columns stay empty.
                            workRow["NumeroFactura"] = "<strong>" + LocRM.GetString("TotalPartida") + "</strong>";
                            dtbDetalles.Rows.InsertAt(workRow, i);
                            arrIndexToRemoveSaveChangesControl.Add(i);
                            // Grand totals are built from each section's rounded subtotal, so the
                            // footer equals the sum of the subtotal rows shown and not the sum of
                            // the raw values.
                            totalImporteDolares = totalImporteDolares + Math.Round(importeUSD, 2, MidpointRounding.AwayFromZero);
                            totalValorComercial = totalValorComercial + Math.Round(Math.Round(valorComercial, 4, MidpointRounding.AwayFromZero), MidpointRounding.AwayFromZero);
                            totalValorAduana = totalValorAduana + Math.Round(Math.Round(valorAduana, 4, MidpointRounding.AwayFromZero), MidpointRounding.AwayFromZero);
                            totalValorAgregado = totalValorAgregado + Math.Round(valorAgregado, MidpointRounding.AwayFromZero);
                            // The amount and quantity sums restart for the next section. unitUMC
                            // and unitUMT are not reset, so they carry the last non-empty unit
                            // that was seen.
                            importeUSD = 0;
                            valorComercial = 0;
                            valorAduana = 0;
                            valorAgregado = 0;
                            cantidadUMC = 0;
                            cantidadUMT = 0;
                            workRow = null;
                            valorSeccion = dtbDetalles.Rows[i + 1]["Seccion"].ToString().Trim();
                            i = i + 1;
                        }
                        // A row whose IsEBRule is "False" adds its ImporteUSD rounded to 2
                        // decimals. Any other IsEBRule value replaces the section sum with 1
                        // instead of adding to it.
                        if (dtbDetalles.Rows[i]["IsEBRule"].ToString() != "" && dtbDetalles.Rows[i]["IsEBRule"].ToString() == "False")
                        {
                            importeUSD = importeUSD + Math.Round(double.Parse(dtbDetalles.Rows[i]["ImporteUSD"].ToString()), 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            importeUSD = 1;
                        }
                        // Each commercial value is rounded to a whole number, away from zero,
                        // before it is added. For example 10.5 and 20.5 give 11 + 21 = 32, not 31.
                        // An empty value or a row not marked "False" replaces the sum: with
                        // tipoOperacion 1 it becomes txtTipoCambio rounded to a whole number
                        // (17.45 gives 17), and otherwise 0.
                        if (dtbDetalles.Rows[i]["ValorComercial"].ToString() != "" && dtbDetalles.Rows[i]["IsEBRule"].ToString() == "False")
                        {
                            valorComercial = valorComercial + Math.Round(double.Parse(dtbDetalles.Rows[i]["ValorComercial"].ToString()), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (tipoOperacion == 1)
                            {
                                // double.Parse throws when txtTipoCambio is empty or not a number,
                                // and only SupplyTrackValidationException is caught by the button
                                // handlers.
                                valorComercial = Math.Round(double.Parse(txtTipoCambio.Text), 0);
                            }
                            else
                            {
                                valorComercial = 0;
                            }
                        }
                        // Customs value uses the same rules as the commercial value: per-row
                        // whole-number rounding when it is added, and replacement by the rounded
                        // exchange rate or by 0 otherwise.
                        if (dtbDetalles.Rows[i]["ValorAduana"].ToString() != "" && dtbDetalles.Rows[i]["IsEBRule"].ToString() == "False")
                        {
                            valorAduana = valorAduana + Math.Round(double.Parse(dtbDetalles.Rows[i]["ValorAduana"].ToString()), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (tipoOperacion == 1)
                            {
                                valorAduana = Math.Round(double.Parse(txtTipoCambio.Text), 0);
                            }
                            else
                            {
                                valorAduana = 0;
                            }
                        }
                        // Added value is summed without rounding and is rounded only when the
                        // subtotal is written. Empty values and rows not marked "False" add
                        // nothing.
                        if (dtbDetalles.Rows[i]["ValorAgregado"].ToString() != "" && dtbDetalles.Rows[i]["IsEBRule"].ToString() == "False")
                        {
                            valorAgregado = valorAgregado + double.Parse(dtbDetalles.Rows[i]["ValorAgregado"].ToString());
                        }
                        // Quantities are added whenever present, whatever the IsEBRule flag. They
                        // are not rounded.
                        if (dtbDetalles.Rows[i]["CantidadUMC"].ToString() != "")
                        {
                            cantidadUMC = cantidadUMC + double.Parse(dtbDetalles.Rows[i]["CantidadUMC"].ToString());
                        }
                        if (dtbDetalles.Rows[i]["CantidadUMT"].ToString() != "")
                        {
                            cantidadUMT = cantidadUMT + double.Parse(dtbDetalles.Rows[i]["CantidadUMT"].ToString());
                        }
                        if (dtbDetalles.Rows[i]["UMC"].ToString() != "")
                        {
                            unitUMC = dtbDetalles.Rows[i]["UMC"].ToString();
                        }
                        if (dtbDetalles.Rows[i]["UMT"].ToString() != "")
                        {
                            unitUMT = dtbDetalles.Rows[i]["UMT"].ToString();
                        }
                        // Turns the stored "1" into the localized Yes text and any other non-empty
                        // value into No, before binding.
                        if (dtbDetalles.Rows[i]["BlockDischarge"].ToString() != "")
                        {
                            dtbDetalles.Rows[i]["BlockDischarge"] = dtbDetalles.Rows[i]["BlockDischarge"].ToString() == "1" ? Resources.SupplyTrack.Yes : Resources.SupplyTrack.No;
                        }
                        // On the last row the closing subtotal is appended after it, and i is
                        // moved past it so that the loop ends. With A, A, Sub, B, row 3 is last,
                        // the subtotal goes to index 4 and i becomes 4; the loop step then makes
                        // it 5, which equals the new count of 5.
                        if (i == dtbDetalles.Rows.Count - 1)
                        {
                            DataRow workRow = dtbDetalles.NewRow();
                            workRow["ImporteUSD"] = Math.Round(Math.Round(importeUSD, 2, MidpointRounding.AwayFromZero), MidpointRounding.AwayFromZero);
                            workRow["ValorComercial"] = Math.Round(Math.Round(valorComercial, 4, MidpointRounding.AwayFromZero), MidpointRounding.AwayFromZero);
                            workRow["ValorAduana"] = Math.Round(Math.Round(valorAduana, 4, MidpointRounding.AwayFromZero), MidpointRounding.AwayFromZero);
                            workRow["ValorAgregado"] = Math.Round(valorAgregado, MidpointRounding.AwayFromZero);
                            workRow["CantidadUMC"] = cantidadUMC;
                            workRow["CantidadUMT"] = cantidadUMT;
                            workRow["UMC"] = unitUMC;
                            workRow["UMT"] = unitUMT;
                            workRow["NumeroFactura"] = "<b>" + LocRM.GetString("TotalPartida") + "</b>";
                            dtbDetalles.Rows.InsertAt(workRow, i + 1);
                            totalImporteDolares = totalImporteDolares + Math.Round(importeUSD, 2, MidpointRounding.AwayFromZero);
                            totalValorComercial = totalValorComercial + Math.Round(Math.Round(valorComercial, 4, MidpointRounding.AwayFromZero), MidpointRounding.AwayFromZero);
                            totalValorAduana = totalValorAduana + Math.Round(Math.Round(valorAduana, 4, MidpointRounding.AwayFromZero), MidpointRounding.AwayFromZero);
                            totalValorAgregado = totalValorAgregado + Math.Round(valorAgregado, MidpointRounding.AwayFromZero);
                            workRow = null;
                            i = i + 1;
                        }
                    }
                    // Footer layout: column 15 carries the "Total" label, column 16 the USD total
                    // with two decimals, and columns 17 to 19 whole-number totals for commercial,
                    // customs and added value.
                    grdDetalles.Columns[15].FooterText = "<strong><font color='#006699'>Total</font></strong>";
                    grdDetalles.Columns[15].FooterStyle.Height = 12;
                    grdDetalles.Columns[16].FooterText = String.Format("{0:0.00}", Math.Round(totalImporteDolares, 2, MidpointRounding.AwayFromZero));
                    grdDetalles.Columns[16].FooterStyle.Height = 12;
                    grdDetalles.Columns[17].FooterText = Math.Round(totalValorComercial, MidpointRounding.AwayFromZero).ToString();
                    grdDetalles.Columns[17].FooterStyle.Height = 12;
                    grdDetalles.Columns[18].FooterText = Math.Round(totalValorAduana, MidpointRounding.AwayFromZero).ToString();
                    grdDetalles.Columns[18].FooterStyle.Height = 12;
                    grdDetalles.Columns[19].FooterText = Math.Round(totalValorAgregado, MidpointRounding.AwayFromZero).ToString();
                    grdDetalles.Columns[19].FooterStyle.Height = 12;
                    // tblGrdDetalles is always shown here, because this branch runs only when rows
                    // exist.
                    tblGrdDetalles.Visible = dtbDetalles.Rows.Count > 0;
                    grdDetalles.DataSource = dtbDetalles;
                    grdDetalles.DataBind();

                    #region ObtenerTotalesAuditoria
                    // Grid items are matched to table rows by index, which holds because the
                    // subtotal rows were inserted before binding. Positions 10 and 11 of ItemArray
                    // are compared by column order, not by name. Cell 4 is painted with the
                    // red-underline style when the second value is present and differs from the
                    // first.
                    for (i = 0; i < dtbDetalles.Rows.Count; i++)
                    {
                        string ConsecutivoPedimentoAduana = dtbDetalles.Rows[i].ItemArray[10].ToString();
                        string ConsecutivoPedimentoHT = dtbDetalles.Rows[i].ItemArray[11].ToString();
                        if (!String.IsNullOrEmpty(ConsecutivoPedimentoHT) && !ConsecutivoPedimentoAduana.Equals(ConsecutivoPedimentoHT))
                        {
                            grdDetalles.Items[i].Cells[4].CssClass = "LinkUnderlineRed";
                        }
                    }
                    #endregion

                    // Subtotal rows have nothing to delete, so their delete checkboxes are hidden.
                    foreach (int j in arrIndexToRemoveSaveChangesControl)
                    {
                        chkEliminar = (CheckBox)grdDetalles.Items[j].Cells[22].FindControl("cheEliminar");
                        chkEliminar.Visible = false;
                    }
                    // The last grid item is always the closing subtotal, which is not in the index
                    // list above, so its checkbox is hidden separately.
                    chkEliminar = (CheckBox)grdDetalles.Items[dtbDetalles.Rows.Count - 1].Cells[22].FindControl("cheEliminar");
                    if (chkEliminar != null) chkEliminar.Visible = false;
                    for (i = 2; i < 20; i++)
                    {
                        grdDetalles.Columns[i].FooterStyle.BorderStyle = BorderStyle.None;
                        grdDetalles.Columns[i].FooterStyle.Height = 12;
                    }
                    grdDetalles.Visible = true;
                    // While the record is not authorized, deletion is offered, and linking and
                    // unlinking of invoices depend on two separate roles. Once it is authorized,
                    // blocking of discharge is offered only when Estatus is "C".
                    if (!Authorized)
                    {
                        btnEliminar.Visible = true;
                        if (Context.User.IsInRole("1304"))
                            btnLinkInvoices.Visible = true;
                        if (Context.User.IsInRole("1305"))
                            btnUnLinkInvoices.Visible = true;
                    }
                    else
                    {
                        // Si está cerrado el Pedimento, habilitar botones para bloquear partidas ...
                        if (Estatus.Equals("C"))
                        {
                            btnBlockDischarge.Visible = true;
                            btnUnblockDischarge.Visible = true;
                        }
                    }

                    // The record is read again to apply the reopen and closed rules. Because these
                    // run last, they override the visibility set above.
                    PedimentoBLL objPedimentoBLL3 = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
                    Pedimento pedimento3 = objPedimentoBLL3.Select(int.Parse(this.ViewState["IdPrepedimento"].ToString()));
                    // A reopened record shows the delete, link, unlink and bind-invoice buttons
                    // regardless of the role checks above.
                    if (pedimento3.ReOpen != null && (bool)pedimento3.ReOpen == true)
                    {
                        btnEliminar.Visible = true;
                        btnLinkInvoices.Visible = true;
                        btnUnLinkInvoices.Visible = true;
                        btnLigarFacturas.Visible = true;
                        btnLigarFacturas.Enabled = true;
                    }

                    // On a closed record the item buttons stay visible but disabled. This also
                    // turns off btnLigarFacturas even when a reopen just enabled it, because this
                    // step runs later. btnAplicarPartida appears only for users in role "1703".
                    if (pedimento3.Cerrado == true)
                    {
                        SecurityBLL securityBLL = new SecurityBLL(LoginInfo.CurrentLoginInfo);
                        if (securityBLL.IsInRole("1703"))
                        {
                            btnAplicarPartida.Visible = true;
                            btnAplicarPartida.Enabled = false;
                        }
                        btnCreatePartidas.Visible = true;
                        btnCreatePartidas.Enabled = false;
                        btnLigarFacturas.Visible = true;
                        btnLigarFacturas.Enabled = false;
                    }
                    else
                    {
                        // On an open record the same buttons are visible and enabled. Only
                        // btnAplicarPartida is still gated by role "1703".
                        SecurityBLL securityBLL = new SecurityBLL(LoginInfo.CurrentLoginInfo);
                        if (securityBLL.IsInRole("1703"))
                        {
                            btnAplicarPartida.Visible = true;
                            btnAplicarPartida.Enabled = true;
                        }
                        btnCreatePartidas.Visible = true;
                        btnCreatePartidas.Enabled = true;
                        btnLigarFacturas.Visible = true;
                        btnLigarFacturas.Enabled = true;
                    }

                    upDetails.Update();
                }
                else
                {
                    // With no details, the localized "NoHayDetalles" message is raised through the
                    // validator and every detail action button is hidden.
                    custError.ErrorMessage = LocRM.GetString("NoHayDetalles");
                    custError.IsValid = false;
                    grdDetalles.Visible = false;
                    btnEliminar.Visible = false;
                    btnLinkInvoices.Visible = false;
                    btnUnLinkInvoices.Visible = false;
                    btnBlockDischarge.Visible = false;
                    btnUnblockDischarge.Visible = false;
                    btnAplicarPartida.Visible = false;
                    btnCreatePartidas.Visible = false;
                    btnLigarFacturas.Visible = false;
                    btnCalcularContribuciones.Visible = false;
                }
            }
        }

        /// <summary>
        /// Método que elimina los detalles seleccionados y registra la actividad en el LogAction
        /// </summary>
        protected void btnEliminar_Click(object sender, EventArgs e)
        {
            // Only SupplyTrackValidationException is handled here; it is logged and shown in
            // lblErrorDischarge. Other exceptions leave the handler.
            try
            {
                // Eliminar los PermisosXPartida antes de eliminar nada ...
                PedimentoBLL objPedimentoBLL = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
                PermisosXMaterialBLL objPermisosXMaterialBLL = new PermisosXMaterialBLL(SupplyTrackPage.getLoginInfo());
                PermisosXPartidaBLL objPermisosXPartidaBLL = new PermisosXPartidaBLL(SupplyTrackPage.getLoginInfo());
                IList<PermisosXMaterial> permisosMaterial = new List<PermisosXMaterial>();
                PermisosXPartida nuevo = new PermisosXPartida();
                IList<PermisosXPartida> laLista = new List<PermisosXPartida>();
                IList<PermisosXPartida> origenes = new List<PermisosXPartida>();

                // Every item permission of the record is physically deleted first, whatever rows
                // are checked. They are rebuilt from the material permissions after the details
                // are deleted.
                laLista = objPermisosXPartidaBLL.SelectPermisosXPartidaByIdPedimento(IdPrepedimento);
                if (laLista.Count > 0)
                {
                    foreach (PermisosXPartida porBorrar in laLista)
                    {
                        objPermisosXPartidaBLL.PhysicalDelete(porBorrar.IdPermisoXPartida);
                    }
                }
                string connectionString = ApplicationSettings.ConnectionString;
                int idPrepedimento;
                // The ViewState value is cast to string before parsing. The delete, log,
                // recalculation and redisplay steps run only for a positive id.
                if (int.TryParse((string)ViewState["IdPrepedimento"], out idPrepedimento) && idPrepedimento > 0)
                {
                    // float.Parse throws when the exchange rate textbox is empty or not a number.
                    float tipoCambio = float.Parse(txtTipoCambio.Text.Trim());
                    string ids = "";
                    string tempId = "";
                    decimal valorComercial = new decimal(0);
                    decimal valorAduana = new decimal(0);
                    string confirmationText = "";
                    // Builds a comma-separated list of detail ids from the checked rows, with the
                    // separator added only after the first id; ids 12 and 15 give "12,15". Rows
                    // whose first cell reads "nbsp;" are skipped.
                    for (int i = 0; i < grdDetalles.Items.Count; i++)
                    {
                        CheckBox chkEliminar = (CheckBox)grdDetalles.Items[i].Cells[22].FindControl("cheEliminar");
                        if (chkEliminar.Checked && grdDetalles.Items[i].Cells[0].Text.Trim() != "nbsp;")
                        {
                            int idDetallePedimento = int.Parse(grdDetalles.Items[i].Cells[0].Text.Trim());
                            string numFacturaTEXT = grdDetalles.Items[i].Cells[2].FindControl("lkbInvoice").ToString();
                            LinkButton linkButtonFacturas = grdDetalles.Items[i].Cells[2].FindControl("lkbInvoice") as LinkButton;
                            numFacturaTEXT = linkButtonFacturas.Text;
                            string numPartidaTEXT = grdDetalles.Items[i].Cells[3].Text.Trim();

                            // A detail tied to a discharge is not deleted. Its invoice and item
                            // numbers are added to the message, one line each, and the loop moves
                            // to the next row.
                            if (objPedimentoBLL.RelatedToDischarge(IdPrepedimento, idDetallePedimento, default(int?), default(int?), default(int?)))
                            {
                                confirmationText += Resources.SupplyTrack.PedimentoDetailRelatedToDischarge + " " + Resources.SupplyTrack.InvoiceNumber + ": " + numFacturaTEXT + " " + Resources.SupplyTrack.Item + ": " + numPartidaTEXT;
                                confirmationText += "<br>";
                                continue;
                            }
                            ids = ids + tempId + grdDetalles.Items[i].Cells[0].Text.Trim();
                            tempId = ",";
                            valorComercial = valorComercial + decimal.Parse(grdDetalles.Items[i].Cells[16].Text);
                            valorAduana = valorAduana + decimal.Parse(grdDetalles.Items[i].Cells[17].Text);
                        }
                    }
                    // The message lists only the rows that were kept back. The other checked rows
                    // are still deleted.
                    if (!String.IsNullOrEmpty(confirmationText))
                    {
                        lblErrorDischarge.Text = confirmationText;
                        lblErrorDischarge.Visible = true;
                    }
                    // Actualiza los Detalles del Prepedimento
                    PedimentoBLL pedimentoBLL = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
                    // Header totals are read before and after the deletion so that the log entry
                    // can record each change as old->new.
                    Pedimento headerValuesBefore = new PedimentoBLL(SupplyTrackPage.getLoginInfo()).SelectHeaderValues(IdPrepedimento);
                    // Deletes the listed details and passes the exchange rate to the database
                    // call. The id list can be empty when nothing was checked or every checked row
                    // was kept back.
                    MELTEMEX.SupplyTrack.Clases.clsPrepedimento.EliminarDetallesPrepedimento(
                        connectionString,
                        ids,
                        idPrepedimento,
                        tipoCambio);
                    Pedimento headerValuesAfter = new PedimentoBLL(SupplyTrackPage.getLoginInfo()).SelectHeaderValues(IdPrepedimento);
                    LogActionBLL bllAction = new LogActionBLL(SupplyTrackPage.getLoginInfo());
                    string logDetail = "Valores en encabezado modificados por eliminar detalles VC: " + headerValuesBefore.ValorComercial + "->" + headerValuesAfter.ValorComercial + " VA: " + headerValuesBefore.ValorAduana + "->" + headerValuesAfter.ValorAduana + " VUSD: " + headerValuesBefore.ValorUSD + "->" + headerValuesAfter.ValorUSD;
                    // Writes the log entry with action code 3 and the record id. The text holds
                    // the VC, VA and VUSD header values before and after.
                    bllAction.InsertLogAction(3, logDetail, IdPrepedimento);
                    // Records whose creation mode is "U" also get the IVA and DTA per item
                    // recalculated after the deletion.
                    if (pedimentoBLL.GetModoCreacionPedimento(idPrepedimento) == "U")
                    {
                        pedimentoBLL.RecalcularIVAyDTAPartida(
                        idPrepedimento);
                    }
                    // Rebuilds the item permissions deleted at the start from the record's
                    // material permissions.
                    permisosMaterial = objPermisosXMaterialBLL.SelectPermisosXMaterialByIdPrepedimento(IdPrepedimento);
                    // Insertar las partidas modificadas por el nuevo cálculo de contribuciones ...
                    foreach (PermisosXMaterial uno in permisosMaterial)
                    {
                        nuevo.IdPartida = uno.IdPartida;
                        nuevo.IdPermiso = uno.IdPermiso;
                        nuevo.NumeroPermiso = uno.NumeroPermiso;
                        nuevo.ValorComercialDolares = uno.ValorComercialDolares;
                        nuevo.FirmaDescargo = uno.FirmaDescargo;
                        nuevo.CantidadUMTUMC = uno.CantidadUMTUMC;

                        // A permission is inserted only when no record with the same key exists,
                        // so running the loop twice does not add copies.
                        origenes = objPermisosXPartidaBLL.SelectPermisosXPartidaByUK(nuevo);
                        if (origenes.Count == 0)
                        {
                            objPermisosXPartidaBLL.Insert(nuevo);
                        }
                    }
                    // Redraw order: summary first, then details, then the header (only when the id
                    // came in the query string), then the group-items buttons.
                    DesplegarPartidasResumen();
                    DesplegarDetalles();
                    if (Request.QueryString["IdPrepedimento"] != null)
                    {
                        ConsultarPrepedimento();
                    }
                    EnableOrDisable_btnGroupItems(IdPrepedimento);
                }

                #region Desplegar los incrementables del pedimento
                // The added-cost figures are refreshed even when no detail was deleted. They are
                // shown only for operation type 1, with "0" in every field when the calculation
                // returns null.
                PedimentoBLL objPedimentoBLLDuplicados = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
                Pedimento pedimiento = new Pedimento();
                Pedimento costosPedimento = new Pedimento();
                pedimiento = objPedimentoBLLDuplicados.Select(IdPrepedimento);
                costosPedimento = objPedimentoBLLDuplicados.CalcularIncrementablesXPedimento(IdPrepedimento);
                if (pedimiento.TipoOperacion == 1)
                {
                    if (costosPedimento != null)
                    {
                        lblSegurosTxt.Text = costosPedimento.Seguros.ToString();
                        lblFletesTxt.Text = costosPedimento.Fletes.ToString();
                        lblEmbalajesTxt.Text = costosPedimento.Embalajes.ToString();
                        lblOtrosIncrementablesTxt.Text = costosPedimento.OtrosIncrementables.ToString();
                        txtValorSegurosValue.Text = costosPedimento.ValorSeguros.ToString();
                        UpdatePanelCode.Update();
                    }
                    else
                    {
                        lblSegurosTxt.Text = "0";
                        lblFletesTxt.Text = "0";
                        lblEmbalajesTxt.Text = "0";
                        lblOtrosIncrementablesTxt.Text = "0";
                        txtValorSegurosValue.Text = "0";
                        UpdatePanelCode.Update();
                    }
                }
                #endregion

                // Header values are refreshed last, after every change above has been saved.
                SetHeaderValues(IdPrepedimento);
            }
            catch (SupplyTrackValidationException err)
            {
                // The validation error is saved to the error log before its message is shown in
                // lblErrorDischarge.
                SupplyTrack.Objects.ErrorLog.Insert(err);
                lblErrorDischarge.Text = getSupplyTrackErrorMessage(err.Message);
                lblErrorDischarge.Visible = true;
            }
        }

        /// <summary>
        /// Método que ejecuta la seguridad para autorizar solicitudes
        /// </summary>
        protected void btnAutorizar_Click(object sender, EventArgs e)
        {
            // Runs the authorization steps for the record shown.
            AuthorizeImpoExpo();
        }

        /// <summary>
        /// Method that performs the action to authoriza the selected PEDIMENTO.
        /// </summary>
        private void AuthorizeImpoExpo()
        {
            try
            {
                string connectionString = ApplicationSettings.ConnectionString;
                // int.Parse throws when ViewState holds no valid id.
                int idPrepedimento = int.Parse(ViewState["IdPrepedimento"].ToString());
                // Status "A" is saved first, together with the current user name, so a validation
                // error in any later step leaves the record authorized while the page is not
                // updated.
                MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ActualizarEstatusPrepedimento(
                    connectionString,
                    idPrepedimento,
                    "A",
                    User.Identity.Name);
                // The authorization event gets the record id inside a using block, so its Dispose
                // runs right after the id is set.
                using (SupplyTrack.Events.ImportExportFormAuthorized importFormAuthorized = new SupplyTrack.Events.ImportExportFormAuthorized())
                {
                    importFormAuthorized.IdPedimento = (int?)idPrepedimento;
                }

                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                UserBLL objUserBLL = new UserBLL(loginInfo);
                User user = new User();
                PedimentoBLL objPedimentoBLL = new PedimentoBLL(loginInfo);

                // Stores the text of txtComments as the authorization motive of the record.
                Pedimento values = new Pedimento();
                values.IdPrepedimento = idPrepedimento;
                values.MotiveAuthorize = txtComments.Text;
                objPedimentoBLL.UpdateMotiveAuthorizeReject(values);

                user = objUserBLL.Select(loginInfo.Login);
                // Marks the link as authorized, and clicking it shows an alert. The responsible
                // user's name and today's short date are written into lblDatosAutorizacion as an
                // HTML table.
                lnkAutorizadoONo.Value = LocRM.GetString("Autorizado");
                lnkAutorizadoONo.Attributes.Add("onclick", "javascript:alert('El Prepedimento ya est� Autorizado');");
                lblDatosAutorizacion.Text = "<TABLE cellspacing='0' cellpading='0' width='100%' border='0'><TR><TD width='150px' ><label class='labelEtiquetas'> Responsable:</label></TD><TD width='280px' ><label class='labelEtiquetas'>" + user.Name + "</label></TD></TR><TR><TD><label class='labelEtiquetas'> Fecha: </label> </TD><TD><label class='labelDistribution'>" + DateTime.Today.ToShortDateString() + "</label></TD></TR></TABLE>";
                // Authorize and reject controls are hidden, and the flyout button is hidden
                // through both visibility and display styles. btnCreateSCM is shown for the next
                // step.
                btnAutorizar.Visible = false;
                btnAuthorizeNotClosed.Visible = false;
                btnAuthorizeOpenFlyout.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
                btnAuthorizeOpenFlyout.Style.Add(HtmlTextWriterStyle.Display, "none");
                btnRechazar.Visible = false;
                btnCreateSCM.Visible = true;
                EsPedimento();
                EnviarNotificacion("Autorizar", idPrepedimento);

                // When ErroresEnPedimento returns a nonzero value, a startup script opens the
                // exception popup for this record with DocType "GALDARIO" when the page loads.
                if (objPedimentoBLL.ErroresEnPedimento(idPrepedimento) != 0)
                {
                    string hostPedimentoEditor = "window.open('../Web/Forms/Pop_ExcepcionDetalles.aspx?IdPedimento=" + idPrepedimento.ToString()
                                    + "&DocType=GALDARIO"
                                    + "',null,'width=800,height=400,top=20,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');";
                    ClientScript.RegisterStartupScript(this.GetType(), "PopException", hostPedimentoEditor, true);
                }
                // DisableControls runs after the status and display changes, so it works on the
                // authorized record.
                DisableControls();// Validar si el Pedimento se habilita o deshabilita
                // Sends the new status through the broker web service settings of the page, with
                // both optional flags set to false.
                objPedimentoBLL.SendPedimentoStatusToCustomBrokerCall(
						idPrepedimento,
						WSSendStatusPedimentoToCustomBroker,
						CallCustomBrokerSystem,
						false,
						false);
                // Antes de finalizar el evento, validar si se debe mostrar el botón para ver los errores que regresó la aduana ...
                btnViewResponseValidatorOcultarMostrar(idPrepedimento);

            }
            catch (SupplyTrackValidationException err)
            {
                // The validation message is kept in the hidden hdnXMLResultSIS field and is also
                // shown through the custError validator.
                this.hdnXMLResultSIS.Value = err.Message;
                custError.ErrorMessage = getSupplyTrackErrorMessage(err.Message);
                custError.IsValid = false;
            }
        }//AuthorizeImpoExpo

        /// <summary>
        /// Método que cierra el pedimento
        /// </summary>
        protected void CerrarPedimento_Click(object sender, EventArgs e)
        {
            // Delegates the whole close operation to ClosePedimento.
            ClosePedimento();
        }
        #endregion
    }
}
