/*
 * Lists sales invoices and lets the user set a payment date on the ones they select. Page_Load
 * sets up the resource strings and the supplier and customer search popups. On first load it also
 * fills the combos and shows recent invoices through FillGrid(true). The validate buttons resolve
 * a supplier or customer location and store its ids in hidden fields. FillGrid then reads those
 * fields together with the other filter controls. The update button matches the row selection sent
 * in hdnSelectedRows against each grid row's calendar, saves the chosen dates and reloads the
 * grid. Selecting a row puts its invoice id in Session and redirects to the sale invoice page.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Reflection;
using System.Resources;
using System.Threading;
using Obout.Grid;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.BLL;
using SupplyTrack.WEB.Scripts;
using DrameTec.Calendar2;
using System.Collections.Generic;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_UpdatePaymentDate : SupplyTrackPage
    {
        /// <summary>
        /// Created in Page_Load on every request, including postbacks. Fill_Annexes and the
        /// first-load label code read it, so they work only after Page_Load has set it.
        /// </summary>
        protected ResourceManager LocRM;

        #region Private Methods
        /// <summary>
        /// Recupera y llena la grilla con los datos de acuerdo a los parámetros establecidos
        /// </summary>
        /// <param name="recientes">Valor que representa si se recuperan las facturas recientes</param>
        private void FillGrid(bool recientes)
        {
            // Only SupplyTrackValidationException is caught here. A parse failure on a hidden
            // field or combo value, or a missing session key, leaves this method as a different
            // exception.
            try
            {
                // Set grid language pager
                grdPurchaseInvoice.Language = getLoginInfo().Culture.Substring(0, 2);

                // Asigna los datos que se usaran como filtros
                FacturaFinder purchaseInvoiceFinder = new FacturaFinder();

                // Text filters are trimmed, so a box holding only spaces sends an empty string,
                // the same as an untouched box.
                purchaseInvoiceFinder.Folio = this.txtInvoiceNumber.Text.Trim();
                purchaseInvoiceFinder.Activo = chkActive.Checked;
                // An empty hidden field becomes -1. CleanControls leaves the customer location
                // empty and the supplier location "-1", and both reach the finder as -1.
                purchaseInvoiceFinder.IdUbicacionCliente = Int32.Parse(hdnIdCustomerLocation.Value.Equals(string.Empty) ? "-1" : hdnIdCustomerLocation.Value);
                purchaseInvoiceFinder.IdUbicacionProveedor = Int32.Parse(hdnIdSupplierLocation.Value.Equals(string.Empty) ? "-1" : hdnIdSupplierLocation.Value);
                // The company always comes from Session, so the search is limited to the logged-in
                // company. A missing IdCompania entry makes ToString throw before any query runs.
                purchaseInvoiceFinder.IdCompania = Int32.Parse(Session["IdCompania"].ToString());
                // The three combos are parsed directly. Their "all" entry carries "-1" (see
                // CleanControls), so -1 is what is sent when no choice is made.
                purchaseInvoiceFinder.IdCondicionPago = Int32.Parse(cmbPaymentTerms.SelectedValue);
                purchaseInvoiceFinder.IdIncoterm = Int32.Parse(cmbIncoterm.SelectedValue);
                purchaseInvoiceFinder.IdMoneda = Int32.Parse(cmbCurrency.SelectedValue);
                purchaseInvoiceFinder.Login = Session["Login"].ToString();
                // Maps the creation mode combo to a single char: "-1" (all) becomes a space, and
                // "T" or "F" become that letter. These are the three items Page_Load adds on first
                // load.
                purchaseInvoiceFinder.ModoCreacion = cmbCreationMode.SelectedValue.Equals("-1") ? ' ' : cmbCreationMode.SelectedValue[0];
                purchaseInvoiceFinder.NoControl = this.txtCotrolNumber.Text.Trim();
                purchaseInvoiceFinder.NoServicio = this.txtServiceNumber.Text.Trim();
                // These filters come straight from their text boxes.
                purchaseInvoiceFinder.NumeroSerie = this.txtSerieNumber.Text.Trim();
                // Agregado para integrar Numero de Parte
                purchaseInvoiceFinder.NumeroParteCompania = this.txtCompanyPartNumber.Text.Trim();
                purchaseInvoiceFinder.NumeroParteProveedor = this.txtSupplierPartNumber.Text.Trim();
                // The hidden field holds the invoice state chosen with the state radio buttons and
                // is passed through unchanged.
                purchaseInvoiceFinder.IndicadorEstado = this.HiddenFieldInvoiceState.Value;
                purchaseInvoiceFinder.Orden = this.txtOrder.Text.Trim();
                purchaseInvoiceFinder.Serie = this.txtInvoiceSerie.Text.Trim();
                // Replaces the Login assigned from Session above. When the seller autocomplete has
                // text and a valueID other than empty or "0", that id becomes the login filter.
                // Otherwise Login ends up as an empty string.
                purchaseInvoiceFinder.Login = !string.IsNullOrEmpty(this.txtAutoCompSeller.Text) && this.txtAutoCompSeller.valueID != "0" && !string.IsNullOrEmpty(this.txtAutoCompSeller.valueID) ? this.txtAutoCompSeller.valueID : string.Empty;

                // En caso de selección mediante una búsqueda de órdenes
                if (!this.hdnIdOrder.Value.Equals(string.Empty))
                {
                    // An order chosen through an order search switches off the recent mode, so the
                    // query uses Select and the date filter below applies, even when the caller
                    // asked for recent invoices.
                    purchaseInvoiceFinder.IdOrden = Int32.Parse(this.hdnIdOrder.Value);
                    recientes = false;
                }

                // In recent mode the number from the "lastDays" app setting goes into
                // NumeroRegistros, and the date box is ignored. A missing or non-numeric setting
                // makes Int32.Parse throw.
                if (recientes)
                {
                    int lastDays = Int32.Parse(ConfigurationSettings.AppSettings["lastDays"]);
                    purchaseInvoiceFinder.NumeroRegistros = lastDays;
                }
                else
                {
                    // The date filter is used only outside recent mode and only when the date box
                    // has text.
                    if (txtInvoiceDate.Text.Equals(string.Empty) == false)
                    {
                        // Start and end are the same parsed date, so the search covers one day.
                        // For example, a box holding a single date yields FechaInicial equal to
                        // FechaFinal. DateTime.Parse reads the text with the current thread
                        // culture.
                        purchaseInvoiceFinder.FechaInicial = DateTime.Parse(txtInvoiceDate.Text);
                        purchaseInvoiceFinder.FechaFinal = DateTime.Parse(txtInvoiceDate.Text);
                    }
                }

                // Ejecuta la consulta
                IList<FacturaVenta> salesInvoiceRetrive = new List<FacturaVenta>();
                // A validation failure in the query is reported in lblMessages. The empty list
                // stays in place, so the grid is still bound and shows no rows instead of the
                // previous results.
                try
                {
                    // The recent flag, possibly cleared above by an order selection, chooses
                    // between SelectLatest and Select.
                    salesInvoiceRetrive = recientes ? new FacturaVentaBLL(getLoginInfo()).SelectLatest(purchaseInvoiceFinder) : new FacturaVentaBLL(getLoginInfo()).Select(purchaseInvoiceFinder);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                // Llena la grilla
                grdPurchaseInvoice.DataSource = salesInvoiceRetrive;
                // DataBind replaces whatever the grid showed before. btnUpdate_Click relies on
                // this to show the saved dates.
                grdPurchaseInvoice.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                // Reports validation errors raised while the finder is being built.
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Limpia los controles
        /// </summary>
        private void CleanControls()
        {
            // Empties every filter box so the next search starts with no text criteria.
            txtCompanyPartNumber.Text = string.Empty;
            txtCotrolNumber.Text = string.Empty;
            txtCustomerNumber.Text = string.Empty;
            txtInvoiceNumber.Text = string.Empty;
            txtOrder.Text = string.Empty;
            txtSerieNumber.Text = string.Empty;
            txtServiceNumber.Text = string.Empty;
            txtSupplierNumber.Text = string.Empty;
            txtSupplierPartNumber.Text = string.Empty;
            txtInvoiceDate.Text = string.Empty;

            // "-1" is the value of the "all" entry in each combo, and it is what FillGrid treats
            // as no filter.
            cmbCreationMode.SelectedValue = "-1";
            cmbCurrency.SelectedValue = "-1";
            cmbIncoterm.SelectedValue = "-1";
            cmbPaymentTerms.SelectedValue = "-1";
            // Clears the seller autocomplete, so FillGrid sends an empty Login until a seller is
            // chosen again.
            txtAutoCompSeller.Clear();
            cmbService.SelectedValue = "-1";
            // Only detaches the data source. The rows already on screen stay until the grid is
            // bound again.
            this.grdPurchaseInvoice.DataSource = null;

            // Setting the supplier id to "-1" makes AddFilterToAC skip the seller filter. It also
            // makes btnValidateCustomer_Click fall back to the company as parent entity.
            hdnIdSupplier.Value = "-1";
            hdnIdSupplierLocation.Value = "-1";
            txtSupplierNumber.Text = string.Empty;
            lblInfoSupplierAdress.Text = string.Empty;
            lblInfoSupplierName.Text = string.Empty;
            lblInfoSupplierLocation.Text = string.Empty;
            lblInfoCustomerLocation.Text = string.Empty;

            // The customer ids are cleared to empty strings, which FillGrid turns into -1.
            hdnIdCustomer.Value = string.Empty;
            hdnIdCustomerLocation.Value = string.Empty;
            txtCustomerNumber.Text = string.Empty;
            lblInfoCustomerAdress.Text = string.Empty;
            lblInfoCustomerName.Text = string.Empty;

            // DateTime.MinValue resets the invoice date calendar to having no selection.
            dteInvoiceDate.SelectedDate = DateTime.MinValue;
        }

        /// <summary>
        /// Agrega el filtro al control de autocompletar de vendedor
        /// </summary>
        private void AddFilterToAC()
        {
            // An empty hidden field counts as 0. A "-1" value also fails the positive check, so
            // the seller autocomplete keeps its previous filter until a real supplier id is
            // present.
            int idSupplier = Int32.Parse(hdnIdSupplier.Value.Equals(string.Empty) ? "0" : hdnIdSupplier.Value);
            if (idSupplier > 0)
            {
                txtAutoCompSeller.idFilter = idSupplier;
            }
        }

        /// <summary>
        /// Llena la combo de los servicios
        /// </summary>
        private void Fill_Annexes()
        {
            // Loads the service catalog entries (type "S") in the user's culture into cmbService.
            LoginInfo loginInfo = getLoginInfo();
            CatalogFinder catalogFinder = new CatalogFinder();
            catalogFinder.Culture = loginInfo.Culture;
            catalogFinder.Type = "S";
            IList<CatAnnexe> annexesRetrieve = new List<CatAnnexe>();

            // On a validation error the empty list is kept, so cmbService is still filled and
            // shows the no-records text.
            try
            {
                annexesRetrieve = new CatAnnexeBLL(loginInfo).Select(catalogFinder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            // Fills the combo with Name as text and IdCatalog as value, adding the localized "all
            // items" and "no records" texts. LocRM must already be set by Page_Load.
            cmbService.Fill(annexesRetrieve, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        /// <summary>
        /// Recupera la información del documento compra
        /// </summary>
        private void Get_DocumentType()
        {
            // Searches the document image catalog with the purchase invoice type name,
            // "FacturaCompra", as the type key.
            CatalogFinder documentsFinder = new CatalogFinder();
            FacturaCompra purchaseInvoice = new FacturaCompra();
            documentsFinder.Type = purchaseInvoice.GetType().Name;
            documentsFinder.Culture = Session["culture"].ToString();
            documentsFinder.IdCompany = Int32.Parse(Session["IdCompania"].ToString());
            IList<CatDocumentImage> documentsRetrieve = new List<CatDocumentImage>();

            try
            {
                documentsRetrieve = new CatDocumentImageBLL(getLoginInfo()).Select(documentsFinder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            // Session["tmpDocumentType"] is set only when exactly one document type matches. With
            // no match or several matches, any earlier value stays in Session.
            if (documentsRetrieve.Count == 1)
                Session["tmpDocumentType"] = documentsRetrieve[0].IdCatalog;
        }


        /// <summary>
        /// Encripta un texto
        /// </summary>
        /// <param name="text">Texto a encriptar</param>
        /// <param name="password">Clave de encriptación</param>
        /// <returns>Texto encriptado</returns>
        public static string encrypt(string text, string password)
        {
            // Uses a 128-bit AES-compatible Rijndael in CBC mode with PKCS7 padding. The result is
            // returned as Base64.
            System.Security.Cryptography.RijndaelManaged RijndaelCipher = new System.Security.Cryptography.RijndaelManaged();

            RijndaelCipher.Mode = System.Security.Cryptography.CipherMode.CBC;
            RijndaelCipher.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
            RijndaelCipher.KeySize = 128;
            RijndaelCipher.BlockSize = 128;
            // Builds the 16-byte key from the UTF-8 password. Longer passwords are cut to 16
            // bytes, and shorter ones are followed by zero bytes. For example, "abc" gives 3
            // password bytes then 13 zeros.
            byte[] pwdBytes = System.Text.Encoding.UTF8.GetBytes(password);
            byte[] keyBytes = new byte[16];
            int len = pwdBytes.Length;
            if (len > keyBytes.Length)
                len = keyBytes.Length;
            System.Array.Copy(pwdBytes, keyBytes, len);

            RijndaelCipher.Key = keyBytes;
            // The same 16 bytes serve as both key and IV. decrypt must derive them the same way to
            // reverse this output.
            RijndaelCipher.IV = keyBytes;

            System.Security.Cryptography.ICryptoTransform transform = RijndaelCipher.CreateEncryptor();

            byte[] plainText = System.Text.Encoding.UTF8.GetBytes(text);
            // TransformFinalBlock pads and encrypts the whole text in one call. A 5-byte text
            // yields one 16-byte block, which becomes 24 Base64 characters.
            byte[] cipherBytes = transform.TransformFinalBlock(plainText, 0, plainText.Length);

            return Convert.ToBase64String(cipherBytes);
        }


        /// <summary>
        /// Desencripta un texto
        /// </summary>
        /// <param name="text">Texto a desencriptar</param>
        /// <param name="password">Clave de desencriptación</param>
        /// <returns>Texto desencriptado</returns>
        public static string decrypt(string text, string password)
        {
            // Mirrors encrypt: same mode, padding, sizes and password-derived key and IV, so only
            // text produced by encrypt with the same password decodes.
            System.Security.Cryptography.RijndaelManaged RijndaelCipher = new System.Security.Cryptography.RijndaelManaged();
            RijndaelCipher.Mode = System.Security.Cryptography.CipherMode.CBC;
            RijndaelCipher.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
            RijndaelCipher.KeySize = 128;
            RijndaelCipher.BlockSize = 128;
            // Convert.FromBase64String throws FormatException on text that is not valid Base64.
            byte[] encryptedData = Convert.FromBase64String(text);
            byte[] pwdBytes = System.Text.Encoding.UTF8.GetBytes(password);
            byte[] keyBytes = new byte[16];
            int len = pwdBytes.Length;
            if (len > keyBytes.Length)
                len = keyBytes.Length;
            System.Array.Copy(pwdBytes, keyBytes, len);

            RijndaelCipher.Key = keyBytes;
            RijndaelCipher.IV = keyBytes;

            System.Security.Cryptography.ICryptoTransform transform = RijndaelCipher.CreateDecryptor();
            // A wrong password usually breaks the PKCS7 padding check, so this call throws instead
            // of returning text.
            byte[] plainText = transform.TransformFinalBlock(encryptedData, 0, encryptedData.Length);

            return System.Text.Encoding.UTF8.GetString(plainText);
        }
        #endregion

        #region Overrides

        /// <summary>
        /// The master page can only be changed in PreInit. A "MasterType=pop" query string switches
        /// to the popup master before base.OnPreInit runs.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            if (Request.QueryString["MasterType"] != null)
            {
                if (Request.QueryString["MasterType"] == "pop")
                    this.MasterPageFile = "~/web/masters/pop_MasterDefault.Master";
            }

            base.OnPreInit(e);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Evento que se dispara al iniciar la página
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only SupplyTrackValidationException is shown to the user here. Other exceptions from
            // the session reads or catalog calls leave the handler.
            try
            {
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // Fecha en base a la localidad.
                this.dteInvoiceDate.CultureName = Thread.CurrentThread.CurrentCulture.Name;     

                // Creamos el objeto script
                Script javaScript = new Script();

                // Limpia las variables.
                Session.Remove("tmpIdSalesInvoice");
                // Session entries are removed on every load, including postbacks. Page_Load runs
                // before grdPurchaseInvoice_Select, so the invoice id that handler stores is not
                // removed before the redirect.
                Session.Remove("tmpIdDocument");

                // Se registran los scripts de las ventanas de búsqueda de proveedor y cliente
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplier"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchSupplier", javaScript.OpenPopUpWindow("OpenWindowSearchSupplier", "Pop_SearchSuppliers.aspx", btnValidateSupplier.ClientID + "&Sale=True", txtSupplierNumber.ClientID, 670, 550), true); 

                // Each popup script is registered once per key. Each popup gets the client id of
                // its validate button plus "&Sale=True", the text box to fill, and a 670 by 550
                // size.
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCustomer"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCustomer", javaScript.OpenPopUpWindow("OpenWindowSearchCustomer", "Pop_SearchCustomers.aspx", btnValidateCustomer.ClientID + "&Sale=True", txtCustomerNumber.ClientID, 670, 550), true); 

                // Everything below runs only on the first request. Controls then keep their items
                // and values through view state across postbacks.
                if (!IsPostBack)
                {
                    Title = Resources.SupplyTrack.UpdatePaymentDate;
                    //Asignar textos a los controles por multilenguaje
                    this.lblCompanyPartNumber.Text = LocRM.GetString("NumeroParteCompania");
                    this.lblCreationMode.Text = LocRM.GetString("ModoCreacion");
                    this.lblCustomer.Text = LocRM.GetString("NumeroCliente");
                    this.lblIncoterm.Text = LocRM.GetString("Incoterm");
                    this.lblInvoiceDate.Text = LocRM.GetString("FechaFactura");
                    this.lblSerieNumber.Text = LocRM.GetString("NumeroSerie");
                    this.lblSupplierPartNumber.Text = LocRM.GetString("NumeroParteProveedor");

                    // The creation mode combo gets "-1" (all), "T" and "F". FillGrid maps "-1" to
                    // a space and sends the other letters as they are.
                    ListItem itemCreationAll = new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1");
                    cmbCreationMode.Items.Add(itemCreationAll);

                    ListItem itemCreationTransF1 = new ListItem(LocRM.GetString("Transferencia"), "T");
                    cmbCreationMode.Items.Add(itemCreationTransF1);

                    ListItem itemCreationInvoice = new ListItem(Resources.SupplyTrack.Invoice, "F");
                    cmbCreationMode.Items.Add(itemCreationInvoice);

                    // Called before the combos are filled, so a validation error shown here may
                    // later be overwritten in lblMessages.
                    Get_DocumentType();
                    
                    // Session["Tipo"] must exist, otherwise ToString throws. Only types "P" and
                    // "T" get a default supplier location filled in.
                    if (Session["Tipo"].ToString() == "P" || Session["Tipo"].ToString() == "T")
                        loadDefaultSupplierLocation(Session["Tipo"].ToString());

                    // Llena la combo de monedas
                    LoginInfo login = getLoginInfo();
                    // The currency, incoterm and payment condition combos are loaded without a
                    // catch of their own. A validation error from any of them skips the rest of
                    // this block, including the first grid load.
                    CatalogFinder catalogFinder = new CatalogFinder();
                    catalogFinder.Culture = Session["Culture"].ToString();
                    IList<CatCurrency> retrieveCurrency = new CatCurrencyBLL(login).Select(catalogFinder);
                    cmbCurrency.Fill(retrieveCurrency, "Name", "IdCatalog", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRecords);

                    // Llena la combo de incoterm
                    CatalogFinder incotermFinder = new CatalogFinder();
                    IList<CatIncoterm> retrieveIncoterm = new CatIncotermBLL(login).Select(incotermFinder);
                    cmbIncoterm.Fill(retrieveIncoterm, "Name", "IdCatalog", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRecords);

                    // Llena la combo de Condición pago
                    CatalogFinder paymentConFinder = new CatalogFinder();
                    IList<CatPaymentCondition> retrevePayment = new CatPaymentConditionBLL(login).Select(paymentConFinder);
                    cmbPaymentTerms.Fill(retrevePayment, "Description", "IdCatalog", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRecords);

                    // Llena la combo de los servicios
                    Fill_Annexes();

                    // Runs after loadDefaultSupplierLocation, which does not set hdnIdSupplier. On
                    // first load the seller filter is therefore applied only if that hidden field
                    // already holds a positive id.
                    AddFilterToAC();

                    // Asigna el valor de orden de compra
                    if (Session["IdOrdenCompra"] != null)
                    {
                        // An order id handed over in Session is moved into the hidden field and
                        // removed, so it applies to this page load only. FillGrid then drops
                        // recent mode for this load.
                        this.hdnIdOrder.Value = Session["IdOrdenCompra"].ToString();
                        Session.Remove("IdOrdenCompra");
                    }

                    // The first display asks for recent invoices, unless the order id set above
                    // switches the search to normal mode.
                    FillGrid(true);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento que se dispara al pulsar el boton de actualizar
        /// </summary>
        /// <param name="sender">Identificador del objeto que llamo el evento</param>
        /// <param name="e">Argumentos del evento</param>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // The page index is saved because the FillGrid rebind below can move the grid away
            // from the page the user was on.
            int pageSel = grdPurchaseInvoice.CurrentPageIndex;
            // hdnSelectedRows holds entries separated by '|'. In each entry, everything but the
            // last character is a row index on the current grid page.
            string[] rows = hdnSelectedRows.Value.Split('|');

            // Each visible row is checked against every entry, so the cost grows with rows times
            // entries.
            for (int i = 0; i < grdPurchaseInvoice.Rows.Count; i++)
            {
                // Cell 0 must hold the invoice id as an integer. Cell 8 must host the
                // "dtePaymentDate" calendar, otherwise the casts or Parse fail.
                int idfactura = Int32.Parse(grdPurchaseInvoice.Rows[i].Cells[0].Text);                
                GridDataControlFieldCell gridFieldCell = grdPurchaseInvoice.Rows[i].Cells[8] as GridDataControlFieldCell; 
                DrameTec.Calendar2.Calendar datePayment = gridFieldCell.FindControl("dtePaymentDate") as DrameTec.Calendar2.Calendar;

                foreach (string elem in rows)
                {
                    if (elem != string.Empty)
                    {
                        // Entries starting with "-" are skipped, and so are entries without a 't'.
                        // For example, "3t" updates row 3, "3f" does not, and "-1t" is ignored.
                        if (elem.Substring(0, 1) != "-")
                        {
                            // Substring drops the last character before parsing, so the entry must
                            // be at least two characters long with a numeric prefix.
                            if (Int32.Parse(elem.Substring(0, elem.Length - 1)) == i && elem.IndexOf('t') > -1)
                            {
                                Factura invoice = new Factura();
                                FacturaBLL bll = new FacturaBLL(getLoginInfo());
                                invoice.IdFactura = idfactura;
                                invoice.DatePayment = datePayment.SelectedDate;
                                // A calendar with no date returns DateTime.MinValue, and that row
                                // is left unchanged.
                                if (invoice.DatePayment != DateTime.MinValue) 
                                {
                                    // Each matching row is saved with its own call. A failure here
                                    // is not caught, so rows after it are not processed and the
                                    // grid is not reloaded.
                                    bll.UpdatePaymentDate(invoice);
                                }
                            }
                        }
                    }
                }
            }

           
            // The grid is reloaded in recent mode whatever search was active, the saved page index
            // is restored, and the selection is cleared so the same entries are not applied twice.
            FillGrid(true);
            grdPurchaseInvoice.CurrentPageIndex = pageSel;
            hdnSelectedRows.Value = string.Empty;
        }

        /// <summary>
        /// Metodo para cargar la ubicacion default del proveedor
        /// </summary>
        /// <param name="entityType">Tipo de la entidad P: Proveedor</param>
        private void loadDefaultSupplierLocation(string entityType)
        {
            // Looks up the logged-in user's entity of the given type within the session company.
            EntidadFinder entityFinder = new EntidadFinder();
            entityFinder.IdCompania = Int32.Parse(Session["IdCompania"].ToString());
            entityFinder.Login = Session["Login"].ToString();
            entityFinder.TipoEntidad = entityType;

            Entidad _entidad = getEntity(entityFinder);
            if (_entidad != null)
            {
                UbicacionFinder locationFinder = new UbicacionFinder();
                locationFinder.IdEntidad = _entidad.IdEntidad;
                IList<Ubicacion> locations = getLocation(locationFinder);
                // Only the first location is used to prefill the supplier fields.
                Ubicacion _ubicacion = locations.Count > 0 ? locations[0] : null;

                if (_ubicacion != null)
                {
                    lblInfoSupplierName.Text = _entidad.RazonSocial;
                    lblInfoSupplierAdress.Text = _ubicacion.Domicilio;
                    lblInfoSupplierLocation.Text = _ubicacion.Descripcion;
                    txtSupplierNumber.Text = _ubicacion.NumeroUbicacion;
                    // The supplier number box stays editable only when the entity has more than
                    // one location. With a single location the prefilled value is fixed.
                    txtSupplierNumber.Enabled = locations.Count > 1;
                }
            }
        }

        /// <summary>
        /// Obtiene las ubicaciones de una entidad
        /// </summary>
        /// <param name="locationFinder">Finder de Ubicaciones</param> 
        /// <returns>Lista de Ubicaciones</returns>
        private IList<Ubicacion> getLocation(UbicacionFinder locationFinder)
        {
            UbicacionBLL ubicationBLL = new UbicacionBLL(getLoginInfo());
            // Returns the list as given by UbicacionBLL.Select, with no paging or ordering applied
            // here.
            return ubicationBLL.Select(locationFinder);
        }

        /// <summary>
        /// Obtiene una entidad en base a un Finder
        /// </summary>
        /// <param name="finder">Finder de Entidad</param> 
        /// <returns>Retorna una Entidad</returns>
        private Entidad getEntity(EntidadFinder finder)
        {
            EntidadBLL entityBLL = new EntidadBLL(getLoginInfo());
            IList<Entidad> returnEntity = entityBLL.Select(finder);
            // Returns the first match, or null when the list is empty, so callers must check for
            // null.
            return returnEntity.Count > 0 ? returnEntity[0] : null;
        }

        /// <summary>
        /// Evento disparado al seleccionar un registro de la grilla
        /// </summary>
        /// <param name="sender">Identificador del objeto</param>
        /// <param name="e">Argumentos del evento</param>
        protected void grdPurchaseInvoice_Select(object sender, GridRecordEventArgs e)
        {
            // The cast and index read only the first selected record, which must contain an
            // "IdFactura" key holding an integer.
            try
            {
                // Retorna la lista con los datos del registro seleccionado
                Hashtable recordsRetrieve = (Hashtable)e.RecordsCollection[0];
                Session.Add("tmpIdSalesInvoice", Int32.Parse(recordsRetrieve["IdFactura"].ToString()));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            // The redirect runs even after a caught error. Passing true ends the response, so
            // nothing after this call runs.
            Response.Redirect("~/WEB/Forms/Pag_AddSaleInvoice.aspx", true);
        }

        /// <summary>
        /// Evento que se dispara al pulsar el botón de búsqueda.
        /// </summary>
        /// <param name="sender">Identificador del objeto que llamo el evento</param>
        /// <param name="e">Argumentos del evento</param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // A user search always uses the filters and the date box, never recent mode.
                FillGrid(false);
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento que se dispara al pulsar el botón de nueva búsqueda.
        /// </summary>
        /// <param name="sender">Identificador del objeto que llamo el evento</param>
        /// <param name="e">Argumentos del evento</param>
        protected void btnNewSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Only resets the controls. The grid is not rebound until the next search or
                // update.
                this.CleanControls();
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento que se dispara cuando se pulsa el botón de validar el proveedor
        /// </summary>
        /// <param name="sender">Identificador del objeto que llamo el evento</param>
        /// <param name="e">Argumentos del evento</param>
        protected void btnValidateSupplier_Click(object sender, EventArgs e)
        {
            try
            {
                // When the search popup posts back, the event argument carries the chosen location
                // id, and it takes priority over the typed number.
                string rtnValue = string.Empty;

                if (Request.Params[postEventArgumentID] != null)
                    rtnValue = Request.Params[postEventArgumentID].Trim();

                if (rtnValue != string.Empty || this.txtSupplierNumber.Text.Trim() != string.Empty)
                {
                    UbicacionFinder locationFinder = new UbicacionFinder();
                    // The location search is limited to the session company.
                    locationFinder.IdEntidadUbicacion = Int32.Parse(Session["IdCompania"].ToString());

                    // Convert.ToInt32 throws FormatException if the argument is not numeric.
                    if (rtnValue != string.Empty)
                        locationFinder.IdUbicacion = Convert.ToInt32(rtnValue);
                    else
                        locationFinder.NumeroUbicacion = this.txtSupplierNumber.Text.Trim();

                    IList<Ubicacion> locationRetrieve = new List<Ubicacion>();

                    try
                    {
                       locationRetrieve = new UbicacionBLL(getLoginInfo()).Select(locationFinder);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    // Only a single match fills the supplier fields and hidden ids. No match and
                    // several matches both clear the visible fields, while the hidden ids keep
                    // their previous values.
                    if ((locationRetrieve != null) && (locationRetrieve.Count == 1))
                    {
                        this.txtSupplierNumber.Text = locationRetrieve[0].NumeroUbicacion;
                        this.lblInfoSupplierName.Text = locationRetrieve[0].RazonSocial;
                        this.lblInfoSupplierAdress.Text = locationRetrieve[0].Domicilio;
                        this.lblInfoSupplierLocation.Text = locationRetrieve[0].Descripcion;
                        this.hdnIdSupplier.Value = locationRetrieve[0].IdEntidad.ToString();
                        // FillGrid reads this hidden location id, and AddFilterToAC reads the
                        // entity id stored just above.
                        this.hdnIdSupplierLocation.Value = locationRetrieve[0].IdUbicacion.ToString();
                    }
                    else
                    {
                        this.txtSupplierNumber.Text = string.Empty;
                        this.lblInfoSupplierAdress.Text = string.Empty;
                        this.lblInfoSupplierName.Text = string.Empty;
                        this.lblInfoSupplierLocation.Text = string.Empty;
                    }
                }
                else
                {
                    this.txtSupplierNumber.Text = string.Empty;
                    this.lblInfoSupplierAdress.Text = string.Empty;
                    this.lblInfoSupplierName.Text = string.Empty;
                    this.lblInfoSupplierLocation.Text = string.Empty;
                }

                // Runs on every path, so the seller autocomplete is filtered by whatever supplier
                // id the hidden field now holds.
                this.AddFilterToAC();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento que se dispara cuando se pulsa el botón de validar el cliente
        /// </summary>
        /// <param name="sender">Identificador del objeto que llamo el evento</param>
        /// <param name="e">Argumentos del evento</param>
        protected void btnValidateCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                string rtnValue = string.Empty;

                // When the page itself is passed as sender, the popup argument is ignored and the
                // typed customer number is used.
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                    rtnValue = Request.Params[postEventArgumentID].Trim();

                if (rtnValue != string.Empty || this.txtCustomerNumber.Text.Trim() != string.Empty)
                {
                    Ubicacion locationRetrieve = null;

                    UbicacionFinder locationFinder = new UbicacionFinder();

                    if (rtnValue != string.Empty)
                        locationFinder.IdUbicacion = Convert.ToInt32(rtnValue);
                    else
                        locationFinder.NumeroUbicacion = this.txtCustomerNumber.Text.Trim();

                    // Customer lookups use entity type "L", and the parent is the validated
                    // supplier. When hdnIdSupplier is "-1", the session company is the parent
                    // instead.
                    locationFinder.TipoEntidad = "L";
                
                    locationFinder.IdEntidadPadre = Int32.Parse(hdnIdSupplier.Value != "-1" ? hdnIdSupplier.Value : Session["IdCompania"].ToString());
                    locationFinder.Login = Session["login"].ToString();

                    IList<Ubicacion> locations = new List<Ubicacion>();
                    try
                    {
                        locations = new UbicacionBLL(getLoginInfo()).Select(locationFinder);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    // Unlike the supplier lookup, any number of matches is accepted and the first
                    // is used. An error leaves the list empty and clears the fields below.
                    if (locations.Count > 0)
                        locationRetrieve = locations[0];

                    if (locationRetrieve != null)
                    {
                        this.hdnIdCustomer.Value = locationRetrieve.IdEntidad.ToString();
                        // These hidden ids feed the customer location filter in FillGrid and stay
                        // until CleanControls or another validation changes them.
                        this.hdnIdCustomerLocation.Value = locationRetrieve.IdUbicacion.ToString();

                        this.txtCustomerNumber.Text = locationRetrieve.NumeroUbicacion;
                        this.lblInfoCustomerName.Text = locationRetrieve.RazonSocial;
                        this.lblInfoCustomerAdress.Text = locationRetrieve.Domicilio;
                        this.lblInfoCustomerLocation.Text = locationRetrieve.Descripcion;
                    }
                    else
                    {
                        this.txtCustomerNumber.Text = string.Empty;
                        this.lblInfoCustomerName.Text = string.Empty;
                        this.lblInfoCustomerAdress.Text = string.Empty;
                        this.lblInfoCustomerLocation.Text = string.Empty;
                    }
                }
                else
                {
                    // With no popup id and no typed number, the visible customer fields are
                    // cleared and the hidden ids are left as they are.
                    this.txtCustomerNumber.Text = string.Empty;
                    this.lblInfoCustomerName.Text = string.Empty;
                    this.lblInfoCustomerAdress.Text = string.Empty;
                    this.lblInfoCustomerLocation.Text = string.Empty;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion
    }
}
