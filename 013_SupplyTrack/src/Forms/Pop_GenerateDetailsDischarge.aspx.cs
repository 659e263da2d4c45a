/*
 * Runs a popup page where a user picks rows from an earlier pedimento's details and records them
 * as new detail rows against the discharge named by the IdPrepedimentoDescargo query value. On
 * first load, obtenerDescargo fetches the discharge and checks both pedimentos with
 * IsClosedPedimento. It then fills the summary labels and hidden fields and binds the grid with
 * details not yet linked to this discharge. On apply, Valida_Verify_and_Quantity converts the
 * checked quantities, totals them against the discharged amount and leaves its verdict in
 * lblError.Text, which btnApply_Click reads before inserting anything. Each insert copies the
 * source detail, overlays the grid's edited values and points the row at a copy of the source
 * invoice; the opener is then posted back and the popup closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MELTEMEX.SupplyTrack.Clases;
using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Mappers;
using System.Resources;
using System.Reflection;
using SupplyTrack.ServiceInterface;
using SupplyTrack.Exceptions;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_GenerateDetailsDischarge : SupplyTrackPage
    {
        /// <summary>
        /// Built on every request by Cultura from the base name in the AppStrings setting and the
        /// executing assembly.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        /// <summary>
        /// Discharge loaded by obtenerDescargo. Plain fields are rebuilt on each request, so on a
        /// postback this stays null until obtenerDescargo runs again; getDetails relies on it being
        /// set.
        /// </summary>
        protected PrepedimentoDescargoView Descargo = null;
        /// <summary>
        /// Id of the pedimento the discharge draws from. It is null when
        /// SelectIdPrepedimentoOriginalByDescargo finds none, and obtenerDescargo then shows
        /// ErrorDescargo instead of loading rows.
        /// </summary>
        protected int? IdPrepedimentoOriginal = null;
        /// <summary>
        /// Fraction filter passed to the detail search. Null means no filter; it holds the
        /// discharge's original fraction only while chkFiltrarFraccionOriginal is checked.
        /// </summary>
        protected int? IdFraccion = null;

        #region Page Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Culture is set on every request and before any parsing, because thread culture does
            // not carry over between requests and the number formats in the labels depend on it.
            Cultura();

            // Postbacks skip this load, so the grid and the values typed into it survive through
            // view state instead of being rebound over the user's input.
            if (!IsPostBack)
            {
                if (Request.QueryString["IdPrepedimentoDescargo"] != null)
                {
                    // Any exception while loading, such as a non-numeric id or a failing data
                    // call, is reduced to the generic ErrorDescargo message.
                    try
                    {
                        obtenerDescargo();
                    }
                    catch (Exception ex)
                    {
                        lblError.Text = Resources.SupplyTrack.ErrorDescargo;
                        lblError.Visible = true;
                    }
                }
                else
                {
                    lblError.Text = Resources.SupplyTrack.ErrorDescargo;
                    lblError.Visible = true;
                }
            }
        }

        #region DataGrid Methods
        /// <summary>
        /// Asks the BLL for detail views of the original pedimento, optionally limited to one
        /// fraction, then drops those whose IdPrepedimentoDescargo equals the current discharge so
        /// rows already assigned here are not offered again. Requires Descargo; it is called from
        /// Verify_Details_Load after obtenerDescargo has set it.
        /// </summary>
        private IList<DetallePedimentoView> getDetails()
        {
            DetallePedimentoBLL DetallePrepedimentoBLL = new DetallePedimentoBLL(getLoginInfo());

            DetallePedimentoFinder finder = new DetallePedimentoFinder();
            finder.IdPrepedimento = IdPrepedimentoOriginal;
            finder.IdFraccion = IdFraccion;

            var details = DetallePrepedimentoBLL.SelectDetailViewsByOriginalHTSCode(finder);

            // The matches are copied into a separate list first, because removing items while
            // enumerating the same collection would throw. Example: five views with two already
            // tied to this discharge leave three.
            var detailsFilter = details.Where(x => x.IdPrepedimentoDescargo == Descargo.IdPrepedimentoDescargo).ToList();
            foreach (var det in detailsFilter)
                details.Remove(det);

            return details;
        }
        #endregion
        #endregion
        #region CheckBox Events
        protected void chkFiltrarFraccionOriginal_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads from scratch so obtenerDescargo re-reads the checkbox, sets or clears
            // IdFraccion and rebinds the grid; rebinding discards values typed into the grid.
            obtenerDescargo();
        }
        #endregion

        #region Button Events
        /// <summary>
        /// Función que manda a grabar los productos seleccionados
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            string Errors = "";
            // Insert stays 1 only while every grid row visited by the insert loop is checked. A
            // single unchecked row sets it to 0 and skips the final confirmation block.
            int Insert = 1;


            // Leaves an error text in lblError when a conversion is missing or the running total
            // passes the discharged quantity, and an empty text when the last checked row fit.
            // With no checked rows the label keeps whatever text it already held. Everything below
            // runs only on an empty text.
            Valida_Verify_and_Quantity(Errors);

            /* Cantidad que se está seleccionado */
            double cantidadSeleccionada = 0;

            try
            {
                if (lblError.Text == string.Empty)
                {
                    // CantidadDisponible also clears lblError, so the messages written after this
                    // point start from an empty label.
                    double cantidadDisponible = CantidadDisponible(int.Parse(Request.QueryString["IdPrepedimentoDescargo"].ToString()));

                    // Sums the UMC quantities of checked rows in each row's own UMC unit, without
                    // conversion, to compare with the available amount. Example: checked rows of
                    // 40 and 25 give 65, which passes when 70 is available and fails when 60 is.
                    if (cantidadDisponible > 0)
                    {
                        for (int i = 0; i < tblDetalles.Items.Count; i++)
                        {
                            CheckBox chkSelect = (CheckBox)tblDetalles.Items[i].Cells[12].FindControl("chkSelect");//Selección de productos
                            if (chkSelect.Checked)
                            {
                                TextBox txtCantidadUMC = (TextBox)tblDetalles.Items[i].Cells[6].FindControl("txtCantidadUMC");
                                cantidadSeleccionada = cantidadSeleccionada + double.Parse(txtCantidadUMC.Text);
                            }
                        }
                    }

                    // A zero or negative availability, or a selection above it, ends with the
                    // CantidadMaxima message and no insert.
                    if (cantidadDisponible > 0 && cantidadSeleccionada <= cantidadDisponible)
                    {

                        // Second pass inserts one detail per checked row. The cell indexes must
                        // match the DataGrid's column order: 3 fraction, 4 UMP, 6 UMC, 7 UMC unit,
                        // 8 UMT, 9 UMT unit, 10 country, 11 tax, 12 select, 13 detail id.
                        for (int i = 0; i < tblDetalles.Items.Count; i++)
                        {
                            CheckBox chkSelect = (CheckBox)tblDetalles.Items[i].Cells[12].FindControl("chkSelect");//Selección de productos

                            if (chkSelect.Checked)
                            {
                                HiddenField idDetallePrepedimento = (HiddenField)tblDetalles.Items[i].Cells[13].FindControl("idDetallePrepedimento");
                                DetallePedimentoBLL detBLL = new DetallePedimentoBLL(getLoginInfo());
                                if (Request.QueryString["IdPrepedimentoDescargo"] != null)
                                {
                                    int idPrepedimentoDescargo;
                                    if (int.TryParse(Request.QueryString["IdPrepedimentoDescargo"].ToString(), out idPrepedimentoDescargo))
                                    {
                                        /*Instanciamos y llenamos los datos que contiene el detallePrepedimento origen*/
                                        DetallePedimento detPrepedimentoBusqueda = new DetallePedimento();
                                        DetallePedimento detPrepedimentoAgregar = new DetallePedimento();

                                        // The search object is filled with the hidden row id and
                                        // the discharge id, then replaced by what
                                        // SelectDetailViewsByID returns; that result supplies the
                                        // fields copied below.
                                        detPrepedimentoBusqueda.IdDetallePedimento = int.Parse(idDetallePrepedimento.Value);
                                        detPrepedimentoBusqueda.IdPrepedimentoDescargo = idPrepedimentoDescargo;

                                        detPrepedimentoBusqueda = detBLL.SelectDetailViewsByID(detPrepedimentoBusqueda);

                                        detPrepedimentoAgregar.IdPrepedimentoDescargo = idPrepedimentoDescargo;
                                        // IdPrepedimento comes from the hidden field
                                        // obtenerDescargo filled with the discharge's pedimento,
                                        // so the new row belongs to that pedimento and not to the
                                        // original one.
                                        detPrepedimentoAgregar.IdPrepedimento = int.Parse(idPrepedimento_Descargo.Value);
                                        detPrepedimentoAgregar.IdFactura = detPrepedimentoBusqueda.IdFactura;
                                        detPrepedimentoAgregar.IdDetalleFactura = detPrepedimentoBusqueda.IdDetalleFactura;
                                        detPrepedimentoAgregar.Item = detPrepedimentoBusqueda.Item;
                                        detPrepedimentoAgregar.IdParte = detPrepedimentoBusqueda.IdParte;
                                        TextBox txtCantidadUMC = (TextBox)tblDetalles.Items[i].Cells[6].FindControl("txtCantidadUMC");
                                        // User-entered quantities and units override the source
                                        // row, while price, currency factor, valuation method and
                                        // trade fields are copied unchanged.
                                        detPrepedimentoAgregar.CantidadUMC = float.Parse(txtCantidadUMC.Text);
                                        TextBox CantidadUMT = (TextBox)tblDetalles.Items[i].Cells[8].FindControl("CantidadUMT");
                                        detPrepedimentoAgregar.CantidadUMT = decimal.Parse(CantidadUMT.Text);
                                        TextBox txtCantidadUMP = (TextBox)tblDetalles.Items[i].Cells[4].FindControl("txtCantidadUMP");
                                        detPrepedimentoAgregar.CantidadUMP = float.Parse(txtCantidadUMP.Text);
                                        DropDownList cmbUMCPredimento = (DropDownList)tblDetalles.Items[i].Cells[7].FindControl("cmbUMCPredimento");
                                        detPrepedimentoAgregar.IdUMC = int.Parse(cmbUMCPredimento.SelectedValue.ToString());
                                        DropDownList cmbUMTPredimento = (DropDownList)tblDetalles.Items[i].Cells[9].FindControl("cmbUMTPredimento");
                                        detPrepedimentoAgregar.IdUMT = int.Parse(cmbUMTPredimento.SelectedValue.ToString());
                                        detPrepedimentoAgregar.IdUMP = detPrepedimentoBusqueda.IdUMP;
                                        detPrepedimentoAgregar.PrecioUnitario = detPrepedimentoBusqueda.PrecioUnitario;
                                        // Conversion factors are derived from the edited
                                        // quantities and fall back to 0 when the divisor is 0.
                                        // Example: UMP 10 and UMC 4 give FactorUMCaUMP 2.5; UMP 10
                                        // and UMT 5 give FactorUMCaUMT 2.
                                        detPrepedimentoAgregar.FactorUMCaUMP = detPrepedimentoAgregar.CantidadUMC != 0 ? detPrepedimentoAgregar.CantidadUMP / detPrepedimentoAgregar.CantidadUMC : 0;
                                        detPrepedimentoAgregar.FactorUMCaUMT = detPrepedimentoAgregar.CantidadUMT != 0 ? detPrepedimentoAgregar.CantidadUMP / (double)detPrepedimentoAgregar.CantidadUMT : 0;
                                        detPrepedimentoAgregar.FactorMoneda = detPrepedimentoBusqueda.FactorMoneda;
                                        detPrepedimentoAgregar.IdMetodoValoracion = detPrepedimentoBusqueda.IdMetodoValoracion;
                                        detPrepedimentoAgregar.Subdivision = detPrepedimentoBusqueda.Subdivision;

                                        // Fracción
                                        Fraccion fracc = new Fraccion();
                                        // The typed fraction text is looked up for the operating
                                        // country. ValidateFraccion returns -1 when it is not
                                        // found, which throws a validation exception caught at the
                                        // end of this method; rows inserted earlier in the loop
                                        // stay inserted.
                                        TextBox txtFraccion = (TextBox)tblDetalles.Items[i].Cells[3].FindControl("txtFraccion");
                                        fracc.Fraccion_Number = txtFraccion.Text;
                                        fracc.IdPais = this.IdTransactionCountry;
                                        FraccionBLL fraccBLL = new FraccionBLL(getLoginInfo());

                                        int idFraccion = fraccBLL.ValidateFraccion(fracc);
                                        if (idFraccion == -1)
                                        {
                                            throw new SupplyTrackValidationException(Resources.SupplyTrack.FraccionReal);
                                        }
                                        detPrepedimentoAgregar.IdFraccionReal = idFraccion;

                                        /*Tipo de Impuesto, Tasa, Sector*/
                                        string TipoImpuesto = "I";
                                        // The tax type starts as IG and each later radio check
                                        // overrides it, so if several were checked PS would win
                                        // over TL and TL over AL. The matching text box supplies
                                        // the rate.
                                        TipoImpuesto = "IG";
                                        HtmlInputRadioButton radIGE_IGI = (HtmlInputRadioButton)tblDetalles.Items[i].Cells[11].FindControl("radIGI_IGE");
                                        HtmlInputRadioButton radAL = (HtmlInputRadioButton)tblDetalles.Items[i].Cells[11].FindControl("radAL");
                                        HtmlInputRadioButton radTL = (HtmlInputRadioButton)tblDetalles.Items[i].Cells[11].FindControl("radTL");
                                        HtmlInputRadioButton radPS = (HtmlInputRadioButton)tblDetalles.Items[i].Cells[11].FindControl("radPS");

                                        HtmlInputText txtIGI = (HtmlInputText)tblDetalles.Items[i].Cells[11].FindControl("txtIGI");
                                        if (radAL.Checked)
                                        {
                                            TipoImpuesto = "AL";
                                            txtIGI = (HtmlInputText)tblDetalles.Items[i].Cells[11].FindControl("txtAL");
                                        }
                                        if (radTL.Checked)
                                        {
                                            TipoImpuesto = "TL";
                                            txtIGI = (HtmlInputText)tblDetalles.Items[i].Cells[11].FindControl("txtTL");
                                        }
                                        if (radPS.Checked)
                                        {
                                            TipoImpuesto = "PS";
                                            txtIGI = (HtmlInputText)tblDetalles.Items[i].Cells[11].FindControl("txtPS");
                                        }

                                        DropDownList cmbSectores = (DropDownList)tblDetalles.Items[i].Cells[11].FindControl("cmbSectores");
                                        // The -1 placeholder leaves IdSector unset on the new row.
                                        if (cmbSectores.SelectedValue != "-1")
                                            detPrepedimentoAgregar.IdSector = int.Parse(cmbSectores.SelectedValue);

                                        float tasa1 = 0;
                                        // An empty rate box yields a rate of 0.
                                        if (txtIGI.Value.Trim() != "") tasa1 = float.Parse(txtIGI.Value);
                                        detPrepedimentoAgregar.Tasa = float.Parse(tasa1.ToString());

                                        // Only the first letter is stored: I, A, T or P.
                                        // tblDetalles_ItemDataBound maps A, P and T back to their
                                        // radios and anything else to IGI, so the two must stay in
                                        // step.
                                        detPrepedimentoAgregar.Identificador = char.Parse(TipoImpuesto.Substring(0, 1));

                                        /*Pais Vendedor y Origen*/
                                        detPrepedimentoAgregar.IdPaisVendedorComprador = detPrepedimentoBusqueda.IdPaisVendedorComprador;

                                        DropDownList cmbPaises = (DropDownList)tblDetalles.Items[i].Cells[10].FindControl("cmbPaises");
                                        detPrepedimentoAgregar.IdPaisOrigenDestino = int.Parse(cmbPaises.SelectedValue);

                                        detPrepedimentoAgregar.IdTratado = detPrepedimentoBusqueda.IdTratado;
                                        detPrepedimentoAgregar.Vinculacion = detPrepedimentoBusqueda.Vinculacion;
                                        detPrepedimentoAgregar.ValorAgregadoUnitario = detPrepedimentoBusqueda.ValorAgregadoUnitario;
                                        detPrepedimentoAgregar.CantidadUMCFactura = float.Parse(txtCantidadUMP.Text);
                                        detPrepedimentoAgregar.PrecioUMCFactura = detPrepedimentoBusqueda.PrecioUMCFactura;
                                        detPrepedimentoAgregar.IdUMCFactura = detPrepedimentoBusqueda.IdUMCFactura;
                                        detPrepedimentoAgregar.BlockDischarge = false;
                                        // The source detail id is kept so the new row traces back
                                        // to the original pedimento's detail.
                                        detPrepedimentoAgregar.IdDetallePrepedimentoOriginal = detPrepedimentoBusqueda.IdDetallePedimento;

                                        /*Registra la factura copia del TxP*/
                                        FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());
                                        Factura f = new Factura();
                                        f.IdFactura = detPrepedimentoBusqueda.IdFactura;
                                        f.IdPrepedimento = detPrepedimentoAgregar.IdPrepedimento;
                                        f.IdCompania = getLoginInfo().IdCompany;
                                        // The new row must point at an invoice copy linked to the
                                        // discharge's pedimento rather than at the source invoice.
                                        // The lookup returns that copy's id, or 0; on 0 a copy is
                                        // made with ModoCreacion 'E' and its id is used.
                                        int IdFacturaCopiaEA = facturaBLL.ExistsInvoiceCopyLinkedToPedimentoCode(f);

                                        //Si no existe la factura relacionda lo agregamos
                                        if (IdFacturaCopiaEA == 0)
                                        {
                                            Factura facturaCopia = new Factura();
                                            facturaCopia.IdFactura = detPrepedimentoBusqueda.IdFactura;
                                            facturaCopia.Login = getLoginInfo().Login;
                                            facturaCopia.ModoCreacion = 'E';
                                            IdFacturaCopiaEA = facturaBLL.CopyInvoice(facturaCopia);
                                        }
                                        // When no positive copy id is obtained, the row is skipped
                                        // with neither an insert nor a message.
                                        if (IdFacturaCopiaEA > 0)
                                        {
                                            FacturaDetalleBLL detFacturaBLL = new FacturaDetalleBLL(getLoginInfo());

                                            FacturaDetalle FacturaDetalleOrigen = new FacturaDetalle();
                                            FacturaDetalle FacturaDetalleCopia = new FacturaDetalle();

                                            // The copy's detail is found by the Item number of the
                                            // source invoice line, so the lookup depends on the
                                            // copy holding a line with the same Item.
                                            FacturaDetalleOrigen = detFacturaBLL.Select(detPrepedimentoBusqueda.IdDetalleFactura);

                                            FacturaDetalle FacturaDetalleBusqueda = new FacturaDetalle();
                                            FacturaDetalleBusqueda.IdFactura = IdFacturaCopiaEA;
                                            FacturaDetalleBusqueda.Item = FacturaDetalleOrigen.Item;
                                            FacturaDetalleCopia = detFacturaBLL.SelectIdDetailInvoice(FacturaDetalleBusqueda);

                                            detPrepedimentoAgregar.IdFactura = IdFacturaCopiaEA;
                                            detPrepedimentoAgregar.IdDetalleFactura = FacturaDetalleCopia.IdDetalleFactura;
                                            detBLL.InsertDetallePedimentoWebServiceV2(detPrepedimentoAgregar);
                                        }
                                    }
                                }

                                // Registered inside the loop for each checked row, but the fixed
                                // key "me" means ScriptManager emits it once per response. It
                                // makes the opener post back through the control named in
                                // returnCtlClick, encoded for a JavaScript string literal;
                                // CerrarVentana then closes the popup.
                                ScriptManager.RegisterStartupScript(Page, this.GetType(), "me", "window.opener.__doPostBack('" + System.Web.HttpUtility.JavaScriptStringEncode(Request.QueryString["returnCtlClick"].ToString()) + "','');", true);
                                CerrarVentana();
                            }
                            else
                            {
                                // An unchecked row sets the FillEmptyTableFields text and blocks
                                // the block below, although checked rows may already have been
                                // inserted.
                                lblError.Text = Resources.SupplyTrack.FillEmptyTableFields;
                                Insert = 0;
                            }
                        }

                        // Reached only when every row was checked. It shows the success text,
                        // registers the opener postback, reloads the discharge so labels and grid
                        // reflect the inserts, and closes the window.
                        if (Insert != 0)
                        {
                            lblError.Text = Resources.SupplyTrack.lblMensajes_Pag_AsignarPorcentaje1;
                            ScriptManager.RegisterStartupScript(Page, this.GetType(), "me", "window.opener.__doPostBack('" + System.Web.HttpUtility.JavaScriptStringEncode(Request.QueryString["returnCtlClick"].ToString()) + "','');", true);
                            obtenerDescargo();
                            CerrarVentana();
                        }
                    }
                    else
                    {
                        lblError.Text = Resources.SupplyTrack.CantidadMaxima;
                        lblError.Visible = true;
                    }
                }
            }
            catch (SupplyTrackValidationException i)
            {
                // Only validation exceptions are shown here; parsing and data errors propagate out
                // of the handler.
                lblError.Text = i.Message;
                lblError.Visible = true;
            }
        }
        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Función que se ejecuta cada vez que se genera un registro o hay un cambio
        /// de página para marcar los radios de información que están guardados
        /// </summary>
        protected void tblDetalles_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Any failure while setting the tax controls, such as a control missing from a row, is
            // caught here and leaves that row's radios as rendered.
            try
            {
                // Header, footer and pager rows have no tax controls, so only data rows are
                // handled.
                if ((e.Item.ItemType == ListItemType.Item)
                    || (e.Item.ItemType == ListItemType.AlternatingItem)
                    || (e.Item.ItemType == ListItemType.SelectedItem))
                {
                    //Sec. Imp.
                    HtmlInputRadioButton radIGE_IGI = (HtmlInputRadioButton)e.Item.Cells[11].FindControl("radIGI_IGE");
                    HtmlInputRadioButton radAL = (HtmlInputRadioButton)e.Item.Cells[11].FindControl("radAL");
                    HtmlInputRadioButton radTL = (HtmlInputRadioButton)e.Item.Cells[11].FindControl("radTL");
                    HtmlInputRadioButton radPS = (HtmlInputRadioButton)e.Item.Cells[11].FindControl("radPS");

                    HtmlInputText txtIGI = (HtmlInputText)e.Item.Cells[11].FindControl("txtIGI");
                    HtmlInputText txtAL = (HtmlInputText)e.Item.Cells[11].FindControl("txtAL");
                    HtmlInputText txtTL = (HtmlInputText)e.Item.Cells[11].FindControl("txtTL");
                    HtmlInputText txtPS = (HtmlInputText)e.Item.Cells[11].FindControl("txtPS");

                    HiddenField tasa = (HiddenField)e.Item.Cells[17].FindControl("tasa");

                    // All four radios are cleared first so that exactly one ends up checked.
                    radIGE_IGI.Checked = false;
                    radAL.Checked = false;
                    radTL.Checked = false;
                    radPS.Checked = false;

                    // Cell 16 holds the stored tax code and the hidden field tasa in cell 17 holds
                    // the rate. The code picks which radio and text box receive the rate; anything
                    // other than A, P or T, including an empty cell, falls back to IGI.
                    string sectorImp = e.Item.Cells[16].Text;
                    switch (sectorImp)
                    {
                        case "A":
                            radAL.Checked = true;
                            txtAL.Value = tasa.Value;
                            break;
                        case "P":
                            txtPS.Value = tasa.Value;
                            radPS.Checked = true;
                            break;
                        case "T":
                            txtTL.Value = tasa.Value;
                            radTL.Checked = true;
                            break;
                        default:
                            radIGE_IGI.Checked = true;
                            txtIGI.Value = tasa.Value;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Loads the discharge from the query-string id and sets the hidden fields that
        /// btnApply_Click and Valida_Verify_and_Quantity read. It then decides whether the grid may
        /// be loaded and fills the summary labels. It runs again after inserts and when the filter
        /// checkbox changes.
        /// </summary>
        private void obtenerDescargo()
        {
            // Hidden first so that a message from an earlier load does not linger when this load
            // succeeds.
            lblError.Visible = false;

            // int.Parse throws on a missing or non-numeric id; Page_Load turns that into
            // ErrorDescargo.
            int idPrepedimentoDescargo = int.Parse(Request.QueryString["IdPrepedimentoDescargo"].ToString());

            PrepedimentoDescargoBLL prepBLL = new PrepedimentoDescargoBLL(getLoginInfo());

            Descargo = prepBLL.SelectDescargoViewById(idPrepedimentoDescargo);

            if (Descargo != null)
            {
                // These hidden fields carry the discharge's pedimento and unit across postbacks,
                // since the Descargo field does not survive them.
                idPrepedimento_Descargo.Value = Descargo.IdPrepedimento.ToString();
                idUnidadMedida_Descargo.Value = Descargo.IdUnidadMedidaOriginal.ToString();

                IdPrepedimentoOriginal = prepBLL.SelectIdPrepedimentoOriginalByDescargo(Descargo.IdPrepedimentoDescargo);

                if (chkFiltrarFraccionOriginal.Checked)
                {
                    IdFraccion = Descargo.IdFraccionOriginal;
                }
                else
                {
                    IdFraccion = null;
                }

                if (IdPrepedimentoOriginal.HasValue)
                {
                    PedimentoBLL _bll = new PedimentoBLL(getLoginInfo());
                    // The grid is bound only when IsClosedPedimento returns false for the original
                    // pedimento and true for the discharge's pedimento. The other combinations
                    // disable apply with PedimentoCerrado or PedimentoAbierto.
                    if (!_bll.IsClosedPedimento(int.Parse(IdPrepedimentoOriginal.ToString())))
                    {
                        if (!_bll.IsClosedPedimento(int.Parse(idPrepedimento_Descargo.Value.ToString())))
                        {
                            btnApply.Enabled = false;
                            lblError.Text = Resources.SupplyTrack.PedimentoCerrado;
                            lblError.Visible = true;
                        }
                        else
                        {
                            Verify_Details_Load();
                        }
                    }
                    else
                    {

                        btnApply.Enabled = false;
                        lblError.Text = Resources.SupplyTrack.PedimentoAbierto;
                        lblError.Visible = true;
                    }
                }
                else
                {
                    lblError.Text = Resources.SupplyTrack.ErrorDescargo;
                    lblError.Visible = true;
                }

                // These labels are filled even when the grid was not loaded. lblCantidadDescargada
                // keeps the form "quantity unit", and Valida_Verify_and_Quantity parses its first
                // space-separated token back, so the format must not change.
                lblPedimentoOriginal.Text = Descargo.NumeroPatenteOriginal + " " + Descargo.NumeroPedimentoOriginal + " " + Descargo.NumeroAduanaOriginal;
                lblCantidadDescargada.Text = Descargo.CantidadDescargada + " " + Descargo.NombreUnidadMedidaOriginal;
                PrepedimentoDescargoBLL descBLL = new PrepedimentoDescargoBLL(getLoginInfo());
                // Quantity already assigned to this discharge. Null leaves the label empty, which
                // the validator reads as 0.
                decimal? CantidadSeleccionada = descBLL.ComputeSelectedQuantityByDescago(Descargo.IdPrepedimentoDescargo);
                lblCantidadSeleccionada.Text = CantidadSeleccionada.HasValue ? CantidadSeleccionada.ToString() + " " + Descargo.NombreUnidadMedidaOriginal : "";
                lblFraccionOriginal.Text = Descargo.NumeroFraccionOriginal;

                // Once the assigned amount reaches the discharged amount, apply is disabled.
                // Example: 100 discharged and 100 assigned shows CantidadCubierta.
                if (CantidadSeleccionada.HasValue && CantidadSeleccionada >= Descargo.CantidadDescargada)
                {
                    btnApply.Enabled = false;
                    lblError.Text = Resources.SupplyTrack.CantidadCubierta;
                    lblError.Visible = true;
                }
            }
            else
            {
                lblError.Text = Resources.SupplyTrack.ErrorDescargo;
                lblError.Visible = true;
            }

        }

        /// <summary>
        /// Binds the grid with getDetails and then fills the three lists in each row. It shows the
        /// apply controls only when rows exist; otherwise it hides them and shows
        /// SinDetallesDisponibles.
        /// </summary>
        private void Verify_Details_Load()
        {
            var DetallePedimento = getDetails();

            if (DetallePedimento != null)
            {
                tblDetalles.DataSource = DetallePedimento;
                tblDetalles.DataBind();
            }

            if (DetallePedimento.Count > 0)
            {
                // One catalog table is fetched once and bound to every row's lists, so there is no
                // query per row. Session culture must be present.
                DataTable dtCatalogos = clsPrepedimento.ConsultarUnidadesMedida(SupplyTrack.Tools.ApplicationSettings.ConnectionString, this.IdTransactionCountry, "A", Session["culture"].ToString());

                // Grid row i is paired with list element i through ElementAt, which holds while
                // the grid shows the list in order from its first element. Assigning a
                // SelectedValue that is not among a non-empty list's items throws
                // ArgumentOutOfRangeException.
                for (int i = 0; i < tblDetalles.Items.Count; i++)
                {
                    DropDownList cmbUMCPredimento = (DropDownList)tblDetalles.Items[i].Cells[7].FindControl("cmbUMCPredimento");
                    cmbUMCPredimento.DataSource = dtCatalogos;
                    cmbUMCPredimento.DataBind();
                    cmbUMCPredimento.SelectedValue = DetallePedimento.ElementAt(i).IdUMC.ToString();

                    DropDownList cmbUMTPredimento = (DropDownList)tblDetalles.Items[i].Cells[9].FindControl("cmbUMTPredimento");
                    cmbUMTPredimento.DataSource = dtCatalogos;
                    cmbUMTPredimento.DataBind();
                    cmbUMTPredimento.SelectedValue = DetallePedimento.ElementAt(i).IdUMT.ToString();

                    DropDownList cmbPaises = (DropDownList)tblDetalles.Items[i].Cells[10].FindControl("cmbPaises");
                    cmbPaises.DataSource = dtCatalogos;
                    cmbPaises.DataBind();
                    cmbPaises.SelectedValue = DetallePedimento.ElementAt(i).IdPaisOrigenDestino.ToString();
                }

                btnApply.Visible = true;
                tblDescargosInfo.Visible = true;
                chkFiltrarFraccionOriginal.Visible = true;
                lblDetalles.Visible = true;
            }
            else
            {
                tblDescargosInfo.Visible = false;
                btnApply.Visible = false;
                lblDetalles.Visible = false;
                lblError.Text = Resources.SupplyTrack.SinDetallesDisponibles;
                lblError.Visible = true;
            }
        }

        /// <summary>
        /// For each checked row, converts the UMC quantity with ConvertQuantity, using the
        /// discharge unit, the row's UMC unit and the part id, and adds it to the quantity already
        /// assigned. The outcome is left only in lblError.Text, which is empty when the last
        /// converted row kept the total within the discharged amount.
        /// </summary>
        private void Valida_Verify_and_Quantity(string _Errors)
        {
            /*Obtenemos los datos que nos biene en la cadena*/
            string CantidadDescargada = lblCantidadDescargada.Text;
            // The discharged amount is the first space-separated token of the label
            // obtenerDescargo filled. It is parsed under the culture Cultura set, the same culture
            // used to write it.
            decimal CantidadDescarga = decimal.Parse(CantidadDescargada.Split(' ')[0]);
            bool resultado = true;

            /*Checamos la Cantidad Total de las porciones seleccionadas*/

            decimal CantidadTotal = lblCantidadSeleccionada.Text.Equals(string.Empty) ? 0 : decimal.Parse(lblCantidadSeleccionada.Text.Split(' ')[0]);

            for (int i = 0; i < tblDetalles.Items.Count; i++)
            {
                ConversionesUnidadesMedidaBLL convBLL = new ConversionesUnidadesMedidaBLL(getLoginInfo());
                CheckBox chkSelect = (CheckBox)tblDetalles.Items[i].Cells[12].FindControl("chkSelect");

                if (chkSelect.Checked)
                {
                    //Valida sólo si se encuetra seleccionado
                    DropDownList cmbUMCPredimento = (DropDownList)tblDetalles.Items[i].Cells[7].FindControl("cmbUMCPredimento");
                    if (cmbUMCPredimento.SelectedValue == "-1") _Errors = Resources.SupplyTrack.NoItemsSelected + "; " + Resources.SupplyTrack.CMUQuantity;

                    DropDownList cmbUMTPredimento = (DropDownList)tblDetalles.Items[i].Cells[9].FindControl("cmbUMTPredimento");
                    if (cmbUMTPredimento.SelectedValue == "-1") _Errors = Resources.SupplyTrack.NoItemsSelected + "; " + Resources.SupplyTrack.TUMQuantity;

                    DropDownList cmbPaises = (DropDownList)tblDetalles.Items[i].Cells[10].FindControl("cmbPaises");
                    if (cmbPaises.SelectedValue == "-1") _Errors = Resources.SupplyTrack.NoItemsSelected + "; " + Resources.SupplyTrack.OriginCountry;


                    TextBox txtCantidadUMC = (TextBox)tblDetalles.Items[i].Cells[6].FindControl("txtCantidadUMC");
                    DropDownList cmbUMCPredimento_ = (DropDownList)tblDetalles.Items[i].Cells[7].FindControl("cmbUMCPredimento");
                    // idParte in cell 14 lets the conversion use part-specific factors.
                    int idParte = int.Parse(((HiddenField)tblDetalles.Items[i].Cells[14].FindControl("idParte")).Value);

                    // After the first failed conversion, resultado turns false and later rows are
                    // no longer converted, so NoConversion stays as the final text.
                    if (resultado)
                    {

                        decimal cantidadUMC = decimal.Parse(txtCantidadUMC.Text);

                        decimal? cantUMD = convBLL.ConvertQuantity(int.Parse(idUnidadMedida_Descargo.Value), int.Parse(cmbUMCPredimento_.SelectedValue), idParte, cantidadUMC);
                        // A null result means no conversion exists between the two units for this
                        // part.
                        if (cantUMD.HasValue)
                        {
                            // The total only grows, so once it passes the discharged amount every
                            // later row also does. Example: discharged 100, assigned 60, rows
                            // converting to 30 and 20; the first gives 90 and clears the text, the
                            // second gives 110 and sets CantidadMaxima.
                            CantidadTotal = CantidadTotal + cantUMD.Value;
                            if (CantidadTotal > CantidadDescarga)
                            {
                                lblError.Visible = true;
                                lblError.Text = Resources.SupplyTrack.CantidadMaxima;
                            }
                            else
                            {
                                //seguimos
                                lblError.Text = "";
                            }
                        }
                        else
                        {
                            resultado = false;
                            lblError.Visible = true;
                            lblError.Text = Resources.SupplyTrack.NoConversion;
                        }
                    }
                }
            }
        }
        #endregion

        #region Culture
        /// <summary>
        /// Sets the formatting culture and the resource culture from Session culture. "en" becomes
        /// en-US for formatting and other values are used as given, while the UI culture takes the
        /// raw value for resource lookup.
        /// </summary>
        private void Cultura()
        {
            //Se valida la cultura para saber el archivo de recursos de idioma que se utilizará
            if (Session["culture"].ToString() == "en")
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Session["culture"].ToString() + "-US");
            else
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Session["culture"].ToString());

            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"].ToString());
            LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Operating country of the session entity, cached in view state on first read. The entity
        /// query still runs on each read, and the setter overrides the cached value. Requires
        /// Session IdEntidad and, before the cache is filled, at least one entity row.
        /// </summary>
        protected int IdTransactionCountry
        {
            get
            {
                DataTable dtEntidad = clsEntidad.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Session["IdEntidad"].ToString()), Session["culture"].ToString()).Tables[0];
                if (this.ViewState["IdPaisOperacion"] == null) this.ViewState.Add("IdPaisOperacion", dtEntidad.Rows[0]["IdPais"].ToString());
                int IdPaisOperacion = int.Parse((this.ViewState["IdPaisOperacion"] ?? "-1").ToString());
                return IdPaisOperacion;
            }
            set
            {
                this.ViewState["IdPaisOperacion"] = value;
            }
        }

        #endregion culture

        #region Catalogos

        /// <summary>
        /// Measurement-unit catalog with a -1 entry inserted at the top; -1 is the value the
        /// validator treats as no selection.
        /// </summary>
        public DataTable ConsultarUnidadesMedida()
        {
            DataTable dsCatalogos = clsPrepedimento.ConsultarUnidadesMedida(SupplyTrack.Tools.ApplicationSettings.ConnectionString, this.IdTransactionCountry, "A", getLoginInfo().Culture);

            DataRow drFirst = dsCatalogos.NewRow();
            drFirst["IdCatalogo"] = "-1";
            drFirst["Nombre"] = Resources.SupplyTrack.AllItemsCmb;

            //Se inserta un registro con la opción "Todos"
            dsCatalogos.Rows.InsertAt(drFirst, 0);

            return dsCatalogos;
        }

        /// <summary>
        /// Catalog 16 for the session company, with a -1 entry appended at the end and shown
        /// through StringVar1; apply leaves IdSector unset for -1.
        /// </summary>
        public DataTable ConsultarSectores()
        {
            DataTable dsCatalogos = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarCatalogoXEntidad(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), 16, Session["culture"].ToString()).Tables[0];
            System.Data.DataRow rFac = dsCatalogos.NewRow();
            rFac["IdCatalogo"] = "-1";
            rFac["StringVar1"] = Resources.SupplyTrack.AllItemsCmb;
            dsCatalogos.Rows.Add(rFac);
            return dsCatalogos;
        }

        /// <summary>
        /// Catalog 1 with a -1 entry appended. Sorting DefaultView by StringVar2 places that entry
        /// by its text when the table is bound, because binding a DataTable goes through its
        /// DefaultView.
        /// </summary>
        public DataTable ConsultarPaises()
        {
            string culture = Session["culture"].ToString();
            DataTable dsCatalogos = clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.MinValue, 1, true, culture).Tables[0];

            DataRow rFac = dsCatalogos.NewRow();
            rFac["IdCatalogo"] = "-1";
            rFac["StringVar2"] = Resources.SupplyTrack.AllItemsCmb;
            dsCatalogos.Rows.Add(rFac);
            dsCatalogos.DefaultView.Sort = "StringVar2";

            return dsCatalogos;
        }

        #endregion

        #region Metodos Privados

        /// <summary>
        /// Cierra la ventana Actual
        /// </summary>
        private void CerrarVentana()
        {
            // The script runs in the browser once this response loads; callers register the opener
            // postback before calling this.
            string script = "javascript:window.close();";
            ScriptManager.RegisterStartupScript(this, this.GetType(), "WindowsClose", script, true);
        }

        /// <summary>
        /// Muestra cual es la Cantidad disponible actualmente 
        /// </summary>
        private double CantidadDisponible(int IdPrepedimentoDescargo)
        {
            double CantidadDisponible = 0;

            // Clears any text the validator left, so each later branch in btnApply_Click starts
            // from an empty label and writes its own message.
            lblError.Visible = false;
            lblError.Text = string.Empty;

            DetallePedimentoBLL detBLL = new DetallePedimentoBLL(getLoginInfo());
            // Availability is computed by the BLL for the discharge id; btnApply_Click compares it
            // with the unconverted sum of checked UMC quantities.
            CantidadDisponible = detBLL.SelectCantidadDisponible(IdPrepedimentoDescargo);

            return CantidadDisponible;
        }

        #endregion
    }
}
