/*
 * Validates and stores actual bill-of-material records that arrive as web-service XML, exports
 * pending records as XML and stamps them as sent, builds consumption orders from stored records,
 * and starts background mass-loading jobs. LoadXML checks each Material_StructureActual element
 * and collects messages for it: company, part or model, sales order item, unit of measure, dates
 * and repeat rules. It saves the whole batch in one mapper transaction only when no element
 * failed, and may then call GenerateConsumptions, which turns each record into ConsumptionOrder
 * objects through GetConsumptionOrderObject. GetXML either builds an outbound document through
 * OBRILIOCode and MappingXmlBOM or confirms those records through UpdateSentActualBOM. All of it
 * shares the base class's li and mapper and the helper BLL instances made in the constructor.
 */
using System;
using System.Web;
using System.Data;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using System.Data.SqlClient;
using Resources;
using Brimelor.Shared;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.DataMassLoading;
using SupplyTrack.Exceptions;
using System.Linq;
using Microsoft.ApplicationBlocks.Data;
using System.Xml.Linq;
using Ionic.Zip;
#region XMLClass
using XmlV2Class.MaterialStructureActual;
#endregion

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Description of MaterialStructureActualBLL.
    /// </summary>
    public class MaterialStructureActualBLL : GenericBLL<MaterialStructureActual, SupplyTrack.DAL.MaterialStructureActualDAL, int, MaterialStructureActualFinder>
    {
        /// <summary>
        /// Root element name passed to WebServiceClass.InsertOnlyALog when LoadXML writes its log.
        /// </summary>
        private const string strRootElement = "BOM_Actual";
        /// <summary>
        /// Helper business objects built once per instance with the same LoginInfo, then reused by
        /// LoadXML, GenerateConsumptions and GetConsumptionOrderObject for lookups.
        /// </summary>
        private readonly ParteBLL objParteBLL;
        private readonly CatalogoBLL objCatalogoBLL;
        private readonly OrdenVentaBLL objOrdenVentaBLL;
        private readonly ParteModeloBLL objParteModeloBLL;
        private readonly OrdenDetalleBLL objOrdenDetalleBLL;
        private readonly ShippingNoticeBLL objShippingNoticeBLL;
        private readonly ConsumptionOrderBLL objConsumptionOrderBLL;
        private readonly ShippingNoticeDetailBLL objShippingNoticeDetailBLL;
        private readonly ConversionesUnidadesMedidaBLL objConversionesUnidadesMedidaBLL;

        /// <summary>
        /// GetXML compares the request's OperationType parameter with these member names through
        /// ToString(), so the match is case-sensitive and only "Confirm" and "GET" are recognised.
        /// </summary>
        private enum ParamsGet
        {
            Confirm,
            GET
        }

        /// <summary>
        /// Each helper gets the same LoginInfo as the base class, so every lookup they make is
        /// scoped to the same user and company context.
        /// </summary>
        public MaterialStructureActualBLL(LoginInfo li)
            : base(li)
        {
            objParteBLL = new ParteBLL(li);
            objCatalogoBLL = new CatalogoBLL(li);
            objOrdenVentaBLL = new OrdenVentaBLL(li);
            objParteModeloBLL = new ParteModeloBLL(li);
            objOrdenDetalleBLL = new OrdenDetalleBLL(li);
            objShippingNoticeBLL = new ShippingNoticeBLL(li);
            objConsumptionOrderBLL = new ConsumptionOrderBLL(li);
            objShippingNoticeDetailBLL = new ShippingNoticeDetailBLL(li);
            objConversionesUnidadesMedidaBLL = new ConversionesUnidadesMedidaBLL(li);
        }

        #region LoadXML

        /// <summary>
        /// Validates every element of the first BOM_Actual node. Messages build up in logMessages,
        /// and wsTransferParam.ErrorFlag marks a failure for the current element only. Records are
        /// inserted only when no element failed. The log is always written in the finally block. On
        /// an unexpected exception it rolls back any open mapper session, records the error and
        /// rethrows it wrapped in SupplyTrackUnhandledException. The returned ResultObjects carries
        /// a plain copy of the input document.
        /// </summary>
        public ResultObjects LoadXML(XmlDocument xmlDoc, int idLogWS, WSTransferParam wsTransferParam)
        {
            IList<MaterialStructureActual> lstMaterialStructureActual = new List<MaterialStructureActual>();
            MaterialStructureActual objMaterialStructureActual = new MaterialStructureActual();
            SupplyTrack.DAL.MaterialStructureActualDAL objMaterialStructureActualDAL = new SupplyTrack.DAL.MaterialStructureActualDAL();
            List<string> logMessages = new List<string>();
            string numberEmpresa;
            string partNumber = string.Empty, modelNumber = string.Empty, salesOrderNumber = string.Empty, rev = string.Empty;
            int selectedFieldValue = 0;
            int selectedPart;
            bool isSubassembly = false;
            int idModel;
            int idParte = 0;
            decimal requiredQty = 0;
            int idOrderDetail = 0;
            string umName = string.Empty;
            string umType = string.Empty;
            string luM = string.Empty;
            // Stays true until any element fails; it then blocks the save of the whole batch and
            // selects the closing log line.
            bool saveUMMeasure = true;
            int idUMXC = 0;

            // True while the current element has a unit ISO code or name to validate; false skips
            // the unit lookup.
            bool flag = true;
            UnitMeasureBLL objCatalogoUMXCBLL = new UnitMeasureBLL(li);
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);

            SettingsBLL settingsBLL = new SettingsBLL(li);
            Settings objSettings = settingsBLL.SelectCompany(li.IdCompany);
            OrdenFinder objOrdenFinder = new OrdenFinder();
            IList<OrdenVenta> lstOrdenVenta = new List<OrdenVenta>();
            OrdenDetalleFinder objOrderDetailFinder = new OrdenDetalleFinder();
            OrdenDetalle objOrderDetail = new OrdenDetalle();
            MaterialStructureActual objActualMaterialStructureDB = new MaterialStructureActual();
            ConversionesUnidadesMedida measureConversion;
            XmlDocument doc = new XmlDocument();
            // The typed wrapper is parsed from the same XML as doc, and only the first BOM_Actual
            // node is read, so any further BOM_Actual nodes are ignored.
            MaterialStructureActual2 mdoc = MaterialStructureActual2.LoadFromString(xmlDoc.InnerXml);
            BOM_ActualType bat = mdoc.BOM_Actual.First;
            // doc is the copy handed to the log writer and returned to the caller; it is never
            // changed.
            doc.LoadXml(xmlDoc.InnerXml);
            try
            {
                // rev, salesOrderNumber, partNumber and modelNumber live outside the loop, so the
                // catch block reports the values of the element that was being processed when the
                // exception occurred.
                foreach (Material_StructureActualType matTreeA in bat.Material_StructureActual2)
                {
                    Parte objParte = new Parte();
                    // A fresh record per element; only records whose company resolves are added to
                    // lstMaterialStructureActual.
                    objMaterialStructureActual = new MaterialStructureActual();

                    rev = matTreeA.REV.Value;
                    salesOrderNumber = matTreeA.SalesOrderNumber.Value.ToString();
                    partNumber = matTreeA.PartNumber.Value;
                    modelNumber = matTreeA.ModelNumber.Value;
                    if (matTreeA.Identifier.Exists())
                    {
                        // The identifier text, formatted from a resource, prefixes most messages
                        // for this element so the log shows which input line they belong to.
                        objMaterialStructureActual.Identifier = Resources.LogMessages.ActualBOM.Replace("{0}", matTreeA.Identifier.Value) + "\n";
                    }
                    else
                    {
                        objMaterialStructureActual.Identifier = string.Empty;
                    }

                    // Validate Cia
                    numberEmpresa = matTreeA.CompanyNumber.Value.ToString();
                    // ValidCompany returns -1 for an unknown company number; the rest of the
                    // checks then do not run and the element is not added to the list.
                    objMaterialStructureActual.IdCompany = WebServiceValidation.ValidCompany(numberEmpresa);
                    if (objMaterialStructureActual.IdCompany == -1)
                    {
                        logMessages.Add(objMaterialStructureActual.Identifier + Resources.LogMessages.CompanyNotExist.Replace("{0}", numberEmpresa));
                        wsTransferParam.ErrorFlag = true;
                    }
                    else
                    {
                        // Validate Parte
                        isSubassembly = false;
                        // Reading a missing or unreadable Subassembly value throws; the empty
                        // catch leaves isSubassembly false, so such an element counts as a
                        // top-level component.
                        try
                        {
                            isSubassembly = matTreeA.Subassembly.Value;
                        }
                        catch { }

                        // The same number is looked up once as a part ('P') and once as a model
                        // ('M'); the pair of results picks the branch below.
                        idParte = WebServiceValidation.ValidCompanyPart(partNumber, numberEmpresa, 'P');
                        idModel = WebServiceValidation.ValidCompanyPart(partNumber, numberEmpresa, 'M');
                        // With BOMAcceptModels on: part only uses the part unless it is a
                        // subassembly (error); model only uses the model; both uses the model for
                        // a subassembly and the part otherwise. With the setting off: part only
                        // behaves the same; model only is always an error; both rejects a
                        // subassembly and uses the part otherwise. Neither found is always an
                        // error. Example: the number exists as both, the setting is off, and
                        // Subassembly is true, which gives ModelIsNotAllowedAsAComponent.
                        if (idParte != -1 && idModel == -1)
                        {
                            // The setting is read again for every element and in each branch; both
                            // outcomes here apply the same part-only rule.
                            if (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("BOMAcceptModels").BoolResult)
                            {
                                if (isSubassembly)
                                {
                                    logMessages.Add(objMaterialStructureActual.Identifier + Resources.LogMessages.PartNotExist.Replace("{0}", partNumber));
                                    wsTransferParam.ErrorFlag = true;
                                }
                                else
                                {
                                    objMaterialStructureActual.IdPart = idParte;
                                }
                            }
                            else
                            {
                                if (isSubassembly)
                                {
                                    logMessages.Add(objMaterialStructureActual.Identifier + Resources.LogMessages.PartNotExist.Replace("{0}", partNumber));
                                    wsTransferParam.ErrorFlag = true;
                                }
                                else
                                {
                                    objMaterialStructureActual.IdPart = idParte;
                                }
                            }

                        }
                        else if (idModel != -1 && idParte == -1)
                        {
                            // Reached when the number exists only as a model, so accepting it
                            // depends entirely on BOMAcceptModels.
                            if (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("BOMAcceptModels").BoolResult)
                            {
                                objMaterialStructureActual.IdPart = idModel;
                            }
                            else
                            {
                                if (isSubassembly)
                                {
                                    logMessages.Add(string.Format(Resources.SupplyTrack.ModelIsNotAllowedAsAComponent, matTreeA.ModelNumber.Value, matTreeA.PartNumber.Value, matTreeA.SalesOrderNumber.Value.ToString(), matTreeA.REV.Value));
                                    wsTransferParam.ErrorFlag = true;
                                }
                                else
                                {
                                    logMessages.Add(objMaterialStructureActual.Identifier + Resources.LogMessages.PartNotExist.Replace("{0}", partNumber));
                                    wsTransferParam.ErrorFlag = true;
                                }
                            }
                        }
                        else if (idModel == -1 && idParte == -1)
                        {
                            // The number is neither a part nor a model, so IdPart stays unset and
                            // the unit check later falls back to part id -1.
                            logMessages.Add(objMaterialStructureActual.Identifier + Resources.LogMessages.PartNotExist.Replace("{0}", partNumber));
                            wsTransferParam.ErrorFlag = true;
                        }
                        else if (idModel != -1 && idParte != -1)
                        {
                            // Both lookups matched, so Subassembly decides which id to store when
                            // models are accepted.
                            if (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("BOMAcceptModels").BoolResult)
                            {
                                if (isSubassembly)
                                {
                                    objMaterialStructureActual.IdPart = idModel;
                                }
                                else
                                {
                                    objMaterialStructureActual.IdPart = idParte;
                                }
                            }
                            else
                            {
                                if (isSubassembly)
                                {
                                    logMessages.Add(string.Format(Resources.SupplyTrack.ModelIsNotAllowedAsAComponent, matTreeA.ModelNumber.Value, matTreeA.PartNumber.Value, matTreeA.SalesOrderNumber.Value.ToString(), matTreeA.REV.Value));
                                    wsTransferParam.ErrorFlag = true;
                                }
                                else
                                {
                                    objMaterialStructureActual.IdPart = idParte;
                                }
                            }
                        }

                        // Valid Model
                        selectedFieldValue = WebServiceValidation.ValidCompanyPart(modelNumber, numberEmpresa, 'M');
                        // The ModelNumber field must resolve as a model ('M') in the same company,
                        // independent of how PartNumber was resolved.
                        if (selectedFieldValue == -1)
                        {
                            logMessages.Add(objMaterialStructureActual.Identifier + Resources.LogMessages.ModelNotExist.Replace("{0}", modelNumber));
                            wsTransferParam.ErrorFlag = true;
                        }
                        else
                        {
                            objMaterialStructureActual.IdModel = selectedFieldValue;
                        }

                        // Valid Required Quatity
                        requiredQty = matTreeA.RequiredQuantity.Value;
                        // Only negative quantities are rejected; zero is accepted and stored.
                        if (requiredQty < 0)
                        {
                            logMessages.Add(objMaterialStructureActual.Identifier + Resources.LogMessages.RequiredQtyGreaterThanCero);
                            wsTransferParam.ErrorFlag = true;
                        }
                        else
                        {
                            objMaterialStructureActual.RequiredQty = requiredQty;
                        }

                        // Valid Sales Order
                        lstOrdenVenta = objOrdenVentaBLL.SelectByNumberAndIdCompany(new OrdenFinder()
                        {
                            NumeroOrden = matTreeA.SalesOrderNumber.Value.ToString(),
                            IdCompania = objMaterialStructureActual.IdCompany
                        });
                        // This lookup only checks that the order exists; a later lookup in the
                        // DateStart branch fetches it again for its start date.
                        if (!(lstOrdenVenta.Count > 0))
                        {
                            logMessages.Add(objMaterialStructureActual.Identifier + Resources.LogMessages.SalesOrderNotExists.Replace("{0}", matTreeA.SalesOrderNumber.Value.ToString()));
                            wsTransferParam.ErrorFlag = true;
                        }

                        // Valid Order Detail
                        string sbreakDown = matTreeA.Item.Value.ToString().Replace(".", "");
                        decimal breakDown = -1;
                        decimal.TryParse(sbreakDown, out breakDown);
                        objOrderDetailFinder = new OrdenDetalleFinder()
                        {
                            Item = (int)breakDown,
                            NumeroOrden = matTreeA.SalesOrderNumber.Value.ToString()
                        };
                        // Null means no detail line with this item number exists on the sales
                        // order.
                        objOrderDetail = objOrdenDetalleBLL.SelectIdOrderDetailByItemAndOrdernumber(objOrderDetailFinder);
                        if (objOrderDetail == null)
                        {
                            logMessages.Add(objMaterialStructureActual.Identifier + Resources.LogMessages.SalesOrdertemNotFound.Replace("{0}", sbreakDown).Replace("{1}", matTreeA.SalesOrderNumber.Value.ToString()));
                            wsTransferParam.ErrorFlag = true;
                        }
                        else
                        {
                            // IdPartesXOrdenCompra is the detail's own id. The detail is reloaded
                            // to get its part, whose company number must equal ModelNumber,
                            // ignoring case. First() throws when no part comes back, which ends
                            // the whole load through the outer catch.
                            selectedPart = objOrderDetail.IdPartesXOrdenCompra;
                            objParte.IdParte = objOrdenDetalleBLL.Select(selectedPart).IdParte;
                            if (!string.Equals(objParteBLL.SelectPartById(objParte).First().NumeroParteCompania, modelNumber, StringComparison.OrdinalIgnoreCase))
                            {
                                logMessages.Add(objMaterialStructureActual.Identifier + string.Format(Resources.LogMessages.ItemPartNotAccordingBOM, partNumber, sbreakDown, matTreeA.SalesOrderNumber.Value.ToString()));
                                wsTransferParam.ErrorFlag = true;
                            }
                            else
                            {
                                objMaterialStructureActual.IdOrderDetail = selectedPart;
                            }
                        }

                        // Valid Unit Measure                    
                        umType = matTreeA.UOM.First.Type2.Value;
                        // Only the first UOM element is read; its Name feeds the log messages and
                        // its Type2 feeds the catalog lookup.
                        umName = matTreeA.UOM.First.Name.Value;
                        luM = string.Empty;
                        // If XML has invalid units we continue with validation in BOM
                        flag = true;

                        // ISO code wins over Name; when both are empty the element fails and no
                        // unit lookup is made.
                        if (!string.IsNullOrEmpty(matTreeA.UOM.First.ISOCode.Value))
                        {
                            luM = matTreeA.UOM.First.ISOCode.Value;
                        }
                        else if (!string.IsNullOrEmpty(matTreeA.UOM.First.Name.Value))
                        {
                            luM = matTreeA.UOM.First.Name.Value;
                        }
                        else
                        {
                            wsTransferParam.ErrorFlag = true;
                            logMessages.Add(Resources.LogMessages.MUnitInvalidForPartNumber.Replace("#PARTNUMBER#", partNumber));
                            flag = false;
                        }

                        if (flag)
                        {
                            // A positive id means the type and code or name pair exists in the
                            // unit catalog.
                            idUMXC = objCatalogoUMXCBLL.ValidUnitMeasure(umType, luM);
                            if (idUMXC > 0)
                            {
                                // IdPart is null when the part or model did not resolve; -1 is
                                // passed instead, and a non-Parte result falls to the else branch,
                                // which takes the unit unchecked.
                                Parte objPart = objParteBLL.Select(objMaterialStructureActual.IdPart ?? -1);
                                #region Unit measure
                                // A conversion is needed only when the part's own unit differs
                                // both by id and by catalog name; two ids with the same name count
                                // as the same unit.
                                if (objPart is Parte && objPart.IdUMP != idUMXC && objCatalogoBLL.Select(objPart.IdUMP).Name != objCatalogoBLL.Select(idUMXC).Name)
                                {
                                    try
                                    {
                                        // Only whether ValidateConversion throws matters here; on
                                        // success the input unit is kept, and conversion happens
                                        // later in GetConsumptionOrderObject.
                                        measureConversion = objConversionesUnidadesMedidaBLL.ValidateConversion(idUMXC, objPart.IdUMP, objPart.IdParte, null);
                                        objMaterialStructureActual.UOM = idUMXC;
                                    }
                                    catch (SupplyTrackValidationException)
                                    {
                                        logMessages.Add(objMaterialStructureActual.Identifier + Resources.LogMessages.InvalidConversionForPartNumber.Replace("{PUM}", objPart.UMP).Replace("{AUM}", umName).Replace("#PARTNUMBER#", partNumber));
                                        wsTransferParam.ErrorFlag = true;
                                    }
                                }
                                else
                                {
                                    objMaterialStructureActual.UOM = idUMXC;
                                }
                                #endregion
                            }
                            else
                            {
                                logMessages.Add(objMaterialStructureActual.Identifier + Resources.LogMessages.UnitofMeasureNotExistForPartNumber.Replace("{0}", umName).Replace("#PARTNUMBER#", partNumber));
                                wsTransferParam.ErrorFlag = true;
                            }
                        }

                        // Valid flexField        
                        if (matTreeA.FlexField1.Exists()) objMaterialStructureActual.FlexField1 = matTreeA.FlexField1.Value;

                        // Valid DateStart
                        if (matTreeA.DateStart.Exists())
                        {
                            // The date is parsed from its string form. SalesOrderNumber is filled
                            // only in the else branch, so records with an explicit DateStart leave
                            // it for GenerateConsumptions to look up.
                            objMaterialStructureActual.StartDate = DateTime.Parse(matTreeA.DateStart.Value.ToString());
                        }
                        else
                        {
                            string so = matTreeA.SalesOrderNumber.Value.ToString();
                            objMaterialStructureActual.SalesOrderNumber = so;
                            #region OrdenCompra
                            lstOrdenVenta = objOrdenVentaBLL.SelectByNumberAndIdCompany(new OrdenFinder()
                            {
                                NumeroOrden = so,
                                IdCompania = objMaterialStructureActual.IdCompany
                            });
                            if (lstOrdenVenta.Count > 0)
                            {
                                // When the order is not found, StartDate stays unset and no
                                // message is added here, because the earlier sales order check has
                                // already reported it.
                                objMaterialStructureActual.StartDate = lstOrdenVenta[0].FechaInicial;
                            }
                            #endregion

                        }

                        // Valid Scrap
                        objMaterialStructureActual.Scrap = matTreeA.Scrap.Value;

                        // When repeats are not accepted, an existing record with the same REV is
                        // an error. Otherwise a lookup with REV null may find an earlier record,
                        // which is end-dated to yesterday and linked so the save step updates it
                        // before inserting the new one.
                        if (!new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("AcceptRepeatInCurrentBom").BoolResult)
                        {
                            // SelectActualBOM overwrites REV on the record it is given, which is
                            // why REV is set again after these lookups.
                            objActualMaterialStructureDB = SelectActualBOM(objMaterialStructureActual, matTreeA.REV.Value);
                            if (objActualMaterialStructureDB == null)
                            {
                                objActualMaterialStructureDB = SelectActualBOM(objMaterialStructureActual, null);
                                if (objActualMaterialStructureDB != null)
                                {
                                    objActualMaterialStructureDB.EndDate = DateTime.Now.AddDays(-1);
                                    objMaterialStructureActual.PreviousMaterialStructureActual = objActualMaterialStructureDB;
                                }
                            }
                            else
                            {
                                logMessages.Add(string.Format(Resources.SupplyTrack.ActualBOMAlreadyExist, modelNumber, matTreeA.PartNumber.Value.ToString(), matTreeA.SalesOrderNumber.Value.ToString(), matTreeA.REV.Value));
                                wsTransferParam.ErrorFlag = true;
                            }
                        }

                        // Restores the element's revision after SelectActualBOM may have set it to
                        // null.
                        objMaterialStructureActual.REV = matTreeA.REV.Value;

                        // The record is kept even when this element logged errors; saveUMMeasure
                        // then stops anything from being saved.
                        lstMaterialStructureActual.Add(objMaterialStructureActual);
                    }
                    // ErrorFlag reflects only this element, because it is cleared after each
                    // failing element in the else branch.
                    if (!wsTransferParam.ErrorFlag)
                    {
                        string w = string.Format(Resources.SupplyTrack.ActualBOMWasValidatedCorrectly, matTreeA.ModelNumber.Value, matTreeA.PartNumber.Value, matTreeA.SalesOrderNumber.Value.ToString(), matTreeA.REV.Value);
                        logMessages.Add(w);
                    }
                    else
                    {
                        // Reset the error flag so next file can be created
                        wsTransferParam.ErrorFlag = false;
                        // One failing element is enough to cancel the save of every element in the
                        // document.
                        saveUMMeasure = false;
                        string temp = string.Format(Resources.SupplyTrack.ActualBOMTransferredUnsuccessful, modelNumber, matTreeA.PartNumber.Value.ToString(), matTreeA.SalesOrderNumber.Value.ToString(), objMaterialStructureActual.REV);
                        logMessages.Add(temp);
                    }
                }
                if (saveUMMeasure)
                {
                    // Handing the shared mapper to the DAL puts every update and insert below in
                    // the one transaction started on the next line.
                    objMaterialStructureActualDAL.Map = mapper;
                    mapper.BeginTransaction();
                    foreach (MaterialStructureActual j in lstMaterialStructureActual)
                    {
                        // The end-dated previous version is updated before its replacement is
                        // inserted, inside the same transaction.
                        if (j.PreviousMaterialStructureActual != null)
                        {
                            objMaterialStructureActualDAL.Update(j.PreviousMaterialStructureActual);
                        }
                        objMaterialStructureActualDAL.Insert(j);
                    }
                    mapper.CommitTransaction();
                    // && binds tighter than ?:, so this reads as !(settings exist and
                    // GenerateConsumption has a value ? that value : true). Consumptions are
                    // therefore generated only when the settings row exists with
                    // GenerateConsumption set to false; a missing row or value skips them. 'B' is
                    // the origin code passed down.
                    if (!(objSettings is Settings && objSettings.GenerateConsumption.HasValue ? objSettings.GenerateConsumption.Value : true))
                    {
                        if (GenerateConsumptions(lstMaterialStructureActual, logMessages, 'B'))
                        {
                            logMessages.Add(Resources.SupplyTrack.ConsumptionOrdersGeneratedSuccessfully);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Rollback only when a session was opened, since exceptions during validation
                // happen before BeginTransaction.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // The message names the element being processed when the exception occurred, using
                // the values kept from the loop.
                string securityMsg = e.Message + "\n" + Resources.LogMessages.WSInternalErrorLoading + string.Format(Resources.SupplyTrack.ActualBOMTransferredUnsuccessful, modelNumber, partNumber, salesOrderNumber, rev);
                SupplyTrackUnhandledException SupplyTrackUnhandledException = new SupplyTrackUnhandledException(securityMsg, e);
                ErrorLogBLL.InsertErrorLog(SupplyTrackUnhandledException, li);
                logMessages.Add(securityMsg);
                throw SupplyTrackUnhandledException;
            }
            finally
            {
                // We log information
                if (false == saveUMMeasure)
                {
                    // The closing summary is chosen only by saveUMMeasure; the collected messages
                    // are then stored against the copied document, idLogWS and the document number
                    // read from the input.
                    string te = "Actual BOM: " + Resources.SupplyTrack.CouldNotSave;
                    logMessages.Add(te);
                }
                else
                {
                    string tes = "Actual BOM: " + Resources.SupplyTrack.ItWasTransferredSuccessfully;
                    logMessages.Add(tes);
                }

                if (logMessages.Count > 0)
                {
                    WebServiceClass.InsertOnlyALog(doc, logMessages, strRootElement, idLogWS, li, WebServiceClass.GetDocumentNumber(WebServiceType.BOM_Actual, xmlDoc));
                }
            }
            // The returned document is the untouched copy of the input, not a result document.
            return new ResultObjects() { XMLDoc = doc };
        }

        #endregion;


        #region SelectforReport
        /// <summary>
        /// Static, so it reads the company from LoginInfo.CurrentLoginInfo and not from an
        /// instance. It runs the report stored procedure with model, order and company and names
        /// the first result table MaterialStructureActual1. It throws if the procedure returns no
        /// table.
        /// </summary>
        public static DataSet SelectforReport(MaterialStructureActualFinder finderMaterialStructureActual)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            DataSet dsMaterialStructureActual = null;

            SqlParameter[] p = new SqlParameter[3];
            p[0] = new SqlParameter("@IdModel", finderMaterialStructureActual.IdModel);
            p[1] = new SqlParameter("@IdSalesOrder", finderMaterialStructureActual.IdOrder);
            p[2] = new SqlParameter("@IdCompany", li.IdCompany);

            dsMaterialStructureActual = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_GetReportMaterialStructureActual", p);
            dsMaterialStructureActual.Tables[0].TableName = "MaterialStructureActual1";
            return dsMaterialStructureActual;
        }
        #endregion SelectforReport

        #region GetXML

        /// <summary>
        /// Reads name and value pairs from a generic outbound request. Unknown names are ignored,
        /// and a repeated name keeps its last value. GET needs a company number and returns the
        /// selected records as XML, optionally run through an XSLT. Confirm stamps the same
        /// selection as sent and returns a short Log document; its errors are logged, not thrown.
        /// Any other operation returns the result with no document set.
        /// </summary>
        public ResultObjects GetXML(XmlDocument p_xmlDoc, LoginInfo objLoginInfo, int idLogWebService, string login)
        {
            ResultObjects resultado = new ResultObjects();

            XmlDocument doc = new XmlDocument();
            XElement objXlog;
            XElement xmlLog = new XElement("Log");

            XmlV2Class.GenericOutbound.GenericOutbound2 mdoc = XmlV2Class.GenericOutbound.GenericOutbound2.LoadFromString(p_xmlDoc.OuterXml);
            XmlV2Class.GenericOutbound.GenericOutboundType objGenericOutbound = mdoc.GenericOutbound3.First;
            IList<MaterialStructureSchema> lstMaterialStructureSchema = new List<MaterialStructureSchema>();
            string OBRILIOCompanyNumber = string.Empty;
            string OperationType = string.Empty;
            for (int i = 0; i < objGenericOutbound.Parameter.Count; i++)
            {
                string name = objGenericOutbound.Parameter.At(i).Name.Value;
                string value = objGenericOutbound.Parameter.At(i).Value2.Value;
                switch (name)
                {
                    case "OBRILIOCompanyNumber":
                        OBRILIOCompanyNumber = value;
                        break;
                    case "OperationType":
                        OperationType = value;
                        break;
                }
            }
            if (!string.IsNullOrEmpty(OBRILIOCompanyNumber) && OperationType == ParamsGet.GET.ToString())
            {
                // A new typed document with one BOM_Actual node; each selected record becomes one
                // child element.
                MaterialStructureActual2 yMaterialStructureActual2 = MaterialStructureActual2.CreateDocument();
                BOM_ActualType yBOM_ActualType = yMaterialStructureActual2.BOM_Actual.Append();
                yMaterialStructureActual2.SetSchemaLocation("MaterialStructureActual.xsd");

                IList<MaterialStructureActual> objlstMaterialStructureActual = OBRILIOCode(OBRILIOCompanyNumber);
                foreach (MaterialStructureActual objMaterialStructureActual in objlstMaterialStructureActual)
                {
                    this.MappingXmlBOM(objMaterialStructureActual, yBOM_ActualType);
                }
                string xmlWithSchema = yMaterialStructureActual2.SaveToString(true);
                doc.LoadXml(xmlWithSchema);
                // When a transform file is configured, the caller gets the XSLT output instead of
                // the raw document.
                string transformFile = ApplicationSettings.TransformActualBOM;
                if (!string.IsNullOrEmpty(transformFile))
                {
                    resultado.XMLDoc = XMLObject.XMlTransformXSLT(doc, transformFile);
                }
                else
                {
                    resultado.XMLDoc = doc;
                }
            }
            else if (OperationType == ParamsGet.Confirm.ToString())
            {
                // The records are selected again with the same finder used for GET, so confirming
                // works on whatever matches at the time of the call.
                IList<MaterialStructureActual> objlstMaterialStructureActual = OBRILIOCode(OBRILIOCompanyNumber);
                try
                {
                    // The update runs with objLoginInfo, while a failure is logged under the
                    // instance's li.
                    UpdateSentActualBOM(objlstMaterialStructureActual, OBRILIOCompanyNumber, objLoginInfo);
                    objXlog = new XElement("LogText", LogMessages.UpdatedSuccesfull);
                    xmlLog.Add(objXlog);
                    doc.LoadXml(xmlLog.ToString());
                    resultado.XMLDoc = doc;
                }
                catch (Exception ex)
                {
                    objXlog = new XElement("LogText", LogMessages.UpdatedNoSuccesfull);
                    xmlLog.Add(objXlog);
                    doc.LoadXml(xmlLog.ToString());
                    resultado.XMLDoc = doc;
                    ErrorLogBLL.InsertErrorLog(ex, li);
                }
            }
            return resultado;
        }

        /// <summary>
        /// Selects records by the given code with the finder's Flag set to 1; GetXML uses this same
        /// selection both to export and to confirm.
        /// </summary>
        public IList<MaterialStructureActual> OBRILIOCode(string p_OBRILIOCode)
        {
            return this.Select(new MaterialStructureActualFinder() { OBRILIOCode = p_OBRILIOCode, Flag = 1 });
        }

        /// <summary>
        /// Appends one Material_StructureActual element per record. FlexField1, Identifier and the
        /// two dates are written only when present. Dates use the sortable "s" format before
        /// parsing into the XML date type. The unit element carries only Name and Type.
        /// </summary>
        private void MappingXmlBOM(MaterialStructureActual objMaterialStructureActual, BOM_ActualType BOMActualType)
        {
            Material_StructureActualType newMaterialStructure = BOMActualType.Material_StructureActual2.Append();
            newMaterialStructure.CompanyNumber.Value = objMaterialStructureActual.NumeroEntidad;
            if (!string.IsNullOrEmpty(objMaterialStructureActual.FlexField1))
            {
                newMaterialStructure.FlexField1.Value = objMaterialStructureActual.FlexField1;
            }
            if (!string.IsNullOrEmpty(objMaterialStructureActual.Identifier))
            {
                newMaterialStructure.Identifier.Value = objMaterialStructureActual.Identifier;
            }
            newMaterialStructure.ModelNumber.Value = objMaterialStructureActual.NumeroModelo;
            newMaterialStructure.PartNumber.Value = objMaterialStructureActual.NumeroParte;
            newMaterialStructure.RequiredQuantity.Value = objMaterialStructureActual.RequiredQty;
            newMaterialStructure.REV.Value = objMaterialStructureActual.REV;
            newMaterialStructure.Scrap.Value = objMaterialStructureActual.Scrap;
            // SalesOrderItem is cast to decimal for the Item element, the same field LoadXML turns
            // back into an item number by stripping dots.
            newMaterialStructure.Item.Value = (decimal)objMaterialStructureActual.SalesOrderItem;
            if (objMaterialStructureActual.StartDate.HasValue)
            {
                newMaterialStructure.DateStart.Value = Altova.Types.DateTime.Parse(objMaterialStructureActual.StartDate.Value.ToString("s"));
            }
            if (objMaterialStructureActual.EndDate.HasValue)
            {
                newMaterialStructure.DateEnd.Value = Altova.Types.DateTime.Parse(objMaterialStructureActual.EndDate.Value.ToString("s"));
            }

            XmlV2Class.MaterialStructureActual.MeasureUnit temp = newMaterialStructure.UOM.Append();
            temp.Name.Value = objMaterialStructureActual.UOMName;
            temp.Type2.Value = objMaterialStructureActual.UOMType;

        }

        /// <summary>
        /// Each record is updated on its own with a new object that carries only its id and the
        /// current time as DateSent. The transfer log for the company number is then confirmed
        /// under the "OBRILIO_ACTUAL_BOM" key.
        /// </summary>
        private void UpdateSentActualBOM(IList<MaterialStructureActual> iLstMaterialStructure, string OBRILIOCompanyNumber, LoginInfo objLoginInfo)
        {
            foreach (MaterialStructureActual i in iLstMaterialStructure)
            {
                this.Update(new MaterialStructureActual() { IdMaterialStructureActual = i.IdMaterialStructureActual, DateSent = DateTime.Now });
            }
            LogTransferenceBLL objLogTransferenceBLL = new LogTransferenceBLL(objLoginInfo);
            objLogTransferenceBLL.ConfirmLog(OBRILIOCompanyNumber, "OBRILIO_ACTUAL_BOM");
        }

        /// <summary>
        /// Sets REV on the caller's object before the DAL lookup, so the caller's record keeps that
        /// value afterwards; LoadXML passes null here to search without a revision.
        /// </summary>
        public MaterialStructureActual SelectActualBOM(MaterialStructureActual ObjMaterialStructureActual, string REV)
        {
            SupplyTrack.DAL.MaterialStructureActualDAL objMaterialStructureActualDAL = new SupplyTrack.DAL.MaterialStructureActualDAL();
            ObjMaterialStructureActual.REV = REV;
            return objMaterialStructureActualDAL.SelectActualBOM(ObjMaterialStructureActual);
        }

        #endregion GetXML

        #region ConsumptionBOM

        /// <summary>
        /// For each record it increments and saves the attempt count first, so every call counts as
        /// an attempt even when it fails. Orders are built only for shipped sales orders. The
        /// non-null ones are inserted and their BOM records marked through UpdateBOMConsumption.
        /// Returns true when no error was flagged. An unexpected exception rolls back any open
        /// mapper session and adds a message; it is not rethrown.
        /// </summary>
        public bool GenerateConsumptions(IList<MaterialStructureActual> lstMaterialStructureActual, List<string> logMessages, char Origin)
        {
            IList<ConsumptionOrder> lstConsumptionOrder = new List<ConsumptionOrder>();
            ConsumptionOrder objConsumptionOrder = new ConsumptionOrder();
            OrdenDetalle objOrderDetail = new OrdenDetalle();
            ShippingNotice objShippingNotice = new ShippingNotice();
            ShippingNoticeDetail objShippingNoticeDetailSerch = new ShippingNoticeDetail();
            SupplyTrack.DAL.ConsumptionOrderDAL consumptionOrderDAL = new SupplyTrack.DAL.ConsumptionOrderDAL();
            IList<ShippingNoticeDetail> lstShippingNoticeDetail = new List<ShippingNoticeDetail>();
            OrdenVenta objSalesOrder = new OrdenVenta();
            SupplyTrack.DAL.MaterialStructureActualDAL objMaterialStructureActualDAL = new SupplyTrack.DAL.MaterialStructureActualDAL();
            decimal productQuantity = 0;
            bool errorFlag = false;
            try
            {
                foreach (MaterialStructureActual objMaterialStructureActual in lstMaterialStructureActual)
                {
                    objMaterialStructureActual.AttempCountConsumption = objMaterialStructureActual.AttempCountConsumption + 1;
                    objMaterialStructureActualDAL.Update(objMaterialStructureActual);

                    objConsumptionOrder = new ConsumptionOrder();
                    // A missing detail and an order that is not shipped both lead to the
                    // SalesOrderIsNotShipped message below.
                    objOrderDetail = objOrdenDetalleBLL.Select(objMaterialStructureActual.IdOrderDetail);
                    // Validate if is order and is shipped
                    if ((objOrderDetail is OrdenDetalle && objOrdenVentaBLL.isShipped(objOrderDetail.IdOrden)))
                    {
                        // The order line's quantity is used as the product quantity only when
                        // shipping notices are disabled.
                        productQuantity = objOrderDetail.CantidadOrden;
                        objShippingNoticeDetailSerch.IdSalesOrderDetail = objMaterialStructureActual.IdOrderDetail;
                        lstShippingNoticeDetail = objShippingNoticeDetailBLL.Select(objShippingNoticeDetailSerch);
                        // Records that came with DateStart in LoadXML have no sales order number
                        // yet, so it is taken from the detail's order here.
                        if (objMaterialStructureActual.SalesOrderNumber == null)
                        {
                            objSalesOrder = objOrdenVentaBLL.Select(objOrderDetail.IdOrden);
                            if (objSalesOrder is OrdenVenta)
                            {
                                objMaterialStructureActual.SalesOrderNumber = objSalesOrder.NumeroOrden;
                            }
                        }

                        #region ShippingNotice
                        // With shipping notices enabled, the notice of the first detail found must
                        // be closed. Each notice detail then yields one consumption, using its
                        // shipped quantity and the notice folio as work order number. When no
                        // notice details exist, nothing is produced and no error is flagged.
                        if (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("EnableShippingNotice").BoolResult)
                        {
                            if (lstShippingNoticeDetail != null && lstShippingNoticeDetail.Count > 0)
                            {
                                objShippingNotice = objShippingNoticeBLL.Select(lstShippingNoticeDetail[0].IdShippingNotice);
                                if (!objShippingNotice.Closed)
                                {
                                    logMessages.Add(Resources.Errors.ShippingNoticeNotClosed.Replace("#number#", objShippingNotice.Folio));
                                    errorFlag = true;
                                }
                                else
                                {
                                    foreach (ShippingNoticeDetail objShippingNoticeDetail in lstShippingNoticeDetail)
                                    {
                                        try
                                        {
                                            lstConsumptionOrder.Add(GetConsumptionOrderObject(objMaterialStructureActual, objShippingNoticeDetail.QuantityShipped.Value, objShippingNotice.Folio, Origin));
                                        }
                                        catch (Exception exc)
                                        {
                                            logMessages.Add(exc.Message);
                                            errorFlag = true;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                // Without shipping notices, one consumption uses the order
                                // quantity and the sales order number; a failure here adds its
                                // message but does not set errorFlag.
                                lstConsumptionOrder.Add(GetConsumptionOrderObject(objMaterialStructureActual, productQuantity, objMaterialStructureActual.SalesOrderNumber, Origin));
                            }
                            catch (Exception exc)
                            {
                                logMessages.Add(exc.Message);
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        logMessages.Add(Resources.Errors.SalesOrderIsNotShipped.Replace("#number#", objMaterialStructureActual.SalesOrderNumber));
                        errorFlag = true;
                    }
                }
                consumptionOrderDAL.Map = mapper;

                // GetConsumptionOrderObject returns null when a matching 'W' consumption already
                // exists, so those entries are dropped before inserting.
                List<ConsumptionOrder> newList = lstConsumptionOrder.Where(x => !(x == null)).ToList();

                // The same steps run whether or not a mapper session is open: each order is
                // inserted, then its BOM record is marked through UpdateBOMConsumption.
                if (!mapper.IsSessionStarted)
                {
                    foreach (ConsumptionOrder consumptionOrder in newList)
                    {
                        ConsumptionOrder objConsumptionOrder1 = consumptionOrder;
                        consumptionOrderDAL.Insert(objConsumptionOrder1);
                        this.UpdateBOMConsumption(objConsumptionOrder1.IdMaterialStructureActual);
                    }
                }
                else
                {
                    foreach (ConsumptionOrder consumptionOrder in newList)
                    {
                        ConsumptionOrder objConsumptionOrder1 = consumptionOrder;
                        consumptionOrderDAL.Insert(objConsumptionOrder1);
                        this.UpdateBOMConsumption(objConsumptionOrder1.IdMaterialStructureActual);
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLogBLL.InsertErrorLog(e, li);
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                logMessages.Add(string.Format(Resources.SupplyTrack.TheConsumptionsNotWereCreateddBy, e.Message));
                errorFlag = true;
            }
            return !errorFlag;
        }

        /// <summary>
        /// Builds one consumption order for a record and a product quantity. The required quantity
        /// is converted into the part's own unit when the units differ. Returns null when a
        /// consumption with origin 'W' already exists for the same model, part and sales order.
        /// SupplyTrackValidationException is rethrown wrapped in the
        /// TheConsumptionsNotWereCreateddBy text; other exceptions, such as a null IdPart, pass
        /// unchanged.
        /// </summary>
        public ConsumptionOrder GetConsumptionOrderObject(MaterialStructureActual p_objMaterialStructureActual, decimal p_ProductQuantity, string p_WorkOrderNumber, char Origin)
        {
            try
            {
                int p_IdCatalogoUMXC = -1;
                ConsumptionOrder objConsumptionOrder = new ConsumptionOrder();
                ConversionesUnidadesMedidaFinder umf = new ConversionesUnidadesMedidaFinder();
                IList<ConversionesUnidadesMedida> lstConversionesUnidadesMedida = new List<ConversionesUnidadesMedida>();

                ParteModelo objModelPart = objParteModeloBLL.Select(p_objMaterialStructureActual.IdModel);


                // Part and model are both loaded through the part-model lookup; IdPart.Value
                // throws when LoadXML never resolved a part.
                ParteModelo objPart = objParteModeloBLL.Select(p_objMaterialStructureActual.IdPart.Value);
                decimal? StructureQuantity = p_objMaterialStructureActual.RequiredQty;
                IList<OrdenDetalle> lstOrderDetail = new List<OrdenDetalle>();
                bool conversion = false;

                // A part without a unit of measure cannot be converted or recorded, so it is
                // rejected before any arithmetic.
                if (objPart.IdUMP < 1)
                {
                    throw new SupplyTrackValidationException(Resources.LogMessages.UOMPartNotExists.Replace("#partNumber#", objPart.NumeroCompania));
                }

                // Conversion applies only when the BOM unit and the part unit are both set and
                // differ by id and catalog name, the same rule LoadXML used.
                if (p_objMaterialStructureActual.UOM != objPart.IdUMP && p_objMaterialStructureActual.UOM > 0 && objPart.IdUMP > 0 && objCatalogoBLL.Select(objPart.IdUMP).Name != objCatalogoBLL.Select(p_objMaterialStructureActual.UOM).Name)
                {
                    umf.IdTargetUnit = objPart.IdUMP;
                    umf.IdSourceUnit = p_objMaterialStructureActual.UOM;
                    umf.IdPart = objPart.IdParte;
                    lstConversionesUnidadesMedida = objConversionesUnidadesMedidaBLL.Select(umf);
                    // The third argument to ConvertQuantity is the part id when a part-specific
                    // conversion row exists, and -1 otherwise.
                    if (lstConversionesUnidadesMedida.Count != 0)
                        p_IdCatalogoUMXC = objPart.IdParte;
                    StructureQuantity = objConversionesUnidadesMedidaBLL.ConvertQuantity(p_objMaterialStructureActual.UOM, objPart.IdUMP, p_IdCatalogoUMXC, StructureQuantity.Value);
                    conversion = true;
                    // A null result means no factor was found; both unit names are looked up only
                    // to put them in the error text.
                    if (!StructureQuantity.HasValue)
                    {
                        CatalogoFinder finderCatalogo = new CatalogoFinder();

                        finderCatalogo.IdCatalogo = p_objMaterialStructureActual.UOM;
                        IList<Catalogo> lstCatalogo = objCatalogoBLL.Select(finderCatalogo);
                        string UMOrder = string.Empty;
                        string UMSupplyTrack = string.Empty;
                        if (lstCatalogo.Count > 0)
                            UMOrder = lstCatalogo[0].Name;

                        finderCatalogo.IdCatalogo = objPart.IdUMP;
                        lstCatalogo = objCatalogoBLL.Select(finderCatalogo);
                        if (lstCatalogo.Count > 0)
                            UMSupplyTrack = lstCatalogo[0].Name;

                        throw new SupplyTrackValidationException(string.Format(LogMessages.NO_ConversionFactor.Replace("#partNumber#", objPart.NumeroCompania) + " " + Resources.SupplyTrack.UnidadesImplicadas, UMOrder, UMSupplyTrack));
                    }
                }

                objConsumptionOrder.IdCompany = p_objMaterialStructureActual.IdCompany;
                objConsumptionOrder.WorkOrderNumber = p_WorkOrderNumber;
                objConsumptionOrder.ProductQuantity = p_ProductQuantity;
                objConsumptionOrder.Date = DateTime.Now;
                objConsumptionOrder.IdModelUnitOfMeasure = p_objMaterialStructureActual.UOM;
                objConsumptionOrder.CompanyModelNumber = objModelPart.NumeroCompania;
                objConsumptionOrder.IdModel = objModelPart.IdParte;
                objConsumptionOrder.CompanyPartNumber = objPart.NumeroCompania;
                objConsumptionOrder.IdPart = objPart.IdParte;
                // Incorporated is the converted per-unit quantity times the product quantity,
                // while Scrap is multiplied unconverted. Example: RequiredQty converted to 2.5,
                // Scrap 0.1 and product quantity 4 give Incorporated 10 and Scrap 0.4.
                objConsumptionOrder.Incorporated = StructureQuantity.Value * p_ProductQuantity;
                objConsumptionOrder.Scrap = p_objMaterialStructureActual.Scrap * p_ProductQuantity;
                objConsumptionOrder.Wastage = 0;
                // The part's unit is recorded when a conversion happened, otherwise the BOM's
                // unit, which then already equals or matches the part's unit.
                objConsumptionOrder.IdPartUnitOfMeasure = conversion ? objPart.IdUMP : p_objMaterialStructureActual.UOM;
                objConsumptionOrder.Variance = 0;
                objConsumptionOrder.Origin = Origin;
                objConsumptionOrder.SalesOrderNumber = p_objMaterialStructureActual.SalesOrderNumber;
                // IdSalesOrder is filled only when the record has an order detail and the detail
                // lookup returns a row.
                if (p_objMaterialStructureActual.IdOrderDetail > 0)
                {
                    lstOrderDetail = objOrdenDetalleBLL.Select(new OrdenDetalleFinder() { IdPartesXOrdenCompra = p_objMaterialStructureActual.IdOrderDetail });
                    if (lstOrderDetail.Count > 0)
                        objConsumptionOrder.IdSalesOrder = lstOrderDetail[0].IdOrden;
                }

                // Any existing consumption with origin 'W' for this model, part and sales order
                // blocks a new one; only a new order gets the link back to its BOM record.
                if (objConsumptionOrderBLL.Select(new ConsumptionOrderFinder() { Origin = 'W', IdModel = objConsumptionOrder.IdModel, IdPart = objConsumptionOrder.IdPart, SalesOrderNumber = p_objMaterialStructureActual.SalesOrderNumber }).Count < 1)
                {
                    objConsumptionOrder.IdMaterialStructureActual = p_objMaterialStructureActual.IdMaterialStructureActual;
                    return objConsumptionOrder;
                }

                return null;
            }
            catch (SupplyTrackValidationException e)
            {
                throw new SupplyTrackValidationException(String.Format(Resources.SupplyTrack.TheConsumptionsNotWereCreateddBy, e.Message), e);
            }
        }

        /// <summary>
        /// Passes the attempt limit to the DAL, which decides which records still need
        /// consumptions; GenerateConsumptions raises the attempt count that this limit is compared
        /// with.
        /// </summary>
        public IList<MaterialStructureActual> SelectBOMPendingCreateConsumption(int MaxAttemptCountGenerateConsumption)
        {
            SupplyTrack.DAL.MaterialStructureActualDAL objMaterialStructureActualDAL = new SupplyTrack.DAL.MaterialStructureActualDAL();
            return objMaterialStructureActualDAL.SelectBOMPendingCreateConsumption(MaxAttemptCountGenerateConsumption);
        }

        /// <summary>
        /// Marks the BOM record as consumed once its consumption order is inserted and returns the
        /// DAL's integer result.
        /// </summary>
        public int UpdateBOMConsumption(int p_IdMaterialStructureActual)
        {
            SupplyTrack.DAL.MaterialStructureActualDAL objMaterialStructureActualDAL = new SupplyTrack.DAL.MaterialStructureActualDAL();
            return objMaterialStructureActualDAL.UpdateBOMConsumption(p_IdMaterialStructureActual);
        }

        #endregion

        #region DataMassLoader

        #region RunDataMassLoading
        /// <summary>
        /// Registers a process object for the file in ProcessFileControl once, copied from its
        /// ProcessingFiles row, then runs it on a new thread. The thread fetches the object again
        /// by id and disposes it after Run. The method returns at once, and exceptions on that
        /// thread are not caught here.
        /// </summary>
        public void RunDataMassLoading(int IdProcessingFile, HttpContext context)
        {
            int processId = IdProcessingFile;
            if (ProcessFileControl.Get(processId) == null)
            {
                Objects.ProcessingFiles pcf = new ProcessingFilesBLL(li).SelectProcessingFilesById(processId);
                MaterialStructureActualProcessFile p = new MaterialStructureActualProcessFile
                {
                    CurrentStatusString = pcf.ProcessStatusType,
                    IdCompany = pcf.IdCompany,
                    IdProcess = pcf.IdProcessingFile,
                    IdTableByProcessType = pcf.IdTableByProcessType,
                    LastModificationDate = pcf.LastModificationDateUTC,
                    LastStatusChange = pcf.LastStatusChangedUTC,
                    ProcessedRecords = pcf.ProcessedRecords,
                    ProcessingFile = pcf.ProcessingFile,
                    TotalRecords = pcf.TotalRecords,
                    UploadDate = pcf.UploadDateUTC,
                    UploaderUser = pcf.UploaderUser
                };
                ProcessFileControl.Add(p);
            }
            Thread thread = new Thread(delegate()
                {
                    using (AbstractProcessFile process = ProcessFileControl.Get(processId))
                    {
                        process.Run();
                    }
                });
            thread.Start();
        }
        #endregion

        #region SelectDataMassLoadingByIdProcessingFile
        /// <summary>
        /// Returns the staged mass-loading rows for one processing file through a new DAL instance
        /// that is not given the mapper.
        /// </summary>
        public IList<DataMassLoading_ActualBOM> SelectDataMassLoadingByIdProcessingFile(int id)
        {
            SupplyTrack.DAL.MaterialStructureActualDAL objMaterialStructureActualDAL = new SupplyTrack.DAL.MaterialStructureActualDAL();
            return objMaterialStructureActualDAL.SelectDataMassLoadingByIdProcessingFile(id);
        }
        #endregion

        #region DeleteDataMassLoading
        /// <summary>
        /// Removes one staged mass-loading row through a new DAL instance that is not given the
        /// mapper.
        /// </summary>
        public void DeleteDataMassLoading(DataMassLoading_ActualBOM obj)
        {
            SupplyTrack.DAL.MaterialStructureActualDAL objMaterialStructureActualDAL = new SupplyTrack.DAL.MaterialStructureActualDAL();
            objMaterialStructureActualDAL.DeleteDataMassLoading(obj);
        }
        #endregion

        #region InsertMaterialStructureActualDataMassLoading

        /// <summary>
        /// Inserts a record through the mass-loading path of the DAL, separate from the Insert used
        /// by LoadXML.
        /// </summary>
        public void InsertMaterialStructureActualDataMassLoading(MaterialStructureActual obj)
        {
            SupplyTrack.DAL.MaterialStructureActualDAL objMaterialStructureActualDAL = new SupplyTrack.DAL.MaterialStructureActualDAL();
            objMaterialStructureActualDAL.InsertMaterialStructureActualDataMassLoading(obj);
        }

        #endregion

        #region DataMassLoading_ActualBOMConsumptionsByInvoice

        /// <summary>
        /// Removes one staged consumptions-by-invoice row through a new DAL instance.
        /// </summary>
        public void DeleteDataMassLoading_ActualBOMConsumptionsByInvoice(DataMassLoading_ActualBOMConsumptionsByInvoice obj)
        {
            SupplyTrack.DAL.MaterialStructureActualDAL objMaterialStructureActualDAL = new SupplyTrack.DAL.MaterialStructureActualDAL();
            objMaterialStructureActualDAL.DeleteDataMassLoading_ActualBOMConsumptionsByInvoice(obj);
        }

        /// <summary>
        /// Returns the staged consumptions-by-invoice rows that match the given object.
        /// </summary>
        public IList<DataMassLoading_ActualBOMConsumptionsByInvoice> SelectDMLConsumptionsInvoiceByIdProcessingFile(DataMassLoading_ActualBOMConsumptionsByInvoice obj)
        {
            SupplyTrack.DAL.MaterialStructureActualDAL objMaterialStructureActualDAL = new SupplyTrack.DAL.MaterialStructureActualDAL();
            return objMaterialStructureActualDAL.SelectDMLConsumptionsInvoiceByIdProcessingFile(obj);
        }

        /// <summary>
        /// Inserts a record through the by-invoice mass-loading path and returns the DAL's integer
        /// result.
        /// </summary>
        public int InsertMaterialStructureActualDataMassLoadingByInvoice(MaterialStructureActual obj)
        {
            SupplyTrack.DAL.MaterialStructureActualDAL objMaterialStructureActualDAL = new SupplyTrack.DAL.MaterialStructureActualDAL();
            return objMaterialStructureActualDAL.InsertMaterialStructureActualDataMassLoadingByInvoice(obj);
        }

        #endregion

        #endregion
    }
}
