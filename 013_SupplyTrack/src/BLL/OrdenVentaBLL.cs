/*
 * Holds the business rules for sales orders: thin reads and writes that give a fresh OrdenVentaDAL
 * the inherited mapper and roll back its open session on failure, and a large import (LoadXML)
 * that walks each sales order header in a transfer document. The import checks or creates the
 * company, customer, supplier, destination, users and catalog entries, then inserts or updates the
 * header and its material or service lines, writing log text back into XML. Other paths derive a
 * sales order from a purchase order, send order data to an external licence web service through an
 * XSLT transform, and mark orders shipped by writing a status, generating material consumptions
 * and validating shipping notice details. Shipped and not-shipped states come from comma-separated
 * status lists kept in settings. State shared across calls includes the inherited mapper, li and
 * idCompany; LoadXML overwrites idCompany and ProcessesPartBySupplier later reads it when it
 * creates users.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.ComponentModel;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Collections;
using System.Net;
using Brimelor.Shared;
using System.Web;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;


namespace SupplyTrack.BLL
{
    /// <summary>
    /// Sales order business class built on GenericBLL with OrdenVenta as entity, OrdenVentaDAL as
    /// data access, int as key and OrdenFinder as search criteria. Most methods build a new
    /// OrdenVentaDAL and set its Map to the inherited mapper, so the DAL work runs on whatever
    /// session and transaction that mapper holds. Write methods open, commit and roll back on that
    /// same mapper.
    /// </summary>
    public class OrdenVentaBLL : GenericBLL<OrdenVenta, OrdenVentaDAL, int, OrdenFinder>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrdenVentaBLL"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        public OrdenVentaBLL(LoginInfo info)
            : base(info)
        {
        }


        /// <summary>
        /// Selects the specified id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>returns order</returns>
        public override OrdenVenta Select(int id)
        {
            // A new DAL is created for each call and given the inherited mapper, so this read
            // joins any transaction the caller already opened on the mapper.
            OrdenVentaDAL dao = new OrdenVentaDAL();
            dao.Map = this.mapper;
            OrdenVenta gen = null;
            // The application's own exception type is rethrown unchanged; any other failure is
            // wrapped with the connection, login and request URL so the error log can show where
            // it came from.
            try
            {

                // Whatever the DAL returns for the id is passed straight back; this method adds no
                // not-found check.
                gen = dao.Select(id);

            }
            catch (SupplyTrackException ste)
            {
                // Rollback only when the mapper reports an open session, so a read that fails
                // outside any transaction does not try to roll back.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Building the wrapper reads HttpContext.Current.Request, so this path expects to
                // run inside an ASP.NET request.
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return gen;
        }

        /// <summary>
        /// Selects the orders that match the specified finder.
        /// </summary>
        /// <param name="ordenFinder">The finder.</param>
        /// <returns>returns a list of sales orders</returns>
        public override IList<OrdenVenta> Select(OrdenFinder ordenFinder)
        {
            // The finder passed in is changed in place on the WMS path, so the caller sees the
            // rewritten flags, company and culture after the call returns.
            IList<OrdenVenta> lst = new List<OrdenVenta>();
            OrdenVentaDAL dao = new OrdenVentaDAL();
            dao.Map = this.mapper;
            // WMS-pending searches rewrite the finder before querying. Any other search is handed
            // to the DAL as given.
            if (ordenFinder.PendingForWMS.Equals(true) || ordenFinder.YMSPendingForWMS.Equals(true))
            {
                try
                {
                    // When PendingForWMS is set, the destination location's YMS flag picks the WMS
                    // mode: a location found with YMS true sets YMSPendingForWMS true, while a
                    // missing location or YMS false sets it false. Example: IdDestinationLocation
                    // 12 whose location has YMS true is queried with YMSPendingForWMS true,
                    // PendingForWMS false and WMSReception true.
                    if (ordenFinder.PendingForWMS.Equals(true))
                    {
                        UbicacionDAL ubiDao = new UbicacionDAL();
                        ubiDao.Map = mapper;
                        Ubicacion ubi = new Ubicacion();
                        ubi = ubiDao.Select(ordenFinder.IdDestinationLocation);
                        if (ubi != null && ubi.YMS.Equals(true)) ordenFinder.YMSPendingForWMS = true;
                        else ordenFinder.YMSPendingForWMS = false;
                    }

                }
                catch (Exception exc1)
                {
                    // The rollback here runs without checking IsSessionStarted. The new Exception
                    // carries only the message text of the failure and not the failure itself as
                    // inner exception.
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:OrdenCompraBLL.cs; Class:UbicacionDAL; Method:Select;\n" + exc1.Message);
                }
                // PendingForWMS is cleared because its meaning has been moved into
                // YMSPendingForWMS, so the DAL sees the YMS flag plus WMSReception true. Company
                // and culture come from this object's own context and replace any values the
                // caller put in the finder.
                ordenFinder.PendingForWMS = false;
                ordenFinder.IdCompania = this.idCompany;
                ordenFinder.Culture = this.culture;
                ordenFinder.IdDestinationLocation = ordenFinder.IdDestinationLocation;
                ordenFinder.WMSReception = true;
                try
                {
                    // The DAL runs the rewritten finder; a failure is rolled back and rethrown as
                    // a plain Exception that carries the message text.
                    lst = dao.Select(ordenFinder);
                }
                catch (Exception exc2)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:OrdenCompraBLL.cs; Class:UbicacionDAL; Method:Select;\n" + exc2.Message);
                }
            }
            else
            {
                try
                {
                    // Non-WMS searches get neither the company nor the culture filled in here, so
                    // the caller must set them in the finder if the DAL needs them.
                    lst = dao.Select(ordenFinder);
                }
                catch (Exception exc1)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:OrdenCompraBLL.cs; Class:UbicacionDAL; Method:Select;\n" + exc1.Message);
                }
            }
            return lst;
        }



        /// <summary>
        /// Exposed to ASP.NET data source controls as the default insert method. Inserts a sales
        /// order header inside a transaction on the shared mapper and returns what the DAL insert
        /// returns.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public virtual int InsertSalesOrder(OrdenVenta order)
        {
            OrdenVentaDAL dao = new OrdenVentaDAL();
            dao.Map = this.mapper;
            int retorno = 0;
            // Comment text is stored through its own business class built with the same login
            // info, and the order keeps only the id of the block.
            CommentBlockBLL commentBlockBLL = new CommentBlockBLL(this.li);
            CommentBlock block = new CommentBlock();
            try
            {
                // The transaction opens before any write, so the comment block insert and the
                // order insert run between the same begin and commit on this mapper. Any exception
                // rolls back when a session is open and is rethrown.
                mapper.BeginTransaction();

                int idBlock = -1;

                // Comments.Length is read directly, so Comments must not be null. Non-empty text
                // moves into a comment block: an id above 0 goes into IdCommentBlock, any other
                // result stores -1, and Comments is emptied on the caller's object. An order with
                // empty comments keeps whatever IdCommentBlock it already had.
                if (order.Comments.Length > 0)
                {
                    block.CommentText = order.Comments;
                    idBlock = commentBlockBLL.InsertCommentBlock(block);
                    if (idBlock > 0)
                        order.IdCommentBlock = idBlock;
                    else
                    {
                        order.IdCommentBlock = -1;
                    }
                    order.Comments = string.Empty;
                }
                // The DAL insert result is the return value. The initial 0 is only replaced here,
                // because every failure path rethrows.
                retorno = dao.InsertSalesOrder(order);
                // Commit follows the DAL insert, so a failure in the comment block or the order
                // insert leaves nothing committed by this method.
                mapper.CommitTransaction();
            }
            catch (Exception exc)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exc;
            }
            return retorno;
        }


        /// <summary>
        /// Update Flex Field 1.
        /// </summary>
        /// <param name="gen">The gen.</param>
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual void UpdateFlexField1(OrdenVenta gen)
        {
            OrdenVentaDAL dao = new OrdenVentaDAL();
            dao.Map = this.mapper;

            try
            {
                // A one-statement write still gets its own transaction, so callers that do not
                // manage the mapper themselves get commit or rollback here.
                mapper.BeginTransaction();
                dao.UpdateFlexField1(gen);
                mapper.CommitTransaction();
            }
            catch (Exception exc)
            {
                // Rollback only when a session is open, then the same exception is thrown again.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exc;
            }
        }

        /// <summary>
        /// Updates the specified gen.
        /// </summary>
        /// <param name="gen">The gen.</param>
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual void UpdateSalesOrder(OrdenVenta gen)
        {
            OrdenVentaDAL dao = new OrdenVentaDAL();
            dao.Map = this.mapper;

            try
            {
                // Begin, DAL update, commit, in that order; a failure between begin and commit is
                // rolled back when the session is open.
                mapper.BeginTransaction();

                dao.UpdateSalesOrder(gen);

                mapper.CommitTransaction();
            }
            catch (Exception exc)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exc;
            }
        }


        /// <summary>
        /// Selects the orders by number.
        /// </summary>
        /// <param name="param">The finder.</param>
        /// <returns>returns list of sales orders</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<OrdenVenta> SelectByNumber(OrdenFinder param)
        {
            OrdenVentaDAL dao = new OrdenVentaDAL();
            dao.Map = this.mapper;
            IList<OrdenVenta> lst = null;
            try
            {

                // The list from the DAL is returned as it is; it stays null only when an exception
                // is thrown, and every exception is rethrown.
                lst = dao.SelectByNumber(param);
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lst;
        }

        /// <summary>
        /// Convenience overload for callers with loose values: it builds the finder and delegates.
        /// A null supplier becomes 0, so (5, "SO-100", null) searches with IdCompania 5,
        /// NumeroOrden "SO-100" and IdProveedor 0.
        /// </summary>
        public virtual IList<OrdenVenta> SelectByNumberAndIdCompany(int IdCompania, string NumeroOrden, int? IdProveedor)
        {
            return SelectByNumberAndIdCompany(
                new OrdenFinder
                {
                    IdCompania = IdCompania,
                    NumeroOrden = NumeroOrden,
                    IdProveedor = IdProveedor ?? 0
                });
        }

        /// <summary>
        /// Selects the orders by number and company.
        /// </summary>
        /// <param name="param">The finder.</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<OrdenVenta> SelectByNumberAndIdCompany(OrdenFinder param)
        {
            OrdenVentaDAL dao = new OrdenVentaDAL();
            dao.Map = this.mapper;
            IList<OrdenVenta> lst = null;

            // Same error pattern as the other reads: the application's own exception is rethrown,
            // anything else is wrapped with request details after an optional rollback.
            try
            {

                lst = dao.SelectByNumberAndIdCompany(param);
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lst;
        }


        /// <summary>
        /// Builds or updates the sales order that mirrors a purchase order on the supplier's side:
        /// the supplier becomes the order's company and the buying company becomes its customer.
        /// Returns true when any required lookup failed. With validate true only the lookups run
        /// and nothing is written.
        /// </summary>
        public bool AddSalesOrderByPurchaseOrder(OrdenCompra ordenCompra, string urlPlantilla, string session, bool validate)
        {

            UbicacionBLL ubiBLL = new UbicacionBLL(base.li);
            NumberERPBLL numberERPBLL = new NumberERPBLL(base.li);
            OrdenVenta ordenVenta = new OrdenVenta();
            UbicacionFinder ubicacionFinder = new UbicacionFinder();
            IList<Ubicacion> ubicaciones;
            Ubicacion ubicacion = new Ubicacion();
            NumberERP numberERP = new NumberERP();
            NumberERPFinder numberERPFinder;
            bool hasAnyError = false;

            // insert stays true unless an order with the same company, customer and number already
            // exists, in which case that order is updated instead.
            bool insert = true;
            //validando compania
            ubicacion = ubiBLL.SelectObjLocationByNumber(ordenCompra.CompanyLocationNumber, "C");

            if (ubicacion.IdEntidad != -1)
            {
                int idProveedor;
                int idUbicacionProveedor;
                int idUbicacionCompania;
                int idOrden;

                // Within the buying company, the NumberERP record whose NumberInERP equals the
                // purchase order's supplier location number tells which supplier the order is for;
                // no record sets the error result.
                numberERPFinder = new NumberERPFinder();
                numberERPFinder.IdCompany = ubicacion.IdEntidad;
                numberERPFinder.NumberInERP = ordenCompra.SupplierLocationNumber;
                numberERP = numberERPBLL.SelectNumberERP(numberERPFinder);

                if (numberERP != null)
                {
                    string supplierNumberInERP;
                    // The supplier's own number is NumberLocation when it has text, otherwise
                    // NumberCompany, and it is looked up as a type "C" location to get the
                    // supplier entity id.
                    if (!string.IsNullOrEmpty(numberERP.NumberLocation)) supplierNumberInERP = numberERP.NumberLocation; else supplierNumberInERP = numberERP.NumberCompany;
                    ubicacion = ubiBLL.SelectObjLocationByNumber(supplierNumberInERP, "C");
                    idProveedor = ubicacion.IdEntidad;
                    // The ?? operator falls back only on null, while the line above also falls
                    // back on an empty string. Example: NumberLocation "" and NumberCompany "A1"
                    // give "A1" above but "" here.
                    string locationNumberInERP = numberERP.NumberLocation ?? numberERP.NumberCompany;

                    if (idProveedor == -1)
                    {
                        hasAnyError = true;
                    }
                    else
                    {
                        // Roles swap here: the supplier id becomes IdCompania of the new sales
                        // order.
                        OrdenVenta order = new OrdenVenta { IdCompania = idProveedor };
                        numberERPFinder = new NumberERPFinder();
                        numberERPFinder.IdCompany = order.IdCompania;
                        // Reverse mapping inside the supplier's company: the buyer's company
                        // location number is first searched as a company number, then as a
                        // location number.
                        numberERPFinder.NumberCompany = ordenCompra.CompanyLocationNumber;
                        numberERP = numberERPBLL.SelectNumberERPByCompany(numberERPFinder);
                        if (numberERP == null)
                        {
                            numberERPFinder = new NumberERPFinder();
                            numberERPFinder.IdCompany = order.IdCompania;
                            numberERPFinder.NumberLocation = ordenCompra.CompanyLocationNumber;
                            numberERP = numberERPBLL.SelectNumberERPByLocation(numberERPFinder);
                        }

                        // The buyer's number as known to the supplier (NumberInERP) is resolved as
                        // a child entity of type 'L' under the supplier, and that id becomes the
                        // order's customer. numberERP is dereferenced here, so one of the two
                        // searches above must find a record.
                        idProveedor = WebServiceValidation.ValidChildEntity(order.IdCompania, numberERP.NumberInERP, 'L');

                        if (idProveedor == -1)
                        {
                            hasAnyError = true;
                        }
                        else
                        {
                            order.IdProveedor = idProveedor;
                            order.NumeroOrden = ordenCompra.NumeroOrden;
                            // ValidSalesOrder returns the id of an existing order with the same
                            // company, customer and number, or -1; a found id switches the final
                            // save to an update of that order.
                            idOrden = WebServiceValidation.ValidSalesOrder(order.IdCompania, order.IdProveedor, order.NumeroOrden);
                            if (idOrden != -1)
                            {
                                insert = false;
                                order.IdOrden = idOrden;
                            }
                            // The customer-side location is the location under the customer whose
                            // number is the same ERP number.
                            idUbicacionProveedor = WebServiceValidation.ValidLocation(order.IdProveedor, numberERP.NumberInERP, string.Empty);
                            if (idUbicacionProveedor == -1)
                            {
                                hasAnyError = true;
                            }
                            else
                            {
                                UserBLL userBLL = new UserBLL(this.li);
                                order.IdUbicacionProveedor = idUbicacionProveedor;
                                order.Login = ordenCompra.Login;
                                // Registers the order's login as a user of the supplier company
                                // through an access helper using the application connection
                                // string. This runs before any save, and in validate mode as well.
                                MELTEMEX.SupplyTrack.Clases.clsAcceso.InsertaUsuarioXEntidadExist(SupplyTrack.Tools.ApplicationSettings.ConnectionString, order.Login, order.IdCompania);
                                // Dates, currency and payment form are copied from the purchase
                                // order without conversion.
                                order.FechaFinal = ordenCompra.FechaFinal;
                                order.FechaCreacion = ordenCompra.FechaCreacion;
                                order.FechaEntrega = ordenCompra.FechaEntrega;
                                order.FechaInicial = ordenCompra.FechaInicial;
                                order.IdMoneda = ordenCompra.IdMoneda;
                                order.IdFormaPago = ordenCompra.IdFormaPago;
                                // The company-side location is the supplier's location numbered
                                // locationNumberInERP; -1 sets the error result, but the remaining
                                // fields are still filled.
                                idUbicacionCompania = WebServiceValidation.ValidLocation(order.IdCompania, locationNumberInERP, string.Empty);
                                if (idUbicacionCompania == -1)
                                {
                                    hasAnyError = true;
                                }
                                else
                                {
                                    order.IdUbicacionCompania = idUbicacionCompania;
                                }
                                int idEntidad = -1;
                                // The ERP number is resolved again as a type 'L' child of the
                                // supplier. Its locations are searched with both company and
                                // location number set to that value, and the first one becomes the
                                // destination IdUbicacion; an empty list sets the error result.
                                idEntidad = WebServiceValidation.ValidChildEntity(order.IdCompania, numberERP.NumberInERP, 'L');
                                if (idEntidad == -1)
                                {
                                    hasAnyError = true;
                                }
                                else
                                {
                                    ubicacionFinder = new UbicacionFinder();
                                    ubicacionFinder.NumeroCompania = numberERP.NumberInERP;
                                    ubicacionFinder.NumeroUbicacion = numberERP.NumberInERP;
                                    ubicacionFinder.IdEntidad = idEntidad;
                                    ubicaciones = ubiBLL.SelectLocationOfCompany(ubicacionFinder);
                                    if (ubicaciones.Count == 0)
                                    {
                                        hasAnyError = true;
                                    }
                                    else
                                    {
                                        order.IdUbicacion = ubicaciones[0].IdUbicacion;
                                    }
                                }

                                // The remaining header fields (incoterm, notes, type, service
                                // flag, cost center, active) are copied unchanged.
                                order.IdIncoterm = ordenCompra.IdIncoterm;
                                order.Observaciones = ordenCompra.Observaciones;
                                order.Tipo = ordenCompra.Tipo;
                                order.Service = ordenCompra.Service;
                                order.IdCostCenter = ordenCompra.IdCostCenter;
                                order.Activo = ordenCompra.Activo;
                                // When writing, InsertSalesOrder and UpdateSalesOrder each open
                                // and commit their own transaction on the mapper, so the mirrored
                                // order is saved in one step.
                                if (!validate)
                                {

                                    if (insert)
                                    {
                                        int i = this.InsertSalesOrder(order);
                                    }
                                    else
                                    {
                                        this.UpdateSalesOrder(order);
                                    }




                                }
                            }
                        }
                    }
                }
                else
                {
                    hasAnyError = true;
                }
            }
            else
            {
                hasAnyError = true;
            }

            return hasAnyError;
        }

        public IList<ObjectWS> SelectSalesOrderWS()
        {
            // Reads the web-service view of sales orders for the logged-in company only; the
            // finder carries nothing but IdCompania.
            OrdenVentaDAL dao = new OrdenVentaDAL();
            dao.Map = mapper;
            OrdenFinder ordenFinder = new OrdenFinder();
            ordenFinder.IdCompania = base.li.IdCompany;
            try
            {
                // The DAL list is returned directly; on failure an open session is rolled back and
                // the exception is rethrown.
                return dao.SelectSalesOrderWS(ordenFinder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        public IList<ObjectWS> SelectSalesOrderAndCustomerWS()
        {
            // Same as SelectSalesOrderWS but calls the DAL query that also returns customer data,
            // again limited to the logged-in company.
            OrdenVentaDAL dao = new OrdenVentaDAL();
            dao.Map = mapper;
            OrdenFinder ordenFinder = new OrdenFinder();
            ordenFinder.IdCompania = base.li.IdCompany;
            try
            {
                return dao.SelectSalesOrderAndCustomerWS(ordenFinder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }



        /// <summary>
        /// Sends one sales order with its detail lines to an external web service: it loads the
        /// order, builds one XML tree of header plus details, transforms it with the service's
        /// XSLT, and posts the result through WebServiceExternalBLL.
        /// </summary>
        public void GetLicenses(int p_idSalesOrder, int idCountry, string p_WSName)
        {
            WebServiceExternalBLL wsExtBLL = new WebServiceExternalBLL(this.li);
            WebServiceExternal ws = new WebServiceExternal();
            IList<WebServiceExternal> webServices = new List<WebServiceExternal>();
            OrdenFinder oFinder = new OrdenFinder();
            IList<OrdenVenta> ordenes = new List<OrdenVenta>();
            OperationDataBLL opeBLL = new OperationDataBLL(this.li);
            OrdenDetalleFinder ordenDetalleFinder = new OrdenDetalleFinder();
            OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(this.li);
            IList<OrdenDetalle> detalles = new List<OrdenDetalle>();
            XmlDocument docOrden = new XmlDocument();
            XmlDocument docDetalles = new XmlDocument();
            // The external service configuration is chosen by name and the first match is used
            // below, so a name with no match makes webServices[0] throw once that point is
            // reached.
            ws.Name = p_WSName;
            webServices = wsExtBLL.Select(ws);
            // Only IdOrden is set, so Select(finder) takes its non-WMS branch and passes the
            // finder to the DAL unchanged.
            oFinder.IdOrden = p_idSalesOrder;
            ordenes = Select(oFinder);
            // No matching order means no call is made and the method returns quietly.
            if (ordenes.Count > 0)
            {
                // Only sale-side lines (Compra false) are loaded, and only the lines (SoloDetalles
                // true); they are attached to the loaded order before it is serialized.
                ordenDetalleFinder.IdOrden = p_idSalesOrder;
                ordenDetalleFinder.Compra = false;
                ordenDetalleFinder.SoloDetalles = true;
                ordenes[0].Detalles = ordenDetalleBLL.Select(ordenDetalleFinder);
                if (ordenes.Count > 0)
                {
                    XmlDocument XMLDoc = new XmlDocument();
                    // Header and detail list are serialized separately. The detail XML is parsed
                    // again into its own document so its ArrayOfOrdenDetalle root can be imported
                    // and appended under the order's root. The stylesheet therefore sees one tree:
                    // the order element with an ArrayOfOrdenDetalle child.
                    docOrden = Tools.XMLObject.XML(ordenes[0]);
                    string info = Tools.XMLObject.XML(ordenes[0].Detalles).InnerXml;
                    XmlTextReader reader = new XmlTextReader(new System.IO.StringReader(info));
                    docDetalles.Load(reader);
                    // ImportNode with deep true copies the whole detail list into docOrden's
                    // ownership; AppendChild would reject a node that belongs to another document.
                    XmlNode newNode = docOrden.ImportNode(docDetalles.SelectSingleNode("ArrayOfOrdenDetalle"), true);
                    docOrden.DocumentElement.AppendChild(newNode);
                    // The stylesheet path in the configuration is a virtual path mapped through
                    // Server.MapPath, so this needs a current HTTP request.
                    string path = HttpContext.Current.Server.MapPath(webServices[0].XsltDataPath);

                    StringBuilder sb = new StringBuilder();
                    XmlTextWriter writer = new XmlTextWriter(new System.IO.StringWriter(sb));

                    // Script is enabled so that embedded script blocks in the stylesheet compile;
                    // XmlUrlResolver resolves any include or import relative to the stylesheet
                    // path.
                    XsltSettings xslSettings = new XsltSettings();
                    xslSettings.EnableScript = true;
                    XslCompiledTransform transformer = new XslCompiledTransform();
                    transformer.Load(path, xslSettings, new XmlUrlResolver());
                    // The transform writes into the StringBuilder through an XmlTextWriter, and
                    // that text is then parsed as a document, so the stylesheet must produce
                    // well-formed XML with a single root or LoadXml throws.
                    transformer.Transform(docOrden.CreateNavigator(), null, writer, null);
                    StringBuilder text = new StringBuilder(sb.ToString());
                    XMLDoc.LoadXml(text.ToString());
                    // getXML builds the request from the service configuration and the transformed
                    // document; CallWebService then sends it.
                    ws = wsExtBLL.getXML(webServices[0], XMLDoc);
                    XmlDocument xmlResult = new XmlDocument();
                    xmlResult = wsExtBLL.CallWebService(ws);
                }
            }
        }


        /// <summary>
        /// Imports sales orders from a Sales_Order transfer document. Each header is checked stage
        /// by stage, and missing companies, locations, users, currencies and catalog entries are
        /// created. The header is then inserted or updated, followed by its material or service
        /// lines. Messages for each order go into a Log element; when idLogWebService is above 0
        /// they are also saved through WebServiceClass.RegisterLog. Any failure raises
        /// objWSTransferParam.ErrorFlag. The returned ResultObjects.XMLDoc carries the logs.
        /// </summary>
        public ResultObjects LoadXML(XmlDocument XMLDoc, int idLogWebService, LoginInfo objLoginInfo, WSTransferParam objWSTransferParam)
        {
            bool updateOrder = true;

            // The input is parsed with the generated Sales_Order classes, and only the first
            // SalesOrders element is processed.
            XmlV2Class.Sales_Order.Sales_Order2 doc = XmlV2Class.Sales_Order.Sales_Order2.LoadFromString(XMLDoc.OuterXml);
            XmlV2Class.Sales_Order.SalesOrdersType form = doc.SalesOrders.First;

            ResultObjects objXML = new ResultObjects();

            ResultObjects objResult = new ResultObjects();
            // Three flags gate the stages: a stage runs only while error, hasAnyError and
            // hasAnyErrorInDetail are all false. They are declared once for the whole call,
            // outside the header loop.
            bool error = false;
            bool hasAnyError = false;
            bool hasAnyErrorInDetail = false;
            // insert is set back to true at the start of each order and each line; a matching
            // existing record switches it to false, which turns the save into an update.
            bool insert = true;
            string company;
            string documentNumber = string.Empty;
            string result;
            char type;
            int idCompanyLoaded = -1;
            int idCustomer = -1;
            int idSupplier = -1;
            int idOrder = -1;
            int idOrderDetail = -1;
            int locationSupplier = -1;
            int locationCustomer = -1;
            // isUserDefault records whether the seller or authorization stage managed to assign a
            // login; false at the end of those stages is reported as an invalid e-mail.
            bool isUserDefault = false;
            string emailSellerString = string.Empty;
            System.Text.RegularExpressions.Regex emailvalidation = new System.Text.RegularExpressions.Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,3})+)$");
            System.Text.RegularExpressions.Match emailSeller = emailvalidation.Match(emailSellerString);
            string error1 = string.Empty;

            EntidadBLL enBLL = new EntidadBLL(objLoginInfo);
            ServiceQuoteBLL sqBLL = new ServiceQuoteBLL(objLoginInfo);
            UbicacionBLL ubicacionBLL = new UbicacionBLL(objLoginInfo);
            UserBLL userBLL = new UserBLL(objLoginInfo);
            CatCurrencyBLL monedaBLL = new CatCurrencyBLL(objLoginInfo);
            CompaniaBLL companyBLL = new CompaniaBLL(objLoginInfo);
            CatalogoBLL catBLL = new CatalogoBLL(objLoginInfo);
            OrdenVentaBLL ordenBLL = new OrdenVentaBLL(objLoginInfo);
            OrdenDetalleBLL opBLL = new OrdenDetalleBLL(objLoginInfo);
            OrdenDetalleBLL opBLLById = new OrdenDetalleBLL(objLoginInfo);
            CatMeasureUnitBLL unidadBLL = new CatMeasureUnitBLL(objLoginInfo);
            
            FacturaDetalleBLL fahBLL = new FacturaDetalleBLL(objLoginInfo);
            // Company settings are read for li.IdCompany, the login this object was built with,
            // not for objLoginInfo; they give the default seller, the default e-mail and the
            // consumption flag used below.
            SettingsBLL settingBLL = new SettingsBLL(this.li);
            AppSettingsBLL aSettings = new AppSettingsBLL(objLoginInfo);

            SupplyTrack.DAL.OrdenVentaDAL ovrDAO = new SupplyTrack.DAL.OrdenVentaDAL();
            SupplyTrack.DAL.UserDAL useDAO = new SupplyTrack.DAL.UserDAL();
            SupplyTrack.DAL.CatalogoDAL catDAO = new SupplyTrack.DAL.CatalogoDAL();

            SupplyTrack.Objects.CatalogFinder ctlFinder = new CatalogFinder();
            SupplyTrack.Objects.CatalogoFinder catFinder = new Objects.CatalogoFinder();
            SupplyTrack.Objects.Catalogo cat = new Objects.Catalogo();
            SupplyTrack.Objects.OrdenDetalle opc = new Objects.OrdenDetalle();
            SupplyTrack.Objects.OrdenDetalleFinder opf = new Objects.OrdenDetalleFinder();
            CatPaymentPeriodBLL paymentPeriodBLL = new CatPaymentPeriodBLL(objLoginInfo);
            Settings objCompanySetting = settingBLL.SelectCompany(li.IdCompany);




            IList<SupplyTrack.Objects.Catalogo> lstCatalogo = new List<Objects.Catalogo>();
            IList<SupplyTrack.Objects.OrdenDetalle> fopc;

            // The output document starts as an empty Sales_Order document with a schema location
            // and one SalesOrders element; imported headers and each order's log node are appended
            // under its root as the import runs.
            XmlDocument parCom = new XmlDocument();
            XmlV2Class.Sales_Order.Sales_Order2 strPC = XmlV2Class.Sales_Order.Sales_Order2.CreateDocument("UTF-8");
            XmlV2Class.Sales_Order.SalesOrdersType salesOrders = strPC.SalesOrders.Append();
            strPC.SetSchemaLocation("Sales_Order.xsd");
            string xmlString = strPC.SaveToString(true);
            parCom.LoadXml(xmlString);

            // orderNumbers holds the order numbers already processed in this call, so each number
            // is handled once.
            IList<string> orderNumbers = new List<string>();
            IList<string> dsOrder = new List<string>();
            int increment = 0;

            // Each header is appended to parCom, parCom is parsed again, and the inner loop walks
            // every header collected so far; the orderNumbers check skips the ones already
            // handled. Example: headers A, B, A process A on the first pass and B on the second,
            // and the third pass skips all three, so a repeated order number is handled only the
            // first time it appears.
            foreach (XmlV2Class.Sales_Order.SalesOrderHeader ws in form.SalesOrder)
            {
                increment++;
                XmlNode node = parCom.ImportNode(ws.Node, true);
                parCom.LastChild.AppendChild(node);
                dsOrder.Add(node.OuterXml);
                XmlV2Class.Sales_Order.Sales_Order2 doc1 = XmlV2Class.Sales_Order.Sales_Order2.LoadFromString(parCom.OuterXml);
                XmlV2Class.Sales_Order.SalesOrdersType form1 = doc1.SalesOrders.First;
                foreach (XmlV2Class.Sales_Order.SalesOrderHeader saleOrder in form1.SalesOrder)
                {                    
                    // One try covers one header: any exception is logged with the order number and
                    // rethrown, so the remaining headers in the call are not imported.
                    try
                    {
                        bool isNewOrderNumber = true;
                        foreach (string ordnum in orderNumbers)
                        {
                            if (ordnum == saleOrder.OrderNumber.Value)
                            {
                                isNewOrderNumber = false;
                            }
                        }

                        if (isNewOrderNumber)
                        {
                            orderNumbers.Add(saleOrder.OrderNumber.Value);
                            // A Log element is appended to the input document for this order, and
                            // every message about the order is appended to its LogText list.
                            XmlV2Class.Sales_Order.Log log = form.Log2.Append();
                            OrdenVenta ordVen = new OrdenVenta();

                            insert = true;

                            // The order's company number is both the lookup key and the scope for
                            // later lookups. ValidateCompany's result goes into the inherited
                            // idCompany field; later stages test it against -1 (company was
                            // unknown) and ProcessesPartBySupplier reads it when it creates users.
                            company = saleOrder.Company.First.CompanyNumber.Value;
                            documentNumber = company;
                            idCompany = enBLL.ValidateCompany(company, saleOrder.Company.First.CompanyNumber.Value);
                            if (idCompany == -1)
                            {
                                // For an unknown company the XML type is mapped through
                                // Definedtype, and only type 'C' may be created from the node; any
                                // other type rejects the order.
                                result = saleOrder.Company.First.Type2.First.Value;
                                type = enBLL.Definedtype(result);
                                if (type != 'C')
                                {
                                    log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                    log.LogText.Append().Value = Resources.LogMessages.CompanyInvalid + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.Company);
                                    if (idLogWebService > 0)
                                        WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.CompanyInvalid + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.Company), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                    error = true;
                                    objWSTransferParam.ErrorFlag = true;
                                }
                                else
                                {
                                    // LoadXMLNodo creates or loads the company entity from its XML
                                    // node and reports the id in IdObject, -1 on failure.
                                    // FlexField1, when present, is kept in error1 and written to
                                    // the header at save time.
                                    objResult = enBLL.LoadXMLNodo(saleOrder.Company.First.Node, this.li, idLogWebService, string.Empty, objWSTransferParam);
                                    if (saleOrder.FlexField1.Exists())
                                        error1 = saleOrder.FlexField1.Value;
                                    if (objResult != null && objResult.IdObject != -1)
                                    {
                                        ordVen.IdCompania = objResult.IdObject;
                                        // idCompanyLoaded keeps the new company's id; later stages
                                        // use it as the owner of users created for an order whose
                                        // company was unknown.
                                        idCompanyLoaded = objResult.IdObject;
                                        if (saleOrder.Company.First.Location2.Exists)
                                        {
                                            // If the company node has a location, it is loaded
                                            // too, scoped by the company number; a null result or
                                            // IdObject -1 raises all three flags and the error
                                            // flag together.
                                            objResult = sqBLL.LoadNodeXMLUicacion(saleOrder.Company.First.Location2.First.Node, saleOrder.Company.First.Node, saleOrder.Company.First.CompanyNumber.Value, li, idLogWebService);
                                            if (objResult == null || objResult.IdObject == -1)
                                            {
                                                objWSTransferParam.ErrorFlag = error = hasAnyError = hasAnyErrorInDetail = true;
                                                log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                // The loader's own message is read from its result
                                                // document: the first LogText of the first Log of
                                                // the first Company inside the first Locations
                                                // element. This is appended to the order log and
                                                // registered.
                                                XmlNodeList locations = objResult.XMLDoc.GetElementsByTagName("Locations");
                                                XmlNodeList companies = ((XmlElement)locations[0]).GetElementsByTagName("Company");
                                                XmlNodeList logs = ((XmlElement)companies[0]).GetElementsByTagName("Log");
                                                XmlNodeList logText = ((XmlElement)logs[0]).GetElementsByTagName("LogText");
                                                result = logText[0].InnerText;
                                                log.LogText.Append().Value = result;
                                                if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, result, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                        error = true;
                                        objWSTransferParam.ErrorFlag = true;
                                        // The same message extraction, but entity loads report
                                        // under an Entities element rather than Locations.
                                        XmlNodeList locations = objResult.XMLDoc.GetElementsByTagName("Entities");
                                        XmlNodeList companies = ((XmlElement)locations[0]).GetElementsByTagName("Company");
                                        XmlNodeList logs = ((XmlElement)companies[0]).GetElementsByTagName("Log");
                                        XmlNodeList logText = ((XmlElement)logs[0]).GetElementsByTagName("LogText");
                                        result = logText[0].InnerText;
                                        log.LogText.Append().Value = result + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.Company);
                                        if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, result, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                    }
                                }
                            }
                            else
                            {

                                // Known company: its id is used directly, and only the company
                                // location node is loaded from the XML.
                                ordVen.IdCompania = idCompany;
                                if (saleOrder.Company.First.Location2.Exists)
                                {
                                    objResult = sqBLL.LoadNodeXMLUicacion(saleOrder.Company.First.Location2.First.Node, saleOrder.Company.First.Node, saleOrder.Company.First.CompanyNumber.Value, li, idLogWebService);
                                    // In this branch an IdObject of 0 or less counts as failure,
                                    // where the unknown-company branch above fails only on -1.
                                    if (objResult == null || objResult.IdObject <= 0)
                                    {
                                        objWSTransferParam.ErrorFlag = error = hasAnyError = hasAnyErrorInDetail = true;
                                        log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                        XmlNodeList locations = objResult.XMLDoc.GetElementsByTagName("Locations");
                                        XmlNodeList companies = ((XmlElement)locations[0]).GetElementsByTagName("Company");
                                        XmlNodeList logs = ((XmlElement)companies[0]).GetElementsByTagName("Log");
                                        XmlNodeList logText = ((XmlElement)logs[0]).GetElementsByTagName("LogText");
                                        result = logText[0].InnerText;
                                        log.LogText.Append().Value = result;
                                        if (idLogWebService > 0) 
                                            WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, result, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                    }
                                }

                                if (saleOrder.FlexField1.Exists())
                                    error1 = saleOrder.FlexField1.Value;
                            }

                            // Customer stage: runs only when the company stage left all three
                            // flags false.
                            if (!hasAnyErrorInDetail && !hasAnyError && !error)
                            {


                                // The customer comes from CustomerLocation: its location number
                                // and company number. ValidCustomer is scoped by the order's
                                // company number and returns -1 when the customer is unknown.
                                string idLocationNumber = saleOrder.CustomerLocation.First.Location2.First.LocationNumber.Value;
                                string nameCustomer = saleOrder.CustomerLocation.First.Company.First.CompanyNumber.Value;
                                idCustomer = SupplyTrack.Objects.WebServiceValidation.ValidCustomer(nameCustomer, saleOrder.Company.First.CompanyNumber.Value);
                                if (idCustomer == -1)
                                {
                                    result = saleOrder.CustomerLocation.First.Company.First.Type2.First.Value;
                                    type = enBLL.Definedtype(result);
                                    // An unknown customer is created from its XML node only when
                                    // its type maps to 'L'; any other type is rejected.
                                    if (type == 'L')
                                    {
                                        objResult = enBLL.LoadXMLNodo(saleOrder.CustomerLocation.First.Company.First.Node, this.li, idLogWebService, documentNumber, objWSTransferParam);
                                        if (objResult != null && objResult.IdObject != -1)
                                        {
                                            // The customer's id is stored as IdProveedor of the
                                            // sales order, and idCustomer keeps it for the
                                            // location check.
                                            ordVen.IdProveedor = objResult.IdObject;
                                            idCustomer = objResult.IdObject;

                                            if (saleOrder.CustomerLocation.First.Company.First.Location2.Exists)
                                            {
                                                objResult = sqBLL.LoadNodeXMLUicacion(saleOrder.CustomerLocation.First.Company.First.Location2.First.Node, saleOrder.CustomerLocation.First.Company.First.Node, saleOrder.Company.First.CompanyNumber.Value, li, idLogWebService);
                                                // For this location load only a null result is
                                                // treated as failure; an IdObject of -1 is not
                                                // checked here.
                                                if (objResult == null)
                                                {
                                                    hasAnyError = true;
                                                    log.LogText.Append().Value = log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.CustomerLocation.First.Company.First.Location2.First.LocationNumber.Value);
                                                    if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.InvalidLocationSupplier, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                    objWSTransferParam.ErrorFlag = true;
                                                }
                                            }

                                            // The customer location is looked up by number under
                                            // the customer; when missing it is created with
                                            // createLocation, which returns true on failure, and
                                            // then looked up again to get the id stored in
                                            // IdUbicacionProveedor.
                                            if (idCustomer != -1)
                                            {
                                                locationCustomer = WebServiceValidation.ValidLocation(idCustomer, idLocationNumber, string.Empty);
                                                if (locationCustomer == -1)
                                                {
                                                    hasAnyError = ubicacionBLL.createLocation(saleOrder, XmlV2Class.Classes.Conversion.ClassLocation2(saleOrder.CustomerLocation.First.Location2.First), XmlV2Class.Classes.Conversion.ClassLog(log), idCustomer, idLogWebService);
                                                    if (!hasAnyError)
                                                    {
                                                        locationCustomer = WebServiceValidation.ValidLocation(idCustomer, idLocationNumber, string.Empty);
                                                        ordVen.IdUbicacionProveedor = locationCustomer;
                                                    }
                                                    else
                                                    {
                                                        log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                        log.LogText.Append().Value = "Error: Location " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.CustomerLocation);
                                                        if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, "Error: Location " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.CustomerLocation), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                        error = true;
                                                        if (!objWSTransferParam.ErrorFlag)
                                                            objWSTransferParam.ErrorFlag = true;
                                                    }
                                                }
                                                else
                                                {
                                                    ordVen.IdUbicacionProveedor = locationCustomer;
                                                }
                                            }

                                        }
                                        else
                                        {
                                            // Customer entity load failed: the loader's message is
                                            // taken from the Entities section of its result
                                            // document and all flags are raised.
                                            log.LogText.Append().Value = string.Format(Resources.LogMessages.SalesOrderCannotBeTransferred, saleOrder.OrderNumber.Value);
                                            objWSTransferParam.ErrorFlag = error = hasAnyError = hasAnyErrorInDetail = true;
                                            XmlNodeList locations = objResult.XMLDoc.GetElementsByTagName("Entities");
                                            XmlNodeList companies = ((XmlElement)locations[0]).GetElementsByTagName("Company");
                                            XmlNodeList logs = ((XmlElement)companies[0]).GetElementsByTagName("Log");
                                            XmlNodeList logText = ((XmlElement)logs[0]).GetElementsByTagName("LogText");
                                            result = logText[0].InnerText;
                                            log.LogText.Append().Value = result;
                                            if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, result, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));

                                        }
                                    }
                                    else
                                    {
                                        // A customer type other than 'L' cannot be created through
                                        // this import, so the order is rejected.
                                        log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                        log.LogText.Append().Value = Resources.LogMessages.CustomerInvalid + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.CustomerLocation);
                                        if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.CustomerInvalid + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.CustomerLocation), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                        error = true;
                                        objWSTransferParam.ErrorFlag = true;
                                    }
                                }
                                else
                                {
                                    // Known customer: its id is stored, and the customer node is
                                    // still passed through LoadXMLNodo with the order's company
                                    // number as document number. If that returns -1, the load is
                                    // tried once more.
                                    ordVen.IdProveedor = idCustomer;
                                    objResult = enBLL.LoadXMLNodo(saleOrder.CustomerLocation.First.Company.First.Node, this.li, idLogWebService, company, objWSTransferParam);
                                    idSupplier = objResult.IdObject;
                                    if (idSupplier == -1)
                                    {
                                        objResult = enBLL.LoadXMLNodo(saleOrder.CustomerLocation.First.Company.First.Node, this.li, idLogWebService, company, objWSTransferParam);
                                        if (objResult != null && objResult.IdObject != -1)
                                        {
                                            ordVen.IdProveedor = objResult.IdObject;
                                            if (saleOrder.CustomerLocation.First.Company.First.Location2.Exists)
                                                objResult = sqBLL.LoadNodeXMLUicacion(saleOrder.CustomerLocation.First.Company.First.Location2.First.Node, saleOrder.CustomerLocation.First.Company.First.Node, saleOrder.Company.First.CompanyNumber.Value, li, idLogWebService);
                                        }
                                        else if (idSupplier > 1) ordVen.IdProveedor = idSupplier;
                                        if (saleOrder.CustomerLocation.First.Company.First.Location2.Exists)
                                            objResult = sqBLL.LoadNodeXMLUicacion(saleOrder.CustomerLocation.First.Company.First.Location2.First.Node, saleOrder.CustomerLocation.First.Company.First.Node, saleOrder.Company.First.CompanyNumber.Value, li, idLogWebService);
                                        if (objResult == null)
                                        {
                                            hasAnyError = true;
                                            log.LogText.Append().Value = log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.CustomerLocation.First.Company.First.Location2.First.LocationNumber.Value);
                                            if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.InvalidLocationSupplier, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                            objWSTransferParam.ErrorFlag = true;
                                        }
                                    }
                                    // The customer location node, when present, is loaded before
                                    // the location check below.
                                    if (saleOrder.CustomerLocation.First.Company.First.Location2.Exists)
                                        objResult = sqBLL.LoadNodeXMLUicacion(saleOrder.CustomerLocation.First.Company.First.Location2.First.Node, saleOrder.CustomerLocation.First.Company.First.Node, saleOrder.Company.First.CompanyNumber.Value, li, idLogWebService);

                                    // A missing customer location is created and looked up again.
                                    // For an existing one, the id comes from loading the location
                                    // node when that gives a positive IdObject, and that id
                                    // replaces the one ValidLocation found.
                                    if (idCustomer != -1)
                                    {
                                        locationCustomer = WebServiceValidation.ValidLocation(idCustomer, idLocationNumber, string.Empty);
                                        if (locationCustomer == -1)
                                        {
                                            hasAnyError = ubicacionBLL.createLocation(saleOrder, XmlV2Class.Classes.Conversion.ClassLocation2(saleOrder.CustomerLocation.First.Location2.First), XmlV2Class.Classes.Conversion.ClassLog(log), idCustomer, idLogWebService);
                                            if (!hasAnyError)
                                            {
                                                locationCustomer = WebServiceValidation.ValidLocation(idCustomer, idLocationNumber, string.Empty);
                                                ordVen.IdUbicacionProveedor = locationCustomer;
                                            }
                                            else
                                            {
                                                log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                log.LogText.Append().Value = "Error: Location " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.CustomerLocation);
                                                if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, "Error: Location " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.CustomerLocation), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                error = true;
                                                if (!objWSTransferParam.ErrorFlag)
                                                    objWSTransferParam.ErrorFlag = true;
                                            }
                                        }
                                        else
                                        {
                                            if (saleOrder.CustomerLocation.First.Company.First.Location2.Exists)
                                                objResult = sqBLL.LoadNodeXMLUicacion(saleOrder.CustomerLocation.First.Company.First.Location2.First.Node, saleOrder.CustomerLocation.First.Company.First.Node, saleOrder.Company.First.CompanyNumber.Value, li, idLogWebService);
                                            if (objResult != null && objResult.IdObject > 0)
                                            {
                                                ordVen.IdUbicacionProveedor = objResult.IdObject;

                                            }
                                            else
                                            {
                                                // Location load gave no positive id: all flags are
                                                // raised and the loader's Locations message is
                                                // logged.
                                                objWSTransferParam.ErrorFlag = error = hasAnyError = hasAnyErrorInDetail = true;
                                                log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                XmlNodeList locations = objResult.XMLDoc.GetElementsByTagName("Locations");
                                                XmlNodeList companies = ((XmlElement)locations[0]).GetElementsByTagName("Company");
                                                XmlNodeList logs = ((XmlElement)companies[0]).GetElementsByTagName("Log");
                                                XmlNodeList logText = ((XmlElement)logs[0]).GetElementsByTagName("LogText");
                                                result = logText[0].InnerText;
                                                log.LogText.Append().Value = result;
                                                if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, result, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));

                                            }

                                        }
                                    }
                                }

                                // Order number stage: an empty number rejects the order. Otherwise
                                // ValidSalesOrder looks for an existing order with the same
                                // company, customer and number, and a hit turns the save into an
                                // update of that order id.
                                if (!hasAnyErrorInDetail && !hasAnyError && !error)
                                {
                                    if (saleOrder.OrderNumber.Value != "")
                                    {
                                        ordVen.NumeroOrden = saleOrder.OrderNumber.Value;
                                        idOrder = SupplyTrack.Objects.WebServiceValidation.ValidSalesOrder(ordVen.IdCompania, ordVen.IdProveedor, ordVen.NumeroOrden);
                                        if (idOrder != -1)
                                        {
                                            insert = false;
                                            ordVen.IdOrden = idOrder;
                                        }
                                    }
                                    else
                                    {
                                        log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                        hasAnyErrorInDetail = true;
                                        log.LogText.Append().Value = Resources.LogMessages.InvalidOrderNumber;
                                        objWSTransferParam.ErrorFlag = true;
                                        WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.InvalidOrderNumber, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                        if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.InvalidOrderNumber, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                    }
                                    if (!hasAnyErrorInDetail && !hasAnyError && !error)
                                    {
                                        // Seller stage: chooses the login stored in ordVen.Login.
                                        // Without one the order is rejected as having an invalid
                                        // seller e-mail.
                                        string nameCustomerLocation = string.Empty;
                                        string seller = string.Empty;

                                        // Company was unknown (idCompany -1): a seller e-mail that
                                        // matches the pattern always goes through createUser under
                                        // idCompanyLoaded, and the returned login becomes the
                                        // order's login.
                                        if (idCompany == -1)
                                        {
                                            emailSellerString = saleOrder.Seller.First.eMail.Exists() ? saleOrder.Seller.First.eMail.Value : string.Empty;
                                            if (emailSellerString != string.Empty)
                                            {
                                                emailSeller = emailvalidation.Match(emailSellerString);
                                                if (emailSeller.Success)
                                                {
                                                    nameCustomerLocation = saleOrder.Seller.First.FirstName.Value + " " + saleOrder.Seller.First.LastName.Value;
                                                    seller = userBLL.createUser(saleOrder.Seller.First.eMail.Value, nameCustomerLocation, idCompanyLoaded, true, true, "");
                                                    ordVen.Login = seller;
                                                    isUserDefault = true;
                                                }
                                            }
                                            else
                                            {
                                                if (objCompanySetting != null)
                                                {
                                                    if (!string.IsNullOrEmpty(objCompanySetting.DefaultSeller))
                                                    {
                                                        ordVen.Login = objCompanySetting.DefaultSeller;
                                                        isUserDefault = true;
                                                    }
                                                    else if (!string.IsNullOrEmpty(objCompanySetting.DefaultEmail))
                                                    {
                                                        try
                                                        {
                                                            nameCustomerLocation = saleOrder.Seller.First.FirstName.Value + " " + saleOrder.Seller.First.LastName.Value;
                                                        }
                                                        catch
                                                        {
                                                            nameCustomerLocation = string.Empty;
                                                        }
                                                        seller = userBLL.createUser(objCompanySetting.DefaultEmail, nameCustomerLocation, idCompanyLoaded, true, true, "");
                                                        ordVen.Login = seller;
                                                        isUserDefault = true;
                                                    }
                                                }
                                            }
                                            // Also reached when an e-mail was given but did not
                                            // match the pattern, because that case sets no login
                                            // here.
                                            if (!isUserDefault)
                                            {
                                                log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                hasAnyErrorInDetail = true;
                                                log.LogText.Append().Value = Resources.LogMessages.InvalidSellerEmail;
                                                objWSTransferParam.ErrorFlag = true;
                                                WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.InvalidSellerEmail, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.InvalidSellerEmail, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                            }
                                        }
                                        else
                                        {
                                            // Known company: an existing login for the e-mail,
                                            // scoped by company number, is reused through
                                            // ValidLogin. A user is created under idCompany only
                                            // when ValidLogin returns an empty string.
                                            emailSellerString = saleOrder.Seller.First.eMail.Exists() ? saleOrder.Seller.First.eMail.Value : string.Empty;
                                            if (emailSellerString != string.Empty)
                                            {
                                                emailSeller = emailvalidation.Match(emailSellerString);
                                                if (emailSeller.Success)
                                                {
                                                    seller = SupplyTrack.Objects.WebServiceValidation.ValidLogin(saleOrder.Seller.First.eMail.Value, saleOrder.Company.First.CompanyNumber.Value);
                                                    if (seller.Length == 0)
                                                    {
                                                        nameCustomerLocation = saleOrder.Seller.First.FirstName.Value + " " + saleOrder.Seller.First.LastName.Value;
                                                        seller = userBLL.createUser(saleOrder.Seller.First.eMail.Value, nameCustomerLocation, idCompany, true, true, "");
                                                        ordVen.Login = seller;
                                                        isUserDefault = true;
                                                    }
                                                    else
                                                    {
                                                        ordVen.Login = seller;
                                                        isUserDefault = true;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (objCompanySetting != null)
                                                {
                                                    if (!string.IsNullOrEmpty(objCompanySetting.DefaultSeller))
                                                    {
                                                        ordVen.Login = objCompanySetting.DefaultSeller;
                                                        isUserDefault = true;
                                                    }
                                                    else if (!string.IsNullOrEmpty(objCompanySetting.DefaultEmail))
                                                    {
                                                        // The default e-mail is also checked through
                                                        // ValidLogin first, so an existing account is reused
                                                        // rather than created again.
                                                        seller = SupplyTrack.Objects.WebServiceValidation.ValidLogin(objCompanySetting.DefaultEmail, saleOrder.Company.First.CompanyNumber.Value);
                                                        if (string.IsNullOrEmpty(seller))
                                                        {
                                                            try
                                                            {
                                                                nameCustomerLocation = saleOrder.Seller.First.FirstName.Value + " " + saleOrder.Seller.First.LastName.Value;
                                                            }
                                                            catch
                                                            {
                                                                nameCustomerLocation = string.Empty;
                                                            }
                                                            seller = userBLL.createUser(objCompanySetting.DefaultEmail, nameCustomerLocation, idCompany, true, true, "");
                                                            ordVen.Login = seller;
                                                            isUserDefault = true;
                                                        }
                                                        else
                                                        {
                                                            ordVen.Login = seller;
                                                            isUserDefault = true;
                                                        }
                                                    }
                                                }
                                            }
                                            if (!isUserDefault)
                                            {
                                                log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                hasAnyErrorInDetail = true;
                                                log.LogText.Append().Value = Resources.LogMessages.InvalidSellerEmail;
                                                objWSTransferParam.ErrorFlag = true;
                                                WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.InvalidSellerEmail, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.InvalidSellerEmail, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                            }
                                        }
                                        if (!hasAnyErrorInDetail && !hasAnyError && !error)
                                        {
                                            // Dates are read by converting the element value to
                                            // text and running DateTime.Parse, so the text round
                                            // trip depends on the current culture. A missing end
                                            // date or initial date is stored as null.
                                            if (saleOrder.EndDate.Exists)
                                            {
                                                ordVen.FechaFinal = DateTime.Parse(saleOrder.EndDate.First.Value.ToString());
                                            }
                                            else
                                            {
                                                ordVen.FechaFinal = null;
                                            }
                                            ordVen.FechaCreacion = DateTime.Parse(saleOrder.CreationDate.First.Value.ToString());
                                            // The order type is compared in upper case: "Open" or
                                            // "OPEN" gives "A", "closed" gives "C", and any other
                                            // value rejects the order.
                                            result = saleOrder.Type2.First.Value.ToUpper();
                                            switch (result)
                                            {
                                                case "OPEN":
                                                    ordVen.Tipo = "A";
                                                    break;
                                                case "CLOSED":
                                                    ordVen.Tipo = "C";
                                                    break;
                                                default:
                                                    log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                    log.LogText.Append().Value = "SalesOrder " + saleOrder.OrderNumber + " Invalid Type " + saleOrder.Type2.First.Value;
                                                    if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, "SalesOrder " + saleOrder.OrderNumber + " Invalid Type " + saleOrder.Type2.First.Value, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                    error = true;
                                                    objWSTransferParam.ErrorFlag = true;
                                                    break;
                                            }
                                            // A missing delivery date becomes the creation date
                                            // for a closed order ("C") and the configured
                                            // MinDateRange for any other order, so the type must
                                            // be mapped before this step.
                                            if (saleOrder.DeliveryDate.Exists)
                                            {
                                                ordVen.FechaEntrega = DateTime.Parse(saleOrder.DeliveryDate.First.Value.ToString());
                                            }
                                            else
                                            {
                                                if (ordVen.Tipo == "C")
                                                {
                                                    ordVen.FechaEntrega = DateTime.Parse(saleOrder.CreationDate.First.Value.ToString());
                                                }
                                                else
                                                {
                                                    ordVen.FechaEntrega = DateTime.Parse(SupplyTrack.Tools.ApplicationSettings.MinDateRange);
                                                }
                                            }
                                            if (saleOrder.InitialDate.Exists)
                                            {
                                                ordVen.FechaInicial = DateTime.Parse(saleOrder.InitialDate.First.Value.ToString());
                                            }
                                            else
                                            {
                                                ordVen.FechaInicial = null;
                                            }
                                            // The currency is matched by its ISO three-letter
                                            // code; an unknown code is created from the Currency
                                            // node and the id that load returns is stored.
                                            ordVen.Moneda = saleOrder.Currency2.First.ISOCode.Value;
                                            ctlFinder = new SupplyTrack.Objects.CatalogFinder();
                                            ctlFinder.CodigoISO3 = ordVen.Moneda;
                                            IList<SupplyTrack.Objects.CatCurrency> lstMoneda = monedaBLL.Select(ctlFinder);
                                            if (lstMoneda.Count == 0)
                                            {
                                                CatCurrencyBLL moneda = new CatCurrencyBLL(li);
                                                int idMoneda = moneda.LoadNodoXML(saleOrder.Currency2.First.Node, idLogWebService, objWSTransferParam);
                                                ordVen.IdMoneda = idMoneda;
                                            }
                                            else
                                            {
                                                ordVen.IdMoneda = (int)lstMoneda[0].IdCatalog;
                                            }

                                            // The payment term is kept as a catalog item in domain
                                            // 7, named after the term, with StringVar1 holding the
                                            // days and StringVar2 holding the matching payment
                                            // period id.
                                            catFinder.Name = saleOrder.PaymentTerm.First.Name.Value;
                                            CatPaymentPeriod payPeriod = new CatPaymentPeriod();
                                            cat = new SupplyTrack.Objects.Catalogo();
                                            cat.Activo = true;
                                            cat.Name = saleOrder.PaymentTerm.First.Name.Value;
                                            cat.Nombre = cat.Name;
                                            cat.IdDominio = 7;
                                            cat.Culture = objLoginInfo.Culture;
                                            cat.Description = saleOrder.PaymentTerm.First.Description2.First.DisplayDescription.Value;
                                            cat.Descripcion = cat.Description;
                                            // Days come from the Days element when it exists and
                                            // has text; otherwise from the app setting
                                            // "CatalogosStringVar1". Convert.ToInt32 turns a null
                                            // setting into 0, and a non-numeric value throws.
                                            if (saleOrder.PaymentTerm.First.Days.Exists())
                                            {
                                                if (!string.IsNullOrEmpty(saleOrder.PaymentTerm.First.Days.Value.ToString()))
                                                {
                                                    payPeriod.DaysQuantity = int.Parse(saleOrder.PaymentTerm.First.Days.Value.ToString());
                                                    cat.StringVar1 = saleOrder.PaymentTerm.First.Days.Value.ToString();
                                                }
                                                else
                                                {
                                                    payPeriod.DaysQuantity = Convert.ToInt32(aSettings.GetValueString("CatalogosStringVar1"));
                                                    cat.StringVar1 = aSettings.GetValueString("CatalogosStringVar1");
                                                }

                                            }
                                            else
                                            {
                                                payPeriod.DaysQuantity = Convert.ToInt32(aSettings.GetValueString("CatalogosStringVar1"));
                                                cat.StringVar1 = aSettings.GetValueString("CatalogosStringVar1");
                                            }

                                            // Payment periods are keyed by a two-letter culture:
                                            // "es-MX" becomes "es", while "en" stays "en".
                                            payPeriod.Culture = objLoginInfo.Culture.Length > 2 ? objLoginInfo.Culture.Substring(0, 2) : objLoginInfo.Culture;
                                            payPeriod.Active = true;
                                            // An existing active period with the same days and
                                            // culture gives its id to StringVar2; otherwise a new
                                            // period is inserted with translations and StringVar2
                                            // is left unset.
                                            IList<CatPaymentPeriod> lstPayPeriod = paymentPeriodBLL.SelectPaymentPeriodByDays(payPeriod);

                                            if (lstPayPeriod.Count > 0)
                                            {
                                                cat.StringVar2 = lstPayPeriod[0].IdCatalog.ToString();
                                            }
                                            else
                                            {
                                                paymentPeriodBLL.InsertWithTranslation(payPeriod);
                                            }

                                            // The term catalog entry is matched by name. An
                                            // existing entry is updated with the new data, and its
                                            // StringVar1 and StringVar2 are cleared when the XML
                                            // has no Days element. A new entry is inserted and
                                            // then read back to get the id stored in IdFormaPago.
                                            lstCatalogo = catDAO.SelectPaymentTerm(catFinder);
                                            if (lstCatalogo.Count > 0)
                                            {
                                                ordVen.IdFormaPago = lstCatalogo[0].IdCatalogo;
                                                cat.IdCatalogo = lstCatalogo[0].IdCatalogo;
                                                if (!saleOrder.PaymentTerm.First.Days.Exists())
                                                {
                                                    cat.StringVar2 = cat.StringVar1 = string.Empty;
                                                }
                                                catBLL.Update(cat);

                                            }
                                            else
                                            {
                                                catBLL.InsertCatalogo(cat);
                                                catFinder.Name = saleOrder.PaymentTerm.First.Name.Value;
                                                lstCatalogo = catDAO.SelectPaymentTerm(catFinder);
                                                ordVen.IdFormaPago = lstCatalogo[0].IdCatalogo;
                                            }
                                        }
                                        if (!hasAnyErrorInDetail && !hasAnyError && !error)
                                        {
                                            // Supplier stage: SupplierLocation is resolved much
                                            // like the customer, and idCustomer is reused to hold
                                            // the supplier's entity id. The resolved location goes
                                            // into IdUbicacionCompania.
                                            idLocationNumber = saleOrder.SupplierLocation.First.Location2.First.LocationNumber.Value;
                                            nameCustomer = saleOrder.SupplierLocation.First.Company.First.CompanyNumber.Value;
                                            idCustomer = enBLL.ValidateCompany(nameCustomer, saleOrder.Company.First.CompanyNumber.Value);
                                            if (idCustomer == -1)
                                            {
                                                result = saleOrder.SupplierLocation.First.Company.First.Type2.First.Value;
                                                type = enBLL.Definedtype(result);
                                                // An unknown supplier is created only when its type
                                                // maps to 'C'; any other type rejects the order.
                                                if (type != 'C')
                                                {
                                                    log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                    log.LogText.Append().Value = Resources.LogMessages.SupplierInvalid + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.SupplierLocation);
                                                    if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.SupplierInvalid + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.SupplierLocation), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                    error = true;
                                                    objWSTransferParam.ErrorFlag = true;
                                                }
                                                else
                                                {
                                                    objResult = enBLL.LoadXMLNodo(saleOrder.SupplierLocation.First.Company.First.Node, this.li, idLogWebService, saleOrder.Company.First.CompanyNumber.Value, objWSTransferParam);
                                                    if (objResult != null && objResult.IdObject != -1)
                                                    {
                                                        idCustomer = objResult.IdObject;
                                                        if (saleOrder.SupplierLocation.First.Company.First.Location2.Exists)
                                                            objResult = sqBLL.LoadNodeXMLUicacion(saleOrder.SupplierLocation.First.Company.First.Location2.First.Node, saleOrder.SupplierLocation.First.Company.First.Node, saleOrder.Company.First.CompanyNumber.Value, li, idLogWebService);
                                                    }
                                                    else
                                                    {
                                                        log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                        error = true;
                                                        objWSTransferParam.ErrorFlag = true;
                                                        XmlNodeList locations = objResult.XMLDoc.GetElementsByTagName("Entities");
                                                        XmlNodeList companies = ((XmlElement)locations[0]).GetElementsByTagName("Company");
                                                        XmlNodeList logs = ((XmlElement)companies[0]).GetElementsByTagName("Log");
                                                        XmlNodeList logText = ((XmlElement)logs[0]).GetElementsByTagName("LogText");
                                                        // The loader message gets a "Supplier Company"
                                                        // prefix so it can be told apart from the company
                                                        // and customer messages.
                                                        result = "Supplier Company" + logText[0].InnerText;
                                                        log.LogText.Append().Value = result + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.SupplierLocation);
                                                        if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, result, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Known supplier: only its location node is
                                                // reloaded, and only a null result counts as
                                                // failure.
                                                if (saleOrder.SupplierLocation.First.Company.First.Location2.Exists)
                                                {
                                                    objResult = sqBLL.LoadNodeXMLUicacion(saleOrder.SupplierLocation.First.Company.First.Location2.First.Node, saleOrder.SupplierLocation.First.Company.First.Node, saleOrder.Company.First.CompanyNumber.Value, li, idLogWebService);
                                                    if (objResult == null)
                                                    {
                                                        hasAnyError = true;
                                                        log.LogText.Append().Value = log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.SupplierLocation.First.Company.First.Location2.First.LocationNumber.Value);
                                                        if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.InvalidLocationSupplier, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                        objWSTransferParam.ErrorFlag = true;
                                                    }
                                                }
                                            }
                                            // A missing supplier location is created with
                                            // createLocation and looked up again. A failed
                                            // creation returns true into hasAnyError, which stops
                                            // the later stages.
                                            if (idCustomer != -1)
                                            {
                                                locationSupplier = WebServiceValidation.ValidLocation(idCustomer, idLocationNumber, string.Empty);
                                                if (locationSupplier == -1)
                                                {
                                                    hasAnyError = ubicacionBLL.createLocation(saleOrder, XmlV2Class.Classes.Conversion.ClassLocation2(saleOrder.SupplierLocation.First.Location2.First), XmlV2Class.Classes.Conversion.ClassLog(log), idCustomer, idLogWebService);
                                                    if (!hasAnyError)
                                                    {
                                                        locationSupplier = WebServiceValidation.ValidLocation(idCustomer, idLocationNumber, string.Empty);
                                                        ordVen.IdUbicacionCompania = locationSupplier;
                                                    }
                                                    else
                                                    {
                                                        log.LogText.Append().Value = log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value) + " " + Resources.LogMessages.InvalidLocationSupplier;
                                                        if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.InvalidLocationSupplier, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                        objWSTransferParam.ErrorFlag = true;
                                                    }
                                                }
                                                else
                                                {
                                                    ordVen.IdUbicacionCompania = locationSupplier;
                                                }
                                            }

                                            // Destination stage: optional. The entity checks run
                                            // only when both the destination company number and
                                            // the location number have text.
                                            if (!hasAnyErrorInDetail && !hasAnyError && !error)
                                            {
                                                if (saleOrder.DestinationLocation.Exists)
                                                {
                                                    idLocationNumber = saleOrder.DestinationLocation.First.Location2.First.LocationNumber.Value;
                                                    nameCustomer = saleOrder.DestinationLocation.First.Company.First.CompanyNumber.Value;
                                                    if (nameCustomer != "" && idLocationNumber != "")
                                                    {
                                                        // ValidDestination resolves the destination company,
                                                        // scoped by the order's company number; -1 means it
                                                        // is unknown.
                                                        idCustomer = companyBLL.ValidDestination(nameCustomer, saleOrder.Company.First.CompanyNumber.Value);
                                                        if (idCustomer == -1)
                                                        {
                                                            result = saleOrder.DestinationLocation.First.Company.First.Type2.First.Value;
                                                            type = enBLL.Definedtype(result);
                                                            // An unknown destination of type 'S' is rejected;
                                                            // any other type is created from the node and, when
                                                            // it has a location, that location is loaded too.
                                                            if (type == 'S')
                                                            {
                                                                log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                                log.LogText.Append().Value = Resources.LogMessages.DestinationInvalid + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.DestinationLocation);
                                                                if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.DestinationInvalid + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.DestinationLocation), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                                error = true;
                                                                objWSTransferParam.ErrorFlag = true;
                                                            }
                                                            else
                                                            {
                                                                objResult = enBLL.LoadXMLNodo(saleOrder.DestinationLocation.First.Company.First.Node, this.li, idLogWebService, company, objWSTransferParam);
                                                                if (objResult != null && objResult.IdObject != -1)
                                                                {
                                                                    idCustomer = objResult.IdObject;
                                                                    if (saleOrder.DestinationLocation.First.Company.First.Location2.Exists)
                                                                        objResult = sqBLL.LoadNodeXMLUicacion(saleOrder.DestinationLocation.First.Company.First.Location2.First.Node, saleOrder.DestinationLocation.First.Company.First.Node, saleOrder.Company.First.CompanyNumber.Value, li, idLogWebService);

                                                                    if (objResult == null)
                                                                    {
                                                                        hasAnyError = true;
                                                                        if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.DestinationInvalid, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                                        objWSTransferParam.ErrorFlag = true;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                                    error = true;
                                                                    objWSTransferParam.ErrorFlag = true;
                                                                    XmlNodeList locations = objResult.XMLDoc.GetElementsByTagName("Entities");
                                                                    XmlNodeList companies = ((XmlElement)locations[0]).GetElementsByTagName("Company");
                                                                    XmlNodeList logs = ((XmlElement)companies[0]).GetElementsByTagName("Log");
                                                                    XmlNodeList logText = ((XmlElement)logs[0]).GetElementsByTagName("LogText");
                                                                    result = "Destination Company: " + logText[0].InnerText + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.DestinationLocation);
                                                                    log.LogText.Append().Value = result;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // A destination with the order company's own number
                                                            // skips this check. Any other number must be a child
                                                            // entity of the order's company under at least one
                                                            // of seven type codes ('A', 'P', 'L', 'M', 'T', '2',
                                                            // 'C'); when all seven lookups return -1 the
                                                            // destination is rejected.
                                                            if (company != nameCustomer)
                                                            {
                                                                idSupplier = SupplyTrack.Objects.WebServiceValidation.ValidChildEntity(ordVen.IdCompania, nameCustomer, 'A');
                                                                int idTipoEntidadMultiDestino = SupplyTrack.Objects.WebServiceValidation.ValidChildEntity(ordVen.IdCompania, nameCustomer, 'P');
                                                                int idTipoEntidadMultiDestino2 = SupplyTrack.Objects.WebServiceValidation.ValidChildEntity(ordVen.IdCompania, nameCustomer, 'L');
                                                                int idTipoEntidadMultiDestino3 = SupplyTrack.Objects.WebServiceValidation.ValidChildEntity(ordVen.IdCompania, nameCustomer, 'M');
                                                                int idTipoEntidadMultiDestino4 = SupplyTrack.Objects.WebServiceValidation.ValidChildEntity(ordVen.IdCompania, nameCustomer, 'T');
                                                                int idTipoEntidadMultiDestino5 = SupplyTrack.Objects.WebServiceValidation.ValidChildEntity(ordVen.IdCompania, nameCustomer, '2');
                                                                int idTipoEntidadMultiDestino6 = SupplyTrack.Objects.WebServiceValidation.ValidChildEntity(ordVen.IdCompania, nameCustomer, 'C');
                                                                if (idSupplier == -1 && idTipoEntidadMultiDestino == -1 && idTipoEntidadMultiDestino2 == -1 && idTipoEntidadMultiDestino3 == -1 && idTipoEntidadMultiDestino4 == -1 && idTipoEntidadMultiDestino5 == -1 && idTipoEntidadMultiDestino6 == -1)
                                                                {
                                                                    hasAnyErrorInDetail = true;
                                                                    log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                                    log.LogText.Append().Value = Resources.LogMessages.InvalidDestination + " " + Resources.LogMessages.InLocation.Replace("{0}", saleOrder.DestinationLocation.First.Node.Value);
                                                                    objWSTransferParam.ErrorFlag = true;
                                                                    if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.InvalidDestination, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                                }

                                                            }
                                                            if (saleOrder.DestinationLocation.First.Company.First.Location2.Exists)
                                                            {
                                                                objResult = sqBLL.LoadNodeXMLUicacion(saleOrder.DestinationLocation.First.Company.First.Location2.First.Node, saleOrder.DestinationLocation.First.Company.First.Node, saleOrder.Company.First.CompanyNumber.Value, li, idLogWebService);
                                                                if (objResult == null)
                                                                {
                                                                    hasAnyError = true;
                                                                    log.LogText.Append().Value = log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.CustomerLocation.First.Company.First.Location2.First.LocationNumber.Value);
                                                                    if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.InvalidLocationSupplier, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                                    objWSTransferParam.ErrorFlag = true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // The destination location is looked up under
                                                    // idCustomer by number, and created when missing;
                                                    // the id is stored in IdUbicacion.
                                                    if (idCustomer != -1)
                                                    {
                                                        locationSupplier = WebServiceValidation.ValidLocation(idCustomer, idLocationNumber, string.Empty);
                                                        if (locationSupplier == -1)
                                                        {

                                                            hasAnyError = ubicacionBLL.createLocation(saleOrder, XmlV2Class.Classes.Conversion.ClassLocation2(saleOrder.DestinationLocation.First.Location2.First), XmlV2Class.Classes.Conversion.ClassLog(log), idCustomer, idLogWebService);
                                                            if (!hasAnyError)
                                                            {
                                                                locationSupplier = WebServiceValidation.ValidLocation(idCustomer, idLocationNumber, string.Empty);
                                                                ordVen.IdUbicacion = locationSupplier;
                                                            }
                                                            else
                                                            {
                                                                log.LogText.Append().Value = log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.DestinationLocation.First.Location2.First.LocationNumber.Value);
                                                                if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.DestinationInvalid, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                                objWSTransferParam.ErrorFlag = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            ordVen.IdUbicacion = locationSupplier;
                                                        }
                                                    }
                                                }
                                                if (!hasAnyErrorInDetail && !hasAnyError && !error)
                                                {
                                                    // The incoterm text is matched by Nombre in catalog
                                                    // domain 8; an unknown incoterm rejects the order,
                                                    // since it is not created here.
                                                    ordVen.Incoterm = saleOrder.Incoterm2.First.Value;
                                                    catFinder = new CatalogoFinder();
                                                    catFinder.IdDominio = 8;
                                                    catFinder.Nombre = ordVen.Incoterm;
                                                    lstCatalogo = catBLL.Select(catFinder);
                                                    if (lstCatalogo.Count == 0)
                                                    {
                                                        hasAnyErrorInDetail = true;
                                                        log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                        log.LogText.Append().Value = Resources.LogMessages.InvalidIncoterm + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.Incoterm);
                                                        objWSTransferParam.ErrorFlag = true;
                                                        if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.InvalidIncoterm + " " + Resources.LogMessages.InLocation.Replace("{0}", saleOrder.Incoterm2.First.Node.Value), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                    }
                                                    else
                                                    {
                                                        ordVen.IdIncoterm = lstCatalogo[0].IdCatalogo;
                                                    }
                                                }
                                                if (!hasAnyErrorInDetail && !hasAnyError && !error)
                                                {
                                                    // Authorization stage: the comments are copied, then
                                                    // a login is chosen for the authorizing user.
                                                    ordVen.Observaciones = saleOrder.Comments.First.Value;

                                                    string nameBuyer = string.Empty;
                                                    string buyer = string.Empty;

                                                    emailSellerString = saleOrder.UserNameAuthorization.First.eMail.Exists() ? saleOrder.UserNameAuthorization.First.eMail.Value : string.Empty;
                                                    if (emailSellerString != string.Empty)
                                                    {
                                                        emailSeller = emailvalidation.Match(emailSellerString);
                                                        // A valid authorization e-mail is stored in
                                                        // UserNameAuthorization, and its login goes into
                                                        // Authorized: an existing login from ValidLogin, or
                                                        // a new user under idCompanyLoaded or idCompany. An
                                                        // e-mail that fails the pattern clears
                                                        // isUserDefault.
                                                        if (emailSeller.Success)
                                                        {
                                                            ordVen.UserNameAuthorization = saleOrder.UserNameAuthorization.First.eMail.Value;
                                                            if (idCompany == -1)
                                                            {
                                                                seller = SupplyTrack.Objects.WebServiceValidation.ValidLogin(ordVen.UserNameAuthorization, saleOrder.Company.First.CompanyNumber.Value);
                                                                if (seller.Length == 0)
                                                                {
                                                                    nameBuyer = saleOrder.UserNameAuthorization.First.FirstName.Value + " " + saleOrder.UserNameAuthorization.First.LastName.Value;
                                                                    buyer = userBLL.createUser(ordVen.UserNameAuthorization, nameBuyer, idCompanyLoaded, true, true, "");
                                                                    ordVen.Authorized = buyer;
                                                                    isUserDefault = true;
                                                                }
                                                                else
                                                                {
                                                                    ordVen.Authorized = seller;
                                                                    isUserDefault = true;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                seller = SupplyTrack.Objects.WebServiceValidation.ValidLogin(ordVen.UserNameAuthorization, saleOrder.Company.First.CompanyNumber.Value);
                                                                if (seller.Length == 0)
                                                                {
                                                                    nameBuyer = saleOrder.UserNameAuthorization.First.FirstName.Value + " " + saleOrder.UserNameAuthorization.First.LastName.Value;
                                                                    buyer = userBLL.createUser(ordVen.UserNameAuthorization, nameBuyer, idCompany, true, true, "");
                                                                    ordVen.Authorized = buyer;
                                                                    isUserDefault = true;
                                                                }
                                                                else
                                                                {
                                                                    ordVen.Authorized = seller;
                                                                    isUserDefault = true;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            isUserDefault = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Without an authorization e-mail the DefaultEmail
                                                        // setting is used. This path writes ordVen.Login,
                                                        // not Authorized, so it replaces the seller login
                                                        // chosen in the seller stage.
                                                        if (objCompanySetting != null)
                                                        {
                                                            if (!string.IsNullOrEmpty(objCompanySetting.DefaultEmail))
                                                            {
                                                                if (idCompany == -1)
                                                                {
                                                                    try
                                                                    {
                                                                        seller = saleOrder.Seller.First.FirstName.Value + " " + saleOrder.Seller.First.LastName.Value;
                                                                    }
                                                                    catch
                                                                    {
                                                                        seller = string.Empty;
                                                                    }
                                                                    buyer = userBLL.createUser(objCompanySetting.DefaultEmail, seller, idCompanyLoaded, true, true, "");
                                                                    ordVen.Login = buyer;
                                                                    isUserDefault = true;
                                                                }
                                                                else
                                                                {
                                                                    seller = SupplyTrack.Objects.WebServiceValidation.ValidLogin(objCompanySetting.DefaultEmail, saleOrder.Company.First.CompanyNumber.Value);
                                                                    if (string.IsNullOrEmpty(seller))
                                                                    {
                                                                        try
                                                                        {
                                                                            nameCustomerLocation = saleOrder.UserNameAuthorization.First.FirstName.Value + " " + saleOrder.UserNameAuthorization.First.LastName.Value;
                                                                        }
                                                                        catch
                                                                        {
                                                                            nameCustomerLocation = string.Empty;
                                                                        }
                                                                        // This createUser call passes a null extra argument,
                                                                        // so it uses a different overload from the other
                                                                        // user creations in this method.
                                                                        buyer = userBLL.createUser(objCompanySetting.DefaultEmail, nameCustomerLocation, idCompany, null, true, true, "");
                                                                        ordVen.Login = buyer;
                                                                        isUserDefault = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        ordVen.Login = seller;
                                                                        isUserDefault = true;
                                                                    }


                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            isUserDefault = false;
                                                        }
                                                    }
                                                    // No authorization login chosen: the order is
                                                    // rejected with the invalid-authorization message.
                                                    if (!isUserDefault)
                                                    {
                                                        log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                        hasAnyErrorInDetail = true;
                                                        log.LogText.Append().Value = Resources.LogMessages.InvalidUserEmailAuthorization;
                                                        objWSTransferParam.ErrorFlag = true;
                                                        WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.InvalidUserEmailAuthorization, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                        if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.InvalidUserEmailAuthorization, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                    }
                                                }
                                                if (!hasAnyErrorInDetail && !hasAnyError && !error)
                                                {
                                                    // Requisition number and area are copied as they
                                                    // are.
                                                    ordVen.NoRequisicion = saleOrder.RequisitionNumber.First.Value;
                                                    ordVen.Area = saleOrder.Area.First.Value;
                                                    if (saleOrder.RevisionDate.Exists)
                                                    {
                                                        ordVen.FechaRevision = DateTime.Parse(saleOrder.RevisionDate.First.Value.ToString());
                                                    }
                                                    else
                                                    {
                                                        // A missing revision date becomes the current time
                                                        // when the "TransformationCurrentDateReviewDate"
                                                        // setting is true, and null otherwise.
                                                        if (new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameBool("TransformationCurrentDateReviewDate").BoolResult)
                                                        {
                                                            ordVen.FechaRevision = DateTime.Now;
                                                        }
                                                        else
                                                            ordVen.FechaRevision = null;
                                                    }
                                                    if (saleOrder.PrintingDate.Exists)
                                                    {
                                                        ordVen.FechaImpresion = DateTime.Parse(saleOrder.PrintingDate.First.Value.ToString());
                                                    }
                                                    else
                                                    {
                                                        ordVen.FechaImpresion = null;
                                                    }
                                                    if (!hasAnyErrorInDetail && !hasAnyError && !error)
                                                    {
                                                        // Classification "M" marks a material order (Service
                                                        // false); every other value, "S" included, marks a
                                                        // service order.
                                                        if (saleOrder.Classification.First.Value == "M")
                                                        {
                                                            ordVen.Service = false;
                                                        }
                                                        else
                                                        {
                                                            ordVen.Service = true;
                                                        }
                                                        ordVen.Activo = saleOrder.Active.First.Value;
                                                        // The petitioner is used only when first name, last
                                                        // name and e-mail all have text. A missing login is
                                                        // created, and Solicitante stores the "First Last"
                                                        // name, not the login.
                                                        if (saleOrder.PetitionerCode.Exists)
                                                        {
                                                            nameCustomerLocation = string.Empty;
                                                            seller = string.Empty;
                                                            string s_firstName = saleOrder.PetitionerCode.First.FirstName.Value;
                                                            string lastName = saleOrder.PetitionerCode.First.LastName.Value;
                                                            string email = saleOrder.PetitionerCode.First.eMail.Value;
                                                            if (s_firstName != "" && lastName != "" && email != "")
                                                            {
                                                                if (idCompany == -1)
                                                                {
                                                                    seller = SupplyTrack.Objects.WebServiceValidation.ValidLogin(saleOrder.PetitionerCode.First.eMail.Value, saleOrder.Company.First.CompanyNumber.Value);
                                                                    if (seller.Length == 0)
                                                                    {
                                                                        nameCustomerLocation = saleOrder.PetitionerCode.First.FirstName.Value + " " + saleOrder.PetitionerCode.First.LastName.Value;
                                                                        seller = userBLL.createUser(saleOrder.PetitionerCode.First.eMail.Value, nameCustomerLocation, idCompanyLoaded, true, true, "");
                                                                        ordVen.Solicitante = saleOrder.PetitionerCode.First.FirstName.Value + " " + saleOrder.PetitionerCode.First.LastName.Value;
                                                                    }
                                                                    else
                                                                        ordVen.Solicitante = saleOrder.PetitionerCode.First.FirstName.Value + " " + saleOrder.PetitionerCode.First.LastName.Value;
                                                                }
                                                                else
                                                                {
                                                                    seller = SupplyTrack.Objects.WebServiceValidation.ValidLogin(saleOrder.PetitionerCode.First.eMail.Value, saleOrder.Company.First.CompanyNumber.Value);
                                                                    if (seller.Length == 0)
                                                                    {
                                                                        nameCustomerLocation = saleOrder.PetitionerCode.First.FirstName.Value + " " + saleOrder.PetitionerCode.First.LastName.Value;
                                                                        seller = userBLL.createUser(saleOrder.PetitionerCode.First.eMail.Value, nameCustomerLocation, idCompany, true, true, "");
                                                                        ordVen.Solicitante = saleOrder.PetitionerCode.First.FirstName.Value + " " + saleOrder.PetitionerCode.First.LastName.Value;
                                                                    }
                                                                    else
                                                                    {
                                                                        ordVen.Solicitante = saleOrder.PetitionerCode.First.FirstName.Value + " " + saleOrder.PetitionerCode.First.LastName.Value;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }

                                                }

                                            }
                                        }
                                    }
                                }
                            }

                            // Save stage: reached only when no stage raised a flag. FlexField1 is
                            // written only when the XML supplied text for it.
                            if (!hasAnyErrorInDetail && !hasAnyError && !error)
                            {
                                if (!error1.Equals(string.Empty))
                                    ordVen.FlexField1 = error1;

                                // A new header is inserted and its returned id kept in idOrder; an
                                // existing one is updated and keeps its IdOrden. In both cases
                                // each File element is loaded as an attached document.
                                if (insert)
                                {
                                    idOrder = ordenBLL.InsertSalesOrder(ordVen);
                                    foreach (XmlV2Class.Sales_Order.AttachedDocument attach in saleOrder.File)
                                    {
                                        AttachedFileBLL attachedBLL = new AttachedFileBLL(this.li);
                                        attachedBLL.loadAttachedDocument(attach.Node, this.li, idLogWebService, objWSTransferParam);
                                    }
                                }
                                else
                                {
                                    ordenBLL.UpdateSalesOrder(ordVen);
                                    idOrder = ordVen.IdOrden;
                                    foreach (XmlV2Class.Sales_Order.AttachedDocument attach in saleOrder.File)
                                    {
                                        AttachedFileBLL attachedBLL = new AttachedFileBLL(this.li);
                                        attachedBLL.loadAttachedDocument(attach.Node, this.li, idLogWebService, objWSTransferParam);
                                    }
                                }
                            }

                            if (!hasAnyErrorInDetail && !hasAnyError && !error)
                            {
                                // Material lines are handled only for classification "M", and
                                // service lines only for "S".
                                if (saleOrder.Classification.First.Value == "M")
                                {
                                    // lógica de Materiales
                                    IList<string> orderDetailNumberList = new List<string>();

                                    foreach (XmlV2Class.Sales_Order.MaterialItemsType2 materialItems in saleOrder.MaterialItems)
                                    {
                                        foreach (XmlV2Class.Sales_Order.Sales_Order_Item materialItem in materialItems.MaterialItem)
                                        {
                                            // opc is one OrdenDetalle declared once for the whole
                                            // call and reused for every line. Fields set only when
                                            // an element exists (Bloqueado, Comments) keep the
                                            // value an earlier line gave them.
                                            insert = true;
                                            company = materialItem.CompanyNumber.First.Value;
                                            opc.CompanyNumber = company;
                                            // Each line names its own company number, which must
                                            // already exist under the order company's scope; an
                                            // unknown one rejects the line.
                                            idSupplier = enBLL.ValidateCompany(opc.CompanyNumber, saleOrder.Company.First.CompanyNumber.Value);
                                            if (idSupplier == -1)
                                            {
                                                hasAnyErrorInDetail = true;
                                                log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                log.LogText.Append().Value = Resources.LogMessages.InvalidCompany + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.MaterialItems) + " " + Resources.LogMessages.Item.Replace("{0}", materialItem.Item.Value.Replace(".", "").Trim());
                                                objWSTransferParam.ErrorFlag = true;
                                                if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, materialItem.Node, Resources.LogMessages.InvalidCompany + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.MaterialItems) + " " + Resources.LogMessages.Item.Replace("{0}", materialItem.Item.Value.Replace(".", "").Trim()), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                            }
                                            else
                                            {
                                                opc.IdCompania = idSupplier;
                                                // The line's customer must already exist, found by
                                                // ValidCustomer under the order company's scope, and
                                                // must also be a type 'L' child of the line's
                                                // company.
                                                string nameSupplier = materialItem.CustomerNumber.First.Value;
                                                idCustomer = WebServiceValidation.ValidCustomer(nameSupplier, saleOrder.Company.First.CompanyNumber.Value);
                                                if (idCustomer == -1)
                                                {
                                                    log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                    hasAnyErrorInDetail = true;
                                                    log.LogText.Append().Value = Resources.LogMessages.InvalidCustomer + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.MaterialItems) + " " + Resources.LogMessages.Item.Replace("{0}", materialItem.Item.Value.Replace(".", "").Trim());
                                                    objWSTransferParam.ErrorFlag = true;
                                                    if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, materialItem.Node, Resources.LogMessages.InvalidCustomer, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                }
                                                else
                                                {
                                                    idSupplier = WebServiceValidation.ValidChildEntity(opc.IdCompania, nameSupplier, 'L');
                                                    if (idSupplier == -1)
                                                    {
                                                        log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                        hasAnyErrorInDetail = true;
                                                        log.LogText.Append().Value = Resources.LogMessages.InvalidCustomer + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.MaterialItems) + " " + Resources.LogMessages.Item.Replace("{0}", materialItem.Item.Value.Replace(".", "").Trim());
                                                        objWSTransferParam.ErrorFlag = true;
                                                        if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, materialItem.Node, Resources.LogMessages.InvalidCustomer + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.MaterialItems) + " " + Resources.LogMessages.Item.Replace("{0}", materialItem.Item.Value.Replace(".", "").Trim()), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                    }
                                                    else
                                                    {
                                                        // locationCustomer is reused to hold the customer id
                                                        // for the order lookup below.
                                                        locationCustomer = idCustomer;
                                                        string orderNumber1 = materialItem.OrderNumber.First.Value;
                                                        // A line must carry the same order number as its
                                                        // header; a line that points at another order is
                                                        // rejected with both numbers in the message.
                                                        if (saleOrder.OrderNumber.Value != orderNumber1)
                                                        {
                                                            log.LogText.Append().Value = log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                            string mensajeII = Resources.LogMessages.SalesOrderMaterialItemCouldNotBeCreated.Replace("{0}", materialItems.MaterialItem.First.Item.Value).Replace("{1}", orderNumber1).Replace("{2}", saleOrder.OrderNumber.Value);
                                                            hasAnyErrorInDetail = true;
                                                            objWSTransferParam.ErrorFlag = true;
                                                            log.LogText.Append().Value = mensajeII;
                                                            if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, materialItem.Node, mensajeII, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                        }
                                                        else
                                                        {
                                                            opc.NumeroOrden = orderNumber1;
                                                            // The header is looked up again by line company,
                                                            // customer and number; -1 means it was not saved and
                                                            // the line is rejected.
                                                            idOrderDetail = SupplyTrack.Objects.WebServiceValidation.ValidSalesOrder(opc.IdCompania, locationCustomer, orderNumber1);
                                                            if (idOrderDetail == -1)
                                                            {
                                                                log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                                hasAnyErrorInDetail = true;
                                                                objWSTransferParam.ErrorFlag = true;
                                                                log.LogText.Append().Value = Resources.LogMessages.OrderNumberNotFound + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.MaterialItems) + " " + Resources.LogMessages.Item.Replace("{0}", materialItem.Item.Value.Replace(".", "").Trim());
                                                                if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, materialItem.Node, Resources.LogMessages.OrderNumberNotFound + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.MaterialItems) + " " + Resources.LogMessages.Item.Replace("{0}", materialItem.Item.Value.Replace(".", "").Trim()), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                            }
                                                            else
                                                            {
                                                                opc.IdOrden = idOrderDetail;
                                                                // Lines are never added to an inactive header; the
                                                                // order is reported as inactive for this item.
                                                                OrdenVenta ventaHeader = ordenBLL.Select(idOrderDetail);
                                                                bool activo = ventaHeader.Activo;
                                                                if (!activo)
                                                                {
                                                                    hasAnyErrorInDetail = true;
                                                                    if (!activo)
                                                                    {
                                                                        log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                                        objWSTransferParam.ErrorFlag = true;
                                                                        log.LogText.Append().Value = Resources.LogMessages.DetailNotAdded + " : " + Resources.LogMessages.OrderInctive + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.MaterialItems) + " " + Resources.LogMessages.Item.Replace("{0}", materialItem.Item.Value.Replace(".", "").Trim());
                                                                        if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, materialItem.Node, Resources.LogMessages.DetailNotAdded + " : " + Resources.LogMessages.OrderInctive + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.MaterialItems) + " " + Resources.LogMessages.Item.Replace("{0}", materialItem.Item.Value.Replace(".", "").Trim()), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Dots and spaces are removed before parsing: "0010"
                                                                    // gives 10 and "1.0" also gives 10. Text that does
                                                                    // not parse, or a value of 0, gives itemNumber 0,
                                                                    // which rejects the line as an invalid item number.
                                                                    int itemNumber = 0;
                                                                    int.TryParse(materialItem.Item.Value.Replace(".", "").Trim().Replace(".", "").Trim(), out itemNumber);
                                                                    if (itemNumber > 0)
                                                                    {
                                                                        opc.Item = itemNumber;
                                                                        opf = new Objects.OrdenDetalleFinder();
                                                                        opf.IdOrden = opc.IdOrden;
                                                                        opf.Item = opc.Item;
                                                                        // An existing line with the same order and item
                                                                        // number is updated rather than inserted; its
                                                                        // IdPartesXOrdenCompra is reused.
                                                                        fopc = opBLL.SelectByItem(opf);
                                                                        if (fopc.Count > 0)
                                                                        {
                                                                            opc.IdPartesXOrdenCompra = fopc[0].IdPartesXOrdenCompra;
                                                                            insert = false;
                                                                        }
                                                                        // The part is looked up by company part number,
                                                                        // company number and the first letter of the
                                                                        // part/model type; IdParte starts at -1 until it is
                                                                        // found or created.
                                                                        string partNumber = materialItem.PartModel2.First.CompanyPartNumber.First.Value;
                                                                        char type1 = materialItem.PartModel2.First.Type2.First.Value[0];
                                                                        opc.IdParte = -1;
                                                                        locationCustomer = WebServiceValidation.ValidCompanyPart(partNumber, company, type1);
                                                                        // When an existing line's part number is not found,
                                                                        // the stored part of that line is compared with the
                                                                        // incoming number and a different-model or
                                                                        // different-part message is logged. This only logs
                                                                        // and does not reject the line.
                                                                        if (fopc.Count > 0 && locationCustomer == -1)
                                                                        {
                                                                            ParteModeloBLL pBLL = new ParteModeloBLL(objLoginInfo);
                                                                            ParteModelo pId = new ParteModelo();
                                                                            pId.IdParte = fopc[0].IdParte;
                                                                            pId = pBLL.SelectParteById(pId);
                                                                            if (pId.NumeroParteCompania != partNumber)
                                                                            {
                                                                                log.LogText.Append().Value = (type1 == 'M') ? Resources.LogMessages.DifferentModel : Resources.LogMessages.DifferentPart;
                                                                                WebServiceClass.RegisterLog(li, idLogWebService, materialItem.Node, (type1 == 'M') ? Resources.LogMessages.DifferentModel : Resources.LogMessages.DifferentPart, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                                            }

                                                                        }

                                                                        // The CUM unit is resolved or created in catalog
                                                                        // domain 15 through SelectUMinsertUpdate. When the
                                                                        // unit has a type, its domain 67 entry supplies
                                                                        // StringVar4 from its StringVar1.
                                                                        Catalogo cat1 = new Catalogo();

                                                                        CatalogoBLL cBLL = new CatalogoBLL(li);

                                                                        cat1.IdDominio = 15;



                                                                        cat1.Name = materialItem.CUM.First.Name.Value;

                                                                        if (materialItem.CUM.First.Type2.Value != "")
                                                                        {

                                                                            Catalogo pumCatFny = new Catalogo();
                                                                            pumCatFny.Name = materialItem.CUM.First.Type2.Value;
                                                                            pumCatFny.IdDominio = 67;
                                                                            Catalogo pumCat = cBLL.SelectCatalogTypeMeasureUnit(pumCatFny);
                                                                            cat1.StringVar4 = pumCat.StringVar1;
                                                                        }

                                                                        opc.IdUMC = cBLL.SelectUMinsertUpdate(cat1);


                                                                        // Unknown part: a PartsModels document is built with
                                                                        // a Company element whose CompanyNumber attribute
                                                                        // holds the line's company and a PartModel element
                                                                        // holding copies of the line's PartModel children.
                                                                        // This document is loaded through
                                                                        // ParteModeloBLL.LoadXML.
                                                                        if (locationCustomer == -1)
                                                                        {

                                                                            XmlNode src = materialItem.PartModel2.First.Node;
                                                                            XmlDocument dctPartsAndModels = new XmlDocument();
                                                                            XmlElement xel3 = dctPartsAndModels.CreateElement("PartsModels");
                                                                            dctPartsAndModels.AppendChild(xel3);
                                                                            XmlElement companyElement = dctPartsAndModels.CreateElement("Company");
                                                                            string CompanyNumber = materialItem.CompanyNumber.First.Value;
                                                                            companyElement.SetAttribute("CompanyNumber", CompanyNumber);
                                                                            xel3.AppendChild(companyElement);

                                                                            XmlElement parModel = dctPartsAndModels.CreateElement("PartModel");
                                                                            XmlNodeList src2 = src.ChildNodes;
                                                                            foreach (XmlNode src3 in src2)
                                                                            {
                                                                                // ImportNode copies each child into the new
                                                                                // document; nodes from the source document could not
                                                                                // be appended directly.
                                                                                XmlNode dest1 = parModel.OwnerDocument.ImportNode(src3, true);
                                                                                parModel.AppendChild(dest1);
                                                                            }
                                                                            companyElement.AppendChild(parModel);

                                                                            ParteModeloBLL pmBLL = new ParteModeloBLL(this.li);
                                                                            ResultObjects partObj = pmBLL.LoadXML(dctPartsAndModels, this.li, idLogWebService, objWSTransferParam);
                                                                            XmlDocument response = partObj.XMLDoc;
                                                                            // When the part load raised the error flag, each
                                                                            // LogText that is neither empty nor the OK text is
                                                                            // copied into this order's log and rejects the line.
                                                                            if (objWSTransferParam.ErrorFlag)
                                                                            {
                                                                                if (response.SelectNodes("descendant::Log") != null)
                                                                                    foreach (XmlNode nodo in response.SelectNodes("descendant::LogText"))
                                                                                    {
                                                                                        if (nodo.InnerText != string.Empty && nodo.InnerText != Resources.LogMessages.OKXML)
                                                                                        {
                                                                                            log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                                                            log.LogText.Append().Value = nodo.InnerText;
                                                                                            if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, nodo.InnerText, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                                                            hasAnyErrorInDetail = true;
                                                                                            objWSTransferParam.ErrorFlag = true;
                                                                                        }
                                                                                    }
                                                                            }
                                                                            // ErrorFlag belongs to the whole transfer, so an
                                                                            // error raised earlier in the same call also stops
                                                                            // the part from being resolved here.
                                                                            if (!hasAnyErrorInDetail && !objWSTransferParam.ErrorFlag)
                                                                            {
                                                                                locationCustomer = SupplyTrack.Objects.WebServiceValidation.ValidCompanyPart(partNumber, company, type1);
                                                                                opc.IdParte = locationCustomer;

                                                                                // With a ModelByCustomer element the customer's part
                                                                                // data is written through ProcessesPartBySupplier,
                                                                                // which returns true on failure. Without it
                                                                                // addPartXSuppler links part, unit and customer with
                                                                                // type "P".
                                                                                if (materialItem.ModelByCustomer2.Exists)
                                                                                {

                                                                                    hasAnyErrorInDetail = ProcessesPartBySupplier(materialItem.ModelByCustomer2.First, log, idLogWebService, materialItem.PartModel2.First.Type2.First.Value[0]);
                                                                                    if (hasAnyErrorInDetail)
                                                                                    {


                                                                                        log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", materialItem.ModelByCustomer2.First.CustomerModelNumber.First.Value);
                                                                                        objWSTransferParam.ErrorFlag = true;
                                                                                        if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, materialItem.Node, Resources.LogMessages.DetailNotAdded + " : " + Resources.LogMessages.OrderInctive + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.MaterialItems) + " " + Resources.LogMessages.Item.Replace("{0}", materialItem.Item.Value.Replace(".", "").Trim()), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                                                    }
                                                                                }
                                                                                else
                                                                                    WebServiceValidation.addPartXSuppler(opc.IdParte, opc.IdUMC, idCustomer, materialItem.CustomerNumber.First.Value, "P");
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // Known part: the same customer-part handling as for
                                                                            // a newly created part.
                                                                            opc.IdParte = locationCustomer;
                                                                            if (materialItem.ModelByCustomer2.Exists)
                                                                            {
                                                                                hasAnyErrorInDetail = ProcessesPartBySupplier(materialItem.ModelByCustomer2.First, log, idLogWebService, materialItem.PartModel2.First.Type2.First.Value[0]);
                                                                                if (hasAnyErrorInDetail)
                                                                                {
                                                                                    log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", materialItem.ModelByCustomer2.First.CustomerModelNumber.First.Value);
                                                                                    objWSTransferParam.ErrorFlag = true;
                                                                                    if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, materialItem.Node, Resources.LogMessages.DetailNotAdded + " : " + Resources.LogMessages.OrderInctive + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.MaterialItems) + " " + Resources.LogMessages.Item.Replace("{0}", materialItem.Item.Value.Replace(".", "").Trim()), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                                                }
                                                                            }
                                                                            else WebServiceValidation.addPartXSuppler(opc.IdParte, opc.IdUMC, idCustomer, materialItem.CustomerNumber.First.Value, "P");
                                                                        }
                                                                        // Description and delivery date come from the part
                                                                        // and line elements; DateTime.Parse uses the current
                                                                        // culture.
                                                                        opc.Descripcion = materialItem.PartModel2.First.Description2.First.DisplayDescription.Value;
                                                                        string delDate = materialItem.DeliveryDate.First.Value.ToString();
                                                                        opc.FechaEntrega = DateTime.Parse(delDate);

                                                                        // An empty unit price rejects the line; otherwise
                                                                        // the text is parsed with decimal.Parse.
                                                                        string unitaryPrice = materialItem.UnitPrice.First.Value.ToString();
                                                                        if (unitaryPrice.Length == 0)
                                                                        {
                                                                            log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                                            hasAnyErrorInDetail = true;
                                                                            log.LogText.Append().Value = Resources.LogMessages.UnitPriceRequired + " " + Resources.LogMessages.InLocation.Replace("{0}", saleOrder.MaterialItems.First.Node.Value) + " " + materialItem.Item.Value.Replace(".", "").Trim();
                                                                            objWSTransferParam.ErrorFlag = true;
                                                                            if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, materialItem.Node, Resources.LogMessages.UnitPriceRequired + " in <MAterialItem> " + materialItem.Item.Value.Replace(".", "").Trim(), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                                        }
                                                                        else
                                                                        {
                                                                            opc.PrecioUnitario = decimal.Parse(unitaryPrice);
                                                                        }

                                                                        // The PUM unit is resolved the same way as the CUM
                                                                        // unit and stored in IdUMP; an empty PUM quantity
                                                                        // rejects the line.
                                                                        string pumQty = materialItem.PUMQuantity.First.Value.ToString();
                                                                        Catalogo pumCatalog = new Catalogo();

                                                                        pumCatalog.IdDominio = 15;



                                                                        pumCatalog.Name = materialItem.PUM.First.Name.Value;

                                                                        if (materialItem.PUM.First.Type2.Value != "")
                                                                        {

                                                                            Catalogo pumCatFny = new Catalogo();
                                                                            pumCatFny.Name = materialItem.PUM.First.Type2.Value;
                                                                            pumCatFny.IdDominio = 67;
                                                                            Catalogo pumCat = cBLL.SelectCatalogTypeMeasureUnit(pumCatFny);
                                                                            pumCatalog.StringVar4 = pumCat.StringVar1;
                                                                        }

                                                                        opc.IdUMP = cBLL.SelectUMinsertUpdate(pumCatalog);

                                                                        if (pumQty.Length == 0)
                                                                        {
                                                                            log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                                            hasAnyErrorInDetail = true;
                                                                            log.LogText.Append().Value = Resources.LogMessages.UnitPriceRequired + " " + Resources.LogMessages.InLocation.Replace("{0}", saleOrder.MaterialItems.First.Node.Value) + " " + materialItem.Item.Value.Replace(".", "").Trim();
                                                                            objWSTransferParam.ErrorFlag = true;
                                                                            if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, materialItem.Node, Resources.LogMessages.UnitPriceRequired, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                                        }
                                                                        else
                                                                        {
                                                                            opc.CantidadUMP = decimal.Parse(pumQty);
                                                                        }
                                                                        // An empty CUM quantity rejects the line; otherwise
                                                                        // it is parsed into CantidadUMC.
                                                                        string cumQty = materialItem.CUMQuantity.First.Value.ToString();
                                                                        if (cumQty.Length == 0)
                                                                        {
                                                                            log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                                            hasAnyErrorInDetail = true;
                                                                            log.LogText.Append().Value = Resources.LogMessages.CUMQuantityRequired + " " + Resources.LogMessages.InLocation.Replace("{0}", saleOrder.MaterialItems.First.Node.Value) + " " + materialItem.Item.Value.Replace(".", "").Trim();
                                                                            objWSTransferParam.ErrorFlag = true;
                                                                            if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, materialItem.Node, Resources.LogMessages.CUMQuantityRequired + " " + Resources.LogMessages.InLocation.Replace("{0}", saleOrder.MaterialItems.First.Node.Value) + " " + materialItem.Item.Value.Replace(".", "").Trim(), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                                        }
                                                                        else
                                                                        {
                                                                            opc.CantidadUMC = decimal.Parse(cumQty);
                                                                        }

                                                                        // The CUM unit is resolved again from the same
                                                                        // element, and IdUMC is set again with the result.
                                                                        Catalogo cat2 = new Catalogo();

                                                                        cat2.IdDominio = 15;



                                                                        cat2.Name = materialItem.CUM.First.Name.Value;

                                                                        if (materialItem.CUM.First.Type2.Value != "")
                                                                        {

                                                                            Catalogo pumCatFny = new Catalogo();
                                                                            pumCatFny.Name = materialItem.CUM.First.Type2.Value;
                                                                            pumCatFny.IdDominio = 67;
                                                                            Catalogo pumCat = cBLL.SelectCatalogTypeMeasureUnit(pumCatFny);
                                                                            cat2.StringVar4 = pumCat.StringVar1;
                                                                        }

                                                                        opc.IdUMC = cBLL.SelectUMinsertUpdate(cat2);
                                                                        if (materialItem.Blocked.Exists)
                                                                            opc.Bloqueado = materialItem.Blocked.First.Value;

                                                                        if (materialItem.Comments.Exists)
                                                                            opc.Comments = materialItem.Comments.First.Value;
                                                                    }
                                                                    else
                                                                    {
                                                                        log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                                        hasAnyErrorInDetail = true;
                                                                        log.LogText.Append().Value = Resources.LogMessages.InvalidMaterialItemNumber.Replace("##", materialItem.Item.Value.Replace(".", "").Trim());
                                                                        objWSTransferParam.ErrorFlag = true;
                                                                        if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, materialItem.Node, Resources.LogMessages.InvalidMaterialItemNumber.Replace("##", materialItem.Item.Value.Replace(".", "").Trim()), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }

                                                }
                                            }

                                            // Lines are saved only while neither the detail flag
                                            // nor the transfer's ErrorFlag is set.
                                            if (!hasAnyErrorInDetail && !objWSTransferParam.ErrorFlag)
                                            {
                                                if (insert)
                                                {
                                                    // New lines are inserted, and their item number is
                                                    // recorded as present in the XML.
                                                    idOrderDetail = opBLL.InsertOrderDetail(opc);
                                                    orderDetailNumberList.Add(materialItem.Item.Value.Replace(".", "").Trim());
                                                }

                                                else
                                                {
                                                    bool isAdapted = true;
                                                    ParteModeloBLL parteModeloBLL = new ParteModeloBLL(objLoginInfo);
                                                    ParteModelo actualparte = new ParteModelo();
                                                    actualparte.IdParte = opc.IdParte;
                                                    actualparte = parteModeloBLL.SelectParteById(actualparte);
                                                    string modelNumber = materialItem.PartModel2.First.CompanyPartNumber.First.Value;
                                                    OrdenDetalle lot = opBLL.Select(opc.IdPartesXOrdenCompra);
                                                    IList<OrdenDetalle> detalles = new List<OrdenDetalle>();
                                                    // A line already referenced by releases and invoices
                                                    // is not updated: the already-billed message is
                                                    // logged and isAdapted becomes false.
                                                    detalles = opBLLById.SelectOrderDetailIfRelatedWithReleaseAndFacturaXOrdenCompra(opc.IdPartesXOrdenCompra);
                                                    decimal qtyUMC;
                                                    if (detalles.Count() > 0)
                                                    {
                                                        log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                        log.LogText.Append().Value = Resources.LogMessages.LogModelNumberAlreadyBilled.Replace("{0}", modelNumber).Replace("{1}", materialItem.Item.Value.Replace(".", "").Trim()).Replace("{2}", saleOrder.OrderNumber.Value);
                                                        isAdapted = false;
                                                        // For model lines ("M") a changed company model
                                                        // number is also reported and raises the error flag.
                                                        if (materialItem.PartModel2.First.Type2.First.Value == "M")
                                                        {
                                                            if (actualparte.NumeroCompania != modelNumber)
                                                            {
                                                                isAdapted = false;
                                                                log.LogText.Append().Value = Resources.LogMessages.LogModelNumberNotChange.Replace("{0}", modelNumber).Replace("{1}", materialItem.Item.Value.Replace(".", "").Trim()).Replace("{2}", saleOrder.OrderNumber.Value);
                                                                objWSTransferParam.ErrorFlag = true;
                                                                if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, materialItem.Node, Resources.LogMessages.LogModelNumberNotChange.Replace("{0}", modelNumber).Replace("{1}", materialItem.Item.Value.Replace(".", "").Trim()).Replace("{2}", saleOrder.OrderNumber.Value), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                            }
                                                        }
                                                        // Quantity already used = CantidadUMC −
                                                        // AvailableQty. Example: ordered 100 with 40
                                                        // available gives 60 used, so a new CUM quantity of
                                                        // 50 is below 60 and is reported as less than
                                                        // invoiced.
                                                        lot = opBLLById.SelectObjectOrdenWithAvailableQty(opc.IdPartesXOrdenCompra);
                                                        qtyUMC = lot.CantidadUMC - lot.AvailableQty;
                                                        if (materialItem.CUMQuantity.First.Value < qtyUMC)
                                                        {
                                                            log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                            isAdapted = false;
                                                            log.LogText.Append().Value = Resources.LogMessages.LogQuantityLessThanInvoices.Replace("{0}", materialItem.Item.Value.Replace(".", "").Trim()).Replace("{1}", saleOrder.OrderNumber.Value);
                                                            objWSTransferParam.ErrorFlag = true;
                                                            if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, materialItem.Node, Resources.LogMessages.LogQuantityLessThanInvoices.Replace("{0}", materialItem.Item.Value.Replace(".", "").Trim()).Replace("{1}", saleOrder.OrderNumber.Value), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                        }
                                                    }
                                                    if (isAdapted)
                                                    {
                                                        // ModificationDate is set only when the quantity or
                                                        // the unit price changed from the stored line; any
                                                        // other change updates the line without a new date.
                                                        OrdenDetalle ord = opBLL.Select(opc.IdPartesXOrdenCompra);
                                                        if (ord.CantidadUMC != opc.CantidadUMC || ord.PrecioUnitario != opc.PrecioUnitario)
                                                        {
                                                            opc.ModificationDate = DateTime.Now;
                                                        }
                                                        opBLL.UpdateOrderDetail(opc);
                                                    }
                                                    // The item number is recorded whether or not the
                                                    // update ran, so a billed line is never treated as
                                                    // missing and deleted.
                                                    orderDetailNumberList.Add(materialItem.Item.Value.Replace(".", "").Trim());
                                                    //Generar Consumos por addendum
                                                    try
                                                    {
                                                        // Consumptions are generated unless the company
                                                        // setting GenerateConsumption is true; a failure is
                                                        // logged in the order's log and does not stop the
                                                        // import.
                                                        bool genconsumption = false;
                                                        if ((objCompanySetting != null) && (objCompanySetting.GenerateConsumption != null))
                                                            genconsumption = (bool)objCompanySetting.GenerateConsumption;
                                                        if (!genconsumption)
                                                        {
                                                            GenerateConsumption(idOrder);
                                                        }
                                                    }
                                                    catch (Exception exc)
                                                    {
                                                        log.LogText.Append().Value = exc.Message;
                                                    }
                                                    // When "TransmitSalesOrderToShippingNotice" is on
                                                    // and the order is shipped, every shipping notice
                                                    // detail linked to each line of the order is marked
                                                    // valid with QuantityShipped set to the line's
                                                    // CantidadUMP. This repeats
                                                    // TransmitOrderToShippingNotice inline.
                                                    if ((new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameBool("TransmitSalesOrderToShippingNotice").BoolResult))
                                                    {
                                                        if (isShipped(ordVen.IdOrden))
                                                        {
                                                            SupplyTrack.BLL.ShippingNoticeDetailBLL shippingNoticeDetailBLL = new ShippingNoticeDetailBLL(LoginInfo.CurrentLoginInfo);
                                                            opf = new Objects.OrdenDetalleFinder();
                                                            opf.IdOrden = ordVen.IdOrden;
                                                            fopc = opBLL.Select(opf); //traer todos los detalles de la orden
                                                            foreach (SupplyTrack.Objects.OrdenDetalle oc in fopc)
                                                            {
                                                                //select shippingnoticedetailBLL para buscar detalle
                                                                IList<SupplyTrack.Objects.ShippingNoticeDetail> lstShippingNoticeDetail = shippingNoticeDetailBLL.Select(new SupplyTrack.Objects.ShippingNoticeDetail() { IdSalesOrderDetail = oc.IdPartesXOrdenCompra });
                                                                foreach (SupplyTrack.Objects.ShippingNoticeDetail fsnd in lstShippingNoticeDetail)
                                                                {
                                                                    fsnd.Valid = true;
                                                                    fsnd.QuantityShipped = oc.CantidadUMP;
                                                                    shippingNoticeDetailBLL.Update(fsnd);
                                                                }


                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Lines of the saved order whose item number was not in the
                                    // XML are found by counting failed matches against
                                    // orderDetailNumberList. Example: stored items 1, 2, 3 and XML
                                    // items 1, 3 give qtyOrder 2; item 2 reaches count 2 without a
                                    // match and is collected. An empty list collects nothing.
                                    if (!hasAnyErrorInDetail && !objWSTransferParam.ErrorFlag)
                                    {
                                        var sdOrderDetailFinder = new OrdenDetalleFinder() { IdOrden = ordVen.IdOrden };
                                        IList<OrdenDetalle> addedMaterialItems = new List<OrdenDetalle>();
                                        addedMaterialItems = opBLLById.SelectIdByNumber(sdOrderDetailFinder);
                                        var qtyOrder = orderDetailNumberList.Count();
                                        int count = 0;
                                        IList<int> ids = new List<int>();
                                        IList<string> nums = new List<string>();
                                        foreach (var item in addedMaterialItems)
                                        {
                                            foreach (string orderNumber2 in orderDetailNumberList)
                                            {
                                                count++;
                                                if (orderNumber2 == item.Item.ToString())
                                                {
                                                    count = 0;
                                                    break;
                                                }
                                                else if (count == qtyOrder)
                                                {
                                                    ids.Add(item.IdPartesXOrdenCompra);
                                                    nums.Add(item.Item.ToString());
                                                    count = 0;
                                                }
                                            }
                                        }
                                        // A collected line is physically deleted only when no
                                        // release or invoice refers to it; otherwise an
                                        // undeletable message with its number is logged.
                                        foreach (string num in nums)
                                        {
                                            foreach (int id in ids)
                                            {
                                                IList<OrdenDetalle> fopo = new List<OrdenDetalle>();
                                                fopo = opBLLById.SelectOrderDetailIfRelatedWithReleaseAndFacturaXOrdenCompra(id);
                                                if (fopo.Count() == 0)
                                                {
                                                    opBLLById.PhysicalDelete(id);
                                                }
                                                else
                                                {
                                                    log.LogText.Append().Value = Resources.LogMessages.LogUndeleteDetailOrder.Replace("{0}", num).Replace("{1}", saleOrder.OrderNumber.Value);
                                                }
                                            }
                                        }
                                    }
                                    // Any line failure keeps the order out of the success message
                                    // and the licence call below.
                                    if (hasAnyErrorInDetail || objWSTransferParam.ErrorFlag)
                                    {
                                        updateOrder = false;
                                    }
                                }
                                else if (saleOrder.Classification.First.Value == "S")
                                {
                                    // Service lines: the header is found again through the
                                    // customer and order number. The item number is parsed with
                                    // int.Parse, so non-numeric text throws and ends the import
                                    // through the catch below.
                                    foreach (XmlV2Class.Sales_Order.ServiceItemsType2 ServiceItems in saleOrder.ServiceItems)
                                    {
                                        foreach (XmlV2Class.Sales_Order.Service_Item serviceItem in ServiceItems.ServiceItem)
                                        {
                                            insert = true;

                                            string number = saleOrder.OrderNumber.Value;
                                            opc.NumeroOrden = number;
                                            opc.IdCompania = ordVen.IdCompania;
                                            idSupplier = SupplyTrack.Objects.WebServiceValidation.ValidCustomer(saleOrder.CustomerLocation.First.Company.First.CompanyNumber.Value, saleOrder.Company.First.CompanyNumber.Value);

                                            idSupplier = SupplyTrack.Objects.WebServiceValidation.ValidSalesOrder(opc.IdCompania, idSupplier, number);
                                            opc.IdOrden = idSupplier;
                                            int item1 = int.Parse(serviceItem.Item.Value.ToString().Replace(".", "").Trim());
                                            opc.Item = item1;

                                            opf = new Objects.OrdenDetalleFinder();
                                            opf.IdOrden = opc.IdOrden;
                                            opf.Item = opc.Item;
                                            // An existing line with the same order and item is
                                            // updated instead of inserted.
                                            fopc = opBLL.SelectByItem(opf);
                                            if (fopc.Count > 0)
                                            {
                                                opc.IdPartesXOrdenCompra = fopc[0].IdPartesXOrdenCompra;
                                                insert = false;
                                            }
                                            ServiceBLL serBLL = new ServiceBLL(this.li);
                                            SupplyTrack.Objects.Service ser = new Objects.Service();
                                            IList<SupplyTrack.Objects.Service> lstSer = new List<Objects.Service>();
                                            ser.NumeroServicio = serviceItem.Service2.First.Number.First.Value;

                                            // The service is looked up by number and its first
                                            // result must have a positive IdParte. An empty result
                                            // makes lstSer[0] throw.
                                            lstSer = serBLL.Select(ser);
                                            if (lstSer[0].IdParte > 0)
                                            {
                                                opc.IdParte = lstSer[0].IdParte;
                                            }
                                            else
                                            {
                                                log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                hasAnyErrorInDetail = true;
                                                log.LogText.Append().Value = Resources.LogMessages.InvalidNumberService;
                                                objWSTransferParam.ErrorFlag = true;
                                                if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, serviceItem.Node, Resources.LogMessages.InvalidNumberService, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                            }

                                            // An empty unit price rejects the service line;
                                            // otherwise it is parsed with decimal.Parse.
                                            string unitaryPrice = serviceItem.UnitaryPrice.First.Value.ToString();
                                            if (unitaryPrice.Length == 0)
                                            {
                                                log.LogText.Append().Value = Resources.LogMessages.SalesOrderCannotBeTransferred.Replace("{0}", saleOrder.OrderNumber.Value);
                                                hasAnyErrorInDetail = true;
                                                log.LogText.Append().Value = Resources.LogMessages.UnitPriceRequired;
                                                objWSTransferParam.ErrorFlag = true;
                                                if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, serviceItem.Node, Resources.LogMessages.UnitPriceRequired, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                            }
                                            else
                                            {
                                                opc.PrecioUnitario = decimal.Parse(unitaryPrice);
                                            }

                                            if (serviceItem.Comments.Exists)
                                                opc.Comments = serviceItem.Comments.First.Value;
                                            // Every service line that is saved logs its own
                                            // success message; updates go through
                                            // UpdateOrderDetailService and set ModificationDate
                                            // only when the quantity or price changed.
                                            if (!hasAnyErrorInDetail && !objWSTransferParam.ErrorFlag)
                                            {
                                                if (insert)
                                                {

                                                    opBLL.InsertOrderDetail(opc);

                                                    log.LogText.Append().Value = Resources.LogMessages.SalesOrderTransferredSuccessfully.Replace("{0}", saleOrder.OrderNumber.Value);
                                                    if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, serviceItem.Node, Resources.LogMessages.SalesOrderTransferredSuccessfully.Replace("{0}", saleOrder.OrderNumber.Value), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                }
                                                else
                                                {
                                                    OrdenDetalle ord = opBLL.Select(opc.IdPartesXOrdenCompra);
                                                    if (ord.CantidadUMC != opc.CantidadUMC || ord.PrecioUnitario != opc.PrecioUnitario)
                                                    {
                                                        opc.ModificationDate = DateTime.Now;
                                                    }
                                                    opBLL.UpdateOrderDetailService(opc);
                                                    log.LogText.Append().Value = Resources.LogMessages.SalesOrderTransferredSuccessfully.Replace("{0}", saleOrder.OrderNumber.Value);
                                                    if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, serviceItem.Node, Resources.LogMessages.SalesOrderTransferredSuccessfully.Replace("{0}", saleOrder.OrderNumber.Value), WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                                }
                                            }

                                        }
                                    }
                                }


                                // A successful order is logged, and registered as an update when a
                                // log id is given.
                                if (updateOrder)
                                {
                                    log.LogText.Append().Value = Resources.LogMessages.SalesOrderTransferredSuccessfully.Replace("{0}", saleOrder.OrderNumber.Value);

                                    if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, saleOrder.Node, Resources.LogMessages.RegisterUpdate, WebServiceClass.GetDocumentNumber(WebServiceType.SalesOrders, parCom));
                                    // When a licence web service is configured and the order has
                                    // sale lines, the order is sent through GetLicenses.
                                    if (SupplyTrack.Tools.ApplicationSettings.LicenseWebService != string.Empty)
                                    {
                                        OrdenDetalleFinder ordenDetalleFinder = new OrdenDetalleFinder();
                                        ordenDetalleFinder.IdOrden = idOrder;
                                        ordenDetalleFinder.SoloDetalles = true;
                                        ordenDetalleFinder.Compra = false;
                                        OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(li);

                                        if (ordenDetalleBLL.Select(ordenDetalleFinder).Count > 0)
                                        {
                                            GetLicenses(idOrder, -1, Tools.ApplicationSettings.LicenseWebService);
                                        }
                                    }
                                }
                            }

                            // The order's log node is copied into the output document and the
                            // result points at that document.
                            XmlNode orden = parCom.ImportNode(log.Node, true);
                            parCom.LastChild.AppendChild(orden);
                            objXML.XMLDoc = parCom;
                        }
                        XmlV2Class.Sales_Order.Log registro = form.Log2.Append();
                    }
                    catch (Exception ex)
                    {
                        // The message names the failing order number. The wrapped error is stored
                        // in the error log, then thrown, ending the import.
                        SupplyTrackUnhandledException nfsE = new SupplyTrackUnhandledException(ex.Message + "\n" + Resources.LogMessages.WSInternalErrorLoading + Resources.LogMessages.WS_UnhandledExceptionSaleOrders.Replace("#saleOrder#", saleOrder.OrderNumber.Value), ex);
                        ErrorLogBLL.InsertErrorLog(nfsE, objLoginInfo);
                        throw nfsE;
                    }
                }
            }
            // With one header the input document, now holding its Log entries, is returned; with
            // several the collected output document is returned instead.
            if (increment == 1)
            {
                XMLDoc.LoadXml(doc.Node.InnerXml);
                objXML.XMLDoc = XMLDoc;
            }
            else
            {
                objXML.XMLDoc = parCom;
            }

            return objXML;
        }

        /// <summary>
        /// Creates or updates the link between a part and the customer named in a ModelByCustomer
        /// element, filling dimensions, country, units, valuation method, weight, users, times,
        /// transport, equipment and carrier. Returns true when the part or customer is unknown, or
        /// when a required catalog value is missing.
        /// </summary>
        public bool ProcessesPartBySupplier(XmlV2Class.Sales_Order.ModelByCustomer modelByCustomer, XmlV2Class.Sales_Order.Log log, int IdLogWebService, char PartType)
        {
            PartsXSupplierBLL prtBLL = new PartsXSupplierBLL(li);
            SupplyTrack.Objects.PartsXSupplier prt = new SupplyTrack.Objects.PartsXSupplier();
            ParteModeloBLL prtMDBLL = new ParteModeloBLL(li);
            SupplyTrack.Objects.ParteModelo prtMD = new SupplyTrack.Objects.ParteModelo();

            bool hasAnyError = false;
            bool insertPxS = false;
            string logInf;


            // The part must already exist for the company; if not, the error is logged but the
            // customer is still checked, so both problems can be reported.
            prt.IdParte = SupplyTrack.Objects.WebServiceValidation.ValidCompanyPart(modelByCustomer.CompanyModelNumber.First.Value, modelByCustomer.CompanyNumber.First.Value, PartType);
            if (prt.IdParte == -1)
            {
                logInf = string.Format(Resources.LogMessages.ModelNotExist, modelByCustomer.CompanyModelNumber.First.Value);
                AddWebServiceLog(modelByCustomer.Node, log, IdLogWebService, logInf, WebServiceClass.GetDocumentNumber(WebServiceType.PartsModels, modelByCustomer.Node));
                hasAnyError = true;
            }


            Entidad supplier = new Entidad();
            EntidadBLL entityBLL = new EntidadBLL(li);
            // The customer is looked up by customer number within the company number; an IdEntidad
            // of 0 or less counts as unknown.
            supplier = entityBLL.SelectCustomer(modelByCustomer.CustomerNumber.First.Value, modelByCustomer.CompanyNumber.First.Value);
            if (supplier.IdEntidad <= 0)
            {
                hasAnyError = true;
                AddWebServiceLog(modelByCustomer.Node, log, IdLogWebService, Resources.LogMessages.SupplierInvalid, WebServiceClass.GetDocumentNumber(WebServiceType.PartsModels, modelByCustomer.Node));
            }
            else
            {
                prt.IdProveedor = supplier.IdEntidad;
            }


            if (!hasAnyError)
            {
                // An existing valid part-supplier link is updated through its IdParteProveedor;
                // otherwise a new one is inserted at the end.
                SupplyTrack.DAL.PartsXSupplierDAL dao = new SupplyTrack.DAL.PartsXSupplierDAL();
                SupplyTrack.Objects.PartsXSupplierFinder prtFinder = new SupplyTrack.Objects.PartsXSupplierFinder();
                IList<SupplyTrack.Objects.PartsXSupplier> prts = new List<SupplyTrack.Objects.PartsXSupplier>();
                prtFinder.IdParte = prt.IdParte;
                prtFinder.IdProveedor = prt.IdProveedor;
                prts = dao.SelectValidPartXSupplier(prtFinder);
                if (prts.Count == 0)
                    insertPxS = true;
                else
                {
                    prt.IdParteProveedor = prts[0].IdParteProveedor;

                }


                prt.SupplierPartNumber = modelByCustomer.CustomerModelNumber.First.Value;

                // Height, width and length are parsed as float with the current culture, and each
                // measure unit is created in "en-US" when it is not registered yet.
                if (modelByCustomer.Dimension2.Exists)
                {
                    CatMeasureUnitBLL UnidadDeMedidaBLL = new CatMeasureUnitBLL(li);
                    prt.Height = float.Parse(modelByCustomer.Dimension2.First.Height.First.Quantity.Value.ToString());
                    bool existsAnyRegistry = UnidadDeMedidaBLL.checkMeasureUnitExistenceSO(modelByCustomer.Dimension2.First.Height.First);
                    if (!existsAnyRegistry)
                    {
                        UnidadDeMedidaBLL.createMeasureUnitSO("en-US", modelByCustomer.Dimension2.First.Height.First);
                    }
                    prt.Width = float.Parse(modelByCustomer.Dimension2.First.Width.First.Quantity.Value.ToString());
                    existsAnyRegistry = UnidadDeMedidaBLL.checkMeasureUnitExistenceSO(modelByCustomer.Dimension2.First.Width.First);
                    if (!existsAnyRegistry)
                    {
                        UnidadDeMedidaBLL.createMeasureUnitSO("en-US", modelByCustomer.Dimension2.First.Width.First);
                    }
                    prt.Length = float.Parse(modelByCustomer.Dimension2.First.Length.First.Quantity.Value.ToString());
                    existsAnyRegistry = UnidadDeMedidaBLL.checkMeasureUnitExistenceSO(modelByCustomer.Dimension2.First.Length.First);
                    if (!existsAnyRegistry)
                    {
                        UnidadDeMedidaBLL.createMeasureUnitSO("en-US", modelByCustomer.Dimension2.First.Length.First);
                    }
                }


                IList<SupplyTrack.Objects.Catalogo> cats = new List<SupplyTrack.Objects.Catalogo>();
                SupplyTrack.Objects.Catalogo cat;
                SupplyTrack.Objects.Catalogo catV;
                CatalogoBLL catBLL;
                catV = new SupplyTrack.Objects.Catalogo();
                cats = new List<SupplyTrack.Objects.Catalogo>();
                catBLL = new CatalogoBLL(li);
                // The country is matched by its ISO value in catalog domain 1; an unknown country
                // returns true at once and nothing is saved.
                catV.IdDominio = 1;
                catV.StringVar3 = modelByCustomer.ISOCountry.First.Value;
                cats = catBLL.SelectCatalogoAll(catV);

                bool hasAnyError2 = false;

                if (cats.Count <= 0)
                {
                    log.LogText.Append().Value = Resources.LogMessages.InvalidISOCountry + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.MaterialItems);
                    hasAnyError2 = true;
                    if (IdLogWebService > 0) WebServiceClass.RegisterLog(li, IdLogWebService, modelByCustomer.Node, Resources.LogMessages.InvalidISOCountry + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.MaterialItems), WebServiceClass.GetDocumentNumber(WebServiceType.PartsModels, modelByCustomer.Node));
                    return hasAnyError2;
                }
                else
                {
                    prt.IdCountry = cats[0].IdCatalogo;
                }
                prt.Description = modelByCustomer.Description2.First.Value;
                // With a CUM element the unit is taken from domain 15 by name, or created and read
                // back. Without one the part's own IdUMC is used, or IdUMP when IdUMC is not
                // positive.
                if (modelByCustomer.CUM.Exists)
                {
                    cats = new List<SupplyTrack.Objects.Catalogo>();
                    catV = new SupplyTrack.Objects.Catalogo();
                    catBLL = new CatalogoBLL(li);
                    catV.IdDominio = 15;
                    catV.Name = modelByCustomer.CUM.First.Name.Value;
                    cats = catBLL.SelectCatalogoAll(catV);

                    if (cats.Count > 0)
                    {
                        prt.CUM = cats[0].StringVar2;
                        prt.IdUMC = cats[0].IdCatalogo;
                    }
                    else
                    {
                        cat = new SupplyTrack.Objects.Catalogo();
                        cat.IdDominio = 15;
                        cat.Culture = "en-US";
                        cat.Name = modelByCustomer.CUM.First.Name.Value;
                        if (modelByCustomer.CUM.First.ISOCode.Exists())
                            cat.StringVar3 = modelByCustomer.CUM.First.ISOCode.Value;
                        cat.StringVar4 = modelByCustomer.CUM.First.Type2.Value;
                        catBLL.InsertCatalogo(cat);
                        cats = catBLL.SelectCatalogoAll(catV);
                        if (cats.Count > 0)
                            prt.IdUMC = cats[0].IdCatalogo;

                    }
                }
                else
                {
                    prtMD = prtMDBLL.Select(prt.IdParte);
                    if (prtMD.IdUMC > 0)
                    {
                        prt.IdUMC = prtMD.IdUMC;
                    }
                    else
                    {
                        prt.IdUMC = prtMD.IdUMP;
                    }
                }
                catV = new SupplyTrack.Objects.Catalogo();
                cats = new List<SupplyTrack.Objects.Catalogo>();
                catBLL = new CatalogoBLL(li);
                // The valuation method is matched in domain 35; an unknown method returns true at
                // once.
                catV.IdDominio = 35;
                catV.StringVar3 = modelByCustomer.MethodOfValuation2.First.Value;
                cats = catBLL.SelectCatalogoAll(catV);
                if (cats.Count > 0)
                    prt.IdMethodOfValuation = cats[0].IdCatalogo;
                else
                {
                    log.LogText.Append().Value = Resources.LogMessages.InvalidValorationMethod + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.MaterialItems);
                    hasAnyError2 = true;
                    if (IdLogWebService > 0) WebServiceClass.RegisterLog(li, IdLogWebService, modelByCustomer.Node, Resources.LogMessages.InvalidValorationMethod + " " + Resources.LogMessages.InLocation.Replace("{0}", Resources.LogMessages.MaterialItems), WebServiceClass.GetDocumentNumber(WebServiceType.PartsModels, modelByCustomer.Node));
                    return hasAnyError2;
                }

                // A weight unit not yet in domain 15 is inserted with the weight itself in
                // StringVar2; the link's weight is stored either way.
                if (modelByCustomer.Weight.Exists)
                {
                    prt.Weight = float.Parse(modelByCustomer.Weight.First.Quantity.Value.ToString());
                    cats = new List<SupplyTrack.Objects.Catalogo>();
                    catV = new SupplyTrack.Objects.Catalogo();
                    catBLL = new CatalogoBLL(li);
                    catV.IdDominio = 15;
                    catV.Name = modelByCustomer.Weight.First.MeasureUnit2.First.Name.Value;
                    cats = catBLL.SelectCatalogoAll(catV);

                    if (cats.Count <= 0)
                    {
                        cat = new SupplyTrack.Objects.Catalogo();
                        cat.IdDominio = 15;
                        cat.Culture = "en-US";
                        cat.Name = modelByCustomer.Weight.First.MeasureUnit2.First.Name.Value;
                        if (modelByCustomer.Weight.First.MeasureUnit2.First.ISOCode.Exists())
                            cat.StringVar3 = modelByCustomer.Weight.First.MeasureUnit2.First.ISOCode.Value;
                        cat.StringVar4 = modelByCustomer.Weight.First.MeasureUnit2.First.Type2.Value;
                        cat.StringVar2 = prt.Weight.ToString();
                        catBLL.InsertCatalogo(cat);
                    }
                }

                IList<SupplyTrack.Objects.User> lstPlanner = new List<SupplyTrack.Objects.User>();
                UserBLL planBLL = new UserBLL(li);
                SupplyTrack.Objects.UserFinder planFinder = new SupplyTrack.Objects.UserFinder();
                string nameCusServ = string.Empty;
                string plan = string.Empty;

                // The customer-service user is found by e-mail, or created under the inherited
                // idCompany, which LoadXML sets before it calls this method.
                planFinder.Email = modelByCustomer.CustomerServiceUserName.First.eMail.Value;
                lstPlanner = planBLL.SelectUserByEmail(planFinder);
                if (lstPlanner.Count > 0)
                    prt.PlannerLogin = lstPlanner[0].Login;
                else
                {
                    nameCusServ = modelByCustomer.CustomerServiceUserName.First.FirstName.Value + " " + modelByCustomer.CustomerServiceUserName.First.LastName.Value;
                    plan = planBLL.createUser(modelByCustomer.CustomerServiceUserName.First.eMail.Value, nameCusServ, idCompany, true, true, "");
                    prt.PlannerLogin = plan;
                }

                lstPlanner = new List<SupplyTrack.Objects.User>();

                planBLL = new UserBLL(li);
                planFinder = new SupplyTrack.Objects.UserFinder();
                // The seller user is found by e-mail and its login stored in BuyerLogin; when it
                // has to be created, the new login is stored in IdPlanner.
                planFinder.Email = modelByCustomer.SellerUserName.First.eMail.Value;
                lstPlanner = planBLL.SelectUserByEmail(planFinder);
                if (lstPlanner.Count > 0)
                    prt.BuyerLogin = lstPlanner[0].Login;
                else
                {
                    nameCusServ = modelByCustomer.SellerUserName.First.FirstName.Value + " " + modelByCustomer.SellerUserName.First.LastName.Value;
                    plan = planBLL.createUser(modelByCustomer.SellerUserName.First.eMail.Value, nameCusServ, idCompany, true, true, "");
                    prt.IdPlanner = plan;
                }
                // Dedicated, transit and handling times default to 0 when their element is
                // missing; tolerance and notification days are left unset.
                if (modelByCustomer.DedicatedTime.Exists)
                    prt.DedicatedTime = modelByCustomer.DedicatedTime.First.Value;
                else
                    prt.DedicatedTime = decimal.Parse("0.0");

                if (modelByCustomer.TransitTime.Exists)
                    prt.TransitTime = modelByCustomer.TransitTime.First.Value;
                else
                    prt.TransitTime = decimal.Parse("0.0");
                if (modelByCustomer.HandlingTime.Exists)
                    prt.HandlingTime = modelByCustomer.HandlingTime.First.Value;
                else
                    prt.HandlingTime = decimal.Parse("0.0");
                if (modelByCustomer.Tolerance.Exists)
                    prt.Tolerance = modelByCustomer.Tolerance.First.Value;

                if (modelByCustomer.ShipingAdvice.Exists)
                    prt.DaysNotification = modelByCustomer.ShipingAdvice.First.Value;

                // The transport type is matched by name in domain 3; an unknown name returns true
                // at once.
                if (modelByCustomer.TransportType2.Exists)
                {
                    catV = new SupplyTrack.Objects.Catalogo();
                    cats = new List<SupplyTrack.Objects.Catalogo>();
                    catBLL = new CatalogoBLL(li);
                    catV.IdDominio = 3;
                    catV.Name = modelByCustomer.TransportType2.First.Value;
                    cats = catBLL.SelectCatalogoAll(catV);
                    if (cats.Count > 0)
                        prt.TransportType = cats[0].IdCatalogo;
                    else
                    {
                        log.LogText.Append().Value = Resources.LogMessages.InvalidTypeTransport;
                        hasAnyError2 = true;
                        if (IdLogWebService > 0) WebServiceClass.RegisterLog(li, IdLogWebService, modelByCustomer.Node, Resources.LogMessages.InvalidTypeTransport, WebServiceClass.GetDocumentNumber(WebServiceType.PartsModels, modelByCustomer.Node));
                        return hasAnyError2;
                    }
                }

                // An unknown equipment type is created through createEquipment, and IdEquipment is
                // left unset for this link.
                if (modelByCustomer.EquipmentType.Exists)
                {
                    catV = new SupplyTrack.Objects.Catalogo();
                    cats = new List<SupplyTrack.Objects.Catalogo>();
                    catBLL = new CatalogoBLL(li);
                    catV.IdDominio = 13;
                    catV.Name = modelByCustomer.EquipmentType.First.Name.First.Value;
                    cats = catBLL.SelectCatalogoAll(catV);
                    if (cats.Count > 0)
                        prt.IdEquipment = cats[0].IdCatalogo;
                    else
                    {
                        createEquipment(modelByCustomer.EquipmentType.First, log, IdLogWebService);
                    }
                }
                SupplyTrack.Objects.Entidad carrier;
                // The carrier is used only when it is found with an id other than -1.
                if (modelByCustomer.DefaultCarrier.Exists)
                {
                    carrier = new SupplyTrack.Objects.Entidad();
                    carrier = entityBLL.SelectCustomer(modelByCustomer.DefaultCarrier.First.CompanyNumber.Value, modelByCustomer.CompanyNumber.First.Value);
                    if (carrier != null)
                    {
                        if (carrier.IdEntidad != -1)
                            prt.IdCarrier = carrier.IdEntidad;
                    }
                }

                if (modelByCustomer.DefaultCarrierExpiration.Exists)
                    prt.ExpirationCarrier = modelByCustomer.DefaultCarrierExpiration.First.Value.Value;

                if (modelByCustomer.DefaultCustomBrokerExpiration.Exists)
                    prt.CustomBrokerExpiration = modelByCustomer.DefaultCustomBrokerExpiration.First.Value.Value;

                if (modelByCustomer.SOLMERENCode.Exists)
                    prt.SOLMERENCode = modelByCustomer.SOLMERENCode.First.Value;

                if (modelByCustomer.Rev.Exists)
                    prt.Rev = modelByCustomer.Rev.First.Value;

                if (modelByCustomer.Status.Exists)
                    prt.Status = modelByCustomer.Status.First.Value;

                if (modelByCustomer.ExtraCustomerData.Exists)
                    prt.SupplierData = modelByCustomer.ExtraCustomerData.First.Value;


                // The link is saved only after all required catalog values were found; the method
                // returns the part or customer error flag.
                if (insertPxS)
                {
                    prtBLL.Insert(prt);
                }
                else
                {
                    prtBLL.UpdatePartSupplier(prt);
                }
            }
            return hasAnyError;

        }
        /// <summary>
        /// Only entity type 'L' counts as a valid customer; every other code returns false.
        /// </summary>
        public bool ValidateCustomer(char EntityType)
        {
            bool success = false;
            switch (EntityType)
            {
                case 'L':
                    success = true;
                    break;
            }
            return success;
        }
        /// <summary>
        /// Appends the message to the XML log and also stores it in the web-service log when
        /// IdLogWebService is above 0.
        /// </summary>
        public void AddWebServiceLog(XmlNode Node, XmlV2Class.Sales_Order.Log xmlLog, int IdLogWebService, string Error, string documentNumber)
        {
            xmlLog.LogText.Append().Value = Error;
            if (IdLogWebService > 0) WebServiceClass.RegisterLog(li, IdLogWebService, Node, Error, documentNumber);
        }
        /// <summary>
        /// Checks the unit type of each measure of a container: volume must be "VOLUME", tare and
        /// maximum weight "WEIGHT", and diameter, height, length and width "LENGTH". Any single
        /// mismatch returns false, and each element is read, so all must exist.
        /// </summary>
        public bool ValidateMeasureUnit(XmlV2Class.Sales_Order.ContainerType item)
        {
            bool esMedida = true;
            if (item.Volumen.First.MeasureUnit2.First.Type2.Value != "VOLUME") esMedida = false;
            if (item.TareWeight.First.MeasureUnit2.First.Type2.Value != "WEIGHT") esMedida = false;
            if (item.MAXWeight.First.MeasureUnit2.First.Type2.Value != "WEIGHT") esMedida = false;
            if (item.Diameter.First.MeasureUnit2.First.Type2.Value != "LENGTH") esMedida = false;
            if (item.Dimension2.First.Height.First.MeasureUnit2.First.Type2.Value != "LENGTH") esMedida = false;
            if (item.Dimension2.First.Length.First.MeasureUnit2.First.Type2.Value != "LENGTH") esMedida = false;
            if (item.Dimension2.First.Width.First.MeasureUnit2.First.Type2.Value != "LENGTH") esMedida = false;
            return esMedida;
        }
        /// <summary>
        /// Builds and stores an Equipment from a container element. It registers any missing
        /// measure unit, validates the unit types and code length, resolves unit ids, and converts
        /// the maximum weight into the tare weight unit. Returns true when validation failed, in
        /// which case nothing is inserted.
        /// </summary>
        public bool createEquipment(XmlV2Class.Sales_Order.ContainerType EquipmentType, XmlV2Class.Sales_Order.Log log, int idLogWebService)
        {
            bool error = false;
            Equipment equi = new Equipment();
            CatMeasureUnitBLL xmlBLL = new CatMeasureUnitBLL(li);
            bool existsAnyRegistry;

            equi.Culture = EquipmentType.Description2.First.Culture.Value;
            equi.Description = EquipmentType.Description2.First.DisplayDescription.Value;
            // Dimensions are optional; when present, each dimension's measure unit is registered
            // in "en-US" if missing.
            if (EquipmentType.Dimension2.Exists)
            {
                equi.Height = EquipmentType.Dimension2.First.Height.First.Quantity.Value;
                existsAnyRegistry = xmlBLL.checkMeasureUnitExistenceSO(EquipmentType.Dimension2.First.Height.First);
                if (!existsAnyRegistry)
                {
                    xmlBLL.createMeasureUnitSO("en-US", EquipmentType.Dimension2.First.Height.First);
                }
                equi.Width = EquipmentType.Dimension2.First.Width.First.Quantity.Value;
                existsAnyRegistry = xmlBLL.checkMeasureUnitExistenceSO(EquipmentType.Dimension2.First.Width.First);
                if (!existsAnyRegistry)
                {
                    xmlBLL.createMeasureUnitSO("en-US", EquipmentType.Dimension2.First.Width.First);
                }
                equi.Length = EquipmentType.Dimension2.First.Length.First.Quantity.Value;
                existsAnyRegistry = xmlBLL.checkMeasureUnitExistenceSO(EquipmentType.Dimension2.First.Length.First);
                if (!existsAnyRegistry)
                {
                    xmlBLL.createMeasureUnitSO("en-US", EquipmentType.Dimension2.First.Length.First);
                }
            }
            equi.VolumeCapacity = EquipmentType.Volumen.First.Quantity.Value;
            IList<SupplyTrack.Objects.Catalogo> cats;
            SupplyTrack.Objects.Catalogo cat;
            SupplyTrack.Objects.Catalogo catC;
            IList<SupplyTrack.Objects.Catalogo> catsC = new List<SupplyTrack.Objects.Catalogo>();
            CatalogoBLL catBLL= new CatalogoBLL(li);


            // Volume, maximum weight, tare weight and diameter units are each inserted into domain
            // 15 when no entry with that name exists. StringVar2 takes the container width when
            // dimensions are present.
            cats = new List<SupplyTrack.Objects.Catalogo>();
            cat = new SupplyTrack.Objects.Catalogo();
            catBLL = new CatalogoBLL(li);
            cat.IdDominio = 15;
            cat.Name = EquipmentType.Volumen.First.MeasureUnit2.First.Name.Value;
            cats = catBLL.SelectCatalogoAll(cat);
            if (cats.Count <= 0)
            {
                catC = new SupplyTrack.Objects.Catalogo();
                catC.IdDominio = 15;
                catC.Culture = "en-US";
                catC.Name = EquipmentType.Volumen.First.MeasureUnit2.First.Name.Value;
                if (EquipmentType.Volumen.First.MeasureUnit2.First.ISOCode.Exists())
                    catC.StringVar3 = EquipmentType.Volumen.First.MeasureUnit2.First.ISOCode.Value;
                catC.StringVar4 = EquipmentType.Volumen.First.MeasureUnit2.First.Type2.Value;
                if (EquipmentType.Dimension2.Exists) catC.StringVar2 = EquipmentType.Dimension2.First.Width.First.Quantity.Value.ToString();
                catBLL.InsertCatalogo(catC);
            }

            equi.WeightCapacity = EquipmentType.MAXWeight.First.Quantity.Value;
            cats = new List<SupplyTrack.Objects.Catalogo>();
            cat = new SupplyTrack.Objects.Catalogo();
            catBLL = new CatalogoBLL(li);
            cat.IdDominio = 15;
            cat.Name = EquipmentType.MAXWeight.First.MeasureUnit2.First.Name.Value;
            cats = catBLL.SelectCatalogoAll(cat);
            if (cats.Count <= 0)
            {
                catC = new SupplyTrack.Objects.Catalogo();
                catC.IdDominio = 15;
                catC.Culture = "en-US";
                catC.Name = EquipmentType.MAXWeight.First.MeasureUnit2.First.Name.Value;
                if (EquipmentType.MAXWeight.First.MeasureUnit2.First.ISOCode.Exists())
                    catC.StringVar3 = EquipmentType.MAXWeight.First.MeasureUnit2.First.ISOCode.Value;
                catC.StringVar4 = EquipmentType.MAXWeight.First.MeasureUnit2.First.Type2.Value;
                if (EquipmentType.Dimension2.Exists) catC.StringVar2 = EquipmentType.Dimension2.First.Width.First.Quantity.Value.ToString();
                catBLL.InsertCatalogo(catC);
            }

            equi.EquipmentWeight = EquipmentType.TareWeight.First.Quantity.Value;
            cats = new List<SupplyTrack.Objects.Catalogo>();
            cat = new SupplyTrack.Objects.Catalogo();
            catBLL = new CatalogoBLL(li);
            cat.IdDominio = 15;
            cat.Name = EquipmentType.TareWeight.First.MeasureUnit2.First.Name.Value;
            cats = catBLL.SelectCatalogoAll(cat);
            if (cats.Count <= 0)
            {
                catC = new SupplyTrack.Objects.Catalogo();
                catC.IdDominio = 15;
                catC.Culture = "en-US";
                catC.Name = EquipmentType.TareWeight.First.MeasureUnit2.First.Name.Value;
                if (EquipmentType.TareWeight.First.MeasureUnit2.First.ISOCode.Exists())
                    catC.StringVar3 = EquipmentType.TareWeight.First.MeasureUnit2.First.ISOCode.Value;
                catC.StringVar4 = EquipmentType.TareWeight.First.MeasureUnit2.First.Type2.Value;
                if (EquipmentType.Dimension2.Exists) catC.StringVar2 = EquipmentType.Dimension2.First.Width.First.Quantity.Value.ToString();
                catBLL.InsertCatalogo(catC);
            }
            equi.diameter = EquipmentType.Diameter.First.Quantity.Value;

            cats = new List<SupplyTrack.Objects.Catalogo>();
            cat = new SupplyTrack.Objects.Catalogo();
            catBLL = new CatalogoBLL(li);
            cat.IdDominio = 15;
            cat.Name = EquipmentType.Diameter.First.MeasureUnit2.First.Name.Value;
            cats = catBLL.SelectCatalogoAll(cat);
            if (cats.Count <= 0)
            {
                catC = new SupplyTrack.Objects.Catalogo();
                catC.IdDominio = 15;
                catC.Culture = "en-US";
                catC.Name = EquipmentType.Diameter.First.MeasureUnit2.First.Name.Value;
                if (EquipmentType.Diameter.First.MeasureUnit2.First.ISOCode.Exists())
                    catC.StringVar3 = EquipmentType.Diameter.First.MeasureUnit2.First.ISOCode.Value;
                catC.StringVar4 = EquipmentType.Diameter.First.MeasureUnit2.First.Type2.Value;
                if (EquipmentType.Dimension2.Exists) catC.StringVar2 = EquipmentType.Dimension2.First.Width.First.Quantity.Value.ToString();
                catBLL.InsertCatalogo(catC);
            }

            equi.name = EquipmentType.Name.First.Value;
            if (EquipmentType.Code.Exists)
            {
                equi.Code = EquipmentType.Code.First.Value;
            }
            // Both checks run, so one call can log both the unit message and the code message.
            if (!ValidateMeasureUnit(EquipmentType))
            {
                log.LogText.Append().Value = Resources.LogMessages.InvalidUnit;
                error = true;
            }
            if (equi.Code.Length > 255)
            {
                log.LogText.Append().Value = Resources.LogMessages.CodeInvalid;
                error = true;
            }
            if (!error)
            {

                SupplyTrack.Objects.Catalogo catL = new SupplyTrack.Objects.Catalogo();
                SupplyTrack.Objects.Catalogo catV = new SupplyTrack.Objects.Catalogo();
                SupplyTrack.Objects.Catalogo catP = new SupplyTrack.Objects.Catalogo();
                SupplyTrack.Objects.Catalogo catp = new SupplyTrack.Objects.Catalogo();
                // Unit ids are resolved by name together with a one-letter code in StringVar4: "L"
                // for the diameter unit, "V" for volume, "P" for tare weight and "p" for maximum
                // weight.
                catL.IdDominio = 15;
                catV.IdDominio = 15;
                catP.IdDominio = 15;
                catp.IdDominio = 15;
                catL.StringVar4 = "L";
                catV.StringVar4 = "V";
                catP.StringVar4 = "P";
                catp.StringVar4 = "p";
                catp.Name = EquipmentType.MAXWeight.First.MeasureUnit2.First.Name.Value;
                catL.Name = EquipmentType.Diameter.First.MeasureUnit2.First.Name.Value;
                catV.Name = EquipmentType.Volumen.First.MeasureUnit2.First.Name.Value;
                catP.Name = EquipmentType.TareWeight.First.MeasureUnit2.First.Name.Value;
                MeasurementUnitBLL numBLL = new MeasurementUnitBLL(li);
                int UMDimensiones = numBLL.selectUM(catL);
                int UMVolumen = numBLL.selectUM(catV);
                int UMPeso = numBLL.selectUM(catP);
                int UMPesoMaximo = numBLL.selectUM(catp);
                // When maximum and tare weight use different units and a conversion exists,
                // WeightCapacity is converted into the tare unit, so both weights share the unit
                // stored in IdUnitWeight.
                if (UMPesoMaximo != UMPeso)
                {
                    ConversionesUnidadesMedidaBLL conversionesBLL = new ConversionesUnidadesMedidaBLL(li);
                    SupplyTrack.Objects.ConversionesUnidadesMedida conversion = new SupplyTrack.Objects.ConversionesUnidadesMedida();
                    conversion.IdUnidadDestino = UMPesoMaximo;
                    conversion.IdUnidadOrigen = UMPeso;
                    var consultar_conversion = conversionesBLL.SelectConversion(conversion);

                    if (consultar_conversion.CanConvert(UMPeso, UMPesoMaximo))
                    {
                        equi.WeightCapacity = consultar_conversion.Convert(UMPeso, UMPesoMaximo, equi.WeightCapacity.Value);
                    }
                }
                // The equipment catalog entry encodes tare-capacity in StringVar1 and LxHxW in
                // StringVar3. Example: tare 2000 and capacity 28000 give "2000-28000"; length 12,
                // height 2.6 and width 2.4 give "12X2.6X2.4".
                SupplyTrack.Objects.Catalogo catEq = new SupplyTrack.Objects.Catalogo();
                catEq.Name = equi.name;
                catEq.IdDominio = 13;
                catEq.Description = equi.Description;

                catEq.StringVar1 = equi.EquipmentWeight + "-" + equi.WeightCapacity;
                catEq.StringVar2 = UMPeso.ToString();
                catEq.StringVar3 = equi.Length + "X" + equi.Height + "X" + equi.Width;
                catEq.StringVar4 = UMDimensiones.ToString();
                catBLL = new CatalogoBLL(li);
                int idCatalogo = catBLL.SelectEquipment(catEq);
                equi.IdCatalogo = idCatalogo;
                equi.IdUnitDimension = UMDimensiones;
                equi.IdUnitVolume = UMVolumen;
                equi.IdUnitWeight = UMPeso;

                SupplyTrack.DAL.EquipmentDAL eqDAO = new SupplyTrack.DAL.EquipmentDAL();
                eqDAO.InsertEquipment(equi);

            }
            return error;
        }




        /// <summary>
        /// Web-service list of sales orders for one customer of the logged-in company. IdCustomer
        /// is parsed with int.Parse before the try, so non-numeric text throws FormatException
        /// without a rollback.
        /// </summary>
        public IList<ObjectWS> SelectSalesOrderWS(string login, string IdCustomer)
        {
            OrdenVentaDAL dao = new OrdenVentaDAL();
            dao.Map = mapper;
            OrdenFinder ordenFinder = new OrdenFinder();
            ordenFinder.IdCompania = base.li.IdCompany;
            ordenFinder.IdProveedor = int.Parse(IdCustomer);
            try
            {
                return dao.SelectSalesOrderWSfilterProgramManager(ordenFinder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }
        /// <summary>
        /// Reads the "ShippedOrderStatusValues" setting as a comma-separated list of integer
        /// statuses, e.g. "3, 5" becomes 3 and 5, and asks the DAL whether the order's status is in
        /// that list. A non-numeric entry throws; an empty setting sends an empty list.
        /// </summary>
        public bool isShipped(int p_idSalesOrder)
        {
            SettingsBLL settingsBLL = new SettingsBLL(li);
            Settings fsettings = new Settings();
            fsettings = settingsBLL.SelectColumnValueFromSettinsByColumnNameString("ShippedOrderStatusValues");
            SupplyTrack.Objects.OrdenFinder fOrden = new SupplyTrack.Objects.OrdenFinder();
            fOrden.ShippedStatus = new List<int>();
            if (!string.IsNullOrEmpty(fsettings.StringResult))
            {
                string[] arrayStatus = fsettings.StringResult.Split(',');
                foreach (string s in arrayStatus)
                {
                    fOrden.ShippedStatus.Add(int.Parse(s));
                }
            }
            fOrden.IdOrden = p_idSalesOrder;
            OrdenVentaDAL OVDao = new OrdenVentaDAL();
            return OVDao.SelectByFlexField(fOrden);
        }

        /// <summary>
        /// Same as isShipped but with the "NotShippedOrderStatusValues" list and the DAL's
        /// IsNotShipped query.
        /// </summary>
        public bool isNotShipped(int p_idSalesOrder)
        {
            OrdenVentaDAL dao = new OrdenVentaDAL();
            SettingsBLL settingsBLL = new SettingsBLL(li);
            Settings fsettings = new Settings();
            fsettings = settingsBLL.SelectColumnValueFromSettinsByColumnNameString("NotShippedOrderStatusValues");
            SupplyTrack.Objects.OrdenFinder fOrden = new SupplyTrack.Objects.OrdenFinder();
            fOrden.ShippedStatus = new List<int>();
            if (!string.IsNullOrEmpty(fsettings.StringResult))
            {
                string[] arrayStatus = fsettings.StringResult.Split(',');
                foreach (string s in arrayStatus)
                {
                    fOrden.ShippedStatus.Add(int.Parse(s));
                }
            }
            fOrden.IdOrden = p_idSalesOrder;
            return dao.IsNotShipped(fOrden);
        }

        /// <summary>
        /// For a shipped order, generates consumptions for the current material structure of each
        /// detail line, with mode 'O'. A failure joins all collected messages, one per line, and
        /// throws them as a plain Exception. The catch handles only validation exceptions, so that
        /// plain Exception reaches the caller.
        /// </summary>
        public void GenerateConsumption(int idSalesOrder)
        {
            OrdenVentaBLL ordenVentaBLL = new OrdenVentaBLL(this.li);
            SupplyTrack.BLL.ShippingNoticeDetailBLL shipNoticeBLL = new SupplyTrack.BLL.ShippingNoticeDetailBLL(this.li);
            OrdenDetalleBLL detBLL = new OrdenDetalleBLL(this.li);
            MaterialStructureActualBLL macBLL = new MaterialStructureActualBLL(this.li);
            IList<MaterialStructureActual> actualMaterialStructures = new List<MaterialStructureActual>();
            List<string> msg = new List<string>();
            if (ordenVentaBLL.isShipped(idSalesOrder))
            {
                try
                {
                    IList<OrdenDetalle> oDetalles = detBLL.Select(new OrdenDetalleFinder { IdOrden = idSalesOrder });
                    for (int i = 0; i < oDetalles.Count; i++)
                    {
                        actualMaterialStructures = macBLL.Select(new MaterialStructureActualFinder { IdOrderDetail = oDetalles[i].IdPartesXOrdenCompra });
                        // msg is shared by all lines, so a failure message also includes any
                        // messages gathered from earlier lines.
                        if (!macBLL.GenerateConsumptions(actualMaterialStructures, msg, 'O'))
                        {
                            string str = string.Empty;
                            foreach (string s in msg) str = str + s + "\n";
                            throw new Exception(str);
                        }
                    }

                }
                catch (SupplyTrackValidationException exception)
                {
                    if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                    throw new SupplyTrackValidationException(exception.Message);
                }
            }
        }

        /// <summary>
        /// Generates consumptions unless the company setting GenerateConsumption is true; a null
        /// setting counts as not true. Errors are written to the error log and not thrown.
        /// </summary>
        public void GenerateConsumptionIfNotBatch(int IdSalesOrder)
        {
            try
            {
                SettingsBLL settingBLL = new SettingsBLL(li);
                Settings objCompanySetting = settingBLL.SelectCompany(li.IdCompany);
                if (objCompanySetting.GenerateConsumption != true)
                    GenerateConsumption(IdSalesOrder);
            }
            catch (Exception exc)
            {
                ErrorLogBLL.InsertErrorLog(exc, li);
            }
        }

        /// <summary>
        /// When "TransmitSalesOrderToShippingNotice" is on and the order is shipped, marks each
        /// shipping notice detail of each order line valid with QuantityShipped set to that line's
        /// CantidadUMP. Errors are logged and not thrown.
        /// </summary>
        public void TransmitOrderToShippingNotice(int IdSalesOrder)
        {
            try
            {
                if ((new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameBool("TransmitSalesOrderToShippingNotice").BoolResult))
                {
                    SupplyTrack.Objects.OrdenDetalleFinder fOrden = new SupplyTrack.Objects.OrdenDetalleFinder();
                    IList<SupplyTrack.Objects.OrdenDetalle> fopc;
                    OrdenDetalleBLL opBLL = new OrdenDetalleBLL(li);
                    if (isShipped(IdSalesOrder))
                    {
                        // Shipping notice details are read and updated with
                        // LoginInfo.CurrentLoginInfo, not with this object's li.
                        SupplyTrack.BLL.ShippingNoticeDetailBLL shippingNoticeDetailBLL = new ShippingNoticeDetailBLL(LoginInfo.CurrentLoginInfo);
                        fOrden = new SupplyTrack.Objects.OrdenDetalleFinder();
                        fOrden.IdOrden = IdSalesOrder;
                        fopc = opBLL.Select(fOrden); //traer todos los detalles de la orden
                        foreach (SupplyTrack.Objects.OrdenDetalle oc in fopc)
                        {
                            //select shippingnoticedetailBLL para buscar detalle
                            IList<SupplyTrack.Objects.ShippingNoticeDetail> lstShippingNoticeDetail = shippingNoticeDetailBLL.Select(new SupplyTrack.Objects.ShippingNoticeDetail() { IdSalesOrderDetail = oc.IdPartesXOrdenCompra });
                            foreach (SupplyTrack.Objects.ShippingNoticeDetail fsnd in lstShippingNoticeDetail)
                            {
                                fsnd.Valid = true;
                                fsnd.QuantityShipped = oc.CantidadUMP;
                                shippingNoticeDetailBLL.Update(fsnd);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogBLL.InsertErrorLog(exc, li);
            }
        }

        /// <summary>
        /// Records a shipment status reported for one sales order line: writes the new quantity,
        /// writes the status to the order's FlexField1 when it is in either status list, then runs
        /// consumption and shipping notice updates. Returns 1 when the status was listed, 0
        /// otherwise.
        /// </summary>
        public int UpdateShipmentStatus(int IdSalesOrderDetail, decimal OrderedQty, string ShipmentStatus)
        {
            try
            {
                SupplyTrack.Objects.OrdenDetalle oc = new SupplyTrack.Objects.OrdenDetalle();
                SupplyTrack.Objects.OrdenVenta orVen = new SupplyTrack.Objects.OrdenVenta();
                SupplyTrack.DAL.OrdenVentaDAL orDAO = new SupplyTrack.DAL.OrdenVentaDAL();
                SupplyTrack.DAL.OrdenDetalleDAL ocDAO = new SupplyTrack.DAL.OrdenDetalleDAL();
                SupplyTrack.Objects.OrdenDetalleFinder ocFinder = new Objects.OrdenDetalleFinder();
                
                
                // The parent order id is read from the line id before the id is checked, so the
                // DAL is queried even for an id of 0 or less.
                int idVenta = ocDAO.SelectIdOrdenCompra(IdSalesOrderDetail);
                int isShippedNotShipped = 0;
                
                // A line id of 0 or less skips every update and returns 0.
                if (IdSalesOrderDetail > 0)
                {
                    SettingsBLL settingsBLL = new SettingsBLL(li);
                    Settings fsettings = new Settings();
                    fsettings = settingsBLL.SelectColumnValueFromSettinsByColumnNameString("ShippedOrderStatusValues");
                    SupplyTrack.Objects.OrdenFinder fOrden = new SupplyTrack.Objects.OrdenFinder();
                    fOrden.ShippedStatus = new List<int>();
                    if (!string.IsNullOrEmpty(fsettings.StringResult))
                    {
                        // Matching is by exact text: a setting of "3, 5" splits into "3" and " 5",
                        // so status "5" matches only the first form of entry and not " 5".
                        string[] arrayStatus = fsettings.StringResult.Split(',');
                        foreach (string s in arrayStatus)
                        {
                            if (s == ShipmentStatus)                                
                            {
                                isShippedNotShipped = 1;
                            }
                        }
                    }

                    fsettings = settingsBLL.SelectColumnValueFromSettinsByColumnNameString("NotShippedOrderStatusValues");
                    if (!string.IsNullOrEmpty(fsettings.StringResult))
                    {
                        string[] arrayStatus = fsettings.StringResult.Split(',');
                        foreach (string s in arrayStatus)
                        {
                            if (s == ShipmentStatus)
                            {
                                isShippedNotShipped = 1;
                            }
                        }
                    }
                    // Only a listed status is written to the order's FlexField1; an unlisted one
                    // still updates the quantity below.
                    if (isShippedNotShipped == 1)
                    {
                        orVen.IdOrden = idVenta;
                        orVen.FlexField1 = ShipmentStatus;
                        orDAO.UpdateFlexField1(orVen);
                    }
                    
                    ocFinder.IdPartesXOrdenCompra = IdSalesOrderDetail;
                    oc.IdPartesXOrdenCompra = IdSalesOrderDetail;
                    oc.CantidadUMP = OrderedQty;
                    // The new quantity is written as CantidadUMP of the line before consumption
                    // and shipping notice updates run, so both see the new value.
                    ocDAO.UpdateCantidadUmpUmc(oc);
                    // Both calls log their own errors instead of throwing, so a failure there does
                    // not change the return value.
                    GenerateConsumptionIfNotBatch(idVenta);
                    TransmitOrderToShippingNotice(idVenta);
                }
                return isShippedNotShipped;
            }
            catch (Exception ex)
            {
                // Errors from this method itself are logged and then rethrown.
                ErrorLogBLL.InsertErrorLog(ex, li);
                throw ex;
            }
        }

        public IList<OrdenVenta> SelectShipmentStatusOfSalesOrder(OrdenFinder orderFinder)
        {
            OrdenVentaDAL dao = new OrdenVentaDAL();
            // The finder's culture is set from this object's Culture before the query; the DAL
            // result is copied into a list.
            orderFinder.Culture = this.Culture.ToString();
            return dao.SelectShipmentStatusOfSalesOrder(orderFinder).ToList();
        }

        public IList<Orden> SelectParaAutocompletarVenta(OrdenFinder orderFinder)
        {
            // Passes the finder to the DAL query used for autocomplete and copies the result into
            // a list.
            OrdenVentaDAL dao = new OrdenVentaDAL();
            return dao.SelectParaAutocompletarVenta(orderFinder).ToList();
        }
    }
}
