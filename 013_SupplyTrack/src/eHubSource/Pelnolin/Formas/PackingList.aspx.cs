/*
 * Code-behind helpers for a transport-document (packing list) page that switch the page between a
 * new-document mode and a view of an existing document, chosen by whether the query string carries
 * IdDocumentoTransporte. Catalogue data from clsDocumentoTransporte, clsCatalogos and clsEntidad
 * fills dropdowns through LlenarCombo, which always adds a "-1" placeholder, and saved values are
 * reselected through BuscarEnCombo, which falls back to that placeholder. ConsultarDocumento loads
 * a saved record into grids, combos, hidden fields and ViewState, and reads labels that
 * DesplegarSegunTransporte sets. RefrescarEntidades consumes hidden fields (new carrier, route,
 * tariff or equipment ids) after a postback and clears them once applied. Entity, tariff and
 * carrier details are rendered as HTML strings into labels.
 */
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Tools;
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL;
using System.Resources;
using System.IO.MemoryMappedFiles;

namespace SupplyTrack.Formas
{
	public partial class PackingList : SupplyTrackPage
    {
        
        #region Metodos Privados
        /// <summary>
        /// Sets control visibility for the two page modes. Without a document id the general
        /// section values are set to "1" and the section headers are hidden. With an id the page
        /// shows a summary: the "next" buttons are hidden, the id is copied into txtIdDocumento for
        /// later server calls and print links, and the notification and invoice buttons are shown.
        /// </summary>
        private void AreasTrabajo()
        {
            trFacturas.Visible = false;
            trGridFacturas.Visible = false;
            trLigarFactura.Visible = false;
            btnTabulador.Visible = false;
            btnRuta.Visible = false;

            // Only the presence of the key matters here; any value, even an empty one, selects the
            // existing-document branch.
            if (Request.QueryString["IdDocumentoTransporte"] == null)
            {
                txtDesplegarDivGeneral.Value = "1";
                txtDesplegarDG.Value = "1";
                EncabezadoDI.Visible = false;
                EncabezadoRT.Visible = false;
                EncabezadoDE.Visible = false;
                EncabezadoPL.Visible = false;
                tblMostrarOcultarTodo.Visible = false;
            }
            else
            {
                txtDesplegarResumen.Value = "1";
                btnSiguienteDG.Visible = false;
                btnSiguienteDI.Visible = false;
                btnSiguienteRT.Visible = false;
                btnSiguientePL.Visible = false;
                // Later code parses txtIdDocumento with int.Parse, so a non-numeric query value
                // fails there rather than here.
                txtIdDocumento.Value = Request.QueryString["IdDocumentoTransporte"].ToString();
                btnEnviarNotificacion.Visible = true;
                btnCreateSCMInvoice.Visible = true;
                trImportes.Visible = false;
                trEquipos.Visible = false;
                trEquipos0.Visible = false;
                trTiposCarga.Visible = false;
                trTiposCarga2.Visible = false;
                trTotal.Visible = false;
                // The equipment-adding button is disabled rather than hidden for existing
                // documents.
                btnAgregarEquipo.Enabled = false;
            }
            // Hidden in both modes; ConsultarDocumento shows it again once a saved document is
            // loaded.
            btnImagen.Visible = false;
        }

        /// <summary>
        /// Loads all combo catalogues from a single call whose DataSet is read by table position:
        /// table 0 decides the profile, and tables 2 to 5 feed the service, cargo, currency and
        /// equipment combos. Reordering the tables returned by PantallaEdicionDT would silently
        /// fill the wrong combos.
        /// </summary>
        private void DesplegarCatalogos()
        {
            DesplegarTiposFiltro();
            // Convert.ToInt32 turns a missing IdTipoTransporte or session id into 0 instead of
            // throwing, but a missing culture session value throws on ToString.
            DataSet dtsCat = clsDocumentoTransporte.PantallaEdicionDT(ApplicationSettings.ConnectionString, Convert.ToInt32(Session["IdCompania"]), Convert.ToInt32(Session["IdEntidad"]), User.Identity.Name, Session["culture"].ToString(), Convert.ToInt32(Request.QueryString["IdTipoTransporte"]));

            //Tipos de Servicio
            LlenarCombo(cmbTiposServicios, dtsCat.Tables[2], "Nombre", "IdCatalogo", true);

            //Tipos de carga
            LlenarCombo(cmbTiposCarga, dtsCat.Tables[3], "TipoCarga", "IdCatalogo", true);

            //Monedas
            LlenarCombo(cmbMonedas, dtsCat.Tables[4], "Nombre", "IdCatalogo", true);

            //Equipos
            LlenarCombo(cmbEquipos, dtsCat.Tables[5], "Nombre", "IdCatalogo", true);

            //Si el perfil es el Agente de Carga y es un registro nuevo permite ofrecer el servicio sin buscar con quie realizar la cotización
            txtPerfil.Value = Session["Tipo"].ToString();
            trEmbarcarRecibir.Visible = false;
            // Any row in table 0 overrides the session profile with "ADMUBIC". The embark/receive
            // row is shown only when no document id is present.
            if (dtsCat.Tables[0].Rows.Count > 0)
            {
                txtPerfil.Value = "ADMUBIC";
                trEmbarcarRecibir.Visible = Request.QueryString["IdDocumentoTransporte"] == null;
            }

            // The default location is preset only for new documents, so a saved document keeps its
            // own origin.
            if (Request.QueryString["IdDocumentoTransporte"] == null) DesplegarUbicacionDefault();

            // Fills the currency combo from catalogue 2, using stringVar2 as display text.
            // ConsultarDocumento later selects the saved IdMoneda in this combo, so this fill must
            // come first.
            LlenarCombo(ddlBLCurrency, clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, 2, string.Empty, true, Session["culture"].ToString()).Tables[0], "stringVar2", "IdCatalogo", true);
        }

