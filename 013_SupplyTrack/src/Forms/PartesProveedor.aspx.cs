/*
 * Code-behind for a Web Forms page that maintains the links between one part or model, identified
 * by the IdParte query string, and its suppliers or customers. A grid lists the existing links,
 * selecting a row copies its values into the edit form, and Apply saves the form through
 * clsPartes.AplicarPartesProveedor and then updates several related tables. Page_Load sets the
 * culture and the resource manager from the session, builds the form on the first request
 * according to TipoVentana and Tipo, and then handles named custom postbacks. The hidden fields
 * txtIdEntidad and txtIdParteProveedor carry the chosen entity and link id across postbacks, and
 * IsPart is kept in ViewState. Any helper that reads LocRM depends on Page_Load having created it
 * earlier in the same request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using System.Globalization;
using System.Threading;
using System.Resources;
using SupplyTrack.WEB;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.Forms
{
    public partial class PartesProveedor : SupplyTrackPage
    {
        /// <summary>
        /// Created again on every request in Page_Load from the AppStrings setting. Event handlers
        /// and helpers call GetString on it without checking for null, so they rely on Page_Load
        /// running first. Only grdPartesProveedores_ItemDataBound guards against a null value.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        /// <summary>
        /// Raw TipoVentana query value. It is null when the parameter is absent, so every
        /// comparison with "M" or "S" is false and the page takes its non-"M" branches.
        /// </summary>
        private string tipo
        {
            get { return Request.QueryString["TipoVentana"]; }
        }

        /// <summary>
        /// Whether the page edits a part (true) or a model (false). The value lives in ViewState so
        /// it survives postbacks. It is set from the Tipo query value only on the first "M"
        /// request; in other modes it keeps its default.
        /// </summary>
        protected bool IsPart
        {
            get
            {
                bool? result = (bool?)ViewState["IsPart"];
                // On the first read, when nothing is stored yet, the assignment expression writes
                // true into ViewState and returns it, so the default becomes persistent for the
                // rest of the page's life.
                return (result.HasValue) ? result.GetValueOrDefault() : (bool)(ViewState["IsPart"] = true);
            }
            set
            {
                ViewState["IsPart"] = value;
            }
        }

        /// <summary>
        /// Looks up the company part number for IdParte through ParteModeloBLL. Each read makes a
        /// new lookup, and the page reads this property several times per request. It returns an
        /// empty string when IdParte is missing or no part is found, and int.Parse throws on a
        /// non-numeric id.
        /// </summary>
        protected string NumeroParteCompania
        {
            get
            {
                string numeroParte = string.Empty;
                if (Request.QueryString["IdParte"] != null)
                {
                    int idParte = int.Parse(Request.QueryString["IdParte"]);
                    ParteModeloBLL parteBLL = new ParteModeloBLL(getLoginInfo());
                    ParteModelo parte = new ParteModelo();
                    parte.IdParte = idParte;
                    parte = parteBLL.SelectParteById(parte);
                    numeroParte = parte != null ? parte.NumeroCompania : string.Empty;
                }
                return numeroParte;
            }
        }

        /// <summary>
        /// Order matters here: the culture and LocRM come first, then the first-request form setup,
        /// then the named custom postbacks, and last the remaining-percentage label and Apply
        /// visibility. Button click and grid events run after this method and can change what it
        /// set.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // CreateSpecificCulture turns a neutral name into a specific culture, which number
                // and date formatting need. Every later decimal.Parse, ToString("F3") and
                // ToShortDateString on the page follows this culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
                // The resource base name comes from configuration, and the resources are read from
                // the executing assembly.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                //This prevents this type of error "Sys.WebForms.PageRequestManagerParserErro"
                System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "Cargar();", true);

                // Everything inside this block builds the form only once. On postbacks the
                // controls keep their items and values through view state.
                if (!IsPostBack)
                {
                    // The Delete button is shown only to users who hold this role code;
                    // DesplegarEntidades hides the grid's delete column under the same check.
                    if (!new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1231"))
                        btnEliminar.Visible = false;
                    // The three lead-time boxes start empty, and txtTotal is disabled because its
                    // value is always computed from them, never typed.
                    txtDedicated.Text = "";
                    txtTransit.Text = "";
                    txtHandling.Text = "";
                    txtDays.Text = "";
                    txtTotal.Enabled = false;
                    // Restricciones then disables Apply, New and Delete for users without a second
                    // role code, independent of the visibility set above.
                    this.Restricciones();

                    // "M" window mode builds the full editor. Every other value goes to the
                    // reduced service layout in the else branch.
                    if (tipo == "M")
                    {
                        // This mode needs Tipo in the query string, because ToString() is called
                        // on it directly here and again below.
                        if (Request.QueryString["Tipo"].ToString().Trim() == "Parte")
                            lblParteProveedor.Text = LocRM.GetString("SupPartNumber");
                        else
                            lblParteProveedor.Text = LocRM.GetString("NumeroModeloCliente");
                        lblParteProveedor.Visible = true;


                        // For these session types the entity is fixed to the logged-in user's own
                        // entity. Lookup and detail are disabled, and the number and id are filled
                        // from Session["IdEntidad"].
                        if (Session["Tipo"].ToString() == "P" || Session["Tipo"].ToString() == "L")
                        {
                            btnDetalleProveedor.Enabled = false;
                            lnkProveedores.Enabled = false;
                            txtEntidad.Disabled = true;

                            DataTable dtEntidad = new DataTable();
                            dtEntidad = clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Session["IdEntidad"].ToString().Trim()), Session["culture"].ToString()).Tables[0];
                            if (dtEntidad.Rows.Count > 0)
                            {
                                txtEntidad.Value = dtEntidad.Rows[0]["NumeroEntidad"].ToString();
                                txtIdEntidad.Value = Session["IdEntidad"].ToString().Trim();
                            }
                        }


                        // IsPart must be set here, before the column headers below and before any
                        // later ConsultarDatosEntidad call, because both choose their text or
                        // entity type from it.
                        if (Request.QueryString["Tipo"].ToString().Trim() == "Parte")
                        {
                            IsPart = true;
                            // The resource text holds the placeholder XXXXX, which is replaced
                            // with the company part number. For example, a part numbered A-100
                            // yields that title with A-100 in place of the placeholder.
                            lblPartePlanta.Text = LocRM.GetString("PartSuppliers").Replace("XXXXX", NumeroParteCompania);
                        }
                        else
                        {
                            IsPart = false;
                            lblPartePlanta.Text = LocRM.GetString("ModelCustomers").Replace("XXXXX", NumeroParteCompania);
                        }
                        btnAplicar.Text = LocRM.GetString("Aplicar");
                        btnEliminar.Text = LocRM.GetString("Eliminar");
                        btnEmpaques.Value = LocRM.GetString("PackingSettings");
                        btnExcepciones.Value = LocRM.GetString("ExcepcionesPremium");
                        // Column positions are fixed by the grid markup. Index 14 holds the delete
                        // checkbox that btnEliminar_Click reads, and indexes 2 and 4 switch
                        // between supplier and customer wording.
                        grdPartesProveedores.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                        grdPartesProveedores.Columns[2].HeaderText = IsPart ? Resources.SupplyTrack.Supplier : Resources.SupplyTrack.Customer;
                        grdPartesProveedores.Columns[4].HeaderText = IsPart ? LocRM.GetString("ParteProv") : Resources.SupplyTrack.ModelCustomerNumber;
                        grdPartesProveedores.Columns[14].HeaderText = LocRM.GetString("Eliminar");
                        ranUMC.ToolTip = LocRM.GetString("reqRequerido1");
                        reqEntidad.ToolTip = LocRM.GetString("reqRequerido1");
                        reqParteProv.ToolTip = LocRM.GetString("reqRequerido1");
                        reqParteProv.ErrorMessage = LocRM.GetString("reqRequerido");
                        reqWeight.ToolTip = LocRM.GetString("reqRequerido1");
                        lblPrice.Text = LocRM.GetString("PrecioUnitario") + ":";
                        lblCurrency.Text = LocRM.GetString("Moneda") + ":";
                        lblSOLMEREN.Text = LocRM.GetString("SOLMEREN") + ":";
                        lblREV.Text = LocRM.GetString("REV") + ":";
                        lblStatus.Text = LocRM.GetString("Estatus") + ":";
                        lblSupplierData.Text = LocRM.GetString("SupplierData") + ":";
                        // Packing, manufacturing-time and the grid header stay hidden until a row
                        // is selected or saved.
                        btnEmpaques.Visible = false;
                        btnManufacturingTime.Visible = false;
                        EncabezadoGrid.Visible = false;

                        string lsConexion = ApplicationSettings.ConnectionString;
                        // Until a supplier is chosen, the exceptions popup opens with
                        // IdSupplier=-1. Entity lookup and row selection later replace this
                        // onclick with the real entity id.
                        string strScript = "window.open ('../WEB/Forms/Pop_ExcepcionesPremium.aspx?IdSupplier=" + -1 + "&IdParte=" + Request.QueryString["IdParte"];
                        strScript += "','PopSearchQuote','width=700,height=420,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes', '_self');";
                        btnExcepciones.Attributes.Add("OnClick", strScript);

                        // The browser title repeats the localized heading chosen above.
                        this.Title = lblPartePlanta.Text;


                        // The grid must be bound here, before the final block of Page_Load
                        // auto-selects its first row.
                        DesplegarEntidades();


                        //Consulta Unidad de medida en parte
                        DataTable dtCatalogos = clsCatalogos.ConsultaCatalogo(lsConexion, int.MinValue, 15, true, Session["culture"].ToString()).Tables[0];
                        // LlenarCombo appends a "-1" placeholder item after the data rows and
                        // selects it.
                        LlenarCombo(cmbUMC, dtCatalogos, "Descripcion", "IdCatalogo", true);

                        //Consulta catalogo paises
                        dtCatalogos = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0];

                        LlenarCombo(cmbPaises, dtCatalogos, "Nombre", "IdCatalogo", true);


                        // This local variable hides the tipo property inside this block. Here it
                        // holds "1" for parts and "2" otherwise and only picks the valuation
                        // methods to load.
                        string tipo = string.Empty;
                        if (Request.QueryString["Tipo"].ToString().Trim() == "Parte")
                            tipo = "1";
                        else
                            tipo = "2";
                        dtCatalogos = clsCatalogos.ConsultarMetodosValoracion(lsConexion, tipo, Session["culture"].ToString()).Tables[0];
                        LlenarCombo(cboMetodoValoracion, dtCatalogos, "MetodoValoracion", "IdCatalogo", true);

                        LoginInfo currentLoginInfo = getLoginInfo();
                        SpecialProgramBLL supplierBLL = new SpecialProgramBLL(currentLoginInfo);
                        SpecialProgram supplierFinder = new SpecialProgram();
                        supplierFinder.Culture = currentLoginInfo.Culture;
                        System.Collections.Generic.IList<SpecialProgram> specialProgramList = supplierBLL.SelectSpecialProgramList(supplierFinder);
                        // The business objects are turned into a DataTable so that LlenarCombo can
                        // bind them by column name.
                        dtCatalogos = CollectionHelper.ConvertTo(specialProgramList);
                        LlenarCombo(ddlSpecialProgram, dtCatalogos, "Description", "IdSpecialProgram", true);

                        CertificationStatusBLL certificationStatusBLL = new SupplyTrack.BLL.CertificationStatusBLL(currentLoginInfo);
                        System.Collections.Generic.IList<CertificationStatus> certificationStatusList = certificationStatusBLL.GetCertificationStatusAll(currentLoginInfo.Culture);
                        dtCatalogos = CollectionHelper.ConvertTo(certificationStatusList);
                        LlenarCombo(ddlEligibilityStatus, dtCatalogos, "Description", "IdCertificationStatus", true);

                        // The same catalog as cmbUMC is loaded again for the checkbox list, this
                        // time showing the Nombre column instead of Descripcion.
                        dtCatalogos = clsCatalogos.ConsultaCatalogo(lsConexion, int.MinValue, 15, true, Session["culture"].ToString()).Tables[0];
                        chkUnidadesMedida.DataTextField = "Nombre";
                        chkUnidadesMedida.DataValueField = "IdCatalogo";
                        chkUnidadesMedida.DataSource = dtCatalogos;
                        chkUnidadesMedida.DataBind();

                        loadCurrencies();
                        // With the invariant culture this shows "0.000"; other cultures can use a
                        // different decimal separator.
                        txtPrice.Text = 0.0M.ToString("F3");

                        // An IdUMP of "-1" shows an undefined unit. Any other value is stored in
                        // txtIdUMP so that LimpiarCampos can try to preselect it, and cmbUMC is
                        // positioned on it now.
                        if (Request.QueryString["IdUMP"] != null)
                        {
                            if (Request.QueryString["IdUMP"].ToString() == "-1")
                            {
                                lblUMP.Text = "Indefinida";
                            }
                            else
                            {
                                lblUMP.Text = Request.QueryString["UMP"].ToString();
                                txtIdUMP.Value = Request.QueryString["IdUMP"].ToString();
                                BuscarEnCombo(cmbUMC, Request.QueryString["IdUMP"].ToString());
                            }
                        }
                        
                        // Production lines for the session company are offered as a radio list.
                        // The tr16 row that holds them is hidden when the company has none.
                        int CompanyID = Convert.ToInt32(Session["IdCompania"]);
                        string SqlConn = ApplicationSettings.ConnectionString;
                        DataTable dtLineUbi = clsCatalogos.ConsultaLinea(SqlConn, CompanyID);
                        rblLine.DataValueField = "IdLine";
                        rblLine.DataTextField = "Description";
                        rblLine.DataSource = dtLineUbi;
                        rblLine.DataBind();
                        lblLine.Visible = true;
                        if (dtLineUbi.Rows.Count == 0)                        
                            tr16.Visible = false;

                        // These fill the remaining selectors. Each of them puts a "-1" placeholder
                        // at index 0, which the save code treats as no selection.
                        FillCustomBroker();
                        AddFilterToAC();
                        FillComboTransport();
                        FillComboEquipment();
                        FillDefaultCarrier();
                        FillDefaultProgramManager();

                    }
                    else
                    {
                        // The non-"M" layout: the service heading and reduced rows. Carrier and
                        // customs-broker fields are hidden, so their combos are never filled in
                        // this mode.
                        CustomizeWhenService();
                        DesplegarEntidades();
                        ddlDefaultCarrier.Visible = false;
                        ddlDefaultCustomBroker.Visible = false;
                        lblDefaultCarrier.Visible = false;
                        lbDefaultCustomBroker.Visible = false;
                        lblCarrierExpiration.Visible = false;
                        ltCustomBrokerExpiration.Visible = false;
                        txtCarrierExpiration.Visible = false;
                        txtCustomBrokerExpiration.Visible = false;
                        dteCarrierExpiration.Visible = false;
                        dteCustomBrokerExpiration.Visible = false;
                        lbFormatoFechaCustomBroker.Visible = false;
                        lbFormatoFechaCarrier.Visible = false;
                    }

                    // When the page is opened for a given supplier or customer, the entity is
                    // preset and the number defaults to "Sin Número". Apply becomes Continue and
                    // closes the window after saving. If both ids are present, IdCliente wins
                    // because it is assigned last.
                    if (Request.QueryString["IdProveedor"] != null || Request.QueryString["IdCliente"] != null)
                    {
                        txtParteProveedor.Text = "Sin Número";
                        if (Request.QueryString["IdProveedor"] != null)
                            txtIdEntidad.Value = Request.QueryString["IdProveedor"].ToString();
                        if (Request.QueryString["IdCliente"] != null)
                            txtIdEntidad.Value = Request.QueryString["IdCliente"].ToString();
                        btnAplicar.Text = LocRM.GetString("Continuar");
                        btnNuevo.Visible = false;
                        btnEliminar.Visible = false;
                        btnCerrar.Visible = false;
                    }

                    // Selecting the first row on load fills the form at once. The handler reads
                    // only the grid's SelectedItem, so the sender and the null arguments passed
                    // here do not matter.
                    if (grdPartesProveedores.Items.Count >= 1)
                    {
                        grdPartesProveedores.SelectedIndex = 0;
                        grdPartesProveedores_SelectedIndexChanged(grdPartesProveedores.Items[0], null);
                    }

                }

                //Este evento ejecuta el proceso para consultar la informacion de la entidad al retornar de la ventana 
                //emergente de busqueda de entidades.
                if (Request.Params[postEventSourceID] == "ConsultarEntidad1")
                {
                    // The entity search popup posts back with this event target and the chosen
                    // entity id as the argument. The id is stored and the entity's details are
                    // loaded. This check runs on every request, not only on postbacks.
                    txtIdEntidad.Value = Request.Params[postEventArgumentID].ToString();
                    ConsultarDatosEntidad();

                    int IdEntidad = -1;
                    // A missing or non-numeric id gives -1, which is the same value the popup
                    // receives before any supplier is chosen.
                    if (!int.TryParse(txtIdEntidad.Value, out IdEntidad))
                        IdEntidad = -1;
                    string strScript = "window.open ('../WEB/Forms/Pop_ExcepcionesPremium.aspx?IdSupplier=" + IdEntidad.ToString() + "&IdParte=" + Request.QueryString["IdParte"];
                    strScript += "','PopSearchQuote','width=1044,height=474,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=no');";
                    btnExcepciones.Attributes.Add("OnClick", strScript);
                    // The exceptions button is shown only for parts. Equals throws when Tipo is
                    // absent.
                    if (Request.QueryString["Tipo"].Equals("Parte"))
                    {
                        btnExcepciones.Visible = true;
                    }
                    AddFilterToAC();
                }

                // Deletes the link whose id arrives as the event argument, then clears the form,
                // rebinds the grid and drops the selection. int.Parse throws on a non-numeric
                // argument.
                if (Request.Params[postEventSourceID] == "DeletePartXSupplier")
                {
                    string SqlConn = ApplicationSettings.ConnectionString;
                    int IdParteProveedor = int.Parse(Request.Params[postEventArgumentID].ToString());
                    clsPartes.EliminarParteXProveedor(SqlConn, IdParteProveedor);
                    LimpiarCampos();
                    DesplegarEntidades();
                    grdPartesProveedores.SelectedIndex = -1;
                    lblMensajes2.Text = string.Empty;
                }

                // Saves the form directly. btnAplicar_Click takes this path only when the link has
                // no orders or invoices, and otherwise it first asks through the
                // updateParteRelacionada script.
                if (Request.Params[postEventSourceID] == "UpdatePartXSupplier")
                {
                    AplicarParteProveedor();
                }

                // Although it is named for a link, this holds the part id from the query string.
                // An empty entity is sent as supplier 0, and the label is refreshed on every
                // request.
                int idPartXSupplier = int.Parse(Request.QueryString["IdParte"]);
                int idSupplier = int.Parse(txtIdEntidad.Value == string.Empty ? "0" : txtIdEntidad.Value);
                PartsXSupplierBLL bl = new PartsXSupplierBLL(getLoginInfo());
                int remainingPercentage = bl.SelectRemainingPercentageByPart(idPartXSupplier, idSupplier);
                lblValidPercentage.Text = " ("+Resources.Errors.MaxAllowedPercentage + ": " + remainingPercentage.ToString() + " )";
            }
            catch (SupplyTrackValidationException ex)
            {
                VerificarSesion();
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }

            // Apply is shown only when an entity number is present and the window mode is "S" or
            // "M". Grid selection and other handlers that run after Page_Load can change it again.
            if (txtEntidad.Value == "" || txtEntidad == null)
            {
                btnAplicar.Visible = false;
            }
            else
                if (tipo == "S" || tipo == "M") btnAplicar.Visible = true;
                else btnAplicar.Visible = false;

        }

        /// <summary>
        /// The "-1" item at index 0 lets LimpiarCampos reset the combo and lets the save code send
        /// -1 for no transport type.
        /// </summary>
        private void FillComboTransport()
        {
            CatalogoDAL dal = new CatalogoDAL();
            cmbTransport.DataSource = dal.SelectTipoTransporte();
            cmbTransport.DataTextField = "Name";
            cmbTransport.DataValueField = "IdCatalogo";
            cmbTransport.DataBind();
            cmbTransport.Items.Insert(0, new System.Web.UI.WebControls.ListItem(LocRM.GetString("AllItemsCmb"), "-1"));
        }

        /// <summary>
        /// Same pattern as the transport combo: equipment catalog rows plus a leading "-1" item.
        /// </summary>
        private void FillComboEquipment()
        {
            CatalogoDAL dal = new CatalogoDAL();
            cmbEquipment.DataSource = dal.SelectEquipo();
            cmbEquipment.DataTextField = "Name";
            cmbEquipment.DataValueField = "IdCatalogo";
            cmbEquipment.DataBind();
            cmbEquipment.Items.Insert(0, new System.Web.UI.WebControls.ListItem(LocRM.GetString("AllItemsCmb"), "-1"));
        }

        /// <summary>
        /// Builds the layout for non-"M" windows. The part must exist, because Rows[0] is read
        /// without a count check. It fills the description, headings and popup script, and hides
        /// every listed row except tr2. IsPart keeps its default value here.
        /// </summary>
        private void CustomizeWhenService()
        {
            lblPartePlanta.Text = LocRM.GetString("ServiceSuppliers");
            string lsConexion = ApplicationSettings.ConnectionString;
            int iIdParte = int.Parse(Request.QueryString["IdParte"].ToString());
            DataSet dsPartes = clsPartes.ConsultarXIdParte(lsConexion, iIdParte);
            string strParte = dsPartes.Tables[0].Rows[0]["DescParte"].ToString();
            txtDescFraccion.Text = strParte;

            grdPartesProveedores.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
            grdPartesProveedores.Columns[2].HeaderText = IsPart ? Resources.SupplyTrack.Supplier : Resources.SupplyTrack.Customer;
            grdPartesProveedores.Columns[4].HeaderText = IsPart ? LocRM.GetString("ParteProv") : Resources.SupplyTrack.ModelCustomerNumber;
            grdPartesProveedores.Columns[14].HeaderText = LocRM.GetString("Eliminar");
            string strScript = "window.open ('../WEB/Forms/Pop_ExcepcionesPremium.aspx?IdSupplier=" + -1 + "&IdParte=" + Request.QueryString["IdParte"];
            strScript += "','PopSearchQuote','width=1044,height=474,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=no');";
            btnExcepciones.Attributes.Add("OnClick", strScript);
            lblParteProveedor.Text = LocRM.GetString("ServiceNumber");
            btnAplicar.Visible = true;
            btnEmpaques.Visible = false;
            btnManufacturingTime.Visible = false;
            btnNuevo.Visible = true;
            btnAplicar.Text = LocRM.GetString("Aplicar");
            btnEliminar.Text = LocRM.GetString("Eliminar");
            btnEmpaques.Value = LocRM.GetString("PackingSettings");
            btnExcepciones.Value = LocRM.GetString("ExcepcionesPremium");

            // In this mode the number field starts with the company's own part number, which is
            // looked up again through NumeroParteCompania.
            txtParteProveedor.Text = NumeroParteCompania;
            tr2.Visible = true;
            tr3.Visible = false;
            tr4.Visible = false;
            tr5.Visible = false;
            tr7.Visible = false;
            tr8.Visible = false;
            tr9.Visible = false;
            tr10.Visible = false;
            tr12.Visible = false;
            tr13.Visible = false;
            tr14.Visible = false;
            tr15.Visible = false;
            tr16.Visible = false;
            tr17.Visible = false;
            tr18.Visible = false;
            tr19.Visible = false;
            tr20.Visible = false;
            tr21.Visible = false;
            tr22.Visible = false;
            tr23.Visible = false;
            tr24.Visible = false;
            tr25.Visible = false;
            tr26.Visible = false;
            tr28.Visible = false;
            tr29.Visible = false;
            tr30.Visible = false;
            tr31.Visible = false;
            tr32.Visible = false;
            tr33.Visible = false;
            tr34.Visible = false;
        }

        /// <summary>
        /// Loads entities of type "A" for the session company into the customs-broker combo. The
        /// bound value is IdEntidad, and AplicarParteProveedor sends it as a string, using an empty
        /// string for the "-1" item.
        /// </summary>
        private void FillCustomBroker()
        {
            System.Data.DataTable dtPartsBydescription;
            string lsConexion = ApplicationSettings.ConnectionString;
            dtPartsBydescription = clsOrdenesCompra.ConsultarEntidadXTipo(lsConexion, "A", Convert.ToInt32(Session["IdCompania"]), true).Tables[0];
            ddlDefaultCustomBroker.DataSource = dtPartsBydescription;
            ddlDefaultCustomBroker.DataTextField = "RazonSocial";
            ddlDefaultCustomBroker.DataValueField = "IdEntidad";
            ddlDefaultCustomBroker.DataBind();
            ddlDefaultCustomBroker.Items.Insert(0, new System.Web.UI.WebControls.ListItem(LocRM.GetString("AllItemsCmb"), "-1"));
        }

        /// <summary>
        /// Lists the carriers for the logged-in company. The placeholder is inserted into the list
        /// as a carrier object with IdEntidad -1 before binding, so the returned IList must accept
        /// Insert.
        /// </summary>
        private void FillDefaultCarrier()
        {
            LoginInfo info = getLoginInfo();
            TransportistaBLL BLL = new TransportistaBLL(info);
            EntidadFinder finder = new EntidadFinder();
            finder.IdCompania = info.IdCompany;
            IList<Transportista> carriers = BLL.Select(finder);            

            Transportista carrier = new Transportista();
            carrier.RazonSocial = LocRM.GetString("AllItemsCmb");
            carrier.IdEntidad = -1;
            carriers.Insert(0, carrier);

            ddlDefaultCarrier.DataSource = carriers;
            ddlDefaultCarrier.DataTextField = "RazonSocial";
            ddlDefaultCarrier.DataValueField = "IdEntidad";
            ddlDefaultCarrier.DataBind();
        }

        /// <summary>
        /// Narrows the autocomplete lookups. Seller suggestions are limited to the chosen supplier,
        /// and buyer and planner suggestions are limited to the session company.
        /// </summary>
        private void AddFilterToAC()
        {
            int idSupplier = int.MinValue;

            //Supplier
            if (int.TryParse(txtIdEntidad.Value, out idSupplier) && idSupplier > 0)
            {
                txtAutoCompSeller.idFilter = idSupplier;
            }

            //Buyer
            
            txtAutoCompBuyer.idFilter = Convert.ToInt32(Session["IdCompania"]);
            //Planner
            txtAutoCompPlanner.idFilter = Convert.ToInt32(Session["IdCompania"]);
        }

        /// <summary>
        /// Adds the "-1" item and then one item per currency. Items are appended, not rebound, so
        /// calling this a second time would repeat every entry, which is why only the first request
        /// calls it.
        /// </summary>
        private void loadCurrencies()
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();
                CatCurrencyBLL bl = new CatCurrencyBLL(loginInfo);
                CatalogFinder finder = new CatalogFinder();
                finder.Culture = loginInfo.Culture;

                ddlCurrency.Items.Add(new System.Web.UI.WebControls.ListItem(LocRM.GetString("AllItemsCmb"), "-1"));
                IList<CatCurrency> currencies = bl.Select(finder);
                foreach (CatCurrency currency in currencies)
                    ddlCurrency.Items.Add(new System.Web.UI.WebControls.ListItem(currency.Name, currency.IdCatalog.ToString()));
                ddlCurrency.SelectedValue = "-1";
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Asks HistoricalCostBLL for the part and supplier with Max set and takes the first row's
        /// cost and currency. When no row comes back, the price and currency already in the form
        /// stay as they are, and callers run LimpiarCampos first so that means "0.0" and "-1".
        /// </summary>
        private void loadCurrentPrice(int idPart, int idSupplier)
        {
            try
            {
                HistoricalCostBLL histBLL = new HistoricalCostBLL(getLoginInfo());
                HistoricalCostFinder histFinder = new HistoricalCostFinder();

                histFinder.Max = true;
                histFinder.IdPart = idPart;
                histFinder.IdSupplier = idSupplier;

                IList<HistoricalCost> data = histBLL.Select(histFinder);
                if (data.Count > 0)
                {
                    // Three decimals are shown. A stored cost of 12.5 appears as 12.500, with the
                    // separator of the current culture.
                    txtPrice.Text = data[0].Cost.ToString("F3");
                    ddlCurrency.SelectedValue = data[0].IdCurrency.ToString();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                VerificarSesion();
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Selects the first item whose trimmed text matches case-insensitively. For example, " kg
        /// " matches "KG". When nothing matches, the "-1" item chosen first stays selected.
        /// </summary>
        public void BuscarEnComboXTexto(System.Web.UI.WebControls.DropDownList Combo, string Texto)
        {
            Combo.SelectedValue = "-1";
            for (int iCombos = 0; iCombos <= Combo.Items.Count - 1; iCombos++)
            {
                if (Combo.Items[iCombos].Text.Trim().ToUpper() == Texto.Trim().ToUpper())
                {
                    Combo.SelectedIndex = iCombos;
                    break;
                }
            }
        }

        /// <summary>
        /// Binds the grid of links for IdParte. For session types P and L, only the rows of the
        /// logged-in entity are requested, in the session culture. The grid and its header are
        /// hidden when no rows return, and otherwise the count is shown in lblMensajes2.
        /// </summary>
        private void DesplegarEntidades()
        {
            string lsConexion = ApplicationSettings.ConnectionString;

            if (Session["Tipo"].ToString() == "P" || Session["Tipo"].ToString() == "L")
                grdPartesProveedores.DataSource = clsPartes.ConsultarXProveedores(lsConexion, Convert.ToInt32(Request.QueryString["IdParte"]), (string)Session["culture"], int.Parse(Session["IdEntidad"].ToString())).Tables[0];
            else
                grdPartesProveedores.DataSource = clsPartes.ConsultarXProveedores(lsConexion, Convert.ToInt32(Request.QueryString["IdParte"])).Tables[0];

            // The delete checkbox column is hidden under the same role code that hides the Delete
            // button.
            if (!new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1231"))
                grdPartesProveedores.Columns[14].Visible = false;
            grdPartesProveedores.DataBind();
            if (grdPartesProveedores.Items.Count == 0)
            {
                grdPartesProveedores.Visible = false;
                EncabezadoGrid.Visible = false;
            }
            else
            {
                lblMensajes2.Text = LocRM.GetString("RegistrosEncontrados") + ": " + grdPartesProveedores.Items.Count.ToString();
                grdPartesProveedores.Visible = true;
                EncabezadoGrid.Visible = true;
            }
        }

        /// <summary>
        /// The ItemDataBound handler is attached before base.OnInit, so it is in place for every
        /// binding during the request.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.grdPartesProveedores.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdPartesProveedores_ItemDataBound);
        }

        /// <summary>
        /// Binds a combo from a table and, if asked, appends a "-1" item at the end, not at the
        /// top, and selects it. For example, a three-row table gives four items with "(------)"
        /// last and selected. An empty table gives one item showing the NoRegistros text.
        /// </summary>
        private void LlenarCombo(System.Web.UI.WebControls.DropDownList Combo, System.Data.DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();
            if (AgregarItem)
            {
                string Item = "(------)";
                if (tblTabla.Rows.Count == 0) Item = LocRM.GetString("NoRegistros");
                Combo.Items.Add(Item);
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }

        // FS: the cmbProveedores_SelectedIndexChanged is not used in the page
        private void cmbProveedores_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ConsultarDatosEntidad();
            }
            catch (SupplyTrackValidationException ex)
            {
                VerificarSesion();
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Loads number, corporate number, address and name for the entity in txtIdEntidad. In "M"
        /// mode the entity type is "P" for parts and "L" for models; any other mode uses "X". With
        /// no id, or no row found, only the detail label is cleared.
        /// </summary>
        private void ConsultarDatosEntidad()
        {
            if (txtIdEntidad.Value.Trim() != "")
            {
                string lsConexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                DataTable dtEntidad = new DataTable();
                if (tipo == "M")
                    dtEntidad = clsEntidad.ConsultarDatosEntidad(lsConexion, IsPart ? "P" : "L", int.Parse(txtIdEntidad.Value.ToString()), Convert.ToInt32(Session["IdCompania"])).Tables[0];
                else
                    dtEntidad = clsEntidad.ConsultarDatosEntidad(lsConexion, "X", int.Parse(txtIdEntidad.Value.ToString()), Convert.ToInt32(Session["IdCompania"])).Tables[0];


                if (dtEntidad.Rows.Count > 0)
                {
                    txtEntidad.Value = dtEntidad.Rows[0]["NumeroEntidad"].ToString();
                    string NumeroCorporativo = dtEntidad.Rows[0]["NumeroCorporativo"].ToString();
                    string Direccion = dtEntidad.Rows[0]["Dir1"].ToString();
                    // The detail line is built from localized labels, for example "Number: 123
                    // Address: main street", and written as InnerHtml.
                    lblDetProveedor.InnerHtml = Resources.SupplyTrack.Number + ": " + NumeroCorporativo + " " + LocRM.GetString("Domicilio") + ": " + Direccion;
                    lblSupplierName.InnerHtml = dtEntidad.Rows[0]["RazonSocial"].ToString();
                }
                else
                    lblDetProveedor.InnerHtml = string.Empty;
            }
            else
                lblDetProveedor.InnerHtml = string.Empty;
        }

        /// <summary>
        /// Returns an empty string for blank input. Otherwise the text is parsed with the current
        /// culture and returned as eight digits: year, month, day.
        /// </summary>
        private string AFechaAnsi(string Fecha)
        {
            if (Fecha.Trim() == string.Empty) return string.Empty;
            DateTime fecha = Convert.ToDateTime(Fecha);
            string result = fecha.ToString("yyyyMMdd");
            return result;
        }

        /// <summary>
        /// Checks whether the selected link is already used by orders or invoices. An unsaved form
        /// sends int.MinValue. A linked record triggers the client updateParteRelacionada script,
        /// which can come back through the UpdatePartXSupplier postback; an unlinked one is saved
        /// at once.
        /// </summary>
        protected void btnAplicar_Click(object sender, System.EventArgs e)
        {
            PartsXSupplierBLL partBLL = new PartsXSupplierBLL(getLoginInfo());
            int ParteProveedorId = int.MinValue;
            if (txtIdParteProveedor.Value != string.Empty)
                ParteProveedorId = int.Parse(txtIdParteProveedor.Value.Trim());
            if (partBLL.IsLinkedToOrderOrInvoice(ParteProveedorId))
            {
                //Limit relation is shown 
                ScriptManager.RegisterStartupScript(this, this.GetType(), "UpdateParteRelacionada", "updateParteRelacionada();", true);
            }
            else
            {
                AplicarParteProveedor();
            }
        }

        /// <summary>
        /// Saves the form as one part-supplier link and then updates its transactional units, line
        /// locations, planner, buyer, carrier and broker history, and lead times, using the id that
        /// the save writes into txtIdParteProveedor. The early returns for validation, percentage
        /// or duplicates leave everything untouched.
        /// </summary>
        private void AplicarParteProveedor()
        {
            LoginInfo loginInfo = getLoginInfo();
            // Establecer cadena de conexion
            try
            {
                // The total box is enabled while saving and disabled again at the end.
                txtTotal.Enabled = true;
                // Blank lead-time and day fields become zero so that the validators and the parses
                // further down accept them.
                if (txtDedicated.Text == "")
                {
                    txtDedicated.Text = "0.0";
                }
                if (txtTransit.Text == "")
                {
                    txtTransit.Text = "0.0";
                }
                if (txtHandling.Text == "")
                {
                    txtHandling.Text = "0.0";
                }
                if (txtTotal.Text == "")
                {
                    txtTotal.Text = "0.0";
                }
                if (txtDays.Text == "")
                {
                    txtDays.Text = "0";
                }

                // Validation is called explicitly because this method is also reached from the
                // UpdatePartXSupplier postback, not only from a button click.
                this.Page.Validate();
                if (!this.Page.IsValid)
                    return;

                // The entered share may not exceed what the part still has available for this
                // supplier. For example, with 30 remaining, an entry of 40 fails: the validator is
                // flagged, the label turns red and nothing is saved. float.Parse throws on
                // non-numeric text.
                if (txtAssignedPercentage.Text != string.Empty)
                {
                    PartsXSupplierBLL percentageBLL = new PartsXSupplierBLL(getLoginInfo());
                    int remainingPercentage = percentageBLL.SelectRemainingPercentageByPart(int.Parse(Request.QueryString["IdParte"]), int.Parse(txtIdEntidad.Value == string.Empty ? "0" : txtIdEntidad.Value));
                    if (float.Parse(txtAssignedPercentage.Text) > remainingPercentage)
                    {
                        cvMaximumAllowedPercentage.IsValid = false;
                        lblValidPercentage.Style.Add("color", "red");
                        return;
                    }
                    lblValidPercentage.Style.Remove("color");
                }

                // With no grid selection the form is a new link, so an entity that already appears
                // in hidden column 13 of any row is rejected as repeated.
                if (grdPartesProveedores.SelectedIndex == -1)
                {
                    for (int comparePorcent = 0; comparePorcent < grdPartesProveedores.Items.Count; comparePorcent++)
                    {
                        if (grdPartesProveedores.Items[comparePorcent].Cells[13].Text == txtIdEntidad.Value.ToString())
                        {
                            custError.ErrorMessage = LocRM.GetString("Información Repetida");
                            custError.IsValid = false;
                            return;
                        }
                    }
                }

                #region Método AplicarParteProveedor
                // int.MinValue marks a new record for AplicarPartesProveedor; otherwise the stored
                // link id is updated.
                int ParteProveedorId = int.MinValue;
                if (txtIdParteProveedor.Value != string.Empty)
                    ParteProveedorId = int.Parse(txtIdParteProveedor.Value.Trim());

                // double.MinValue stands for an empty dimension. Values are stored in centimetres
                // and kilograms.
                double Alto = double.MinValue;
                double Ancho = double.MinValue;
                double Largo = double.MinValue;
                double Peso = double.MinValue;
                if (txtHeight.Text != string.Empty)
                {
                    Alto = double.Parse(txtHeight.Text);
                    // Inches become centimetres. For example, 10 gives 25.4, rounded to five
                    // decimals by Convertir.
                    if (rdbInches.Checked) Alto = Convertir(Alto, 2.54, false);
                }
                if (txtWidth.Text != string.Empty)
                {
                    Ancho = double.Parse(txtWidth.Text);
                    if (rdbInches.Checked) Ancho = Convertir(Ancho, 2.54, false);
                }
                if (txtLength.Text != string.Empty)
                {
                    Largo = double.Parse(txtLength.Text);
                    if (rdbInches.Checked) Largo = Convertir(Largo, 2.54, false);
                }
                if (txtWeight.Text != string.Empty)
                {
                    Peso = double.Parse(txtWeight.Text);
                    // Pounds become kilograms at 0.4536. For example, 10 gives 4.536, and the box
                    // is rewritten as "4.53600" so the form now shows kilograms.
                    if (rdbPounds.Checked) Peso = Convertir(Peso, .4536, false);
                    txtWeight.Text = Convert.ToString(string.Format("{0:0.00000}", Peso));
                }

                // A price that does not parse is saved as 0.
                decimal price = 0;
                decimal.TryParse(txtPrice.Text, out price);
                // txtDays was defaulted to "0" above if empty, but non-numeric text still throws
                // here.
                int daysBeforeNotification = int.Parse(txtDays.Text);
                // An empty SelectedValue becomes -1, which is also the value of every placeholder
                // item, so "nothing chosen" reaches the save the same way in both cases.
                int idSpecialProgram = string.IsNullOrEmpty(ddlSpecialProgram.SelectedValue) ? -1 : int.Parse(ddlSpecialProgram.SelectedValue);
                int idEligibilityStatus = string.IsNullOrEmpty(ddlEligibilityStatus.SelectedValue) ? -1 : int.Parse(ddlEligibilityStatus.SelectedValue);
                string certificateNumber = txtCertificateNumber.Text.Trim();
                DateTime eligibilityStartDate = (dteEligibilityStartDate.SelectedDate == DateTime.MinValue) ? DateTime.MinValue : dteEligibilityStartDate.SelectedDate;
                DateTime eligibilityEndDate = (dteEligibilityEndDate.SelectedDate == DateTime.MinValue) ? DateTime.MinValue : dteEligibilityEndDate.SelectedDate;

                int idTransportType = string.IsNullOrEmpty(cmbTransport.SelectedValue) ? -1 : int.Parse(cmbTransport.SelectedValue);
                int idEquipment = string.IsNullOrEmpty(cmbEquipment.SelectedValue) ? -1 : int.Parse(cmbEquipment.SelectedValue);
                int idCountry = string.IsNullOrEmpty(cmbPaises.SelectedValue) ? -1 : int.Parse(cmbPaises.SelectedValue);
                int idUnitOfMeasure = string.IsNullOrEmpty(cmbUMC.SelectedValue) ? -1 : int.Parse(cmbUMC.SelectedValue);
                int metodoValoracion = string.IsNullOrEmpty(cboMetodoValoracion.SelectedValue) ? -1 : int.Parse(cboMetodoValoracion.SelectedValue);
                int idCurrency = string.IsNullOrEmpty(ddlCurrency.SelectedValue) ? -1 : int.Parse(ddlCurrency.SelectedValue);

				// A login is sent only when the box has text and its stored id is neither empty
				// nor "0"; otherwise an empty string is saved.
				string plannerLogin = !string.IsNullOrEmpty(txtAutoCompPlanner.Text) && txtAutoCompPlanner.valueID != "0" && !string.IsNullOrEmpty(txtAutoCompPlanner.valueID) ? txtAutoCompPlanner.valueID : string.Empty;
				string buyerLogin = !string.IsNullOrEmpty(txtAutoCompBuyer.Text) && txtAutoCompBuyer.valueID != "0" && !string.IsNullOrEmpty(txtAutoCompBuyer.valueID) ? txtAutoCompBuyer.valueID : string.Empty;
				string sellerLogin = !string.IsNullOrEmpty(txtAutoCompSeller.Text) && txtAutoCompSeller.valueID != "0" && !string.IsNullOrEmpty(txtAutoCompSeller.valueID) ? txtAutoCompSeller.valueID : string.Empty;

                decimal porcentaje = 0;
                decimal.TryParse(txtAssignedPercentage.Text, out porcentaje);
                int IdCarrier = ddlDefaultCarrier.SelectedValue == "" ? -1 : int.Parse(ddlDefaultCarrier.SelectedValue);

                DateTime ExpirationCarrier = (dteCarrierExpiration.SelectedDate == DateTime.MinValue) ? DateTime.MinValue : dteCarrierExpiration.SelectedDate;

                // The broker id is sent as text, with the "-1" placeholder changed to an empty
                // string. The carrier keeps -1.
                string IdCustomBroker = ddlDefaultCustomBroker.SelectedValue == "-1" ? string.Empty : ddlDefaultCustomBroker.SelectedValue;

                DateTime CustomBrokerExpiration = (dteCustomBrokerExpiration.SelectedDate == DateTime.MinValue) ? DateTime.MinValue : dteCustomBrokerExpiration.SelectedDate;

                // Index 0 is the placeholder that FillDefaultProgramManager inserts, so any index
                // below 1 saves no program manager.
                string IdProgramManager = dropDownUsersMyCompany.SelectedIndex < 1 ? string.Empty : dropDownUsersMyCompany.SelectedValue;
                string strConn = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                // The save returns the link id, which is written back to the hidden field. Every
                // following step, and the next Apply, therefore work with the saved row even when
                // it was new.
                txtIdParteProveedor.Value = clsPartes.AplicarPartesProveedor(strConn, ParteProveedorId, Convert.ToInt32(Request.QueryString["IdParte"]), int.Parse(txtIdEntidad.Value.ToString()), txtParteProveedor.Text.Trim(), txtFraccion.Text.Trim(), idCountry, idUnitOfMeasure, txtDescFraccion.Text, IsPart ? "P" : "L", metodoValoracion, price, idCurrency, Alto, Ancho, Largo, Peso, plannerLogin, buyerLogin, idTransportType, idEquipment, porcentaje, daysBeforeNotification, IdCarrier, ExpirationCarrier, IdCustomBroker, CustomBrokerExpiration, sellerLogin, txtSOLMEREN.Text.Trim(), txtREV.Text.Trim(), txtStatus.Text.Trim(), txtSupplierData.Text.Trim(), IdProgramManager, idSpecialProgram, idEligibilityStatus, certificateNumber, eligibilityStartDate, eligibilityEndDate).ToString();

                // A new link needs a fresh bind to appear. An edited row is patched in place,
                // using the same cell positions that grdPartesProveedores_SelectedIndexChanged
                // reads.
                if (grdPartesProveedores.SelectedIndex == -1)
                    DesplegarEntidades();
                else
                {
                    grdPartesProveedores.SelectedItem.Cells[4].Text = txtParteProveedor.Text;
                    grdPartesProveedores.SelectedItem.Cells[5].Text = txtFraccion.Text;
                    grdPartesProveedores.SelectedItem.Cells[13].Text = txtIdEntidad.Value.ToString();
                    grdPartesProveedores.SelectedItem.Cells[15].Text = cmbPaises.SelectedValue.Trim();
                    grdPartesProveedores.SelectedItem.Cells[16].Text = cmbUMC.SelectedValue.Trim();
                    grdPartesProveedores.SelectedItem.Cells[17].Text = txtDescFraccion.Text;
                    grdPartesProveedores.SelectedItem.Cells[28].Text = cboMetodoValoracion.SelectedValue;
                }

                // The unit links are replaced as a whole: all are deleted, then one is inserted
                // per checked box, counting the inserts for the label.
                clsPartes.EliminarPartesProveedorUMT(strConn, int.Parse(txtIdParteProveedor.Value.Trim()));
                lbl_UMT.InnerHtml = string.Empty;
                int Contador = 0;
                for (int Fila = 0; Fila < chkUnidadesMedida.Items.Count; Fila++)
                {
                    if (chkUnidadesMedida.Items[Fila].Selected)
                    {
                        clsPartes.InsertarPartesProveedorUMT(strConn, int.Parse(txtIdParteProveedor.Value), int.Parse(chkUnidadesMedida.Items[Fila].Value));
                        Contador++;
                    }
                }

                EtiquetaUMT(Contador); //Contador 0 = Nada / 1 = UMT ; >1= VariasUMT
                #endregion

                // When the page was opened for a given supplier or customer, the opener window is
                // refreshed through its RefrescarConsultaPartes postback and this window closes.
                if (Request.QueryString["IdProveedor"] != null || Request.QueryString["IdCliente"] != null)
                    ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), DateTime.Now.ToString(), "window.opener.__doPostBack('RefrescarConsultaPartes','');window.close();", true);

                // The packing popup is rebuilt so it points at the entity that was just saved.
                btnEmpaques.Attributes.Add("onclick", ScriptEmpaques());

                int partId = int.MinValue; ;
                ParteModeloBLL bl = new ParteModeloBLL(loginInfo);
                ParteModeloFinder finder = new ParteModeloFinder();
                IList<ParteModelo> parts = new List<ParteModelo>();
                // The part type defaults to 'P' and is replaced only when the lookup returns
                // exactly one record. Packing stays hidden for type 'S'.
                char parType = 'P';
                if (int.TryParse(Request.QueryString["IdParte"], out partId))
                {
                    finder.IdParte = partId;
                    parts = bl.SelectPartsModelsAndServices(finder);
                    if (parts.Count == 1)
                        parType = parts[0].Tipo;
                }

                btnEmpaques.Visible = parType != 'S';
                
            }
            catch (SupplyTrackValidationException ex)
            {
                VerificarSesion();
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }

            // This block is outside the try, so it also runs after a caught validation exception,
            // but not after the early returns. Each checked line is stored for the link only when
            // ValidarInsert returns false.
            string SqlConn = ApplicationSettings.ConnectionString;

            foreach (ListItem item in rblLine.Items)
            {
                if (item.Selected)
                {
                    int ItemValue = Convert.ToInt32(item.Value);
                    bool valInsert = clsPartes.ValidarInsert(SqlConn, Convert.ToInt32(txtIdParteProveedor.Value), ItemValue);
                    if (valInsert == false)
                    {
                        clsPartes.GuardarUbicacionXParte(SqlConn, Convert.ToInt32(txtIdParteProveedor.Value), ItemValue);
                    }
                }
            }


            // -1 means no saved link, and the following history and assignment inserts require an
            // id above 0.
            int ParteProveedorId2 = -1;

            if (txtIdParteProveedor.Value != string.Empty)
                ParteProveedorId2 = int.Parse(txtIdParteProveedor.Value.Trim());

            // A planner assignment row is inserted for the link whenever a planner is chosen, on
            // every save.
            if (!string.IsNullOrEmpty(txtAutoCompPlanner.valueID) && txtAutoCompPlanner.valueID != "0" && ParteProveedorId2 > 0)
            {
                PartXPlanner plan = new PartXPlanner();
                plan.IdParteProveedor = ParteProveedorId2;
                plan.Login = txtAutoCompPlanner.valueID;
                PartXPlannerBLL bl = new PartXPlannerBLL(loginInfo);
                bl.InsertPartXPlanner(plan);
            }

            // Carrier history is written only in "M" mode with a real carrier chosen. An unset
            // expiration is stored as null, not as DateTime.MinValue.
            if (ddlDefaultCarrier.SelectedIndex > 0 && ParteProveedorId2 > 0 && tipo == "M")
            {
                HistoricCarrier carrier = new HistoricCarrier();
                HistoricCarrierBLL BLL = new HistoricCarrierBLL(getLoginInfo());
                carrier.ExpirationDate = dteCarrierExpiration.SelectedDate == DateTime.MinValue ? (DateTime?)null : dteCarrierExpiration.SelectedDate;
                carrier.IdCarrier = int.Parse(ddlDefaultCarrier.SelectedValue);
                carrier.ModifiedDate = System.DateTime.Now;
                carrier.IdParte = int.Parse(Request.QueryString["IdParte"]);
                carrier.IdProveedor = int.Parse(txtIdEntidad.Value);
                BLL.Insert(carrier);
            }
            // Broker history works the same way but is keyed by the link id instead of part and
            // supplier.
            if (ddlDefaultCustomBroker.SelectedIndex > 0 && ParteProveedorId2 > 0 && tipo == "M")
            {
                HistoricCustomBroker carrier = new HistoricCustomBroker();
                HistoricCustomBrokerBLL BLL = new HistoricCustomBrokerBLL(getLoginInfo());
                carrier.CustomBroker = ddlDefaultCustomBroker.SelectedValue;
                carrier.CustomBrokerExpiration = dteCustomBrokerExpiration.SelectedDate == DateTime.MinValue ? (DateTime?)null : dteCustomBrokerExpiration.SelectedDate;
                carrier.IdParteProveedor = ParteProveedorId2;
                carrier.ModifiedDate = DateTime.Now;
                BLL.Insert(carrier);
            }


            // A buyer assignment row is added the same way as the planner's.
            if (!string.IsNullOrEmpty(txtAutoCompBuyer.valueID) && txtAutoCompBuyer.valueID != "0" && ParteProveedorId2 > 0)
            {
                PartXBuyer buyer = new PartXBuyer();
                buyer.IdParteProveedor = ParteProveedorId2;
                buyer.Login = txtAutoCompBuyer.valueID;
                PartXBuyerBLL bl = new PartXBuyerBLL(loginInfo);
                bl.InsertPartXBuyer(buyer);
            }

            decimal dedicated = decimal.Parse(txtDedicated.Text);

            if (txtDedicated.Text != "")
            {
                decimal transitt = decimal.Parse(txtTransit.Text);

                if (txtTransit.Text != "")
                {
                    decimal handling = decimal.Parse(txtHandling.Text);

                    if (txtHandling.Text != "")
                    {                        
                        // The total lead time is the plain sum of its parts. For example,
                        // dedicated 2.5, transit 3.0 and handling 1.0 give 6.5, which is shown and
                        // saved with the three parts.
                        decimal total = dedicated + transitt + handling;

                        txtTotal.Text = Convert.ToString(total);
                        if (txtTotal.Text != "")
                        { 
                            PartsXSupplier nwParts = new PartsXSupplier();
                            nwParts.DedicatedTime = dedicated;
                            nwParts.TransitTime = transitt;
                            nwParts.HandlingTime = handling;
                            nwParts.TotalLeadTime = Convert.ToDecimal(total);
                            nwParts.IdParteProveedor = Convert.ToInt32(txtIdParteProveedor.Value);
                            PartsXSupplierBLL bl = new PartsXSupplierBLL(loginInfo);
                            bl.UpdatePart(nwParts);                        
                  
                        }
                        else
                        {                            
                            lblRequiredTotal.Visible = false;
                        }
                    }
                    else
                    {                        
                       lblRequiredHandaling.Visible = false;

                    }
                }
                else
                {                   
                    lblRequiredTransit.Visible = false;

                }
            }
            else
            {
                lblRequired.Visible = true;
            }
            txtTotal.Enabled = false;

            // The final rebind shows the saved values coming from the database.
            DesplegarEntidades();
        }

        /// <summary>
        /// Shows what the count of inserted units means. One unit shows its text, using the first
        /// checked item; more than one shows the VariasUMT text; zero clears the label.
        /// </summary>
        private void EtiquetaUMT(int Contador)
        {
            if (Contador == 1)
                lbl_UMT.InnerHtml = chkUnidadesMedida.SelectedItem.Text;
            else
                if (Contador > 1)
                    lbl_UMT.InnerHtml = LocRM.GetString("VariasUMT");
                else
                    lbl_UMT.InnerHtml = string.Empty;
        }

        /// <summary>
        /// Copies the selected grid row into the form. "M" mode restores every field from hidden
        /// cells and from a full record lookup. Other modes restore only number, entity,
        /// description, percentage, seller and price. Empty DataGrid cells render as "&amp;nbsp;",
        /// so that text is checked or stripped before use.
        /// </summary>
        protected void grdPartesProveedores_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string tipoFunction = Request.QueryString["TipoVentana"];
            string tipoPopUp = Request.QueryString["Tipo"];
            System.Collections.Generic.IList<User> users = new System.Collections.Generic.List<User>();
            UserFinder finder = new UserFinder();
            UserBLL bl = new UserBLL(getLoginInfo());
            if (tipoFunction == "M")
            {
                try
                {
                    // The form is cleared first so that fields missing from the row do not keep
                    // values from the previous selection.
                    LimpiarCampos();
                    txtIdParteProveedor.Value = grdPartesProveedores.SelectedItem.Cells[1].Text.Trim();
                    txtParteProveedor.Text = grdPartesProveedores.SelectedItem.Cells[4].Text.Replace("&nbsp;", "");
                    if (grdPartesProveedores.SelectedItem.Cells[5].Text.Trim() != "&nbsp;")
                        txtFraccion.Text = grdPartesProveedores.SelectedItem.Cells[5].Text.Trim();
                    else
                        txtFraccion.Text = string.Empty;

                    // The entity id sits in hidden column 13. The autocomplete filter and entity
                    // details have to follow it before the combos and lookups below.
                    txtIdEntidad.Value = grdPartesProveedores.SelectedItem.Cells[13].Text.Trim();
                    AddFilterToAC();
                    ConsultarDatosEntidad();

                    BuscarEnCombo(cmbPaises, grdPartesProveedores.SelectedItem.Cells[15].Text.Trim());
                    BuscarEnCombo(cmbUMC, grdPartesProveedores.SelectedItem.Cells[16].Text.Trim());

                    if (grdPartesProveedores.SelectedItem.Cells[17].Text != "&nbsp;")
                        txtDescFraccion.Text = grdPartesProveedores.SelectedItem.Cells[17].Text;

                    // The special program and eligibility values are assigned directly, so the
                    // cell values must exist in those lists. The valuation method further down is
                    // checked with FindByValue first.
                    if (grdPartesProveedores.SelectedItem.Cells[34].Text.Trim() != "&nbsp;")
                        ddlSpecialProgram.SelectedValue = grdPartesProveedores.SelectedItem.Cells[34].Text.Trim();

                    if (grdPartesProveedores.SelectedItem.Cells[35].Text.Trim() != "&nbsp;")
                        ddlEligibilityStatus.SelectedValue = grdPartesProveedores.SelectedItem.Cells[35].Text.Trim();

                    if (grdPartesProveedores.SelectedItem.Cells[36].Text.Trim() != "&nbsp;")
                        txtCertificateNumber.Text = grdPartesProveedores.SelectedItem.Cells[36].Text.Trim();
                    else
                        txtCertificateNumber.Text = string.Empty;

                    // An empty or "&nbsp;" date cell becomes DateTime.MinValue, which the text
                    // boxes below show as empty.
                    if (string.IsNullOrEmpty(grdPartesProveedores.SelectedItem.Cells[37].Text.Trim()) || grdPartesProveedores.SelectedItem.Cells[37].Text.Trim() == "&nbsp;" )
                    {
                        dteEligibilityStartDate.SelectedDate = DateTime.MinValue;
                    }
                    else
                    {
                        dteEligibilityStartDate.SelectedDate = Convert.ToDateTime(grdPartesProveedores.SelectedItem.Cells[37].Text.Trim());
                    }

                    dteEligibilityEndDate.SelectedDate = (string.IsNullOrEmpty(grdPartesProveedores.SelectedItem.Cells[38].Text.Trim()) || grdPartesProveedores.SelectedItem.Cells[38].Text.Trim() == "&nbsp;")  ? DateTime.MinValue : Convert.ToDateTime(grdPartesProveedores.SelectedItem.Cells[38].Text.Trim());

                    txtEligibilityStartDate.Text = (dteEligibilityStartDate.SelectedDate == DateTime.MinValue) ? string.Empty : dteEligibilityStartDate.SelectedDate.ToShortDateString();
                    txtEligibilityEndDate.Text = (dteEligibilityEndDate.SelectedDate == DateTime.MinValue) ? string.Empty : dteEligibilityEndDate.SelectedDate.ToShortDateString();

                    //Lineas añadidas para consulta de Unidad de Medida Transaccional

                    string Conn = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                    DataTable dtPU;
                    // Each checkbox is checked if its value matches any IdUMT row for the link,
                    // which is an n-by-m comparison. The label then follows the row count, the
                    // same way EtiquetaUMT follows the insert count.
                    dtPU = clsPartes.ConsultarPartesProveedorUMT(Conn, Int32.Parse(txtIdParteProveedor.Value)).Tables[0];
                    for (int Fila = 0; Fila < chkUnidadesMedida.Items.Count; Fila++)
                    {
                        chkUnidadesMedida.Items[Fila].Selected = false;
                        for (int Coincidencia = 0; Coincidencia < dtPU.Rows.Count; Coincidencia++)
                        {
                            if (chkUnidadesMedida.Items[Fila].Value == dtPU.Rows[Coincidencia]["IdUMT"].ToString()) chkUnidadesMedida.Items[Fila].Selected = true;
                        }
                    }
                    if (dtPU.Rows.Count == 1) lbl_UMT.InnerHtml = chkUnidadesMedida.SelectedItem.Text;
                    else
                    {
                        if (dtPU.Rows.Count == 0)
                            lbl_UMT.InnerHtml = string.Empty;
                        else
                            lbl_UMT.InnerHtml = LocRM.GetString("VariasUMT");
                    }

                    if (cboMetodoValoracion.Items.FindByValue(grdPartesProveedores.SelectedItem.Cells[28].Text) == null)
                        cboMetodoValoracion.SelectedValue = "-1";
                    else
                        cboMetodoValoracion.SelectedValue = grdPartesProveedores.SelectedItem.Cells[28].Text;
                    btnEmpaques.Attributes.Add("onclick", ScriptEmpaques());
                    btnEmpaques.Visible = true;

                    btnManufacturingTime.Attributes.Add("onclick", ScriptManufacturingTime());
                    btnManufacturingTime.Visible = true;
                    // The price shown is the one HistoricalCostBLL returns for this part and
                    // entity, not a value from the grid.
                    loadCurrentPrice(Convert.ToInt32(Request.QueryString["IdParte"]), int.Parse(txtIdEntidad.Value.ToString()));
                    // Stored sizes are metric, so the unit radios are reset before the raw values
                    // are shown; otherwise a later save would convert them again.
                    rdbPounds.Checked = false;
                    txtWeight.Text = grdPartesProveedores.SelectedItem.Cells[29].Text.Replace("&nbsp;", "");
                    rdbInches.Checked = false;
                    txtHeight.Text = grdPartesProveedores.SelectedItem.Cells[10].Text.Replace("&nbsp;", "");
                    txtWidth.Text = grdPartesProveedores.SelectedItem.Cells[11].Text.Replace("&nbsp;", "");
                    txtLength.Text = grdPartesProveedores.SelectedItem.Cells[12].Text.Replace("&nbsp;", "");
                    txtSOLMEREN.Text = grdPartesProveedores.SelectedItem.Cells[30].Text.Replace("&nbsp;", "");
                    txtREV.Text = grdPartesProveedores.SelectedItem.Cells[31].Text.Replace("&nbsp;", "");
                    txtStatus.Text = grdPartesProveedores.SelectedItem.Cells[32].Text.Replace("&nbsp;", "");
                    txtSupplierData.Text = grdPartesProveedores.SelectedItem.Cells[33].Text.Replace("&nbsp;", "");

                    // The full record is searched by link id plus company, part and supplier
                    // numbers. Equipment, transport, people, carrier, broker and times come only
                    // from its first row.
                    IList<PartsXSupplier> plist = new List<PartsXSupplier>();

                    LoginInfo currentLoginInfo = new LoginInfo();
                    PartsXSupplierBLL bllpl = new PartsXSupplierBLL(currentLoginInfo);
                    PartsXSupplierFinder findeParSol = new PartsXSupplierFinder();
                    findeParSol.IdParteProveedor = int.Parse(txtIdParteProveedor.Value);
                    findeParSol.CompanyNumber = Session["NumeroEntidad"].ToString();
                    findeParSol.SupplierPartNumber = txtParteProveedor.Text;
                    findeParSol.SupplierNumber = txtEntidad.Value.ToString();
                    findeParSol.CompanyPartNumber = NumeroParteCompania;
                    findeParSol.IdParte = int.Parse(Request.QueryString["IdParte"].ToString());
                    plist = bllpl.SelectPartXSupplierFull(findeParSol);

                    if (plist.Count > 0)
                    {

                        BuscarEnCombo(cmbEquipment, plist[0].IdEquipment.ToString());
                        BuscarEnCombo(cmbTransport, plist[0].TransportType.ToString());
                        if (string.IsNullOrEmpty(plist[0].IdPlanner))
                        {
                            txtAutoCompPlanner.Clear();
                        }
                        else
                        {
                            // Each stored login is turned into the user's display name. When the
                            // user lookup finds nobody, the autocomplete keeps the state that
                            // LimpiarCampos left.
                            finder.Login = plist[0].IdPlanner;
                            users = bl.SelectByLogin(finder);
                            if (users.Count > 0)
                            {
                                txtAutoCompPlanner.valueID = users[0].Login;
                                txtAutoCompPlanner.Text = users[0].Name;
                            }
                        }

                        if (string.IsNullOrEmpty(plist[0].IdPurchaser))
                        {
                            txtAutoCompBuyer.Clear();
                        }
                        else
                        {
                            finder.Login = plist[0].IdPurchaser;
                            users = bl.SelectByLogin(finder);
                            if (users.Count > 0)
                            {
                                txtAutoCompBuyer.valueID = users[0].Login;
                                txtAutoCompBuyer.Text = users[0].Name;
                            }
                        }

                        BuscarEnCombo(ddlDefaultCarrier, plist[0].IdCarrier.ToString());
                        BuscarEnCombo(ddlDefaultCustomBroker, plist[0].IdCustomBroker.ToString());

                        if (string.IsNullOrEmpty(plist[0].Seller))
                        {
                            txtAutoCompSeller.Clear();
                        }
                        else
                        {
                            finder.Login = plist[0].Seller;
                            users = bl.SelectByLogin(finder);
                            if (users.Count > 0)
                            {
                                txtAutoCompSeller.valueID = users[0].Login;
                                txtAutoCompSeller.Text = users[0].Name;
                            }
                        }
                        BuscarEnCombo(dropDownUsersMyCompany, plist[0].idProgramManager);
                        // Missing expirations become DateTime.MinValue, which the date boxes show
                        // as empty.
                        dteCarrierExpiration.SelectedDate = plist[0].ExpirationCarrier.HasValue ? plist[0].ExpirationCarrier.Value : DateTime.MinValue;
                        dteCustomBrokerExpiration.SelectedDate = plist[0].CustomBrokerExpiration.HasValue ? plist[0].CustomBrokerExpiration.Value : DateTime.MinValue;
                        txtCarrierExpiration.Text = dteCarrierExpiration.SelectedDate == DateTime.MinValue ? string.Empty : dteCarrierExpiration.SelectedDate.ToShortDateString();
                        txtCustomBrokerExpiration.Text = dteCustomBrokerExpiration.SelectedDate == DateTime.MinValue ? string.Empty : dteCustomBrokerExpiration.SelectedDate.ToShortDateString();
                        txtAssignedPercentage.Text = plist[0].Porcentaje.ToString("0.00");
                        txtDedicated.Text = plist[0].DedicatedTime.ToString("0.0");
                        txtHandling.Text = plist[0].HandlingTime.ToString("0.0");
                        txtTransit.Text = plist[0].TransitTime.ToString("0.0");
                        // The total is recomputed from the stored parts. For example, 2.0 + 4.5 +
                        // 1.0 gives "7.5" with one decimal.
                        txtTotal.Text = (plist[0].DedicatedTime + plist[0].TransitTime + plist[0].HandlingTime).ToString("0.0");
                        txtDays.Text = plist[0].DaysNotification.ToString("0");

                    }

                    PartsXSupplierBLL partBLL = new PartsXSupplierBLL(getLoginInfo());
                    // The allowance is recomputed for this entity, since it depends on which
                    // supplier is selected.
                    int remainingPercentage = partBLL.SelectRemainingPercentageByPart(int.Parse(Request.QueryString["IdParte"]), int.Parse(txtIdEntidad.Value == string.Empty ? "0" : txtIdEntidad.Value));
                    lblValidPercentage.Text = " (" +Resources.Errors.MaxAllowedPercentage + ": " + remainingPercentage.ToString() + " )";

                    if (txtEntidad.Value == "" || txtEntidad == null)
                    {
                        btnAplicar.Visible = false;
                    }
                    else
                    {
                        btnAplicar.Visible = true;
                    }
                    // The exceptions popup now points at the selected row's entity; for parts the
                    // button is shown.
                    string strScript = "window.open ('../WEB/Forms/Pop_ExcepcionesPremium.aspx?IdSupplier=" + grdPartesProveedores.SelectedItem.Cells[13].Text.Trim() + "&IdParte=" + Request.QueryString["IdParte"];
                    strScript += "','PopSearchQuote','width=1044,height=474,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=no');";

                    btnExcepciones.Attributes.Add("OnClick", strScript);
                    if (tipoPopUp.Equals("Parte")) 
                    {
                        btnExcepciones.Visible = true;
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    VerificarSesion();
                    custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                    custError.IsValid = false;
                }
            }
            else
            {
                try
                {
                    // Outside "M" mode the popup, the Apply button and the description are set
                    // before the row's own values are copied in.
                    string strScript = "window.open ('../WEB/Forms/Pop_ExcepcionesPremium.aspx?IdSupplier=" + grdPartesProveedores.SelectedItem.Cells[13].Text.Trim() + "&IdParte=" + Request.QueryString["IdParte"];
                    strScript += "','PopSearchQuote','width=1044,height=474,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=no');";
                    btnExcepciones.Attributes.Add("OnClick", strScript);
                    if (tipoPopUp.Equals("Parte"))
                    {
                        btnExcepciones.Visible = true;
                    }
                    btnAplicar.Visible = true;
                    LimpiarCampos();

                    // The part's own description is the fallback when the row's description cell
                    // is empty.
                    DataSet dsPartes = clsPartes.ConsultarXIdParte(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdParte"].ToString()));
                    string strParte = dsPartes.Tables[0].Rows[0]["DescParte"].ToString();
                    txtDescFraccion.Text = strParte;

                    txtIdParteProveedor.Value = grdPartesProveedores.SelectedItem.Cells[1].Text.Trim();
                    txtParteProveedor.Text = grdPartesProveedores.SelectedItem.Cells[4].Text;
                    if (grdPartesProveedores.SelectedItem.Cells[5].Text.Trim() != "&nbsp;")
                        txtFraccion.Text = grdPartesProveedores.SelectedItem.Cells[5].Text.Trim();
                    else
                        txtFraccion.Text = string.Empty;
                    txtIdEntidad.Value = grdPartesProveedores.SelectedItem.Cells[13].Text.Trim();
                    ConsultarDatosEntidad();
                    if (grdPartesProveedores.SelectedItem.Cells[17].Text != "&nbsp;")
                        txtDescFraccion.Text = grdPartesProveedores.SelectedItem.Cells[17].Text;

                    IList<PartsXSupplier> plist = new List<PartsXSupplier>();

                    LoginInfo currentLoginInfo = new LoginInfo();
                    PartsXSupplierBLL bllpl = new PartsXSupplierBLL(currentLoginInfo);
                    PartsXSupplierFinder findeParSol = new PartsXSupplierFinder();
                    findeParSol.IdParteProveedor = int.Parse(txtIdParteProveedor.Value);
                    findeParSol.CompanyNumber = Session["NumeroEntidad"].ToString();
                    findeParSol.SupplierPartNumber = txtParteProveedor.Text;
                    findeParSol.SupplierNumber = txtEntidad.Value.ToString();
                    findeParSol.CompanyPartNumber = NumeroParteCompania;
                    findeParSol.IdParte = int.Parse(Request.QueryString["IdParte"].ToString());
                    plist = bllpl.SelectPartXSupplierFull(findeParSol);
                    AddFilterToAC();
                    if (plist.Count > 0)
                    {
                        txtAssignedPercentage.Text = plist[0].Porcentaje.ToString("0.00");
                        if (string.IsNullOrEmpty(plist[0].Seller))
                        {
                            txtAutoCompSeller.Clear();
                        }
                        else
                        {
                            finder.Login = plist[0].Seller;
                            users = bl.SelectByLogin(finder);
                            if (users.Count > 0)
                            {
                                txtAutoCompSeller.valueID = users[0].Login;
                                txtAutoCompSeller.Text = users[0].Name;
                            }
                        }
                    }

                    loadCurrentPrice(Convert.ToInt32(Request.QueryString["IdParte"]), int.Parse(txtIdEntidad.Value.ToString()));
                }
                catch (SupplyTrackValidationException ex)
                {
                    VerificarSesion();
                    custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                    custError.IsValid = false;
                }
            }
        }

        /// <summary>
        /// Selects the first item whose value equals the text exactly. With no match, the "-1" item
        /// chosen first stays selected. Every combo passed here has such an item, from LlenarCombo
        /// or from the insert at index 0.
        /// </summary>
        public void BuscarEnCombo(System.Web.UI.WebControls.DropDownList Combo, string Valor)
        {
            Combo.SelectedValue = "-1";
            for (int iCombos = 0; iCombos <= Combo.Items.Count - 1; iCombos++)
            {
                if (Combo.Items[iCombos].Value == Valor)
                {
                    Combo.SelectedIndex = iCombos;
                    break;
                }
            }
        }

        /// <summary>
        /// Clearing the link id and the selection makes the next Apply insert a new link and run
        /// the duplicate-entity check.
        /// </summary>
        protected void btnNuevo_Click(object sender, System.EventArgs e)
        {
            try
            {
                txtIdParteProveedor.Value = string.Empty;
                grdPartesProveedores.SelectedIndex = -1;
                LimpiarCampos();
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Resets the edit form and the remaining-percentage label. The entity id is cleared before
        /// the percentage call, so the allowance is computed for supplier 0.
        /// </summary>
        private void LimpiarCampos()
        {
            chkUnidadesMedida.Visible = true;
            txtFraccion.Text = string.Empty;
            txtDescFraccion.Text = string.Empty;
            txtParteProveedor.Text = string.Empty;
            txtEntidad.Value = string.Empty;

            cmbPaises.SelectedValue = "-1";
            // Preselects the unit passed in through IdUMP; an exception from the assignment is
            // ignored.
            if (txtIdUMP.Value != string.Empty)
            {
                try
                {
                    cmbUMC.SelectedValue = txtIdUMP.Value.Trim();
                }
                catch
                {
                }
            }

            lblDetProveedor.InnerHtml = string.Empty;

            for (int Fila = 0; Fila < chkUnidadesMedida.Items.Count; Fila++)
                chkUnidadesMedida.Items[Fila].Selected = false;

            btnEmpaques.Visible = false;
            btnManufacturingTime.Visible = false;
            txtHeight.Text = string.Empty;
            txtWidth.Text = string.Empty;
            txtLength.Text = string.Empty;
            txtWeight.Text = string.Empty;
            txtAutoCompPlanner.Clear();
            cmbTransport.SelectedValue = "-1";
            cmbEquipment.SelectedValue = "-1";
            ddlCurrency.SelectedValue = "-1";
            txtAutoCompBuyer.Clear();
            txtIdEntidad.Value = string.Empty;
            cmbUMC.SelectedValue = "-1";
            txtAssignedPercentage.Text = string.Empty;
            txtDedicated.Text = string.Empty;
            txtTransit.Text = string.Empty;
            txtHandling.Text = string.Empty;
            txtTotal.Text = string.Empty;
            txtPrice.Text = "0.0";
            txtDays.Text = string.Empty;
            txtSupplierData.Text = string.Empty;
            txtStatus.Text = string.Empty;
            txtREV.Text = string.Empty;
            txtSOLMEREN.Text = string.Empty;
            lblSupplierName.InnerHtml = string.Empty;
            PartsXSupplierBLL partBLL = new PartsXSupplierBLL(getLoginInfo());
            int remainingPercentage = partBLL.SelectRemainingPercentageByPart(int.Parse(Request.QueryString["IdParte"]), int.Parse(txtIdEntidad.Value == string.Empty ? "0" : txtIdEntidad.Value));
            lblValidPercentage.Text = " (" + Resources.Errors.MaxAllowedPercentage + ": " + remainingPercentage.ToString() + " )";

            ddlSpecialProgram.SelectedValue = "-1";
            ddlSpecialProgram.SelectedItem.Text = "(------)";
        }

        /// <summary>
        /// Multiplies, or divides when Dividir is true, and rounds to five decimals. For example,
        /// 12 with 2.54 gives 30.48, and 30.48 divided by 2.54 gives back 12.
        /// </summary>
        private double Convertir(double Cantidad, double Factor, bool Dividir)
        {
            if (Dividir)
                return Math.Round(Cantidad / Factor, 5);
            else
                return Math.Round(Cantidad * Factor, 5);
        }

        /// <summary>
        /// Goes through the grid rows and handles each checked delete box. A linked record gets the
        /// parteRelacionada script with its id. An unlinked one is deleted, after which the form is
        /// cleared and the grid rebound.
        /// </summary>
        protected void btnEliminar_Click(object sender, System.EventArgs e)
        {
            try
            {
                PartsXSupplierBLL bll = new PartsXSupplierBLL(getLoginInfo());
                string lsConexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                for (int i = 0; i < grdPartesProveedores.Items.Count; i++)
                {
                    // The checkbox is expected as control 1 of cell 14. Control 0 of a template
                    // cell is normally the literal text before it.
                    CheckBox cb = (CheckBox)grdPartesProveedores.Items[i].Cells[14].Controls[1];
                    if (cb.Checked)
                    {
                        int IdParteProveedor = int.Parse(grdPartesProveedores.Items[i].Cells[1].Text.Trim());
                        if (bll.IsLinkedToOrderOrInvoice(IdParteProveedor))
                        {
                            //Limit relation is shown 
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "ParteRelacionada", "parteRelacionada(" + IdParteProveedor + ");", true);
                        }
                        else
                        {
                            clsPartes.EliminarParteXProveedor(lsConexion, IdParteProveedor);
                            LimpiarCampos();
                            DesplegarEntidades();
                            grdPartesProveedores.SelectedIndex = -1;
                            lblMensajes2.Text = string.Empty;
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                VerificarSesion();
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Only a missing company id counts as an expired session. The message is written to both
        /// the label and the validator.
        /// </summary>
        private void VerificarSesion()
        {
            if (Session["IdCompania"] == null)
            {
                lblMensajes.Text = LocRM.GetString("SesionCaducada");
                custError.IsValid = false;
                custError.ErrorMessage = LocRM.GetString("SesionCaducada");
            }
        }

        /// <summary>
        /// Opens the entity search. Its Funcion value ConsultarEntidad1 is the event target
        /// Page_Load handles when the choice comes back. The entity type is X in "S" mode and
        /// otherwise P or L from IsPart. A typed number is passed on as a filter.
        /// </summary>
        protected void lnkProveedores_Click(object sender, System.EventArgs e)
        {
            try
            {
                string numeroEntidadFilter = string.Empty;
                if (!txtEntidad.Value.Equals(string.Empty))
                    numeroEntidadFilter = "&NumeroEntidad=" + txtEntidad.Value;

                ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), DateTime.Now.ToString(), "window.open('Entidades.aspx?Funcion=ConsultarEntidad1&OcultarCampos=Si&CtlRetorno=&Tipo=" + (tipo.Equals("S") ? "X":(IsPart ? "P" : "L"))+ numeroEntidadFilter+"','searchEntity','width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                VerificarSesion();
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Localizes the select link in cell 0 of data and selected rows. Rows bound before LocRM
        /// exists are left untouched.
        /// </summary>
        private void grdPartesProveedores_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            try
            {
                if (LocRM == null) return;
                switch (e.Item.ItemType)
                {
                    case ListItemType.Item:
                    case ListItemType.AlternatingItem:
                    case ListItemType.SelectedItem:
                        ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                        break;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Without this role code, Apply, New and Delete stay disabled for the rest of the page's
        /// life.
        /// </summary>
        private void Restricciones()
        {
            if (!new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("896"))
            {
                btnAplicar.Enabled = false;
                btnNuevo.Enabled = false;
                btnEliminar.Enabled = false;
            }
        }

        protected void btnDetalleProveedor_Click(object sender, EventArgs e)
        {
            try
            {
                DetalleProveedor();
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Resolves a typed entity number to one entity id. It requires exactly one match and
        /// updates the exceptions popup and the details. With an empty number it reports the error
        /// and resets the popup to IdSupplier -1.
        /// </summary>
        private void DetalleProveedor()
        {
            string strScript = string.Empty;
            try
            {
                if (txtEntidad.Value.Trim() == "")
                {
                    custError.ErrorMessage = LocRM.GetString("IndicarNumeroEntidad");
                    custError.IsValid = false;
                    strScript = "window.open ('../WEB/Forms/Pop_ExcepcionesPremium.aspx?IdSupplier=" + -1 + "&IdParte=" + Request.QueryString["IdParte"];
                    strScript += "','PopSearchQuote','width=700,height=420,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes', '_self');";
                                        
                    btnExcepciones.Attributes.Add("OnClick", strScript);                    

                    lblDetProveedor.InnerHtml = string.Empty;
                    return;
                }

                bool OmitirValidacionProveedorIndependiente = false;
                // Holders of the role code that matches parts or models skip the
                // independent-supplier check in the search.
                if (IsPart && new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("983"))
                    OmitirValidacionProveedorIndependiente = true;
                else if (!IsPart && new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("982"))
                    OmitirValidacionProveedorIndependiente = true;

                string lsConexion = ApplicationSettings.ConnectionString;
                int IdCompania = int.Parse(Session["IdCompania"].ToString());

                // For sessions that are not type "C", the entity scope is the session's own
                // entity. Type "A" is first mapped through selectEntidadPByIdEntidad.
                if (Session["IdEntidad"] != null && Session["Tipo"].ToString() != "C")
                {
                    if (Session["IdEntidad"] != null && Session["Tipo"].ToString() == "A")
                    {
                        LoginInfo info = getLoginInfo();
                        EntidadBLL eBLL = new EntidadBLL(info);

                        IdCompania = eBLL.selectEntidadPByIdEntidad(int.Parse(Session["IdEntidad"].ToString()));
                    }
                    else
                    {
                        IdCompania = int.Parse(Session["IdEntidad"].ToString());
                    }
                }
                DataTable dtEntidad = new DataTable();
                if (tipo == "M")
                    dtEntidad = clsEntidad.Consultar(lsConexion, txtEntidad.Value.Trim(), "", "", IsPart ? "P" : "L", int.Parse(Session["IdCompania"].ToString()), true, "", Session["culture"].ToString(), OmitirValidacionProveedorIndependiente, IdCompania, false, false, true, true).Tables[0];
                else
                    dtEntidad = clsEntidad.Consultar(lsConexion, txtEntidad.Value.Trim(), "", "", "X", int.Parse(Session["IdCompania"].ToString()), true, "", Session["culture"].ToString(), OmitirValidacionProveedorIndependiente, IdCompania, false, false, true, true).Tables[0];

                // Zero matches reports that the entity does not exist, and several ask the user to
                // refine the number. In both cases nothing is changed.
                if (dtEntidad.Rows.Count == 0)
                {
                    custError.ErrorMessage = LocRM.GetString("EntidadNoExiste");
                    custError.IsValid = false;
                    custError.Visible = true;
                    return;
                }
                else if (dtEntidad.Rows.Count > 1)
                {
                    custError.ErrorMessage = LocRM.GetString("EntidadAfinaBusqueda");
                    custError.IsValid = false;
                    custError.Visible = true;
                    return;
                }
                txtIdEntidad.Value = dtEntidad.Rows[0]["IdEntidad"].ToString().Trim();
                strScript = "window.open ('../WEB/Forms/Pop_ExcepcionesPremium.aspx?IdSupplier=" + txtIdEntidad.Value.ToString() + "&IdParte=" + Request.QueryString["IdParte"];
                strScript += "','PopSearchQuote','width=700,height=420,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes', '_self');";
                btnExcepciones.Attributes.Add("OnClick", strScript);
                btnExcepciones.Visible = true;
                ConsultarDatosEntidad();
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }

        }

        /// <summary>
        /// Builds the packing popup URL. Parts pass IdPart and IdSupplier, and anything else passes
        /// IdModel and IdCustomer, always with IdParte and the current entity id.
        /// </summary>
        private string ScriptEmpaques()
        {
            string Script = "window.open('../WEB/Forms/Pop_AddPackingSettings.aspx?";

            if (Request.QueryString["Tipo"] == "Parte")
                Script = Script + "IdPart=" + Request.QueryString["IdParte"] + "&IdSupplier=" + txtIdEntidad.Value;
            else
                Script = Script + "IdModel=" + Request.QueryString["IdParte"] + "&IdCustomer=" + txtIdEntidad.Value;

            Script = Script + "','Empaques','height=500, width=700, top=100, left=100, location=no, menubar=no, status=no, toolbar=no, scrollbars=yes, resizable=yes');";
            return Script;
        }

        /// <summary>
        /// Builds the manufacturing-time popup URL from the link id in txtIdParteProveedor and the
        /// Tipo value. The link must be saved or selected before the button is shown.
        /// </summary>
        private string ScriptManufacturingTime()
        {
            string relativePath = "../WEB/Forms/pop_ManufacturingTime.aspx?";
            relativePath += "IdPP="+txtIdParteProveedor.Value+"&";
            relativePath += "Tipo="+Request.QueryString["Tipo"];

            string Script = "window.open('"+relativePath+"','null','width=800,height=602,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');";
            return Script;
        }

        protected void rblLine_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected void txtHeight_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The three lead-time change handlers share the same logic: each box that is empty or not
        /// a number is reset to "0" and counts as 0, because a failed TryParse sets the out value
        /// to zero. For example, "2", "abc" and "1.5" give transit "0" and total 3.5.
        /// </summary>
        protected void txtDedicated_TextChanged(object sender, EventArgs e)
        {
           
            decimal dedicated = 0;
            decimal transitt = 0;
            decimal handling = 0;


            if (txtDedicated.Text == string.Empty || !decimal.TryParse(txtDedicated.Text, out dedicated))
            {
                txtDedicated.Text = "0";
            }

            if (txtTransit.Text == string.Empty || !decimal.TryParse(txtTransit.Text, out transitt))
            {
                txtTransit.Text = "0";
            }

            if (txtHandling.Text == string.Empty || !decimal.TryParse(txtHandling.Text, out handling))
            {
                txtHandling.Text = "0";
            }

            decimal total = dedicated + transitt + handling;
            txtTotal.Text = Convert.ToString(total);
        }

        /// <summary>
        /// Same recomputation as txtDedicated_TextChanged, triggered by the transit box.
        /// </summary>
        protected void txtTransit_TextChanged(object sender, EventArgs e)
        {
            decimal dedicated = 0;
            decimal transitt = 0;
            decimal handling = 0;


            if (txtDedicated.Text == string.Empty || !decimal.TryParse(txtDedicated.Text, out dedicated))
            {
                txtDedicated.Text = "0";
            }

            if (txtTransit.Text == string.Empty || !decimal.TryParse(txtTransit.Text, out transitt))
            {
                txtTransit.Text = "0";
            }

            if (txtHandling.Text == string.Empty || !decimal.TryParse(txtHandling.Text, out handling))
            {
                txtHandling.Text = "0";
            }

            decimal total = dedicated + transitt + handling;
            txtTotal.Text = Convert.ToString(total);
        }

        /// <summary>
        /// Same recomputation, triggered by the handling box.
        /// </summary>
        protected void txtHandling_textChanged(object sender, EventArgs e)
        {
            decimal dedicated = 0;
            decimal transitt = 0;
            decimal handling = 0;


            if (txtDedicated.Text == string.Empty || !decimal.TryParse(txtDedicated.Text, out dedicated))
            {
                txtDedicated.Text = "0";
            }

            if (txtTransit.Text == string.Empty || !decimal.TryParse(txtTransit.Text, out transitt))
            {
                txtTransit.Text = "0";
            }

            if (txtHandling.Text == string.Empty || !decimal.TryParse(txtHandling.Text, out handling))
            {
                txtHandling.Text = "0";
            }


            decimal total = dedicated + transitt + handling;
            txtTotal.Text = Convert.ToString(total);
        }

        /// <summary>
        /// Apply is shown only when an entity number is present.
        /// </summary>
        protected void cmbPlanner_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (txtEntidad.Value == "" || txtEntidad == null)
            {
                btnAplicar.Visible = false;
            }
            else
            {
                btnAplicar.Visible = true;
            }
        }

        /// <summary>
        /// Same visibility rule as cmbPlanner_SelectedIndexChanged.
        /// </summary>
        protected void cmbPurchaser_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (txtEntidad.Value == "" || txtEntidad == null)
            {
                btnAplicar.Visible = false;
            }
            else
            {
                btnAplicar.Visible = true;
            }
        }
        
        /// <summary>
        /// Fills the program-manager combo with the users of the current login's company and
        /// inserts the "-1" item at index 0, which the save treats as no manager. The tr34 row is
        /// visible only when Tipo is "Modelo".
        /// </summary>
        public void FillDefaultProgramManager() 
        {
            tr34.Visible=Request.QueryString["Tipo"].Equals("Modelo")?true:false;

            UserBLL approvalBLL = new UserBLL(LoginInfo.CurrentLoginInfo);
            UserFinder finder = new UserFinder();
            IList<User> users = new List<User>();

            finder.IdEntidad = LoginInfo.CurrentLoginInfo.IdCompany;
            users = approvalBLL.SelectUserByEntityNotCopy(finder.IdEntidad);
            dropDownUsersMyCompany.DataSource = users;
            dropDownUsersMyCompany.DataValueField = "Login";
            dropDownUsersMyCompany.DataTextField = "name";

            dropDownUsersMyCompany.DataBind();
            dropDownUsersMyCompany.Items.Insert(0, new ListItem(LocRM.GetString("AllItemsCmb"), "-1"));
        }
    }

}
