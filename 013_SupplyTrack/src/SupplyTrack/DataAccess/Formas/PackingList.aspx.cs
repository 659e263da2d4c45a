/*
 * Saves a transport document from a web form: its header, its shippers and receivers, and the
 * equipment (packing list) rows under it, and lets the user pick invoices to link to an equipment
 * row. Aplicar collects the header fields, calls clsDocumentoTransporte.Aplicar and writes the
 * returned document id into the hidden txtIdDocumento field. The shipper, receiver and equipment
 * saves then parse that field, so Aplicar has to succeed before any of them runs. Adding equipment
 * goes from btnAgregarEquipo_Click through its validations to AplicarEquipo, which saves the row,
 * refreshes or edits grdEquipos, and recomputes the route status. Invoice linking goes through
 * LigarFactura, ConsultarFacturas and SeleccionarFactura, and each of them sets txtUbicacionPagina
 * to "F", while the equipment paths set it to "E".
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using MELTEMEX.SupplyTrack.Clases;

using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

#endregion


namespace SupplyTrack.Formas
{
    public partial class PackingList : SupplyTrackPage
    {
        /// <summary>
        /// Reads the header fields, saves them through clsDocumentoTransporte.Aplicar and then
        /// saves the shipper and receiver lists under the id that call returns; an empty
        /// txtIdDocumento is sent as int.MinValue in place of an id.
        /// </summary>
        private void Aplicar()
        {
            #region Documento de Transporte

            int iIdDocumento = int.MinValue;

            if (txtIdDocumento.Value.Trim() != string.Empty)
            {
                iIdDocumento = int.Parse(txtIdDocumento.Value.Trim());
            }

            int iIdRuta = -1;
            string sFechaPickupDate = string.Empty;
            string sFechaETA = string.Empty;

            if (txtFechaS.Value.Trim() != string.Empty)
            {
                DateTime FechaPickupDate;

                // Builds the pickup date from three text fields, parsed with the current culture;
                // for example an hour field of 9 and a minute field of 5 give the text " 9:5",
                // which parses to 09:05 and is written as the date followed by "09:05" in the
                // "yyyyMMdd HH:mm" form the save call takes.
                FechaPickupDate = System.Convert.ToDateTime(txtFechaS.Value.Trim() + " " + txtHoraS.Value.Trim() + ":" + txtMinutoS.Value.Trim());
                sFechaPickupDate = FechaPickupDate.ToString("yyyyMMdd HH:mm");
            }

            if (lblFechaETA.Text.Trim() != string.Empty)
            {
                DateTime FechaETA;

                // The ETA comes from the label text rather than an input field; an empty label
                // leaves sFechaETA as an empty string, and that empty string is what gets saved.
                FechaETA = System.Convert.ToDateTime(lblFechaETA.Text.Trim());
                sFechaETA = FechaETA.ToString("yyyyMMdd HH:mm");
            }

            int iIdEmpaquetador = -1;
            int iIdAlmacen = -1;
            if (grdUbicacionFinal.Items.Count > 0)
            {
                // The packer and warehouse ids are read from cells 10 and 11 of the first
                // final-location row only; with no rows both stay -1.
                iIdEmpaquetador = int.Parse(grdUbicacionFinal.Items[0].Cells[10].Text);
                iIdAlmacen = int.Parse(grdUbicacionFinal.Items[0].Cells[11].Text);
            }

            // An empty route field or "0" both count as no route, so iIdRuta stays -1 and no ETA
            // is calculated; otherwise the route's maximum time is fetched and handed to
            // CalcularFechaETA before the save.
            if (txtIdRuta.Value != string.Empty && txtIdRuta.Value != "0")
            {
                float fTiempoTotal = clsRutasLogisticas.ConsultarTiempoMaximoXRuta(ApplicationSettings.ConnectionString, int.Parse(txtIdRuta.Value), int.Parse(txtIdDocumento.Value));
                CalcularFechaETA(fTiempoTotal);
                iIdRuta = int.Parse(txtIdRuta.Value);
            }

            // The save returns the document id, which is stored back as text; a result of -1 is
            // treated as a duplicate document number just below.
            txtIdDocumento.Value = clsDocumentoTransporte.Aplicar(ApplicationSettings.ConnectionString,
                                                                  iIdDocumento, System.Convert.ToInt32(Request.QueryString["IdTipoTransporte"]), int.Parse(txtIdTipoOperacion.Value),
                                                                  iIdRuta,
                                                                  int.Parse(cmbProveedoresTransporte.SelectedValue),
                                                                  txtGuia1.Text.Trim(), txtGuia2.Text.Trim(), txtGuia3.Text.Trim(),
                                                                  sFechaPickupDate, sFechaETA, -1,
                                                                  float.Parse(txtTotalCollect.Text.Trim()),
                                                                  float.Parse(txtTotalPrepaid.Text.Trim()),
                                                                  txtPreembarcadoPor.Text.Trim(),
                                                                  txtLugarRecepcion.Text.Trim(),
                                                                  txtLugarEntrega.Text.Trim(),
                                                                  txtNotificar1.Text, txtNotificar2.Text,
                                                                  txtNumOriginal.Text.Trim(),
                                                                  cheActivo.Checked,
                                                                  iIdEmpaquetador, iIdAlmacen,
                                                                  txtDatosEmbarque.Text.Trim(),

                                                                  int.Parse(cmbPatentesExportacion.SelectedValue), int.Parse(cmbPatentesExportacion.SelectedValue),
                                                                  int.Parse(cmbAduanasExportacion.SelectedValue),

                                                                  cmbContactoEmisor.SelectedValue.Trim(),
                                                                  cmbContactoReceptor.SelectedValue.Trim(),
                                                                  int.Parse(Session["IdCompania"].ToString()),
                                                                  int.Parse(ddlBLCurrency.SelectedValue),
                                                                  Session["Login"].ToString(),
                                                                  string.Empty).ToString();

            // Verificacion de numero de documento duplicado
            if (txtIdDocumento.Value == "-1")
            {
                // Resetting the field to int.MinValue makes the next Aplicar parse it to the same
                // value an empty field gives, and throwing here skips the shipper and receiver
                // saves that follow.
                txtIdDocumento.Value = int.MinValue.ToString();
                throw new SupplyTrackValidationException(Resources.Errors.BLNumberExist);
            }

            #region Embarcadores XDocumento

            string sEmbarcadores = string.Empty;
            foreach (DataGridItem Embarcadores in grdEmbarcadores.Items)
            {
                // Each row adds "cell10-cell11,", so rows (5,7) and (8,2) give "5-7,8-2," with a
                // trailing comma; an empty grid sends an empty string.
                sEmbarcadores = sEmbarcadores + Embarcadores.Cells[10].Text + "-" + Embarcadores.Cells[11].Text + ",";
            }

            // Runs after the header save, because it needs the document id that the save wrote to
            // txtIdDocumento.
            clsDocumentoTransporte.AplicarEmbarcadoresXDocumentoTransporte(ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value), sEmbarcadores);

            #endregion

            #region Receptores XDocumento

            string sReceptores = string.Empty;
            foreach (DataGridItem Receptores in grdReceptores.Items)
            {
                // Built the same way as the shipper list: cell 10, a dash, cell 11 and a trailing
                // comma for each row.
                sReceptores = sReceptores + Receptores.Cells[10].Text + "-" + Receptores.Cells[11].Text + ",";
            }

            clsDocumentoTransporte.AplicarReceptoresXDocumentoTransporte(ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value), sReceptores);

            #endregion

            #endregion
        }

        /// <summary>
        /// Pads by length only: "7" becomes "07", "12" and "123" are returned unchanged, and an
        /// empty string becomes "0".
        /// </summary>
        private string AgregarCero(string Cadena)
        {
            if (Cadena.Length < 2)
            {
                return "0" + Cadena;
            }
            else
            {
                return Cadena;
            }
        }

        protected void btnNuevoEquipo_Click(object sender, EventArgs e)
        {
            NuevoEquipo();
        }

        /// <summary>
        /// Prepara la página para agregar un nuevo equipo
        /// </summary>
        private void NuevoEquipo()
        {
            trLigarFactura.Visible = false;
            trLigarFactura0.Visible = false;

            // Clearing the packing list id and deselecting the grid sends the next AplicarEquipo
            // down its insert path: iIdPackingList stays int.MinValue and the SelectedIndex < 0
            // branch rebinds the grid.
            txtIdPackingList.Value = string.Empty;
            grdEquipos.SelectedIndex = -1;

            VisualizarCamposPacking();
            LimpiarCamposPacking();

            btnTabulador.Visible = false;
            lnkLigarFactura.Visible = false;
            lnkLigarFactura.Text = LocRM.GetString("VerFacturas");
            trFacturas.Visible = false;

            btnAgregarEquipo.Text = LocRM.GetString("Agregar");

            valError2.Visible = true;

            // Resets the invoice combo to its "-1" entry, which SeleccionarFactura treats as no
            // invoice selected.
            BuscarEnCombo(cmbFacturas, "-1");

            btnEliminarEquipo.Visible = false;
            btnEliminarEquipo.Value = LocRM.GetString("EliminarEquipo");

            btnLigarFactura.Enabled = false;

            txtUbicacionPagina.Value = "E";

            // Re-enables the payment type that AplicarEquipo disables after each save, so a new
            // row can pick its own type.
            cmbTipoPago.Enabled = true;
        }

        /// <summary>
        /// Limpia los campos de Packing List
        /// </summary>
        private void LimpiarCamposPacking()
        {
            txtImporteDeclaradoEquipo.Text = "";
            txtImporteDeclaradoUSDEquipo.Text = "";

            txtTotalImporteUSDEquipo.Text = "";

            txtNumeroEquipo.Text = "";

            lblDatosTabulador.InnerHtml = "";
            txtIdTabulador.Value = "";
            txtIdTabuladorNuevo.Value = "";
            btnAgregarEquipo.Enabled = true;

            cmbEquipos.SelectedValue = "-1";
            cmbTipoPago.SelectedValue = "-1";

            // A new row takes the currency of the first existing equipment row (grid cell 10), or
            // "-1" when the grid is empty.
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
        /// Hace visible TODOS los campos del Packing List
        /// </summary>
        private void VisualizarCamposPacking()
        {
            trImportes.Visible = true;
            trEquipos.Visible = true;
            trTotal.Visible = true;
            trEquipos0.Visible = true;
            trTiposCarga.Visible = true;
            trTiposCarga2.Visible = true;

            btnAgregarEquipo.Enabled = true;
        }

        protected void btnAgregarEquipo_Click(object sender, EventArgs e)
        {
            try
            {
                // Page validators run first; if any fails, nothing below is checked or saved.
                if (!Page.IsValid)
                    return;

                valError2.Visible = true;

                #region Validaciones

                // Each check sets one message on custError and returns, so only the first missing
                // field is reported per click.
                if (cmbEquipos.SelectedValue == "-1")
                {
                    custError.ErrorMessage = LocRM.GetString("IndicarTipoEquipo");
                    custError.IsValid = false;
                    return;
                }

                if (cmbTipoPago.SelectedValue == "-1")
                {
                    custError.ErrorMessage = LocRM.GetString("IndicarTipoPago");
                    custError.IsValid = false;
                    return;
                }

                if (txtNumeroEquipo.Text == string.Empty)
                {
                    custError.ErrorMessage = LocRM.GetString("IndicaNumeroEquipo");
                    custError.IsValid = false;
                    return;
                }

                if (txtTotalImporteEquipo.Text.Trim() == string.Empty)
                {
                    custError.ErrorMessage = LocRM.GetString("IndicaImporteEquipo");
                    custError.IsValid = false;
                    return;
                }

                // The currency check looks at ddlBLCurrency, the document's currency, and only
                // applies when validaPerfilTipoPago() returns true.
                if (ddlBLCurrency.SelectedValue == "-1" && validaPerfilTipoPago())
                {
                    custError.ErrorMessage = LocRM.GetString("IndicaMoneda");
                    custError.IsValid = false;
                    return;
                }

                #endregion

                // The row is saved before CalcularTotales runs, and the delete button is shown
                // only after a save that did not throw.
                AplicarEquipo(false);
                CalcularTotales();
                btnEliminarEquipo.Visible = true;

                txtUbicacionPagina.Value = "E";
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only SupplyTrackValidationException is turned into a page message; any other
                // exception is not caught here.
                txtUbicacionPagina.Value = "E";
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Aplica los cambios realizados a un equipo
        /// </summary>
        private void AplicarEquipo(bool nuevoTabulador)
        {
            #region Apply Packing List

            // Validaciones de perfil para ocultar el tipo de Pago P
            if (cmbTipoPago.SelectedValue.ToString() == "P" && new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1089"))
            {
                // For payment type "P" with role "1089", the amount fields are disabled and set to
                // "0" before the parsing below, so this row is saved with zero totals and no
                // currency selected in cmbMonedas.
                txtTotalImporteEquipo.Enabled = false;
                txtTotalImporteUSDEquipo.Enabled = false;
                //Asignamos ceros a los importes
                txtTotalImporteEquipo.Text = txtTotalImporteUSDEquipo.Text = "0";
                //Inhabilitamos moneda y la ponemos en blanco, mientras estemos en PN no se deberá pide mondea
                cmbMonedas.Enabled = false;
                cmbMonedas.SelectedIndex = -1;
                
            }

            // Empty fields are sent as these defaults: int.MinValue or float.MinValue for the id,
            // amounts and package count, and -1 for the rate table id.
            int iIdPackingList = int.MinValue;
            int iIdDocumento = int.Parse(txtIdDocumento.Value);
            int iIdTabulador = -1;
            float fImporteDeclaradoEquipo = float.MinValue;
            float fImporteDeclaradoUSDEquipo = float.MinValue;
            float fTotalImporteEquipo = float.MinValue;
            float fTotalImporteUSDEquipo = float.MinValue;
            int iBultos = int.MinValue;

            if (txtIdTabulador.Value.Trim() != string.Empty)
                iIdTabulador = int.Parse(txtIdTabulador.Value.Trim());

            if (txtIdPackingList.Value.Trim() != string.Empty)
                iIdPackingList = int.Parse(txtIdPackingList.Value.Trim());

            if (txtImporteDeclaradoEquipo.Text.Trim() != string.Empty)
                fImporteDeclaradoEquipo = float.Parse(txtImporteDeclaradoEquipo.Text.Trim());

            if (txtImporteDeclaradoUSDEquipo.Text.Trim() != string.Empty)
                fImporteDeclaradoUSDEquipo = float.Parse(txtImporteDeclaradoUSDEquipo.Text.Trim());

            if (txtTotalImporteEquipo.Text.Trim() != string.Empty)
                fTotalImporteEquipo = float.Parse(txtTotalImporteEquipo.Text.Trim());

            if (txtTotalImporteUSDEquipo.Text.Trim() != string.Empty)
                fTotalImporteUSDEquipo = float.Parse(txtTotalImporteUSDEquipo.Text.Trim());

            if (txtBultos.Text.Trim() != "")
                iBultos = int.Parse(txtBultos.Text.Trim());

            //Cuando se agrega un tipo de pago se inhbilita
            cmbTipoPago.Enabled = false;

            #endregion

            // The equipment is kept (as DocumentoTransporte's AplicarEquipo does): the page only listed it
            txtIdPackingList.Value = clsDocumentoTransporte.AplicarPackingList(ApplicationSettings.ConnectionString, iIdPackingList, iIdDocumento, int.Parse(cmbEquipos.SelectedValue),
                fImporteDeclaradoEquipo, fImporteDeclaradoUSDEquipo, fTotalImporteEquipo, fTotalImporteUSDEquipo, int.Parse(ddlBLCurrency.SelectedValue), txtNumeroEquipo.Text.Trim(),
                iIdTabulador, cmbTipoPago.SelectedValue, txtNumeroSerie.Text.Trim(), txtEntidadFederativa.Text.Trim(), iBultos, 0, int.Parse(cmbTiposCarga.SelectedValue), int.Parse(cmbTiposServicios.SelectedValue)).ToString();

            #region  Grid Packing List

            // No selected row means this was an insert: the grid is rebound from the database and
            // its last row is selected.
            if (grdEquipos.SelectedIndex < 0)
            {
                ConsultarEquipos(iIdDocumento);
                // The rate-table popup gets the equipment, route, load type, service and carrier
                // in its query string, along with the hidden field name txtIdTabuladorNuevo and
                // btnUpdate's UniqueID; it only opens when there is a route and
                // validaPerfilTipoPago() is true.
                grdEquipos.SelectedIndex = grdEquipos.Items.Count - 1;

                //Cuando es una nueva ruta, solo se podrá editar el tabulador
                if (txtIdRuta.Value != string.Empty && txtIdRuta.Value != "0" && validaPerfilTipoPago())
                {
                    // Solo habilita el boton de tarifas para poder ingresar tarifas de conducta, consulta y flete
                    ClientScript.RegisterStartupScript(this.GetType(), "me", "window.open('ConsultarTabuladores.aspx?IdEquipo=" + cmbEquipos.SelectedValue + "&IdRuta=" + txtIdRuta.Value.Trim() + "&IdTipoCarga=" + cmbTiposCarga.SelectedValue + "&IdServicio=" + cmbTiposServicios.SelectedValue + "&IdProveedorTransporte=" + cmbProveedoresTransporte.SelectedValue + "&CtlRetorno=txtIdTabuladorNuevo&ctrlUpdate=" + btnUpdate.UniqueID.ToString() + "',null,'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
                }
                else
                {
                    //Cuando no es una ruta, se trae el tabulador automáticamente y no se permite modificar
                    if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1097"))
                    {
                        // Busca tabulador 
                        System.Data.DataTable dtTabulador; 
                        // With role "1097", the rate table is looked up from the current route,
                        // company, carrier, equipment, load type and service.
                        dtTabulador = clsRutasLogisticas.ConsultarTabulador(ApplicationSettings.ConnectionString, int.Parse(txtIdRuta.Value), int.Parse(Session["IdCompania"].ToString()), int.Parse(cmbProveedoresTransporte.SelectedValue), int.Parse(cmbEquipos.SelectedValue), int.Parse(cmbTiposCarga.SelectedValue), int.Parse(cmbTiposServicios.SelectedValue), -1, string.Empty, true, Session["culture"].ToString(), -1).Tables[0];
                        // Only an exact single match is applied automatically; zero or several
                        // rows leave the rate table unset.
                        if(dtTabulador.Rows.Count == 1)
                        {
                            // The flag is set to true only around the direct btnUpdate_Click call,
                            // along with the chosen rate id and equipment in ViewState, and reset
                            // to false right after, so later clicks on the button see false.
                            ViewState["hdnUpdate"] = true;
                            ViewState["IdQuotation"] = dtTabulador.Rows[0]["IdTabulador"];
                            ViewState["IdEquipment"] = cmbEquipos.SelectedValue;
                            this.btnUpdate_Click(btnUpdate, new EventArgs());
                            ViewState["hdnUpdate"] = false;
                        }
                    }
                }
            }
            else
            {
                // An existing row is edited in place without rebinding, so these cell indices must
                // match the grid's columns; cell 10 holds the currency id that
                // LimpiarCamposPacking and ConsultarEquipos read, and cell 11 the rate table id.
                grdEquipos.SelectedItem.Cells[2].Text = cmbEquipos.SelectedValue;
                grdEquipos.SelectedItem.Cells[3].Text = txtNumeroEquipo.Text;
                grdEquipos.SelectedItem.Cells[4].Text = cmbEquipos.SelectedItem.Text.Trim();

                grdEquipos.SelectedItem.Cells[5].Text = txtImporteDeclaradoEquipo.Text;
                grdEquipos.SelectedItem.Cells[6].Text = txtImporteDeclaradoUSDEquipo.Text;
                grdEquipos.SelectedItem.Cells[7].Text = txtTotalImporteEquipo.Text;
                grdEquipos.SelectedItem.Cells[8].Text = cmbMonedas.SelectedItem.Text;
                grdEquipos.SelectedItem.Cells[9].Text = txtTotalImporteUSDEquipo.Text;
                grdEquipos.SelectedItem.Cells[12].Text = txtImporteDeclaradoEquipo.Text;
                grdEquipos.SelectedItem.Cells[13].Text = txtImporteDeclaradoUSDEquipo.Text;
                
                grdEquipos.SelectedItem.Cells[14].Text = txtTotalImporteEquipo.Text;
                grdEquipos.SelectedItem.Cells[15].Text = txtTotalImporteUSDEquipo.Text;
                grdEquipos.SelectedItem.Cells[10].Text = cmbMonedas.SelectedValue.Trim();
                grdEquipos.SelectedItem.Cells[11].Text = iIdTabulador.ToString();
                grdEquipos.SelectedItem.Cells[16].Text = cmbTipoPago.SelectedValue;
                // Seteo de los nuevos campos numero de serie, entidad federativa y bultos
                grdEquipos.SelectedItem.Cells[17].Text = txtNumeroSerie.Text.Trim();
                grdEquipos.SelectedItem.Cells[18].Text = txtEntidadFederativa.Text.Trim();
                grdEquipos.SelectedItem.Cells[19].Text = txtBultos.Text.Trim();
            }

            // After a save, one row is the limit from this form until NuevoEquipo re-enables the
            // add button.
            btnAgregarEquipo.Enabled = false; // deshabilita el boton de agregar equipo para que no se agregen más cuando es una ruta
            btnTabulador.Visible = true; // habilita el botón para editar el tabulador
            lnkLigarFactura.Visible = true;
            // The invoice section is shown only when a route is set, which matches LigarFactura's
            // refusal to link invoices without a route.
            if (txtIdRuta.Value.Trim() != string.Empty && txtIdRuta.Value != "0")
                trFacturas.Visible = true;
            trGridFacturas.Visible = true;
            #endregion

            // Verifica si solo despliega la factura en el modulo de facturas
            if (Request.QueryString["IdFactura"] != null || Session["IdFactura"] != null)
            {
                FacturaXDefault();
            }

            // txtPrimer makes this popup open only once: it must be "0" here and is set to "1"
            // after registering the script.
            if (Request.QueryString["IdCargoRelease"] != null && txtPrimer.Value == "0")
            {
                // This overload has no addScriptTags argument, so the script text carries its own
                // script tags; it also shares the key "me" with the rate-table script, and
                // ClientScriptManager ignores a second script registered under the same type and
                // key in one request.
                ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript: var w =window.open('../Web/Forms/Pop_SearchNotShippedMerchandise.aspx?idDocumentoTransporte=" + txtIdDocumento.Value +
                    "&IdCargorelease=" + Request.QueryString["IdCargoRelease"].ToString() + "&IdPackingList=" + txtIdPackingList.Value +
                    "'  ,null,'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')</script>");
                txtPrimer.Value = "1";
            }

            #region Status de Ruta

            this.ConsultarPackingList();

            // Asks whether the document has packing list rows with payment type "C"; the answer
            // decides both whether btnStatusRuta is shown and the accepted flag saved below.
            bool IsPackingListTipoPago = clsDocumentoTransporte.IsPackingListTipoPago(ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value), "C");
            if (Session["Tipo"].ToString().Equals("C") && IsPackingListTipoPago)
            {
                btnStatusRuta.Visible = true;
            }
            if (IsPackingListTipoPago == false)
            {
                // With no "C" rows the route is saved as accepted and the label shows it; with any
                // "C" row it is saved as not accepted and the label is left unchanged.
                MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ActualizarDocumentoTransporteRutaAceptada(ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value), true);
                lblStatusRuta.Text = LocRM.GetString("LogisticRouteAccepted");
            }
            else
            {
                MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ActualizarDocumentoTransporteRutaAceptada(ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value), false);
            }
            #endregion
        }

        private void FacturaXDefault()
        {
            // The query string takes precedence over the session as the invoice source.
            string sIdFactura = "-1";

            if (Request.QueryString["IdFactura"] != null)
                sIdFactura = Request.QueryString["IdFactura"].ToString().Trim();
            else
                sIdFactura = Session["IdFactura"].ToString().Trim();

            // Consulta y actualiza el combo de origen
            ActualizarComboUbicacionOrigen();

            // Errors from loading the route locations are swallowed, so the invoice can still be
            // shown when that step fails.
            try
            {
                DesplegarUbicacionesXRuta();
            }
            catch
            { }

            // "-1" means no invoice; any other id opens the invoice sections and sets
            // txtDesplegarPL to "1".
            if (sIdFactura != "-1")
            {
                trFacturas.Visible = true;
                trGridFacturas.Visible = true;
                txtDesplegarPL.Value = "1";
            }

            // Busca el id de factura en el combo
            BuscarEnCombo(cmbFacturas, sIdFactura);
            // SeleccionarFactura then loads the detail of whatever entry BuscarEnCombo selected.
            SeleccionarFactura();

            btnRegresarAFactura.Visible = true;
            // The id comes from the combo selection rather than sIdFactura itself.
            DataTable dtTemp = clsFacturas.ConsultarFacturaXId(ApplicationSettings.ConnectionString, int.Parse(cmbFacturas.SelectedValue), Session["culture"].ToString()).Tables[0];

            string sTipoFac;

            // The "Compra" column's text "True" maps to "C" and anything else to "V"; with no row
            // the type is an empty string.
            if (dtTemp.Rows.Count > 0)
                sTipoFac = dtTemp.Rows[0]["Compra"].ToString().Equals("True") ? "C" : "V";
            else
                sTipoFac = string.Empty;

            // The return button goes back to Facturas.aspx with the invoice id and the type just
            // worked out.
            btnRegresarAFactura.Attributes.Add("onclick", "javascript:location.href='Facturas.aspx?IdFactura=" + sIdFactura + "&TipoFactura=" + sTipoFac + "';");
        }

        /// <summary>
        /// Actualiza el Grid de Equipos
        /// </summary>
        /// <param name="IdDocumento">Identificador de documento</param>
        private void ConsultarEquipos(int IdDocumento)
        {
            // Only the first two letters of the culture are passed, for example "es" from "es-MX".
            DataTable dtEquipos = clsDocumentoTransporte.ConsultarPackingListXDocumento(ApplicationSettings.ConnectionString, IdDocumento, Session["Culture"].ToString().Substring(0, 2)).Tables[0];

            grdEquipos.DataSource = dtEquipos;
            grdEquipos.DataBind();

            // With rows, the grid and its header are shown and cmbMonedas follows the first row's
            // currency in cell 10; with none, both are hidden.
            if (dtEquipos.Rows.Count > 0)
            {
                EncabezadoGrid2.Visible = true;
                grdEquipos.Visible = true;
                BuscarEnCombo(cmbMonedas, grdEquipos.Items[0].Cells[10].Text.Trim());
            }
            else
            {
                grdEquipos.Visible = false;
                EncabezadoGrid2.Visible = false;
            }
        }

        /// <summary>
        /// Inicializa las pestañas y sus etiquetas
        /// </summary>
        private void InicializarPestañas()
        {
            // The general shipment label is filled only when there is at least one shipper and one
            // receiver; the second label also needs txtPreembarcadoPor, and otherwise both are
            // cleared.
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
        /// Despliega los datos que se capturaron en la pestaña de "Datos Generales de Embarque"
        /// </summary>
        private void EtiquetaDGE()
        {
            // Despliega los datos que se indicaron en el Tab de Datos de carga
            lblDGE.Text = "<table border='0' width='100%' id='table1' cellspacing='1'>" +
                                       "<tr><td width=15% >" + LocRM.GetString("Transporte") + ":</td><td width=35% ><b>" + lblTipoDocumento.InnerText + "</b></td>" +
                                       "<td width=15% >" + LocRM.GetString("TipoOperacion") + ":</td><td width=35% colspan=2><b>" + lblTipoOperacion.Text + "</b></td></tr>" +

                                       "<tr valign=top><td >" + LocRM.GetString("Embarcador(es)") + ":</td><td >" +
                                       "<b>"; foreach (DataGridItem Embarcadores in grdEmbarcadores.Items)
            { lblDGE.Text = lblDGE.Text + Embarcadores.Cells[2].Text + "<br>"; }
            // The HTML is built across the two loops, each adding cell 2 of every shipper or
            // receiver row followed by "<br>".
            lblDGE.Text = lblDGE.Text + "</b></td>" +
                                       "<td>" + LocRM.GetString("Receptor(es)") + ":</td>" +
                                       "<td><b>"; foreach (DataGridItem Receptores in grdReceptores.Items)
            { lblDGE.Text = lblDGE.Text + Receptores.Cells[2].Text + "<br>"; }
            // Closes the table with the departure date, ETA and RTA shown as their raw field and
            // label text.
            lblDGE.Text = lblDGE.Text + "</b></td></tr>" +

                                       "<tr><td colspan=4>" + LocRM.GetString("FechaSalida") + ":<b>&nbsp;&nbsp;&nbsp;&nbsp;" + txtFechaS.Value + "</b>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + LocRM.GetString("ETA") + ":&nbsp;&nbsp;&nbsp;&nbsp;<b>" + lblFechaETA.Text + "</b>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + LocRM.GetString("RTA") + ":&nbsp;&nbsp;&nbsp;&nbsp;<b>" + txtFechaRTA.Value + "</b>" +
                                       "</td></tr></table>";
        }
        
        /// <summary>
        /// Loads the invoices that can be linked, filtered by the document's shippers, receivers
        /// and operation type.
        /// </summary>
        private void ConsultarFacturas()
        {
            string sEmbarcadores = string.Empty;
            foreach (DataGridItem Embarcador in grdEmbarcadores.Items)
            {
                // Unlike Aplicar's lists, only cell 10 is used, so two shippers give "5,8," with a
                // trailing comma.
                sEmbarcadores += Embarcador.Cells[10].Text + ",";
            }

            string sReceptores = string.Empty;
            foreach (DataGridItem Receptor in grdReceptores.Items)
            {
                sReceptores += Receptor.Cells[10].Text + ",";
            }

            DataTable dTable = clsDocumentoTransporte.ConsultarFacturasXLigar(ApplicationSettings.ConnectionString,
                                                                        sEmbarcadores, sReceptores,
                                                                        int.Parse(txtIdTipoOperacion.Value.Trim())).Tables[0];

            // The selection is cleared before the combo is refilled.
            cmbFacturas.SelectedIndex = -1;
            LlenarCombo(cmbFacturas, dTable, "NumeroFactura", "IdFactura", true);
        }

        private void LigarFactura()
        {
            try
            {
                  // The page section is set to "F" before the route check, so it stays there even
                  // when linking is refused.
                  txtUbicacionPagina.Value = "F";

                // Without a route, no invoice can be linked; the error shows an image tag followed
                // by the localized message.
                if (txtIdRuta.Value.Trim() == string.Empty || txtIdRuta.Value == "0")
                {
                    custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + LocRM.GetString("ErrorAgregarFacturasPL");
                    custError.IsValid = false;
                    return;
                }

                trFacturas.Visible = true;
                trGridFacturas.Visible = true;

                lnkLigarFactura.Text = LocRM.GetString("Facturas");

                // The invoice list is loaded only after the route check passes.
                ConsultarFacturas();

            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Forwards to LigarFactura and turns any SupplyTrackValidationException that reaches it
        /// into the page message.
        /// </summary>
        protected void lnkLigarFactura_Click(object sender, EventArgs e)
        {
            try
            {
                LigarFactura();
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Shows the chosen invoice, and fills the origin location combo only while it is still
        /// empty, so existing choices are not reloaded.
        /// </summary>
        protected void cmbFacturas_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SeleccionarFactura();

                //Actualiza el combo de Origen
                if (cmbUbicacionOrigen.Items.Count == 0)
                {
                    try
                    {
                        // Failures while loading the origin combo and the route locations are both
                        // swallowed, so the invoice detail already shown stays on the page.
                        ActualizarComboUbicacionOrigen();
                    }
                    catch { };

                    try
                    {
                        DesplegarUbicacionesXRuta();
                    }
                    catch
                    {
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Shows or hides the invoice detail and the link button for the current combo choice; "-1"
        /// hides everything and disables linking.
        /// </summary>
        private void SeleccionarFactura()
        {
            if (cmbFacturas.SelectedValue == "-1")
            {
                lblMensajesFactura.Text = string.Empty;
                grdDetalleFactura.Visible = false;
                trLigarFactura.Visible = false;
                trLigarFactura0.Visible = false;
                btnLigarFactura.Enabled = false;

                txtUbicacionPagina.Value = "F";
            }
            else
            {
                btnLigarFactura.Visible = true;
                btnLigarFactura.Enabled = true;
                trLigarFactura.Visible = true;
                trLigarFactura0.Visible = true;

                // The detail rows are the invoice lines used for the packing list.
                DataTable dtFacturaDet = clsDocumentoTransporte.ConsultarDetalleFacturasParaPL(ApplicationSettings.ConnectionString, int.Parse(cmbFacturas.SelectedValue)).Tables[0];

                if (dtFacturaDet.Rows.Count > 0)
                {
                    // The message includes the row count, so three detail rows produce a message
                    // with the invoice number and 3.
                    lblMensajesFactura.Text = LocRM.GetString("LaFactura") + " " + cmbFacturas.SelectedItem.Text + " " + LocRM.GetString("tiene") + " " + dtFacturaDet.Rows.Count.ToString() + " " + LocRM.GetString("PartidasPorEmbarcar") + ":";
                    grdDetalleFactura.Visible = true;
                    grdDetalleFactura.DataSource = dtFacturaDet;
                    grdDetalleFactura.DataBind();
                }
                else
                {
                    // An invoice with no detail keeps the link row visible but disables the
                    // button.
                    lblMensajesFactura.Text = LocRM.GetString("FacturaSinDetalles");
                    grdDetalleFactura.Visible = false;
                    btnLigarFactura.Enabled = false;
                }

                // The button text shows the current equipment number, so the user sees which
                // equipment the invoice will be linked to.
                btnLigarFactura.Text = LocRM.GetString("LigarAEquipo") + ": " + txtNumeroEquipo.Text;

                txtUbicacionPagina.Value = "F";
            }
        }

    }
}
