/*
 * Drives a step-by-step form for one transport document, with sections DG, DI, RT, PL and DE that
 * open one after another. Hidden fields txtDesplegarDG/DI/RT/PL/DE record which section is open,
 * and the header controls record which sections have been reached. Each "Siguiente" handler checks
 * its own section, may call Aplicar, clears the earlier flags, sets the next flag and hides its
 * own button. DeterminarTipoOperacion and DesplegarTransportistas read the first rows and the ID
 * cells of the shipper and receiver grids, along with Session values (culture, Tipo, IdCompania,
 * IdEntidad) and query-string keys. Validation failures go to the custError validator instead of
 * being thrown.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using MELTEMEX.SupplyTrack.Clases;
using MELTEMEX.SupplyTrack.Operaciones;

using Localizer;

using Brimelor.Shared.Enums;

using SupplyTrack.CrossCutting.BusinessLogic.Entities;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;

namespace SupplyTrack.Formas
{
    public partial class PackingList : SupplyTrackPage
    {
        #region "Metodos y Funciones"
        /// <summary>
        /// Switches the page to display-only. It hides the apply button and every selector button,
        /// makes the text boxes read-only and removes their borders. The date and time inputs only
        /// lose their border; ReadOnly is not set on them here. The two notify boxes are fixed at
        /// three rows so their text stays visible without a border.
        /// </summary>
        private void SoloLectura()
        {
            btnAplicar.Visible = false;
            txtGuia1.ReadOnly = true;
            txtGuia1.Style.Add("border-style", "none");
            txtGuia2.ReadOnly = true;
            txtGuia2.Style.Add("border-style", "none");
            txtGuia3.ReadOnly = true;
            txtGuia3.Style.Add("border-style", "none");
            txtPreembarcadoPor.ReadOnly = true;
            txtPreembarcadoPor.Style.Add("border-style", "none");
            txtLugarEntrega.ReadOnly = true;
            txtLugarEntrega.Style.Add("border-style", "none");
            txtLugarRecepcion.ReadOnly = true;
            txtLugarRecepcion.Style.Add("border-style", "none");
            txtNotificar1.ReadOnly = true;
            txtNotificar1.Rows = 3;
            txtNotificar1.Style.Add("border-style", "none");
            txtNotificar2.ReadOnly = true;
            txtNotificar2.Rows = 3;
            txtNotificar2.Style.Add("border-style", "none");
            txtNumOriginal.ReadOnly = true;
            txtNumOriginal.Style.Add("border-style", "none");
            trFiltrarPor.Visible = false;
            txtFechaRTA.Style.Add("border-style", "none");
            txtFechaS.Style.Add("border-style", "none");
            txtHoraS.Style.Add("border-style", "none");
            txtMinutoS.Style.Add("border-style", "none");
            btnCarrier.Visible = false;
            btnTransportista.Visible = false;
            btnFechaS.Visible = false;
            btnNotificar_1.Visible = false;
            btnNotificar2.Visible = false;
            btnRuta.Visible = false;
        }

        /// <summary>
        /// Pads a one-character hour or minute with a leading zero, so "7" becomes "07". Longer
        /// strings such as "12", and the empty string, come back unchanged. A null argument throws
        /// on Length.
        /// </summary>
        private string FormatoHoraMinuto(string Cadena)
        {
            if (Cadena.Length == 1)
                return "0" + Cadena;
            return Cadena;
        }

        /// <summary>
        /// Fills lblTipoOperacion and the hidden txtIdTipoOperacion from only the first row of each
        /// grid. Cell 12 holds the party type letter and cell 10 the entity ID used to look up the
        /// country. If either grid is empty, the label is cleared and the hidden ID is left as it
        /// was.
        /// </summary>
        private void DeterminarTipoOperacion()
        {
            if (grdEmbarcadores.Items.Count < 1 || grdReceptores.Items.Count < 1)
                lblTipoOperacion.Text = string.Empty;
            else
            {
                // Hides the IE fields first, so they reappear only in the single case further down
                // that shows them again.
                VisualizarCamposIE(false);
                // Both lookups need cell 10 to hold an integer and the query to return at least
                // one row. Otherwise Convert.ToInt32 or Rows[0] throws, and no catch here stops
                // it.
                String _PaisUbicacionEmbarcador = clsEntidad.Consultar(ApplicationSettings.ConnectionString, Convert.ToInt32(grdEmbarcadores.Items[0].Cells[10].Text), Session["culture"].ToString()).Tables[0].Rows[0]["IdPais"].ToString();
                String _PaisUbicacionReceptor = clsEntidad.Consultar(ApplicationSettings.ConnectionString, Convert.ToInt32(grdReceptores.Items[0].Cells[10].Text), Session["culture"].ToString()).Tables[0].Rows[0]["IdPais"].ToString();

                // Fallback for every pair of letters not matched below: operation 5 with the
                // "CambioUbicacion" label.
                lblTipoOperacion.Text = LocRM.GetString("CambioUbicacion");
                txtIdTipoOperacion.Value = "5";

                // Example: shipper "P" and receiver "C" in the same country give operation 3, and
                // in different countries operation 1. Session Tipo changes only the label text,
                // never the ID.
                if (grdEmbarcadores.Items[0].Cells[12].Text == "P" && grdReceptores.Items[0].Cells[12].Text == "C")
                {
                    if (_PaisUbicacionEmbarcador == _PaisUbicacionReceptor)
                    {
                        if (Session["Tipo"].ToString() == "P")
                            lblTipoOperacion.Text = LocRM.GetString("VentaNalSegunProveedor");
                        else
                            lblTipoOperacion.Text = LocRM.GetString("CompraNalTransferencia");
                        txtIdTipoOperacion.Value = "3";
                    }
                    else
                    {
                        if (Session["Tipo"].ToString() == "P")
                            lblTipoOperacion.Text = LocRM.GetString("ExportacionSegunProveedor");
                        else
                            lblTipoOperacion.Text = LocRM.GetString("Importacion");
                        txtIdTipoOperacion.Value = "1";
                    }
                }

                // Shipper "C" and receiver "L" give operation 4 in the same country and operation
                // 2 otherwise. The two branches are independent ifs, and any other letter pair
                // keeps operation 5.
                if (grdEmbarcadores.Items[0].Cells[12].Text == "C" && grdReceptores.Items[0].Cells[12].Text == "L")
                {
                    if (_PaisUbicacionEmbarcador == _PaisUbicacionReceptor)
                    {
                        if (Session["Tipo"].ToString() == "L")
                            lblTipoOperacion.Text = LocRM.GetString("CompraNacional");
                        else
                            lblTipoOperacion.Text = LocRM.GetString("VentaNacional");
                        txtIdTipoOperacion.Value = "4";
                    }
                    else
                    {
                        if (Session["Tipo"].ToString() == "L")
                            lblTipoOperacion.Text = LocRM.GetString("Importacion");
                        else
                            lblTipoOperacion.Text = LocRM.GetString("Exportacion");
                        txtIdTipoOperacion.Value = "2";

                        // The IE fields reappear only for a cross-border operation 2 whose
                        // document type reads TERRESTRE, compared after trimming and upper-casing.
                        if (lblTipoDocumento.InnerText.Trim().ToUpper() == "TERRESTRE")
                        {
                            VisualizarCamposIE(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the carrier dropdown. When a cargo release ID is in the query string, the
        /// carriers and the guide values come from that release. Otherwise the source depends on
        /// whether the session user is a carrier, or on the entities listed in the two grids.
        /// </summary>
        private void DesplegarTransportistas()
        {
            #region DesplegarTransportistas
            DataTable _Tabla;
            string IdEntidades;
            if (Request.QueryString["IdCargoRelease"] != null)
            {
                IdEntidades = string.Empty;

                // Table 3 of the result lists the release's carriers, and table 4 carries
                // TrackingNumber and Driver.
                DataSet Ds = clsDocumentoTransporte.ConsultarDatosBLCargoRelease(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdCargoRelease"]));
                _Tabla = Ds.Tables[3];
                DataTable _Seguro = Ds.Tables[4];

                // IdTipoTransporte has to be present whenever IdCargoRelease is, because ToString
                // on a missing key throws.
                txtTipoTransporte.Value = Request.QueryString["IdTipoTransporte"].ToString();
                // Guides 1 and 2 are prefilled only when table 4 has exactly one row.
                if (_Seguro.Rows.Count == 1)
                {
                    txtGuia1.Text = _Seguro.Rows[0]["TrackingNumber"].ToString();
                    txtGuia2.Text = _Seguro.Rows[0]["Driver"].ToString();
                }

                // With exactly one carrier on the release, index 1 is selected (the first entry
                // after index 0) as long as the list holds more than one item.
                if (_Tabla.Rows.Count == 1)
                {
                    LlenarCombo(cmbProveedoresTransporte, _Tabla, "RazonSocial", "IdTransportista", true);
                    if (cmbProveedoresTransporte.Items.Count > 1)
                        cmbProveedoresTransporte.SelectedIndex = 1;
                }
                else
                {
                    // IdEntidades becomes a comma-separated list of cell-10 IDs. Example: filter
                    // "1" with shippers 12 and 34 gives "12,34,". Filter "2" uses the receivers.
                    // Filter "4" uses only the company ID, with no trailing comma. Any other value
                    // lists shippers and then receivers.
                    String value = radFiltrarPor.SelectedValue;
                    if (value != null)
                        switch (value)
                        {
                            case "1":
                                foreach (DataGridItem gItem in grdEmbarcadores.Items)
                                    IdEntidades += gItem.Cells[10].Text + ",";
                                break;
                            case "2":
                                foreach (DataGridItem gItem in grdReceptores.Items)
                                    IdEntidades += gItem.Cells[10].Text + ",";
                                break;
                            case "4":
                                IdEntidades += Session["IdCompania"].ToString();
                                break;
                            default:
                                foreach (DataGridItem gItem in grdEmbarcadores.Items)
                                    IdEntidades += gItem.Cells[10].Text + ",";
                                foreach (DataGridItem Itm in grdReceptores.Items)
                                    IdEntidades += Itm.Cells[10].Text + ",";
                                break;
                        }
                    else
                    {
                        foreach (DataGridItem gItem in grdEmbarcadores.Items)
                            IdEntidades += gItem.Cells[10].Text + ",";
                        foreach (DataGridItem Itm in grdReceptores.Items)
                            IdEntidades += Itm.Cells[10].Text + ",";
                    }

                    _Tabla = clsDocumentoTransporte.ConsultarProveedoresTransporte(ApplicationSettings.ConnectionString, IdEntidades).Tables[0];
                    LlenarCombo(cmbProveedoresTransporte, _Tabla, "RazonSocial", "IdTransportista", true);
                }
            }

            else
            {
                // A carrier user ("T") can only pick itself. The filter row is hidden, and the
                // details label is filled only while it is still empty, which avoids a second
                // lookup on later postbacks.
                if (Session["Tipo"].ToString() == "T")
                {
                    trFiltrarPor.Visible = false;
                    cmbProveedoresTransporte.Items.Clear();
                    AgregarItem(cmbProveedoresTransporte, Session["Entidad"].ToString(), Session["IdEntidad"].ToString(), true);
                    if (lblDatosTransportista.InnerHtml.ToString().Trim() == string.Empty)
                        DesplegarDatosEntidad(lblDatosTransportista, Convert.ToInt32(Session["IdEntidad"]), true);
                }

                else
                {
                    // Without at least one shipper and one receiver there is nothing to filter by,
                    // so both the list and the carrier details are cleared.
                    if (grdEmbarcadores.Items.Count == 0 || grdReceptores.Items.Count == 0)
                    {
                        LimpiarCombo(cmbProveedoresTransporte);
                        lblDatosTransportista.InnerHtml = string.Empty;
                    }

                    else
                    {
                        // The current selection is captured before the list is rebuilt, so it can
                        // be restored afterwards with BuscarEnCombo.
                        String _IdTransportista = cmbProveedoresTransporte.SelectedValue;
                        IdEntidades = string.Empty;
                        String value = radFiltrarPor.SelectedValue;
                        if (value != null)
                            switch (value)
                            {
                                case "1":
                                    foreach (DataGridItem gItem in grdEmbarcadores.Items)
                                        IdEntidades += gItem.Cells[10].Text + ",";
                                    break;
                                case "2":
                                    foreach (DataGridItem Itm in grdReceptores.Items)
                                        IdEntidades += Itm.Cells[10].Text + ",";
                                    break;
                                case "4":
                                    IdEntidades += Session["IdCompania"].ToString();
                                    break;
                                default:
                                    foreach (DataGridItem gItem in grdEmbarcadores.Items)
                                        IdEntidades += gItem.Cells[10].Text + ",";
                                    foreach (DataGridItem Itm in grdReceptores.Items)
                                        IdEntidades += Itm.Cells[10].Text + ",";
                                    break;
                            }
                        else
                        {
                            foreach (DataGridItem gItem in grdEmbarcadores.Items)
                                IdEntidades += gItem.Cells[10].Text + ",";
                            foreach (DataGridItem Itm in grdReceptores.Items)
                                IdEntidades += Itm.Cells[10].Text + ",";
                        }

                        _Tabla = clsDocumentoTransporte.ConsultarProveedoresTransporte(ApplicationSettings.ConnectionString, IdEntidades).Tables[0];
                        LlenarCombo(cmbProveedoresTransporte, _Tabla, "RazonSocial", "IdTransportista", true);

                        BuscarEnCombo(cmbProveedoresTransporte, _IdTransportista);
                        // If the previous carrier is not in the new list, the selection ends on
                        // "-1" and its stale details are removed.
                        if (cmbProveedoresTransporte.SelectedValue == "-1")
                            lblDatosTransportista.InnerHtml = string.Empty;

                        btnTransportista.Visible = true;

                        // A carrier ID in the query string takes precedence over the restored
                        // selection and also refreshes the details label.
                        if (Request.QueryString["IdTransportista"] != null)
                        {
                            BuscarEnCombo(cmbProveedoresTransporte, Request.QueryString["IdTransportista"].ToString().Trim());
                            if (cmbProveedoresTransporte.SelectedValue == "-1")
                            {
                                lblDatosTransportista.InnerHtml = string.Empty;
                            }
                            else
                                DesplegarDatosEntidad(lblDatosTransportista, int.Parse(cmbProveedoresTransporte.SelectedValue), true);
                        }
                    }


                }
            }
            #endregion
        }

        /// <summary>
        /// Adds an entry and sets the value on the last item, which is the one just added. With
        /// Seleccionar true, that value also becomes the selection.
        /// </summary>
        private void AgregarItem(DropDownList Combo, String Texto, String Valor, Boolean Seleccionar)
        {
            Combo.Items.Add(Texto);
            Combo.Items[Combo.Items.Count - 1].Value = Valor;
            if (Seleccionar)
                Combo.SelectedValue = Valor;
        }

        /// <summary>
        /// Same as AgregarItem for a radio list, but it never changes the selection.
        /// </summary>
        private void AgregarItemRadL(RadioButtonList RadL, String Texto, String Valor)
        {
            RadL.Items.Add(Texto);
            RadL.Items[RadL.Items.Count - 1].Value = Valor;
        }
        #endregion

        #region "Eventos Controles"
        private void btnNuevo_Click(object sender, EventArgs e)
        {
            // Passing true ends the response, so no code after the redirect runs for this request.
            Response.Redirect("ConsultarDocumentoTransporte.aspx?Opcion=Nuevo", true);
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            Response.Redirect("ConsultarPackingList.aspx?Opcion=Consultar", true);
        }

        /// <summary>
        /// Leaves DG for DI only when the page has an origin, a destination and a departure date.
        /// The checks run in that order, so only the first missing item is reported.
        /// </summary>
        private void btnSiguienteDG_Click(object sender, EventArgs e)
        {
            try
            {
                if (grdEmbarcadores.Items.Count < 1)
                {
                    custError.ErrorMessage = LocRM.GetString("IndicaUbicacionOrigen");
                    custError.IsValid = false;
                    return;
                }
                if (grdReceptores.Items.Count < 1)
                {
                    custError.ErrorMessage = LocRM.GetString("IndicaUbicacionDestino");
                    custError.IsValid = false;
                    return;
                }
                if (txtFechaS.Value == string.Empty)
                {
                    custError.ErrorMessage = LocRM.GetString("FechaSalidaReq");
                    custError.IsValid = false;
                    return;
                }

                // Closes DG, opens DI and shows its header. The button is hidden so the step
                // cannot be taken twice.
                txtDesplegarDG.Value = "0";
                EncabezadoDI.Visible = true;
                txtDesplegarDI.Value = "1";
                btnSiguienteDG.Visible = false;
            }

            catch (SupplyTrackValidationException se)
            {

                // Only validation exceptions are turned into the validator's message here; any
                // other exception passes through.
                custError.ErrorMessage = getSupplyTrackErrorMessage(se.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Saves the DI data through Aplicar and moves to RT. Aplicar runs only after the page
        /// validators, a chosen carrier and at least one non-blank guide have all passed.
        /// </summary>
        private void btnSiguienteDI_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Page.IsValid)
                    return;

                if (cmbProveedoresTransporte.SelectedValue == "-1")
                {
                    custError.ErrorMessage = LocRM.GetString("SeleccionaProveedorTransporte");
                    custError.IsValid = false;
                    return;
                }

                if (txtGuia1.Text.Trim() == string.Empty && txtGuia2.Text.Trim() == string.Empty && txtGuia3.Text.Trim() == string.Empty)
                {
                    custError.ErrorMessage = LocRM.GetString("GuiaReq");
                    custError.IsValid = false;
                    return;
                }

                Aplicar();

                txtDesplegarDG.Value = "0";
                txtDesplegarDI.Value = "0";
                EncabezadoRT.Visible = true;
                txtDesplegarRT.Value = "1";
                btnSiguienteDI.Visible = false;
                btnImagen.Visible = true;
                btnRuta.Value = LocRM.GetString("lnkRutaLogistica");

                // Preloading the destination location is optional. Any failure here is swallowed
                // so that it cannot undo the step that has already been saved.
                try
                {
                    if (Request.QueryString["IdUbicacionDestino"] != null && Request.QueryString["IdUbicacionDestino"].ToString().Trim() != "")
                    {
                        DataTable Tabla = clsUbicacion.ConsultarUbicacionXId(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdUbicacionDestino"].ToString()), Session["culture"].ToString()).Tables[0];
                        if (Tabla.Rows.Count > 0)
                            txtUbicacionFinal.Value = Tabla.Rows[0]["NumeroUbicacion"].ToString().Trim();
                        ValUbicacionFinal();
                    }
                }
                catch
                {

                }

                // Asks in the browser whether to attach an image. On confirmation it opens the
                // attach page with the document ID as it stands after Aplicar. Within one request,
                // only the first startup script registered under the key "me" is emitted.
                ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript:Respuesta=confirm('"
                + LocRM.GetString("AgregarImagen")
                + "');if (Respuesta==true)window.open('../Web/Forms/Pag_AttachFile.aspx?DocType="
                + DocumentGeneralType.DocumenteTransporte + "&Id="
                + txtIdDocumento.Value.Trim()
                + "',null,'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')</script>");


                try
                {
                    // txtIdRutaNueva must be set before DesplegarDatosRuta, which reads the route
                    // stops from it and then moves it into txtIdRuta. The value "-1" means no
                    // route was passed.
                    if (Request.QueryString["IdRuta"] != null && Request.QueryString["IdRuta"].ToString().Trim() != "-1")
                    {
                        txtIdRutaNueva.Value = Request.QueryString["IdRuta"].ToString().Trim();
                        DesplegarDatosRuta(lblDatosRuta, int.Parse(Request.QueryString["IdRuta"].ToString().Trim()));
                    }
                }
                catch
                {
                }
            }

            catch (SupplyTrackValidationException se)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(se.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Moves from RT to PL. It requires a route recorded in txtIdRuta (neither blank nor "0")
        /// and at least one final location row.
        /// </summary>
        private void btnSiguienteRT_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtIdRuta.Value.Trim() == string.Empty || txtIdRuta.Value.Trim() == "0")
                {
                    custError.ErrorMessage = LocRM.GetString("NoSeRegistroRuta");
                    custError.IsValid = false;
                    return;
                }

                if (grdUbicacionFinal.Items.Count.Equals(0))
                {
                    custError.ErrorMessage = LocRM.GetString("UbicacionDestinoRequerido");
                    custError.IsValid = false;
                    return;
                }

                // Preselecting the currency is best effort; an error while searching is ignored.
                if (Request.QueryString["IdMoneda"] != null)
                {
                    try
                    {
                        BuscarEnCombo(cmbMonedas, Request.QueryString["IdMoneda"].ToString().Trim());
                    }
                    catch
                    {

                    }
                }

                // "-1" here means no equipment was given, so the equipment dropdown is left as it
                // is.
                if (Request.QueryString["IdEquipo"] != null && Request.QueryString["IdEquipo"] != "-1")
                {
                    BuscarEnCombo(cmbEquipos, Request.QueryString["IdEquipo"].ToString().Trim());
                }

                // Invoices are loaded before Aplicar and before the PL flag is set.
                ConsultarFacturas();
                txtDesplegarDG.Value = "0";
                txtDesplegarDI.Value = "0";
                txtDesplegarRT.Value = "0";
                EncabezadoPL.Visible = true;
                Aplicar();
                txtDesplegarPL.Value = "1";
                btnSiguienteRT.Visible = false;
                btnImprimir.Visible = true;
                // The print button opens the document print page in a named window keyed by the
                // current document ID.
                btnImprimir.Attributes.Add("onclick", "window.open('ImpresionDocumentos.aspx?Tipo=DT&Id="
                + txtIdDocumento.Value + "','DocumentoTransporte" + "',"
                + "'location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");

                // For a cross-docking cargo release, a popup lists merchandise of that release not
                // yet shipped, keyed by the document and release IDs.
                if (Request.QueryString["IdCargoRelease"] != null)
                {
                    if (clsCargoRelease.DeterminaCargoReleaseCrossDocking(ApplicationSettings.ConnectionString, Request.QueryString["IdCargoRelease"].ToString()))
                        ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript: var w =window.open('../Web/Forms/Pop_SearchNotShippedMerchandise.aspx?idDocumentoTransporte="
                        + txtIdDocumento.Value
                        + "&IdCargorelease=" + Request.QueryString["IdCargoRelease"].ToString()
                        + "'  ,null,'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')</script>");
                }
            }

            catch (SupplyTrackValidationException se)
            {

                custError.ErrorMessage = getSupplyTrackErrorMessage(se.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Refreshes derived data in a fixed order: tabs, then operation type, then carriers.
        /// Invoices are reloaded only when each grid has at least two rows and PL is the open
        /// section.
        /// </summary>
        private void ActualizaInformacion()
        {
            try
            {
                InicializarPestañas();
                DeterminarTipoOperacion();
                DesplegarTransportistas();
                if (grdEmbarcadores.Items.Count > 1 && grdReceptores.Items.Count > 1 && txtDesplegarPL.Value == "1")
                {
                    ConsultarFacturas();
                }
            }

            catch (SupplyTrackValidationException se)
            {

                custError.ErrorMessage = getSupplyTrackErrorMessage(se.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Marks DI as the current section and shows the selected carrier's details. "-1" only
        /// clears them, and any other value must parse as an integer.
        /// </summary>
        protected void cmbProveedoresTransporte_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtUbicacionPagina.Value = "DI";
                if (cmbProveedoresTransporte.SelectedValue == "-1")
                {
                    lblDatosTransportista.InnerHtml = string.Empty;
                }
                else
                    DesplegarDatosEntidad(lblDatosTransportista, int.Parse(cmbProveedoresTransporte.SelectedValue), true);
            }

            catch (SupplyTrackValidationException se)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(se.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Builds the HTML summary line for the DI section from the current field values. It needs
        /// a selected carrier, because SelectedItem is read directly.
        /// </summary>
        private void EtiqueteDI()
        {
            lblDI.Text = "<table border='0' width='100%'><tr><td width=15%>" + LocRM.GetString("Preembarcador") +
                ":</td><td width=19%><b>" + txtPreembarcadoPor.Text + "</b></td><td width=15%>" + LocRM.GetString("LugarRecepcion") +
                ":</td><td width=19%><b>" + txtLugarRecepcion.Text + "</b></td><td width=16%>" + LocRM.GetString("LugarEntrega") +
                          ":</td><td width=16%><b>" + txtLugarEntrega.Text + "</b></td></tr><tr><td>" + LocRM.GetString("Transportista") +
                          ":</td><td><b>" + cmbProveedoresTransporte.SelectedItem.Text + "</b></td><td></b></td><td>&nbsp;</td><td>&nbsp;</td></tr></table>";
        }

        /// <summary>
        /// Rebuilding the carrier list applies the new filter. The label then shows the chosen
        /// option's text.
        /// </summary>
        protected void radFiltrarPor_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                txtUbicacionPagina.Value = "DI";
                DesplegarTransportistas();
                lblFiltrarPor.InnerHtml = radFiltrarPor.SelectedItem.Text;
            }

            catch (SupplyTrackValidationException se)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(se.Message);
                custError.IsValid = false;
            }

        }
        #endregion

        #region Ruta Logistica
        /// <summary>
        /// Renders a route as an HTML table with an origin row, one row per stop and a destination
        /// row. It then makes txtIdRutaNueva the recorded route. The origin and destination come
        /// from the ID passed in, but the stops are read from txtIdRutaNueva.
        /// </summary>
        private void DesplegarDatosRuta(HtmlGenericControl Etiqueta, int IdUbicacion)
        {
            DataTable _TablaRutaCompleta = clsRutasLogisticas.Consultar(ApplicationSettings.ConnectionString, IdUbicacion, Session["culture"].ToString()).Tables[0];

            // A route with no rows shows the "RutaEliminada" message and returns early. txtIdRuta
            // is then left as it was, so btnSiguienteRT still refuses if no route was recorded
            // before.
            if (_TablaRutaCompleta.Rows.Count == 0)
            {
                custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + LocRM.GetString("RutaEliminada");
                custError.IsValid = false;
                return;
            }

            string _PaisOrigen = _TablaRutaCompleta.Rows[0]["PaisOrigen"].ToString();
            string _EstadoOrigen = _TablaRutaCompleta.Rows[0]["EstadoOrigen"].ToString();
            string _CiudadOrigen = _TablaRutaCompleta.Rows[0]["CiudadOrigen"].ToString();
            // Appending a non-breaking space keeps the postal-code cell visible in the table when
            // the value is empty.
            string _CPOrigen = _TablaRutaCompleta.Rows[0]["CPOrigen"].ToString() + "&nbsp;";
            string _NombrePOrigen = _TablaRutaCompleta.Rows[0]["NombreOrigen"].ToString();
            // The code cell shows both codes separated by a comma, for example "X, Y", even when
            // one of them is blank.
            string _CodigoPOrigen = _TablaRutaCompleta.Rows[0]["LOCODEOrigen"].ToString() + ", " + _TablaRutaCompleta.Rows[0]["IATAOrigen"].ToString();

            string _PaisDestino = _TablaRutaCompleta.Rows[0]["PaisDestino"].ToString();
            string _EstadoDestino = _TablaRutaCompleta.Rows[0]["EstadoDestino"].ToString();
            string _CiudadDestino = _TablaRutaCompleta.Rows[0]["CiudadDestino"].ToString();
            string _CPDestino = _TablaRutaCompleta.Rows[0]["CPDestinoFinal"].ToString() + "&nbsp;";
            string _NombrePDestino = _TablaRutaCompleta.Rows[0]["NombreDestino"].ToString();
            string _CodigoPDestino = _TablaRutaCompleta.Rows[0]["LOCODEDestino"].ToString() + ", " + _TablaRutaCompleta.Rows[0]["IATADestino"].ToString();

            string _TablaVias = string.Empty;
            string _Identificador = _TablaRutaCompleta.Rows[0]["Numero"].ToString();

            DataTable _TablaVia = clsRutasLogisticas.ConsultarViasXRutaLogistica(ApplicationSettings.ConnectionString, int.Parse(txtIdRutaNueva.Value), Session["culture"].ToString()).Tables[0];

            int _NumeroVia = 0;
            string _Pais = string.Empty;
            string _Estado = string.Empty;
            string _Ciudad = string.Empty;
            string _Via = string.Empty;
            string _Codigos = string.Empty;
            string _CP = string.Empty;

            // Stops are numbered from 1 in table order. Example: two stop rows give "Via 1" and
            // "Via 2" between the origin and destination rows.
            for (int i = 0; i < _TablaVia.Rows.Count; i++)
            {
                _NumeroVia = i + 1;
                _Pais = _TablaVia.Rows[i]["Pais"].ToString();
                _Estado = _TablaVia.Rows[i]["Estado"].ToString();
                _Ciudad = _TablaVia.Rows[i]["Ciudad"].ToString();
                _Via = _TablaVia.Rows[i]["Via"].ToString();
                _Codigos = _TablaVia.Rows[i]["Codigos"].ToString();
                _CP = _TablaVia.Rows[i]["CP"].ToString();
                _TablaVias += "<tr><td  bgcolor='#7a96ab'><b><font color='#FFFFFF'>" + LocRM.GetString("Via") + " " + _NumeroVia + "</font></b></td><td >" + _Pais + "</td><td >" + _Estado + "</td><td >" + _Ciudad + "</td><td >" + _Via + "</td><td >" + _CP + " </td><td >" + _Codigos + "</td></tr>";
            }
            Etiqueta.InnerHtml = "<b>" + LocRM.GetString("RutaLogistica") + ":" + _Identificador + "</b><div Id=divRuta><table border='1' width='100%' cellspacing=0 bordercolor='#7a96ab'><tr><td width='10%' bgcolor='#7a96ab'>&nbsp;</td><td width='18%' bgcolor='#7a96ab'><b><font color='#FFFFFF'>" +
            LocRM.GetString("Pais") + "</font></b></td><td width='15%' bgcolor='#7a96ab'><b><font color='#FFFFFF'>" + LocRM.GetString("Estado")
                + "</font></b></td><td width='15%' bgcolor='#7a96ab'><b><font color='#FFFFFF'>" + LocRM.GetString("Ciudad") + "</font></b></td><td width='20%' bgcolor='#7a96ab'><b><font color='#FFFFFF'>" + LocRM.GetString("PuertoDestino") + "</font></b></td><td width='10%' bgcolor='#7a96ab'><b><font color='#FFFFFF'>"
                + LocRM.GetString("CP") + "</font></b></td><td width='12%' bgcolor='#7a96ab'><b><font color='#FFFFFF'>" + LocRM.GetString("Codigo(s)") + "</font></b></td></tr><tr><td  bgcolor='#7a96ab'><b><font color='#FFFFFF'>" +
                LocRM.GetString("Origen") + "</font></b></td><td ><b>" + _PaisOrigen + "</b></td><td >" + _EstadoOrigen + "</td><td >" +
                _CiudadOrigen + "</td><td ><font color='#7a96ab'><b>" + _NombrePOrigen + "</b></font></td><td >" + _CPOrigen + "</td><td >" + _CodigoPOrigen + "</td></tr>" +
                _TablaVias +
              "<tr><td  bgcolor='#7a96ab'><b><font color='#FFFFFF'>" +
                LocRM.GetString("Destino") + "</font></b></td><td ><b>" + _PaisDestino + "</b></td><td >" + _EstadoDestino + "</td><td >" +
                _CiudadDestino + "</td><td ><font color='#7a96ab'><b>" + _NombrePDestino + "</b></font></td><td >" + _CPDestino + "</td><td >" + _CodigoPDestino + "</td></tr></table><div>";
            // Promotes the pending route to the recorded one and clears the pending field, so a
            // later call needs a freshly set txtIdRutaNueva.
            txtIdRuta.Value = txtIdRutaNueva.Value;
            txtIdRutaNueva.Value = string.Empty;
            // The summary reads the first row of grdUbicacionFinal, so that grid must hold at
            // least one row when a route is shown.
            lblRT.Text = "<table border='0' width='100%'><tr><td width=14%>"
                + LocRM.GetString("Origen")
                + ":</td><td width=36%><b>" + _PaisOrigen + "/" + _EstadoOrigen + "/" + _CiudadOrigen + "/" + _NombrePOrigen + "</b></td><td width=15%>"
                + LocRM.GetString("Destino")
                + ":</td><td width=35%><b>" + _PaisDestino + "/" + _EstadoDestino + "/" + _CiudadDestino + "/" + _NombrePDestino + "</b></td></tr><tr><td>"
                + LocRM.GetString("UbicacionDestino")
                + ":</td><td><b>" + grdUbicacionFinal.Items[0].Cells[2].Text + "</b></td><td>"
                + LocRM.GetString("Tipo")
                + ":</td><td><b>" + grdUbicacionFinal.Items[0].Cells[1].Text + "</b></td></tr></table>";
            DesplegarUbicacionesXRuta();
            btnRuta.Value = LocRM.GetString("CambiarRuta");
        }
        #endregion


        /// <summary>
        /// Opens the final DE section. It clears all earlier section flags and shows the apply,
        /// notification and invoice buttons along with the show/hide-all table.
        /// </summary>
        private void btnSiguientePL_Click(object sender, EventArgs e)
        {

            try
            {
                txtDesplegarDG.Value = "0";
                txtDesplegarDI.Value = "0";
                txtDesplegarRT.Value = "0";
                txtDesplegarPL.Value = "0";
                txtDesplegarDE.Value = "1";
                EncabezadoDE.Visible = true;
                btnAplicar.Visible = true;
                btnEnviarNotificacion.Visible = true;
                btnCreateSCMInvoice.Visible = true;
                tblMostrarOcultarTodo.Visible = true;
                btnSiguientePL.Visible = false;

                // Extra charges are bound only when a new rate-table ID is present, and that ID
                // must parse as an integer.
                if (txtIdTabuladorNuevo.Value.Trim() != string.Empty)
                {
                    grdCargosExtra.DataSource = clsRutasLogisticas.ConsultarCargosExtraXTabulador(ApplicationSettings.ConnectionString, int.Parse(txtIdTabuladorNuevo.Value));
                    grdCargosExtra.DataBind();
                }
            }

            catch (SupplyTrackValidationException se)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(se.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Saves the whole document from the DE section. It repeats the DI checks and then requires
        /// origin and destination rows, reporting the first failure in that order. A missing guide
        /// uses the "SeleccionaGuia" text here, whereas DI uses "GuiaReq".
        /// </summary>
        protected void btnAplicar_Click(object sender, EventArgs e)
        {

            try
            {
                if (!Page.IsValid)
                    return;

                if (cmbProveedoresTransporte.SelectedValue == "-1")
                {
                    custError.ErrorMessage = LocRM.GetString("SeleccionaProveedorTransporte");
                    custError.IsValid = false;
                    return;
                }

                if (txtGuia1.Text.Trim() == string.Empty && txtGuia2.Text.Trim() == string.Empty && txtGuia3.Text.Trim() == string.Empty)
                {
                    custError.ErrorMessage = LocRM.GetString("SeleccionaGuia");
                    custError.IsValid = false;
                    return;
                }

                if (grdEmbarcadores.Items.Count < 1)
                {
                    custError.ErrorMessage = LocRM.GetString("IndicaUbicacionOrigen");
                    custError.IsValid = false;
                    return;
                }

                if (grdReceptores.Items.Count < 1)
                {
                    custError.ErrorMessage = LocRM.GetString("IndicaUbicacionDestino");
                    custError.IsValid = false;
                    return;
                }

                Aplicar();
            }

            catch (SupplyTrackValidationException se)
            {

                custError.ErrorMessage = getSupplyTrackErrorMessage(se.Message);
                custError.IsValid = false;
            }
        }
    }
}
