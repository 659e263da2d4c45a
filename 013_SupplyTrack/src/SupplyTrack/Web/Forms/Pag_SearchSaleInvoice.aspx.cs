/*
 * Runs the sale invoice search page. Page_Load builds the resource manager, registers client
 * scripts and, on the first request only, fills the filter combos and shows recent invoices.
 * FillGrid copies every filter control into a FacturaFinder and binds the matching invoices to the
 * grid. The supplier and customer validate handlers resolve a typed number or a popup selection
 * into hidden location ids, which the next FillGrid reads. The grid select handler and the
 * new-invoice buttons redirect to the invoice edit page, passing either the chosen invoice id or
 * an invoice template id.
 */
using System; using System.Data; using System.Collections; using System.Collections.Generic; using System.Collections.Specialized; using System.Configuration; using System.Web; using System.Web.Security; using System.Web.UI; using System.Web.UI.WebControls; using System.Web.UI.WebControls.WebParts; using System.Web.UI.HtmlControls; using SupplyTrack.WEB.Scripts; using SupplyTrack.Objects; using SupplyTrack.Exceptions; using SupplyTrack.WEB.UserControls; using SupplyTrack.BLL; using System.Threading; using WebControlsEx; using System.Reflection; using Obout.Grid; using SupplyTrack.WEB.Forms; using Obout.Window; using System.Security.Cryptography; using System.IO;
using Brimelor.Shared;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchSaleInvoice : SupplyTrackPage
    {
        /// <summary>
        /// Created in Page_Load on every request, before any handler runs, so it is null until
        /// then. FillGrid, Fill_Annexes and the first-load label setup read their localized texts
        /// from it.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        #region Methods
            /// <summary>
            /// Builds one FacturaFinder from the filter controls and the session, then queries
            /// either the recent-invoice list (recientes true) or the parameter search. The first
            /// load calls it with true, and the search button calls it with false. A selected order
            /// id switches it to the parameter search even on the first load.
            /// </summary>
            private void FillGrid(bool recientes)
            {
                try
                {
                    // Session type "A" marks the customer broker login in this page. It picks the
                    // default Login filter here and, further down, the destination location
                    // filter.
                    String tipo = Session["Tipo"].ToString(); FacturaFinder facturaFinder = new FacturaFinder();
                        facturaFinder.Folio = txtInvoiceNumber.Text.Trim();
                    facturaFinder.Activo = chkActive.Checked;
                    // Hidden location ids are empty until a supplier or customer is validated, so
                    // an empty value becomes -1. For example, "" gives -1, while "42" gives 42.
                    facturaFinder.IdUbicacionCliente = int.Parse((hdnIdCustomerLocation.Value.Equals("") ? "-1" : hdnIdCustomerLocation.Value));
                    facturaFinder.IdUbicacionCompania = int.Parse((hdnIdSupplierLocation.Value.Equals("") ? "-1" : hdnIdSupplierLocation.Value));
                    facturaFinder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                    // These combos are parsed as integers as they are. CleanControls resets each
                    // one to "-1", so an untouched combo sends -1.
                    facturaFinder.IdCondicionPago = int.Parse(cmbPaymentTerms.SelectedValue);
                    facturaFinder.IdIncoterm = int.Parse(cmbIncoterm.SelectedValue);
                    facturaFinder.IdMoneda = int.Parse(cmbCurrency.SelectedValue);
                    // Non-broker logins default to their own login name, and brokers send an empty
                    // string.
                    facturaFinder.Login = tipo == "A" ? "" : Session["Login"].ToString();
                    // The "-1" (all) item becomes a space character. Otherwise the first character
                    // of the value is used, so the "T" and "F" items added in Page_Load give 'T'
                    // and 'F'.
                    facturaFinder.ModoCreacion = cmbCreationMode.SelectedValue.Equals("-1") ? ' ' : cmbCreationMode.SelectedValue[0];
                    facturaFinder.NoControl = txtCotrolNumber.Text.Trim();
                    facturaFinder.NoServicio = txtServiceNumber.Text.Trim();
                    facturaFinder.NumeroSerie = txtSerieNumber.Text.Trim();
                    facturaFinder.NumeroParteCompania = txtCompanyPartNumber.Text.Trim();
                    facturaFinder.NumeroParteProveedor = txtSupplierPartNumber.Text.Trim();
                    facturaFinder.IndicadorEstado = this.HiddenFieldInvoiceState.Value;
                    facturaFinder.Orden = txtOrder.Text.Trim();
                    facturaFinder.Serie = txtInvoiceSerie.Text.Trim();
                    facturaFinder.CorporativeNumber = txtCorpNumber.Text.Trim();
                    facturaFinder.DeliveryNumber = txtDeliveryNumber.Text.Trim();
                    // Login finally holds the selected seller's value id. It is empty when the
                    // seller box has no text or its id is "0" or empty.
                    facturaFinder.Login = (!String.IsNullOrEmpty(txtAutoCompSeller.Text) && txtAutoCompSeller.valueID != "0" && !String.IsNullOrEmpty(txtAutoCompSeller.valueID)) ? txtAutoCompSeller.valueID : string.Empty;
                    facturaFinder.UUID = txtUUID.Value;
                    // An order id comes from Session["IdOrdenCompra"] via Page_Load. Setting it
                    // forces the parameter search, because the recent-list query does not take
                    // this filter into account here.
                    if (!hdnIdOrder.Value.Equals(""))
                    {
                        facturaFinder.IdOrden = int.Parse(hdnIdOrder.Value);
                        recientes = false;
                    }

                    if (recientes)
                    {
                        // The appSettings value is parsed as an integer. A missing or non-numeric
                        // key throws an exception that the validation-only catch blocks below do
                        // not handle.
                        int recentStoresQuantity = int.Parse(ConfigurationSettings.AppSettings["lastDays"]);
                        facturaFinder.NumeroRegistros = recentStoresQuantity;
                    }
                    else
                    {
                        // A date filter is applied only in the parameter search. The recent path
                        // ignores txtInvoiceDate.
                        if (!txtInvoiceDate.Text.Equals(string.Empty))
                        {
                            facturaFinder.FechaInicial = DateTime.Parse(txtInvoiceDate.Text);
                            // The range covers the whole entered day. A date parsed as day D at
                            // 00:00:00 gives FechaInicial D 00:00:00 and FechaFinal D 23:59:59.
                            facturaFinder.FechaFinal = DateTime.Parse(txtInvoiceDate.Text).AddHours(23).AddMinutes(59).AddSeconds(59);
                        } // End if
                    } // End if - else

                    OrdenBLL OrderBLL = new OrdenBLL(getLoginInfo());
                    int IdLocationDestination = 0;
                    //If login type is Customer Broker, get Locations of the Company.
                    if (Session["TIPO"].ToString() == "A")
                    {
                        IdLocationDestination = OrderBLL.GetLocationDestination(getLoginInfo().Login, char.Parse(Session["TIPO"].ToString()));
                        facturaFinder.IdUbicacion = IdLocationDestination;
                    }

                    //InvoiceType
                    if (!chkAll.Checked)
                    {
                        if (chkFiscal.Checked)
                        {
                            facturaFinder.TypeFiscal = true;
                        }
                        if (chkTransit.Checked)
                        {
                            facturaFinder.TransitType = true;
                        }
                        if (chkMiscelaneous.Checked)
                        {
                            facturaFinder.TypeMiscelaneous = true;
                        }
                    }

                    IList<FacturaVenta> lstFacturaVenta = new List<FacturaVenta>();
                    // A validation error from either query only sets the message. The list stays
                    // empty, so the grid below is bound to zero rows.
                    try
                    {
                        if (recientes)
                        {
                            FacturaVentaBLL FVBLL = new FacturaVentaBLL(getLoginInfo());
                            lstFacturaVenta = FVBLL.SelectUltimasFacturas(facturaFinder);
                        }
                        else
                        {
                            FacturaVentaBLL FVBLL = new FacturaVentaBLL(getLoginInfo());
                            // In the parameter search, empty text filters are sent as null instead
                            // of empty strings. The recent-list query receives them unchanged.
                            if (this.HiddenFieldInvoiceState.Value == "")
                                facturaFinder.IndicadorEstado = null;
                            if (txtUUID.Value == string.Empty)
                                facturaFinder.UUID = null;

                            if (txtOrder.Text.Trim() == string.Empty)
                                facturaFinder.Orden = null;
                            
                            if (txtCompanyPartNumber.Text.Trim() == string.Empty)
                                facturaFinder.NumeroParteCompania = null;
                           
                            if (txtSupplierPartNumber.Text.Trim() == string.Empty)
                                facturaFinder.NumeroParteProveedor = null;
                            
                            if (txtServiceNumber.Text.Trim() == string.Empty)
                                facturaFinder.NoServicio = null;

                            if (txtSerieNumber.Text.Trim() == string.Empty)
                                facturaFinder.NumeroSerie = null;

                            if (txtInvoiceSerie.Text.Trim() == string.Empty)
                                facturaFinder.Serie = null;

                            if (txtDeliveryNumber.Text.Trim() == string.Empty)
                                facturaFinder.DeliveryNumber = null;

                            // Unlike the filters above, whitespace-only text also counts as empty
                            // here. The non-empty text is sent untrimmed.
                            facturaFinder.ReferenceNumber = string.IsNullOrWhiteSpace(txtReferenceNumber.Text) ? null : txtReferenceNumber.Text;

                            lstFacturaVenta = FVBLL.FindSalesInvoiceByParam(facturaFinder);
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    // Results are capped for display. With 101 rows the page shows the
                    // refine-search message and skips binding, while 100 rows are bound normally.
                    if (lstFacturaVenta.Count > 100)
                    {
                        lblMessages.Text = LocRM.GetString("AfinarBusqueda");
                        lblMessages.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        grdPurchaseInvoice.DataSource = lstFacturaVenta;
                        grdPurchaseInvoice.DataBind();
                    }
                } catch (SupplyTrackValidationException ex)
                {
                    lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                };
            }


            /// <summary>
            /// It clean all the controls data of the page.
            /// </summary> 
            private void CleanControls()
            {
                // Resets the visible filters for a new search. Hidden ids go back to the values
                // that FillGrid and the validate handlers treat as "none".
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
                txtDeliveryNumber.Text = string.Empty;

                cmbCreationMode.SelectedValue = "-1";
                cmbCurrency.SelectedValue = "-1";
                cmbIncoterm.SelectedValue = "-1";
                cmbPaymentTerms.SelectedValue = "-1";
                txtAutoCompSeller.Clear();
                cmbService.SelectedValue = "-1";
                grdPurchaseInvoice.DataSource = null;
                // The supplier id is reset to "-1" rather than empty. btnValidateCustomer_Click
                // compares it with "-1" to decide between the supplier and the company as the
                // parent entity.
                hdnIdSupplier.Value = "-1";
                hdnIdSupplierLocation.Value = string.Empty;
                txtSupplierNumber.Text = string.Empty;
                lblInfoSupplierAdress.Text = string.Empty;
                lblInfoSupplierName.Text = string.Empty;
                hdnIdCustomer.Value = string.Empty;
                hdnIdCustomerLocation.Value = string.Empty;
                txtCustomerNumber.Text = string.Empty;
                lblInfoCustomerAdress.Text = string.Empty;
                lblInfoCustomerName.Text = string.Empty;
                // Resets the calendar control separately from txtInvoiceDate, which FillGrid
                // reads.
                dteInvoiceDate.SelectedDate = DateTime.MinValue;
                // Checking "all" and clearing the three type boxes makes FillGrid skip the invoice
                // type flags.
                chkAll.Checked = true;
                chkFiscal.Checked =
                chkTransit.Checked =
                chkMiscelaneous.Checked = false;
            }

            /// <summary>
            /// Limits the seller autocomplete to one entity id. It uses the validated supplier when
            /// there is one, and otherwise the IdCompany of the LoginInfo created here.
            /// </summary>
            private void AddFilterToAC()
            {
                LoginInfo login = new LoginInfo();
                 // An empty hidden value is treated as -1, the same as the "-1" set by
                 // CleanControls.
                 int idSupplier = int.Parse(hdnIdSupplier.Value.Equals("") ? "-1" : hdnIdSupplier.Value);
                 if (idSupplier == -1)
                 {
                     idSupplier = login.IdCompany;
                 }
                 txtAutoCompSeller.idFilter = idSupplier;
            }

            #region Fill DDL

                /// <summary>
                /// Fills the service combo from the annex catalog, in the login culture, filtered
                /// by type "S".
                /// </summary>
                private void Fill_Annexes()
                {
                    LoginInfo loginInfo = getLoginInfo();
                    CatalogFinder finder = new CatalogFinder();
                    finder.Culture = loginInfo.Culture;

                    // finderAnnexType refers to the same object as finder through its Finder type,
                    // so setting Type here changes the finder passed to Select.
                    Finder finderAnnexType;
                    finderAnnexType = finder;
                    finderAnnexType.Type = "S";

                    IList<CatAnnexe> lstAnnexe = new List<CatAnnexe>();
                    // A validation error only sets the message. The combo is still filled, with an
                    // empty list.
                    try
                    {
                        lstAnnexe = new CatAnnexeBLL(loginInfo).Select(finder);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    cmbService.Fill(lstAnnexe, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
                }

                /// <summary>
                /// Looks up the document image catalog entries for the current company and culture.
                /// It stores the catalog id in the session for the add-image operation of the next
                /// page.
                /// </summary>
                private void Get_DocumentType()
                {
                    CatalogFinder filter = new CatalogFinder();
                    // The type filter is the runtime class name of FacturaCompra, "FacturaCompra".
                    filter.Type = (new FacturaCompra()).GetType().Name;
                    filter.Culture = Session["culture"].ToString();
                    filter.IdCompany = int.Parse(Session["IdCompania"].ToString());

                    IList<CatDocumentImage> lstDocumentImage = new List<CatDocumentImage>();
                    try
                    {
                        lstDocumentImage = new CatDocumentImageBLL(getLoginInfo()).Select(filter);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    // The session value is written only when exactly one entry matches. Zero or
                    // several matches leave any earlier Session["tmpDocumentType"] as it was.
                    if (lstDocumentImage.Count == 1) Session["tmpDocumentType"] = lstDocumentImage[0].IdCatalog;

                }
                 

            #endregion

            #region Cifrar y Descifrar Id

                /// <summary>
                /// Encrypts UTF-8 text with a 128-bit key and block, and returns the ciphertext as
                /// Base64. decrypt reverses it only when given the same password.
                /// </summary>
                public static string encrypt(string text, string password)
                {
                    // We are now going to create an instance of the 
                    RijndaelManaged RijndaelCipher = new RijndaelManaged();

                    // Now set the mode of operation for this instance of the Rijndael class.
                    // We are using Cipher Block Chaining (CBC). Block Chaining causes a block of plaintext to be XOR'ed with
                    // the previously enciphered block before encryption. 
                    RijndaelCipher.Mode = CipherMode.CBC;

                    // Now set the padding mode. If the block size is greater then 128,
                    RijndaelCipher.Padding = PaddingMode.PKCS7;
                    RijndaelCipher.KeySize = 128;
                    RijndaelCipher.BlockSize = 128;
                    // The key is the first 16 bytes of the UTF-8 password, zero-filled when
                    // shorter. A 5-byte password fills bytes 0 to 4 and leaves 5 to 15 zero, and a
                    // 20-byte password keeps only its first 16 bytes.
                    byte[] pwdBytes = System.Text.Encoding.UTF8.GetBytes(password);
                    byte[] keyBytes = new byte[16];
                    int len = pwdBytes.Length;
                    if (len > keyBytes.Length) len = keyBytes.Length;
                    System.Array.Copy(pwdBytes, keyBytes, len);
                    RijndaelCipher.Key = keyBytes;
                    RijndaelCipher.IV = keyBytes;
                    ICryptoTransform transform = RijndaelCipher.CreateEncryptor();
                    byte[] plainText = System.Text.Encoding.UTF8.GetBytes(text);
                    // PKCS7 padding rounds up to whole 16-byte blocks. A 5-byte text gives 16
                    // cipher bytes (24 Base64 characters), and a 16-byte text gives 32 bytes (44
                    // characters), because a full padding block is added.
                    byte[] cipherBytes = transform.TransformFinalBlock(plainText, 0, plainText.Length);
                    return Convert.ToBase64String(cipherBytes);
                }

                /// <summary>
                /// Mirrors encrypt step by step, so the same password gives the same key and IV.
                /// Only then does the UTF-8 text come back.
                /// </summary>
                public static string decrypt(string text, string password) {

                    RijndaelManaged RijndaelCipher = new RijndaelManaged();
                    RijndaelCipher.Mode = CipherMode.CBC;
                    RijndaelCipher.Padding = PaddingMode.PKCS7;
                    RijndaelCipher.KeySize = 128;
                    RijndaelCipher.BlockSize = 128;
                    // Input that is not valid Base64 throws FormatException before any decryption.
                    byte[] EncryptedData = Convert.FromBase64String(text);
                    byte[] pwdBytes = System.Text.Encoding.UTF8.GetBytes(password);
                    byte[] keyBytes = new byte[16];
                    int len = pwdBytes.Length;
                    if (len > keyBytes.Length) len = keyBytes.Length;
                    System.Array.Copy(pwdBytes, keyBytes, len);
                    RijndaelCipher.Key = keyBytes;
                    RijndaelCipher.IV = keyBytes;
                    ICryptoTransform transform = RijndaelCipher.CreateDecryptor();
                    // A wrong password or altered ciphertext can fail the PKCS7 padding check here
                    // and throw CryptographicException.
                    byte[] plainText = transform.TransformFinalBlock(EncryptedData, 0, EncryptedData.Length);
                    return System.Text.Encoding.UTF8.GetString(plainText);
                }

            #endregion

            #region  Mostrar  información  por default de Compañía de Supplier / Customer Broker
         
                /// <summary> 
                /// Arma la instancia del filtro de busqueda y lo manda llamar.
                /// </summary>
                /// <param name="locationFinder"></param>
                /// <returns></returns>
                private IList<Ubicacion> getLocation(UbicacionFinder locationFinder)
                {
                    UbicacionBLL UbicacionBLL = new UbicacionBLL(getLoginInfo());
                    // Returns the BLL list as it is. Callers such as loadDefaultSupplierLocation
                    // take the first item and check the count themselves.
                    return (UbicacionBLL.Select(locationFinder));

                }

                /// <summary>
                /// Arma la instancia del filtro de busqueda y lo manda llamar.
                /// </summary>
                /// <param name="finder"></param>
                /// <returns></returns>
                private Entidad getEntity(EntidadFinder finder)
                {       
                    IList<Entidad> entities = new EntidadBLL(getLoginInfo()).Select(finder);
                    // Returns only the first matching entity, or null when none match.
                    // loadDefaultSupplierLocation checks for that null.
                    return (entities.Count > 0) ? entities[0] : null;
                }
                #endregion
        #endregion

        #region Events

            /// <summary>
            /// Este métodos nos sera útil cuando la página que hereda el master tenga que cambiarlo en tiempo de ejecución. Esto es util para poder ocupar masterPages 
            /// que se ocupan en un PopUp y en la página principal.
            /// </summary>
            /// <param name="e"></param>
            protected override void OnPreInit(EventArgs e)
            {
                //parametros enviados para cambiar el template desde las paginas de busqueda.
                if (Request.QueryString["MasterType"] != null)
                {
                    // The master page can only be changed before the base PreInit runs, so this
                    // check comes first. Only "pop" switches to the popup master, and any other
                    // value keeps the default.
                    if (Request.QueryString["MasterType"] == "pop")
                        MasterPageFile = "~/web/masters/pop_MasterDefault.Master";
                }
                //Call base method
                base.OnPreInit(e);
            }
        
            /// <summary> 
            /// Este es el metodo de inicio.
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                try
                {
                    // Clears the message on every request, so messages from earlier postbacks do
                    // not stay on screen.
                    lblMessages.Text = string.Empty;
                    //Reading resources site.
                    LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings.Get("AppStrings"), System.Reflection.Assembly.GetExecutingAssembly());
                    // Makes the date picker use the culture of the current thread.
                    dteInvoiceDate.CultureName = Thread.CurrentThread.CurrentCulture.Name;
                    Script script = new Script();
                    //Regist script into page to open a window to add image.
                    if (!ClientScript.IsClientScriptBlockRegistered("OpenAddImage"))
                        ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenAddImage", script.OpenPopUpWindowUnknowUrl("OpenAddImage", 700, 500), true);
                    if (!ClientScript.IsClientScriptBlockRegistered("stopEventPropagation"))
                        ClientScript.RegisterClientScriptBlock(this.GetType(), "stopEventPropagation", script.stopEventPropagation(), true);
                    if (!ClientScript.IsClientScriptBlockRegistered("StopSelectionsInImageCell"))
                        ClientScript.RegisterClientScriptBlock(this.GetType(), "StopSelectionsInImageCell", script.DisableSelectOnGridCells("StopSelectionsInImageCell", "grdPurchaseInvoice", new int[] { 8 }), true);
                    // The OnLoad block attaches the StopSelectionsInImageCell script, registered
                    // just above, to the client load event. Each block is registered once per page
                    // thanks to the IsClientScriptBlockRegistered checks.
                    if (!ClientScript.IsClientScriptBlockRegistered("OnLoad"))
                        ClientScript.RegisterClientScriptBlock(this.GetType(), "OnLoad", script.AssignEventOnLoad("StopSelectionsInImageCell"), true);

                    // Clears invoice and document ids left from earlier visits on every load.
                    // grdPurchaseInvoice_Select runs after Page_Load, so the id it stores in the
                    // same request is kept.
                    Session.Remove("tmpIdSalesInvoice");
                    Session.Remove("tmpIdDocument");

                    if (!IsPostBack)
                    {
                        // The supplier and customer popups get the client id of the matching
                        // validate button, with "&Sale=True" appended, and the text box to fill.
                        if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplier"))
                            ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchSupplier", script.OpenPopUpWindow("OpenWindowSearchSupplier", "Pop_SearchSuppliers.aspx", btnValidateSupplier.ClientID + "&Sale=True", txtSupplierNumber.ClientID, 670, 550), true);
                        if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCustomer"))
                            ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCustomer", script.OpenPopUpWindow("OpenWindowSearchCustomer", "Pop_SearchCustomers.aspx", btnValidateCustomer.ClientID + "&Sale=True", txtCustomerNumber.ClientID, 670, 550), true);

                        /* Title Label for Filters */
                        Title = Resources.SupplyTrack.InvoicesSearch;
                        lblCompanyPartNumber.Text = LocRM.GetString("NumeroParteCompania");
                        lblCreationMode.Text = LocRM.GetString("ModoCreacion");
                        lblCustomer.Text = LocRM.GetString("NumeroCliente");
                        lblIncoterm.Text = LocRM.GetString("Incoterm");
                        lblCorporativeNumber.Text = LocRM.GetString("CorporativeNumber");
                        lblInvoiceDate.Text = LocRM.GetString("FechaFactura");
                        lblSerieNumber.Text = LocRM.GetString("NumeroSerie");
                        lblSupplierPartNumber.Text = LocRM.GetString("NumeroParteProveedor");

                        // The "-1", "T" and "F" values are the ones FillGrid turns into the
                        // ModoCreacion character.
                        cmbCreationMode.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                        cmbCreationMode.Items.Add(new ListItem(LocRM.GetString("Transferencia"), "T"));
                        cmbCreationMode.Items.Add(new ListItem(Resources.SupplyTrack.Invoice, "F"));

                        /* Bring DocumentImage type for the DocumentImage add operation in next page. */
                        Get_DocumentType();
                        //Fill supplier by deffault (if type of login is Supplier).
                        if (Session["Tipo"].ToString() == "P" || Session["Tipo"].ToString() == "T") loadDefaultSupplierLocation(Session["Tipo"].ToString());
                        // Currency, incoterm and payment term combos each get a fresh catalog
                        // finder and the login info of the current session.
                        LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();

                        CatalogFinder catalogFinder = new CatalogFinder();

                        IList<CatCurrency> lstCurrency = new CatCurrencyBLL(loginInfo).Select(catalogFinder);
                        cmbCurrency.Fill(lstCurrency, "Name", "IdCatalog", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRecords);

                        CatalogFinder catalogFinder2 = new CatalogFinder();

                        IList<CatIncoterm> lstIncoterm = new CatIncotermBLL(loginInfo).Select(catalogFinder2);
                        cmbIncoterm.Fill(lstIncoterm, "Name", "IdCatalog", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRecords);

                        CatalogFinder catalogFinder3 = new CatalogFinder();

                        IList<CatPaymentCondition> lstPaymetCondition = new CatPaymentConditionBLL(loginInfo).Select(catalogFinder3);
                        cmbPaymentTerms.Fill(lstPaymetCondition, "Description", "IdCatalog", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRecords);

                        Fill_Annexes();

                        AddFilterToAC();

                        Fill_InvoiceTemplateDDL();

                        // The order id is copied into the hidden field and removed from the
                        // session. It therefore filters only this first search, and later
                        // postbacks read it from the hidden field.
                        if (Session["IdOrdenCompra"] != null)
                        {
                            this.hdnIdOrder.Value = Session["IdOrdenCompra"].ToString();
                            Session.Remove("IdOrdenCompra");
                        }

                        // Initial search in recent mode. It becomes a parameter search when the
                        // hidden order id was just set.
                        FillGrid (true);

                        // Only the value "NF" of the msg query parameter shows the
                        // invoice-not-found message.
                        if (Request.QueryString["msg"] != null && Request.QueryString["msg"] == "NF")
                            lblMessages.Text = Resources.Errors.InvoiceNotFound;
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                }
            } 
            
            /// <summary>
            /// Call function that retorno the default locatios and default location suppiler.
            /// </summary>
            /// <param name="entityType"></param>
            private void loadDefaultSupplierLocation(string entityType)
            {
                // Finds the entity of this login and type in the current company, then shows the
                // first location of that entity in the supplier fields. Nothing is shown when
                // there is no entity or no location.
                EntidadFinder entityFinder = new EntidadFinder();
                entityFinder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                entityFinder.Login = Session["Login"].ToString();
                entityFinder.TipoEntidad = entityType;
                Entidad entity = getEntity(entityFinder);
                if (entity != null)
                {
                    UbicacionFinder locationfinder = new UbicacionFinder();
                    locationfinder.IdEntidad = entity.IdEntidad;
                    IList<Ubicacion> locationList = getLocation(locationfinder);
                    Ubicacion location = (locationList.Count > 0) ? locationList[0] : null;
                    if (location != null)
                    {
                        this.lblInfoSupplierName.Text = entity.RazonSocial;
                        this.lblInfoSupplierAdress.Text = location.Domicilio;
                        this.lblInfoSupplierLocation.Text = location.Descripcion;
                        this.txtSupplierNumber.Text = location.NumeroUbicacion;
                        // The supplier number stays editable only when the entity has several
                        // locations. For example, one location disables it, while three locations
                        // show the first and leave it enabled.
                        this.txtSupplierNumber.Enabled = (locationList.Count > 1);

                    }

                }

                
            }

            /// <summary>
            /// Opens the selected invoice. The record hashtable holds the grid fields, and its
            /// IdFactura is stored in the session and passed in the query string.
            /// </summary>
            protected void grdPurchaseInvoice_Select(object sender, Obout.Grid.GridRecordEventArgs e)
            {
                string id="-1" ;
                try
                {
                    // Only the first selected record is used. An IdFactura that is not numeric
                    // throws FormatException, which this catch does not handle.
                    Hashtable info = (Hashtable)e.RecordsCollection[0];
                    id = info["IdFactura"].ToString();
                    Session.Add("tmpIdSalesInvoice", int.Parse(id));
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                }
                // Runs even after a caught validation error, and then passes id -1. Passing true
                // ends the response right after the redirect.
                Response.Redirect("~/WEB/Forms/Pag_AddSaleInvoice.aspx?IdInvoice=" + id, true);
            }

            protected void btnSearch_Click(object sender, EventArgs e)
            {
                try
                {
                    lblMessages.Text = string.Empty;
                    // A user search always uses the parameter query and never the recent-list
                    // limit.
                    FillGrid(false);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                }
            }

            protected void btnNewSearch_Click(object sender, EventArgs e)
            {
                try
                {
                    this.CleanControls();
                    // Forces the UpdatePanel to re-render, so the cleared controls reach the
                    // browser in the partial response.
                    this.UpdatePanel1.Update();
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                }
            }

            protected void btnValidateSupplier_Click(object sender, EventArgs e)
            {
                try
                {
                    string id = string.Empty;

                    // A popup selection arrives as the postback event argument. When present it
                    // takes priority over the typed supplier number.
                    if (Request.Params[postEventArgumentID] != null)
                        id = Request.Params[postEventArgumentID].Trim();
                        
                    // With no id and no typed number, only the visible supplier fields are
                    // cleared. The hidden ids keep their values.
                    if (id != string.Empty || this.txtSupplierNumber.Text.Trim() != string.Empty)
                    {
                        UbicacionFinder locationFinder = new UbicacionFinder();
                        // Locations are always looked up under the company of the session.
                        locationFinder.IdEntidadUbicacion = int.Parse(Session["IdCompania"].ToString());

                        if (id != string.Empty)
                            locationFinder.IdUbicacion = Convert.ToInt32(id);
                        else
                            locationFinder.NumeroUbicacion = txtSupplierNumber.Text.Trim();

                        IList<Ubicacion> lstUbicacion = new List<Ubicacion>();
                        try
                        {
                            //Customer Broker
                            if (Session["Tipo"].ToString() == "A")
                            {
                                locationFinder.Login = getLoginInfo().Login;
                                locationFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                                lstUbicacion = new UbicacionBLL(getLoginInfo()).SelectCompanyUbicationsForCustomBroker(locationFinder);
                            }
                            else
                            {
                                lstUbicacion = new UbicacionBLL(getLoginInfo()).Select(locationFinder);
                            }
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                        // A supplier is accepted only when exactly one location matches. Only then
                        // are the hidden supplier and location ids updated, which the seller
                        // filter and FillGrid read.
                        if (lstUbicacion != null && lstUbicacion.Count == 1)
                        {
                            txtSupplierNumber.Text = lstUbicacion[0].NumeroUbicacion;
                            this.lblInfoSupplierName.Text = lstUbicacion[0].RazonSocial;
                            this.lblInfoSupplierAdress.Text = lstUbicacion[0].Domicilio;
                            lblInfoSupplierLocation.Text = lstUbicacion[0].Descripcion;
                            hdnIdSupplier.Value = lstUbicacion[0].IdEntidad.ToString();
                            hdnIdSupplierLocation.Value = lstUbicacion[0].IdUbicacion.ToString();
                        }
                        else
                        {
                            txtSupplierNumber.Text = string.Empty;
                            lblInfoSupplierAdress.Text = string.Empty;
                            lblInfoSupplierName.Text = string.Empty;
                            this.lblInfoSupplierLocation.Text = string.Empty;
                        }
                    }
                    else
                    {
                        txtSupplierNumber.Text = string.Empty;
                        lblInfoSupplierAdress.Text = string.Empty;
                        lblInfoSupplierName.Text = string.Empty;
                        lblInfoSupplierLocation.Text = string.Empty;
                    }

                    // Runs after every outcome so the seller autocomplete follows the current
                    // hidden supplier id.
                    AddFilterToAC();
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                
            }

            protected void btnValidateCustomer_Click(object sender, EventArgs e)
            {
                try
                {
                    string id = string.Empty;

                    // The event argument is ignored when the page itself is the sender. In that
                    // case the typed customer number is used.
                    if (Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                        id = Request.Params[postEventArgumentID].Trim();

                    if (id != string.Empty || txtCustomerNumber.Text.Trim() != string.Empty)
                    {
                        Ubicacion location = null;

                        UbicacionFinder locationFinder = new UbicacionFinder();
                        if (id != string.Empty)
                            locationFinder.IdUbicacion = Convert.ToInt32(id);
                        else
                            locationFinder.NumeroUbicacion = txtCustomerNumber.Text.Trim();

                        locationFinder.TipoEntidad = "L";
                        // Customer locations ("L") are searched under the validated supplier, or
                        // under the session company when hdnIdSupplier is "-1".
                        locationFinder.IdEntidadPadre = int.Parse(hdnIdSupplier.Value != "-1" ? hdnIdSupplier.Value : Session["IdCompania"].ToString());
                        locationFinder.Login = Session["login"].ToString();

                        IList<Ubicacion> locationList = new List<Ubicacion>();
                        try
                        {
                            //Custom Broker
                            if (Session["Tipo"].ToString() == "A")
                            {
                                locationFinder.TipoEntidadLogin = Session["Tipo"].ToString();
                                locationList = new UbicacionBLL(getLoginInfo()).SelectCustomerUbicationsForCustomBroker(locationFinder);
                            }
                            else
                            {
                                locationList = new UbicacionBLL(getLoginInfo()).Select(locationFinder);
                            }
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                        // Unlike the supplier check, any number of matches is accepted, and the
                        // first one is used. An empty result, including one after a caught
                        // validation error, clears the visible fields.
                        if (locationList.Count > 0) location = locationList[0];
                        if (location != null)
                        {
                            hdnIdCustomer.Value = location.IdEntidad.ToString();
                            hdnIdCustomerLocation.Value = location.IdUbicacion.ToString();
                            txtCustomerNumber.Text = location.NumeroUbicacion;
                            lblInfoCustomerName.Text = location.RazonSocial;
                            lblInfoCustomerAdress.Text = location.Domicilio;
                            lblInfoCustomerLocation.Text = location.Descripcion;
                        }
                        else
                        {
                            txtCustomerNumber.Text = string.Empty;
                            lblInfoCustomerName.Text = string.Empty;
                            lblInfoCustomerAdress.Text = string.Empty;
                            lblInfoCustomerLocation.Text = string.Empty;
                        }
                    }
                    else
                    {
                        txtCustomerNumber.Text = string.Empty;
                        lblInfoCustomerName.Text = string.Empty;
                        lblInfoCustomerAdress.Text = string.Empty;
                        lblInfoCustomerLocation.Text = string.Empty;
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                }
            }

            /// <summary>
            /// Wires the image button of each data row to open the attach file window for its invoice.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            protected void grdPurchaseInvoice_RowDataBound(object sender, Obout.Grid.GridRowEventArgs e)
            {
                try
                {

                    // Only data rows get a click handler. Header and footer rows are skipped.
                    if (e.Row.RowType == GridRowType.DataRow)
                    {

                        // The attach page URL carries the document type and the IdFactura cell
                        // text of this row. The onclick calls OpenAddImage, registered in
                        // Page_Load, with that URL.
                        string strUrl = "Pag_AttachFile.aspx?DocType=" + Brimelor.Shared.Enums.DocumentGeneralType.PurchInvoice + "&Id="
                                        + e.Row.Cells[grdPurchaseInvoice.Columns.GetColumnIndexByDataField("IdFactura")].Text;

                        ((System.Web.UI.HtmlControls.HtmlInputButton)(e.Row.Cells[grdPurchaseInvoice.Columns.GetColumnIndexByDataField("")].Controls[0].Controls[0].Controls[0].FindControl("lnkImage"))).Attributes.Add("onclick", "OpenAddImage('" + strUrl + "')");
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                }
            }

            /// <summary>
            /// Binds the invoice templates of the login company with Compra false. It then appends
            /// a "(---)" item with value -1 and selects it.
            /// </summary>
            public void Fill_InvoiceTemplateDDL()
            {
                InvoiceTemplateBLL classBLL = new InvoiceTemplateBLL(getLoginInfo());
                InvoiceTemplate centinel = new InvoiceTemplate();
                centinel.IdCompany = getLoginInfo().IdCompany;
                centinel.Compra = false;
                ddlInvoiceTemplate.DataSource = classBLL.Select(centinel);
                ddlInvoiceTemplate.DataBind();
                // The item is added after DataBind, so it is last in the list and survives the
                // binding. btnContinue_Click passes -1 when the user keeps it.
                ListItem item = new ListItem("(---)", "-1");
                //add item when don't any InvoiceTemplate
                ddlInvoiceTemplate.Items.Add(item);
                this.ddlInvoiceTemplate.SelectedValue = "-1";
            }

            /// <summary>
            /// Starts a new sale invoice. With no templates it redirects with template -1. With
            /// templates it uses the default sale template from the settings when that id is
            /// positive, and otherwise opens the template dialog.
            /// </summary>
            protected void btnNew_Click(object sender, EventArgs e)
            {

                InvoiceTemplateBLL classBLL = new InvoiceTemplateBLL(getLoginInfo());
                InvoiceTemplate centinel = new InvoiceTemplate();
                IList<InvoiceTemplate> invoiceTemplates = new List<InvoiceTemplate>();
                centinel.IdCompany = getLoginInfo().IdCompany;
                centinel.Compra = false;
                invoiceTemplates = classBLL.Select(centinel);
                if (invoiceTemplates.Count > 0)
                {
                    SettingsBLL classsetting = new SettingsBLL(getLoginInfo());
                    Settings set = classsetting.SelectInvoiceTemplates(centinel.IdCompany);
                    // A default id of zero or less means no default is set, so the user chooses in
                    // the dialog. Its continue button then runs btnContinue_Click.
                    if (set.IdDefaultInvoiceTemplateSale > 0)
                    {
                        ResponseRedirect("Pag_AddSaleInvoice.aspx?IdInvoiceTemplate=" + set.IdDefaultInvoiceTemplateSale);
                    }
                    else
                    {
                        //Let the user choose a template in the dialog.
                        dlgInvoiceTemplate.VisibleOnLoad = true;
                    }
                }
                else
                {
                    ResponseRedirect("Pag_AddSaleInvoice.aspx?IdInvoiceTemplate=-1");
                }

            }

            /// <summary>
            /// Redirects with whatever the template list holds when clicked, which is -1 when
            /// "(---)" is still selected.
            /// </summary>
            protected void btnContinue_Click(object sender, EventArgs e)
            {
                ResponseRedirect("Pag_AddSaleInvoice.aspx?IdInvoiceTemplate=" + this.ddlInvoiceTemplate.SelectedValue);
            }
        #endregion
    }
}
