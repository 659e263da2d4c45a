/*
 * Backs the editing dialogs of a web page for an entity, a goods location and an agent. It fills
 * cascading country, state and city drop-down lists from catalog queries, clears dialog inputs,
 * and copies accepted dialog values into hidden fields that carry them across postbacks. ShowPlace
 * and ShowPlaceUbicacion load the country list and, only when the selected country changes, call
 * LlenarComboEstado, which in turn calls LlenarComboCiudad; all three fill their lists through
 * LlenarCombo, which puts a "-1" placeholder first. DesplegarDatosEntidadDlg and
 * DesplegarDatosUbicacionDlg read the dialog controls, store them in the operation, dispatch,
 * pedimento or merchandise hidden fields, and render a read-only HTML summary into a given
 * element. The incializarHdn methods reset those hidden fields to empty text and "-1" ids, and the
 * agent handlers move values between the hidden agent fields and the agent dialog.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

//Agregados
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using SupplyTrack.Logica;
using SupplyTrack.Servicios;
using MELTEMEX.SupplyTrack.Interface;
using MELTEMEX.SupplyTrack.Clases;
using InventoryEngine.Shared;
using Brimelor.Shared;
using MELTEMEX.SupplyTrack.ConnectionPool;
using TalmeRoNS;
using RestSharp;
using Newtonsoft.Json;
using TalmeRoMultitenantNS;

using System.Text;
using Ionic.Zip;
using System.Data.SqlClient;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento : SupplyTrackPage
    {
        #region Metodos

        /// <summary>
        /// Demuestra un lugar
        /// </summary>
        /// <param name="idPais">Clave del país</param>
        /// <param name="idEstado">Clave del estado</param>
        /// <param name="idCiudad">Clave de la ciudad</param>
        public void ShowPlace(int idPais, int idEstado, int idCiudad)
        {
            DataView dvData;
            string Conexion = ApplicationSettings.ConnectionString;
            // The selection is read before the list is rebound so the check below can tell whether
            // the country really changed. After limpiarDlgEditEntidad has cleared the list this is
            // an empty string, and the new selection is never empty, so the state and city cascade
            // always runs on the first call after a clear.
            string paisAntes = dropEditarEntidadIdPais.SelectedValue;
            // Country catalog in the session culture. The "culture" session entry must be set,
            // because ToString is called on it directly.
            dvData = clsCatalogos.ConsultaCatalogo(Conexion, int.MinValue, (int)TiposCatalogosSupplyTrack.Paises, true, Session["culture"].ToString()).Tables[0].DefaultView;
            dvData.Sort = " nombre asc ";
            LlenarCombo(dropEditarEntidadIdPais, dvData, "Nombre", "IdCatalogo", true);

            /*Estado dialogo entidad*/
            dropEditarEntidadIdPais.SelectedValue = idPais.ToString() != "-1" ? idPais.ToString() : "-1";
            // A country sent as the postback event argument overrides idPais, but only when it
            // matches an item in the freshly bound list; an unknown value keeps idPais.
            if (dropEditarEntidadIdPais.Items.FindByValue(Request.Params[postEventArgumentID]) != null) { dropEditarEntidadIdPais.SelectedValue = Request.Params[postEventArgumentID]; }

            // States and cities are rebuilt only when the country changed. Otherwise the existing
            // state and city lists and their selections stay as they are, and idEstado and
            // idCiudad are ignored.
            if (dropEditarEntidadIdPais.SelectedValue != paisAntes)
            {
                // Passing -1 as the state selects the placeholder, and LlenarComboEstado then
                // empties the city list through LlenarComboCiudad, so no city of the previous
                // country survives.
                LlenarComboEstado(int.Parse(dropEditarEntidadIdPais.SelectedValue), -1, "entidad");
                // An idEstado of zero or less leaves the placeholder state selected and the city
                // list empty.
                if (idEstado > 0)
                {
                    // The requested state is applied only if it belongs to the selected country's
                    // list; a state id not found there reselects the placeholder.
                    if (dropEditarEntidadIdEstado.Items.FindByValue(idEstado.ToString()) != null)
                    {
                        dropEditarEntidadIdEstado.SelectedValue = idEstado.ToString();
                        // Cities are loaded only when a city is also requested; with idCiudad of
                        // zero or less the city list stays empty after the cascade above.
                        if (idCiudad > 0)
                        {
                            LlenarComboCiudad(int.Parse(dropEditarEntidadIdEstado.SelectedValue), -1, "entidad");
                            // A city missing from the state's list falls back to the placeholder
                            // value -1.
                            if (dropEditarEntidadIdCiudad.Items.FindByValue(idCiudad.ToString()) != null) { dropEditarEntidadIdCiudad.SelectedValue = idCiudad.ToString(); }
                            else { dropEditarEntidadIdCiudad.SelectedValue = "-1"; }
                        }
                    }
                    else
                    {
                        dropEditarEntidadIdEstado.SelectedValue = "-1";
                    }
                }
            }
        }

        /// <summary>
        /// Llena el combo con los parámetros indicados, te agrega la opción "Seleccionar" opcional
        /// </summary>
        /// <param name="cbo">El combo</param>
        /// <param name="dv">La vista de datos de donde se va a llenar el combo</param>
        /// <param name="strTexto">El campor de texto</param>
        /// <param name="strValor">El campo valor</param>
        /// <param name="AgregarItem">Si se le agrega ó no la opción "Seleccionar"</param>
        private void LlenarCombo(DropDownList cbo, DataView dv, string strTexto, string strValor, bool AgregarItem)
        {
            // Only SupplyTrackValidationException is swallowed, leaving the combo as far as
            // binding got; any other exception reaches the caller.
            try
            {
                // Binding replaces all existing items with the rows of dv, showing the strTexto
                // column and posting the strValor column.
                cbo.DataTextField = strTexto;
                cbo.DataValueField = strValor;
                cbo.DataSource = dv;
                cbo.DataBind();

                {
                    if (AgregarItem)
                    {
                        // The placeholder always carries value -1, the value the rest of the page
                        // treats as "nothing selected" and the value LlenarComboEstado and
                        // LlenarComboCiudad test for before querying.
                        ListItem item = new ListItem("(---)", "-1");
                        // With no rows the placeholder text becomes the localized "NoRegistros"
                        // message, so an empty catalog still yields a one-item list.
                        if (dv.Count == 0)
                            item.Text = LocRM.GetString("NoRegistros");

                        // Inserted after DataBind, since binding rebuilds the item list and would
                        // drop an item added earlier.
                        cbo.Items.Insert(0, item);
                    }
                }
            }
            catch (SupplyTrackValidationException)
            {
            }
        }

        /// <summary>
        /// Llena el combo de estados.
        /// </summary>
        /// <param name="idPais">El id del país</param>
        /// <param name="idEstado">El id del estado</param>
        /// <param name="dialogo" >Es cadena para indicar si dialogo es de Localización o de Entidad</param> 

        private void LlenarComboEstado(int idPais, int idEstado, string dialogo)
        {
            try
            {
                // -1 is the placeholder value, so "no country" empties the state list without a
                // query; the city list is not touched in this branch.
                if (idPais == -1)
                {
                    // Any dialogo other than "entidad" addresses the location dialog's controls.
                    if (dialogo == "entidad")
                        dropEditarEntidadIdEstado.Items.Clear();
                    else
                        dropEditarUbicacionIdEstado.Items.Clear();

                }
                else
                {
                    // States are queried with idPais and the Estados catalog type in the session
                    // culture, then sorted by name before binding.
                    DataView dvData = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, idPais, (int)TiposCatalogosSupplyTrack.Estados, true, Session["culture"].ToString()).Tables[0].DefaultView;

                    dvData.Sort = " Nombre asc ";

                    if (dialogo == "entidad")
                    {
                        LlenarCombo(dropEditarEntidadIdEstado, dvData, "Nombre", "IdCatalogo", true);

                        // idEstado must be -1 or a value in the new list; both calls in this page
                        // pass -1, which selects the placeholder.
                        dropEditarEntidadIdEstado.SelectedValue = idEstado.ToString();
                        // Cascades to the cities of the selected state; with -1 this empties the
                        // city list.
                        LlenarComboCiudad(idEstado, -1, "entidad");
                    }
                    else
                    {
                        LlenarCombo(dropEditarUbicacionIdEstado, dvData, "Nombre", "IdCatalogo", true);

                        dropEditarUbicacionIdEstado.SelectedValue = idEstado.ToString();
                        LlenarComboCiudad(idEstado, -1, "ubicacion");
                    }

                }
            }
            catch (SupplyTrackValidationException)
            {
            }
        }

        /// <summary>
        /// Llena el combo de ciudades.
        /// </summary>
        /// <param name="idEstado">El id del estado</param>
        /// <param name="idCiudad">El id de ciudad</param>
        /// <param name="dialogo" >Es cadena para indicar si dialogo es de Localización o de Entidad</param> 

        private void LlenarComboCiudad(int idEstado, int idCiudad, string dialogo)
        {
            try
            {
                // With the placeholder state the city list is emptied instead of queried.
                if (idEstado == -1)
                {
                    if (dialogo == "entidad")
                        dropEditarEntidadIdCiudad.Items.Clear();
                    else
                        dropEditarUbicacionIdCiudad.Items.Clear();
                }
                else
                {
                    // Cities are queried with idEstado and the Ciudades catalog type in the
                    // session culture, then sorted by name.
                    DataView dvData = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, idEstado, (int)TiposCatalogosSupplyTrack.Ciudades, true, Session["culture"].ToString()).Tables[0].DefaultView;

                    dvData.Sort = " Nombre asc ";
                    // "entidad" fills the entity dialog's city list; any other string fills the
                    // location dialog's.
                    if (dialogo == "entidad")
                    {
                        LlenarCombo(dropEditarEntidadIdCiudad, dvData, "Nombre", "IdCatalogo", true);
                    }
                    else
                        LlenarCombo(dropEditarUbicacionIdCiudad, dvData, "Nombre", "IdCatalogo", true);
                }
            }
            catch (SupplyTrackValidationException)
            {
            }
        }

        /// <summary>
        /// Location-dialog counterpart of ShowPlace: the same steps run against the
        /// dropEditarUbicacion lists, with "ubicacion" passed down the cascade so the location
        /// state and city lists are the ones refilled.
        /// </summary>
        public void ShowPlaceUbicacion(int idPais, int idEstado, int idCiudad)
        {
            DataView dvData;
            string Conexion = ApplicationSettings.ConnectionString;
            // Captured before rebinding; limpiarDlgEditUbicacion leaves it empty, so the first
            // call after a clear always reloads states.
            string paisAntes = dropEditarUbicacionIdPais.SelectedValue;
            dvData = clsCatalogos.ConsultaCatalogo(Conexion, int.MinValue, (int)TiposCatalogosSupplyTrack.Paises, true, Session["culture"].ToString()).Tables[0].DefaultView;
            dvData.Sort = " nombre asc ";
            LlenarCombo(dropEditarUbicacionIdPais, dvData, "Nombre", "IdCatalogo", true);

            /*Estado dialogo ubicacion*/
            dropEditarUbicacionIdPais.SelectedValue = idPais.ToString() != "-1" ? idPais.ToString() : "-1";
            // The postback event argument overrides idPais only when it names a country in the
            // rebound list.
            if (dropEditarUbicacionIdPais.Items.FindByValue(Request.Params[postEventArgumentID]) != null) { dropEditarUbicacionIdPais.SelectedValue = Request.Params[postEventArgumentID]; }

            // An unchanged country keeps the current state and city lists and selections.
            if (dropEditarUbicacionIdPais.SelectedValue != paisAntes)
            {
                // Selecting the placeholder state here also empties the location city list.
                LlenarComboEstado(int.Parse(dropEditarUbicacionIdPais.SelectedValue), -1, "ubicacion");
                if (idEstado > 0)
                {
                    // A state id not in the new country's list reselects the placeholder instead.
                    if (dropEditarUbicacionIdEstado.Items.FindByValue(idEstado.ToString()) != null)
                    {
                        dropEditarUbicacionIdEstado.SelectedValue = idEstado.ToString();
                        if (idCiudad > 0)
                        {
                            // Cities are filled only when a city is requested, and a city missing
                            // from the list falls back to -1.
                            LlenarComboCiudad(int.Parse(dropEditarUbicacionIdEstado.SelectedValue), -1, "ubicacion");
                            if (dropEditarUbicacionIdCiudad.Items.FindByValue(idCiudad.ToString()) != null) { dropEditarUbicacionIdCiudad.SelectedValue = idCiudad.ToString(); }
                            else { dropEditarUbicacionIdCiudad.SelectedValue = "-1"; }
                        }
                    }
                    else
                    {
                        dropEditarUbicacionIdEstado.SelectedValue = "-1";
                    }
                }
            }
        }

        /// <summary>
        /// Empties the entity dialog. Clearing the three place lists also empties their selected
        /// values, which makes the next ShowPlace see a changed country and rebuild states and
        /// cities.
        /// </summary>
        public void limpiarDlgEditEntidad()
        {
            txtEditarEntidadRazonSocial.Text = string.Empty;
            txtEditarEntidadNumeroEntidad.Text = string.Empty;
            txtEditarEntidadRFC.Text = string.Empty;
            txtEditarEntidadCurp.Text = string.Empty; 
            txtEditarEntidadDireccion.Text = string.Empty;
            txtEditarEntidadTelefono.Text = string.Empty;
            txtEditarEntidadContacto.Text = string.Empty;
            txtEditarEntidadEmail.Text = string.Empty;
            dropEditarEntidadIdPais.Items.Clear();
            dropEditarEntidadIdEstado.Items.Clear();
            dropEditarEntidadIdCiudad.Items.Clear();
            txtEditarEntidadStreet.Text = string.Empty;
            txtEditarEntidadExtNumber.Text = string.Empty;
            txtEditarEntidadIntNumber.Text = string.Empty;
            txtEditarEntidadNeighborhood.Text = string.Empty;
        }

        /// <summary>
        /// Empties the location dialog; as with the entity dialog, the cleared country list forces
        /// the next ShowPlaceUbicacion to rebuild the cascade.
        /// </summary>
        public void limpiarDlgEditUbicacion()
        {
            txtEditarUbicacionNumeroUbicacion.Text = string.Empty;
            txtEditarUbicacionTipoUbicacion.Text = string.Empty;
            txtEditarUbicacionDescripcion.Text = string.Empty;
            txtEditarUbicacionDireccion.Text = string.Empty;
            txtEditarUbicacionCP.Text = string.Empty;
            dropEditarUbicacionIdPais.Items.Clear();
            dropEditarUbicacionIdEstado.Items.Clear();
            dropEditarUbicacionIdCiudad.Items.Clear();
        }

        /// <summary>
        /// Clears only the agent dialog's text boxes; the hidden agent fields keep the accepted
        /// values.
        /// </summary>
        public void limpiarDlgEditAgente()
        {
            txtEditarAgenteNombre.Text = string.Empty;
            txtEditarAgenteRFC.Text = string.Empty;
            txtEditarAgenteCURP.Text = string.Empty;
        }

        /// <summary>
        /// Resets the hidden fields that hold the accepted operation entity: text becomes empty,
        /// the country, state and city ids become -1 to match the list placeholder, and its edit
        /// button is hidden.
        /// </summary>
        public void incializarHdnEntidadOperacion()
        {
            hdfEntidadOperacionRazonSocial.Value = string.Empty;
            hdfEntidadOperacionNumeroEntidad.Value = string.Empty;
            hdfEntidadOperacionRFC.Value = string.Empty;
            hdfEntidadOperacionTelefono.Value = string.Empty;
            hdfEntidadOperacionContacto.Value = string.Empty;
            hdfEntidadOperacionEmail.Value = string.Empty;
            hdfEntidadOperacionIdPais.Value = "-1";
            hdfEntidadOperacionIdEstado.Value = "-1";
            hdfEntidadOperacionEstado.Value = string.Empty;
            hdfEntidadOperacionIdCiudad.Value = "-1";
            hdfEntidadOperacionCiudad.Value = string.Empty;
            hdfEntidadOperacionCurp.Value =  string.Empty;
            hdfEntidadOperacionCodigoPostal.Value = string.Empty;
            btnEditarEntidadOperacion.Visible = false;
        }

        /// <summary>
        /// Same reset for the dispatch entity's hidden fields and edit button.
        /// </summary>
        public void incializarHdnEntidadDespacho()
        {
            hdfEntidadDespachoRazonSocial.Value = string.Empty;
            hdfEntidadDespachoRFC.Value = string.Empty;
            hdfEntidadDespachoDireccion.Value = string.Empty;
            hdfEntidadDespachoTelefono.Value = string.Empty;
            hdfEntidadDespachoContacto.Value = string.Empty;
            hdfEntidadDespachoEmail.Value = string.Empty;
            hdfEntidadDespachoIdPais.Value = "-1";
            hdfEntidadDespachoIdEstado.Value = "-1";
            hdfEntidadDespachoEstado.Value = string.Empty;
            hdfEntidadDespachoIdCiudad.Value = "-1";
            hdfEntidadDespachoCiudad.Value = string.Empty;
            hdfEntidadDespachoCodigoPostal.Value = string.Empty;
            btnEditarEntidadDespacho.Visible = false;
        }

        /// <summary>
        /// Same reset for the merchandise location's hidden fields and edit button.
        /// </summary>
        public void incializarHdnUbicacionMercancia()
        {
            hdfUbicacionMercanciaNumeroUbicacion.Value = string.Empty;
            hdfUbicacionMercanciaTipoUbicacion.Value = string.Empty;
            hdfUbicacionMercanciaDescripcion.Value = string.Empty;
            hdfUbicacionMercanciaDireccion.Value = string.Empty;
            hdfUbicacionMercanciaCP.Value = string.Empty;
            hdfUbicacionMercanciaIdPais.Value = "-1";
            hdfUbicacionMercanciaIdEstado.Value = "-1";
            hdfUbicacionMercanciaEstado.Value = string.Empty;
            hdfUbicacionMercanciaIdCiudad.Value = "-1";
            hdfUbicacionMercanciaCiudad.Value = string.Empty;
            btnEditarUbicacionMercancia.Visible = false;
        }

        /// <summary>
        /// Same reset for the pedimento location's hidden fields and edit button.
        /// </summary>
        public void incializarHdnUbicacionPedimento()
        {
            hdfUbicacionPedimentoNumeroUbicacion.Value = string.Empty;
            hdfUbicacionPedimentoTipoUbicacion.Value = string.Empty;
            hdfUbicacionPedimentoDescripcion.Value = string.Empty;
            hdfUbicacionPedimentoDireccion.Value = string.Empty;
            hdfUbicacionPedimentoCP.Value = string.Empty;
            hdfUbicacionPedimentoIdPais.Value = "-1";
            hdfUbicacionPedimentoIdEstado.Value = "-1";
            hdfUbicacionPedimentoEstado.Value = string.Empty;
            hdfUbicacionPedimentoIdCiudad.Value = "-1";
            hdfUbicacionPedimentoCiudad.Value = string.Empty;
            btnEditarUbicacionPedimento.Visible = false;
        }

        /// <summary>
        /// Resets the hidden agent name, RFC and CURP; unlike the other resets, no button
        /// visibility changes.
        /// </summary>
        public void incializarHdnAgente()
        {
            hdfAgenteNombre.Value = string.Empty;
            hdfAgenteRFC.Value = string.Empty;
            hdfAgenteCurp.Value = string.Empty;
        }

        private void DesplegarDatosEntidadDlg(System.Web.UI.HtmlControls.HtmlGenericControl Etiqueta, int IdEntidad, System.Web.UI.HtmlControls.HtmlInputText txtNumeroEntidad)
        {
            // The entity must exist, since row 0 is read below without a count check.
            DataTable dt = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, IdEntidad, Session["culture"].ToString()).Tables[0];

            // The number input passed in is set from the stored record, not from the dialog text
            // box.
            txtNumeroEntidad.Value = dt.Rows[0]["NumeroEntidad"].ToString();

            DataTable dtEntidad = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, IdEntidad, Session["culture"].ToString()).Tables[0];

            string idEntidad = dtEntidad.Rows[0]["identidad"].ToString();
            string tipoEntidad = dtEntidad.Rows[0]["Tipo"].ToString();

            // URL of the entity page for this record's type and id, opened as a popup from the
            // summary's link below.
            string strUrlEntidad = "../formas/Entidades.aspx?Tipo=" + tipoEntidad + "&idEntidad=" + idEntidad + "&Ventana=1&&OcultarCampos=Si";
            string urlWeb1 = dt.Rows[0]["pgWeb1"].ToString();
            string urlWeb2 = dt.Rows[0]["pgWeb2"].ToString();
            string strUrl = dt.Rows[0]["pgWeb1"].ToString();
            strUrl = LocRM.GetString("SitioWeb");

            string razonSocial = string.Empty;
            string numeroEntidad = string.Empty;
            string rfc = string.Empty;
            string direccion = string.Empty;
            string numCadena = dt.Rows[0]["Dir2"].ToString();
            string telefono = string.Empty;
            string contacto = string.Empty;
            string email = string.Empty;

            // Every summarized value except the postal code comes from the dialog's text boxes, so
            // edits made in the dialog appear in the summary and hidden fields.
            razonSocial = txtEditarEntidadRazonSocial.Text;
            numeroEntidad = txtEditarEntidadNumeroEntidad.Text;
            rfc = txtEditarEntidadRFC.Text;
            telefono = txtEditarEntidadTelefono.Text;
            contacto = txtEditarEntidadContacto.Text;
            email = txtEditarEntidadEmail.Text;

            // Type "C" goes to the operation fields; every other type, including an empty one,
            // goes to the dispatch fields.
            if (tipoEntidad == "C")
            {

                hdfEntidadOperacionRazonSocial.Value = razonSocial;
                hdfEntidadOperacionNumeroEntidad.Value = numeroEntidad;
                hdfEntidadOperacionRFC.Value = rfc;
                hdfEntidadOperacionStreet.Value = txtEditarEntidadStreet.Text;
                hdfEntidadOperacionExtNumber.Value = txtEditarEntidadExtNumber.Text;
                hdfEntidadOperacionIntNumber.Value = txtEditarEntidadIntNumber.Text;
                hdfEntidadOperacionNeighborhood.Value = txtEditarEntidadNeighborhood.Text;
                hdfEntidadOperacionTelefono.Value = telefono;
                hdfEntidadOperacionContacto.Value = contacto;
                hdfEntidadOperacionEmail.Value = email;
                // An empty selected value is stored as -1 so the hidden id matches the placeholder
                // convention.
                hdfEntidadOperacionIdPais.Value = dropEditarEntidadIdPais.SelectedValue != "" ? dropEditarEntidadIdPais.SelectedValue : "-1";
                hdfEntidadOperacionIdEstado.Value = dropEditarEntidadIdEstado.SelectedValue != "" ? dropEditarEntidadIdEstado.SelectedValue : "-1";
                // SelectedItem is read without a null check, so the state and city lists must not
                // be empty; a list emptied by choosing no country or no state has no SelectedItem.
                hdfEntidadOperacionEstado.Value = dropEditarEntidadIdEstado.SelectedItem.Text;
                hdfEntidadOperacionIdCiudad.Value = dropEditarEntidadIdCiudad.SelectedValue != "" ? dropEditarEntidadIdCiudad.SelectedValue : "-1";
                hdfEntidadOperacionCiudad.Value = dropEditarEntidadIdCiudad.SelectedItem.Text;
                hdfEntidadOperacionCurp.Value = txtEditarEntidadCurp.Text;
                // The postal code is taken from the stored record, not from the dialog.
                hdfEntidadOperacionCodigoPostal.Value = dt.Rows[0]["CP"].ToString();

                // The four parts are joined by single spaces with no trimming, e.g. street "Main",
                // exterior "12", interior "" and neighborhood "Centro" give "Main 12  Centro" with
                // a double space.
                direccion = txtEditarEntidadStreet.Text + " " + txtEditarEntidadExtNumber.Text + " " + txtEditarEntidadIntNumber.Text + " " + txtEditarEntidadNeighborhood.Text;
            }
            else
            {

                // Dispatch entities use the single free-text address box instead of the four
                // address parts.
                direccion = txtEditarEntidadDireccion.Text;
                
                hdfEntidadDespachoRazonSocial.Value = razonSocial;
                hdfEntidadDespachoNumeroEntidad.Value = numeroEntidad;
                hdfEntidadDespachoRFC.Value = rfc;
                hdfEntidadDespachoDireccion.Value = direccion;
                hdfEntidadDespachoTelefono.Value = telefono;
                hdfEntidadDespachoContacto.Value = contacto;
                hdfEntidadDespachoEmail.Value = email;
                hdfEntidadDespachoIdPais.Value = dropEditarEntidadIdPais.SelectedValue != "" ? dropEditarEntidadIdPais.SelectedValue : "-1";
                hdfEntidadDespachoIdEstado.Value = dropEditarEntidadIdEstado.SelectedValue != "" ? dropEditarEntidadIdEstado.SelectedValue : "-1";
                hdfEntidadDespachoEstado.Value = dropEditarEntidadIdEstado.SelectedItem.Text;
                hdfEntidadDespachoIdCiudad.Value = dropEditarEntidadIdCiudad.SelectedValue != "" ? dropEditarEntidadIdCiudad.SelectedValue : "-1";
                hdfEntidadDespachoCiudad.Value = dropEditarEntidadIdCiudad.SelectedItem.Text;
                hdfEntidadDespachoCodigoPostal.Value = dt.Rows[0]["CP"].ToString();
            }

            // User-entered values are HTML-encoded before being concatenated. In the mailto link
            // the email is attribute-encoded and its single quotes turned into &#39;, since the
            // href is single-quoted.
            Etiqueta.InnerHtml = "<table border='0' cellpading='0' cellspacing='0' width='430px'>" +
                                    "<tr>" +
                                        "<td width='150px'>" +
                                            "<label class='labelEtiquetas'> " + LocRM.GetString("RazonSocial") + ":</label> " +
                                        "</td> " +
                                        "<td width='280px'>" +
                                            "<A href = '#', class='LinkUnderline', target='' " + "onclick=\"javascript: window.open('" + strUrlEntidad + "','Entidades','width=790,height=560,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')\" >" + HttpUtility.HtmlEncode(razonSocial) + "</A>" +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td width='150px'>" +
                                        "<label class='labelEtiquetas'>" + LocRM.GetString("Numero") + ":</label></td><td  width='280px' ><label class='labelDistribution'>" + HttpUtility.HtmlEncode(numeroEntidad) + "</label>" +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td width='150px'>" +
                                        "<label class='labelEtiquetas'>" + LocRM.GetString("RFC") + ":</label></td><td   width='280px'><label class='labelDistribution'>" + HttpUtility.HtmlEncode(rfc) + "</label>" +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td width='150px'>" +
                                        "<label class='labelEtiquetas'>" + LocRM.GetString("Domicilio") + ":</label></td><td   width='280px'><label class='labelDistribution'>" + HttpUtility.HtmlEncode(direccion) + "</label>" +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td width='150px'>" +
                                        "<label class='labelEtiquetas'>" + LocRM.GetString("Telefono") + ":</label></td><td ><label class='labelDistribution'>" + HttpUtility.HtmlEncode(telefono) + "</label>" +
                                        "</td> " +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td width='150px'>" +
                                        "<label class='labelEtiquetas'>" + LocRM.GetString("Contacto") + ":</label></td><td ><A href='mailto:" + HttpUtility.HtmlAttributeEncode(email).Replace("'", "&#39;") + "'>" + HttpUtility.HtmlEncode(contacto) + "</A>" +
                                        "</td> " +
                                    "</tr>" +
                                 "</table>";

            // Only when the target input is txtNumImpoExpo, the stored record's country id is kept
            // in ViewState under "IdPaisOperacion" for later postbacks.
            if (txtNumeroEntidad.ID == "txtNumImpoExpo") ViewState.Add("IdPaisOperacion", dt.Rows[0]["IdPais"].ToString());
        }

        private void DesplegarDatosUbicacionDlg(System.Web.UI.HtmlControls.HtmlGenericControl Etiqueta, int IdUbicacion, int tipoUbicacion)
        {
            // Looks up the location only to confirm that it exists; the summary itself is built
            // from the dialog controls.
            DataTable dt = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ConsultarUbicacionXId(ApplicationSettings.ConnectionString, IdUbicacion, Session["culture"].ToString()).Tables[0];

            // An unknown IdUbicacion clears the summary and leaves the hidden fields and the
            // traffic grid untouched.
            if (dt.Rows.Count == 0)
            {
                Etiqueta.InnerHtml = string.Empty;
            }
            else
            {
                string nUbicacion = txtEditarUbicacionNumeroUbicacion.Text;
                string dUbicacion = txtEditarUbicacionTipoUbicacion.Text;
                string nombre = txtEditarUbicacionDescripcion.Text;
                string domicilio = txtEditarUbicacionDireccion.Text;
                string cp = txtEditarUbicacionCP.Text;
                // Country and city names fall back to empty text when nothing is selected, but the
                // state and city fields below read SelectedItem directly and need non-empty lists.
                string pais = dropEditarUbicacionIdPais.SelectedItem != null ? dropEditarUbicacionIdPais.SelectedItem.Text : "";
                string ciudad = dropEditarUbicacionIdCiudad.SelectedItem != null ? dropEditarUbicacionIdCiudad.SelectedItem.Text : "";

                // TipoDespacho routes to the pedimento fields; every other value routes to the
                // merchandise fields.
                if (tipoUbicacion == (int)EnumTipoDespachoMercancia.TipoDespacho)
                {
                    hdfUbicacionPedimentoNumeroUbicacion.Value = nUbicacion;
                    hdfUbicacionPedimentoTipoUbicacion.Value = dUbicacion;
                    hdfUbicacionPedimentoDescripcion.Value = nombre;
                    hdfUbicacionPedimentoDireccion.Value = domicilio;
                    hdfUbicacionPedimentoCP.Value = cp;
                    // An empty selected value is stored as -1, matching the placeholder
                    // convention.
                    hdfUbicacionPedimentoIdPais.Value = dropEditarUbicacionIdPais.SelectedValue != ""? dropEditarUbicacionIdPais.SelectedValue : "-1";                
                    hdfUbicacionPedimentoIdEstado.Value = dropEditarUbicacionIdEstado.SelectedValue != "" ? dropEditarUbicacionIdEstado.SelectedValue : "-1";
                    hdfUbicacionPedimentoEstado.Value = dropEditarUbicacionIdEstado.SelectedItem.Text;
                    hdfUbicacionPedimentoIdCiudad.Value = dropEditarUbicacionIdCiudad.SelectedValue != "" ? dropEditarUbicacionIdCiudad.SelectedValue : "-1";
                    hdfUbicacionPedimentoCiudad.Value = dropEditarUbicacionIdCiudad.SelectedItem.Text;

                    // Pedimento-style summary, 430px wide.
                    Etiqueta.InnerHtml = "<table border='0' cellpadding='0' cellspacing='0' width='430px'>" +
                                        "<tr>" +
                                            "<td width='150px'>" +
                                            "<label class='labelEtiquetas'>" + LocRM.GetString("Ubicacion") + ":</label></td><td width='280px'><label class='labelDistribution'>" + HttpUtility.HtmlEncode(nUbicacion) + "</label>" +
                                            "</td>" +
                                        "</tr>" +
                                        "<tr>" +
                                            "<td>" +
                                            "<label class='labelEtiquetas'>" + LocRM.GetString("TipoUbicacion") + ":</label></td><td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(dUbicacion) + "</label>" +
                                            "</td>" +
                                        "</tr>" +
                                        "<tr>" +
                                            "<td>" +
                                            "<label class='labelEtiquetas'>" + LocRM.GetString("Nombre") + ":</label></td><td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(nombre) + "</label>" +
                                            "</td>" +
                                        "</tr> " +
                                        "<tr>" +
                                            "<td>" +
                                            "<label class='labelEtiquetas'>" + LocRM.GetString("Domicilio") + ":</label></label></td><td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(domicilio) + "</label>" +
                                            "</td>" +
                                        "</tr>" +
                                        "<tr>" +
                                            "<td>" +
                                            "<label class='labelEtiquetas'>" + LocRM.GetString("CP") + ":</label></td><td><label class='labelDsitribution'>" + HttpUtility.HtmlEncode(cp) + "</label>" +
                                            "</td>" +
                                        "</tr> " +
                                        "<tr>" +
                                            "<td>" +
                                            "<label class='labelEtiquetas'>" + LocRM.GetString("Pais") + ":</label></td><td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(pais) + "</label>" +
                                            "</td>" +
                                        "</tr>" +
                                        "<tr>" +
                                            "<td>" +
                                            "<label class='labelEtiquetas'>" + LocRM.GetString("Ciudad") + ":</label></td><td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(ciudad) + "</label>" +
                                            "</td>" +
                                        "</tr>" +
                                      "</table><br>";
                }
                else
                {
                    // Merchandise location values are stored the same way as the pedimento ones,
                    // with -1 for an empty selection.
                    hdfUbicacionMercanciaNumeroUbicacion.Value = nUbicacion;
                    hdfUbicacionMercanciaTipoUbicacion.Value = dUbicacion;
                    hdfUbicacionMercanciaDescripcion.Value = nombre;
                    hdfUbicacionMercanciaDireccion.Value = domicilio;
                    hdfUbicacionMercanciaCP.Value = cp;
                    hdfUbicacionMercanciaIdPais.Value = dropEditarUbicacionIdPais.SelectedValue != ""? dropEditarUbicacionIdPais.SelectedValue : "-1";                
                    hdfUbicacionMercanciaIdEstado.Value = dropEditarUbicacionIdEstado.SelectedValue != "" ? dropEditarUbicacionIdEstado.SelectedValue : "-1";
                    hdfUbicacionMercanciaEstado.Value = dropEditarUbicacionIdEstado.SelectedItem.Text;
                    hdfUbicacionMercanciaIdCiudad.Value = dropEditarUbicacionIdCiudad.SelectedValue != ""? dropEditarUbicacionIdCiudad.SelectedValue : "-1";
                    hdfUbicacionMercanciaCiudad.Value = dropEditarUbicacionIdCiudad.SelectedItem.Text;
                }

                // This assignment runs after either branch, so the label always ends with this
                // full-width table, replacing the one built for TipoDespacho.
                Etiqueta.InnerHtml = "<table border='0'cellspacing='0' cellpadding='0' width='100%'>" +
                                    "<tr>" +
                                        "<td width='150px'>" +
                                        "<label class='labelEtiquetas'>" + LocRM.GetString("Ubicacion") + ":</label></td><td width='280px'><label class='labelDistribution'>" + HttpUtility.HtmlEncode(nUbicacion) + "</label>" +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td><label class='labelEtiquetas'>" + LocRM.GetString("TipoUbicacion") + ":</label></td><td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(dUbicacion) + "</label>" +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td><label class='labelEtiquetas'>" + LocRM.GetString("Nombre") + ":</label></td><td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(nombre) + "</label>" +
                                        "</td>" +
                                    "</tr> " +
                                    "<tr>" +
                                        "<td><label class='labelEtiquetas'>" + LocRM.GetString("Domicilio") + ":</label></label></td><td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(domicilio) + "</label>" +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td><label class='labelEtiquetas'>" + LocRM.GetString("CP") + ":</label></td><td><label class='labelDsitribution'>" + HttpUtility.HtmlEncode(cp) + "</label>" +
                                        "</td>" +
                                    "</tr> " +
                                    "<tr>" +
                                        "<td><label class='labelEtiquetas'>" + LocRM.GetString("Pais") + ":</label></td><td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(pais) + "</label>" +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td><label class='labelEtiquetas'>" + LocRM.GetString("Ciudad") + ":</label></td><td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(ciudad) + "</label>" +
                                        "</td>" +
                                    "</tr>" +
                                  "</table><br>";


                // When the traffic-detail grid has rows, the reception id and traffic number are
                // cleared, the grid is unbound and hidden with its table, and upDetails is
                // refreshed so the client sees it; an empty grid is left alone.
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

        public void btnEditAgente_Click(object sender, System.EventArgs e)
        {
            // The dialog is prefilled from the hidden fields, which hold the last accepted values.
            txtEditarAgenteNombre.Text = hdfAgenteNombre.Value;
            txtEditarAgenteRFC.Text = hdfAgenteRFC.Value;
            txtEditarAgenteCURP.Text = hdfAgenteCurp.Value;

            // Shows the dialog on the next render; UpdatePanelCode.Update pushes that change
            // during a partial postback.
            dlgEditarAgente.VisibleOnLoad = true;
            UpdatePanelCode.Update();
        }

        public void btnEditarAgenteAceptar_OnClick(object sender, System.EventArgs e)
        {
            // cmbPatentes must have a selected item. Only the item's display text changes, not its
            // value.
            string agente = cmbPatentes.SelectedItem.Text;
            // The text is split on every "-" and only the part before the first one is kept, e.g.
            // "A - B" with CURP "C" gives "A " + " - C" = "A  - C".
            string[] elementos = agente.Split(new char[] {'-'});
            cmbPatentes.SelectedItem.Text = elementos[0] + " - " + txtEditarAgenteCURP.Text;
            // The hidden fields receive the accepted values before the dialog is cleared, since
            // limpiarDlgEditAgente empties the text boxes they are read from.
            hdfAgenteNombre.Value = txtEditarAgenteNombre.Text;
            hdfAgenteRFC.Value = txtEditarAgenteRFC.Text;
            hdfAgenteCurp.Value = txtEditarAgenteCURP.Text;

            dlgEditarAgente.VisibleOnLoad = false;
            limpiarDlgEditAgente();
            UpdatePanelCode.Update();
        }

        public void btnEditarAgenteCancelar_OnClick(object sender, System.EventArgs e)
        {
            // Closes the agent dialog without copying anything, so the hidden fields keep their
            // previous values.
            dlgEditarAgente.VisibleOnLoad = false;
            limpiarDlgEditAgente();
        }

        #endregion
    }
}
