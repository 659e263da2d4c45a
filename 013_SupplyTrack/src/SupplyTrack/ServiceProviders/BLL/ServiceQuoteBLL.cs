/*
 * Provides the business logic for service quotes: its read and update methods each create a
 * ServiceQuoteDAL and pass the caller's id, object or finder straight to it, and a few of them
 * wrap that call in the shared mapper transaction. The web-service import starts at LoadXML. For
 * each quotation it parses the quotation XML and resolves the company, supplier, customer, both
 * locations, currency and buyer through other BLL classes. It then inserts the header, stamps its
 * transfer time and hands the items to QuotationDetail. Any LogText returned by those lookups is
 * copied into a Log node, sets objWSTransferParam.ErrorFlag and stops the rest of that quotation
 * or item; the annotated Quotations XML is returned to the caller.
 */
using System;
using System.Xml;
using System.Collections;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Collections.Generic;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// The class is not partial, so mapper, li and Insert used below come from GenericBLL; the type
    /// arguments bind it to ServiceQuote and ServiceQuoteDAL with an int key.
    /// </summary>
    public class ServiceQuoteBLL : SupplyTrack.BLL.GenericBLL<ServiceQuote, ServiceQuoteDAL, int, ServiceQuote>
    {
        #region Constructors
        /// <summary>
        /// Hands the caller's login info to the base class. The BLL objects created during the
        /// import receive the objLoginInfo argument instead, while attachments and detail reads use
        /// li.
        /// </summary>
        public ServiceQuoteBLL(LoginInfo info)
            : base(info)
        {
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Loads one quote header by id and, when it exists, fills ListQuoteDetail with its detail
        /// rows, inside a single mapper transaction. The commit sits after the try block, so it is
        /// reached only when neither DAL call threw.
        /// </summary>
        public ServiceQuote selectQuote(int id)
        {
            ServiceQuote serviceQuote = new ServiceQuote();
            ServiceQuoteDAL quoteDAL = new ServiceQuoteDAL();
            ServiceQuoteDetail detailQuote = new ServiceQuoteDetail();
            ServiceQuoteDetailDAL quoteDetailDAL = new ServiceQuoteDetailDAL();

            try
            {
                mapper.BeginTransaction();

                serviceQuote.IdQuote = id;

                //QUOTE-------------------------------------------------------------------
                serviceQuote = quoteDAL.SelectQuote(id);
                // A missing header comes back as null and the detail query is skipped, so callers
                // must test the result for null before reading ListQuoteDetail.
                if (serviceQuote != null)
                {
                    serviceQuote.ListQuoteDetail = quoteDetailDAL.selectDetails(id);
                }

            }
            catch (SupplyTrackException ex)
            {
                // Rollback runs only when the mapper reports an open session, then the
                // SupplyTrackException is rethrown to the caller.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            mapper.CommitTransaction();
            return serviceQuote;
        }

        /// <summary>
        /// Runs the supplier search inside its own transaction and returns the DAL's list; on a
        /// SupplyTrackException it rolls back any open session and rethrows.
        /// </summary>
        public IList<ServiceQuote> selectQuoteBySupplier(ServiceQuoteFinder serviceQuote)
        {
            ServiceQuoteDAL quoteDAL = new ServiceQuoteDAL();
            // This empty list is replaced by the DAL result, so callers get whatever the DAL
            // returns rather than a guaranteed non-null list.
            IList<ServiceQuote> serviceQuoteParam = new List<ServiceQuote>();            
            try
            {
                mapper.BeginTransaction();
                serviceQuoteParam = quoteDAL.selectQuoteBySupplier(serviceQuote);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }

            return serviceQuoteParam;
        }

        /// <summary>
        /// Same pattern as selectQuoteBySupplier, but it takes a ServiceQuote rather than a finder
        /// and calls the DAL's full variant between BeginTransaction and CommitTransaction.
        /// </summary>
        public IList<ServiceQuote> selectQuoteBySupplierfull(ServiceQuote serviceQuote)
        {
            ServiceQuoteDAL quoteDAL = new ServiceQuoteDAL();
            IList<ServiceQuote> serviceQuoteParam = new List<ServiceQuote>();

            mapper.BeginTransaction();
            serviceQuoteParam = quoteDAL.selectQuoteBySupplierfull(serviceQuote);
            mapper.CommitTransaction();
            return serviceQuoteParam;
        }

        /// <summary>
        /// Inserts directly through a new DAL with no mapper transaction opened here, and returns
        /// the DAL's int result unchanged.
        /// </summary>
        public int insertQuote(ServiceQuote serviceQuoteParam)
        {
            ServiceQuoteDAL quoteDAL = new ServiceQuoteDAL();
            return quoteDAL.insertQuote(serviceQuoteParam);
            
        }

        /// <summary>
        /// Returns the DAL's list of every quote detail as is, with no transaction or filtering
        /// applied at this layer.
        /// </summary>
        public IList<ServiceQuoteDetail> SelectAllQuote()
        {
            IList<ServiceQuoteDetail> list = null;

            ServiceQuoteDAL dao = new ServiceQuoteDAL();

            list = dao.SelectAllQuote();

            return list;
        }

        /// <summary>
        /// Passes the ServiceQuote to the DAL's SelectIdQuote and returns its list; the null
        /// initial value is only a placeholder.
        /// </summary>
        public IList<ServiceQuote> SelectIdQuote(ServiceQuote param)
        {
            IList<ServiceQuote> list = null;

            ServiceQuoteDAL dao = new ServiceQuoteDAL();

            list = dao.SelectIdQuote(param);

            return list;
        }


        //Select
        public IList<ServiceQuote> SelectServiceQuote(SupplyTrack.Objects.ServiceQuote finder)
        {
            // Calls the DAL's SelectQuote overload that takes a ServiceQuote and returns a list,
            // unlike the int overload selectQuote uses to get a single header.
            IList<ServiceQuote> list = null;

            ServiceQuoteDAL dao = new ServiceQuoteDAL();

            list = dao.SelectQuote(finder);

            return list;
        }

        /// <summary>
        /// Finder-based lookup that returns the DAL's list as is, with no transaction opened here.
        /// </summary>
        public IList<ServiceQuote> SelectQuoteById(ServiceQuoteFinder finder)
        {
            IList<ServiceQuote> list = null;

            ServiceQuoteDAL dao = new ServiceQuoteDAL();

            list = dao.SelectQuoteById(finder);

            return list;
        }

        /// <summary>
        /// Same as SelectQuoteById but calls the DAL's Full variant of the query.
        /// </summary>
        public IList<ServiceQuote> SelectQuoteByIdFull(ServiceQuoteFinder finder)
        {
            IList<ServiceQuote> list = null;

            ServiceQuoteDAL dao = new ServiceQuoteDAL();

            list = dao.SelectQuoteByIdFull(finder);

            return list;
        }

        /// <summary>
        /// The list created first is discarded once the DAL result is assigned.
        /// </summary>
        public IList<ServiceQuote> SelectQuoteByIdObject(ServiceQuoteFinder finder)
        {
            IList<ServiceQuote> list = new List<ServiceQuote>();

            ServiceQuoteDAL dao = new ServiceQuoteDAL();

            list = dao.SelectQuoteByIdObject(finder);

            return list;
        }

        /// <summary>
        /// Returns one ServiceQuote from the DAL; the new instance created first is only a
        /// placeholder that the DAL result replaces.
        /// </summary>
        public ServiceQuote SelectQuoteByQuoteNumber2(ServiceQuoteFinder finder)
        {
            ServiceQuote list = new ServiceQuote();

            ServiceQuoteDAL dao = new ServiceQuoteDAL();

            list = dao.SelectQuoteByQuoteNumber2(finder);

            return list;
        }

        /// <summary>
        /// List-returning counterpart of SelectQuoteByQuoteNumber2 and
        /// SelectObjectQuoteByQuoteNumber, which return a single ServiceQuote.
        /// </summary>
        public IList<ServiceQuote> SelectQuoteByQuoteNumber(ServiceQuoteFinder finder)
        {
            IList<ServiceQuote> list = new List<ServiceQuote>();

            ServiceQuoteDAL dao = new ServiceQuoteDAL();

            list = dao.SelectQuoteByQuoteNumber(finder);

            return list;
        }

        /// <summary>
        /// Passes the finder to the DAL search and returns its list directly.
        /// </summary>
        public IList<ServiceQuote> searchQuote(ServiceQuoteFinder finder)
        {
            IList<ServiceQuote> list = new List<ServiceQuote>();

            ServiceQuoteDAL dao = new ServiceQuoteDAL();

            list = dao.searchQuote(finder);

            return list;
        }

        /// <summary>
        /// Hands obj to the DAL's UpdateQuoteClosed through a new DAL, with no transaction or catch
        /// at this layer.
        /// </summary>
        public void UpdateQuoteClosed(ServiceQuote obj)
        {
            ServiceQuoteDAL dao = new ServiceQuoteDAL();

            dao.UpdateQuoteClosed(obj);

        }

        /// <summary>
        /// Returns quote detail rows for the finder from the DAL's SelectServicesbySupplier query.
        /// </summary>
        public IList<ServiceQuoteDetail> SelectServicesbySupplier(ServiceQuoteFinder finder)
        {
            IList<ServiceQuoteDetail> list = null;

            ServiceQuoteDAL dao = new ServiceQuoteDAL();

            list = dao.SelectServicesbySupplier(finder);

            return list;
        }

        /// <summary>
        /// Single-object lookup by quote number; the result is whatever the DAL returns for the
        /// finder.
        /// </summary>
        public ServiceQuote SelectObjectQuoteByQuoteNumber(ServiceQuoteFinder finder)
        {
            ServiceQuote list = new ServiceQuote();

            ServiceQuoteDAL dao = new ServiceQuoteDAL();

            list = dao.SelectObjectQuoteByQuoteNumber(finder);

            return list;
        }

        /// <summary>
        /// Hands obj to the DAL's UpdateQuoteDateEnd without a transaction at this layer.
        /// </summary>
        public void UpdateQuoteDateEnd(ServiceQuote obj)
        {
            ServiceQuoteDAL dao = new ServiceQuoteDAL();

            dao.UpdateQuoteDateEnd(obj);

        }

        #region WS
        /// <summary>
        /// Imports quotations from a web-service XML document and returns their XML with Log
        /// entries added. Each QuotationHeader is processed on its own; an item-level or
        /// header-level error message only skips that part. Any thrown exception is wrapped with
        /// the quote number, written to the error log and rethrown, which ends the loop. Quotations
        /// earlier in the loop have already been processed by then.
        /// </summary>
        public XmlDocument LoadXML(XmlDocument xmlDoc, LoginInfo objLoginInfo, int idLogWebService, WSTransferParam objWSTransferParam)
        {

            XmlDocument result = new XmlDocument();
            // Loads the result from the input's text so it is a separate XmlDocument from xmlDoc;
            // it is reloaded from the Quotations node before returning.
            result.LoadXml(xmlDoc.InnerXml);
            // Parses the same XML text into the generated quotation classes; only the first
            // Quotations element is read.
            XmlV2Class.Quotation.Quotation2 myData = XmlV2Class.Quotation.Quotation2.LoadFromString(xmlDoc.InnerXml);
            XmlV2Class.Quotation.QuotationsType Quotations = myData.Quotations.First;
            // One Log node is appended before the loop, so messages from every quotation
            // accumulate in it; it is removed at the end if no LogText was added.
            XmlV2Class.Quotation.Log Log = Quotations.Log2.Append();
            // isEmpty turns true as soon as a lookup reports a message and gates every later step
            // of the current quotation.
            bool isEmpty = false;

            EntidadBLL bll = new EntidadBLL(objLoginInfo);

            //Loop to the number of Quotation
            foreach (XmlV2Class.Quotation.QuotationHeader Quotation in Quotations.Quotation3)
            {
                try
                {
                    #region for each quotation
                    isEmpty = false;
                    // ErrorFlag is cleared for each quotation, and QuotationDetail clears it again
                    // for each item, so afterwards it reflects the last quotation or item
                    // processed.
                    objWSTransferParam.ErrorFlag = false;

                    //Header
                    ServiceQuote serviceQuote = new ServiceQuote();
                    // Date, DateStart and DateEnd are read through First and a nested Value, while
                    // QuoteNumber is read from its Value without a First step.
                    serviceQuote.Date = Quotation.Date.First.Value.Value;
                    serviceQuote.DateStart = Quotation.DateStart.First.Value.Value;
                    serviceQuote.DateEnd = Quotation.DateEnd.First.Value.Value;
                    serviceQuote.QuoteNumber = Quotation.QuoteNumber.Value;                    
                    serviceQuote.SupplierQuoteNumber = Quotation.SupplierQuoteNumber.First.Value;
                    serviceQuote.Comments = Quotation.Notes.First.Value;


                    // Only a Company node typed COMPANY is processed; any other type skips the
                    // whole quotation without writing a log entry.
                    if (Quotation.Company.First.Type2.First.Value == "COMPANY")
                    {
                        String companyCode = Quotation.Company.First.CompanyNumber.Value;
                        // Resolves the company node through EntidadBLL. IdObject becomes
                        // IdCompany, and the returned XMLDoc is scanned for non-empty LogText
                        // messages.
                        ResultObjects resultCompany = bll.LoadXMLNodo(Quotation.Company.First.Node, objLoginInfo, idLogWebService, companyCode, objWSTransferParam);
                        serviceQuote.IdCompany = resultCompany.IdObject;
                        if (resultCompany.XMLDoc.SelectNodes("descendant::Log") != null)
                        {
                            foreach (XmlNode logNode in resultCompany.XMLDoc.SelectNodes("descendant::LogText"))
                            {
                                // Every non-empty message is copied with the Company label; all of
                                // them are copied before the isEmpty check below stops the
                                // quotation.
                                if (logNode.InnerText != string.Empty) { Log.LogText.Append().Value = Resources.SupplyTrack.Company + ":" + logNode.InnerText; isEmpty = true; objWSTransferParam.ErrorFlag = true; }
                            }
                        }

                        if (!isEmpty)
                        {
                            //Rule: El supplier debe ser de otro tipo que no sea CUSTOMER
                            String typeEntity = Quotation.SupplierLocation.First.Company.First.Type2.First.Value;
                            // The supplier must be one of these four entity types; any other type,
                            // CUSTOMER included, ends the quotation with no log entry.
                            if (typeEntity == "CUSTOMS_BROKER" || typeEntity == "WAREHOUSE" || typeEntity == "CARRIER" || typeEntity == "SUPPLIER_CARRIER")
                            {
                                // The supplier is resolved with companyCode, the buyer company's
                                // number, as its parent code; the customer and both locations use
                                // the same code.
                                ResultObjects resultSupplier = bll.LoadXMLNodo(Quotation.SupplierLocation.First.Company.First.Node, objLoginInfo, idLogWebService, companyCode, objWSTransferParam);
                                serviceQuote.IdSupplier = resultSupplier.IdObject;
                                if (resultSupplier.XMLDoc.SelectNodes("descendant::Log") != null)
                                {
                                    foreach (XmlNode logNode in resultSupplier.XMLDoc.SelectNodes("descendant::LogText"))
                                    {
                                        // Supplier messages are labelled Supplier and stop the
                                        // quotation before the customer is examined.
                                        if (logNode.InnerText != string.Empty) { Log.LogText.Append().Value = Resources.SupplyTrack.Supplier + ": " + logNode.InnerText; isEmpty = true; objWSTransferParam.ErrorFlag = true; }
                                    }
                                }
                                if (!isEmpty)
                                {
                                    //Rule: El customer no puede ser de otro tipo que no sea CUSTOMER
                                    if (Quotation.CustomerLocation.First.Company.First.Type2.First.Value == "CUSTOMER")
                                    {
                                        // Reached only when the customer company is typed
                                        // CUSTOMER; the resolved id goes into Customer.
                                        ResultObjects resultCustomer = bll.LoadXMLNodo(Quotation.CustomerLocation.First.Company.First.Node, objLoginInfo, idLogWebService, companyCode, objWSTransferParam);
                                        serviceQuote.Customer = resultCustomer.IdObject;
                                        if (resultCustomer.XMLDoc.SelectNodes("descendant::Log") != null)
                                        {
                                            foreach (XmlNode logNode in resultCustomer.XMLDoc.SelectNodes("descendant::LogText"))
                                            {
                                                if (logNode.InnerText != string.Empty) { Log.LogText.Append().Value = Resources.SupplyTrack.SupplierLocation + ": " + logNode.InnerText; isEmpty = true; objWSTransferParam.ErrorFlag = true; }
                                            }
                                        }
                                        if (!isEmpty)
                                        {
                                            // The supplier location is resolved from its location
                                            // node together with its company node. The customer
                                            // location runs only if this lookup logged nothing.
                                            ResultObjects resultUbicacionSupplier = LoadNodeXMLUicacion(Quotation.SupplierLocation.First.Location2.First.Node, Quotation.SupplierLocation.First.Company.First.Node, companyCode, objLoginInfo, idLogWebService);
                                            serviceQuote.LocationSupplier = resultUbicacionSupplier.IdObject;
                                            if (resultUbicacionSupplier.XMLDoc.SelectNodes("descendant::Log") != null)
                                            {
                                                foreach (XmlNode logNode in resultUbicacionSupplier.XMLDoc.SelectNodes("descendant::LogText"))
                                                {
                                                    if (logNode.InnerText != string.Empty) { Log.LogText.Append().Value = Resources.SupplyTrack.SupplierLocation + ": " + logNode.InnerText; isEmpty = true; objWSTransferParam.ErrorFlag = true; }
                                                }
                                            }
                                            if (!isEmpty)
                                            {
                                                // The customer location is resolved last among the
                                                // entities. Its messages carry the CompanyLocation
                                                // label.
                                                ResultObjects resultUbicacionCustomer = LoadNodeXMLUicacion(Quotation.CustomerLocation.First.Location2.First.Node, Quotation.CustomerLocation.First.Company.First.Node, companyCode, objLoginInfo, idLogWebService);
                                                serviceQuote.LocationCustomer = resultUbicacionCustomer.IdObject;
                                                if (resultUbicacionCustomer.XMLDoc.SelectNodes("descendant::Log") != null)
                                                {
                                                    foreach (XmlNode logNode in resultUbicacionCustomer.XMLDoc.SelectNodes("descendant::LogText"))
                                                    {
                                                        if (logNode.InnerText != string.Empty) { Log.LogText.Append().Value = Resources.SupplyTrack.CompanyLocation + ": " + logNode.InnerText; isEmpty = true; objWSTransferParam.ErrorFlag = true; }
                                                    }
                                                }
                                                if (!isEmpty)
                                                {
                                                    // The currency is resolved only after all five
                                                    // entity lookups pass. Its id is stored on the
                                                    // header and also passed to QuotationDetail for each
                                                    // item.
                                                    CatCurrencyBLL currencyBLL = new CatCurrencyBLL(objLoginInfo);
                                                    int idCurrency = currencyBLL.LoadNodoXML(Quotation.Currency2.First.Node, idLogWebService, objWSTransferParam);
                                                    serviceQuote.IdCurrency = idCurrency;
                                                    OrdenCompraBLL oBLL = new OrdenCompraBLL(objLoginInfo);

                                                    //BUYER
                                                    UserBLL userBLL = new UserBLL(objLoginInfo);
                                                    // The buyer is matched by first and last name joined
                                                    // with one space: FirstName X and LastName Y give "X
                                                    // Y".
                                                    String UserName = Quotation.Buyer.First.FirstName.Value + " " + Quotation.Buyer.First.LastName.Value;
                                                    UserFinder _userFind = new UserFinder();
                                                    _userFind.UserName = UserName;
                                                    // When several users share that name, the first one
                                                    // returned supplies the buyer login.
                                                    IList<User> userFind = userBLL.SelectByUserName(_userFind);
                                                    if (userFind.Count > 0)
                                                    {
                                                        serviceQuote.Buyer = userFind[0].Login;
                                                    }
                                                    else
                                                    {
                                                        // With no match, a user is created from the buyer's
                                                        // e-mail and full name under the quote's company,
                                                        // and the returned login becomes the buyer.
                                                        String Login = userBLL.createUser(Quotation.Buyer.First.eMail.Value, UserName, serviceQuote.IdCompany, true, true, "");
                                                        serviceQuote.Buyer = Login;
                                                    }

                                                    Settings objSettings = new Settings();
                                                    SettingsBLL objSettingsBLL = new SettingsBLL(objLoginInfo);
                                                    // The resolved buyer is stored as the company's
                                                    // default buyer on every imported quotation, so the
                                                    // last one processed for a company sets it.
                                                    objSettings.IdCompany = resultCompany.IdObject;
                                                    objSettings.DefaultBuyer = serviceQuote.Buyer;
                                                    objSettingsBLL.UpdateDefaultBuyerByCompany(objSettings);

                                                    CatImageBLL CatImageBLL = new CatImageBLL(objLoginInfo);

                                                    // The header has to be inserted first because the
                                                    // new quote id returned by the base Insert is what
                                                    // links each detail row.
                                                    int IdQuote = Insert(serviceQuote);
                                                    // The transfer timestamp is set after the insert and
                                                    // saved by a separate update through a DAL bound to
                                                    // the shared mapper.
                                                    serviceQuote.LastTransference = DateTime.Now;
                                                    UpdateLastTransference(serviceQuote);
                                                    // Item messages go under the Items node's own Log,
                                                    // not the quotation Log, so they never stop the
                                                    // attachment step that follows.
                                                    QuotationDetail(Quotation.Items.First, IdQuote, idCurrency, objLoginInfo, Quotation.Company.First.CompanyNumber.Value, idLogWebService, resultCompany.IdObject, objWSTransferParam);


                                                    XmlDocument XmlFile = new XmlDocument();
                                                    // Each attached document node is handed to
                                                    // AttachedFileBLL using the base login li rather
                                                    // than objLoginInfo.
                                                    foreach (XmlV2Class.Quotation.AttachedDocument File in Quotation.File)
                                                    {
                                                        AttachedFileBLL AttachedFileBLL = new AttachedFileBLL(li);
                                                        AttachedFileBLL.loadAttachedDocument(File.Node, li, idLogWebService, objWSTransferParam);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Substitutes the quote number for #QUOTENUMBER# in the log message, records
                    // the wrapped exception with li and rethrows it, so no later quotation is
                    // processed.
                    SupplyTrackUnhandledException suEx = new SupplyTrackUnhandledException(ex.Message + "\n" + Resources.LogMessages.WS_UnhandledExceptionQuotes.Replace("#QUOTENUMBER#", Quotation.QuoteNumber.Value), ex);
                    ErrorLogBLL.InsertErrorLog(suEx, li);
                    throw suEx;
                }
            }
            // Dropping the empty Log keeps the returned XML free of an empty element when no
            // quotation produced a message.
            if (Log.LogText.Count == 0)
            {
                Quotations.Log2.Remove();
            }
            // The returned document holds only the Quotations element and its descendants,
            // including any Log children, not the whole input document.
            result.LoadXml(Quotations.Node.OuterXml);
            return result;
        }

        /// <summary>
        /// Resolves a location through UbicacionBLL.LoadNodeXML, passing the location node, its
        /// owning company node and the parent company code. The returned ResultObjects carries the
        /// location id and the log XML that LoadXML scans.
        /// </summary>
        public ResultObjects LoadNodeXMLUicacion(XmlNode nodeLocation, XmlNode EntidadCompany, String EntityParent, LoginInfo objLoginInfo, int idLogWebService)
        {
            UbicacionBLL BLL = new UbicacionBLL(objLoginInfo);

            XmlDocument doc = new XmlDocument();
            XmlNode nodeEntityCompany = doc.CreateElement("Company");
            doc.AppendChild(nodeEntityCompany);

            XmlNode el = nodeEntityCompany.OwnerDocument.ImportNode(EntidadCompany, true);
            XmlNode child = doc.FirstChild;
            nodeEntityCompany.AppendChild(el);
            return BLL.LoadNodeXML(nodeLocation, EntidadCompany, EntityParent, objLoginInfo, idLogWebService);
        }

        /// <summary>
        /// Turns each QuotationItem into a ServiceQuoteDetail for quote IdQuote and saves it with
        /// ServiceQuoteDetailBLL.addDetails. Units, route, charge, cost and transport types are
        /// matched by name in the catalogue, and the shipping line, origin and destination are
        /// looked up and created when missing. An item is saved only if nothing was logged for it;
        /// a logged item is skipped and the loop moves on.
        /// </summary>
        public void QuotationDetail(XmlV2Class.Quotation.ItemsType Items, int IdQuote, int IdCurrency, LoginInfo objLoginInfo, String NumberCompany, int idLogWebService, int idCompanyP, WSTransferParam objWSTransferParam)
        {
            RutaLogisticaBLL rBLL = new RutaLogisticaBLL(objLoginInfo);
            ServiceBLL servBLL = new ServiceBLL(objLoginInfo);
            CatalogoBLL catBLL = new CatalogoBLL(objLoginInfo);
            EquipmentBLL contBLL = new EquipmentBLL(objLoginInfo);
            Carrier3BLL carrierBLL = new Carrier3BLL(objLoginInfo);
            ServiceQuoteDetailBLL detailBLL = new ServiceQuoteDetailBLL(objLoginInfo);
            OriginDestinationsBLL originDestBLL = new OriginDestinationsBLL();

            Boolean isEmpty = false;
            // One Log is appended to the Items node for all items and removed after the loop if no
            // message was written.
            XmlV2Class.Quotation.Log Log = Items.Log2.Append();
            foreach (XmlV2Class.Quotation.QuotationItem Item in Items.Item)
            {
                isEmpty = false;
                objWSTransferParam.ErrorFlag = false;
                ServiceQuoteDetail objDetail = new ServiceQuoteDetail();
                // TransitTime is optional, but when present its unit must have type TIME. Any
                // other unit logs MUnitInvalid and skips every remaining step of the item.
                if (Item.TransitTime.Exists)
                {
                    if (Item.TransitTime.First.MeasureUnit2.First.Type2.Value == "TIME")
                    {
                        objDetail.TransitTime = Item.TransitTime.First.Quantity.Value;
                        Catalogo objCatQuote = new Catalogo();
                        // IdDominio 15 is set for the transit-time, unit, range-unit and
                        // minimum-unit lookups by name.
                        objCatQuote.IdDominio = 15;
                        objCatQuote.Name = Item.TransitTime.First.MeasureUnit2.First.Name.Value;
                        objDetail.IdMeasureUnitTime = catBLL.selectUM(objCatQuote);
                    }
                    else
                    {
                        Log.LogText.Append().Value = Resources.LogMessages.MUnitInvalid;
                        isEmpty = true;
                        objWSTransferParam.ErrorFlag = true;
                    }
                }
                if (!isEmpty)
                {
                    objDetail.IdCurrency = IdCurrency;
                    objDetail.IdQuote = IdQuote;
                    objDetail.Cost = Item.Cost.First.Value;
                    // The service is resolved before the optional fields. Its messages mark the
                    // item as failed, but the remaining fields are still read and only the final
                    // check stops the save.
                    ResultObjects resultService = servBLL.LoadNodoXML(Item.Service2.First.Node, idLogWebService, objLoginInfo, NumberCompany);
                    objDetail.IdService = resultService.IdObject;
                    if (resultService.XMLDoc.SelectNodes("descendant::Log") != null)
                    {
                        foreach (XmlNode logNode in resultService.XMLDoc.SelectNodes("descendant::LogText"))
                        {
                            if (logNode.InnerText != string.Empty) { Log.LogText.Append().Value = Resources.SupplyTrack.Service + ": " + logNode.InnerText; isEmpty = true; objWSTransferParam.ErrorFlag = true; }
                        }
                    }
                    if (Item.TypeRoute.Exists)
                    {
                        Catalogo objCatalogo = new Catalogo();
                        objCatalogo.Name = Item.TypeRoute.First.Value;
                        // SelectRouteType's result is kept as text through ToString.
                        objDetail.RouteType = catBLL.SelectRouteType(objCatalogo).ToString();
                    }
                    if (Item.Container.Exists)
                    {
                        ResultObjects resultContainer = contBLL.LoadNodeXML(Item.Container.First.Node, objLoginInfo, idLogWebService, objWSTransferParam);
                    }
                    if (Item.TypeCharge.Exists)
                    {
                        Catalogo objCatalogo = new Catalogo();
                        objCatalogo.Name = Item.TypeCharge.First.Value;
                        objDetail.TypeCharge = catBLL.SelectChargeType(objCatalogo);
                    }
                    // int.Parse throws on a non-numeric item number, and that exception reaches
                    // LoadXML's catch and aborts the import.
                    objDetail.Item = int.Parse(Item.Item.Value);
                    if (Item.CostType2.Exists)
                    {
                        Catalogo objCatalogo = new Catalogo();
                        objCatalogo.IdDominio = 73; //Dominio SERVICE TYPE COST
                        objCatalogo.Name = Item.CostType2.First.Value;
                        // A cost type missing from the catalogue leaves TypeCost unset without
                        // logging a message.
                        Catalogo resultCatalogo = catBLL.SelectCatalogoByNameAndDominio(objCatalogo);
                        if (resultCatalogo != null)
                        {
                            objDetail.TypeCost = resultCatalogo.IdCatalogo;
                        }
                    }
                    // Range bounds are copied only when present; an absent bound keeps the
                    // detail's default value.
                    if (Item.RangeIni.Exists)
                        objDetail.RankIni = Item.RangeIni.First.Value;
                    if (Item.RangeFinal.Exists)
                        objDetail.RankFinal = Item.RangeFinal.First.Value;
                    if (Item.UnitOfMeasure.Exists)
                    {
                        Catalogo objCatQuote = new Catalogo();
                        objCatQuote.IdDominio = 15;
                        objCatQuote.Name = Item.UnitOfMeasure.First.Name.Value;
                        objDetail.IdMeasureUnit = catBLL.selectUM(objCatQuote);
                    }
                    if (Item.UnitOfMeasureforRange.Exists)
                    {
                        Catalogo objCatQuote = new Catalogo();
                        objCatQuote.IdDominio = 15;
                        objCatQuote.Name = Item.UnitOfMeasureforRange.First.Name.Value;
                        objDetail.IdMeasureUnitRank = catBLL.selectUM(objCatQuote);
                    }
                    if (Item.UnitOfMeasureforMinimum.Exists)
                    {
                        Catalogo objCatQuote = new Catalogo();
                        objCatQuote.IdDominio = 15;
                        objCatQuote.Name = Item.UnitOfMeasureforMinimum.First.Name.Value;
                        objDetail.IdMeasureUnitMin = catBLL.selectUM(objCatQuote);
                    }
                    if (Item.UsageType2.Exists)
                    {
                        Catalogo objCatQuote = new Catalogo();
                        objCatQuote.IdDominio = 67; //Dominio CONTAINER USAGE TYPE
                        objCatQuote.Name = Item.UsageType2.First.Value;
                        objDetail.IdMeasureUnitMin = catBLL.selectUM(objCatQuote);
                    }
                    // The shipping line is handled only inside this branch because its Tipo is the
                    // resolved transport id; a Line_Navy without TransportType2 is ignored.
                    if (Item.TransportType2.Exists)
                    {
                        Catalogo objCatQuote = new Catalogo();
                        objCatQuote.Name = Item.TransportType2.First.Value;
                        objDetail.IdTransport = catBLL.SelectTransportType(objCatQuote);
                        if (Item.Line_Navy.Exists)
                        {
                            Carrier3 Qcarrier = new Carrier3();

                            Qcarrier.IdCompany = idCompanyP;
                            // Nombre and NombreCorto both get the line text. The carrier is
                            // searched by name under the importing company and inserted as active
                            // when not found, and the new id goes into LineNavy.
                            Qcarrier.Nombre = Qcarrier.NombreCorto = Item.Line_Navy.First.Value;
                            Qcarrier.Tipo = objDetail.IdTransport;
                            Qcarrier.Activo = true;

                            //Selectidbyname
                            Carrier3 resultCarrier = carrierBLL.SelectCarrierByName(Qcarrier);

                            //Validar si existe
                            if (resultCarrier != null)
                            {
                                objDetail.LineNavy = resultCarrier.IdCarrier3;
                            }
                            else
                            {
                                //Insert
                                objDetail.LineNavy = carrierBLL.Insert(Qcarrier);
                            }
                        }
                    }
                    if (Item.Premium.Exists)
                        objDetail.Premium = Item.Premium.First.Value;
                    // Only the first character of NumberLibrary's text is kept; an empty string
                    // would throw IndexOutOfRangeException. MinimumType below works the same way.
                    if (Item.NumberLibrary.Exists)
                        objDetail.NumberLibrary = Item.NumberLibrary.First.Value[0];
                    if (Item.Minimum.Exists)
                        objDetail.Minimum = Item.Minimum.First.Value;
                    if (Item.MinimumType2.Exists)
                        objDetail.MinimumType = Item.MinimumType2.First.Value[0];

                    // A logistic route takes precedence: when present, origin and destination come
                    // from the route's stored record and the Origin and Destination elements are
                    // not read.
                    if (Item.LogisticRoute2.Exists)
                    {
                        ResultObjects resultLogisticRoute = rBLL.LoadNodeXML(Item.LogisticRoute2.First.Node, NumberCompany, objLoginInfo, idLogWebService, objWSTransferParam);
                        RutaLogisticaFinder findeRuta = new RutaLogisticaFinder();
                        findeRuta.IdRutaLogistica = resultLogisticRoute.IdObject;
                        // The route id from LoadNodeXML is looked up again to read its origin and
                        // destination ids before the route's messages are checked.
                        RutaLogistica rL1 = rBLL.SelectOriginDestination(findeRuta);
                        objDetail.IdDestination = rL1.IdDestination;
                        objDetail.IdOrigin = rL1.IdOrigin;
                        if (resultLogisticRoute.XMLDoc.SelectNodes("descendant::Log") != null)
                        {
                            foreach (XmlNode logNode in resultLogisticRoute.XMLDoc.SelectNodes("descendant::LogText"))
                            {
                                if (logNode.InnerText != string.Empty) { Log.LogText.Append().Value = Resources.SupplyTrack.LogisticRoute + ": " + logNode.InnerText; isEmpty = true; objWSTransferParam.ErrorFlag = true; }
                            }
                        }
                    }
                    else
                    {
                        if (Item.Origin.Exists)
                        {
                            OriginDestination findeOrigen = new OriginDestination();
                            findeOrigen.Name = Item.Origin.First.Name.Value;
                            findeOrigen.Locode = Item.Origin.First.LOCODE.Value;
                            objDetail.IdOrigin = originDestBLL.SelectOrigenDestinoByLOCODE(findeOrigen);
                            // The code treats -1 from the LOCODE lookup as no match; a new origin
                            // is then created with the city found for the same LOCODE in the
                            // catalogue.
                            if (objDetail.IdOrigin == -1)
                            {
                                Catalogo findeCapitulo = new Catalogo();
                                findeCapitulo.StringVar2 = findeOrigen.Locode;
                                findeOrigen.IdCiudad = catBLL.SelectCityByLOCODE(findeCapitulo);
                                objDetail.IdOrigin = originDestBLL.InsertOriginDestination(findeOrigen);
                            }
                        }
                        // The destination follows the same LOCODE lookup and creation steps as the
                        // origin.
                        if (Item.Destination.Exists)
                        {
                            OriginDestination findeDestino = new OriginDestination();
                            findeDestino.Name = Item.Destination.First.Name.Value;
                            findeDestino.Locode = Item.Destination.First.LOCODE.Value;
                            objDetail.IdDestination = originDestBLL.SelectOrigenDestinoByLOCODE(findeDestino);
                            if (objDetail.IdDestination == -1)
                            {
                                Catalogo findeCapitulo = new Catalogo();
                                findeCapitulo.StringVar2 = findeDestino.Locode;
                                findeDestino.IdCiudad = catBLL.SelectCityByLOCODE(findeCapitulo);
                                objDetail.IdDestination = originDestBLL.InsertOriginDestination(findeDestino);
                            }
                        }
                    }
                    // Reached only when no step logged a message for this item.
                    if (!isEmpty)
                    {
                        detailBLL.addDetails(objDetail);
                    }
                }
            }
            if (Log.LogText.Count == 0)
            {
                Items.Log2.Remove();
            }
        }

        /// <summary>
        /// Saves LastTransference through a DAL bound to the shared mapper, so it runs in the
        /// mapper's current session. A failure is rethrown as a plain Exception with a location
        /// prefix and the inner message text.
        /// </summary>
        private void UpdateLastTransference(ServiceQuote serviceQuoteDocument)
        {
            ServiceQuoteDAL myDAL = new ServiceQuoteDAL();
            myDAL.Map = mapper;
            try
            {
                myDAL.UpdateLastTransference(serviceQuoteDocument);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ServiceQuoteBLL.cs; Class:ServiceQuote.cs; Method:UpdateLastTransference;\n" + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Lists quote numbers for the logged-in company, li.IdCompany, through a DAL bound to the
        /// mapper; on failure it rolls back any open session before rethrowing.
        /// </summary>
        public IList<ObjectWS> SelectQuoteNumberWS()
        {
            ServiceQuoteDAL myDAL = new ServiceQuoteDAL();
            myDAL.Map = mapper;
            ServiceQuoteFinder finder = new ServiceQuoteFinder();
            finder.IdCompany = li.IdCompany;
            try
            {
                return myDAL.SelectQuoteNumberWS(finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Delegates to ServiceQuoteDetailBLL.getDetails using the base login li and returns its
        /// list unchanged.
        /// </summary>
        public IList<ServiceQuoteDetail> getDetails(ServiceQuoteDetail obj)
        {
            ServiceQuoteDetailBLL detailBLL = new ServiceQuoteDetailBLL(li);
            IList<ServiceQuoteDetail> list = detailBLL.getDetails(obj);

            return list;
        }

        #endregion
    }
}
