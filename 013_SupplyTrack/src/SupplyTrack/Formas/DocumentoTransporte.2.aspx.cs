/*
 * Helpers for the transport document page: they render carrier, route and summary blocks as HTML,
 * fill and search dropdowns, work out the operation type and the carrier list from the shipper and
 * receiver grids, and save the document together with its related records. ActualizaInformacion
 * runs the refresh steps in order: tabs, then operation type, then the carrier list. Aplicar saves
 * the header first and then uses the returned id for the shipper, receiver, BL house and
 * carrier/ship records. Values pass between postbacks through hidden fields such as
 * txtIdDocumento, txtIdRuta, txtIdRutaNueva and txtIdTipoOperacion, and through Session keys such
 * as "Tipo", "culture", "IdCompania" and "Login".
 */
using System;
using System.Data;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;

using Microsoft.ApplicationBlocks.Data;

using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Exceptions;

using SupplyTrack.Tools;
using Ionic.Zip;


using System.Net.Mail;

using System.Collections.Generic;

using SupplyTrack.BLL;
using SupplyTrack.Objects;

using SupplyTrack.Events;
using SupplyTrack.Common.Protection;

namespace SupplyTrack.Formas
{
    public partial class DocumentoTransporte : SupplyTrackPage
    {
        /// <summary>
        /// Fills the label with the carrier's name, IATA code, logo link and a list of transport
        /// names. IdCarrier -1 clears the label instead. Only the first row of the catalog query is
        /// read, so an id with no catalog row makes Rows[0] throw.
        /// </summary>
        private void DesplegarDatosCarrier(System.Web.UI.HtmlControls.HtmlGenericControl Etiqueta, int IdCarrier)
        {
            if (IdCarrier == -1)
            {
                Etiqueta.InnerHtml = string.Empty;
            }
            else
            {
                DataTable tblEntidad = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, IdCarrier, Session["culture"].ToString()).Tables[0];

                // Every value taken from the catalog row is HTML-encoded before it is concatenated
                // into markup.
                string strLink = Server.HtmlEncode(tblEntidad.Rows[0]["Descripcion"].ToString());
                string strLogo = Server.HtmlEncode(tblEntidad.Rows[0]["StringVar2"].ToString());
                // A non-blank StringVar2 becomes an image tag 30 pixels high. A blank one leaves
                // strLogo as the encoded blank value, so the link has no visible content.
                if (tblEntidad.Rows[0]["StringVar2"].ToString().Trim() != string.Empty)
                    strLogo = "<img border='0' src='" + Server.HtmlEncode(tblEntidad.Rows[0]["StringVar2"].ToString().Trim()) + "' height='30'>";

                string strNombre = Server.HtmlEncode(tblEntidad.Rows[0]["Nombre"].ToString());
                string strIATA = Server.HtmlEncode(tblEntidad.Rows[0]["StringVar1"].ToString());

                DataTable tblSubCarrier = clsCatalogos.ConsultarHijosCatalogo(ApplicationSettings.ConnectionString, -1, 3, true, Session["culture"].ToString()).Tables[0];
                string strCarriers = string.Empty;
                string Coma = ", ";
                // Joins the names with ", " and clears the separator before the last row, so rows
                // A, B and C give "A, B, C". One row gives just its name, and no rows give an
                // empty string.
                for (int i = 0; i < tblSubCarrier.Rows.Count; i++)
                {
                    if (i == tblSubCarrier.Rows.Count - 1)
                        Coma = string.Empty;

                    strCarriers += Server.HtmlEncode(tblSubCarrier.Rows[i]["Nombre"].ToString()) + Coma;
                }


                // The logo cell spans the rows on the right, and the link opens in a window named
                // "blank".
                Etiqueta.InnerHtml = "<table border='0' width='100%'>" +
                    "<tr><td width='25%'>" + LocRM.GetString("Nombre") + ":</td> <td width='30%'><font color='#1F4F73'>" + strNombre + "</font></td>" +
                    "<td rowspan=7 valign=top><A href ='" + strLink + "' target='blank'>" + strLogo + "</A></td></tr>" +
                    "<tr><td >" + LocRM.GetString("IATA") + ":</td>" +
                    "<td ><font color='#1F4F73'>" + strIATA + "</font></td></tr>" +
                    "<tr><td>" + LocRM.GetString("Transporte") + ":</td>" +
                    "<td><font color='#1F4F73'>" + strCarriers + "</font></td></tr>" +
                    "</table>";
            }
        }

