/*
 * Holds the business rules for inventory adjustment records, built on GenericBLL and
 * InventoryAdjustmentDAL. LoadXML goes through each Inventory_Adjustment element of an incoming
 * document and checks it against company and part lookups. It then resolves both units of measure
 * to catalog ids, passes an embedded Conversion to LoadNodeXML, and stores the record through Add,
 * writing a log entry into a copy of the input document. GetXML serves the outbound side: GET
 * serializes pending OBRILIO items through AppendInventoryAdjustment, and CONFIRM stamps pending
 * items through SetOBRILIOTransferDate and Update. UseAdjustmentForConsumption maps "IF"
 * adjustments to part ids, and the mass-loading methods pass straight to the DAL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class InventoryAdjustmentBLL : GenericBLL<SupplyTrack.Objects.InventoryAdjustment, SupplyTrack.DAL.InventoryAdjustmentDAL, int, SupplyTrack.Objects.InventoryAdjustment>
    {
        public InventoryAdjustmentBLL(SupplyTrack.Objects.LoginInfo li) : base(li) { }

        #region "  METHODS  "
        /// <summary>
        /// Runs a filtered select through a new DAL instance. The adjustment passed in acts as the
        /// filter.
        /// </summary>
        public IList<SupplyTrack.Objects.InventoryAdjustment> Get(SupplyTrack.Objects.InventoryAdjustment inventoryAdjustment)
        {
            SupplyTrack.DAL.InventoryAdjustmentDAL inventoryAdjustmentDAL;
            IList<SupplyTrack.Objects.InventoryAdjustment> InventoryAdjustmentList = null;

            inventoryAdjustmentDAL = new SupplyTrack.DAL.InventoryAdjustmentDAL();
            try
            {
                InventoryAdjustmentList = inventoryAdjustmentDAL.Select(inventoryAdjustment);
            }
            catch (Exception e)
            {
                // Any failure of the select comes out as a plain Exception whose message is this
                // prefix followed by the DAL message.
                throw new Exception("ERROR InventoryAdjustmentBLL.Get(... : Invalid Fields: " + e.Message);
            }
            return InventoryAdjustmentList;
        }

        /// <summary>
        /// Checks the required fields in a fixed order, and the first one that fails stops the
        /// method. Company, part, PUM and AUM ids must be positive, and AdjustmentType and Class
        /// must not equal the empty string. Each failure, and any insert error, comes back to the
        /// caller with the "ERROR InventoryAdjustmentBLL.Add" prefix. The return value is whatever
        /// the DAL Insert returns.
        /// </summary>
        public int Add(SupplyTrack.Objects.InventoryAdjustment inventoryAdjustment)
        {
            SupplyTrack.DAL.InventoryAdjustmentDAL inventoryAdjustmentDAL;
            int validity = 0;

            inventoryAdjustmentDAL = new SupplyTrack.DAL.InventoryAdjustmentDAL();

            try
            {
                if (!(inventoryAdjustment.IdCompany > 0))
                    throw new Exception(Resources.SupplyTrack.InvalidCompany);
                if (inventoryAdjustment.AdjustmentType == String.Empty)
                    throw new Exception(Resources.LogMessages.InvalidAdjustmentType);
                if (!(inventoryAdjustment.IdPart > 0))
                    throw new Exception(Resources.SupplyTrack.InvalidPart);
                if (!(inventoryAdjustment.IdPUM > 0))
                    throw new Exception(Resources.LogMessages.InvalidPUM);
                if (!(inventoryAdjustment.IdAUM > 0))
                    throw new Exception(Resources.LogMessages.InvalidAUM);
                if (inventoryAdjustment.Class == String.Empty)
                    throw new Exception(Resources.LogMessages.InvalidAdjustmentClass);

                SupplyTrack.Objects.InventoryAdjustment inventoryAdjustmentAux = new SupplyTrack.Objects.InventoryAdjustment
                {
                    Reference = inventoryAdjustment.Reference,
                    IdCompany = inventoryAdjustment.IdCompany,
                    IdPart = inventoryAdjustment.IdPart
                };

                IList<SupplyTrack.Objects.InventoryAdjustment> inventoryAdjustmentList = this.Select(inventoryAdjustmentAux);

                // Reached only when every check above has passed.
                validity = inventoryAdjustmentDAL.Insert(inventoryAdjustment);
            }
            catch (Exception e)
            {
                throw new Exception("ERROR InventoryAdjustmentBLL.Add(... : " + e.Message);
            }
            return validity;
        }

        /// <summary>
        /// Removes the row physically rather than flagging it.
        /// </summary>
        public void Delete(SupplyTrack.Objects.InventoryAdjustment inventoryAdjustment)
        {
            SupplyTrack.DAL.InventoryAdjustmentDAL inventoryAdjustmentDAL = new DAL.InventoryAdjustmentDAL();
            try
            {
                // Record is deleted phisically
                mapper.BeginTransaction();
                // CommitTransaction is reached only if PhysicalDelete returns normally. Any
                // exception jumps to the catch, which wraps the message with the Delete prefix.
                inventoryAdjustmentDAL.PhysicalDelete(inventoryAdjustment);
                mapper.CommitTransaction();
            }
            catch (Exception e)
            {
                throw new Exception("ERROR InventoryAdjustmentBLL.Delete(... : " + e.Message);
            }
        }

        /// <summary>
        /// Overrides the base Update so that a record without an id never reaches the DAL.
        /// SetOBRILIOTransferDate relies on this method, so the records it stamps must carry a
        /// nonzero IdInventoryAdjustment.
        /// </summary>
        public override void Update(SupplyTrack.Objects.InventoryAdjustment inventoryAdjustment)
        {
            DAL.InventoryAdjustmentDAL inventoryAdjustmentDAL = new DAL.InventoryAdjustmentDAL();
            try
            {
                // An id of zero raises an Exception with its default message, which the catch
                // below wraps with the Update prefix.
                if(inventoryAdjustment.IdInventoryAdjustment == 0)
                    throw new Exception();
                    
                inventoryAdjustmentDAL.Update(inventoryAdjustment);
            }
            catch (Exception e)
            {
                throw new Exception("ERROR InventoryAdjustmentBLL.Update(... : " + e.Message);
            }
        }

        /// <summary>
        /// Metodo para cargar en la BD un inventory adjustment mediante un xml, como en los documentos ASN, ASN Adjustment, etc.
        /// </summary>
        /// <param name="xmlDoc">xml representation of the document</param>
        /// <param name="objLoginInfo">login info</param>
        /// <returns>result objects containning validation of the file and parsing</returns>
        public SupplyTrack.Objects.ResultObjects LoadXML(XmlDocument xmlDoc, int idLogWS, Objects.LoginInfo objLoginInfo, SupplyTrack.Objects.WSTransferParam wsTransferParam)
        {
            SupplyTrack.Objects.ResultObjects result = new Objects.ResultObjects();
            // Parses the whole input into typed wrappers. Only the first Inventory_Adjustments
            // element is taken, and its children are the records processed below.
            XmlV2Class.InventoryAdjustment.InventoryAdjustment2 inventoryAdjustment = XmlV2Class.InventoryAdjustment.InventoryAdjustment2.LoadFromString(xmlDoc.InnerXml);
            XmlV2Class.InventoryAdjustment.Inventory_AdjustmentsType inventoryAdjustmentsType = inventoryAdjustment.Inventory_Adjustments.First;
            string logText;

            // The log is written into a separate copy of the input, so xmlDoc itself is left
            // unchanged. xmlLogNode starts at the first Inventory_Adjustments descendant, and each
            // AddLogResult call returns the node to use next.
            XmlDocument logXmlDoc = new XmlDocument();
            logXmlDoc.LoadXml(xmlDoc.InnerXml);
            XmlNode xmlLogNode = logXmlDoc.SelectSingleNode("descendant::Inventory_Adjustments");

            // companyID and partID are set during validation and then reused when the record is
            // built for insertion.
            int companyID = 0;
            int partID = 0;
            bool error = false;
            try
            {
                foreach (XmlV2Class.InventoryAdjustment.Inventory_Adjustment inventory_AdjustmentType in inventoryAdjustmentsType.Inventory_Adjustment2)
                {
                    try
                    {
                        #region validations
                        // A company lookup result of -1 means the company number was not found.
                        string companyNumber = inventory_AdjustmentType.CompanyNumber.Value;
                        companyID = WebServiceValidation.ValidCompany(companyNumber);
                        if (companyID == -1)
                        {
                            // The message template has its placeholders AdjustmentType, PartNumber
                            // and CompanyNumber replaced with the values from the current record.
                            // The later messages fill the template in the same way.
                            logText = Resources.LogMessages.CompanyNotExist + ": " + companyNumber + ". " + Resources.LogMessages.LogMessageInventoryAdjustment.Replace("AdjustmentType", inventory_AdjustmentType.AdjustmentType.Value).Replace("PartNumber", inventory_AdjustmentType.PartNumber.First.Value).Replace("CompanyNumber", inventory_AdjustmentType.CompanyNumber.Value);
                            xmlLogNode = WebServiceClass.AddLogResult(logXmlDoc, xmlLogNode, logText, idLogWS, objLoginInfo, WebServiceClass.GetDocumentNumber(Objects.WebServiceType.Inventory_Adjustments, xmlDoc));
                            error = true;
                            wsTransferParam.ErrorFlag = true;
                            // The company check is the only one that skips straight to the next
                            // record, because the part lookup below needs a valid company number.
                            // The later checks fall through, so one record can get several log
                            // entries.
                            continue;
                        }

                        string val = inventory_AdjustmentType.AdjustmentType.Value;
                        if (String.IsNullOrEmpty(val))
                        {
                            logText = Resources.LogMessages.InvalidAdjustmentType + ". " + Resources.LogMessages.LogMessageInventoryAdjustment.Replace("AdjustmentType", inventory_AdjustmentType.AdjustmentType.Value).Replace("PartNumber", inventory_AdjustmentType.PartNumber.First.Value).Replace("CompanyNumber", inventory_AdjustmentType.CompanyNumber.Value);
                            xmlLogNode = WebServiceClass.AddLogResult(logXmlDoc, xmlLogNode, logText, idLogWS, objLoginInfo);
                            error = true;
                            wsTransferParam.ErrorFlag = true;
                        }

                        string val3 = inventory_AdjustmentType.PartNumber.First.Value;
                        // Looks the part number up within the given company, with 'P' passed as
                        // the third argument. A result of -1 means it was not found.
                        partID = WebServiceValidation.ValidCompanyPart(val3, companyNumber, 'P');
                        if (partID == -1)
                        {
                            logText = Resources.LogMessages.InvalidPartNumber + ": " + val3 + ". " + Resources.LogMessages.LogMessageInventoryAdjustment.Replace("AdjustmentType", inventory_AdjustmentType.AdjustmentType.Value).Replace("PartNumber", inventory_AdjustmentType.PartNumber.First.Value).Replace("CompanyNumber", inventory_AdjustmentType.CompanyNumber.Value);
                            xmlLogNode = WebServiceClass.AddLogResult(logXmlDoc, xmlLogNode, logText, idLogWS, objLoginInfo);
                            error = true;
                            wsTransferParam.ErrorFlag = true;
                        }

                        // When there is no Conversion element, PUM and AUM must agree on both
                        // Type2 and Name. For example, a PUM named "BOX" with an AUM named "EACH"
                        // and no conversion is rejected.
                        if (!inventory_AdjustmentType.Conversion.Exists && (inventory_AdjustmentType.PUM.First.Type2.Value != inventory_AdjustmentType.AUM.First.Type2.Value || inventory_AdjustmentType.PUM.First.Name.Value != inventory_AdjustmentType.AUM.First.Name.Value))
                        {
                            logText = Resources.LogMessages.InvalidConversion + ": PUM is not Equals to AUM and there is no conversion. " + Resources.LogMessages.LogMessageInventoryAdjustment.Replace("AdjustmentType", inventory_AdjustmentType.AdjustmentType.Value).Replace("PartNumber", inventory_AdjustmentType.PartNumber.First.Value).Replace("CompanyNumber", inventory_AdjustmentType.CompanyNumber.Value);
                            xmlLogNode = WebServiceClass.AddLogResult(logXmlDoc, xmlLogNode, logText, idLogWS, objLoginInfo, WebServiceClass.GetDocumentNumber(Objects.WebServiceType.Inventory_Adjustments, xmlDoc));
                            error = true;
                            wsTransferParam.ErrorFlag = true;
                        }
                        else if (!inventory_AdjustmentType.Conversion.Exists)
                        {
                            // This branch runs when there is no conversion and the types and names
                            // already match. A missing ISOCode shows up as an exception on access,
                            // which is recorded as an absent code.
                            bool hasISOCodePUM = true;
                            bool hasISOCodeAUM = true;
                            string ISOCodePUM = string.Empty;
                            string ISOCodeAUM = string.Empty;
                            try
                            {
                                ISOCodePUM = inventory_AdjustmentType.PUM.First.ISOCode.Value;
                            }
                            catch (Exception)
                            {
                                hasISOCodePUM = false;
                            }
                            try
                            {
                                ISOCodeAUM = inventory_AdjustmentType.AUM.First.ISOCode.Value;
                            }
                            catch (Exception)
                            {
                                hasISOCodeAUM = false;
                            }

                            // The ISO codes must both be present or both be absent, and must be
                            // equal. For example, a PUM code of "KGM" with no AUM code gives true
                            // != false, so the record is rejected.
                            if (hasISOCodePUM != hasISOCodeAUM || ISOCodePUM != ISOCodeAUM)
                            {
                                logText = Resources.LogMessages.InvalidConversion + ": PUM is not Equals to AUM and there is no conversion. " + Resources.LogMessages.LogMessageInventoryAdjustment.Replace("AdjustmentType", inventory_AdjustmentType.AdjustmentType.Value).Replace("PartNumber", inventory_AdjustmentType.PartNumber.First.Value).Replace("CompanyNumber", inventory_AdjustmentType.CompanyNumber.Value);
                                xmlLogNode = WebServiceClass.AddLogResult(logXmlDoc, xmlLogNode, logText, idLogWS, objLoginInfo, WebServiceClass.GetDocumentNumber(Objects.WebServiceType.Inventory_Adjustments, xmlDoc));
                                error = true;
                                wsTransferParam.ErrorFlag = true;
                            }
                        }

                        string val6 = inventory_AdjustmentType.Class2.Value;
                        if (String.IsNullOrEmpty(val6))
                        {
                            logText = Resources.LogMessages.InvalidAdjustmentInventoryClass + ". " + Resources.LogMessages.LogMessageInventoryAdjustment.Replace("AdjustmentType", String.Empty).Replace("PartNumber", inventory_AdjustmentType.PartNumber.First.Value).Replace("CompanyNumber", inventory_AdjustmentType.CompanyNumber.Value);
                            xmlLogNode = WebServiceClass.AddLogResult(logXmlDoc, xmlLogNode, logText, idLogWS, objLoginInfo);
                            error = true;
                            wsTransferParam.ErrorFlag = true;
                        }

                        // Defaults to the current time when the record has no DateTime element. A
                        // value that DateTime.Parse cannot read throws, and the catch below
                        // handles it as an unhandled error.
                        DateTime versionNumberDateTime = DateTime.Now;
                        if (inventory_AdjustmentType.DateTime.Exists())
                        {
                            versionNumberDateTime = DateTime.Parse(inventory_AdjustmentType.DateTime.Value.ToString());
                        }

                        #endregion

                        // Records that failed a check are not inserted.
                        if(error)
                            continue;


                        #region insertions

                        // Resolves the PUM to a Unit_Measure catalog id. The name is set to null
                        // if reading it throws. A non-empty Type2 is looked up in the
                        // UnitMeasureType catalog, and its StringVar1 is carried as StringVar4.
                        string UM_Type = inventory_AdjustmentType.PUM.First.Type2.Value;
                        string UM_ISOCode = null;
                        UnitMeasureBLL umBLL;
                        Catalogo catUnitMeasure;

                        CatalogoBLL catalogoBLL;

                        string UM_Name;
                        try { UM_Name = inventory_AdjustmentType.PUM.First.Name.Value; }
                        catch (Exception) { UM_Name = null; }


                        umBLL = new UnitMeasureBLL(li);

                        catUnitMeasure = new Catalogo();
                        catalogoBLL = new CatalogoBLL(li);

                        catUnitMeasure.IdDominio = (int)GenericCatalogType.Unit_Measure;
                        catUnitMeasure.Name = UM_Name;
                        if (UM_Type != "")
                        {
                            Catalogo c = new Catalogo();
                            c.Name = UM_Type;
                            c.IdDominio = (int)GenericCatalogType.UnitMeasureType;
                            Catalogo umType = catalogoBLL.SelectCatalogTypeMeasureUnit(c);
                            catUnitMeasure.StringVar4 = umType.StringVar1;
                        }

                        // The id returned here becomes IdPUM on the stored record.
                        int idPUM = catalogoBLL.SelectUMinsertUpdate(catUnitMeasure);



                        // Repeats the same resolution for the AUM, reusing the local variables.
                        UM_Type = inventory_AdjustmentType.AUM.First.Type2.Value;
                        UM_ISOCode = null;
                        try { UM_Name = inventory_AdjustmentType.AUM.First.Name.Value; }
                        catch (Exception) { UM_Name = null; }


                        umBLL = new UnitMeasureBLL(li);

                        catUnitMeasure = new Catalogo();
                        catalogoBLL = new CatalogoBLL(li);

                        catUnitMeasure.IdDominio = (int)GenericCatalogType.Unit_Measure;
                        catUnitMeasure.Name = UM_Name;

                        if (UM_Type != "")
                        {
                            Catalogo c = new Catalogo();
                            c.Name = UM_Type;
                            c.IdDominio = (int)GenericCatalogType.UnitMeasureType;
                            Catalogo umType = catalogoBLL.SelectCatalogTypeMeasureUnit(c);
                            catUnitMeasure.StringVar4 = umType.StringVar1;
                        }

                        // The id returned here becomes IdAUM on the stored record.
                        int idAUM = catalogoBLL.SelectUMinsertUpdate(catUnitMeasure);

                        int? idConversion = null;
                        if (inventory_AdjustmentType.Conversion.Exists)
                        {
                            XmlNode conversionNode = inventory_AdjustmentType.Conversion.First.Node;
                            // The Conversion node is loaded through the unit conversion logic, and
                            // the IdObject of the result is stored as IdMeasureConversion. Without
                            // a Conversion element, the id stays null.
                            idConversion = LoadNodeXML(conversionNode, objLoginInfo, idLogWS, wsTransferParam).IdObject;
                        }

                        // Empty Reference and Explanation values are stored as null. Quantity
                        // comes from the first Quantity element.
                        InventoryAdjustment inventoryAdjustmentBLL = new InventoryAdjustment
                        {
                            IdCompany = companyID,
                            AdjustmentType = val,
                            IdPart = partID,
                            Quantity = inventory_AdjustmentType.Quantity.First.Value, 
                            IdPUM = idPUM,
                            IdAUM = idAUM,
                            IdMeasureConversion = idConversion,
                            Reference = inventory_AdjustmentType.Reference.Value == String.Empty ? null : inventory_AdjustmentType.Reference.Value,
                            Explanation = inventory_AdjustmentType.Explanation.Value == String.Empty ? null : inventory_AdjustmentType.Explanation.Value,
                            Class = val6,
                            ModifiedDate = versionNumberDateTime
                        };

                        // Add checks the required fields again before inserting, and any failure
                        // it raises reaches the catch below.
                        Add(inventoryAdjustmentBLL);

                        // A success entry is logged only after Add returns.
                        logText = Resources.LogMessages.LogMessageInventoryAdjustmentTransferedSucces.Replace("AdjustmentType", inventory_AdjustmentType.AdjustmentType.Value).Replace("PartNumber", inventory_AdjustmentType.PartNumber.First.Value).Replace("CompanyNumber", inventory_AdjustmentType.CompanyNumber.Value);
                        xmlLogNode = WebServiceClass.AddLogResult(logXmlDoc, xmlLogNode, logText, idLogWS, objLoginInfo, WebServiceClass.GetDocumentNumber(Objects.WebServiceType.Inventory_Adjustments, xmlDoc));
                        #endregion
                    }
                    catch (Exception e)
                    {
                        // Any exception for a record is wrapped and written to the error log, then
                        // rethrown. This stops the loop, so later records in the document are not
                        // processed.
                        SupplyTrack.Exceptions.SupplyTrackUnhandledException unhandledException = new SupplyTrack.Exceptions.SupplyTrackUnhandledException(e.Message + "\n" + Resources.LogMessages.WS_UnhandledExceptionInventoryAdjustments, e);
                        ErrorLogBLL.InsertErrorLog(unhandledException, objLoginInfo);
                        throw unhandledException;
                    }
                }
            }
            catch (Exception ex)
            {
                // Wraps the exception once more with the same message and keeps the original as
                // the inner exception.
                throw new Exception(ex.Message, ex);
            }


            // The returned document is the log copy, containing the entries added for each record.
            result.XMLDoc = logXmlDoc;
            return result;
        }

        /// <summary>
        /// Wraps a single Conversion node in a new PartConversions/PartConversion document, which
        /// is the shape ConversionesUnidadesMedidaBLL.LoadXML reads. The node must carry both
        /// Active and CompanyNumber attributes. GetNamedItem returns null for a missing attribute,
        /// and reading Value then throws.
        /// </summary>
        public Objects.ResultObjects LoadNodeXML(XmlNode conversionNode, Objects.LoginInfo objLoginInfo, int idLogWS, SupplyTrack.Objects.WSTransferParam wsTransferParam)
        {
            SupplyTrack.Objects.ResultObjects result = new Objects.ResultObjects();
            XmlDocument partConversions = new XmlDocument();
            XmlElement partConversionsRoot = partConversions.CreateElement("PartConversions");
            partConversions.AppendChild(partConversionsRoot);
            XmlElement partConversionsNode = partConversions.CreateElement("PartConversion");
            partConversionsNode.SetAttribute("Active", conversionNode.Attributes.GetNamedItem("Active").Value);
            partConversionsNode.SetAttribute("CompanyNumber", conversionNode.Attributes.GetNamedItem("CompanyNumber").Value);

            //insert childnode
            foreach (XmlNode childNode in conversionNode.ChildNodes)
            {
                // The children belong to another document, so each one is deep-imported into the
                // new document before being appended.
                XmlNode importedNode = partConversionsNode.OwnerDocument.ImportNode(childNode, true);
                partConversionsNode.AppendChild(importedNode);
            }

            partConversionsRoot.AppendChild(partConversionsNode);

            ConversionesUnidadesMedidaBLL objConsUnidadesMedidaBLL = new ConversionesUnidadesMedidaBLL(objLoginInfo);
            // Whatever result the conversion loader returns is passed back unchanged, and the
            // caller takes IdObject from it.
            result = objConsUnidadesMedidaBLL.LoadXML(partConversions, objLoginInfo, idLogWS, wsTransferParam);
            return result;
        }
        #endregion

        #region OBRILIO related methods

        /// <summary>
        /// Returns the pending items the DAL selects for the given OBRILIO company number.
        /// </summary>
        public IList<SupplyTrack.Objects.InventoryAdjustmentSchema> GetOBRILIOPendingItems(string obrilioCompanyNumber)
        {
            DAL.InventoryAdjustmentDAL inventoryAdjustmentDAL = new DAL.InventoryAdjustmentDAL();
            return inventoryAdjustmentDAL.SelectOBRILIOPendingItems(obrilioCompanyNumber);
        }

        /// <summary>
        /// Stamps the consumption date on the object in memory and saves it through the overridden
        /// Update, so the id must be nonzero.
        /// </summary>
        public void SetOBRILIOTransferDate(SupplyTrack.Objects.InventoryAdjustment inventoryAdjustment, DateTime date)
        {
            inventoryAdjustment.OBRILIOConsumptionDate = date;
            Update(inventoryAdjustment);
        }

        /// <summary>
        /// Reads the Name/Value parameters of the first GenericOutbound element and dispatches on
        /// OperationType. Any error comes back wrapped with the same message and the original kept
        /// as the inner exception.
        /// </summary>
        public SupplyTrack.Objects.ResultObjects GetXML(XmlDocument xml, Objects.LoginInfo loginInfo, int idLogWS)
        {
            SupplyTrack.Objects.ResultObjects result = new Objects.ResultObjects();

            IList<InventoryAdjustmentSchema> inventoryAdjustmentSchemaList;
            DAL.InventoryAdjustmentDAL inventoryAdjustmentDAL;
            IList<InventoryAdjustment> inventoryAdjustmentList;
            XmlDocument responseOBRILIO;
            
            string operationType = string.Empty;
            string OBRILIOCompanyNumber = string.Empty;
            XmlDocument logXml = new XmlDocument();
            result = new ResultObjects();
            responseOBRILIO = new XmlDocument();
            DAL.PedimentoDAL pdal = new DAL.PedimentoDAL();
            Pedimento p = new Pedimento();
            //build xml out doc to return
            XmlV2Class.GenericOutbound.GenericOutbound2 obrilioOutboundQueryParams =
            XmlV2Class.GenericOutbound.GenericOutbound2.LoadFromString(xml.InnerXml);
            XmlV2Class.GenericOutbound.GenericOutboundType param = obrilioOutboundQueryParams.GenericOutbound3.First;

            try
            {
                // Unknown parameter names are ignored. A repeated name keeps the value of its last
                // occurrence.
                for (int i = 0; i < param.Parameter.Count; i++)
                {
                    //get the operation type
                    string name = param.Parameter.At(i).Name.Value;
                    string val2 = param.Parameter.At(i).Value2.Value;
                    switch (name)
                    {
                        case "OperationType":
                            operationType = val2;
                            break;
                        case "OBRILIOCompanyNumber":
                            OBRILIOCompanyNumber = val2;
                            break;
                    }
                }

                // The comparison ignores case, so "get" and "Get" both match. A missing
                // OperationType stays empty and falls to the default case.
                switch (operationType.ToUpper())
                {
                    case "GET":
                        // Builds a new document with one Inventory_Adjustments root, which
                        // receives one Inventory_Adjustment element for each pending item.
                        XmlV2Class.InventoryAdjustment.InventoryAdjustment2 inventory_Adjustment_2 = XmlV2Class.InventoryAdjustment.InventoryAdjustment2.CreateDocument();
                        XmlV2Class.InventoryAdjustment.Inventory_AdjustmentsType rootInventoryAdjustment = inventory_Adjustment_2.Inventory_Adjustments.Append();
                        inventoryAdjustmentSchemaList = GetOBRILIOPendingItems(OBRILIOCompanyNumber);
                        foreach (InventoryAdjustmentSchema schema in inventoryAdjustmentSchemaList)
                        {
                            AppendInventoryAdjustment(ref rootInventoryAdjustment, schema);
                        }
                        // Serializes the typed document to a string and reloads it, so the result
                        // carries a standard XmlDocument.
                        inventory_Adjustment_2.SetSchemaLocation("InventoryAdjustment.xsd");
                        //add inventory adjustments to out doc
                        responseOBRILIO.LoadXml(inventory_Adjustment_2.SaveToString(true));
                        break;
                    case "CONFIRM":
                        inventoryAdjustmentDAL = new DAL.InventoryAdjustmentDAL();
                        // Confirmation selects the pending items without a company filter, and
                        // each one gets the same moment of confirmation as its transfer date.
                        inventoryAdjustmentList = inventoryAdjustmentDAL.SelectPendingItems();
                        foreach (InventoryAdjustment ia in inventoryAdjustmentList)
                        {
                            SetOBRILIOTransferDate(ia, DateTime.Now);
                        }
                        // The reply is a single Result element with the text OK.
                        XmlNode resultTypeNode = responseOBRILIO.CreateElement("Result");
                        resultTypeNode.InnerText = "OK";
                        responseOBRILIO.AppendChild(resultTypeNode);
                        break;
                    default:
                        // An unrecognized operation type gets a LogText element holding the
                        // resource message, not an exception.
                        XmlElement errorNode = responseOBRILIO.CreateElement("LogText");
                        errorNode.InnerText = Resources.LogMessages.Unknownoperationtype;
                        responseOBRILIO.AppendChild(errorNode);
                        break;
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }

            result.XMLDoc = responseOBRILIO;
            return result;
        }

        /// <summary>
        /// Copies one schema item into a new Inventory_Adjustment element under the root. When a
        /// conversion exists, the quantity is converted to the other unit.
        /// </summary>
        private void AppendInventoryAdjustment(ref XmlV2Class.InventoryAdjustment.Inventory_AdjustmentsType rootInventoryAdjustment, InventoryAdjustmentSchema IASchema)
        {
            XmlV2Class.InventoryAdjustment.Inventory_Adjustment inventory_AdjustmentType = rootInventoryAdjustment.Inventory_Adjustment2.Append();

            inventory_AdjustmentType.CompanyNumber.Value = IASchema.CompanyNumber;
            inventory_AdjustmentType.AdjustmentType.Value = IASchema.AdjustmentType;
            inventory_AdjustmentType.Reference.Value = IASchema.Reference;
            inventory_AdjustmentType.Explanation.Value = IASchema.Explanation;

            XmlV2Class.InventoryAdjustment.PartNumberType PartNumberType = inventory_AdjustmentType.PartNumber.Append();
            PartNumberType.Value = IASchema.PartNumber;

            XmlV2Class.InventoryAdjustment.xs.floatType FloatQuantity = inventory_AdjustmentType.Quantity.Append();
            
            float floatproveval;
            // The quantity goes through its string form into a float. If parsing fails, TryParse
            // sets the value to 0.
            float.TryParse(IASchema.Quantity.ToString(), out floatproveval);
            FloatQuantity.Value = floatproveval;
            // The PUM and AUM each get their ISO code, name and type copied into their own
            // MeasureUnit element.
            XmlV2Class.InventoryAdjustment.MeasureUnit MeasureUnitPUM = inventory_AdjustmentType.PUM.Append();
            MeasureUnitPUM.ISOCode.Value = IASchema.PUM.ISOCode;
            MeasureUnitPUM.Name.Value = IASchema.PUM.Name;
            MeasureUnitPUM.Type2.Value = IASchema.PUM.Type;

            XmlV2Class.InventoryAdjustment.MeasureUnit MeasureUnitAUM = inventory_AdjustmentType.AUM.Append();
            MeasureUnitAUM.ISOCode.Value = IASchema.AUM.ISOCode;
            MeasureUnitAUM.Name.Value = IASchema.AUM.Name;
            MeasureUnitAUM.Type2.Value = IASchema.AUM.Type;

            if(IASchema.Conversion != null)
            {
                // Multiplies the quantity by the conversion factor, so a quantity of 10 with a
                // factor of 2.5 is written as 25. A factor that fails to parse becomes 0, and so
                // does the quantity.
                float.TryParse(IASchema.Conversion.ConversionFactor.ToString(), out floatproveval);
                FloatQuantity.Value *= floatproveval;
            }

            inventory_AdjustmentType.Class2.Value = IASchema.Class;
            // ModifiedDate becomes the DateTime element. LoadXML reads that element back as the
            // modification date.
            inventory_AdjustmentType.DateTime.Value = new Altova.Types.DateTime(IASchema.ModifiedDate);
        }

        #endregion

        /// <summary>
        /// Finds the "IF" adjustments for the consumption's part, using 0 when the part id is not
        /// positive. Each adjustment's Explanation is treated as a company part number, and the ids
        /// of the matching parts are collected. The list can contain repeated ids when several
        /// adjustments resolve to the same part.
        /// </summary>
        public IList<int> UseAdjustmentForConsumption(Objects.ConsumptionOrder p_objConsumption)
        {
            IList<int> iListIdPartXNumber = new List<int>();
            ParteBLL objParteBLL = new ParteBLL(li);
            Objects.ParteModeloFinder objParteModeloFinder = new Objects.ParteModeloFinder();
            Objects.InventoryAdjustment objInventoryAdjustment = new Objects.InventoryAdjustment();
            objInventoryAdjustment.AdjustmentType = "IF";
            objInventoryAdjustment.IdPart = p_objConsumption.IdPart > 0 ? p_objConsumption.IdPart : 0;

            IList<SupplyTrack.Objects.InventoryAdjustment> iListInvAdj = this.Select(objInventoryAdjustment);
            foreach (SupplyTrack.Objects.InventoryAdjustment IAChamber in iListInvAdj)
            {
                objParteModeloFinder.IdCompania = IAChamber.IdCompany;
                // The lookup key is the adjustment's company together with its Explanation text,
                // used as the part number.
                objParteModeloFinder.NumeroParteCompania = IAChamber.Explanation;
                IList<SupplyTrack.Objects.Parte> iListChamber = objParteBLL.SelectPartXNumber(objParteModeloFinder);
                foreach (Objects.Parte partChamber in iListChamber)
                {
                    iListIdPartXNumber.Add(partChamber.IdParte);
                }
            }

            return iListIdPartXNumber;
        }

        /// <summary>
        /// Passes the mass-loading row straight to the DAL update.
        /// </summary>
        public void UpdateDataMassLoading_InventoryAdjusment(Objects.DataMassLoading_InventoryAdjustments param)
        {
            DAL.InventoryAdjustmentDAL dal = new DAL.InventoryAdjustmentDAL();
            dal.UpdateDataMassLoading_InventoryAdjusment(param);
        }

        /// <summary>
        /// Returns the mass-loading rows the DAL selects for the given object.
        /// </summary>
        public IList<Objects.DataMassLoading_InventoryAdjustments> SelectDMLInventoryAdjusmentsByIdProcessinFile(Objects.DataMassLoading_InventoryAdjustments obj)
        {
            DAL.InventoryAdjustmentDAL dal = new DAL.InventoryAdjustmentDAL();
            return dal.SelectDMLInventoryAdjusmentsByIdProcessinFile(obj);
        }

        /// <summary>
        /// Passes the mass-loading row straight to the DAL delete.
        /// </summary>
        public void DeleteDataMassLoading_InventoryAdjusments(Objects.DataMassLoading_InventoryAdjustments obj)
        {
            DAL.InventoryAdjustmentDAL dal = new DAL.InventoryAdjustmentDAL();
            dal.DeleteDataMassLoading_InventoryAdjusments(obj);
        }
    }

}
