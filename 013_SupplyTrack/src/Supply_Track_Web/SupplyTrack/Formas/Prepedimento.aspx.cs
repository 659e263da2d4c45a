/*
 * Extends the Prepedimento page with helpers that show the frozen copies of entity, location and
 * customs-agent data stored on a pedimento, and adds modulation, attachment, exchange-rate and
 * page-method logic. The display helpers each reload the pedimento named by the IdPrepedimento
 * query string, render its stored snapshot into an HTML label and copy every field into hidden
 * inputs. permisoEditarCongelados then reads those hidden inputs to decide which edit buttons to
 * hide. The three calendar handlers pick the date that drives the exchange rate and share
 * SelectExchangeRateAutomaticallyInPedimentos to fill txtTipoCambio. The static web methods write
 * part and supplier records directly and discard any exception.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using HtmlAgilityPack;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Brimelor.Shared.Enums;
using Brimelor.Shared.Converters;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.Exceptions;
using System.Security.Cryptography;
using System.Text;
using System.Web.Services;
using System.Xml.Schema;


namespace SupplyTrack.Formas
{
    public partial class Prepedimento : SupplyTrackPage
    {
        /// <summary>
        /// Shows an entity from the values stored on the pedimento, not from the entity catalog.
        /// The catalog row for IdEntidad supplies only the entity number for the text box, the Tipo
        /// that picks the operation or dispatch branch, and the id and country used for the popup
        /// link and ViewState. Both branches also copy the shown values into hidden fields so that
        /// later requests and permisoEditarCongelados can read them.
        /// </summary>
        private void DesplegarDatosEntidadAplicarCongelados(System.Web.UI.HtmlControls.HtmlGenericControl Etiqueta, int IdEntidad, HtmlInputText txtNumeroEntidad)
        {
            // Rows[0] is read without a row-count check, so an IdEntidad with no catalog row
            // throws here, unlike the location helper, which returns early on an empty table.
            System.Data.DataTable dtEntidad = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, IdEntidad, Session["culture"].ToString()).Tables[0];
            txtNumeroEntidad.Value = dtEntidad.Rows[0]["NumeroEntidad"].ToString();

            System.Data.DataTable dt = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, IdEntidad, Session["culture"].ToString()).Tables[0];
            string IdTemp = dt.Rows[0]["identidad"].ToString();
            string Tipo = dt.Rows[0]["Tipo"].ToString();
            string tabla, pgWeb1, pgWeb2, sitioWeb;
            // Relative URL opened in a popup when the company name link in the rendered table is
            // clicked; it passes the entity type and id so the entity page loads the same record.
            tabla = "../formas/Entidades.aspx?Tipo=" + Tipo + "&idEntidad=" + IdTemp + "&Ventana=1&&OcultarCampos=Si";
            pgWeb1 = dt.Rows[0]["pgWeb1"].ToString();
            pgWeb2 = dt.Rows[0]["pgWeb2"].ToString();
            sitioWeb = dt.Rows[0]["pgWeb1"].ToString();
            sitioWeb = LocRM.GetString("SitioWeb");
            var objBLL = new PedimentoBLL(getLoginInfo());
            var objPedimento = new Pedimento();
            // The pedimento id comes from the query string, and Int32.Parse throws if
            // IdPrepedimento is missing or not numeric.
            objPedimento = objBLL.ObetenerPedimentoPorId(Int32.Parse(Request.QueryString["IdPrepedimento"].ToString()));

            string strNombre = "";
            string strNumeroEntidad = "";
            string strRfc = "";
            string strDomicilio = "";

            string EntidadDespachoStreet = "";
            string EntidadDespachoExtNumber = "";
            string EntidadDespachoIntNumber = "";
            string EntidadDespachoNeighborhood = "";

            string strTelefono = "";
            string strContacto = "";
            string strEmail = "";

            // Tipo "C" takes the operation entity snapshot from the pedimento; any other type,
            // including an empty one, takes the dispatch entity snapshot.
            if (Tipo == "C")
            {
                strNombre = objPedimento.EntidadOperacionRazonSocial;
                strNumeroEntidad = objPedimento.EntidadOperacionNumeroEntidad;
                strRfc = objPedimento.EntidadOperacionRFC;

                EntidadDespachoStreet = objPedimento.EntidadOperacionStreet;
                EntidadDespachoExtNumber = objPedimento.EntidadOperacionExtNumber;

                EntidadDespachoIntNumber = objPedimento.EntidadOperacionIntNumber;
                EntidadDespachoNeighborhood = objPedimento.EntidadOperacionNeighborhood;

                // The address is built by joining four parts with single spaces, and empty parts
                // are not removed, so "Reforma", "100", "" and "Centro" become "Reforma 100
                // Centro" with a double space.
                strDomicilio = EntidadDespachoStreet + ' ' + EntidadDespachoExtNumber + ' ' + EntidadDespachoIntNumber + ' ' + EntidadDespachoNeighborhood;


                strTelefono = objPedimento.EntidadOperacionTelefono;
                strContacto = objPedimento.EntidadOperacionContacto;
                strEmail = objPedimento.EntidadOperacionEmail;

                // Every shown value is mirrored into a hidden field so it is posted back with the
                // form and can be tested without reloading the pedimento.
                hdfEntidadOperacionRazonSocial.Value = strNombre;
                hdfEntidadOperacionNumeroEntidad.Value = strNumeroEntidad;
                hdfEntidadOperacionRFC.Value = strRfc;
                hdfEntidadOperacionStreet.Value = EntidadDespachoStreet;
                hdfEntidadOperacionExtNumber.Value = EntidadDespachoExtNumber;
                hdfEntidadOperacionIntNumber.Value = EntidadDespachoIntNumber;
                hdfEntidadOperacionNeighborhood.Value = EntidadDespachoNeighborhood;
                hdfEntidadOperacionTelefono.Value = strTelefono;
                hdfEntidadOperacionContacto.Value = strContacto;
                hdfEntidadOperacionEmail.Value = strEmail;

                // Numeric country, state and city ids are stored as strings;
                // permisoEditarCongelados treats "-1" in these fields as no value.
                hdfEntidadOperacionIdPais.Value = objPedimento.EntidadOperacionIdPais.ToString(); ;
                hdfEntidadOperacionIdEstado.Value = objPedimento.EntidadOperacionIdEstado.ToString();
                hdfEntidadOperacionEstado.Value = objPedimento.EntidadOperacionEstado;
                hdfEntidadOperacionIdCiudad.Value = objPedimento.EntidadOperacionIdCiudad.ToString();
                hdfEntidadOperacionCiudad.Value = objPedimento.EntidadOperacionCiudad;
                hdfEntidadOperacionCurp.Value = objPedimento.EntidadOperacionCurp;
                hdfEntidadOperacionCodigoPostal.Value = objPedimento.EntidadOperacionCodigoPostal;
            }
            else
            {
                // The dispatch entity keeps its address as one stored string, so no street parts
                // are joined here and no CURP field is mirrored.
                strNombre = objPedimento.EntidadDespachoRazonSocial;
                strNumeroEntidad = objPedimento.EntidadDespachoNumeroEntidad;
                strRfc = objPedimento.EntidadDespachoRFC;
                strDomicilio = objPedimento.EntidadDespachoDireccion;
                strTelefono = objPedimento.EntidadDespachoTelefono;
                strContacto = objPedimento.EntidadDespachoContacto;
                strEmail = objPedimento.EntidadDespachoEmail;

                hdfEntidadDespachoRazonSocial.Value = strNombre;
                hdfEntidadDespachoNumeroEntidad.Value = strNumeroEntidad;
                hdfEntidadDespachoRFC.Value = strRfc;
                hdfEntidadDespachoDireccion.Value = strDomicilio;
                hdfEntidadDespachoTelefono.Value = strTelefono;
                hdfEntidadDespachoContacto.Value = strContacto;
                hdfEntidadDespachoEmail.Value = strEmail;

                hdfEntidadDespachoIdPais.Value = objPedimento.EntidadDespachoIdPais.ToString();
                hdfEntidadDespachoIdEstado.Value = objPedimento.EntidadDespachoIdEstado.ToString();
                hdfEntidadDespachoEstado.Value = objPedimento.EntidadDespachoEstado;
                hdfEntidadDespachoIdCiudad.Value = objPedimento.EntidadDespachoIdCiudad.ToString();
                hdfEntidadDespachoCiudad.Value = objPedimento.EntidadDespachoCiudad;
                hdfEntidadDespachoCodigoPostal.Value = objPedimento.EntidadDespachoCodigoPostal;
            }

            // The label is rebuilt as a two-column table of localized captions and stored values;
            // the company name opens the entity popup and the contact name is a mailto link to the
            // stored email.
            Etiqueta.InnerHtml = "<table border='0' cellpading='0' cellspacing='0' width='430px'><tr><td width='150px'><label class='labelEtiquetas'> " + LocRM.GetString("RazonSocial") +
            ":</label> </td> <td width='280px'><A href = '#', class='LinkUnderline', target='' onclick=\"javascript: window.open('" + tabla +
            "','Entidades','width=790,height=560,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')\" >" +
            strNombre + "</A></td></tr>" + "<tr><td width='150px'><label class='labelEtiquetas'>" +
            LocRM.GetString("Numero") + ":</label></td>" + "<td  width='280px' ><label class='labelDistribution'>" +
            strNumeroEntidad + "</label></td></tr>" + "<tr><td width='150px'><label class='labelEtiquetas'>" +
            LocRM.GetString("RFC") + ":</label></td>" + "<td   width='280px'><label class='labelDistribution'>" +
            strRfc + "</label></td></tr>" + "<tr><td width='150px'><label class='labelEtiquetas'>" +
            LocRM.GetString("Domicilio") + ":</label></td>" + "<td   width='280px'><label class='labelDistribution'>" + strDomicilio + "</label></td></tr>" +
            "<tr><td width='150px'><label class='labelEtiquetas'>" + LocRM.GetString("Telefono") + ":</label></td>" + "<td ><label class='labelDistribution'>" +
            strTelefono + "</label></td> </tr>" + "<tr><td width='150px'><label class='labelEtiquetas'>" +
            LocRM.GetString("Contacto") + ":</label></td><td ><A href='mailto:" +
            strEmail + "'>" + strContacto + "</A></td> </tr></table>";


            // The operation country id is kept in ViewState under "IdPaisOperacion" only when the
            // text box passed in is txtNumImpoExpo, so calls for other entity boxes leave it
            // untouched.
            if (txtNumeroEntidad.ID == "txtNumImpoExpo") this.ViewState.Add("IdPaisOperacion", dt.Rows[0]["IdPais"].ToString());

        }

        /// <summary>
        /// Shows a location from the values stored on the pedimento. A tipoUbicacion of 1 selects
        /// the pedimento location; any other value selects the goods location. The id is checked
        /// against the location catalog first, and an id with no catalog row clears the label and
        /// leaves every hidden field as it was.
        /// </summary>
        private void DesplegarDatosUbicacionAplicarCongelados(System.Web.UI.HtmlControls.HtmlGenericControl Etiqueta, Int32 IdUbicacion, Int32 tipoUbicacion)
        {
            System.Data.DataTable dt = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ConsultarUbicacionXId(SupplyTrack.Tools.ApplicationSettings.ConnectionString, IdUbicacion, Session["culture"].ToString()).Tables[0];

            // An empty result ends the method before the pedimento is loaded, so no query-string
            // parsing happens for an unknown location.
            if (dt.Rows.Count == 0)
            {
                Etiqueta.InnerHtml = string.Empty;
                return;
            }

            var objBLL = new PedimentoBLL(getLoginInfo());
            var objPedimento = new Pedimento();
            // Int32.Parse throws if the IdPrepedimento query string is missing or not numeric.
            objPedimento = objBLL.ObetenerPedimentoPorId(Int32.Parse(Request.QueryString["IdPrepedimento"].ToString()));
            var objBLLCatalogo = new CatalogoBLL(getLoginInfo());
            var objCatalogo = new Catalogo();
            string _numeroUbicacion, _tipoUbicacion, _descripcion, _direccion, _cp, _pais, _estado, _ciudad;


            _numeroUbicacion = "";
            _tipoUbicacion = "";
            _descripcion = "";
            _direccion = "";
            _cp = "";
            _pais = "";
            _estado = "";
            _ciudad = "";

            // Both branches resolve the country and city names by passing the stored ids to
            // CatalogoBLL.SelectNameFromCatalogo, reusing one Catalogo object with its IdCatalog
            // overwritten between the two lookups. The state is mirrored into hidden fields but
            // does not appear in the rendered table.
            if (tipoUbicacion == 1)
            {
                _numeroUbicacion = objPedimento.UbicacionPedimentoNumeroUbicacion;
                _tipoUbicacion = objPedimento.UbicacionPedimentoTipoUbicacion;
                _descripcion = objPedimento.UbicacionPedimentoDescripcion;
                _direccion = objPedimento.UbicacionPedimentoDireccion;
                _cp = objPedimento.UbicacionPedimentoCP;
                objCatalogo.IdCatalog = objPedimento.UbicacionPedimentoIdPais;
                _pais = objBLLCatalogo.SelectNameFromCatalogo(objCatalogo);
                objCatalogo.IdCatalog = objPedimento.UbicacionPedimentoIdCiudad;
                _ciudad = objBLLCatalogo.SelectNameFromCatalogo(objCatalogo);

                hdfUbicacionPedimentoNumeroUbicacion.Value = _numeroUbicacion;
                hdfUbicacionPedimentoTipoUbicacion.Value = _tipoUbicacion;
                hdfUbicacionPedimentoDescripcion.Value = _descripcion;
                hdfUbicacionPedimentoDireccion.Value = _direccion;
                hdfUbicacionPedimentoCP.Value = _cp;
                hdfUbicacionPedimentoIdPais.Value = objPedimento.UbicacionPedimentoIdPais.ToString();
                hdfUbicacionPedimentoIdEstado.Value = objPedimento.UbicacionPedimentoIdEstado.ToString();
                hdfUbicacionPedimentoEstado.Value = objPedimento.UbicacionPedimentoEstado;
                hdfUbicacionPedimentoIdCiudad.Value = objPedimento.UbicacionPedimentoIdCiudad.ToString();
                hdfUbicacionPedimentoCiudad.Value = objPedimento.UbicacionPedimentoCiudad;

                Etiqueta.InnerHtml =
                   "<table border='0' cellpadding='0' cellspacing='0' width='430px'><tr><td width='150px'><label class='labelEtiquetas'>" + LocRM.GetString("Ubicacion") + ":</label></td><td width='280px'><label class='labelDistribution'>" +
                    _numeroUbicacion + "</label></td></tr><tr><td><label class='labelEtiquetas'>" + LocRM.GetString("TipoUbicacion") + ":</label></td><td><label class='labelDistribution'>" + _tipoUbicacion +
                    "</label></td></tr><tr><td><label class='labelEtiquetas'>" + LocRM.GetString("Nombre") + ":</label></td><td><label class='labelDistribution'>" + _descripcion +
                    "</label></td></tr> <tr><td><label class='labelEtiquetas'>" + LocRM.GetString("Domicilio") + ":</label></label></td><td><label class='labelDistribution'>" + _direccion +
                    "</label></td></tr><tr><td><label class='labelEtiquetas'>" + LocRM.GetString("CP") + ":</label></td><td><label class='labelDsitribution'>" + _cp +
                    "</label></td></tr> <tr><td><label class='labelEtiquetas'>" + LocRM.GetString("Pais") + ":</label></td><td><label class='labelDistribution'>" + _pais +
                    "</label></td></tr><tr><td><label class='labelEtiquetas'>" + LocRM.GetString("Ciudad") + ":</label></td><td><label class='labelDistribution'>" + _ciudad +
                 "</label></td></tr></table><br>";
            }
            else
            {
                // Only the goods-location branch writes the catalog location number into its text
                // box; the other values still come from the pedimento snapshot.
                txtNumUbicacionMerc.Value = dt.Rows[0]["NumeroUbicacion"].ToString();

                _numeroUbicacion = objPedimento.UbicacionMercanciaNumeroUbicacion;
                _tipoUbicacion = objPedimento.UbicacionMercanciaTipoUbicacion;
                _descripcion = objPedimento.UbicacionMercanciaDescripcion;
                _direccion = objPedimento.UbicacionMercanciaDireccion;
                _cp = objPedimento.UbicacionMercanciaCP;
                objCatalogo.IdCatalog = objPedimento.UbicacionMercanciaIdPais;
                _pais = objBLLCatalogo.SelectNameFromCatalogo(objCatalogo);
                objCatalogo.IdCatalog = objPedimento.UbicacionMercanciaIdCiudad;
                _ciudad = objBLLCatalogo.SelectNameFromCatalogo(objCatalogo);

                hdfUbicacionMercanciaNumeroUbicacion.Value = _numeroUbicacion;
                hdfUbicacionMercanciaTipoUbicacion.Value = _tipoUbicacion;
                hdfUbicacionMercanciaDescripcion.Value = _descripcion;
                hdfUbicacionMercanciaDireccion.Value = _direccion;
                hdfUbicacionMercanciaCP.Value = _cp;
                hdfUbicacionMercanciaIdPais.Value = objPedimento.UbicacionMercanciaIdPais.ToString();
                hdfUbicacionMercanciaIdEstado.Value = objPedimento.UbicacionMercanciaIdEstado.ToString();
                hdfUbicacionMercanciaEstado.Value = objPedimento.UbicacionMercanciaEstado;
                hdfUbicacionMercanciaIdCiudad.Value = objPedimento.UbicacionMercanciaIdCiudad.ToString();
                hdfUbicacionMercanciaCiudad.Value = objPedimento.UbicacionMercanciaCiudad;


                Etiqueta.InnerHtml =
                    "<table border='0'cellspacing='0' cellpadding='0' width='100%'><tr><td width='150px'><label class='labelEtiquetas'>" + LocRM.GetString("Ubicacion") + ":</label></td><td width='280px'><label class='labelDistribution'>" +
                    _numeroUbicacion + "</label></td></tr><tr><td><label class='labelEtiquetas'>" + LocRM.GetString("TipoUbicacion") + ":</label></td><td> <label class='labelDistribution'>" + _tipoUbicacion +
                    "</label></td></tr><tr><td><label class='labelEtiquetas'>" + LocRM.GetString("Nombre") + ":</label></td><td><label class='labelDistribution'>" + _descripcion +
                    "</label></td></tr> <tr><td><label class='labelEtiquetas'>" + LocRM.GetString("Domicilio") + ":</label></td><td><label class='labelDistribution'>" + _direccion +
                    "</label></td></tr><tr><td><label class='labelEtiquetas'>" + LocRM.GetString("CP") + ":</label></td><td><label class='labelDistribution'>" + _cp +
                    "</label></td></tr> <tr><td><label class='labelEtiquetas'>" + LocRM.GetString("Pais") + ":</label></td><td><label class='labelDistribution'>" + _pais +
                    "</label></td></tr><tr><td><label class='labelEtiquetas'>" + LocRM.GetString("Ciudad") + ":</label></td><td><label class='labelDistribution'>" + _ciudad +
                "</label></td></tr></table><br>";

                // Changing the goods location discards any loaded traffic detail: the reception id
                // and traffic number are cleared, the grid is unbound and hidden, and the update
                // panel is refreshed so the browser sees the change in a partial postback.
                if (grdDetalleTrafico.Items.Count > 0)
                {
                    txtIdRecepcion.Value = "";
                    txtNumeroTrafico.Value = "";
                    grdDetalleTrafico.DataSource = null;
                    grdDetalleTrafico.DataBind();
                    grdDetalleTrafico.Visible = false;
                    tblGrdDetalleTrafico.Visible = false;
                    upDetails.Update();
                }
            }
        }

        /// <summary>
        /// Fills the patent drop-down for the dispatch entity held in txtIdEntidadDespacho and
        /// mirrors the stored customs-agent name, RFC and CURP from the pedimento into hidden
        /// fields. With no entity id it empties the patent and customs drop-downs instead.
        /// </summary>
        private void ConsultarPatenteCongelados()
        {
            try
            {
                // The value is trimmed before the empty check, so whitespace alone counts as no
                // entity; a non-numeric value makes int.Parse throw, and only
                // SupplyTrackValidationException is caught below.
                if (txtIdEntidadDespacho.Value.Trim() != "")
                {
                    System.Data.DataTable dt = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarPatentesXEntidad(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(txtIdEntidadDespacho.Value.Trim()), true, Session["culture"].ToString()).Tables[0];

                    // Patents are bound with DisplayPatente as the text and IdPatente as the
                    // value.
                    SupplyTrack.Objects.Others.FillObjects.LlenarCombo(cmbPatentes, dt, "DisplayPatente", "IdPatente", true);
                    var objBLL = new PedimentoBLL(getLoginInfo());
                    var objPedimento = new Pedimento();
                    // The agent data comes from the pedimento snapshot rather than from the patent
                    // list just loaded.
                    objPedimento = objBLL.ObetenerPedimentoPorId(Int32.Parse(Request.QueryString["IdPrepedimento"].ToString()));
                    hdfAgenteNombre.Value = objPedimento.AgenteAduanalNombre;
                    hdfAgenteRFC.Value = objPedimento.AgenteAduanalRFC;
                    hdfAgenteCurp.Value = objPedimento.AgenteAduanalCurp;
                    UpdatePanelCode.Update();

                }
                else
                {
                    // The customs drop-down is cleared together with the patents, so no customs
                    // value stays selected without a dispatch entity.
                    SupplyTrack.Objects.Others.FillObjects.LimpiarCombo(cmbPatentes);
                    SupplyTrack.Objects.Others.FillObjects.LimpiarCombo(cmbAduanas);
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                // A validation error from the business layer is turned into a localized message on
                // the custom validator and marks the page invalid, instead of propagating.
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Hides the edit button of each frozen section that already holds stored data, but only
        /// for users who have role "1681". It reads only the hidden fields filled by the display
        /// helpers and the selected patent.
        /// </summary>
        public void permisoEditarCongelados()
        {

            var objSecurityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            // In each test below, a text field counts as filled when it is not "" and an id field
            // when it is not "-1". One filled field is enough to treat the section as frozen, so a
            // section whose hidden fields are all empty or "-1" keeps its edit button.
            if (objSecurityBLL.IsInRole("1681"))
            {
                //entidad operacion
                if (hdfEntidadOperacionRazonSocial.Value != "" || hdfEntidadOperacionNumeroEntidad.Value != "" ||
                   hdfEntidadOperacionRFC.Value != "" || hdfEntidadOperacionStreet.Value != "" || hdfEntidadOperacionExtNumber.Value != "" ||
                   hdfEntidadOperacionIntNumber.Value != "" || hdfEntidadOperacionNeighborhood.Value != "" || hdfEntidadOperacionTelefono.Value != "" ||
                   hdfEntidadOperacionContacto.Value != "" || hdfEntidadOperacionEmail.Value != "" ||
                   hdfEntidadOperacionIdPais.Value != "-1" || hdfEntidadOperacionIdEstado.Value != "-1" || hdfEntidadOperacionEstado.Value != "" ||
                   hdfEntidadOperacionIdCiudad.Value != "-1" || hdfEntidadOperacionCiudad.Value != "" ||
                   hdfEntidadOperacionCurp.Value != "" || hdfEntidadOperacionCodigoPostal.Value != "") btnEditarEntidadOperacion.Visible = false;

                //entidad despacho
                if (hdfEntidadDespachoRazonSocial.Value != "" || hdfEntidadDespachoNumeroEntidad.Value != "" || hdfEntidadDespachoRFC.Value != "" ||
                  hdfEntidadDespachoDireccion.Value != "" || hdfEntidadDespachoTelefono.Value != "" || hdfEntidadDespachoContacto.Value != "" || hdfEntidadDespachoEmail.Value != ""
                  || hdfEntidadDespachoIdPais.Value != "-1" || hdfEntidadDespachoIdEstado.Value != "-1" || hdfEntidadDespachoEstado.Value != "" ||
                  hdfEntidadDespachoIdCiudad.Value != "-1" || hdfEntidadDespachoCiudad.Value != "" || hdfEntidadDespachoCodigoPostal.Value != "") btnEditarEntidadDespacho.Visible = false;


                // Pedimento location: any stored value hides its edit button.
                if (hdfUbicacionPedimentoNumeroUbicacion.Value != "" || hdfUbicacionPedimentoTipoUbicacion.Value != "" ||
               hdfUbicacionPedimentoDescripcion.Value != "" || hdfUbicacionPedimentoDireccion.Value != "" || hdfUbicacionPedimentoCP.Value != "" ||
               hdfUbicacionPedimentoIdPais.Value != "-1" || hdfUbicacionPedimentoIdEstado.Value != "-1" || hdfUbicacionPedimentoEstado.Value != "" || hdfUbicacionPedimentoCiudad.Value != "" || hdfUbicacionPedimentoIdCiudad.Value != "-1")
                    btnEditarUbicacionPedimento.Visible = false;



                if (hdfUbicacionMercanciaNumeroUbicacion.Value != "" || hdfUbicacionMercanciaTipoUbicacion.Value != "" || hdfUbicacionMercanciaDescripcion.Value != "" ||
                 hdfUbicacionMercanciaDireccion.Value != "" || hdfUbicacionMercanciaCP.Value != "" || hdfUbicacionMercanciaIdPais.Value != "-1" ||
                 hdfUbicacionMercanciaIdEstado.Value != "-1" || hdfUbicacionMercanciaEstado.Value != "" || hdfUbicacionMercanciaIdCiudad.Value != "-1" || hdfUbicacionMercanciaCiudad.Value != "")
                    btnEditarUbicacionMercancia.Visible = true;

                // "(---)" and "(------)" are treated as the no-selection entries of the patent
                // list; any other selected text hides the agent edit button.
                if (cmbPatentes.SelectedItem.Text != "(---)" && cmbPatentes.SelectedItem.Text != "(------)") btnEditarAgente.Visible = false;

            }
        }

        /// <summary>
        /// Records modulation for a paid pedimento, then releases its goods. A consolidated
        /// pedimento is handled one remittance at a time; otherwise the pedimento itself is
        /// modulated. Items already modulated are skipped, so calling it again does nothing to
        /// them.
        /// </summary>
        public void ModularPedimentoPagado(Int32 IdPrepedimento)
        {

            PedimentoBLL objBLLPedimento = new PedimentoBLL(getLoginInfo());
            Pedimento objPedimento = new Pedimento();
            objPedimento = objBLLPedimento.ObetenerPedimentoPorId(IdPrepedimento);

            // For a consolidated pedimento the modulation date and login are stored on each
            // remittance, not on the pedimento.
            if (objPedimento.Consolidated)
            {
                var remesaBLL = new RemesaBLL(getLoginInfo());
                IList<Remesa> lstRemesas = remesaBLL.SelectRemesasXIdPrepedimento(IdPrepedimento);
                for (int i = 0; i < lstRemesas.Count; i++)
                {
                    // A remittance already modulated is skipped and keeps its original login and
                    // date.
                    if (!IsRemesaModulada(lstRemesas[i].IdRemesa))
                    {
                        lstRemesas[i].IdRemesa = lstRemesas[i].IdRemesa;
                        lstRemesas[i].LoginModulacion = getLoginInfo().Login;
                        // DateTime.Parse throws if txtFechaModulacion is empty or not a date, and
                        // nothing is caught, so a remittance already written stays modulated while
                        // later ones in the list are not processed.
                        lstRemesas[i].FechaModulacion = DateTime.Parse(txtFechaModulacion.Text);
                        // Modulation is saved first, then the goods linked through invoices and
                        // then through shipments are released.
                        remesaBLL.ModularRemesa(lstRemesas[i]);
                        remesaBLL.LiberarMercanciaFacturas(lstRemesas[i]);
                        remesaBLL.LiberarMercanciaEmbarques(lstRemesas[i]);
                    }
                }
            }
            else
            {
                // Same order as the consolidated path: save the modulation date, then release the
                // invoice goods, then the shipment goods.
                if (!IsPedimentoModulado(IdPrepedimento))
                {
                    objPedimento.FechaModulacion = DateTime.Parse(txtFechaModulacion.Text) ;
                    objBLLPedimento.ModularPedimento(objPedimento);
                    objBLLPedimento.LiberarMercanciaFacturas(objPedimento);
                    objBLLPedimento.LiberarMercanciaEmbarques(objPedimento);
                }
            }

        }

        /// <summary>
        /// Realiza attachment de un archivo fisico a otro objeto
        /// </summary>
        /// <param name="doc">Indica el tipo de documento al que se realizara el attachment</param>
        /// <param name="idDoc">ID del archivo que recibira el attachment</param>
        /// <param name="fileType">Tipo de attachment</param>
        /// <param name="fileData">archivo convertido a arreglo de bytes</param>
        /// <param name="fileName">Nombre del archivo</param>
        public Guid? AttachFiles(DocumentGeneralType doc, int idDoc, String fileType, Byte[] fileData, String fileName)
        {
            // The attachment type is found by its key, and the attach is done only if the business
            // layer allows it and the file fits the size limit; otherwise null is returned and
            // nothing is stored.
            AttachedFileBLL objAttachedFileBLL = new AttachedFileBLL(getLoginInfo());
            AttachmentTypeBLL objAttachmentTypeBLL = new AttachmentTypeBLL(getLoginInfo());
            SupplyTrack.Objects.AttachmentTypeFinder objTypeFinder = new SupplyTrack.Objects.AttachmentTypeFinder();
            objTypeFinder.Key = fileType;
            // The result is used without a null check, so an unknown fileType key leads to an
            // exception when IdAttachmentType is read below.
            SupplyTrack.Objects.AttachmentType objType = objAttachmentTypeBLL.SelectAttachmentTypeByKey(objTypeFinder);
            bool Access = true;
            // Permission is checked for the target document, the attachment type and the file name
            // together.
            Access = objAttachedFileBLL.CanAttachFile(doc, idDoc, objType.IdAttachmentType, fileName);
            // 2097152 bytes is 2 × 1024 × 1024, so a file of exactly 2 MiB is accepted and one
            // byte more is refused.
            if (fileData.Length <= 2097152 && Access)
            {
                // Every attachment is stored with the content type "application/pdf", whatever the
                // file name, and the Guid returned by the business layer is passed back to the
                // caller.
                return objAttachedFileBLL.AttachFile(doc, idDoc, objType, fileData, string.Empty, fileName, "application/pdf");
            }
            return null;

        }



        /// <summary>
        /// Uses the payment date for the exchange rate. Because &amp;&amp; binds tighter than ||, a
        /// consolidated pedimento always qualifies; otherwise the clave must be A3 or F4, the
        /// original date must be empty, and the pedimento must have no descargo.
        /// </summary>
        protected void CalendarFecSalidaIni_OnDateChanged(Object sender, EventArgs e)
        {
            PedimentoBLL objPedimentoBLL = new PedimentoBLL(getLoginInfo());
            string chainClave = SelectClavePedimentoForTipoCambio();

            // Example: clave A3, not consolidated, no original date and no descargo: the condition
            // holds and the rate is taken from txtFechaPago if it has text.
            if (Consolidado || (chainClave == "A3" || chainClave == "F4") && String.IsNullOrEmpty(txtDateOriginal.Text) && !objPedimentoBLL.ExistePedimentoDescargo(IdPrepedimento))
            {
                if (!String.IsNullOrEmpty(txtFechaPago.Text))
                {
                    SelectExchangeRateAutomaticallyInPedimentos(txtFechaPago.Text);
                }
            }
        }


        /// <summary>
        /// Uses the entry date for the exchange rate in two cases. A non-consolidated pedimento
        /// whose clave is neither A3 nor F4 always qualifies. An A3 or F4 pedimento qualifies only
        /// when both the original and payment dates are empty and it has no descargo.
        /// </summary>
        protected void calFechaEntrada_OnDateChanged(Object sender, EventArgs e)
        {
            PedimentoBLL objPedimentoBLL = new PedimentoBLL(getLoginInfo());
            string chainClave = SelectClavePedimentoForTipoCambio();

            // Grouped by precedence this reads (not consolidated and not A3/F4) or (A3/F4 and no
            // original date and no payment date and no descargo). The descargo check is part of
            // the second group only, so for example clave A1, not consolidated, always takes the
            // rate from the entry date.
            if (!Consolidado && (chainClave != "A3" && chainClave != "F4") || ((chainClave == "A3" || chainClave == "F4") && String.IsNullOrEmpty(txtDateOriginal.Text) && String.IsNullOrEmpty(txtFechaPago.Text)) && !objPedimentoBLL.ExistePedimentoDescargo(IdPrepedimento))
            {
                if (!String.IsNullOrEmpty(txtFechaEntrada.Text))
                {
                    SelectExchangeRateAutomaticallyInPedimentos(txtFechaEntrada.Text);
                }
            }

        }

        /// <summary>
        /// For clave A3 or F4 without a descargo, the original date overrides the others as the
        /// exchange-rate date. For any other clave, changing it does not touch the rate.
        /// </summary>
        protected void cldDateOriginal_OnDateChanged(Object sender, EventArgs e)
        {
            PedimentoBLL objPedimentoBLL = new PedimentoBLL(getLoginInfo());
            string chainClave = SelectClavePedimentoForTipoCambio();

            if ((chainClave == "A3" || chainClave == "F4") && !objPedimentoBLL.ExistePedimentoDescargo(IdPrepedimento))
            {
                if (!String.IsNullOrEmpty(txtDateOriginal.Text))
                {
                    SelectExchangeRateAutomaticallyInPedimentos(txtDateOriginal.Text);
                }
            }
        }

        /// <summary>
        /// Looks up the exchange rate for a date and writes it to txtTipoCambio. An unparseable
        /// date, a null result or a rate of zero or less all leave the box empty rather than
        /// keeping an old rate.
        /// </summary>
        private void SelectExchangeRateAutomaticallyInPedimentos(string fecha)
        {
            SupplyTrack.Objects.TipoCambio objTipoCambio = new SupplyTrack.Objects.TipoCambio();
            TipoCambioBLL objTipoCambioBLL = new TipoCambioBLL(getLoginInfo());
            DateTime dt;
            // TryParse uses the current culture, so the same text can give different dates under
            // different cultures.
            if (DateTime.TryParse(fecha, out dt))
            {
                objTipoCambio = objTipoCambioBLL.SelectExchangeRateAutomaticallyInPedimentos(dt);

                // Only a positive rate is shown; the early return keeps the clearing step below
                // from running.
                if (objTipoCambio != null && objTipoCambio.TipoDeCambio > 0)
                {
                    txtTipoCambio.Text = objTipoCambio.TipoDeCambio.ToString();
                    return;
                }
            }
            txtTipoCambio.Text = string.Empty;
        }

        /// <summary>
        /// Reads the GLOSA query string, splits it on commas and passes the second element to
        /// SATPedimentoBLL to get the pedimento type key. For "X,A1" the value "A1" is looked up.
        /// </summary>
        public int GetTClaveTipoPedimento()
        {
            int result = 0;
            // A missing GLOSA, a value without a comma or a failing lookup is caught, and the
            // method then returns 0.
            try
            {
                string typeModule = Request.QueryString["GLOSA"];
                string[] Strings = typeModule.Split(',');
                string val = Strings[1].ToString();

                SATPedimentoBLL objSATPedimentoBLL = new SATPedimentoBLL(getLoginInfo());
                result = objSATPedimentoBLL.SelectClaveTipoPedimento(val);
            }
            catch { }

            return result;
        }

        /// <summary>
        /// Page method called from client script to change a part's country of origin. Ids of zero
        /// or less are ignored, and any exception is discarded, so the caller gets no sign of
        /// failure.
        /// </summary>
        [WebMethod]
        public static void cambiarPaisOrigen(int IdParte, int IdPais)
        {
            try
            {
                // Only the part id and the new country are set on a fresh object before the update
                // is sent.
                if (IdParte > 0)
                {
                    ParteModeloBLL objParteModeloBLL = new ParteModeloBLL(getLoginInfo());
                    ParteModelo objParteModelo = new ParteModelo();
                    objParteModelo.IdParte = IdParte;
                    objParteModelo.IdCountryOfOriginERP = IdPais;
                    objParteModeloBLL.UpdatePaisOrigen(objParteModelo);
                }
            }
            catch (Exception exg)
            { }

        }

        /// <summary>
        /// Page method that sets the valuation method catalog id for one part-per-supplier record;
        /// errors are discarded.
        /// </summary>
        [WebMethod]
        public static void cambiarMetodoValoracion(int IdParteXProveedor, int IdCatalogo)
        {
            try
            {
                PartsXSupplierBLL objPartsXSupplierBLL = new PartsXSupplierBLL(getLoginInfo());
                PartsXSupplier objPartsXSupplier = new PartsXSupplier();
                objPartsXSupplier.IdCatalogoCOP = IdCatalogo;
                objPartsXSupplier.IdParteProveedor = IdParteXProveedor;
                objPartsXSupplierBLL.UpdateMetodoValoracion(objPartsXSupplier); 
            }
            catch (Exception exg)
            { }

        }

        /// <summary>
        /// Page method that applies one valuation method to many part-per-supplier records, one
        /// update per id in array order. An empty array makes no update. An exception stops the
        /// loop and is discarded, so records before the failing one keep the new value.
        /// </summary>
        [WebMethod]
        public static void cambiarHeaderMetodoValoracion(Int32[] IdParteXProveedor, int IdCatalogo)
        {
            try
            {
                PartsXSupplierBLL objPartsXSupplierBLL = new PartsXSupplierBLL(getLoginInfo());
                // One object is reused for every id, with only IdParteProveedor overwritten in
                // each pass, so every update carries the same IdCatalogoCOP.
                PartsXSupplier objPartsXSupplier = new PartsXSupplier();
                objPartsXSupplier.IdCatalogoCOP = IdCatalogo;
                 for (int i = 0; i < IdParteXProveedor.Length; i++)
                     {
                         objPartsXSupplier.IdParteProveedor = IdParteXProveedor[i];
                         objPartsXSupplierBLL.UpdateMetodoValoracion(objPartsXSupplier);
                     }
                
                 
            }
            catch (Exception exg)
            { }

        }
    }
}