        /// <summary>
        /// Selects the item whose value equals Valor. If there is no match and the list has more
        /// than one item, the "-1" placeholder stays selected. This assumes a "-1" item is present,
        /// as LlenarCombo adds when asked to.
        /// </summary>
        public void BuscarEnCombo(DropDownList Combo, string Valor)
        {
            // Resetting to "-1" first means a failed search leaves the placeholder selected rather
            // than the previous choice.
            if (Combo.Items.Count > 1)
                Combo.SelectedValue = "-1";

            for (int i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Value == Valor)
                {
                    Combo.SelectedValue = Valor;
                    break;
                }
            }

        }

        /// <summary>
        /// Rebinds the dropdown from the table using the given text and value columns. When
        /// AgregarItem is true, it inserts a placeholder with value "-1" at index 0. That
        /// placeholder is the value BuscarEnCombo and DesplegarTransportistas treat as "nothing
        /// selected".
        /// </summary>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, String strTexto, String strValor, Boolean AgregarItem)
        {
            Combo.Items.Clear();

            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();

            if (AgregarItem)
            {
                string strQuery = "(------)";
                // The placeholder reads "(------)" normally and shows the localized no-records
                // text when the table is empty.
                if (tblTabla.Rows.Count == 0)
                    strQuery = "(" + LocRM.GetString("NoRegistros") + ")";
                ListItem li = new ListItem(strQuery, "-1");
                Combo.Items.Insert(0, li);
            }
        }

        /// <summary>
        /// Makes the document form view-only. It hides the save and send buttons and the selection
        /// buttons, sets text boxes to read-only without borders, and disables the date pickers,
        /// the currency list and the packing list delete button.
        /// </summary>
        private void SoloLectura()
        {
            btnAplicar.Visible = false;
            btnCloseSend.Visible = false;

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
            // The notify boxes keep three visible rows so their multi-line text can still be read
            // once they are read-only.
            txtNotificar1.Rows = 3;
            txtNotificar1.Style.Add("border-style", "none");

            txtNotificar2.ReadOnly = true;
            txtNotificar2.Rows = 3;
            txtNotificar2.Style.Add("border-style", "none");

            txtNumOriginal.ReadOnly = true;
            txtNumOriginal.Style.Add("border-style", "none");

            trFiltrarPor.Visible = false;

            txtFechaRTA.Style.Add("border-style", "none");

            btnTransportista.Visible = false;
            btnNotificar_1.Visible = false;
            btnNotificar2.Visible = false;
            btnRuta.Visible = false;

            tzShipmentDate.Enabled = false;
            tzETA.Enabled = false;

            ddlBLCurrency.Enabled = false;

            btnEliminarPL.Enabled = false;

        }

        /// <summary>
        /// Pads a one-character value with a leading zero, so "7" becomes "07". Any other length is
        /// returned unchanged, including an empty string, and a null argument throws.
        /// </summary>
        private string FormatoHoraMinuto(string Cadena)
        {
            if (Cadena.Length == 1)
                return ("0" + Cadena);
            else
                return Cadena;
        }

        /// <summary>
        /// Sets the operation type label and txtIdTipoOperacion from the first shipper row and the
        /// first receiver row. It reads the entity id from cell 10 and the party type letter from
        /// cell 12, and compares the two countries. The label also depends on Session["Tipo"].
        /// </summary>
        private void DeterminarTipoOperacion()
        {
            /// Condiciones neceasarias para calcular tipo de operación
            /// que existan embarcadores y que existan receptores

            if (grdEmbarcadores.Items.Count < 1 || grdReceptores.Items.Count < 1)
            {
                // Without at least one shipper and one receiver, only the label is cleared.
                // txtIdTipoOperacion keeps its earlier value.
                lblTipoOperacion.Text = string.Empty;
            }
            else
            {
                // The extra fields are hidden first and shown again only for the international
                // ground case further down.
                VisualizarCamposIE(false);

                /// Buscar el país del embarcador
                ///                 
                string Pais_Embarcador = clsEntidad.Consultar(ApplicationSettings.ConnectionString, Convert.ToInt32(grdEmbarcadores.Items[0].Cells[10].Text), Session["culture"].ToString()).Tables[0].Rows[0]["IdPais"].ToString();
                /// Buscar el país del receptor
                ///                 
                string Pais_Consignatario = clsEntidad.Consultar(ApplicationSettings.ConnectionString, Convert.ToInt32(grdReceptores.Items[0].Cells[10].Text), Session["culture"].ToString()).Tables[0].Rows[0]["IdPais"].ToString();
                // Default when neither type pairing matches: the change-of-location label with
                // type 5.
                lblTipoOperacion.Text = LocRM.GetString("CambioUbicacion");
                txtIdTipoOperacion.Value = "5";

                /// Preembarcador y LPCO
                /// 
                if (grdEmbarcadores.Items[0].Cells[12].Text == "P" && grdReceptores.Items[0].Cells[12].Text == "C")
                {
                    // Shipper "P" with receiver "C": same country gives type 3 and a different
                    // country gives type 1. The label wording differs when Session["Tipo"] is "P".
                    if (Pais_Embarcador == Pais_Consignatario)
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
                else
                {
                    /// Preembarcador y LRCO
                    /// 
                    if (grdEmbarcadores.Items[0].Cells[12].Text == "C" && grdReceptores.Items[0].Cells[12].Text == "L")
                    {
                        // Shipper "C" with receiver "L": same country gives type 4 and a different
                        // country gives type 2. The label wording differs when Session["Tipo"] is
                        // "L".
                        if (Pais_Embarcador == Pais_Consignatario)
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

                            // The document type label is compared trimmed and upper-cased, so both
                            // "Terrestre" and "truck" turn on the extra fields.
                            if (lblTipoDocumento.InnerText.Trim().ToUpper() == "TERRESTRE" || lblTipoDocumento.InnerText.Trim().ToUpper() == "TRUCK")
                            {
                                VisualizarCamposIE(true);
                            }

                        }
                    }
                }
            }
        }


        /// <summary>
        /// Fills the carrier dropdown. For session types "T" and "2", the list comes from entities
        /// of type "T" for the logged-in company and the filter row is hidden. For other types, the
        /// list is built from the ids in the shipper and receiver grids, as chosen by
        /// radFiltrarPor, and the earlier selection is kept when it is still in the list.
        /// </summary>
        private void DesplegarTransportistas()
        {
            if (Session["Tipo"].ToString() == "T" || Session["Tipo"].ToString()=="2")
            {
                trFiltrarPor.Visible = false;

                cmbProveedoresTransporte.Items.Clear();
                SupplyTrack.Objects.EntidadFinder Finder = new SupplyTrack.Objects.EntidadFinder();
                Finder.Login = SupplyTrackPage.getLoginInfo().Login;
                Finder.Type = "T";
                Finder.IdCompania = SupplyTrackPage.getLoginInfo().IdCompany;
                IList<Entidad> lista = new EntidadBLL(SupplyTrackPage.getLoginInfo()).Select(Finder);
                cmbProveedoresTransporte.DataValueField = "IdEntidad";
                cmbProveedoresTransporte.DataTextField = "RazonSocial";
                cmbProveedoresTransporte.DataSource = lista;
                cmbProveedoresTransporte.DataBind();

                // The logged-in entity's details are drawn only when the label is empty, so a
                // label already filled on an earlier postback is kept.
                if (lblDatosTransportista.InnerHtml.ToString().Trim() == string.Empty)
                    DesplegarDatosEntidad(lblDatosTransportista, Convert.ToInt32(Session["IdEntidad"]), true);
            }
            else
            {
                // Both grids must have rows before any carrier can be looked up. Otherwise the
                // dropdown and the details are cleared.
                if (grdEmbarcadores.Items.Count == 0 || grdReceptores.Items.Count == 0)
                {
                    LimpiarCombo(cmbProveedoresTransporte);
                    lblDatosTransportista.InnerHtml = string.Empty;
                }
                else
                {
                    // Keeps the current selection so it can be selected again after the dropdown
                    // is rebuilt.
                    string IdTransportistaActual = cmbProveedoresTransporte.SelectedValue;
                    string cadenaBusqueda = string.Empty;

                    // Builds a comma-terminated list of entity ids from cell 10. For shippers 12
                    // and 15 the result is "12,15,". Option "4" uses the session company id alone,
                    // with no trailing comma. Any value other than "1", "2" or "4" combines
                    // shippers followed by receivers.
                    switch (radFiltrarPor.SelectedValue)
                    {
                        case "1": //Embarcador 
                            // Recorro el grid de los embarcadores buscando los transportistas
                            foreach (DataGridItem Equi in grdEmbarcadores.Items)
                            {
                                cadenaBusqueda = cadenaBusqueda + Equi.Cells[10].Text  + ",";
                            }
                            break;
                        case "2": //Receptor 
                            // Recorro el grid de los receptores buscando los transportistas
                            foreach (DataGridItem Equi in grdReceptores.Items)
                            {
                                cadenaBusqueda = cadenaBusqueda + Equi.Cells[10].Text + ",";
                            }
                            break;
                        case "4": //Companía 
                            cadenaBusqueda = cadenaBusqueda + Session["IdCompania"].ToString();
                            break;
                        default:
                            // Recorro el grid de los embarcadores buscando los transportistas
                            foreach (DataGridItem Equi in grdEmbarcadores.Items)
                            {
                                cadenaBusqueda = cadenaBusqueda + Equi.Cells[10].Text + ",";
                            }

                            // Recorro el grid de los receptores buscando los transportistas
                            foreach (DataGridItem Equi in grdReceptores.Items)
                            {
                                cadenaBusqueda = cadenaBusqueda + Equi.Cells[10].Text + ",";
                            }
                            break;
                    }

                    DataTable tblTransportistas = clsDocumentoTransporte.ConsultarProveedoresTransporte(ApplicationSettings.ConnectionString, cadenaBusqueda).Tables[0];
                    LlenarCombo(cmbProveedoresTransporte, tblTransportistas, "RazonSocial", "IdTransportista", true);

                    // Después de llenar la lista de transportistas, buscar el que estaba seleccionado
                    // inicialmente para indicar que es el mismo que se seleccionó en el primer combo
                    BuscarEnCombo(cmbProveedoresTransporte, IdTransportistaActual);

                    // If the earlier carrier is not in the new list, the placeholder is selected
                    // and the old details are cleared.
                    if (cmbProveedoresTransporte.SelectedValue == "-1")
                        lblDatosTransportista.InnerHtml = string.Empty;

                    btnTransportista.Visible = true;

                    /// Regresando de los pop up de seleccion de entidades no aparecia la
                    /// información de la entidad seleccionada, por lo que se realizó lo siguiente.
                    if (Request.QueryString["IdTransportista"] != null)
                    {
                        // A carrier id in the query string takes priority over the restored
                        // selection. Details are shown only when that id is found in the list.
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

        /// <summary>
        /// Appends an item and sets its value by position as the last item. When Seleccionar is
        /// true, the new value becomes the selection.
        /// </summary>
        private void AgregarItem(DropDownList Combo, string Texto, string Valor, bool Seleccionar)
        {
            Combo.Items.Add(Texto);
            Combo.Items[Combo.Items.Count - 1].Value = Valor;
            if (Seleccionar)
                Combo.SelectedValue = Valor;
        }

        /// <summary>
        /// Same append-then-set-value approach for a radio button list, without selecting.
        /// </summary>
        private void AgregarItemRadL(RadioButtonList RadL, string Texto, string Valor)
        {
            RadL.Items.Add(Texto);
            RadL.Items[RadL.Items.Count - 1].Value = Valor;
        }

        /// <summary>
        /// Refreshes the dependent parts of the form in a fixed order. The operation type and
        /// carrier list read the shipper and receiver grids, so those grids must already be bound.
        /// Validation errors are shown through the custom validator instead of being thrown.
        /// </summary>
        private void ActualizaInformacion()
        {
            try
            {
                InicializarPestañas();
                DeterminarTipoOperacion();
                DesplegarTransportistas();
                // Invoices are loaded only when both grids have more than one row and
                // txtDesplegarPL is "1".
                if (grdEmbarcadores.Items.Count > 1 && grdReceptores.Items.Count > 1 && txtDesplegarPL.Value == "1")
                {
                    ConsultarFacturas();
                }
            }
            catch (SupplyTrackValidationException Error)
            {
                custError.ErrorMessage = Error.Message;
                custError.IsValid = false;
            }
        }

        private void EtiqueteDI()
        {
            // One-table summary of pre-shipper, receiving place, delivery place and the selected
            // carrier's text, all HTML-encoded. The carrier dropdown must have a selected item.
            lblDI.Text = "<table border='0' width='100%'><tr><td width=15%>" + LocRM.GetString("Preembarcador") + ":</td><td width=19%><b>" + Server.HtmlEncode(txtPreembarcadoPor.Text) + "</b></td>" +
                "<td width=15%>" + LocRM.GetString("LugarRecepcion") + ":</td><td width=19%><b>" + Server.HtmlEncode(txtLugarRecepcion.Text) + "</b></td>" +
                "<td width=16%>" + LocRM.GetString("LugarEntrega") + ":</td><td width=16%><b>" + Server.HtmlEncode(txtLugarEntrega.Text) + "</b></td></tr>" +
                "<tr><td>" + LocRM.GetString("Transportista") + ":</td><td><b>" + Server.HtmlEncode(cmbProveedoresTransporte.SelectedItem.Text) + "</b></td><td></b></td><td>&nbsp;</td><td>&nbsp;</td></tr></table>";
        }

        /// <summary>
        /// Draws the logistic route as a table: an origin row, one row per via and a destination
        /// row. It also fills the short route summary, sets up the map viewer buttons and commits
        /// the new route id into txtIdRuta. If the route no longer exists, an error is reported
        /// through the custom validator and no field is changed.
        /// </summary>
        private void DesplegarDatosRuta(HtmlGenericControl Etiqueta, int IdRuta)
        {
            DataTable strDatos = clsRutasLogisticas.Consultar(ApplicationSettings.ConnectionString, IdRuta, Session["culture"].ToString()).Tables[0];
            if (strDatos.Rows.Count == 0)
            {
                custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + LocRM.GetString("RutaEliminada");
                custError.IsValid = false;
            }
            else
            {
                string strPaisOrigen = Server.HtmlEncode(strDatos.Rows[0]["PaisOrigen"].ToString());
                string strEstadoOrigen = Server.HtmlEncode(strDatos.Rows[0]["EstadoOrigen"].ToString());
                string strCiudadOrigen = Server.HtmlEncode(strDatos.Rows[0]["CiudadOrigen"].ToString());
                // The non-breaking space keeps the postal code cell from collapsing when the code
                // is empty.
                string strCPOrigen = Server.HtmlEncode(strDatos.Rows[0]["CPOrigen"].ToString()) + "&nbsp;";
                string strNombreOrigen = Server.HtmlEncode(strDatos.Rows[0]["NombreOrigen"].ToString());
                string strLoCO_IATAOrigen = Server.HtmlEncode(strDatos.Rows[0]["LOCODEOrigen"].ToString() + ", " + strDatos.Rows[0]["IATAOrigen"].ToString());

                string strPaisDestino = Server.HtmlEncode(strDatos.Rows[0]["PaisDestino"].ToString());
                string strEstadoDestino = Server.HtmlEncode(strDatos.Rows[0]["EstadoDestino"].ToString());
                string strCiudadDestino = Server.HtmlEncode(strDatos.Rows[0]["CiudadDestino"].ToString());
                string strCPDestinoFinal = Server.HtmlEncode(strDatos.Rows[0]["CPDestinoFinal"].ToString()) + "&nbsp;";
                string strNombreDestino = Server.HtmlEncode(strDatos.Rows[0]["NombreDestino"].ToString());
                string strLoCO_IATADestino = Server.HtmlEncode(strDatos.Rows[0]["LOCODEDestino"].ToString() + ", " + strDatos.Rows[0]["IATADestino"].ToString());

                string strTipoTransporte = strDatos.Rows[0]["TipoTransporte"].ToString();

                string strDetalleRuta = String.Empty;


                /// Número de la Ruta Logística
                string strNumeroRuta = Server.HtmlEncode(strDatos.Rows[0]["Numero"].ToString());

                // Vias are read with the id in txtIdRutaNueva, not with IdRuta. Callers must
                // therefore store the new route id there as a parseable integer before calling.
                DataTable strDatosRuta = clsRutasLogisticas.ConsultarViasXRutaLogistica(ApplicationSettings.ConnectionString, int.Parse(txtIdRutaNueva.Value), Session["culture"].ToString()).Tables[0];

                int intConsecutivoVia = 0;
                string strPaisVia = string.Empty;
                string strEstadoVia = string.Empty;
                string strCiudadVia = string.Empty;
                string strPuertoVia = string.Empty;
                string strCodigosVia = string.Empty;
                string strCPVia = string.Empty;

                int i;
                for (i = 0; i < strDatosRuta.Rows.Count; i++)
                {
                    intConsecutivoVia = i + 1;
                    strPaisVia = Server.HtmlEncode(strDatosRuta.Rows[i]["Pais"].ToString());
                    strEstadoVia = Server.HtmlEncode(strDatosRuta.Rows[i]["Estado"].ToString());
                    strCiudadVia = Server.HtmlEncode(strDatosRuta.Rows[i]["Ciudad"].ToString());
                    strPuertoVia = Server.HtmlEncode(strDatosRuta.Rows[i]["Via"].ToString());
                    strCodigosVia = Server.HtmlEncode(strDatosRuta.Rows[i]["Codigos"].ToString());
                    strCPVia = Server.HtmlEncode(strDatosRuta.Rows[i]["CP"].ToString());

                    // Rows alternate their style starting with the alternate class: via 1 uses
                    // GridRowAlternate_ST, via 2 uses GridRow_ST, and so on.
                    if (i % 2 == 0)
                        strDetalleRuta += "<tr class=\"GridRowAlternate_ST\">";
                    else
                        strDetalleRuta += "<tr class=\"GridRow_ST\">";

                    strDetalleRuta += "<td>" + LocRM.GetString("Via") + " " + intConsecutivoVia + "</td><td >" + strPaisVia + "</td><td >" + strEstadoVia + "</td><td >" + strCiudadVia + "</td><td >" + strPuertoVia + "</td><td >" + strCPVia + " </td><td >" + strCodigosVia + "</td></tr>";
                }

                lblNumeroRuta.Text = LocRM.GetString("RutaLogistica") + ": " + strNumeroRuta;
                
                Etiqueta.InnerHtml = "<table cellpadding=\"0\" cellspacing=\"0\" style=\"width:100%; border-collapse:collapse; margin-left:auto; margin-right:auto;\">" +
                    "<tr><td colspan=\"3\"><table style='width:100%; border-collapse:collapse;' cellspacing='0' cellpadding='3' rules='cols' class=\"Grid_ST\">" +
                    "<tr class=\"GridHeader_ST\"><td width='10%'>&nbsp;</td><td width='18%'>" + LocRM.GetString("Pais") + "</td><td width='15%'>" + LocRM.GetString("Estado") + "</td>" +
                    "<td width='15%'>" + LocRM.GetString("Ciudad") + "</td><td width='20%'>" + LocRM.GetString("PuertoDestino") + "</td><td width='10%'>" + LocRM.GetString("CP") + "</td>" +
                    "<td width='12%'>" + LocRM.GetString("Codigo(s)") + "</td></tr>" +
                    "<tr class=\"GridRow_ST\"><td>" + LocRM.GetString("Origen") + "</td><td >" + strPaisOrigen + "</td><td >" + strEstadoOrigen + "</td>" +
                    "<td >" + strCiudadOrigen + "</td><td >" + strNombreOrigen + "</td><td >" + strCPOrigen + "</td><td >" + strLoCO_IATAOrigen + "</td></tr>" + strDetalleRuta;

                // The loop counter is reused after the loop so the destination row continues the
                // alternation. With two vias i ends at 2, so the destination row gets the
                // alternate class, and with no vias i is 0, which gives the same class.
                if (i % 2 == 0)
                    Etiqueta.InnerHtml += "<tr class=\"GridRowAlternate_ST\">";
                else
                    Etiqueta.InnerHtml += "<tr class=\"GridRow_ST\">";

                Etiqueta.InnerHtml += "<td>" + LocRM.GetString("Destino") + "</td><td >" + strPaisDestino + "</td><td >" + strEstadoDestino + "</td><td >" + strCiudadDestino + "</td>" +
                    "<td >" + strNombreDestino + "</td><td >" + strCPDestinoFinal + "</td><td >" + strLoCO_IATADestino + "</td></tr></table></td></tr></table>";

                // Moves the pending route id into the saved route field and clears the pending
                // one. Aplicar later reads txtIdRuta.
                txtIdRuta.Value = txtIdRutaNueva.Value;
                txtIdRutaNueva.Value = string.Empty;

                // The destination location and its type come from cells 2 and 1 of the first
                // final-location row, and are left blank when that grid is empty.
                lblRT.Text = "<table border='0' width='100%'>" +
                    "<tr><td width=14%>" + LocRM.GetString("Origen") + ":</td><td width=36%><b>" + strPaisOrigen + "/" + strEstadoOrigen + "/" + strCiudadOrigen + "/" + strNombreOrigen + "</b></td><td width=15%>" + LocRM.GetString("Destino") + ":</td>" +
                    "<td width=35%><b>" + strPaisDestino + "/" + strEstadoDestino + "/" + strCiudadDestino + "/" + strNombreDestino + "</b></td></tr>" +
                    "<tr><td>" + LocRM.GetString("UbicacionDestino") + ":</td><td><b>" + (grdUbicacionFinal.Items.Count > 0 ? grdUbicacionFinal.Items[0].Cells[2].Text : string.Empty) + "</b></td>" +
                    "<td>" + LocRM.GetString("Tipo") + ":</td><td><b>" + (grdUbicacionFinal.Items.Count > 0 ? grdUbicacionFinal.Items[0].Cells[1].Text : string.Empty) + "</b></td></tr></table>";

                string runChildWindow = "window.open('../WEB/Forms/Pop_LogisticRouteViewer.aspx?IdLogisticRoute=" + IdRuta.ToString()
                    + "&TipoTransporte=" + strTipoTransporte.ToString() + "', 'logisticRouteViewer', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=750,height=600')";

                // Both map buttons are shown only for a positive route id. Each opens the route
                // viewer in a 750 by 600 popup, passing the route id and transport type in the
                // query string.
                btnViewMapMenu.Visible = btnLogisticRouteViewer.Visible = (IdRuta > 0);
                btnViewMapMenu.Attributes.Add("onclick", runChildWindow);
                btnLogisticRouteViewer.Attributes.Add("onclick", runChildWindow);

                DesplegarUbicacionesXRuta();

                btnRuta.Value = LocRM.GetString("CambiarRuta");
            }
        }

        /// <summary>
        /// Saves the transport document. It writes the header and reads the returned id, then saves
        /// shippers and receivers against that id and raises a national or international creation
        /// event for a document with no earlier id. It then validates the BL, relinks a BL house
        /// and updates the carrier and ship. A returned id of -1 stops the save with a validation
        /// exception.
        /// </summary>
        private void Aplicar()
        {
            // int.MinValue stands for "no document yet" when the hidden id field is empty.
            int IdDocumento = int.MinValue;

            SupplyTrack.Objects.LoginInfo objLoginInfoTemp = SupplyTrackPage.getLoginInfo();
            SupplyTrack.BLL.BLMasterBLL bllBLMaster = new SupplyTrack.BLL.BLMasterBLL(objLoginInfoTemp);
            SupplyTrack.Objects.BLMaster bLMaster = new SupplyTrack.Objects.BLMaster();
            SupplyTrack.BLL.DocumentoTransporteBLL bllDocumentTransport = new SupplyTrack.BLL.DocumentoTransporteBLL(objLoginInfoTemp);

            if (txtIdDocumento.Value.Trim() != string.Empty)
                IdDocumento = int.Parse(txtIdDocumento.Value.Trim());

            int IdRuta = -1;

            string strShipmentDate = string.Empty;
            string strETA = string.Empty;

            // Dates are sent as "yyyyMMdd HH:mm" strings. An unset ETA (DateTime.MinValue) is sent
            // as an empty string.
            strShipmentDate = tzShipmentDate.CompanyDateTime.ToString("yyyyMMdd HH:mm");
            if (tzETA.CompanyDateTime != DateTime.MinValue)
            {
                strETA = tzETA.CompanyDateTime.ToString("yyyyMMdd HH:mm");
            }

            int IdUbicacionFinal = -1;
            int IdTipoUbicacionFinal = -1;

            // The final location id and its type come from cells 10 and 11 of the first row. -1 is
            // sent when there is no final location.
            if (grdUbicacionFinal.Items.Count > 0)
            {
                IdUbicacionFinal = int.Parse(grdUbicacionFinal.Items[0].Cells[10].Text);
                IdTipoUbicacionFinal = int.Parse(grdUbicacionFinal.Items[0].Cells[11].Text);
            }


            /// Calcular fecha de llegada al destino final
            /// 
            if (txtIdRuta.Value != string.Empty && txtIdRuta.Value != "0")
            {
                float fltTiempoMaximo = clsRutasLogisticas.ConsultarTiempoMaximoXRuta(ApplicationSettings.ConnectionString, int.Parse(txtIdRuta.Value), int.Parse(txtIdDocumento.Value));
                CalcularFechaETA(fltTiempoMaximo);
                IdRuta = int.Parse(txtIdRuta.Value);
            }

            // Nuevo is true only when the page already held a positive document id before this
            // save. The creation events below are raised in the opposite case.
            bool Nuevo = IdDocumento > 0;
            // float.Parse requires numeric text in both totals, and the carrier, export and
            // contact dropdowns must have parseable selected values. Otherwise the save fails
            // before any data is written.
            txtIdDocumento.Value = clsDocumentoTransporte.Aplicar(ApplicationSettings.ConnectionString, IdDocumento, IdTransportType, Int32.Parse(txtIdTipoOperacion.Value),
                                                               IdRuta, int.Parse(cmbProveedoresTransporte.SelectedValue),
                                                               txtGuia1.Text.Trim(), txtGuia2.Text.Trim(), txtGuia3.Text.Trim(), strShipmentDate, strETA, -1,
                                                               float.Parse(txtTotalCollect.Text.Trim()), float.Parse(txtTotalPrepaid.Text.Trim()), txtPreembarcadoPor.Text.Trim(),
                                                               txtLugarRecepcion.Text.Trim(), txtLugarEntrega.Text.Trim(), txtNotificar1.Text, txtNotificar2.Text, txtNumOriginal.Text.Trim(),
                                                               cheActivo.Checked, IdUbicacionFinal, IdTipoUbicacionFinal, txtDatosEmbarque.Text.Trim(),
                                                               Int32.Parse(cmbPatentesExportacion.SelectedValue), Int32.Parse(cmbPatentesExportacion.SelectedValue), Int32.Parse(cmbAduanasExportacion.SelectedValue),
                                                               (cmbContactoEmisor.SelectedValue).Trim(), (cmbContactoReceptor.SelectedValue).Trim(), Int32.Parse(Session["IdCompania"].ToString()), Convert.ToInt32(ddlBLCurrency.SelectedValue),
                                                               Session["Login"].ToString(), txtMaster.Text.Trim().Equals("") ? null : txtMaster.Text.Trim()).ToString();

            // -1 from the save signals a BL number that already exists. The id field is reset to
            // the "no document" value before the exception is thrown, so a later save does not
            // reuse -1.
            if (txtIdDocumento.Value == "-1")
            {
                txtIdDocumento.Value = int.MinValue.ToString();
                throw new SupplyTrackValidationException(Resources.Errors.BLNumberExist);
            }

            string strEmbarcadores = string.Empty;

            foreach (DataGridItem Equi in grdEmbarcadores.Items)
            {
                DataGridItem itmEmbarcador = (DataGridItem)Equi;
                // Each shipper becomes "entityId-locationId," from cells 10 and 11, so two rows
                // give, for example, "12-40,15-41,". Receivers below use the same format.
                strEmbarcadores = strEmbarcadores + itmEmbarcador.Cells[10].Text + '-' + itmEmbarcador.Cells[11].Text + ',';
            }

            clsDocumentoTransporte.AplicarEmbarcadoresXDocumentoTransporte(ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value), strEmbarcadores);

            string strReceptores = string.Empty;

            foreach (DataGridItem Equi in grdReceptores.Items)
            {
                DataGridItem itmReceptor = (DataGridItem)Equi;
                strReceptores = strReceptores + itmReceptor.Cells[10].Text + '-' + itmReceptor.Cells[11].Text + ',';
            }
            //cambiando de codigo a ID 
            clsDocumentoTransporte.AplicarReceptoresXDocumentoTransporte(ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value), strReceptores);

            // The first shipper and receiver locations are stored for the country comparison
            // below. An empty grid at this point throws.
            txtIdUbicacionEmbarcador.Value = grdEmbarcadores.Items[0].Cells[11].Text;
            txtIdUbicacionReceptor.Value = grdReceptores.Items[0].Cells[11].Text;

            if (!Nuevo)
            {
                // Si no se trata de una modificación se manda el mensaje de que el documento fue parcial o completamente generado de forma manual
                // Determinar el país del Embarcador y del Consigantario
                UbicacionBLL bllUbLocation = new UbicacionBLL(SupplyTrackPage.getLoginInfo());

                Objects.Ubicacion UbicacionOrigen = bllUbLocation.Select(int.Parse(txtIdUbicacionEmbarcador.Value));
                Objects.Ubicacion UbicacionDestino = bllUbLocation.Select(int.Parse(txtIdUbicacionReceptor.Value));

                // Equal countries on the origin and destination locations select the national
                // creation event. Different countries select the international one. Each event
                // object is built, given the document id and disposed at the end of its using
                // block.
                if ((UbicacionOrigen.IdPais) ==(UbicacionDestino.IdPais))
                {
                    using (TransportDocumentNationalCreated camino = new TransportDocumentNationalCreated())
                    {
                        camino.IdTransportDocument = int.Parse(txtIdDocumento.Value);
                    }
                }
                else
                {
                    using (TransportDocumentInternationalCreated camino = new TransportDocumentInternationalCreated())
                    {
                        camino.IdTransportDocument = int.Parse(txtIdDocumento.Value);
                    }
                }
            }

            // Validar el número de BL
            SupplyTrack.Objects.LoginInfo objLoginInfo = new SupplyTrack.Objects.LoginInfo();
            // This second login object is built from session values and is used only for the BL
            // validation call.
            objLoginInfo.Login = Session["login"].ToString();
            objLoginInfo.IdCompany = int.Parse(Session["idCompania"].ToString());

            if (txtIdDocumento.Value != "-1")
            {
                SupplyTrack.BLL.DocumentoTransporteBLL BLLDocumentoTransporte = new SupplyTrack.BLL.DocumentoTransporteBLL(objLoginInfo);
                BLLDocumentoTransporte.SelectBLValidate(System.Convert.ToInt32(txtIdDocumento.Value));
            }

            int IdPreTrasportDocumentINHouse = Int32.MinValue;
            // A positive BL house id in hdnBLHouse replaces the document's link. The existing link
            // is removed first, so the document ends up tied to a single BL master.
            if (Int32.TryParse(hdnBLHouse.Value, out IdPreTrasportDocumentINHouse))
            {
                if (IdPreTrasportDocumentINHouse > 0)
                {
                    //Lift previous link - 12.12.2017
                    bllBLMaster.DeleteLinkWithBLHouse(Int32.Parse(txtIdDocumento.Value));

                    bLMaster = new SupplyTrack.Objects.BLMaster();
                    bLMaster.IdBLMaster = IdPreTrasportDocumentINHouse;
                    bLMaster.IdBLNew = Int32.Parse(txtIdDocumento.Value);
                    bllBLMaster.InsertRelBLMaster(bLMaster);
                }
            }

            int IdCarrier3 = int.MinValue;
            string NameShip = string.Empty;
            int IdShip = int.MinValue;

            SupplyTrack.Objects.DocumentoTransporte TransportDocument = new SupplyTrack.Objects.DocumentoTransporte();
            SupplyTrack.BLL.CatalogoBLL bllBaseCatalog = new SupplyTrack.BLL.CatalogoBLL(objLoginInfoTemp);

            Catalogo Catalog = new Catalogo();

            // Carrier 3 and ship data are saved only when the carrier 3 search control is visible.
            // The transport type catalog entry decides which field applies.
            if (searchCarrier3.Visible)
            {
                TransportDocument = new SupplyTrack.Objects.DocumentoTransporte();
                TransportDocument.IdDocumentoTransporte = Int32.Parse(txtIdDocumento.Value);

                Catalog = bllBaseCatalog.Select(IdTransportType);

                IdCarrier3 = searchCarrier3.IdCarrier3;
                NameShip = searchCarrier3.FlyNumber;
                IdShip = searchCarrier3.IdShip;

                // A carrier 3 id that is not positive is stored as null rather than as the
                // sentinel value.
                if (IdCarrier3 > 0)
                    TransportDocument.IdCarrier3 = IdCarrier3;
                else
                    TransportDocument.IdCarrier3 = null;

                // The flight number is kept only for "AIR" and the ship id only for "SEA". Other
                // types, or a missing catalog entry, store an empty name and ship -1.
                TransportDocument.NameShip = (Catalog != null && Catalog.Name == "AIR") ? NameShip : string.Empty;
                TransportDocument.IdShip = (Catalog != null && Catalog.Name == "SEA") ? IdShip : -1;

                bllDocumentTransport.UpdateCarrier3_Ship(TransportDocument);
            }
        }

        /// <summary>
        /// Agregar Ceros a los Minutos
        /// Ejemplo: si son: 10 días y 5 horas, se despliega 10:05
        /// </summary>
        /// <param name="Cadena"></param>
        /// <returns></returns>
        private string AgregarCero(string Cadena)
        {
            // Pads values shorter than two characters with a leading zero, so "5" becomes "05" and
            // an empty string becomes "0". Longer values are returned unchanged.
            if (Cadena.Length < 2)
                return "0" + Cadena;
            else
                return Cadena;
        }

        /// <summary>
        /// Resets the packing list editor so a new piece of equipment can be added. If
        /// IsDocumentUpdatable(true) says the document can no longer change, it returns without
        /// touching the form. Validation errors are shown through the custom validator.
        /// </summary>
        private void NuevoEquipo()
        {
            // Comprobar si se pueden realizar cambios en la
            // información del docummento de transporte
            try
            {
                if (!IsDocumentUpdatable(true))
                    return;
              
                trLigarFactura.Visible = false;
                trLigarFactura0.Visible = false;
                trLigarFacturaDestinationData.Visible = false;
                txtIdPackingList.Value = string.Empty;
                // Clearing the packing list id and the grid selection makes the next save an
                // insert, which is why the button text is set to the add label.
                grdEquipos.SelectedIndex = -1;
                VisualizarCamposPacking();
                LimpiarCamposPacking();
                btnTabulador.Visible = false;
                trFacturas.Visible = false;
                lnkLigarFactura.Text = LocRM.GetString("VerFacturas");
                trFacturas.Visible = false;
                btnAgregarEquipo.Text = LocRM.GetString("Agregar");
                valError2.Visible = true;
                // Sets the invoice dropdown back to its "-1" placeholder and disables the link
                // invoice button until equipment is chosen again.
                BuscarEnCombo(cmbFacturas, "-1");
                btnEliminarEquipo.Visible = false;
                btnEliminarEquipo.Value = LocRM.GetString("EliminarEquipo");
                btnLigarFactura.Enabled = false; //deshabilita boton del bl

            }
            catch (SupplyTrackValidationException Error)
            {
                custError.ErrorMessage = Error.Message;
                custError.IsValid = false;
            }
        }
    }
}
