/*
 * Runs the mass-load job for order detail rows. It repeatedly fetches the next staged row of the
 * current processing file, validates it against an existing order, part or model, unit catalogs
 * and numeric fields, and either saves the detail or records why the row failed. After each row it
 * saves the row's result and the job's processed count. When no staged rows remain, it marks the
 * job processed. ProcessOrderDetail decides between updating an existing detail and inserting a
 * new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Enums;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.DataMassLoading
{
    public class OrderDetailProcessFile : AbstractProcessFile
    {
        /// <summary>
        /// Works one row at a time and reads the job status before every row, so a stop or cancel
        /// takes effect between rows, never in the middle of one.
        /// </summary>
        public override void Run()
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            OrdenDetalleBLL objOrdenDetalleBLL = new OrdenDetalleBLL(loginInfo);
            ProcessingFiles objProcessingFiles = new ProcessingFiles();
            ProcessingFilesBLL objProcessingFilesBLL = new ProcessingFilesBLL(loginInfo);
            ProcessingFilesDAL objProcessingFilesDAL = new ProcessingFilesDAL();
            // The first staged row for this process; a null result means there is nothing to load,
            // and the loop body is skipped.
            DataMassLoading_OrderDetail objDataMassLoading_OrderDetail =
                                            objOrdenDetalleBLL.SelectDataMassLoading_OrderDetail(
                                            new DataMassLoading_OrderDetail { IdProcessingFile = this.IdProcess });
            ParteModeloBLL objParteModeloBLL = new ParteModeloBLL(loginInfo);
            String messageError = null;

            CatalogoBLL objCatalogoBLL = new CatalogoBLL(loginInfo);
            Catalogo objSearchCatalogo = new Catalogo();

            OrdenDetalle objOrdenDetalle;
            CauseBLL objCauseBLL = new CauseBLL(loginInfo);

            String idCauseStatus;
            string CauseOrderStatus = string.Empty;
            string CauseOrderStatusIdU = string.Empty;
            Ubicacion objUbicacion = new Ubicacion();
            UbicacionBLL objUbicacionBLL = new UbicacionBLL(loginInfo);
            // The loop ends only when the select returns null or the job is stopped or canceled.
            // To move forward, the select must not return the row that was just saved; otherwise
            // the same row would be handled again.
            while (objDataMassLoading_OrderDetail != null)
            {
                #region Process
                // Per-row values are cleared here so that messages and causes from the previous
                // row do not carry over.
                messageError = null;
                idCauseStatus = String.Empty;
                CauseOrderStatus = String.Empty;
                CauseOrderStatusIdU = String.Empty;

                objProcessingFiles.IdProcessingFile = this.IdProcess;
                objProcessingFiles.ProcessType = "OrderDetail";
                // Reloading the job record here also replaces objProcessingFiles, so the counter
                // update and the final status update below work on the freshest copy.
                objProcessingFiles = objProcessingFilesBLL.SelectProcessingFilesDetail(objProcessingFiles);
                ProcessStatusType objProcessStatusType = ProcessStatusTool.GetEnum(objProcessingFiles.ProcessStatusType);
                if (objProcessStatusType == ProcessStatusType.Stopped || objProcessStatusType == ProcessStatusType.Canceled)
                {
                    break;
                }

                try
                {
                    objOrdenDetalle = new OrdenDetalle();

                    List<string> validationMessages = new List<string>();
                    // Missing-field messages are collected without stopping. The order lookup
                    // still runs, so one row can report several problems at once.
                    if (String.IsNullOrEmpty(objDataMassLoading_OrderDetail.NumeroOrden))
                        validationMessages.Add("RequiredOrderNumber");
                    if (String.IsNullOrEmpty(objDataMassLoading_OrderDetail.ProveedorCliente))
                        validationMessages.Add("RequiredupplierCustomer");
                    if (String.IsNullOrEmpty(objDataMassLoading_OrderDetail.UbicacionProveedorCliente))
                        validationMessages.Add("RequiredLocationSupplierCustomer");
                    // A missing order number is searched as an empty string rather than null, and
                    // the order is matched by number, company and supplier/customer location.
                    Orden objOrdenFinder = new Orden
                    {
                        NumeroOrden = String.IsNullOrEmpty(objDataMassLoading_OrderDetail.NumeroOrden)
                            ? "" : objDataMassLoading_OrderDetail.NumeroOrden,
                        IdCompania = idCompany,
                        SupplierNumber = objDataMassLoading_OrderDetail.UbicacionProveedorCliente
                    };
                    IList<Orden> ilstOrden;
                    ilstOrden = new OrdenBLL(loginInfo).SelectOrdenDML(objOrdenFinder);
                    // Zero matches gives OrderNotFound and more than one gives MultipleOrders. In
                    // both cases the messages already collected are joined into the row log. Only
                    // exactly one match goes on to detail validation.
                    if (ilstOrden.Count == 0)
                    {
                        validationMessages.Add("OrderNotFound");
                        objDataMassLoading_OrderDetail.LogMessage = String.Join("<br/>", validationMessages);
                        objDataMassLoading_OrderDetail.IsValid = false;
                    }
                    else
                    {
                        if (ilstOrden.Count == 1)
                        {
                            objOrdenDetalle.IdOrden = ilstOrden[0].IdOrden;
                            // Convert.ToInt32 throws on text such as "1A". That exception is
                            // caught below, and the row gets an error-log message instead of a
                            // validation message.
                            if (!String.IsNullOrEmpty(objDataMassLoading_OrderDetail.Item))
                                objOrdenDetalle.Item = Convert.ToInt32(objDataMassLoading_OrderDetail.Item);
                            else
                                validationMessages.Add(Resources.SupplyTrack.Required + "Item");

                            // Because && binds tighter than ||, this reads as (P and purchase
                            // order) or (M and non-purchase order). For example, material type "P"
                            // on an order whose Compra is false falls through to
                            // InvalidMaterialType.
                            if (objDataMassLoading_OrderDetail.TipoMaterial == "P" && ilstOrden[0].Compra ||
                                objDataMassLoading_OrderDetail.TipoMaterial == "M" && !ilstOrden[0].Compra)
                            {
                                if (!String.IsNullOrEmpty(objDataMassLoading_OrderDetail.ParteModelo))
                                {
                                    ParteModelo objParte = new ParteModelo
                                    {
                                        Tipo = Convert.ToChar(objDataMassLoading_OrderDetail.TipoMaterial),
                                        NumeroParteCompania = objDataMassLoading_OrderDetail.ParteModelo,
                                        IdCompania = IdCompany
                                    };
                                    // The part is looked up by company part number and by the type
                                    // character. When nothing is found, the message depends on the
                                    // order kind: PartNotFound for purchase orders, ModelNotFound
                                    // otherwise.
                                    objParte = objParteModeloBLL.SelectParteByIdCompany(objParte);
                                    if (objParte != null)
                                    {
                                        objOrdenDetalle.IdParte = objParte.IdParte;
                                    }
                                    else
                                    {
                                        if (ilstOrden[0].Compra)
                                        {
                                            validationMessages.Add(Resources.SupplyTrack.PartNotFound);
                                        }
                                        else
                                        {
                                            validationMessages.Add(Resources.SupplyTrack.ModelNotFound);
                                        }
                                    }
                                }
                                else
                                    validationMessages.Add("RequiredPartModel");
                            }
                            else if (String.IsNullOrEmpty(objDataMassLoading_OrderDetail.TipoMaterial))
                                validationMessages.Add("RequiredMaterialType");
                            else
                                validationMessages.Add("InvalidMaterialType");
                            decimal UMPTmp;
                            // A failed parse leaves 0, so empty, non-numeric, zero and negative
                            // text all fail the > 0 test. For example, "12.5" is stored, while
                            // "abc" or "-3" adds PUMQuantityRequired.
                            decimal.TryParse(objDataMassLoading_OrderDetail.CantidadUMP, out UMPTmp);
                            if (UMPTmp > 0)
                                objOrdenDetalle.CantidadUMP = UMPTmp;
                            else
                                validationMessages.Add(Resources.LogMessages.PUMQuantityRequired);
                            decimal CantidadOrdenTmp;
                            decimal.TryParse(objDataMassLoading_OrderDetail.CantidadOrden, out CantidadOrdenTmp);
                            if (CantidadOrdenTmp > 0)
                                objOrdenDetalle.CantidadOrden = CantidadOrdenTmp;
                            else
                                validationMessages.Add("RequiredQuantityOrder");
                            // Both unit names are resolved in the same catalog domain. A null
                            // result from validCatalog means the name was not found and adds a
                            // message.
                            objSearchCatalogo = new Catalogo();
                            objSearchCatalogo.IdDominio = 15;
                            objSearchCatalogo.Name = objDataMassLoading_OrderDetail.UMP;
                            objSearchCatalogo = WebServiceValidation.validCatalog(objSearchCatalogo);
                            if (objSearchCatalogo != null)
                                objOrdenDetalle.IdUMP = objSearchCatalogo.IdCatalogo;
                            else
                                validationMessages.Add("UMPNotFound");
                            objSearchCatalogo = new Catalogo();
                            objSearchCatalogo.IdDominio = 15;
                            objSearchCatalogo.Name = objDataMassLoading_OrderDetail.UMC;
                            objSearchCatalogo = WebServiceValidation.validCatalog(objSearchCatalogo);
                            if (objSearchCatalogo != null)
                                objOrdenDetalle.IdUMC = objSearchCatalogo.IdCatalogo;
                            else
                                validationMessages.Add("UMCNotFound");
                            decimal CantidadUMCTmp;
                            decimal.TryParse(objDataMassLoading_OrderDetail.CantidadUMC, out CantidadUMCTmp);
                            if (UMPTmp > 0)
                                objOrdenDetalle.CantidadUMC = CantidadUMCTmp;
                            // TipoOperacion "1" maps to true and any other non-empty value maps to
                            // false, and the result must equal the order's Compra flag. For
                            // example, "1" passes on a purchase order, while "2" on the same order
                            // adds InvalidOperationType. An empty value skips the check.
                            if (!String.IsNullOrEmpty(objDataMassLoading_OrderDetail.TipoOperacion))
                                if (!((objDataMassLoading_OrderDetail.TipoOperacion == "1" ? true : false)
                                        == ilstOrden[0].Compra))
                                    validationMessages.Add("InvalidOperationType");
                            decimal PrecioUnitarioTmp;
                            // The price is not validated. Unparseable text stores 0.
                            decimal.TryParse(objDataMassLoading_OrderDetail.PrecioUnitario, out PrecioUnitarioTmp);
                            objOrdenDetalle.PrecioUnitario = PrecioUnitarioTmp;
                            objOrdenDetalle.Descripcion = objDataMassLoading_OrderDetail.Descripcion;
                            if (!String.IsNullOrEmpty(objDataMassLoading_OrderDetail.FechaEntrega))
                            {
                                DateTime dtTmp;
                                // If the date text does not parse, TryParse sets dtTmp to
                                // DateTime.MinValue, and that value is still assigned.
                                DateTime.TryParse(objDataMassLoading_OrderDetail.FechaEntrega, out dtTmp);
                                objOrdenDetalle.FechaEntrega = dtTmp;
                            }
                            // -1 marks an empty original quantity. Text that is present but cannot
                            // be parsed ends up as 0, because TryParse overwrites the variable.
                            decimal CantidadUMCOrigina = -1;
                            if (!string.IsNullOrEmpty(objDataMassLoading_OrderDetail.CantidadUMCOriginal))
                                decimal.TryParse(objDataMassLoading_OrderDetail.CantidadUMCOriginal, out CantidadUMCOrigina);
                            objOrdenDetalle.IdProcessingFile = this.IdProcess;
                            // Anything is saved only when no message at all was collected.
                            // Otherwise the row gets the joined messages and IsValid false.
                            if (validationMessages.Count == 0)
                            {
                                OrdenDetalle objOrderFindeDetail = new OrdenDetalle
                                {
                                    IdOrden = objOrdenDetalle.IdOrden,
                                    Item = objOrdenDetalle.Item,
                                    IdParte = objOrdenDetalle.IdParte
                                };
                                IList<OrdenDetalle> lstOrdenDetalle;
                                // An existing detail with a positive IdPartesXOrdenCompra passes
                                // its id on, so ProcessOrderDetail updates that detail instead of
                                // inserting a duplicate.
                                lstOrdenDetalle = objOrdenDetalleBLL.SelectOrderDetailByIdOrderIdParteItem(objOrdenDetalle);
                                if (lstOrdenDetalle.Count > 0)
                                    if (lstOrdenDetalle[0].IdPartesXOrdenCompra > 0)
                                    {
                                        objOrdenDetalle.IdPartesXOrdenCompra = lstOrdenDetalle[0].IdPartesXOrdenCompra;
                                    }
                                ProcessOrderDetail(objOrdenDetalle, CantidadUMCOrigina);
                                objDataMassLoading_OrderDetail.IsValid = true;
                            }
                            else
                            {
                                objDataMassLoading_OrderDetail.LogMessage = String.Join("<br>", validationMessages);
                                objDataMassLoading_OrderDetail.IsValid = false;
                            }
                        }
                        else
                        {
                            validationMessages.Add("MultipleOrders");
                            objDataMassLoading_OrderDetail.LogMessage = String.Join("<br/>", validationMessages);
                            objDataMassLoading_OrderDetail.IsValid = false;
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the row, including one rethrown from ProcessOrderDetail, is
                    // logged. Its log id becomes the row message and the loop goes on with the
                    // next row.
                    int logId = ErrorLog.Insert(ex);
                    messageError = Resources.Errors.AnErrorOccurredWithTheId + logId;
                    objDataMassLoading_OrderDetail.LogMessage = messageError;
                    objDataMassLoading_OrderDetail.IsValid = false;
                }
                #endregion
                // Increments the instance counter and copies it into the job record in one step.
                // The count is saved after every row, including failed ones.
                objProcessingFiles.ProcessedRecords = this.ProcessedRecords += 1;
                objProcessingFilesBLL.Update(objProcessingFiles);
                objOrdenDetalleBLL.UpdateDataMassLoading_OrderDetail(objDataMassLoading_OrderDetail);
                // Fetches the next staged row. This is the only way the loop advances.
                objDataMassLoading_OrderDetail =
                    objOrdenDetalleBLL.SelectDataMassLoading_OrderDetail(
                    new DataMassLoading_OrderDetail { IdProcessingFile = this.IdProcess });
            }

            // Update the process status for if the process has no more lines.
            objDataMassLoading_OrderDetail = objOrdenDetalleBLL.SelectDataMassLoading_OrderDetail(
                                              new DataMassLoading_OrderDetail { IdProcessingFile = this.IdProcess });
            // A job that stopped with rows still staged keeps its current status. Only an empty
            // queue is marked Processed, with both timestamps set to the same UTC moment.
            if (objDataMassLoading_OrderDetail == null)
            {
                objProcessingFiles.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Processed);
                objProcessingFiles.LastModificationDateUTC = System.DateTime.UtcNow;
                objProcessingFiles.LastStatusChangedUTC = System.DateTime.UtcNow;
                objProcessingFilesDAL.UpdateStatusProcess(objProcessingFiles);
            }
        }

        /// <summary>
        /// Branches on IdPartesXOrdenCompra: a positive value updates the existing detail, and
        /// anything else inserts a new one. The rethrow leaves error handling to the caller's
        /// per-row catch.
        /// </summary>
        public void ProcessOrderDetail(OrdenDetalle objOrdenDetalle,
            decimal CantidadUMCOrigina)
        {
            try
            {
                LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                OrdenDetalleBLL objOrdenDetalleBLL = new OrdenDetalleBLL(loginInfo);
                if (objOrdenDetalle.IdPartesXOrdenCompra > 0)
                {
                    objOrdenDetalleBLL.Update(objOrdenDetalle);
                }
                else
                {
                    objOrdenDetalleBLL.InsertOrderDetail(objOrdenDetalle);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Always throws, because this processor reads its rows through the BLL select instead.
        /// </summary>
        public override AbstractProcessFile GetObjectoFromRow()
        {
            throw new NotSupportedException();
        }
    }
}
