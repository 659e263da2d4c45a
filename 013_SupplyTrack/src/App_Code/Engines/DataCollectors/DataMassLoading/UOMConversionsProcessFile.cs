/*
 * Processes the staged unit-of-measure conversion rows of one mass-loading file, identified by
 * IdProcess. Run fetches staged rows one at a time and, before each row, checks whether the
 * processing file was canceled or paused. It validates the row's units, its factor and its
 * optional part/supplier and model/customer references, then inserts or updates conversion
 * records. Every row gets its log message and validity written back, valid or not, and the file's
 * processed-record count is saved after each one. When no staged row is left after the loop, the
 * processing file is marked Completed.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Enums;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.DataMassLoading
{
    public class UOMConversionsProcessFile : AbstractProcessFile
    {

        /// <summary>
        /// The loop runs until the staged-row select returns null or the file is canceled or
        /// paused. The same select is reissued after each row is written back, so the loop only
        /// advances if that write-back changes what the select returns. A break leaves the file's
        /// status as it was and the remaining rows still staged.
        /// </summary>
        public override void Run()
        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            ConversionesUnidadesMedidaBLL conversionesBLL = new ConversionesUnidadesMedidaBLL(login);
            DataMassLoading_UOMConversions conversionesObj = new DataMassLoading_UOMConversions();

            ProcessingFiles pfObj = new ProcessingFiles();
            // Progress is read through the BLL, while per-row progress and the final status are
            // written through the DAL.
            ProcessingFilesBLL pfBLL = new ProcessingFilesBLL(login);
            ProcessingFilesDAL pfDAL = new ProcessingFilesDAL();

            CatalogoBLL cataBLL = new CatalogoBLL(login);
            Catalogo cataObj = new Catalogo();
            
            ParteModeloBLL parteBLL = new ParteModeloBLL(login);
            Parte parteObj = new Parte();
            
            PartsXSupplierBLL paxsBLL = new PartsXSupplierBLL(login);
            PartsXSupplier paxsObj = new PartsXSupplier();

            // The tmp ids use -1 to mean not resolved, and the branch tests below compare against
            // 0, so any id of 0 or less counts as absent.
            int tmpIdUnidadOrigen = -1;
            int tmpIdUnidadDestino;
            decimal tmpFactor;
            int tmpIdParte;
            int tmpIdParteProveedor;
            int tmpIdParteCliente;
            int tmpIdParteProveedorDestino;

            IList<ConversionesUnidadesMedida> lista = new List<ConversionesUnidadesMedida>();

            // Fetches the first staged row for this file; null means there is nothing to process
            // and the loop body never runs.
            conversionesObj = conversionesBLL.SelectDataMassLoadingUOMCoversions(new DataMassLoading_UOMConversions{ IdProcessingFile = IdProcess });
            while (conversionesObj != null)
            {
                //reset temporary values
                tmpIdUnidadOrigen = -1;
                // Values are reset for every row, so ids resolved for a previous row never
                // influence this row's branch choice.
                tmpIdUnidadDestino = -1;
                tmpFactor = -1;
                tmpIdParte = -1;
                tmpIdParteProveedor = -1;
                tmpIdParteCliente = -1;
                tmpIdParteProveedorDestino = -1;
                // Each row starts valid. Every failed check below appends a message ending in <br>
                // and clears the flag, so all problems of a row are reported together instead of
                // stopping at the first.
                conversionesObj.IsValid = true;


                // The processing-file detail is reloaded for every row, so a cancel or pause
                // recorded elsewhere takes effect before the next row is touched.
                pfObj.IdProcessingFile = IdProcess;
                pfObj.ProcessType = "UOMConversions";
                pfObj = pfBLL.SelectProcessingFilesDetail(pfObj);

                ProcessStatusType procStatus = ProcessStatusTool.GetEnum(pfObj.ProcessStatusType);
                // Breaking here also skips the counter and write-back for the current row, so it
                // stays exactly as fetched.
                if (procStatus == ProcessStatusType.Canceled || procStatus == ProcessStatusType.Paused)
                {
                    break;
                }


                try
                {
                    if (string.IsNullOrEmpty(conversionesObj.OriginUnit))
                    {
                        conversionesObj.IsValid = false;
                        conversionesObj.LogMessage += Resources.SupplyTrack.UnitOrigin + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                    }
                    else
                    {
                        // Looks up the origin unit name in the catalog under domain 15 and keeps
                        // the found catalog id as the origin unit id.
                        cataObj = cataBLL.SelectCatalogoByNameAndDominio(new Catalogo
                        {
                            IdDominio = 15,
                            Name = conversionesObj.OriginUnit
                        });

                        if (cataObj == null)
                        {
                            conversionesObj.IsValid = false;
                            conversionesObj.LogMessage += Resources.SupplyTrack.UnitOrigin + ": " + Resources.SupplyTrack.ValueNotFound + "<br>";
                        }
                        else
                        {
                            tmpIdUnidadOrigen = cataObj.IdCatalogo;
                        }
                    }

                    if (string.IsNullOrEmpty(conversionesObj.DestinationUnit))
                    {
                        conversionesObj.IsValid = false;
                        conversionesObj.LogMessage += Resources.SupplyTrack.DestinationUnit + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                    }
                    else
                    {
                        // The destination unit is resolved the same way as the origin unit, under
                        // the same catalog domain.
                        cataObj = cataBLL.SelectCatalogoByNameAndDominio(new Catalogo
                        {
                            IdDominio = 15,
                            Name = conversionesObj.DestinationUnit
                        });

                        if (cataObj == null)
                        {
                            conversionesObj.IsValid = false;
                            conversionesObj.LogMessage += Resources.SupplyTrack.DestinationUnit + ": " + Resources.SupplyTrack.ValueNotFound + "<br>";
                        }
                        else
                        {
                            tmpIdUnidadDestino = cataObj.IdCatalogo;
                        }
                    }

                    // The factor arrives as text. Empty text gives RequiredField, and text such as
                    // "abc" fails decimal.TryParse under the current culture and gives
                    // InvalidNumber. With '.' as the decimal separator, "2.5" parses to 2.5.
                    if (string.IsNullOrEmpty(conversionesObj.Factor))
                    {
                        conversionesObj.IsValid = false;
                        conversionesObj.LogMessage += Resources.SupplyTrack.ConversionFactor + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                    }
                    else if (!decimal.TryParse(conversionesObj.Factor, out tmpFactor))
                    {
                        conversionesObj.IsValid = false;
                        conversionesObj.LogMessage += Resources.SupplyTrack.ConversionFactor + ": " + Resources.SupplyTrack.InvalidNumber + "<br>";
                    }

                    // A supplier number without a part number is rejected. The three part checks
                    // split on which of the two fields are filled, so at most one of tmpIdParte
                    // and tmpIdParteProveedor can be resolved for a row.
                    if (!string.IsNullOrEmpty(conversionesObj.SupplierNumber) && string.IsNullOrEmpty(conversionesObj.PartNumber))
                    {
                        conversionesObj.IsValid = false;
                        conversionesObj.LogMessage += Resources.SupplyTrack.InvalidPartNumber + "<br>";
                    }

                    if (string.IsNullOrEmpty(conversionesObj.SupplierNumber) && !string.IsNullOrEmpty(conversionesObj.PartNumber))
                    {

                        // Part number alone: looks up the company's own part with type 'P' and
                        // keeps its IdParte.
                        parteObj = parteBLL.SelectParteByIdCompany(new ParteModelo
                        {
                            IdCompania = login.IdCompany,
                            NumeroParteCompania = conversionesObj.PartNumber,
                            Tipo = 'P'
                        });

                        if (parteObj == null)
                        {
                            conversionesObj.IsValid = false;
                            conversionesObj.LogMessage += Resources.SupplyTrack.PartNumber + ": " + Resources.SupplyTrack.PartNotFound + "<br>";
                        }
                        else
                        {
                            tmpIdParte = parteObj.IdParte;
                        }
                    }

                    if (!string.IsNullOrEmpty(conversionesObj.SupplierNumber) && !string.IsNullOrEmpty(conversionesObj.PartNumber))
                    {
                        // Part and supplier together: resolves the part-by-supplier link and keeps
                        // its IdParteProveedor instead of a part id.
                        paxsObj = paxsBLL.SelectPartXSupplierIdCompany(new PartsXSupplierFinder
                        {
                            IdCompania = login.IdCompany,
                            CompanyPartNumber = conversionesObj.PartNumber,
                            SupplierNumber = conversionesObj.SupplierNumber
                        });

                        if (paxsObj == null)
                        {
                            conversionesObj.IsValid = false;
                            conversionesObj.LogMessage += Resources.SupplyTrack.PartXSupplierNotFound + "<br>";
                        }
                        else
                        {
                            tmpIdParteProveedor = paxsObj.IdParteProveedor;
                        }
                    }

                    // The customer and model checks mirror the part and supplier checks, so at
                    // most one of tmpIdParteCliente and tmpIdParteProveedorDestino is resolved.
                    if (!string.IsNullOrEmpty(conversionesObj.CustomerNumber) && string.IsNullOrEmpty(conversionesObj.ModelNumber))
                    {
                        conversionesObj.IsValid = false;
                        conversionesObj.LogMessage += Resources.SupplyTrack.InvalidModelNumber + "<br>";
                    }

                    if (string.IsNullOrEmpty(conversionesObj.CustomerNumber) && !string.IsNullOrEmpty(conversionesObj.ModelNumber))
                    {

                        // Model number alone: the same part lookup as above, but with type 'M'.
                        parteObj = parteBLL.SelectParteByIdCompany(new ParteModelo
                        {
                            IdCompania = login.IdCompany,
                            NumeroParteCompania = conversionesObj.ModelNumber,
                            Tipo = 'M'
                        });

                        if (parteObj == null)
                        {
                            conversionesObj.IsValid = false;
                            conversionesObj.LogMessage += Resources.SupplyTrack.ModelNumber + ": " + Resources.SupplyTrack.ModelNotFound + "<br>";
                        }
                        else
                        {
                            tmpIdParteCliente = parteObj.IdParte;
                        }
                    }

                    if (!string.IsNullOrEmpty(conversionesObj.CustomerNumber) && !string.IsNullOrEmpty(conversionesObj.ModelNumber))
                    {
                        // Model and customer together: the customer number is passed in the
                        // finder's SupplierNumber slot to resolve the model-by-customer link.
                        paxsObj = paxsBLL.SelectModelXCustomer(new PartsXSupplierFinder
                        {
                            IdCompania = login.IdCompany,
                            CompanyPartNumber = conversionesObj.ModelNumber,
                            SupplierNumber = conversionesObj.CustomerNumber
                        });

                        if (paxsObj == null)
                        {
                            conversionesObj.IsValid = false;
                            conversionesObj.LogMessage += Resources.SupplyTrack.ModelXCustomerNotFound + "<br>";
                        }
                        else
                        {
                            tmpIdParteProveedorDestino = paxsObj.IdParteProveedor;
                        }
                    }


                    // The branches below are independent ifs, not else-ifs. A row naming both a
                    // part and a model writes one part-side and one model-side conversion, and the
                    // plain unit conversion is written only when none of the four ids was
                    // resolved. Example: origin KG, destination LB, factor 2.2046 and part A1 with
                    // no supplier might resolve IdParte 57 with tmpIdParteProveedor -1, so only
                    // the part branch runs.
                    if (conversionesObj.IsValid)
                    {
                        //Profer Conversion
                        if (tmpIdParte <= 0 && tmpIdParteCliente <= 0 && tmpIdParteProveedor <= 0 && tmpIdParteProveedorDestino <= 0)
                        {
                            // Each branch is an upsert keyed on the two unit ids plus one part or
                            // part-supplier id, with nulls for the plain conversion. Existing
                            // matches are updated; otherwise one record is inserted.
                            lista = conversionesBLL.SelectUnidadMedidaBySupplier(new ConversionesUnidadesMedida
                            {
                                IdUnidadDestino = tmpIdUnidadDestino,
                                IdUnidadOrigen = tmpIdUnidadOrigen,
                                IdParte = null,
                                IdParteProveedor = null
                            });

                            if (lista.Count > 0)
                            {
                                foreach (var item in lista)
                                {
                                    // Every matching record is overwritten with the new factor,
                                    // reactivated, made modifiable and tagged with this processing
                                    // file. If several match, all of them get the same values.
                                    item.Factor = tmpFactor;
                                    item.Activo = true;
                                    item.IdProcessingFile = pfObj.IdProcessingFile;
                                    item.Modificable = true;
                                    conversionesBLL.UpdateConversionesUnidadesMedida(item);
                                }
                            }
                            else
                            {
                                // Nothing matched, so a new active, modifiable record is inserted
                                // and tagged with this processing file.
                                conversionesBLL.InsertConversionesUnidadesMedida(new ConversionesUnidadesMedida
                                {
                                    IdUnidadDestino = tmpIdUnidadDestino,
                                    IdUnidadOrigen = tmpIdUnidadOrigen,
                                    Factor = tmpFactor,
                                    IdParte = null,
                                    IdParteProveedor = null,
                                    IdProcessingFile = pfObj.IdProcessingFile,
                                    Activo = true,
                                    Modificable = true
                                });
                            }
                        }

                        //Part Conversion
                        if (tmpIdParte > 0 && tmpIdParteProveedor <= 0)
                        {

                            // Part conversion: the resolved part id goes into IdParte, with no
                            // supplier link.
                            ConversionesUnidadesMedida c = new ConversionesUnidadesMedida();
                            c.IdUnidadDestino = tmpIdUnidadDestino;
                            c.IdUnidadOrigen = tmpIdUnidadOrigen;
                            c.IdParte = tmpIdParte;
                            c.IdParteProveedor = null;
                            lista = conversionesBLL.SelectUnidadMedidaBySupplier(c);

                            if (lista.Count > 0)
                            {
                                foreach (var item in lista)
                                {
                                    item.Factor = tmpFactor;
                                    item.Activo = true;
                                    item.IdProcessingFile = pfObj.IdProcessingFile;
                                    item.Modificable = true;
                                    conversionesBLL.UpdateConversionesUnidadesMedida(item);
                                }
                            }
                            else
                            {
                                conversionesBLL.InsertConversionesUnidadesMedida(new ConversionesUnidadesMedida
                                {
                                    IdUnidadDestino = tmpIdUnidadDestino,
                                    IdUnidadOrigen = tmpIdUnidadOrigen,
                                    Factor = tmpFactor,
                                    IdParte = tmpIdParte,
                                    IdParteProveedor = null,
                                    IdProcessingFile = pfObj.IdProcessingFile,
                                    Activo = true,
                                    Modificable = true
                                });
                            }

                        }

                        //Part X Supplier Conversion
                        if (tmpIdParte <= 0 && tmpIdParteProveedor > 0)
                        {
                            // Part-by-supplier conversion: the link id goes into IdParteProveedor
                            // and IdParte stays null.
                            lista = conversionesBLL.SelectUnidadMedidaBySupplier(new ConversionesUnidadesMedida
                            {
                                IdUnidadDestino = tmpIdUnidadDestino,
                                IdUnidadOrigen = tmpIdUnidadOrigen,
                                IdParte = null,
                                IdParteProveedor = tmpIdParteProveedor
                            });

                            if (lista.Count > 0)
                            {
                                foreach (var item in lista)
                                {
                                    item.Factor = tmpFactor;
                                    item.Activo = true;
                                    item.IdProcessingFile = pfObj.IdProcessingFile;
                                    item.Modificable = true;
                                    conversionesBLL.UpdateConversionesUnidadesMedida(item);
                                }
                            }
                            else
                            {
                                conversionesBLL.InsertConversionesUnidadesMedida(new ConversionesUnidadesMedida
                                {
                                    IdUnidadDestino = tmpIdUnidadDestino,
                                    IdUnidadOrigen = tmpIdUnidadOrigen,
                                    Factor = tmpFactor,
                                    IdParte = null,
                                    IdParteProveedor = tmpIdParteProveedor,
                                    IdProcessingFile = pfObj.IdProcessingFile,
                                    Activo = true,
                                    Modificable = true
                                });
                            }
                        }

                        //Model Conversion
                        if (tmpIdParteCliente > 0 && tmpIdParteProveedorDestino <= 0)
                        {
                            // Model conversion stores the model's part id in the same IdParte
                            // column that part conversions use.
                            lista = conversionesBLL.SelectUnidadMedidaBySupplier(new ConversionesUnidadesMedida
                            {
                                IdUnidadDestino = tmpIdUnidadDestino,
                                IdUnidadOrigen = tmpIdUnidadOrigen,
                                IdParte = tmpIdParteCliente,
                                IdParteProveedor = null
                            });


                            if (lista.Count > 0)
                            {
                                foreach (var item in lista)
                                {
                                    item.Factor = tmpFactor;
                                    item.Activo = true;
                                    item.IdProcessingFile = pfObj.IdProcessingFile;
                                    item.Modificable = true;
                                    conversionesBLL.UpdateConversionesUnidadesMedida(item);
                                }
                            }
                            else
                            {
                                conversionesBLL.InsertConversionesUnidadesMedida(new ConversionesUnidadesMedida
                                {
                                    IdUnidadDestino = tmpIdUnidadDestino,
                                    IdUnidadOrigen = tmpIdUnidadOrigen,
                                    Factor = tmpFactor,
                                    IdParte = tmpIdParteCliente,
                                    IdParteProveedor = null,
                                    IdProcessingFile = pfObj.IdProcessingFile,
                                    Activo = true,
                                    Modificable = true
                                });
                            }
                        }

                        //Model X Customer Conversion
                        if (tmpIdParteCliente <= 0 && tmpIdParteProveedorDestino > 0)
                        {
                            // Model-by-customer conversion stores the customer link id in the same
                            // IdParteProveedor column that part-by-supplier conversions use.
                            lista = conversionesBLL.SelectUnidadMedidaBySupplier(new ConversionesUnidadesMedida
                            {
                                IdUnidadDestino = tmpIdUnidadDestino,
                                IdUnidadOrigen = tmpIdUnidadOrigen,
                                IdParte = null,
                                IdParteProveedor = tmpIdParteProveedorDestino
                            });


                            if (lista.Count > 0)
                            {
                                foreach (var item in lista)
                                {
                                    item.Factor = tmpFactor;
                                    item.Activo = true;
                                    item.IdProcessingFile = pfObj.IdProcessingFile;
                                    item.Modificable = true;
                                    conversionesBLL.UpdateConversionesUnidadesMedida(item);
                                }
                            }
                            else
                            {
                                conversionesBLL.InsertConversionesUnidadesMedida(new ConversionesUnidadesMedida
                                {
                                    IdUnidadDestino = tmpIdUnidadDestino,
                                    IdUnidadOrigen = tmpIdUnidadOrigen,
                                    Factor = tmpFactor,
                                    IdParte = null,
                                    IdParteProveedor = tmpIdParteProveedorDestino,
                                    IdProcessingFile = pfObj.IdProcessingFile,
                                    Activo = true,
                                    Modificable = true
                                });
                            }
                        }
                    }

                   

                }
                catch (Exception ex)
                {
                    //Manage exception
                    int idErrorLog = ErrorLog.Insert(ex);
                    // Any exception during validation or writing is logged, and the row gets the
                    // error log id appended and is marked invalid. Processing then continues with
                    // the write-back below, so one failing row does not stop the file.
                    conversionesObj.LogMessage += Resources.Errors.AnErrorOccurredWithTheId + idErrorLog;
                    conversionesObj.IsValid = false;
                }
                // The counter is incremented for every row that reaches this point, including
                // invalid and failed ones. It is saved with pfDAL.Update so progress is visible
                // while the loop is still running.
                pfObj.ProcessedRecords = ++ProcessedRecords;

                pfDAL.Update(pfObj);
                // Writes the row's IsValid flag and accumulated LogMessage back to the staging
                // table.
                conversionesBLL.UpdateDataMassLoadingUOMCoversions(conversionesObj);
                conversionesObj = conversionesBLL.SelectDataMassLoadingUOMCoversions(new DataMassLoading_UOMConversions { IdProcessingFile = IdProcess });
            }


            // A fresh select after the loop tells a finished run from a break. Only when no staged
            // row remains is the file set to Completed, with both the modification and
            // status-change times in UTC.
            conversionesObj = conversionesBLL.SelectDataMassLoadingUOMCoversions(new DataMassLoading_UOMConversions { IdProcessingFile = IdProcess });
            if (conversionesObj == null)
            {
                pfObj.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Completed);
                pfObj.LastModificationDateUTC = DateTime.UtcNow;
                pfObj.LastStatusChangedUTC = DateTime.UtcNow;
                pfDAL.UpdateStatusProcess(pfObj);
            }
        }
    }
}