        /// <summary>
        /// Reads the transport-type attributes for the IdTipoTransporte query value and shows its
        /// logo, name and guide captions. Row 0 must exist, and the query key must be present
        /// because ToString is called on it.
        /// </summary>
        private void DesplegarSegunTransporte()
        {
            txtTipoTransporte.Value = Request.QueryString["IdTipoTransporte"].ToString();
            DataTable dtsCat = clsDocumentoTransporte.ConsultarAtributosTipoDocumento(ApplicationSettings.ConnectionString, int.Parse(txtTipoTransporte.Value), Session["culture"].ToString()).Tables[0];
            
            lblLogoTipoTransporte.InnerHtml = dtsCat.Rows[0]["Imagen"].ToString();
            lblTipoDocumento.InnerHtml = dtsCat.Rows[0]["TipoTransporte"].ToString();

            // Each guide caption is replaced only when the column is non-empty, with a colon
            // appended (for example "Guia1" = "BL" gives "BL:"). Otherwise the label keeps the
            // text it already had.
            if (dtsCat.Rows[0]["Guia1"].ToString() != string.Empty) lblGuia1.Text = dtsCat.Rows[0]["Guia1"].ToString() + ":";
            if (dtsCat.Rows[0]["Guia2"].ToString() != string.Empty) lblGuia2.Text = dtsCat.Rows[0]["Guia2"].ToString() + ":";
            if (dtsCat.Rows[0]["Guia3"].ToString() != string.Empty) lblGuia3.Text = dtsCat.Rows[0]["Guia3"].ToString() + ":";
        }

