/*
 * Validates and applies staged rows that link invoice lines to pedimento lines, one row at a time,
 * for the processing file identified by IdProcess. On each pass Run fetches the next pending
 * staged row through FacturaBLL and re-reads the processing file's status, stopping on Cancelled
 * or Error. It then resolves the pedimento and its partida, the invoice and its detail line, and
 * several catalog codes, collecting one message per failed check. A row that stays valid is
 * applied through AplicarDetallePrepedimento2, and the pedimento's detail relation is then
 * regenerated. Every row that is processed gets its IsValid and LogMessage saved and advances
 * ProcessedRecords, and when no row is left the processing file is marked Completed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SupplyTrack.BLL;
using SupplyTrack.Enums;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.DAL;

namespace SupplyTrack.DataMassLoading
{
    /// <summary>
    /// Run is the working entry point; the two private validators return their findings to it
    /// through out lists, and GetObjectoFromRow is not supported here.
    /// </summary>
    public class RelInvoiceToPedimento : AbstractProcessFile
    {
        public override void Run()
        {
            // Every BLL below is built once from the same current login and reused for every row
            // in the loop.
            LoginInfo logininfo = LoginInfo.CurrentLoginInfo;
            FacturaBLL objFacturaBLL = new FacturaBLL(logininfo);
            FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(logininfo);

            ProcessingFiles objProcessingFiles = new ProcessingFiles();
            ProcessingFilesBLL objProcessingFilesBLL = new ProcessingFilesBLL(logininfo);
            ProcessingFilesDAL objProcessingFilesDAL = new ProcessingFilesDAL();

            PedimentoBLL objPedimentoBLL = new PedimentoBLL(logininfo);
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(logininfo);
            EntidadBLL objEntidadBLL = new EntidadBLL(logininfo);

            // The first staged row is fetched here and each later one at the end of the loop body;
            // a null result means nothing is pending, so the loop body never runs.
            DataMassLoading_RelInvoicesToPedimento objDataMassLoading_RelInvoicesToPedimento = objFacturaBLL.SelectProcessedRecord_RelInvoicesToPedimento(new DataMassLoading_RelInvoicesToPedimento()
            {
                IdProcessingFile = IdProcess
            });

            // The fetch uses the same IdProcess filter every time, so the row that comes next
            // depends on stored row state, which the update at the end of each pass writes. The
            // loop ends only on a null fetch or on the status break below.
            while (objDataMassLoading_RelInvoicesToPedimento != null)
            {
                //Obtenemos el registro a procesar
                objProcessingFiles.IdProcessingFile = IdProcess;
                objProcessingFiles.ProcessType = "RelInvoicesToPedimento";
                // The processing file is re-read on every pass, so a Cancelled or Error status set
                // elsewhere during the run is seen before the next row is handled.
                objProcessingFiles = objProcessingFilesBLL.SelectProcessingFilesDetail(objProcessingFiles);
                ProcessStatusType objStatusType = ProcessStatusTool.GetEnum(objProcessingFiles.ProcessStatusType);
                string sErrorID = null;

                // Breaking here leaves the current row unsaved and uncounted; the completion check
                // after the loop marks Completed only if its own fetch then returns null.
                if (objStatusType == ProcessStatusType.Cancelled || objStatusType == ProcessStatusType.Error)
                {
                    break;
                }
                try
                {
                    List<string> lstMessages = new List<string>();
                    // IsValid starts true and each failed check below sets it false and adds a
                    // message, so all problems with one row are reported together rather than
                    // stopping at the first one.
                    objDataMassLoading_RelInvoicesToPedimento.IsValid = true;

                    decimal iCantidadUMCFactura = objDataMassLoading_RelInvoicesToPedimento.CantidadUMCFactura;
                    decimal iCantidadUMCPedimento = objDataMassLoading_RelInvoicesToPedimento.CantidadUMCPedimento;
                    decimal iCantidadUMT = objDataMassLoading_RelInvoicesToPedimento.CantidadUMT;
                    string Identificador = objDataMassLoading_RelInvoicesToPedimento.Identificador;
                    // Tasa is narrowed to float because that is the type the apply call takes for
                    // the rate.
                    float fTasa = (float)objDataMassLoading_RelInvoicesToPedimento.Tasa;

                    // These ids start at -1 or int.MinValue and keep that value when the matching
                    // column is empty or its lookup fails, and they are passed on as they are to
                    // AplicarDetallePrepedimento2; iIdProveedor is never assigned in this method.
                    int iIdPaisExportador = -1;
                    int iIdPaisOrigen = -1;
                    int iIdSector = int.MinValue;
                    int iIdProveedor = int.MinValue;
                    int iIdPais = -1;
                    int iIdParteProveedor = -1;
                    int iUMCPedimento = -1;
                    int iUMT = -1;
                    int iIdMetodoValoracion = int.MinValue;
                    float fFactorConversion = -1;

                    //Búscamos el prepedimento
                    PedimentoFinder objPedimentoFinder = new PedimentoFinder();
                    objPedimentoFinder.NumeroPedimento = objDataMassLoading_RelInvoicesToPedimento.NumeroPedimento;
                    objPedimentoFinder.Aduana = objDataMassLoading_RelInvoicesToPedimento.Aduana;
                    objPedimentoFinder.Patente = objDataMassLoading_RelInvoicesToPedimento.Patente;
                    objPedimentoFinder.IdCompania = IdCompany;

                    // Exactly one pedimento must match NumeroPedimento, Aduana, Patente and
                    // IdCompany; none or several add a message. Only with a single match are the
                    // country and partida resolved, so iIdPais stays -1 otherwise.
                    IList<Pedimento> Prepedimentos = objPedimentoBLL.Select(objPedimentoFinder);
                    Pedimento objPedimento = null;
                    int iIdPartidaXPedimento = 0;

                    if (Prepedimentos.Count == 1)
                    {
                        objPedimento = Prepedimentos[0];

                        //Obtenemos el país de origen
                        Catalogo objCountry = new Catalogo();
                        // Active entry of catalog domain 1 whose StringVar3 equals the fixed code;
                        // the resulting iIdPais is used later for the fraction lookup.
                        objCountry.IdDominio = 1;
                        objCountry.Activo = true;
                        objCountry.StringVar3 = "MX";
                        objCountry = objCatalogoBLL.selectCatalogoCountry(objCountry);

                        if ((object)objCountry != null)
                        {
                            iIdPais = objCountry.IdCatalogo;
                        }
                        else
                        {
                            lstMessages.Add(Resources.SupplyTrack.OperationCountryNotFoundForImportExportForm);
                            objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                        }


                        // SecPartida is optional. When it is empty, iIdPartidaXPedimento stays 0
                        // and no partida check is made.
                        if (!string.IsNullOrEmpty(objDataMassLoading_RelInvoicesToPedimento.SecPartida) && (object)objPedimento != null)
                        {
                            PartidaXPedimento objPartidaXPedimento = new PartidaXPedimento();
                            int NumeroPartida;
                            if (int.TryParse(objDataMassLoading_RelInvoicesToPedimento.SecPartida, out NumeroPartida))
                            {
                                objPartidaXPedimento.NumeroPartida = NumeroPartida;
                            }
                            else
                            {
                                lstMessages.Add(Resources.SupplyTrack.PartidaPedNotFound.Replace("#PARTIDA_NUMBER#", objDataMassLoading_RelInvoicesToPedimento.SecPartida));
                                objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                            }
                            objPartidaXPedimento.IdPrePedimento = objPedimento.IdPrepedimento;



                            PartidaXPedimentoBLL objPartidaXPedimentoBLL = new PartidaXPedimentoBLL(logininfo);
                            // The partida is looked up by prepedimento id and NumeroPartida, and a
                            // result of 0 means no partida matched.
                            iIdPartidaXPedimento = objPartidaXPedimentoBLL.SelectIdPartidaFromDML(objPartidaXPedimento);

                            if (iIdPartidaXPedimento == 0)
                            {
                                lstMessages.Add(Resources.SupplyTrack.PartidaPedNotFound.Replace("#PARTIDA_NUMBER#", objDataMassLoading_RelInvoicesToPedimento.SecPartida));
                                objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                            }
                        }
                    }
                    else if (Prepedimentos.Count == 0)
                    {
                        lstMessages.Add(Resources.SupplyTrack.PedimentoNotFound.Replace("#PEDIMENTO_NUMBER#", objDataMassLoading_RelInvoicesToPedimento.NumeroPedimento));
                        objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                    }
                    else if (Prepedimentos.Count > 1)
                    {
                        lstMessages.Add(Resources.SupplyTrack.PedimentoNumberItIsAmbiguous);
                        objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                    }

                    Factura objFactura = null;

                    //Búscamos la factura por campo invoice
                    if (!string.IsNullOrEmpty(objDataMassLoading_RelInvoicesToPedimento.NumeroFactura))
                    {
                        FacturaFinder objFacturaFinder = new FacturaFinder();
                        objFacturaFinder.NumeroFactura = objDataMassLoading_RelInvoicesToPedimento.NumeroFactura;
                        objFacturaFinder.NumeroClienteProveedor = objDataMassLoading_RelInvoicesToPedimento.NumeroClienteProveedor;

                        objFacturaFinder.IdCompania = IdCompany;
                        IList<Factura> facturas = objFacturaBLL.SelectForInvoiceNumberAndClienteProveedorNumber(objFacturaFinder);

                        // Exactly one invoice must match; zero and several each add their own
                        // message.
                        if (facturas.Count == 0)
                        {
                            lstMessages.Add(Resources.SupplyTrack.InvoiceNotFound);
                            objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                        }
                        else if (facturas.Count > 1)
                        {
                            lstMessages.Add(Resources.SupplyTrack.InvoiceNumberItIsAmbiguous);
                            objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                        }
                        else if (facturas.Count == 1)
                        {
                            objFactura = facturas[0];
                            List<string> lstMensajes = new List<string>();
                            // The header check runs first. The pedimento comparison and the
                            // supplier country lookup run only when the header passes and a single
                            // pedimento was found.
                            if (ValidateInvoiceHeader(objFactura, out lstMensajes))
                            {
                                if ((object)objPedimento != null)
                                {
                                    lstMensajes = new List<string>();
                                    if (ValidateInvoiceVSPedimento(objFactura, objPedimento, out lstMensajes))
                                    {
                                        //Obtenemos el país del cliente para la factura    
                                        Entidad objEntidadProveedor = objEntidadBLL.Select(objFactura.IdProveedor);
                                        if ((object)objEntidadProveedor != null)
                                        {
                                            iIdPaisExportador = objEntidadProveedor.IdPais;
                                        }
                                        else
                                        {
                                            lstMessages.Add(Resources.SupplyTrack.BuyerSellerCountryNotFoundForInvoice);
                                            objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                                        }
                                    }
                                    else
                                    {
                                        // Every message from the validator is copied into the
                                        // row's list, and sErrorID ends up holding the last one.
                                        foreach (string strMensaje in lstMensajes)
                                        {
                                            sErrorID = strMensaje;
                                            lstMessages.Add(sErrorID);
                                        }
                                        objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                                    }

                                }
                            }
                            else
                            {
                                foreach (string strMensaje in lstMensajes)
                                {
                                    sErrorID = strMensaje;
                                    lstMessages.Add(sErrorID);
                                }
                                objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                            }
                        }
                    }

                    FacturaDetalle objInvoiceDetail = null;
                    //Obtención del detalle de la factura
                    int iIdFraccion = -1;

                    if (objFactura != null)
                    {

                        //Obtenemos la partida de la factura                            
                        FacturaDetalleFinder objFacturaDetalleFinder = new FacturaDetalleFinder();
                        objFacturaDetalleFinder.IdFactura = objFactura.IdFactura;
                        objFacturaDetalleFinder.Item = objDataMassLoading_RelInvoicesToPedimento.Item;
                        objFacturaDetalleFinder.NumeroParteCompania = objDataMassLoading_RelInvoicesToPedimento.NumeroParte;

                        IList<FacturaDetalle> facturadetalles = objFacturaDetalleBLL.Select(objFacturaDetalleFinder);

                        if (facturadetalles.Count == 1)
                        {
                            objInvoiceDetail = facturadetalles[0];
                            // The fraction on the invoice line is the default, and a Fraccion
                            // column further down overrides it when it is filled.
                            iIdFraccion = objInvoiceDetail.IdFraccion;
                            // Factor is the UMP quantity over the UMC quantity; for example,
                            // CantidadUMP 100 and CantidadUMC 4 give 25. A CantidadUMC of 0 makes
                            // the decimal division throw, and the catch below records that against
                            // the row.
                            fFactorConversion = (float)(objInvoiceDetail.CantidadUMP / objInvoiceDetail.CantidadUMC);

                            //Obtenemos el número de parte del proveedor
                            PartsXSupplierBLL objPartsXSupplierBLL = new PartsXSupplierBLL(logininfo);
                            // The supplier's own part id is found from the line's part and the
                            // invoice's supplier; with no match the row is invalid.
                            PartsXSupplier objPartsXSupplier = objPartsXSupplierBLL.SelectIdPartXSupplierOnly(new PartsXSupplierFinder() { IdParte = objInvoiceDetail.IdParte, IdProveedor = objFactura.IdProveedor });
                            if ((object)objPartsXSupplier != null)
                            {
                                iIdParteProveedor = objPartsXSupplier.IdParteProveedor;
                            }
                            else
                            {
                                lstMessages.Add(Resources.SupplyTrack.PartNumberNotFoundForSupplierForInvoice);
                                objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                            }
                        }
                        else if (facturadetalles.Count == 0)
                        {
                            lstMessages.Add(Resources.SupplyTrack.InvoiceDetailNotFoundWithPartInvoiceAndItem);
                            objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                        }
                        else if (facturadetalles.Count > 1)
                        {
                            lstMessages.Add(Resources.SupplyTrack.DetailInvoiceItIsAmbiguous);
                            objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                        }
                    }


                    //Aquí se hacen las validaciones de catálogos
                    //Valida país de origen
                    if (!string.IsNullOrEmpty(objDataMassLoading_RelInvoicesToPedimento.CodigoPaisOrigen))
                    {
                        // Origin country is matched by StringVar2 among active entries of domain
                        // 1, and exactly one match is required.
                        IList<Catalogo> campos = objCatalogoBLL.Select(new CatalogoFinder { Activo = true, StringVar2 = objDataMassLoading_RelInvoicesToPedimento.CodigoPaisOrigen, IdDominio = 1 });
                        if (campos.Count == 1)
                        {
                            iIdPaisOrigen = campos[0].IdCatalogo;
                        }
                        else if (campos.Count == 0)
                        {
                            lstMessages.Add(Resources.SupplyTrack.CountryOriginNotFound);
                            objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                        }
                        else if (campos.Count > 1)
                        {
                            lstMessages.Add(Resources.SupplyTrack.CodeCountryOriginItIsAmbiguous);
                            objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                        }
                    }

                    //Valida UMC
                    if (!string.IsNullOrEmpty(objDataMassLoading_RelInvoicesToPedimento.UMCPedimento))
                    {
                        // The UMC text is tried first as a Codigo in domain 15 restricted to
                        // OfficialAnnex22 entries, then as a Nombre with Codigo cleared; when
                        // several entries match, the first returned entry is taken.
                        Catalogo objCatalogoFinder = new Catalogo();
                        objCatalogoFinder.IdDominio = 15;
                        objCatalogoFinder.Activo = true;
                        objCatalogoFinder.Codigo = objDataMassLoading_RelInvoicesToPedimento.UMCPedimento;
                        objCatalogoFinder.OfficialAnnex22 = true;
                        objCatalogoFinder.Nombre = string.Empty;

                        IList<Catalogo> lstCatalogo = objCatalogoBLL.SelectCodigos(objCatalogoFinder);

                        if (lstCatalogo.Count == 1 || lstCatalogo.Count > 1)
                        {
                            iUMCPedimento = lstCatalogo[0].IdCatalogo;
                        }
                        else if (lstCatalogo.Count == 0)
                        {
                            objCatalogoFinder.Codigo = string.Empty;
                            objCatalogoFinder.Nombre = objDataMassLoading_RelInvoicesToPedimento.UMCPedimento;
                            lstCatalogo = objCatalogoBLL.SelectCodigos(objCatalogoFinder);

                            if (lstCatalogo.Count == 1 || lstCatalogo.Count > 1)
                            {
                                iUMCPedimento = lstCatalogo[0].IdCatalogo;
                            }
                            else if (lstCatalogo.Count == 0)
                            {
                                lstMessages.Add(Resources.SupplyTrack.UOMCodeNotFoundForUMCPedimento);
                                objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                            }
                            else if (lstCatalogo.Count > 1)
                            {
                                lstMessages.Add(Resources.SupplyTrack.UOMCodeItIsAmbiguousForUMCPedimento);
                                objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                            }
                        }
                        else if (lstCatalogo.Count > 1)
                        {
                            lstMessages.Add(Resources.SupplyTrack.UOMCodeItIsAmbiguousForUMCPedimento);
                            objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                        }
                    }

                    //Valida UMT
                    if (!string.IsNullOrEmpty(objDataMassLoading_RelInvoicesToPedimento.UMT))
                    {
                        // Same code-then-name lookup as for the UMC, applied to the UMT column and
                        // stored in iUMT.
                        Catalogo objCatalogoFinder = new Catalogo();
                        objCatalogoFinder.IdDominio = 15;
                        objCatalogoFinder.Activo = true;
                        objCatalogoFinder.Codigo = objDataMassLoading_RelInvoicesToPedimento.UMT;
                        objCatalogoFinder.OfficialAnnex22 = true;
                        objCatalogoFinder.Nombre = string.Empty;

                        IList<Catalogo> campos = objCatalogoBLL.SelectCodigos(objCatalogoFinder);

                        if (campos.Count == 1 || campos.Count > 1)
                        {
                            iUMT = campos[0].IdCatalogo;
                        }
                        else if (campos.Count == 0)
                        {
                            objCatalogoFinder.Codigo = string.Empty;
                            objCatalogoFinder.Nombre = objDataMassLoading_RelInvoicesToPedimento.UMT;
                            campos = objCatalogoBLL.SelectCodigos(objCatalogoFinder);
                            if (campos.Count == 1 || campos.Count > 1)
                            {
                                iUMT = campos[0].IdCatalogo;
                            }
                            else if (campos.Count == 0)
                            {
                                lstMessages.Add(Resources.SupplyTrack.UMTCodeNotFound);
                                objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                            }
                            else if (campos.Count > 1)
                            {
                                lstMessages.Add(Resources.SupplyTrack.UMTCodeItIsAmbiguous);
                                objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                            }
                        }
                        else if (campos.Count > 1)
                        {
                            lstMessages.Add(Resources.SupplyTrack.UMTCodeItIsAmbiguous);
                            objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                        }
                    }

                    //Valida sector
                    if (!string.IsNullOrEmpty(objDataMassLoading_RelInvoicesToPedimento.Sector))
                    {
                        // Sector is matched by StringVar1 in domain 16, and the first match is
                        // used when there are several. A failed match here adds a message without
                        // changing IsValid.
                        CatalogoFinder objCatalogoFinder = new CatalogoFinder();
                        objCatalogoFinder.IdDominio = 16;
                        objCatalogoFinder.Activo = true;
                        objCatalogoFinder.StringVar1 = objDataMassLoading_RelInvoicesToPedimento.Sector;
                        IList<Catalogo> campos = objCatalogoBLL.Select(objCatalogoFinder);
                        if (campos.Count == 1 || campos.Count > 1)
                        {
                            iIdSector = campos[0].IdCatalogo;
                        }
                        else if (campos.Count == 0)
                        {
                            lstMessages.Add(Resources.SupplyTrack.SectorCodeNotFound);
                        }
                        else if (campos.Count > 1)
                        {
                            lstMessages.Add(Resources.SupplyTrack.SectorCodeItIsAmbiguous);
                        }
                    }

                    //Valida fracción
                    if (!string.IsNullOrEmpty(objDataMassLoading_RelInvoicesToPedimento.Fraccion))
                    {
                        string strClaveFraccion = objDataMassLoading_RelInvoicesToPedimento.Fraccion;
                        // The fraction is searched first through clsPartes.ConsultarIdFraccion for
                        // iIdPais, taking IdFraccion from the first row. FraccionBLL is consulted
                        // only when that returns no rows. With no single pedimento found, iIdPais
                        // is -1 here.
                        DataTable dtConsultaFrac = MELTEMEX.SupplyTrack.Clases.clsPartes.ConsultarIdFraccion(ApplicationSettings.ConnectionString, strClaveFraccion, iIdPais).Tables[0];
                        if (dtConsultaFrac.Rows.Count > 0)
                            iIdFraccion = int.Parse(dtConsultaFrac.Rows[0]["IdFraccion"].ToString());
                        else
                        {
                            FraccionBLL objFraccionBLL = new FraccionBLL(logininfo);
                            Fraccion objFraccion = objFraccionBLL.GetFraccionByFraccionNumber(strClaveFraccion, iIdPais);

                            if ((object)objFraccion != null)
                            {
                                iIdFraccion = objFraccion.IdFraccion;
                            }
                            else
                            {
                                lstMessages.Add(Resources.SupplyTrack.HTSCodeNoFound);
                                objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                            }
                        }

                    }

                    //Valida UMP fracción y Factor de conversion
                    decimal CantidadUMPActualFrac = -1;
                    decimal CantidadUMPInicialFrac = -1;
                    int iUMPlanta = -1;
                    // A null initial or current UMP quantity becomes -1 in the value passed to the
                    // apply call.
                    if (objDataMassLoading_RelInvoicesToPedimento.CantidadUMPInicial != null)
                        CantidadUMPInicialFrac = (decimal)objDataMassLoading_RelInvoicesToPedimento.CantidadUMPInicial;
                    else
                        CantidadUMPInicialFrac = -1;

                    if (objDataMassLoading_RelInvoicesToPedimento.CantidadUMPActual != null)
                        CantidadUMPActualFrac = (decimal)objDataMassLoading_RelInvoicesToPedimento.CantidadUMPActual;
                    else
                        CantidadUMPActualFrac = -1;

                    // A filled UMPlanta column uses the same code-then-name lookup; with the
                    // column empty, the invoice line's IdUMP is used, and with neither available
                    // the value stays -1.
                    if (!string.IsNullOrEmpty(objDataMassLoading_RelInvoicesToPedimento.UMPlanta))
                    {
                        Catalogo objCatalogoFinder = new Catalogo();
                        objCatalogoFinder.IdDominio = 15;
                        objCatalogoFinder.Activo = true;
                        objCatalogoFinder.Codigo = objDataMassLoading_RelInvoicesToPedimento.UMPlanta;
                        objCatalogoFinder.OfficialAnnex22 = true;
                        objCatalogoFinder.Nombre = string.Empty;

                        IList<Catalogo> campos = objCatalogoBLL.SelectCodigos(objCatalogoFinder);

                        if (campos.Count == 1 || campos.Count > 1)
                        {
                            iUMPlanta = campos[0].IdCatalogo;
                        }
                        else if (campos.Count == 0)
                        {
                            objCatalogoFinder.Codigo = string.Empty;
                            objCatalogoFinder.Nombre = objDataMassLoading_RelInvoicesToPedimento.UMPlanta;
                            campos = objCatalogoBLL.SelectCodigos(objCatalogoFinder);
                            if (campos.Count == 1 || campos.Count > 1)
                            {
                                iUMPlanta = campos[0].IdCatalogo;
                            }
                            else if (campos.Count == 0)
                            {
                                lstMessages.Add(Resources.SupplyTrack.UMPlantaCodeNotFound);
                                objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                            }
                            else if (campos.Count > 1)
                            {
                                lstMessages.Add(Resources.SupplyTrack.UMPlantaCodeItIsAmbiguous);
                                objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                            }
                        }
                        else if (campos.Count > 1)
                        {
                            lstMessages.Add(Resources.SupplyTrack.UMPlantaCodeItIsAmbiguous);
                            objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                        }
                    }
                    else if (objInvoiceDetail != null)
                    {
                        iUMPlanta= objInvoiceDetail.IdUMP;
                    }
                    //Valida metodo de valoración
                    if ((object)objPedimento != null)
                    {
                        // The accepted range depends on the pedimento's TipoOperacion: type 1
                        // allows 1 to 6 and type 2 allows 0 to 6. For example, type 1 with 0 or
                        // any type with 7 is rejected, while -1 is skipped silently with no method
                        // id set. A TipoOperacion other than 1 or 2 rejects everything except -1.
                        if (objDataMassLoading_RelInvoicesToPedimento.ValuationMethod <= 6 &&
                                ((objPedimento.TipoOperacion == 1 && objDataMassLoading_RelInvoicesToPedimento.ValuationMethod >= 1) ||
                                (objPedimento.TipoOperacion == 2 && objDataMassLoading_RelInvoicesToPedimento.ValuationMethod >= 0))
                                )
                        {
                            CatalogoBLL objCatalogoFinder = new CatalogoBLL(logininfo);
                            // The clave looked up is the method's text form, so 3 is searched as
                            // "3".
                            iIdMetodoValoracion = objCatalogoFinder.SelectIdMetodoValoracionByClave(objDataMassLoading_RelInvoicesToPedimento.ValuationMethod.ToString());
                        }
                        else if (objDataMassLoading_RelInvoicesToPedimento.ValuationMethod != -1)
                        {
                            lstMessages.Add("Metodo de valoracion invalido");
                            objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                        }
                    }
                    string sMensaje = String.Empty;
                    // Messages are joined with "<br>" between them and none at the end; for
                    // example, ["A", "B"] becomes "A<br>B", and an empty list gives an empty
                    // string.
                    for (int i = 0; i < lstMessages.Count; i++)
                    {
                        sMensaje += lstMessages[i];
                        if (i + 1 < lstMessages.Count)
                        {
                            sMensaje += "<br>";
                        }
                    }

                    // The collected text is stored for valid and invalid rows alike, and the catch
                    // overwrites it with the error id if anything later in the row throws.
                    objDataMassLoading_RelInvoicesToPedimento.LogMessage = sMensaje;

                    // Only a row that passed every check that sets IsValid reaches the apply step.
                    if (objDataMassLoading_RelInvoicesToPedimento.IsValid)
                    {
                        // These three keep fixed initial values and are passed as they are;
                        // UpdateRelationship comes from the staged row itself.
                        int iIdProveedorCliente = -1;
                        int iIdPrepedimento = int.MinValue;
                        int iIdMonedaConFactorDTA = int.MinValue;
                        bool bRelationshipUpdate = objDataMassLoading_RelInvoicesToPedimento.UpdateRelationship;

                        //Aplicación del prepedimento
                        MELTEMEX.SupplyTrack.Clases.clsPrepedimento.AplicarDetallePrepedimento2(ApplicationSettings.ConnectionString,
                            objPedimento.IdPrepedimento, iIdPartidaXPedimento, objFactura.IdFactura, objInvoiceDetail.Item,
                            objInvoiceDetail.IdDetalleFactura, iIdProveedorCliente, iIdPrepedimento, objInvoiceDetail.IdParte,
                            iCantidadUMCPedimento, iCantidadUMT, iUMCPedimento, iUMT, iUMPlanta, objInvoiceDetail.PrecioUnitario, fFactorConversion, (float)objFactura.FactorMoneda,
                            iIdMetodoValoracion, iIdFraccion, Identificador, fTasa, iIdPaisExportador, iIdPaisOrigen, iIdProveedor,
                            iIdSector, iIdMonedaConFactorDTA, iIdParteProveedor, (float)objPedimento.TipoCambio, objPedimento.TipoOperacion.ToString(), iIdPais,
                            (float)objInvoiceDetail.ValorAgregadoUnitario, iCantidadUMCFactura, objInvoiceDetail.IdUMC, CantidadUMPInicialFrac, CantidadUMPActualFrac, bRelationshipUpdate, false);

                        // After the apply, the relation between the prepedimento details and the
                        // invoice details is regenerated for the whole prepedimento, not just this
                        // row.
                        objPedimentoBLL.GenerateRelDetallePrepedimentoDetalleFactura(objPedimento.IdPrepedimento);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the row's work is logged, its error id is written into
                    // LogMessage and the row is marked invalid, so one failing row does not stop
                    // the run.
                    int iErrorID = ErrorLog.Insert(ex);
                    sErrorID = Resources.Errors.AnErrorOccurredWithTheId + iErrorID;
                    objDataMassLoading_RelInvoicesToPedimento.LogMessage = sErrorID;
                    objDataMassLoading_RelInvoicesToPedimento.IsValid = false;
                }

                // Every row that reaches here counts, whether it was valid, invalid or failed, and
                // the processing file's counter is saved on every pass.
                ProcessedRecords++;
                objProcessingFiles.ProcessedRecords = ProcessedRecords;
                objProcessingFilesBLL.Update(objProcessingFiles);

                //Actualiza el status del registro
                objFacturaBLL.UpdateDataMassLoading_RelInvoicesToPedimento(objDataMassLoading_RelInvoicesToPedimento);

                objDataMassLoading_RelInvoicesToPedimento = objFacturaBLL.SelectProcessedRecord_RelInvoicesToPedimento(new DataMassLoading_RelInvoicesToPedimento()
                {
                    IdProcessingFile = IdProcess
                });
            }

            //Verifying if ProcessingFile ha been completed
            objDataMassLoading_RelInvoicesToPedimento = objFacturaBLL.SelectProcessedRecord_RelInvoicesToPedimento(new DataMassLoading_RelInvoicesToPedimento()
            {
                IdProcessingFile = IdProcess
            });

            //Si no hay más registros que procesar terminamos el proceso 
            if (objDataMassLoading_RelInvoicesToPedimento == null)
            {
                // Status, modification time and status-change time are written together in UTC
                // through the DAL.
                objProcessingFiles.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Completed);
                objProcessingFiles.LastModificationDateUTC = DateTime.UtcNow;
                objProcessingFiles.LastStatusChangedUTC = DateTime.UtcNow;
                objProcessingFilesDAL.UpdateStatusProcess(objProcessingFiles);

            }


        }

        #region Métodos
        /// <summary>
        /// Returns false with a message when IndicadorEstado is "C", or when it is "O" and the
        /// company settings set AllowAddNotAuthorizedInvoices to false. With "O" and no settings
        /// row it returns false with no message, and any other IndicadorEstado passes.
        /// </summary>
        private bool ValidateInvoiceHeader(Factura objFactura, out List<string> lstMessages)
        {
            bool Valid = true;
            LoginInfo logininfo = LoginInfo.CurrentLoginInfo;
            lstMessages = new List<string>();

            if (objFactura.IndicadorEstado == "C")
            {
                lstMessages.Add(Resources.SupplyTrack.InvoiceWasCancelled);
                Valid = false;
            }
            else if (objFactura.IndicadorEstado == "O")
            {
                SettingsBLL objSettingsBLL = new SettingsBLL(logininfo);
                Settings ObjSettings = objSettingsBLL.SelectCompany(this.IdCompany);

                if ((object)ObjSettings != null)
                {
                    if (!ObjSettings.AllowAddNotAuthorizedInvoices)
                    {
                        lstMessages.Add(Resources.SupplyTrack.InvoiceWasNotClosed);
                        Valid = false;
                    }
                }
                else
                {
                    Valid = false;
                }
            }

            return Valid;
        }

        /// <summary>
        /// Both checks always run, so both messages can come back together. TipoOperacion 1
        /// requires Compra to be true and 2 requires it to be false, while any other TipoOperacion
        /// passes the operation check.
        /// </summary>
        private bool ValidateInvoiceVSPedimento(Factura objFactura, Pedimento objPedimento, out List<string> lstMessages)
        {
            bool isValid = true;
            lstMessages = new List<string>();

            // The invoice and the pedimento must share IdUbicacion.
            if (objFactura.IdUbicacion != objPedimento.IdUbicacion)
            {
                isValid = false;
                lstMessages.Add(Resources.SupplyTrack.PedimentoAndInvoiceHasDifferentLocation);
            }

            if (objPedimento.TipoOperacion == 2 && objFactura.Compra
                || objPedimento.TipoOperacion == 1 && !objFactura.Compra)
            {
                lstMessages.Add(Resources.SupplyTrack.PedimentoAndInvoiceHasDifferentOperationType);
                isValid = false;
            }

            return isValid;
        }

        #endregion

        /// <summary>
        /// This processor does not build an instance from a row; calling this always throws
        /// NotSupportedException.
        /// </summary>
        public override AbstractProcessFile GetObjectoFromRow()
        {
            throw new NotSupportedException();
        }
    }
}
