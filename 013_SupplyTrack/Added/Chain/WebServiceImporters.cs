// Written for the build: the XmlV2 document importers that WebServiceClass.Process
// (src/Servicios/V2/WebServices/Methods.cs) calls for the Containers, PartsModels/modelMasterHeader, Milestones and
// Consumptions web services. Each works like its sibling importers (EntidadBLL.LoadXML, UbicacionBLL.LoadXML,
// ConversionesUnidadesMedidaBLL.LoadXML): it walks the document's nodes, imports each one, and answers a copy of the
// document where every node that failed carries its Log (WebServiceClass.AddLogResult, which also registers it in the
// web service's log), with objWSTransferParam.ErrorFlag set when any failed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Brimelor.Shared.Enums;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    /// <summary>Reading of XmlV2 nodes whose fields come as attributes or as child elements.</summary>
    internal static class XmlV2Fields
    {
        /// <summary>
        /// Returns the trimmed value of the attribute called name when the node has one, else the
        /// trimmed inner text of its first child element of that name, else an empty string. The
        /// attribute wins over a child of the same name, so &lt;Part Type=" M
        /// "&gt;&lt;Type&gt;P&lt;/Type&gt;&lt;/Part&gt; gives "M". It never returns null, which is
        /// why callers compare with string.Empty.
        /// </summary>
        public static string Text(XmlNode node, string name)
        {
            // A null node gives the empty string, so CompanyNumber can pass node["Company"] or an
            // absent ancestor without checking it first.
            if (node == null) return string.Empty;
            if (node.Attributes != null && node.Attributes[name] != null) return node.Attributes[name].Value.Trim();
            XmlNode child = node[name];
            return child != null ? child.InnerText.Trim() : string.Empty;
        }

        /// <summary>
        /// Empty means absent and gives defaultValue; otherwise only TRUE, 1, Y, S, YES and SI (any
        /// case) count as true, and any other text such as "no" or "0" gives false.
        /// </summary>
        public static bool Bool(XmlNode node, string name, bool defaultValue)
        {
            string value = Text(node, name).ToUpperInvariant();
            if (value == string.Empty) return defaultValue;
            return value == "TRUE" || value == "1" || value == "Y" || value == "S" || value == "YES" || value == "SI";
        }

        /// <summary>
        /// NumberStyles.Any under the invariant culture accepts thousands separators and exponents,
        /// so "1,234.50" gives 1234.50; empty or unparsable text gives 0, so callers that must tell
        /// 0 from absent test Text first.
        /// </summary>
        public static decimal Decimal(XmlNode node, string name)
        {
            decimal value;
            return decimal.TryParse(Text(node, name), NumberStyles.Any, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>
        /// Empty or unparsable text gives null rather than a default date, which lets callers
        /// substitute DateTime.Now with ??. Under the invariant culture, slash dates read month
        /// first.
        /// </summary>
        public static DateTime? Date(XmlNode node, string name)
        {
            DateTime value;
            return DateTime.TryParse(Text(node, name), CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : (DateTime?)null;
        }

        /// <summary>Company number of a node: its own CompanyNumber, else the one of its Company child or ancestor.</summary>
        public static string CompanyNumber(XmlNode node)
        {
            // Lookup order: the node's own CompanyNumber attribute or child, then a direct Company
            // child, then an enclosing Company element, so nodes listed under a Company header
            // take its number. Empty from all three gives an empty string, which callers treat as
            // no company.
            string number = Text(node, "CompanyNumber");
            if (number == string.Empty) number = Text(node["Company"], "CompanyNumber");
            if (number == string.Empty) number = Text(node.SelectSingleNode("ancestor::Company"), "CompanyNumber");
            return number;
        }
    }

    public partial class EquipmentBLL
    {
        /// <summary>Imports the Container nodes of a Containers document (LoadNodeXML each one).</summary>
        public ResultObjects LoadXML(XmlDocument xmlDoc, LoginInfo objLoginInfo, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            ResultObjects result = new ResultObjects();
            // The work is done on a copy parsed from the input's InnerXml, so Log entries land in
            // the answered document and the caller's document is left unchanged.
            XmlDocument xmlResultDoc = new XmlDocument();
            xmlResultDoc.LoadXml(xmlDoc.InnerXml);
            bool anyError = false;
            // The descendant axis from the document node finds Container elements at any depth in
            // document order; a document with none answers an unchanged copy with ErrorFlag false.
            foreach (XmlNode containerNode in xmlResultDoc.SelectNodes("descendant::Container"))
            {
                // The flag is cleared before each node so that, read after LoadNodeXML, it
                // reflects only this container; the overall outcome is kept in anyError.
                objWSTransferParam.ErrorFlag = false;
                ResultObjects nodeResult = LoadNodeXML(containerNode, objLoginInfo, idLogWebService, objWSTransferParam);
                if (objWSTransferParam.ErrorFlag)
                {
                    anyError = true;
                    // Every failed container is logged with the same CodeInvalid text; the node's
                    // document number comes from GetDocumentNumber for the Containers type.
                    WebServiceClass.AddLogResult(xmlResultDoc, containerNode, Resources.LogMessages.CodeInvalid, idLogWebService, objLoginInfo,
                        WebServiceClass.GetDocumentNumber(WebServiceType.Containers, containerNode));
                }
                else
                    result.IdObject = nodeResult.IdObject;
            }
            // The aggregate overwrites the per-node flag, so it is true if any container failed
            // even when the last succeeded. IdObject holds the id of the last container that
            // succeeded.
            objWSTransferParam.ErrorFlag = anyError;
            result.XMLDoc = xmlResultDoc;
            return result;
        }
    }

    public partial class ParteModeloBLL
    {
        /// <summary>Imports the PartModel nodes of a PartsModels document, each under its Company (CompanyNumber): the
        /// part or model (CompanyPartNumber, Type P/M) is updated when the company has it already, else inserted.</summary>
        public ResultObjects LoadXML(XmlDocument xmlDoc, LoginInfo objLoginInfo, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            ResultObjects result = new ResultObjects();
            XmlDocument xmlResultDoc = new XmlDocument();
            xmlResultDoc.LoadXml(xmlDoc.InnerXml);
            // One EntidadBLL, built with the caller's login, serves the company lookup of every
            // node.
            EntidadBLL entidadBLL = new EntidadBLL(objLoginInfo);
            bool anyError = false;
            foreach (XmlNode partNode in xmlResultDoc.SelectNodes("descendant::PartModel"))
            {
                // A null message means the node succeeded; any text marks it failed and becomes
                // its Log entry.
                string message = null;
                try
                {
                    string companyNumber = XmlV2Fields.CompanyNumber(partNode);
                    string number = XmlV2Fields.Text(partNode, "CompanyPartNumber");
                    // CompanyModelNumber is the fallback when CompanyPartNumber is empty, so a
                    // node may carry either element.
                    if (number == string.Empty) number = XmlV2Fields.Text(partNode, "CompanyModelNumber");
                    string type = XmlV2Fields.Text(partNode, "Type").ToUpperInvariant();
                    // Any Type starting with M, such as "M" or "MODEL", gives a model; anything
                    // else, empty included, gives a part.
                    char tipo = type.StartsWith("M") ? 'M' : 'P';
                    // An empty company number skips the lookup and fails the node as
                    // CompanyNumberNotValid.
                    Entidad company = companyNumber == string.Empty ? null : entidadBLL.SelectEntityByUniqueKey(companyNumber, (int?)null);
                    if (company == null)
                        message = Resources.LogMessages.CompanyNumberNotValid;
                    else if (number == string.Empty)
                        message = tipo == 'M' ? Resources.LogMessages.CompanyModelNumberIsMandatory : Resources.LogMessages.CompanyPartNumberIsMandatory;
                    else
                    {
                        // The search is by number, company and type; only the first match is
                        // updated, and with no match a new ParteModelo is filled and inserted.
                        IList<ParteModelo> found = SelectPartModelNumberAlreadyExists(number, company.IdEntidad, tipo);
                        ParteModelo part = found.Count > 0 ? found[0] : new ParteModelo();
                        part.IdCompania = company.IdEntidad;
                        part.NumeroParteCompania = number;
                        part.Tipo = tipo;
                        // TipoP and Parte both mirror the P/M choice, so a model has both false.
                        part.TipoP = tipo == 'P';
                        part.Parte = tipo == 'P';
                        // Description may be plain text or hold a DisplayDescription child, whose
                        // text is preferred.
                        XmlNode description = partNode["Description"];
                        if (description != null)
                            part.DescParte = (description["DisplayDescription"] != null ? description["DisplayDescription"].InnerText : description.InnerText).Trim();
                        // Optional text fields are assigned only when present, so an update keeps
                        // stored values for elements the node omits.
                        if (XmlV2Fields.Text(partNode, "EnglishDescription") != string.Empty) part.DescParteIngles = XmlV2Fields.Text(partNode, "EnglishDescription");
                        // Active defaults to true, so an update that omits Active sets the part
                        // active, unlike the flags below.
                        part.Activo = XmlV2Fields.Bool(partNode, "Active", true);
                        // Weight is tested through Text first so that an absent weight is not
                        // written as the 0 Decimal would give.
                        if (XmlV2Fields.Text(partNode, "Weight") != string.Empty) part.Peso = XmlV2Fields.Decimal(partNode, "Weight");
                        if (XmlV2Fields.Text(partNode, "ECCN") != string.Empty) part.ECCN = XmlV2Fields.Text(partNode, "ECCN");
                        if (XmlV2Fields.Text(partNode, "HTSPlant") != string.Empty) part.HTSPlant = XmlV2Fields.Text(partNode, "HTSPlant");
                        if (XmlV2Fields.Text(partNode, "ProjectName") != string.Empty) part.NombreProyecto = XmlV2Fields.Text(partNode, "ProjectName");
                        if (XmlV2Fields.Text(partNode, "GroupName") != string.Empty) part.GroupName = XmlV2Fields.Text(partNode, "GroupName");
                        if (XmlV2Fields.Text(partNode, "FamilyName") != string.Empty) part.FamilyName = XmlV2Fields.Text(partNode, "FamilyName");
                        if (XmlV2Fields.Text(partNode, "CriticalLevel") != string.Empty) part.CriticalLevel = XmlV2Fields.Text(partNode, "CriticalLevel");
                        // These flags default to the part's current value, so an omitted element
                        // keeps what the stored part has.
                        part.Sensitive = XmlV2Fields.Bool(partNode, "Sensitive", part.Sensitive);
                        part.Commodity = XmlV2Fields.Bool(partNode, "Commodity", part.Commodity);
                        part.LineStopper = XmlV2Fields.Bool(partNode, "LineStopper", part.LineStopper);
                        part.EqualToModel = XmlV2Fields.Bool(partNode, "EqualToModel", part.EqualToModel);
                        part.Vehiculo = XmlV2Fields.Bool(partNode, "Vehicle", part.Vehiculo);
                        part.Granel = XmlV2Fields.Bool(partNode, "Bulk", part.Granel);
                        part.NumeroSerieObligatorio = XmlV2Fields.Bool(partNode, "SerialNumberMandatory", part.NumeroSerieObligatorio);
                        // A found part is updated in place; an insert returns the new id, which is
                        // stored in IdParte so IdObject can report it.
                        if (found.Count > 0)
                            UpdateParteModeloFromWS(part);
                        else
                            part.IdParte = Insert(part);
                        result.IdObject = part.IdParte;
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    // Validation exceptions from the lookups or the save become the node's message
                    // and the loop goes on; other exception types are not caught here and leave
                    // the method.
                    message = ex.Message;
                }
                if (message != null)
                {
                    anyError = true;
                    WebServiceClass.AddLogResult(xmlResultDoc, partNode, message, idLogWebService, objLoginInfo,
                        WebServiceClass.GetDocumentNumber(WebServiceType.PartsModels, partNode));
                }
            }
            // True when any node failed; IdObject holds the id of the last part saved.
            objWSTransferParam.ErrorFlag = anyError;
            result.XMLDoc = xmlResultDoc;
            return result;
        }
    }

    public partial class MilestoneBLL
    {
        /// <summary>Imports the Milestone nodes of a Milestones document: the milestone of the code (MilestoneCode) for the
        /// document (DocumentType code, DocumentNumber) of the company gets the event date when it exists, else is created
        /// for the document's reference. Answers the document with the Log of the milestones that failed.</summary>
        public XmlDocument LoadXML(XmlDocument xmlDoc, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            XmlDocument xmlResultDoc = new XmlDocument();
            xmlResultDoc.LoadXml(xmlDoc.InnerXml);
            MilestoneConfigBLL configBLL = new MilestoneConfigBLL(li);
            DocumentReferenceBLL referenceBLL = new DocumentReferenceBLL(li);
            bool anyError = false;
            foreach (XmlNode milestoneNode in xmlResultDoc.SelectNodes("descendant::Milestone"))
            {
                string message = null;
                try
                {
                    // A company id of zero or less is reported below as CompanyNotExist.
                    int idCompany = WebServiceValidation.ValidCompany(XmlV2Fields.CompanyNumber(milestoneNode));
                    string code = XmlV2Fields.Text(milestoneNode, "MilestoneCode");
                    string documentNumber = XmlV2Fields.Text(milestoneNode, "DocumentNumber");
                    DocumentGeneralType documentType;
                    // Parsing ignores case, so "por" matches POR; empty or unknown text becomes
                    // Unknown, which FindDocument answers with -1. Numeric text also parses, to
                    // the enum value of that number.
                    if (!Enum.TryParse(XmlV2Fields.Text(milestoneNode, "DocumentType"), true, out documentType))
                        documentType = DocumentGeneralType.Unknown;
                    if (idCompany <= 0)
                        message = Resources.LogMessages.CompanyNotExist;
                    else
                    {
                        int idDocument = FindDocument(idCompany, documentType, documentNumber);
                        // The active configuration of the code is looked up first with the fourth
                        // argument true, and again with false when that gives none or one without
                        // an id.
                        MilestoneConfig config = configBLL.SelectMilestoneConfigActive(code, idCompany, null, true, li.Culture, true);
                        if (config == null || !config.IdMilestoneConfig.HasValue)
                            config = configBLL.SelectMilestoneConfigActive(code, idCompany, null, false, li.Culture, true);
                        // The document is checked before the configuration, so a node failing both
                        // is logged as DocumentNumberInvalid.
                        if (idDocument <= 0)
                            message = Resources.LogMessages.DocumentNumberInvalid;
                        else if (config == null || !config.IdMilestoneConfig.HasValue)
                            message = Resources.LogMessages.MilestoneConfigurationRequired;
                        else
                        {
                            // Order codes map to general types: POR to PurchaseOrder, SOR to
                            // SalesOrder, TDO to TransportDocument; any other type, such as WRE,
                            // is used as it is.
                            DocumentGeneralType referenceType = documentType == DocumentGeneralType.POR ? DocumentGeneralType.PurchaseOrder
                                : documentType == DocumentGeneralType.SOR ? DocumentGeneralType.SalesOrder
                                : documentType == DocumentGeneralType.TDO ? DocumentGeneralType.TransportDocument : documentType;
                            DocumentReference reference = referenceBLL.EnsureReference(referenceType, idDocument);
                            // A missing or unparsable EventDate takes the current local time.
                            DateTime eventDate = XmlV2Fields.Date(milestoneNode, "EventDate") ?? DateTime.Now;
                            string user = XmlV2Fields.Text(milestoneNode, "User");
                            // An existing milestone is found by configuration and document
                            // reference; when one exists only its execution date changes and the
                            // User field is not used.
                            Milestone milestone = SelectMilestoneByMCId(new Milestone() { IdMilestoneConfig = config.IdMilestoneConfig.Value, IdDocumentReference = reference.IdDocumentReference });
                            // Otherwise the milestone is created for the reference, by the node's
                            // User or else the login name; a null result fails the node with
                            // MilestoneNotCreated.
                            if (milestone != null)
                            {
                                milestone.ExecutionDate = eventDate;
                                UpdateMilestone(milestone, true);
                            }
                            else if (CreateMilestone(config, reference, user != string.Empty ? user : li.Login, null, null, eventDate, null, false) == null)
                                message = Resources.LogMessages.MilestoneNotCreated;
                        }
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    message = ex.Message;
                }
                if (message != null)
                {
                    anyError = true;
                    WebServiceClass.AddLogResult(xmlResultDoc, milestoneNode, message, idLogWebService, li,
                        WebServiceClass.GetDocumentNumber(WebServiceType.Milestones, milestoneNode));
                }
            }
            objWSTransferParam.ErrorFlag = anyError;
            // Unlike the sibling importers, this answers the document itself, so no id of a saved
            // milestone is reported.
            return xmlResultDoc;
        }

        /// <summary>Id of the company's document of the type by its number (-1 when it has none).</summary>
        private static int FindDocument(int idCompany, DocumentGeneralType documentType, string documentNumber)
        {
            // An empty number gives -1 without any lookup.
            if (string.IsNullOrEmpty(documentNumber)) return -1;
            switch (documentType)
            {
                // Each document type is resolved by its own validation call against the company.
                case DocumentGeneralType.POR: return WebServiceValidation.ValidPurchseOrder(idCompany, null, documentNumber);
                case DocumentGeneralType.SOR: return WebServiceValidation.ValidSalesOrder(idCompany, -1, documentNumber);
                case DocumentGeneralType.TDO: return WebServiceValidation.ValidTransportDocument(idCompany, documentNumber);
                case DocumentGeneralType.WRE: return WebServiceValidation.ValidWMSReceptionNumber(idCompany, documentNumber);
                // Unknown and every other type give -1, which the caller logs as
                // DocumentNumberInvalid.
                default: return -1;
            }
        }
    }

    public partial class ConsumptionOrderBLL
    {
        /// <summary>Imports the Consumption nodes of a Consumptions document: the consumption of the work order's model
        /// (CompanyModelNumber, QtyModel) of the part (CompanyPartNumber: Incorporated, Scrap, Wastage, Variance) is
        /// inserted with origin 'W' (web service).</summary>
        public ResultObjects LoadXML(XmlDocument xmlDoc, int idLogWebService, LoginInfo objLoginInfo, WSTransferParam objWSTransferParam)
        {
            ResultObjects result = new ResultObjects();
            XmlDocument xmlResultDoc = new XmlDocument();
            xmlResultDoc.LoadXml(xmlDoc.InnerXml);
            // One CatalogoBLL serves the unit-of-measure lookups of every node.
            CatalogoBLL catalogoBLL = new CatalogoBLL(objLoginInfo);
            bool anyError = false;
            foreach (XmlNode consumptionNode in xmlResultDoc.SelectNodes("descendant::Consumption"))
            {
                string message = null;
                try
                {
                    // The company id is resolved before the object is built; an id of zero or less
                    // is rejected below.
                    int idCompany = WebServiceValidation.ValidCompany(XmlV2Fields.CompanyNumber(consumptionNode));
                    // All fields are read before validation: absent quantities become 0, an absent
                    // Date takes the current time, and Origin is 'W'.
                    ConsumptionOrder consumption = new ConsumptionOrder()
                    {
                        IdCompany = idCompany,
                        WorkOrderNumber = XmlV2Fields.Text(consumptionNode, "WorkOrderNumber"),
                        SalesOrderNumber = XmlV2Fields.Text(consumptionNode, "SalesOrderNumber"),
                        CompanyModelNumber = XmlV2Fields.Text(consumptionNode, "CompanyModelNumber"),
                        CompanyPartNumber = XmlV2Fields.Text(consumptionNode, "CompanyPartNumber"),
                        ProductQuantity = XmlV2Fields.Decimal(consumptionNode, "QtyModel"),
                        Incorporated = XmlV2Fields.Decimal(consumptionNode, "Incorporated"),
                        Scrap = XmlV2Fields.Decimal(consumptionNode, "Scrap"),
                        Wastage = XmlV2Fields.Decimal(consumptionNode, "Wastage"),
                        Variance = XmlV2Fields.Decimal(consumptionNode, "Variance"),
                        Date = XmlV2Fields.Date(consumptionNode, "Date") ?? DateTime.Now,
                        Origin = 'W'
                    };
                    // Only the company and the work order number are required here; model, part
                    // and sales order are resolved afterwards.
                    if (idCompany <= 0)
                        message = Resources.LogMessages.CompanyNotExist;
                    else if (consumption.WorkOrderNumber == string.Empty)
                        message = Resources.LogMessages.WorkOrderNumberIsMandatory;
                    else
                    {
                        consumption.IdModel = WebServiceValidation.ValidModelNumber(idCompany, consumption.CompanyModelNumber);
                        consumption.IdPart = WebServiceValidation.ValidPartNumber(idCompany, consumption.CompanyPartNumber);
                        // The sales order is looked up only when a number is given; otherwise
                        // IdSalesOrder keeps its default.
                        if (consumption.SalesOrderNumber != string.Empty)
                            consumption.IdSalesOrder = WebServiceValidation.ValidSalesOrder(idCompany, -1, consumption.SalesOrderNumber);
                        // Unknown or absent unit names give -1 and the insert still proceeds.
                        consumption.IdModelUnitOfMeasure = UnitOfMeasure(catalogoBLL, XmlV2Fields.Text(consumptionNode, "ModelUnitOfMeasure"));
                        consumption.IdPartUnitOfMeasure = UnitOfMeasure(catalogoBLL, XmlV2Fields.Text(consumptionNode, "PartUnitOfMeasure"));
                        // Insert returns the new id, which becomes IdObject, so IdObject ends as
                        // the id of the last consumption saved.
                        consumption.IdConsumptionOrder = Insert(consumption);
                        result.IdObject = consumption.IdConsumptionOrder;
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    message = ex.Message;
                }
                if (message != null)
                {
                    anyError = true;
                    WebServiceClass.AddLogResult(xmlResultDoc, consumptionNode, message, idLogWebService, objLoginInfo,
                        WebServiceClass.GetDocumentNumber(WebServiceType.Consumptions, consumptionNode));
                }
            }
            // True when any consumption failed; nodes that failed carry their Log in xmlResultDoc.
            objWSTransferParam.ErrorFlag = anyError;
            result.XMLDoc = xmlResultDoc;
            return result;
        }

        /// <summary>Id of the unit of measure (domain 15) of the name; -1 when none has it.</summary>
        private static int UnitOfMeasure(CatalogoBLL catalogoBLL, string name)
        {
            // An empty name gives -1 without a query.
            if (name == string.Empty) return -1;
            // Domain 15 is SAT_UOM in Catalogos; the match here is by the catalog's name, not by
            // SAT key.
            Catalogo unit = catalogoBLL.SelectCatalogoByNameAndDominio(new Catalogo() { Name = name, IdDominio = 15 });
            return unit != null ? unit.IdCatalogo : -1;
        }
    }
}
