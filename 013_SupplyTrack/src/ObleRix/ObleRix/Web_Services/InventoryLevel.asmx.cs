/*
 * Implements a SOAP web service that takes an XML batch of inventory records and inserts or
 * updates an inventory level for each one, then returns an XML report. UpdateInventoryLevel
 * authenticates the caller and checks the document against an XSD. It then resolves every record's
 * unit, company, location, warehouse, part or model and supplier or customer into ids before
 * choosing insert or update. Each successful write records a historical movement and calls
 * UpdateMaxMin, which may create a replenishment event through the private DAL helpers and then
 * trigger a notification. Those helpers use the mapper and login fields that the web method sets
 * at the start of each request, so they only work when called from within that request.
 */
using System;
using System.Data;
using System.Web;
using System.Linq;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.Xml.Linq;
using System.Web.Services;
using System.Collections.Generic;
using System.Configuration;
using System.Xml.Xsl;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using IBatisNet.DataMapper;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Descripción breve de InventoryLevel
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.WS.InventoryLevel")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class InventoryLevel : System.Web.Services.WebService
    {
        #region Attributes
        /// <summary>
        /// Taken from Mapper.Instance() at the start of every UpdateInventoryLevel call;
        /// FindMaxMinConfig, FindRelMaxMinConfigLocation, SelectMaxMinEvent and the other Select
        /// helpers read it, so they depend on that call having run first.
        /// </summary>
        protected ISqlMapper mapper;
        /// <summary>
        /// Login of the current caller; UpdateInventoryLevel overwrites its IdCompany per record,
        /// and CreateMaxMinEvent and SendMaxMinNotification read it afterwards.
        /// </summary>
        protected LoginInfo objLoginInfo;
        #endregion Attributes

        /// <summary>
        /// This web method can create and update inventories registers
        /// </summary>
        /// <param name="xmlDoc">Represents the XML document with the information to create or update in the database</param>
        /// <param name="login">Represents the login of user who make the request</param>
        /// <param name="password">Represents the password of user who make the request</param>
        [WebMethod(EnableSession = true)]
        public XmlNode UpdateInventoryLevel(XmlDocument xmlDoc, string login, string password, string mails)
        {
            
            // Processes the whole batch in one call; the response is always a Root element holding
            // an optional Inventories list and a Result, even when authentication, validation or
            // processing throws, because the response is built after the try/catch.
            mapper = Mapper.Instance();
            XDocument doc = new XDocument();
            XmlDocument xml;
            XmlDataDocument xmlDS = new XmlDataDocument();
            XElement xmlElement;
            CatalogoBLL objCatalogoBLL;
            IList<ParteModelo> objModeloBLL = new List<ParteModelo>();
            ParteModeloBLL objParteModeloBLL;
            PartsXSupplierBLL objPartXSupplierBLL;    
            // Response tree: Root receives Inventories (records echoed back with their Log text)
            // and then Result.
            XElement inventoryLevelElements = new XElement("Root");
            XElement inventories = new XElement("Inventories");
            // Default Result; every branch below replaces it before it is added to Root.
            XElement xmllvl_2 = new XElement("Result");
            string title = "Title";
            string subject = "Subject";
            string body = "Body";
            InventoryBLL objBLL;
            InventoryHistoricalMovementBLL objInventoryHistoricalBLL;
            int tempId = -1;
            Inventory InventoryObj;
            IList<Inventory> result;
            string typeValue;
            string tipoValor;
            string pName;
            CatMeasureUnitBLL objCatMeasureUnitBLL;
            CatStatusWMSBLL objCatStatusWMSBLL;
            CatalogFinder catalogFinder = new CatalogFinder();
            int companyId = -1;
            char childEntityType, inventoryType;
            bool failed = false;
            bool isNew = true;
            // Set once any record fails and never cleared inside the loop, so a single failure
            // anywhere makes Result "LOG MESSAGES".
            bool isYes = false;
            bool isSupplier = false;
            bool isPart = false;
            // Only becomes true when every record was written with nothing echoed back; while
            // false, the final step emails the report to the mails list.
            bool dataOK = false;
            string inventoryNotificationFile = string.Empty;
            title = Resources.LogMessages.Title + " Inventory Levels";
            subject =Resources.LogMessages.Subject + "Inventory Levels";
            body = Resources.LogMessages.Body;
            // Pre-set so the catch block has a LoginInfo to pass to OnError even if GetLoginInfo
            // itself throws.
            objLoginInfo = new LoginInfo();
            // Stays 0 when the log row is not created; FinishExecution and Notified are skipped in
            // that case.
            int executionId = 0;

            try
            {
                objLoginInfo = WebServiceClass.GetLoginInfo(login, password);

                // The request is logged before the null check, so unauthenticated calls also get
                // an execution record.
                executionId = WebServiceClass.InserLogWebService(objLoginInfo, Context.Request.Path);

                // A null login means the credentials were rejected; the batch is not read and
                // Result carries the NotAuthorized message.
                if (objLoginInfo != null)
                {
                    #region *** variables declaration ***
                    // Each BLL receives the same LoginInfo instance that is later given the
                    // record's company id.
                    objCatalogoBLL = new CatalogoBLL(objLoginInfo);
                    objParteModeloBLL = new ParteModeloBLL(objLoginInfo);
                    objBLL = new InventoryBLL(objLoginInfo);
                    objPartXSupplierBLL = new PartsXSupplierBLL(objLoginInfo);
                    objInventoryHistoricalBLL = new InventoryHistoricalMovementBLL(objLoginInfo);
                    objCatMeasureUnitBLL = new CatMeasureUnitBLL(objLoginInfo);
                    objCatStatusWMSBLL = new CatStatusWMSBLL(objLoginInfo);
                    #endregion ** variables declaration **

                    // Schema validation of the incoming document; on false, no record is processed
                    // and Result carries the InvalidXML message.
                    if (MELTEMEX.SupplyTrack.Clases.XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\InventoryLevel.xsd"), xmlDoc))
                    {
                        // Reads the document as Root/Inventories/Inventory elements; each
                        // Inventory is validated and written on its own.
                        var objXMLatr = XDocument.Load(new XmlNodeReader(xmlDoc));
                        var objDatos = objXMLatr.Element("Root");
                        var objDatose = objDatos.Element("Inventories");

                        var objClvesAttr = (from p in objDatose.Elements("Inventory")
                                            select p);

                        foreach (XElement objPermutacion in objClvesAttr)
                        {
                            #region *** variables declaration in iteration ***
                            // A fresh Inventory per record, so ids resolved for one record never
                            // carry over to the next.
                            InventoryObj = new Inventory();
                            XElement xLog = objPermutacion.Element("Log");
                            // Clears any Log content sent by the client, so an echoed record only
                            // shows messages produced by this run.
                            xLog.RemoveNodes();
                            #endregion *** variables declaration in iteration ***

                            // Per-record flags reset here; isYes and companyId are deliberately
                            // not reset.
                            failed = false;
                            isNew = true;
                            isPart = isSupplier = false;
                            typeValue = objPermutacion.Element("Type").Value;
                            // Only the exact text "PART" selects the part branch; any other Type
                            // value, for example "MODEL", gives 'M' for the part/model lookup and
                            // 'L' for the child-entity lookup.
                            childEntityType = typeValue.Equals("PART") ? 'P' : 'M';
                            inventoryType = typeValue.Equals("PART") ? 'P' : 'L';

                            #region *** 1. Validate CUM value and get value ***
                            var inerNodesPermutacion = objPermutacion;
                            // XmlDocument copy of this record, used only as the payload of
                            // RegisterLogWS_V1 entries.
                            var xmlDocPermutacion = XMLUtilities.ToXmlDocument(inerNodesPermutacion);

                            //** get and validate CUM
                            string CUM = objPermutacion.Element("CUM").Value;
                            // New finder per record so no filter from the previous record leaks
                            // into the unit lookup.
                            catalogFinder = new CatalogFinder();
                            catalogFinder.Nombre = CUM;
                            // Unit lookup by name; an empty list marks the record failed,
                            // otherwise the first match's id is used.
                            IList<CatMeasureUnit> catMeasureUnitsList = objCatMeasureUnitBLL.Select(catalogFinder);
                            if (catMeasureUnitsList.Count == 0)
                            {
                                failed = true;

                                XElement xErrorLog = new XElement("LogText", Resources.LogMessages.InvalidUnit + ",CUM :" + CUM);
                                xLog.Add(xErrorLog);
                                WebServiceClass.RegisterLogWS_V1(objLoginInfo, executionId, xmlDocPermutacion, Resources.LogMessages.InvalidUnit);
                            }
                            else
                            {
                                // When several units share the name, the first returned one wins.
                                InventoryObj.IdCUM = (int)catMeasureUnitsList[0].IdCatalog;
                            }
                            #endregion

                            //** get valid Stock
                            InventoryObj.Stock = decimal.Parse(objPermutacion.Element("Stock").Value);

                            #region *** 2. Validate CompanyNumber and get value ***
                            string compNum = objPermutacion.Element("CompanyNumber").Value;
                            // ValidCompany returns -1 for an unknown company number; every later
                            // lookup except the part/supplier check needs the resolved company.
                            tempId = WebServiceValidation.ValidCompany(compNum);
                            // With no company, location, warehouse, part and supplier are not
                            // checked and the existing-inventory lookup is skipped.
                            if(tempId == -1)
                            {
                                failed = true;
                                
                                XElement xErrorLog = new XElement("LogText", Resources.LogMessages.InvalidCompany);
                                xLog.Add(xErrorLog);
                                WebServiceClass.RegisterLogWS_V1(objLoginInfo, executionId, xmlDocPermutacion, Resources.LogMessages.InvalidCompany);
                            }
                            else
                            {
                                companyId = tempId;
                                // Later code reads the company from objLoginInfo, including the
                                // IdCompany that CreateMaxMinEvent writes into a new event.
                                objLoginInfo.IdCompany = companyId;

                                #region *** 3. Validate LocationNumber and get value ***
                                string locNum = objPermutacion.Element("LocationNumber").Value;
                                // Location lookup is scoped to the resolved company id.
                                tempId = WebServiceValidation.ValidLocation(companyId, locNum, string.Empty);
                                if (tempId == -1)
                                {
                                    XElement xErrorLog = new XElement("LogText", Resources.LogMessages.InvalidLocation + " : " + locNum);
                                    xLog.Add(xErrorLog);
                                    WebServiceClass.RegisterLogWS_V1(objLoginInfo, executionId, xmlDocPermutacion, Resources.LogMessages.InvalidLocation + " : " + locNum);
                                }
                                else
                                {
                                    InventoryObj.IdLocation = tempId;

                                    #region *** 4. Validate WarehouseNumber and get value ***
                                    string warNum = objPermutacion.Element("WarehouseNumber").Value;
                                    // tempId still holds the resolved location id here, so the
                                    // warehouse is looked up within that location.
                                    tempId = WebServiceValidation.ValidStorehouse(tempId, warNum);
                                    if (tempId == -1)
                                    {
                                        XElement xErrorLog = new XElement("LogText", Resources.LogMessages.InvalidWarehouse + " : " + warNum);
                                        xLog.Add(xErrorLog);
                                        WebServiceClass.RegisterLogWS_V1(objLoginInfo, executionId, xmlDocPermutacion, Resources.LogMessages.InvalidLocation + " : " + locNum);
                                    }
                                    else
                                    {
                                        InventoryObj.IdStorehouse = tempId;
                                    }
                                    #endregion *** 4. Validate WarehouseNumber and get value ***
                                }
                                #endregion *** 3. Validate LocationNumber and get value ***

                                #region *** 5. Validate PartModelNumber and get value ***
                                // Part or model lookup uses the company number text rather than
                                // the resolved id, with childEntityType choosing part or model.
                                pName = objPermutacion.Element("PartModelNumber").Value;
                                tempId = WebServiceValidation.ValidCompanyPart(pName, compNum, childEntityType);
                                if (tempId == -1)
                                {
                                    failed = true;

                                    XElement xErrorLog = new XElement("LogText", Resources.LogMessages.InvalidPartModelNumber);
                                    xLog.Add(xErrorLog);
                                    WebServiceClass.RegisterLogWS_V1(objLoginInfo, executionId, xmlDocPermutacion, Resources.LogMessages.InvalidPartModelNumber);
                                }
                                else
                                {
                                    // Only one of IdPart and IdModel is set; UpdateMaxMin and
                                    // CreateMaxMinEvent later test IdPart > 0 to tell which.
                                    if (typeValue.Equals("PART"))
                                        InventoryObj.IdPart = tempId;
                                    else
                                        InventoryObj.IdModel = tempId;
                                    // Marks the part/model as resolved for the part-supplier check
                                    // below.
                                    isPart = true;
                                }
                                #endregion *** 5. Validate PartModelNumber and get value ***

                                #region *** 6. Validate SupplierCustomerNumber and get value ***
                                tipoValor = objPermutacion.Element("SupplierCustomerNumber").Value;
                                // Supplier or customer lookup within the company, with
                                // inventoryType choosing which.
                                tempId = WebServiceValidation.ValidChildEntity(companyId, tipoValor, inventoryType);
                                if (tempId == -1)
                                {
                                    failed = true;

                                    XElement xErrorLog = new XElement("LogText", Resources.LogMessages.InvalidSupplierCustomerNumber);
                                    xLog.Add(xErrorLog);
                                    WebServiceClass.RegisterLogWS_V1(objLoginInfo, executionId, xmlDocPermutacion, Resources.LogMessages.InvalidSupplierCustomerNumber);
                                }
                                else
                                {
                                    // PART records fill IdSupplier, others fill IdCustomer,
                                    // matching the pair UpdateMaxMin later uses.
                                    if (typeValue.Equals("PART"))
                                        InventoryObj.IdSupplier = tempId;
                                    else
                                        InventoryObj.IdCustomer = tempId;
                                    isSupplier = true;
                                }

                                // The part-supplier relation is only checked for parts, and only
                                // when both ids resolved; a missing relation marks the record
                                // failed.
                                if (typeValue.Equals("PART") && isSupplier && isPart)
                                {
                                    PartsXSupplierFinder objPartsXSupplierFinder = new PartsXSupplierFinder();
                                    objPartsXSupplierFinder.IdParte = InventoryObj.IdPart;
                                    objPartsXSupplierFinder.IdProveedor = InventoryObj.IdSupplier;
                                    PartsXSupplier objPartsXSupplier = objPartXSupplierBLL.SelectValidPartXSupplier(objPartsXSupplierFinder);
                                    if (objPartsXSupplier == null)
                                    {
                                        failed = true;

                                        XElement xErrorLog = new XElement("LogText", Resources.LogMessages.PartNotRelatedToSupplier);
                                        xLog.Add(xErrorLog);
                                        WebServiceClass.RegisterLogWS_V1(objLoginInfo, executionId, xmlDocPermutacion, Resources.LogMessages.PartNotRelatedToSupplier);
                                    }
                                }
                                #endregion *** 6. Validate SupplierCustomerNumber and get value ***

                                #region *** Check new or existing ***
                                // Searches for an inventory level matching the ids gathered so
                                // far; a hit turns this record into an update of the first
                                // matching row.
                                InventoryFinder inventory = new InventoryFinder(InventoryObj);
                                result = objBLL.SelectInventoryLevel(inventory);
                                if (result.Count > 0)
                                {
                                    isNew = false;
                                    InventoryObj.IdInventory = result[0].IdInventory;
                                }
                                #endregion *** Check new or existing ***
                            }
                            #endregion *** 2. Validate CompanyNumber and get value ***

                            #region *** validate failed or not ***
                            // A failed record is echoed back with its Log entries and nothing is
                            // written.
                            if (failed)
                            {
                                inventories.Add(objPermutacion);
                                isYes = true;
                            }
                            else if (isNew)
                            {
                                //ok, new and to insert
                                if (SettingsBLL.AllowAlterInventoryWS(companyId))
                                {
                                    // The new row's id is stored on InventoryObj so the max/min
                                    // logic and the historical movement refer to it.
                                    InventoryObj.IdInventory = objBLL.Insert(InventoryObj);
                                    // UpdateMaxMin returns a new event id, or -1 when no event was
                                    // created; only a positive id triggers the notification.
                                    int maxMinEventId = UpdateMaxMin(InventoryObj);
                                    if (maxMinEventId > 0)
                                        SendMaxMinNotification(maxMinEventId, companyId);
                                }
                            }
                            else
                            {
                                //update
                                if (SettingsBLL.AllowAlterInventoryWS(companyId))
                                {
                                    // Updates the row whose IdInventory was copied from the lookup
                                    // result.
                                    objBLL.Update(InventoryObj);
                                    int maxMinEventId = UpdateMaxMin(InventoryObj);
                                    if (maxMinEventId > 0)
                                        SendMaxMinNotification(maxMinEventId, companyId);

                                    // An update is reported back like a failure: the record is
                                    // echoed with a RegisterUpdate log text, so any update makes
                                    // Result "LOG MESSAGES" and sends the report email.
                                    XElement xErrorLog = new XElement("LogText", Resources.LogMessages.RegisterUpdate);
                                    xLog.Add(xErrorLog);
                                    if (executionId > 0)
                                        WebServiceClass.RegisterLogWS_V1(objLoginInfo, executionId, xmlDocPermutacion, Resources.LogMessages.RegisterUpdate);

                                    inventories.Add(objPermutacion);
                                    // isNew is reset at the start of the next record anyway.
                                    isNew = true;

                                    #region *** Call notification logic ***
                                    // The inventory-level notification is only sent on the update
                                    // path, rendered from an XSLT template with the record's
                                    // PartModelNumber.
                                    string inventoryLevelNotificationFile = Server.MapPath("../Recursos/Plantillas/InventoryLevelNotification.xslt");
                                    objBLL.sendInventoryLevelNotification(inventoryLevelNotificationFile, objPermutacion.Element("PartModelNumber").Value, companyId);
                                    #endregion *** Call notification logic ***
                                }
                            }
                            #endregion *** if failed ***

                            #region  *** Insert transaction logic ***
                            // Every record not marked failed records a movement with the posted
                            // stock and the current server time.
                            if (!failed)
                            {
                                InventoryHistoricalMovement inventoryHis = new InventoryHistoricalMovement();
                                inventoryHis.IdInventory = InventoryObj.IdInventory;
                                inventoryHis.Stock = InventoryObj.Stock;
                                inventoryHis.Date = System.DateTime.Now;
                                objInventoryHistoricalBLL.Insert(inventoryHis);
                            } 
                            #endregion *** Insert transaction logic ***
                        }
                        #region *** Build result ***
                        // Result is "OK" only when no record failed and none was echoed back.
                        if (isYes) //if failed
                        {
                            xmllvl_2 = new XElement("Result", "LOG MESSAGES");
                        }
                        else
                        {
                            // Reached when nothing failed but updated records were echoed back.
                            if (inventories.HasElements) //if elements on xmlDoc failed
                            {
                                xmllvl_2 = new XElement("Result", "LOG MESSAGES");
                            }
                            else //all OK
                            {
                                xmllvl_2 = new XElement("Result", "OK");
                                dataOK = true;
                            }
                        }

                        // Marks the execution as finished only when processing reached the end of
                        // the batch.
                        if (executionId > 0)
                            WebServiceClass.FinishExecution(executionId);
                        #endregion *** Build result ***
                    }
                    else
                    {
                        // Schema validation returned false.
                        xmllvl_2 = new XElement("Result", Resources.LogMessages.InvalidXML);
                    }
                }
                else
                {
                    xmllvl_2 = new XElement("Result", Resources.LogMessages.NotAuthorized);
                }

                // Inventories is added to Root before Result, so echoed records come first in the
                // response.
                if (inventories.HasElements) //if elements on xmlDoc failed
                {
                    inventoryLevelElements.Add(inventories);
                }
            }
            catch (Exception ex)
            {
                // OnError produces the text used as Result for unexpected errors.
                string errorMessage = WebServiceClass.OnError(ex, objLoginInfo);
                // An exception whose message is exactly "XSD Exception" is reported as invalid XML
                // instead of with the raw error text.
                if (ex.Message == "XSD Exception")
                {
                    xmllvl_2 = new XElement("Result", Resources.LogMessages.InvalidXML);
                }
                else
                {

                    xmllvl_2 = new XElement("Result", errorMessage);
                }
            }
            // Runs after both the normal path and the catch, so every outcome returns a Root with
            // a Result.
            inventoryLevelElements.Add(xmllvl_2);
            doc.Add(inventoryLevelElements);
            xml = XMLUtilities.ToXmlDocument(doc);
            // Adds a UTF-8 XML declaration at the top of the returned document.
            XmlDeclaration dec = xml.CreateXmlDeclaration("1.0", "UTF-8", null);
            xml.PrependChild(dec);

            // Loads the service's XSD as the DataSet schema and then the response, giving the
            // notification mail a data view of the report.
            xmlDS.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\InventoryLevel.xsd"));
            xmlDS.LoadXml(xml.InnerXml);

            // The report is mailed to the mails list for every outcome except a fully successful
            // batch, including authentication and validation failures.
            if (!dataOK)
                WebServiceClass.SendNotification(xmlDS, subject, title, body, mails);

            // Flags the execution as notified whenever an execution log row exists.
            if (executionId != 0)
                WebServiceClass.Notified(executionId);

            return xml;
        }

        /// <summary>
        /// Decides whether a write should create a replenishment event. It needs a max/min
        /// configuration for the part and supplier (or model and customer), a location link for the
        /// inventory's location with a previous location, and a link for that previous location
        /// under the same configuration. Available stock at the location must be at or below
        /// MinimumQty, and no unreceived event may exist for the link. Returns the new event id, or
        /// -1 when any condition fails.
        /// </summary>
        private int UpdateMaxMin(Inventory objInventory)
        {
            //MaxMinConfigFinder para buscar la la configuracion general, si existe
            MaxMinConfigFinder objMaxMinConfigFinder = new MaxMinConfigFinder();
            MaxMinConfig objMaxMinConfig = new MaxMinConfig();
            RelMaxMinConfigLocationFinder objRelMaxMinConfigLocationFinder = new RelMaxMinConfigLocationFinder();
            RelMaxMinConfigLocation objRelMaxMinConfigLocation = new RelMaxMinConfigLocation();
            RelMaxMinConfigLocation objPreviousRelMaxMinConfigLocation = null;
            List<int> rowsAffected = null;
            int idMaxMinEvent = -1;
            // Kept because the finder's IdLocation is overwritten with the previous location
            // further down.
            int locationTemp = objInventory.IdLocation;

            //Configure MaxMinConfigFinder
            if (objInventory.IdPart > 0)
            {
                // Parts match on part plus supplier, everything else on model plus customer,
                // mirroring how UpdateInventoryLevel fills the ids.
                objMaxMinConfigFinder.IdPartModel = objInventory.IdPart;
                objMaxMinConfigFinder.IdSupplierCustomer = objInventory.IdSupplier;
            }
            else
            {
                objMaxMinConfigFinder.IdPartModel = objInventory.IdModel;
                objMaxMinConfigFinder.IdSupplierCustomer = objInventory.IdCustomer;
            }
            // The first matching configuration is used; null ends the method with -1.
            objMaxMinConfig = FindMaxMinConfig(objMaxMinConfigFinder);

            if (objMaxMinConfig != null)
            {
                //Configure RelMaxMinConfigLocationFinder
                objRelMaxMinConfigLocationFinder.IdLocation = objInventory.IdLocation;
                objRelMaxMinConfigLocationFinder.IdMaxMinConfig = objMaxMinConfig.IdMaxMinConfig;

                // Link between the configuration and the inventory's own location.
                objRelMaxMinConfigLocation = FindRelMaxMinConfigLocation(objRelMaxMinConfigLocationFinder);
                if (objRelMaxMinConfigLocation != null)
                {
                    // The link must have a real id and a previous location to supply from;
                    // otherwise no event is created.
                    if (objRelMaxMinConfigLocation.IdRelMaxMinConfigLocation > 0)
                    {
                        if (objRelMaxMinConfigLocation.IdPreviousLocation > 0)
                        {
                            // Reuses the finder with only the location changed, so the previous
                            // location is searched under the same configuration.
                            objRelMaxMinConfigLocationFinder.IdLocation = objRelMaxMinConfigLocation.IdPreviousLocation;
                            objPreviousRelMaxMinConfigLocation = FindRelMaxMinConfigLocation(objRelMaxMinConfigLocationFinder);

                            if (objPreviousRelMaxMinConfigLocation != null)
                            {
                                Inventory inventory = new Inventory();
                                InventoryFinder inventoryFinder = new InventoryFinder();

                                if (objInventory.IdPart > 0)
                                {
                                    inventoryFinder.IdPart = objInventory.IdPart;
                                    inventoryFinder.IdSupplier = objInventory.IdSupplier;
                                }
                                else
                                {
                                    inventoryFinder.IdModel = objInventory.IdModel;
                                    inventoryFinder.IdCustomer = objInventory.IdCustomer;
                                }
                                // The stock query targets the inventory's own location and unit,
                                // not the previous location.
                                inventoryFinder.IdLocation = locationTemp;
                                inventoryFinder.IdCUM = objInventory.IdCUM;

                                CatStatusWMSBLL objCatStatusWMSBLL = new CatStatusWMSBLL(new LoginInfo());
                                CatalogFinder catalogFinder = new CatalogFinder();

                                // Filters WMS statuses by the code "W"; the first result's id is
                                // written to the inventory, and an empty result makes the indexing
                                // throw.
                                catalogFinder.StringVar1 = "W";

                                IList<CatStatusWMS> result = objCatStatusWMSBLL.Select(catalogFinder);
                                objInventory.IdStatusWMS = (int)result[0].IdCatalog;

                                decimal availableWareHouse = new decimal(0);
                                InventoryBLL objInventoryBLL = new InventoryBLL(new LoginInfo());

                                // Available quantity at the location, compared with the link's
                                // minimum below.
                                availableWareHouse = objInventoryBLL.SelectLocationInventory(inventoryFinder);

                                //Insert pending MaxMinEvent
                                if (availableWareHouse <= objRelMaxMinConfigLocation.MinimumQty)
                                {
                                    MaxMinEventFinder objMaxMinEventFinder = new MaxMinEventFinder();
                                    objMaxMinEventFinder.IdRelMaxMinConfigLocation = objRelMaxMinConfigLocation.IdRelMaxMinConfigLocation;
                                    objMaxMinEventFinder.Received = false;
                                    // Looks for events on this link with Received = false, so a
                                    // pending event blocks a duplicate.
                                    IList<MaxMinEvent> maxMinEventList = SelectMaxMinEvent(objMaxMinEventFinder);

                                    // A null or empty list both count as no pending event.
                                    if (maxMinEventList == null || maxMinEventList.Count == 0)
                                    {
                                        int aux = CreateMaxMinEvent(objInventory, objRelMaxMinConfigLocation, objPreviousRelMaxMinConfigLocation, objMaxMinConfig, objRelMaxMinConfigLocation.MaximumQty - inventory.Stock);
                                        // Only a positive id from the insert is returned as a
                                        // created event.
                                        if (aux > 0)
                                            idMaxMinEvent = aux;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return idMaxMinEvent;
        }

        /// <summary>
        /// Builds a separate LoginInfo that copies culture, login and rights from the caller but
        /// uses the given company, then asks MaxMinEventBLL to send the notification for the event
        /// with the "Generar" action and the site directory from the DirSitio app setting.
        /// </summary>
        private void SendMaxMinNotification(int idMaxMinEvent, int idCompany)
        {
            LoginInfo logInfo = new LoginInfo();

            logInfo.Culture = objLoginInfo.Culture;
            logInfo.Login = objLoginInfo.Login;
            logInfo.IdCompany = idCompany;
            logInfo.Rights = objLoginInfo.Rights;

            MaxMinEventBLL maxMinEventBLL = new MaxMinEventBLL(logInfo);
            maxMinEventBLL.SendNotification(idMaxMinEvent, "Generar", logInfo.Culture, logInfo.Login,
                logInfo.IdCompany, System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]);
        }

        /// <summary>
        /// Looks up the location link for an inventory's location under the first max/min
        /// configuration matching its part or model, IdSupplier and the given start date; returns
        /// null when no configuration matches, or whatever FindRelMaxMinConfigLocation returns.
        /// </summary>
        public RelMaxMinConfigLocation FindMaxMinConfigLocation(Inventory ObjInventory, System.DateTime Date)
        {
            //MaxMinConfigFinder para buscar la la configuracion general, si existe
            MaxMinConfigFinder objMaxMinConfigFinder = new MaxMinConfigFinder();

            //Configure MaxMinConfigFinder
            if (ObjInventory.IdPart > 0)
                objMaxMinConfigFinder.IdPartModel = ObjInventory.IdPart;
            else
                objMaxMinConfigFinder.IdPartModel = ObjInventory.IdModel;

            objMaxMinConfigFinder.IdSupplierCustomer = ObjInventory.IdSupplier;
            objMaxMinConfigFinder.StartDate = Date;

            MaxMinConfig objMaxMinConfig = new MaxMinConfig();
            objMaxMinConfig = FindMaxMinConfig(objMaxMinConfigFinder);

            if (objMaxMinConfig != null)
            {
                //Configure RelMaxMinConfigLocationFinder
                RelMaxMinConfigLocationFinder objRelMaxMinConfigLocationFinder = new RelMaxMinConfigLocationFinder();
                objRelMaxMinConfigLocationFinder.IdMaxMinConfig = objMaxMinConfig.IdMaxMinConfig;
                objRelMaxMinConfigLocationFinder.IdLocation = ObjInventory.IdLocation;
                return FindRelMaxMinConfigLocation(objRelMaxMinConfigLocationFinder);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the first configuration matching the finder, or null when none match. Uses the
        /// shared mapper, so it must run after UpdateInventoryLevel has set it.
        /// </summary>
        private MaxMinConfig FindMaxMinConfig(MaxMinConfigFinder ObjMaxMinConfigFinder)
        {
            try
            {
                MaxMinConfigDAL objMaxMinConfigDAL = new MaxMinConfigDAL();
                objMaxMinConfigDAL.Map = mapper;
                IList<MaxMinConfig> maxMinConfigList = objMaxMinConfigDAL.Select(ObjMaxMinConfigFinder);

                if (maxMinConfigList.Count > 0)
                    return maxMinConfigList[0];
                else
                    return null;
            }
            catch (SupplyTrackException exc)
            {
                // An open mapper session is rolled back before the error leaves, so no partial
                // transaction stays open.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw exc;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // Wraps unexpected errors with the connection string, caller login and request
                // URL; this needs an active HTTP request and a non-null objLoginInfo.
                throw new SupplyTrackUnhandledException(ex, Connection, objLoginInfo.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Returns the first location link matching the configuration and location in the finder,
        /// or null; error handling matches FindMaxMinConfig.
        /// </summary>
        private RelMaxMinConfigLocation FindRelMaxMinConfigLocation(RelMaxMinConfigLocationFinder ObjRelMaxMinConfigLocationFinder)
        {
            try
            {
                RelMaxMinConfigLocationDAL objRelMaxMinConfigLocationDAL = new RelMaxMinConfigLocationDAL();
                objRelMaxMinConfigLocationDAL.Map = mapper;
                IList<RelMaxMinConfigLocation> relMaxMinConfigLocationList = objRelMaxMinConfigLocationDAL.Select(ObjRelMaxMinConfigLocationFinder);

                if (relMaxMinConfigLocationList.Count > 0)
                    return relMaxMinConfigLocationList[0];
                else
                    return null;
            }
            catch (SupplyTrackException exc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw exc;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, objLoginInfo.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Builds and inserts a replenishment event from the current location's link, supplied from
        /// the previous location. The transport supplier and shipping schedule come from the
        /// previous location's link, and the event is inserted before any level event is raised.
        /// Returns the inserted event id.
        /// </summary>
        private int CreateMaxMinEvent(Inventory ObjInventory, RelMaxMinConfigLocation ObjRelMaxMinConfigLocation, RelMaxMinConfigLocation ObjPreviousRelMaxMinConfigLocation, MaxMinConfig ObjMaxMinConfig, decimal requiredQuantity)
        {
            int idMaxMinEvent;

            RelMaxMinConfigLocationTransportSupplierFinder objRelMaxMinConfigLocationTransportSupplierFinder = new RelMaxMinConfigLocationTransportSupplierFinder();

            // Transport suppliers are searched under the previous location's link; the first one
            // is used below, and an empty list makes that indexing throw.
            objRelMaxMinConfigLocationTransportSupplierFinder.IdRelMaxMinConfigLocation = ObjPreviousRelMaxMinConfigLocation.IdRelMaxMinConfigLocation;
            IList<RelMaxMinConfigLocationTransportSupplier> objRelMaxMinConfigLocationTransportSupplierList = SelectRelMaxMinConfigLocationTransportSupplier(objRelMaxMinConfigLocationTransportSupplierFinder);

            ShippingScheduleFinder objShippingScheduleFinder = new ShippingScheduleFinder();
            objShippingScheduleFinder.IdRelMaxMinConfigLocation = ObjPreviousRelMaxMinConfigLocation.IdRelMaxMinConfigLocation;

            // Shipping schedules also come from the previous location's link; an empty list just
            // leaves IdShippingSchedule unset.
            IList<ShippingSchedule> objShippingScheduleList = SelectShippingSchedule(objShippingScheduleFinder);

            MaxMinEvent objMaxMinEvent = new MaxMinEvent();

            // The event carries either the part id or the model id in the same IdPartModel field.
            if (ObjInventory.IdPart > 0)
            {
                objMaxMinEvent.IdPartModel = ObjInventory.IdPart;
            }
            else
            {
                objMaxMinEvent.IdPartModel = ObjInventory.IdModel;
            }

            // Company comes from the login, which UpdateInventoryLevel set to the current record's
            // company.
            objMaxMinEvent.IdCompany = objLoginInfo.IdCompany;
            objMaxMinEvent.IdSupplierCustomer = ObjMaxMinConfig.IdSupplierCustomer;
            // Goods move from the previous location to the inventory's location.
            objMaxMinEvent.IdOriginLocation = ObjRelMaxMinConfigLocation.IdPreviousLocation;
            objMaxMinEvent.IdDestinationLocation = ObjRelMaxMinConfigLocation.IdLocation;
            objMaxMinEvent.Date = System.DateTime.Now;
            // Delivery date is now plus TotalLeadTime in hours; for example a TotalLeadTime of 36
            // gives a date 36 hours from now.
            objMaxMinEvent.DeliveryDate = System.DateTime.Now.AddHours(Convert.ToDouble(ObjRelMaxMinConfigLocation.TotalLeadTime));
            objMaxMinEvent.RequiredQty = requiredQuantity;
            objMaxMinEvent.ConfirmedQty = 0;
            objMaxMinEvent.PackingLot = ObjRelMaxMinConfigLocation.Quantity;

            // Unit and package are only copied when the link has them (id > 0).
            if (ObjRelMaxMinConfigLocation.IdCUM > 0)
                objMaxMinEvent.IdCUM = ObjRelMaxMinConfigLocation.IdCUM;

            if (ObjRelMaxMinConfigLocation.IdPackage > 0)
                objMaxMinEvent.IdPackage = ObjRelMaxMinConfigLocation.IdPackage;

            // The link's lead time, transit time and handling time map to LeadTime1, LeadTime2 and
            // LeadTime3.
            objMaxMinEvent.LeadTime1 = ObjRelMaxMinConfigLocation.LeadTime1;
            objMaxMinEvent.LeadTime2 = ObjRelMaxMinConfigLocation.TransitTime;
            objMaxMinEvent.LeadTime3 = ObjRelMaxMinConfigLocation.HandlingTime;
            objMaxMinEvent.TotalLeadTime = ObjRelMaxMinConfigLocation.TotalLeadTime;
            objMaxMinEvent.IdTransportSupplier = objRelMaxMinConfigLocationTransportSupplierList[0].IdTransportSupplier;
            objMaxMinEvent.Status = 'N';

            if (objShippingScheduleList.Count > 0)
            {
                objMaxMinEvent.IdShippingSchedule = objShippingScheduleList[0].IdShippingSchedule;
            }

            objMaxMinEvent.IdRelMaxMinConfigLocation = ObjRelMaxMinConfigLocation.IdRelMaxMinConfigLocation;
            objMaxMinEvent.TransportSupplierDefault = true;

            // Inserted before the level events below, because they need the event id.
            idMaxMinEvent = InsertMaxMinEvent(objMaxMinEvent);

            // Compares the posted stock, not the location's available stock, with the link's
            // limits; for example with MinimumQty 10 and MaximumQty 100, stock 5 raises the
            // minimum-level event, stock 120 the maximum-level one, and stock 50 neither.
            if (ObjInventory.Stock <= ObjRelMaxMinConfigLocation.MinimumQty)
            {
                // The level event object is given the event, supplier and part/model ids and
                // disposed at the end of the using block.
                using (Events.MaxMinEventPartMinimumLevel objMaxMinEventPartMinimumLevel = new Events.MaxMinEventPartMinimumLevel())
                {
                    objMaxMinEventPartMinimumLevel.IdMaxMinEvent = idMaxMinEvent;
                    objMaxMinEventPartMinimumLevel.IdSupplier = objMaxMinEvent.IdSupplierCustomer;
                    objMaxMinEventPartMinimumLevel.IdPart = objMaxMinEvent.IdPartModel;
                }
            }
            else if (ObjInventory.Stock >= ObjRelMaxMinConfigLocation.MaximumQty)
            {
                using (Events.MaxMinEventPartMaximumLevel objMaxMinEventPartMaximumLevel = new Events.MaxMinEventPartMaximumLevel())
                {
                    objMaxMinEventPartMaximumLevel.IdMaxMinEvent = idMaxMinEvent;
                    objMaxMinEventPartMaximumLevel.IdSupplier = objMaxMinEvent.IdSupplierCustomer;
                    objMaxMinEventPartMaximumLevel.IdPart = objMaxMinEvent.IdPartModel;
                }
            }
            return idMaxMinEvent;
        }

        /// <summary>
        /// Inserts through a freshly fetched Mapper.Instance() rather than the field, writes the
        /// returned id back onto the event and returns it; any error is rethrown as a plain
        /// Exception carrying only the inner message.
        /// </summary>
        private int InsertMaxMinEvent(MaxMinEvent ObjMaxMinEvent)
        {
            MaxMinEventDAL objMaxMinEventDAL = new MaxMinEventDAL();
            objMaxMinEventDAL.Map = Mapper.Instance();

            try
            {
                ObjMaxMinEvent.IdMaxMinEvent = objMaxMinEventDAL.Insert(ObjMaxMinEvent);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:MaxMinEventDAL; Method:Insert;\n" + ex.Message);
            }

            return ObjMaxMinEvent.IdMaxMinEvent;
        }

        #region *** New Methods in Version 5 ***
        /// <summary>
        /// Method for SELECT MaxMinEvent
        /// </summary>
        /// <param name="maxMinEventFinder">MaxMinEventFinder</param>
        private IList<MaxMinEvent> SelectMaxMinEvent(MaxMinEventFinder maxMinEventFinder)
        {
            // Returns the events matching the finder through the shared mapper; errors are
            // rethrown as a plain Exception with the inner message appended.
            MaxMinEventDAL objMaxMinEventDAL = new MaxMinEventDAL();
            objMaxMinEventDAL.Map = mapper;

            IList<MaxMinEvent> objMaxMinEventList;

            try
            {
                objMaxMinEventList = objMaxMinEventDAL.Select(maxMinEventFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Location: CargoReleaseBLL; Class: MaxMinEventDAL; Method: Select; Error: " + ex.Message);
            }
            return objMaxMinEventList;
        }

        /// <summary>
        /// Method for SELECT RelMaxMinConfigLocationTransportSupplier
        /// </summary>
        /// <param name="ObjRelMaxMinConfigLocationTransportSupplierFinder">Represents a RelMaxMinConfigLocationTransportSupplierFinder object</param>
        private IList<RelMaxMinConfigLocationTransportSupplier> SelectRelMaxMinConfigLocationTransportSupplier(RelMaxMinConfigLocationTransportSupplierFinder ObjRelMaxMinConfigLocationTransportSupplierFinder)
        {
            // Returns every transport-supplier link for the finder as the DAL gives it;
            // CreateMaxMinEvent relies on it having at least one entry.
            try
            {
                RelMaxMinConfigLocationTransportSupplierDAL objRelMaxMinConfigLocationTransportSupplierDAL = new RelMaxMinConfigLocationTransportSupplierDAL();
                objRelMaxMinConfigLocationTransportSupplierDAL.Map = mapper;
                System.Collections.Generic.IList<RelMaxMinConfigLocationTransportSupplier> objRelMaxMinConfigLocationTransportSupplierList = objRelMaxMinConfigLocationTransportSupplierDAL.Select(ObjRelMaxMinConfigLocationTransportSupplierFinder);

                return objRelMaxMinConfigLocationTransportSupplierList;
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RelMaxMinConfigLocationTransportSupplierDAL; Method:Select;\n" + ex.Message);
            }

        }
        #endregion *** New Methods in Version 5 ***

        /// <summary>
        /// Method for Selecting Inventory
        /// </summary>
        /// <param name="inventoryFinder">Represents a Inventory object</param>       
        private IList<Inventory> SelectInventory(InventoryFinder inventoryFinder)
        {
            // Returns the inventory rows matching the finder through the shared mapper, wrapping
            // any error in a plain Exception.
            InventoryDAL objInventoryDAL = new InventoryDAL();
            objInventoryDAL.Map = mapper;
            IList<Inventory> objIList;
            try
            {
                objIList = objInventoryDAL.Select(inventoryFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:InventoryDAL; Method:Select;\n" + ex.Message);
            }

            return objIList;
        }

        /// <summary>
        /// Returns the shipping schedules for the finder; the caller treats an empty list as no
        /// schedule.
        /// </summary>
        private IList<ShippingSchedule> SelectShippingSchedule(ShippingScheduleFinder ObjShippingScheduleFinder)
        {
            ShippingScheduleDAL objShippingScheduleDAL = new ShippingScheduleDAL();
            objShippingScheduleDAL.Map = mapper;
            IList<ShippingSchedule> objShippingScheduleList;

            try
            {
                objShippingScheduleList = objShippingScheduleDAL.Select(ObjShippingScheduleFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ObjShippingScheduleDAL; Method:Select;\n" + ex.Message);
            }

            return objShippingScheduleList;
        }

        /// <summary>
        /// Connection string from ApplicationSettings, passed into SupplyTrackUnhandledException by
        /// the Find helpers.
        /// </summary>
        protected string Connection
        {
            get
            {
                return ApplicationSettings.ConnectionString;

            }
        }
    }
}
