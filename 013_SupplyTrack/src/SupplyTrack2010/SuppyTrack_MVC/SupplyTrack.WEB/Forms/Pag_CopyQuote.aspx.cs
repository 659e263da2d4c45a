/*
 * Copies a saved service quote into a new one and manages the detail grid of a quote. On the first
 * request, Page_Load reads the original quote id from Session["idOriginalQuote"] and stores it in
 * the hidden field txtIdOriginalQuote. loadQuote then fills the header for the copy: fresh locked
 * dates, cleared numbers, and the original's supplier, locations, buyer and comments.
 * btnApply_Click_DateValid checks the validity range and calls btnApply_Click, which inserts the
 * new quote, copies every detail of the original, closes the original and redirects. The grid
 * handlers find the quote by the number in txtNumber and redraw the grid from the database after
 * each action, through loadLabels, loadGridQuote or addNewDetail, which share the ColumnQuote
 * indexes.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.Forms;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using System.Data;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CopyQuote : SupplyTrackPage
    {

		#region Variables
        /// <summary>
        /// Id of the quote being copied, taken from Session["idOriginalQuote"] on the first request
        /// only. As a page instance field it starts again at 0 on every postback. For that reason
        /// postback code such as btnApply_Click reads the hidden field txtIdOriginalQuote instead.
        /// loadQuote runs in the same request that sets the field, so it can use it to point the
        /// attachments button at the original quote.
        /// </summary>
        protected int IdQuoteInitial;
        /// <summary>
        /// Holds the id that insertQuote returns for the new copy in btnApply_Click. A value of 0
        /// or less stops the detail copy, the closing of the original and the redirect from
        /// running.
        /// </summary>
        protected int idCopyQuote;
        protected System.Collections.Generic.IList<SupplyTrack.Objects.ServiceQuoteDetail> ListDeatils;
        /// <summary>
        /// Positions of the grdQuote columns, which must follow the column order in the page
        /// markup. The values index grdQuote.Columns to switch between read mode (Edit and Delete2
        /// shown, Save and Cancel hidden) and edit mode. They also index row.Cells before
        /// FindControl. A TableCell is not a naming container, so Cells[i].FindControl searches the
        /// whole row. A wrong cell index therefore still finds the control, but a wrong index into
        /// Columns toggles the wrong column.
        /// </summary>
        private enum ColumnQuote
        {
            Item = 0,
            Service = 1,
            Annex = 2,
            Transport = 3,
            Origin = 4,
            Destination = 5,
            Map = 6,
            RouteType = 7,
            LineNavy = 8,
            TransitTime = 9,
            Equipment = 10,
            ChargeType = 11,
            Quantity = 12,
            TypeUnitOfMeasurement = 13,
            MeasurementUnit = 14,
            Cost = 15,
            TypeCost = 16,
            InitialRango = 17,
            FinalRango = 18,
            RangeUnitMeasurement = 19,
            Minimum = 20,
            MinUnitMeasurement = 21,
            Premium = 22,
            /// <summary>
            /// Delete is the column with the chkDelete check box that entry and edit rows show.
            /// Delete2 is the column hidden and shown together with Edit when the grid switches
            /// mode.
            /// </summary>
            Delete = 23,
            Edit = 24,
            Save = 25,
            Cancel = 26,
            Delete2 = 27,
            /// <summary>
            /// Id is the column with the hidden lblId label, which holds the detail's database id.
            /// An empty label marks a row never saved, and RowUpdating, RowDeleting and
            /// btnCancelAdd_Click all test for that.
            /// </summary>
            Id = 28,
        }
        #endregion

        #region("Page Methods")
        /// <summary>
        /// Runs on every request. The company labels are refilled each time. The supplier list, the
        /// company location combo and the copy form are filled only on the first request, and view
        /// state keeps them across postbacks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // LI is handed to each business-layer object the page builds below, so they all work
            // with the current login.
            LoginInfo LI = SupplyTrack.SupplyTrackPage.getLoginInfo();

            EntidadFinder eFinder = new EntidadFinder { NumeroEntidad = Convert.ToString(Session["NumeroEntidad"]) };
            ProveedorBLL bllProv = new ProveedorBLL(LI);
            IList<Proveedor> proveedor = bllProv.selectSupplierInfo(eFinder);

            //Obtener tabla de UMedida.
            DataTable tblUM = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.MinValue, (int)SupplyTrack.Objects.Catalog.CatalogName.Weight, true, this.Session["culture"].ToString()).Tables[0];

            //Llenar Controles de ubicación (company.)
            EntidadBLL Entidadbll = new EntidadBLL(LI);
            eFinder.IdEntidad = Convert.ToInt32(Session["IdCompania"]);
            IList<Entidad> entidad = Entidadbll.SelectCompanyFull();
            // Only element 0 of the company list is read. The list must therefore hold at least
            // one entry, or the indexer throws before the first-request block is reached.
            lblCompanyName.Text = entidad[0].RazonSocial;
            lblCustomerTaxDesc.Text = entidad[0].RFC;
            lblCompanyName.Visible = true;
            lblCustomerTaxDesc.Visible = true;

            // The block runs only on the first request. On postbacks the drop-downs and copied
            // values come back from view state. Re-running the binding and loadQuote would reset
            // what the user has changed since.
            if (!this.IsPostBack)
            {
                // This placeholder supplier has IdEntidad -1 and text "(------)". It is appended
                // after the real suppliers and selected, so no real supplier is chosen until
                // loadQuote selects the copied quote's supplier.
                SupplyTrack.Objects.Proveedor provClean = new SupplyTrack.Objects.Proveedor
                {
                    IdEntidad = -1,
                    RazonSocial = "(------)"
                };

                IList<SupplyTrack.Objects.Proveedor> listprovServ = bllProv.SelectSupplierService();
                // Add changes the list returned by SelectSupplierService in place, so the
                // placeholder becomes the last item of the bound list.
                listprovServ.Add(provClean);

                ddlSupplier.DataSource = listprovServ;
                ddlSupplier.DataBind();
                // Binding must come before this assignment. SelectedValue must name an item
                // already in the list, and "-1" exists only because of the placeholder added
                // above.
                ddlSupplier.SelectedValue = "-1";

                // Gives the buyer autocomplete its company filter once, on the first request.
                AddFilterToAC();

                DataTable tblUbicacionesComp;
                string cadenaConexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                //Obtener ubicaciones.
                tblUbicacionesComp = MELTEMEX.SupplyTrack.Clases.clsUbicacion.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Convert.ToInt32(Session["IdCompania"]), true, this.Session["culture"].ToString()).Tables[0];
                // Company locations are bound with DescripcionyCiudad as text and IdUbicacion as
                // value. loadQuote later looks for the copied quote's LocationCustomer among these
                // values.
                LlenarCombo(cmbUbicacionesCompania, tblUbicacionesComp, "DescripcionyCiudad", "IdUbicacion", true);

                // The copy starts only when another page has put the original quote id in
                // Session["idOriginalQuote"]. Without it the form stays blank. The id is mirrored
                // into the hidden field because page fields do not survive a postback, and
                // btnApply_Click reads it from there.
                if (Session["idOriginalQuote"] != null)
                {
                    // The unboxing cast needs the session value to be a boxed int. Any other type
                    // throws InvalidCastException.
                    IdQuoteInitial = (int)Session["idOriginalQuote"];
                    txtIdOriginalQuote.Value = IdQuoteInitial.ToString();

                    // loadQuote is called only after the supplier list and the company locations
                    // are bound, because it selects values in both.
                    loadQuote(IdQuoteInitial);
                }
            }
        }

        /// <summary>
        /// Sets the buyer autocomplete's filter to the company id in Session["IdCompania"].
        /// Page_Load calls this only on the first request.
        /// </summary>
        private void AddFilterToAC()
        {
            txtAutoCompLogin.idFilter = Convert.ToInt32(Session["IdCompania"]);
        }

        #region LoadData
        /// <summary>
        /// Fills the form from a saved quote and keeps its own dates, supplier and supplier quote
        /// number. It then picks the grid layout depending on whether the quote has details. Unlike
        /// loadQuote, it does not reset any value for a new copy.
        /// </summary>
        protected void loadCopyQuote(int idQuote)
        {
            SupplyTrack.Objects.LoginInfo LI = SupplyTrack.SupplyTrackPage.getLoginInfo();
            IList<ServiceQuote> quote = new List<ServiceQuote>();
            EntidadFinder finder = new EntidadFinder();

            // This overload returns a list. The call sits outside the try below, and when the
            // result is not null only element 0 is read. A non-null result must therefore contain
            // the quote.
            quote = selectServiceQuote(idQuote);

            try
            {
                if (quote != null)
                {
                    // Convert.ToString writes the dates in the current culture, which is the
                    // culture DateTime.Parse uses when btnApply_Click reads these boxes back.
                    txtOrderDate.Text = Convert.ToString(quote[0].Date);
                    txtOrderDateV.Text = Convert.ToString(quote[0].DateStart);
                    txtOrderDateTo.Text = Convert.ToString(quote[0].DateEnd);
                    ddlSupplier.SelectedValue = Convert.ToString(quote[0].IdSupplier);
                    // The supplier is locked after selection, so the shown quote keeps its
                    // supplier.
                    ddlSupplier.Enabled = false;

                    finder.IdEntidad = quote[0].Customer;
                    IList<Entidad> list = selectCostumerBYId(finder);

                    ServiceQuoteDetail svnQuoteDetail = new ServiceQuoteDetail();
                    svnQuoteDetail.IdQuote = idQuote;
                    ServiceQuoteDetailBLL quotesBLL = new ServiceQuoteDetailBLL(LI);
                    // list2 only decides which branch runs below. loadLabels queries the same
                    // details again on its own.
                    IList<ServiceQuoteDetail> list2 = quotesBLL.QuoteDetailSelect(svnQuoteDetail);

                    txtSupplierNumberQuote.Text = Convert.ToString(quote[0].SupplierQuoteNumber);


                    //Obtener datos de RFC proveedor
                    Proveedor prov = new Proveedor();
                    prov.IdEntidad = quote[0].IdSupplier;
                    prov.Culture = LI.Culture;
                    ProveedorBLL bllProv = new ProveedorBLL(LI);
                    IList<Proveedor> proveedor = bllProv.SelectSupplierServiceSelected(prov);
                    // The supplier number, tax id and address are filled only when the lookup
                    // returns a row. Otherwise the labels keep whatever text they had.
                    if (proveedor.Count > 0)
                    {
                        lblSupplierN.Text = proveedor[0].NumeroEntidad;
                        lblSupplierTaxDesc.Text = proveedor[0].RFC;
                        lblSupplierAddressD.Text = proveedor[0].Dir1;
                    }

                    trImage.Visible = true;
                    // Builds the client call for the attachments window. The enum value is turned
                    // into its name by concatenation, so for idQuote 57 the attribute reads
                    // openWindowImages(57,'FreightQuotes').
                    btnAttachedFiles.Attributes.Add("onclick", "openWindowImages(" + idQuote + ",'" + Brimelor.Shared.Enums.DocumentGeneralType.FreightQuotes + "')");

                    // With saved details, the grid is drawn read-only by loadLabels and the add
                    // and close buttons are offered. With none, loadGridQuote prepares one blank
                    // entry row, but the grid and its panel are hidden again right after.
                    if (list2.Count > 0)
                    {
                        loadLabels(svnQuoteDetail.IdQuote);

                        btnAddDetail.Visible = true;
                        btnClose.Visible = true;
                        btnDelete.Visible = false;
                        pnlGridView.Visible = true;
                        lblMess.Visible = false;

                        // A quote with DateClose set is treated as closed. Adding, applying and
                        // closing are hidden, as are the Edit and Delete2 columns, so the grid can
                        // only be viewed.
                        if (quote[0].DateClose.HasValue)
                        {
                            btnClose.Visible = false;
                            btnAddDetail.Visible = false;
                            btnApply.Visible = false;
                            grdQuote.Columns[(int)ColumnQuote.Edit].Visible = false;
                            grdQuote.Columns[(int)ColumnQuote.Delete2].Visible = false;
                        }
                    }
                    else
                    {
                        loadGridQuote();
                        btnAddDetail.Visible = true;
                        btnClose.Visible = false;
                        btnDelete.Visible = false;
                        grdQuote.Visible = false;
                        pnlGridView.Visible = false;
                        lblMess.Visible = false;
                    }
                }
                else
                {
                    // A null result hides the detail panel and its buttons and clears the date
                    // boxes.
                    pnlGridView.Visible = false;
                    btnDelete.Visible = false;
                    btnAddDetail.Visible = false;
                    btnClose.Visible = false;
                    clearFields();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only SupplyTrackValidationException is turned into a page message here, through
                // getSupplyTrackErrorMessage. Other exception types leave the method.
                lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Prepares the header of a new quote from the original. The issue and validity dates
        /// become now and are locked. The end date, the quote number and the supplier quote number
        /// are cleared. The supplier, locations, buyer and comments are carried over. The grid is
        /// not touched here; the original's details are copied only when btnApply_Click runs.
        /// </summary>
        protected void loadQuote(int IdQuote)
        {
            SupplyTrack.Objects.LoginInfo LI = SupplyTrack.SupplyTrackPage.getLoginInfo();
            IList<ServiceQuote> quote = new List<ServiceQuote>();
            EntidadFinder finder = new EntidadFinder();

            quote = selectServiceQuote(IdQuote);

            try
            {
                if (quote != null)
                {
                    // DateTime.Now.ToString() uses the current culture's format, the same one
                    // DateTime.Parse reads in btnApply_Click. The locked values therefore parse
                    // back to the moment the page was first loaded.
                    txtOrderDate.Text = DateTime.Now.ToString();
                    txtOrderDate.Enabled = false;
                    calSupplierQuoteDate.Enabled = false;

                    txtOrderDateV.Text = DateTime.Now.ToString();
                    txtOrderDateV.Enabled = false;
                    calendarDateValidate.Enabled = false;

                    // The end date and quote number start empty, so the user must enter them.
                    // btnApply_Click_DateValid parses the end date before anything is saved.
                    txtOrderDateTo.Text = string.Empty;
                    txtNumber.Text = string.Empty;

                    // The supplier must be in the list bound in Page_Load. The drop-down is then
                    // disabled, so the copy keeps the original's supplier.
                    ddlSupplier.SelectedValue = Convert.ToString(quote[0].IdSupplier);
                    ddlSupplier.Enabled = false;

                    finder.IdEntidad = quote[0].Customer;
                    txtSupplierNumberQuote.Text = string.Empty;
                    IList<Entidad> list = selectCostumerBYId(finder);

                    ServiceQuoteDetail svnQuoteDetail = new ServiceQuoteDetail();
                    svnQuoteDetail.IdQuote = IdQuote;
                    ServiceQuoteDetailBLL quotesBLL = new ServiceQuoteDetailBLL(LI);
                    IList<ServiceQuoteDetail> list2 = quotesBLL.QuoteDetailSelect(svnQuoteDetail);

                    //Obtener datos de RFC proveedor
                    Proveedor prov = new Proveedor();
                    prov.IdEntidad = quote[0].IdSupplier;
                    prov.Culture = LI.Culture;
                    ProveedorBLL bllProv = new ProveedorBLL(LI);
                    IList<Proveedor> proveedor = bllProv.SelectSupplierServiceSelected(prov);
                    // Supplier locations are loaded only when the supplier's data is found.
                    // Otherwise the location combo keeps whatever items it already had, and the
                    // check below decides whether the stored location can be selected.
                    if (proveedor.Count > 0)
                    {
                        lblSupplierN.Text = proveedor[0].NumeroEntidad;
                        lblSupplierTaxDesc.Text = proveedor[0].RFC;

                        fillcmbSupplierLocation(quote[0].IdSupplier);

                    }

                    // FindByValue guards the assignment, because setting SelectedValue to a value
                    // not in Items throws ArgumentOutOfRangeException. When the original's
                    // location is not offered, a "(------)" item with value -1 goes to the top and
                    // is selected. btnApply_Click then saves -1 as LocationSupplier unless the
                    // user picks another location.
                    if(cmbUbicacionesProveedor.Items.FindByValue(quote[0].LocationSupplier.ToString()) != null)
                    {
                        cmbUbicacionesProveedor.SelectedValue = quote[0].LocationSupplier.ToString();
                        fillUbicacionSupplier(quote[0].LocationSupplier);
                    }
                    else
                    {
                        ListItem item = new ListItem
                        {
                            Text = "(------)",
                            Value = "-1"
                        };
                        cmbUbicacionesProveedor.Items.Insert(0, item);
                        cmbUbicacionesProveedor.SelectedIndex = 0;
                        cmbUbicacionesProveedor.SelectedValue = "-1";
                    }

                    IList<SupplyTrack.Objects.User> list3 = new List<SupplyTrack.Objects.User>();
                    UserFinder user = new UserFinder();
                    UserBLL userbll = new UserBLL(LI);


                    // An empty Buyer clears the autocomplete. Otherwise the login is looked up.
                    // When a user is found, the control keeps the login as valueID and shows the
                    // user's name. If no user matches, the control is left as it was.
                    if (string.IsNullOrEmpty(quote[0].Buyer))
                    {
                        txtAutoCompLogin.Clear();
                    }
                    else
                    {
                        user.Login = quote[0].Buyer;
                        list3 = userbll.SelectByLogin(user);
                        if (list3.Count>0)
                        {
                            txtAutoCompLogin.valueID = list3[0].Login;
                            txtAutoCompLogin.Text = list3[0].Name;
                        }
                    }

                    // A customer location missing from the company list gets no placeholder,
                    // unlike the supplier location. The combo keeps its default selection, which
                    // for a DropDownList with items is the first one.
                    if (cmbUbicacionesCompania.Items.FindByValue(quote[0].LocationCustomer.ToString()) != null)
                    {
                            cmbUbicacionesCompania.SelectedValue = quote[0].LocationCustomer.ToString();
                            fillUbicacionCompany(quote[0].LocationCustomer);
                    }

                    // Comments are copied only when the original has them. A null leaves the text
                    // box as it was.
                    if (quote[0].Comments != null)
                    {
                        txtComments.Text = quote[0].Comments;
                    }

                    trImage.Visible = true;
                    // Uses IdQuoteInitial, which Page_Load set just before calling this method, so
                    // the attachments window shows the original quote's files.
                    btnAttachedFiles.Attributes.Add("onclick", "openWindowImages(" + IdQuoteInitial.ToString() + ",'" + Brimelor.Shared.Enums.DocumentGeneralType.FreightQuotes + "')");
                }
                else
                {
                    // A null quote list hides the detail panel and buttons and clears the date
                    // boxes, as in loadCopyQuote.
                    pnlGridView.Visible = false;
                    btnDelete.Visible = false;
                    btnAddDetail.Visible = false;
                    btnClose.Visible = false;
                    clearFields();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Looks a quote up by its quote number and returns a single object rather than a list.
        /// grdQuote_RowEditing uses it with txtNumber.Text, so the result depends on the number
        /// typed on the page.
        /// </summary>
        protected ServiceQuote selectServiceQuote(string quoteNumber)
        {
            ServiceQuoteFinder finder = new ServiceQuoteFinder();
            finder.QuoteNumber = quoteNumber;
            ServiceQuoteBLL svcQuoteBll = new ServiceQuoteBLL(getLoginInfo());
            ServiceQuote svcQuote = svcQuoteBll.SelectQuoteByQuoteNumber2(finder);

            return svcQuote;
        }
        /// <summary>
        /// Looks a quote up by id through SelectQuoteByIdFull and returns the list as is. loadQuote
        /// and loadCopyQuote read only its element 0.
        /// </summary>
        protected IList<ServiceQuote> selectServiceQuote(int IdQuote)
        {
            ServiceQuoteFinder finder = new ServiceQuoteFinder();
            finder.IdQuote = IdQuote;
            ServiceQuoteBLL svcQuoteBll = new ServiceQuoteBLL(getLoginInfo());
            IList<ServiceQuote> svcQuote = svcQuoteBll.SelectQuoteByIdFull(finder);
            return svcQuote;
        }

        /// <summary>
        /// Returns the result of EntidadBLL.Select for the finder. loadCopyQuote and loadQuote pass
        /// a finder that holds the quote's Customer id.
        /// </summary>
        protected IList<Entidad> selectCostumerBYId(EntidadFinder obj)
        {
            EntidadBLL ebll = new EntidadBLL(getLoginInfo());
            IList<Entidad> list = new List<Entidad>();
            list = ebll.Select(obj);
            return list;
        }

        /// <summary>
        /// Clears only the three date boxes. The supplier, locations and comments keep their
        /// values.
        /// </summary>
        protected void clearFields()
        {

            txtOrderDate.Text = string.Empty;
            txtOrderDateTo.Text = string.Empty;
            txtOrderDateV.Text = string.Empty;
        }
        #endregion
        /// <summary>
        /// Binds tblTabla to Combo, using strTexto as the display column and strValor as the value
        /// column. DataBind then rebuilds the items from the table. Page_Load and
        /// fillcmbSupplierLocation both pass DescripcionyCiudad and IdUbicacion.
        /// </summary>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            Combo.DataSource = tblTabla;
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataBind();
        }

        #region FunctionsGrid
        /// <summary>
        /// Redraws the detail grid in read mode for the quote whose id is passed. Each catalog is
        /// fetched once before the loop. For each row, a hidden drop-down is then bound to a
        /// catalog and set to the stored id, and its selected item's text is copied into the
        /// visible label; this turns stored ids into display names. The edit, cancel, update,
        /// delete and apply flows all call this method to redraw the grid from the database.
        /// </summary>
        protected void loadLabels(int idDetail)
        {
            int cont = 0;
            SupplyTrack.Objects.LoginInfo LI = SupplyTrack.SupplyTrackPage.getLoginInfo();
            Catalogo cat = new Catalogo();
            ServiceQuote quote = new ServiceQuote();
            ServiceQuoteDetail qdet = new ServiceQuoteDetail();
            quote.QuoteNumber = txtNumber.Text;

            ServiceQuoteBLL svcQuoteBll = new ServiceQuoteBLL(LI);

            IList<ServiceQuoteDetail> lstQuoteDetail = new List<ServiceQuoteDetail>();
            IList<ServiceQuote> lstQuote = svcQuoteBll.SelectIdQuote(quote);

            CatAnnexeBLL catAnnexes = new CatAnnexeBLL(LI);
            IList<CatAnnexe> catAnnexeList = catAnnexes.SelectServiceAnnexe();

            ServiceQuoteBLL x_ServiceQuoteBLL = new ServiceQuoteBLL(LI);
            CatalogoBLL catalogoBll = new CatalogoBLL(LI);
            IList<ServiceQuoteDetail> lstCatService = x_ServiceQuoteBLL.SelectAllQuote();


            CatTransportModeBLL x_CatTransportModeBLL = new CatTransportModeBLL(LI);
            CatalogFinder x_CatalogoFinder = new CatalogFinder();

            //Tipo de ruta
            cat.IdDominio = 53;
            // cat is reused for every catalog query, and only IdDominio changes between SelectCat
            // calls. StringVar3 and Culture are set only before the last query, so the earlier
            // calls run with them at their defaults.
            IList<Catalogo> listRoutTypeat = catalogoBll.SelectCat(cat);
            //Linea navieria
            Carrier3BLL a3Bll = new Carrier3BLL(LI);
            Carrier3 a3 = new Carrier3();
            a3.Activo = true;
            IList<Carrier3> list3 = a3Bll.SelectCarrier(a3);
            //Tipo de equipo
            cat.IdDominio = 13;
            IList<Catalogo> listQ = catalogoBll.SelectCat(cat);
            //Tipo de cobro
            cat.IdDominio = 32;
            IList<Catalogo> listCatCharge = catalogoBll.SelectCat(cat);
            //Tipo de medicion
            cat.IdDominio = 67;
            IList<Catalogo> listTypeMeasure = catalogoBll.SelectCat(cat);
            //Medida de unidad
            cat.IdDominio = 15;
            // listM, the general unit catalog, feeds three columns: the measurement unit, the
            // range unit and the minimum unit.
            IList<Catalogo> listM = catalogoBll.SelectCat(cat);
            //Tipo de Costo
            cat.IdDominio = 73;
            IList<Catalogo> listTypeCost = catalogoBll.SelectCat(cat);
            //Unidades de Tiempo
            cat.IdDominio = 15;
            // Domain 15 is queried a second time, through SelectUnitForTransitType with StringVar3
            // and the user's culture. This gives the separate list used only for the transit-time
            // unit drop-down.
            cat.StringVar3 = "1149620";
            cat.Culture = LI.Culture;
            IList<Catalogo> listUtiempo = catalogoBll.SelectUnitForTransitType(cat);

            Label lblItem = new Label();
            Label lblService = new Label();
            Label lblAnnex = new Label();
            Label lblTransport = new Label();
            Label lblOrigin = new Label();
            Label lblDestination = new Label();
            Label lblTypeRoute = new Label();
            Label lblNavyLine = new Label();
            Label lblTransitTime = new Label();
            Label lblEquipment = new Label();
            Label lblChargeType = new Label();
            Label lblQuantity = new Label();
            Label lblMeasurament = new Label();
            Label lblMeasuramentUnit = new Label();
            Label lblCost = new Label();
            Label lblTypeCost = new Label();
            Label lblInitialRange = new Label();
            Label lblFinalRango = new Label();
            Label lblRangeUnitMeasurement = new Label();
            Label lblMinimum = new Label();
            Label lblMinUnitMeasurement = new Label();
            Label lblId = new Label();
            Label lblMeasuramentTime = new Label();
            DropDownList ddlQuote = new DropDownList();
            DropDownList ddlService = new DropDownList();
            DropDownList ddlTransport = new DropDownList();
            TextBox origin = new TextBox();
            TextBox destination = new TextBox();
            TextBox quantity = new TextBox();
            DropDownList ddlTypeRoute = new DropDownList();
            DropDownList ddlLineNavy = new DropDownList();
            TextBox transitTime = new TextBox();
            DropDownList ddlEquipment = new DropDownList();
            DropDownList ddlCharge = new DropDownList();
            DropDownList ddlMeasurament = new DropDownList();
            DropDownList ddlMeasuramentUnit = new DropDownList();
            TextBox txtCost = new TextBox();
            DropDownList ddlTypeCost = new DropDownList();
            TextBox txtInitialRank = new TextBox();
            TextBox txtFinalRank = new TextBox();
            DropDownList ddlRangeUnitMeasurement = new DropDownList();
            TextBox txtMinimum = new TextBox();
            DropDownList ddlMinUnitMeasurement = new DropDownList();
            DropDownList ddlMeasuramentT = new DropDownList();
            try
            {
                SupplyTrack.Objects.ServiceQuoteDetail serviceQuoteDetail = new SupplyTrack.Objects.ServiceQuoteDetail();
                // The parameter is used as IdQuote, so the query returns every detail of that
                // quote, not a single detail.
                serviceQuoteDetail.IdQuote = idDetail;

                SupplyTrack.BLL.ServiceQuoteDetailBLL serviceQuoteDetailBLL = new SupplyTrack.BLL.ServiceQuoteDetailBLL(LI);

                IList<ServiceQuoteDetail> listSQD = serviceQuoteDetailBLL.QuoteDetailSelect(serviceQuoteDetail);

                if (listSQD.Count > 0)
                {
                    // The grid is bound to the same list that the loop reads, so row N of
                    // grdQuote.Rows matches listSQD[N] as long as the grid does not page. cont
                    // follows that index and is raised once per row at the end of the loop body.
                    grdQuote.DataSource = listSQD;
                    grdQuote.DataBind();
                    grdQuote.Visible = true;
                    pnlGridView.Visible = true;

                    foreach (GridViewRow row in grdQuote.Rows)
                    {

                        lblItem = (Label)row.Cells[(int)ColumnQuote.Item].FindControl("lblItem");
                        // The item number is shown as plain text, for example 30 as "30". The item
                        // text box of the row stays in its markup state.
                        lblItem.Text = Convert.ToString(listSQD[cont].Item);
                        lblItem.Visible = true;

                        lblAnnex = (Label)row.Cells[(int)ColumnQuote.Annex].FindControl("lblAnnex");
                        ddlQuote = (DropDownList)row.Cells[(int)ColumnQuote.Annex].FindControl("ddlQuote");
                        ddlQuote.DataSource = catAnnexeList;
                        ddlQuote.DataBind();
                        // SelectedValue requires the stored annex to exist in the bound catalog,
                        // or the assignment throws ArgumentOutOfRangeException. The label then
                        // copies the selected item's text, so the user sees a name rather than an
                        // id.
                        ddlQuote.SelectedValue = listSQD[cont].AnnexType;
                        ddlQuote.Enabled = false;
                        lblAnnex.Text = ddlQuote.SelectedItem.Text;

                        lblAnnex.Visible = true;

                        lblService = (Label)row.Cells[(int)ColumnQuote.Service].FindControl("lblService");
                        ddlService = (DropDownList)row.Cells[(int)ColumnQuote.Service].FindControl("ddlService");
                        ddlService.DataSource = lstCatService;
                        ddlService.DataBind();
                        ddlService.SelectedValue = Convert.ToString(listSQD[cont].IdService);
                        lblService.Text = ddlService.SelectedItem.Text;
                        lblService.Visible = true;

                        lblTransport = (Label)row.Cells[(int)ColumnQuote.Transport].FindControl("lblTransport");
                        ddlTransport = (DropDownList)row.Cells[(int)ColumnQuote.Transport].FindControl("ddlTransport");
                        // Transport modes are queried again for every row with an empty finder,
                        // while the other catalogs were fetched once before the loop.
                        ddlTransport.DataSource = x_CatTransportModeBLL.Select(x_CatalogoFinder);
                        ddlTransport.DataBind();
                        ddlTransport.SelectedValue = Convert.ToString(listSQD[cont].IdTransport);
                        lblTransport.Text = ddlTransport.SelectedItem.Text;
                        lblTransport.Visible = true;

                        lblOrigin = (Label)row.Cells[(int)ColumnQuote.Origin].FindControl("lblOrigin");
                        Objects.OriginDestination originDestination = new Objects.OriginDestination();
                        BLL.OriginDestinationsBLL originDestinationBLL = new BLL.OriginDestinationsBLL();
                        // SelectName turns the stored origin id into a display name. A null result
                        // leaves the label with its markup text and visibility. The destination
                        // below is handled the same way.
                        originDestination = originDestinationBLL.SelectName(listSQD[cont].IdOrigin);
                        if (originDestination != null)
                        {
                            lblOrigin.Text = originDestination.Name;
                            lblOrigin.Visible = true;
                        }

                        originDestination = originDestinationBLL.SelectName(listSQD[cont].IdDestination);
                        lblDestination = (Label)row.Cells[(int)ColumnQuote.Destination].FindControl("lblDestination");
                        if (originDestination != null)
                        {
                            lblDestination.Text = originDestination.Name;
                            lblDestination.Visible = true;
                        }

                        HtmlInputButton btnView = new HtmlInputButton();
                        btnView = (HtmlInputButton)(row.Cells[(int)ColumnQuote.Map].FindControl("btnViewMapMenu"));
                        // The route-map button is wired only when both ends are set, meaning both
                        // ids are above 0. Its click opens Pop_LogisticRouteViewer.aspx for this
                        // detail's IdQuoteDetail in a 750 by 600 window named logisticRouteViewer.
                        if (listSQD[cont].IdOrigin > 0 && listSQD[cont].IdDestination > 0)
                        {
                            string idQuoteDetail = listSQD[cont].IdQuoteDetail.ToString();
                            string insertScript = "window.open('Pop_LogisticRouteViewer.aspx?IdQuoteDetail=" + idQuoteDetail + "', 'logisticRouteViewer', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=750,height=600')";
                            btnView.Attributes.Add("onclick", insertScript);
                            btnView.Visible = true;
                        }

                        lblQuantity = (Label)row.Cells[(int)ColumnQuote.Quantity].FindControl("lblQuantity");
                        lblQuantity.Text = Convert.ToString(listSQD[cont].Quantity);
                        lblQuantity.Visible = true;
                        
                        lblTypeRoute = (Label)row.Cells[(int)ColumnQuote.RouteType].FindControl("lblTypeRoute");
                        ddlTypeRoute = (DropDownList)row.Cells[(int)ColumnQuote.RouteType].FindControl("ddlTypeRoute");
                        ddlTypeRoute.DataSource = listRoutTypeat;
                        ddlTypeRoute.DataBind();
                        ddlTypeRoute.SelectedValue = Convert.ToString(listSQD[cont].TypeRoute);
                        lblTypeRoute.Text = ddlTypeRoute.SelectedItem.Text;
                        lblTypeRoute.Visible = true;

                        lblNavyLine = (Label)row.Cells[(int)ColumnQuote.LineNavy].FindControl("lblNavyLine");
                        ddlLineNavy = (DropDownList)row.Cells[(int)ColumnQuote.LineNavy].FindControl("ddlLineNavy");
                        ddlLineNavy.DataSource = list3;
                        ddlLineNavy.DataBind();
                        ddlLineNavy.SelectedValue = Convert.ToString(listSQD[cont].LineNavy);
                        lblNavyLine.Text = ddlLineNavy.SelectedItem.Text;
                        lblNavyLine.Visible = true;

                        transitTime = (TextBox)row.Cells[(int)ColumnQuote.TransitTime].FindControl("TransitTime");
                        // The format "#.00" keeps two decimals and drops a leading zero. A transit
                        // time of 0.5 shows as ".50" and 12 shows as "12.00". The text box gets
                        // the same text as the label but stays hidden.
                        transitTime.Text = string.Format("{0:#.00}", Convert.ToDecimal(listSQD[cont].TransitTime));
                        transitTime.Visible = false;
                        lblTransitTime = (Label)row.Cells[(int)ColumnQuote.TransitTime].FindControl("lblTransitTime");
                        lblTransitTime.Text = string.Format("{0:#.00}", Convert.ToDecimal(listSQD[cont].TransitTime));
                        lblTransitTime.Visible = true;
                        
                        // The transit-time unit sits in the TransitTime cell next to the value. It
                        // is bound to listUtiempo, not listM, so its ids must come from the
                        // transit-unit query.
                        lblMeasuramentTime = (Label)row.Cells[(int)ColumnQuote.TransitTime].FindControl("lblMeasuramentTime");
                        ddlMeasuramentT = (DropDownList)row.Cells[(int)ColumnQuote.TransitTime].FindControl("ddlMeasuramentTime");
                        ddlMeasuramentT.DataSource = listUtiempo;
                        ddlMeasuramentT.DataBind();
                        ddlMeasuramentT.SelectedValue = Convert.ToString(listSQD[cont].IdMeasureUnitTime);
                        lblMeasuramentTime.Text = ddlMeasuramentT.SelectedItem.Text;
                        lblMeasuramentTime.Visible = true;
                        
                        // The measurement-unit, range-unit and minimum-unit columns all bind
                        // listM. Each stored id must be present in that one catalog.
                        lblMeasuramentUnit = (Label)row.Cells[(int)ColumnQuote.MeasurementUnit].FindControl("lblMeasuramentUnit");
                        ddlMeasuramentUnit = (DropDownList)row.Cells[(int)ColumnQuote.MeasurementUnit].FindControl("ddlMeasuramentUnit");
                        ddlMeasuramentUnit.DataSource = listM;
                        ddlMeasuramentUnit.DataBind();
                        ddlMeasuramentUnit.SelectedValue = Convert.ToString(listSQD[cont].IdMeasureUnit);
                        lblMeasuramentUnit.Text = ddlMeasuramentUnit.SelectedItem.Text;
                        lblMeasuramentUnit.Visible = true;

                        lblRangeUnitMeasurement = (Label)row.Cells[(int)ColumnQuote.RangeUnitMeasurement].FindControl("lblRangeUnitMeasurement");
                        ddlRangeUnitMeasurement = (DropDownList)row.Cells[(int)ColumnQuote.RangeUnitMeasurement].FindControl("ddlRangeUnitMeasurement");
                        ddlRangeUnitMeasurement.DataSource = listM;
                        ddlRangeUnitMeasurement.DataBind();
                        ddlRangeUnitMeasurement.SelectedValue = Convert.ToString(listSQD[cont].IdMeasureUnitRank);
                        lblRangeUnitMeasurement.Text = ddlRangeUnitMeasurement.SelectedItem.Text;
                        lblRangeUnitMeasurement.Visible = true;

                        lblEquipment = (Label)row.Cells[(int)ColumnQuote.Equipment].FindControl("lblEquipment");
                        ddlEquipment = (DropDownList)row.Cells[(int)ColumnQuote.Equipment].FindControl("ddlEquipment");
                        ddlEquipment.DataSource = listQ;
                        ddlEquipment.DataBind();
                        ddlEquipment.SelectedValue = Convert.ToString(listSQD[cont].IdEquipment);
                        lblEquipment.Text = ddlEquipment.SelectedItem.Text;
                        lblEquipment.Visible = true;
                        
                        lblChargeType = (Label)row.Cells[(int)ColumnQuote.ChargeType].FindControl("lblChargeType");
                        ddlCharge = (DropDownList)row.Cells[(int)ColumnQuote.ChargeType].FindControl("ddlCharge");
                        ddlCharge.DataSource = listCatCharge;
                        ddlCharge.DataBind();
                        ddlCharge.SelectedValue = Convert.ToString(listSQD[cont].TypeCharge);
                        lblChargeType.Text = ddlCharge.SelectedItem.Text;
                        lblChargeType.Visible = true;

                        lblMeasurament = (Label)row.Cells[(int)ColumnQuote.TypeUnitOfMeasurement].FindControl("lblMeasurament");
                        ddlMeasurament = (DropDownList)row.Cells[(int)ColumnQuote.TypeUnitOfMeasurement].FindControl("ddlMeasurament");
                        ddlMeasurament.DataSource = listTypeMeasure;
                        ddlMeasurament.DataBind();
                        ddlMeasurament.SelectedValue = Convert.ToString(listSQD[cont].IdTypeMeasure);
                        lblMeasurament.Text = ddlMeasurament.SelectedItem.Text;
                        lblMeasurament.Visible = true;
                        txtCost = (TextBox)row.Cells[(int)ColumnQuote.Cost].FindControl("txtCost");
                        txtCost.Text = string.Format("{0:#.00}", Convert.ToDecimal(listSQD[cont].Cost));
                        txtCost.Visible = false;
                        lblCost = (Label)row.Cells[(int)ColumnQuote.Cost].FindControl("lblCost");
                        // The label shows five decimals while the hidden text box keeps two. A
                        // cost of 3.141592 is displayed as "3.14159", and the text box holds
                        // "3.14".
                        lblCost.Text = string.Format("{0:#.00000}", Convert.ToDecimal(listSQD[cont].Cost));
                        lblCost.Visible = true;

                        lblTypeCost = (Label)row.Cells[(int)ColumnQuote.TypeCost].FindControl("lblTypeCost");
                        ddlTypeCost = (DropDownList)row.Cells[(int)ColumnQuote.TypeCost].FindControl("ddlTypeCost");
                        ddlTypeCost.DataSource = listTypeCost;
                        ddlTypeCost.DataBind();
                        ddlTypeCost.SelectedValue = Convert.ToString(listSQD[cont].TypeCost);
                        lblTypeCost.Text = ddlTypeCost.SelectedItem.Text;
                        lblTypeCost.Visible = true;

                        // Ranges and the minimum are shown through Convert.ToString without a
                        // format, so a decimal keeps its stored scale; 2.50 appears as "2.50" and
                        // 2 as "2".
                        txtInitialRank = (TextBox)row.Cells[(int)ColumnQuote.InitialRango].FindControl("txtInitialRange");
                        txtInitialRank.Text = Convert.ToString(listSQD[cont].RankIni);
                        txtInitialRank.Visible = false;
                        lblInitialRange = (Label)row.Cells[(int)ColumnQuote.InitialRango].FindControl("lblInitialRange");
                        lblInitialRange.Text = Convert.ToString(listSQD[cont].RankIni);
                        lblInitialRange.Visible = true;

                        txtFinalRank = (TextBox)row.Cells[(int)ColumnQuote.FinalRango].FindControl("txtFinalRange");
                        txtFinalRank.Text = Convert.ToString(listSQD[cont].RankFinal);
                        txtFinalRank.Visible = false;
                        lblFinalRango = (Label)row.Cells[(int)ColumnQuote.FinalRango].FindControl("lblFinalRange");
                        lblFinalRango.Text = Convert.ToString(listSQD[cont].RankFinal);
                        lblFinalRango.Visible = true;
                            

                        txtMinimum = (TextBox)row.Cells[(int)ColumnQuote.Minimum].FindControl("txtMinimum");
                        txtMinimum.Text = Convert.ToString(listSQD[cont].Minimum);
                        txtFinalRank.Visible = false;
                        lblMinimum = (Label)row.Cells[(int)ColumnQuote.Minimum].FindControl("lblMinimum");
                        lblMinimum.Text = Convert.ToString(listSQD[cont].Minimum);
                        lblMinimum.Visible = true;

                        lblMinUnitMeasurement = (Label)row.Cells[(int)ColumnQuote.MinUnitMeasurement].FindControl("lblMinUnitMeasurement");
                        ddlMinUnitMeasurement = (DropDownList)row.Cells[(int)ColumnQuote.MinUnitMeasurement].FindControl("ddlMinUnitMeasurement");
                        ddlMinUnitMeasurement.DataSource = listM;
                        ddlMinUnitMeasurement.DataBind();
                        ddlMinUnitMeasurement.SelectedValue = Convert.ToString(listSQD[cont].IdMeasureUnitMin);
                        lblMinUnitMeasurement.Text = ddlMinUnitMeasurement.SelectedItem.Text;
                        lblMinUnitMeasurement.Visible = true;

                        CheckBox chkPremium = (CheckBox)row.Cells[(int)ColumnQuote.Premium].FindControl("chkPremium");
                        // A premium detail shows the text "Premium" in lblPremium0. A non-premium
                        // one leaves that label as the markup sets it.
                        if (listSQD[cont].Premium)
                        {
                            Label txtQuantity = (Label)row.Cells[(int)ColumnQuote.Premium].FindControl("lblPremium0");
                            txtQuantity.Text = "Premium";
                            txtQuantity.Visible = true;
                        }
                       
                        // The detail's database id goes into the hidden lblId. RowUpdating uses a
                        // non-empty value to update instead of insert, and RowDeleting uses it to
                        // delete from the database.
                        lblId = (Label)row.Cells[(int)ColumnQuote.Id].FindControl("lblId");
                        lblId.Text = Convert.ToString(listSQD[cont].IdQuoteDetail);
                        lblId.Visible = false;

                        // These column switches set the same values on every pass and leave the
                        // grid in read mode, with Edit and Delete2 shown and Save and Cancel
                        // hidden.
                        grdQuote.Columns[(int)ColumnQuote.Edit].Visible = true;
                        grdQuote.Columns[(int)ColumnQuote.Delete2].Visible = true;
                        grdQuote.Columns[(int)ColumnQuote.Save].Visible = false;
                        grdQuote.Columns[(int)ColumnQuote.Cancel].Visible = false;
                        cont++;
                    }
                }
                else
                {
                    // With no details, loadGridQuote replaces the grid with one blank entry row.
                    // That method shows the grid and hides btnAddDetail again, overriding the two
                    // settings just made.
                    grdQuote.Visible = false;
                    btnAddDetail.Visible = true;
                    loadGridQuote();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Business validation errors become a message in lblMessages. Other exception
                // types are not caught here.
                lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Binds the grid to a single new ServiceQuoteDetail whose Item is 10 and turns that row
        /// into an entry row. Every editable control is shown, and the catalog drop-downs are bound
        /// with no stored value selected. The caller decides afterwards whether the grid stays
        /// visible.
        /// </summary>
        protected void loadGridQuote()
        {
            //Controls.
            DropDownList ddlQuote = new DropDownList();
            DropDownList ddlService = new DropDownList();
            DropDownList ddlTransport = new DropDownList();
            TextBox origin = new TextBox();
            TextBox destination = new TextBox();
            TextBox quantity = new TextBox();
            DropDownList ddlTypeRoute = new DropDownList();
            DropDownList ddlLineNavy = new DropDownList();
            TextBox transitTime = new TextBox();
            DropDownList ddlEquipment = new DropDownList();
            DropDownList ddlCharge = new DropDownList();
            DropDownList ddlMeasurament = new DropDownList();
            TextBox txtCost = new TextBox();
            DropDownList ddlTypeCost = new DropDownList();
            TextBox txtInitialRank = new TextBox();
            TextBox txtFinalRank = new TextBox();
            TextBox txtCounter = new TextBox();
            TextBox txtMinimum = new TextBox();
            Button btnEdit = new Button();
            Button btnDelete = new Button();
            TextBox txtRangeUnitMeasurement = new TextBox();
            CheckBox chkPremium = new CheckBox();
            CheckBox chkDeleteP = new CheckBox();
            SupplyTrack.WEB.UserControls.SupplyTrackSearchPort searchOrigin = new SupplyTrack.WEB.UserControls.SupplyTrackSearchPort();
            SupplyTrack.WEB.UserControls.SupplyTrackSearchPort searchDestination = new SupplyTrack.WEB.UserControls.SupplyTrackSearchPort();
            DropDownList ddlMeasuramentUnit3 = new DropDownList();
            try
            {
                SupplyTrack.Objects.LoginInfo LI = SupplyTrack.SupplyTrackPage.getLoginInfo();
                // Item numbers for new rows start at 10. addNewDetail continues the numbering in
                // steps of 10.
                int cont = 10;
                //Catalogos.
                SupplyTrack.Objects.Catalogo cat = new Catalogo();
                SupplyTrack.BLL.CatalogoBLL catalogoBll = new SupplyTrack.BLL.CatalogoBLL(LI);
                //Tipo de ruta
                cat.IdDominio = 53;
                IList<Catalogo> listRoutTypeat = catalogoBll.SelectCat(cat);
                //Tipo de equipo
                cat.IdDominio = 13;
                IList<Catalogo> listQ = catalogoBll.SelectCat(cat);
                //Tipo de cobro
                cat.IdDominio = 32;
                IList<Catalogo> listCatCharge = catalogoBll.SelectCat(cat);
                //Tipo de medicion
                cat.IdDominio = 67;
                IList<Catalogo> listTypeMeasure = catalogoBll.SelectCat(cat);
                //Tipo de Costo
                cat.IdDominio = 73;
                IList<Catalogo> listTypeCost = catalogoBll.SelectCat(cat);
                //Unidades de Tiempo
                cat.IdDominio = 15;
                cat.StringVar3 = "1149620";
                cat.Culture = LI.Culture;
                IList<Catalogo> listUtiempo = catalogoBll.SelectUnitForTransitType(cat);

                //Linea naviera
                SupplyTrack.BLL.Carrier3BLL a3Bll = new SupplyTrack.BLL.Carrier3BLL(LI);
                SupplyTrack.Objects.Carrier3 a3 = new Carrier3();
                a3.Activo = true;
                IList<SupplyTrack.Objects.Carrier3> list3 = a3Bll.SelectCarrier(a3);

                CatAnnexeBLL catAnnexeBLL = new CatAnnexeBLL(LI);
                ServiceQuote x_ServiceQuote = new ServiceQuote();
                ServiceQuoteBLL x_ServiceQuoteBLL = new ServiceQuoteBLL(LI);
                IList<ServiceQuoteDetail> listCatService = x_ServiceQuoteBLL.SelectAllQuote();
                IList<CatAnnexe> catAnnexeList = catAnnexeBLL.SelectServiceAnnexe();
                IList<ServiceQuoteDetail> listQuoteDetail = new List<ServiceQuoteDetail>();
                ServiceQuoteDetail x_ServiceDetail = new ServiceQuoteDetail();
                CatTransportModeBLL x_CatTransportModeBLL = new CatTransportModeBLL(LI);
                SupplyTrack.Objects.CatalogFinder x_CatalogoFinder = new CatalogFinder();
                // Transport modes are queried here with the session culture, while loadLabels
                // queries them with an empty finder.
                x_CatalogoFinder.Culture = Session["culture"].ToString();

                x_ServiceDetail.Item = cont;
                // The list holds one detail, so binding it produces exactly one grid row for the
                // loop below.
                listQuoteDetail.Add(x_ServiceDetail);


                grdQuote.DataSource = listQuoteDetail;
                grdQuote.DataBind();

                foreach (GridViewRow row in grdQuote.Rows)
                {
                    

                    txtCounter = (TextBox)row.Cells[(int)ColumnQuote.Item].FindControl("txtItem");
                    txtCounter.Text = "10";
                    txtCounter.DataBind();

                    txtCounter.Visible = true;
                    ddlQuote = (DropDownList)row.Cells[(int)ColumnQuote.Annex].FindControl("ddlQuote");
                    ddlQuote.DataSource = catAnnexeList;
                    ddlQuote.DataBind();
                    ddlQuote.Visible = true;
                    // The annex drop-down is bound but disabled. Its value changes only when
                    // ddlService_selectedIndexChanged copies the chosen service's annex into it.
                    ddlQuote.Enabled = false;
                    ddlService = (DropDownList)row.Cells[(int)ColumnQuote.Service].FindControl("ddlService");
                    ddlService.DataSource = listCatService;
                    ddlService.DataBind();
                    ddlService.Visible = true;
                    ddlTransport = (DropDownList)row.Cells[(int)ColumnQuote.Transport].FindControl("ddlTransport");
                    ddlTransport.DataSource = x_CatTransportModeBLL.Select(x_CatalogoFinder);
                    ddlTransport.DataBind();
                    ddlTransport.Visible = true;

                    // The origin and destination are entered through port search controls rather
                    // than text boxes. RowUpdating reads the chosen ports from them.
                    searchOrigin = (SupplyTrack.WEB.UserControls.SupplyTrackSearchPort)row.Cells[(int)ColumnQuote.Origin].FindControl("searchOrigin");
                    searchOrigin.Visible = true;

                    searchDestination = (SupplyTrack.WEB.UserControls.SupplyTrackSearchPort)row.Cells[(int)ColumnQuote.Destination].FindControl("searchDestination");
                    searchDestination.Visible = true;
                 
                    quantity = (TextBox)row.Cells[(int)ColumnQuote.Quantity].FindControl("txtQuantity");
                    quantity.Text = string.Empty;
                    quantity.DataBind();
                    quantity.Visible = true;
                    ddlTypeRoute = (DropDownList)row.Cells[(int)ColumnQuote.RouteType].FindControl("ddlTypeRoute");
                    ddlTypeRoute.DataSource = listRoutTypeat;
                    ddlTypeRoute.DataBind();
                    ddlTypeRoute.Visible = true;
                    ddlLineNavy = (DropDownList)row.Cells[(int)ColumnQuote.LineNavy].FindControl("ddlLineNavy");
                    ddlLineNavy.DataSource = list3;
                    ddlLineNavy.DataBind();
                    ddlLineNavy.Visible = true;
                    transitTime = (TextBox)row.Cells[(int)ColumnQuote.TransitTime].FindControl("TransitTime");
                    transitTime.Visible = true;
                        
                    #region Time
                        ddlMeasuramentUnit3 = (DropDownList)row.Cells[(int)ColumnQuote.TransitTime].FindControl("ddlMeasuramentTime");
                        ddlMeasuramentUnit3.DataSource = listUtiempo;
                        ddlMeasuramentUnit3.DataBind();
                        ddlMeasuramentUnit3.Visible = true;
                    #endregion

                    

                    ddlEquipment = (DropDownList)row.Cells[(int)ColumnQuote.Equipment].FindControl("ddlEquipment");
                    ddlEquipment.DataSource = listQ;
                    ddlEquipment.DataBind();
                    ddlEquipment.Visible = true;
                    ddlCharge = (DropDownList)row.Cells[(int)ColumnQuote.ChargeType].FindControl("ddlCharge");
                    ddlCharge.DataSource = listCatCharge;
                    ddlCharge.DataBind();
                    ddlCharge.Visible = true;
                        

                    ddlMeasurament = (DropDownList)row.Cells[(int)ColumnQuote.TypeUnitOfMeasurement].FindControl("ddlMeasurament");
                    ddlMeasurament.DataSource = listTypeMeasure;
                    ddlMeasurament.DataBind();
                    ddlMeasurament.Visible = true;


                    txtCost = (TextBox)row.Cells[(int)ColumnQuote.Cost].FindControl("txtCost");
                    txtCost.Visible = true;
                    ddlTypeCost = (DropDownList)row.Cells[(int)ColumnQuote.TypeCost].FindControl("ddlTypeCost");
                    ddlTypeCost.DataSource = listTypeCost;
                    ddlTypeCost.DataBind();
                    ddlTypeCost.Visible = true;
                    txtInitialRank = (TextBox)row.Cells[(int)ColumnQuote.InitialRango].FindControl("txtInitialRange");
                    txtInitialRank.Visible = true;
                    txtFinalRank = (TextBox)row.Cells[(int)ColumnQuote.FinalRango].FindControl("txtFinalRange");
                    txtFinalRank.Visible = true;



                    txtMinimum = (TextBox)row.Cells[(int)ColumnQuote.Minimum].FindControl("txtMinimum");
                    txtMinimum.Visible = true;


                    chkPremium = (CheckBox)row.Cells[(int)ColumnQuote.Premium].FindControl("chkPremium");
                    chkPremium.Visible = true;
                    chkDeleteP = (CheckBox)row.Cells[(int)ColumnQuote.Delete].FindControl("chkDelete");
                    chkDeleteP.Visible = true;
                }

                // After the loop the grid and panel are shown and btnAddDetail is hidden, since
                // one entry row is already open.
                grdQuote.Visible = true;
                pnlGridView.Visible = true;
                btnAddDetail.Visible = false;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
        #endregion
        #region Buttons

        #region btnApply
        /// <summary>
        /// Apply the current Quote and load to the page the details
        /// </summary>
        protected void btnApply_Click()
        {
            // Copies the original quote into a new one. It reads the original's details, inserts a
            // new header from the form, inserts a copy of each detail under the new id, closes the
            // original and redirects to the new quote. btnApply_Click_DateValid calls it only
            // after checking the date range.
            SupplyTrack.Objects.LoginInfo LI = SupplyTrack.SupplyTrackPage.getLoginInfo();
            ServiceQuote quote = new ServiceQuote();
            ServiceQuoteBLL serviceQuoteBll = new ServiceQuoteBLL(LI);
            ServiceQuoteDetail serviceQuoteDetailOri = new ServiceQuoteDetail();
            ServiceQuoteDetailBLL svnQuotesDetailBll = new ServiceQuoteDetailBLL(LI);
            EntidadFinder custFinder = new EntidadFinder();
            ServiceQuoteDetail newDetail;
            ServiceQuote svcQuoteOri = new ServiceQuote();
            lblMessages.Text = string.Empty;

            try
            {
                // The original quote id comes from the hidden field, which keeps it across
                // postbacks. int.Parse throws FormatException on an empty field, and neither catch
                // block below handles that.
                serviceQuoteDetailOri.IdQuote = int.Parse(txtIdOriginalQuote.Value);
                // The original's details are read before anything is written, so the copy matches
                // their state at this moment.
                IList<ServiceQuoteDetail> detailsList = svnQuotesDetailBll.QuoteDetailSelect(serviceQuoteDetailOri);


                quote.QuoteNumber = txtNumber.Text;
                quote.IdCompany = LI.IdCompany;
                // DateTime.Parse uses the current culture, matching how loadQuote wrote these
                // boxes. The supplier quote date is also parsed from the issue-date box, so both
                // dates are equal.
                quote.Date = DateTime.Parse(txtOrderDate.Text);
                quote.DateAuthorized = DateTime.Now;
                quote.DateStart = DateTime.Parse(txtOrderDateV.Text);
                quote.DateEnd = DateTime.Parse(txtOrderDateTo.Text);
                quote.IdSupplier = int.Parse(ddlSupplier.SelectedValue);
                // If the location combo shows the "(------)" placeholder, this yields -1, and that
                // value is saved as the supplier location.
                quote.LocationSupplier = int.Parse(cmbUbicacionesProveedor.SelectedValue);
                quote.Customer = Convert.ToInt32(Session["IdCompania"]);
                quote.LocationCustomer = int.Parse(cmbUbicacionesCompania.SelectedValue);
                quote.SupplierQuoteNumber = txtSupplierNumberQuote.Text;
                quote.SupplierQuoteDate = Convert.ToDateTime(txtOrderDate.Text);
                // The buyer login is saved only when the box has text and valueID is neither empty
                // nor "0". For example, Text "abc" with valueID "0" gives an empty Buyer.
                quote.Buyer = (!string.IsNullOrEmpty(txtAutoCompLogin.Text) && txtAutoCompLogin.valueID != "0" && !string.IsNullOrEmpty(txtAutoCompLogin.valueID)) ? txtAutoCompLogin.valueID : string.Empty;
                // Comments are assigned only when the box is not empty, so an empty box leaves the
                // property at its default.
                if (txtComments.Text != string.Empty)
                {
                    quote.Comments = txtComments.Text;
                }

                // insertQuote returns the new quote's id. A value of 0 or less skips every further
                // step, and the page shows no message.
                idCopyQuote = serviceQuoteBll.insertQuote(quote);
                if (idCopyQuote > 0)
                {
                    // Each original detail becomes a new detail under the new quote. Every value
                    // is copied field by field except IdQuoteDetail, which stays unset on the new
                    // object. A property added to ServiceQuoteDetail is copied only if it is also
                    // added to this list.
                    foreach (ServiceQuoteDetail existentDetail in detailsList)
                    {
                        newDetail = new ServiceQuoteDetail();

                        newDetail.IdQuote = idCopyQuote;

                        newDetail.IdService = existentDetail.IdService;
                        newDetail.IdOrigin = existentDetail.IdOrigin;
                        newDetail.IdDestination = existentDetail.IdDestination;

                        newDetail.IdLogisticRoute = existentDetail.IdLogisticRoute;

                        newDetail.TypeRoute = existentDetail.TypeRoute;
                        newDetail.LineNavy = existentDetail.LineNavy;

                        newDetail.TransitTime = existentDetail.TransitTime;

                        newDetail.IdEquipment = existentDetail.IdEquipment;
                        newDetail.TypeCharge = existentDetail.TypeCharge;
                        newDetail.IdTypeMeasure = existentDetail.IdTypeMeasure;
                        newDetail.Premium = existentDetail.Premium;
                        newDetail.Cost = existentDetail.Cost;
                        newDetail.Item = existentDetail.Item;
                        newDetail.TypeCost = existentDetail.TypeCost;
                        newDetail.AnnexType = existentDetail.AnnexType;
                        newDetail.IdTransport = existentDetail.IdTransport;

                        newDetail.Quantity = existentDetail.Quantity;
                        newDetail.RankIni = existentDetail.RankIni;
                        newDetail.RankFinal = existentDetail.RankFinal;
                        newDetail.Minimum = existentDetail.Minimum;
                        newDetail.IdMeasureUnitTime = existentDetail.IdMeasureUnitTime;
                        newDetail.IdMeasureUnit = existentDetail.IdMeasureUnit;
                        newDetail.IdMeasureUnitRank = existentDetail.IdMeasureUnitRank;
                        newDetail.IdMeasureUnitMin = existentDetail.IdMeasureUnitMin;
                        newDetail.NumberLibrary = existentDetail.NumberLibrary;
                        newDetail.IdCurrency = existentDetail.IdCurrency;

                        newDetail.WeightCapacity = existentDetail.WeightCapacity;
                        newDetail.VolumeCapacity = existentDetail.VolumeCapacity;
                        newDetail.MinimumType = existentDetail.MinimumType;


                        // Details are inserted one at a time. If an insert throws, the steps after
                        // the loop do not run, so the new quote keeps the details inserted so far
                        // and the original stays open.
                        svnQuotesDetailBll.Insert(newDetail);
                    }

                    // The original quote is closed only after all details are copied, by setting
                    // its DateClose to the current time.
                    svcQuoteOri.IdQuote = int.Parse(txtIdOriginalQuote.Value);
                    svcQuoteOri.DateClose = DateTime.Now;
                    serviceQuoteBll.UpdateQuoteClosed(svcQuoteOri);
                    // Removing the session key stops a later visit to this page from loading the
                    // same original again.
                    Session.Remove("idOriginalQuote");
                    // Response.Redirect ends the request by throwing ThreadAbortException, which
                    // neither catch block below handles. With idCopyQuote 120, the target is
                    // "Pag_Quote.aspx?&IdQuote=120".
                    Response.Redirect("Pag_Quote.aspx?&IdQuote=" + idCopyQuote);
                }
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                // The database reports duplicates through the exception message. Only these two
                // exact texts are mapped to localized messages, and any other SQL error is thrown
                // again.
                if (sqlException.Message == "DuplicateQuoteNumber")
                    lblMessages.Text = Resources.Errors.DuplicateQuoteNumber;
                else if (sqlException.Message == "DuplicateSupplierQuoteNumber")
                    lblMessages.Text = Resources.Errors.DuplicateSupplierQuoteNumber;
                else
                    throw sqlException;
            }
            catch (SupplyTrackValidationException ex)
            {
                // Business validation errors are shown in lblMessages, and the page stays on the
                // form.
                lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
        #region btnUpdate
        /// <summary>
        /// Cancels the edition of the row.
        /// </summary>
        protected void grdQuote_CancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // Cancelling drops the row's edits by redrawing the grid from the database. The quote
            // is found by the number in txtNumber, and its IdQuote is read without a null check,
            // so the number must match a saved quote.
            SupplyTrack.Objects.LoginInfo LI = SupplyTrack.SupplyTrackPage.getLoginInfo();
            SupplyTrack.Objects.ServiceQuoteFinder finder = new SupplyTrack.Objects.ServiceQuoteFinder();
            finder.QuoteNumber = txtNumber.Text;
            SupplyTrack.BLL.ServiceQuoteBLL bll = new SupplyTrack.BLL.ServiceQuoteBLL(LI);
            SupplyTrack.Objects.ServiceQuote svcQuote = bll.SelectQuoteByQuoteNumber2(finder);
            loadLabels(svcQuote.IdQuote);

            // Returns the columns to read mode after the redraw.
            grdQuote.Columns[(int)ColumnQuote.Edit].Visible = true;
            grdQuote.Columns[(int)ColumnQuote.Delete2].Visible = true;
            grdQuote.Columns[(int)ColumnQuote.Save].Visible = false;
            grdQuote.Columns[(int)ColumnQuote.Cancel].Visible = false;
        }
        /// <summary>
        /// Update the row information.
        /// </summary>
        protected void grdQuote_RowUpdating(object sender, GridViewUpdateEventArgs e)
        { 
            //Controls
            Label lblItem = new Label();
            Label lblService = new Label();
            Label lblAnnex = new Label();
            Label lblTransport = new Label();
            Label lblOrigin = new Label();
            Label lblDestination = new Label();
            Label lblTypeRoute = new Label();
            Label lblNavyLine = new Label();
            Label lblTransitTime = new Label();
            Label lblEquipment = new Label();
            Label lblChargeType = new Label();
            Label lblQuantity = new Label();
            Label lblMeasurament = new Label();
            Label lblMeasuramentUnit = new Label();
            Label lblCost = new Label();
            Label lblTypeCost = new Label();
            Label lblInitialRange = new Label();
            Label lblFinalRango = new Label();
            Label lblRangeUnitMeasurement = new Label();
            Label lblMinimum = new Label();
            Label lblMinUnitMeasurement = new Label();
            Label lblId = new Label();
            DropDownList ddlQuote = new DropDownList();
            DropDownList ddlService = new DropDownList();
            DropDownList ddlTransport = new DropDownList();
            TextBox txtCounter = new TextBox();
            TextBox origin = new TextBox();
            TextBox destination = new TextBox();
            TextBox quantity = new TextBox();
            DropDownList ddlTypeRoute = new DropDownList();
            DropDownList ddlLineNavy = new DropDownList();
            TextBox transitTime = new TextBox();
            DropDownList ddlEquipment = new DropDownList();
            DropDownList ddlCharge = new DropDownList();
            DropDownList ddlMeasurament = new DropDownList();
            DropDownList ddlMeasuramentUnit = new DropDownList();
            TextBox txtCost = new TextBox();
            DropDownList ddlTypeCost = new DropDownList();
            TextBox txtInitialRank = new TextBox();
            TextBox txtFinalRank = new TextBox();
            TextBox txtMinimum = new TextBox();
            TextBox txtRangeUnitMeasurement = new TextBox();
            DropDownList cmbMeasurementUnitRank = new DropDownList();
            CheckBox chkPremium = new CheckBox();
            CheckBox chkDeleteP = new CheckBox();
            SupplyTrack.WEB.UserControls.SupplyTrackSearchPort searchOrigin = new SupplyTrack.WEB.UserControls.SupplyTrackSearchPort();
            SupplyTrack.WEB.UserControls.SupplyTrackSearchPort searchDestination = new SupplyTrack.WEB.UserControls.SupplyTrackSearchPort();
            DropDownList ddlMeasuramentUnit2 = new DropDownList();
            Label lblMinUnitMeasurement2 = new Label();
            DropDownList ddlMeasuramentUnit3 = new DropDownList();
            DropDownList cmbMeasurementUnitTime = new DropDownList();
            try
            {
                // Hold the city ids of the chosen ports only while they are mapped to origin and
                // destination records below.
                int idOrigin = -1;
                int idDestination = -1;
                decimal totalCost = 0;
                decimal premiumCost = 0;
                SupplyTrack.Objects.LoginInfo LI = SupplyTrack.SupplyTrackPage.getLoginInfo();
                SupplyTrack.Objects.ServiceQuoteDetail x_ServiceDetail = new ServiceQuoteDetail();
                SupplyTrack.Objects.ServiceQuoteFinder finder = new SupplyTrack.Objects.ServiceQuoteFinder();
                SupplyTrack.BLL.ServiceQuoteBLL a2Bll = new SupplyTrack.BLL.ServiceQuoteBLL(LI);
                finder.QuoteNumber = txtNumber.Text;
                // The quote is found by txtNumber.Text. Every detail read, updated or inserted
                // below belongs to this quote's IdQuote.
                SupplyTrack.Objects.ServiceQuote svcQuote = a2Bll.SelectQuoteByQuoteNumber2(finder);
                SupplyTrack.BLL.ServiceQuoteDetailBLL a1Bll = new SupplyTrack.BLL.ServiceQuoteDetailBLL(LI);

                x_ServiceDetail.IdQuote = svcQuote.IdQuote;
                SupplyTrack.Objects.OriginDestination OD = new SupplyTrack.Objects.OriginDestination();
                SupplyTrack.BLL.OriginDestinationsBLL originDestinationsBLL = new SupplyTrack.BLL.OriginDestinationsBLL();

                // Only the row whose index equals e.RowIndex is read. The loop skips all others.
                int con = e.RowIndex;
                int i = 0;

                foreach(GridViewRow gvr in grdQuote.Rows)
	            {
		            if(gvr.RowIndex == con)
		            {
                    #region textFields
                    txtCounter = (TextBox)gvr.Cells[(int)ColumnQuote.Item].FindControl("txtItem");
                    // Convert.ToInt32 throws FormatException on an empty or non-numeric item box,
                    // and that exception is not caught here.
                    x_ServiceDetail.Item = Convert.ToInt32(txtCounter.Text);

                    ddlQuote = (DropDownList)gvr.Cells[(int)ColumnQuote.Annex].FindControl("ddlQuote");
                    // The browser does not post a disabled select, so this value comes from view
                    // state. It is the annex that was set on the server, either by
                    // ddlService_selectedIndexChanged or by the edit setup.
                    x_ServiceDetail.AnnexType = ddlQuote.SelectedValue;

                    ddlService = (DropDownList)gvr.Cells[(int)ColumnQuote.Service].FindControl("ddlService");
                    x_ServiceDetail.IdService = int.Parse(ddlService.SelectedValue);
                    ddlTransport = (DropDownList)gvr.Cells[(int)ColumnQuote.Transport].FindControl("ddlTransport");
                    x_ServiceDetail.IdTransport = int.Parse(ddlTransport.SelectedValue);

                    #region Origin&Destination
                    searchOrigin = (SupplyTrack.WEB.UserControls.SupplyTrackSearchPort)gvr.Cells[(int)ColumnQuote.Origin].FindControl("searchOrigin");
                    // An ObjectId of -1 means no port was chosen, which leaves IdOrigin at its
                    // default. Otherwise the port's city id is passed to SelectId, and the
                    // IdDestino of the returned record is stored as the origin. The destination
                    // below goes through the same lookup and reuses the OD variable.
                    if (searchOrigin.ObjectId != -1)
                    {
                        idOrigin = searchOrigin.SupplyTrackObject.IdCity;
                        OD.IdCiudad = idOrigin;
                        OD = originDestinationsBLL.SelectId(OD);
                        x_ServiceDetail.IdOrigin = OD.IdDestino;
                    }

                    searchDestination = (SupplyTrack.WEB.UserControls.SupplyTrackSearchPort)gvr.Cells[(int)ColumnQuote.Destination].FindControl("searchDestination");
                    if (searchDestination.ObjectId != -1)
                    {
                        idDestination = searchDestination.SupplyTrackObject.IdCity;
                        OD.IdCiudad = idDestination;
                        OD = originDestinationsBLL.SelectId(OD);
                        x_ServiceDetail.IdDestination = OD.IdDestino;
                    }
                    #endregion

                    #region ROUTE
                    //Obtenemos el ID de la ruta logistica y si se ha encontrado lo buardamos
                    if (x_ServiceDetail.IdTransport > 0 && x_ServiceDetail.IdOrigin > 0 && x_ServiceDetail.IdDestination > 0)
                    {
                        // The logistic route is looked up only when transport, origin and
                        // destination are all above 0. The search uses the company, transport type
                        // and the two ids. If no route is found, IdLogisticRoute keeps its
                        // default.
                        RutaLogisticaBLL rutaLogisticaBLL = new RutaLogisticaBLL(LI);
                        RutaLogisticaFinder rutaLogisticaFinder = new RutaLogisticaFinder();
                        RutaLogistica rutaLogistica = new RutaLogistica();
                        rutaLogisticaFinder.IdCompania = LI.IdCompany;
                        rutaLogisticaFinder.IdTipoTransporte = x_ServiceDetail.IdTransport;
                        rutaLogisticaFinder.IdCiudadOrigen = x_ServiceDetail.IdOrigin;
                        rutaLogisticaFinder.IdCiudadDestino = x_ServiceDetail.IdDestination;
                        rutaLogistica = rutaLogisticaBLL.SelectRutaLogisticabyOriginDestination(rutaLogisticaFinder);
                        if (rutaLogistica != null)
                            x_ServiceDetail.IdLogisticRoute = rutaLogistica.IdRutaLogistica;
                    }
                    #endregion
                    quantity = (TextBox)gvr.Cells[(int)ColumnQuote.Quantity].FindControl("txtQuantity");
                    // A blank numeric box leaves its property at the default. A filled one is
                    // parsed with Convert.ToInt32 or decimal.Parse in the current culture, and
                    // text that does not parse throws FormatException.
                    if (quantity.Text != string.Empty)
                        x_ServiceDetail.Quantity = Convert.ToInt32(quantity.Text);
                    ddlTypeRoute = (DropDownList)gvr.Cells[(int)ColumnQuote.RouteType].FindControl("ddlTypeRoute");
                    x_ServiceDetail.TypeRoute = int.Parse(ddlTypeRoute.SelectedValue);
                    ddlLineNavy = (DropDownList)gvr.Cells[(int)ColumnQuote.LineNavy].FindControl("ddlLineNavy");
                    // A carrier of -1 is not stored, so LineNavy keeps its default. The
                    // transit-time unit below follows the same -1 rule.
                    if (int.Parse(ddlLineNavy.SelectedValue) != -1)
                    {
                        x_ServiceDetail.LineNavy = int.Parse(ddlLineNavy.SelectedValue);
                    }
                    transitTime = (TextBox)gvr.Cells[(int)ColumnQuote.TransitTime].FindControl("TransitTime");
                    if (transitTime.Text != string.Empty)
                        x_ServiceDetail.TransitTime = decimal.Parse(((TextBox)gvr.Cells[(int)ColumnQuote.TransitTime].FindControl("TransitTime")).Text);

                    #region TimeUnit
                        cmbMeasurementUnitTime = (DropDownList)gvr.Cells[(int)ColumnQuote.TransitTime].FindControl("ddlMeasuramentTime");
                        if (Convert.ToInt32(cmbMeasurementUnitTime.SelectedValue) != -1)
                        {
                            x_ServiceDetail.IdMeasureUnitTime = Convert.ToInt32(cmbMeasurementUnitTime.SelectedValue);
                        }
                    #endregion

                    ddlEquipment = (DropDownList)gvr.Cells[(int)ColumnQuote.Equipment].FindControl("ddlEquipment");
                    x_ServiceDetail.IdEquipment = int.Parse(ddlEquipment.SelectedValue);
                    ddlCharge = (DropDownList)gvr.Cells[(int)ColumnQuote.ChargeType].FindControl("ddlCharge");
                    x_ServiceDetail.TypeCharge = int.Parse(ddlCharge.SelectedValue);
                    ddlMeasurament = (DropDownList)gvr.Cells[(int)ColumnQuote.TypeUnitOfMeasurement].FindControl("ddlMeasurament");
                    x_ServiceDetail.IdTypeMeasure = int.Parse(ddlMeasurament.SelectedValue);

                    #region Measurament Unit
                    ddlMeasuramentUnit = (DropDownList)gvr.Cells[(int)ColumnQuote.MeasurementUnit].FindControl("ddlMeasuramentUnit");
                    // The three unit drop-downs are stored without a -1 check, so whatever value
                    // they hold is saved.
                    x_ServiceDetail.IdMeasureUnit = Convert.ToInt32(ddlMeasuramentUnit.SelectedValue);
                    #endregion
                    //cmbMeasurementUnitRank
                    cmbMeasurementUnitRank = (DropDownList)gvr.Cells[(int)ColumnQuote.RangeUnitMeasurement].FindControl("ddlRangeUnitMeasurement");
                    x_ServiceDetail.IdMeasureUnitRank = Convert.ToInt32(cmbMeasurementUnitRank.SelectedValue);

                    
                    #region Minimum
                    ddlMeasuramentUnit3 = (DropDownList)gvr.Cells[(int)ColumnQuote.MinUnitMeasurement].FindControl("ddlMinUnitMeasurement");
                    x_ServiceDetail.IdMeasureUnitMin = Convert.ToInt32(ddlMeasuramentUnit3.SelectedValue);
                    #endregion
                    lblMess.Visible = false;


                    txtCost = (TextBox)gvr.Cells[(int)ColumnQuote.Cost].FindControl("txtCost");
                    if (txtCost.Text != string.Empty)
                        x_ServiceDetail.Cost = decimal.Parse(((TextBox)gvr.Cells[(int)ColumnQuote.Cost].FindControl("txtCost")).Text);
                    lblMess.Visible = false;
                    ddlTypeCost = (DropDownList)gvr.Cells[(int)ColumnQuote.TypeCost].FindControl("ddlTypeCost");
                    x_ServiceDetail.TypeCost = int.Parse(ddlTypeCost.SelectedValue);
                    txtInitialRank = (TextBox)gvr.Cells[(int)ColumnQuote.InitialRango].FindControl("txtInitialRange");
                    if (txtInitialRank.Text != string.Empty)
                        x_ServiceDetail.RankIni = decimal.Parse(((TextBox)gvr.Cells[(int)ColumnQuote.InitialRango].FindControl("txtInitialRange")).Text);
                    txtFinalRank = (TextBox)gvr.Cells[(int)ColumnQuote.FinalRango].FindControl("txtFinalRange");
                    if (txtFinalRank.Text != string.Empty)
                        x_ServiceDetail.RankFinal = decimal.Parse(((TextBox)gvr.Cells[(int)ColumnQuote.FinalRango].FindControl("txtFinalRange")).Text);
                    txtMinimum = (TextBox)gvr.Cells[(int)ColumnQuote.Minimum].FindControl("txtMinimum");
                    if (txtMinimum.Text != string.Empty)
                        x_ServiceDetail.Minimum = decimal.Parse(((TextBox)gvr.Cells[(int)ColumnQuote.Minimum].FindControl("txtMinimum")).Text);
                    chkPremium = (CheckBox)gvr.Cells[(int)ColumnQuote.Premium].FindControl("chkPremium");
                    #endregion
                    // Premium is taken straight from the check box of the edited row.
                    if (((CheckBox)gvr.Cells[(int)ColumnQuote.Premium].FindControl("chkPremium")).Checked)
                    {
                        x_ServiceDetail.Premium = true;
                    }
                    else
                    {
                        x_ServiceDetail.Premium = false;
                        #region totalCost
                        if (((TextBox)gvr.Cells[(int)ColumnQuote.Cost].FindControl("txtCost")).Text != "")
                        {
                            premiumCost = premiumCost + decimal.Parse(((TextBox)gvr.Cells[(int)ColumnQuote.Cost].FindControl("txtCost")).Text);
                        }
                        #endregion
                    }
                    #region "ifnews"
                    #region GetDetailsFromServiceQuote
                    SupplyTrack.BLL.ServiceQuoteDetailBLL qBll = new SupplyTrack.BLL.ServiceQuoteDetailBLL(LI);

                    lblId = (Label)gvr.Cells[(int)ColumnQuote.Id].FindControl("lblId");
                    

                    SupplyTrack.Objects.ServiceQuoteDetail finded = new ServiceQuoteDetail();

                    IList<ServiceQuoteDetail> listDetail = new List<ServiceQuoteDetail>();

                    finded.IdQuote = x_ServiceDetail.IdQuote;
                    //CargarList
                    listDetail = a1Bll.SelectFullDeatilQuote(finded);

                    // Becomes true when an existing detail matches the edited values. It blocks
                    // only inserts, never updates.
                    bool bInsert = false; //Configuramos la bandera en falso.


                    // A row counts as a repeat only when every listed field matches an existing
                    // detail. Item and Quantity are not compared, so two rows that differ only in
                    // item number, say 20 and 30, still count as the same.
                    foreach (SupplyTrack.Objects.ServiceQuoteDetail detail in listDetail)
                    {
                        if (
                            detail.IdService == x_ServiceDetail.IdService
                            && detail.IdOrigin == x_ServiceDetail.IdOrigin
                            && detail.IdDestination == x_ServiceDetail.IdDestination
                            && detail.TypeRoute == x_ServiceDetail.TypeRoute
                            && detail.LineNavy == x_ServiceDetail.LineNavy
                            && detail.TransitTime == x_ServiceDetail.TransitTime
                            && detail.IdEquipment == x_ServiceDetail.IdEquipment
                            && detail.TypeCharge == x_ServiceDetail.TypeCharge
                            && detail.IdTypeMeasure == x_ServiceDetail.IdTypeMeasure
                            && detail.Premium == x_ServiceDetail.Premium
                            && detail.Cost == x_ServiceDetail.Cost
                            && detail.TypeCost == x_ServiceDetail.TypeCost
                            && detail.AnnexType == x_ServiceDetail.AnnexType
                            && detail.IdTransport == x_ServiceDetail.IdTransport

                            && detail.RankIni == x_ServiceDetail.RankIni
                            && detail.RankFinal == x_ServiceDetail.RankFinal
                            && detail.Minimum == x_ServiceDetail.Minimum
                            && detail.IdMeasureUnitTime == x_ServiceDetail.IdMeasureUnitTime
                            && detail.IdMeasureUnit == x_ServiceDetail.IdMeasureUnit
                            && detail.IdMeasureUnitRank == x_ServiceDetail.IdMeasureUnitRank
                            && detail.IdMeasureUnitMin == x_ServiceDetail.IdMeasureUnitMin
                             
                            )
                        {
                            bInsert = true;
                            break;
                        }
                    }



                    // A non-empty lblId marks a saved row, which is updated under that id without
                    // the repeat check. A new row is inserted only when it is not a repeat.
                    // Otherwise the client function RepeatDetail() is scheduled and nothing is
                    // saved.
                    if (!lblId.Text.Equals(string.Empty))
                    {
                        x_ServiceDetail.IdQuoteDetail = Int32.Parse(lblId.Text);
                        a1Bll.updateDetail(x_ServiceDetail);
                        loadLabels(svcQuote.IdQuote);
                    }
                    else
                    {
                        if (bInsert)
                        {
                            // With addScriptTags true, the call is wrapped in a script block that
                            // runs when the page loads in the browser. The key "RepeatDetail"
                            // prevents a second registration in the same response.
                            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "RepeatDetail", "javascript:RepeatDetail();", true);
                        }
                        else
                            a1Bll.Insert(x_ServiceDetail);
                    }



                    #endregion
                    #endregion

                     // The grid is redrawn from the database on every path, including the repeat
                     // case, so unsaved values typed into the row are discarded.
                     loadLabels(svcQuote.IdQuote);
		            }
	            } //cerrar foreach

                // After saving, the grid is in read mode and the add and close buttons are offered
                // again.
                grdQuote.Columns[(int)ColumnQuote.Edit].Visible = true;
                grdQuote.Columns[(int)ColumnQuote.Delete2].Visible = true;
                grdQuote.Columns[(int)ColumnQuote.Save].Visible = false;
                grdQuote.Columns[(int)ColumnQuote.Cancel].Visible = false;

                btnAddDetail.Visible = true;
                btnClose.Visible = true;
                btnDelete.Visible = false;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion
        #region btnEdit
        /// <summary>
        /// Puts the selected row in edit mode and shows the other rows as labels.
        /// </summary>
        protected void grdQuote_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // Opens one row for editing and redraws every other row in read mode from fresh
            // database data. cont is raised once in both branches, so it always equals the current
            // row index. listSQD[cont] is therefore the row's detail, and in the edit row it is
            // the same item as listSQD[editIndex].
            int editIndex = e.NewEditIndex;
            int cont = 0;
            try
            {
                SupplyTrack.Objects.LoginInfo LI = SupplyTrack.SupplyTrackPage.getLoginInfo();
                SupplyTrack.Objects.ServiceQuoteFinder finder = new SupplyTrack.Objects.ServiceQuoteFinder();
                finder.QuoteNumber = txtNumber.Text;
                SupplyTrack.BLL.ServiceQuoteBLL bll = new SupplyTrack.BLL.ServiceQuoteBLL(LI);
                SupplyTrack.Objects.ServiceQuote svcQuote = bll.SelectQuoteByQuoteNumber2(finder);
                // The quote must be found by the number in txtNumber. Its id drives both detail
                // queries below.
                int idQuote = svcQuote.IdQuote;

                Catalogo cat = new Catalogo();
                ServiceQuote quote = new ServiceQuote();
                quote.QuoteNumber = txtNumber.Text;
                ServiceQuoteBLL svcQuoteBll = new ServiceQuoteBLL(LI);
                IList<ServiceQuote> lstQuote = svcQuoteBll.SelectIdQuote(quote);

                CatAnnexeBLL catAnnexes = new CatAnnexeBLL(LI);
                IList<CatAnnexe> catAnnexeList = catAnnexes.SelectServiceAnnexe();

                ServiceQuoteBLL x_ServiceQuoteBLL = new ServiceQuoteBLL(LI);
                CatalogoBLL catalogoBll = new CatalogoBLL(LI);
                IList<ServiceQuoteDetail> lstCatService = x_ServiceQuoteBLL.SelectAllQuote();
                CatTransportModeBLL x_CatTransportModeBLL = new CatTransportModeBLL(LI);
                CatalogFinder x_CatalogoFinder = new CatalogFinder();

                //Tipo de ruta
                cat.IdDominio = 53;
                // As in loadLabels, each catalog is fetched once before the loop. The transit-time
                // units come from the separate SelectUnitForTransitType query.
                IList<Catalogo> listRoutTypeat = catalogoBll.SelectCat(cat);
                //Linea naviera
                Carrier3BLL a3Bll = new Carrier3BLL(LI);
                Carrier3 a3 = new Carrier3();
                a3.Activo = true;
                IList<Carrier3> list3 = a3Bll.SelectCarrier(a3);
                //Tipo de equipo
                cat.IdDominio = 13;
                IList<Catalogo> listQ = catalogoBll.SelectCat(cat);
                //Tipo de cobro
                cat.IdDominio = 32;
                IList<Catalogo> listCatCharge = catalogoBll.SelectCat(cat);
                //Tipo de medicion
                cat.IdDominio = 67;
                IList<Catalogo> listTypeMeasure = catalogoBll.SelectCat(cat);
                //Medida de unidad
                cat.IdDominio = 15;
                IList<Catalogo> listM = catalogoBll.SelectCat(cat);
                //Tipo de Costo
                cat.IdDominio = 73;
                IList<Catalogo> listTypeCost = catalogoBll.SelectCat(cat);
                //Unidades de Tiempo
                cat.IdDominio = 15;
                cat.StringVar3 = "1149620";
                cat.Culture = LI.Culture;
                IList<Catalogo> listUtiempo = catalogoBll.SelectUnitForTransitType(cat);

                Label lblItem = new Label();
                Label lblAnnex = new Label();
                Label lblService = new Label();
                Label lblTransport = new Label();
                Label lblOrigin = new Label();
                Label lblDestination = new Label();
                Label lblQuantity = new Label();
                Label lblTypeRoute = new Label();
                Label lblNavyLine = new Label();
                Label lblTransitTime = new Label();
                Label lblEquipment = new Label();
                Label lblChargeType = new Label();
                Label lblMeasurament = new Label();
                Label lblMeasuramentUnit = new Label();
                Label lblMeasuramentTime = new Label();
                Label lblCost = new Label();
                Label lblTypeCost = new Label();
                Label lblInitialRange = new Label();
                Label lblFinalRango = new Label();
                Label lblRangeUnitMeasurement = new Label();
                Label lblMinimum = new Label();
                Label lblMinUnitMeasurement = new Label();
                Label lblPremium0 = new Label();
                Label lblId = new Label();
                TextBox txtItem = new TextBox();
                DropDownList ddlQuote = new DropDownList();
                DropDownList ddlService = new DropDownList();
                DropDownList ddlTransport = new DropDownList();
                TextBox quantity = new TextBox();
                DropDownList ddlTypeRoute = new DropDownList();
                DropDownList ddlLineNavy = new DropDownList();
                TextBox transitTime = new TextBox();
                DropDownList ddlEquipment = new DropDownList();
                DropDownList ddlCharge = new DropDownList();
                DropDownList ddlMeasurament = new DropDownList();
                DropDownList ddlMeasuramentUnit = new DropDownList();
                DropDownList ddlMeasuramentTime = new DropDownList();
                TextBox txtCost = new TextBox();
                DropDownList ddlTypeCost = new DropDownList();
                TextBox txtInitialRank = new TextBox();
                TextBox txtFinalRank = new TextBox();
                DropDownList ddlRangeUnitMeasurement = new DropDownList();
                TextBox txtMinimum = new TextBox();
                DropDownList ddlMinUnitMeasurement = new DropDownList();
                CheckBox chkPremium = new CheckBox();
                CheckBox chkDeleteP = new CheckBox();
                Button btnUpdate = new Button();
                Button btnCancel = new Button();
                SupplyTrack.WEB.UserControls.SupplyTrackSearchPort searchOrigin = new SupplyTrack.WEB.UserControls.SupplyTrackSearchPort();
                SupplyTrack.WEB.UserControls.SupplyTrackSearchPort searchDestination = new SupplyTrack.WEB.UserControls.SupplyTrackSearchPort();

                ServiceQuoteDetail detailIdsFinder = new ServiceQuoteDetail();
                detailIdsFinder.IdQuote = idQuote;
                ServiceQuoteDetailBLL detailIdsBll = new ServiceQuoteDetailBLL(LI);
                // listIds is a second query for the same details and supplies the ids written to
                // lblId. It matches listSQD row for row as long as both queries return the same
                // rows in the same order.
                IList<ServiceQuoteDetail> listIds = detailIdsBll.QuoteDetailSelect(detailIdsFinder);

                ServiceQuote currentQuote = selectServiceQuote(txtNumber.Text);

                ServiceQuoteDetail serviceQuoteDetail = new ServiceQuoteDetail();
                serviceQuoteDetail.IdQuote = idQuote;
                ServiceQuoteDetailBLL serviceQuoteDetailBLL = new ServiceQuoteDetailBLL(LI);
                IList<ServiceQuoteDetail> listSQD = serviceQuoteDetailBLL.QuoteDetailSelect(serviceQuoteDetail);

                if (listSQD.Count > 0)
                {
                    grdQuote.DataSource = listSQD;
                    grdQuote.DataBind();
                    grdQuote.Visible = true;
                    pnlGridView.Visible = true;

                    Objects.OriginDestination originDestination;
                    BLL.OriginDestinationsBLL originDestinationBLL;
                    Objects.Port port;
                    HtmlInputButton btnView;

                    foreach (GridViewRow row in grdQuote.Rows)
                    {
                        // Only the row being edited gets input controls. The others get labels,
                        // built the same way loadLabels builds them.
                        if (row.RowIndex == editIndex)
                        {
                            txtItem = (TextBox)row.Cells[(int)ColumnQuote.Item].FindControl("txtItem");
                            txtItem.Text = Convert.ToString(listSQD[editIndex].Item);
                            txtItem.Visible = true;

                            ddlQuote = (DropDownList)row.Cells[(int)ColumnQuote.Annex].FindControl("ddlQuote");
                            ddlQuote.DataSource = catAnnexeList;
                            ddlQuote.DataBind();
                            ddlQuote.Visible = true;
                            ddlQuote.Enabled = false;
                            // The edit row's drop-downs are bound and then set to the stored
                            // values, so editing starts from the saved detail. Each stored value
                            // must exist in its catalog, or the assignment throws
                            // ArgumentOutOfRangeException.
                            ddlQuote.SelectedValue = listSQD[editIndex].AnnexType;

                            ddlService = (DropDownList)row.Cells[(int)ColumnQuote.Service].FindControl("ddlService");
                            ddlService.DataSource = lstCatService;
                            ddlService.DataBind();
                            ddlService.Visible = true;
                            ddlService.SelectedValue = Convert.ToString(listSQD[editIndex].IdService);

                            ddlTransport = (DropDownList)row.Cells[(int)ColumnQuote.Transport].FindControl("ddlTransport");
                            ddlTransport.DataSource = x_CatTransportModeBLL.Select(x_CatalogoFinder);
                            ddlTransport.DataBind();
                            ddlTransport.Visible = true;
                            ddlTransport.SelectedValue = Convert.ToString(listSQD[editIndex].IdTransport);

                            originDestination = new Objects.OriginDestination();
                            originDestinationBLL = new BLL.OriginDestinationsBLL();
                            originDestination = originDestinationBLL.SelectName(listSQD[cont].IdOrigin);
                            // The search controls receive the looked-up names through Fill, using
                            // a Port that carries only Name. The same Port instance is passed
                            // again with the destination name.
                            port = new Objects.Port();
                            searchOrigin = (SupplyTrack.WEB.UserControls.SupplyTrackSearchPort)row.Cells[(int)ColumnQuote.Origin].FindControl("searchOrigin");
                            if (originDestination != null)
                            {
                                port.Name = originDestination.Name;
                                searchOrigin.Fill(port);
                            }
                            searchOrigin.Visible = true;

                            originDestination = originDestinationBLL.SelectName(listSQD[cont].IdDestination);
                            searchDestination = (SupplyTrack.WEB.UserControls.SupplyTrackSearchPort)row.Cells[(int)ColumnQuote.Destination].FindControl("searchDestination");
                            if (originDestination != null)
                            {
                                port.Name = originDestination.Name;
                                searchDestination.Fill(port);
                            }
                            searchDestination.Visible = true;

                            btnView = (HtmlInputButton)(row.Cells[(int)ColumnQuote.Map].FindControl("btnViewMapMenu"));
                            // The map button is wired with the same rule as in read mode: both ids
                            // must be above 0.
                            if (listSQD[cont].IdOrigin > 0 && listSQD[cont].IdDestination > 0)
                            {
                                string idQuoteDetail = listSQD[cont].IdQuoteDetail.ToString();
                                string insertScript = "window.open('Pop_LogisticRouteViewer.aspx?IdQuoteDetail=" + idQuoteDetail + "', 'logisticRouteViewer', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=750,height=600')";
                                btnView.Attributes.Add("onclick", insertScript);
                                btnView.Visible = true;
                            }

                            quantity = (TextBox)row.Cells[(int)ColumnQuote.Quantity].FindControl("txtQuantity");
                            quantity.Text = Convert.ToString(listSQD[editIndex].Quantity);
                            quantity.Visible = true;

                            ddlTypeRoute = (DropDownList)row.Cells[(int)ColumnQuote.RouteType].FindControl("ddlTypeRoute");
                            ddlTypeRoute.DataSource = listRoutTypeat;
                            ddlTypeRoute.DataBind();
                            ddlTypeRoute.SelectedValue = Convert.ToString(listSQD[editIndex].TypeRoute);
                            ddlTypeRoute.Visible = true;

                            ddlLineNavy = (DropDownList)row.Cells[(int)ColumnQuote.LineNavy].FindControl("ddlLineNavy");
                            ddlLineNavy.DataSource = list3;
                            ddlLineNavy.DataBind();
                            ddlLineNavy.SelectedValue = Convert.ToString(listSQD[editIndex].LineNavy);
                            ddlLineNavy.Visible = true;

                            transitTime = (TextBox)row.Cells[(int)ColumnQuote.TransitTime].FindControl("TransitTime");
                            transitTime.Text = string.Format("{0:#.00}", Convert.ToDecimal(listSQD[editIndex].TransitTime));
                            transitTime.Visible = true;

                            ddlEquipment = (DropDownList)row.Cells[(int)ColumnQuote.Equipment].FindControl("ddlEquipment");
                            ddlEquipment.DataSource = listQ;
                            ddlEquipment.DataBind();
                            ddlEquipment.SelectedValue = Convert.ToString(listSQD[editIndex].IdEquipment);
                            ddlEquipment.Visible = true;

                            ddlCharge = (DropDownList)row.Cells[(int)ColumnQuote.ChargeType].FindControl("ddlCharge");
                            ddlCharge.DataSource = listCatCharge;
                            ddlCharge.DataBind();
                            ddlCharge.SelectedValue = Convert.ToString(listSQD[editIndex].TypeCharge);
                            ddlCharge.Visible = true;

                            ddlMeasurament = (DropDownList)row.Cells[(int)ColumnQuote.TypeUnitOfMeasurement].FindControl("ddlMeasurament");
                            ddlMeasurament.DataSource = listTypeMeasure;
                            ddlMeasurament.DataBind();
                            ddlMeasurament.SelectedValue = Convert.ToString(listSQD[editIndex].IdTypeMeasure);
                            ddlMeasurament.Visible = true;

                            ddlMeasuramentUnit = (DropDownList)row.Cells[(int)ColumnQuote.MeasurementUnit].FindControl("ddlMeasuramentUnit");
                            ddlMeasuramentUnit.DataSource = listM;
                            ddlMeasuramentUnit.DataBind();
                            ddlMeasuramentUnit.SelectedValue = Convert.ToString(listSQD[editIndex].IdMeasureUnit);
                            ddlMeasuramentUnit.Visible = true;

                            ddlMeasuramentTime = (DropDownList)row.Cells[(int)ColumnQuote.TransitTime].FindControl("ddlMeasuramentTime");
                            ddlMeasuramentTime.DataSource = listUtiempo;
                            ddlMeasuramentTime.DataBind();
                            ddlMeasuramentTime.SelectedValue = Convert.ToString(listSQD[editIndex].IdMeasureUnitTime);
                            ddlMeasuramentTime.Visible = true;

                            txtCost = (TextBox)row.Cells[(int)ColumnQuote.Cost].FindControl("txtCost");
                            // The edit box shows the cost with two decimals, while read rows show
                            // five. A cost of 1.234567 is offered for editing as "1.23", and
                            // RowUpdating parses whatever the box holds when saved.
                            txtCost.Text = string.Format("{0:#.00}", Convert.ToDecimal(listSQD[editIndex].Cost));
                            txtCost.Visible = true;

                            ddlTypeCost = (DropDownList)row.Cells[(int)ColumnQuote.TypeCost].FindControl("ddlTypeCost");
                            ddlTypeCost.DataSource = listTypeCost;
                            ddlTypeCost.DataBind();
                            ddlTypeCost.SelectedValue = Convert.ToString(listSQD[editIndex].TypeCost);
                            ddlTypeCost.Visible = true;

                            txtInitialRank = (TextBox)row.Cells[(int)ColumnQuote.InitialRango].FindControl("txtInitialRange");
                            txtInitialRank.Text = Convert.ToString(listSQD[editIndex].RankIni);
                            txtInitialRank.Visible = true;

                            txtFinalRank = (TextBox)row.Cells[(int)ColumnQuote.FinalRango].FindControl("txtFinalRange");
                            txtFinalRank.Text = Convert.ToString(listSQD[editIndex].RankFinal);
                            txtFinalRank.Visible = true;

                            ddlRangeUnitMeasurement = (DropDownList)row.Cells[(int)ColumnQuote.RangeUnitMeasurement].FindControl("ddlRangeUnitMeasurement");
                            ddlRangeUnitMeasurement.DataSource = listM;
                            ddlRangeUnitMeasurement.DataBind();
                            ddlRangeUnitMeasurement.SelectedValue = Convert.ToString(listSQD[editIndex].IdMeasureUnitRank);
                            ddlRangeUnitMeasurement.Visible = true;

                            txtMinimum = (TextBox)row.Cells[(int)ColumnQuote.Minimum].FindControl("txtMinimum");
                            txtMinimum.Text = Convert.ToString(listSQD[editIndex].Minimum);
                            txtMinimum.Visible = true;

                            ddlMinUnitMeasurement = (DropDownList)row.Cells[(int)ColumnQuote.MinUnitMeasurement].FindControl("ddlMinUnitMeasurement");
                            ddlMinUnitMeasurement.DataSource = listM;
                            ddlMinUnitMeasurement.DataBind();
                            ddlMinUnitMeasurement.SelectedValue = Convert.ToString(listSQD[editIndex].IdMeasureUnitMin);
                            ddlMinUnitMeasurement.Visible = true;

                            chkPremium = (CheckBox)row.Cells[(int)ColumnQuote.Premium].FindControl("chkPremium");
                            chkPremium.Visible = true;
                            // The check box is only ever set to checked here. A detail that is not
                            // premium keeps the check box's markup default.
                            if (listSQD[editIndex].Premium)
                            {
                                chkPremium.Checked = true;
                            }
                            chkDeleteP = (CheckBox)row.Cells[(int)ColumnQuote.Delete].FindControl("chkDelete");
                            chkDeleteP.Visible = true;

                            // The update and cancel buttons of the edit row are made visible.
                            // Since FindControl searches the whole row, the cell index used does
                            // not limit the search.
                            btnUpdate = (Button)row.Cells[(int)ColumnQuote.Edit].FindControl("lkbUpdate");
                            btnUpdate.Visible = true;
                            btnCancel = (Button)row.Cells[(int)ColumnQuote.Cancel].FindControl("lkbCancel");
                            btnCancel.Visible = true;

                            lblId = (Label)row.Cells[(int)ColumnQuote.Id].FindControl("lblId");
                            // The hidden id makes RowUpdating update this detail instead of
                            // inserting a new one.
                            lblId.Text = Convert.ToString(listIds[cont].IdQuoteDetail);
                            lblId.Visible = false;
                            cont++;
                        }
                        else
                        {
                            lblItem = (Label)row.Cells[(int)ColumnQuote.Item].FindControl("lblItem");
                            lblItem.Text = Convert.ToString(listSQD[cont].Item);
                            lblItem.Visible = true;

                            lblAnnex = (Label)row.Cells[(int)ColumnQuote.Annex].FindControl("lblAnnex");
                            ddlQuote = (DropDownList)row.Cells[(int)ColumnQuote.Annex].FindControl("ddlQuote");
                            ddlQuote.DataSource = catAnnexeList;
                            ddlQuote.DataBind();
                            ddlQuote.Enabled = false;
                            ddlQuote.SelectedValue = listSQD[cont].AnnexType;
                            lblAnnex.Text = ddlQuote.SelectedItem.Text;
                            lblAnnex.Visible = true;

                            lblService = (Label)row.Cells[(int)ColumnQuote.Service].FindControl("lblService");
                            ddlService = (DropDownList)row.Cells[(int)ColumnQuote.Service].FindControl("ddlService");
                            ddlService.DataSource = lstCatService;
                            ddlService.DataBind();
                            ddlService.SelectedValue = Convert.ToString(listSQD[cont].IdService);
                            lblService.Text = ddlService.SelectedItem.Text;
                            lblService.Visible = true;

                            lblTransport = (Label)row.Cells[(int)ColumnQuote.Transport].FindControl("lblTransport");
                            ddlTransport = (DropDownList)row.Cells[(int)ColumnQuote.Transport].FindControl("ddlTransport");
                            ddlTransport.DataSource = x_CatTransportModeBLL.Select(x_CatalogoFinder);
                            ddlTransport.DataBind();
                            ddlTransport.SelectedValue = Convert.ToString(listSQD[cont].IdTransport);
                            lblTransport.Text = ddlTransport.SelectedItem.Text;
                            lblTransport.Visible = true;

                            lblOrigin = (Label)row.Cells[(int)ColumnQuote.Origin].FindControl("lblOrigin");
                            originDestination = new Objects.OriginDestination();
                            originDestinationBLL = new BLL.OriginDestinationsBLL();
                            originDestination = originDestinationBLL.SelectName(listSQD[cont].IdOrigin);
                            if (originDestination != null)
                            {
                                lblOrigin.Text = originDestination.Name;
                                lblOrigin.Visible = true;
                            }

                            originDestination = originDestinationBLL.SelectName(listSQD[cont].IdDestination);
                            lblDestination = (Label)row.Cells[(int)ColumnQuote.Destination].FindControl("lblDestination");
                            if (originDestination != null)
                            {
                                lblDestination.Text = originDestination.Name;
                                lblDestination.Visible = true;
                            }

                            btnView = (HtmlInputButton)(row.Cells[(int)ColumnQuote.Map].FindControl("btnViewMapMenu"));
                            if (listSQD[cont].IdOrigin > 0 && listSQD[cont].IdDestination > 0)
                            {
                                string idQuoteDetail = listSQD[cont].IdQuoteDetail.ToString();
                                string insertScript = "window.open('Pop_LogisticRouteViewer.aspx?IdQuoteDetail=" + idQuoteDetail + "', 'logisticRouteViewer', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=750,height=600')";
                                btnView.Attributes.Add("onclick", insertScript);
                                btnView.Visible = true;
                            }

                            lblQuantity = (Label)row.Cells[(int)ColumnQuote.Quantity].FindControl("lblQuantity");
                            lblQuantity.Text = Convert.ToString(listSQD[cont].Quantity);
                            lblQuantity.Visible = true;

                            lblTypeRoute = (Label)row.Cells[(int)ColumnQuote.RouteType].FindControl("lblTypeRoute");
                            ddlTypeRoute = (DropDownList)row.Cells[(int)ColumnQuote.RouteType].FindControl("ddlTypeRoute");
                            ddlTypeRoute.DataSource = listRoutTypeat;
                            ddlTypeRoute.DataBind();
                            ddlTypeRoute.SelectedValue = Convert.ToString(listSQD[cont].TypeRoute);
                            lblTypeRoute.Text = ddlTypeRoute.SelectedItem.Text;
                            lblTypeRoute.Visible = true;

                            lblNavyLine = (Label)row.Cells[(int)ColumnQuote.LineNavy].FindControl("lblNavyLine");
                            ddlLineNavy = (DropDownList)row.Cells[(int)ColumnQuote.LineNavy].FindControl("ddlLineNavy");
                            ddlLineNavy.DataSource = list3;
                            ddlLineNavy.DataBind();
                            ddlLineNavy.SelectedValue = Convert.ToString(listSQD[cont].LineNavy);
                            lblNavyLine.Text = ddlLineNavy.SelectedItem.Text;
                            lblNavyLine.Visible = true;

                            lblTransitTime = (Label)row.Cells[(int)ColumnQuote.TransitTime].FindControl("lblTransitTime");
                            lblTransitTime.Text = string.Format("{0:#.00}", Convert.ToDecimal(listSQD[cont].TransitTime));
                            lblTransitTime.Visible = true;

                            lblEquipment = (Label)row.Cells[(int)ColumnQuote.Equipment].FindControl("lblEquipment");
                            ddlEquipment = (DropDownList)row.Cells[(int)ColumnQuote.Equipment].FindControl("ddlEquipment");
                            ddlEquipment.DataSource = listQ;
                            ddlEquipment.DataBind();
                            ddlEquipment.SelectedValue = Convert.ToString(listSQD[cont].IdEquipment);
                            lblEquipment.Text = ddlEquipment.SelectedItem.Text;
                            lblEquipment.Visible = true;

                            lblChargeType = (Label)row.Cells[(int)ColumnQuote.ChargeType].FindControl("lblChargeType");
                            ddlCharge = (DropDownList)row.Cells[(int)ColumnQuote.ChargeType].FindControl("ddlCharge");
                            ddlCharge.DataSource = listCatCharge;
                            ddlCharge.DataBind();
                            ddlCharge.SelectedValue = Convert.ToString(listSQD[cont].TypeCharge);
                            lblChargeType.Text = ddlCharge.SelectedItem.Text;
                            lblChargeType.Visible = true;

                            lblMeasurament = (Label)row.Cells[(int)ColumnQuote.TypeUnitOfMeasurement].FindControl("lblMeasurament");
                            ddlMeasurament = (DropDownList)row.Cells[(int)ColumnQuote.TypeUnitOfMeasurement].FindControl("ddlMeasurament");
                            ddlMeasurament.DataSource = listTypeMeasure;
                            ddlMeasurament.DataBind();
                            ddlMeasurament.SelectedValue = Convert.ToString(listSQD[cont].IdTypeMeasure);
                            lblMeasurament.Text = ddlMeasurament.SelectedItem.Text;
                            lblMeasurament.Visible = true;

                            lblMeasuramentUnit = (Label)row.Cells[(int)ColumnQuote.MeasurementUnit].FindControl("lblMeasuramentUnit");
                            ddlMeasuramentUnit = (DropDownList)row.Cells[(int)ColumnQuote.MeasurementUnit].FindControl("ddlMeasuramentUnit");
                            ddlMeasuramentUnit.DataSource = listM;
                            ddlMeasuramentUnit.DataBind();
                            ddlMeasuramentUnit.SelectedValue = Convert.ToString(listSQD[cont].IdMeasureUnit);
                            lblMeasuramentUnit.Text = ddlMeasuramentUnit.SelectedItem.Text;
                            lblMeasuramentUnit.Visible = true;

                            lblMeasuramentTime = (Label)row.Cells[(int)ColumnQuote.TransitTime].FindControl("lblMeasuramentTime");
                            ddlMeasuramentTime = (DropDownList)row.Cells[(int)ColumnQuote.TransitTime].FindControl("ddlMeasuramentTime");
                            ddlMeasuramentTime.DataSource = listUtiempo;
                            ddlMeasuramentTime.DataBind();
                            ddlMeasuramentTime.SelectedValue = Convert.ToString(listSQD[cont].IdMeasureUnitTime);
                            lblMeasuramentTime.Text = ddlMeasuramentTime.SelectedItem.Text;
                            lblMeasuramentTime.Visible = true;

                            lblCost = (Label)row.Cells[(int)ColumnQuote.Cost].FindControl("lblCost");
                            txtCost = (TextBox)row.Cells[(int)ColumnQuote.Cost].FindControl("txtCost");
                            // Read rows also fill the hidden cost box, here with the raw decimal
                            // text, unlike loadLabels, which formats it with two decimals.
                            txtCost.Text = listSQD[cont].Cost.ToString();
                            lblCost.Text = string.Format("{0:#.00000}", Convert.ToDecimal(listSQD[cont].Cost));
                            lblCost.Visible = true;

                            lblTypeCost = (Label)row.Cells[(int)ColumnQuote.TypeCost].FindControl("lblTypeCost");
                            ddlTypeCost = (DropDownList)row.Cells[(int)ColumnQuote.TypeCost].FindControl("ddlTypeCost");
                            ddlTypeCost.DataSource = listTypeCost;
                            ddlTypeCost.DataBind();
                            ddlTypeCost.SelectedValue = Convert.ToString(listSQD[cont].TypeCost);
                            lblTypeCost.Text = ddlTypeCost.SelectedItem.Text;
                            lblTypeCost.Visible = true;

                            lblInitialRange = (Label)row.Cells[(int)ColumnQuote.InitialRango].FindControl("lblInitialRange");
                            lblInitialRange.Text = Convert.ToString(listSQD[cont].RankIni);
                            lblInitialRange.Visible = true;

                            lblFinalRango = (Label)row.Cells[(int)ColumnQuote.FinalRango].FindControl("lblFinalRange");
                            lblFinalRango.Text = Convert.ToString(listSQD[cont].RankFinal);
                            lblFinalRango.Visible = true;

                            lblRangeUnitMeasurement = (Label)row.Cells[(int)ColumnQuote.RangeUnitMeasurement].FindControl("lblRangeUnitMeasurement");
                            ddlRangeUnitMeasurement = (DropDownList)row.Cells[(int)ColumnQuote.RangeUnitMeasurement].FindControl("ddlRangeUnitMeasurement");
                            ddlRangeUnitMeasurement.DataSource = listM;
                            ddlRangeUnitMeasurement.DataBind();
                            ddlRangeUnitMeasurement.SelectedValue = Convert.ToString(listSQD[cont].IdMeasureUnitRank);
                            lblRangeUnitMeasurement.Text = ddlRangeUnitMeasurement.SelectedItem.Text;
                            lblRangeUnitMeasurement.Visible = true;

                            lblMinimum = (Label)row.Cells[(int)ColumnQuote.Minimum].FindControl("lblMinimum");
                            lblMinimum.Text = Convert.ToString(listSQD[cont].Minimum);
                            lblMinimum.Visible = true;

                            lblMinUnitMeasurement = (Label)row.Cells[(int)ColumnQuote.MinUnitMeasurement].FindControl("lblMinUnitMeasurement");
                            ddlMinUnitMeasurement = (DropDownList)row.Cells[(int)ColumnQuote.MinUnitMeasurement].FindControl("ddlMinUnitMeasurement");
                            ddlMinUnitMeasurement.DataSource = listM;
                            ddlMinUnitMeasurement.DataBind();
                            ddlMinUnitMeasurement.SelectedValue = Convert.ToString(listSQD[cont].IdMeasureUnitMin);
                            lblMinUnitMeasurement.Text = ddlMinUnitMeasurement.SelectedItem.Text;
                            lblMinUnitMeasurement.Visible = true;

                            chkPremium = (CheckBox)row.Cells[(int)ColumnQuote.Premium].FindControl("chkPremium");
                            // Premium read rows show "Premium" in lblPremium0, as in loadLabels.
                            if (listSQD[cont].Premium)
                            {
                                lblPremium0 = (Label)row.Cells[(int)ColumnQuote.Premium].FindControl("lblPremium0");
                                lblPremium0.Text = "Premium";
                                lblPremium0.Visible = true;
                            }

                            lblId = (Label)row.Cells[(int)ColumnQuote.Id].FindControl("lblId");
                            lblId.Text = Convert.ToString(listIds[cont].IdQuoteDetail);
                            lblId.Visible = false;

                            btnUpdate = (Button)row.Cells[(int)ColumnQuote.Save].FindControl("lkbUpdate");
                            btnUpdate.Visible = false;
                            btnCancel = (Button)row.Cells[(int)ColumnQuote.Cancel].FindControl("lkbCancel");
                            btnCancel.Visible = false;
                            cont++;
                        }
                    }

                    // Switches the columns to edit mode, with Edit and Delete2 hidden and Save and
                    // Cancel shown, so only the open row can be saved or cancelled.
                    grdQuote.Columns[(int)ColumnQuote.Edit].Visible = false;
                    grdQuote.Columns[(int)ColumnQuote.Delete2].Visible = false;
                    grdQuote.Columns[(int)ColumnQuote.Save].Visible = true;
                    grdQuote.Columns[(int)ColumnQuote.Cancel].Visible = true;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Method to Cancel the add row method.
        /// </summary>
        protected void btnCancelAdd_Click(object sender, EventArgs e)
        {
            // Removes an unsaved entry row and returns the buttons to their normal state.
            SupplyTrack.Objects.LoginInfo LI = SupplyTrack.SupplyTrackPage.getLoginInfo();
            SupplyTrack.Objects.ServiceQuoteFinder finder = new SupplyTrack.Objects.ServiceQuoteFinder();
            finder.QuoteNumber = txtNumber.Text;
            SupplyTrack.BLL.ServiceQuoteBLL bll = new SupplyTrack.BLL.ServiceQuoteBLL(LI);
            SupplyTrack.Objects.ServiceQuote svcQuote = bll.SelectQuoteByQuoteNumber2(finder);
            Label lblId = new Label();

            // Only the last row can be an unsaved entry, because addNewDetail always appends the
            // blank row at the end. The grid needs at least one row, since with none Rows[-1]
            // throws.
            lblId = (Label)grdQuote.Rows[grdQuote.Rows.Count - 1].Cells[(int)ColumnQuote.Id].FindControl("lblId");

            // DeleteRow raises the RowDeleting event. For an empty id, that handler skips the
            // database delete and redraws the grid from the database, which drops the entry row.
            if (lblId.Text.Equals(""))
                grdQuote.DeleteRow(grdQuote.Rows.Count - 1);

            // After cancelling, the add and close buttons return and the cancel button hides.
            btnCancelAdd.Visible = false;
            btnAddDetail.Visible = true;
            btnClose.Visible = true;
            lblMess.Visible = false;
        }
        /// <summary>
        /// Method for adding a new activity row.
        /// </summary>
        protected void btnAddDetail_Click(object sender, EventArgs e)
        {
            // The total and premium labels are hidden while an entry row is open, and the delete
            // button goes with them.
            addNewDetail();
            lblTotal.Visible = false;
            lblTotalS.Visible = false;
            lblPremium.Visible = false;
            lblPremiumS.Visible = false;
            btnDelete.Visible = false;
        }
        /// <summary>
        /// Add a new row tho the grid.
        /// </summary>
        protected void addNewDetail()
        {
            // Redraws the grid with all saved details as read-only labels and appends one blank
            // entry row at the end. It then switches the columns to edit mode so the new row can
            // be saved or cancelled. The add and close buttons stay hidden until a save, cancel or
            // delete redraws the grid.
            SupplyTrack.Objects.LoginInfo LI = SupplyTrack.SupplyTrackPage.getLoginInfo();
            Label lblId = new Label();
            DropDownList ddlQuote = new DropDownList();
            DropDownList ddlService = new DropDownList();
            DropDownList ddlTransport = new DropDownList();
            TextBox txtCounter = new TextBox();
            TextBox origin = new TextBox();
            TextBox destination = new TextBox();
            TextBox quantity = new TextBox();
            DropDownList ddlTypeRoute = new DropDownList();
            DropDownList ddlLineNavy = new DropDownList();
            TextBox transitTime = new TextBox();
            DropDownList ddlEquipment = new DropDownList();
            DropDownList ddlCharge = new DropDownList();
            DropDownList ddlMeasurament = new DropDownList();
            DropDownList ddlMeasuramentUnit = new DropDownList();
            TextBox txtCost = new TextBox();
            DropDownList ddlTypeCost = new DropDownList();
            TextBox txtInitialRank = new TextBox();
            TextBox txtFinalRank = new TextBox();
            TextBox txtMinimum = new TextBox();
            Button btnAdd = new Button();
            Button btnDeleteD = new Button();
            TextBox txtRangeUnitMeasurement = new TextBox();
            DropDownList cmbMeasurementUnitRank = new DropDownList();
            CheckBox chkPremium = new CheckBox();
            CheckBox chkDeleteP = new CheckBox();
            //Labels
            Label lblItem = new Label();
            Label lblService = new Label();
            Label lblAnnex = new Label();
            Label lblTransport = new Label();
            Label lblOrigin = new Label();
            Label lblDestination = new Label();
            Label lblTypeRoute = new Label();
            Label lblNavyLine = new Label();
            Label lblTransitTime = new Label();
            Label lblMeasuramentTime = new Label();
            Label lblEquipment = new Label();
            Label lblChargeType = new Label();
            Label lblQuantity = new Label();
            Label lblMeasurament = new Label();
            Label lblMeasuramentUnit = new Label();
            Label lblCost = new Label();
            Label lblTypeCost = new Label();
            Label lblInitialRange = new Label();
            Label lblFinalRango = new Label();
            Label lblRangeUnitMeasurement = new Label();
            Label lblMinimum = new Label();
            Label lblMinUnitMeasurement = new Label();
            SupplyTrack.WEB.UserControls.SupplyTrackSearchPort searchOrigin = new SupplyTrack.WEB.UserControls.SupplyTrackSearchPort();
            SupplyTrack.WEB.UserControls.SupplyTrackSearchPort searchDestination = new SupplyTrack.WEB.UserControls.SupplyTrackSearchPort();
            DropDownList ddlMinUnitMeasurement = new DropDownList();
            try
            {
                SupplyTrack.Objects.Catalogo cat = new SupplyTrack.Objects.Catalogo();
                SupplyTrack.BLL.CatalogoBLL bll = new SupplyTrack.BLL.CatalogoBLL(LI);
                cat.IdDominio = 53;
                // The catalogs are loaded as in loadLabels. listM again serves the measurement,
                // range and minimum unit columns, and listUtime serves the transit-time unit.
                IList<SupplyTrack.Objects.Catalogo> listRoutTypeat = bll.SelectCat(cat);
                cat.IdDominio = 13;
                IList<SupplyTrack.Objects.Catalogo> listQ = bll.SelectCat(cat);
                cat.IdDominio = 32;
                IList<SupplyTrack.Objects.Catalogo> listCatCharge = bll.SelectCat(cat);
                cat.IdDominio = 67;
                IList<SupplyTrack.Objects.Catalogo> listTypeMeasure = bll.SelectCat(cat);
                cat.IdDominio = 15;
                IList<SupplyTrack.Objects.Catalogo> listM = bll.SelectCat(cat);
                cat.IdDominio = 73;
                IList<SupplyTrack.Objects.Catalogo> listTypeCost = bll.SelectCat(cat);
                // Tiempo
                cat.IdDominio = 15;
                cat.StringVar3 = "1149620";
                cat.Culture = LI.Culture;
                IList<SupplyTrack.Objects.Catalogo> listUtime = bll.SelectUnitForTransitType(cat);

                //Linea Naviera
                SupplyTrack.BLL.Carrier3BLL linNaviBll = new SupplyTrack.BLL.Carrier3BLL(LI);
                SupplyTrack.Objects.Carrier3 finderlinNavi = new SupplyTrack.Objects.Carrier3();
                finderlinNavi.Activo = true;
                IList<SupplyTrack.Objects.Carrier3> listLinNavi = linNaviBll.SelectCarrier(finderlinNavi);

                CatAnnexeBLL catAnnexebll = new CatAnnexeBLL(LI);
                ServiceQuote x_ServiceQuote = new ServiceQuote();
                ServiceQuoteBLL x_ServiceQuoteBLL = new ServiceQuoteBLL(LI);
                IList<ServiceQuoteDetail> listCatService = x_ServiceQuoteBLL.SelectAllQuote();
                IList<CatAnnexe> catAnnexeList = catAnnexebll.SelectServiceAnnexe();
                IList<ServiceQuoteDetail> listQuoteDetail = new List<ServiceQuoteDetail>();
                ServiceQuoteDetail x_ServiceDetail = new ServiceQuoteDetail();
                CatTransportModeBLL x_CatTransportModeBLL = new CatTransportModeBLL(LI);
                SupplyTrack.Objects.CatalogFinder x_CatalogoFinder = new CatalogFinder();
                x_CatalogoFinder.Culture = Session["culture"].ToString();

                List<GridViewRow> emptyRows = new List<GridViewRow>();
                GridViewRow emptyRow = null;
                int con2 = 0;
                #region "QuoteDetail"
                SupplyTrack.Objects.ServiceQuoteFinder finder = new SupplyTrack.Objects.ServiceQuoteFinder();
                finder.QuoteNumber = txtNumber.Text;
                SupplyTrack.BLL.ServiceQuoteBLL a2Bll = new SupplyTrack.BLL.ServiceQuoteBLL(LI);
                SupplyTrack.Objects.ServiceQuote svcQuote = a2Bll.SelectQuoteByQuoteNumber2(finder);
                SupplyTrack.BLL.ServiceQuoteDetailBLL serviceQuoteDetailBLL = new SupplyTrack.BLL.ServiceQuoteDetailBLL(LI);
                x_ServiceDetail.IdQuote = svcQuote.IdQuote;
                // The saved details of the quote found by txtNumber decide how many read rows
                // precede the entry row.
                listQuoteDetail = serviceQuoteDetailBLL.QuoteDetailSelect(x_ServiceDetail);
                #endregion

                int cont = 10;
                ServiceQuoteDetail serviceDetail;
                // With saved details, a null entry is appended so the bound grid has one extra row
                // at the end. With none, a list holding a single null GridViewRow produces one
                // row. Either way, the last grid row becomes the entry row.
                if(listQuoteDetail.Count>0){
                    serviceDetail = null;
                    listQuoteDetail.Add(serviceDetail);
                    grdQuote.DataSource = listQuoteDetail;
                    grdQuote.DataBind();
         
                }else
                {
                    emptyRows.Add(emptyRow);
                    grdQuote.DataSource = emptyRows;
                    grdQuote.DataBind();

                }

                string dat;

                foreach (GridViewRow row in grdQuote.Rows)
                {
                    // Row index + 1 equal to the row count identifies the last row. Its item
                    // number is the row's lblItem text when that is not empty, otherwise cont,
                    // which starts at 10 and grows by 10 after every row. With three saved details
                    // the new row is at index 3 and gets 10 + 3 × 10 = 40.
                    if (grdQuote.Rows.Count == (row.RowIndex + 1))
                    {
                        dat = string.Empty;

                        txtCounter = (TextBox)row.Cells[(int)ColumnQuote.Item].FindControl("txtItem");
                        lblItem = (Label)grdQuote.Rows[row.RowIndex].Cells[(int)ColumnQuote.Item].FindControl("lblItem");
                        if (!lblItem.Text.Equals(string.Empty))
                            cont = Convert.ToInt32(lblItem.Text);
                        txtCounter.Text = Convert.ToString(cont);
                        txtCounter.Visible = true;
                        lblId.Text = Convert.ToString(cont);

                        ddlQuote = (DropDownList)row.Cells[(int)ColumnQuote.Annex].FindControl("ddlQuote");
                        ddlQuote.DataSource = catAnnexeList;
                        ddlQuote.DataBind();
                        ddlQuote.Visible = true;
                         // The annex stays disabled on the entry row as well. It follows the
                         // service through ddlService_selectedIndexChanged.
                         ddlQuote.Enabled = false;
                        ddlService = (DropDownList)row.Cells[(int)ColumnQuote.Service].FindControl("ddlService");
                        ddlService.DataSource = listCatService;
                        ddlService.DataBind();
                        ddlService.Visible = true;
                        ddlTransport = (DropDownList)row.Cells[(int)ColumnQuote.Transport].FindControl("ddlTransport");
                        ddlTransport.DataSource = x_CatTransportModeBLL.Select(x_CatalogoFinder);
                        ddlTransport.DataBind();
                        ddlTransport.Visible = true;

                        searchOrigin = (SupplyTrack.WEB.UserControls.SupplyTrackSearchPort)row.Cells[(int)ColumnQuote.Origin].FindControl("searchOrigin");
                        searchOrigin.Visible = true;

                        searchDestination = (SupplyTrack.WEB.UserControls.SupplyTrackSearchPort)row.Cells[(int)ColumnQuote.Destination].FindControl("searchDestination");
                        searchDestination.Visible = true;


                        quantity = (TextBox)row.Cells[(int)ColumnQuote.Quantity].FindControl("txtQuantity");
                        quantity.Visible = true;
                        ddlTypeRoute = (DropDownList)row.Cells[(int)ColumnQuote.RouteType].FindControl("ddlTypeRoute");
                        ddlTypeRoute.DataSource = listRoutTypeat;
                        ddlTypeRoute.DataBind();
                        ddlTypeRoute.Visible = true;
                        ddlLineNavy = (DropDownList)row.Cells[(int)ColumnQuote.LineNavy].FindControl("ddlLineNavy");
                        ddlLineNavy.DataSource = listLinNavi;
                        ddlLineNavy.DataBind();
                        ddlLineNavy.Visible = true;
                        transitTime = (TextBox)row.Cells[(int)ColumnQuote.TransitTime].FindControl("TransitTime");
                        transitTime.Visible = true;
                        //Time
                        ddlMinUnitMeasurement = (DropDownList)row.Cells[(int)ColumnQuote.TransitTime].FindControl("ddlMeasuramentTime");
                        ddlMinUnitMeasurement.DataSource = listUtime;
                        ddlMinUnitMeasurement.DataBind();
                        ddlMinUnitMeasurement.Visible = true;
                        ddlEquipment = (DropDownList)row.Cells[(int)ColumnQuote.Equipment].FindControl("ddlEquipment");
                        ddlEquipment.DataSource = listQ;
                        ddlEquipment.DataBind();
                        ddlEquipment.Visible = true;
                        ddlCharge = (DropDownList)row.Cells[(int)ColumnQuote.ChargeType].FindControl("ddlCharge");
                        ddlCharge.DataSource = listCatCharge;
                        ddlCharge.DataBind();
                        ddlCharge.Visible = true;
                       
                       

                        ddlMeasurament = (DropDownList)row.Cells[(int)ColumnQuote.TypeUnitOfMeasurement].FindControl("ddlMeasurament");
                        ddlMeasurament.DataSource = listTypeMeasure;
                        ddlMeasurament.DataBind();
                        ddlMeasurament.Visible = true;
                        #region Measurament Unit
                        ddlMeasuramentUnit = (DropDownList)row.Cells[(int)ColumnQuote.MeasurementUnit].FindControl("ddlMeasuramentUnit");
                        ddlMeasuramentUnit.DataSource = listM;
                        ddlMeasuramentUnit.DataBind();
                        ddlMeasuramentUnit.Visible = true;
                        #endregion


                        #region Minimum
                        // The range-unit drop-down is bound to listM here, so the entry row offers
                        // the same units as the read rows.
                        cmbMeasurementUnitRank = (DropDownList)row.Cells[(int)ColumnQuote.RangeUnitMeasurement].FindControl("ddlRangeUnitMeasurement");
                        cmbMeasurementUnitRank.DataSource = listM;
                        cmbMeasurementUnitRank.DataBind();
                        cmbMeasurementUnitRank.Visible = true;
                        #endregion
                        txtCost = (TextBox)row.Cells[(int)ColumnQuote.Cost].FindControl("txtCost");
                        txtCost.Visible = true;
                        ddlTypeCost = (DropDownList)row.Cells[(int)ColumnQuote.TypeCost].FindControl("ddlTypeCost");
                        ddlTypeCost.DataSource = listTypeCost;
                        ddlTypeCost.DataBind();
                        ddlTypeCost.Visible = true;
                        txtInitialRank = (TextBox)row.Cells[(int)ColumnQuote.InitialRango].FindControl("txtInitialRange");
                        txtInitialRank.Visible = true;
                        txtFinalRank = (TextBox)row.Cells[(int)ColumnQuote.FinalRango].FindControl("txtFinalRange");
                        txtFinalRank.Visible = true;
                        #region Minimum
                        ddlMinUnitMeasurement = (DropDownList)row.Cells[(int)ColumnQuote.MinUnitMeasurement].FindControl("ddlMinUnitMeasurement");
                        ddlMinUnitMeasurement.DataSource = listM;
                        ddlMinUnitMeasurement.DataBind();
                        ddlMinUnitMeasurement.Visible = true;
                        #endregion
                        txtMinimum = (TextBox)row.Cells[(int)ColumnQuote.Minimum].FindControl("txtMinimum");
                        txtMinimum.Visible = true;



                        chkPremium = (CheckBox)row.Cells[(int)ColumnQuote.Premium].FindControl("chkPremium");
                        chkPremium.Visible = true;
                        chkDeleteP = (CheckBox)row.Cells[(int)ColumnQuote.Delete].FindControl("chkDelete");
                        chkDeleteP.Visible = true;
                    }
                    else
                    {
                        // The other rows show saved detail con2 as labels. con2 advances only
                        // here, and because the entry row is always last, con2 stays equal to the
                        // row index.
                        if(listQuoteDetail.Count>0)
                        {
                            dat = string.Empty;


                        lblItem = (Label)row.Cells[(int)ColumnQuote.Item].FindControl("lblItem");
                        lblItem.Text = Convert.ToString( listQuoteDetail[con2].Item);
                        lblItem.Visible = true;

                        lblAnnex = (Label)row.Cells[(int)ColumnQuote.Annex].FindControl("lblAnnex");
                        ddlQuote = (DropDownList)row.Cells[(int)ColumnQuote.Annex].FindControl("ddlQuote");
                        ddlQuote.DataSource = catAnnexeList;
                        ddlQuote.DataBind();
                        ddlQuote.Enabled = false;
                        ddlQuote.SelectedValue = listQuoteDetail[con2].AnnexType;
                        lblAnnex.Text = ddlQuote.SelectedItem.Text;

                        lblAnnex.Visible = true;

                        // lblService is looked up through the Annex cell. FindControl on a cell
                        // searches the whole row, so it still finds the service label.
                        lblService = (Label)row.Cells[(int)ColumnQuote.Annex].FindControl("lblService");
                        ddlService = (DropDownList)row.Cells[(int)ColumnQuote.Service].FindControl("ddlService");
                        ddlService.DataSource = listCatService;
                        ddlService.DataBind();
                        ddlService.SelectedValue = Convert.ToString(listQuoteDetail[con2].IdService);
                        lblService.Text = ddlService.SelectedItem.Text;
                        lblService.Visible = true;

                        lblTransport = (Label)row.Cells[(int)ColumnQuote.Transport].FindControl("lblTransport");
                        ddlTransport = (DropDownList)row.Cells[(int)ColumnQuote.Transport].FindControl("ddlTransport");
                        ddlTransport.DataSource = x_CatTransportModeBLL.Select(x_CatalogoFinder);
                        ddlTransport.DataBind();
                        ddlTransport.SelectedValue = Convert.ToString(listQuoteDetail[con2].IdTransport);
                        lblTransport.Text = ddlTransport.SelectedItem.Text;
                        lblTransport.Visible = true;

                        lblOrigin = (Label)row.Cells[(int)ColumnQuote.Origin].FindControl("lblOrigin");
                        Objects.OriginDestination originDestination = new Objects.OriginDestination();
                        BLL.OriginDestinationsBLL originDestinationBLL = new BLL.OriginDestinationsBLL();
                        originDestination = originDestinationBLL.SelectName(listQuoteDetail[con2].IdOrigin);
                        if (originDestination != null)
                        {
                            lblOrigin.Text = originDestination.Name;
                            lblOrigin.Visible = true;
                        }

                        originDestination = originDestinationBLL.SelectName(listQuoteDetail[con2].IdDestination);
                        lblDestination = (Label)row.Cells[(int)ColumnQuote.Destination].FindControl("lblDestination");
                        if (originDestination != null)
                        {
                            lblDestination.Text = originDestination.Name;
                            lblDestination.Visible = true;
                        }

                        HtmlInputButton btnView = new HtmlInputButton();
                        btnView = (HtmlInputButton)(row.Cells[(int)ColumnQuote.Map].FindControl("btnViewMapMenu"));
                        if (listQuoteDetail[con2].IdOrigin > 0 && listQuoteDetail[con2].IdDestination > 0)
                        {
                            string idQuoteDetail = listQuoteDetail[con2].IdQuoteDetail.ToString();
                            string insertScript = "window.open('Pop_LogisticRouteViewer.aspx?IdQuoteDetail=" + idQuoteDetail + "', 'logisticRouteViewer', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=750,height=600')";
                            btnView.Attributes.Add("onclick", insertScript);
                            btnView.Visible = true;
                        }

                        lblQuantity = (Label)row.Cells[(int)ColumnQuote.Quantity].FindControl("lblQuantity");
                        lblQuantity.Text = Convert.ToString(listQuoteDetail[con2].Quantity);
                        lblQuantity.Visible = true;

                        lblTypeRoute = (Label)row.Cells[(int)ColumnQuote.RouteType].FindControl("lblTypeRoute");
                        ddlTypeRoute = (DropDownList)row.Cells[(int)ColumnQuote.RouteType].FindControl("ddlTypeRoute");
                        ddlTypeRoute.DataSource = listRoutTypeat;
                        ddlTypeRoute.DataBind();
                        ddlTypeRoute.SelectedValue = Convert.ToString(listQuoteDetail[con2].TypeRoute);
                        lblTypeRoute.Text = ddlTypeRoute.SelectedItem.Text;
                        lblTypeRoute.Visible = true;

                        lblNavyLine = (Label)row.Cells[(int)ColumnQuote.LineNavy].FindControl("lblNavyLine");
                        ddlLineNavy = (DropDownList)row.Cells[(int)ColumnQuote.LineNavy].FindControl("ddlLineNavy");
                        ddlLineNavy.DataSource = listLinNavi;
                        ddlLineNavy.DataBind();
                        ddlLineNavy.SelectedValue = Convert.ToString(listQuoteDetail[con2].LineNavy);
                        lblNavyLine.Text = ddlLineNavy.SelectedItem.Text;
                        lblNavyLine.Visible = true;

                        lblTransitTime = (Label)row.Cells[(int)ColumnQuote.TransitTime].FindControl("lblTransitTime");
                        // StringFormat is written out as an HTML attribute on the rendered label
                        // and does not change Text, which the next line formats with "#.00".
                        lblTransitTime.Attributes.Add("StringFormat", "{0:#.##}");
                        lblTransitTime.Text = string.Format("{0:#.00}", Convert.ToDecimal(listQuoteDetail[con2].TransitTime));
                        lblTransitTime.Visible = true;

                        lblMeasuramentTime = (Label)row.Cells[(int)ColumnQuote.TransitTime].FindControl("lblMeasuramentTime");
                        ddlMinUnitMeasurement = (DropDownList)row.Cells[(int)ColumnQuote.TransitTime].FindControl("ddlMeasuramentTime");
                        ddlMinUnitMeasurement.DataSource = listUtime;
                        ddlMinUnitMeasurement.DataBind();
                        ddlMinUnitMeasurement.SelectedValue = Convert.ToString(listQuoteDetail[con2].IdMeasureUnitTime);
                        lblMeasuramentTime.Text = ddlMinUnitMeasurement.SelectedItem.Text;
                        lblMeasuramentTime.Visible = true;

                        #region Measurament Unit
                        lblMeasuramentUnit = (Label)row.Cells[(int)ColumnQuote.MeasurementUnit].FindControl("lblMeasuramentUnit");
                        ddlMeasuramentUnit = (DropDownList)row.Cells[(int)ColumnQuote.MeasurementUnit].FindControl("ddlMeasuramentUnit");
                        ddlMeasuramentUnit.DataSource = listM;
                        ddlMeasuramentUnit.DataBind();
                        ddlMeasuramentUnit.SelectedValue = Convert.ToString(listQuoteDetail[con2].IdMeasureUnit);
                        lblMeasuramentUnit.Text = ddlMeasuramentUnit.SelectedItem.Text;
                        lblMeasuramentUnit.Visible = true;
                        #endregion
                        lblEquipment = (Label)row.Cells[(int)ColumnQuote.Equipment].FindControl("lblEquipment");
                        ddlEquipment = (DropDownList)row.Cells[(int)ColumnQuote.Equipment].FindControl("ddlEquipment");
                        ddlEquipment.DataSource = listQ;
                        ddlEquipment.DataBind();
                        ddlEquipment.SelectedValue = Convert.ToString(listQuoteDetail[con2].IdEquipment);
                        lblEquipment.Text = ddlEquipment.SelectedItem.Text;
                        lblEquipment.Visible = true;

                        lblChargeType = (Label)row.Cells[(int)ColumnQuote.ChargeType].FindControl("lblChargeType");
                        ddlCharge = (DropDownList)row.Cells[(int)ColumnQuote.ChargeType].FindControl("ddlCharge");
                        ddlCharge.DataSource = listCatCharge;
                        ddlCharge.DataBind();
                        ddlCharge.SelectedValue = Convert.ToString(listQuoteDetail[con2].TypeCharge);
                        lblChargeType.Text = ddlCharge.SelectedItem.Text;
                        lblChargeType.Visible = true;

                        lblMeasurament = (Label)row.Cells[(int)ColumnQuote.TypeUnitOfMeasurement].FindControl("lblMeasurament");
                        ddlMeasurament = (DropDownList)row.Cells[(int)ColumnQuote.TypeUnitOfMeasurement].FindControl("ddlMeasurament");
                        ddlMeasurament.DataSource = listTypeMeasure;
                        ddlMeasurament.DataBind();
                        ddlMeasurament.SelectedValue = Convert.ToString(listQuoteDetail[con2].IdTypeMeasure);
                        lblMeasurament.Text = ddlMeasurament.SelectedItem.Text;
                        lblMeasurament.Visible = true;

                        lblCost = (Label)row.Cells[(int)ColumnQuote.Cost].FindControl("lblCost");
                        txtCost = (TextBox)row.Cells[(int)ColumnQuote.Cost].FindControl("txtCost");
                        // The hidden cost box gets the raw decimal text, while the label shows
                        // five decimals.
                        txtCost.Text = listQuoteDetail[con2].Cost.ToString();
                        lblCost.Text = string.Format("{0:#.00000}", Convert.ToDecimal(listQuoteDetail[con2].Cost));
                        lblCost.Visible = true;

                        lblTypeCost = (Label)row.Cells[(int)ColumnQuote.TypeCost].FindControl("lblTypeCost");
                        ddlTypeCost = (DropDownList)row.Cells[(int)ColumnQuote.TypeCost].FindControl("ddlTypeCost");
                        ddlTypeCost.DataSource = listTypeCost;
                        ddlTypeCost.DataBind();
                        ddlTypeCost.SelectedValue = Convert.ToString(listQuoteDetail[con2].TypeCost);
                        lblTypeCost.Text = ddlTypeCost.SelectedItem.Text;
                        lblTypeCost.Visible = true;

                        lblInitialRange = (Label)row.Cells[(int)ColumnQuote.InitialRango].FindControl("lblInitialRange");
                        lblInitialRange.Text = Convert.ToString(listQuoteDetail[con2].RankIni);
                        lblInitialRange.Visible = true;

                        lblFinalRango = (Label)row.Cells[(int)ColumnQuote.FinalRango].FindControl("lblFinalRange");
                        lblFinalRango.Text = Convert.ToString(listQuoteDetail[con2].RankFinal);
                        lblFinalRango.Visible = true;

                        #region Minimum
                        lblRangeUnitMeasurement = (Label)row.Cells[(int)ColumnQuote.RangeUnitMeasurement].FindControl("lblRangeUnitMeasurement");
                        cmbMeasurementUnitRank = (DropDownList)row.Cells[(int)ColumnQuote.RangeUnitMeasurement].FindControl("ddlRangeUnitMeasurement");
                        cmbMeasurementUnitRank.DataSource = listM;
                        cmbMeasurementUnitRank.DataBind();
                        cmbMeasurementUnitRank.SelectedValue = Convert.ToString(listQuoteDetail[con2].IdMeasureUnitRank);
                        lblRangeUnitMeasurement.Text = cmbMeasurementUnitRank.SelectedItem.Text;
                        lblRangeUnitMeasurement.Visible = true;
                        #endregion


                        lblMinimum = (Label)row.Cells[(int)ColumnQuote.Minimum].FindControl("lblMinimum");
                        lblMinimum.Text = Convert.ToString(listQuoteDetail[con2].Minimum);
                        lblMinimum.Visible = true;

                        #region Minimum
                        lblMinUnitMeasurement = (Label)row.Cells[(int)ColumnQuote.MinUnitMeasurement].FindControl("lblMinUnitMeasurement");
                        ddlMinUnitMeasurement = (DropDownList)row.Cells[(int)ColumnQuote.MinUnitMeasurement].FindControl("ddlMinUnitMeasurement");
                        ddlMinUnitMeasurement.DataSource = listM;
                        ddlMinUnitMeasurement.DataBind();
                        ddlMinUnitMeasurement.SelectedValue = Convert.ToString(listQuoteDetail[con2].IdMeasureUnitMin);
                        lblMinUnitMeasurement.Text = ddlMinUnitMeasurement.SelectedItem.Text;
                        lblMinUnitMeasurement.Visible = true;
                        #endregion
                        chkPremium = (CheckBox)row.Cells[(int)ColumnQuote.Premium].FindControl("chkPremium");
                        if (listQuoteDetail[con2].Premium)
                        {
                            Label txtQuantity = (Label)row.Cells[(int)ColumnQuote.Premium].FindControl("lblPremium0");
                            txtQuantity.Text = "Premium";
                            txtQuantity.Visible = true;
                        }

                        lblId = (Label)row.Cells[(int)ColumnQuote.Id].FindControl("lblId");
                        // Each read row keeps its detail id in lblId, so the delete and update
                        // handlers can tell saved rows from the entry row.
                        lblId.Text = Convert.ToString(listQuoteDetail[con2].IdQuoteDetail);
                        lblId.Visible = false;

                        con2 += 1;
                        }
                    }
                    // cont grows by 10 after every row, including read rows, which is where the
                    // item number of the entry row comes from.
                    cont = cont + 10;
                }
                
                // Edit mode: Edit and Delete2 are hidden and Save and Cancel are shown for the
                // entry row.
                grdQuote.Columns[(int)ColumnQuote.Edit].Visible = false;
                grdQuote.Columns[(int)ColumnQuote.Delete2].Visible = false;
                grdQuote.Columns[(int)ColumnQuote.Save].Visible = true;
                grdQuote.Columns[(int)ColumnQuote.Cancel].Visible = true;

                grdQuote.Visible = true;
                pnlGridView.Visible = true;
                btnAddDetail.Visible = false;
                btnClose.Visible = false;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
        #region btnDelete
        /// <summary>
        /// Redraws the grid from the database for the quote with the number in txtNumber and
        /// returns the buttons to read mode.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            SupplyTrack.Objects.LoginInfo LI = SupplyTrack.SupplyTrackPage.getLoginInfo();
            SupplyTrack.Objects.ServiceQuoteFinder finder = new SupplyTrack.Objects.ServiceQuoteFinder();
            finder.QuoteNumber = txtNumber.Text;
            SupplyTrack.BLL.ServiceQuoteBLL bll = new SupplyTrack.BLL.ServiceQuoteBLL(LI);
            SupplyTrack.Objects.ServiceQuote svcQuote = bll.SelectQuoteByQuoteNumber2(finder);
            loadLabels(svcQuote.IdQuote);
            btnAddDetail.Visible = true;
            btnClose.Visible = true;
            btnDelete.Visible = false;
        }
        /// <summary>
        /// This method delete the row in the DB and updates to the UI.
        /// </summary>
         protected void grdQuote_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // The row's lblId decides whether a database delete is needed. An empty id marks an
            // unsaved entry row, which disappears simply because the grid is redrawn.
            // btnCancelAdd_Click relies on this when it calls DeleteRow.
            Label lblId = (Label)grdQuote.Rows[e.RowIndex].FindControl("lblId");
            SupplyTrack.Objects.LoginInfo LI = new SupplyTrack.Objects.LoginInfo();
            SupplyTrack.Objects.ServiceQuoteDetail serviceD = new Objects.ServiceQuoteDetail();
            SupplyTrack.BLL.ServiceQuoteDetailBLL serviceQuoteDetailBLL = new SupplyTrack.BLL.ServiceQuoteDetailBLL(LI);

            if (!lblId.Text.Equals(""))
            {

                // Convert.ToInt32 requires the hidden id to be numeric. Only the detail with that
                // id is deleted.
                serviceD.IdQuoteDetail = Convert.ToInt32(lblId.Text);
                serviceQuoteDetailBLL.DeleteDetailQuote(serviceD);
            }

            SupplyTrack.Objects.ServiceQuote finder = new SupplyTrack.Objects.ServiceQuote();
            finder.QuoteNumber = txtNumber.Text;
            SupplyTrack.BLL.ServiceQuoteBLL svcBLL = new SupplyTrack.BLL.ServiceQuoteBLL(LI);
            // The quote is found again by its number through SelectIdQuote, and element 0 is
            // redrawn, so the number must match a saved quote.
            IList<SupplyTrack.Objects.ServiceQuote> svc = svcBLL.SelectIdQuote(finder);
            loadLabels(svc[0].IdQuote);
            btnAddDetail.Visible = true;
            btnClose.Visible = true;
            btnDelete.Visible = false;
            // The total and premium labels stay hidden after the redraw.
            lblTotal.Visible = false;
            lblTotalS.Visible = false;
            lblPremium.Visible = false;
            lblPremiumS.Visible = false;
        }
        #endregion
        #region btnClose
        protected void btnClose_Click(object sender, EventArgs e)
        {
            // The quote to close is found from the first grid row: its hidden detail id is
            // converted and mapped back to a quote through SelectServiceIdQuoteByDetail. The grid
            // needs at least one row with a numeric lblId, or the indexing or Convert.ToInt32
            // throws.
            int row = Convert.ToInt32(((Label)grdQuote.Rows[0].FindControl("lblId")).Text);
            SupplyTrack.BLL.ServiceQuoteBLL bll = new SupplyTrack.BLL.ServiceQuoteBLL((SupplyTrack.SupplyTrackPage.getLoginInfo()));
            SupplyTrack.Objects.ServiceQuote finder = new SupplyTrack.Objects.ServiceQuote();
            SupplyTrack.BLL.ServiceQuoteDetailBLL qBll = new SupplyTrack.BLL.ServiceQuoteDetailBLL(SupplyTrack.SupplyTrackPage.getLoginInfo());
            SupplyTrack.Objects.ServiceQuoteDetail finded = qBll.SelectServiceIdQuoteByDetail(row);
            int id = finded.IdQuote;
            finder.IdQuote = finded.IdQuote;
            // Closing means stamping DateClose with the current time. loadCopyQuote treats a quote
            // with DateClose set as closed.
            finder.DateClose = DateTime.Now;
            bll.UpdateQuoteClosed(finder);
            // OpenPop receives the closed quote's id. With id 57 the registered script is
            // javascript:OpenPop('57');.
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "PurchaseOrder", "javascript:OpenPop('" + id + "');", true);
            // The quote becomes view-only on the page. The close, add and apply buttons are hidden
            // and disabled, and the Edit and Delete2 columns are hidden.
            btnClose.Visible = false;
            btnClose.Enabled = false;
            btnAddDetail.Visible = false;
            btnAddDetail.Enabled = false;
            btnApply.Enabled = false;
            btnApply.Visible = false;
            grdQuote.Columns[(int)ColumnQuote.Edit].Visible = false;
            grdQuote.Columns[(int)ColumnQuote.Delete2].Visible = false;
        }
        #endregion
        #region Ubicaciones
        /// <summary>
        /// Refreshes the supplier's number, tax id and location list when a different supplier is
        /// chosen.
        /// </summary>
        protected void ddlSupplier_selectedIndexChanged(object sender, EventArgs e)
        {
            SupplyTrack.Objects.LoginInfo LI = SupplyTrackPage.getLoginInfo();

            int idEntidad = Convert.ToInt32(ddlSupplier.SelectedValue);
            
            SupplyTrack.Objects.Proveedor prov = new Proveedor();
            prov.IdEntidad = idEntidad;
            prov.Culture = LI.Culture;
            ProveedorBLL bll = new ProveedorBLL(LI);
            IList<Proveedor> proveedor = bll.SelectSupplierServiceSelected(prov);
            // When the lookup returns data, the labels and the location combo are filled for the
            // returned supplier's id.
            if (proveedor.Count > 0)
            {
                lblSupplierN.Text = proveedor[0].NumeroEntidad;
                lblSupplierTaxDesc.Text = proveedor[0].RFC;
                ddlSupplier.SelectedValue = Convert.ToString(proveedor[0].IdEntidad);

                fillcmbSupplierLocation(proveedor[0].IdEntidad);

            }
            else
            {
                // When no data is returned, the supplier labels are cleared. The location list is
                // reduced to a single "(------)" item with value -1, which the location handler
                // treats as no location.
                lblSupplierN.Text = string.Empty;
                lblSupplierTaxDesc.Text = string.Empty;
                lblSupplierlocationN.Text = string.Empty;
                lblSupplierAddressD.Text = string.Empty;
                cmbUbicacionesProveedor.ClearSelection();
                // Items.Clear empties the list, and binding a null source afterwards leaves it
                // empty before the placeholder is inserted.
                cmbUbicacionesProveedor.Items.Clear();
                cmbUbicacionesProveedor.DataSource = null;
                cmbUbicacionesProveedor.DataBind();
                ListItem item = new ListItem
                    {
                        Text = "(------)",
                        Value = "-1"
                    };
                cmbUbicacionesProveedor.Items.Insert(0, item);
                cmbUbicacionesProveedor.SelectedIndex = 0;
            }
        }


        protected void cmbUbicacionesProveedor_SelectedIndexChanged1(object sender, EventArgs e)
        {
            // -1 is the placeholder value. It clears the location number and address instead of
            // querying a location with id -1.
            if (!cmbUbicacionesProveedor.SelectedValue.Equals("-1"))
            {
                fillUbicacionSupplier(int.Parse(cmbUbicacionesProveedor.SelectedValue));
            }
            else
            {
                lblSupplierlocationN.Text = string.Empty;
                lblSupplierAddressD.Text = string.Empty;
            }
        }

        protected void cmbUbicacionesCompania_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The company location combo follows the same rule: -1 clears the labels, and any
            // other value loads that location's details.
            if (!cmbUbicacionesCompania.SelectedValue.Equals("-1"))
            {
                fillUbicacionCompany(int.Parse(cmbUbicacionesCompania.SelectedValue));
            }
            else
            {
                lblCustomerlocationN.Text = string.Empty;
                lblCustomerAddressD.Text = string.Empty;
            }
        }

        /// <summary>
        /// Reads one location's details and writes its number and a two-line address into the
        /// customer labels. Only row 0 is read, so the query must return at least one row for the
        /// id.
        /// </summary>
        protected void fillUbicacionCompany(int idUbicacion)
        {
            DataTable tblUbicacion = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ST_ConsultarDatosUbicacion(SupplyTrack.Tools.ApplicationSettings.ConnectionString, null, idUbicacion, 1, this.Session["culture"].ToString()).Tables[0];
            string adrNum = tblUbicacion.Rows[0]["NumeroUbicacion"].ToString();
            string dom = tblUbicacion.Rows[0]["Domicilio"].ToString();
            string cp = tblUbicacion.Rows[0]["CP"].ToString();
            string ciu = tblUbicacion.Rows[0]["Ciudad"].ToString();
            string edo = tblUbicacion.Rows[0]["Estado"].ToString();
            string pais = tblUbicacion.Rows[0]["Pais"].ToString();

            lblCustomerlocationN.Text = adrNum;
            // The address is built as "Domicilio, CP <br/> Ciudad, Estado, Pais". The <br/>
            // renders as a line break because a Label writes its Text into the page without
            // encoding it.
            lblCustomerAddressD.Text = dom + ", " + cp + " <br/> " + ciu + ", " + edo + ", " + pais;
        }

        /// <summary>
        /// Uses the same lookup and address format as fillUbicacionCompany but writes to the
        /// supplier labels. loadQuote and cmbUbicacionesProveedor_SelectedIndexChanged1 call it.
        /// </summary>
        protected void fillUbicacionSupplier(int idUbicacion)
        {
            DataTable tblUbicacion = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ST_ConsultarDatosUbicacion(SupplyTrack.Tools.ApplicationSettings.ConnectionString, null, idUbicacion, 1, this.Session["culture"].ToString()).Tables[0];

            string adrNum = tblUbicacion.Rows[0]["NumeroUbicacion"].ToString();
            string dom = tblUbicacion.Rows[0]["Domicilio"].ToString();
            string cp = tblUbicacion.Rows[0]["CP"].ToString();
            string ciu = tblUbicacion.Rows[0]["Ciudad"].ToString();
            string edo = tblUbicacion.Rows[0]["Estado"].ToString();
            string pais = tblUbicacion.Rows[0]["Pais"].ToString();

            lblSupplierlocationN.Text = adrNum;
            lblSupplierAddressD.Text = dom + ", " + cp + " <br/> " + ciu + ", " + edo + ", " + pais;
        }

        /// <summary>
        /// Replaces the supplier location combo's items with the locations of entity idEntidad,
        /// using the same text and value columns as the company combo.
        /// </summary>
        protected void fillcmbSupplierLocation(int idEntidad)
        {
            DataTable tblUbicacionesProv;
            string cadenaConexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
            //Obtener ubicaciones.
            tblUbicacionesProv = MELTEMEX.SupplyTrack.Clases.clsUbicacion.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idEntidad, true, this.Session["culture"].ToString()).Tables[0];
            LlenarCombo(cmbUbicacionesProveedor, tblUbicacionesProv, "DescripcionyCiudad", "IdUbicacion", true);
        }

        #endregion
        /// <summary>
        /// Runs before btnApply_Click and requires the validity start to be no later than the end.
        /// DateTime.Compare is positive only when the start is later, so equal dates pass. An end
        /// date one day before the start shows the validator, and nothing is saved.
        /// </summary>
        protected void btnApply_Click_DateValid(object sender, EventArgs e)
        {
            lblvalidatortxtOrderDateTo.Visible = false;
            // Both boxes are parsed with DateTime.Parse in the current culture, so an empty or
            // malformed end date throws FormatException here, before any save.
            DateTime _DateStart = DateTime.Parse(this.txtOrderDateV.Text);
            DateTime _DateEnd = DateTime.Parse(this.txtOrderDateTo.Text);
            if (System.DateTime.Compare(_DateStart, _DateEnd) > 0)
            {
                lblvalidatortxtOrderDateTo.Visible = true;
            }
            else
            {
                btnApply_Click();
            }
        }
        #region "btnService_change"
        /// <summary>
        /// Keeps the annex in step with the service chosen in the same grid row. The service is
        /// read through ServiceDAL by the selected id, and its IdAnexo goes into that row's annex
        /// drop-down. int.Parse throws if the selected value is not numeric.
        /// </summary>
        protected void ddlService_selectedIndexChanged(object sender, EventArgs e)
        {
            string idService, idAnexo;
            DropDownList ddlS = (DropDownList)sender;
            DropDownList ddlQuote = new DropDownList();
            idService = ddlS.SelectedValue;
            Objects.Service serv = new Objects.Service();
            DAL.ServiceDAL servDal = new DAL.ServiceDAL();
            serv = servDal.Select(int.Parse(idService));
            // A service that is not found leaves the annex unchanged.
            if (serv != null)
            {
                idAnexo = serv.IdAnexo.ToString();
                // ddlS.Parent.Parent reaches the GridViewRow only while the service drop-down sits
                // directly inside its cell. The cast throws if it is nested any deeper.
                ddlQuote = (DropDownList)((GridViewRow)ddlS.Parent.Parent).Cells[((int)ColumnQuote.Annex)].FindControl("ddlQuote");
                // The annex id must be present in the row's annex list, or the assignment throws
                // ArgumentOutOfRangeException. RowUpdating later saves this value as AnnexType.
                ddlQuote.SelectedValue = idAnexo;
            }
        }
        #endregion
    }
    #endregion
}
