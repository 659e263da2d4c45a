/*
 * Code-behind for an ASP.NET Web Forms page that creates, updates and searches unit conversion
 * records. Each record links a part, a customs-broker entity, a source and a target unit, a
 * decimal factor and active and default flags. Page_Load restores li on every request and fills
 * the two unit dropdowns on the first load. The button handlers then read the form controls, call
 * ConversionesUnidadesMedidaBLL and rebind grdConversiones. The hidden field hdnIdConversion is
 * the shared state that decides insert versus update: search and clear reset it to -1, while a
 * save or a grid selection sets it to a real id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Web.Services;
using System.Data.SqlClient;
using Brimelor.Shared;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_ConversionesAgenteAduanal : SupplyTrackPage
    {
        /// <summary>
        /// Login context passed to every BLL constructor. It is not kept between requests, so
        /// Page_Load must set it again before any event handler runs.
        /// </summary>
        private SupplyTrack.Objects.LoginInfo li;

        /// <summary>
        /// Url de WS para buscador de Agente Aduanal
        /// </summary>
        public string URLSearchCustomBroker
        {
            // Points the client-side broker search at this page's own static SearchCustomBroker
            // web method.
            get { return "Pag_ConversionesAgenteAduanal.aspx/SearchCustomBroker"; }
        }

        public string URLSearchPartNumber
        {
            get 
            {
                // A new WebService helper is built on each read, and the URL comes from it rather
                // than from this page.
                SupplyTrack.Tools.WebService ws = new SupplyTrack.Tools.WebService();
                string test = ws.URLWS(SupplyTrack.Tools.WService.PartModel);
                return test;
            }
        }

        #region Eventos

        protected void Page_Load(object sender, EventArgs e)
        {
            // Control events run after Page_Load in the page lifecycle, so every handler below can
            // rely on li being set here.
            li = SupplyTrackPage.getLoginInfo();
            // The dropdowns are filled only on the first request; on postbacks their items come
            // back from view state, which keeps the user's selection.
            if (!IsPostBack)
            {
                FillSourceUnit();
                FillTargetUnit();
                grdConversiones.Visible = false;
            }

            // Clears any earlier error on each request, so a message shows only for the action
            // just handled.
            lblErrorConversiones.Text = "";
            lblErrorConversiones.ForeColor = System.Drawing.Color.Red;
        }

        /// <summary>
        /// Evento para aplicar los cambios en una conversion unidad de medida
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            int idConversion;
            ConversionesUnidadesMedida objConversion = new ConversionesUnidadesMedida();
            ConversionesUnidadesMedidaBLL blConversion = new ConversionesUnidadesMedidaBLL(li);

            // int.Parse throws on empty or non-numeric text. After btnClear the hidden ids hold
            // "-1", which parses and is passed on as -1. decimal.Parse for the factor uses the
            // current culture's decimal separator.
            objConversion.IdParte = int.Parse(hdnIdParte.Value);
            objConversion.IdCustomsBroker = int.Parse(hdnIdAgenteAduanal.Value);
            objConversion.IdUnidadOrigen = int.Parse(ddlOrigen.SelectedValue);
            objConversion.IdUnidadDestino = int.Parse(ddlDestino.SelectedValue);
            objConversion.Factor = decimal.Parse(txtFactor.Text);
            objConversion.Activo = chkActive.Checked;
            objConversion.IsDefault = chkDefault.Checked;

            // A positive id in hdnIdConversion means a record was saved or selected earlier, so
            // this path updates it. A missing, non-numeric, zero or -1 value takes the insert path
            // instead.
            if (int.TryParse(this.hdnIdConversion.Value, out idConversion) && idConversion > 0)
            {
                objConversion.IdConversion = idConversion;
                // The duplicate check runs before any write; if it reports another matching
                // conversion, nothing is saved and only the label changes.
                if (!blConversion.ExistsOtherConversion(objConversion))
                {
                    blConversion.UpdateCustomBrokerConversion(objConversion);

                    // The grid is rebound to just the saved object, so it shows one row, which
                    // becomes the selected index 0.
                    var list = new List<ConversionesUnidadesMedida>();
                    list.Add(objConversion);

                    grdConversiones.Visible = true;
                    grdConversiones.DataSource = list;
                    grdConversiones.DataBind();

                    hdnIdConversion.Value = objConversion.IdConversion.ToString();
                    grdConversiones.SelectedIndex = 0;
                }
                else 
                {
                    lblErrorConversiones.Text = "No se puede actualizar ya que existe otra conversión con los mismos valores";
                }
            }
            else
            {
                // On the insert path the object carries -1 as its id when it goes to the duplicate
                // check, so it has no stored id of its own yet.
                objConversion.IdConversion = -1;
                if (!blConversion.ExistsOtherConversion(objConversion))
                {
                    int IdNuevaConversion = blConversion.InsertCustomBrokerConversion(objConversion);

                    var list = new List<ConversionesUnidadesMedida>();
                    objConversion.IdConversion = IdNuevaConversion;
                    list.Add(objConversion);

                    grdConversiones.Visible = true;
                    grdConversiones.DataSource = list;
                    grdConversiones.DataBind();

                    // Storing the new id means pressing Aplicar again updates this record instead
                    // of inserting a second copy.
                    hdnIdConversion.Value = IdNuevaConversion.ToString();
                    grdConversiones.SelectedIndex = 0;
                }
                else 
                {
                    lblErrorConversiones.Text = "Ya existe otra conversión con los mismos valores";
                }
            }
        }

        /// <summary>
        /// Evento para buscar las conversiones existentes por los criterios seleccionados
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            // A new search drops the current selection and the hidden id, so the next Aplicar
            // inserts unless a grid row is selected first.
            grdConversiones.SelectedIndex = -1;
            hdnIdConversion.Value = "-1";

            ConversionesUnidadesMedidaBLL blConversion = new ConversionesUnidadesMedidaBLL(li);
            ConversionesUnidadesMedidaFinder objConversion = new ConversionesUnidadesMedidaFinder();

            // "-1" is the sentinel shared with the dropdown placeholder and btnClear, and it maps
            // to -1 as "no filter". Any other text is parsed, so an empty value would throw.
            objConversion.IdCustomsBroker = hdnIdAgenteAduanal.Value != "-1" ? int.Parse(hdnIdAgenteAduanal.Value) : -1;
            objConversion.IdPart = hdnIdParte.Value != "-1" ? int.Parse(hdnIdParte.Value) : -1;
            objConversion.IdSourceUnit = ddlOrigen.SelectedValue != "-1" ? int.Parse(ddlOrigen.SelectedValue) : -1;
            objConversion.IdTargetUnit = ddlDestino.SelectedValue != "-1" ? int.Parse(ddlDestino.SelectedValue) : -1;
            // The checkbox state goes straight into the filter, so an unchecked box searches with
            // Active = false rather than ignoring the flag.
            objConversion.Active = chkActive.Checked ? true : false;
            objConversion.IdCompania = li.IdCompany;

            var conversionesCustomBroker = blConversion.SelectCustomBrokerConversion(objConversion);

            // Results are capped: for example, 51 matches only set the "refine search" message and
            // leave the grid as it was, while 50 matches are bound and shown.
            if (conversionesCustomBroker.Count > 50)
            {
                lblErrorConversiones.Text = Resources.SupplyTrack.AfinarBusqueda;
            }
            else
            {
                grdConversiones.Visible = true;
                grdConversiones.DataSource = conversionesCustomBroker;
                grdConversiones.DataBind();
            }
        }

        /// <summary>
        /// Evento para limpiar los controles de la sección 'CONVERSIONES UNIDAD DE MEDIDA'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            txtParte.Text = "";
            hdnIdParte.Value = "-1";
            txtAgenteAduanal.Text = "";
            hdnIdAgenteAduanal.Value = "-1";
            // Selecting "-1" works because both dropdowns have a "(---)" item with that value,
            // inserted by FillSourceUnit and FillTargetUnit.
            ddlOrigen.SelectedValue = "-1";
            ddlDestino.SelectedValue = "-1";
            txtFactor.Text = "";
            chkActive.Checked = true;
            chkDefault.Checked = false;
            this.hdnIdConversion.Value = "-1";

            IList<ConversionesUnidadesMedida> list = new List<ConversionesUnidadesMedida>();
            grdConversiones.SelectedIndex = -1;
            grdConversiones.DataSource = list;
            grdConversiones.DataBind();
            grdConversiones.Visible = false;

            // Asks the form's UpdatePanel to re-render, so the cleared controls reach the browser
            // during a partial postback.
            udpForm.Update();
        }

        /// <summary>
        /// Evento para llenar los datos de cada fila del grid de conversiones
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdConversiones_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header, footer and pager rows are skipped; only data rows carry the id label.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Label lblGrdIdConversion = (Label)e.Row.FindControl("lblGrdIdConversion");
                int idConversionLinea;
                // A row whose id label is missing or not an integer is left as bound.
                if (lblGrdIdConversion != null && int.TryParse(lblGrdIdConversion.Text, out idConversionLinea))
                {
                    // Each row reloads its conversion by id, then makes four name lookups (part,
                    // broker, source unit, target unit). A 50-row result therefore makes 250 BLL
                    // calls.
                    ConversionesUnidadesMedida conversion = new ConversionesUnidadesMedidaBLL(li).SelectObjectCustomBrokerConversion(idConversionLinea);
                    ParteBLL blParte = new ParteBLL(li);
                    CatalogoBLL blCatalogo = new CatalogoBLL(li);
                    EntidadBLL blEntidad = new EntidadBLL(li);

                    Label lblGrdParte = (Label)e.Row.FindControl("lblGrdParte");
                    Label lblGrdAgenteAduanal = (Label)e.Row.FindControl("lblGrdAgenteAduanal");

                    Label lblGrdSourceUnit = (Label)e.Row.FindControl("lblGrdSourceUnit");
                    Label lblGrdTargetUnit = (Label)e.Row.FindControl("lblGrdTargetUnit");

                    CheckBox chkGrdActive = (CheckBox)e.Row.FindControl("chkGrdActive");

                    // GetValueOrDefault turns a null id into 0, which is the id then passed to the
                    // lookup.
                    lblGrdParte.Text = blParte.Select(conversion.IdParte.GetValueOrDefault()).NumeroCompania;

                    lblGrdAgenteAduanal.Text = blEntidad.Select(conversion.IdCustomsBroker.GetValueOrDefault()).NombreCorto;

                    lblGrdSourceUnit.Text = blCatalogo.Select(conversion.IdUnidadOrigen.GetValueOrDefault()).Nombre;
                    lblGrdTargetUnit.Text = blCatalogo.Select(conversion.IdUnidadDestino.GetValueOrDefault()).Nombre;

                    chkGrdActive.Checked = conversion.Activo.GetValueOrDefault();
                }
            }
        }

        /// <summary>
        /// Evento para mostrar los datos de una conversion seleccionada
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdConversiones_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the id from the selected row's label, the same control RowDataBound uses, and
            // reloads the record instead of trusting the row's displayed text.
            Label lblGrdIdConversion = (Label)grdConversiones.SelectedRow.FindControl("lblGrdIdConversion");
            int idConversionSelecionada;

            if (int.TryParse(lblGrdIdConversion.Text, out idConversionSelecionada))
            {
                ConversionesUnidadesMedida conversion = new ConversionesUnidadesMedidaBLL(li).SelectObjectCustomBrokerConversion(idConversionSelecionada);
                CatalogoBLL blCatalogo = new CatalogoBLL(li);
                Entidad agenteAduanal = new EntidadBLL(li).Select(conversion.IdCustomsBroker.GetValueOrDefault());
                ParteModelo parte = new ParteBLL(li).Select(conversion.IdParte.GetValueOrDefault());

                // Builds "number / description / kind". With culture "es-MX" and TipoP true, part
                // "A100" shows as "A100 / DescParte / PARTE"; any other culture uses
                // DescParteIngles and "PART", or "MODEL" when TipoP is false.
                txtParte.Text = parte.NumeroCompania + " / " + (li.Culture.Equals("es-MX") ? parte.DescParte : parte.DescParteIngles)
                    + " / " + (parte.TipoP ? (li.Culture.Equals("es-MX") ? "PARTE" : "PART") : (li.Culture.Equals("es-MX") ? "MODELO" : "MODEL"));
                hdnIdParte.Value = conversion.IdParte.GetValueOrDefault().ToString();

                txtAgenteAduanal.Text = agenteAduanal.NumeroEntidad + " / " + agenteAduanal.RazonSocial;
                hdnIdAgenteAduanal.Value = conversion.IdCustomsBroker.GetValueOrDefault().ToString();

                // Setting SelectedValue requires the unit id to exist among the dropdown items
                // bound on the first load.
                ddlOrigen.SelectedValue = conversion.IdUnidadOrigen.GetValueOrDefault().ToString();
                ddlDestino.SelectedValue = conversion.IdUnidadDestino.GetValueOrDefault().ToString();
                txtFactor.Text = conversion.Factor.ToString();
                chkActive.Checked = conversion.Activo.GetValueOrDefault();
                chkDefault.Checked = conversion.IsDefault;

                // Setting the real id here makes the next Aplicar take the update path for this
                // record.
                hdnIdConversion.Value = conversion.IdConversion.GetValueOrDefault().ToString();
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Metodo que sirve para cargar el combo de unidad de origen
        /// </summary>
        private void FillSourceUnit()
        {
            // The source units come from the catalog query, using the culture stored in session,
            // and are sorted by Nombre in ascending order before binding.
            DataView dvUnidadMedidaOrigen = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 15, true, Session["culture"].ToString()).Tables[0].DefaultView;
            dvUnidadMedidaOrigen.Sort = "Nombre asc ";
            this.ddlOrigen.DataSource = dvUnidadMedidaOrigen;
            this.ddlOrigen.DataTextField = "Nombre";
            this.ddlOrigen.DataValueField = "IdCatalogo";
            this.ddlOrigen.DataBind();
            // The placeholder is inserted after DataBind so binding does not wipe it. Its "-1"
            // value is what btnBuscar reads as "no filter".
            this.ddlOrigen.Items.Insert(0, new ListItem("(---)", "-1"));
        }

        /// <summary>
        /// Metodo que sirve para cargar el combo de unidad destino
        /// </summary>
        private void FillTargetUnit()
        {
            // The target units come from a separate query that uses the login info's culture and
            // is not sorted here.
            DataTable dtUnidadMedidaDestino = clsPrepedimento.ConsultarUnidadesMedida(ApplicationSettings.ConnectionString, 193, "A", Pag_ConversionesAgenteAduanal.getLoginInfo().Culture);
            this.ddlDestino.DataSource = dtUnidadMedidaDestino;
            this.ddlDestino.DataTextField = "Nombre";
            this.ddlDestino.DataValueField = "IdCatalogo";
            this.ddlDestino.DataBind();
            this.ddlDestino.Items.Insert(0, new ListItem("(---)", "-1"));
        }

        /// <summary>
        /// Web metodo para buscador de Agente Aduanal
        /// </summary>
        /// <param name="value">Valor a buscar</param>
        /// <returns>Agentes aduanales</returns>
        [WebMethod(EnableSession = true)]
        public static IList<SupplyTrack.Objects.Entidad> SearchCustomBroker(string value)
        {
            // Being static, the web method has no page instance and cannot use li, so it fetches
            // the login info itself; EnableSession gives it session access.
            EntidadBLL blEntidad = new EntidadBLL(getLoginInfo());
            IList<SupplyTrack.Objects.Entidad> list = new List<SupplyTrack.Objects.Entidad>();

            // The empty list created above is replaced by the lookup result, which matches brokers
            // on RazonSocial using the typed text.
            list = blEntidad.SelectCustomBrokerWS(new SupplyTrack.Objects.Entidad() { RazonSocial = value });

            return list;
        }

        #endregion
    }
}
