/*
 * Processes staged actual-BOM-by-invoice rows for one processing file, one row at a time, until
 * the staging select returns null or the file is cancelled or stopped. For each row, Run resolves
 * the company, model, part, unit of measure, sales order, invoice and their item numbers to ids.
 * Each failed lookup appends an HTML line to LogMessage. It then reuses a matching material
 * structure record or inserts a new one, and calls GenerateConsumption. GenerateConsumption
 * converts the required quantity to the part's unit and inserts a consumption order. Counters and
 * the row's outcome are saved after every row, and the file is set inactive once no staged row
 * remains.
 */
namespace SupplyTrack.DataMassLoading
{
    using SupplyTrack.BLL;
    using SupplyTrack.Enums;
    using SupplyTrack.Objects;
    using SupplyTrack.Tools;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DataMassLoading = SupplyTrack.Objects.DataMassLoading_ActualBOMConsumptionsByInvoice;
    using ProcessingFile = SupplyTrack.Objects.ProcessingFiles;
    using ParteModelo = SupplyTrack.Objects.ParteModelo;
    /// <summary>
    /// Run uses the Hits, ProcessedRecords, IdProcess and IdCompany members inherited from
    /// AbstractProcessFile as shared progress state and context.
    /// </summary>
    public class ActualBOMByInvoiceProccesFile : AbstractProcessFile
    {
        public override void Run()
        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            DAL.MaterialStructureActualDAL dalMaterialActual = new DAL.MaterialStructureActualDAL();
            MaterialStructureActual objMaterialActual = new MaterialStructureActual();
            IList<MaterialStructureActual> materialstructlist = new List<MaterialStructureActual>();
            DataMassLoading dataObj;
            // Fetches the first staged row for this processing file. The loop below ends only when
            // the same select, repeated after each row is saved, returns null.
            dataObj = dalMaterialActual.SelectDataMassLoading_ActualBOMCByInvoice(new DataMassLoading() { IdProcessingFile = this.IdProcess});
            DAL.ProcessingFilesDAL procfilesdal = new DAL.ProcessingFilesDAL();
            ProcessingFile objProFile = new ProcessingFile();
            DAL.ParteModeloDAL modelpartDAL = new DAL.ParteModeloDAL();
            ParteModelo parteModelo = new ParteModelo() {IdCompania = this.IdCompany };
            Parte modelbill = new Parte();
            Parte part = new Parte();
            DAL.OrdenVentaDAL OrdenVentaDAL= new DAL.OrdenVentaDAL();
            IList<OrdenVenta> so = new List <OrdenVenta>();
            OrdenDetalleFinder ordDetail = new OrdenDetalleFinder();
            OrdenDetalle soItem = new OrdenDetalle();
            DAL.OrdenDetalleDAL OrdenDetalleDAL = new DAL.OrdenDetalleDAL();
            FacturaFinder inv = new FacturaFinder();
            FacturaVenta si = new FacturaVenta();
            DAL.FacturaVentaDAL FacturaVentaDAL = new DAL.FacturaVentaDAL();
            DAL.FacturaDetalleVentaDAL FacturaVentaDetalleDAL = new DAL.FacturaDetalleVentaDAL();
            DAL.CatalogoDAL CatalogoDAL= new DAL.CatalogoDAL();
            DAL.EntidadDAL entityDAL = new DAL.EntidadDAL();
            IList<Entidad> entityList = new List<Entidad>();
            EntidadFinder entFinder = new EntidadFinder();
            DAL.ConsumptionOrderDAL cosumptDAL = new DAL.ConsumptionOrderDAL();
            BLL.ProcessingFilesBLL bllProfile = new BLL.ProcessingFilesBLL(login);
            DAL.ConversionesUnidadesMedidaDAL convDal = new DAL.ConversionesUnidadesMedidaDAL();
            IList<ConversionesUnidadesMedida> converlist = new List<ConversionesUnidadesMedida>();
            BLL.MaterialStructureActualBLL materialbll = new BLL.MaterialStructureActualBLL(login);
            while (dataObj != null)
            {
                bool saleParameter = false;
                string salestring = string.Empty;
                objProFile.IdProcessingFile = this.IdProcess;
                objProFile.ProcessType = "ConsumptionsByInvoice";
                // The processing file is reloaded on every pass, so a cancel or stop set elsewhere
                // takes effect before the next row. The returned object then carries the counters
                // written further down.
                objProFile = bllProfile.SelectProcessingFilesDetail(objProFile);
                ProcessStatusType status = ProcessStatusTool.GetEnum(objProFile.ProcessStatusType);
                // Breaking here leaves the current row unprocessed. The final select after the
                // loop then still finds a row, so the file status is not set to inactive.
                if (status == ProcessStatusType.Cancelado || status == ProcessStatusType.Detenido)
                {
                    break;
                }
                try
                {
                    #region get ids
                    dataObj.IdCompany = this.IdCompany;
                    entFinder.IdEntidad = this.IdCompany;
                    entityList = entityDAL.SelectentityById(entFinder);
                    // This takes the first entity returned for the company id. An empty result
                    // throws here, and the outer catch records the error on the row.
                    dataObj.CompanyNumber = entityList[0].NumeroEntidad;
                    // MODEL
                    parteModelo.NumeroParteCompania = dataObj.ModelNumber;
                    // The same ParteModelo finder is reused for both lookups. Only the number and
                    // the type change: 'M' here for the model, 'P' below for the part.
                    parteModelo.Tipo = 'M';
                    modelbill = modelpartDAL.SelectParteByIdCompany(parteModelo);
                    if (modelbill != null)
                    {
                        dataObj.IdModel = modelbill.IdParte;
                    }
                    else {
                        dataObj.LogMessage += SupplyTrack.Resources.LogMessages.ModelNotExist.Replace("{0}", dataObj.ModelNumber) + "<br>";
                    }
                    // PART
                    parteModelo.NumeroParteCompania = dataObj.PartNumber;
                    parteModelo.Tipo = 'P';
                    part = modelpartDAL.SelectParteByIdCompany(parteModelo);
                    if (part != null)
                    {
                        dataObj.IdPart = part.IdParte;
                    }
                    else
                    {
                        dataObj.LogMessage += SupplyTrack.Resources.LogMessages.PartNotExist.Replace("{0}", dataObj.PartNumber) + "<br>";
                    }
                    // UOM
                    Catalogo um = new Catalogo();
                    um.Name = dataObj.UOM;
                    um = CatalogoDAL.SelectMeasurementUnitActive(um);
                    if (um != null)
                    {
                        dataObj.IdUOM = um.IdCatalogo;
                    }
                    else {
                        dataObj.LogMessage += SupplyTrack.Resources.LogMessages.UnitofMeasureNotExist.Replace("{0}", dataObj.UOM) + "<br>"; 
                    }
                    string saleUmNumberDB;
                    if (part != null)
                    {
                        Catalogo saleUomP = new Catalogo();
                        saleUomP = CatalogoDAL.Select(part.IdUMP);
                        saleUmNumberDB = saleUomP.Name;
                        // A conversion is looked up only when the unit differs from the part's
                        // primary unit both by id and by name. A unit with a different id but the
                        // same name counts as the same unit.
                        if (part.IdUMP != dataObj.IdUOM && saleUmNumberDB != dataObj.UOM)
                        {
                            // First a part-specific conversion is tried from the file's unit to
                            // the part's unit. Only if none exists is a generic conversion tried
                            // without a part. A message is logged only when both fail.
                            saleParameter = convDal.SelectUM(new ConversionesUnidadesMedida()
                            {
                                IdUnidadOrigen = dataObj.IdUOM,
                                IdUnidadDestino = part.IdUMP,
                                IdParte = part.IdParte
                            });
                            if (!saleParameter)
                            {
                                saleParameter = convDal.SelectUM(new ConversionesUnidadesMedida()
                                {
                                    IdUnidadOrigen = dataObj.IdUOM,
                                    IdUnidadDestino = part.IdUMP
                                });
                                if (!saleParameter)
                                {
                                    dataObj.LogMessage += SupplyTrack.Resources.LogMessages.InvalidConversionForPartNumber.Replace("{AUM}", dataObj.UOM).Replace("{PUM}", saleUmNumberDB).Replace("#PARTNUMBER#", dataObj.PartNumber) + "<br>";
                                }
                            }
                        }
                    }
                    // Sales Order
                    so = OrdenVentaDAL.SelectByNumberAndIdCompany(new OrdenFinder() {
                         NumeroOrden = dataObj.SalesOrderNumber, IdCompania = this.IdCompany});
                    // Only the first sales order returned for the number and company is used.
                    if (!(so.Count > 0))
                    {
                        dataObj.LogMessage += SupplyTrack.Resources.LogMessages.SalesOrderNotExists.Replace("{0}", dataObj.SalesOrderNumber) + "<br>";
                    }
                    else
                    {
                        dataObj.IdSalesOrder =  so[0].IdOrden;
                    }
                    // Sales Invoice
                    inv.NumeroFactura = dataObj.SalesInvoiceNumber;
                    inv.IdCompania = this.IdCompany;
                    si = FacturaVentaDAL.SelectInvoiceByNumber(new FacturaVenta()
                    {
                        NumeroFactura = dataObj.SalesInvoiceNumber,
                        IdCompania = this.IdCompany
                    });
                    if (si == null)
                    {
                        dataObj.LogMessage += SupplyTrack.Resources.LogMessages.InvoiceNumberNotFound.Replace("{0}", dataObj.SalesInvoiceNumber)+ "<br>";
                    }
                    else
                    {
                        dataObj.IdSalesInvoice = si.IdFactura;
                    }
                    // Sales Invoice Detail
                   salestring = dataObj.SalesInvoiceItem;
                    FacturaDetalleVenta facturaDetalle = new FacturaDetalleVenta();
                   
                    // A null or empty invoice item becomes -1. Any other text goes to int.Parse,
                    // and non-numeric text ends in the outer catch.
                    facturaDetalle.Item = (((salestring != null) && !(salestring == string.Empty))) ? int.Parse(salestring) : -1;
                    facturaDetalle.IdFactura = ((si != null)) ? si.IdFactura : -1;
                    // The invoice detail is matched by item, invoice id and model id. Each missing
                    // id is sent as -1 so the lookup still runs and simply finds nothing.
                    facturaDetalle.IdParte = dataObj.IdModel ?? -1;
                    facturaDetalle = FacturaVentaDetalleDAL.SelectObjectFacturaDetalleVentaByItem(facturaDetalle);

                    if (facturaDetalle == null)
                    {
                        dataObj.LogMessage += SupplyTrack.Resources.LogMessages.SaleInvoiceItemNotFound.Replace("{0}", dataObj.SalesInvoiceItem).Replace("{1}", dataObj.SalesInvoiceNumber) + "<br>";
                    }
                    else
                    {
                        dataObj.IdSalesInvoiceItem = facturaDetalle.IdDetalleFactura;
                    }
                    // Sales Order Detail
                    ordDetail.Item = (dataObj.SalesOrderItem == null) ? -1 : int.Parse(dataObj.SalesOrderItem);
                    ordDetail.IdOrden = dataObj.IdSalesOrder ?? -1;
                    ordDetail.IdPartModel = dataObj.IdModel ?? -1;
                    ordDetail.IdFacturaDetalle = dataObj.IdSalesInvoiceItem ?? -1;
                    soItem = OrdenDetalleDAL.SelectOrdenCompraByItemAndIdOrden(ordDetail);
                    if (soItem == null)
                    {
                        dataObj.LogMessage += SupplyTrack.Resources.LogMessages.SalesOrdertemNotFound.Replace("{0}", dataObj.SalesOrderItem).Replace("{1}", dataObj.SalesOrderNumber) + "<br>";
                    }
                    else
                    {
                        dataObj.IdSalesOrderItem = soItem.IdPartesXOrdenCompra;
                    }
                    // required fields
                    if (string.IsNullOrEmpty(dataObj.RevisionDate))
                    {
                        dataObj.LogMessage += SupplyTrack.Resources.LogMessages.RevisionDateMandatory + "<br>";
                    }
                    #endregion
                    // This increments the inherited Hits counter and copies the new value onto the
                    // processing file record saved at the end of the pass.
                    objProFile.Hits = Hits += 1;
                    objMaterialActual = new MaterialStructureActual();
                    objMaterialActual.IdPart = dataObj.IdPart ?? -1;
                    objMaterialActual.IdModel = dataObj.IdModel ?? -1;
                    // Missing part and model ids default to -1, while missing order and invoice
                    // detail ids default to 0 in this search.
                    objMaterialActual.IdOrderDetail = dataObj.IdSalesOrderItem ?? 0;
                    objMaterialActual.IdInvoiceDetail = dataObj.IdSalesInvoiceItem ?? 0;
                    materialstructlist = dalMaterialActual.SelectMaterialStructure_ActualBOMCByInvoice(objMaterialActual);
                    
                    // The company is filled in on the shared login before SettingsBLL is built
                    // from it. This lets the AcceptRepeatInCurrentBom setting be read in the
                    // context of the company being processed.
                    if (login.IdCompany == -1) login.IdCompany = this.IdCompany;
                   // With repeats not accepted, exactly one existing record is either reported as
                   // already consumed or reused for consumption. When repeats are accepted, or no
                   // record exists, the final else branch inserts a new record.
                   if (materialstructlist.Count == 1 && !new SettingsBLL(login).SelectColumnValueFromSettinsByColumnNameBool("AcceptRepeatInCurrentBom").BoolResult)
                    {
                        if (materialstructlist[0].Consumption)
                        {
                            // An already consumed record is logged but the row is still marked
                            // valid, so no new consumption is generated for it.
                            dataObj.LogMessage += SupplyTrack.Resources.LogMessages.ActualBOMAlreadyExist + "<br>";
                            dataObj.IsValid = true;
                        }
                        else
                        {
                            try
                            {
                                // The existing record is reused only if no lookup above logged a
                                // problem. If one did, IsValid is left as it came from the staging
                                // row.
                                if (string.IsNullOrEmpty(dataObj.LogMessage))
                                {
                                    dataObj.IsValid = true;
                                    this.GenerateConsumption(materialstructlist[0], dataObj.SalesOrderNumber, dataObj);
                                    if (string.IsNullOrEmpty(dataObj.LogMessage))
                                    {
                                        dataObj.IsValid = true;
                                    }
                                    else
                                    {
                                        dataObj.IsValid = false;
                                    }
                                }
                            }

                            catch (Exception ex)
                            {
                                // If consumption generation throws, the matched record is
                                // physically deleted and the error id is appended to the row's
                                // log.
                                dalMaterialActual.PhysicalDelete(materialstructlist[0].IdMaterialStructureActual);
                                dataObj.IsValid = false;
                                int number = ErrorLogBLL.InsertErrorLog(ex, login);
                                dataObj.LogMessage += Resources.Errors.AnErrorOccurredWithTheId + number.ToString() + "<br>";
                            }
                        }
                    }
                   else if (materialstructlist.Count > 1 && !new SettingsBLL(login).SelectColumnValueFromSettinsByColumnNameBool("AcceptRepeatInCurrentBom").BoolResult)
                    {
                        // Several matching records with repeats not accepted make the row invalid
                        // without touching any of them.
                        dataObj.LogMessage += SupplyTrack.Resources.LogMessages.ActualBOMAmbiguous + "<br>";
                        dataObj.IsValid = false;
                    }
                   else {
                        // Every failed lookup above appends to LogMessage. Reaching the insert
                        // with it empty means the model, sales order item, invoice item and unit
                        // ids were all resolved, so the casts below have values.
                        if (string.IsNullOrEmpty(dataObj.LogMessage))
                        {
                            try
                            {
                                // IsValid is set before GenerateConsumption runs, because
                                // GenerateConsumption only inserts an order while IsValid is still
                                // true.
                                dataObj.IsValid = true;
                                DateTime? empty = null;
                                MaterialStructureActual materialActual = new MaterialStructureActual();
                                materialActual.IdCompany = (int)dataObj.IdCompany;
                                materialActual.IdModel = (int)dataObj.IdModel;
                                materialActual.IdPart = dataObj.IdPart;
                                materialActual.IdOrderDetail = (int)dataObj.IdSalesOrderItem;
                                materialActual.IdInvoiceDetail = (int)dataObj.IdSalesInvoiceItem;
                                materialActual.RequiredQty = dataObj.RequiredQty;
                                materialActual.Scrap = dataObj.ScrapQty;
                                materialActual.REV = dataObj.RevisionDate;
                                materialActual.Identifier = dataObj.Identifier;
                                materialActual.UOM = (int)dataObj.IdUOM;
                                materialActual.ModifiedDate = System.DateTime.Now;
                                materialActual.Used = false;
                                materialActual.FlexField1 = dataObj.FlexField;
                                materialActual.DateSent = System.DateTime.Now;
                                // A null start or end date stays null; any other text goes through
                                // Convert.ToDateTime, and a failure there lands in the catch of
                                // this branch.
                                materialActual.StartDate = dataObj.StartDate == null ? empty : Convert.ToDateTime(dataObj.StartDate);
                                materialActual.EndDate = dataObj.EndDate == null ? empty : Convert.ToDateTime(dataObj.EndDate);
                                materialActual.Origin = 'D';
                                materialActual.IdProcessingFile =dataObj.IdProcessingFile;

                                int idMaterial = materialbll.InsertMaterialStructureActualDataMassLoadingByInvoice(materialActual);
                                // A non-positive id means nothing was inserted. In that case no
                                // consumption is generated and the row keeps IsValid true with no
                                // message.
                                if (idMaterial > 0)
                                {
                                    try
                                    {
                                        // The record is reloaded by its new id, so
                                        // GenerateConsumption works with the stored record,
                                        // including its id, rather than the object built above.
                                        objMaterialActual = dalMaterialActual.SelectMaterialStructureActualByID(idMaterial);
                                        this.GenerateConsumption(objMaterialActual, dataObj.SalesOrderNumber, dataObj);
                                        if (string.IsNullOrEmpty(dataObj.LogMessage))
                                        {
                                            dataObj.IsValid = true;
                                        }
                                        else
                                        {
                                            dataObj.IsValid = false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The newly inserted record is removed when consumption
                                        // fails, so it is not left behind without its consumption
                                        // order.
                                        dalMaterialActual.PhysicalDelete(idMaterial);
                                        dataObj.IsValid = false;
                                        int number = ErrorLogBLL.InsertErrorLog(ex, login);
                                        dataObj.LogMessage += Resources.Errors.AnErrorOccurredWithTheId + number.ToString() + "<br>";
                                    }
                                }

                            }
                            catch (Exception ex)
                            {
                                dataObj.IsValid = false;
                                int number = ErrorLogBLL.InsertErrorLog(ex, login);
                                dataObj.LogMessage += Resources.Errors.AnErrorOccurredWithTheId + number.ToString() + "<br>";
                            }
                        }
                        else {
                            dataObj.IsValid = false;
                        }
                        }
                }
                catch (Exception ex)
                {
                    // Any exception not handled in the inner branches is written to the error log.
                    // Its returned id is appended to the row's message and the row is saved as
                    // invalid.
                    int number = ErrorLogBLL.InsertErrorLog(ex, login);
                    dataObj.LogMessage += Resources.Errors.AnErrorOccurredWithTheId + number.ToString() + "<br>";
                    dataObj.IsValid = false;
                    dalMaterialActual.UpdateDataMassLoading_ActualBOMCByInvoice(dataObj);
                }
                // The inherited ProcessedRecords counter is incremented for every row reached,
                // valid or not, and the processing file is saved with it and with Hits.
                objProFile.ProcessedRecords = ProcessedRecords += 1;
                procfilesdal.Update(objProFile);
                dalMaterialActual.UpdateDataMassLoading_ActualBOMCByInvoice(dataObj);
                dataObj = dalMaterialActual.SelectDataMassLoading_ActualBOMCByInvoice(new DataMassLoading() { IdProcessingFile = this.idProcess });
            }
            // This select repeats the loop's own select. Null here means every staged row was
            // handled, and only then is the file marked inactive with UTC timestamps.
            dataObj = dalMaterialActual.SelectDataMassLoading_ActualBOMCByInvoice(new DataMassLoading() { IdProcessingFile = this.idProcess });
            if (dataObj == null)
            {
                objProFile.ProcessStatusSTR = SupplyTrack.Enums.ProcessStatusTool.GetCode(ProcessStatusType.Inactivo);
                objProFile.LastModificationDateUTC = System.DateTime.UtcNow;
                objProFile.LastStatusChangedUTC = System.DateTime.UtcNow;
                procfilesdal.UpdateStatusProcess(objProFile);
            }
        }
        /// <summary>
        /// Builds one consumption order from a material structure record and returns its id, or -1
        /// when validation fails and nothing is inserted. It may reduce IsValid and append messages
        /// on the staged row, and it multiplies RequiredQty on the passed record by any conversion
        /// factor.
        /// </summary>
        public int GenerateConsumption(MaterialStructureActual objMaterial,string SalesOrderNumber,DataMassLoading objDataMassLoading)
        {
            DAL.ParteModeloDAL ParteModeloDAL = new DAL.ParteModeloDAL();
            ParteModelo objP = new ParteModelo();
            ParteModelo modelBill = new ParteModelo();
            ParteModelo part = new ParteModelo();
            DAL.FacturaDAL fDalSup = new DAL.FacturaDAL();
            DAL.PartsXSupplierDAL PartsXSupplierDAL = new DAL.PartsXSupplierDAL();
            PartsXSupplierFinder partsXsupFin = new PartsXSupplierFinder();
            PartsXSupplier objPXSParte = new PartsXSupplier();
            DAL.FacturaDetalleDAL facturaDetalleDAL = new DAL.FacturaDetalleDAL();
            IList<FacturaDetalle> detallefactura = new List<FacturaDetalle>();
            DAL.OrdenDetalleDAL OrdenDetalleDAL = new DAL.OrdenDetalleDAL();
            Catalogo first = new Catalogo();
            DAL.CatalogoDAL catalogoDAL = new DAL.CatalogoDAL();
            DAL.ConversionesUnidadesMedidaDAL conversions = new DAL.ConversionesUnidadesMedidaDAL();
            IList<ConversionesUnidadesMedida> converList = new List<ConversionesUnidadesMedida>();
            DAL.MaterialStructureActualDAL consolute = new DAL.MaterialStructureActualDAL();
            IList<ConversionesUnidadesMedida> conver = new List<ConversionesUnidadesMedida>();
            DAL.ConsumptionOrderDAL ordDAL = new DAL.ConsumptionOrderDAL();
            IList<ConversionesUnidadesMedida> conSupplier = new List<ConversionesUnidadesMedida>();
            int idOrd = -1;
            decimal? factor = null;
            // The supplier comes from the invoice of the record's invoice detail. A supplier id of
            // -1 becomes 0 before the part-by-supplier lookup.
            int IdPXSFac = fDalSup.SelectFacturaByIdDetalleFactura((int)objMaterial.IdInvoiceDetail).IdProveedor != -1 ? fDalSup.SelectFacturaByIdDetalleFactura((int)objMaterial.IdInvoiceDetail).IdProveedor : 0;
            partsXsupFin.IdParte = (int)objMaterial.IdPart;
            partsXsupFin.IdProveedor = IdPXSFac;
            objPXSParte = PartsXSupplierDAL.SelectPartBySupplier(partsXsupFin);
            // A missing part-supplier link becomes -1, and that value is then used when searching
            // for supplier-specific conversions.
            int numPartXSupplier = objPXSParte == null ? -1 : objPXSParte.IdParteProveedor;
            objP.IdParte = (int)objMaterial.IdPart;
            part = ParteModeloDAL.SelectParteById(objP);
            string partNumberComp = part == null ? null : part.NumeroParteCompania;
            int mpUM = part == null ? -1 : part.IdUMP;
            objP.IdParte = objMaterial.IdModel;
            modelBill = ParteModeloDAL.SelectParteById(objP);
            string modelNumberComp = modelBill == null ? null : modelBill.NumeroParteCompania;
            detallefactura = facturaDetalleDAL.SelectAllInvoices((int)objMaterial.IdInvoiceDetail);
            // The product quantity is the primary-unit quantity of the first invoice detail
            // returned. Both consumed and scrap quantities are later multiplied by it.
            decimal qtyPO = detallefactura[0].CantidadUMP;
            int saleOrdItem = OrdenDetalleDAL.SelectIdOrdenCompra((int)objMaterial.IdOrderDetail);
            first = catalogoDAL.SelectObjCatalogo(new Catalogo() { IdCatalogo = mpUM });
            string mpUMStr = (first == null) ? null : first.Name;
            first = catalogoDAL.SelectObjCatalogo(new Catalogo() { IdCatalogo = objMaterial.UOM });
            string actualBomuom = (first == null) ? null : first.Name;
            // As in Run, conversion applies only when the part's unit and the record's unit differ
            // both by id and by name.
            if (mpUM != objMaterial.UOM && mpUMStr != actualBomuom)
            {
                // This checks whether any part-specific conversion exists between the two units.
                // If one does, a supplier-specific conversion is preferred.
                converList = conversions.SelectCompanyConversionsChanged(new ConversionesUnidadesMedidaFinder()
                {
                    IdPart = objMaterial.IdPart,
                    IdSourceUnit = objMaterial.UOM,
                    IdTargetUnit = mpUM
                });
                if (converList.Count > 0)
                {
                    conver = conversions.SelectUnidadMedidaBySupplier(new ConversionesUnidadesMedida()
                    {
                        IdParte = objMaterial.IdPart,
                        IdUnidadOrigen = objMaterial.UOM,
                        IdUnidadDestino = mpUM,
                        IdParteProveedor = numPartXSupplier
                    });
                    // More than one supplier conversion is reported as duplicated and makes the
                    // row invalid. The factor still falls back to the first part conversion, but
                    // no order is inserted because IsValid is now false.
                    if (conver.Count > 1)
                    {
                        objDataMassLoading.LogMessage += Resources.LogMessages.DuplicatedConversion.Replace("{0}", actualBomuom).Replace("{1}", mpUMStr);
                        objDataMassLoading.IsValid = false;
                    }
                    else if (conver.Count == 1)
                    {
                        factor = conver[0].Factor;
                    }
                    // With no single supplier match, the first part-specific conversion is used.
                    // For example, if it has factor 0.5, a required quantity of 2 becomes 1.
                    if (factor == null)
                    {
                        factor = converList[0].Factor;
                    }

                }
                else {
                    // Without a part-specific conversion, a generic one with no part and no
                    // supplier is searched. Exactly one match gives the factor; zero or several
                    // make the row invalid.
                    conSupplier = conversions.SelectUnidadMedidaBySupplier(new ConversionesUnidadesMedida()
                    {
                        IdUnidadOrigen = objMaterial.UOM,
                        IdUnidadDestino = mpUM,
                        IdParte = null,
                        IdParteProveedor = null
                    });
                    if (conSupplier.Count > 1)
                    {
                        objDataMassLoading.LogMessage += Resources.LogMessages.DuplicatedConversion.Replace("{0}", actualBomuom).Replace("{1}", mpUMStr);
                        objDataMassLoading.IsValid = false; 
                    }
                    else if (conSupplier.Count == 1)
                    {
                        factor = conSupplier[0].Factor;
                    }
                    else
                    {
                        objDataMassLoading.IsValid = false;
                        objDataMassLoading.LogMessage += Resources.LogMessages.InvalidConversion.Replace("{AUM}", actualBomuom).Replace("{1}", mpUMStr);
                    }
                }
                // Only the required quantity is converted; scrap stays in the record's own unit.
                if (factor != null)
                {
                    objMaterial.RequiredQty = objMaterial.RequiredQty * (decimal)factor;
                }
            }
            // The order is inserted only if no check here or in Run flagged the row. For example,
            // RequiredQty 1 and Scrap 0.1 with a product quantity of 10 give Incorporated 10 and
            // Scrap 1.
            if (objDataMassLoading.IsValid && string.IsNullOrWhiteSpace(objDataMassLoading.LogMessage))
            {
                decimal nReq = objMaterial.RequiredQty * qtyPO;
                decimal nScr = objMaterial.Scrap * qtyPO;
                idOrd = ordDAL.Insert(new ConsumptionOrder()
                {
                    IdCompany = objMaterial.IdCompany,
                    IdModel = objMaterial.IdModel,
                    WorkOrderNumber = SalesOrderNumber,
                    ProductQuantity = qtyPO,
                    Date = System.DateTime.Now,
                    IdModelUnitOfMeasure = objMaterial.UOM,
                    IdSalesOrder = saleOrdItem,
                    CompanyModelNumber = modelNumberComp,
                    SalesOrderNumber = SalesOrderNumber,
                    CompanyPartNumber = partNumberComp,
                    IdPart = (int)objMaterial.IdPart,
                    Incorporated = nReq,
                    Scrap = nScr,
                    Wastage = 0,
                    IdPartUnitOfMeasure = mpUM,
                    Variance = 0,
                    Origin = 'D',
                    IdMaterialStructureActual = objMaterial.IdMaterialStructureActual,
                    IdProcessingFile = IdProcess
                });
                // UpdateBOMConsumption is called for the record only after the consumption order
                // insert has returned, so a throwing insert skips it.
                consolute.UpdateBOMConsumption(objMaterial.IdMaterialStructureActual);
            }
            return idOrd;
        }
    }
}
