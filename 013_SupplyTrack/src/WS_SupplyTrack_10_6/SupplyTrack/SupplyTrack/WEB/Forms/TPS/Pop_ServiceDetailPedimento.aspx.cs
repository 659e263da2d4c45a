/*
 * Drives a popup that adds a service line to an invoice and ties that line to one or more
 * pedimentos. On first load it reads the invoice named by the IdInvoice query value, as a purchase
 * or a sale invoice depending on whether Sale is present, and copies its supplier, currency and
 * location data into common. It then sets the page up for one of two modes kept in view state: a
 * normal invoice picks one pedimento through ssPedimento, while an extra-charges invoice builds a
 * list of pedimentos held as JSON in a hidden field and picks a quotation whose contributions or
 * extra charges set the price. The add buttons build an InvoiceServiceDetail from common, insert
 * it with the mode's pedimento data, recalculate the invoice and emit script that refreshes the
 * opener. Two static web methods read a pedimento total and check for a linked image; the second
 * relies on a document type that Page_Load stores in session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Objects.Others;
using Resources;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ServiceDetailPedimento : SupplyTrackPage
    {        
        #region Properties

        /// <summary>
        /// Chooses between the two modes of the page. It is kept in view state so the choice made
        /// on first load survives postbacks, and it reads as false when never set.
        /// </summary>
        protected bool ExtraChargesInvoice
        {
            get { return (bool)(ViewState["ExtraChargesInvoice"] ?? false); }
            set { ViewState["ExtraChargesInvoice"] = value; }
        }

        /// <summary>
        /// Module code passed to insertPedimentoDetail: "EC" for an extra-charges invoice, "I"
        /// otherwise.
        /// </summary>
        protected string Module
        {
            get { return ExtraChargesInvoice ? "EC" : "I"; }
        }

        /// <summary>
        /// Operation type of the pedimento found by ssPedimento, stored in view state between the
        /// search postback and the add postback; it is -1 until a pedimento is found.
        /// </summary>
        protected int OperationType
        {
            get { return (int)(ViewState["OperationType"] ?? -1); }
            set { ViewState["OperationType"] = value; }
        }


        /// <summary>
        /// List of pedimentos for an extra-charges invoice, kept as JSON in hdnPedimentosToRelate.
        /// Every read deserializes a fresh list, so changes to it last only when assigned back
        /// through the setter. When the field yields null, the getter first writes an empty list
        /// into the field and then returns it.
        /// </summary>
        protected List<Pedimento> PedimentosToRelate
        {
            get { return new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<List<Pedimento>>(hdnPedimentosToRelate.Value) ?? (PedimentosToRelate = new List<Pedimento>()); }
            set { hdnPedimentosToRelate.Value = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(value); }
        }

        #endregion

        #region Variables
        /// <summary>
        /// Ids from the comma-separated selectedIdPedimentos query value, e.g. "12,15" gives [12,
        /// 15]; an absent value gives an empty list. The query string is parsed again on each read.
        /// </summary>
        private IList<int> LstIdPrepedimento
        {
            get
            {
                List<int> pedimento = new List<int>();
                if (Request.QueryString["selectedIdPedimentos"] != null)
                {
                    string[] listPedimentos = Request.QueryString["selectedIdPedimentos"].Split(',');
                    foreach (string item in listPedimentos)
                        pedimento.Add(int.Parse(item));
                }
                return pedimento;
            }
        }

        /// <summary>
        /// True whenever the OpenedFromInvoicePage query key is present, whatever its value; it
        /// picks which refresh script addServiceDetail sends to the opener.
        /// </summary>
        private bool OpenedFromInvoicePage
        {
            get { return Request.QueryString["OpenedFromInvoicePage"] != null; }
        }

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request; later postbacks rely on view state, the hidden
            // field and common.
            if (!IsPostBack)
            {
                this.Page.Title = Resources.SupplyTrack.ServiceDetail;
                Script scriptClass = new Script();
                int idInvoice;
                // If IdInvoice is not a number, TryParse leaves idInvoice at 0.
                int.TryParse(Request.QueryString["IdInvoice"].ToString(), out idInvoice);
                int idCompanyLocation = -1;
                try
                {
                    common.preLoadCurrency();
                    // Without a Sale query value the invoice is read as a purchase invoice, and
                    // with one as a sale invoice; both branches copy the same fields into common
                    // and set the mode.
                    if (Request.QueryString["Sale"] == null)
                    {
                        FacturaCompra invoice = new FacturaCompraBLL(getLoginInfo()).Select(idInvoice);
                        common.IdInvoice = invoice.IdFactura;
                        common.IdLocationSupplier = invoice.IdUbicacionProveedor;
                        common.IdLocationCustomer = invoice.IdUbicacionCliente;
                        common.IdSupplier = invoice.IdProveedor;
                        idCompanyLocation = invoice.IdUbicacionCompania;
                        common.IdCurrency = invoice.IdMoneda;
                        common.CurrencyConversion = invoice.FactorMoneda;
                        common.ExchangeRate = invoice.TipoCambio;
                        ExtraChargesInvoice = invoice.ExtraCharges;
                    }
                    else
                    {
                        FacturaVenta invoice = new FacturaVentaBLL(getLoginInfo()).Select(idInvoice);
                        common.IdInvoice = invoice.IdFactura;
                        common.IdLocationSupplier = invoice.IdUbicacionProveedor;
                        common.IdLocationCustomer = invoice.IdUbicacionCliente;
                        common.IdSupplier = invoice.IdProveedor;
                        idCompanyLocation = invoice.IdUbicacionCompania;
                        common.IdCurrency = invoice.IdMoneda;
                        common.CurrencyConversion = invoice.FactorMoneda;
                        common.ExchangeRate = invoice.TipoCambio;
                        ExtraChargesInvoice = invoice.ExtraCharges;
                    }
                    
                    
                    // Compares the countries of the company location and the supplier location:
                    // equal countries mark the service as national, which addServiceDetail later
                    // stores as Domestic.
                    UbicacionBLL locationBLL = new UbicacionBLL(getLoginInfo());                    
                    common.IdCountryCia = locationBLL.Select(idCompanyLocation).IdPais;
                    common.IdCountrySup = locationBLL.Select(common.IdLocationSupplier).IdPais;
                    common.IsNational = common.IdCountryCia == common.IdCountrySup;
                }
                catch (Exception ex)
                {
                    // Load errors are shown in lblMessage, and the page still goes on to set up
                    // its controls with whatever common holds at that point.
                    lblMessage.Text = handleError(ex);
                }

                // Must run on first load before client script calls linkedImage, since it leaves
                // the document type in session for that web method.
                Get_DocumentType();

                #region FilterParameters
                ssPedimento.FilterParameters["IdCompania"] = getLoginInfo().IdCompany;
                ssPedimento.FilterParameters["Culture"] = getLoginInfo().Culture;
                // Normal invoice: the search offers only authorized pedimentos whose dispatch
                // entity is this invoice's supplier.
                if (!ExtraChargesInvoice)
                {
                    ssPedimento.FilterParameters["Autorizado"] = true;
                    ssPedimento.FilterParameters["IdEntidadDespacho"] = common.IdSupplier;
                    ssPedimento.FilterParameters["NoRelacionadosFull"] = true;
                    ssPedimento.FilterParameters["IdSCMInvoiceException"] = common.IdInvoice; // Se envía para mostrar pedimentos que se estan relacionando a la factura, mismo proveedor, pero estan deshabilitados por excepcion
                }
                else
                {
                    // Extra-charges invoice: the single-pedimento search is hidden and its
                    // validator turned off, and the to-relate grid, seeded with the query-string
                    // pedimentos, takes over.
                    ssPedimento.Display = SupplyTrackSearchControlDisplayType.None;
                    tblPedimentosToRelate.Visible = true;
                    cvPedimento.Enabled = false;
                    fillDefaultPedimentos();
                    // Placeholder item with value "-1", which
                    // ddlContribuciones_SelectedIndexChanged treats as no selection.
                    ddlContribuciones.Items.Add("(---)"); ddlContribuciones.Items[ddlContribuciones.Items.Count - 1].Value = "-1";
                    ssQuotation.FilterParameters["IdEntidad"] = getLoginInfo().IdCompany;
                    ssQuotation.FilterParameters["Culture"] = getLoginInfo().Culture;
                    ssQuotation.FilterParameters["Activo"] = true;
                    
                    if (Session["Tipo"].ToString() == "T") // Si el que usuario esta logeado es un TPS solo mostrar sus cotizaciones
                        ssQuotation.FilterParameters["IdProveedorTransporte"] = (int)Session["IdEntidad"];
                }
                #endregion
            }
        }

        /// <summary>
        /// Extra charges for the given quotation in the page culture; used as the ddlContribuciones
        /// source when the extra-charges option is chosen.
        /// </summary>
        private IList<CargoExtraTabulador> loadCargoExtra(int idQuotation)
        {
            CargoExtraTabuladorBLL bll = new CargoExtraTabuladorBLL(getLoginInfo());
            IList<CargoExtraTabulador> objects = new List<CargoExtraTabulador>();
            CargoExtraFinder criteria = new CargoExtraFinder();
            criteria.IdTabulador = idQuotation;
            criteria.Culture = Culture;
            objects = bll.Select(criteria);
            return objects;
        }

        /// <summary>
        /// Seeds PedimentosToRelate from the query-string ids, skipping ids already added and ids
        /// for which getPedimento gives null, then shows them in the grid. The list is written back
        /// through the setter before the grid is filled from a fresh read.
        /// </summary>
        private void fillDefaultPedimentos()
        {
            List<Pedimento> defaultPedimentos = new List<Pedimento>();
            if (LstIdPrepedimento != null && LstIdPrepedimento.Count > 0)
            {
                Pedimento pedimento;

                foreach (int idPedimento in LstIdPrepedimento)
                    if (!defaultPedimentos.Exists(p => p.IdPrepedimento == idPedimento))
                    {
                        pedimento = getPedimento(idPedimento);
                        if (pedimento != null)
                            defaultPedimentos.Add(pedimento);
                    }
            }
            PedimentosToRelate = defaultPedimentos;
            FillObjects.FillOboutGrid(grdPedimentosToRelate, PedimentosToRelate, getLoginInfo().Culture);
        }

        /// <summary>
        /// Turns an exception into display text. Messages starting with "BLL" are keys in the
        /// Errors resources. Otherwise the thread cultures are set from the session culture, and
        /// messages starting with "1BLL" are looked up in the resource set named by the AppStrings
        /// setting. Any other message yields a generic support text.
        /// </summary>
        private static string handleError(Exception ex)
        {
            string msgError;
            if (ex.Message.StartsWith("BLL"))
                msgError = Resources.Errors.ResourceManager.GetString(ex.Message);
            else
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)(System.Web.HttpContext.Current.Session["culture"]));
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)(System.Web.HttpContext.Current.Session["culture"]));
                System.Resources.ResourceManager rm = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                msgError = ex.Message.StartsWith("1BLL") ? rm.GetString(ex.Message) : "An exception happened. Contact Support";
            }
            return msgError;
        }


        /// <summary>
        /// Page method callable from client script; being static, it takes its login data from
        /// getLoginInfo rather than from page state. Returns the pedimento's PagoTotal, or 0 for an
        /// OpType other than 1 or 2.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static decimal getPedimentoTotal(int OpType, int idPedimento)
        {
            decimal totalPedimento = 0;
            LoginInfo session = getLoginInfo();
            try
            {
                switch (OpType) 
                {
                    case 1: //Import
                        PedimentoImpoBLL bll = new PedimentoImpoBLL(session);
                        PedimentoImpo import = bll.Select(idPedimento);
                        totalPedimento = (decimal)import.PagoTotal;
                        break;
                    case 2: //Export
                        PedimentoExpoBLL blle = new PedimentoExpoBLL(session);
                        PedimentoExpo export = blle.Select(idPedimento);
                        totalPedimento = (decimal)export.PagoTotal;
                        break;
                }
                return totalPedimento;
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Finds the catalog id for this page's document type and keeps it in
        /// Session["tmpDocumentType"] only when exactly one match comes back. On a lookup error, or
        /// with any other count, the session value is left as it was. The last document id is
        /// cleared in every case.
        /// </summary>
        private void Get_DocumentType()
        {
            CatalogFinder finder = new CatalogFinder();
            finder.Type = "PED+TPS"; // Type of document TPS; Pedimentos
            finder.Culture = Session["culture"].ToString();
            finder.IdCompany = int.Parse(Session["IdCompania"].ToString());
            IList<CatDocumentImage> result = new List<CatDocumentImage>();

            try { result = new CatDocumentImageBLL(getLoginInfo()).Select(finder); }
            catch (Exception ex) { lblMessage.Text = handleError(ex); }

            if (result.Count == 1)//Always Should be one file Type
                Session["tmpDocumentType"] = result[0].IdCatalog;

            //Remove the Last id
            Session.Remove("tmpIdDocument");
        }

        /// <summary>
        /// </summary>
        /// <param name="idDocument"></param>
        /// <returns>Regresa si el documento tiene o no una imagen ligada</returns>
        [System.Web.Services.WebMethod]
        public static bool linkedImage(int idDocument)
        {
            LoginInfo session = getLoginInfo();//Obtenemos los datos de la sesion
            CatImageBLL imageBLL = new CatImageBLL(session);
            CatalogFinder finder = new CatalogFinder();

            finder.Culture = session.Culture;
            finder.IdCompany = session.IdCompany;

            //If the param is send the user is on the Edit page
            if (idDocument > 0)
                finder.IdGeneric = idDocument;

            // Uses the type stored by Get_DocumentType, or -1 when the session holds none.
            finder.IdType = int.Parse((HttpContext.Current.Session["tmpDocumentType"] ?? -1).ToString());

            IList<CatImage> result;
            try
            {
                result = imageBLL.Select(finder);
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // True when the finder returns at least one image for the type, and for the given
            // document when one was passed.
            return result.Count > 0;
        }


        /// <summary>
        /// btnAdd_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // Stops when any page validator fails; in extra-charges mode cvPedimento was turned
            // off in Page_Load.
            if (!Page.IsValid)
                return;
            try
            {
                // The add-and-close button closes the popup after saving; the other add button
                // reloads the popup for another entry.
                addServiceDetail(sender==btnAddAndClose);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves the service line only when common holds an invoice id; with 0, nothing is inserted
        /// and no script is sent.
        /// </summary>
        private void addServiceDetail(bool closeWindow)
        {
            // Insert InvoiceServiceDetail instance into the data source
            if (common.IdInvoice != 0)
            {
                InvoiceServiceDetail serviceDetail = new InvoiceServiceDetail();
                serviceDetail.IdInvoice = common.IdInvoice;
                serviceDetail.Item = common.Item;
                serviceDetail.IdService = common.IdService;
                serviceDetail.UnitaryPrice = common.UnitaryPrice;
                serviceDetail.Quantity = common.Quantity;
                serviceDetail.Comments = common.Comments;
                serviceDetail.IdAnnex = common.IdAnnex;
                // Fixed values for fields this popup does not collect.
                serviceDetail.IdContract = -1;
                serviceDetail.Buyer = string.Empty;
                serviceDetail.IdServiceInPedimento = 0;
                serviceDetail.Own = common.IsOwn;
                serviceDetail.Domestic = common.IsNational;
                serviceDetail.Taxes = common.Taxes;
                serviceDetail.IdCurrency = common.IdCurrency;
                serviceDetail.CurrencyConversion = common.CurrencyConversion;
                serviceDetail.ExchangeRate = common.ExchangeRate;

                LoginInfo session = getLoginInfo();
                InvoiceServiceDetailBLL serviceBLL = new InvoiceServiceDetailBLL(session);
                int idCostoTabulador = -1;
                int idCargoExtra = -1;
                decimal CostoAsignado = 0;
                // Assigned cost by radio choice. "0" uses a customs contribution, whose cost is
                // the estimate for the first pedimento in the grid and the chosen quotation. "1"
                // uses an extra charge priced by SelectCargoExtraEstimado. For the placeholder or
                // any other radio value the ids stay -1 and the cost stays 0, though a non-numeric
                // dropdown value leaves the id at 0 after TryParse.
                switch (rblContribuciones.SelectedValue) {
                    case "0":
                        if (int.TryParse(ddlContribuciones.SelectedValue, out idCostoTabulador))
                        {
                            if (idCostoTabulador > 0)
                            {
                                CostoAsignado = SelectCostoTabuladorEstimado(SelectPrepedimento(), ssQuotation.ObjectId).Costo;
                            }
                        }
                        break;
                    case "1":
                        if (int.TryParse(ddlContribuciones.SelectedValue, out idCargoExtra))
                        {
                            if (idCargoExtra > 0)
                            {
                                CargoExtraTabulador cargoExtra = SelectCargoExtra(idCargoExtra);
                                CostoAsignado = SelectCargoExtraEstimado(cargoExtra);
                            }
                        }
                        break;
                }

                // Normal mode sends the single pedimento from hdnIdPedimento with its operation
                // type; extra-charges mode sends the whole to-relate list along with the chosen
                // quotation.
                if (!ExtraChargesInvoice) serviceBLL.insertPedimentoDetail(serviceDetail, OperationType, int.Parse(hdnIdPedimento.Value), common.TPSInvoices, idCostoTabulador, idCargoExtra, CostoAsignado, Module);
                else serviceBLL.insertPedimentoDetail(serviceDetail, PedimentosToRelate, common.TPSInvoices, idCostoTabulador, idCargoExtra, ssQuotation.ObjectId, CostoAsignado, Module);
                
                // Recalculates the invoice after the insert, through the purchase or sale path
                // that matches the choice made in Page_Load.
                if (Request.QueryString["Sale"] == null)
                    new FacturaCompraBLL(session).CalculateInvoice(new FacturaCompraBLL(session).Select(serviceDetail.IdInvoice));
                else
                     new FacturaVentaBLL(session).PublicCalculateInvoice(new FacturaVentaBLL(session).Select(serviceDetail.IdInvoice));
                // Startup scripts run in the browser after the partial postback of udpApply.
                // Without the invoice-page flag the opener's Update is called; with it, the
                // opener's service grid is refreshed and its reload button posted back.
                if (closeWindow)
                {
                    if (!OpenedFromInvoicePage)
                        ScriptManager.RegisterStartupScript(udpApply, this.GetType(), "close", "window.close(); window.opener.Update();", true);
                    else
                        ScriptManager.RegisterStartupScript(udpApply, this.GetType(), "close", "try { window.opener.grdPurchaseInvoiceServiceItems.executeUpdate('Refresh'); window.opener.__doPostBack('ctl00$ContentPlaceHolder1$btnReload', 'Details'); } catch (ex) { alert(ex.message); } window.close();", true);
                }
                else
                {
                    // Encoded so the URL can sit inside the single-quoted script string that
                    // reloads the popup.
                    string currentUrl = HttpUtility.JavaScriptStringEncode(Page.Request.Url.ToString());
                    if (!OpenedFromInvoicePage)
                        ScriptManager.RegisterStartupScript(udpApply, this.GetType(), "refresh", " window.opener.Update(); location.href='" + currentUrl + "';", true);
                    else
                        ScriptManager.RegisterStartupScript(udpApply, this.GetType(), "close", "try { window.opener.grdPurchaseInvoiceServiceItems.executeUpdate('Refresh'); window.opener.__doPostBack('ctl00$ContentPlaceHolder1$btnReload', 'Details'); } catch (ex) { alert(ex.message); } location.href='" + currentUrl + "';", true);
                }
            }
        }

        /// <summary>
        /// Handles a pedimento found by ssPedimento. Normal mode records its operation type, its id
        /// and its total as the unit price, and shows a marker when the document is already related
        /// to another invoice of the same supplier. Extra-charges mode adds the pedimento to the
        /// to-relate list unless one with the same IdPrepedimento is already there, then clears the
        /// search for the next pick.
        /// </summary>
        protected void ssPedimento_Validated(object sender, SupplyTrackSearchControlEventArgs<Pedimento> e)
        {
            List<Pedimento> currentList;
            try
            {
                if (e.Exception != null)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                }
                else
                {
                    if (e.ObjectFound)
                    {
                        if (!ExtraChargesInvoice)
                        {
                            OperationType = e.SupplyTrackObject.TipoOperacion;
                            hdnIdPedimento.Value = e.SupplyTrackObject.IdPrepedimento.ToString();
                            common.UnitaryPrice=(decimal)e.SupplyTrackObject.PagoTotal;

                            imgDocumentRelatedToAnotherInvoice.Visible = new FacturaBLL(getLoginInfo()).isDocumentRelatedToAnotherInvoiceOfTheSameSupplier(e.SupplyTrackObject.IdPrepedimento, e.SupplyTrackObject.TipoOperacion, common.IdInvoice);
                        }
                        else
                        {
                            currentList = PedimentosToRelate;
                            if (!currentList.Exists(p => p.IdPrepedimento == e.SupplyTrackObject.IdPrepedimento))
                            {
                                currentList.Add(e.SupplyTrackObject);
                                FillObjects.FillOboutGrid(grdPedimentosToRelate, currentList, getLoginInfo().Culture);
                                // Written back because each read of PedimentosToRelate returns a
                                // new list.
                                PedimentosToRelate = currentList;
                            }
                            ssPedimento.Clear();
                        }
                    }
                    else
                    {
                        lblMessage.Text = Resources.Errors.PedimentNotFound;
                    }
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Hides the marker that ssPedimento_Validated may have shown, once the search is cleared.
        /// </summary>
        protected void ssPedimento_Cleared(object sender, EventArgs e)
        {
            imgDocumentRelatedToAnotherInvoice.Visible = false;
        }

        /// <summary>
        /// Grid update with an Add value: adds that pedimento to the list unless one with the same
        /// IdPrepedimento is present, and refills the grid. It then throws an exception whose
        /// message is "lst&amp;=" followed by the JSON of the list, so the handler never completes
        /// normally. Without an Add value nothing happens.
        /// </summary>
        protected void grdPedimentosToRelate_update(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            if (e.Record["Add"] != null)
            {
                System.Web.Script.Serialization.JavaScriptSerializer jss = new System.Web.Script.Serialization.JavaScriptSerializer();
                List<Pedimento> grid_data_source = PedimentosToRelate;

                try
                {
                    LoginInfo session = getLoginInfo();
                    int idPedimento;
                    bool isFound = false;
                    int.TryParse(e.Record["Add"].ToString(), out idPedimento);

                    foreach (Pedimento p in grid_data_source)
                        if (p.IdPrepedimento == idPedimento)
                            isFound = true;
                        
                    if (!isFound)
                    {
                        Pedimento result = getPedimento(int.Parse(e.Record["Add"].ToString()));
                        if (!grid_data_source.Contains(result))
                            grid_data_source.Add(result);
                    }
                   
                    FillObjects.FillOboutGrid(grdPedimentosToRelate, grid_data_source, session.Culture);
                }
                catch (SupplyTrackValidationException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                throw new Exception("lst&=" + jss.Serialize(grid_data_source));
            }
        }

        /// <summary>
        /// Looks up a pedimento by IdPrepedimento in the session culture and returns the first
        /// match.
        /// </summary>
        private Pedimento getPedimento(int idPedimento)
        {
            try
            {
                LoginInfo session = getLoginInfo();
                PedimentoFinder finder = new PedimentoFinder();
                finder.Culture = session.Culture;
                finder.IdPrepedimento = idPedimento;
                return new PedimentoBLL(session).Select(finder)[0];
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Grid delete: removes the list entry whose IdPrepedimento matches the record (the last
        /// one if several match) and refills the grid. It then throws with "lst&amp;=" followed by
        /// the JSON of the remaining list as the message.
        /// </summary>
        protected void grdPedimentosToRelate_delete(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            System.Web.Script.Serialization.JavaScriptSerializer jss = new System.Web.Script.Serialization.JavaScriptSerializer();
            IList<Pedimento> grid_data_source = PedimentosToRelate;
            try
            {
                Pedimento pedimentoToBeDeleted = null;
                foreach (Pedimento p in grid_data_source)
                {
                    if (p.IdPrepedimento == int.Parse(e.Record["IdPrepedimento"].ToString()))
                        pedimentoToBeDeleted = p;
                }
                grid_data_source.Remove(pedimentoToBeDeleted);
                FillObjects.FillOboutGrid(grdPedimentosToRelate, grid_data_source, (getLoginInfo()).Culture);
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            throw new Exception("lst&=" + jss.Serialize(grid_data_source));
        }

        /// <summary>
        /// Consulta el costo de tabulador estimado en base a un id de prepedimento y id de tabulador
        /// </summary>
        /// <param name="idPrepedimento">Idprepedimento de la factura</param>
        /// <param name="idQuotation">Id de la coizacion</param>
        /// <returns>Costo Tabulador</returns>
        protected CostoTabulador SelectCostoTabuladorEstimado(int idPrepedimento, int idQuotation) {
            // Estimated tariff cost for a pedimento under a quotation; its Costo and Distancia
            // feed the price calculations on this page.
            CostoTabuladorBLL bll = new CostoTabuladorBLL(getLoginInfo());
            return bll.SelectCostTabuladorEstimado(idPrepedimento, idQuotation);
        }

        /// <summary>
        /// Consulta el costo del cargoextra Estimado en base a un CargoExtra y un CostoTabulador
        /// </summary>
        /// <param name="cargoExtra">Cargo extra</param>       
        /// <returns>CargoExtraEstimado</returns>
        protected decimal SelectCargoExtraEstimado(CargoExtraTabulador cargoExtra)
        {
            // Factor de Estimado
            CostoTabulador costoTabulador = SelectCostoTabuladorEstimado(SelectPrepedimento(), ssQuotation.ObjectId);
            decimal CostoAsignado = 0;
            // Type "P" is a percentage of the tariff cost, e.g. a cost of 1000 with a charge of 5
            // gives 50. Type "C" multiplies the tariff distance by the charge, e.g. 200 times 3
            // gives 600. Any other type gives 0.
            switch (cargoExtra.Tipo)
            {                                            
                case "P": CostoAsignado = (costoTabulador.Costo * cargoExtra.Costo) / 100;                         
                    break;                 
                case "C":  CostoAsignado = costoTabulador.Distancia * cargoExtra.Costo;                                         
                    break;                
            }  
            return CostoAsignado;
        }

        /// <summary>
        /// Seleccionar el prepedimento de la grid
        /// </summary>
        /// <returns></returns>
        protected int SelectPrepedimento()
        {
            // Stays -1 when the grid has no rows.
            int idPrepedimento = -1;
            foreach (Obout.Grid.GridRow row in grdPedimentosToRelate.Rows)
            {
                // Consigue el id del prepedimento en la celda N 0
                idPrepedimento = int.Parse(row.Cells[0].Text);
                break; // Se sale del for porque el registro seleccionado siempre estara en la primera posicion y solo puede haber un registro seleccionado
            }
            return idPrepedimento;
        }

        /// <summary>
        /// Cuando es modificada la selección de cargos extras o contribucines, se vacian
        /// en la lista de opciones, datos tales como IdTipoServicio, IdAnnex y Precio.
        /// Al seleccionar un registro de la lista, se cargan los datos previamente cargados
        /// en la lista
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlContribuciones_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a real entry sets the service and the unit price in common; choosing the
            // placeholder resets the service, the annex and the price.
            if (ddlContribuciones.SelectedValue != "-1") //Validacion para evitar seleccionar el registro (---) tomado como constante
            {
                if (rblContribuciones.SelectedValue == "1")
                {
                    CargoExtraTabulador cargoExtra = SelectCargoExtra(int.Parse(ddlContribuciones.SelectedValue));
                    common.IdService = cargoExtra.IdServicio;
                    common.UnitaryPrice = SelectCargoExtraEstimado(cargoExtra);
                }
                else
                {
                    // The chosen row supplies only the service id; the price is the estimate for
                    // the first grid pedimento and the quotation, not the row's own cost.
                    CostoTabulador costoTabulador = SelectCostoTabualdor(int.Parse(ddlContribuciones.SelectedValue));
                    common.IdService = costoTabulador.IdServicio;
                    common.UnitaryPrice = SelectCostoTabuladorEstimado(SelectPrepedimento(), ssQuotation.ObjectId).Costo;
                }
            }
            else
            {
                common.IdService = -1;
                common.IdAnnex = -1;
                common.UnitaryPrice = 0.00m;
            }
        }

        /// <summary>
        /// Obtiene un CargoExtra específico en base a su id 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private CargoExtraTabulador SelectCargoExtra(int id)
        {
            CargoExtraTabuladorBLL bll = new CargoExtraTabuladorBLL(getLoginInfo());
            return bll.Select(id);
        }

        /// <summary>
        /// Obtiene un CostoTabualdor específico en base a su id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private CostoTabulador SelectCostoTabualdor(int id)
        {
            CostoTabuladorBLL bll = new CostoTabuladorBLL(getLoginInfo());
            return bll.Select(id);
        }

        /// <summary>
        /// Carga lista de Contribuciones
        /// </summary>
        /// <param name="idQuotation"></param>
        /// <returns></returns>
        private IList<CostoTabulador> loadCostoTabulador(int idQuotation)
        {
            // On a lookup error the list stays empty and is returned as such.
            IList<CostoTabulador> objects = new List<CostoTabulador>();
            try
            {
                CostoTabuladorBLL bll = new CostoTabuladorBLL(getLoginInfo());
                CostoTabuladorFinder criteria = new CostoTabuladorFinder();
                criteria.IdTabulador = idQuotation;
                criteria.Culture = Culture;
                objects = bll.Select(criteria);
            }
            catch (Exception ex)
            {
                getSupplyTrackErrorMessage(ex.Message);
            }
            return objects;
        }
        
        /// <summary>
        /// Cuando se haga el evento de Validado en el componente SupplyTrackQuotation,
        /// carga ContribucionesAduana y cargos Extras asociados a la cotizacion
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ssQuotation_Validated(object sender, SupplyTrackSearchControlEventArgs<Tabulador> e)
        {
            try
            {              
                if (e.Exception != null)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                }
                else
                {
                    if (e.ObjectFound)
                    {
                        // Refills the dropdown for the radio option that is already selected.
                        loadContribuciones(rblContribuciones.SelectedValue, ssQuotation.ObjectId);
                    }
                    else
                    {
                        lblMessage.Text = Resources.Errors.QuotationNotFound;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Carga Las contribuciones o Cargos Extra, en los cuales se mostraran el nombre
        /// de las contribuciones o los cargos extras, que se van a cobrar en base a una cotizacion
        /// seleccionada
        /// </summary>
        /// <param name="opcion"></param>
        /// <param name="idQuotation"></param>
        private void loadContribuciones(string opcion, int idQuotation)
        {
            try
            {
                // Rebuilds the dropdown. It adds the placeholder, then binds the quotation's extra
                // charges for option "1" or its customs contributions otherwise, shown by
                // DescriptionContribution with id as the value.
                ddlContribuciones.Items.Clear();
                ddlContribuciones.DataTextField = "DescriptionContribution";
                ddlContribuciones.DataValueField = "id";
                ddlContribuciones.Items.Add("(---)");
                ddlContribuciones.Items[ddlContribuciones.Items.Count - 1].Value = "-1";
                if (opcion == "1")
                    ddlContribuciones.DataSource = loadCargoExtra(idQuotation);
                else
                    ddlContribuciones.DataSource = loadCostoTabulador(idQuotation);
                ddlContribuciones.DataBind();
            }
            catch (Exception ex)
            {
                getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Se ejecuta cuando se selecciona un elemento de la lista Contribuciones Aduanas o de cargos Extra
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void rblContribuciones_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads only once a quotation is picked; -1 means no quotation.
            if (ssQuotation.ObjectId != -1)
            { 
                loadContribuciones(rblContribuciones.SelectedValue, ssQuotation.ObjectId);
            }
        }
    }
}
