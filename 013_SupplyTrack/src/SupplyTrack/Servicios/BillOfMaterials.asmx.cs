/*
 * Exposes a SOAP and script-callable web method that takes a bill-of-materials XML request plus
 * credentials, and writes its material structures and their substitutes through
 * MaterialStructureBLL. Control runs in a fixed order. It authenticates and opens a web-service
 * log entry, checks the XML against BillOfMaterials.xsd, and runs the business-layer BOM
 * validation. It then walks each BomProcess/MaterialStructure element, resolving company,
 * part/model and parent-model ids, computing a per-base-unit quantity, and inserting or updating
 * the row before handling its substitutes. Problems become LogText elements on the echoed elements
 * and, when a log id exists, entries through WebServiceClass.RegisterLog. The response is the
 * request document, or the validation result, with a BomProcess summary and a Result element
 * appended; when notifications are enabled, a mail goes out unless the result is OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Description;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

using MELTEMEX.SupplyTrack.Clases;
using System.Web.Services.Protocols;
namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Document-literal bare SOAP with SOAPAction routing means the request body is the XmlDocument
    /// parameter itself; ScriptService additionally lets script clients call the same method.
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.WS.BillOfMaterials")]
    [SoapDocumentService(SoapBindingUse.Literal, SoapParameterStyle.Bare, RoutingStyle = SoapServiceRoutingStyle.SoapAction)]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class BillOfMaterials : System.Web.Services.WebService
    {       
        /// <summary>
        /// Holds the company of the authenticated caller once AddBillOfMaterial has logged in; it
        /// stays -1 until then, and getSettingsObject filters settings by it.
        /// </summary>
        protected int g_idCompany = -1;
        /// <summary>
        /// Session state is enabled for this method; the SOAP action and request namespace declared
        /// here are what clients must send for the bare XmlDocument parameter to bind.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [SoapDocumentMethod("urn:brimelor:MLD.WS", RequestNamespace = "urn:brimelor:MLD.WS.DataTransfer", Use = SoapBindingUse.Literal,
            ParameterStyle = SoapParameterStyle.Bare)]
        public XmlDocument AddBillOfMaterial(XmlDocument xmlDoc, string login, string password,string mails)
        {
            // Filled only at the end, from the final response XML and the XSD schema, so its
            // DataSet can be handed to the notification mail.
            XmlDataDocument dataSet = new XmlDataDocument();
            string MessageError;
            string _title = Resources.LogMessages.Title + " Bill Of Materials ";
            string _subject = Resources.LogMessages.Subject + "Bill Of Materials";
            string _body = Resources.LogMessages.Body;

            // Stays 0 when login fails; every RegisterLog call inside the element loops is guarded
            // by a positive id, so nothing is logged against a missing entry.
            int webserviceLogId = 0;
            XDocument responseXmlDocument = new XDocument();
            XmlDocument outputResult;
            XElement LogText;
            // Log is shared by all material structures and never cleared, so each structure's
            // attached copy also carries the messages from the structures processed before it.
            XElement Log = new XElement("Log");
            // Collects substitute-level messages, with the same accumulate-and-copy behaviour as
            // Log.
            XElement LogS = new XElement("Log");
            XmlDocument msgResult;
            XElement Root = new XElement("Root");
            XElement BomProcess = new XElement("BomProcess");
            // Collects every MaterialStructure element that was processed, valid or not, so the
            // response can echo them under BomProcess.
            XElement MaterialStructureH = new XElement("MaterialStructure");
            XElement MaterialSubstituto = new XElement("MaterialSubstitute");
            XElement Result = new XElement("Result");
            // Set to the resolved company id of the current structure; the part, model and
            // substitute lookups that follow are scoped with it.
            int iduser = -1;
            // Reused as a general id holder: in turn it takes the company id, the part/model id,
            // the parent model id and the substitute part id, with -1 meaning "not found" at each
            // step.
            int IdCompany = -1;
            // Nullable because InsertElemen may return no id; substitutes are only processed when
            // it has a value.
            int? idMaterialStructure = -1;
            string sIdCompany;
            
            // Set when any check on the current structure fails; a flagged structure is echoed
            // with its log but never saved.
            bool existPart = false;
            bool exitsSubs = false;
            // Reused for two lookups: whether a matching structure already exists, and later
            // whether a matching substitute already exists; true selects the update path.
            bool isMOdel;
            bool hasLogMessages = false;
            // Goes false whenever a structure or substitute fails, or the business validation
            // rejects the request; together with hasLogMessages it decides between "LOG MESSAGES"
            // and "OK".
            bool validMAterialStruct = true;
            // Despite the name, this becomes true only when the final result is OK; the
            // notification at the end is sent only while it is false.
            bool error = false;
            LoginInfo _LoginInfo = new LoginInfo();
            MaterialStructureFinder _MaterialStructureFinder;

            MaterialStructure _MaterialStructure = new MaterialStructure();
            IList<MaterialStructure> lstMaterialStructure = new List<MaterialStructure>();
            MaterialSubstitute _ms = new MaterialSubstitute();
            IList<MaterialSubstitute> lstMs = new List<MaterialSubstitute>();
            try
            {
               // A null result means the credentials were rejected; the method then skips all
               // processing and answers NotAuthorized.
               _LoginInfo = (LoginInfo)WebServiceClass.GetLoginInfo(login, password);
               XmlDataDocument _xmlDataDoc = new XmlDataDocument();
               
                if (_LoginInfo != null)
                {
                    g_idCompany = _LoginInfo.IdCompany;
                    // Opens a log record for this call keyed by the request path; the returned id
                    // ties every later RegisterLog, FinishExecution and Notified call to it.
                    webserviceLogId = WebServiceClass.InserLogWebService(_LoginInfo,  System.Web.HttpContext.Current.Request.Path);
                    MaterialStructureBLL _MaterialStructureBLL = new MaterialStructureBLL(_LoginInfo);
                    IdCompany = -1;
                     // The request is copied into an XmlDataDocument because that is the form
                     // XMLUtilities.ValidateXML checks against the schema.
                     _xmlDataDoc.LoadXml(xmlDoc.OuterXml);
                    // Schema validation gates everything; a failing document gets the InvalidXML
                    // result, while an exception whose message is "XSD Exception" is mapped to the
                    // same result by the outer catch.
                    if (MELTEMEX.SupplyTrack.Clases.XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\BillOfMaterials.xsd"), _xmlDataDoc))
                    {
                        XDocument requestXmlDocument = XDocument.Load(new XmlNodeReader(_xmlDataDoc));

                        // Business-level validation of the whole request runs before anything is
                        // written; only a Result node reading exactly "OK" lets the element loops
                        // run.
                        msgResult = _MaterialStructureBLL.ValidBOMbyXML(xmlDoc);
                        if (msgResult.SelectSingleNode("descendant::Result").InnerText == "OK")
                        {
                            var d = requestXmlDocument.Element("Root");
                            var k = d.Elements("BomProcess");

                            // Each BomProcess directly under Root is processed in document order,
                            // and each MaterialStructure inside it in turn.
                            IEnumerable<XElement> segments =
                                    from el in d.Elements("BomProcess")
                                    select el;

                            foreach (XElement bomProcess in segments)
                            {
                                IEnumerable<XElement> segments2 =
                                    from el1 in bomProcess.Elements("MaterialStructure")
                                    select el1;

                                XmlNode nodoXml = xmlDoc.SelectSingleNode("descendant::MaterialStructure");

                                foreach (XElement materialStructure in segments2)
                                {
                                    // The element is converted to an XmlNode so that log entries
                                    // can store the exact fragment that caused them.
                                    XNode nodotXMLX = materialStructure;
                                    XmlNode msXml = XMLUtilities.ToXmlDocument(nodotXMLX);
                                    _MaterialStructure = new MaterialStructure();
                                    // Reset per structure so a failure in one element does not
                                    // block the next.
                                    existPart = false;
                                    
                                    //Validar compañia
                                    sIdCompany = materialStructure.Attribute("IdCompany").Value;
                                    UbicacionBLL _ubicaccionBLL = new UbicacionBLL(_LoginInfo);
                                    Ubicacion _ubicacion = new Ubicacion();
                                    // The IdCompany attribute is a location number, resolved to an
                                    // entity with location type "C"; an IdEntidad of -1 marks an
                                    // unknown company.
                                    _ubicacion = _ubicaccionBLL.SelectObjLocationByNumber(sIdCompany, "C");
                                    IdCompany = _ubicacion.IdEntidad;
                                    if (IdCompany == -1)
                                    {
                                        existPart = true;
                                        LogText = new XElement("LogText", Resources.LogMessages.InvalidCompany + ": " + materialStructure.Attribute("IdCompany").Value + "|");
                                        Log.Add(LogText);
                                        if (webserviceLogId > 0)
                                            WebServiceClass.RegisterLog(_LoginInfo, webserviceLogId, msXml, Resources.LogMessages.InvalidCompany
                                                            , "PART/MODEL:" + materialStructure.Attribute("IdPart").Value);
                                    }
                                    else
                                    {
                                        _MaterialStructure.IdCompany = IdCompany;
                                        iduser = IdCompany;
                                    }
                                    //Validar que parte numer o model number exista
                                    sIdCompany = materialStructure.Attribute("IdPart").Value;
                                    // MaterialType is read here but none of the logic that follows
                                    // branches on it.
                                    var MaterialType = materialStructure.Attribute("MaterialType").Value;
                                    //en este caso recibo un IdPart de la tabla de PartModel, pero no esta agregndo nada en IdPartModelParent
                                    try
                                    {
                                        // IdPart is first tried as a model number; only if that
                                        // yields -1 is it retried as a part number, so either kind
                                        // is accepted as the component.
                                        IdCompany = WebServiceValidation.ValidModelNumber(iduser, sIdCompany);
                                    }
                                    catch (Exception ex)
                                    {
                                        existPart = true;
                                        LogText = new XElement("LogText", ex.Message);
                                        Log.Add(LogText);
                                        if (webserviceLogId > 0)
                                            WebServiceClass.RegisterLog(_LoginInfo, webserviceLogId, msXml, ex.Message
                                                            , "PART/MODEL:" + materialStructure.Attribute("IdPart").Value);
                                    }
                                    if (IdCompany == -1)
                                    {
                                        try
                                        {
                                            IdCompany = WebServiceValidation.ValidPartNumber(iduser, sIdCompany);
                                        }
                                        catch (Exception ex)
                                        {
                                            existPart = true;
                                            LogText = new XElement("LogText", ex.Message);
                                            Log.Add(LogText);
                                            if (webserviceLogId > 0)
                                                WebServiceClass.RegisterLog(_LoginInfo, webserviceLogId, msXml, ex.Message
                                                                , "PART/MODEL:" + materialStructure.Attribute("IdPart").Value);
                                        }

                                    }


                                    // Still -1 after both lookups means IdPart matched neither a
                                    // model nor a part for this company.
                                    if (IdCompany == -1)
                                    {
                                        existPart = true;
                                        LogText = new XElement("LogText", Resources.LogMessages.InvalidCompanyPartNumber + ": " + materialStructure.Attribute("IdPart").Value);
                                        Log.Add(LogText);
                                        if (webserviceLogId > 0)
                                            WebServiceClass.RegisterLog(_LoginInfo, webserviceLogId, msXml, Resources.LogMessages.InvalidCompanyPartNumber + "|", "PART/MODEL:" + materialStructure.Attribute("IdPart").Value);
                                    }
                                    else
                                    {
                                        _MaterialStructure.IdPartModel = IdCompany;
                                    }

                                    //validar parent model si es un part number decir que no es un parent model válido.
                                    sIdCompany = materialStructure.Attribute("IdProduct").Value;
                                    try
                                    {
                                        IdCompany = WebServiceValidation.ValidModelNumber(iduser, sIdCompany);

                                    }
                                    catch (Exception ex)
                                    {
                                        existPart = true;
                                        LogText = new XElement("LogText", ex.Message);
                                        Log.Add(LogText);
                                        if (webserviceLogId > 0)
                                            WebServiceClass.RegisterLog(_LoginInfo, webserviceLogId, msXml, ex.Message
                                                            , "PART/MODEL:" + materialStructure.Attribute("IdPart").Value);
                                    }
                                    if (IdCompany == -1)
                                    {
                                        existPart = true;
                                        LogText = new XElement("LogText", Resources.LogMessages.InvalidModelNumber + ": " + materialStructure.Attribute("IdProduct").Value + "|");
                                        Log.Add(LogText);
                                        if (webserviceLogId > 0)
                                            WebServiceClass.RegisterLog(_LoginInfo, webserviceLogId, msXml, Resources.LogMessages.InvalidModelNumber
                                                             , "PART/MODEL:" + materialStructure.Attribute("IdPart").Value);
                                    }
                                    else
                                    {
                                        _MaterialStructure.IdPartModelParent = IdCompany;
                                    }

                                    // decimal.Parse uses the server culture and throws on a
                                    // malformed value, which ends the whole request in the outer
                                    // catch.
                                    var baseQty = decimal.Parse(materialStructure.Attribute("BaseQty").Value);
                                    var requiredQty = decimal.Parse(materialStructure.Attribute("RequiredQty").Value);
                                    // Both unit attributes are optional; when one is absent its id
                                    // stays -1, and two absent units count as equal units below.
                                    var sapElemetsUM = materialStructure.Attribute("UMElement") != null ? materialStructure.Attribute("UMElement").Value : string.Empty;
                                    var sapBaseUM = materialStructure.Attribute("UMBase") != null ? materialStructure.Attribute("UMBase").Value : string.Empty;

                                    var idUmRequiredQty = -1;
                                    var idUmBaseQty = -1;
                                    
                                    // Unit codes are resolved to unit ids for the structure's
                                    // company; the block repeats the lookups, and the ids left
                                    // after the last two statements are what the quantity logic
                                    // uses.
                                    if (!sapElemetsUM.Equals(string.Empty))
                                        idUmRequiredQty = WebServiceValidation.ValidSAPMeasurementUnit(_MaterialStructure.IdCompany, sapElemetsUM);
                                    
                                    if (!sapElemetsUM.Equals(string.Empty))
                                        idUmBaseQty = WebServiceValidation.ValidSAPMeasurementUnit(_MaterialStructure.IdCompany, sapBaseUM);

                                    if (!sapElemetsUM.Equals(string.Empty))
                                        idUmRequiredQty = WebServiceValidation.ValidSAPMeasurementUnit(_MaterialStructure.IdCompany, sapElemetsUM);
                                    if (!sapBaseUM.Equals(string.Empty))
                                        idUmBaseQty = WebServiceValidation.ValidSAPMeasurementUnit(_MaterialStructure.IdCompany, sapBaseUM);
                                    
                                    // With equal units the stored quantity is per base unit:
                                    // RequiredQty 10 with BaseQty 4 gives 2.5, while a BaseQty of
                                    // 1 or 0 leaves RequiredQty as sent, which also avoids
                                    // dividing by zero.
                                    if (idUmRequiredQty == idUmBaseQty)
                                        if (baseQty == 1 || baseQty == 0) _MaterialStructure.RequiredQty = requiredQty;
                                        else _MaterialStructure.RequiredQty = (requiredQty / baseQty);
                                    else
                                    {
                                        // For different units, a conversion from the base unit to
                                        // the required unit is looked up and its factor rescales
                                        // BaseQty before the division.
                                        ConversionesUnidadesMedida _ConvertMeasure = new ConversionesUnidadesMedida();
                                        ConversionesUnidadesMedidaBLL _ConvertMeasureBLL = new ConversionesUnidadesMedidaBLL(_LoginInfo);
                                        _ConvertMeasure.IdUnidadOrigen = idUmBaseQty;
                                        _ConvertMeasure.IdUnidadDestino = idUmRequiredQty;
                                        _ConvertMeasure = _ConvertMeasureBLL.SelectConversion(_ConvertMeasure);

                                        if (_ConvertMeasure != null)
                                        {
                                          // Example: BaseQty 4 with factor 2.5 becomes 10, so
                                          // RequiredQty 5 is stored as 0.5; when no conversion row
                                          // exists, BaseQty is used unconverted.
                                          baseQty = _ConvertMeasure.Factor.Value * baseQty;
                                        }
                                        if (baseQty == 1 || baseQty == 0) _MaterialStructure.RequiredQty = requiredQty;
                                        else _MaterialStructure.RequiredQty = (requiredQty / baseQty);
                                    }

                                    // The unit is stored only when the required-quantity unit
                                    // resolved to a positive id; otherwise IdUM keeps its default.
                                    if (idUmRequiredQty > 0) _MaterialStructure.IdUM = idUmRequiredQty;
                                    // Start_Date is mandatory here; a missing attribute or an
                                    // unparsable date throws to the outer catch.
                                    _MaterialStructure.StartDate = DateTime.Parse(materialStructure.Attribute("Start_Date").Value);
                                    
                                    // A missing End_Date, or the all-zero "0000-00-00" value,
                                    // means an open-ended structure with a null EndDate.
                                    if (materialStructure.Attribute("End_Date") != null && materialStructure.Attribute("End_Date").Value != "0000-00-00")
                                    {
                                        var EndDate = DateTime.Parse(materialStructure.Attribute("End_Date").Value);
                                        // The stored end is one day before the sent End_Date, so
                                        // the sent date is treated as the first day the structure
                                        // no longer applies.
                                        _MaterialStructure.EndDate = EndDate.AddDays(-1);
                                    }
                                    else
                                    {
                                        _MaterialStructure.EndDate = null;
                                    }

                                    _MaterialStructure.ScrapQty = decimal.Parse(materialStructure.Attribute("ScrapQty").Value);
                                    // Item comes from the InheritedItem attribute and is part of
                                    // the key used below to find an existing structure.
                                    _MaterialStructure.Item = int.Parse(materialStructure.Attribute("InheritedItem").Value);

                                    // ItemDisplay is optional; when absent, the property keeps its
                                    // default value.
                                    if (materialStructure.Attribute("ItemDisplay") != null)
                                    {
                                        _MaterialStructure.ItemDisplay = WebServiceValidation.removeLettersFromString(materialStructure.Attribute("ItemDisplay").Value);
                                    }
   
                                    // Adding an element that already has a parent makes LINQ to
                                    // XML attach a copy, so each structure gets a snapshot of Log
                                    // as it stands at this point.
                                    materialStructure.Add(Log);
                                    if (existPart)
                                    {
                                        MaterialStructureH.Add(materialStructure);
                                        hasLogMessages = true;
                                        validMAterialStruct = false;
                                    }
                                    else
                                    {
                                        // An existing row is sought by company, parent model,
                                        // component, start date and item.
                                        lstMaterialStructure = new List<MaterialStructure>();
                                        _MaterialStructureFinder = new MaterialStructureFinder();
                                        _MaterialStructureFinder.IdCompany = _MaterialStructure.IdCompany;
                                        _MaterialStructureFinder.IdPartModelParent = _MaterialStructure.IdPartModelParent;
                                        _MaterialStructureFinder.IdPartModel = _MaterialStructure.IdPartModel;
                                        _MaterialStructureFinder.StartDate = _MaterialStructure.StartDate;
                                        _MaterialStructureFinder.Item = _MaterialStructure.Item;

                                        lstMaterialStructure = _MaterialStructureBLL.Select(_MaterialStructureFinder);
                                        // When the exact match finds nothing, the search is
                                        // retried without the component id, so a row at the same
                                        // parent, date and item position also counts as existing.
                                        if (lstMaterialStructure.Count == 0)
                                        {
                                            _MaterialStructureFinder = new MaterialStructureFinder();
                                            _MaterialStructureFinder.IdCompany = _MaterialStructure.IdCompany;
                                            _MaterialStructureFinder.IdPartModelParent = _MaterialStructure.IdPartModelParent;
                                            _MaterialStructureFinder.StartDate = _MaterialStructure.StartDate;
                                            _MaterialStructureFinder.Item = _MaterialStructure.Item;

                                            lstMaterialStructure = _MaterialStructureBLL.Select(_MaterialStructureFinder);
                                        }
                                        //****Validar que el producto que voy a insertar no exista.
                                        isMOdel = lstMaterialStructure.Count > 0; 

                                        // A new structure may have its end date set by
                                        // ValidateElementBeforeInsert before insertion; a returned
                                        // null leaves the computed end date unchanged.
                                        if (!isMOdel)
                                        {
                                            DateTime? materialEndDate = null;
                                            materialEndDate = _MaterialStructureBLL.ValidateElementBeforeInsert(_MaterialStructure);
                                            if (materialEndDate.HasValue) _MaterialStructure.EndDate = materialEndDate;
                                            // The id returned here, if any, becomes the owner of
                                            // this structure's substitutes.
                                            idMaterialStructure = _MaterialStructureBLL.InsertElemen(_MaterialStructure);
                                            MaterialStructureH.Add(materialStructure);
                                        }
                                        else
                                        {
                                            // An existing structure is logged with RegisterUpdate
                                            // and echoed back, whether or not it is actually
                                            // rewritten.
                                            LogText = new XElement("LogText", Resources.LogMessages.RegisterUpdate);
                                            Log.Add(LogText);
                                            if (webserviceLogId > 0)
                                                WebServiceClass.RegisterLog(_LoginInfo, webserviceLogId, msXml, Resources.LogMessages.RegisterUpdate,
                                                 "PART/MODEL:" + materialStructure.Attribute("IdPart").Value);
                                            MaterialStructureH.Add(materialStructure);
                                            _MaterialStructureBLL.ValidElement(_MaterialStructure);
                                            // Among several matches, the first one's id is used.
                                            _MaterialStructure.IdMaterialStructure = lstMaterialStructure[0].IdMaterialStructure;
                                            // Only rows flagged ERPEnable are rewritten; for other
                                            // matches nothing is saved, but their id is still used
                                            // for the substitutes.
                                            if (lstMaterialStructure[0].ERPEnable)
                                            {
                                                _MaterialStructureBLL.updateElement(_MaterialStructure);
                                            }
                                            idMaterialStructure = _MaterialStructure.IdMaterialStructure;
                                        }

                                        // Substitutes are handled only for a structure that passed
                                        // all checks and has an id from the insert or the lookup.
                                        if (!existPart && idMaterialStructure.HasValue)
                                        {
                                            // Substitute entries are taken from MaterialSubstitute
                                            // elements nested inside the structure's own
                                            // MaterialSubstitute elements.
                                            k = materialStructure.Elements("MaterialSubstitute");
                                            IEnumerable<XElement> segments3 =
                                                from el in k.Elements("MaterialSubstitute")
                                                select el;
                                            // Refers to the first MaterialSubstitute anywhere in
                                            // the original request document, the document that is
                                            // later returned.
                                            XmlNode node = xmlDoc.SelectSingleNode("descendant::MaterialSubstitute");
                                            
                                            foreach (XElement materialSubstitute in segments3)
                                            {
                                                XNode nodotXMLX1 = materialSubstitute;
                                                XmlNode msXml1 = XMLUtilities.ToXmlDocument(nodotXMLX1);
                                                _ms = new MaterialSubstitute();
                                                _ms.IdMaterialStructure = idMaterialStructure.Value;
                                                exitsSubs = false;

                                                // A substitute lacking a value for IdPart,
                                                // RequiredQty or ScrapQty is skipped entirely: it is
                                                // not saved, logged or echoed.
                                                if (!string.IsNullOrEmpty(materialSubstitute.Attribute("IdPart").Value)
                                                    && !string.IsNullOrEmpty(materialSubstitute.Attribute("RequiredQty").Value)
                                                    && !string.IsNullOrEmpty(materialSubstitute.Attribute("ScrapQty").Value))
                                                {
                                                    sIdCompany = materialSubstitute.Attribute("IdPart").Value;
                                                    // Unlike the structure lookups, this call is not
                                                    // wrapped in its own try, so an exception here ends
                                                    // the request in the outer catch.
                                                    IdCompany = WebServiceValidation.ValidPartNumber(iduser, sIdCompany);
                                                    if (IdCompany == -1)
                                                    {
                                                        // An unknown substitute part is recorded in three
                                                        // places: through AddLogResult on the request
                                                        // document, as a LogText in LogS, and in the
                                                        // web-service log.
                                                        WebServiceClass.AddLogResult(xmlDoc, node, Resources.LogMessages.InvalidCompanyPartNumber, webserviceLogId
                                                                                  , _LoginInfo, null);
                                                        exitsSubs = true;
                                                        LogText = new XElement("LogText", Resources.LogMessages.InvalidCompanyPartNumber + ": " 
                                                            + materialSubstitute.Attribute("IdPart").Value + "|");
                                                        LogS.Add(LogText);
                                                        if (webserviceLogId > 0)
                                                            WebServiceClass.RegisterLog(_LoginInfo, webserviceLogId, msXml1, Resources.LogMessages.InvalidCompanyPartNumber,
                                                                                        "PART/MODEL:" + materialStructure.Attribute("IdPart").Value);
                                                    }
                                                    else 
                                                    {
                                                        _ms.IdPartModel = IdCompany;
                                                        
                                                    }

                                                    _ms.RequiredQty = decimal.Parse(materialSubstitute.Attribute("RequiredQty").Value);
                                                    _ms.ScrapQty = decimal.Parse(materialSubstitute.Attribute("ScrapQty").Value);
                                                    // WasteQty is always set to zero, since the request
                                                    // carries no value for it.
                                                    _ms.WasteQty = 0; // en caso de que el xml no mande valor a este campo.
                                                    // As with Log, this attaches a copy of LogS, which
                                                    // accumulates across all substitutes of the request.
                                                    materialSubstitute.Add(LogS);
                                                    if (exitsSubs)
                                                    {
                                                        
                                                        MaterialSubstituto.Add(materialSubstitute);
                                                        hasLogMessages = true;
                                                        validMAterialStruct = false;
                                                    }
                                                    else
                                                    {
                                                        lstMs = new List<MaterialSubstitute>();
                                                        // Whether the substitute already exists is decided
                                                        // by querying with the filled substitute object
                                                        // itself as the filter.
                                                        lstMs = _MaterialStructureBLL.selectMaterialSubstitute(_ms);
                                                        isMOdel = lstMs.Count > 0;
                                                        if (!isMOdel)
                                                        {
                                                            _MaterialStructureBLL.InsertSubstitute(_ms);
                                                            // After inserting, the first MaterialSubstitute node
                                                            // found earlier is detached from the request
                                                            // document that is returned.
                                                            node.ParentNode.RemoveChild(node);
                                                            MaterialSubstituto.Add(materialSubstitute);
                                                        }
                                                        else
                                                        {
                                                            // This update message goes into the structure-level
                                                            // Log rather than LogS.
                                                            LogText = new XElement("LogText", Resources.LogMessages.RegisterUpdate);
                                                            Log.Add(LogText);
                                                            MaterialSubstituto.Add(materialSubstitute);
                                                            if (webserviceLogId > 0)
                                                                WebServiceClass.RegisterLog(_LoginInfo, webserviceLogId, msXml1, Resources.LogMessages.RegisterUpdate,
                                                                "PART/MODEL:" + materialStructure.Attribute("IdPart").Value);
                                                            // The update overwrites the first matching
                                                            // substitute row with the values just parsed.
                                                            _ms.IdMaterialSubstitute = lstMs[0].IdMaterialSubstitute;
                                                            _MaterialStructureBLL.updateSubstitute(_ms);
                                                        }
                                                    }
                                                }

                                            }

                                        }
                                    }
                                }

                                

                            }

                        }
                        else
                        {
                            // A rejected request makes no writes; the business validation's Log
                            // output is copied into the response and the request is marked
                            // invalid.
                            validMAterialStruct = false;
                            Log.Add(msgResult.GetElementsByTagName("Log"));
                            MaterialStructureH.Add(Log);
                            // The reported part is the IdPart of the last MaterialStructure in the
                            // validation result that carries a Log child; it stays empty if none
                            // does.
                            XmlNodeList sjs = msgResult.GetElementsByTagName("MaterialStructure");
                            string idmodelparent = string.Empty;
                            foreach (XmlElement item in sjs)
                            {
                                if (item.GetElementsByTagName("Log").Count > 0)
                                {
                                    idmodelparent = item.GetAttribute("IdPart");
                                }
                            }
                            // A validation text mentioning End_Date is logged as an invalid date;
                            // any other rejection is logged as an invalid company part number.
                            if (msgResult.InnerText.Contains("End_Date"))
                            {
                                WebServiceClass.RegisterLog(_LoginInfo, webserviceLogId, msgResult.InnerXml, Resources.LogMessages.InvalidDateTime
                                               , "PART/MODEL:" + idmodelparent);
                            }
                            else 
                            {
                                WebServiceClass.RegisterLog(_LoginInfo, webserviceLogId, msgResult.InnerXml, Resources.LogMessages.InvalidCompanyPartNumber
                                               , "PART/MODEL:" + idmodelparent);
                            }
                            
                            // From here on the validation result, not the caller's request, is the
                            // document that gets returned.
                            xmlDoc = msgResult;
                        }

                        // Any logged problem gives "LOG MESSAGES"; "OK" requires no messages and,
                        // when elements were echoed, a structure that was never marked invalid.
                        if(hasLogMessages)
                        {
                            Result = new XElement("Result", "LOG MESSAGES");
                        }
                        else
                        {
                            if((MaterialStructureH.HasElements || MaterialSubstituto.HasElements) && !validMAterialStruct)
                                Result = new XElement("Result", "LOG MESSAGES");
                            else
                            {
                                Result = new XElement("Result", "OK");
                                error = true;
                            }
                        }
                        // Closes the log record only on the path where schema validation passed.
                        WebServiceClass.FinishExecution(webserviceLogId);
                    }
                    else
                    {
                        Result = new XElement("Result", Resources.LogMessages.InvalidXML);
                    }
                }
                else
                {
                    Result = new XElement("Result", Resources.LogMessages.NotAuthorized);
                }
                // The response summary is nested as
                // Root/BomProcess/MaterialStructure/MaterialSubstitute, and each wrapper is added
                // only when it has content.
                if (MaterialSubstituto.HasElements)
                {
                    MaterialStructureH.Add(MaterialSubstituto);
                }
                if (MaterialStructureH.HasElements)
                {
                    BomProcess.Add(MaterialStructureH);
                }
                if (BomProcess.HasElements)
                {
                    Root.Add(BomProcess);
                }
            }
            catch (Exception ex)
            {
                // Any unhandled exception is reported through OnError, and its returned message
                // becomes the result, except for the schema exception, which maps to InvalidXML.
                MessageError = WebServiceClass.OnError(ex, _LoginInfo);
                if (ex.Message == "XSD Exception")
                    Result = new XElement("Result", Resources.LogMessages.InvalidXML);
                else
                    Result = new XElement("Result", MessageError);
                
            }

          
            // Runs after the try as well as after the catch, so every outcome, including refused
            // login, produces a Result element.
            Root.Add(Result);
            responseXmlDocument.Add(Root);
            outputResult = XMLUtilities.ToXmlDocument(responseXmlDocument);
            // Each child of the built Root (BomProcess and Result) is imported and appended to the
            // document element of xmlDoc, so the caller gets its own XML back plus these nodes.
            foreach (XmlNode childNode in outputResult.DocumentElement.ChildNodes)
            {
                XmlNode importNode = xmlDoc.ImportNode(childNode, true);
                xmlDoc.DocumentElement.AppendChild(importNode);
            }
            XmlDeclaration xmldecl;
            // A UTF-8 XML declaration is put in front of the returned document.
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.PrependChild(xmldecl);

            // The schema is read first so that the DataSet gets its tables from the XSD and then
            // takes its rows from the response XML for the notification.
            dataSet.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\BillOfMaterials.xsd"));
            dataSet.LoadXml(xmlDoc.InnerXml);
            // Because error is true only for an OK result, mail goes out for log messages, invalid
            // XML, refused logins and exceptions.
            if (!error)
            {
                if (ApplicationSettings.SendWebServiceNotification)
                {
                    // A failed notification is written to ErrorLog and does not change the
                    // response.
                    try
                    {
                        WebServiceClass.SendNotification(dataSet, _subject, _title, _body,mails); 
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.Insert(ex);
                    }
                }
            }

                // The log record is marked as notified whenever one was opened, whether or not a
                // mail was actually sent.
                if (webserviceLogId > 0)
                {
                    WebServiceClass.Notified(webserviceLogId);
                }
            return xmlDoc;
        }



        /// <summary>
        /// Returns the first Settings row for the company held in g_idCompany, or null when none
        /// exists; before login sets that field, the filter uses -1.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL _bll = new SettingsBLL(new LoginInfo());
            Settings s = new Settings();
            IList<Settings> _IList = new List<Settings>();
            s.IdCompany = g_idCompany;
            _IList = _bll.Select(s);
            return _IList.Count > 0 ? _IList[0] : null;
        }
    }
}
