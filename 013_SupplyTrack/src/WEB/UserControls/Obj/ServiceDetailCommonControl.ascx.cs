/*
 * Edits one service line of an invoice: the service and its annex, the quantity, unit price,
 * currency and rates, the taxes picked from a grid, any attached TPS invoices and any uploaded
 * images, all exposed to the hosting page through properties. State between postbacks lives in
 * hidden fields, which the Id* properties parse, and in ViewState, which holds the TPS invoice
 * list, the validation group and the image type. Button handlers take an id or a typed number,
 * query the BLL classes, and write the results back into labels, hidden fields and the radio
 * buttons. Adding or removing TPS invoices recomputes the unit price as their total. loadItem and
 * loadItemCFD read hdnIdSupplier and select a currency, so the hosting page sets the hidden ids
 * and calls preLoadCurrency before calling them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.Objects;
using SupplyTrack.BLL;



namespace SupplyTrack.WEB.UserControls
{
    /// <summary>
    /// Keeps no state in fields of its own; everything that must survive a postback sits in the
    /// hidden fields below or in ViewState.
    /// </summary>
    public class ServiceDetailCommonControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// These hidden fields back the Int32 properties further down; each must hold an integer
        /// string before its getter is read, or Int32.Parse throws.
        /// </summary>
        protected HiddenField hdnIdInvoice;
        protected HiddenField hdnIdSupplier;
        protected HiddenField hdnIdCustomer;
        protected HiddenField hdnInvoiceDate;
        protected HiddenField hdnIdLocationSupplier;
        protected HiddenField hdnIdLocationCustomer;
        protected HiddenField hdnIdCountryCia;
        protected HiddenField hdnIdCountrySup;
        /// <summary>
        /// Holds the image ids as a comma-separated list; it is read by btnReleaseImages_Click and
        /// by the Images property.
        /// </summary>
        protected HiddenField hdnLstIdImages;
        protected UpdatePanel udpService;
        protected TextBox txtItem;
        protected RegularExpressionValidator revItem;
        protected TextBox txtQuantity;
        protected RequiredFieldValidator rfvQuantity;
        protected RegularExpressionValidator revQuantity;
        protected TextBox txtServiceNumber;
        protected Button btnValidateService;
        protected TextBox txtIdService;
        protected HiddenField hdnIdService;
        protected CustomValidator cusIdService;
        protected TextBox txtUnitPrice;
        protected RequiredFieldValidator rfvUnitaryPrice;
        protected RegularExpressionValidator revUnitaryPrice;
        protected Label lblInfoServiceDescripcion;
        protected HtmlInputRadioButton rdbNational;
        protected HtmlInputRadioButton rdbInternational;
        protected Label lblInfoAnnexDescription;
        protected HiddenField hdnIdAnnex;
        protected HtmlInputRadioButton rdbOwn;
        protected HtmlInputRadioButton rdbThird;
        protected TextBox txtComments;
        protected DropDownList ddlCurrency;
        protected CompareValidator cvCurrency;
        protected TextBox txtCurrencyConversion;
        protected RequiredFieldValidator rfvCurrencyConversion;
        protected RegularExpressionValidator revCurrencyConversion;
        protected TextBox txtExchangeRate;
        protected RequiredFieldValidator rfvExchangeRate;
        protected RegularExpressionValidator revExchangeRate;
        protected Label lblTPSText;
        protected CheckBox chkTPS;
        protected GridView grdTaxes;
        protected TextBox txtTPSInvoiceNumber;
        protected Button btnTPSInvoiceValidation;
        protected GridView grdTPSInvoice;
        protected HiddenField hdnTPSInvoices;
        protected UpdatePanel udpReleaseImages;
        protected Button btnReleaseImages;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected Panel pnlPopup;

        /// <summary>
        /// Temporary list of tps invoices kept in the viewstate
        /// </summary>
        private IList<TPSInvoice> lstTPS
        {
            // The cast is to List, so a value put here must be a List<TPSInvoice>. Page_Load sets
            // an empty list on the first request, and later handlers rely on that to avoid null.
            // Objects kept in ViewState must be serializable.
            get { return (List<TPSInvoice>)ViewState["tmpTPSlst"]; }
            set { ViewState["tmpTPSlst"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            SupplyTrack.WEB.Scripts.Script protype = new SupplyTrack.WEB.Scripts.Script();


            // Registered on every request, postbacks included, and tied to udpService, so the
            // popup functions are available again after each partial update.
            ScriptManager.RegisterStartupScript(udpService, GetType(), "OpenWindowSearchService", protype.OpenPopUpWindow("OpenWindowSearchService", "Pop_SearchServices.aspx", btnValidateService.ClientID, txtServiceNumber.ClientID, 670, 550), true);
            ScriptManager.RegisterStartupScript(udpService, GetType(), "OpenWindowSearchTPS", protype.OpenPopUpWindow("OpenWindowSearchTPS", "Pop_SearchTPSInvoice.aspx", btnTPSInvoiceValidation.ClientID, txtTPSInvoiceNumber.ClientID, 700, 550), true);

            if (!IsPostBack)
            {
                this.lblTPSText.Text = Resources.SupplyTrack.TPSInvoice + ":";
                loadGridTaxes();
                // Seeds ViewState with an empty list and binds the grid in one statement, so later
                // handlers never see a null list.
                grdTPSInvoice.DataSource = this.lstTPS = new List<TPSInvoice>();
                grdTPSInvoice.DataBind();
            }

            //And validate if the carry has TPS to make invisible the boton 
            ScriptManager.RegisterStartupScript(udpService, GetType(), "TPSCheck", "chkWithTPS_onclick($('#" + chkTPS.ClientID + "')[0]);", true);



        }


        #region Buttons

        /// <summary>
        /// Finds one catalog service and shows its number, name and annex. There are three lookup
        /// modes: by the typed number when the button itself posts with no event argument, by the
        /// id in hdnIdService when another sender posts with no argument (as the IdService setter
        /// does), or by the integer in the event argument.
        /// </summary>
        protected void btnValidateService_Click(object sender, EventArgs e)
        {

            LoginInfo loginInfo = (LoginInfo)Session["objLoginInfo"];
            CatalogFinder objLlave = new CatalogFinder();
            // Any sender other than this button, such as btnReleaseImages passed in by IdService,
            // skips the typed-number lookup.
            if ((sender as Button).ID == "btnValidateService" && Request.Params["__EVENTARGUMENT"] == string.Empty)
                objLlave.IdCatalogString = txtServiceNumber.Text;
            else
            {
                if (Request.Params["__EVENTARGUMENT"] == string.Empty)
                    objLlave.IdCatalog = hdnIdService.Value;
                else
                    objLlave.IdCatalog = int.Parse(Request.Params["__EVENTARGUMENT"]);
            }

            IList<CatService> lstServices = new List<CatService>();
            lstServices = (new CatServiceBLL(loginInfo)).Select(objLlave);
            // Zero or several matches leave every field unchanged; only a unique match is shown.
            if (lstServices.Count == 1)
            {
                hdnIdService.Value = lstServices[0].IdCatalog.ToString();
                txtServiceNumber.Text = lstServices[0].ServiceNumber;
                lblInfoServiceDescripcion.Text = lstServices[0].Name;

                objLlave = new CatalogFinder();
                objLlave.IdCatalog = lstServices[0].IdAnnex;
                IList<CatAnnexe> lstAnnexes = (new CatAnnexeBLL(loginInfo)).Select(objLlave);
                if (lstAnnexes.Count > 0)
                {
                    lblInfoAnnexDescription.Text = lstAnnexes[0].Description;
                    hdnIdAnnex.Value = lstAnnexes[0].IdCatalog.ToString();
                    // Compares the country ids as raw strings, so for example "52" and "52" give
                    // national and any difference gives international.
                    IsNational = hdnIdCountryCia.Value == hdnIdCountrySup.Value;
                }
            }
        }

        /// <summary>
        /// A linear scan by IdTPSInvoice; it lets btnTPSInvoiceValidation_Click avoid adding the
        /// same invoice twice.
        /// </summary>
        private bool SearchPerId(IList<TPSInvoice> lst, int id)
        {

            foreach (TPSInvoice i in lst)
                if (i.IdTPSInvoice == id)
                    return true;

            return false;
        }

        /// <summary>
        /// Adds a TPS invoice to the ViewState list, found either by the typed invoice number or by
        /// the id in the event argument. It then rebinds the grid, sets the unit price to the sum
        /// of all listed invoices and marks the line as third-party.
        /// </summary>
        protected void btnTPSInvoiceValidation_Click(object sender, EventArgs e)
        {

            LoginInfo loginInfo = (LoginInfo)Session["objLoginInfo"];
            TPSInvoiceFinder tpsFinder = new TPSInvoiceFinder();

            if ((sender as Button).ID == "btnTPSInvoiceValidation" && Request.Params["__EVENTARGUMENT"] == string.Empty)
                tpsFinder.NumeroFactura = txtTPSInvoiceNumber.Text;
            else
                tpsFinder.IdTPSInvoice = int.Parse(Request.Params["__EVENTARGUMENT"]);

            IList<TPSInvoice> lst = null;
            lst = (new TPSInvoiceBLL(loginInfo)).Select(tpsFinder);

            // Only the first match's id is used; an empty result changes nothing.
            if (lst.Count > 0)
            {
                int id = lst[0].IdTPSInvoice;
                IList<TPSInvoice> lstTPSInv = this.lstTPS;

                if (!SearchPerId(lstTPSInv, id))
                {
                    //Traer el objeto resumido
                    tpsFinder = new TPSInvoiceFinder();
                    tpsFinder.Culture = loginInfo.Culture;
                    tpsFinder.IdTPSInvoice = id;
                    // Fetches the invoice again by id with the user's culture, and that result is
                    // the object stored. Indexing [0] assumes the id lookup returns at least one
                    // row.
                    TPSInvoice tps = (new TPSInvoiceBLL(loginInfo)).Select(tpsFinder)[0];
                    lstTPSInv.Add(tps);
                }

                grdTPSInvoice.DataSource = this.lstTPS = lstTPSInv;
                grdTPSInvoice.DataBind();
                // Formatted with N4, so a total of 1234.5 shows as 1,234.5000 under a culture that
                // groups with commas.
                this.txtUnitPrice.Text = TotalTPS().ToString("N4");
                this.IsOwn = false;
            }

        }

        /// <summary>
        /// Delete a tpsinvoice from the datasource
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdTPSInvoice_RowCommand(object sender, GridViewCommandEventArgs e)
        {

            // The row index comes from CommandArgument, which grdTPSInvoice_RowCreated sets on
            // every data row.
            if (e.CommandName == "deleteTPS")
            {
                int row = System.Convert.ToInt32(e.CommandArgument);

                GridViewRow f = grdTPSInvoice.Rows[row];
                int id = int.Parse((f.FindControl("lblIdTPS") as Label).Text);

                IList<TPSInvoice> lstTPSInv = this.lstTPS;
                foreach (TPSInvoice tps in lstTPSInv)
                    if (tps.IdTPSInvoice == id)
                    {
                        // The break right after Remove is required, because continuing a foreach
                        // over a modified List throws InvalidOperationException.
                        lstTPSInv.Remove(tps);
                        break;
                    }

                grdTPSInvoice.DataSource = this.lstTPS = lstTPSInv;
                grdTPSInvoice.DataBind();
                // Recomputes the price from what remains; removing the last invoice sets the price
                // to 0.0000.
                this.txtUnitPrice.Text = TotalTPS().ToString("N4");
            }

        }

        protected void grdTPSInvoice_RowCreated(object sender, GridViewRowEventArgs e)
        {

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Button btnDelete = (Button)e.Row.FindControl("btnTPSDelete");
                // Gives each delete button its own row index so grdTPSInvoice_RowCommand can find
                // the row and read its lblIdTPS id.
                btnDelete.CommandArgument = e.Row.RowIndex.ToString();
            }
        }

        /// <summary>
        /// Method to release the new images uploaded that are not associated with an element
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnReleaseImages_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = (LoginInfo)Session["objLoginInfo"];
            CatImageBLL bll = new CatImageBLL(loginInfo);
            string[] tmp;
            int resultId;
            CatImage imgBo = new CatImage();

            try
            {
                //if a string of images is sent, split it and each id delete it
                if (hdnLstIdImages.Value != string.Empty)
                {
                    // RemoveEmptyEntries drops blank entries. For example "12,,abc,7" gives "12",
                    // "abc" and "7"; 12 and 7 are logically deleted, and "abc" is skipped because
                    // it fails TryParse.
                    tmp = hdnLstIdImages.Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    if (tmp.Length > 0)
                    {
                        foreach (string s in tmp)
                        {
                            // Only positive integers are passed on to LogicalDelete.
                            if (int.TryParse(s, out resultId) && resultId > 0)
                            {
                                imgBo.IdCatalog = resultId;
                                bll.LogicalDelete(resultId);
                            }
                        }
                    }
                }
            }
            catch { }

            // Closes the browser window once udpReleaseImages refreshes.
            ScriptManager.RegisterStartupScript(udpReleaseImages, GetType(), "releaseImages", "window.close();", true);
        }

        #endregion


        /// <summary>
        /// Sums ValorServicios over the ViewState list. An empty list gives 0, and a null list
        /// (before Page_Load's seeding) throws.
        /// </summary>
        private decimal TotalTPS()
        {

            decimal total = new decimal(0);
            foreach (TPSInvoice t in this.lstTPS)
                total += t.ValorServicios;
            return total;
        }


        #region HidenFields Events

        /// <summary>
        /// Sets the national/international radios from the TPS suppliers' countries. If every
        /// located supplier is in the company's country the line becomes national; if none is, it
        /// becomes international. A mixed list, or an empty list, leaves the radios as they are.
        /// For example, 2 national and 0 international gives true, while 1 and 1 gives no change.
        /// </summary>
        protected void btnTPSNationality_Click(object sender, EventArgs e)
        {

            //Validar la nacionalidad entrante....
            int cia_id_country = this.IdCountryCia;
            LoginInfo loginInfo = (LoginInfo)Session["objLoginInfo"];

            IList<TPSInvoice> lstTPS = this.lstTPS;
            int nationalOnes = 0;
            int intetrnationalOnes = 0;
            int tpsSinUbicacion = 0;
            foreach (TPSInvoice l in lstTPS)
            {
                // Invoices whose supplier location is -1 are counted apart and take no part in the
                // decision.
                if (l.IdProveedorUbicacion != -1)
                {
                    // Runs one location query per located invoice.
                    Ubicacion ubSuplier = (new UbicacionBLL(loginInfo)).Select(l.IdProveedorUbicacion);
                    if (ubSuplier.IdPais == cia_id_country)
                        nationalOnes++;
                    else
                        intetrnationalOnes++;
                }
                else
                    tpsSinUbicacion++;
            }

            if (nationalOnes > 0 && intetrnationalOnes == 0)
                IsNational = true;
            if (nationalOnes == 0 && intetrnationalOnes > 0)
                IsNational = false;
        }
        #endregion



        #region Private Methods

        /// <summary>
        /// Method to load all the locations of the customer and supplier and evaluate locations fields to get each taxes.
        /// </summary>
        private void loadGridTaxes()
        {
            // IdInvoice parses the hidden field, so it must already hold an integer when this
            // runs.
            if (IdInvoice > 0)
            {
                LoginInfo loginInfo = (LoginInfo)Session["objLoginInfo"];
                Factura invoiceBO = new Factura();
                FacturaBLL invoiceBLL = new FacturaBLL(loginInfo);
                invoiceBO = invoiceBLL.FacturaCongelado(IdInvoice);

                // The presence of a Sale query-string key selects the sale BLL; without it, the
                // purchase BLL builds the tax rows for the two locations and the invoice.
                this.grdTaxes.DataSource = Request.QueryString["Sale"] == null ?
                    (new FacturaCompraBLL(loginInfo)).SelectLocationTaxs(IdLocationSupplier, IdLocationCustomer, invoiceBO) :
                    (new FacturaVentaBLL(loginInfo)).SelectLocationTaxs(IdLocationSupplier, IdLocationCustomer, invoiceBO);
                grdTaxes.DataBind();
            }
            else
            {
                // With no invoice, binds an empty list so the Taxes property reads zero rows.
                grdTaxes.DataSource = new List<Tax>();
                grdTaxes.DataBind();
            }
        }


        /// <summary>
        /// Appends a -1 "all items" entry and then one item per currency. The list isn't cleared
        /// first, so a second call adds duplicates.
        /// </summary>
        public void preLoadCurrency()
        {
            //default
            LoginInfo loginInfo = (LoginInfo)Session["objLoginInfo"];

            CatCurrencyBLL bll = new CatCurrencyBLL(loginInfo);
            CatalogFinder objLlave = new CatalogFinder();
            objLlave.Culture = loginInfo.Culture;
            IList<CatCurrency> lst = bll.Select(objLlave);
            ddlCurrency.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
            foreach (CatCurrency a in lst)
                ddlCurrency.Items.Add(new ListItem(a.Name, a.IdCatalog.ToString()));
        }

        #endregion

        #region Control Properties

        /// <summary>
        /// Group to validate inside control
        /// </summary>
        public string ValidGroup
        {
            // Read in OnInit, so to affect the validators it has to be set before Init runs, for
            // example from markup.
            get { return (string)ViewState["validgroup"]; }
            set { ViewState["validgroup"] = value; }
        }

        #region HiddenFields (id)

        /// <summary>
        /// Property of idInvoice
        /// </summary>
        public Int32 IdInvoice
        {
            get { return Int32.Parse(this.hdnIdInvoice.Value); }
            set { this.hdnIdInvoice.Value = value.ToString(); }
        }

        /// <summary>
        /// Property of idSupplier
        /// </summary>
        public Int32 IdSupplier
        {
            get { return Int32.Parse(this.hdnIdSupplier.Value); }
            set { this.hdnIdSupplier.Value = value.ToString(); }
        }

        /// <summary>
        /// Property of idCustomer
        /// </summary>
        public Int32 IdCustomer
        {
            get { return Int32.Parse(this.hdnIdCustomer.Value); }
            set { this.hdnIdCustomer.Value = value.ToString(); }
        }

        public Int32 IdLocationSupplier
        {
            get { return Int32.Parse(this.hdnIdLocationSupplier.Value); }
            set { this.hdnIdLocationSupplier.Value = value.ToString(); }
        }

        public Int32 IdLocationCustomer
        {
            get { return Int32.Parse(this.hdnIdLocationCustomer.Value); }
            set { this.hdnIdLocationCustomer.Value = value.ToString(); }
        }

        /// <summary>
        /// Property IdCountryCia
        /// </summary>
        public Int32 IdCountryCia
        {
            get { return Int32.Parse(this.hdnIdCountryCia.Value); }
            set { this.hdnIdCountryCia.Value = value.ToString(); }
        }

        /// <summary>
        /// Property IdCountrySupplier
        /// </summary>
        public Int32 IdCountrySup
        {
            get { return Int32.Parse(this.hdnIdCountrySup.Value); }
            set { this.hdnIdCountrySup.Value = value.ToString(); }
        }
        #endregion

        #region radio buttons

        /// <summary>
        /// Property to get or set the value to radio button National/International
        /// </summary>
        public bool IsNational
        {
            get { return rdbNational.Checked; }
            // Writes the national radio first and the international one as its negation, so
            // exactly one of the two is checked afterwards.
            set { rdbInternational.Checked = !(rdbNational.Checked = value); }
        }

        /// <summary>
        /// Return the client id of the radio button selected
        /// </summary>
        public string NationalClientID { get { return this.rdbNational.ClientID; } }
        public string InternationalClientID { get { return this.rdbInternational.ClientID; } }

        /// <summary>
        /// Property to get or set the value to radio button own/third
        /// </summary>
        public bool IsOwn
        {
            get { return rdbOwn.Checked; }
            // Same pairing as IsNational, for the own and third-party radios.
            set { rdbThird.Checked = !(rdbOwn.Checked = value); }
        }

        /// <summary>
        /// Return the client id of the radio button own/third
        /// </summary>
        public string OwnClientID { get { return this.rdbOwn.ClientID; } }
        public string ThirdClientID { get { return this.rdbThird.ClientID; } }


        #endregion

        #region Service

        /// <summary>
        /// Property to get or set the value to hiddenfield
        /// </summary>
        public Int32 IdService
        {
            get { return int.Parse(this.hdnIdService.Value); }
            set
            {
                this.hdnIdService.Value = value.ToString();
                // Passes btnReleaseImg as sender so the handler takes its id branch; with an empty
                // event argument it looks up the id just stored and refills the service number,
                // name and annex.
                btnValidateService_Click(this.btnReleaseImg, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Return the client id of the hiddenfield
        /// </summary>
        public string IdServiceClientID { get { return this.hdnIdService.ClientID; } }

        /// <summary>
        /// Property to get or set the value to hiddenfield
        /// </summary>
        public Int32 IdAnnex
        {
            get { return int.Parse(this.hdnIdAnnex.Value); }
            set { this.hdnIdAnnex.Value = value.ToString(); }
        }

        #endregion

        #region Item

        /// <summary>
        /// Property to get the value to textbox
        /// </summary>
        public Int32 Item
        {
            // An empty box gives -1, while text that is not an integer throws.
            get { return (this.txtItem.Text != string.Empty) ? int.Parse(this.txtItem.Text) : -1; }
        }

        /// <summary>
        /// Property to get and set the value to textbox
        /// </summary>
        public decimal UnitaryPrice
        {
            get { return decimal.Parse(this.txtUnitPrice.Text); }
            // N4 can insert group separators, and the getter's decimal.Parse accepts them under
            // the same culture.
            set { this.txtUnitPrice.Text = value.ToString("N4"); }
        }

        /// <summary>
        /// Property returns the clientID to file modification
        /// </summary>
        public string UnitaryPriceClientID
        {
            get { return this.txtUnitPrice.ClientID; }
        }

        /// <summary>
        /// Property to get the value to textbox
        /// </summary>
        public decimal Quantity
        {
            // Throws on empty text; rfvQuantity is what keeps the field filled.
            get { return decimal.Parse(this.txtQuantity.Text); }
        }

        public string Comments
        {
            get { return txtComments.Text; }
        }

        #endregion

        #region Curerncy

        public int IdCurrency
        {
            // ddlCurrency's values are the currency ids and -1 added by preLoadCurrency, so the
            // selected value parses as an int.
            get { return int.Parse(ddlCurrency.SelectedValue); }
            set { ddlCurrency.SelectedValue = value.ToString(); }
        }

        public decimal CurrencyConversion
        {
            // Empty text reads as 0 rather than throwing.
            get { return this.txtCurrencyConversion.Text != string.Empty ? decimal.Parse(this.txtCurrencyConversion.Text) : 0; }
            // Written with five decimals, one more than the other amount fields.
            set { this.txtCurrencyConversion.Text = value.ToString("N5"); }
        }

        public decimal ExchangeRate
        {
            // Empty text reads as 0.
            get { return this.txtExchangeRate.Text != string.Empty ? decimal.Parse(this.txtExchangeRate.Text) : 0; }
            set { this.txtExchangeRate.Text = value.ToString("N4"); }
        }

        #endregion

        #region Taxes yTPS

        /// <summary>
        /// Property to get the taxes marked
        /// </summary>
        public IList<Tax> Taxes
        {
            // Builds a fresh Tax for each row whose chkSelect box is checked, reading the id,
            // name, rate, tax-over-tax flag and start date from the row's controls. Rows left
            // unchecked are ignored, and an empty grid gives an empty list.
            get
            {
                //Variable declarations
                IList<Tax> lst = new List<Tax>();


                if (this.grdTaxes.Rows.Count > 0)
                {
                    Tax fe;
                    foreach (GridViewRow Row in this.grdTaxes.Rows)
                    {
                        if ((Row.FindControl("chkSelect") as CheckBox).Checked == true)
                        {
                            fe = new Tax();
                            fe.IdTax = int.Parse(((Label)Row.FindControl("lblIdTax")).Text);
                            fe.Name = ((TextBox)Row.FindControl("txtName")).Text;
                            fe.Rate = Decimal.Parse(((TextBox)Row.FindControl("txtRate")).Text);
                            fe.TaxOverTax = ((CheckBox)Row.FindControl("chkTaxOverTax")).Checked;
                            // DateTime.Parse uses the current culture, so the label text must be
                            // in a format that culture accepts.
                            fe.InitialEffectiveDate = DateTime.Parse(((Label)Row.FindControl("lblInitialEffectiveDate")).Text);
                            lst.Add(fe);
                        }
                    }
                    return lst;
                }
                else
                    return new List<Tax>();
            }
        }

        /// <summary>
        /// Property to get the tps invoices added
        /// </summary>
        public IList<TPSInvoice> TPSInvoices
        {

            // Returns the same list kept in ViewState, so changes a caller makes to it are seen by
            // this control.
            get { return lstTPS; }
        }



        /// <summary>
        /// Property to hide or show the tps invoice in relation that the carry has it or not 
        /// </summary>
        public bool showTPS { set { this.lblTPSText.Style.Add("display", value ? "block" : "none"); this.chkTPS.Style.Add("display", value ? "block" : "none"); } }

        #endregion

        #region images
        /// <summary>
        /// Type of images allocate in
        /// </summary>
        public string ImageType { get { return ViewState["imageType"].ToString(); } set { ViewState["imageType"] = value; } }


        /// <summary>
        /// Gets the document type according to the type of image
        /// </summary>
        /// <returns></returns>
        private int Get_DocumentType()
        {
            //search for the document type id
            LoginInfo loginInfo = (LoginInfo)Session["objLoginInfo"];
            // Finds the document type of the current company for ImageType.
            CatalogFinder objLlave = new CatalogFinder();

            objLlave.Type = ImageType;
            objLlave.Culture = loginInfo.Culture;
            objLlave.IdCompany = loginInfo.IdCompany;
            IList<CatDocumentImage> lstDocumentType = new List<CatDocumentImage>();
            lstDocumentType = (new CatDocumentImageBLL(loginInfo)).Select(objLlave);

            // Returns -1 when no document type matches, and that -1 is passed on as the image
            // filter type.
            return lstDocumentType.Count > 0 ? (int)lstDocumentType[0].IdCatalog : -1;
        }

        /// <summary>
        /// Returns a list of images in base of the array images
        /// </summary>
        public IList<CatImage> Images
        {
            get
            {
                LoginInfo loginInfo = (LoginInfo)this.Session["objLoginInfo"];

                IList<CatImage> lst = new List<CatImage>();
                if (hdnLstIdImages.Value != string.Empty)
                {
                    CatImageBLL bll = new CatImageBLL(loginInfo);
                    CatalogFinder finder = new CatalogFinder();
                    finder.Culture = loginInfo.Culture;
                    finder.LstIdImages = hdnLstIdImages.Value;
                    finder.IdType = Get_DocumentType();
                    // One query for all ids in the comma list, filtered by the document type.
                    lst = bll.Select(finder);
                }

                return lst;
            }
        }

        /// <summary>
        /// This property is to enable to the grid modal to erase the images that are not related with the form(save action)
        /// </summary>
        public Button btnReleaseImg { get { return btnReleaseImages; } }

        /// <summary>
        /// Gets the client id of the hidden field with the list of image ids
        /// </summary>
        public string LstIdImagesClientID { get { return hdnLstIdImages.ClientID; } }

        #endregion
        #endregion



        #region Public Methods

        /// <summary>
        /// Load all the fields of the detail id
        /// </summary>
        /// <param name="idDetailCFD"></param>
        public void loadItemCFD(int idDetailCFD)
        {
            //variables declaration
            LoginInfo loginInfo = new LoginInfo();
            // Built with a new LoginInfo instead of the session's; the other lookups in this file
            // use the session's.
            InvoiceDetailCFDBLL detailBLL = new InvoiceDetailCFDBLL(loginInfo);
            InvoiceDetailCFD bo = detailBLL.Select(idDetailCFD);

            //load data xml
            if (bo.IdInvoiceDetailService > 0)
            {
                // A CFD detail tied to a service detail is loaded in full through loadItem;
                // otherwise the CFD values are shown, and quantity and price are made read-only.
                loadItem(bo.IdInvoiceDetailService);
            }
            else
            {
                this.txtItem.Text = bo.Item.ToString();
                this.txtQuantity.Text = bo.Quantity.ToString();
                this.txtQuantity.ReadOnly = true;

                // Removes comma group separators so the box holds a plain number, for example
                // 1234.5 gives "1,234.5000" and then "1234.5000" under a comma-grouping culture.
                this.txtUnitPrice.Text = bo.UnitValue.ToString("N4").Replace(",", "");
                this.txtUnitPrice.ReadOnly = true;

                // -1 makes ValidateService look up the service by its number, here bo.Part.
                ValidateService(-1, bo.Part, int.Parse(hdnIdSupplier.Value));
            }

            // Runs in both branches: the two rates stay editable and the currency is locked.
            this.txtExchangeRate.Enabled = true;
            this.txtCurrencyConversion.Enabled = true;
            this.ddlCurrency.Enabled = false;
        }

        /// <summary>
        /// Load all the fields of the detail id
        /// </summary>
        /// <param name="idDetail"></param>
        public void loadItem(int idDetail)
        {
            //variables declaration
            LoginInfo loginInfo = new LoginInfo();
            InvoiceServiceDetailBLL detailBLL = new InvoiceServiceDetailBLL(loginInfo);
            InvoiceServiceDetail bo = detailBLL.Select(idDetail);

            //validate service
            this.IdInvoice = bo.IdInvoice;
            this.txtItem.Text = bo.Item.ToString();
            // ValidateService sets the national radios from the countries, but the lines below
            // overwrite them with the stored Domestic value, so the saved detail wins.
            ValidateService(bo.IdService, string.Empty, int.Parse(hdnIdSupplier.Value));

            this.IdAnnex = bo.IdAnnex;
            this.UnitaryPrice = bo.UnitaryPrice;
            this.txtQuantity.Text = bo.Quantity.ToString();
            this.txtComments.Text = bo.Comments;
            this.rdbOwn.Checked = bo.Own;
            this.rdbThird.Checked = !bo.Own;
            this.rdbNational.Checked = bo.Domestic;
            this.rdbInternational.Checked = !bo.Domestic;
            this.loadGridTaxes();
            // Setting SelectedValue only works once ddlCurrency has items, which preLoadCurrency
            // adds.
            this.IdCurrency = bo.IdCurrency;
            this.CurrencyConversion = bo.CurrencyConversion;
            this.ExchangeRate = bo.ExchangeRate;
        }

        /// <summary>
        /// Gets the type of service
        /// </summary>
        /// <param name="idService"></param>
        /// <param name="idSupplier"></param>
        /// <param name="serviceNumber"></param>
        private Service ValidateService(int idService, string serviceNumber, int idSupplier)
        {
            LoginInfo loginInfo = (LoginInfo)Session["objLoginInfo"];

            Service objLlave = new Service();
            // A positive id searches by id; anything else searches by service number.
            if (idService > 0)
                objLlave.IdServicio = idService;
            else
                objLlave.NumeroServicio = serviceNumber;
            objLlave.Culture = loginInfo.Culture;
            IList<Service> lstService = new List<Service>();
            lstService = (new ServiceBLL(loginInfo)).Select(objLlave);
            // Labels and hidden fields are filled only on a unique match, but the first match is
            // still returned when there are several; null is returned when there are none.
            if (lstService.Count == 1)
            {
                hdnIdService.Value = lstService[0].IdServicio.ToString();
                txtServiceNumber.Text = lstService[0].NumeroServicio;
                lblInfoServiceDescripcion.Text = lstService[0].Nombre;

                CatalogFinder objLlave2 = new CatalogFinder();
                objLlave2.IdCatalog = lstService[0].IdAnexo;
                objLlave2.Culture = loginInfo.Culture;
                CatAnnexe lstAnnexe = (new CatAnnexeBLL(loginInfo)).SelectObject(objLlave2);

                lblInfoAnnexDescription.Text = lstAnnexe.Description;
                hdnIdAnnex.Value = lstAnnexe.IdCatalog.ToString();
                // The same string comparison of country ids as in btnValidateService_Click.
                IsNational = hdnIdCountryCia.Value == hdnIdCountrySup.Value;
            }
            return lstService.Count > 0 ? lstService[0] : null;
        }


        #endregion

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // A null ValidGroup leaves every validator in the group set by markup.
            if (ValidGroup != null)
            {
                rfvQuantity.ValidationGroup = ValidGroup;
                revQuantity.ValidationGroup = ValidGroup;
                revItem.ValidationGroup = ValidGroup;
                // A chained assignment: cusIdService gets the same group as rfvUnitaryPrice.
                cusIdService.ValidationGroup =
                rfvUnitaryPrice.ValidationGroup = ValidGroup;
                revUnitaryPrice.ValidationGroup = ValidGroup;
                cvCurrency.ValidationGroup = ValidGroup;
                rfvCurrencyConversion.ValidationGroup = ValidGroup;
                revCurrencyConversion.ValidationGroup = ValidGroup;
                rfvExchangeRate.ValidationGroup = ValidGroup;
                revExchangeRate.ValidationGroup = ValidGroup;
            }
        }

    }
}
