/*
 * Manages the equipment (packing list) and invoice-linking section of the transport document page.
 * It reads the form fields, saves one equipment through clsDocumentoTransporte.AplicarPackingList,
 * and then rebinds the equipment, packing-list and surcharge grids. Hidden fields such as
 * txtIdDocumento, txtIdPackingList, txtIdRuta and txtPrimer carry state between postbacks. Several
 * methods run int.Parse on them, so they must hold numbers before those methods are called.
 * Invoice linking goes from LigarFactura to ConsultarFacturas, which fills and filters
 * cmbFacturas, and then to SeleccionarFactura, which either shows the invoice lines to link by
 * hand or loads the whole invoice through AddFullPrePackingListInvoice. ConsultarPackingList
 * recomputes RelatedToCargoRelease, and that flag decides whether the invoice row trFacturas is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using MELTEMEX.AppServices;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using System.Collections;
using MELTEMEX.SupplyTrack;
using MELTEMEX.SupplyTrack.Clases;
using System.Text;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Integrations;
using System.Xml.Linq;
using Brimelor.Logic.Tools;
using SupplyTrack.Tools;
using System.Web;

namespace SupplyTrack.Formas
{
    public partial class DocumentoTransporte : SupplyTrackPage
    {

        /// <summary>
        /// Puts the equipment entry form back to a blank state. The add button is enabled again
        /// unless the BL is read-only, which undoes the disabling done by AplicarEquipo after a
        /// save.
        /// </summary>
        private void LimpiarCamposPacking()
        {
            txtImporteDeclaradoEquipo.Text = "";
            txtImporteDeclaradoUSDEquipo.Text = "";
            txtTotalImporteUSDEquipo.Text = "";
            txtNumeroEquipo.Text = "";
            lblDatosTabulador.InnerHtml = "";
            txtIdTabulador.Value = ""; //variable que contiene IdTabulador_B
            txtIdTabuladorNuevo.Value = "";
            btnAgregarEquipo.Enabled = !BLReadOnly;
            // Combos go back to their "-1" placeholder entry, so each of these lists is expected
            // to contain an item with that value.
            cmbEquipos.SelectedValue = "-1";
            LoadPaymentType(DefaultPaymentType);
            // The currency defaults to the one in cell 10 of the first equipment row, so a new
            // equipment starts with the currency already in use on the document. With no equipment
            // rows it falls back to the placeholder.
            if (grdEquipos.Items.Count > 0)
                BuscarEnCombo(cmbMonedas, grdEquipos.Items[0].Cells[10].Text);
            else
                BuscarEnCombo(cmbMonedas, "-1");
            txtNumeroSerie.Text = "";
            txtEntidadFederativa.Text = "";
            txtBultos.Text = "";
            cmbTiposCarga.SelectedValue = "-1";
            cmbTiposServicios.SelectedValue = "-1";
            lblMensajesFactura.Text = string.Empty;
            grdDetalleFactura.Visible = false;
        }

        /// <summary>
        /// Shows the table rows that hold the equipment entry controls. It does not clear their
        /// values, so anything left from an earlier entry stays visible.
        /// </summary>
        private void VisualizarCamposPacking()
        {
            trImportes.Visible = true;

            trEquipos.Visible = true;
            trTotal.Visible = true;
            trEquipos0.Visible = true;
            trTiposCarga.Visible = true;
            trTiposCarga2.Visible = true;
            btnAgregarEquipo.Enabled = !BLReadOnly;

        }

        /// <summary>
        /// Saves the equipment being edited, writes the returned packing-list id back to the page,
        /// and then refreshes every part of the page that depends on it: the equipment grid, the
        /// invoice rows, merchandise from a cargo release, the packing-list grid and the route
        /// authorization flag.
        /// </summary>
        private void AplicarEquipo(bool nuevoTabulador)
        {
            // int.MinValue and float.MinValue mark "not entered" and are passed to
            // AplicarPackingList unchanged. For example, an empty txtIdPackingList sends
            // int.MinValue in the id slot. Weight is sent as 0 on this path.
            int idPackingList = int.MinValue;
            int idDocumento = int.Parse(this.txtIdDocumento.Value);
            int IdTabulador = -1;
            float ImporteDeclarado = float.MinValue;
            float ImporteDeclaradoUSD = float.MinValue;
            float TotalImporte = float.MinValue;
            float TotalImporteUSD = float.MinValue;
            float peso = 0;
            int TipoCambio = int.MinValue;
            // Each optional field is parsed only when it is not blank. Non-numeric text throws
            // FormatException. float.Parse uses the current culture, so "1,5" and "1.5" are read
            // differently depending on the session.
            if (txtIdTabulador.Value.Trim() != string.Empty)
                IdTabulador = int.Parse(txtIdTabulador.Value.Trim());
            if (txtIdPackingList.Value.Trim() != string.Empty)
                idPackingList = int.Parse(txtIdPackingList.Value.Trim());
            if (txtImporteDeclaradoEquipo.Text.Trim() != string.Empty)
                ImporteDeclarado = float.Parse(txtImporteDeclaradoEquipo.Text.Trim());
            if (txtImporteDeclaradoUSDEquipo.Text.Trim() != string.Empty)
                ImporteDeclaradoUSD = float.Parse(txtImporteDeclaradoUSDEquipo.Text.Trim());
            if (txtTotalImporteEquipo.Text.Trim() != string.Empty)
                TotalImporte = float.Parse(txtTotalImporteEquipo.Text.Trim());
            if (txtTotalImporteUSDEquipo.Text.Trim() != string.Empty)
                TotalImporteUSD = float.Parse(txtTotalImporteUSDEquipo.Text.Trim());
            // The value passed in the TipoCambio slot of AplicarPackingList comes from txtBultos
            // and is parsed as an integer.
            if (txtBultos.Text.Trim() != "")
                TipoCambio = int.Parse(txtBultos.Text.Trim());

            // The id returned by the save is stored in txtIdPackingList, so the cargo-release
            // merchandise step below and later invoice linking work against this packing list. The
            // combo values go through int.Parse, so a placeholder is sent as -1.
            txtIdPackingList.Value = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.AplicarPackingList(ApplicationSettings.ConnectionString, idPackingList,
                idDocumento, int.Parse(cmbEquipos.SelectedValue),
                ImporteDeclarado, ImporteDeclaradoUSD, TotalImporte, TotalImporteUSD,
                int.Parse(ddlBLCurrency.SelectedValue), txtNumeroEquipo.Text.Trim(),
                IdTabulador, cmbTipoPago.SelectedValue, txtNumeroSerie.Text.Trim(), txtEntidadFederativa.Text.Trim(),
                TipoCambio,
                peso, //Peso
                int.Parse(cmbTiposCarga.SelectedValue), int.Parse(cmbTiposServicios.SelectedValue)).ToString();
            // After rebinding, the add button stays disabled until LimpiarCamposPacking enables it
            // again, which prevents a second save of the same entry.
            ConsultarEquipos(idDocumento);
            btnAgregarEquipo.Enabled = false;
            btnTabulador.Visible = true;
            // The invoice row is shown only when the page is not tied to a cargo release and an
            // equipment row is selected in grdEquipos.
            trFacturas.Visible = !RelatedToCargoRelease && grdEquipos.SelectedIndex >= 0;
            if (txtIdRuta.Value.Trim() != string.Empty && txtIdRuta.Value != "0")
                trFacturas.Visible = !RelatedToCargoRelease && grdEquipos.SelectedIndex >= 0;
            trGridFacturas.Visible = true;
            // When the page was opened from an invoice, through the query string or the session,
            // that invoice is preselected for linking.
            if (Request.QueryString["IdFactura"] != null || Session["IdFactura"] != null)
                FacturaXDefault();


            // On a cargo-release page this opens the not-shipped-merchandise popup once, and
            // setting txtPrimer to "1" stops it from reopening on later saves. ConsultarEquipos,
            // called above, also sets txtPrimer to "1" whenever the equipment grid has rows.
            if (Request.QueryString["IdCargoRelease"] != null && txtPrimer.Value == "0")
            {
                ScriptManager.RegisterStartupScript(FindControl("udpEquipments") as UpdatePanel, GetType(), "me", "javascript: var w =window.open('../Web/Forms/Pop_SearchNotShippedMerchandise.aspx?idDocumentoTransporte=" + txtIdDocumento.Value +
                    "&IdCargorelease=" + Request.QueryString["IdCargoRelease"].ToString() + "&IdPackingList=" + txtIdPackingList.Value + "'  ,null,'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
                txtPrimer.Value = "1";
            }

            // For cargo-release pages, received merchandise not yet shipped for this document is
            // attached to the saved packing list right away, and the packing-list detail grid is
            // refreshed. An empty package list is passed along with the details.
            if (Request.QueryString["IdCargoRelease"] != null)
            {

                IList<ReceptionDetail> listdetails = new List<ReceptionDetail>();
                IList<BLPackage> listPackages = new List<BLPackage>();
                CargoReleaseBLL bLrelease = new CargoReleaseBLL(getLoginInfo());
                ReceptionDetailFinder finder = new ReceptionDetailFinder();

                finder.IdCargoRelease = int.Parse(Request.QueryString["IdCargoRelease"].ToString());
                listdetails = bLrelease.SelectNotShippedMerchandise(idDocumento, finder);
                if (listdetails.Count > 0)
                {
                    DocumentoTransporteBLL bl = new DocumentoTransporteBLL(new LoginInfo());
                    bl.AddMerchandise(int.Parse(txtIdPackingList.Value), listdetails, listPackages);
                    this.ConsultarGrid_DetallePackingList();
                }
            }

            this.ConsultarPackingList();

            bool BankPayment = clsDocumentoTransporte.IsPackingListTipoPago(ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value), "C");

            // With route authorization enabled, saving equipment sets the document's
            // route-accepted flag to false and shows the status button, so the route has to be
            // accepted again. Otherwise the flag is set to true directly and the button is hidden.
            if (EnableLogisticRouteAuthorizathion)
            {
                btnStatusRuta.Visible = true;
                MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ActualizarDocumentoTransporteRutaAceptada(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value), false);
                lblStatusRuta.Text = string.Empty;
            }
            else
            {
                btnStatusRuta.Visible = false;
                MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ActualizarDocumentoTransporteRutaAceptada(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value), true);
                lblStatusRuta.Text = string.Empty;
            }
        }

        /// <summary>
        /// Preselects the invoice the page was opened from. The query string takes priority over
        /// the session. When the query string has no IdFactura, Session["IdFactura"] must be set,
        /// or ToString throws NullReferenceException. AplicarEquipo calls this only when one of the
        /// two is present.
        /// </summary>
        private void FacturaXDefault()
        {
            string IdFactura = "-1";

            if (Request.QueryString["IdFactura"] != null)
                IdFactura = Request.QueryString["IdFactura"].ToString().Trim();
            else
                IdFactura = Session["IdFactura"].ToString().Trim();

            //Ubicaciones de Origen
            //----Consultando Ubicaciones de Origen----
            ActualizarComboUbicacionOrigen();
            // Exceptions from DesplegarUbicacionesXRuta are discarded so that missing route or
            // location data does not stop the invoice from being selected. Its own validation
            // messages are still set on custError.
            try
            {
                DesplegarUbicacionesXRuta();
            }
            catch { }
           
                // Opens the invoice rows and sets txtDesplegarPL to "1" for any real invoice id.
                if (IdFactura != "-1")
            {
                trFacturas.Visible = !RelatedToCargoRelease && grdEquipos.SelectedIndex >= 0;
                trGridFacturas.Visible = true;
                txtDesplegarPL.Value = "1";
            }

            //----Seleccionando factura y mostrando factura----
            BuscarEnCombo(cmbFacturas, IdFactura);
            SeleccionarFactura();
            btnRegresarAFactura.Visible = true;
            // Reads the invoice back to build the return link. A "Compra" value of "True" gives
            // type "C", anything else gives "V", and no row leaves the type empty. cmbFacturas
            // must hold a numeric selected value here.
            DataTable TipoFactura = clsFacturas.ConsultarFacturaXId(ApplicationSettings.ConnectionString, Int32.Parse(cmbFacturas.SelectedValue), Session["culture"].ToString()).Tables[0];
            string x = string.Empty;
            if (TipoFactura.Rows.Count > 0)
                x = TipoFactura.Rows[0]["Compra"].ToString().Equals("True") ? "C" : "V";
            // The return button sends the user back to Facturas.aspx with the same invoice id and
            // the type worked out above.
            btnRegresarAFactura.Attributes.Add("onclick", "javascript:location.href='Facturas.aspx?IdFactura=" + IdFactura + "&TipoFactura=" + x + "';");
        }

        /// <summary>
        /// Binds the document's packing lists, one row per equipment, to grdEquipos. The culture is
        /// cut to its first two letters, for example "es-MX" becomes "es", so Session["Culture"]
        /// must hold at least two characters.
        /// </summary>
        private void ConsultarEquipos(int IdDocumento)
        {
            DataTable tbl = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ConsultarPackingListXDocumentoQuoted(ApplicationSettings.ConnectionString,
                IdDocumento, Session["Culture"].ToString().Substring(0, 2)).Tables[0];
            grdEquipos.DataSource = tbl;
            grdEquipos.DataBind();
            if (tbl.Rows.Count > 0)
            {
                tblgrdEquipos.Visible = true;
                grdEquipos.Visible = true;
                btnEliminarEquipos.Visible = true;
                // Cell 10 of the first row holds the currency id, which keeps cmbMonedas in step
                // with the saved equipment. This depends on the grid's column order.
                BuscarEnCombo(cmbMonedas, grdEquipos.Items[0].Cells[10].Text.Trim());
                txtPrimer.Value = "1"; //Sirve para mandar mensaje de falta de mercancia
            }
            else
            {
                grdEquipos.Visible = false;
                tblgrdEquipos.Visible = false;
                btnEliminarEquipos.Visible = false;
            }
        }

        /// <summary>
        /// The summary labels are built only when the document has at least one shipper and one
        /// receiver. The second label also needs txtPreembarcadoPor to be filled in; otherwise both
        /// labels are cleared.
        /// </summary>
        private void InicializarPestañas()
        {
            if (grdEmbarcadores.Items.Count > 0 && grdReceptores.Items.Count > 0)
            {
                EtiquetaDGE();

                if (txtPreembarcadoPor.Text != string.Empty)
                    EtiqueteDI();
                else
                    lblDI.Text = string.Empty;
            }
            else
            {
                lblDGE.Text = string.Empty;
                lblDI.Text = string.Empty;
            }
        }

        /// <summary>
        /// Builds an HTML summary table in lblDGE by joining strings: transport and operation type,
        /// shipper and receiver names, dates, and master BL status. Validation exceptions are shown
        /// through custError, and any other exception propagates to the caller.
        /// </summary>
        private void EtiquetaDGE()
        {
            try
            {
                DocumentoTransporteBLL bl = new DocumentoTransporteBLL(new LoginInfo());
                DocumentoTransporteFinder find = new DocumentoTransporteFinder();
                IList<SupplyTrack.Objects.DocumentoTransporte> tblBLM = new List<SupplyTrack.Objects.DocumentoTransporte>();
                SupplyTrack.Objects.DocumentoTransporte doc = new SupplyTrack.Objects.DocumentoTransporte();

                this.lblDGE.Text = "<table border='0' width='100%' id='table1' cellspacing='1'><tr><td width=15% >" + LocRM.GetString("Transporte") + ":</td><td width=35% ><b>" +
                    lblTipoDocumento.InnerText + "</b></td><td width=15% >" +
                    LocRM.GetString("TipoOperacion") + ":</td><td width=35% colspan=2><b>" +
                    lblTipoOperacion.Text +
                    "</b></td></tr><tr valign=top><td >" +
                    LocRM.GetString("Embarcador(es)") + ":</td><td ><b>";
                DataGridItem j;
                for (
                    int i = 0;
                    i < grdEmbarcadores.Items.Count;
                    i++)
                {
                    // Cell 2 of each shipper and receiver row is the display name, added as
                    // rendered and followed by a line break.
                    j = grdEmbarcadores.Items[i];
                    this.lblDGE.Text += j.Cells[2].Text + "<br>";
                }
                this.lblDGE.Text += "</b></td><td>" + LocRM.GetString("Receptor(es)") + ":</td><td><b>";
                for (int i = 0; i < grdReceptores.Items.Count; i++)
                {
                    j = grdReceptores.Items[i];
                    this.lblDGE.Text += j.Cells[2].Text + "<br>";
                }

                string sETA;
                // An unset ETA, which is DateTime.MinValue shown in that text form, prints as a
                // blank instead of a year-one date. The shipment date is always formatted.
                if (tzETA.CompanyDateTime.ToString().Equals("1/1/0001 12:00:00 AM"))
                    sETA = " ";
                else
                    sETA = tzETA.CompanyDateTime.ToString(Resources.SupplyTrack.DateTimeFormat);

                this.lblDGE.Text += "</b></td></tr><tr><td colspan=4>" + LocRM.GetString("FechaSalida") + ":<b>&nbsp;&nbsp;&nbsp;&nbsp;" + tzShipmentDate.CompanyDateTime.ToString(Resources.SupplyTrack.DateTimeFormat) +
                    "</b>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" +
                    LocRM.GetString("ETA") + ":&nbsp;&nbsp;&nbsp;&nbsp;<b>" + sETA +
                    "</b>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" +
                    LocRM.GetString("RTA") + ":&nbsp;&nbsp;&nbsp;&nbsp;<b>" + txtFechaRTA.Value + "</b></td></tr>";

                //Verificando si es complemento y si es MasterBL
                if (Request.QueryString["IdDocumentoTransporte"] != null)
                {
                    // The master BL part appears only when the document id comes from the query
                    // string. A null StrBLMaster means this document is not a master, and the
                    // masters linked to it are then listed.
                    find.IdDocumentoTransporte = int.Parse(Request.QueryString["IdDocumentoTransporte"].ToString());
                    doc = bl.SelectStrBLMaster(find);
                    this.lblDGE.Text += "<tr><td>" + LocRM.GetString("IsBLMaster") + ": ";

                    if (doc.StrBLMaster == null)
                    {
                        this.lblDGE.Text += LocRM.GetString("No") + "</tr></td>";
                        tblBLM = bl.SelectBLMasterXBLHouse(find);
                        if (tblBLM.Count > 0)
                        {
                            this.lblDGE.Text += "<tr><td>" + LocRM.GetString("AssociatedMasterBL") + ":";
                            foreach (SupplyTrack.Objects.DocumentoTransporte item in tblBLM)
                            {
                                this.lblDGE.Text += item.StrBLMaster + ",";
                            }
                            // Removes the trailing comma left by the loop, so "M1,M2," becomes
                            // "M1,M2".
                            lblDGE.Text = lblDGE.Text.Remove(lblDGE.Text.Length - 1);
                            this.lblDGE.Text += "</td></tr>";
                        }
                        else
                        {
                            this.lblDGE.Text += "<tr><td>" + LocRM.GetString("NoAssociatedMasterBLs") + "</td></tr>";
                        }
                    }
                    else
                    {
                        this.lblDGE.Text += LocRM.GetString("Si") + "</tr></td>";
                    }
                }

                this.lblDGE.Text += "</table>";
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Fills cmbFacturas with invoices that can be linked for these shippers, receivers and
        /// operation type. It then removes every invoice that already has a line packed on an
        /// existing transport document.
        /// </summary>
        private void ConsultarFacturas()
        {
            DataSet tblFactura;
            DataTable tbl3;
            string embarcadores = string.Empty;
            string receptores = string.Empty;

            foreach (DataGridItem item in grdEmbarcadores.Items)
            {
                // Cell 10 holds the party id, and the ids are sent as a comma list with a trailing
                // comma, for example "12,15,".
                embarcadores = embarcadores + item.Cells[10].Text + ",";
            }

            foreach (DataGridItem item in grdReceptores.Items)
            {
                receptores = receptores + item.Cells[10].Text + ",";
            }

            tblFactura = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ConsultarFacturasXLigar(ApplicationSettings.ConnectionString, embarcadores,
                receptores, int.Parse(txtIdTipoOperacion.Value.Trim()));

            // The selection is cleared before refilling so that an old selected value does not
            // carry over to the new list.
            cmbFacturas.SelectedIndex = -1;
            if (tblFactura.Tables.Count > 0)
            {
                tbl3 = tblFactura.Tables[0];
                LlenarCombo(cmbFacturas, tbl3, "NumeroFactura", "IdFactura", true);
            }

            DocumentoTransporteBLL bll = new DocumentoTransporteBLL(getLoginInfo());
            PackingListBLL bllpl = new PackingListBLL(getLoginInfo());
            DetallePackingListBLL bldpl = new DetallePackingListBLL(getLoginInfo());
            FacturaDetalleBLL blfd = new FacturaDetalleBLL(getLoginInfo());
            FacturaBLL blf = new FacturaBLL(getLoginInfo());
            // The loop runs backwards so that RemoveAt(i) does not shift items not yet visited.
            // Items whose value is not an integer, and invoices the lookup returns as null, stay
            // in the list.
            for (int i = cmbFacturas.Items.Count - 1; i >= 0; i--)
            {
                int idInvoice = 0;
                bool IsToErase = false;
                if (int.TryParse(cmbFacturas.Items[i].Value, out idInvoice))
                {
                    var invoice = blf.SelectfacturaById(idInvoice);

                    if (invoice == null)
                        continue;

                    FacturaDetalle fi = new FacturaDetalle();
                    fi.IdFactura = invoice.IdFactura;
                    var idetallesfactura = blfd.SelectIdInvoiceDetailbyInvoice(fi);

                    // Checks each invoice line's packing-list rows. Once any packing list points
                    // to a BL that resolves to a document, the invoice is marked for removal, and
                    // the break statements exit both loops early.
                    foreach (var id in idetallesfactura)
                    {
                        DetallePackingListFinder finder = new DetallePackingListFinder();
                        finder.IdDetalleFactura = id.IdDetalleFactura;
                        
                        var listdpl = bldpl.Select(finder);
                        //si no hay packing list en la partida ni par en el documento no se dicimina
                        foreach (var DPL in listdpl)
                        {
                            var PL = bllpl.Select(DPL.IdPackingList);

                            if (PL == null)
                                continue;

                            if (bll.Select(PL.IdBL) != null)
                                IsToErase = true;                            

                            if (IsToErase)
                                break;
                        }

                        if (IsToErase)
                            break;
                    }

                    if (IsToErase)
                        cmbFacturas.Items.RemoveAt(i);
                }
            }

            // When the page was created from an invoice, the combo is hidden after it is filled.
            if (createFromInvoice)
            {
                cmbFacturas.Visible = false;
            }
        }

        /// <summary>
        /// Opens the invoice-linking rows and loads the invoice list. It needs a route on the
        /// document; if txtIdRuta is empty or "0", it shows an error and stops.
        /// </summary>
        private void LigarFactura()
        {
            try
            {
                if (txtIdRuta.Value.Trim() == string.Empty || txtIdRuta.Value == "0")
                {
                    custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + LocRM.GetString("ErrorAgregarFacturasPL");
                    custError.IsValid = false;
                    return;
                }
                trFacturas.Visible = !RelatedToCargoRelease && grdEquipos.SelectedIndex >= 0;
                trGridFacturas.Visible = true;


                lnkLigarFactura.Text = LocRM.GetString("Facturas");

                ConsultarFacturas();
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Reacts to the invoice chosen in cmbFacturas. The placeholder "-1" hides every linking
        /// control. An invoice with no pre-packing lists shows its lines waiting to ship so they
        /// can be linked to the current equipment. An invoice with pre-packing lists is loaded
        /// whole.
        /// </summary>
        private void SeleccionarFactura()
        {
            if (cmbFacturas.SelectedValue == "-1")
            {
                lblMensajesFactura.Text = string.Empty;
                trGridFacturas.Visible = false;
                grdDetalleFactura.Visible = false;
                trLigarFactura.Visible = false;
                trLigarFactura0.Visible = false;
                trLigarFacturaDestinationData.Visible = false;
                btnLigarFactura.Enabled = false;

            }
            else
            {
                PrePackingListDAL help = new PrePackingListDAL();
                int PrePackingListInInvoice = help.NumberOfPrePackingListInInvoice(Int32.Parse(cmbFacturas.SelectedValue));

                if (PrePackingListInInvoice == 0)
                {
                    btnLigarFactura.Visible = true;
                    btnLigarFactura.Enabled = true;
                    trLigarFactura.Visible = true;
                    trLigarFactura0.Visible = true;
                    trLigarFacturaDestinationData.Visible = true;

                    DataSet tblDetalleFactura = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ConsultarDetalleFacturasParaPL(ApplicationSettings.ConnectionString,
                        Int32.Parse(cmbFacturas.SelectedValue));
                    DataTable tbl = tblDetalleFactura.Tables[0];
                    if (tbl.Rows.Count > 0)
                    {
                        // The message shows the invoice number and how many lines are pending,
                        // based on the rows returned.
                        lblMensajesFactura.Text = LocRM.GetString("LaFactura") + " " + cmbFacturas.SelectedItem.Text + " " + LocRM.GetString("tiene") + " " +
                            tbl.Rows.Count.ToString() + " " + LocRM.GetString("PartidasPorEmbarcar") + ":";
                        trGridFacturas.Visible = true;
                        grdDetalleFactura.Visible = true;
                        grdDetalleFactura.DataSource = tbl;
                        grdDetalleFactura.DataBind();
                    }
                    else
                    {
                        // With no pending lines there is nothing to link, so the link button is
                        // disabled and the grid is hidden.
                        lblMensajesFactura.Text = LocRM.GetString("FacturaSinDetalles");
                        grdDetalleFactura.Visible = false;
                        btnLigarFactura.Enabled = false;
                        trGridFacturas.Visible = false;
                    }
                    // The button text names the equipment number the lines will be linked to.
                    btnLigarFactura.Text = LocRM.GetString("LigarAEquipo") + ": " + txtNumeroEquipo.Text;
                }
                else
                {
                    AddFullPrePackingListInvoice();
                }
            }
        }

        /// <summary>
        /// Loads a whole invoice that already has pre-packing lists into the current packing list.
        /// txtIdPackingList must hold an integer, and nothing happens unless it is above 0, meaning
        /// an equipment has been saved.
        /// </summary>
        private void AddFullPrePackingListInvoice()
        {

            ////PACKING LIST
            int idPackingList = int.Parse(txtIdPackingList.Value);

            if (idPackingList > 0)
            {
                LoadInvoiceByPrePackingList(int.Parse(cmbFacturas.SelectedValue));

                // Refreshes the grids in this order: equipment, surcharges, packing list, then
                // invoice list. ConsultarFacturas runs after the load, so its filter can drop the
                // invoice that was just used.
                ConsultarEquipos(int.Parse(txtIdDocumento.Value));
                ConsultarCargosExtra();
                this.ConsultarPackingList();
                ConsultarFacturas();
                grdDetalleFactura.Visible = false;
                trGridFacturas.Visible = false;
                trLigarFactura0.Visible = false;
                trLigarFactura.Visible = false;
                trLigarFacturaDestinationData.Visible = false;
                lblMensajesFactura.Text = string.Empty;
                btnLigarFactura.Enabled = false;
                SetReceptionType();
                // Confirms the load with a browser alert. The resource text is placed inside a
                // single-quoted script string.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Package", "alert('" + Resources.SupplyTrack.AddFullPackingList + "');", true);
            }

        }

        /// <summary>
        /// Fills the delivery-location combo for invoice linking. It needs a route (txtIdRuta) and
        /// at least one final-location row; otherwise it hides the linking rows and sets the
        /// matching error on custError.
        /// </summary>
        private void DesplegarUbicacionesXRuta()
        {
            if (txtIdRuta.Value.Trim() == string.Empty || txtIdRuta.Value == "0")
            {
                trLigarFactura.Visible = false;
                trLigarFactura0.Visible = false;
                trLigarFacturaDestinationData.Visible = false;
                custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + LocRM.GetString("ErrorAgregarFacturasPL");
                custError.IsValid = false;
            }
            else
            {
                if (grdUbicacionFinal.Items.Count < 1)
                {
                    trLigarFactura.Visible = false;
                    trLigarFactura0.Visible = false;
                    trLigarFacturaDestinationData.Visible = false;
                    custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + LocRM.GetString("ErrorAgregarFacturasPL2");
                    custError.IsValid = false;
                }
                else
                {
                    string embarcadores = string.Empty;
                    foreach (DataGridItem item in grdEmbarcadores.Items)
                    {
                        embarcadores = embarcadores + item.Cells[10].Text + ",";
                    }
                    embarcadores = embarcadores + grdUbicacionFinal.Items[0].Cells[10].Text + ",";//CompanyRouter

                    //Se obtienen las ubicaciones que hay en los receptores
                    LoginInfo loginfo = getLoginInfo();
                    DocumentoTransporteBLL bl = new DocumentoTransporteBLL(loginfo);
                    IList<SupplyTrack.Objects.DocumentoTransporte> table = new List<SupplyTrack.Objects.DocumentoTransporte>();
                    DocumentoTransporteFinder find = new DocumentoTransporteFinder();
                    find.IdDocumentoTransporte = int.Parse(txtIdDocumento.Value);
                    // The delivery options are the receivers' locations for this document, copied
                    // into a two-column table for LlenarCombo.
                    table = bl.SelectUbicacionesXReceptores(find);

                    DataTable tbl = new DataTable();
                    tbl.Clear();
                    tbl.Columns.Add("IdUbicacion", typeof(int));
                    tbl.Columns.Add("Descripcion", typeof(string));
                    foreach (SupplyTrack.Objects.DocumentoTransporte item in table)
                    {
                        DataRow row = tbl.NewRow();
                        row["IdUbicacion"] = item.IdUbicacion.ToString();
                        row["Descripcion"] = item.FullDescription;

                        tbl.Rows.Add(row);
                    }
                    LlenarCombo(cmbUbicacionesEntrega, tbl, "Descripcion", "IdUbicacion", false);

                    bool found = false;
                    // Cell 11 of the first final-location row holds its location id, which is
                    // selected if it is already in the list. If not, it is added with cell 4 and
                    // cell 2 as the label, for example "Name (Code)".
                    if (cmbUbicacionesEntrega.Items.FindByValue(grdUbicacionFinal.Items[0].Cells[11].Text) != null)
                    {
                        found = true;
                        cmbUbicacionesEntrega.SelectedValue = grdUbicacionFinal.Items[0].Cells[11].Text;
                    }

                    if (!found)
                        AgregarItem(cmbUbicacionesEntrega, grdUbicacionFinal.Items[0].Cells[4].Text + " (" + grdUbicacionFinal.Items[0].Cells[2].Text + ")",
                          grdUbicacionFinal.Items[0].Cells[11].Text, true);

                    // Displays the details of the selected location. This needs a numeric selected
                    // value after the step above.
                    DesplegarDatosUbicacion(lblUbicacionEntrega, int.Parse(cmbUbicacionesEntrega.SelectedValue));
                }
            }
        }

        /// <summary>
        /// Binds the document's packing-list lines to grdPackingList and shows or hides the
        /// packing-list buttons depending on whether any lines exist. It also recomputes
        /// RelatedToCargoRelease and the controls that depend on it.
        /// </summary>
        private void ConsultarPackingList()
        {
            grdPackingList.Visible = true;
            tblgrdPackingList.Visible = true;
            int idDocumento = int.Parse(this.txtIdDocumento.Value);
            string NumEquipo;
            string DestinoMercancia;
            DataSet tblPackingList = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ConsultarPackingList(ApplicationSettings.ConnectionString,
                idDocumento, Session["culture"].ToString());

            DataTable tbl = tblPackingList.Tables[0];
            if (tbl.Rows.Count > 0)
            {
                NumEquipo = string.Empty;
                DestinoMercancia = string.Empty;
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    if (tbl.Rows[i]["NumeroEquipo"].ToString() != NumEquipo)
                        NumEquipo = tbl.Rows[i]["NumeroEquipo"].ToString();
                    else
                        tbl.Rows[i]["NumeroEquipo"] = string.Empty;

                    if (tbl.Rows[i]["EntregarEn"].ToString() != DestinoMercancia)
                        DestinoMercancia = tbl.Rows[i]["EntregarEn"].ToString();
                    else
                        tbl.Rows[i]["EntregarEn"] = string.Empty;
                    
                    btnEliminarPL.Visible = true;

                    NumEquipo = string.Empty;
                    DestinoMercancia = string.Empty;
                }
                grdPackingList.DataSource = tbl;
                grdPackingList.DataBind();
                lblMensajePackingList.Text = LocRM.GetString("DetailsEmbarkationInvoice");
                // The supplier of the first packing-list row is stored for later steps on the
                // page.
                txtIdProveedor.Value = tbl.Rows[0]["IdProveedor"].ToString();
            }
            else
            {
                grdPackingList.Visible = false;
                lblMercanciaRecibida.Visible = false;
                tblgrdPackingList.Visible = false;
                lblMensajePackingList.Text = LocRM.GetString("DocumentoSinPL");
                btnEmpaques.Visible = false;
                btnCloseSend.Visible = false;
                btnEliminarPL.Visible = false;
            }

            // The page counts as related to a cargo release if any packing-list row has
            // IdCargoRelease > 0, or if the query string carries an IdCargoRelease other than
            // "-1". For example, with no query value and every row at 0, the flag is false. This
            // Select needs the IdCargoRelease column even when the table is empty.
            RelatedToCargoRelease = tbl.Select("IdCargoRelease > 0").Length > 0 || (Request.QueryString["IdCargoRelease"] ?? "-1") != "-1";
            trFacturas.Visible = !RelatedToCargoRelease && grdEquipos.SelectedIndex >= 0;
            // The cargo-release link button shows when the page is already related to a release or
            // when there are no packing lists yet.
            btnLinkToCargoRelease.Visible = RelatedToCargoRelease || tbl.Rows.Count == 0;
            updateBtnException();
        }

        /// <summary>
        /// Returns the cargo-type list with a placeholder row inserted at index 0, value "-1" in
        /// column 0 and "(------)" in column 1, so the default entry matches the "-1" resets used
        /// elsewhere.
        /// </summary>
        public DataTable DesplegarTiposCargo()
        {
            DataTable dt = clsServiciosTransporte.ConsultarServicios(ApplicationSettings.ConnectionString, Int32.Parse(Session["IdCompania"].ToString()), true, Session["culture"].ToString().Substring(0, 2), 3, IdTransportType);
            DataRow drFila = dt.NewRow();
            drFila[0] = "-1";
            drFila[1] = "(------)";
            dt.Rows.InsertAt(drFila, 0);
            return dt;

        }

        /// <summary>
        /// Returns the currency catalog with the same "-1" placeholder at the top. The text goes in
        /// column 2 here, which is the display column of this catalog table.
        /// </summary>
        public DataTable DesplegarMonedas()
        {

            DataTable dtUnidadesMedida = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, 2, string.Empty, true, Session["culture"].ToString()).Tables[0];
            DataRow drFilaEmbarque1 = dtUnidadesMedida.NewRow();
            drFilaEmbarque1[0] = "-1";
            drFilaEmbarque1[2] = "(------)";
            dtUnidadesMedida.Rows.InsertAt(drFilaEmbarque1, 0);
            return dtUnidadesMedida;

        }

        /// <summary>
        /// Binds the document's surcharges to grdServices and hides the surcharge table when there
        /// are none. The "no surcharges" text appears only when the document id came from the query
        /// string.
        /// </summary>
        private void ConsultarCargosExtra()
        {
            LoginInfo loginfo = getLoginInfo();
            CargoExtraBLL bl = new CargoExtraBLL(loginfo);
            CargoExtra cargoextra = new CargoExtra();
            IList<CargoExtra> tbl = new List<CargoExtra>();

            cargoextra.IdDocumentoTransporte = int.Parse(txtIdDocumento.Value);
            cargoextra.Culture = loginfo.Culture;
            tbl = bl.SelectCargoExtraXDocumento(cargoextra);

            grdServices.DataSource = tbl;
            grdServices.DataBind();

            if (tbl.Count > 0)
            {
                grdServices.Visible = true;
                tblSurcharges.Visible = true;
            }
            else
            {
                grdServices.Visible = false;
                tblSurcharges.Visible = false;
                if (Request.QueryString["IdDocumentoTransporte"] != null)
                    lblCargosExtra.InnerText = LocRM.GetString("NoHayCargosExtra");
            }
        }

        /// <summary>
        /// Splits the surcharge totals into prepaid and collect, based on the payment type of the
        /// equipment each charge belongs to, and writes both in the document currency. An empty
        /// table returns early and leaves the label unchanged.
        /// </summary>
        private void CalcularTotalCargosExtra(DataTable tblCargos)
        {
            if (tblCargos.Rows.Count < 1) return;

            double TotalColecta = 0;
            double TotalPrepagado = 0;
            double TotalActual = 0;

            for (int i = 0; i < tblCargos.Rows.Count; i++)
            {
                TotalActual = double.Parse(tblCargos.Rows[i]["Total"].ToString());
                // Matches a charge to equipment by IdPackingList against cell 1, and cell 16 "P"
                // means prepaid. For example, 100 on a "P" equipment and 40 on any other gives
                // prepaid 100.00 and collect 40.00. A charge with no matching row is counted in
                // neither total.
                foreach (DataGridItem equipo in grdEquipos.Items)
                {
                    if (tblCargos.Rows[i]["IdPackingList"].ToString() == equipo.Cells[1].Text.Trim())
                    {
                        if (equipo.Cells[16].Text.Trim() == "P")
                            TotalPrepagado += TotalActual;
                        else
                            TotalColecta += TotalActual;
                    }
                }
            }

            lblCargosExtra.InnerHtml = "<b> " + LocRM.GetString("CargosExtra") + "</b> " + LocRM.GetString("PorCobrar") + ": <font color='#1F4F73'>" +
                TotalColecta.ToString("F2") + "</font> " + LocRM.GetString("Prepagado") + ": <font color='#1F4F73'>" + TotalPrepagado.ToString("F2") + " (" +
                ddlBLCurrency.SelectedItem.Text.Trim() + ")";
        }

    }
}
