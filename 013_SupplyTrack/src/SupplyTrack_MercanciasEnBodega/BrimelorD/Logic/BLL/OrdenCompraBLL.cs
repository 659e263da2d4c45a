/*
 * Builds and dispatches purchase orders for OrdenCompra records. AddPuchaseOrderBySalesOrder maps
 * a sales order onto a new purchase order. It resolves company, supplier, any existing order,
 * locations and warehouse through ERP number lookups and WebServiceValidation calls, each of which
 * is checked against -1 for failure, and then inserts or updates the order unless it is only
 * validating. GetLicenses loads a stored purchase order with its details, merges them into one XML
 * document, runs it through a configured XSLT and sends the result to an external web service. The
 * remaining methods read the company's default buyer from settings or pass finder queries straight
 * through to OrdenCompraDAL.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using System.Transactions;
using System.Data;
using System.Web;
using System.Xml;
using System.IO;
using System.Xml.Xsl;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Defines the method that allow access to Purchase Order info
    /// </summary>
    public partial class OrdenCompraBLL : GenericBLL<OrdenCompra, OrdenCompraDAL, int, OrdenFinder>
    {
        #region Methods

        /// <summary>
        /// Add new purchase order based on a sales order
        /// </summary>
        /// <param name="ordenVenta">Sales order</param>
        /// <param name="validate">Validate only</param>
        /// <returns>Indicates if there were errors</returns>
        public bool AddPuchaseOrderBySalesOrder(OrdenVenta ordenVenta, bool validate)
        {
            UbicacionBLL locationBLL = new UbicacionBLL(this.li);
            NumberERPBLL numberErpBLL = new NumberERPBLL(this.li);
            OrdenCompra ordenCompra = new OrdenCompra();
            UbicacionFinder warehouseFinder = new UbicacionFinder();
            IList<Ubicacion> warehouseList;
            Ubicacion warehouse = new Ubicacion();
            NumberERP numberERP = new NumberERP();
            NumberERPFinder numberErpFinder;
            // Stays true unless ValidSalesOrder finds an existing order; true leads to
            // InsertPurchaseOrder and false to UpdatePurchaseOrder.
            bool isUpdate = true;
            // Returned as the result, so true means at least one lookup failed; nothing sets it
            // back to false once it is set.
            bool hasErrors = false;            

            //Get Number in ERP with Company Location Number
            warehouse = locationBLL.SelectObjLocationByNumber(ordenVenta.CompanyLocationNumber, "C");

            // An IdEntidad of -1 is treated as no company location ("C") found for the sales
            // order's CompanyLocationNumber, and the method then only returns true.
            if (warehouse.IdEntidad != -1)
            {
                // Looks up the ERP mapping of the customer location under the warehouse's company;
                // a null result ends the method with an error.
                numberErpFinder = new NumberERPFinder();
                numberErpFinder.IdCompany = warehouse.IdEntidad;
                numberErpFinder.NumberInERP = ordenVenta.CustomerLocationNumber;
                numberERP = numberErpBLL.SelectNumberERP(numberErpFinder);

                if (numberERP != null)
                {
                    //Consult IdCompania on Erps, and set this value to ordenCompra
                    int idCompany = WebServiceValidation.ValidCompany(numberERP.NumberCompany);
                    // Kept aside because numberERP is reassigned below; it is used later to
                    // resolve the local company location.
                    string numberCompany = numberERP.NumberCompany;

                    if (idCompany == -1)
                    {
                        hasErrors = true;
                    }
                    else
                    {
                        // The validated id becomes the buying company of the purchase order, and
                        // every later lookup is scoped to it.
                        ordenCompra.IdCompania = idCompany;

                        //Search idProveedor with the satelitte PO method
                        numberErpFinder = new NumberERPFinder();
                        // This lookup is keyed on the sales order's own company and location
                        // number, to find the supplier's ERP number.
                        numberErpFinder.IdCompany = ordenVenta.IdCompania;
                        numberErpFinder.NumberCompany = ordenVenta.CompanyLocationNumber;
                        numberERP = numberErpBLL.SelectNumberERPByCompany(numberErpFinder);

                        //If idCompany produces no results, it searches by NumberLocation
                        if (numberERP == null)
                        {
                            numberErpFinder = new NumberERPFinder();
                            numberErpFinder.IdCompany = ordenVenta.IdCompania;
                            numberErpFinder.NumberLocation = ordenVenta.CompanyLocationNumber;
                            numberERP = numberErpBLL.SelectNumberERPByLocation(numberErpFinder);
                        }

                        // Resolves the supplier as a child entity of type 'P' of the buying
                        // company, using the NumberInERP from whichever of the two lookups
                        // returned a row.
                        idCompany = WebServiceValidation.ValidChildEntity(ordenCompra.IdCompania, numberERP.NumberInERP, 'P');

                        if (idCompany == -1)
                        {
                            hasErrors = true;
                        }
                        else
                        {
                            ordenCompra.IdProveedor = idCompany;

                            //Search if exists a purchase order with the same sales order number
                            ordenCompra.NumeroOrden = ordenVenta.NumeroOrden;                            

                            // Here a result other than -1 is the id of an existing purchase order
                            // for the same company, supplier and order number, so the variable
                            // reused for ids now holds an order id.
                            idCompany = WebServiceValidation.ValidSalesOrder(ordenCompra.IdCompania, ordenCompra.IdProveedor, ordenCompra.NumeroOrden);

                            if (idCompany != -1)
                            {
                                // For example, ValidSalesOrder returning 57 sets IdOrden to 57 and
                                // sends the order to UpdatePurchaseOrder instead of inserting a
                                // new one.
                                isUpdate = false;
                                ordenCompra.IdOrden = idCompany;
                            }

                            //Foreign Location -Send NumberInERP
                            idCompany = WebServiceValidation.ValidLocation(ordenCompra.IdProveedor, numberERP.NumberInERP, string.Empty);

                            // Fields are copied and the save step is reached only when the
                            // supplier location resolves; later checks inside this branch only set
                            // hasErrors.
                            if (idCompany == -1)
                            {
                                hasErrors = true;
                            }
                            else
                            {
                                //Search in user ERP
                                UserBLL userBLL = new UserBLL(this.li);

                                ordenCompra.IdUbicacionProveedor = idCompany;
                                ordenCompra.Login = ordenVenta.Login;
                                // Passes the sales order's login and the buying company to
                                // clsAcceso, with the application connection string, before the
                                // order is saved.
                                clsAcceso.InsertaUsuarioXEntidadExist(SupplyTrack.Tools.ApplicationSettings.ConnectionString, ordenCompra.Login, ordenCompra.IdCompania);
                                // Dates, currency and payment form are copied unchanged from the
                                // sales order.
                                ordenCompra.FechaFinal = ordenVenta.FechaFinal;
                                ordenCompra.FechaCreacion = ordenVenta.FechaCreacion;
                                ordenCompra.FechaEntrega = ordenVenta.FechaEntrega;
                                ordenCompra.FechaInicial = ordenVenta.FechaInicial;
                                ordenCompra.IdMoneda = ordenVenta.IdMoneda;
                                ordenCompra.IdFormaPago = ordenVenta.IdFormaPago;

                                //Local Location -Send NumberCompany(idProveedor)
                                idCompany = WebServiceValidation.ValidLocation(ordenCompra.IdCompania, numberCompany, string.Empty);

                                // A failed local location leaves IdUbicacionCompania unset here
                                // but does not stop the warehouse lookup or the save below.
                                if (idCompany == -1)
                                {
                                    hasErrors = true;
                                }
                                else
                                {
                                    ordenCompra.IdUbicacionCompania = idCompany;
                                }

                                //Search location with default user
                                int idCompanyBuyer = -1;
                                // Repeats the same child-entity call made for the supplier, with
                                // the same arguments, and uses the id to scope the warehouse
                                // search.
                                idCompanyBuyer = WebServiceValidation.ValidChildEntity(ordenCompra.IdCompania, numberERP.NumberInERP, 'P');

                                if (idCompanyBuyer == -1)
                                {
                                    hasErrors = true;
                                }
                                else
                                {
                                    //Finder warehouse                                    
                                    warehouseFinder = new UbicacionFinder();
                                    // Both the company number and the location number of the
                                    // search are set to the supplier's NumberInERP.
                                    warehouseFinder.NumeroCompania = numberERP.NumberInERP;
                                    warehouseFinder.NumeroUbicacion = numberERP.NumberInERP;
                                    warehouseFinder.IdEntidad = idCompanyBuyer;

                                    warehouseList = locationBLL.SelectLocationOfCompany(warehouseFinder);

                                    if (warehouseList.Count == 0)
                                    {
                                        hasErrors = true;
                                    }
                                    else
                                    {
                                        // When several locations match, the first one returned is
                                        // used.
                                        ordenCompra.IdUbicacion = warehouseList[0].IdUbicacion;
                                    }
                                }

                                // These copies run whether or not the buyer and warehouse lookups
                                // succeeded.
                                ordenCompra.IdIncoterm = ordenVenta.IdIncoterm;
                                ordenCompra.Observaciones = ordenVenta.Observaciones;
                                ordenCompra.Tipo = ordenVenta.Tipo;
                                ordenCompra.Service = ordenVenta.Service;
                                ordenCompra.IdCostCenter = ordenVenta.IdCostCenter;
                                ordenCompra.Activo = ordenVenta.Activo;

                                // With validate true, every lookup still runs and errors are still
                                // reported, but nothing is written.
                                if (!validate)
                                {
                                    if (isUpdate)
                                    {
                                        int idPurchaseOrder = this.InsertPurchaseOrder(ordenCompra);
                                    }
                                    else
                                    {
                                        this.UpdatePurchaseOrder(ordenCompra);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    hasErrors = true;
                }
            }
            else
            {
                hasErrors = true;
            }

            return hasErrors;
        }

        /// <summary>
        /// Builds the XML for the web service from the Purchase Order and calls the web service
        /// </summary>
        /// <param name="p_IdPurchaseOrder">Id Purchase Order</param>
        /// <param name="idCountry">Id Country</param>
        /// <param name="p_WSName">Web Service Name</param>
        public void GetLicenses(int p_IdPurchaseOrder, int idCountry, string p_WSName)
        {
            WebServiceExternalBLL webservice = new WebServiceExternalBLL(this.li);
            WebServiceExternal webServiceExternal = new WebServiceExternal();
            IList<WebServiceExternal> webServiceList = new List<WebServiceExternal>();
            OrdenFinder ordenFinder = new OrdenFinder();
            IList<OrdenCompra> ordenCompra = new List<OrdenCompra>();
            OperationDataBLL operationDataBLL = new OperationDataBLL(li);
            OrdenDetalleFinder ordenDetalleFinder = new OrdenDetalleFinder();
            OrdenDetalleBLL detalleBLL = new OrdenDetalleBLL(li);
            IList<OrdenDetalle> detalle = new List<OrdenDetalle>();
            XmlDocument documentMain = new XmlDocument();
            XmlDocument detailPO = new XmlDocument();

            // The external web service configuration is selected by this name, and only the first
            // match is used below.
            webServiceExternal.Name = p_WSName;

            //Get web services
            webServiceList = webservice.Select(webServiceExternal);
            ordenFinder.IdOrden = p_IdPurchaseOrder;

            //Get Purchase Order
            ordenCompra = this.Select(ordenFinder);

            // Nothing is sent when no order matches the id or the order has no details.
            if (ordenCompra.Count > 0)
            {
                ordenDetalleFinder.IdOrden = p_IdPurchaseOrder;
                ordenDetalleFinder.Compra = true;
                ordenDetalleFinder.SoloDetalles = true;
                ordenCompra[0].Detalles = detalleBLL.Select(ordenDetalleFinder);

                if (ordenCompra[0].Detalles.Count > 0)
                {
                    XmlDocument docTemporal = new XmlDocument();
                    // The order and its detail list are serialized separately; the details are
                    // re-parsed and their ArrayOfOrdenDetalle root is attached under the order's
                    // root element, giving the stylesheet one combined document.
                    documentMain = XMLObject.XML((object)ordenCompra[0]);

                    string resultado = XMLObject.XML((object)ordenCompra[0].Detalles).InnerXml;
                    XmlTextReader reader = new XmlTextReader(new StringReader(resultado));
                    detailPO.Load(reader);

                    // A deep ImportNode is required because a node owned by detailPO cannot be
                    // appended to documentMain directly.
                    XmlNode node = documentMain.ImportNode(detailPO.SelectSingleNode("ArrayOfOrdenDetalle"), true);
                    documentMain.DocumentElement.AppendChild(node);                                        

                    // The stylesheet path is resolved through the current HTTP request, so this
                    // method needs an active HttpContext.
                    string xsltPath = HttpContext.Current.Server.MapPath(webServiceList[0].XsltDataPath);

                    StringBuilder strXml = new StringBuilder();
                    XmlTextWriter xmlTransfomer = new XmlTextWriter(new StringWriter(strXml));

                    //Activate the ability to call scripts
                    XsltSettings settings = new XsltSettings();
                    // XslCompiledTransform refuses embedded script blocks unless EnableScript is
                    // set; this lets the configured stylesheet run them.
                    settings.EnableScript = true;
                    XslCompiledTransform transform = new XslCompiledTransform();
                    // XmlUrlResolver lets the stylesheet resolve includes, imports and document()
                    // references.
                    transform.Load(xsltPath, settings, new XmlUrlResolver());

                    // The transformed output is written as text into strXml, with no XSLT argument
                    // list.
                    transform.Transform(documentMain.CreateNavigator(), null, xmlTransfomer, null);
                    
                    StringBuilder strXmlTtransform = new StringBuilder(strXml.ToString());
                    
                    // The text is parsed back into a document, so output that is not well-formed
                    // XML throws here.
                    docTemporal.LoadXml(strXmlTtransform.ToString());
                    // getXML builds the request from the service configuration and the transformed
                    // document, and CallWebService then sends it.
                    webServiceExternal = webservice.getXML(webServiceList[0], docTemporal);

                    XmlDocument responseXmlResponse = new XmlDocument();

                    responseXmlResponse = webservice.CallWebService(webServiceExternal);
                }
            }
        }

        /// <summary>
        /// Gets the default buyer from the company settings
        /// </summary>
        /// <returns>Default buyer</returns>
        public string DefaultBuyerFromSettings()
        {
            SettingsBLL settingsBLL = new SettingsBLL(this.li);
            Settings settingsFinder = new Settings();
            // Settings are filtered by the company id held by this BLL; the first match's
            // DefaultBuyer is returned, or an empty string when there is none.
            settingsFinder.IdCompany = this.idCompany;
            string buyer = string.Empty;

            IList<Settings> settings = settingsBLL.Select(settingsFinder);

            if (settings != null && settings.Count > 0)
            {
                buyer = settings[0].DefaultBuyer;
            }

            return buyer;
        }
        #endregion

        /// <summary>
        /// Each of these wrappers creates its own OrdenCompraDAL and returns its result unchanged,
        /// including a null here.
        /// </summary>
        public int? SelectIdMaterialByOrdenCompra(OrdenCompraFinder param)
        {
            OrdenCompraDAL ocDAL = new OrdenCompraDAL();
            return ocDAL.SelectIdMaterialByOrdenCompra(param);
        }

        /// <summary>
        /// Passes the finder to the DAL's autocomplete query and returns its list as is.
        /// </summary>
        public IList<Orden> SelectParaAutocompletar(OrdenFinder param)
        {
            OrdenCompraDAL ocDAL = new OrdenCompraDAL();
            return ocDAL.SelectParaAutocompletar(param);
        }

        /// <summary>
        /// Returns whatever single order the DAL finds for the number and invoice in the finder.
        /// </summary>
        public OrdenCompra SelectOrderByNumberAndIdInvoice(OrdenCompraFinder param)
        {
            OrdenCompraDAL ocDAL = new OrdenCompraDAL();
            return ocDAL.SelectOrderByNumberAndIdInvoice(param);
        }
    }
}
