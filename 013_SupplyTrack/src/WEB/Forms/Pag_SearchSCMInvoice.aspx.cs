/*
 * Runs a search page for purchase invoices. On first load it translates the labels, fills the
 * currency, payment-term, creation-mode and annex lists, pre-fills the supplier and customer for
 * some session user types, and shows the most recent invoices. Later clicks run the search again
 * with the entered filters. FillGrid copies the filter controls and session values into a
 * FacturaFinder and binds what the BLL returns to the grid. The supplier and customer validation
 * handlers turn a typed number, or a location id passed by a popup, into hidden ids that FillGrid
 * then filters on. The culture is set from the session in InitializeCulture before Page_Load
 * builds the resource manager, and selecting a row passes the invoice id to the edit page through
 * the session.
 */
namespace SupplyTrack.WEB.Forms
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Configuration;
    using System.Collections;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Resources;
    using System.Reflection;
    using System.Threading;
    using System.Globalization;

    using System.Text;
    using System.Security.Cryptography;

    using SupplyTrack.WEB.Scripts;
    using SupplyTrack.WEB.Masters;
    using SupplyTrack.Objects;

    using SupplyTrack.Exceptions;
    using SupplyTrack.BLL;
    using SupplyTrack.WEB.UserControls;
    using Microsoft.ApplicationBlocks.Data;
    using Brimelor.Shared.Enums;
    #endregion

    /// <summary>
    /// Página de Búsqueda de Facturas de Compra
    /// </summary>
    public class Pag_SearchSCMInvoice : SupplyTrackPage
    {
        #region Fields
        /// <summary>
        /// Created again in every Page_Load from the resource base name in the "AppStrings" app
        /// setting, because fields do not persist across requests. Any method that runs before
        /// Page_Load assigns it cannot use it.
        /// </summary>
        protected ResourceManager LocRM;     // Almacena la cultura de la página

        protected ScriptManager ScriptManager1;
        protected HtmlGenericControl lblTitulo;
        protected Button btnNew;
        protected Button btnNewSearch;
        /// <summary>
        /// Holds a purchase order id moved in from Session["IdOrdenCompra"] on first load. While it
        /// is non-empty, FillGrid filters by that order and ignores the "recent" mode. The form
        /// keeps it across postbacks until CleanControls empties it.
        /// </summary>
        protected HiddenField hdnIdOrder;
        protected UpdatePanel UpdatePanel1;
        protected Label lblInvoiceSerie;
        protected TextBox txtInvoiceSerie;
        protected Label lblInvoiceNumber;
        protected TextBox txtSCMInvoiceNumber;
        protected Label lblInvoiceDate;
        protected TextBox txtInvoiceDate;
        protected DrameTec.Calendar2.Calendar dteInvoiceDate;
        protected AjaxControlToolkit.MaskedEditExtender mskInvoiceDate;
        protected AjaxControlToolkit.MaskedEditValidator vldInvoiceDate;
        protected TextBox txtInvoiceNumber;
        protected Label lblSupplier;
        protected TextBox txtSupplierNumber;
        /// <summary>
        /// Entity id of the validated supplier, written by btnValidateSupplier_Click.
        /// </summary>
        protected HiddenField hdnIdSupplier;
        /// <summary>
        /// Location id of the validated supplier. FillGrid sends it as IdUbicacionProveedor, or -1
        /// when it is empty.
        /// </summary>
        protected HiddenField hdnIdSupplierLocation;
        protected Button btnValidateSupplier;
        protected Label lblCustomer;
        protected TextBox txtCustomerNumber;
        /// <summary>
        /// Entity id of the validated customer. AddFilterToAC uses it to scope the buyer
        /// autocomplete.
        /// </summary>
        protected HiddenField hdnIdCustomer;
        /// <summary>
        /// Location id of the validated customer. FillGrid sends it as IdUbicacionCliente, or -1
        /// when it is empty.
        /// </summary>
        protected HiddenField hdnIdCustomerLocation;
        protected Button btnValidateCustomer;
        protected TextBox txtBLMaster;
        protected Label lblSupplierName;
        protected Label lblInfoSupplierName;
        protected Label lblCustomerName;
        protected Label lblInfoCustomerName;
        protected TextBox txtBL;
        protected Label lblSupplierAdress;
        protected Label lblInfoSupplierAdress;
        protected Label lblCustomerAdress;
        protected Label lblInfoCustomerAdress;
        protected TextBox txtImportExportForm;
        protected Label lblSupplierLocation;
        protected Label lblInfoSupplierLocation;
        protected Label lblCustomerLocation;
        protected Label lblInfoCustomerLocation;
        protected TextBox txtTPS;
        protected Label lblPurchaser;
        protected SupplyTrackAutocompleteAdd txtAutoCompBuyer;
        protected Label lblControlNumber;
        protected TextBox txtCotrolNumber;
        protected TextBox txtReception;
        protected Label lblCurrency;
        protected WebControlsEx.DropDownListEx cmbCurrency;
        protected Label lblCreationMode;
        protected WebControlsEx.DropDownListEx cmbCreationMode;
        protected TextBox txtInsurance;
        protected Label lblPaymentTerms;
        protected WebControlsEx.DropDownListEx cmbPaymentTerms;
        protected Label lblServiceNumber;
        protected TextBox txtServiceNumber;
        protected TextBox txtCargoRelease;
        protected Label lblService;
        protected WebControlsEx.DropDownListEx cmbService;
        protected HtmlInputRadioButton RadioInvoiceStateAll;
        protected HtmlInputRadioButton RadioInvoiceStateActive;
        protected HtmlInputRadioButton RadioInvoiceStateClosed;
        protected HtmlInputRadioButton RadioInvoiceStateCanceled;
        /// <summary>
        /// Passed as-is to the finder's IndicadorEstado. CleanControls resets it to empty and
        /// checks the "all" radio button.
        /// </summary>
        protected HiddenField HiddenFieldInvoiceState;
        protected Label lblActive;
        protected CheckBox chkActive;
        protected Button btnSearch;
        protected UpdatePanel udpMessages;
        protected Label lblMessages;
        protected UpdatePanel udpGrdPurchaseInvoice;
        protected Obout.Grid.Grid grdPurchaseInvoice;
        protected Obout.Grid.GridTemplate DateTemplate;
        protected Obout.Grid.GridTemplate lnkImageTemplate;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected Panel pnlPopup;
        #endregion

        #region Properties

        /// <summary>
        /// Gets value indicating whether this invoice has extra charges.
        /// </summary>
        public bool SCMExtraCharges
        {
            // True only when the query string carries ExtraCharges=1. Any other value, or no
            // value, means the plain invoice mode. The flag picks the page title, the SCM code
            // sent to the add page (2 here, 1 otherwise) and which role unlocks the New button.
            get { return Request.QueryString["ExtraCharges"] != null && Request.QueryString["ExtraCharges"].ToString() == "1"; }
        }

        #endregion

        #region Methods

        #region General
        /// <summary>
        /// Fills grid with recent elements
        /// </summary>
        /// <param name="recientes"></param>
        protected void FillGrid(bool recientes)
        {
            // Builds a FacturaFinder from the current control and session values and binds the
            // matching invoices to the grid. With recientes true, and no order id in hdnIdOrder,
            // it asks for the newest records. Otherwise it applies the entered invoice date as
            // both the start and the end of the range. A validation exception from the BLL is
            // shown in lblMessages. Other exceptions, such as a FormatException from int.Parse on
            // a bad combo or session value, are not caught here.
            FacturaCompraBLL BLL;
            FacturaFinder finder;
            int numeroRegistros;
            IList<FacturaCompra> coleccion;
            SupplyTrackValidationException BLLException;

            try
            {
                // The session must hold "culture", "Login" and "IdCompania". A missing key fails
                // with a null dereference, which neither catch block handles.
                BLL = new FacturaCompraBLL(new LoginInfo { Culture = Session["culture"].ToString(), Login = Session["Login"].ToString() });

                //seteando propiedades del buscador

                finder = new FacturaFinder();

                // Text fields are trimmed, so a field holding only spaces reaches the finder as an
                // empty string.
                finder.Folio = txtSCMInvoiceNumber.Text.Trim();
                finder.Activo = chkActive.Checked;
                // An empty hidden id becomes -1. If the customer was never validated, the value is
                // -1 rather than a parse error.
                finder.IdUbicacionCliente = int.Parse(hdnIdCustomerLocation.Value.Equals(string.Empty) ? "-1" : hdnIdCustomerLocation.Value);
                finder.IdUbicacionProveedor = int.Parse(hdnIdSupplierLocation.Value.Equals(string.Empty) ? "-1" : hdnIdSupplierLocation.Value);
                finder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                // These parses assume each combo's selected value is an integer, including the
                // "all items" entry that Fill adds.
                finder.IdCondicionPago = int.Parse(cmbPaymentTerms.SelectedValue);
                finder.IdMoneda = int.Parse(cmbCurrency.SelectedValue);
                finder.Login = Session["Login"].ToString();
                // Values "T" and "F" added in Page_Load pass their first character. The "-1" entry
                // (all) becomes a space. For example, "T" becomes 'T' and "-1" becomes ' '.
                finder.ModoCreacion = cmbCreationMode.SelectedValue.Equals("-1") ? ' ' : cmbCreationMode.SelectedValue[0];
                finder.NoControl = txtCotrolNumber.Text.Trim();
                finder.NoServicio = txtServiceNumber.Text.Trim();
                finder.IndicadorEstado = HiddenFieldInvoiceState.Value;
                // Always 'S' for this page.
                finder.Tipo = 'S';
                finder.RelatedInvoiceNumber = txtInvoiceNumber.Text.Trim();
                finder.BLMaster = txtBLMaster.Text.Trim();
                finder.BLNumber = txtBL.Text.Trim();
                finder.ImportExportForm = txtImportExportForm.Text.Trim();
                finder.TPSInvoice = txtTPS.Text.Trim();
                finder.Reception = txtReception.Text.Trim();
                finder.Insurance = txtInsurance.Text.Trim();
                finder.CargoRelease = txtCargoRelease.Text.Trim();
                finder.ExtraCharges = this.SCMExtraCharges;
                finder.Serie = txtInvoiceSerie.Text.Trim();
                finder.IdAnexo = int.Parse(cmbService.SelectedValue);
                // This second assignment replaces the session login set above. The buyer id is
                // used only when the autocomplete has text and a valueID that is neither "0" nor
                // empty. Otherwise Login ends up empty, not the session login.
                finder.Login = (!String.IsNullOrEmpty(txtAutoCompBuyer.Text) && txtAutoCompBuyer.valueID != "0" && !String.IsNullOrEmpty(txtAutoCompBuyer.valueID)) ? txtAutoCompBuyer.valueID : string.Empty;

                // An order id in the hidden field overrides the caller's choice, so opening the
                // page from a purchase order always runs the full filtered search, even when
                // Page_Load asks for recent records.
                if (!hdnIdOrder.Value.Equals(string.Empty))
                {
                    finder.IdOrden = int.Parse(hdnIdOrder.Value); //Si el buscador fue llamado de la página de ordenes de compra
                    recientes = false;
                }

                if (recientes)
                {
                    // The "lastDays" app setting supplies the count. If it is missing or not
                    // numeric, int.Parse throws, and that exception is not caught here.
                    numeroRegistros = int.Parse(ConfigurationManager.AppSettings["lastDays"]);//indica los registros mas nuevos
                    finder.NumeroRegistros = numeroRegistros;
                }
                else
                {
                    // The date is parsed with the thread culture set in InitializeCulture. For
                    // example, "05/03/2024" means 5 March under a day-first culture and May 3
                    // under a month-first one. Using the same value for both ends asks for a
                    // single day.
                    if (!txtInvoiceDate.Text.Equals(string.Empty))
                    {
                        finder.FechaInicial = DateTime.Parse(txtInvoiceDate.Text);
                        finder.FechaFinal = DateTime.Parse(txtInvoiceDate.Text);
                    }
                }

                try
                {
                    // Any validation exception is rethrown to the outer catch, which turns it into
                    // a page message.
                    coleccion = BLL.Select(finder);
                }
                catch (SupplyTrackValidationException ex)
                {
                    BLLException = ex;
                    throw BLLException;
                }

                Obout.Grid.Grid oboutGrid = (Obout.Grid.Grid)grdPurchaseInvoice;
                // Binds the collection to the grid, passing the session culture.
                SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(oboutGrid, coleccion, Session["culture"].ToString());
            }
            catch (SupplyTrackValidationException ex)
            {
                BLLException = ex;
                // Maps the exception message to a user-facing text through the base page.
                lblMessages.Text = this.getSupplyTrackErrorMessage(BLLException.Message);
            }
        }

        /// <summary>
        /// Cleans all controls
        /// </summary>
        protected void CleanControls()
        {
            // Returns every filter to its default for a new search. chkActive goes back to checked
            // and the "all" state radio is selected. Clearing the hidden ids also drops any order,
            // supplier or customer filter before the next FillGrid.
            txtInvoiceSerie.Text = string.Empty;
            txtSCMInvoiceNumber.Text = string.Empty;
            txtSupplierNumber.Text = string.Empty;
            lblInfoSupplierName.Text = string.Empty;
            lblInfoSupplierAdress.Text = string.Empty;
            lblInfoSupplierLocation.Text = string.Empty;
            txtAutoCompBuyer.Clear();
            cmbCurrency.SelectedIndex = -1;
            cmbPaymentTerms.SelectedIndex = -1;
            cmbService.SelectedIndex = -1;
            txtInvoiceDate.Text = string.Empty;
            // MinValue is used as the calendar's "no date" value, matching the cleared text box.
            dteInvoiceDate.SelectedDate = DateTime.MinValue;
            txtCustomerNumber.Text = string.Empty;
            lblInfoCustomerName.Text = string.Empty;
            lblInfoCustomerAdress.Text = string.Empty;
            lblInfoCustomerLocation.Text = string.Empty;
            txtCotrolNumber.Text = string.Empty;
            cmbCreationMode.SelectedIndex = -1;
            txtServiceNumber.Text = string.Empty;
            chkActive.Checked = true;
            txtInvoiceNumber.Text = string.Empty;
            txtBLMaster.Text = string.Empty;
            txtBL.Text = string.Empty;
            txtImportExportForm.Text = string.Empty;
            txtTPS.Text = string.Empty;
            txtReception.Text = string.Empty;
            txtInsurance.Text = string.Empty;
            txtCargoRelease.Text = string.Empty;
            // Only detaches the data source. The grid is not rebound here.
            grdPurchaseInvoice.DataSource = null;
            hdnIdOrder.Value = string.Empty;
            hdnIdSupplier.Value = string.Empty;
            hdnIdSupplierLocation.Value = string.Empty;
            hdnIdCustomer.Value = string.Empty;
            hdnIdCustomerLocation.Value = string.Empty;
            HiddenFieldInvoiceState.Value = string.Empty;
            RadioInvoiceStateAll.Checked = true;
            RadioInvoiceStateActive.Checked = false;
            RadioInvoiceStateCanceled.Checked = false;
            RadioInvoiceStateClosed.Checked = false;
            HiddenFieldInvoiceState.Value = "";
        }

        /// <summary>
        /// Agrega el filtro por compañía al autocompletar de el compradora de la factura
        /// </summary>
        private void AddFilterToAC()
        {
            // Scopes the buyer autocomplete to the validated customer's entity id. When no
            // customer has been validated, it falls back to the IdCompany of a new LoginInfo
            // instance. It runs on first load and after each customer validation, so the filter
            // follows the latest customer choice.
            LoginInfo logData = new LoginInfo();
            int idEntity = int.Parse(hdnIdCustomer.Value.Equals(string.Empty) ? "-1" : hdnIdCustomer.Value);
            if (idEntity == -1)
                idEntity = logData.IdCompany;
            txtAutoCompBuyer.idFilter = idEntity;
        }

        /// <summary>
        /// Fill combox of Annexes
        /// </summary>
        protected void Fill_Annexes()
        {
            //Carga los anexos
            LoginInfo wsInfo = new LoginInfo();
            // Fills the annex combo from the catalog of type "S", in the session culture. Fill
            // adds an "all items" entry, with a separate text for when the list is empty.
            wsInfo.Culture = Session["culture"].ToString();
            wsInfo.Login = Session["Login"].ToString();
            wsInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
            CatAnnexeBLL annexeBLL = new CatAnnexeBLL(wsInfo);
            CatalogFinder catalogFinder = new CatalogFinder();
            catalogFinder.Culture = wsInfo.Culture;
            catalogFinder.Type = "S";
            IList<CatAnnexe> collection;
            try
            {
                collection = annexeBLL.Select(catalogFinder);
            }
            catch (SupplyTrackValidationException BllEx)
            {
                // The validation exception is rethrown to the caller. In Page_Load it ends up in
                // lblMessages and stops the rest of the first-load setup.
                throw BllEx;
            }

            cmbService.Fill(collection, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        /// <summary>
        ///Obtiene el tipo de documento de la compañía. Solo si hay uno en la tabla.
        /// </summary>
        protected void Get_DocumentType()
        {
            // Looks up the document-image catalog entries for this company whose type is the class
            // name of FacturaCompra, which is "FacturaCompra". The result is stored only when
            // exactly one entry exists. With none or several, Session["tmpDocumentType"] keeps
            // whatever it held before.
            CatDocumentImageBLL docBLL = new CatDocumentImageBLL(new LoginInfo { Culture = Session["culture"].ToString(), Login = Session["Login"].ToString(), IdCompany = int.Parse(Session["IdCompania"].ToString()) });
            CatalogFinder finder = new CatalogFinder();
            FacturaCompra objCD = new FacturaCompra();//creando objeto de la lista
            finder.Type = objCD.GetType().Name; //'Name'       
            finder.Culture = Session["culture"].ToString();
            finder.IdCompany = int.Parse(Session["IdCompania"].ToString());
            IList<CatDocumentImage> Coleccion;
            try
            {
                Coleccion = docBLL.Select(finder);
            }
            catch (SupplyTrackValidationException BLLException)
            {

                throw BLLException;
            }
            if (Coleccion.Count == 1)
            {
                Session["tmpDocumentType"] = Coleccion[0].IdCatalog;
            }

        }

        /// <summary>
        /// encrypts the specified text.
        /// </summary>
        /// <param name="text">Text.</param>
        /// <param name="password">Password.</param>
        public static string encrypt(string text, string password)
        {
            // Encrypts text with AES (Rijndael with a 128-bit key and block) in CBC mode with
            // PKCS7 padding and returns Base64. decrypt uses the same settings, so the two reverse
            // each other for the same password.
            RijndaelManaged RMCrypto = new RijndaelManaged();
            RMCrypto.Mode = CipherMode.CBC;
            RMCrypto.Padding = PaddingMode.PKCS7;
            RMCrypto.KeySize = 128;
            RMCrypto.BlockSize = 128;

            // Convert the password into a byte array
            byte[] plainText = ASCIIEncoding.UTF8.GetBytes(password);

            // Set key and IV
            byte[] Key = new byte[16];
            // The key is always 16 bytes. A longer password is cut to its first 16 bytes, and a
            // shorter one is padded with zero bytes. For example, "abc" gives 3 bytes followed by
            // 13 zeros, so passwords that share their first 16 bytes give the same key.
            int Length = plainText.Length;
            if (Length > Key.Length) Length = Key.Length;
            System.Array.Copy(plainText, Key, Length);
            RMCrypto.Key = Key;
            // The IV is set to the key bytes, so the same text and password always give the same
            // output.
            RMCrypto.IV = Key;


            // get an encryptor
            ICryptoTransform encryptor = RMCrypto.CreateEncryptor();

            // encrypt
            byte[] textBytes = Encoding.UTF8.GetBytes(text);
            // PKCS7 always adds padding, so the output length is the input rounded up to the next
            // multiple of 16. For example, 5 bytes become 16 bytes, which is 24 Base64 characters,
            // and exactly 16 bytes become 32.
            byte[] encryptedval = encryptor.TransformFinalBlock(textBytes, 0, textBytes.Length);

            // return base64 encoded string
            return Convert.ToBase64String(encryptedval);
        }

        /// <summary>
        /// decrypts the specified text.
        /// </summary>
        /// <param name="text">Text.</param>
        /// <param name="password">Password.</param>
        public static string decrypt(string text, string password)
        {
            // Reverses encrypt: decodes the Base64, derives the same 16-byte key and IV from the
            // password, and returns the decrypted bytes as UTF-8. Text that is not valid Base64
            // throws a FormatException before decryption starts.
            RijndaelManaged RMCrypto = new RijndaelManaged();
            RMCrypto.Mode = CipherMode.CBC;
            RMCrypto.Padding = PaddingMode.PKCS7;
            RMCrypto.KeySize = 128;
            RMCrypto.BlockSize = 128;

            // Convert our ciphertext into a byte array
            byte[] encryptedText = System.Convert.FromBase64String(text);
            // Must derive the key exactly as encrypt does (UTF-8 bytes, cut or zero-padded to 16),
            // or decryption will not recover the text.
            byte[] plainText = ASCIIEncoding.UTF8.GetBytes(password);

            // Set key and IV
            byte[] Key = new byte[16];
            int Length = plainText.Length;
            if (Length > Key.Length) Length = Key.Length;
            System.Array.Copy(plainText, Key, Length);
            RMCrypto.Key = Key;
            RMCrypto.IV = Key;


            // get a decryptor that uses the same key and IV as the encryptor
            ICryptoTransform decryptor = RMCrypto.CreateDecryptor();

            // now decrypt the previously encrypted message using the decryptor obtained in the above step
            byte[] decryptedMessage = decryptor.TransformFinalBlock(encryptedText, 0, encryptedText.Length);

            // converting to string
            return new UTF8Encoding().GetString(decryptedMessage);
        }

        #endregion

        #endregion

        #region Events
        #region Control Events


        /// <summary>
        /// Sets page master
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreInit(EventArgs e)
        {
            // ASP.NET allows MasterPageFile to be set only up to PreInit, so the popup master for
            // MasterType=pop has to be chosen here, before base.OnPreInit.
            if (Request.QueryString["MasterType"] != null)
                if (Request.QueryString["MasterType"] == "pop") MasterPageFile = "~/web/masters/pop_MasterDefault.Master";
            base.OnPreInit(e);
        }

        /// <summary>
        /// Sets culture of page
        /// </summary>
        protected override void InitializeCulture()
        {
            // Applies the session culture to the request thread. CreateSpecificCulture turns a
            // neutral name such as "es" into a specific culture, which number and date formatting
            // need. This runs before Page_Load, so DateTime.Parse in FillGrid and the calendar's
            // CultureName both follow it.
            base.InitializeCulture();
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
        }

        /// <summary>
        /// Controls Page_Load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request. The grid headers, client scripts and permission checks are
            // set each time. Labels, lists, defaults and the first grid load happen only on the
            // initial request. Only validation exceptions are caught and shown.
            try
            {
                lblMessages.Text = string.Empty;

                LocRM = new ResourceManager(ConfigurationManager.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                // Reads the thread culture set in InitializeCulture, so the calendar matches how
                // FillGrid parses the date.
                dteInvoiceDate.CultureName = Thread.CurrentThread.CurrentCulture.Name;
                lblMessages.Text = string.Empty;

                //Field titles assignment
                grdPurchaseInvoice.Columns.GetColumnByDataField("NumeroFactura").HeaderText = LocRM.GetString("NumeroFactura");
                // Column headers are looked up by data field name. A column missing from the
                // markup gives a null column and a NullReferenceException here.
                grdPurchaseInvoice.Columns.GetColumnByDataField("DProveedor").HeaderText = LocRM.GetString("Proveedor");
                grdPurchaseInvoice.Columns.GetColumnByDataField("DCliente").HeaderText = LocRM.GetString("Cliente");
                grdPurchaseInvoice.Columns.GetColumnByDataField("FechaFactura").HeaderText = LocRM.GetString("Fecha");
                grdPurchaseInvoice.Columns.GetColumnByDataField("ValorServicios").HeaderText = LocRM.GetString("ValorServiciosUSD");
                grdPurchaseInvoice.Columns.GetColumnByDataField("Total").HeaderText = LocRM.GetString("TotalUSD");

                SupplyTrack.WEB.Scripts.Script Script1 = new SupplyTrack.WEB.Scripts.Script();

                // Each script block is registered under a key and guarded by
                // IsClientScriptBlockRegistered, so a block is emitted only once per page.
                // OpenAddImage is the function that the grid's image buttons call in
                // grdPurchaseInvoice_RowDataBound.
                if (!ClientScript.IsClientScriptBlockRegistered("OpenAddImage"))
                {
                    ClientScript.RegisterClientScriptBlock(GetType(),
                        "OpenAddImage",
                        Script1.OpenPopUpWindowUnknowUrl("OpenAddImage", 700, 500),
                        true);
                }

                if (!ClientScript.IsClientScriptBlockRegistered("stopEventPropagation"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "stopEventPropagation",
                        Script1.stopEventPropagation(), true);

                // Disables cell selection in the column at index 7 of grdPurchaseInvoice. The
                // block is wired to page load by the "OnLoad" script that follows.
                if (!ClientScript.IsClientScriptBlockRegistered("StopSelectionsInImageCell"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "StopSelectionsInImageCell",
                        Script1.DisableSelectOnGridCells("StopSelectionsInImageCell", "grdPurchaseInvoice", new int[] { 7 }), true);

                if (!ClientScript.IsClientScriptBlockRegistered("OnLoad"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OnLoad",
                        Script1.AssignEventOnLoad("StopSelectionsInImageCell"), true);

                #region Button Creation

                // Sends the browser to the add page with SCM=1, or SCM=2 in extra-charges mode,
                // matching the code used by grdPurchaseInvoice_Select. The trailing "return false"
                // stops the button from posting back.
                btnNew.OnClientClick = string.Format("window.location = 'Pag_AddPurchaseInvoice.aspx?SCM={0}'; return false;", !SCMExtraCharges ? "1" : "2");

                #endregion

                // Cleared on every load, so an invoice id left by a grid selection does not carry
                // over when the user comes back to this page.
                Session.Remove("tmpIdPurchaseInvoice");
                Session.Remove("tmpIdDocument");

                #region Supplier Selection

                // The popup receives the validate button's client id with "&SCM=1" appended, and
                // the supplier text box id.
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplier"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchSupplier",
                        Script1.OpenPopUpWindow("OpenWindowSearchSupplier", "Pop_SearchSuppliers.aspx", btnValidateSupplier.ClientID + "&SCM=1",
                        txtSupplierNumber.ClientID, 900, 550), true);

                #endregion

                #region Company or Customer Selection

                // Session type "C" gets the customer search popup. Every other type, and the case
                // where the block is already registered, goes to the else branch. There, ASP.NET
                // ignores a second registration under the same key, so the first script registered
                // stays in place.
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCustomer") && Session["tipo"].ToString() == "C")
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchCustomer",
                        Script1.OpenPopUpWindow("OpenWindowSearchCustomer", "Pop_SearchCustomers.aspx", btnValidateCustomer.ClientID + "&SCM=1",
                        txtCustomerNumber.ClientID, 900, 550), true);
                else
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchCustomer",
                        Script1.OpenPopUpWindow("OpenWindowSearchCustomer", "Pop_SearchCompanies.aspx", btnValidateCustomer.ClientID + "&SCM=1",
                        txtCustomerNumber.ClientID, 900, 550), true);

                #endregion

                #region PageLoad

                if (!IsPostBack)
                {
                    // In extra-charges mode the title comes from the strongly typed resources.
                    // Otherwise it comes from LocRM.
                    Title = SCMExtraCharges ? Resources.SupplyTrack.SCMInvoice_extracharges : LocRM.GetString("FacturasCompraSCM");
                    lblTitulo.InnerHtml = SCMExtraCharges ? Resources.SupplyTrack.SCMInvoice_extracharges : LocRM.GetString("FacturasCompraSCM");

                    //Anchos de columnas de la grilla
                    grdPurchaseInvoice.Columns.GetColumnByDataField("NumeroFactura").Width = "120px";
                    grdPurchaseInvoice.Columns.GetColumnByDataField("DProveedor").Width = "170px";
                    grdPurchaseInvoice.Columns.GetColumnByDataField("DCliente").Width = "170px";
                    grdPurchaseInvoice.Columns.GetColumnByDataField("FechaFactura").Width = "110px";
                    grdPurchaseInvoice.Columns.GetColumnByDataField("ValorServicios").Width = "130px";
                    grdPurchaseInvoice.Columns.GetColumnByDataField("Total").Width = "100px";

                    #region Textos y títulos

                    lblActive.Text = LocRM.GetString("Activo");
                    lblControlNumber.Text = LocRM.GetString("NumeroControl");
                    lblCreationMode.Text = LocRM.GetString("ModoCreacion");
                    lblCurrency.Text = LocRM.GetString("Moneda");
                    lblCustomer.Text = LocRM.GetString("NumeroCliente");
                    lblInvoiceDate.Text = LocRM.GetString("FechaFactura");
                    lblInvoiceNumber.Text = LocRM.GetString("NumeroFactura");
                    lblPurchaser.Text = LocRM.GetString("Comprador");
                    lblService.Text = LocRM.GetString("Anexo");
                    lblSupplier.Text = LocRM.GetString("NumeroProveedor");
                    lblPaymentTerms.Text = LocRM.GetString("CondicionesPago");
                    lblServiceNumber.Text = LocRM.GetString("NumeroServicio");
                    lblSupplierName.Text = LocRM.GetString("RazonSocial");
                    lblSupplierAdress.Text = LocRM.GetString("Domicilio");
                    lblCustomerName.Text = LocRM.GetString("RazonSocial");
                    lblCustomerAdress.Text = LocRM.GetString("Domicilio");
                    lblCustomerLocation.Text = LocRM.GetString("Ubicacion");
                    lblSupplierLocation.Text = LocRM.GetString("Ubicacion");
                    lblInvoiceSerie.Text = LocRM.GetString("Serie");

                    // The values "-1", "T" and "F" are what FillGrid turns into ' ', 'T' and 'F'
                    // for ModoCreacion.
                    cmbCreationMode.Items.Add(new ListItem(LocRM.GetString("AllItemsCmb"), "-1"));
                    cmbCreationMode.Items.Add(new ListItem(LocRM.GetString("Transferencia"), "T"));
                    cmbCreationMode.Items.Add(new ListItem(LocRM.GetString("Factura"), "F"));

                    btnSearch.Text = LocRM.GetString("Buscar");
                    #endregion

                    // Runs before the lists are filled, and its validation exception would skip
                    // the rest of this block.
                    Get_DocumentType();

                    //llenando supplier o customer dependiendo del tipo
                    if (Session["Tipo"].ToString() == "P" || Session["Tipo"].ToString() == "T")
                    {
                        // For session types "P" and "T" the supplier is pre-filled from the user's
                        // own entity and the customer from the company's entity. These defaults
                        // only fill the display fields, not the hidden location ids that FillGrid
                        // filters on.
                        loadDefaultSupplierLocation(Session["Tipo"].ToString());
                        loadDefaultCustomerLocation();
                    }
                    #region LLena lista Currency

                    // This LoginInfo carries culture and login but no company id, and the currency
                    // and payment-term catalogs below are queried with it.
                    LoginInfo wsInfo = new LoginInfo();
                    wsInfo.Culture = Session["culture"].ToString();
                    wsInfo.Login = Session["Login"].ToString();
                    CatCurrencyBLL BLL1 = new CatCurrencyBLL(wsInfo);

                    CatalogFinder finder = new CatalogFinder();
                    IList<CatCurrency> currency = BLL1.Select(finder);
                    cmbCurrency.Fill(currency, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));

                    #endregion

                    #region LLenar lista Payment Contidions


                    CatPaymentConditionBLL BLL2 = new CatPaymentConditionBLL(wsInfo);

                    CatalogFinder finder1 = new CatalogFinder();
                    IList<CatPaymentCondition> Condition = BLL2.Select(finder1);
                    cmbPaymentTerms.Fill(Condition, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
                    #endregion




                    #region Llenando anexos

                    Fill_Annexes();
                    #endregion

                    // hdnIdCustomer is still empty on first load, so the autocomplete gets the
                    // fallback filter from AddFilterToAC.
                    AddFilterToAC();

                    #region Cargando grilla

                    // The order id is moved into the hidden field and removed from the session, so
                    // it filters only the search it was handed to and any later ones until the
                    // controls are cleared.
                    if (Session["IdOrdenCompra"] != null)
                    {
                        hdnIdOrder.Value = Session["IdOrdenCompra"].ToString();
                        Session.Remove("IdOrdenCompra");
                    }

                    // Asks for recent records. FillGrid switches to the full search if an order id
                    // was just copied in.
                    FillGrid(true);

                    #endregion
                    // msg=NF in the query string shows the invoice-not-found message, after the
                    // grid load so that FillGrid cannot overwrite it.
                    if (Request.QueryString["msg"] != null && Request.QueryString["msg"] == "NF")
                        lblMessages.Text = Resources.Errors.InvoiceNotFound;
                }
                #endregion

                //permisos

                SecurityBLL bllSecPerm = new SecurityBLL(SupplyTrackPage.getLoginInfo());
                // Runs on every request, postbacks included. Without the required role code, 1167
                // in extra-charges mode and 1301 otherwise, the New button is hidden. The button
                // is never shown again here, only hidden.
                if (SCMExtraCharges)
                {
                    if (!bllSecPerm.IsInRole("1167"))
                        btnNew.Visible = false;
                }
                else
                {
                    if (!bllSecPerm.IsInRole("1301"))
                        btnNew.Visible = false;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Loads supplier using the default company configuration
        /// </summary>
        private void loadDefaultSupplierLocation(string entityType)
        {
            // Finds the first entity of the given type for the session company and login, then
            // shows its first location. The supplier number box stays editable only when that
            // entity has more than one location. With no entity or no location, the fields are
            // left as they were.
            try
            {
                EntidadFinder entityFinder = new EntidadFinder();
                entityFinder.IdCompania = int.Parse(Session["IdCompania"].ToString());               
                entityFinder.Login = Session["Login"].ToString();
                entityFinder.TipoEntidad = entityType;
                // getEntity returns the first match or null, so when several entities match, only
                // the first is used.
                Entidad entity = this.getEntity(entityFinder);
                if (entity != null)
                {
                    UbicacionFinder locationFinder = new UbicacionFinder();
                    locationFinder.IdEntidad = entity.IdEntidad;
                    IList<Ubicacion> locations = this.getLocation(locationFinder);
                    Ubicacion location = locations.Count > 0 ? locations[0] : null;

                    if (location != null)
                    {
                        lblInfoSupplierName.Text = entity.RazonSocial;
                        lblInfoSupplierAdress.Text = location.Domicilio;
                        lblInfoSupplierLocation.Text = location.Descripcion;
                        txtSupplierNumber.Text = location.NumeroUbicacion;
                        // With exactly one location there is nothing else to choose, so the number
                        // box is locked.
                        txtSupplierNumber.Enabled = locations.Count > 1;
                    }
                }
            }
            catch (SupplyTrackValidationException BLLexception)
            {
                throw BLLexception;
            }


        }

        /// <summary>
        /// Loads customer using the default company configuration
        /// </summary>
        private void loadDefaultCustomerLocation()
        {

            // Fills the customer fields from the first entity of type "C" for the session company
            // and locks the customer number box. The address comes from the entity's Dir1, not
            // from a location. The location description is left empty when no location is
            // returned.
            try
            { 
                EntidadFinder entityFinder = new EntidadFinder();
                entityFinder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                entityFinder.TipoEntidad = "C";
                Entidad entity = this.getEntity(entityFinder);
                UbicacionFinder locationFinder = new UbicacionFinder();
                IList<Ubicacion> locations = this.getLocation(locationFinder);
                Ubicacion location = locations.Count > 0 ? locations[0] : null;

                if (entity != null)
                {
                    locationFinder.IdEntidad = entity.IdEntidad;
                    lblInfoCustomerName.Text = entity.RazonSocial;
                    lblInfoCustomerAdress.Text = entity.Dir1;
                    lblInfoCustomerLocation.Text = location != null ? location.Descripcion : string.Empty;
                    txtCustomerNumber.Text = entity.NumeroEntidad;
                    txtCustomerNumber.Enabled = false;
                }
        }
            catch (SupplyTrackValidationException BLLexception)
            {
                throw BLLexception;
            }

        }

        /// <summary>
        /// Gets location with the specified location filter
        /// </summary>
        /// <param name="locationFinder"></param>
        /// <returns></returns>
        private IList<Ubicacion> getLocation(UbicacionFinder locationFinder)
        {            
            // Runs the location query with the login info from the base page and returns the whole
            // list, which may be empty.
            UbicacionBLL locationBLL = new UbicacionBLL(SupplyTrackPage.getLoginInfo());
            return locationBLL.Select(locationFinder);
        }

        /// <summary>
        /// Gets entity with the specified entity filter
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        private Entidad getEntity(EntidadFinder finder)
        {
            // Returns the first matching entity, or null when none matches. Any extra matches are
            // ignored.
            EntidadBLL entidadBLL = new EntidadBLL(SupplyTrackPage.getLoginInfo());
            IList<Entidad> entidades = entidadBLL.Select(finder);
            
            return entidades.Count > 0 ? entidades[0] : null;
        }

        /// <summary>
        /// Select from grid row event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdPurchaseInvoice_Select(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            try
            {
                // Only the first record of the selection is used. Its IdFactura goes into the
                // session for the add page, which is opened with SCM=2 in extra-charges mode or
                // SCM=1 otherwise.
                Hashtable registro = (Hashtable)e.RecordsCollection[0];
                Session.Add("tmpIdPurchaseInvoice", int.Parse(registro["IdFactura"].ToString()));
                // With endResponse true, the redirect ends the request by throwing
                // ThreadAbortException. The validation-only catch below does not intercept it.
                Response.Redirect("~/WEB/Forms/Pag_AddPurchaseInvoice.aspx?SCM=" + (SCMExtraCharges ? "2" : "1"), true);
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Handles the Click event of the btnSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // A search with filters applied (recientes false), so the invoice date is used and
                // no newest-records limit is set.
                lblMessages.Text = string.Empty;
                FillGrid(false);
            }
            catch (SupplyTrackValidationException BLLexception)
            {
                lblMessages.Text = this.getSupplyTrackErrorMessage(BLLexception.Message);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnNewSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnNewSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Only resets the controls. The grid is not searched again until the user clicks
                // Search.
                this.CleanControls();
            }
            catch (SupplyTrackValidationException BLLexception)
            {
                lblMessages.Text = this.getSupplyTrackErrorMessage(BLLexception.Message);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnValidateSupplier control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnValidateSupplier_Click(object sender, EventArgs e)
        {
            // Resolves the supplier either from a location id in the postback event argument or,
            // when that is absent, from the typed supplier number. Exactly one match fills the
            // display fields and both hidden ids. When the number is blank and no id is given, the
            // display fields are cleared.
            try
            {
                string idUbicacion = string.Empty;
                // postEventArgumentID is the standard "__EVENTARGUMENT" form field. A non-empty
                // value is read as a location id.
                if (Request.Params[postEventArgumentID] != null)
                    idUbicacion = Request.Params[postEventArgumentID].Trim();
                if (idUbicacion != string.Empty || txtSupplierNumber.Text.Trim() != string.Empty)
                {
                    UbicacionBLL locationBLL = new UbicacionBLL(new LoginInfo { Culture = Session["culture"].ToString(), Login = Session["Login"].ToString(), IdCompany = int.Parse(Session["IdCompania"].ToString()) });
                    if (idUbicacion != string.Empty)
                    {
                        UbicacionFinder finder = new UbicacionFinder();
                        // A non-numeric argument throws a FormatException, which the
                        // validation-only catch does not handle.
                        finder.IdUbicacion = Convert.ToInt32(idUbicacion);
                        finder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                        IList<Ubicacion> ubicacionColeccion;
                        SupplyTrackValidationException BLLException;

                        try
                        {
                            ubicacionColeccion = locationBLL.Select(finder);
                        }
                        catch (SupplyTrackValidationException BLLEx)
                        {
                            BLLException = BLLEx;
                            throw BLLException;
                        }

                        // Any count other than one clears the number and the display fields.
                        if (ubicacionColeccion != null && ubicacionColeccion.Count == 1)
                        {
                            txtSupplierNumber.Text = ubicacionColeccion[0].NumeroUbicacion;
                            lblInfoSupplierName.Text = ubicacionColeccion[0].RazonSocial;
                            lblInfoSupplierAdress.Text = ubicacionColeccion[0].Domicilio;
                            lblInfoSupplierLocation.Text = ubicacionColeccion[0].Descripcion;
                            hdnIdSupplier.Value = ubicacionColeccion[0].IdEntidad.ToString();
                            hdnIdSupplierLocation.Value = ubicacionColeccion[0].IdUbicacion.ToString();
                        }
                        else
                        {
                            txtSupplierNumber.Text = string.Empty;
                            lblInfoSupplierAdress.Text = string.Empty;
                            lblInfoSupplierName.Text = string.Empty; ;
                            lblInfoSupplierLocation.Text = string.Empty;
                        }
                    }
                    else
                    {
                        // If the location id isn't specified
                        UbicacionFinder finder = new UbicacionFinder();
                        // Looks up by location number within the session company.
                        finder.NumeroUbicacion = txtSupplierNumber.Text.Trim();
                        finder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                        IList<Ubicacion> collection;
                        SupplyTrackValidationException BLLException;

                        try
                        {
                            collection = locationBLL.Select(finder);
                        }
                        catch (SupplyTrackValidationException BLLEx)
                        {
                            BLLException = BLLEx;
                            throw BLLException;
                        }

                        if (collection != null && collection.Count == 1)
                        {
                            txtSupplierNumber.Text = collection[0].NumeroUbicacion;
                            lblInfoSupplierName.Text = collection[0].RazonSocial;
                            lblInfoSupplierAdress.Text = collection[0].Domicilio;
                            lblInfoSupplierLocation.Text = collection[0].Descripcion;
                            hdnIdSupplier.Value = collection[0].IdEntidad.ToString();
                            hdnIdSupplierLocation.Value = collection[0].IdUbicacion.ToString();
                        }
                        else
                        {
                            lblInfoSupplierAdress.Text = string.Empty;
                            lblInfoSupplierName.Text = string.Empty; ;
                            lblInfoSupplierLocation.Text = string.Empty;
                            // Several locations sharing the number keep the typed text and show an
                            // error. With no match, the text is cleared.
                            if (collection != null && collection.Count > 1)
                                lblMessages.Text = this.getSupplyTrackErrorMessage(Resources.Errors.SeveralLocationsWithTheSameNumberFound);
                            else
                                txtSupplierNumber.Text = string.Empty;
                        }
                    }
                }
                else
                {
                    txtSupplierNumber.Text = string.Empty;
                    lblInfoSupplierAdress.Text = string.Empty;
                    lblInfoSupplierName.Text = string.Empty; ;
                    lblInfoSupplierLocation.Text = string.Empty;
                }
            }
            catch (SupplyTrackValidationException BLLexception)
            {
                lblMessages.Text = this.getSupplyTrackErrorMessage(BLLexception.Message);
            }

        }

        /// <summary>
        /// Handles the Click event of the btnValidateCustomer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnValidateCustomer_Click(object sender, EventArgs e)
        {
            // Works like the supplier handler for the customer. The event argument is ignored when
            // the page itself is the sender. After any outcome, AddFilterToAC scopes the buyer
            // autocomplete to the resulting customer entity.
            try
            {
                string idUbicacion = string.Empty;
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                    idUbicacion = Request.Params[postEventArgumentID].Trim();
                if (idUbicacion != string.Empty || txtCustomerNumber.Text.Trim() != string.Empty)
                {
                    UbicacionBLL locationBLL = new UbicacionBLL(new LoginInfo { Culture = Session["culture"].ToString(), Login = Session["Login"].ToString(), IdCompany = int.Parse(Session["IdCompania"].ToString()) });
                    if (idUbicacion != string.Empty)
                    {
                        Ubicacion location;
                        UbicacionFinder finder = new UbicacionFinder();
                        finder.IdUbicacion = Convert.ToInt32(idUbicacion);
                        finder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                        IList<Ubicacion> ubicacionColeccion;
                        SupplyTrackValidationException BLLException;

                        try
                        {
                            ubicacionColeccion = locationBLL.Select(finder);
                        }
                        catch (SupplyTrackValidationException BLLEx)
                        {
                            BLLException = BLLEx;
                            throw BLLException;
                        }

                        // Exactly one match fills the hidden ids and display fields. Several
                        // matches keep the number and show an error, and no match clears it.
                        if (ubicacionColeccion != null && ubicacionColeccion.Count == 1)
                        {
                            location = ubicacionColeccion[0];
                            hdnIdCustomer.Value = location.IdEntidad.ToString();
                            hdnIdCustomerLocation.Value = location.IdUbicacion.ToString();
                            txtCustomerNumber.Text = location.NumeroUbicacion;
                            lblInfoCustomerName.Text = location.RazonSocial;
                            lblInfoCustomerAdress.Text = location.Domicilio;
                            lblInfoCustomerLocation.Text = location.Descripcion;
                        }
                        else
                        {
                            lblInfoCustomerName.Text = String.Empty; ;
                            lblInfoCustomerAdress.Text = String.Empty;
                            lblInfoCustomerLocation.Text = String.Empty;
                            if (ubicacionColeccion != null && ubicacionColeccion.Count > 1)
                                lblMessages.Text = this.getSupplyTrackErrorMessage(Resources.Errors.SeveralLocationsWithTheSameNumberFound);
                            else
                                txtCustomerNumber.Text = String.Empty;
                        }
                        // Refreshes the autocomplete filter right after the id lookup. The same
                        // call at the end of the try block runs again on every path.
                        AddFilterToAC();
                    }
                    else
                    {
                        // If the location id isn't specified
                        UbicacionFinder finder = new UbicacionFinder();
                        finder.NumeroUbicacion = txtCustomerNumber.Text.Trim();
                        finder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                        IList<Ubicacion> collection;
                        SupplyTrackValidationException BLLException;

                        try
                        {
                            collection = locationBLL.Select(finder);
                        }
                        catch (SupplyTrackValidationException BLLEx)
                        {
                            BLLException = BLLEx;
                            throw BLLException;
                        }

                        // In this number-based path, any count other than one clears the number
                        // and the display fields, with no several-matches message.
                        if (collection != null && collection.Count == 1)
                        {
                            hdnIdCustomer.Value = collection[0].IdEntidad.ToString();
                            hdnIdCustomerLocation.Value = collection[0].IdUbicacion.ToString();
                            txtCustomerNumber.Text = collection[0].NumeroUbicacion;
                            lblInfoCustomerName.Text = collection[0].RazonSocial;
                            lblInfoCustomerAdress.Text = collection[0].Domicilio;
                            lblInfoCustomerLocation.Text = collection[0].Descripcion;
                        }
                        else
                        {
                            txtCustomerNumber.Text = String.Empty;
                            lblInfoCustomerName.Text = string.Empty; ;
                            lblInfoCustomerAdress.Text = string.Empty;
                            lblInfoCustomerLocation.Text = string.Empty;
                        }
                    }
                }
                else
                {
                    txtCustomerNumber.Text = String.Empty;
                    lblInfoCustomerName.Text = string.Empty; ;
                    lblInfoCustomerAdress.Text = string.Empty;
                    lblInfoCustomerLocation.Text = string.Empty;
                }

                // Reads hdnIdCustomer as it stands after the branches above, so the filter follows
                // the latest valid customer id.
                AddFilterToAC();
            }
            catch (SupplyTrackValidationException BLLexception)
            {
                lblMessages.Text = this.getSupplyTrackErrorMessage(BLLexception.Message);
            }
        }

        /// <summary>
        /// For each data row, points the image button at the attach-file page for a commercial
        /// invoice with that row's IdFactura. The onclick calls the OpenAddImage script registered
        /// in Page_Load.
        /// </summary>
        protected void grdPurchaseInvoice_RowDataBound(object sender, Obout.Grid.GridRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == Obout.Grid.GridRowType.DataRow)
                {
                    // The id is read from the rendered text of the IdFactura cell, so that column
                    // must exist in the grid.
                    string url = "Pag_AttachFile.aspx?DocType=" + DocumentGeneralType.CommercialInvoice + "&Id=" + e.Row.Cells[grdPurchaseInvoice.Columns.GetColumnIndexByDataField("IdFactura")].Text;
                    // The button is found in the column with an empty data field, three levels
                    // down its control tree, by the id "lnkImage". A different template layout
                    // would make this cast or lookup fail.
                    HtmlInputButton lnkImage = (HtmlInputButton)e.Row.Cells[grdPurchaseInvoice.Columns.GetColumnIndexByDataField("")].Controls[0].Controls[0].Controls[0].FindControl("lnkImage");
                    lnkImage.Attributes.Add("onclick", "OpenAddImage('" + url + "')");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
        #endregion
    }
}
