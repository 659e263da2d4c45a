/*
 * Exposes a SOAP web method that takes an XML batch of consumption records under a
 * ConsumptionByCountryOfOrigin root, validates it, and inserts or updates consumption orders and
 * their equivalent-part details inside one data-mapper transaction. The request passes three gates
 * in order: the XSD schema check, fullValidation (which collects every business-rule failure
 * across all consumptions before anything is written), and per-consumption checks in the save loop
 * that stop at the first failure for that record. Messages gathered by AddResultText in a "Log"
 * XDocument are attached by ImportDoc, together with a "Result" element, to the caller's own
 * XmlDocument, and that document is returned as the response. Queue logging through
 * WebServiceClass.RegisterLog happens only when the log entry created at the start of the call has
 * a positive id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Linq;
using System.Xml;
using IBatisNet.DataMapper;
using SupplyTrack.BLL;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.Servicios.V2
{
    /// <summary>
    /// Summary description for ConsumptionByCountryOfOrigin
    /// </summary>
    [SoapDocumentService(System.Web.Services.Description.SoapBindingUse.Literal, SoapParameterStyle.Bare, RoutingStyle = SoapServiceRoutingStyle.SoapAction)]
    [WebService(Namespace = "urn:brimelor:BELVIREL.WS.ConsumptionByCountryOfOrigin")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class ConsumptionByCountryOfOrigin : System.Web.Services.WebService
    {
        [WebMethod(EnableSession = true)]
        [SoapDocumentMethod(Action = "urn:brimelor:BELVIREL.WS", RequestNamespace = "urn:brimelor:BELVIREL.WS.DataTransfer", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public XmlNode AddConsumption(XmlDocument xmlDoc, string login, string password, string mails)
        {
            // Chooses between insert and update for the current consumption. It is reset to true
            // at the top of each loop pass and cleared only when an order with the same four keys
            // already exists.
            bool IsInsert = true;
            String CompanyNumber = string.Empty;
            String ReferenceNumber;
            String CompanyModelNumber;
            String ModelUnitOfMeasure;
            Decimal Quantity;
            DateTime Date;
            String CompanyPartNumber;
            Decimal Incorporated;
            Decimal Scrap;
            Decimal Wastage;
            String CompanyModelContryOfOrigin;
            String CompanyPartContryOfOrigin;

            // Raised only when the company number does not resolve to a company. It gates the
            // model-number block, which needs a valid CompanyId for its lookup.
            bool isERROR = false;
            // Carries the company id resolved for the current consumption into the model, part and
            // unit-of-measure lookups. A value of -1 means the company was not resolved.
            int CompanyId = -1;
            // Holds the model id returned by the validator, and later in the same pass the part
            // id. A value of -1 marks a failed lookup.
            int idModel = -1;
            string UnidadMagnitud = "";
            string UnitOfMeasureSAP = "";
            // Unit-of-measure id resolved first for the model unit and then reused for the part
            // unit. It is assigned before each read, so no value carries over from an earlier
            // consumption that reached those steps.
            int UM = -1;
            // Main failure flag for the current consumption: once true, every later step for that
            // consumption is skipped, including its save. It is reset for each consumption, so
            // after the loop it reflects only the last consumption processed or a caught
            // exception.
            Boolean ErrorStatus = false;
            XmlNode strLines;
            // Text placed in the response Result element. Each saved consumption overwrites it,
            // and it is replaced by the OK message only when no error is flagged at the end.
            String strResults = "LOG MESSAGES";
            // Id of the queue log entry for this call. Every RegisterLog call checks that it is
            // positive before writing, so a non-positive id turns off queue logging while
            // processing still continues.
            int IdLogFileQueue;
            LoginInfo loginfo = new LoginInfo();
            // Response document. By the end it refers to the caller's xmlDoc with the log and
            // result appended.
            XmlDocument LogXmlDocument = new XmlDocument();
            // Collects LogText messages under a Log root through AddResultText; it is imported
            // into the response at the end.
            XDocument LogDocument = new XDocument(new XElement("Log"));
            CatalogFinder CatalogFinderWO = new SupplyTrack.Objects.CatalogFinder();
            CompaniaBLL CompanyManager = new SupplyTrack.BLL.CompaniaBLL(loginfo);
            ConsumptionOrderBLL ConsumptionOrderManager = new SupplyTrack.BLL.ConsumptionOrderBLL(loginfo);
            MeasurementUnitBLL MeasurementUnitManager = new SupplyTrack.BLL.MeasurementUnitBLL(loginfo);
            UnitMeasureBLL UnitMeasureManager = new SupplyTrack.BLL.UnitMeasureBLL(loginfo);
            ConsumptionOrderDetailBLL ConsumptionOrderDetailManager = new SupplyTrack.BLL.ConsumptionOrderDetailBLL(loginfo);
            CatCountryBLL CatCountryManager = new SupplyTrack.BLL.CatCountryBLL(loginfo);
            ConsumptionOrderDetailBLL ConsumptionOrderDetailBLL = new SupplyTrack.BLL.ConsumptionOrderDetailBLL(loginfo);
            IList<ConsumptionOrder> lstConsumptionOrder = new List<ConsumptionOrder>();
            IList<ConsumptionOrderDetail> lstConsumptionOrderDetail = new List<ConsumptionOrderDetail>();
            IList<ConsumptionOrder> lstReceivedOrder = new List<ConsumptionOrder>();
            IList<ConsumptionOrderDetail> lstReceivedOrderDetails = new List<ConsumptionOrderDetail>();
            IList<ConsumptionOrder> lstDismanteledOrder = new List<ConsumptionOrder>();
            IList<ConsumptionOrderDetail> lstDismanteledOrderDetail = new List<ConsumptionOrderDetail>();

            // Credentials are resolved once here, and the resulting login info is passed to every
            // logging call below.
            loginfo = Objects.WebServiceClass.GetLoginInfo(login, password);

            // Creates the queue log entry for this request, recording the request path. The
            // returned id links all later RegisterLog entries to this call.
            IdLogFileQueue = SupplyTrack.Objects.WebServiceClass.InserLogWebService(loginfo, HttpContext.Current.Request.Path, "ConsumptionByCountryOfOrigin");

            // ValidateXMLE checks the request against the service XSD and returns the literal
            // "Valid" on success. Any other string is treated as the failure description and
            // copied into the response log.
            string Validate = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ValidateXMLE(Server.MapPath("~/Servicios/V2/ConsumptionsCountryOrigin/ConsumptionsCountryOrigin.xsd"), xmlDoc);

            if (Validate == "Valid")
            {

                // fullValidation checks every consumption against the business rules before
                // anything is written, and returns a Log whose children are the failure messages.
                // An empty Log root means the whole batch passed; a single failure anywhere
                // rejects the whole batch, and no transaction is opened.
                XDocument CheckXDocument = fullValidation(xmlDoc);

                if (!CheckXDocument.Root.HasElements)
                {

                    // The raw request is recorded as received information only after both the
                    // schema check and the business validation pass.
                    WebServiceClass.RegisterLogReceivedInformation(loginfo, IdLogFileQueue, xmlDoc.OuterXml, "ConsumptionByCountryOfOrigin", WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                    // The XmlDocument is reloaded as an XDocument so the consumptions can be
                    // queried with LINQ to XML.
                    XDocument xmlDocument = XDocument.Load(new XmlNodeReader(xmlDoc));

                    XElement rootElement1 = xmlDocument.Element("ConsumptionByCountryOfOrigin");

                    //Get all the element Orders from the xml document
                    IEnumerable<XElement> AllOrders =
                        from people in rootElement1.Elements("Consumption")
                        select people;

                    //Handle a bunch of exceptions to see if the asmx failed
                    ISqlMapper mapper = Mapper.Instance();
                    // The outer try covers the transaction as a whole. The inner try around each
                    // consumption handles unexpected exceptions for that record by rolling back
                    // and stopping the loop.
                    try
                    {
                        //Start the transaction for all the consumptions
                        mapper.BeginTransaction();

                        //Start looping all the consumptions
                        foreach (XElement Consumption in AllOrders)
                        {
                            // Each step of a consumption runs only while ErrorStatus is false. The
                            // first failed check logs one message and skips the rest of that
                            // consumption, and the loop then moves on to the next one. Such
                            // validation failures do not roll back orders already saved for
                            // earlier consumptions.
                            try
                            {

                                #region Consumption - Load Element
                                // A fresh order and fresh finders for each consumption keep values
                                // from the previous consumption out of this one's save and
                                // lookups.
                                ConsumptionOrder ConsumptionOrder = new SupplyTrack.Objects.ConsumptionOrder();
                                ConsumptionOrderFinder ConsumptionOrderFinder = new SupplyTrack.Objects.ConsumptionOrderFinder();
                                ConsumptionOrderDetailFinder ConsumptionOrderDetailFinder = new SupplyTrack.Objects.ConsumptionOrderDetailFinder();
                                // Only the per-consumption flags are reset here. CompanyId,
                                // idModel and UM keep their last values but are reassigned on
                                // every path that reads them afterwards.
                                IsInsert = true;
                                isERROR = false;
                                ErrorStatus = false;

                                XNode node = Consumption;
                                // Only this consumption element is converted, so queue log entries
                                // carry the failing record rather than the whole batch.
                                strLines = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(node); //Save the Xml, to include it in the LogDocument
                                string docnum = Objects.WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc);
                                //Check if the CompanyNumber is in the consumption
                                CompanyNumber = Consumption.Attribute("CompanyNumber").Value;
                                // An absent attribute makes .Value throw before this check is
                                // reached. That exception goes to the per-consumption catch, which
                                // rolls back the transaction and stops the batch.
                                if (CompanyNumber == "" || CompanyNumber == null)
                                {

                                    // The same message goes to the response log and, when queue
                                    // logging is active, to the queue entry together with this
                                    // consumption's XML.
                                    LogDocument = AddResultText(LogDocument, Resources.LogMessages.CompanyNumberIsMandatory);
                                    if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.CompanyNumberIsMandatory, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                    ErrorStatus = true;
                                }
                                else
                                {
                                    // ValidCompany returns -1 when the company number has no
                                    // match. Any other value becomes the order's company.
                                    CompanyId = CompanyManager.ValidCompany(CompanyNumber);
                                    if (CompanyId == -1)
                                    {

                                        LogDocument = AddResultText(LogDocument, Resources.LogMessages.CompanyNotExist);
                                        if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.CompanyNotExist, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                        ErrorStatus = true;
                                        // isERROR is set only here, so the model-number block is
                                        // skipped when the company is unknown.
                                        isERROR = true;
                                    }
                                    else
                                    {
                                        // The company id is stored on the order at once. It is
                                        // also one of the keys used later to find an existing
                                        // order.
                                        ConsumptionOrder.IdCompany = CompanyId;
                                    }
                                }

                                //Confirm there is not error
                                if (!ErrorStatus)
                                {
                                    //Check if the ReferenceNumber is in the consumption
                                    ReferenceNumber = Consumption.Attribute("ReferenceNumber").Value;
                                    // The reference number becomes the order's WorkOrderNumber,
                                    // one of the four keys used to decide between insert and
                                    // update.
                                    if (ReferenceNumber == "" || ReferenceNumber == null)
                                    {

                                        LogDocument = AddResultText(LogDocument, Resources.LogMessages.ReferenceNumberIsMandatory);
                                        if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.ReferenceNumberIsMandatory, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                        ErrorStatus = true;
                                    }
                                    else
                                    {
                                        ConsumptionOrder.WorkOrderNumber = ReferenceNumber;
                                    }
                                }

                                //Confirm that were not any errors
                                if (!isERROR)
                                {

                                    //Confirm there is no ERRORS
                                    if (!ErrorStatus)
                                    {

                                        //Check if the Model number is in the XML document
                                        CompanyModelNumber = Consumption.Attribute("CompanyModelNumber").Value;
                                        // The model number is required. When it is present it is
                                        // copied to the order and then validated against the
                                        // company below.
                                        if (CompanyModelNumber == "" || CompanyModelNumber == null)
                                        {
                                            LogDocument = AddResultText(LogDocument, Resources.LogMessages.CompanyModelNumberIsMandatory);
                                            if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.CompanyModelNumberIsMandatory, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                            ErrorStatus = true;
                                        }
                                        else
                                        {
                                            ConsumptionOrder.CompanyModelNumber = Consumption.Attribute("CompanyModelNumber").Value;
                                        }

                                        // ValidModelNumber resolves the company's model number to
                                        // its id. For a validation exception its message goes to
                                        // the queue log; any other exception is also written to
                                        // ErrorLog.
                                        try
                                        {
                                            //Validate the model number
                                            idModel = Objects.WebServiceValidation.ValidModelNumber(CompanyId, ConsumptionOrder.CompanyModelNumber);
                                        }
                                        catch (SupplyTrackValidationException VE)
                                        {
                                            // there was a validation exception so the model number is invalid
                                            idModel = -1;
                                            // The response log gets the generic invalid-model
                                            // message, while the queue log gets the validator's
                                            // own reason text.
                                            LogDocument = AddResultText(LogDocument, Resources.LogMessages.InvalidPartModelNumber);
                                            if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, VE.Message, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                            ErrorStatus = true;
                                        }
                                        catch (Exception ex)
                                        {
                                            idModel = -1;
                                            ErrorLog.Insert(ex);
                                            LogDocument = AddResultText(LogDocument, Resources.LogMessages.CompanyModelNumberIsMandatory);
                                            if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.InvalidPartModelNumber, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                            ErrorStatus = true;
                                        }

                                        if (!ErrorStatus)
                                        {
                                            // A returned -1 without an exception is treated as an
                                            // unknown model as well.
                                            if (idModel == -1)
                                            {
                                                LogDocument = AddResultText(LogDocument, Resources.LogMessages.CompanyModelNumberIsMandatory);
                                                if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.InvalidPartModelNumber, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                                ErrorStatus = true;
                                            }
                                            else
                                            {

                                                ConsumptionOrder.IdModel = idModel;


                                            }

                                        }
                                    }
                                }

                                #region UnitMeasureModel
                                //Confirm there is no errors
                                if (!ErrorStatus)
                                {
                                    //Check if the ModelUnitOfMeasure is in the consumption
                                    ModelUnitOfMeasure = Consumption.Element("ModelUnitOfMeasure").Attribute("UnitOfMeasurement").Value;
                                    if (ModelUnitOfMeasure == "" || ModelUnitOfMeasure == null)
                                    {
                                        LogDocument = AddResultText(LogDocument, Resources.LogMessages.ModelUnitOfMeasureIsMandatory);
                                        if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.ModelUnitOfMeasureIsMandatory, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                        ErrorStatus = true;
                                    }
                                    else
                                    {

                                        // The unit text is looked up in the measurement-unit
                                        // catalog, and the branches below get the unit id in
                                        // different ways depending on whether it already exists.
                                        UnidadMagnitud = ModelUnitOfMeasure.ToString();

                                        // Exist decides the path. A unit not yet known is added
                                        // through the catalog manager, and the value returned by
                                        // SelectUMinsertUpdate is taken as the unit id. A known
                                        // unit is resolved for the company by
                                        // ValidSAPMeasurementUnit.
                                        Boolean ExistUnitMeasure = MeasurementUnitManager.Exist(UnidadMagnitud, loginfo);

                                        if (!ExistUnitMeasure)
                                        {

                                            Catalogo catnew = new Catalogo();
                                            CatalogoBLL catnewmanager = new CatalogoBLL(loginfo);

                                            catnew.IdDominio = 15;
                                            catnew.Name = UnidadMagnitud;
                                            if (UnitOfMeasureSAP != "")
                                            {
                                                Catalogo magnitud = new Catalogo();
                                                magnitud.Name = UnitOfMeasureSAP;
                                                magnitud.IdDominio = 67;

                                                Catalogo catmagnitud = catnewmanager.SelectCatalogTypeMeasureUnit(magnitud);

                                                catnew.StringVar4 = catmagnitud.StringVar1;
                                            }

                                            UM = catnewmanager.SelectUMinsertUpdate(catnew);
                                        }
                                        else
                                        {
                                            UM = WebServiceValidation.ValidSAPMeasurementUnit(CompanyId, UnidadMagnitud);
                                        }
                                        // The model unit id is stored whichever branch produced
                                        // it, with no further check on its value.
                                        ConsumptionOrder.IdModelUnitOfMeasure = UM;
                                    }
                                }
                                #endregion

                                //Confirm there is no ERRORS
                                #region Quantity
                                if (!ErrorStatus)
                                {
                                    //Check if the Quantity is in the consumption
                                    Quantity = decimal.Parse(Consumption.Attribute("QtyModel").Value);
                                    // Only negative quantities are rejected, so zero passes:
                                    // QtyModel="0" is stored, while "-2.5" logs the quantity
                                    // message. A value that is not numeric makes decimal.Parse
                                    // throw, and that stops the batch through the per-consumption
                                    // catch.
                                    if (Quantity < 0)
                                    {
                                        LogDocument = AddResultText(LogDocument, Resources.LogMessages.ProductQuantityIsMandatory);
                                        if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.ProductQuantityIsMandatory, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                        ErrorStatus = true;
                                    }
                                    else
                                    {
                                        ConsumptionOrder.ProductQuantity = Quantity;


                                    }
                                }
                                #endregion

                                #region Date
                                if (!ErrorStatus)
                                {
                                    //Check if the date is in the document
                                    try
                                    {
                                        // A date that DateTime.Parse cannot read is caught here
                                        // and logged as an invalid date-time. Unlike a bad numeric
                                        // field, it does not abort the batch.
                                        Date = DateTime.Parse(Consumption.Attribute("Date").Value.ToString());
                                        IsInsert = true;
                                        ConsumptionOrder.Date = Date;
                                    }
                                    catch (Exception ex)
                                    {
                                        ErrorLog.Insert(ex);
                                        LogDocument = AddResultText(LogDocument, Resources.LogMessages.InvalidDateTimeValue);
                                        if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.InvalidDateTimeValue, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                        ErrorStatus = true;
                                    }

                                }
                                #endregion

                                #region PartOutUnitMeasure
                                //Confirm there is no errors
                                if (!ErrorStatus)
                                {
                                    //Check if the PartUnitOfMeasure is in the consumption
                                    ModelUnitOfMeasure = Consumption.Element("PartUnitOfMeasure").Attribute("UnitOfMeasurement").Value;
                                    // The part unit follows the same create-or-resolve steps as
                                    // the model unit. It reuses the shared UnidadMagnitud and UM
                                    // variables and is stored as the order's part unit.
                                    if (ModelUnitOfMeasure == "" || ModelUnitOfMeasure == null)
                                    {
                                        LogDocument = AddResultText(LogDocument, Resources.LogMessages.PartUnitOfMeasureIsMandatory);
                                        if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.PartUnitOfMeasureIsMandatory, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                        ErrorStatus = true;
                                    }
                                    else
                                    {

                                        UnidadMagnitud = ModelUnitOfMeasure.ToString();

                                        Boolean ExistUnitMeasure = MeasurementUnitManager.Exist(UnidadMagnitud, loginfo);

                                        if (!ExistUnitMeasure)
                                        {

                                            Catalogo catnew = new Catalogo();
                                            CatalogoBLL catnewmanager = new CatalogoBLL(loginfo);

                                            catnew.IdDominio = 15;
                                            catnew.Name = UnidadMagnitud;
                                            if (UnitOfMeasureSAP != "")
                                            {
                                                Catalogo magnitud = new Catalogo();
                                                magnitud.Name = UnitOfMeasureSAP;
                                                magnitud.IdDominio = 67;

                                                Catalogo catmagnitud = catnewmanager.SelectCatalogTypeMeasureUnit(magnitud);

                                                catnew.StringVar4 = catmagnitud.StringVar1;
                                            }

                                            UM = catnewmanager.SelectUMinsertUpdate(catnew);
                                        }
                                        else
                                        {
                                            UM = WebServiceValidation.ValidSAPMeasurementUnit(CompanyId, UnidadMagnitud);
                                        }
                                        ConsumptionOrder.IdPartUnitOfMeasure = UM;
                                    }
                                }
                                #endregion

                                #region CompanyPartNumber
                                if (!ErrorStatus)
                                {
                                    //Check if the CompanyPartNumber is in the document
                                    CompanyPartNumber = Consumption.Attribute("CompanyPartNumber").Value;
                                    if (CompanyPartNumber == "" || CompanyPartNumber == null)
                                    {
                                        LogDocument = AddResultText(LogDocument, Resources.LogMessages.CompanyPartNumberIsMandatory);
                                        if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.CompanyPartNumberIsMandatory, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                        ErrorStatus = true;
                                    }
                                    else
                                    {
                                        //Get the CompanyPartNumber
                                        ConsumptionOrder.CompanyPartNumber = CompanyPartNumber;
                                        // ValidPartNumber resolves the company's part number to
                                        // its id. idModel is reused to hold it because the model
                                        // id has already been stored on the order.
                                        try
                                        {
                                            //Validate the companyPartNumber
                                            idModel = WebServiceValidation.ValidPartNumber(CompanyId, ConsumptionOrder.CompanyPartNumber);
                                        }
                                        catch (SupplyTrackValidationException VE)
                                        {
                                            // there was a validation exception so the part is invalid
                                            idModel = -1;
                                            // As with the model, the response log gets the generic
                                            // invalid-part message and the queue log gets the
                                            // exception text.
                                            LogDocument = AddResultText(LogDocument, Resources.LogMessages.InvalidPartNumber);
                                            if (IdLogFileQueue > 0)
                                                WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, VE.Message, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                            ErrorStatus = true;
                                        }
                                        catch (Exception ex)
                                        {
                                            // there was an exception so the part is invalid
                                            idModel = -1;
                                            LogDocument = AddResultText(LogDocument, Resources.LogMessages.InvalidPartNumber);
                                            if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, ex.Message, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                            ErrorStatus = true;
                                        }

                                        // A -1 returned without an exception is also rejected as
                                        // an invalid part.
                                        if (idModel == -1)
                                        {
                                            LogDocument = AddResultText(LogDocument, Resources.LogMessages.InvalidPartNumber);
                                            if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.InvalidPartNumber, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                            ErrorStatus = true;
                                        }
                                        else
                                        {

                                            //Save the part
                                            ConsumptionOrder.IdPart = idModel;


                                        }
                                    }
                                }
                                #endregion

                                #region Incorporated
                                if (!ErrorStatus)
                                {
                                    //Check if the Incorporated quantity is in the document
                                    Incorporated = decimal.Parse(Consumption.Attribute("Incorporated").Value);
                                    // Incorporated, Scrap and Wastage follow one rule: negative
                                    // values are rejected and zero is accepted. Parse failures
                                    // stop the batch in the same way as for the quantity.
                                    if (Incorporated < 0)
                                    {
                                        LogDocument = AddResultText(LogDocument, Resources.LogMessages.IncorporateIsMandatory);
                                        if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.IncorporateIsMandatory, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                        ErrorStatus = true;
                                    }
                                    else
                                    {
                                        ConsumptionOrder.Incorporated = Incorporated;

                                    }
                                }
                                #endregion

                                #region Scrap
                                if (!ErrorStatus)
                                {
                                    //Check if the Scrap is in the document
                                    Scrap = decimal.Parse(Consumption.Attribute("Scrap").Value);
                                    // A scrap of 0 is stored, while -1 is logged as an invalid
                                    // scrap quantity.
                                    if (Scrap < 0)
                                    {
                                        LogDocument = AddResultText(LogDocument, Resources.LogMessages.InvalidScrapQuantity);
                                        if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.InvalidScrapQuantity, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                        ErrorStatus = true;
                                    }
                                    else
                                    {
                                        ConsumptionOrder.Scrap = Scrap;

                                    }
                                }
                                #endregion

                                #region Wastage
                                if (!ErrorStatus)
                                {
                                    //Check if the Wastage is in the document
                                    Wastage = decimal.Parse(Consumption.Attribute("Wastage").Value);
                                    // A wastage of 0 is stored, while a negative value is logged
                                    // as an invalid waste quantity.
                                    if (Wastage < 0)
                                    {
                                        LogDocument = AddResultText(LogDocument, Resources.LogMessages.InvalidWasteQuantity);
                                        if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.InvalidWasteQuantity, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                        ErrorStatus = true;
                                    }
                                    else
                                    {
                                        ConsumptionOrder.Wastage = Wastage;

                                    }
                                }
                                #endregion

                                #region CompanyModelCountryOfOrigin
                                if (!ErrorStatus)
                                {
                                    //Check if the Company Model Country Of Origin is in the document
                                    CompanyModelContryOfOrigin = Consumption.Attribute("CompanyModelCountryOfOrigin").Value;
                                    if (CompanyModelContryOfOrigin == "" || CompanyModelContryOfOrigin == null)
                                    {
                                        LogDocument = AddResultText(LogDocument, Resources.LogMessages.CompanyModelCountryOfOriginIsMandatory);
                                        if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.CompanyModelCountryOfOriginIsMandatory, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                        ErrorStatus = true;
                                    }
                                    else
                                    {
                                        //Get the country code
                                        CatalogFinderWO = new SupplyTrack.Objects.CatalogFinder();
                                        // The same country code is placed in both finder fields.
                                        // The first matching country's IdCatalog becomes the
                                        // model's country of origin, and an empty result is logged
                                        // as an invalid country code.
                                        CatalogFinderWO.StringVar1 = CompanyModelContryOfOrigin;
                                        CatalogFinderWO.StringVar3 = CompanyModelContryOfOrigin;
                                        IList<CatCountry> catCountry = CatCountryManager.Select(CatalogFinderWO);

                                        if (catCountry.Count == 0)
                                        {
                                            LogDocument = AddResultText(LogDocument, Resources.LogMessages.InvalidCountryCode);
                                            if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.InvalidCountryCode, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                            ErrorStatus = true;
                                        }
                                        else
                                        {
                                            // When several countries match, only the first one in
                                            // the returned order is used.
                                            int idCountry = (Int32)catCountry[0].IdCatalog;
                                            ConsumptionOrder.IdCompanyModelCountryOfOrigin = idCountry;

                                        }

                                    }
                                }
                                #endregion

                                #region CompanyPartCountryOfOrigin
                                if (!ErrorStatus)
                                {
                                    //Check if the Company Part Country Of Origin is in the document
                                    CompanyPartContryOfOrigin = Consumption.Attribute("CompanyPartCountryOfOrigin").Value;
                                    if (CompanyPartContryOfOrigin == "" || CompanyPartContryOfOrigin == null)
                                    {
                                        LogDocument = AddResultText(LogDocument, Resources.LogMessages.CompanyPartCountryOfOriginIsMandatory);
                                        if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.CompanyPartCountryOfOriginIsMandatory, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                        ErrorStatus = true;
                                    }
                                    else
                                    {
                                        //Get the country code
                                        CatalogFinderWO = new SupplyTrack.Objects.CatalogFinder();
                                        // The part's country of origin is resolved exactly like
                                        // the model's. A fresh finder is used so no criteria carry
                                        // over.
                                        CatalogFinderWO.StringVar1 = CompanyPartContryOfOrigin;
                                        CatalogFinderWO.StringVar3 = CompanyPartContryOfOrigin;
                                        IList<CatCountry> catCountry = CatCountryManager.Select(CatalogFinderWO);

                                        if (catCountry.Count == 0)
                                        {
                                            LogDocument = AddResultText(LogDocument, Resources.LogMessages.InvalidCountryCode);
                                            if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.InvalidCountryCode, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                            ErrorStatus = true;
                                        }
                                        else
                                        {
                                            int idCountry = (Int32)catCountry[0].IdCatalog;
                                            ConsumptionOrder.IdCompanyPartCountryOfOrigin = idCountry;

                                        }

                                    }
                                }
                                #endregion

                                #region Save
                                #region Consumption Order
                                // Saving is reached only when every check for this consumption
                                // passed.
                                if (!ErrorStatus)
                                {
                                    // An existing order is looked up by company, reference number,
                                    // model number and part number. These four values together
                                    // identify the order to update.
                                    ConsumptionOrderFinder.IdCompany = CompanyId;
                                    ConsumptionOrderFinder.WorkOrderNumber = ConsumptionOrder.WorkOrderNumber;
                                    ConsumptionOrderFinder.CompanyModelNumber = ConsumptionOrder.CompanyModelNumber;
                                    ConsumptionOrderFinder.CompanyPartNumber = ConsumptionOrder.CompanyPartNumber;

                                    ConsumptionOrder.Origin = 'W';

                                    //Build a new ConsumptionOrderBLL to consult 
                                    //If exist or not a ConsumptionOrder with the CompanyPartNumber,CompanyModelNumber, Id company and reference.
                                    ConsumptionOrderBLL ConsumManager = new ConsumptionOrderBLL(loginfo);
                                    // Get returns the orders matching all four keys, and only the
                                    // first match is consulted.
                                    lstConsumptionOrder = ConsumManager.Get(ConsumptionOrderFinder);

                                    //If exist the Consumption order update the date only when is not used otherwise insert a new Consumption Order.
                                    if (lstConsumptionOrder.Count > 0)
                                    {
                                        // Reusing the existing id makes the update below target
                                        // that row and links the detail rows to it.
                                        IsInsert = false;
                                        ConsumptionOrder.IdConsumptionOrder = lstConsumptionOrder[0].IdConsumptionOrder;
                                    }

                                    //If isInsert determines to Insert a new Consumption Order.
                                    if (IsInsert)
                                    {
                                        // Insert returns the new order id, which the detail rows
                                        // below need as their parent key.
                                        ConsumptionOrder.IdConsumptionOrder = ConsumptionOrderManager.Insert(ConsumptionOrder);
                                        // Each saved consumption overwrites strResults, so the
                                        // response Result reports the last saved consumption's
                                        // outcome.
                                        strResults = Resources.LogMessages.InformationLoadedCorrectly;

                                    }
                                    else
                                    {

                                        // An existing order marked Used is left unchanged: the
                                        // consumption is reported as used, and ErrorStatus skips
                                        // its detail step. For example, when the same four keys
                                        // are sent twice, the first call inserts, the second
                                        // updates while Used is false, and calls made after the
                                        // order is marked Used only log the used message.
                                        if (lstConsumptionOrder[0].Used == false)
                                        {
                                            ConsumptionOrderManager.Update(ConsumptionOrder);
                                            strResults = Resources.LogMessages.RegisterUpdate;
                                        }
                                        else
                                        {
                                            strResults = Resources.LogMessages.ConsumptionUsed;

                                            if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, Resources.LogMessages.ConsumptionUsed, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));

                                            ErrorStatus = true;
                                        }
                                    }
                                }
                                #endregion

                                #region Receiving Detail
                                // Equivalent parts are written only for an order that was inserted
                                // or updated in this pass.
                                if (!ErrorStatus)
                                {
                                    //Get all the part numbers - parts equivalent
                                    IEnumerable<XElement> PartsEquivalent = Consumption.Element("PartsEquivalent").Elements("PartNumber");

                                    //Make a for loop through the parts list
                                    foreach (XElement part in PartsEquivalent)
                                    {
                                        // Each PartNumber element's text is looked up as a company
                                        // part number, and the first matching part supplies
                                        // IdPartOriginal.
                                        string partNumber = part.Value;

                                        // The finder sets only the company part number; the
                                        // consumption's company is not passed to it.
                                        IList<Parte> lstPart = new ParteBLL(loginfo).Select(new ParteModeloFinder { NumeroParteCompania = partNumber });

                                        //Confirm we got at least one part
                                        if (lstPart.Count > 0)
                                        {
                                            //Initiate the new detail ConsumptionOrderDetail
                                            IList<ConsumptionOrderDetail> lst = null;
                                            // The detail is dated today at midnight, not with the
                                            // consumption's Date attribute.
                                            ConsumptionOrderDetail Detail = new ConsumptionOrderDetail()
                                            {
                                                IdConsumptionOrder = ConsumptionOrder.IdConsumptionOrder,
                                                IdPartOriginal = lstPart[0].IdParte,
                                                Date = DateTime.Parse(DateTime.Today.ToString())
                                            };

                                            //Search the finder detail ConsumptionOrderDetail
                                            ConsumptionOrderDetailFinder Search = new ConsumptionOrderDetailFinder()
                                            {
                                                IdConsumptionOrder = ConsumptionOrder.IdConsumptionOrder,
                                                IdPartOriginal = lstPart[0].IdParte
                                            };

                                            // A detail for the same order and original part is
                                            // updated in place rather than added again, so
                                            // resending a part list does not create duplicate
                                            // rows.
                                            lst = ConsumptionOrderDetailBLL.Select(Search);

                                            if (lst.Count == 0)
                                            {
                                                //Add the new Detail
                                                try
                                                {
                                                    // Insert and update failures for a single detail are
                                                    // written to ErrorLog and then swallowed, so the
                                                    // remaining parts and the transaction continue.
                                                    Detail.IdConsumptionOrderDetail = ConsumptionOrderDetailBLL.Insert(Detail);
                                                }
                                                catch (Exception ex)
                                                {
                                                    ErrorLog.Insert(ex);
                                                }
                                            }
                                            else
                                            {
                                                // Reusing the stored detail id makes Update target
                                                // the existing row, and its date is refreshed to
                                                // today.
                                                Detail.IdConsumptionOrderDetail = lst[0].IdConsumptionOrderDetail;
                                                //Update the Consumption Order Detail part
                                                try
                                                {
                                                    ConsumptionOrderDetailBLL.Update(Detail);
                                                }
                                                catch (Exception ex)
                                                {
                                                    ErrorLog.Insert(ex);
                                                }

                                            }

                                        }
                                        else
                                        {
                                            // An unknown equivalent part is reported only to the
                                            // queue log, with its number in place of {0}. It does
                                            // not set ErrorStatus, so the order stays saved and
                                            // the rest of the list is still processed.
                                            string err = Resources.LogMessages.PartNotExist.Replace("{0}", partNumber);
                                            if (IdLogFileQueue > 0) WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, strLines, err, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));
                                        }
                                    }
                                }
                                #endregion
                                #endregion
                                #endregion
                            }
                            #region Exception FOREACH
                            catch (Exception Ex)
                            {
                                // if there is transaction rolback the transaction
                                if (mapper.IsSessionStarted)
                                {
                                    // An unexpected exception in one consumption rolls back the
                                    // whole transaction, including earlier consumptions already
                                    // saved, and break ends the loop.
                                    mapper.RollBackTransaction();
                                }
                                // error message for ASMX log Queue
                                string _sError = WebServiceClass.OnError(Ex, loginfo);

                                ErrorStatus = true;
                                // The generic log message becomes the Result, and the request
                                // document stays the base of the response.
                                strResults = Resources.LogMessages.LogMessage;
                                LogDocument = AddResultText(LogDocument, _sError);
                                LogXmlDocument = xmlDoc;
                                // stop the process
                                break;
                            }
                            #endregion
                        }
                        // finalize the transaction: write tables back to database
                        if (mapper.IsSessionStarted)
                        {
                            // The commit runs only if the mapper still reports an open session. It
                            // covers every consumption saved in the loop, including batches where
                            // some consumptions ended with a validation message.
                            mapper.CommitTransaction();
                        }
                    }
                    #region Exception TRY
                    catch (Exception ex)
                    {
                        // if there is transaction rolback the transaction
                        if (mapper.IsSessionStarted)
                        {
                            // Exceptions outside the per-consumption handler, such as one raised
                            // by BeginTransaction or CommitTransaction, are rolled back here if a
                            // session is open and reported in the same way.
                            mapper.RollBackTransaction();
                        }
                        // error message for ASMX log Queue
                        string _sError = WebServiceClass.OnError(ex, loginfo);

                        ErrorStatus = true;

                        strResults = Resources.LogMessages.LogMessage;
                        LogDocument = AddResultText(LogDocument, _sError); ;
                        LogXmlDocument = xmlDoc;
                    }
                    #endregion
                }
                else
                {

                    // When business validation fails, its Log of messages is appended to the
                    // request document at once. The common steps below then append a second, empty
                    // Log and the Result.
                    strResults = Resources.LogMessages.LogMessage;
                    LogXmlDocument = ImportDoc(xmlDoc, CheckXDocument);
                    ErrorStatus = true;
                }
            }
            else
            {
                // On a schema failure the response log carries the invalid-XML message followed by
                // the validator's own text.
                strResults = Resources.LogMessages.LogMessage;
                if (IdLogFileQueue > 0) Validate.Replace("{0}", IdLogFileQueue.ToString());
                LogDocument = AddResultText(LogDocument, Resources.LogMessages.InvalidXML);
                LogDocument = AddResultText(LogDocument, Validate);
                LogXmlDocument = xmlDoc;
                ErrorStatus = true;
            }

            // With no error flagged at the end, the last result text is added to the log and
            // Result becomes OK. For example, a batch with no Consumption elements saves nothing,
            // logs the initial "LOG MESSAGES" text and still returns OK.
            if (!ErrorStatus)
            {
                LogDocument = AddResultText(LogDocument, strResults);
                strResults = Resources.LogMessages.OK;
            }

            // The response is built on the caller's own XmlDocument: ImportDoc appends the Log and
            // then the Result under its root, so the returned node is the request plus these
            // results.
            LogXmlDocument = xmlDoc;
            LogXmlDocument = ImportDoc(LogXmlDocument, LogDocument);
            // Result is a separate one-element document imported after the Log, so it follows the
            // Log under the root.
            XDocument add = new XDocument(new XElement("Result", strResults));
            LogXmlDocument = ImportDoc(LogXmlDocument, add);

            // The final response is also stored in the queue log under the document number.
            if (IdLogFileQueue > 0) SupplyTrack.Objects.WebServiceClass.RegisterLog(loginfo, IdLogFileQueue, LogXmlDocument, strResults, WebServiceClass.GetDocumentNumber(WebServiceType.ConsumptionsContryOrigin, xmlDoc));
            return LogXmlDocument;

        }

        /// <summary>
        /// Appends one LogText element to the log's root and returns the same instance, so callers
        /// that reassign the result keep a single document that keeps growing. A null or empty
        /// message still adds an element.
        /// </summary>
        private XDocument AddResultText(XDocument LogDocument, string Message)
        {

            XElement detail = new XElement("LogText", Message);
            LogDocument.Root.Add(detail);
            return LogDocument;
        }
        //Import xDocument into XmlDocument
        private XmlDocument ImportDoc(XmlDocument xmlDoc, XDocument LogDocument)
        {
            // Converts the XDocument with ToXmlDocument, deep-imports its first child node into
            // xmlDoc and appends it under xmlDoc's root element. This changes xmlDoc itself, and
            // the document returned is that same xmlDoc.
            XmlNode element;
            XmlDocument xDoc = new XmlDocument();
            xDoc = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(LogDocument);
            element = xmlDoc.ImportNode(xDoc.FirstChild, true);
            xmlDoc.DocumentElement.AppendChild(element);

            return xmlDoc;

        }
        /// <summary>
        /// Checks every consumption in the batch without writing data, and returns a Log XDocument
        /// with one LogText per failed rule. Unlike the save loop it does not stop at the first
        /// failure, so one consumption can add several messages. It checks company, reference,
        /// model and part numbers, both units of measure and both countries; quantities and the
        /// date are left to the save loop.
        /// </summary>
        private XDocument fullValidation(XmlDocument xmlDoc)
        {
            bool error = false;
            XmlNode element;
            String CompanyNumber = string.Empty;
            int CompanyId = -1;
            String ReferenceNumber;
            int idModel = -1;
            String CompanyModelNumber;
            String ModelUnitOfMeasure;
            String PartUnitOfMeasure;
            String CompanyPartNumber;
            String CompanyModelContryOfOrigin;
            String CompanyPartContryOfOrigin;
            CatalogFinder CatalogFinderWO = new SupplyTrack.Objects.CatalogFinder();
            XmlDocument Doc = new XmlDocument();
            //Start log structure
            XDocument LogDocument = new XDocument(new XElement("Log"));
            LoginInfo loginfo = new LoginInfo();
            CompaniaBLL CompanyManager = new SupplyTrack.BLL.CompaniaBLL(loginfo);
            ConsumptionOrderBLL ConsumptionOrderManager = new SupplyTrack.BLL.ConsumptionOrderBLL(loginfo);
            MeasurementUnitBLL MeasurementUnitManager = new SupplyTrack.BLL.MeasurementUnitBLL(loginfo);
            UnitMeasureBLL UnitMeasureManager = new SupplyTrack.BLL.UnitMeasureBLL(loginfo);
            ConsumptionOrderDetailBLL ConsumptionOrderDetailManager = new SupplyTrack.BLL.ConsumptionOrderDetailBLL(loginfo);
            CatCountryBLL CatCountryManager = new SupplyTrack.BLL.CatCountryBLL(loginfo);
            ConsumptionOrderDetailBLL ConsumptionOrderDetailBLL = new SupplyTrack.BLL.ConsumptionOrderDetailBLL(loginfo);
            // The request is reloaded as an XDocument so the consumptions can be walked with LINQ
            // to XML, separately from the copy the save loop builds later.
            XDocument xmlDocument = XDocument.Load(new XmlNodeReader(xmlDoc));




            // Same root and Consumption query as the save loop, so both passes see the
            // consumptions in document order.
            XElement rootElement1 = xmlDocument.Element("ConsumptionByCountryOfOrigin");

            //Get all the element Orders from the xml document
            IEnumerable<XElement> AllOrders =
                from people in rootElement1.Elements("Consumption")
                select people;

            //Do a foreach for all the consumptions
            foreach (XElement Consumption in AllOrders)
            {
                Doc = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(Consumption);
                XDocument LineDocument = XDocument.Load(new XmlNodeReader(Doc));//Save the Xml, to include it in the LogDocument

                #region CompanyNumber
                // CompanyId is set to -1 for an empty number, so the model and part lookups below
                // are skipped for this consumption instead of using a previous consumption's id.
                CompanyNumber = Consumption.Attribute("CompanyNumber").Value;
                if (CompanyNumber == "" || CompanyNumber == null)
                {
                    CompanyId = -1;
                    LogDocument = AddResultText(LogDocument, Resources.LogMessages.CompanyNumberIsMandatory);
                    error = true;
                }
                else
                {
                    CompanyId = CompanyManager.ValidCompany(CompanyNumber);
                    if (CompanyId == -1)
                    {
                        // Here the company number replaces {0} in the message, so the response
                        // names the unknown company.
                        LogDocument = AddResultText(LogDocument, Resources.LogMessages.CompanyNotExist.Replace("{0}", CompanyNumber));
                        error = true;
                    }
                }
                #endregion

                #region ReferenceNumber
                // The reference number is checked for presence only. Whether a matching order
                // already exists is decided during saving.
                ReferenceNumber = Consumption.Attribute("ReferenceNumber").Value;
                if (ReferenceNumber == "" || ReferenceNumber == null)
                {
                    LogDocument = AddResultText(LogDocument, Resources.LogMessages.ReferenceNumberIsMandatory);
                    error = true;
                }
                #endregion

                #region CompanyModelNumber
                CompanyModelNumber = Consumption.Attribute("CompanyModelNumber").Value;
                if (CompanyModelNumber == "" || CompanyModelNumber == null)
                {
                    LogDocument = AddResultText(LogDocument, Resources.LogMessages.CompanyModelNumberIsMandatory);
                    error = true;
                }
                else
                {
                    // Model validation needs a resolved company. With CompanyId at -1, only the
                    // company message is reported for this consumption.
                    if (CompanyId != -1)
                    {
                        try
                        {

                            idModel = WebServiceValidation.ValidModelNumber(CompanyId, CompanyModelNumber);
                        }
                        catch (SupplyTrackValidationException VE)
                        {
                            // there was a validation exception so the model number is invalid
                            idModel = -1;
                            // Validator exceptions are written to ErrorLog, and the message for
                            // the user is added once by the -1 check that follows.
                            ErrorLog.Insert(VE);
                            error = true;
                        }
                        catch (Exception ex)
                        {
                            idModel = -1;
                            ErrorLog.Insert(ex);
                            error = true;
                        }

                        if (idModel == -1)
                        {
                            // The model number replaces {0}, so the response names the rejected
                            // model.
                            LogDocument = AddResultText(LogDocument, Resources.LogMessages.ModelNumberInvalid.Replace("{0}", CompanyModelNumber));
                            error = true;
                        }
                    }
                }
                #endregion

                #region ModelUnitOfMeasure
                // Both unit-of-measure checks test presence only. Whether the unit exists is left
                // to the save loop, which adds missing units to the catalog.
                ModelUnitOfMeasure = Consumption.Element("ModelUnitOfMeasure").Attribute("UnitOfMeasurement").Value;
                if (ModelUnitOfMeasure == "" || ModelUnitOfMeasure == null)
                {
                    LogDocument = AddResultText(LogDocument, Resources.LogMessages.ModelUnitOfMeasureIsMandatory);
                    error = true;
                }

                #endregion

                #region PartOutUnitMeasure
                PartUnitOfMeasure = Consumption.Element("PartUnitOfMeasure").Attribute("UnitOfMeasurement").Value;
                if (PartUnitOfMeasure == "" || PartUnitOfMeasure == null)
                {
                    LogDocument = AddResultText(LogDocument, Resources.LogMessages.PartUnitOfMeasureIsMandatory);
                    error = true;
                }

                #endregion

                #region CompanyPartNumber
                CompanyPartNumber = Consumption.Attribute("CompanyPartNumber").Value;
                if (CompanyPartNumber == "" || CompanyPartNumber == null)
                {
                    LogDocument = AddResultText(LogDocument, Resources.LogMessages.CompanyPartNumberIsMandatory);
                    error = true;
                }
                else
                {
                    // Part validation also needs a resolved company, like the model check.
                    if (CompanyId != -1)
                    {
                        try
                        {
                            // The part id goes into idModel; the model result has already been
                            // checked above, so reusing the variable does not mix the two.
                            idModel = WebServiceValidation.ValidPartNumber(CompanyId, CompanyPartNumber);
                        }
                        catch (SupplyTrackValidationException VE)
                        {
                            // there was a validation exception so the part number is invalid
                            idModel = -1;
                            // Unlike the model handlers, these do not set error themselves. The -1
                            // check below adds the message with the part number and sets the flag.
                            ErrorLog.Insert(VE);
                        }
                        catch (Exception ex)
                        {
                            idModel = -1;
                            ErrorLog.Insert(ex);
                        }

                        if (idModel == -1)
                        {
                            LogDocument = AddResultText(LogDocument, Resources.LogMessages.PartNumberInvalid.Replace("{0}", CompanyPartNumber));
                            error = true;
                        }
                    }
                }
                #endregion

                #region CompanyModelCountryOfOrigin
                CompanyModelContryOfOrigin = Consumption.Attribute("CompanyModelCountryOfOrigin").Value;
                if (CompanyModelContryOfOrigin == "" || CompanyModelContryOfOrigin == null)
                {
                    LogDocument = AddResultText(LogDocument, Resources.LogMessages.CompanyModelCountryOfOriginIsMandatory);
                    error = true;
                }
                else
                {
                    //Get the country code
                    CatalogFinderWO = new SupplyTrack.Objects.CatalogFinder();
                    // Countries are matched with the code in both finder fields, as in the save
                    // loop, and an empty result is the only failure.
                    CatalogFinderWO.StringVar1 = CompanyModelContryOfOrigin;
                    CatalogFinderWO.StringVar3 = CompanyModelContryOfOrigin;
                    IList<CatCountry> catCountry = CatCountryManager.Select(CatalogFinderWO);

                    if (catCountry.Count == 0)
                    {
                        LogDocument = AddResultText(LogDocument, Resources.LogMessages.InvalidCountryCode);
                        error = true;
                    }
                }
                #endregion

                #region CompanyPartCountryOfOrigin
                CompanyPartContryOfOrigin = Consumption.Attribute("CompanyPartCountryOfOrigin").Value;
                if (CompanyPartContryOfOrigin == "" || CompanyPartContryOfOrigin == null)
                {
                    LogDocument = AddResultText(LogDocument, Resources.LogMessages.CompanyPartCountryOfOriginIsMandatory);
                    error = true;
                }
                else
                {
                    //Get the country code
                    CatalogFinderWO = new SupplyTrack.Objects.CatalogFinder();
                    // The part's country is checked the same way as the model's, using a fresh
                    // finder.
                    CatalogFinderWO.StringVar1 = CompanyPartContryOfOrigin;
                    CatalogFinderWO.StringVar3 = CompanyPartContryOfOrigin;
                    IList<CatCountry> catCountry = CatCountryManager.Select(CatalogFinderWO);

                    if (catCountry.Count == 0)
                    {
                        LogDocument = AddResultText(LogDocument, Resources.LogMessages.InvalidCountryCode);
                        error = true;
                    }
                }
                #endregion

            }



            // The caller treats any child of the returned root as a rejection of the whole batch.
            // For example, with two consumptions where the second has an unknown part country, one
            // LogText is returned and neither consumption is saved.
            return LogDocument;

        }
    }
}