        /// <summary>
        /// Loads a saved document into the page. It first sets up the reception button, then binds
        /// the shippers, receivers and final-location grids. For exports it fills customs-broker
        /// and contact combos from the first grid rows. Finally it copies record fields, dates,
        /// guides and route ids into controls and loads equipment, packing list, invoices, extra
        /// charges and totals. It reads lblGuia1 to lblGuia3 and lblTipoDocumento, which
        /// DesplegarSegunTransporte fills.
        /// </summary>
        private void ConsultarDocumento()
        {
            DataTable dtsDestinos = clsDocumentoTransporte.ConsultarUbicacionesDestinoXDocumentoTransporte(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdDocumentoTransporte"].ToString()), Session["culture"].ToString(), true);

            // No pending destination rows means everything has been received, so the reception
            // button is replaced by a "received" message.
            if (dtsDestinos.Rows.Count.Equals(0))
            {
                btnRecepción.Visible = false;
                lblMercanciaRecibida.Visible = true;
                lblMercanciaRecibida.Text = LocRM.GetString("MercanciaRecibida");
            }
            else
            {
                // A result of 1 selects warehouse reception, which needs role "859". Any other
                // value selects YMS reception, which needs role "1060". In both cases a Desactivar
                // key in the query string, with any value, disables the button.
                int TipoUbicacion = clsDocumentoTransporte.DeterminarRecepcion(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdDocumentoTransporte"].ToString()), Session["culture"].ToString());
                if (TipoUbicacion.Equals(1))
                {
                    btnRecepción.Text = LocRM.GetString("RecepcionAlmacen");
                    btnRecepción.Enabled = new SecurityBLL((Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("859") && Request.QueryString["Desactivar"] == null;
                }
                else
                {
                    btnRecepción.Text = LocRM.GetString("YMSRecepcion");
                    btnRecepción.Enabled = new SecurityBLL((Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1060") && Request.QueryString["Desactivar"] == null;
                }
            }

            btnImagen.Visible = true;
            
            // The DataSet is read by position: 0 is the document record, 1 the shippers, 2 the
            // receivers, 3 the final locations. Every later Rows[0] access assumes the record
            // table has a row.
            DataSet dts = clsDocumentoTransporte.Consultar(ApplicationSettings.ConnectionString, Convert.ToInt32(Request.QueryString["IdDocumentoTransporte"]), Session["culture"].ToString());
            DataTable dtsRegistro = dts.Tables[0];
            DataTable dtsEmbarcadores = dts.Tables[1];
            DataTable dtsReceptores = dts.Tables[2];
            DataTable dtsUbicacionFinal = dts.Tables[3];

            txtIdTipoOperacion.Value = dtsRegistro.Rows[0]["TipoOperacion"].ToString().Trim();
            
            // The shippers, receivers and final-location tables are kept in ViewState so they are
            // available again on postbacks without another query.
            this.ViewState["tblEmbarcadores"] = dtsEmbarcadores;
            grdEmbarcadores.DataSource = dtsEmbarcadores;
            grdEmbarcadores.DataBind();
            // Called only after the shippers grid is bound and stored.
            ActualizarComboUbicacionOrigen();
            
            this.ViewState["tblReceptores"] = dtsReceptores;
            grdReceptores.DataSource = dtsReceptores;
            grdReceptores.DataBind();

            this.ViewState["tblUbicacionFinal"] = dtsUbicacionFinal;
            grdUbicacionFinal.DataSource = dtsUbicacionFinal;
            grdUbicacionFinal.DataBind();

            // The broker and contact combos are filled only for export operations (type "2").
            if (txtIdTipoOperacion.Value.Trim() == "2") //Si es exportación
            {
                if (grdUbicacionFinal.Items.Count > 0)
                {
                    btnRuta.Visible = true;
                    // Cell 10 of the first final-location row is parsed as an entity id; a
                    // non-numeric cell makes int.Parse throw. The customs combo is searched only
                    // after SeleccionarPatentesExportacion, so the saved customs id is matched
                    // against whatever that call leaves in cmbAduanasExportacion.
                    DataTable dtsPatentesEXP = clsEntidad.ConsultarPatentesXEntidad(ApplicationSettings.ConnectionString, int.Parse(grdUbicacionFinal.Items[0].Cells[10].Text.Trim()), true, Session["culture"].ToString()).Tables[0];
                    LlenarCombo(cmbPatentesExportacion, dtsPatentesEXP, "Nombre", "IdPatente", true);
                    BuscarEnCombo(cmbPatentesExportacion, dtsRegistro.Rows[0]["IdPatenteExpo"].ToString().Trim());
                    SeleccionarPatentesExportacion();
                    BuscarEnCombo(cmbAduanasExportacion, dtsRegistro.Rows[0]["IdAduanaExpo"].ToString().Trim());
                }
                if (grdEmbarcadores.Items.Count > 0)
                {
                    // Cell 11 of the first shipper row supplies the location whose contacts and
                    // administrators fill the sender-contact combo.
                    DataTable dtsContactos = clsAcceso.ConsultarContactoyAdministradoresUbicacion(ApplicationSettings.ConnectionString, int.Parse(grdEmbarcadores.Items[0].Cells[11].Text.Trim())).Tables[0];
                    LlenarCombo(cmbContactoEmisor, dtsContactos, "Login", "Login", true);
                    // Setting SelectedValue to a login that is not in the list throws. The empty
                    // catch leaves the combo on its placeholder instead of aborting the page load.
                    try
                    {
                        cmbContactoEmisor.SelectedValue = dtsRegistro.Rows[0]["ContactoEmbarcador"].ToString().Trim();
                    }
                    catch { }
                }
                if (grdReceptores.Items.Count > 0)
                {
                    //Buscar las aduanas por país
                    if (grdReceptores.Items.Count > 0)
                    {
                        // The import brokers are looked up by the country of the receiver entity
                        // in cell 10 of the first receiver row, not by the entity itself.
                        int IdPais = clsEntidad.ConsultarPaisdEntidad(ApplicationSettings.ConnectionString, int.Parse(grdReceptores.Items[0].Cells[10].Text.Trim()));
                        DataTable dtsPatentesIMP = clsEntidad.ConsultarPatentesXPais(ApplicationSettings.ConnectionString, IdPais).Tables[0];
                        LlenarCombo(cmbPatentesImportacion, dtsPatentesIMP, "Nombre", "IdPatente", true);
                        BuscarEnCombo(cmbPatentesImportacion, dtsRegistro.Rows[0]["IdPatenteImpo"].ToString().Trim());
                    }

                    //Buscar los contactos de la ubicacion de destino
                    DataTable dtsContactos = clsAcceso.ConsultarContactoyAdministradoresUbicacion(ApplicationSettings.ConnectionString, int.Parse(grdReceptores.Items[0].Cells[11].Text.Trim())).Tables[0];
                    LlenarCombo(cmbContactoReceptor, dtsContactos, "Login", "Login", true);
                    try
                    {
                        cmbContactoReceptor.SelectedValue = dtsRegistro.Rows[0]["ContactoReceptor"].ToString().Trim();
                    }
                    catch { }
                }
            }

            ActualizaScriptRuta();

            // Maps operation codes "1" to "5" to localized names; any other code leaves
            // lblTipoOperacion unchanged. Export documents whose transport label reads "TERRESTRE"
            // after trimming and upper-casing also show the extra export fields.
            switch (txtIdTipoOperacion.Value)
            {
                case "1":
                    lblTipoOperacion.Text = LocRM.GetString("Importacion");
                    break;
                case "2":
                    lblTipoOperacion.Text = LocRM.GetString("Exportacion");
                    if (lblTipoDocumento.InnerText.Trim().ToUpper() == "TERRESTRE")
                    {
                        VisualizarCamposIE(true);
                    }
                    break;
                case "3":
                    lblTipoOperacion.Text = LocRM.GetString("CompraNacional");
                    break;
                case "4":
                    lblTipoOperacion.Text = LocRM.GetString("VentaNacional");
                    break;
                case "5":
                    lblTipoOperacion.Text = LocRM.GetString("CambioUbicacion");
                    break;
            }

            // The carrier list is reloaded before the saved carrier is selected. If that carrier
            // is missing, BuscarEnCombo leaves "-1" selected and DesplegarDatosEntidad clears the
            // carrier details.
            DesplegarTransportistas();
            BuscarEnCombo(cmbProveedoresTransporte, dtsRegistro.Rows[0]["IdTransportista"].ToString());
            DesplegarDatosEntidad(lblDatosTransportista, int.Parse(cmbProveedoresTransporte.SelectedValue), true);
            txtPreembarcadoPor.Text = dtsRegistro.Rows[0]["Preembarcador"].ToString();
            txtLugarEntrega.Text = dtsRegistro.Rows[0]["LugarEntrega"].ToString();
            txtLugarRecepcion.Text = dtsRegistro.Rows[0]["LugarRecepcion"].ToString();
            txtNotificar1.Text = dtsRegistro.Rows[0]["Notificar1"].ToString();
            txtNotificar2.Text = dtsRegistro.Rows[0]["Notificar2"].ToString();
            txtNumOriginal.Text = dtsRegistro.Rows[0]["NumeroOriginal"].ToString();
            txtDatosEmbarque.Text = dtsRegistro.Rows[0]["DatosEmbarque"].ToString();
            
            //Guía 1
            if (dtsRegistro.Rows[0]["Guia1"].ToString() != string.Empty)
            {
                // lblGuias is built by appending each non-empty guide after its caption. For
                // example, caption "BL:" and Guia1 "ABC" give "<font color='#000000'>BL:</font>
                // ABC". Later guides are added with a leading space.
                lblGuias.InnerHtml = "<font color='#000000'>" + lblGuia1.Text + "</font> " + dtsRegistro.Rows[0]["Guia1"].ToString();
                txtGuia1.Text = dtsRegistro.Rows[0]["Guia1"].ToString();
            }
            //Guía 2
            if (dtsRegistro.Rows[0]["Guia2"].ToString() != string.Empty)
            {
                lblGuias.InnerHtml = lblGuias.InnerHtml + " <font color='#000000'>" + lblGuia2.Text + "</font> " + dtsRegistro.Rows[0]["Guia2"].ToString();
                txtGuia2.Text = dtsRegistro.Rows[0]["Guia2"].ToString();
            }
            //Guía 3
            if (dtsRegistro.Rows[0]["Guia3"].ToString() != string.Empty)
            {
                lblGuias.InnerHtml = lblGuias.InnerHtml + " <font color='#000000'>" + lblGuia3.Text + "</font> " + dtsRegistro.Rows[0]["Guia3"].ToString();
                txtGuia3.Text = dtsRegistro.Rows[0]["Guia3"].ToString();
            }
  
            // The saved route id goes into both the new and current route fields, so
            // RefrescarEntidades, which reads txtIdRutaNueva, can display the route.
            txtIdRutaNueva.Value = dtsRegistro.Rows[0]["IdRutaLogistica"].ToString();
            txtIdRuta.Value = dtsRegistro.Rows[0]["IdRutaLogistica"].ToString();
            btnRuta.Visible = true;

            ConsultarEquipos(Convert.ToInt32(Request.QueryString["IdDocumentoTransporte"]));

            this.ConsultarPackingList();
           
            string FechaRTA = string.Empty;
            // FechaRTA is shown as a full date-time and FechaSalida as a short date. Both are
            // parsed and formatted with the server's current culture and stay empty when the
            // column is empty.
            if (dtsRegistro.Rows[0]["FechaRTA"].ToString() != string.Empty) FechaRTA = Convert.ToDateTime(dtsRegistro.Rows[0]["FechaRTA"].ToString()).ToString();
            txtFechaRTA.Value = FechaRTA;

            string FechaSalida = string.Empty;
            if (dtsRegistro.Rows[0]["FechaSalida"].ToString() != string.Empty) FechaSalida = Convert.ToDateTime(dtsRegistro.Rows[0]["FechaSalida"].ToString()).ToShortDateString();
            txtFechaS.Value = FechaSalida;

            txtHoraS.Value = FormatoHoraMinuto(dtsRegistro.Rows[0]["HoraS"].ToString());
            txtMinutoS.Value = FormatoHoraMinuto(dtsRegistro.Rows[0]["MinutoS"].ToString());
            if (dtsRegistro.Rows[0]["FechaETA"].ToString() != string.Empty) lblFechaETA.Text = Convert.ToDateTime(dtsRegistro.Rows[0]["FechaETA"].ToString()).ToString();

            // The Activo column is compared as the text "False"; an inactive record unchecks the
            // box and raises the custom validator with an inactive-record message.
            if (dtsRegistro.Rows[0]["Activo"].ToString().Trim() == "False")
            {
                cheActivo.Checked = false;
                custError.ErrorMessage = LocRM.GetString("RegistroInactivo");
                custError.IsValid = false;
            }

            //Moneda
            if(dtsRegistro.Rows[0]["IdMoneda"].ToString().Trim() != string.Empty)
            {
                BuscarEnCombo(ddlBLCurrency, dtsRegistro.Rows[0]["IdMoneda"].ToString().Trim());
            }
            
            // Totals are calculated after the invoices and extra charges have been loaded.
            ConsultarFacturas();

            ConsultarCargosExtra();
            CalcularTotales();
            EtiquetaDGE();
            EtiqueteDI();
            
            if (dtsRegistro.Rows[0]["FechaRTA"].ToString() == "3") SoloLectura();
            btnImprimir.Visible = true;
            // The print button opens ImpresionDocumentos.aspx with Tipo=DT and the current
            // document id in a separate window.
            btnImprimir.Attributes.Add("onclick", "window.open('ImpresionDocumentos.aspx?Tipo=DT&Id=" + txtIdDocumento.Value + "','DocumentoTransporte','location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");

            // The route-status button appears only for session type "C" when the packing list has
            // payment type "P". The && means the payment-type query runs only for type "C"
            // sessions.
            if (Session["Tipo"].ToString().Equals("C") && clsDocumentoTransporte.IsPackingListTipoPago(ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value), "P"))
            {
                btnStatusRuta.Visible = true;
                MostrarOpcionStatusRuta(clsDocumentoTransporte.ConsultarDocumentoTransporteRutaAceptada(ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value)));
            }
            else
            {
                btnStatusRuta.Visible = false;
            }
            
        }     

        /// <summary>
        /// Shows or hides the export fields together: serial number, federal entity, packages,
        /// broker and contact rows, and the instruction-letter button. The click handler, which
        /// opens a Tipo=IE print of the current document, is attached only when showing.
        /// </summary>
        private void VisualizarCamposIE(bool Mostrar)
        {
            lblNumeroSerie.Visible = Mostrar;
            txtNumeroSerie.Visible = Mostrar;
            lblEntidadFederativa.Visible = Mostrar;
            txtEntidadFederativa.Visible = Mostrar;
            lblBultos.Visible = Mostrar;
            txtBultos.Visible = Mostrar;

            trPatentes.Visible = Mostrar;
            trContacto1.Visible = Mostrar;
            trContacto2.Visible = Mostrar;

            btnCartaInstrucciones.Visible = Mostrar;
            if (Mostrar) btnCartaInstrucciones.Attributes.Add("onclick", "window.open('ImpresionDocumentos.aspx?Tipo=IE&Id=" + txtIdDocumento.Value.Trim() + "','DocumentoTransporte','location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
        }

        /// <summary>
        /// Appends the entity's company name with a " (*)" suffix and its id to the combo. Nothing
        /// is added when the entity query returns no row.
        /// </summary>
        private void AgregarEntidad(int IdEntidad, System.Web.UI.WebControls.DropDownList Combo)
        {
            DataTable dtsEntidad = clsEntidad.Consultar(ApplicationSettings.ConnectionString, IdEntidad, Session["culture"].ToString()).Tables[0];

            if (dtsEntidad.Rows.Count > 0)
                AgregarItem(Combo, dtsEntidad.Rows[0]["RazonSocial"].ToString() + " (*)", dtsEntidad.Rows[0]["IdEntidad"].ToString(), true);
        }       

        /// <summary>
        /// Applies values that client-side pickers leave in hidden fields. A pending carrier id is
        /// handled alone. Otherwise the route, tariff and equipment values are each handled in
        /// turn. Each hidden value is cleared once applied, so the same selection is not applied
        /// again on the next postback.
        /// </summary>
        private void RefrescarEntidades()
        {
            if (txtIdTransportista.Value.Trim() != string.Empty)
            {
                DesplegarTransportistas();
                BuscarEnCombo(cmbProveedoresTransporte, txtIdTransportista.Value);
                // "-1" here means the requested carrier was not found in the reloaded list,
                // because BuscarEnCombo resets to the placeholder before searching.
                if (cmbProveedoresTransporte.SelectedValue == "-1")
                {
                    lblDatosTransportista.InnerHtml = "<font color='red'>" + LocRM.GetString("ErrorTransportistaSeleccionado") + ".<br> " + LocRM.GetString("ErrorTransportistaSeleccionado2") + "</font>";
                    txtIdTransportista.Value = string.Empty;
                }
                else
                {
                    DesplegarDatosEntidad(lblDatosTransportista, int.Parse(cmbProveedoresTransporte.SelectedValue), true);
                    txtIdTransportista.Value = string.Empty;
                }
            }
            else
            {
                if (txtIdRutaNueva.Value.Trim() != string.Empty)
                {
                    // On postbacks txtUbicacionPagina records the page section to return to: "RT"
                    // for route and "PL" for packing list.
                    if (IsPostBack) txtUbicacionPagina.Value = "RT";
                    DesplegarDatosRuta(lblDatosRuta, int.Parse(txtIdRutaNueva.Value));
                }
                else
                {
                    // The "no route registered" message appears only on the first load of an
                    // existing document.
                    if (Request.QueryString["IdDocumentoTransporte"] != null && !IsPostBack) lblRT.Text = LocRM.GetString("NoSeRegistroRuta");
                }
                //Buscar el tabulador
                if (txtIdTabuladorNuevo.Value.Trim() != string.Empty)
                {
                    // The new tariff id is shown, then promoted to txtIdTabulador and cleared from
                    // txtIdTabuladorNuevo, so it is applied once.
                    DesplegarDatosTabulador(lblDatosTabulador, int.Parse(txtIdTabuladorNuevo.Value));
                    btnTabulador.Value = LocRM.GetString("CambiarTabulador") + "...";
                    txtIdTabulador.Value = txtIdTabuladorNuevo.Value;
                    txtIdTabuladorNuevo.Value = string.Empty;

                    if (grdEquipos.SelectedIndex != -1)
                    {
                        // Cell 11 of the selected equipment row holds that row's tariff id. The
                        // row is reapplied only when it differs from the newly chosen tariff.
                        if (grdEquipos.SelectedItem.Cells[11].Text.Trim() != txtIdTabulador.Value) AplicarEquipo(true);
                    }

                    if (IsPostBack)
                    {
                        txtUbicacionPagina.Value = "PL";
                        // The ETA is recomputed from the route's maximum transit time, and only
                        // when a departure date exists. txtIdRuta and txtIdDocumento must hold
                        // integers, or int.Parse throws.
                        float Intervalo = clsRutasLogisticas.ConsultarTiempoMaximoXRuta(ApplicationSettings.ConnectionString, int.Parse(txtIdRuta.Value), int.Parse(txtIdDocumento.Value));
                        if (txtFechaS.Value.Trim() != string.Empty) CalcularFechaETA(Intervalo);
                    }                  
                }
                else lblDatosTabulador.InnerHtml = string.Empty;

                if (txtIdEquipo.Value.Trim() != string.Empty)
                {
                    txtUbicacionPagina.Value = "PL";
                    // The equipment combo is reloaded for the current transport type so that a
                    // newly created equipment entry can be selected. The SelectedValue setter
                    // throws if the id is not in the reloaded list.
                    DataTable dtsEquipos = clsCatalogos.Consultar(ApplicationSettings.ConnectionString, Convert.ToInt32(Request.QueryString["IdTipoTransporte"].ToString()), (int)clsCatalogos.Modulo.EQUIPOS, true, Session["culture"].ToString()).Tables[0];
                    LlenarCombo(cmbEquipos, dtsEquipos, "Nombre", "IdCatalogo", true);
                    cmbEquipos.SelectedValue = txtIdEquipo.Value.Trim();
                    txtIdEquipo .Value = string.Empty ;
                }
            }
        }

        /// <summary>
        /// Shows a tariff summary and aligns the currency, service and cargo-type combos with the
        /// tariff's values. A deleted tariff (no row returned) raises the custom validator instead.
        /// </summary>
        private void DesplegarDatosTabulador(HtmlGenericControl Etiqueta, int IdTabulador)
        {
            DataTable dtsTabulador = clsRutasLogisticas.ConsultarTabulador(ApplicationSettings.ConnectionString, IdTabulador, Session["culture"].ToString()).Tables[0];

            if (dtsTabulador.Rows.Count == 0)
            {
                custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + LocRM.GetString("TabuladorEliminado");
                custError.IsValid = false;
            }
            else
            {
                string UC = dtsTabulador.Rows[0]["UC"].ToString();
                string Tiempo = dtsTabulador.Rows[0]["TiempoTransito"].ToString();
                string Unidad = dtsTabulador.Rows[0]["UMTiempo"].ToString();
                string TipoRango = dtsTabulador.Rows[0]["TipoRango"].ToString();
                string IdMoneda = dtsTabulador.Rows[0]["IdMoneda"].ToString();
                // The currency is searched only when it differs, because BuscarEnCombo first
                // resets a combo with more than one item to "-1".
                if (cmbMonedas.SelectedValue != IdMoneda)
                {
                    BuscarEnCombo(cmbMonedas, IdMoneda);
                }
                string IdServicio = dtsTabulador.Rows[0]["IdServicio"].ToString();
                string IdTipoCarga = dtsTabulador.Rows[0]["IdTipoCarga"].ToString();
                BuscarEnCombo(cmbTiposServicios, IdServicio);
                BuscarEnCombo(cmbTiposCarga, IdTipoCarga);

                Etiqueta.InnerHtml = "<b><font size='2'>Tabulador:</font></b><br>" + LocRM.GetString("UnidadM") + ": <font color='#1F4F73'>" + UC + "</font>&nbsp; " + LocRM.GetString("TiempoTransito") + ": <font color='#1F4F73'>" + Tiempo + " " + Unidad + "</font> " + LocRM.GetString("TipoRango") + ": <font color='#1F4F73'>" + TipoRango + "</font><br>";
            }
        }
        
        /// <summary>
        /// Builds a year-first date string from the departure date, hour and minute, then asks
        /// CalcularFecha to add the interval. With an "es" culture, "05/03/2024" at 08:30 becomes
        /// "20240305 08:30". In the other branch the parts are reordered as year, then part 0, then
        /// part 1: "03/05/2024" becomes "20240305". A culture name shorter than two characters
        /// makes Substring throw.
        /// </summary>
        private void CalcularFechaETA(float Intervalo)
        {
            string FechaUbicacion=string.Empty ;
            string[] vFecha;
            string Mes, Dia;
            if (Session["culture"].ToString().Substring(0, 2) == "es")
            {
                if (txtFechaS.Value != string.Empty)
                {
                    vFecha = txtFechaS.Value.Split('/');
                    FechaUbicacion = vFecha[2] + vFecha[1] + vFecha[0] + " " + txtHoraS.Value+":" +txtMinutoS.Value;            
                }            
            }
            else
            {
                if (txtFechaS.Value != string.Empty)
                {
                    vFecha = txtFechaS.Value.Split('/');
                    Mes = AgregarCero(vFecha[1]);
                    Dia = AgregarCero(vFecha[0]);
                    FechaUbicacion = vFecha[2] + Dia + Mes +" "+ txtHoraS.Value + ":" + txtMinutoS.Value;
                }  
            }
            
            // CalcularFecha is called with unit code "H" and the interval. Its "Fecha" column is
            // parsed with the server culture and written to lblFechaETA. An empty departure date
            // passes an empty string through to this call.
            DateTime FechaUbicacion2 = Convert.ToDateTime(clsDocumentoTransporte.CalcularFecha(ApplicationSettings.ConnectionString,"H",Intervalo,FechaUbicacion,0).Tables[0].Rows[0]["Fecha"].ToString());        
            lblFechaETA.Text = FechaUbicacion2.ToString();
        }

        /// <summary>
        /// Adds the four carrier filter options with codes "1" to "4" and preselects "4", the
        /// company carriers.
        /// </summary>
        private void DesplegarTiposFiltro()
        {
            AgregarItemRadL(radFiltrarPor, LocRM.GetString("TransportistasEmbarcador"), "1");
            AgregarItemRadL(radFiltrarPor, LocRM.GetString("TransportistasReceptor"), "2");
            AgregarItemRadL(radFiltrarPor, LocRM.GetString("TransportistasAmbos"), "3");
            AgregarItemRadL(radFiltrarPor, LocRM.GetString("TransportistasCompania"), "4");
            radFiltrarPor.SelectedValue = "4";
        }
               
        /// <summary>
        /// Leaves the combo with only the "(------)" placeholder valued "-1", the same value
        /// LlenarCombo uses for "nothing selected".
        /// </summary>
        private void LimpiarCombo(System.Web.UI.WebControls.DropDownList Combo)
        {
            Combo.Items.Clear();
            ListItem NewListItem = new ListItem("(------)", "-1");
            Combo.Items.Add(NewListItem); 
        }

        /// <summary>
        /// An id of -1, the placeholder value, clears the label. For carriers the entity is loaded
        /// together with its parent, and the parent's name is added under the company name. Row 0
        /// of the result must exist.
        /// </summary>
        private void DesplegarDatosEntidad(HtmlGenericControl Etiqueta, int IdEntidad, bool Transportista)
        {
            if (IdEntidad == -1)
            {
                Etiqueta.InnerHtml = string.Empty;
            }
            else
            {
                string Padre = string.Empty;
                DataTable dtsEntidad;
                if (Transportista)
                {
                    dtsEntidad = clsEntidad.ConsultarEntidadYPadre(ApplicationSettings.ConnectionString, IdEntidad).Tables[0];
                    Padre = "<br><font color='#ff6633'>(" + LocRM.GetString("Transportistade") + ": " + dtsEntidad.Rows[0]["Padre"].ToString() + ")</font>";
                }
                else dtsEntidad = clsEntidad.Consultar(ApplicationSettings.ConnectionString, IdEntidad, Session["culture"].ToString()).Tables[0];

                string SitioWeb1 = dtsEntidad.Rows[0]["pgWeb1"].ToString();
                string SitioWeb2 = dtsEntidad.Rows[0]["pgWeb2"].ToString();
                // The site link's visible text is the localized "SitioWeb" caption; pgWeb1
                // supplies only the link target.
                string SitioWeb = dtsEntidad.Rows[0]["pgWeb1"].ToString();
                SitioWeb = LocRM.GetString("SitioWeb");
                string RazonSocial = dtsEntidad.Rows[0]["RazonSocial"].ToString();
                string Numero = dtsEntidad.Rows[0]["NumeroEntidad"].ToString();
                string RFC = dtsEntidad.Rows[0]["RFC"].ToString();
                string Domicilio = dtsEntidad.Rows[0]["Dir1"].ToString();
                string DomicilioFiscal = dtsEntidad.Rows[0]["Dir2"].ToString();
                string Telefono = dtsEntidad.Rows[0]["Telefono1"].ToString();
                string Contacto = dtsEntidad.Rows[0]["Contacto"].ToString();
                string email = dtsEntidad.Rows[0]["email"].ToString();

                // The company name links to pgWeb2, the side cell links to pgWeb1, and the contact
                // name is a mailto link built from the email column. Field values are inserted
                // into the HTML as they come from the database.
                Etiqueta.InnerHtml = "<table border='0' cellSpacing='0' width='100%' class='alignIz'><tr><td width='24%' class='alignIz'>" + LocRM.GetString("RazonSocial") + ": </td> <td width='42%' class='labelDistribution'><font color='#1F4F73'><A href='" + SitioWeb2 + "' target=blank>" + RazonSocial + "</A></font>" + Padre + "</td><td rowspan=7 valign=top><A href ='" + SitioWeb1 + "' target='blank'>" + SitioWeb + "</A></td></tr><tr><td class='alignIz'>" + LocRM.GetString("Numero") + ":</td><td class='labelDistribution'><font color='#1F4F73'>" + Numero + "</font></td></tr><tr><td class='alignIz'><font size='1'>" + LocRM.GetString("RFC") + ":</font></td><td class='labelDistribution'><font color='#1F4F73' size='1'>" + RFC + "</font></td></tr><tr><td class='alignIz'><font size='1'>" + LocRM.GetString("Domicilio") + ":</font></td><td class='labelDistribution'><font color='#1F4F73' size='1'>" + Domicilio + "</font></td></tr><tr><td class='alignIz'><font size='1'>" + LocRM.GetString("DomicilioFiscal") + ":</font></td><td class='labelDistribution' ><font color='#1F4F73' size='1'>" + DomicilioFiscal + "</font></td></tr><tr><td class='alignIz'><font size='1'>" + LocRM.GetString("Telefono") + ":</font></td><td class='labelDistribution'><font color='#1F4F73' size='1'>" + Telefono + "</font></td> </tr><tr><td class='alignIz'><font size='1'>" + LocRM.GetString("Contacto") + ":</font></td><td class='labelDistribution'><font color='#1F4F73' size='1'><A href='mailto:" + email + "'>" + Contacto + "</A></font></td> </tr></table>";
            }
        }

        /// <summary>
        /// Renders a carrier catalogue entry as a small table with name, IATA code, the
        /// transport-type list, and a logo linked to the Descripcion value. An id of -1 clears the
        /// label.
        /// </summary>
        private void DesplegarDatosCarrier(HtmlGenericControl Etiqueta, int IdCarrier)
        {
            if (IdCarrier == -1)
            {
                Etiqueta.InnerHtml = string.Empty;
            }
            else
            {
                DataTable dtsEntidad = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, IdCarrier, Session["culture"].ToString()).Tables[0];

                string SitioWeb = dtsEntidad.Rows[0]["Descripcion"].ToString();
                string Logo = dtsEntidad.Rows[0]["StringVar2"].ToString();
                // When StringVar2 holds text it becomes the src of a 30-pixel-high image;
                // otherwise Logo stays as the untrimmed raw value.
                if (dtsEntidad.Rows[0]["StringVar2"].ToString().Trim() != string.Empty) Logo = "<img border='0' src='" + dtsEntidad.Rows[0]["StringVar2"].ToString().Trim() + "' height='30'>";
                string Carrier = dtsEntidad.Rows[0]["Nombre"].ToString();
                string IATA = dtsEntidad.Rows[0]["StringVar1"].ToString();

                DataTable dtsTransporte = clsCatalogos.ConsultarHijosCatalogo(ApplicationSettings.ConnectionString, -1, (int)clsCatalogos.Modulo.TIPOSTRANSPORTE, true, Session["culture"].ToString()).Tables[0];
                string Transporte = string.Empty;
                string Coma = ", ";
                // The separator is cleared on the last row, so names "A" and "B" join as "A, B"
                // without a trailing comma. An empty table gives an empty string.
                for (int i = 0; i < dtsTransporte.Rows.Count; i++)
                {
                    if (i == dtsTransporte.Rows.Count - 1) Coma = string.Empty;
                    Transporte = Transporte + dtsTransporte.Rows[i]["Nombre"].ToString() + Coma;
                }

                Etiqueta.InnerHtml = "<table border='0' width='100%'><tr><td width='25%'>" + LocRM.GetString("Nombre") + ":</td> <td width='30%'><font color='#1F4F73'>" + Carrier + "</font></td><td rowspan=7 valign=top><A href ='" + SitioWeb + "' target='blank'>" + Logo + "</A></td></tr><tr><td >" + LocRM.GetString("IATA") + ":</td><td ><font color='#1F4F73'>" + IATA + "</font></td></tr><tr><td>" + LocRM.GetString("Transporte") + ":</td><td><font color='#1F4F73'>" + Transporte + "</font></td></tr></table>";
            }
        }

        /// <summary>
        /// First resets to "-1" when the combo has more than one item, so an unmatched value leaves
        /// the placeholder selected rather than the previous choice. A combo with zero or one item
        /// is not reset. The scan selects the first item whose value matches exactly. For example,
        /// searching "7" in {"-1","5","7"} selects "7", while searching "9" leaves "-1".
        /// </summary>
        public void BuscarEnCombo(System.Web.UI.WebControls.DropDownList Combo, string Valor)
        {
            if (Combo.Items.Count > 1) Combo.SelectedValue = "-1";
            for (int i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Value == Valor)
                {

                    Combo.SelectedValue = Valor;
                    return;
                }
            }
        }

        /// <summary>
        /// Rebinds the combo from the table's text and value columns. When requested, it inserts a
        /// placeholder valued "-1" at index 0: "(------)" normally, or the localized no-records
        /// text in parentheses when the table is empty. Other methods treat "-1" as "nothing
        /// selected".
        /// </summary>
        private void LlenarCombo(System.Web.UI.WebControls.DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            Combo.Items.Clear();
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();
            if (AgregarItem)
            {                
                string cadena = "(------)";
                if (tblTabla.Rows.Count == 0) cadena = "(" + LocRM.GetString("NoRegistros") + ")";
                ListItem NewListItem = new ListItem(cadena, "-1");
                Combo.Items.Insert(0, NewListItem);
            }            
        }
        #endregion
    }
}
