#region System References

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.XPath;
using System.Xml.Xsl;

#endregion

#region Custom references

using MELTEMEX.SupplyTrack.Clases;
using System.Data;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Sections;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using Newtonsoft.Json.Linq;
using WebService = SupplyTrack.Tools.WebService;

#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_Adenda : SupplyTrackPage
    {
        #region Properties

        /// <summary>
        /// URL que invoca el método Web Service para llenar texbox Ciudad Proveedor
        /// </summary>
        public string URLWSSupplierForPurchase
        {
            // Returns a fixed relative path to the static page method FillSupplierForPurchase in
            // the Web methods region; the segment after the slash must match that method's name
            // exactly, or client calls to this URL will not find it.
            get
            {
                return "Pag_Adenda.aspx/FillSupplierForPurchase";
            }
        }

        /// <summary>
        /// URL que invoca el método Web Service para llenar texbox Ciudad Cliente o Cliente para Compra
        /// </summary>
        public string URLWSSupplierForSaleOrCustomerForPurchase
        {
            // Fixed relative path to the page method FillSupplierForSaleOrCustomerForPurchase;
            // like the property above, it depends on the method name staying in step with the
            // string.
            get
            {
                return "Pag_Adenda.aspx/FillSupplierForSaleOrCustomerForPurchase";
            }
        }

        /// <summary>
        /// URL que invoca el método Web Service para llenar texbox Deliver To
        /// </summary>
        public string URLWSCustomersDeliverTo
        {
            // Unlike the two page-method paths above, this URL is not fixed here; a new WebService
            // helper is created on every read and resolves it from the
            // WService.CustomerSupplierDeliverTo key.
            get
            {
                WebService ws = new WebService();
                string url = ws.URLWS(WService.CustomerSupplierDeliverTo);
                return url;
            }
        }

        /// <summary>
        /// Resolved on every read through a fresh WebService helper from the
        /// WService.InvoiceForAdenda key; nothing is cached, so each access repeats the lookup.
        /// </summary>
        public string URLSearchInvoice
        {
            get
            {
                WebService ws = new WebService();
                string url = ws.URLWS(WService.InvoiceForAdenda);
                return url;
            }
        }

        /// <summary>
        /// Same pattern as URLSearchInvoice, but keyed on WService.InvoiceRelationForAdenda.
        /// </summary>
        public string URLSearchInvoiceRelation
        {
            get
            {
                WebService ws = new WebService();
                string url = ws.URLWS(WService.InvoiceRelationForAdenda);
                return url;
            }
        }

        /// <summary>
        /// Número de la relación de facturas.
        /// </summary>
        private string IdRelacion
        {
            // Never returns null: an empty or missing hidden value becomes "", so callers only
            // need string.IsNullOrEmpty to tell whether a relation is active. The value is passed
            // on as text and is never parsed as a number.
            get
            {
                string idRelacion = "";
                if (!string.IsNullOrEmpty(hdnIdRelacion.Value))
                {
                    idRelacion = hdnIdRelacion.Value.ToString();
                }
                else
                {
                    idRelacion = "";
                }
                return idRelacion;
            }
        }

        /// <summary>
        /// IdFactura de la factura seleccionada actualmente.
        /// </summary>
        private int IdFactura
        {
            // Yields -1 when hdnIdFactura is empty or not an integer, for example "" or "abc" both
            // give -1. Callers test IdFactura > 0 to mean "an invoice is selected", so a stored
            // "0" also counts as no selection. ShowInvoiceSearch writes "-1" here to clear the
            // selection.
            get
            {
                int idFactura = -1;
                int tempIdFactura = -1;

                if (int.TryParse(hdnIdFactura.Value, out tempIdFactura))
                {
                    idFactura = tempIdFactura;
                }

                return idFactura;
            }
        }

        /// <summary>
        /// IdAdenda actualmente seleccionada.
        /// </summary>
        private int IdAdenda
        {
            // Yields -1 until hdnIdAdenda holds a parsable id. The value decides which branch runs
            // in AplicarAdenda (insert or update) and whether the Fill methods read from the saved
            // addendum or from the raw invoice. Any code that switches invoices must keep this
            // field consistent with hdnIdFactura.
            get
            {
                int idAdenda = -1;
                int tempIdAdenda = -1;

                if (int.TryParse(hdnIdAdenda.Value, out tempIdAdenda))
                {
                    idAdenda = tempIdAdenda;
                }

                return idAdenda;
            }
        }

        #endregion

        /// <summary>
        /// Session login data, reassigned at the start of every Page_Load because a new page
        /// instance serves each request. Every BLL object created in this class receives it, so no
        /// handler may run before Page_Load sets it.
        /// </summary>
        SupplyTrack.Objects.LoginInfo li;

        #region Page events

        /// <summary>
        /// Runs before any control event handler on the same request, which is why li can be used
        /// by all handlers below.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Must come first: the fill methods and every postback handler build their BLL objects
            // from li.
            li = getLoginInfo();

            // Initial request only. The combos are filled, the detail sections are hidden until an
            // invoice or relation is loaded, and then permissions are checked.
            if (!IsPostBack)
            {
                // The broker and FIEL combos both carry a "-1" placeholder, and ShowInvoiceSearch
                // keeps the search panels hidden until neither combo is on that placeholder.
                FillAgenteAduanal();
                FillFIEL();
                udpSearchInvoice.Update();
                HideForm();
                // Kept last in this block: when the page-access role is missing, the redirect ends
                // the request, so nothing after this call runs on that path.
                ValidatePermissions();
            }

            // Clears the service message on every request, so an error shown by EnviarAdenda or
            // ConsultarEstatusAdenda only lasts for the postback that produced it; those methods
            // set the text again later in the same request.
            lblErrorWS.Text = "";
            udpAdendaHeader.Update();
        }

        /// <summary>
        /// Saves the form first, so the addendum exists in the database and hdnIdAdenda is set
        /// before EnviarAdenda reads it by IdAdenda. Reversing the two calls would submit stale
        /// data, or submit with no id on a first save.
        /// </summary>
        protected void btnAplicarEnviar_Click(object sender, EventArgs e)
        {
            AplicarAdenda();
            EnviarAdenda();
        }

        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            AplicarAdenda();
        }

        /// <summary>
        /// Only acts while the stored status is Solicitado; see ConsultarEstatusAdenda.
        /// </summary>
        protected void lnkEstatusAdenda_Click(object sender, EventArgs e)
        {
            ConsultarEstatusAdenda();
        }

        /// <summary>
        /// hdnIdFactura is filled outside these handlers, before this postback. Ids of zero or
        /// less, including the -1 parse fallback, are ignored, so nothing happens without a chosen
        /// invoice.
        /// </summary>
        protected void btnBuscarFactura_Click(object sender, EventArgs e)
        {
            if (IdFactura > 0)
            {
                ValidateSelectedInvoice();
            }
        }

        /// <summary>
        /// Loads and validates the invoices of the relation number held in hdnIdRelacion; an empty
        /// value does nothing.
        /// </summary>
        protected void btnBuscarRelacion_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(IdRelacion))
            {
                ShowInvoiceRelationConfiguration();
            }
        }

        /// <summary>
        /// In relation mode, changing the invoice opens a confirmation dialog rather than switching
        /// at once, so the edits made to the current invoice can be saved or discarded. The three
        /// dialog buttons below handle the answer; hdnIdFactura still points to the old invoice
        /// until one of them runs.
        /// </summary>
        protected void ddlNumeroFactura_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(IdRelacion))
            {
                dlgChangeInvoice.VisibleOnLoad = true;
                udpChangeInvoice.Update();
            }
        }

        /// <summary>
        /// Accept: saves the form while hdnIdFactura still names the previously shown invoice, and
        /// only then switches to the dropdown's value and reloads every section. Swapping these two
        /// steps would write the old invoice's form onto the newly selected invoice.
        /// </summary>
        protected void btnAceptarDlg_Click(object sender, EventArgs e)
        {
            AplicarAdenda();

            hdnIdFactura.Value = ddlNumeroFactura.SelectedValue;
            FillInvoiceHeader();
            FillEmisor();
            FillDestinatario();
            FillMercancia();

            dlgChangeInvoice.VisibleOnLoad = false;
            udpChangeInvoice.Update();
        }

        /// <summary>
        /// Reject: switches invoices without calling AplicarAdenda, so any unsaved edits to the
        /// previous invoice are dropped when the sections reload.
        /// </summary>
        protected void btnRechazarDlg_Click(object sender, EventArgs e)
        {
            hdnIdFactura.Value = ddlNumeroFactura.SelectedValue;
            FillInvoiceHeader();
            FillEmisor();
            FillDestinatario();
            FillMercancia();

            dlgChangeInvoice.VisibleOnLoad = false;
            udpChangeInvoice.Update();
        }

        /// <summary>
        /// Cancel: puts the dropdown back on the invoice still held in hdnIdFactura, so the visible
        /// selection and the hidden id agree again.
        /// </summary>
        protected void btnCancelarDlg_Click(object sender, EventArgs e)
        {
            ddlNumeroFactura.SelectedValue = IdFactura.ToString();
            dlgChangeInvoice.VisibleOnLoad = false;

            udpAdendaHeader.Update();
            udpChangeInvoice.Update();
        }

        /// <summary>
        /// Fired by the add button in the relation grid's footer row; the invoice number is read
        /// from that footer.
        /// </summary>
        protected void btnGrdAddInvoice_Click(object sender, EventArgs e)
        {
            AddInvoiceToRelation();
        }

        /// <summary>
        /// Creates or syncs the addendum for the relation and loads its first invoice; it depends
        /// on hdnListaFacturasRelacion having been filled by ShowInvoiceRelationConfiguration or by
        /// AddInvoiceToRelation.
        /// </summary>
        protected void btnContinuarRelacion_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(IdRelacion))
            {
                LoadInvoiceRelation();
            }
        }

        /// <summary>
        /// The grid is always bound to this same JSON list in the same order, so e.RowIndex is also
        /// the list position. Removing entry 2 of [A,B,C] leaves [A,B], which is written back to
        /// the hidden field and rebound. The stored addendum is not touched here;
        /// ActualizarFacturasRelacion applies the difference when the relation is loaded.
        /// </summary>
        protected void grdConfigurarRelacion_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            IList<Factura> lstFactura = DeserializeInvoiceList(hdnListaFacturasRelacion.Value);
            lstFactura.RemoveAt(e.RowIndex);
            hdnListaFacturasRelacion.Value = JsonConvert.SerializeObject(lstFactura);

            grdConfigurarRelacion.DataSource = lstFactura;
            grdConfigurarRelacion.DataBind();
            lblErrorInvoiceRelation.Text = "";
            udpSearchInvoice.Update();
        }

        /// <summary>
        /// Changing the mode, the broker or the FIEL all go through ShowInvoiceSearch, which also
        /// wipes the current search state.
        /// </summary>
        protected void rbIndividual_CheckedChanged(object sender, EventArgs e)
        {
            ShowInvoiceSearch();
        }

        protected void ddlAgenteAduanal_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowInvoiceSearch();
        }

        protected void ddlFIEL_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowInvoiceSearch();
        }

        /// <summary>
        /// Edit mode is entered by setting EditIndex and rebinding from the JSON copy, so the edit
        /// template exists for that row. Only after that can its unit-of-measure dropdown be found
        /// and filled.
        /// </summary>
        protected void grdMercancia_RowEditing(object sender, GridViewEditEventArgs e)
        {
            grdMercancia.EditIndex = e.NewEditIndex;

            grdMercancia.DataSource = DeserializeInvoiceDetailList(hdnLstDetalleFactura.Value);
            grdMercancia.DataBind();

            // Both controls exist only in the row being edited, which is why they are looked up
            // after DataBind and not before it.
            DropDownList ddlUM = (DropDownList)grdMercancia.Rows[e.NewEditIndex].FindControl("ddlGrdUnidadMedida");
            Label lblIdDetalleFactura = (Label)grdMercancia.Rows[e.NewEditIndex].FindControl("lblGrdIdDetalleFactura");

            //Unidad de Medida
            CatalogoBLL catalogoBLL = new CatalogoBLL(li);
            // Unit catalog for the user's culture, sorted by name; it is rebuilt every time a row
            // enters edit mode.
            DataView dvCatalogos = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, (int)Constantes.CatalogName.UnidadMedida, true, li.Culture).Tables[0].DefaultView;
            dvCatalogos.Sort = "Nombre asc ";
            ddlUM.DataSource = dvCatalogos;
            ddlUM.DataTextField = "Nombre";
            ddlUM.DataValueField = "IdCatalogo";
            ddlUM.DataBind();

            // The placeholder is inserted after DataBind, because binding replaces the item list;
            // "-1" is also what UpdateGrdMercancia stores as IdUnidadMedida when no unit is
            // picked.
            ddlUM.Items.Insert(0, new ListItem("(---)", "-1"));

            // Deserialized a second time to look up the stored unit of the row being edited.
            IList<AdendaInvoiceDetail> lstAdendaInvoiceDetail = DeserializeInvoiceDetailList(hdnLstDetalleFactura.Value);

            // Lines with no source invoice detail id (zero or less) keep the placeholder selected;
            // otherwise the unit is taken from the line whose IdDetalleFactura matches, and if
            // several lines match, the last one wins.
            if (int.Parse(lblIdDetalleFactura.Text) > 0)
            {
                foreach (AdendaInvoiceDetail adendaID in lstAdendaInvoiceDetail)
                {
                    if (adendaID.IdDetalleFactura == int.Parse(lblIdDetalleFactura.Text))
                    {
                        ddlUM.SelectedValue = adendaID.IdUnidadMedida.ToString();
                    }
                }
            }

            // Pushes the edit row to the client within the goods panel's partial update.
            udpMercancia.Update();
        }

        /// <summary>
        /// Rebinding from the JSON copy discards anything typed into the edit row, because the
        /// values only reach the list in UpdateGrdMercancia.
        /// </summary>
        protected void grdMercancia_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            grdMercancia.EditIndex = -1;

            grdMercancia.DataSource = DeserializeInvoiceDetailList(hdnLstDetalleFactura.Value);
            grdMercancia.DataBind();
        }

        /// <summary>
        /// All parsing, persistence and rebinding happen in UpdateGrdMercancia, which receives the
        /// index of the edited row.
        /// </summary>
        protected void grdMercancia_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            UpdateGrdMercancia(e.RowIndex);
        }

        /// <summary>
        /// A plain redirect to the same page starts a new non-postback request, which resets every
        /// hidden field and hides the form again.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_Adenda.aspx");
        }

        /// <summary>
        /// Cascade for the issuer address. A positive country id reloads that country's states. The
        /// city list is reset in both cases, because its items belong to the previously selected
        /// state. The placeholder "-1" empties both lower lists back to the placeholder alone.
        /// </summary>
        protected void ddlPaisEmisor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is always an integer string here, because every item, placeholder
            // included, has a numeric value.
            int idPais = int.Parse(ddlPaisEmisor.SelectedValue);

            if (idPais > 0)
            {
                FillEmisorEstado(idPais);

                ddlMunicipioEmisor.Items.Clear();
                ddlMunicipioEmisor.Items.Add(new ListItem("(---)", "-1"));
            }
            else
            {
                ddlEstadoEmisor.Items.Clear();
                ddlEstadoEmisor.Items.Add(new ListItem("(---)", "-1"));

                ddlMunicipioEmisor.Items.Clear();
                ddlMunicipioEmisor.Items.Add(new ListItem("(---)", "-1"));
            }

            udpEmisor.Update();
        }

        /// <summary>
        /// A positive state id reloads its cities (FillEmisorMunicipio refreshes the panel itself);
        /// the placeholder clears the city list instead.
        /// </summary>
        protected void ddlEstadoEmisor_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idEstado = int.Parse(ddlEstadoEmisor.SelectedValue);

            if (idEstado > 0)
            {
                FillEmisorMunicipio(idEstado);
            }
            else
            {
                ddlMunicipioEmisor.Items.Clear();
                ddlMunicipioEmisor.Items.Add(new ListItem("(---)", "-1"));
            }
        }

        /// <summary>
        /// Same cascade as the issuer country handler, applied to the recipient address controls.
        /// </summary>
        protected void ddlPaisDestinatario_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idPais = int.Parse(ddlPaisDestinatario.SelectedValue);

            if (idPais > 0)
            {
                FillDestinatarioEstado(idPais);

                ddlMunicipioDestinatario.Items.Clear();
                ddlMunicipioDestinatario.Items.Add(new ListItem("(---)", "-1"));
            }
            else
            {
                ddlEstadoDestinatario.Items.Clear();
                ddlEstadoDestinatario.Items.Add(new ListItem("(---)", "-1"));

                ddlMunicipioDestinatario.Items.Clear();
                ddlMunicipioDestinatario.Items.Add(new ListItem("(---)", "-1"));
            }

            udpDestinatario.Update();
        }

        /// <summary>
        /// Recipient state to city cascade; the panel is refreshed on both branches.
        /// </summary>
        protected void ddlEstadoDestinatario_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idEstado = int.Parse(ddlEstadoDestinatario.SelectedValue);

            if (idEstado > 0)
            {
                FillDestinatarioMunicipio(idEstado);
            }
            else
            {
                ddlMunicipioDestinatario.Items.Clear();
                ddlMunicipioDestinatario.Items.Add(new ListItem("(---)", "-1"));
            }

            udpDestinatario.Update();
        }

        /// <summary>
        /// Runs after hdnIdUbicacionEmisor has been set to a chosen location id, and copies that
        /// location's entity data into the issuer fields. int.Parse throws when the hidden value is
        /// empty or not numeric. Only the first entity returned is used; an empty result leaves
        /// every field as it was.
        /// </summary>
        protected void btnIdUbicacionEmisor_Click(object sender, EventArgs e)
        {
            int idUbicacion = int.Parse(hdnIdUbicacionEmisor.Value);

            EntidadBLL entidadBLL = new EntidadBLL(getLoginInfo());
            EntidadFinder finder = new EntidadFinder() { IdEntidad = idUbicacion };
            IList<Entidad> lstEntidad = entidadBLL.SelectByIdUbicacion(finder);

            if (lstEntidad.Count > 0)
            {
                Entidad entidad = lstEntidad[0];

                txtNombreEmisor.Text = entidad.RazonSocial;
                txtCalleEmisor.Text = entidad.Street;
                txtIdentificacionEmisor.Text = entidad.RFC;
                txtNumExtEmisor.Text = entidad.ExtNumber;

                // Setting SelectedValue to a value that is not among the items throws
                // ArgumentOutOfRangeException, so each catch falls back to the "-1" placeholder
                // rather than failing the postback.
                try
                {
                    ddlPaisEmisor.SelectedValue = entidad.IdPais.ToString();
                }
                catch
                {
                    ddlPaisEmisor.SelectedValue = "-1";
                }

                txtNumIntEmisor.Text = entidad.IntNumber;
                // Each lower list is rebound for its parent id before its own value is set, so the
                // state and city lookups find their items. The parent id comes from the entity
                // even when the country selection fell back to the placeholder.
                FillEmisorEstado(entidad.IdPais);

                try
                {
                    ddlEstadoEmisor.SelectedValue = entidad.IdEstado.ToString();
                }
                catch
                {
                    ddlEstadoEmisor.SelectedValue = "-1";
                }

                txtColoniaEmisor.Text = entidad.Neighborhood;
                // Uses entidad.IdEstado directly, so the city list follows the entity's state
                // whether or not that state was found in the dropdown.
                FillEmisorMunicipio(entidad.IdEstado);

                try
                {
                    ddlMunicipioEmisor.SelectedValue = entidad.IdCiudad.ToString();
                }
                catch
                {
                    ddlMunicipioEmisor.SelectedValue = "-1";
                }

                txtCodigoPostalEmisor.Text = entidad.CP;
            }

            udpEmisor.Update();
        }

        /// <summary>
        /// Mirror of btnIdUbicacionEmisor_Click for the recipient block, reading the location id
        /// from hdnIdUbicacionDestinatario.
        /// </summary>
        protected void btnIdUbicacionDestinatario_Click(object sender, EventArgs e)
        {
            int idUbicacion = int.Parse(hdnIdUbicacionDestinatario.Value);
            
            EntidadBLL entidadBLL = new EntidadBLL(getLoginInfo());
            EntidadFinder finder = new EntidadFinder() { IdEntidad = idUbicacion };
            IList<Entidad> lstEntidad = entidadBLL.SelectByIdUbicacion(finder);

            if (lstEntidad.Count > 0)
            {
                Entidad entidad = lstEntidad[0];

                txtNombreDestinatario.Text = entidad.RazonSocial;
                txtCalleDestinatario.Text = entidad.Street;
                txtIdentificacionDestinatario.Text = entidad.RFC;
                txtNumExtDestinatario.Text = entidad.ExtNumber;

                try
                {
                    ddlPaisDestinatario.SelectedValue = entidad.IdPais.ToString();
                }
                catch
                {
                    ddlPaisDestinatario.SelectedValue = "-1";
                }

                txtNumIntDestinatario.Text = entidad.IntNumber;
                FillDestinatarioEstado(entidad.IdPais);

                try
                {
                    ddlEstadoDestinatario.SelectedValue = entidad.IdEstado.ToString();
                }
                catch
                {
                    ddlEstadoDestinatario.SelectedValue = "-1";
                }

                txtColoniaDestinatario.Text = entidad.Neighborhood;
                FillDestinatarioMunicipio(entidad.IdEstado);

                try
                {
                    ddlMunicipioDestinatario.SelectedValue = entidad.IdCiudad.ToString();
                }
                catch
                {
                    ddlMunicipioDestinatario.SelectedValue = "-1";
                }

                txtCodigoPostalDestinatario.Text = entidad.CP;
            }

            udpDestinatario.Update();
        }

        /// <summary>
        /// Toggles manual editing of both location blocks. hdnIsEditing must hold text that
        /// bool.Parse accepts ("true"/"false"), so its initial value in the markup matters. While
        /// it is "true", AplicarAdenda also pushes the location data to every invoice of the
        /// addendum.
        /// </summary>
        protected void lnkEditarUbicaciones_Click(object sender, EventArgs e)
        {
            // Turning editing on only enables the controls and changes the link caption; no data
            // is reloaded at this point.
            if (!bool.Parse(hdnIsEditing.Value))
            {
                lnkEditarUbicaciones.Text = Resources.SupplyTrack.DontEditEntitiesAdenda;

                txtUbicacionEmisor.Enabled = true;
                txtNombreEmisor.Enabled = true;
                txtCalleEmisor.Enabled = true;
                txtIdentificacionEmisor.Enabled = true;
                txtNumExtEmisor.Enabled = true;
                ddlPaisEmisor.Enabled = true;
                txtNumIntEmisor.Enabled = true;
                ddlEstadoEmisor.Enabled = true;
                txtColoniaEmisor.Enabled = true;
                ddlMunicipioEmisor.Enabled = true;
                txtCodigoPostalEmisor.Enabled = true;

                txtUbicacionDestinatario.Enabled = true;
                txtNombreDestinatario.Enabled = true;
                txtCalleDestinatario.Enabled = true;
                txtIdentificacionDestinatario.Enabled = true;
                txtNumExtDestinatario.Enabled = true;
                ddlPaisDestinatario.Enabled = true;
                txtNumIntDestinatario.Enabled = true;
                ddlEstadoDestinatario.Enabled = true;
                txtColoniaDestinatario.Enabled = true;
                ddlMunicipioDestinatario.Enabled = true;
                txtCodigoPostalDestinatario.Enabled = true;

                // Read by AplicarAdenda on later postbacks to decide whether
                // UpdateAllAdendaInvoice runs.
                hdnIsEditing.Value = "true";

                udpEmisor.Update();
                udpDestinatario.Update();
                udpAdendaHeader.Update();
            }
            else
            {
                // Turning editing off locks the fields again and reloads both blocks from the
                // stored addendum (or from the invoice), throwing away any unsaved location edits.
                lnkEditarUbicaciones.Text = Resources.SupplyTrack.EditEntitiesAdenda;

                txtUbicacionEmisor.Enabled = false;
                txtNombreEmisor.Enabled = false;
                txtCalleEmisor.Enabled = false;
                txtIdentificacionEmisor.Enabled = false;
                txtNumExtEmisor.Enabled = false;
                ddlPaisEmisor.Enabled = false;
                txtNumIntEmisor.Enabled = false;
                ddlEstadoEmisor.Enabled = false;
                txtColoniaEmisor.Enabled = false;
                ddlMunicipioEmisor.Enabled = false;
                txtCodigoPostalEmisor.Enabled = false;

                txtUbicacionDestinatario.Enabled = false;
                txtNombreDestinatario.Enabled = false;
                txtCalleDestinatario.Enabled = false;
                txtIdentificacionDestinatario.Enabled = false;
                txtNumExtDestinatario.Enabled = false;
                ddlPaisDestinatario.Enabled = false;
                txtNumIntDestinatario.Enabled = false;
                ddlEstadoDestinatario.Enabled = false;
                txtColoniaDestinatario.Enabled = false;
                ddlMunicipioDestinatario.Enabled = false;
                txtCodigoPostalDestinatario.Enabled = false;

                // These reloads rely on IdAdenda and IdFactura still naming the current invoice.
                FillEmisor();
                FillDestinatario();

                hdnIsEditing.Value = "false";

                udpEmisor.Update();
                udpDestinatario.Update();
                udpAdendaHeader.Update();
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Insertar una nueva relación nueva de facturas
        /// </summary>
        /// <returns>IdAdenda de la nueva relación</returns>
        private int InsertarRelacion()
        {
            // Precondition: the JSON list is non-empty. Its first invoice supplies the
            // addendum-level COVE and operation type, and every invoice gets its own
            // addendum-invoice row. Returns the id of the new addendum, which the caller stores in
            // hdnIdAdenda.
            IList<Factura> lstFactura = DeserializeInvoiceList(hdnListaFacturasRelacion.Value);
            // Indexing [0] throws on an empty list, so callers must reach this method only with at
            // least one invoice in the relation.
            Factura primeraFactura = lstFactura[0];

            //Conseguir valores a nivel Adenda
            FacturaBLL facturaBLL = new FacturaBLL(li);

            UserBLL userBLL = new UserBLL(li);
            UserFinder userFinder = new UserFinder();

            AdendaBLL adendaBLL = new AdendaBLL(li);
            Adenda adenda = new Adenda();

            // The email comes from the first user that matches the login; SelectByLogin must
            // return at least one user or lstUser[0] throws.
            userFinder.Login = li.Login;
            IList<User> lstUser = userBLL.SelectByLogin(userFinder);
            string idFacturas = "";
            bool first = true;

            // Builds a comma-separated id list without a leading comma; for invoices 12, 15 and 20
            // the result is "12,15,20", which GetObservacionesFromFacturas uses to combine their
            // remarks.
            foreach (Factura fac in lstFactura)
            {
                if (first)
                {
                    idFacturas += fac.IdFactura.ToString();
                    first = false;
                }
                else
                {
                    idFacturas += "," + fac.IdFactura.ToString();
                }
            }

            adenda.eMail = lstUser[0].Email;
            adenda.eDocument = primeraFactura.EDocument;
            // Purchase invoices (Compra) map to "TOCE.IMP" and all others to "TOCE.EXP";
            // FillInvoiceHeader uses the same rule for a single invoice that is not saved yet.
            adenda.OperationType = primeraFactura.Compra ? "TOCE.IMP" : "TOCE.EXP";
            // GetRFC reads the FIEL combo, so a FIEL must be selected before the relation is
            // loaded.
            adenda.RFCConsulta = GetRFC();
            adenda.NumeroRelacion = IdRelacion;
            adenda.Observaciones = facturaBLL.GetObservacionesFromFacturas(idFacturas);

            // The addendum header is inserted first, because each invoice row below needs its id.
            int idAdenda = adendaBLL.Insert(adenda);

            //Insertar la adenda de cada factura
            foreach (Factura fac in lstFactura)
            {
                AdendaInvoice adendaInvoice = new AdendaInvoice();

                // Each invoice is read again through FacturaBLL rather than taken from the JSON
                // snapshot, so the stored copy holds the database values, including the address
                // fields.
                Factura facturaSeleccionada = facturaBLL.Select(fac.IdFactura);

                adendaInvoice.IdAdenda = idAdenda;
                adendaInvoice.IdFactura = facturaSeleccionada.IdFactura;
                adendaInvoice.InvoiceNumber = facturaSeleccionada.NumeroFactura;
                adendaInvoice.IdCurrency = facturaSeleccionada.IdMoneda;
                adendaInvoice.Subdivision = facturaSeleccionada.Subdivided;
                adendaInvoice.FactorMoneda = facturaSeleccionada.FactorMoneda;

                // Purchase: the issuer is the supplier location and the recipient is the company
                // location with the invoice's Receptor fields. Sale: the issuer is the company
                // location and the recipient is chosen below. FillEmisor and FillDestinatario
                // apply the same rules when no addendum exists yet.
                if (facturaSeleccionada.Compra)
                {
                    adendaInvoice.EmisorIdUbicacion = facturaSeleccionada.IdUbicacionProveedor;

                    adendaInvoice.ReceptorIdUbicacion = facturaSeleccionada.IdUbicacionCompania;
                    adendaInvoice.ReceptorNombre = facturaSeleccionada.ReceptorRazonSocial;
                    adendaInvoice.ReceptorCalle = facturaSeleccionada.ReceptorStreet;
                    adendaInvoice.ReceptorIdentificacion = facturaSeleccionada.ReceptorTaxId;
                    adendaInvoice.ReceptorNumExt = facturaSeleccionada.ReceptorExtNumber;
                    adendaInvoice.ReceptorNumInt = facturaSeleccionada.ReceptorIntNumber;
                    adendaInvoice.ReceptorIdPais = facturaSeleccionada.ReceptorIdPais.GetValueOrDefault();
                    adendaInvoice.ReceptorIdEstado = facturaSeleccionada.ReceptorIdEstado.GetValueOrDefault();
                    adendaInvoice.ReceptorIdCiudad = facturaSeleccionada.ReceptorIdCiudad.GetValueOrDefault();
                    adendaInvoice.ReceptorColonia = facturaSeleccionada.ReceptorNeighborhood;
                    adendaInvoice.ReceptorCodigoPostal = facturaSeleccionada.ReceptorCodigoPostal;
                }
                else
                {
                    adendaInvoice.EmisorIdUbicacion = facturaSeleccionada.IdUbicacionCompania;

                    // A null or zero IdDeliverTo gives 0 through GetValueOrDefault, so the
                    // customer location is used; for example, IdDeliverTo = 57 makes location 57
                    // the recipient, and the DeliverTo address fields are copied as well.
                    adendaInvoice.ReceptorIdUbicacion = facturaSeleccionada.IdDeliverTo.GetValueOrDefault() > 0 ?
                                                            facturaSeleccionada.IdDeliverTo.GetValueOrDefault() : facturaSeleccionada.IdUbicacionCliente;

                    if (facturaSeleccionada.IdDeliverTo.GetValueOrDefault() > 0)
                    {
                        adendaInvoice.ReceptorNombre = facturaSeleccionada.DeliverToRazonSocial;
                        adendaInvoice.ReceptorCalle = facturaSeleccionada.DeliverToStreet;
                        adendaInvoice.ReceptorIdentificacion = facturaSeleccionada.DeliverToTaxId;
                        adendaInvoice.ReceptorNumExt = facturaSeleccionada.DeliverToExtNumber;
                        adendaInvoice.ReceptorNumInt = facturaSeleccionada.DeliverToIntNumber;
                        adendaInvoice.ReceptorIdPais = facturaSeleccionada.DeliverToIdPais.GetValueOrDefault();
                        adendaInvoice.ReceptorIdEstado = facturaSeleccionada.DeliverToIdEstado.GetValueOrDefault();
                        adendaInvoice.ReceptorIdCiudad = facturaSeleccionada.DeliverToIdCiudad.GetValueOrDefault();
                        adendaInvoice.ReceptorColonia = facturaSeleccionada.DeliverToNeighborhood;
                        adendaInvoice.ReceptorCodigoPostal = facturaSeleccionada.DeliverToCodigoPostal;
                    }
                    else
                    {
                        adendaInvoice.ReceptorNombre = facturaSeleccionada.ReceptorRazonSocial;
                        adendaInvoice.ReceptorCalle = facturaSeleccionada.ReceptorStreet;
                        adendaInvoice.ReceptorIdentificacion = facturaSeleccionada.ReceptorTaxId;
                        adendaInvoice.ReceptorNumExt = facturaSeleccionada.ReceptorExtNumber;
                        adendaInvoice.ReceptorNumInt = facturaSeleccionada.ReceptorIntNumber;
                        adendaInvoice.ReceptorIdPais = facturaSeleccionada.ReceptorIdPais.GetValueOrDefault();
                        adendaInvoice.ReceptorIdEstado = facturaSeleccionada.ReceptorIdEstado.GetValueOrDefault();
                        adendaInvoice.ReceptorIdCiudad = facturaSeleccionada.ReceptorIdCiudad.GetValueOrDefault();
                        adendaInvoice.ReceptorColonia = facturaSeleccionada.ReceptorNeighborhood;
                        adendaInvoice.ReceptorCodigoPostal = facturaSeleccionada.ReceptorCodigoPostal;
                    }
                }

                // The issuer's text and address always come from the invoice's Emisor fields,
                // whichever side issued the invoice.
                adendaInvoice.EmisorNombre = facturaSeleccionada.EmisorRazonSocial;
                adendaInvoice.EmisorCalle = facturaSeleccionada.EmisorStreet;
                adendaInvoice.EmisorIdentificacion = facturaSeleccionada.EmisorTaxId;
                adendaInvoice.EmisorNumExt = facturaSeleccionada.EmisorExtNumber;
                adendaInvoice.EmisorNumInt = facturaSeleccionada.EmisorIntNumber;
                adendaInvoice.EmisorIdPais = facturaSeleccionada.EmisorIdPais.GetValueOrDefault();
                adendaInvoice.EmisorIdEstado = facturaSeleccionada.EmisorIdEstado.GetValueOrDefault();
                adendaInvoice.EmisorIdCiudad = facturaSeleccionada.EmisorIdCiudad.GetValueOrDefault();
                adendaInvoice.EmisorColonia = facturaSeleccionada.EmisorNeighborhood;
                adendaInvoice.EmisorCodigoPostal = facturaSeleccionada.EmisorCodigoPostal;

                // The returned id links the detail lines inserted next to this invoice's addendum
                // row.
                int idAdendaInvoice = adendaBLL.InsertAdendaInvoice(adendaInvoice);

                IList<AdendaInvoiceDetail> lstAdendaInvoiceDetail = new List<AdendaInvoiceDetail>();

                // The goods lines are built from the source invoice, and each one is re-pointed at
                // the new addendum invoice before it is inserted.
                lstAdendaInvoiceDetail = adendaBLL.GetAdendaDetailsByIdInvoice(facturaSeleccionada.IdFactura);

                foreach (AdendaInvoiceDetail adendaInvoiceDetail in lstAdendaInvoiceDetail)
                {
                    adendaInvoiceDetail.IdAdendaInvoice = idAdendaInvoice;
                    adendaBLL.InsertAdendaInvoiceDetail(adendaInvoiceDetail);
                }
            }

            // Only the header id is returned; the caller reloads the screen from the database
            // through the Fill methods.
            return idAdenda;
        }

        /// <summary>
        /// Second step of relation mode, after the relation grid has been configured. It creates
        /// the addendum (InsertarRelacion) or syncs its invoice set (ActualizarFacturasRelacion),
        /// then shows the first invoice of the list. The JSON list must be non-empty, because
        /// lstFactura[0] is read below.
        /// </summary>
        private void LoadInvoiceRelation()
        {
            //Obtener la lista de facturas configuradas en el Grid
            IList<Factura> lstFactura = DeserializeInvoiceList(hdnListaFacturasRelacion.Value);

            FielBLL fielBLL = new FielBLL(li);
            // The FIEL combo must hold a real id here; its "automotive industry" flag decides
            // whether the location fields start locked and whether the edit-locations link is
            // shown.
            bool isAutomotriz = fielBLL.SelectIndustriaAutomotrizFiel(int.Parse(ddlFIEL.SelectedValue));

            // Only the automotive case changes these controls; for other FIELs the enabled state
            // stays as the markup or earlier postbacks left it.
            if (isAutomotriz)
            {
                hdnIsAutomotriz.Value = "true";
                lnkEditarUbicaciones.Visible = true;

                txtUbicacionEmisor.Enabled = false;
                txtNombreEmisor.Enabled = false;
                txtCalleEmisor.Enabled = false;
                txtIdentificacionEmisor.Enabled = false;
                txtNumExtEmisor.Enabled = false;
                ddlPaisEmisor.Enabled = false;
                txtNumIntEmisor.Enabled = false;
                ddlEstadoEmisor.Enabled = false;
                txtColoniaEmisor.Enabled = false;
                ddlMunicipioEmisor.Enabled = false;
                txtCodigoPostalEmisor.Enabled = false;

                txtUbicacionDestinatario.Enabled = false;
                txtNombreDestinatario.Enabled = false;
                txtCalleDestinatario.Enabled = false;
                txtIdentificacionDestinatario.Enabled = false;
                txtNumExtDestinatario.Enabled = false;
                ddlPaisDestinatario.Enabled = false;
                txtNumIntDestinatario.Enabled = false;
                ddlEstadoDestinatario.Enabled = false;
                txtColoniaDestinatario.Enabled = false;
                ddlMunicipioDestinatario.Enabled = false;
                txtCodigoPostalDestinatario.Enabled = false;
            }

            AdendaBLL adendaBLL = new AdendaBLL(li);
            // The relation number identifies the addendum, so a second load of the same relation
            // finds the existing record instead of inserting another one.
            Adenda adenda = adendaBLL.GetAdendaByNumeroRelacion(IdRelacion);

            if (adenda == null) //INSERTAR
            {
                hdnIdAdenda.Value = InsertarRelacion().ToString();
            }
            else //ACTUALIZAR
            {
                hdnIdAdenda.Value = adenda.IdAdenda.ToString();

                // Relies on hdnIdAdenda having just been set, because ActualizarFacturasRelacion
                // reads IdAdenda.
                ActualizarFacturasRelacion();
            }

            //Llenar ddlNumeroFactura
            ddlNumeroFactura.DataSource = lstFactura;                       //Listado de facturas que se encuentran en la configuración de la relación.
            // Display uses the invoice number and the value is IdFactura, which is what the dialog
            // handlers copy into hdnIdFactura.
            ddlNumeroFactura.DataTextField = "NumeroFactura";
            ddlNumeroFactura.DataValueField = "IdFactura";
            // After binding, the dropdown selects its first item, and that item matches the first
            // list entry written to hdnIdFactura below, so the dropdown and the hidden id start
            // out agreeing.
            ddlNumeroFactura.DataBind();
            ddlNumeroFactura.Visible = true;
            txtNumeroFactura.Visible = false;

            // The first invoice becomes the current one; the Fill calls below read it through
            // IdFactura, so this assignment must come before them.
            Factura finderFactura = lstFactura[0];

            //Seleccionar la primera factura en ddlNumeroFactura
            hdnIdFactura.Value = finderFactura.IdFactura.ToString();
            udpSearchInvoice.Update();

            // "1" for a purchase invoice and "0" otherwise; the value is written to a hidden field
            // and is not read anywhere in this class.
            hdnIsCompra.Value = finderFactura.Compra ? "1" : "0";

            // Relation mode shows the relation-number row and the invoice dropdown and hides the
            // search table; ValidateSelectedInvoice sets the opposite for single-invoice mode.
            trNumeroRelacion.Visible = true;
            ddlNumeroFactura.Visible = true;
            tblSearchInvoice.Visible = false;
            udpSearchInvoice.Update();

            lblTitle.Text = Resources.SupplyTrack.AdendaByList;
            udpTitle.Update();

            //INFORMACION
            FillInvoiceHeader();
            // The same four-step load used by the single-invoice path and the invoice-change
            // dialog.
            FillEmisor();
            FillDestinatario();
            FillMercancia();

            // The action buttons stay hidden (HideForm) until an invoice or relation is loaded.
            tblBotones.Visible = true;
            udpBotones.Update();
        }

        /// <summary>
        /// Obtener el estatus de la Adenda realizada
        /// </summary>
        private void ConsultarEstatusAdenda()
        {
            // Asks the service for the status of a submitted addendum. When the stored status is
            // not Solicitado, nothing on screen changes. Any exception is turned into a red
            // message in lblErrorWS rather than failing the postback.
            try
            {
                AdendaBLL adendaBLL = new AdendaBLL(li);
                Adenda adenda = new Adenda();
                FielBLL fielBLL = new FielBLL(li);

                // A null result (for example IdAdenda = -1 finding no record) is covered by the
                // null check below.
                adenda = adendaBLL.Select(IdAdenda);

                // Only a pending request can be queried; records that are done, failed or never
                // sent skip the service call.
                if (adenda != null && adenda.Estatus == (int)Constantes.AdendaStatus.Solicitado) //SOLICITADO
                {
                    // The mode, FIEL, broker and automotive flag are read again from the current
                    // controls rather than from the stored record, so those controls must still
                    // hold the values used when the addendum was sent.
                    bool isRelacion = rbRelacion.Checked;
                    int IdFiel = int.Parse(ddlFIEL.SelectedValue);
                    int IdAgenteAduanal = int.Parse(ddlAgenteAduanal.SelectedValue);
                    bool isAutomotriz = fielBLL.SelectIndustriaAutomotrizFiel(int.Parse(ddlFIEL.SelectedValue));
                    string message = "";

                    // Server.MapPath("../../") passes the physical folder two levels above this
                    // page's folder; any message from the service comes back through the out
                    // parameter.
                    int estatus = adendaBLL.ConsultarEstatusAdenda(adenda.NumeroOperacion, IdAdenda, IdFiel, IdAgenteAduanal, isRelacion, isAutomotriz, Server.MapPath("../../"), out message);

                    // A message does not stop the method; the status below is still refreshed from
                    // the database.
                    if (!string.IsNullOrEmpty(message))
                    {
                        lblErrorWS.Text = message;

                        lblErrorWS.Focus();
                        lblErrorWS.ForeColor = System.Drawing.Color.Red;
                        udpAdendaHeader.Update();
                    }

                    // The record is read again so the status and addendum number shown are
                    // whatever the database holds after the call.
                    adenda = adendaBLL.Select(IdAdenda);

                    // Only Solicitado keeps the status link visible, so the user can query again;
                    // Realizado, ConError and any other value hide it.
                    switch (adenda.Estatus)
                    {
                        case (int)Constantes.AdendaStatus.Solicitado:
                            lblEstatusAdendaValue.Text = Resources.SupplyTrack.Requested;
                            lnkEstatusAdenda.Visible = true;
                            break;
                        case (int)Constantes.AdendaStatus.Realizado:
                            lblEstatusAdendaValue.Text = Resources.SupplyTrack.AdendaRealized;
                            lnkEstatusAdenda.Visible = false;
                            break;
                        case (int)Constantes.AdendaStatus.ConError:
                            lblEstatusAdendaValue.Text = Resources.SupplyTrack.WithError;
                            lnkEstatusAdenda.Visible = false;
                            break;
                        default:
                            lblEstatusAdendaValue.Text = Resources.SupplyTrack.NoRequested;
                            lnkEstatusAdenda.Visible = false;
                            break;
                    }

                    // Assigned even when empty, which clears the field if the record holds no
                    // number; EnviarAdenda only assigns a non-empty number.
                    txtAdendaNumber.Text = adenda.NumeroAdenda;
                }

            }
            catch (Exception ex)
            {
                // Exceptions from the parsing, the BLL or the service all end up here as plain
                // text in the header panel.
                lblErrorWS.Text = ex.Message;

                lblErrorWS.Focus();
                lblErrorWS.ForeColor = System.Drawing.Color.Red;
                udpAdendaHeader.Update();
            }
        }

        /// <summary>
        /// Solicitar Adenda
        /// </summary>
        private void EnviarAdenda()
        {
            // Submits the saved addendum through AdendaBLL.EnviarAdenda and then shows the status
            // read back from the database. It relies on AplicarAdenda having run first, so
            // IdAdenda names a stored record.
            try
            {

                AdendaBLL adendaBLL = new AdendaBLL(li);
                FielBLL fielBLL = new FielBLL(li);

                // rbRelacion.Checked tells the service whether this is a relation or a single
                // invoice; it must match the mode used to build the record.
                bool isRelacion = rbRelacion.Checked;
                int IdFiel = int.Parse(ddlFIEL.SelectedValue);
                int IdAgenteAduanal = int.Parse(ddlAgenteAduanal.SelectedValue);
                bool isAutomotriz = fielBLL.SelectIndustriaAutomotrizFiel(int.Parse(ddlFIEL.SelectedValue));

                string message;

                // Uses the same root folder from MapPath as ConsultarEstatusAdenda; errors
                // reported by the service arrive in message rather than as exceptions.
                adendaBLL.EnviarAdenda(IdAdenda, IdFiel, IdAgenteAduanal, isRelacion, isAutomotriz, Server.MapPath("../../"), out message);

                if (!string.IsNullOrEmpty(message))
                {
                    lblErrorWS.Text = message;

                    lblErrorWS.Focus();
                    lblErrorWS.ForeColor = System.Drawing.Color.Red;
                    udpAdendaHeader.Update();
                }

                Adenda adenda = new Adenda();

                // Reloaded after the call so the display reflects the stored status, not the state
                // before submission.
                adenda = adendaBLL.Select(IdAdenda);

                switch (adenda.Estatus)
                {
                    case (int)Constantes.AdendaStatus.Solicitado:
                        lblEstatusAdendaValue.Text = Resources.SupplyTrack.Requested;
                        lnkEstatusAdenda.Visible = true;
                        break;
                    case (int)Constantes.AdendaStatus.Realizado:
                        lblEstatusAdendaValue.Text = Resources.SupplyTrack.AdendaRealized;
                        lnkEstatusAdenda.Visible = false;
                        break;
                    case (int)Constantes.AdendaStatus.ConError:
                        lblEstatusAdendaValue.Text = Resources.SupplyTrack.WithError;
                        lnkEstatusAdenda.Visible = false;
                        break;
                    default:
                        lblEstatusAdendaValue.Text = Resources.SupplyTrack.NoRequested;
                        lnkEstatusAdenda.Visible = false;
                        break;
                }

                // Keeps the number already on screen when the record still has none.
                if (!string.IsNullOrEmpty(adenda.NumeroAdenda))
                {
                    txtAdendaNumber.Text = adenda.NumeroAdenda;
                }

                udpAdendaHeader.Update();

            }
            catch (Exception ex)
            {
                // Any failure, including parse errors on the combos, is shown in red in the header
                // and not rethrown.
                lblErrorWS.Text = ex.Message;

                lblErrorWS.Focus();
                lblErrorWS.ForeColor = System.Drawing.Color.Red;
                udpAdendaHeader.Update();
            }
        }

        /// <summary>
        /// Aplica los cambios realizados en los campos de la adenda
        /// </summary>
        private void AplicarAdenda()
        {
            // Copies every header, issuer and recipient field from the form into an Adenda and an
            // AdendaInvoice, then updates the existing record (IdAdenda > 0) or inserts a new one.
            // The hidden location ids, every combo and txtFactorMoneda must hold parsable numbers;
            // int.Parse and decimal.Parse throw FormatException otherwise, and this method does
            // not catch it.
            AdendaBLL adendaBLL = new AdendaBLL(li);

            Adenda adenda = new Adenda();
            AdendaInvoice adendaInvoice = new AdendaInvoice();

            // The header values come from the visible text boxes, so whatever the user typed
            // replaces the values FillInvoiceHeader loaded.
            adenda.eDocument = txtCOVE.Text;
            adenda.eMail = txtEmail.Text;
            adenda.NumeroRelacion = txtNumeroRelacion.Text;
            adenda.Observaciones = txtObservaciones.Text;
            adenda.OperationType = txtTipoOperacion.Text;
            adenda.RFCConsulta = txtRFCConsulta.Text;

            // The addendum-invoice row is keyed by the current IdFactura, so in relation mode only
            // the invoice shown in the dropdown is saved.
            adendaInvoice.IdFactura = IdFactura;
            adendaInvoice.InvoiceNumber = txtNumeroFactura.Text;
            adendaInvoice.IdCurrency = int.Parse(ddlTipoMoneda.SelectedValue);

            // The location ids come from the hidden fields set by FillEmisor, FillDestinatario or
            // the location buttons, not from the visible location text boxes.
            adendaInvoice.EmisorIdUbicacion = int.Parse(hdnIdUbicacionEmisor.Value);
            adendaInvoice.EmisorNombre = txtNombreEmisor.Text;
            adendaInvoice.EmisorCalle = txtCalleEmisor.Text;
            adendaInvoice.EmisorIdentificacion = txtIdentificacionEmisor.Text;
            adendaInvoice.EmisorNumExt = txtNumExtEmisor.Text;
            adendaInvoice.EmisorNumInt = txtNumIntEmisor.Text;
            adendaInvoice.EmisorIdPais = int.Parse(ddlPaisEmisor.SelectedValue);
            adendaInvoice.EmisorIdEstado = int.Parse(ddlEstadoEmisor.SelectedValue);
            adendaInvoice.EmisorIdCiudad = int.Parse(ddlMunicipioEmisor.SelectedValue);
            adendaInvoice.EmisorColonia = txtColoniaEmisor.Text;
            adendaInvoice.EmisorCodigoPostal = txtCodigoPostalEmisor.Text;

            adendaInvoice.ReceptorIdUbicacion = int.Parse(hdnIdUbicacionDestinatario.Value);
            adendaInvoice.ReceptorNombre = txtNombreDestinatario.Text;
            adendaInvoice.ReceptorCalle = txtCalleDestinatario.Text;
            adendaInvoice.ReceptorIdentificacion = txtIdentificacionDestinatario.Text;
            adendaInvoice.ReceptorNumExt = txtNumExtDestinatario.Text;
            adendaInvoice.ReceptorNumInt = txtNumIntDestinatario.Text;
            adendaInvoice.ReceptorIdPais = int.Parse(ddlPaisDestinatario.SelectedValue);
            adendaInvoice.ReceptorIdEstado = int.Parse(ddlEstadoDestinatario.SelectedValue);
            adendaInvoice.ReceptorIdCiudad = int.Parse(ddlMunicipioDestinatario.SelectedValue);
            adendaInvoice.ReceptorColonia = txtColoniaDestinatario.Text;
            adendaInvoice.ReceptorCodigoPostal = txtCodigoPostalDestinatario.Text;

            // decimal.Parse uses the current thread culture, so the decimal separator it accepts
            // depends on the request culture.
            adendaInvoice.FactorMoneda = decimal.Parse(txtFactorMoneda.Text);
            adendaInvoice.Subdivision = chkSubdivision.Checked;

            // Update path: the header is updated first, then the addendum-invoice row, whose id is
            // found by IdFactura because the form does not carry it.
            if (IdAdenda > 0) //ACTUALIZAR
            {
                adenda.IdAdenda = IdAdenda;
                adendaBLL.Update(adenda);

                adendaInvoice.IdAdenda = IdAdenda;
                // GetAdendaInvoiceByIdFactura is called again further down; both calls use the
                // same invoice id.
                adendaInvoice.IdAdendaInvoice = adendaBLL.GetAdendaInvoiceByIdFactura(IdFactura).IdAdendaInvoice;
                adendaBLL.UpdateAdendaInvoice(adendaInvoice);

                if (bool.Parse(hdnIsEditing.Value)) //Si se activa la opción de editar las ubicaciones, actualizar en todos los detalles de las otras facturas, no a la vez con el resto de los datos de las facturas.
                {
                    adendaBLL.UpdateAllAdendaInvoice(adendaInvoice);
                }

                IList<AdendaInvoiceDetail> lstAdendaInvoiceDetail = new List<AdendaInvoiceDetail>();

                // The goods lines are not saved from the form here; stored lines were already
                // saved one by one by UpdateGrdMercancia. The grid and its JSON copy are simply
                // refreshed from the database.
                lstAdendaInvoiceDetail = adendaBLL.GetAdendaDetailsByIdAdendaInvoice(adendaBLL.GetAdendaInvoiceByIdFactura(IdFactura).IdAdendaInvoice);
                grdMercancia.DataSource = lstAdendaInvoiceDetail;
                grdMercancia.DataBind();

                // The JSON copy is refreshed together with the grid so that later edit, cancel and
                // update postbacks work on the stored ids.
                hdnLstDetalleFactura.Value = JsonConvert.SerializeObject(lstAdendaInvoiceDetail);
                udpMercancia.Update();
            }
            else //INSERTAR
            {
                // Insert path, reached when no addendum id is held yet; in relation mode
                // LoadInvoiceRelation has already provided one. The new id is written to
                // hdnIdAdenda at once, so the next click takes the update path.
                int idAdenda = adendaBLL.Insert(adenda);
                hdnIdAdenda.Value = idAdenda.ToString();
                udpSearchInvoice.Update();

                adendaInvoice.IdAdenda = idAdenda;
                int idAdendaInvoice = adendaBLL.InsertAdendaInvoice(adendaInvoice);

                // Unsaved goods lines live only in the JSON copy, including any edits made through
                // UpdateGrdMercancia, so that copy is what gets inserted.
                IList<AdendaInvoiceDetail> lstAdendaInvoiceDetail = DeserializeInvoiceDetailList(hdnLstDetalleFactura.Value);

                // Each line is re-pointed to the new addendum invoice before it is inserted.
                foreach (AdendaInvoiceDetail adendaInvoiceDetail in lstAdendaInvoiceDetail)
                {
                    adendaInvoiceDetail.IdAdendaInvoice = idAdendaInvoice;
                    int idAdendaInvoiceDetail = adendaBLL.InsertAdendaInvoiceDetail(adendaInvoiceDetail);

                    adendaInvoiceDetail.IdAdendaInvoiceDetail = idAdendaInvoiceDetail;
                }

                // Reloaded from the database so that each line now carries its
                // IdAdendaInvoiceDetail; UpdateGrdMercancia uses that id to persist later edits
                // directly.
                lstAdendaInvoiceDetail = adendaBLL.GetAdendaDetailsByIdAdendaInvoice(idAdendaInvoice);
                grdMercancia.DataSource = lstAdendaInvoiceDetail;
                grdMercancia.DataBind();

                hdnLstDetalleFactura.Value = JsonConvert.SerializeObject(lstAdendaInvoiceDetail);
                udpMercancia.Update();
            }
        }

        /// <summary>
        /// Valida la factura seleccionada, con su información de la CLC. Además de buscar que no haya una adenda generada anteriormente con la misma factura.
        /// </summary>
        private void ValidateSelectedInvoice()
        {
            // Runs every blocking check on the chosen invoice and collects all failures into one
            // message instead of stopping at the first. Only when none fails does it look for an
            // existing addendum and load the form.
            lblErrorFactura.Text = "";
            bool isOK = true;
            string message = "";

            Remesa finderRemesa = new Remesa();
            RemesaBLL remesaBLL = new RemesaBLL(li);
            FacturasLiteBLL facturaLiteBLL = new FacturasLiteBLL();

            //BUSCA QUE EXISTA LA FACTURA, QUE TENGA COVE, ESTÉ CERRADA Y NO FORME PARTE DE UN PEDIMENTO
            Factura factura = new Factura();
            FacturaBLL facturaBLL = new FacturaBLL(li);

            // The invoice is read from the database by the hidden id, not from anything typed on
            // screen.
            factura = facturaBLL.Select(IdFactura);

            if (string.IsNullOrEmpty(factura.EDocument)) //ERROR FALTA COVE
            {
                message += string.Format(Resources.SupplyTrack.InvoiceWithoutCOVE, factura.NumeroFactura) + "<br />";
                isOK = false;
            }

            // Any state code other than "F" blocks the invoice.
            if (factura.IndicadorEstado != "F") //ERROR FACTURA NO CERRADA
            {
                message += string.Format(Resources.SupplyTrack.InvoiceIsOpen, factura.NumeroFactura) + "<br />";
                isOK = false;
            }

            // An invoice already tied to a remesa, or reported as related to an import/export
            // form, is blocked the same way.
            finderRemesa = remesaBLL.SelectInvoiceRemesa(factura.IdFactura);

            if (facturaLiteBLL.SelectInvoiceRelatedImpExpForm(factura.IdFactura) || finderRemesa != null) //ERROR PEDIMENTO
            {
                message += string.Format(Resources.SupplyTrack.InvoiceInPedimento, factura.NumeroFactura) + "<br />";
                isOK = false;
            }

            if (factura.Modulado) //ERROR FACTURA MODULADA
            {
                message += string.Format(Resources.SupplyTrack.InvoiceIsModulated, factura.NumeroFactura) + "<br />";
                isOK = false;
            }

            // Invoices that carry a relation number must go through the relation path and cannot
            // be handled one by one here.
            if (!string.IsNullOrEmpty(factura.NumeroRelacionFacturas)) //ERROR FACTURA EN RELACION
            {
                message += string.Format(Resources.SupplyTrack.InvoiceIsInRelation, factura.NumeroFactura) + "<br />";
                isOK = false;
            }


            if (factura.IdFacturaOriginal > 0)//LA FACTURA NO PUEDE SER SELECCIONADA PORQUE ES UNA COPIA DE OTRA
            {
                message += string.Format(Resources.SupplyTrack.CantSelectCopyInvoice, factura.NumeroFactura) + "<br />";
                isOK = false;
            }

            // The single-invoice path requires a COVE, while AddInvoiceToRelation rejects invoices
            // that have one unless they already belong to the same relation.
            if (isOK) //DESPUES DE VALIDAR, SI TODO SALIO OK, BUSCA QUE NO HAYA UNA ADENDA EN LA BD DE ESA FACTURA.
            {
                AdendaBLL adendaBLL = new AdendaBLL(li);
                Adenda adenda = new Adenda();

                // Reuses an existing addendum for this invoice so editing resumes on the saved
                // data. hdnIdAdenda is only written when one is found.
                adenda = adendaBLL.GetAdendaByIdFactura(IdFactura);

                if (adenda != null)
                {
                    hdnIdAdenda.Value = adenda.IdAdenda.ToString();
                }

                // Written to a hidden field; this class never reads it.
                hdnIsCompra.Value = factura.Compra ? "1" : "0";

                // Single-invoice mode hides the relation row and the invoice dropdown, so
                // txtNumeroFactura shows the invoice number instead.
                trNumeroRelacion.Visible = false;
                ddlNumeroFactura.Visible = false;
                tblSearchInvoice.Visible = false;
                udpSearchInvoice.Update();

                lblTitle.Text = Resources.SupplyTrack.AdendaByInvoice;
                udpTitle.Update();

                // Both hidden ids are set by now, so each Fill method picks the saved-addendum or
                // raw-invoice branch consistently.
                FillInvoiceHeader();
                FillEmisor();
                FillDestinatario();
                FillMercancia();

                tblBotones.Visible = true;
                udpBotones.Update();
            }
            else
            {
                // Each failure already ends with "<br />", so the label shows one reason per line
                // below the general heading.
                lblErrorFactura.Text = Resources.SupplyTrack.CantSelectInvoice + "<br />";
                lblErrorFactura.Text += message;
            }
        }

        /// <summary>
        /// Mediante los botones del grid (Nueva Fila) lo que hace es: Buscar, Validar y Agregar la factura a la lista JSON de Facturas de la relación para poderla agregar a la relación
        /// si es que se aceptan los cambios.
        /// </summary>
        private void AddInvoiceToRelation()
        {
            // Looks up the typed invoice number within the user's company, applies the relation
            // rules and, when it passes, appends the invoice to the JSON list and grid. Nothing is
            // stored in the database until LoadInvoiceRelation runs.
            lblErrorInvoiceRelation.Text = "";

            FacturaBLL facturaBLL = new FacturaBLL(li);
            RemesaBLL remesaBLL = new RemesaBLL(li);
            Remesa finderRemesa = new Remesa();
            FacturasLiteBLL facturaLiteBLL = new FacturasLiteBLL();
            FacturaFinder facturaFinder = new FacturaFinder();
            IList<Factura> lstFactura = new List<Factura>();
            Factura factura = new Factura();
            string message = "";
            bool isOK = true;

            //ConseguirFactura
            TextBox txtNumeroFactura = (TextBox)grdConfigurarRelacion.FooterRow.FindControl("txtGrdNumeroFactura");
            // The number is read from the footer row of the relation grid, which is why the grid
            // must be bound before this postback.
            facturaFinder.NumeroFactura = txtNumeroFactura.Text;
            facturaFinder.IdCompania = li.IdCompany;
            // The search is limited to li.IdCompany, so invoices of other companies are never
            // found.
            lstFactura = facturaBLL.SelectByFinder(facturaFinder);

            // Exactly one match is needed; several invoices with the same number, or none, produce
            // their own messages below.
            if (lstFactura.Count == 1)
            {
                factura = lstFactura[0];

                // A COVE only blocks the invoice when its relation number differs from the one
                // being configured; an invoice already in this relation may carry one.
                if (!string.IsNullOrEmpty(factura.EDocument) && factura.NumeroRelacionFacturas != hdnIdRelacion.Value) //ERROR TIENE COVE, salvo que la factura ya pertenezca a la misma relación.
                {
                    message += string.Format(Resources.SupplyTrack.InvoiceHaveCove, factura.NumeroFactura) + "<br />";
                    isOK = false;
                }

                if (factura.IndicadorEstado != "F") //ERROR NO CERRADA
                {
                    message += string.Format(Resources.SupplyTrack.InvoiceIsOpen, factura.NumeroFactura) + "<br />";
                    isOK = false;
                }

                // The same remesa and import/export-form checks as the other two validation paths.
                finderRemesa = remesaBLL.SelectInvoiceRemesa(factura.IdFactura);

                if (facturaLiteBLL.SelectInvoiceRelatedImpExpForm(factura.IdFactura) || finderRemesa != null) //ERROR PEDIMENTO
                {
                    message += string.Format(Resources.SupplyTrack.InvoiceInPedimento, factura.NumeroFactura) + "<br />";
                    isOK = false;
                }

                if (factura.Modulado) //ERROR MODULADA
                {
                    message += string.Format(Resources.SupplyTrack.InvoiceIsModulated, factura.NumeroFactura) + "<br />";
                    isOK = false;
                }

                if (factura.IdFacturaOriginal > 0) //LA FACTURA NO PUEDE SER AGREGADA PORQUE ES UNA FACTURA COPIA.
                {
                    message += string.Format(Resources.SupplyTrack.CantSelectCopyInvoice, factura.NumeroFactura) + "<br />";
                    isOK = false;
                }

                // The list in the hidden field is extended, rebound and written back in that
                // order, so the grid and JSON stay index-aligned for
                // grdConfigurarRelacion_RowDeleting.
                if (isOK) //SI TODO SALE BIEN AGREGAR LA FACTURA
                {
                    // Deserializes what ShowInvoiceRelationConfiguration or earlier additions left
                    // in the hidden field.
                    IList<Factura> lstFacturasActualesComoQBE = DeserializeInvoiceList(hdnListaFacturasRelacion.Value);
                    lstFacturasActualesComoQBE.Add(factura);

                    grdConfigurarRelacion.DataSource = lstFacturasActualesComoQBE;
                    grdConfigurarRelacion.DataBind();

                    hdnListaFacturasRelacion.Value = JsonConvert.SerializeObject(lstFacturasActualesComoQBE);
                }
            }
            else if (lstFactura.Count > 1)
            {
                // The invoice-number lookup is not unique, so the user cannot pick between
                // duplicates here.
                message += Resources.SupplyTrack.MultipleInvoiceNumber + "<br />";
                isOK = false;
            }
            else if (lstFactura.Count == 0)
            {
                message += Resources.SupplyTrack.InvoiceNotExists + "<br />";
                isOK = false;
            }

            // The failures are shown under the general "cannot add" heading in the relation panel.
            if (!isOK)
            {
                lblErrorInvoiceRelation.Text = Resources.SupplyTrack.CantAddInvoice + "<br />";
                lblErrorInvoiceRelation.Text += message;
            }

            udpSearchInvoice.Update();
        }

        /// <summary>
        /// Llenar la cabecera de la adenda.
        /// </summary>
        private void FillInvoiceHeader()
        {
            // Shows the header section and fills it from the saved addendum when IdAdenda > 0, or
            // from the invoice when there is none. With no invoice selected, only the section and
            // the relation number are touched.
            tblAdendaHeader.Visible = true;

            if (IdFactura > 0) 
            {
                // Currencies are bound before the branches below set ddlTipoMoneda.SelectedValue,
                // because a value can only be selected once its item exists.
                FillCurrency();
                Factura factura = new Factura();
                FacturaBLL facturaBLL = new FacturaBLL(li);

                UserBLL userBLL = new UserBLL(li);
                UserFinder userFinder = new UserFinder();
                string email = "";

                factura = facturaBLL.Select(IdFactura);

                // The header values come from the addendum, and the invoice-level values (number,
                // currency, subdivision, factor) come from the addendum-invoice row found by
                // IdFactura.
                if (IdAdenda > 0) //SI YA SE HA GUARDADO LA ADENDA USAR ESA INFORMACION MEDIANTE EL IDFACTURA
                {
                    AdendaBLL adendaBLL = new AdendaBLL(li);
                    Adenda adenda = new Adenda();
                    AdendaInvoice adendaInvoice = new AdendaInvoice();

                    adenda = adendaBLL.Select(IdAdenda);
                    // In relation mode this selects the row of whichever invoice the dropdown
                    // currently shows.
                    adendaInvoice = adendaBLL.GetAdendaInvoiceByIdFactura(IdFactura);

                    txtNumeroFactura.Text = adendaInvoice.InvoiceNumber;
                    ddlTipoMoneda.SelectedValue = adendaInvoice.IdCurrency.ToString();
                    txtCOVE.Text = adenda.eDocument;
                    txtEmail.Text = adenda.eMail;
                    txtTipoOperacion.Text = adenda.OperationType;
                    txtRFCConsulta.Text = adenda.RFCConsulta;
                    txtObservaciones.Text = adenda.Observaciones;
                    chkSubdivision.Checked = adendaInvoice.Subdivision;
                    txtAdendaNumber.Text = adenda.NumeroAdenda;
                    txtFactorMoneda.Text = adendaInvoice.FactorMoneda.ToString();

                    // The same status-to-label mapping used after sending and querying: only
                    // Solicitado leaves the query link visible.
                    switch (adenda.Estatus)
                    {
                        case (int)Constantes.AdendaStatus.Solicitado:
                            lblEstatusAdendaValue.Text = Resources.SupplyTrack.Requested;
                            lnkEstatusAdenda.Visible = true;
                            break;
                        case (int)Constantes.AdendaStatus.Realizado:
                            lblEstatusAdendaValue.Text = Resources.SupplyTrack.AdendaRealized;
                            lnkEstatusAdenda.Visible = false;
                            break;
                        case (int)Constantes.AdendaStatus.ConError:
                            lblEstatusAdendaValue.Text = Resources.SupplyTrack.WithError;
                            lnkEstatusAdenda.Visible = false;
                            break;
                        default:
                            lblEstatusAdendaValue.Text = Resources.SupplyTrack.NoRequested;
                            lnkEstatusAdenda.Visible = false;
                            break;
                    }
                }
                else //SI NO HA GUARDADO LA ADENDA USAR SU INFORMACIÓN ORIGINAL.
                {
                    // Defaults for an invoice that is not saved yet; they match what
                    // InsertarRelacion stores for relations.
                    userFinder.Login = li.Login;
                    IList<User> lstUser = userBLL.SelectByLogin(userFinder);
                    // Takes the first user that matches the login; an empty result throws.
                    email = lstUser[0].Email;

                    txtCOVE.Text = factura.EDocument;
                    txtEmail.Text = email;
                    // Same purchase/sale rule for the operation type as in InsertarRelacion.
                    txtTipoOperacion.Text = factura.Compra ? "TOCE.IMP" : "TOCE.EXP";
                    // GetRFC depends on the FIEL selected in the combo.
                    txtRFCConsulta.Text = GetRFC();
                    txtNumeroFactura.Text = factura.NumeroFactura;
                    ddlTipoMoneda.SelectedValue = factura.IdMoneda.ToString();
                    txtObservaciones.Text = factura.Observaciones;
                    chkSubdivision.Checked = factura.Subdivided;
                    txtFactorMoneda.Text = factura.FactorMoneda.ToString();

                    lblEstatusAdendaValue.Text = Resources.SupplyTrack.NoRequested;
                    lnkEstatusAdenda.Visible = false;
                }
            }

            // Copied in both modes whenever a relation number is held, so AplicarAdenda saves it
            // back through txtNumeroRelacion.
            if (!string.IsNullOrEmpty(hdnIdRelacion.Value))
            {
                txtNumeroRelacion.Text = hdnIdRelacion.Value;
            }

            udpAdendaHeader.Update();
        }

        /// <summary>
        /// Fills the issuer block and its hidden location id. A saved addendum takes precedence
        /// over the invoice; with neither, only the section is shown. Each country, state and city
        /// list is bound before its value is selected.
        /// </summary>
        private void FillEmisor()
        {
            tblEmisor.Visible = true;

            // Reads the issuer stored on the addendum-invoice row for the current invoice, so
            // manual edits saved earlier are shown instead of the invoice's data.
            if (IdAdenda > 0)
            {
                Ubicacion ubicacion = new Ubicacion();
                UbicacionBLL ubicacionBLL = new UbicacionBLL(li);

                AdendaBLL adendaBLL = new AdendaBLL(li);
                AdendaInvoice adendaInvoice = new AdendaInvoice();
                // The location number shown comes from UbicacionBLL using the stored location id,
                // while the other fields are the stored copy.
                adendaInvoice = adendaBLL.GetAdendaInvoiceByIdFactura(IdFactura);

                int idUbicacion = adendaInvoice.EmisorIdUbicacion;
                ubicacion = ubicacionBLL.Select(idUbicacion);

                hdnIdUbicacionEmisor.Value = idUbicacion.ToString();
                udpSearchInvoice.Update();
                txtUbicacionEmisor.Text = ubicacion.NumeroUbicacion;
                txtNombreEmisor.Text = adendaInvoice.EmisorNombre;
                txtCalleEmisor.Text = adendaInvoice.EmisorCalle;
                txtIdentificacionEmisor.Text = adendaInvoice.EmisorIdentificacion;
                txtNumExtEmisor.Text = adendaInvoice.EmisorNumExt;
                // Country list, then selection; then states for that country and their selection;
                // then cities. Changing this order would try to select values before their items
                // exist.
                FillEmisorPais();
                ddlPaisEmisor.SelectedValue = adendaInvoice.EmisorIdPais.ToString();
                txtNumIntEmisor.Text = adendaInvoice.EmisorNumInt;
                // The stored ids are plain ints here, while the invoice branch below has to unwrap
                // nullable ids.
                FillEmisorEstado(adendaInvoice.EmisorIdPais);
                ddlEstadoEmisor.SelectedValue = adendaInvoice.EmisorIdEstado.ToString();
                txtColoniaEmisor.Text = adendaInvoice.EmisorColonia;
                FillEmisorMunicipio(adendaInvoice.EmisorIdEstado);
                ddlMunicipioEmisor.SelectedValue = adendaInvoice.EmisorIdCiudad.ToString();
                txtCodigoPostalEmisor.Text = adendaInvoice.EmisorCodigoPostal;
            }
            else if (IdFactura > 0)
            {
                // No saved addendum: the issuer location is the supplier for a purchase and the
                // company for a sale, the same choice InsertarRelacion makes.
                Factura factura = new Factura();
                FacturaBLL facturaBLL = new FacturaBLL(li);

                Ubicacion ubicacion = new Ubicacion();
                UbicacionBLL ubicacionBLL = new UbicacionBLL(li);


                int idUbicacion = -1;
                factura = facturaBLL.Select(IdFactura);

                // Both branches write the hidden location id that AplicarAdenda later parses, so
                // it always holds a number once this block runs.
                if (factura.Compra)
                {
                    idUbicacion = factura.IdUbicacionProveedor;
                    ubicacion = ubicacionBLL.Select(idUbicacion);

                    hdnIdUbicacionEmisor.Value = idUbicacion.ToString();
                    udpSearchInvoice.Update();
                    txtUbicacionEmisor.Text = ubicacion.NumeroUbicacion;
                }
                else
                {
                    idUbicacion = factura.IdUbicacionCompania;
                    ubicacion = ubicacionBLL.Select(idUbicacion);

                    hdnIdUbicacionEmisor.Value = idUbicacion.ToString();
                    udpSearchInvoice.Update();
                    txtUbicacionEmisor.Text = ubicacion.NumeroUbicacion;
                }

                // The text fields always come from the invoice's Emisor fields, whichever location
                // was chosen above.
                txtNombreEmisor.Text = factura.EmisorRazonSocial;
                txtCalleEmisor.Text = factura.EmisorStreet;
                txtIdentificacionEmisor.Text = factura.EmisorTaxId;
                txtNumExtEmisor.Text = factura.EmisorExtNumber;
                FillEmisorPais();
                // A null EmisorIdPais turns into an empty string here, while the lists below are
                // filled for id 0 via GetValueOrDefault.
                ddlPaisEmisor.SelectedValue = factura.EmisorIdPais.ToString();
                txtNumIntEmisor.Text = factura.EmisorIntNumber;
                FillEmisorEstado(factura.EmisorIdPais.GetValueOrDefault());
                ddlEstadoEmisor.SelectedValue = factura.EmisorIdEstado.ToString();
                txtColoniaEmisor.Text = factura.EmisorNeighborhood;
                FillEmisorMunicipio(factura.EmisorIdEstado.GetValueOrDefault());
                ddlMunicipioEmisor.SelectedValue = factura.EmisorIdCiudad.ToString();
                txtCodigoPostalEmisor.Text = factura.EmisorCodigoPostal;
            }

            udpEmisor.Update();
        }

        /// <summary>
        /// Rebinds the issuer country list from the catalog in the user's culture and puts the
        /// "(---)"/-1 placeholder first.
        /// </summary>
        private void FillEmisorPais()
        {
            DataView dvCatalogos = new DataView();

            // The catalog helper returns a DataSet; only its first table is used, through its
            // default view so it can be sorted.
            dvCatalogos = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, (int)Constantes.CatalogName.Pais, true, li.Culture).Tables[0].DefaultView;
            dvCatalogos.Sort = " nombre asc ";
            ddlPaisEmisor.DataSource = dvCatalogos;

            ddlPaisEmisor.DataTextField = "Nombre";
            ddlPaisEmisor.DataValueField = "IdCatalogo";

            ddlPaisEmisor.DataBind();
            // Inserted after DataBind, since binding replaces all items; the cascade handlers
            // treat this -1 as "nothing selected".
            ddlPaisEmisor.Items.Insert(0, new ListItem("(---)", "-1"));

            udpEmisor.Update();
        }

        /// <summary>
        /// States of one country: the same catalog call with the country id as an extra filter
        /// argument. Passing 0 or -1 gives whatever the catalog returns for that id, plus the
        /// placeholder.
        /// </summary>
        private void FillEmisorEstado(int IdPais)
        {
            DataView dvCatalogos = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, IdPais, (int)Constantes.CatalogName.Estado, true, li.Culture).Tables[0].DefaultView;
            dvCatalogos.Sort = " Nombre asc ";
            ddlEstadoEmisor.DataSource = dvCatalogos;

            ddlEstadoEmisor.DataTextField = "Nombre";
            ddlEstadoEmisor.DataValueField = "IdCatalogo";

            ddlEstadoEmisor.DataBind();
            ddlEstadoEmisor.Items.Insert(0, new ListItem("(---)", "-1"));

            udpEmisor.Update();
        }

        /// <summary>
        /// Cities of one state, filtered by the state id in the same way; the placeholder always
        /// ends up first.
        /// </summary>
        private void FillEmisorMunicipio(int IdEstado)
        {
            DataView dvCatalogos = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, IdEstado, (int)Constantes.CatalogName.Ciudad, true, li.Culture).Tables[0].DefaultView;
            dvCatalogos.Sort = " Nombre asc ";
            ddlMunicipioEmisor.DataSource = dvCatalogos;

            ddlMunicipioEmisor.DataTextField = "Nombre";
            ddlMunicipioEmisor.DataValueField = "IdCatalogo";

            ddlMunicipioEmisor.DataBind();
            ddlMunicipioEmisor.Items.Insert(0, new ListItem("(---)", "-1"));

            udpEmisor.Update();
        }

        /// <summary>
        /// Fills the recipient block and its hidden location id, from the saved addendum first,
        /// otherwise from the invoice. The choice of location mirrors InsertarRelacion, so the
        /// preview matches what would be stored.
        /// </summary>
        private void FillDestinatario()
        {
            tblDestinatario.Visible = true;

            // Reads the recipient stored on the addendum-invoice row for the current invoice.
            if (IdAdenda > 0)
            {
                Ubicacion ubicacion = new Ubicacion();
                UbicacionBLL ubicacionBLL = new UbicacionBLL(li);

                AdendaBLL adendaBLL = new AdendaBLL(li);
                AdendaInvoice adendaInvoice = new AdendaInvoice();
                // Same lookup as FillEmisor; each Fill method queries the row again rather than
                // sharing it.
                adendaInvoice = adendaBLL.GetAdendaInvoiceByIdFactura(IdFactura);

                int idUbicacion = adendaInvoice.ReceptorIdUbicacion;
                ubicacion = ubicacionBLL.Select(idUbicacion);

                hdnIdUbicacionDestinatario.Value = idUbicacion.ToString();
                udpSearchInvoice.Update();
                txtUbicacionDestinatario.Text = ubicacion.NumeroUbicacion;
                txtNombreDestinatario.Text = adendaInvoice.ReceptorNombre;
                txtCalleDestinatario.Text = adendaInvoice.ReceptorCalle;
                txtIdentificacionDestinatario.Text = adendaInvoice.ReceptorIdentificacion;
                txtNumExtDestinatario.Text = adendaInvoice.ReceptorNumExt;
                FillDestinatarioPais();
                ddlPaisDestinatario.SelectedValue = adendaInvoice.ReceptorIdPais.ToString();
                txtNumIntDestinatario.Text = adendaInvoice.ReceptorNumInt;
                FillDestinatarioEstado(adendaInvoice.ReceptorIdPais);
                ddlEstadoDestinatario.SelectedValue = adendaInvoice.ReceptorIdEstado.ToString();
                txtColoniaDestinatario.Text = adendaInvoice.ReceptorColonia; 
                FillDestinatarioMunicipio(adendaInvoice.ReceptorIdEstado);
                ddlMunicipioDestinatario.SelectedValue = adendaInvoice.ReceptorIdCiudad.ToString();
                txtCodigoPostalDestinatario.Text = adendaInvoice.ReceptorCodigoPostal;
            }
            else if (IdFactura > 0)
            {
                Factura factura = new Factura();
                FacturaBLL facturaBLL = new FacturaBLL(li);

                Ubicacion ubicacion = new Ubicacion();
                UbicacionBLL ubicacionBLL = new UbicacionBLL(li);

                int idUbicacion = -1;
                factura = facturaBLL.Select(IdFactura);

                // Purchase: the company location receives the goods, described by the invoice's
                // Receptor fields.
                if (factura.Compra)
                {
                    idUbicacion = factura.IdUbicacionCompania;
                    ubicacion = ubicacionBLL.Select(idUbicacion);

                    hdnIdUbicacionDestinatario.Value = idUbicacion.ToString();
                    udpSearchInvoice.Update();
                    txtUbicacionDestinatario.Text = ubicacion.NumeroUbicacion;
                    txtNombreDestinatario.Text = factura.ReceptorRazonSocial;
                    txtCalleDestinatario.Text = factura.ReceptorStreet;
                    txtIdentificacionDestinatario.Text = factura.ReceptorTaxId;
                    txtNumExtDestinatario.Text = factura.ReceptorExtNumber;
                    FillDestinatarioPais();
                    ddlPaisDestinatario.SelectedValue = factura.ReceptorIdPais.GetValueOrDefault().ToString();
                    txtNumIntDestinatario.Text = factura.ReceptorIntNumber;
                    FillDestinatarioEstado(factura.ReceptorIdPais.GetValueOrDefault());
                    ddlEstadoDestinatario.SelectedValue = factura.ReceptorIdEstado.GetValueOrDefault().ToString();
                    txtColoniaDestinatario.Text = factura.ReceptorNeighborhood;
                    FillDestinatarioMunicipio(factura.ReceptorIdEstado.GetValueOrDefault());
                    ddlMunicipioDestinatario.SelectedValue = factura.ReceptorIdCiudad.GetValueOrDefault().ToString();
                    txtCodigoPostalDestinatario.Text = factura.ReceptorCodigoPostal;
                }
                else
                {
                    // Sale with a delivery location: that location and its DeliverTo address
                    // replace the customer. Null or 0 falls through to the customer branch.
                    if (factura.IdDeliverTo.GetValueOrDefault() > 0)
                    {
                        idUbicacion = factura.IdDeliverTo.GetValueOrDefault();
                        ubicacion = ubicacionBLL.Select(idUbicacion);

                        hdnIdUbicacionDestinatario.Value = idUbicacion.ToString();
                        udpSearchInvoice.Update();
                        txtUbicacionDestinatario.Text = ubicacion.NumeroUbicacion;
                        txtNombreDestinatario.Text = factura.DeliverToRazonSocial;
                        txtCalleDestinatario.Text = factura.DeliverToStreet;
                        txtIdentificacionDestinatario.Text = factura.DeliverToTaxId;
                        txtNumExtDestinatario.Text = factura.DeliverToExtNumber;
                        FillDestinatarioPais();
                        ddlPaisDestinatario.SelectedValue = factura.DeliverToIdPais.GetValueOrDefault().ToString();
                        txtNumIntDestinatario.Text = factura.DeliverToIntNumber;
                        FillDestinatarioEstado(factura.DeliverToIdPais.GetValueOrDefault());
                        ddlEstadoDestinatario.SelectedValue = factura.DeliverToIdEstado.GetValueOrDefault().ToString();
                        txtColoniaDestinatario.Text = factura.DeliverToNeighborhood;
                        FillDestinatarioMunicipio(factura.DeliverToIdEstado.GetValueOrDefault());
                        ddlMunicipioDestinatario.SelectedValue = factura.DeliverToIdCiudad.GetValueOrDefault().ToString();
                        txtCodigoPostalDestinatario.Text = factura.DeliverToCodigoPostal;
                    }
                    else
                    {
                        // Sale without a delivery location: the customer location with the
                        // Receptor fields.
                        idUbicacion = factura.IdUbicacionCliente;
                        ubicacion = ubicacionBLL.Select(idUbicacion);

                        hdnIdUbicacionDestinatario.Value = idUbicacion.ToString();
                        udpSearchInvoice.Update();
                        txtUbicacionDestinatario.Text = ubicacion.NumeroUbicacion;
                        txtNombreDestinatario.Text = factura.ReceptorRazonSocial;
                        txtCalleDestinatario.Text = factura.ReceptorStreet;
                        txtIdentificacionDestinatario.Text = factura.ReceptorTaxId;
                        txtNumExtDestinatario.Text = factura.ReceptorExtNumber;
                        FillDestinatarioPais();
                        ddlPaisDestinatario.SelectedValue = factura.ReceptorIdPais.GetValueOrDefault().ToString();
                        txtNumIntDestinatario.Text = factura.ReceptorIntNumber;
                        FillDestinatarioEstado(factura.ReceptorIdPais.GetValueOrDefault());
                        ddlEstadoDestinatario.SelectedValue = factura.ReceptorIdEstado.GetValueOrDefault().ToString();
                        txtColoniaDestinatario.Text = factura.ReceptorNeighborhood;
                        FillDestinatarioMunicipio(factura.ReceptorIdEstado.GetValueOrDefault());
                        ddlMunicipioDestinatario.SelectedValue = factura.ReceptorIdCiudad.GetValueOrDefault().ToString();
                        txtCodigoPostalDestinatario.Text = factura.ReceptorCodigoPostal;
                    }
                }
            }

            udpDestinatario.Update();
        }

        /// <summary>
        /// Same as FillEmisorPais, applied to the recipient country list.
        /// </summary>
        private void FillDestinatarioPais()
        {
            DataView dvCatalogos = new DataView();

            dvCatalogos = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, (int)Constantes.CatalogName.Pais, true, li.Culture).Tables[0].DefaultView;
            dvCatalogos.Sort = " nombre asc ";
            ddlPaisDestinatario.DataSource = dvCatalogos;

            ddlPaisDestinatario.DataTextField = "Nombre";
            ddlPaisDestinatario.DataValueField = "IdCatalogo";

            ddlPaisDestinatario.DataBind();
            ddlPaisDestinatario.Items.Insert(0, new ListItem("(---)", "-1"));

            udpDestinatario.Update();
        }

        /// <summary>
        /// Recipient states filtered by the country id, with the placeholder first.
        /// </summary>
        private void FillDestinatarioEstado(int IdPais)
        {
            DataView dvCatalogos = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, IdPais, (int)Constantes.CatalogName.Estado, true, li.Culture).Tables[0].DefaultView;
            dvCatalogos.Sort = " Nombre asc ";
            ddlEstadoDestinatario.DataSource = dvCatalogos;

            ddlEstadoDestinatario.DataTextField = "Nombre";
            ddlEstadoDestinatario.DataValueField = "IdCatalogo";

            ddlEstadoDestinatario.DataBind();
            ddlEstadoDestinatario.Items.Insert(0, new ListItem("(---)", "-1"));

            udpDestinatario.Update();
        }

        /// <summary>
        /// Recipient cities filtered by the state id, with the placeholder first.
        /// </summary>
        private void FillDestinatarioMunicipio(int IdEstado)
        {
            DataView dvCatalogos = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, IdEstado, (int)Constantes.CatalogName.Ciudad, true, li.Culture).Tables[0].DefaultView;
            dvCatalogos.Sort = " Nombre asc ";
            ddlMunicipioDestinatario.DataSource = dvCatalogos;

            ddlMunicipioDestinatario.DataTextField = "Nombre";
            ddlMunicipioDestinatario.DataValueField = "IdCatalogo";

            ddlMunicipioDestinatario.DataBind();
            ddlMunicipioDestinatario.Items.Insert(0, new ListItem("(---)", "-1"));

            udpDestinatario.Update();
        }

        /// <summary>
        /// Loads the goods lines into the grid and keeps a JSON copy in hdnLstDetalleFactura; the
        /// edit, cancel and update handlers rebind from that copy rather than from the database.
        /// </summary>
        private void FillMercancia()
        {
            tblMercancia.Visible = true;

            //DETALLE
            AdendaBLL adendaBLL = new AdendaBLL(li);
            IList<AdendaInvoiceDetail> lstAdendaInvoiceDetail = new List<AdendaInvoiceDetail>();

            if (IdAdenda > 0) //SI YA SE HA GUARDADO LA INFORMACIÓN DE LA ADENDA, USAR LA ADENDA PARA OBTENER SUS DETALLES.
            {
                AdendaInvoice adendaInvoice = new AdendaInvoice();
                // Lines are found through the addendum-invoice row of the current invoice, so in
                // relation mode each invoice shows only its own lines.
                adendaInvoice = adendaBLL.GetAdendaInvoiceByIdFactura(IdFactura);

                lstAdendaInvoiceDetail = adendaBLL.GetAdendaDetailsByIdAdendaInvoice(adendaInvoice.IdAdendaInvoice);
                grdMercancia.DataSource = lstAdendaInvoiceDetail;
                grdMercancia.DataBind();

                // From here on the JSON copy holds stored lines with their addendum detail ids,
                // which sends UpdateGrdMercancia down its persisting branch.
                hdnLstDetalleFactura.Value = JsonConvert.SerializeObject(lstAdendaInvoiceDetail);
            }
            else if (IdFactura > 0) //SI NO SE HA GUARDADO LA INFORMACIÓN DE LA ADENDA, USAR LA FACTURA PARA OBTENER SUS DETALLES.
            {
                // Lines built from the invoice are not stored yet; they are inserted from the JSON
                // copy when AplicarAdenda first saves.
                lstAdendaInvoiceDetail = adendaBLL.GetAdendaDetailsByIdInvoice(IdFactura);
                grdMercancia.DataSource = lstAdendaInvoiceDetail;
                grdMercancia.DataBind();

                hdnLstDetalleFactura.Value = JsonConvert.SerializeObject(lstAdendaInvoiceDetail);
            }

            udpMercancia.Update();
        }

        /// <summary>
        /// Fills the currency combo in the session culture, with the placeholder first.
        /// </summary>
        private void FillCurrency()
        {
            CatCurrencyBLL catalogBLL = new CatCurrencyBLL(li);

            CatalogFinder finder = new CatalogFinder();
            // Session["culture"] must be set, or ToString on null throws; the other catalogs here
            // use li.Culture instead.
            finder.Culture = Session["culture"].ToString();

            IList<CatCurrency> lstMonedas = new List<CatCurrency>();
            lstMonedas = catalogBLL.Select(finder);

            ddlTipoMoneda.DataSource = lstMonedas;
            ddlTipoMoneda.DataTextField = "Name";
            ddlTipoMoneda.DataValueField = "IdCatalog";
            ddlTipoMoneda.DataBind();

            // "-1" is what AplicarAdenda parses when no currency is chosen.
            ddlTipoMoneda.Items.Insert(0, new ListItem("(---)", "-1"));
        }

        /// <summary>
        /// First step of relation mode. It loads the invoices with the relation number, validates
        /// every one and, when all pass, fills the configuration grid and its JSON copy. An
        /// existing addendum for the relation wins over the database relation, so earlier additions
        /// and removals are kept.
        /// </summary>
        private void ShowInvoiceRelationConfiguration()
        {
            FacturaBLL facturaBLL = new FacturaBLL(li);
            IList<Factura> lstFactura = new List<Factura>();

            bool isOK = true;
            string message = "";

            //Búsqueda desde la base de datos de las facturas que pertenecen a la relación.
            lstFactura = facturaBLL.SelectInvoicesFromRelation(IdRelacion);

            // All failures across all invoices are collected; one bad invoice blocks the whole
            // relation.
            RemesaBLL remesaBLL = new RemesaBLL(li);
            FacturasLiteBLL facturaLiteBLL = new FacturasLiteBLL();

            //VALIDACIÓN DE LAS FACTURAS PRE-ADVERTENCIA
            foreach (Factura factura in lstFactura)
            {
                if (string.IsNullOrEmpty(factura.EDocument)) //ERROR FALTA COVE
                {
                    message += string.Format(Resources.SupplyTrack.InvoiceWithoutCOVE, factura.NumeroFactura) + "<br />";
                    isOK = false;
                }

                if (factura.IndicadorEstado != "F") //ERROR FACTURA NO CERRADA
                {
                    message += string.Format(Resources.SupplyTrack.InvoiceIsOpen, factura.NumeroFactura) + "<br />";
                    isOK = false;
                }

                Remesa finderRemesa = new Remesa();
                finderRemesa = remesaBLL.SelectInvoiceRemesa(factura.IdFactura);

                if (facturaLiteBLL.SelectInvoiceRelatedImpExpForm(factura.IdFactura) || finderRemesa != null) //ERROR PEDIMENTO
                {
                    message += string.Format(Resources.SupplyTrack.InvoiceInPedimento, factura.NumeroFactura) + "<br />";
                    isOK = false;
                }

                if (factura.Modulado) //ERROR FACTURA MODULADA
                {
                    message += string.Format(Resources.SupplyTrack.InvoiceIsModulated, factura.NumeroFactura) + "<br />";
                    isOK = false;
                }
            }

            if (isOK) //Si todo esta Ok, entonces buscar una adenda, si existe cargar

            {
                AdendaBLL adendaBLL = new AdendaBLL(li);
                // The same lookup LoadInvoiceRelation uses to choose between insert and sync.
                Adenda adenda = adendaBLL.GetAdendaByNumeroRelacion(IdRelacion);

                // No addendum yet: the grid shows the relation exactly as stored on the invoices.
                if (adenda == null) //Si no existe una Adenda en base de datos, entonces serializar lstFactura y mostrar en el grdConfigurarRelacion.
                {
                    string serializedFacturas = JsonConvert.SerializeObject(lstFactura);
                    hdnListaFacturasRelacion.Value = serializedFacturas;

                    grdConfigurarRelacion.DataSource = lstFactura;
                    grdConfigurarRelacion.DataBind();
                    tblConfigurarRelacion.Visible = true;
                    udpSearchInvoice.Update();
                }
                else //Si hay una generada anteriormente, entonces recuperarla de la base de datos y usar esos datos para mostrar en el grdConfigurarRelacion y serializarla en el campo hdnListaFacturasRelacion
                {
                    IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
                    IList<Factura> lstFacturasSerializar = new List<Factura>();

                    // Addendum exists: the grid is rebuilt from its addendum-invoice rows, each
                    // read again as a full invoice, so the list matches the stored set.
                    lstAdendaInvoice = adendaBLL.GetAdendaInvoiceLstByIdAdenda(adenda.IdAdenda);

                    foreach (AdendaInvoice adendaInvoice in lstAdendaInvoice)
                    {
                        // One Select per row; the order follows the addendum-invoice list, which
                        // decides which invoice LoadInvoiceRelation shows first.
                        lstFacturasSerializar.Add(facturaBLL.Select(adendaInvoice.IdFactura));
                    }

                    grdConfigurarRelacion.DataSource = lstFacturasSerializar;
                    grdConfigurarRelacion.DataBind();
                    tblConfigurarRelacion.Visible = true;
                    string serializedFacturas = JsonConvert.SerializeObject(lstFacturasSerializar);
                    hdnListaFacturasRelacion.Value = serializedFacturas;
                    udpSearchInvoice.Update();
                }
            }
            else
            {
                // The heading and every reason go to the relation panel; the grid is left
                // untouched.
                lblErrorRelacion.Text = Resources.SupplyTrack.CantSelectRelation + "<br />";
                lblErrorRelacion.Text += message;
                udpSearchInvoice.Update();
            }

        }

        /// <summary>
        /// Shows the search panel for the chosen mode only when both the broker and the FIEL hold a
        /// real value, and always clears the current selection. Any change to those three inputs
        /// therefore restarts the search.
        /// </summary>
        private void ShowInvoiceSearch()
        {
            // The "-1" placeholders come from FillAgenteAduanal and FillFIEL.
            if (ddlAgenteAduanal.SelectedValue != "-1" && ddlFIEL.SelectedValue != "-1")
            {
                // When neither radio button is checked, both panels keep their previous
                // visibility.
                if (rbIndividual.Checked)
                {
                    tblBuscarFactura.Visible = true;
                    tblBuscarRelacion.Visible = false;
                }
                else if (rbRelacion.Checked)
                {
                    tblBuscarRelacion.Visible = true;
                    tblBuscarFactura.Visible = false;
                }
            }
            else
            {
                tblBuscarFactura.Visible = false;
                tblBuscarRelacion.Visible = false;
            }

            //BORRAR información de los grids etc.
            hdnListaFacturasRelacion.Value = "";
            // hdnIdFactura is set to "-1" so IdFactura reads -1; hdnIdAdenda is not cleared here.
            hdnIdRelacion.Value = "";
            hdnIdFactura.Value = "-1";

            txtBuscarFactura.Text = "";
            txtBuscarRelacion.Text = "";

            // The relation grid is hidden, and the hidden list was emptied above, so a new
            // relation search starts empty.
            tblConfigurarRelacion.Visible = false;

            //BORRAR Errores
            lblErrorInvoiceRelation.Text = "";
            lblErrorFactura.Text = "";

            udpSearchInvoice.Update();
        }

        /// <summary>
        /// LLena el combo de agente aduanal
        /// </summary>
        private void FillAgenteAduanal()
        {
            // Binds the broker combo according to the user type in Session["Tipo"], with "A" and
            // "C" handled separately. Both lists are displayed by RazonSocial, so both item types
            // must expose that property. Any other type leaves only the "all items" entry with
            // value "-1".
            IList<Entidad> lstAgentesAduanales = null;
            IList<PatentXEntity> lstPatenteXEntidad = null;
            
            if (Session["Tipo"].ToString() == "A")  //Agente aduanal
            {
                EntidadBLL entidadBll = new EntidadBLL(li);

                int idEntidad = int.Parse(Session["IdEntidad"].ToString());
                // Session["IdEntidad"] must hold an integer, or int.Parse throws while the page
                // first loads.
                lstPatenteXEntidad = entidadBll.SeleccionarPatentesPorIdEntidad(idEntidad);

                ddlAgenteAduanal.DataSource = lstPatenteXEntidad;
                // The value field differs per branch (IdEntity here, IdEntidad below), but both
                // yield an entity id that EnviarAdenda later parses.
                ddlAgenteAduanal.DataValueField = "IdEntity";
            }
            else if (Session["Tipo"].ToString() == "C") //Cliente
            {
                EntidadDAL entidadDAL = new EntidadDAL();

                // Brokers linked to the user's company, read straight from the data layer.
                lstAgentesAduanales = entidadDAL.SelectCustomsBrokerForCOVEByEntity(li.IdCompany);

                ddlAgenteAduanal.DataSource = lstAgentesAduanales;
                ddlAgenteAduanal.DataValueField = "IdEntidad";
            }

            ddlAgenteAduanal.DataTextField = "RazonSocial";
            ddlAgenteAduanal.DataBind();
            // Added after DataBind so it stays first; ShowInvoiceSearch treats its "-1" as nothing
            // chosen.
            ddlAgenteAduanal.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
        }

        /// <summary>
        /// Binds the FIEL combo for the user type, showing the RFC and keeping IdFIEL as the value.
        /// Other user types get an empty list with only the placeholder.
        /// </summary>
        private void FillFIEL()
        {
            IList<FIEL> lstFIEL = new List<FIEL>();

            // Session["IdEntidad"] is parsed for every user type, so it must be numeric even for
            // customers.
            FIELFinder finder = new FIELFinder();
            finder.IdCompany = getLoginInfo().IdCompany;
            finder.IdEntidad = int.Parse(Session["IdEntidad"].ToString());

            // Brokers get the FIELs of their entity; customers only get those SelectValidFIEL
            // returns.
            if (Session["Tipo"].ToString() == "A") //Agente aduanal
            {
                FielBLL fielBLL = new FielBLL(li);
                lstFIEL = fielBLL.SeleccionarFielPorIdentidad(finder);
            }
            else if (Session["Tipo"].ToString() == "C") //Cliente
            {
                FielBLL fielBLL = new FielBLL(li);
                lstFIEL = fielBLL.SelectValidFIEL(finder);
            }

            // GetRFC later looks up the selected IdFIEL through SelectValidFIEL and takes the
            // first match.
            ddlFIEL.DataSource = lstFIEL;
            ddlFIEL.DataTextField = "RFC";
            ddlFIEL.DataValueField = "IdFIEL";
            ddlFIEL.DataBind();
            ddlFIEL.Items.Insert(0, new ListItem("(---)", "-1"));
        }

        /// <summary>
        /// Deserializa una lista de tipo Factura
        /// </summary>
        /// <param name="json">Lista de Facturas serializada</param>
        private static IList<Factura> DeserializeInvoiceList(string json)
        {
            // Newtonsoft.Json round trip for the invoice list kept in hdnListaFacturasRelacion;
            // the same library serializes it back after each change.
            return JsonConvert.DeserializeObject<IList<Factura>>(json);
        }

        /// <summary>
        /// Counterpart for the goods lines kept in hdnLstDetalleFactura.
        /// </summary>
        private static IList<AdendaInvoiceDetail> DeserializeInvoiceDetailList(string json)
        {
            // The list comes back as fresh objects on every call, so changes only persist once
            // they are serialized back into the hidden field.
            return JsonConvert.DeserializeObject<IList<AdendaInvoiceDetail>>(json);
        }

        /// <summary>
        /// Hides the five form sections and refreshes each update panel, so nothing shows before an
        /// invoice or relation is loaded.
        /// </summary>
        private void HideForm()
        {
            tblAdendaHeader.Visible = false;
            udpAdendaHeader.Update();

            tblEmisor.Visible = false;
            udpEmisor.Update();

            tblDestinatario.Visible = false;
            udpDestinatario.Update();

            tblMercancia.Visible = false;
            udpMercancia.Update();

            tblBotones.Visible = false;
            udpBotones.Update();
        }

        /// <summary>
        /// Picks the RFC used for the COVE query. Despite the variable names, RFCPropuesto holds
        /// the settings' RFCqueryCOVE, RFCSettings holds the company entity's RFC, and RFCEntidad
        /// holds the selected FIEL's RFC. When the FIEL RFC equals the company RFC the settings
        /// value is returned; otherwise the company RFC.
        /// </summary>
        private string GetRFC()
        {
            SettingsBLL settingsBLL = new SettingsBLL(li);
            EntidadBLL entidadBLL = new EntidadBLL(li);

            // Both lookups use li.IdCompany; Entidad is selected by the company id.
            Settings settings = settingsBLL.SelectCompany(li.IdCompany);
            Entidad entidad = entidadBLL.Select(li.IdCompany);

            string RFCPropuesto = string.Empty;
            string RFCSettings = string.Empty;
            string RFCEntidad = string.Empty;
            string RFCResultado = string.Empty;

            // The FIEL combo must hold a value that SelectValidFIEL finds, because [0] below needs
            // at least one result.
            int idFiel = int.Parse(ddlFIEL.SelectedValue);

            FielBLL fielBLL = new FielBLL(li);
            FIEL fiel = fielBLL.SelectValidFIEL(new FIELFinder() { IdFIEL = idFiel, IdCompany = li.IdCompany })[0];

            // Missing objects leave their string empty. With no entity and no FIEL, "" equals ""
            // and the settings value is returned.
            if (settings != null)
            {
                RFCPropuesto = settings.RFCqueryCOVE;
            }

            if (entidad != null)
            {
                RFCSettings = entidad.RFC;
            }

            if (fiel != null)
            {
                RFCEntidad = fiel.RFC;
            }

            // Example: company RFC "X", FIEL RFC "X" gives settings.RFCqueryCOVE; FIEL RFC "Y"
            // gives "X".
            if (RFCEntidad == RFCSettings)
            {
                RFCResultado = RFCPropuesto;
            }
            else
            {
                RFCResultado = RFCSettings;
            }

            return RFCResultado;
        }

        #endregion

        #region [Web methods]

        /// <summary>
        /// Static page method reached by client script through URLWSSupplierForPurchase;
        /// EnableSession lets the call share the user's session. The search text goes straight to
        /// FacturasLiteBLL.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static IList<Ubicacion> FillSupplierForPurchase(string value)
        {
            FacturasLiteBLL facLiteBLL = new FacturasLiteBLL();
            // The list returned is serialized for the client by the page-method infrastructure, so
            // Ubicacion's public properties form the response.
            IList<Ubicacion> lstUbicacion = facLiteBLL.SelectSupplierPurchaseInvoice(value);

            return lstUbicacion;
        }

        /// <summary>
        /// Same pattern, reached through URLWSSupplierForSaleOrCustomerForPurchase and backed by
        /// SelectSupplierSaleCustomerPurchase.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static IList<Ubicacion> FillSupplierForSaleOrCustomerForPurchase(string value)
        {
            FacturasLiteBLL facLiteBLL = new FacturasLiteBLL();
            IList<Ubicacion> lstUbicacion = facLiteBLL.SelectSupplierSaleCustomerPurchase(value);

            return lstUbicacion;
        }

        #endregion
        
        /// <summary>
        /// Applies the edit row at index to the JSON list of goods lines. Stored lines
        /// (IdAdendaInvoiceDetail &gt; 0) are saved at once and their totals read back. Unsaved
        /// lines are changed only in the JSON, with totals computed here. A row with neither id
        /// positive changes nothing, but the grid still leaves edit mode.
        /// </summary>
        private void UpdateGrdMercancia(int index)
        {
            //Datos
            AdendaBLL adendaBLL = new AdendaBLL(li);
            // The list is matched by id rather than by row index, so the grid and the JSON need
            // not be in the same order for this method.
            IList<AdendaInvoiceDetail> lstAdendaInvoiceDetail = DeserializeInvoiceDetailList(hdnLstDetalleFactura.Value);

            // These controls exist only in the row's edit template, so the row must still be in
            // edit mode when this runs.
            Label lblIdDetalleFactura = (Label)grdMercancia.Rows[index].FindControl("lblGrdIdDetalleFactura");
            Label lblIdAdendaInvoiceDetail = (Label)grdMercancia.Rows[index].FindControl("lblGrdIdAdendaInvoiceDetail");
            TextBox txtDescripcion = (TextBox)grdMercancia.Rows[index].FindControl("txtGrdDescripcion");
            TextBox txtCantidad = (TextBox)grdMercancia.Rows[index].FindControl("txtGrdCantidad");
            DropDownList ddlUM = (DropDownList)grdMercancia.Rows[index].FindControl("ddlGrdUnidadMedida");
            TextBox txtPU = (TextBox)grdMercancia.Rows[index].FindControl("txtGrdPrecioUnitario");
            TextBox txtVT = (TextBox)grdMercancia.Rows[index].FindControl("txtGrdValorTotal");
            TextBox txtVD = (TextBox)grdMercancia.Rows[index].FindControl("txtGrdValorDolar");
            TextBox txtAccesorios = (TextBox)grdMercancia.Rows[index].FindControl("txtGrdAccesorios");
            TextBox txtMarca = (TextBox)grdMercancia.Rows[index].FindControl("txtGrdMarca");
            TextBox txtModelo = (TextBox)grdMercancia.Rows[index].FindControl("txtGrdModelo");
            TextBox txtSubmodelo = (TextBox)grdMercancia.Rows[index].FindControl("txtGrdSubmodelo");
            TextBox txtNumeroSerie = (TextBox)grdMercancia.Rows[index].FindControl("txtGrdSerie");

            // Both labels must hold integers; the stored-line id takes priority over the source
            // invoice detail id.
            int idDetalleFactura = int.Parse(lblIdDetalleFactura.Text);
            int idAdendaInvoiceDetail = int.Parse(lblIdAdendaInvoiceDetail.Text);

            // Every matching line is updated; ids are expected to be unique in the list.
            foreach (AdendaInvoiceDetail adendaInvoiceDetail in lstAdendaInvoiceDetail)
            {
                // Stored line: the unit text is copied from the selected item, so the placeholder
                // saves "(---)" with id -1.
                if (idAdendaInvoiceDetail > 0)
                {
                    if (adendaInvoiceDetail.IdAdendaInvoiceDetail == idAdendaInvoiceDetail)
                    {
                        adendaInvoiceDetail.Descripcion = txtDescripcion.Text;
                        adendaInvoiceDetail.Cantidad = decimal.Parse(txtCantidad.Text);
                        adendaInvoiceDetail.IdUnidadMedida = int.Parse(ddlUM.SelectedValue);
                        adendaInvoiceDetail.UM = ddlUM.SelectedItem.Text;
                        adendaInvoiceDetail.ValorUnitario = decimal.Parse(txtPU.Text);
                        adendaInvoiceDetail.Accesorios = txtAccesorios.Text;
                        adendaInvoiceDetail.Marca = txtMarca.Text;
                        adendaInvoiceDetail.Modelo = txtModelo.Text;
                        adendaInvoiceDetail.Submodelo = txtSubmodelo.Text;
                        adendaInvoiceDetail.SerialNumber = txtNumeroSerie.Text;

                        // The database write happens per line and per edit; AplicarAdenda later
                        // reloads these lines rather than saving them again.
                        adendaBLL.UpdateAdendaInvoiceDetail(adendaInvoiceDetail);

                        // ValorTotal and ValorDolares are not computed here for stored lines; they
                        // are read back after the update so the grid shows the stored values.
                        AdendaInvoiceDetail invoiceDetail = adendaBLL.GetObjectAdendaInvoiceDetail(idAdendaInvoiceDetail);
                        adendaInvoiceDetail.ValorTotal = invoiceDetail.ValorTotal;
                        adendaInvoiceDetail.ValorDolares = invoiceDetail.ValorDolares;
                    }
                }
                else if (idDetalleFactura > 0)
                {
                    // Unsaved line built from the invoice: it stays in JSON until AplicarAdenda
                    // inserts it.
                    if (adendaInvoiceDetail.IdDetalleFactura == idDetalleFactura)
                    {
                        adendaInvoiceDetail.Descripcion = txtDescripcion.Text;
                        adendaInvoiceDetail.Cantidad = decimal.Parse(txtCantidad.Text);
                        adendaInvoiceDetail.IdUnidadMedida = int.Parse(ddlUM.SelectedValue);
                        adendaInvoiceDetail.UM = ddlUM.SelectedItem.Text;
                        adendaInvoiceDetail.ValorUnitario = decimal.Parse(txtPU.Text);
                        // Total = unit price x quantity; for example 2.50 x 4 gives 10.00.
                        adendaInvoiceDetail.ValorTotal = decimal.Parse(txtPU.Text) * decimal.Parse(txtCantidad.Text);
                        // Dollar value = total x txtFactorMoneda, so 10.00 x 18.5 gives 185.00.
                        // The header factor is read at edit time; changing it later does not
                        // recompute lines already edited.
                        adendaInvoiceDetail.ValorDolares = (decimal.Parse(txtPU.Text) * decimal.Parse(txtCantidad.Text)) * decimal.Parse(txtFactorMoneda.Text);
                        adendaInvoiceDetail.Accesorios = txtAccesorios.Text;
                        adendaInvoiceDetail.Marca = txtMarca.Text;
                        adendaInvoiceDetail.Modelo = txtModelo.Text;
                        adendaInvoiceDetail.Submodelo = txtSubmodelo.Text;
                        adendaInvoiceDetail.SerialNumber = txtNumeroSerie.Text;
                    }
                }
            }

            // Leaves edit mode before rebinding, so the row shows its read-only template again.
            grdMercancia.EditIndex = -1;
            grdMercancia.DataSource = lstAdendaInvoiceDetail;
            grdMercancia.DataBind();

            // Written back so later postbacks, and the insert in AplicarAdenda, see the edited
            // values.
            hdnLstDetalleFactura.Value = JsonConvert.SerializeObject(lstAdendaInvoiceDetail);

            udpMercancia.Update();
        }

        /// <summary>
        /// Actualiza las facturas pertenecientes a una relación (solo si se agregaron o removieron facturas de la relación) las quita o las agrega
        /// </summary>
        private void ActualizarFacturasRelacion()
        {
            // Brings the stored addendum's invoice rows into line with the JSON list for an
            // existing relation. Invoices in the JSON but not stored are inserted with their
            // detail lines, and stored rows missing from the JSON are deleted. Matching is by
            // IdFactura; the nested loops cost list size x row count comparisons.
            IList<Factura> lstFactura = DeserializeInvoiceList(hdnListaFacturasRelacion.Value);

            AdendaBLL adendaBLL = new AdendaBLL(li);
            IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();

            // Reads the current rows through IdAdenda, which LoadInvoiceRelation sets just before
            // calling this method.
            lstAdendaInvoice = adendaBLL.GetAdendaInvoiceLstByIdAdenda(IdAdenda);

            IList<int> lstIdFacturaAgregarRelacion = new List<int>();
            IList<int> lstIdFacturaQuitarRelacion = new List<int>();

            //OBTENER LISTA DE FACTURAS PARA AGREGAR A LA RELACIÓN (EL JSON TIENE FACTURAS QUE NO SE ENCUENTRAN EN LA ADENDA)
            FacturaBLL facturaBLL = new FacturaBLL(li);

            // Example: stored invoices {10, 11} and JSON {11, 12} give add {12} and remove {the
            // row of 10}; invoice 11 keeps its saved edits.
            foreach (Factura factura in lstFactura)
            {
                Factura finderFactura = factura;
                bool encontrado = false;

                foreach (AdendaInvoice adendaInvoice in lstAdendaInvoice)
                {
                    AdendaInvoice finderAdendaInvoice = adendaInvoice;

                    if (finderAdendaInvoice.IdFactura == finderFactura.IdFactura)
                    {
                        encontrado = true;
                    }
                }

                if (!encontrado)
                {
                    lstIdFacturaAgregarRelacion.Add(finderFactura.IdFactura);
                }
            }

            //OBTENER LISTA DE FACTURAS PARA QUITAR DE LA RELACIÓN (LA ADENDA TIENE FACTURAS QUE NO SE ENCUENTRAN EN LA RELACIÓN FINAL (JSON))
            foreach (AdendaInvoice adendaInvoice in lstAdendaInvoice)
            {
                // The removal list holds IdAdendaInvoice values, not invoice ids, because
                // DeleteAdendaInvoice works on addendum rows.
                AdendaInvoice finderAdendaInvoice = adendaInvoice;
                bool encontrado = false;

                foreach (Factura factura in lstFactura)
                {
                    Factura finderFactura = factura;

                    if (finderFactura.IdFactura == finderAdendaInvoice.IdFactura)
                    {
                        encontrado = true;
                    }
                }

                if (!encontrado)
                {
                    lstIdFacturaQuitarRelacion.Add(finderAdendaInvoice.IdAdendaInvoice);
                }
            }


            //Ejecutar los cambios
            foreach (int IdFactura in lstIdFacturaAgregarRelacion)
            {
                // Inside this loop IdFactura is the loop variable, which hides the page property
                // of the same name. The row is built with the same location rules as
                // InsertarRelacion.
                AdendaInvoice adendaInvoice = new AdendaInvoice();

                // Each added invoice is read again from the database, as in InsertarRelacion.
                Factura facturaSeleccionada = facturaBLL.Select(IdFactura);

                adendaInvoice.IdAdenda = IdAdenda;
                adendaInvoice.IdFactura = facturaSeleccionada.IdFactura;
                adendaInvoice.InvoiceNumber = facturaSeleccionada.NumeroFactura;
                adendaInvoice.IdCurrency = facturaSeleccionada.IdMoneda;
                adendaInvoice.Subdivision = facturaSeleccionada.Subdivided;
                adendaInvoice.FactorMoneda = facturaSeleccionada.FactorMoneda;

                if (facturaSeleccionada.Compra)
                {
                    adendaInvoice.EmisorIdUbicacion = facturaSeleccionada.IdUbicacionProveedor;

                    adendaInvoice.ReceptorIdUbicacion = facturaSeleccionada.IdUbicacionCompania;
                    adendaInvoice.ReceptorNombre = facturaSeleccionada.ReceptorRazonSocial;
                    adendaInvoice.ReceptorCalle = facturaSeleccionada.ReceptorStreet;
                    adendaInvoice.ReceptorIdentificacion = facturaSeleccionada.ReceptorTaxId;
                    adendaInvoice.ReceptorNumExt = facturaSeleccionada.ReceptorExtNumber;
                    adendaInvoice.ReceptorNumInt = facturaSeleccionada.ReceptorIntNumber;
                    adendaInvoice.ReceptorIdPais = facturaSeleccionada.ReceptorIdPais.GetValueOrDefault();
                    adendaInvoice.ReceptorIdEstado = facturaSeleccionada.ReceptorIdEstado.GetValueOrDefault();
                    adendaInvoice.ReceptorIdCiudad = facturaSeleccionada.ReceptorIdCiudad.GetValueOrDefault();
                    adendaInvoice.ReceptorColonia = facturaSeleccionada.ReceptorNeighborhood;
                    adendaInvoice.ReceptorCodigoPostal = facturaSeleccionada.ReceptorCodigoPostal;
                }
                else
                {
                    adendaInvoice.EmisorIdUbicacion = facturaSeleccionada.IdUbicacionCompania;

                    adendaInvoice.ReceptorIdUbicacion = facturaSeleccionada.IdDeliverTo.GetValueOrDefault() > 0 ?
                                                            facturaSeleccionada.IdDeliverTo.GetValueOrDefault() : facturaSeleccionada.IdUbicacionCliente;

                    if (facturaSeleccionada.IdDeliverTo.GetValueOrDefault() > 0)
                    {
                        adendaInvoice.ReceptorNombre = facturaSeleccionada.DeliverToRazonSocial;
                        adendaInvoice.ReceptorCalle = facturaSeleccionada.DeliverToStreet;
                        adendaInvoice.ReceptorIdentificacion = facturaSeleccionada.DeliverToTaxId;
                        adendaInvoice.ReceptorNumExt = facturaSeleccionada.DeliverToExtNumber;
                        adendaInvoice.ReceptorNumInt = facturaSeleccionada.DeliverToIntNumber;
                        adendaInvoice.ReceptorIdPais = facturaSeleccionada.DeliverToIdPais.GetValueOrDefault();
                        adendaInvoice.ReceptorIdEstado = facturaSeleccionada.DeliverToIdEstado.GetValueOrDefault();
                        adendaInvoice.ReceptorIdCiudad = facturaSeleccionada.DeliverToIdCiudad.GetValueOrDefault();
                        adendaInvoice.ReceptorColonia = facturaSeleccionada.DeliverToNeighborhood;
                        adendaInvoice.ReceptorCodigoPostal = facturaSeleccionada.DeliverToCodigoPostal;
                    }
                    else
                    {
                        adendaInvoice.ReceptorNombre = facturaSeleccionada.ReceptorRazonSocial;
                        adendaInvoice.ReceptorCalle = facturaSeleccionada.ReceptorStreet;
                        adendaInvoice.ReceptorIdentificacion = facturaSeleccionada.ReceptorTaxId;
                        adendaInvoice.ReceptorNumExt = facturaSeleccionada.ReceptorExtNumber;
                        adendaInvoice.ReceptorNumInt = facturaSeleccionada.ReceptorIntNumber;
                        adendaInvoice.ReceptorIdPais = facturaSeleccionada.ReceptorIdPais.GetValueOrDefault();
                        adendaInvoice.ReceptorIdEstado = facturaSeleccionada.ReceptorIdEstado.GetValueOrDefault();
                        adendaInvoice.ReceptorIdCiudad = facturaSeleccionada.ReceptorIdCiudad.GetValueOrDefault();
                        adendaInvoice.ReceptorColonia = facturaSeleccionada.ReceptorNeighborhood;
                        adendaInvoice.ReceptorCodigoPostal = facturaSeleccionada.ReceptorCodigoPostal;
                    }
                }

                adendaInvoice.EmisorNombre = facturaSeleccionada.EmisorRazonSocial;
                adendaInvoice.EmisorCalle = facturaSeleccionada.EmisorStreet;
                adendaInvoice.EmisorIdentificacion = facturaSeleccionada.EmisorTaxId;
                adendaInvoice.EmisorNumExt = facturaSeleccionada.EmisorExtNumber;
                adendaInvoice.EmisorNumInt = facturaSeleccionada.EmisorIntNumber;
                adendaInvoice.EmisorIdPais = facturaSeleccionada.EmisorIdPais.GetValueOrDefault();
                adendaInvoice.EmisorIdEstado = facturaSeleccionada.EmisorIdEstado.GetValueOrDefault();
                adendaInvoice.EmisorIdCiudad = facturaSeleccionada.EmisorIdCiudad.GetValueOrDefault();
                adendaInvoice.EmisorColonia = facturaSeleccionada.EmisorNeighborhood;
                adendaInvoice.EmisorCodigoPostal = facturaSeleccionada.EmisorCodigoPostal;

                // New rows get detail lines copied from the source invoice, re-pointed to the new
                // row.
                int idAdendaInvoice = adendaBLL.InsertAdendaInvoice(adendaInvoice);

                IList<AdendaInvoiceDetail> lstAdendaInvoiceDetail = new List<AdendaInvoiceDetail>();

                lstAdendaInvoiceDetail = adendaBLL.GetAdendaDetailsByIdInvoice(facturaSeleccionada.IdFactura);

                foreach (AdendaInvoiceDetail adendaInvoiceDetail in lstAdendaInvoiceDetail)
                {
                    adendaInvoiceDetail.IdAdendaInvoice = idAdendaInvoice;
                    adendaBLL.InsertAdendaInvoiceDetail(adendaInvoiceDetail);
                }
            }

            // Deletions run after the insertions; the two lists never share an invoice, so the
            // order does not change the outcome.
            foreach (int idAdendaInvoice in lstIdFacturaQuitarRelacion)
            {
                adendaBLL.DeleteAdendaInvoice(idAdendaInvoice);
            }
        }

        /// <summary>
        /// Revisar si el usuario tiene los permisos necesarios
        /// </summary>
        private void ValidatePermissions()
        {
            // Three role codes: the first one gates the whole page, and the other two each enable
            // one action button.
            SecurityBLL securityBLL = new SupplyTrack.BLL.SecurityBLL(li);

            if (!securityBLL.IsInRole("1720"))
            {
                // Response.Redirect with one argument ends the current request, so the remaining
                // checks do not run for a user without page access.
                Response.Redirect("~/Formas/noacceso.aspx");
            }
            else
            {
                // A missing role disables only its button; the other actions on the page stay
                // available.
                if (!securityBLL.IsInRole("1721"))
                {
                    btnAplicar.Enabled = false;
                }

                if (!securityBLL.IsInRole("1722"))
                {
                    btnAplicarEnviar.Enabled = false;
                }
            }
        }
    }
}
