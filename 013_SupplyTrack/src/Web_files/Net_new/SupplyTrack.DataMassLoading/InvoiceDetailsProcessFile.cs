/*
 * Works through the staged invoice-detail rows of one mass-loading process, one row at a time. For
 * each row it validates the data against the matching invoice, part or model, unit catalogs,
 * tariff fraction and supplier link, then inserts or updates a purchase or sale invoice detail.
 * Between rows it re-reads the process record and stops when the status is paused or stopped. Each
 * row's outcome is written back through IsValid and LogMessage, along with the progress counter.
 * The private helpers upsert the detail, store serial numbers, recalculate the invoice and link
 * order lines. Any exception they raise reaches the per-row catch in Run, which logs it and marks
 * only that row invalid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Enums;
using SupplyTrack.Tools;
using SupplyTrack.DAL;
using System.Data;
using SupplyTrack.Objects.EspejoCASA;
using System.Collections;
using SupplyTrack.BLL.EspejoCASA;
using SupplyTrack.DAL.EspejoCASA;
namespace SupplyTrack.DataMassLoading
{
    /// <summary>
    /// Relies on IdProcess, IdCompany and ProcessedRecords from AbstractProcessFile to pick the
    /// staged rows, scope lookups and report progress.
    /// </summary>
    public class InvoiceDetailsProcessFile : AbstractProcessFile
    {
        /// <summary>
        /// Each pass of the loop handles the row the select returns, writes it back and then
        /// selects again. The loop moves on only if the update makes the select return a different
        /// row, or null when none remain.
        /// </summary>
        public override void Run()
        {
            //1st - get the data
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            ProcessingFiles processingFile = new ProcessingFiles();
            ProcessingFilesBLL procBLL = new ProcessingFilesBLL(login);
            ProcessingFilesDAL procDAL = new ProcessingFilesDAL();
            FacturaDetalleBLL detailBLL = new FacturaDetalleBLL(login);
            EntidadFinder entFinder = new EntidadFinder();
            IList<Entidad> entidades;
            FacturaDetalle objFacturaDetalle;
            FacturaBLL invoiceBLL = new FacturaBLL(login);
            ParteModeloBLL objPartModelBLL = new ParteModeloBLL(login);
            // The first pending staged row for this process, or null when there is nothing to
            // load.
            DataMassLoading_InvoiceDetail detail = detailBLL.SelectDataMassLoading_InvoiceDetails(this.IdProcess);
            CatalogoBLL catBLL = new CatalogoBLL(login);
            
            while (detail != null)
            {
                // Per-row state is rebuilt on every pass so that messages, ids and the detail
                // object from one row never leak into the next.
                List<string> listMessage = new List<string>();
                // -1 marks "not found". It is kept when no fraction lookup succeeds.
                int idFraccion = -1;
                int idPais = -1;
                int DetailID = -1;
                string message = string.Empty;
                objFacturaDetalle = new FacturaDetalle();
                EntidadBLL entBLL = new EntidadBLL(login);
                //configure object for looking the process and update the status
                processingFile.IdProcessingFile = this.IdProcess;
                processingFile.ProcessType = "InvoiceDetail";
                // Re-reading the process record on every row is what lets a pause or stop take
                // effect between rows. The returned object replaces the one configured above.
                processingFile = procBLL.SelectProcessingFilesDetail(processingFile);
                //test if process was stopped
                ProcessStatusType processStatus = ProcessStatusTool.GetEnum(processingFile.ProcessStatusType);
                // Leaving the loop here skips the write-back, so the current row stays pending.
                // The check after the loop then sees a row and leaves the status alone.
                if (processStatus == ProcessStatusType.ProcessStopped ||
                    processStatus == ProcessStatusType.ProcessPaused)
                {
                    //if process was stopped, then just exit
                    break;
                }
                // Any exception from here on fails only the current row. The catch below records
                // it and processing continues with the next row.
                try
                {
                    Factura objFactura = new Factura();

                    // The invoice is matched on invoice number, client/provider location,
                    // client/provider number and this company. A unique match is required: zero
                    // matches and several matches are rejected separately.
                    objFactura.NumeroFactura = detail.NumeroFactura;
                    objFactura.NumeroUbicacionClienteProveedor = detail.UbicacionClinteProveedor;
                    objFactura.IdCompania = this.IdCompany;
                    objFactura.NumeroClienteProveedor = detail.EntidadClienteProveedor;
                    IList<Factura> factlist = new FacturaBLL(login).SelectFacturaDML(objFactura);
                    if (factlist.Count == 0)
                    {
                        listMessage.Add(Resources.SupplyTrack.InvoiceNotFound);
                        detail.LogMessage = string.Join("<br/>", listMessage);
                        detail.IsValid = false;
                    }
                    else if (factlist.Count == 1)
                    {
                        objFacturaDetalle.IdFactura = factlist[0].IdFactura;
                        objFacturaDetalle.Item = detail.Item;
                        // 'P' is used for a purchase invoice and 'M' for the other kind. The
                        // lookup key is the company's material number.
                        ParteModelo objPartModel = new ParteModelo { Tipo = factlist[0].Compra ? 'P' : 'M', NumeroParteCompania = detail.NumeroMaterial, IdCompania = this.IdCompany };
                        objPartModel = objPartModelBLL.SelectParteByIdCompany(objPartModel);
                        // A missing part or model does not stop the remaining fields from being
                        // built. Its message goes into listMessage, which later blocks the save.
                        if (objPartModel != null)
                        {
                            objFacturaDetalle.IdParte = objPartModel.IdParte;
                            // The description from the file wins. When it is empty, the part's
                            // description is used, and when that is null as well, an empty string
                            // is stored. DescripcionEN below follows the same rule.
                            objFacturaDetalle.Descripcion = string.IsNullOrEmpty(detail.Descripcion) ? (objPartModel.DescParte != null ? objPartModel.DescParte : string.Empty) : detail.Descripcion;
                            objFacturaDetalle.DescripcionEN = string.IsNullOrEmpty(detail.DescripcionEN) ? (objPartModel.DescParteIngles != null ? objPartModel.DescParteIngles : string.Empty) : detail.DescripcionEN;
                        }
                        else
                        {
                            if (factlist[0].Compra)
                            {
                                listMessage.Add(Resources.SupplyTrack.PartNotFound);
                            }
                            else
                            {
                                listMessage.Add(Resources.SupplyTrack.ModelNotFound);
                            }
                        }

                        // The purchase unit is resolved by name within the unit-of-measure domain.
                        // The literal key added when it is missing still blocks the save, like any
                        // other listMessage entry.
                        Catalogo cat = new Catalogo { IdDominio = (int)Dominios.Unidad_de_Medida, Name = detail.UMP };
                        cat = WebServiceValidation.validCatalog(cat);
                        if (cat != null) objFacturaDetalle.IdUMP = cat.IdCatalogo;
                        else listMessage.Add("UMPNotFound");

                        // Quantities are copied even when their unit failed to resolve. The row is
                        // then rejected anyway through listMessage.
                        objFacturaDetalle.CantidadUMP = detail.CantidadUMP;


                        cat = new Catalogo { IdDominio = (int)Dominios.Unidad_de_Medida, Name = detail.UMC };
                        cat = WebServiceValidation.validCatalog(cat);
                        if (cat != null) objFacturaDetalle.IdUMC = cat.IdCatalogo;
                        else listMessage.Add("UMCNotFound");

                        objFacturaDetalle.CantidadUMC = detail.CantidadUMC;

                        objFacturaDetalle.PrecioUnitario = detail.PrecioUnitario;
                        // Impuesto has to be set before the Total fallback below, which adds it.
                        objFacturaDetalle.Impuesto = detail.Impuestos;

                        // A file amount wins. Otherwise the amount is price times commercial
                        // quantity, e.g. 2.5 × 4 = 10.
                        if (detail.Importe != null)
                        {
                            objFacturaDetalle.Importe = detail.Importe.Value;
                        }
                        else
                        {
                            objFacturaDetalle.Importe = objFacturaDetalle.PrecioUnitario * objFacturaDetalle.CantidadUMC;
                        }

                        // A file total wins. Otherwise the total is amount plus tax, e.g. 10 + 1.6
                        // = 11.6.
                        if (detail.Total != null)
                        {
                            objFacturaDetalle.Total = detail.Total.Value;
                        }
                        else
                        {
                            objFacturaDetalle.Total = objFacturaDetalle.Importe + objFacturaDetalle.Impuesto;
                        }

                        // A fraction number given in the file takes priority over the part's own
                        // fraction.
                        if (!string.IsNullOrEmpty(detail.FraccionArancelaria))
                        {
                            // The country used for the fraction search comes from the entity of
                            // the invoice's company. If that entity is not found, idPais stays -1
                            // and is passed on as -1.
                            Entidad entidad = entBLL.Select(factlist[0].IdCompania);
                            if (entidad != null)
                                idPais = entidad.IdPais;

                            objFacturaDetalle.IdFraccion = -1;
                            string fraccion_number = detail.FraccionArancelaria;

                            // The first lookup is a direct query. When it returns rows, the first
                            // row's IdFraccion is used and the BLL search below is skipped.
                            DataTable dt = MELTEMEX.SupplyTrack.Clases.clsPartes.ConsultarIdFraccion(ApplicationSettings.ConnectionString, fraccion_number, idPais).Tables[0];
                            if (dt.Rows.Count > 0)
                                idFraccion = int.Parse(dt.Rows[0]["IdFraccion"].ToString());
                            else
                            {
                                // The second lookup runs only when the direct query returned no
                                // rows. If it also finds nothing, idFraccion stays -1 and the HTS
                                // message blocks the save.
                                FraccionBLL fraccionBLL = new FraccionBLL(login);
                                Fraccion fraccion = fraccionBLL.GetFraccionByFraccionNumber(fraccion_number, idPais);
                                if (fraccion != null)
                                {
                                    idFraccion = fraccion.IdFraccion;
                                }
                                else
                                {
                                    listMessage.Add(Resources.SupplyTrack.HTSCodeNoFound);
                                }
                            }
                            objFacturaDetalle.IdFraccion = idFraccion;
                        }
                        else
                        {
                            // Without a fraction in the file, the part's fraction is used. A
                            // missing part gives -1, and anything ≤ 0 counts as missing.
                            objFacturaDetalle.IdFraccion = objPartModel != null ? objPartModel.IdFraccion : -1;
                            if (objFacturaDetalle.IdFraccion <= 0)
                            {
                                // The resource text carries a #NUMBERCOMPANY# placeholder, which
                                // is filled with the material number so the log names the
                                // offending part.
                                listMessage.Add(Resources.LogMessages.MissingFractionReplace.Replace("#NUMBERCOMPANY#", detail.NumeroMaterial));
                            }
                        }

                        // Release number and date are copied as they are, unlike the optional
                        // fields below, which are copied only when present.
                        objFacturaDetalle.ReleaseNumber = detail.NumeroRelease;
                        objFacturaDetalle.ReleaseDate = detail.FechaRelease;

                        // Numeric text fields are parsed with TryParse in the current culture. A
                        // value that fails to parse is dropped without a message and the property
                        // keeps its default.
                        if (!string.IsNullOrEmpty(detail.ValorAgregadoUnitario))
                        {
                            decimal ValorAgregadoUnitario;
                            if (decimal.TryParse(detail.ValorAgregadoUnitario, out ValorAgregadoUnitario))
                            {
                                objFacturaDetalle.ValorAgregadoUnitario = ValorAgregadoUnitario;
                            }
                        }

                        // Checks that the resolved part is registered for the invoice's supplier.
                        // When the part was not found, IdParte is passed at its default.
                        PartsXSupplierBLL bll = new PartsXSupplierBLL(login);
                        PartsXSupplier obj = bll.SelectIdPartXSupplierOnly(
                                                    new PartsXSupplierFinder
                                                    {
                                                        IdParte = objFacturaDetalle.IdParte,
                                                        IdProveedor = factlist[0].IdProveedor
                                                    });

                        // The message added to listMessage makes the row fail validation. The
                        // LogMessage set here is replaced by the joined list at the end of the
                        // row.
                        if (obj == null)
                        {
                            listMessage.Add(Resources.SupplyTrack.PartNumberNotFoundForSupplierForInvoice);
                            detail.LogMessage = Resources.SupplyTrack.PartNumberNotFoundForSupplierForInvoice;
                            detail.IsValid = false;
                        }

                        // Text fields are copied only when non-empty, so a blank cell leaves the
                        // property at the new object's default.
                        if (!string.IsNullOrEmpty(detail.PIN))
                        {
                            objFacturaDetalle.PIN = detail.PIN;
                        }

                        if (!string.IsNullOrEmpty(detail.NumeroDeTitulo))
                        {
                            objFacturaDetalle.NumeroDeTitulo = detail.NumeroDeTitulo;
                        }

                        if (!string.IsNullOrEmpty(detail.ReleaseReference))
                        {
                            objFacturaDetalle.ReleaseReference = detail.ReleaseReference;
                        }

                        if (!string.IsNullOrEmpty(detail.CurrentQuantity))
                        {
                            decimal CurrentQuantity;
                            if (decimal.TryParse(detail.CurrentQuantity, out CurrentQuantity))
                            {
                                objFacturaDetalle.CurrentQuantity = CurrentQuantity;
                            }
                        }

                        if (!string.IsNullOrEmpty(detail.Brand))
                        {
                            objFacturaDetalle.Brand = detail.Brand;
                        }

                        if (!string.IsNullOrEmpty(detail.Model))
                        {
                            objFacturaDetalle.Model = detail.Model;
                        }

                        if (!string.IsNullOrEmpty(detail.SubModel))
                        {
                            objFacturaDetalle.SubModel = detail.SubModel;
                        }

                        if (!string.IsNullOrEmpty(detail.Bulks))
                        {
                            int Bulks;
                            if (int.TryParse(detail.Bulks, out Bulks))
                            {
                                objFacturaDetalle.Bulks = Bulks;
                            }
                        }

                        if (!string.IsNullOrEmpty(detail.TotalWeight))
                        {
                            decimal TotalWeight;
                            if (decimal.TryParse(detail.TotalWeight, out TotalWeight))
                            {
                                objFacturaDetalle.TotalWeight = TotalWeight;
                            }
                        }

                        if (!string.IsNullOrEmpty(detail.PackagePercentWeight))
                        {
                            float PackagePercentWeight;
                            if (float.TryParse(detail.PackagePercentWeight, out PackagePercentWeight))
                            {
                                objFacturaDetalle.PackagePercentWeight = PackagePercentWeight;
                            }
                        }

                        Catalogo objCatalogo = new Catalogo();
                        Catalogo objCatalogoTemp = new Catalogo();
                        int IdPaisOrigen = -1;
                        int IdPaisOrigenPP;

                        // A null from the catalog becomes -1. The country comes from the file
                        // first, then from the part-supplier record, and otherwise stays unset.
                        IdPaisOrigen = catBLL.SelectIdCatalogoPaisByStringVar2(detail.CountryOfOrigin) ?? -1;
                        // Without a part-supplier match there is no country to fall back on, so -1
                        // is used.
                        IdPaisOrigenPP = obj != null ? bll.SelectIdPaisByIdParteProveedor(obj.IdParteProveedor) : -1;
                        if (IdPaisOrigen > 0)
                        {
                            objFacturaDetalle.IdCountryOfOrigin = IdPaisOrigen;
                        }
                        else if (IdPaisOrigenPP > 0)
                        {
                            objFacturaDetalle.IdCountryOfOrigin = IdPaisOrigenPP;
                        }
                        else
                        {
                            // A missing country only sets LogMessage and adds nothing to
                            // listMessage, so it does not block the save. When the row is saved,
                            // this text remains alongside IsValid = true.
                            detail.LogMessage = string.Join("<br/>", new[] { Resources.LogMessages.CountryNotFound });
                        }

                        // The package type is optional: an unmatched name leaves IdPackageType
                        // unset and adds no message.
                        objCatalogo = new Catalogo();
                        objCatalogo.IdDominio = (int)Dominios.Tipo_de_Empaque;
                        objCatalogo.Name = detail.PackageType;
                        objCatalogoTemp = catBLL.SelectCatalogoByNameAndDominio(objCatalogo);
                        if (objCatalogoTemp != null)
                        {
                            objFacturaDetalle.IdPackageType = objCatalogoTemp.IdCatalogo;
                        }

                        // bool.TryParse accepts "true"/"false" in any letter case. Other text such
                        // as "1" is ignored.
                        if (!string.IsNullOrEmpty(detail.BlockCTM))
                        {
                            bool BlockCTM;
                            if (bool.TryParse(detail.BlockCTM, out BlockCTM))
                            {
                                objFacturaDetalle.BlockCTM = BlockCTM;
                            }
                        }

                        // The tariff unit comes from the file first and otherwise from the
                        // fraction's default unit. When neither resolves, IdUMT stays unset.
                        objCatalogo = new Catalogo();
                        objCatalogo.IdDominio = (int)Dominios.Unidad_de_Medida;
                        objCatalogo.Name = detail.UMT;
                        objCatalogoTemp = catBLL.SelectCatalogoByNameAndDominio(objCatalogo);
                        FraccionBLL fraccionBLL2 = new FraccionBLL(login);
                        // Computed before the branch even when IdFraccion is -1. It is used only
                        // when the file gives no tariff unit.
                        int iTemp = fraccionBLL2.GetHTScodeIdUMT(objFacturaDetalle.IdFraccion);
                        if (objCatalogoTemp != null)
                        {
                            objFacturaDetalle.IdUMT = objCatalogoTemp.IdCatalogo;
                        }
                        else if (iTemp > 0)
                        {
                            objFacturaDetalle.IdUMT = iTemp;
                        }

                        // The COVE flag is set only when the fraction came from the file and
                        // FraccionConHidrocarburo returns true for that fraction's number. A
                        // fraction inherited from the part always leaves it false.
                        if (objFacturaDetalle.IdFraccion > -1)
                        {
                            if (!string.IsNullOrEmpty(detail.FraccionArancelaria) && new FraccionesXSectoresEspBLL(login).FraccionConHidrocarburo(new FraccionBLL(login).Select(objFacturaDetalle.IdFraccion).Fraccion_Number))
                                objFacturaDetalle.SendUMTtoCOVE = true;
                            else
                                objFacturaDetalle.SendUMTtoCOVE = false;
                        }
                        else
                        {
                            objFacturaDetalle.SendUMTtoCOVE = false;
                        }

                        // Starts at 0, so without a tariff unit the tariff quantity below comes
                        // out as 0.
                        decimal factorUMCtoUMT = 0;
                        if (objFacturaDetalle.IdUMT != null && objFacturaDetalle.IdUMT > 0)
                        {
                            FacturaDetalleBLL fdbll = new FacturaDetalleBLL(login);
                            FacturaDetalle fd = new FacturaDetalle();
                            fd.IdUMC = objFacturaDetalle.IdUMC;
                            fd.IdUMT = objFacturaDetalle.IdUMT.Value;
                            fd.IdParte = objFacturaDetalle.IdParte;
                            // The conversion factor depends on the commercial unit, the tariff
                            // unit and the part together.
                            factorUMCtoUMT = fdbll.SelectFactorUMCtoUMT(fd);
                        }

                        // Tariff quantity is the commercial quantity times the factor, e.g. 4 ×
                        // 0.5 = 2.
                        objFacturaDetalle.CantidadUMT = objFacturaDetalle.CantidadUMC * factorUMCtoUMT;
                        
                        if (!string.IsNullOrEmpty(detail.Sello))
                        {
                            objFacturaDetalle.Sello = detail.Sello;
                        }

                        if (!string.IsNullOrEmpty(detail.NumeroRelacionFacturas))
                        {
                            objFacturaDetalle.NumeroRelacionFacturas = detail.NumeroRelacionFacturas;
                        }

                        if (!string.IsNullOrEmpty(detail.Accesorios))
                        {
                            objFacturaDetalle.Accesorios = detail.Accesorios;
                        }

                        if (!string.IsNullOrEmpty(detail.ReferenceNumber))
                        {
                            objFacturaDetalle.ReferenceNumber = detail.ReferenceNumber;
                        }

                        if (!string.IsNullOrEmpty(detail.NetWeight))
                        {
                            decimal NetWeight;
                            if (decimal.TryParse(detail.NetWeight, out NetWeight))
                            {
                                objFacturaDetalle.NetWeight = NetWeight;
                            }
                        }

                        //para los numeros de serie mandarlos a facturadetallenumerosserie
                        if (!string.IsNullOrEmpty(detail.NumerosSerie))
                        {
                            // Double quotes are stripped and the rest is split on commas, so
                            // "A1,A2,A3" yields three serial numbers.
                            string numserie = detail.NumerosSerie.Replace("\"", "");
                            string[] partnum = numserie.Split(',');
                            // Serial numbers are kept only when there are no more of them than the
                            // commercial quantity. With CantidadUMC = 2, the three serials above
                            // would be dropped without a message.
                            if (partnum.Length <= objFacturaDetalle.CantidadUMC)
                            {
                                objFacturaDetalle.NumerosSerieDML = numserie;
                            }
                        }

                        // Only listMessage entries block the save. Country and supplier log text
                        // do not add to it on their own.
                        if (listMessage.Count == 0)
                        {
                            FacturaBLL facturaBLL = new FacturaBLL(login);
                            string pedimentoStatus = facturaBLL.selectPedimentoStatus(factlist[0].IdFactura);
                            // A null status means no pedimento is tied to the invoice. Any
                            // non-null status rejects the row.
                            if (pedimentoStatus == null)
                            {
                                // A null COVE status lets the detail be saved directly.
                                string coveStatus = facturaBLL.TieneCOVE(factlist[0].IdFactura);
                                if (coveStatus == null)
                                {
                                    // The invoice's purchase flag decides which detail table and
                                    // helper are used. Both helpers return the detail id that the
                                    // order link needs.
                                    if (factlist[0].Compra)
                                    {
                                        DetailID = ProcessPurchaseInvoiceDetail(objFacturaDetalle); 
                                    }
                                    else
                                    {
                                        DetailID = ProcessSaleInvoiceDetail(objFacturaDetalle, detail.Rate, detail.ValorAgregado); 
                                    }
                                    
                                    // An order line is linked only when both the order item and
                                    // the order number are present.
                                    if (detail.ItemOrden != null && detail.NumeroOrden != null)
                                    {
                                        RelacionDetalleFacturaOrdenCompra(DetailID, detail.CantidadUMP, detail.ItemOrden.Value, detail.NumeroOrden);
                                    }

                                    detail.IsValid = true;
                                }
                                else
                                {
                                    if (factlist[0].IdFactura > 0)
                                    {
                                        // An invoice that already has a COVE can still take
                                        // details, but only when TieneCOVEenML returns false for
                                        // it.
                                        bool bFacturaenML = facturaBLL.TieneCOVEenML(factlist[0].IdFactura);
                                        if (!bFacturaenML)
                                        {
                                            if (factlist[0].Compra)
                                            {
                                                DetailID = ProcessPurchaseInvoiceDetail(objFacturaDetalle);
                                            }
                                            else
                                            {
                                                DetailID = ProcessSaleInvoiceDetail(objFacturaDetalle, detail.Rate, detail.ValorAgregado);
                                            }
                                            
                                            if (detail.ItemOrden != null && detail.NumeroOrden != null)
                                            {
                                                RelacionDetalleFacturaOrdenCompra(DetailID, detail.CantidadUMP, detail.ItemOrden.Value, detail.NumeroOrden);
                                            }

                                            detail.IsValid = true;
                                        }
                                        else
                                        {
                                            // The COVE status text is appended to the message so
                                            // the log shows which COVE blocked the row.
                                            detail.LogMessage = string.Join("<br/>", new[] { (Resources.SupplyTrack.InvoiceHasCOVE + ": " + coveStatus) });
                                            detail.IsValid = false;
                                        }
                                    }
                                    else
                                    {
                                        detail.LogMessage = string.Join("<br/>", new[] { (Resources.SupplyTrack.InvoiceHasCOVE + ": " + coveStatus) });
                                        detail.IsValid = false;
                                    }
                                    
                                }
                            }
                            else
                            {
                                // Joining a single element yields just that element, so the
                                // different separator here never shows up.
                                detail.LogMessage = string.Join("<br>", new[] { Resources.SupplyTrack.InvoiceInPaidPedimento });
                                detail.IsValid = false;
                            }
                        }
                        else
                        {
                            // All accumulated validation messages are shown together, separated by
                            // HTML line breaks.
                            detail.LogMessage = string.Join("<br/>", listMessage);
                            detail.IsValid = false;
                        }
                    }
                    else
                    {
                        listMessage.Add(Resources.SupplyTrack.MultipleInvoices);
                        detail.LogMessage = string.Join("<br/>", listMessage);
                        detail.IsValid = false;
                    }
                }
                catch (Exception ex)
                {
                    // ErrorLog.Insert returns an id, and that id is put in the row's log so it can
                    // be matched with the stored error.
                    int errorCode = ErrorLog.Insert(ex);
                    message = Resources.Errors.AnErrorOccurredWithTheId + errorCode;
                    detail.LogMessage = message;
                    detail.IsValid = false;
                }
                // Pre-increment: the first row written reports 1. Progress is saved after every
                // row, whether it succeeded or failed.
                processingFile.ProcessedRecords = ++ProcessedRecords;
                procBLL.Update(processingFile);
                detailBLL.UpdateDataMassLoading_InvoiceDetail(detail);
                // Next pending row, or null to end the loop.
                detail = detailBLL.SelectDataMassLoading_InvoiceDetails(this.IdProcess);
            }

            // Selecting again separates a drained queue from a pause or stop break. Only a drained
            // queue gets the final status change.
            detail = detailBLL.SelectDataMassLoading_InvoiceDetails(this.IdProcess);

            if (detail == null)
            {
                //if all is done, the modify the processingfiles table
                processingFile.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.DataMassLoading);
                processingFile.LastModificationDateUTC = DateTime.UtcNow;
                processingFile.LastStatusChangedUTC = DateTime.UtcNow;
                procDAL.UpdateStatusProcess(processingFile);
            }

        }

        #region metods for process
        /// <summary>
        /// Upserts a sale-invoice detail built from the validated row, stores its serial numbers
        /// and recalculates the invoice. Returns the detail id, which the order link in Run uses.
        /// </summary>
        private int ProcessSaleInvoiceDetail(FacturaDetalle objFacturaDetalle, decimal? rate, decimal? valorAgregado)
        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            FacturaDetalleVentaBLL detailBLL = new FacturaDetalleVentaBLL(login);
            // Every resolved field is copied over, and the row is tagged with the current process
            // id.
            FacturaDetalleVenta objFacturaDetalleVenta = new FacturaDetalleVenta
            {
                IdDetalleFactura = objFacturaDetalle.IdDetalleFactura,
                IdFactura = objFacturaDetalle.IdFactura,
                Item = objFacturaDetalle.Item,
                Descripcion = objFacturaDetalle.Descripcion,
                PrecioUnitario = objFacturaDetalle.PrecioUnitario,
                CantidadUMC = objFacturaDetalle.CantidadUMC,
                CantidadUMP = objFacturaDetalle.CantidadUMP,
                Importe = objFacturaDetalle.Importe,
                Impuesto = objFacturaDetalle.Impuesto,
                Total = objFacturaDetalle.Total,
                IdUMC = objFacturaDetalle.IdUMC,
                IdUMP = objFacturaDetalle.IdUMP,
                IdParte = objFacturaDetalle.IdParte,
                IdFraccion = objFacturaDetalle.IdFraccion,
                ReleaseNumber = objFacturaDetalle.ReleaseNumber,
                ReleaseDate = objFacturaDetalle.ReleaseDate,
                Rate = rate,
                ValorAgregadoUnitario = objFacturaDetalle.ValorAgregadoUnitario,
                DescripcionEN = objFacturaDetalle.DescripcionEN,
                PIN = objFacturaDetalle.PIN,
                NumeroDeTitulo = objFacturaDetalle.NumeroDeTitulo,
                ReleaseReference = objFacturaDetalle.ReleaseReference,
                CurrentQuantity = objFacturaDetalle.CurrentQuantity,
                Brand = objFacturaDetalle.Brand,
                Model = objFacturaDetalle.Model,
                SubModel = objFacturaDetalle.SubModel,
                Bulks = objFacturaDetalle.Bulks,
                TotalWeight = objFacturaDetalle.TotalWeight,
                PackagePercentWeight = objFacturaDetalle.PackagePercentWeight,
                IdCountryOfOrigin = objFacturaDetalle.IdCountryOfOrigin,
                IdPackageType = objFacturaDetalle.IdPackageType,
                BlockCTM = objFacturaDetalle.BlockCTM,
                IdUMT = objFacturaDetalle.IdUMT,
                Sello = objFacturaDetalle.Sello,
                NumeroRelacionFacturas = objFacturaDetalle.NumeroRelacionFacturas,
                Accesorios = objFacturaDetalle.Accesorios,
                ReferenceNumber = objFacturaDetalle.ReferenceNumber,
                NetWeight = objFacturaDetalle.NetWeight,
                NumerosSerieDML = objFacturaDetalle.NumerosSerieDML,
                IdProcessingFile = this.IdProcess
            };

            // An explicit value-added amount wins. Otherwise a rate gives amount × rate / 100,
            // e.g. 200 × 15 / 100 = 30. With neither, the value parsed from the file stays.
            if (valorAgregado != null)
            {
                objFacturaDetalleVenta.ValorAgregadoUnitario = valorAgregado.Value;
            }
            else if (rate != null)
            {
                objFacturaDetalleVenta.ValorAgregadoUnitario = objFacturaDetalleVenta.Importe * objFacturaDetalleVenta.Rate.Value / 100;
            }


            try
            {
                // An existing detail is matched by part, invoice and item. When it exists, the
                // first match is updated in place instead of a duplicate being inserted.
                IList<FacturaDetalle> detalleFactura = (new FacturaDetalleBLL(LoginInfo.CurrentLoginInfo)).Select(new FacturaDetalleFinder
                {
                    IdPart = objFacturaDetalle.IdParte,
                    IdFactura = objFacturaDetalle.IdFactura,
                    Item = objFacturaDetalle.Item
                });

                if (detalleFactura.Count > 0)
                {
                    objFacturaDetalleVenta.IdDetalleFactura = detalleFactura[0].IdDetalleFactura;
                    detailBLL.Update(objFacturaDetalleVenta);
                }
                else
                {
                    // A new row takes the id returned by Insert, which the serial-number insert
                    // and the caller both rely on.
                    objFacturaDetalleVenta.IdDetalleFactura = detailBLL.Insert(objFacturaDetalleVenta);
                }

                // Serial numbers are stored only for a saved detail with a real part and a
                // non-empty serial list.
                if (objFacturaDetalleVenta.IdDetalleFactura > 0 && objFacturaDetalleVenta.IdParte > 0 && !string.IsNullOrEmpty(objFacturaDetalleVenta.NumerosSerieDML))
                {
                    ////inserta en facturadetallenumerosserieia
                    PartModelSerialNumberBLL partModelSerialNumberBll = new PartModelSerialNumberBLL(login);
                    PartModelSerialNumber objPartModelSerialNumber = new PartModelSerialNumber();
                    objPartModelSerialNumber.IdInvoiceDetail = objFacturaDetalleVenta.IdDetalleFactura;
                    objPartModelSerialNumber.IdPart = objFacturaDetalleVenta.IdParte;
                    objPartModelSerialNumber.SerialNumber = objFacturaDetalleVenta.NumerosSerieDML;
                    partModelSerialNumberBll.InsertSerialNumberFromDML(objPartModelSerialNumber);
                }

                // Recalculates the whole invoice after each detail change so that its totals
                // reflect the new line.
                FacturaCompraBLL bll = new FacturaCompraBLL(login);
                bll.CalculateInvoice(bll.Select(objFacturaDetalleVenta.IdFactura));
            }
            catch
            {
                // Rethrows so that Run's catch logs the error and marks the row invalid.
                throw;
            }


            return objFacturaDetalleVenta.IdDetalleFactura;
        }
        /// <summary>
        /// Same upsert, serial-number insert and invoice recalculation as the sale path, but with
        /// no rate and no override of the value-added amount.
        /// </summary>
        private int ProcessPurchaseInvoiceDetail(FacturaDetalle objFacturaDetalle)
        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            FacturaDetalleCompraBLL detailBLL = new FacturaDetalleCompraBLL(login);
            FacturaDetalleCompra objFacturaDetalleCompra = new FacturaDetalleCompra
            {
                IdDetalleFactura = objFacturaDetalle.IdDetalleFactura,
                IdFactura = objFacturaDetalle.IdFactura,
                Item = objFacturaDetalle.Item,
                Descripcion = objFacturaDetalle.Descripcion,
                PrecioUnitario = objFacturaDetalle.PrecioUnitario,
                CantidadUMC = objFacturaDetalle.CantidadUMC,
                CantidadUMP = objFacturaDetalle.CantidadUMP,
                Importe = objFacturaDetalle.Importe,
                Impuesto = objFacturaDetalle.Impuesto,
                Total = objFacturaDetalle.Total,
                IdUMC = objFacturaDetalle.IdUMC,
                IdUMP = objFacturaDetalle.IdUMP,
                IdParte = objFacturaDetalle.IdParte,
                IdFraccion = objFacturaDetalle.IdFraccion,
                ReleaseNumber = objFacturaDetalle.ReleaseNumber,
                ReleaseDate = objFacturaDetalle.ReleaseDate,
                ValorAgregadoUnitario = objFacturaDetalle.ValorAgregadoUnitario,
                DescripcionEN = objFacturaDetalle.DescripcionEN,
                PIN = objFacturaDetalle.PIN,
                NumeroDeTitulo = objFacturaDetalle.NumeroDeTitulo,
                ReleaseReference = objFacturaDetalle.ReleaseReference,
                CurrentQuantity = objFacturaDetalle.CurrentQuantity,
                Brand = objFacturaDetalle.Brand,
                Model = objFacturaDetalle.Model,
                SubModel = objFacturaDetalle.SubModel,
                Bulks = objFacturaDetalle.Bulks,
                TotalWeight = objFacturaDetalle.TotalWeight,
                PackagePercentWeight = objFacturaDetalle.PackagePercentWeight,
                IdCountryOfOrigin = objFacturaDetalle.IdCountryOfOrigin,
                IdPackageType = objFacturaDetalle.IdPackageType,
                BlockCTM = objFacturaDetalle.BlockCTM,
                IdUMT = objFacturaDetalle.IdUMT,
                Sello = objFacturaDetalle.Sello,
                NumeroRelacionFacturas = objFacturaDetalle.NumeroRelacionFacturas,
                Accesorios = objFacturaDetalle.Accesorios,
                ReferenceNumber = objFacturaDetalle.ReferenceNumber,
                NetWeight = objFacturaDetalle.NetWeight,
                NumerosSerieDML = objFacturaDetalle.NumerosSerieDML,
                IdProcessingFile = this.IdProcess
            };
            try
            {
                // Matching on part, invoice and item means reloading a file updates the existing
                // details instead of adding duplicates.
                IList<FacturaDetalle> detalleFactura = (new FacturaDetalleBLL(LoginInfo.CurrentLoginInfo)).Select(new FacturaDetalleFinder
                {
                    IdPart = objFacturaDetalle.IdParte,
                    IdFactura = objFacturaDetalle.IdFactura,
                    Item = objFacturaDetalle.Item
                });

                if (detalleFactura.Count > 0)
                {
                    objFacturaDetalleCompra.IdDetalleFactura = detalleFactura[0].IdDetalleFactura;
                    detailBLL.Update(objFacturaDetalleCompra);
                }
                else
                {
                    objFacturaDetalleCompra.IdDetalleFactura = detailBLL.Insert(objFacturaDetalleCompra);
                }

                // The same serial-number rule as the sale path applies: the detail must have a
                // positive id and a positive part, and the serial list must be non-empty.
                if (objFacturaDetalleCompra.IdDetalleFactura > 0 && objFacturaDetalleCompra.IdParte > 0 && !string.IsNullOrEmpty(objFacturaDetalleCompra.NumerosSerieDML))
                {
                    ////inserta en facturadetallenumerosserieia
                    PartModelSerialNumberBLL partModelSerialNumberBll = new PartModelSerialNumberBLL(login);
                    PartModelSerialNumber objPartModelSerialNumber = new PartModelSerialNumber();
                    objPartModelSerialNumber.IdInvoiceDetail = objFacturaDetalleCompra.IdDetalleFactura;
                    objPartModelSerialNumber.IdPart = objFacturaDetalleCompra.IdParte;
                    objPartModelSerialNumber.SerialNumber = objFacturaDetalleCompra.NumerosSerieDML;
                    partModelSerialNumberBll.InsertSerialNumberFromDML(objPartModelSerialNumber);

                }

                // Invoice totals are recalculated after each purchase detail is saved.
                FacturaCompraBLL bll = new FacturaCompraBLL(login);
                bll.CalculateInvoice(bll.Select(objFacturaDetalleCompra.IdFactura));
            }
            catch
            {
                // Errors reach Run's catch, which logs them against the row.
                throw;
            }


            return objFacturaDetalleCompra.IdDetalleFactura;
        }
        /// <summary>
        /// Links a saved invoice detail to a purchase-order line found by order number, item and
        /// this company. When no order line matches, nothing is linked and no message is produced.
        /// </summary>
        private void RelacionDetalleFacturaOrdenCompra(int idDetaleFactura, decimal cantidadUMP, int item, string numeroOrden)
        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            FacturaCompraBLL bllFact = new FacturaCompraBLL(login);
            OrdenDetalleBLL bllOrdDet = new OrdenDetalleBLL(login);
            OrdenDetalleFinder ordenDetFinder = new OrdenDetalleFinder();
            OrdenDetalle ordenDetalle = new OrdenDetalle();
            ordenDetFinder.NumeroOrden = numeroOrden;
            ordenDetFinder.Item = item;
            ordenDetFinder.IdCompania = this.IdCompany;
            ordenDetalle = bllOrdDet.SelectIdOrderDetailByItemAndOrdernumber(ordenDetFinder);
            if (ordenDetalle != null)
            {

                // The purchase-unit quantity is recorded as the linked amount. The remaining
                // arguments are passed as fixed values.
                bllFact.InsertRelationPurchaseOrderDetail(idDetaleFactura, ordenDetalle.IdPartesXOrdenCompra, cantidadUMP, -1, -1, false);
            }
        }
        #endregion
    }
}
