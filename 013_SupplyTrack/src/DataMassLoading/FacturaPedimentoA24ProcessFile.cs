/*
 * Imports the staged invoice-to-pedimento rows of one processing file. Each pass of Run takes the
 * next pending staging row and builds an invoice header and one detail line from it. It then
 * resolves entities, locations, catalog entries, the part, the tariff fraction, the units and the
 * country of origin, and checks the row against the single matching pedimento. A row whose checks
 * log no message is saved as a purchase or sale invoice with its detail, then applied to the
 * pedimento's prepedimento detail; any other row only gets its joined messages written back. The
 * file's status is re-read before each row, progress is stored after each row, and the file is
 * marked finished only when no pending row is left.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELTEMEX.SupplyTrack.Clases;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Enums;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
#endregion

namespace SupplyTrack.DataMassLoading
{
    /// <summary>
    /// Run uses IdProcess as the processing-file key for every staging select and save, IdCompany
    /// as the company that part and pedimento lookups are scoped to, and ProcessedRecords as the
    /// running row count it stores after each row. The private helpers below are called only from
    /// Run or from each other, and they read IdProcess to stamp saved invoices and details with the
    /// processing file.
    /// </summary>
    public class FacturaPedimentoA24ProcessFile : AbstractProcessFile
    {
        /// <summary>
        /// Drives the import as a select, process, write back, select again loop over staging rows.
        /// Header and detail objects are rebuilt for every row. The locals declared before the loop
        /// are different: the country, unit, fraction and part-supplier ids and Factor keep the
        /// value from the previous row whenever the branch that would set them is skipped. Only the
        /// message list decides at the end whether the row's data is saved and applied.
        /// </summary>
        public override void Run()
        {
            // The login is read once and handed to every BLL built here, so all lookups and writes
            // for the whole file run under it. The helpers take this login as a parameter in some
            // places and read LoginInfo.CurrentLoginInfo again in others.
            LoginInfo _Login = LoginInfo.CurrentLoginInfo;
            ProcessingFilesBLL PFbll = new ProcessingFilesBLL(_Login);
            ProcessingFilesDAL PFdal = new ProcessingFilesDAL();
            FacturaBLL bll = new FacturaBLL(_Login);
            EntidadBLL biz = new EntidadBLL(_Login);
            FacturaDetalleBLL FDbll = new FacturaDetalleBLL(_Login);
            ParteModeloBLL PMbll = new ParteModeloBLL(_Login);
            CatalogoBLL catalogobll = new CatalogoBLL(_Login);
            UbicacionBLL Locationbll = new UbicacionBLL(_Login);
            SettingsBLL Settingsbll = new SettingsBLL(_Login);
            PedimentoBLL Pedbll = new PedimentoBLL(_Login);
            // Starts as an empty shell. Inside the loop it gets the file id and process type, then
            // is replaced by the detail record read back. That record is the one that receives the
            // progress count and, at the end, the finished status.
            ProcessingFiles objProcessingFiles = new ProcessingFiles();
            FacturaDetalle objFacturaDetalle = new FacturaDetalle();
            Factura objFactura = new Factura();
            InvoiceXImportExportForm objInvoiceXImportExportForm;
            Ubicacion objUbication = new Ubicacion();
            Entidad objCompany = new Entidad();
            // Reused in turn for the incoterm, unit and country lookups. Each lookup replaces it
            // with the catalog entry found, or with null, so a later step never sees the earlier
            // result.
            Catalogo objCatalog = null;
            Settings objSetting;
            // Built once and reused for every row's incoterm lookup. Its domain, Name and
            // Description are overwritten each time before it is passed on.
            Catalogo objCatalogFilter = new Catalogo();
            // Created once. The customer-number step swaps in a new finder for every row with a
            // non-empty number. The purchase or sale branch of the next row then sets only some
            // fields on whichever instance is current, so the fields that branch does not set keep
            // their earlier values.
            EntidadFinder objEntityFinder = new EntidadFinder();
            UbicacionFinder objUbicacionFinder;
            PedimentoFinder objPedimentoFinder = new PedimentoFinder();
            #region Text File
            #region DataMassLoading
            IList<Entidad> ListEntidad;
            List<string> ListLogMessages;
            // This first instance is not a staging row. It only supplies the type's default values
            // to the locals below; the real first row is loaded right after.
            DataMassLoading_FacturaPedimentoA24 objDMLInvoicePedimentoA24 = new DataMassLoading_FacturaPedimentoA24();
            string LogMessage = null;
            string strBll, errorLog;
            #region Variable Declaring
            // Both UMC quantities and the UMT quantity start from the defaults. They are reloaded
            // from the current row just before the apply step, so only rows that reach that step
            // pass their own quantities.
            decimal CantidadUMC = objDMLInvoicePedimentoA24.CantUMCPedimento,
                    _CantUMC = objDMLInvoicePedimentoA24.CantUMCPedimento,
                    CantidadUMT = objDMLInvoicePedimentoA24.CantidadUMT;
            // Re-read from the row at the apply step; until then it holds the default or the
            // previous row's value.
            string Identificador = objDMLInvoicePedimentoA24.Identificador;
            // Taken from the defaults once and never reassigned in the loop, so every applied row
            // passes this same rate.
            float TasaIGI = (float)objDMLInvoicePedimentoA24.Tasa;
            // -1 and int.MinValue act as not-set markers. idIdMoneda and idReferencia are never
            // reassigned and reach the apply call as int.MinValue. idPais is reset to -1 for every
            // row. The other ids change only when their lookup succeeds for a row.
            int idPaisCompradorVendedor = -1,
                idPaisOrigen = -1,
                idIdMoneda = int.MinValue,
                idReferencia = int.MinValue,
                idPais = -1,
                idParteProveedor = -1,
                idIdUMC = -1,
                idIdUMT = -1,
                idFraccion = -1;
            // Recomputed for every row from the detail's UMP and UMC quantities before it is
            // passed to the apply call.
            float Factor = -1;
            #endregion
            // Primes the loop with the first pending staging row of this processing file. A null
            // result means nothing is pending, and the loop body never runs.
            objDMLInvoicePedimentoA24 = bll.SelectDataMassLoading_FacturaPedimentoA24(new DataMassLoading_FacturaPedimentoA24()
                                                                                      {
                                                                                              IdProcessingFile = IdProcess
                                                                                      });
            // The loop ends only when the select at its bottom yields null. It therefore relies on
            // each row's write-back making that row no longer selectable; a row still returned
            // after its update would be processed again.
            while (objDMLInvoicePedimentoA24 != null)
            {
                // Per-row resets. strBll matters most: getUser writes to it only on a problem, so
                // without the reset a previous row's user message would be added to this row's
                // log.
                LogMessage = null;
                errorLog = string.Empty;
                strBll = string.Empty;
                objProcessingFiles.IdProcessingFile = IdProcess;
                objProcessingFiles.ProcessType = "FacturaPedimentoA24";
                // Reading the file record again for each row makes a status change made while the
                // import runs take effect between rows.
                objProcessingFiles = PFbll.SelectProcessingFilesDetail(objProcessingFiles);
                ProcessStatusType status = ProcessStatusTool.GetEnum(objProcessingFiles.ProcessStatusType);
                // Cancel or Error stops before the current row is touched. The row stays pending
                // and no count is stored for it. Because the select after the loop then still
                // finds that row, the file is not marked finished.
                if (status == ProcessStatusType.Cancel || status == ProcessStatusType.Error)
                {
                    break;
                }
                // Everything up to the log join is guarded. An exception in any lookup, parse or
                // save skips the rest of this row, the catch turns it into an error-log message on
                // the row, and the loop goes on with the next row.
                try
                {
                    #region Template
                    #region Factura
                    // A fresh header and detail for every row. The assignments below give each
                    // created invoice the same start: made by the current login, for IdCompany,
                    // creation mode 'D', active, stamped with local time, and every special-state
                    // flag false.
                    objFactura = new Factura();
                    objFacturaDetalle = new FacturaDetalle();
                    objFactura.Elaboro = _Login.Login;
                    objFactura.IdCompania = IdCompany;
                    objFactura.ModoCreacion = 'D';
                    objFactura.Activo = true;
                    objFactura.ExtraCharges = false;
                    objFactura.Temporary = false;
                    objFactura.Discharged = false;
                    objFactura.AuthorizedAuto = false;
                    objFactura.ReOpen = false;
                    objFactura.Subdivided = false;
                    objFactura.Contingencia = false;
                    objFactura.Modulado = false;
                    objFactura.CreationDate = DateTime.Now;
                    // The company settings supply the invoice type, payment form, buyer/seller
                    // email, status indicator and state, the port entity and the update flag read
                    // at the apply step.
                    objSetting = Settingsbll.SelectCompany(objFactura.IdCompania);
                    // Every problem found for the row is collected here. At the apply step an
                    // empty list is the only test of validity, and at the end the list is joined
                    // into the row's log.
                    ListLogMessages = new List<string>();
                    // Número de factura
                    objFactura.NumeroFactura = objDMLInvoicePedimentoA24.NumeroFactura;
                    // Fecha de factura
                    objFactura.FechaFactura = objDMLInvoicePedimentoA24.FechaFactura;
                    // Tipo de operación
                    switch (int.Parse(objDMLInvoicePedimentoA24.TipoOperacion.ToString()))
                    {
                        // TipoOperacion is turned into text and parsed as an integer. 1 makes a
                        // purchase invoice and 2 a sale. Any other number logs an
                        // invalid-operation message and leaves Compra as the new Factura has it.
                        // Text that is not an integer makes int.Parse throw, and the row ends in
                        // the catch.
                        case 1:
                            objFactura.Compra = true;
                            break;
                        case 2:
                            objFactura.Compra = false;
                            break;
                        default:
                            objDMLInvoicePedimentoA24.IsValid = false;
                            ListLogMessages.Add(Resources.SupplyTrack.TypeOperationInvalid);
                            break;
                    }
                    // Tipo
                    objFactura.Tipo = objSetting.IdTipoFacturaA24;
                    // Location
                    objFactura.IdUbicacionCompania = -1;
                    // IdUbicacionCompania is first set to -1 as a not-found marker. A non-empty
                    // customer/supplier number is then tried as a location number of the company
                    // itself, and the first match wins.
                    if (!string.IsNullOrEmpty(objDMLInvoicePedimentoA24.NumeroClienteProveedor))
                    {
                        objUbicacionFinder = new UbicacionFinder();
                        objUbicacionFinder.NumeroUbicacion = objDMLInvoicePedimentoA24.NumeroClienteProveedor;
                        objUbicacionFinder.IdCompany = objFactura.IdCompania;
                        IList<Ubicacion> ListUbicacion = Locationbll.SelectLocationOfCompany(objUbicacionFinder);
                        if (ListUbicacion != null && ListUbicacion.Count > 0)
                        {
                            objFactura.IdUbicacionCompania = ListUbicacion[0].IdUbicacion;
                        }
                    }
                    // Location en caso de que el cliente proveedor está en blanco
                    if (objFactura.IdUbicacionCompania < 0)
                    {
                        objCompany = biz.Select(objFactura.IdCompania);
                        if (objCompany != null && objCompany.IdDefaultLocation > 0)
                            objFactura.IdUbicacionCompania = objCompany.IdDefaultLocation;
                        else
                            ListLogMessages.Add("CompanyLocationNotFound");
                    }
                    // Cliente y Proveedor
                    if (objFactura.Compra)
                    {
                        objFactura.IdCliente = objFactura.IdCompania;
                        objEntityFinder.IdEntidad = objFactura.IdCompania;
                        objEntityFinder.NumeroEntidad = objDMLInvoicePedimentoA24.NumeroClienteProveedor;
                        objEntityFinder.Tipo = 'P';
                        ListEntidad = biz.SelectSupplier(objEntityFinder);
                        if (ListEntidad.Count > 0)
                        {
                            objFactura.IdProveedor = ListEntidad[0].IdEntidad;
                        }
                        else
                        {
                            ListLogMessages.Add(Resources.LogMessages.InvalidSupplierCustomerNumber);
                        }

                        // The supplier location is looked up by the same number within that
                        // supplier. Only when it exists does the client location get the company
                        // location, so a missing supplier location leaves both location ids as the
                        // new Factura has them and logs nothing.
                        objUbicacionFinder = new UbicacionFinder();
                        objUbicacionFinder.IdEntidad = objFactura.IdProveedor;
                        objUbicacionFinder.NumeroUbicacion = objDMLInvoicePedimentoA24.NumeroClienteProveedor;
                        objUbication = Locationbll.SelectUbication(objUbicacionFinder);
                        if (objUbication != null)
                        {
                            objFactura.IdUbicacionProveedor = objUbication.IdUbicacion;
                            objFactura.IdUbicacionCliente = objFactura.IdUbicacionCompania;
                        }
                        // Emisor Datos
                        objCompany = biz.Select(objFactura.IdProveedor);
                        if (objCompany != null)
                        {
                            objFactura.EmisorRazonSocial = objCompany.RazonSocial;
                            objFactura.EmisorTaxId = objCompany.RFC;
                        }
                        // Receptor Datos
                        objCompany = biz.Select(objFactura.IdCliente);
                        if (objCompany != null)
                        {
                            objFactura.ReceptorRazonSocial = objCompany.RazonSocial;
                            objFactura.ReceptorTaxId = objCompany.RFC;
                        }
                        // Emisor Datos
                        objUbicacionFinder = new UbicacionFinder();
                        objUbicacionFinder.IdUbicacion = objFactura.IdUbicacionProveedor;
                        objUbication = Locationbll.SelectUbication(objUbicacionFinder);
                        if (objUbication != null)
                        {
                            objFactura.EmisorIdPais = objUbication.IdPais;
                            objFactura.EmisorIdEstado = objUbication.IdEstado;
                            objFactura.EmisorEstado = objUbication.Estado;
                            objFactura.EmisorIdCiudad = objUbication.IdCiudad;
                            objFactura.EmisorCiudad = objUbication.Ciudad;
                            objFactura.EmisorCodigoPostal = objUbication.CP;
                        }
                        UbicacionDAL dal = new UbicacionDAL();
                        objUbication = dal.SelectUbicacionWSV2Traffic(objFactura.IdUbicacionProveedor);
                        if (objUbication != null)
                        {
                            objFactura.EmisorStreet = objUbication.Street;
                            objFactura.EmisorExtNumber = objUbication.ExtNumber;
                            objFactura.EmisorIntNumber = objUbication.IntNumber;
                            objFactura.EmisorNeighborhood = objUbication.Neighborhood;
                        }

                        // Receptor Datos
                        objUbicacionFinder.IdUbicacion = objFactura.IdUbicacionCliente;
                        objUbication = Locationbll.SelectUbication(objUbicacionFinder);
                        if (objUbication != null)
                        {
                            objFactura.ReceptorIdPais = objUbication.IdPais;
                            objFactura.ReceptorIdEstado = objUbication.IdEstado;
                            objFactura.ReceptorEstado = objUbication.Estado;
                            objFactura.ReceptorIdCiudad = objUbication.IdCiudad;
                            objFactura.ReceptorCiudad = objUbication.Ciudad;
                            objFactura.ReceptorCodigoPostal = objUbication.CP;
                        }
                        objUbication = dal.SelectUbicacionWSV2Traffic(objFactura.IdUbicacionCliente);
                        if (objUbication != null)
                        {
                            objFactura.ReceptorStreet = objUbication.Street;
                            objFactura.ReceptorExtNumber = objUbication.ExtNumber;
                            objFactura.ReceptorIntNumber = objUbication.IntNumber;
                            objFactura.ReceptorNeighborhood = objUbication.Neighborhood;
                        }
                    }
                    //si compras es false
                    else
                    {
                        // For a sale the number is passed through cleanCharByLeft with '0' and
                        // then looked up as a customer (Tipo 'L') of the company. The entity found
                        // becomes both supplier and client of the invoice. The location lookup
                        // after this still uses the raw number.
                        objEntityFinder.Tipo = 'L';
                        objEntityFinder.NumeroEntidad = SupplyTrack.Objects.WebServiceValidation.cleanCharByLeft(objDMLInvoicePedimentoA24.NumeroClienteProveedor, '0');
                        objEntityFinder.IdCompania = objFactura.IdCompania;
                        objCompany = biz.SelectCustomerByNumber(objEntityFinder);
                        if (objCompany != null)
                        {
                            objFactura.IdProveedor = objCompany.IdEntidad;
                            objFactura.IdCliente = objFactura.IdProveedor;
                        }
                        else
                        {
                            ListLogMessages.Add(Resources.LogMessages.InvalidSupplierCustomerNumber);
                        }
                        // The customer location found by number becomes both the client and the
                        // supplier location. With no match both stay as the new Factura has them,
                        // and nothing is logged.
                        objUbicacionFinder = new UbicacionFinder();
                        objUbicacionFinder.IdEntidad = objFactura.IdCliente;
                        objUbicacionFinder.NumeroUbicacion = objDMLInvoicePedimentoA24.NumeroClienteProveedor;
                        objUbication = Locationbll.SelectUbication(objUbicacionFinder);
                        if (objUbication != null)
                        {
                            objFactura.IdUbicacionCliente = objUbication.IdUbicacion;
                            objFactura.IdUbicacionProveedor = objFactura.IdUbicacionCliente;
                        }

                        // Emisor Datos
                        objCompany = biz.Select(objFactura.IdCompania);
                        if (objCompany != null)
                        {
                            objFactura.EmisorRazonSocial = objCompany.RazonSocial;
                            objFactura.EmisorTaxId = objCompany.RFC;
                        }
                        // Receptor Datos
                        objCompany = biz.Select(objFactura.IdCliente);
                        if (objCompany != null)
                        {
                            objFactura.ReceptorRazonSocial = objCompany.RazonSocial;
                            objFactura.ReceptorTaxId = objCompany.RFC;
                        }
                        // Emisor Datos
                        objUbicacionFinder = new UbicacionFinder();
                        objUbicacionFinder.IdUbicacion = objFactura.IdUbicacionCompania;
                        objUbication = Locationbll.SelectUbication(objUbicacionFinder);
                        if (objUbication != null)
                        {
                            objFactura.EmisorIdPais = objUbication.IdPais;
                            objFactura.EmisorIdEstado = objUbication.IdEstado;
                            objFactura.EmisorEstado = objUbication.Estado;
                            objFactura.EmisorIdCiudad = objUbication.IdCiudad;
                            objFactura.EmisorCiudad = objUbication.Ciudad;
                            objFactura.EmisorCodigoPostal = objUbication.CP;
                        }
                        UbicacionDAL dal = new UbicacionDAL();
                        objUbication = dal.SelectUbicacionWSV2Traffic(objFactura.IdUbicacionCompania);
                        if (objUbication != null)
                        {
                            objFactura.EmisorStreet = objUbication.Street;
                            objFactura.EmisorExtNumber = objUbication.ExtNumber;
                            objFactura.EmisorIntNumber = objUbication.IntNumber;
                            objFactura.EmisorNeighborhood = objUbication.Neighborhood;
                        }

                        // Receptor Datos
                        objUbicacionFinder.IdUbicacion = objFactura.IdUbicacionCliente;
                        objUbication = Locationbll.SelectUbication(objUbicacionFinder);
                        if (objUbication != null)
                        {
                            objFactura.ReceptorIdPais = objUbication.IdPais;
                            objFactura.ReceptorIdEstado = objUbication.IdEstado;
                            objFactura.ReceptorEstado = objUbication.Estado;
                            objFactura.ReceptorIdCiudad = objUbication.IdCiudad;
                            objFactura.ReceptorCiudad = objUbication.Ciudad;
                            objFactura.ReceptorCodigoPostal = objUbication.CP;
                        }
                        objUbication = dal.SelectUbicacionWSV2Traffic(objFactura.IdUbicacionCliente);
                        if (objUbication != null)
                        {
                            objFactura.ReceptorStreet = objUbication.Street;
                            objFactura.ReceptorExtNumber = objUbication.ExtNumber;
                            objFactura.ReceptorIntNumber = objUbication.IntNumber;
                            objFactura.ReceptorNeighborhood = objUbication.Neighborhood;
                        }
                    }
                    // Customer Number
                    if (!string.IsNullOrEmpty(objDMLInvoicePedimentoA24.NumeroClienteProveedor))
                    {
                        objEntityFinder = new EntidadFinder();
                        objEntityFinder.IdEntidad = objFactura.IdCompania;
                        objEntityFinder.NumeroEntidad = objDMLInvoicePedimentoA24.NumeroClienteProveedor;
                        objCompany = biz.SelectEntityByNumber(objEntityFinder);
                        if (objCompany != null)
                        {
                            objFactura.IdCliente = objCompany.IdEntidad;
                        }
                    }
                    // IdEntidadDestino
                    int idPuertoEntradaSalida = objSetting.PuertoEntradaSalida;
                    if (idPuertoEntradaSalida > 0)
                    {
                        objFactura.IdEntidadDestino = idPuertoEntradaSalida;
                        objUbicacionFinder = new UbicacionFinder();
                        objUbicacionFinder.IdEntidad = objFactura.IdEntidadDestino;
                        objUbication = Locationbll.SelectUbication(objUbicacionFinder);
                        if (objUbication != null)
                        {
                            objFactura.IdUbicacion = objUbication.IdUbicacion;
                        }
                        else
                        {
                            ListLogMessages.Add(Resources.Errors.LocationNotFound);
                        }
                    }
                    //Moneda
                    int idMoneda = catalogobll.SelectIdCurrencyByISO(objDMLInvoicePedimentoA24.Moneda);
                    if (idMoneda > 0)
                        objFactura.IdMoneda = idMoneda;
                    else
                        ListLogMessages.Add(Resources.Errors.CurrencyNotFound);
                    // FactorMoneda
                    objFactura.FactorMoneda = objDMLInvoicePedimentoA24.FactorMoneda;
                    // FormaPago
                    objFactura.IdFormaPago = objSetting.FormaPagoA24;
                    // Incoterm
                    objCatalogFilter.IdDominio = 8;
                    objCatalogFilter.Name = objDMLInvoicePedimentoA24.Incoterm;
                    objCatalogFilter.Description = objDMLInvoicePedimentoA24.Incoterm;
                    objCatalog = SupplyTrack.Objects.WebServiceValidation.validCatalog(objCatalogFilter);
                    if (objCatalog != null)
                        objFactura.IdIncoterm = objCatalog.IdCatalogo;

                    // The buyer/seller login comes from the email in the company settings, not
                    // from the row. getUser may create a user right away, before the row is known
                    // to be valid. Any text it puts in strBll becomes a log message and so keeps
                    // the row from being applied.
                    objFactura.Login = getUser(objSetting.EmailBuyerSellerA24, ref strBll);
                    if (!string.IsNullOrEmpty(strBll))
                        ListLogMessages.Add(strBll);

                    // Status
                    if (objSetting.IndicadorEstadoA24 == 'F')
                    {
                        objFactura.Status = objSetting.EstadoFacturaA24;
                        objFactura.IndicadorEstado = objSetting.IndicadorEstadoA24.ToString();
                    }
                    else
                    {
                        ListLogMessages.Add(Resources.SupplyTrack.RelationshipInvoiceMustBeClosed);
                    }
                    #endregion
                    #region FacturaDetalle
                    // The detail copies the invoice number and the supplier as the purchase or
                    // sale branch left them.
                    objFacturaDetalle = new FacturaDetalle
                                        {
                                                NumeroFactura = objFactura.NumeroFactura,
                                                IdProveedor = objFactura.IdProveedor
                                        };
                    // Reset per row. It first becomes the company's country when the row gives a
                    // fraction, and it is replaced by the country catalog id when exactly one
                    // pedimento matches.
                    idPais = -1;
                    // Item
                    objFacturaDetalle.Item = objDMLInvoicePedimentoA24.ItemFactura;
                    // IdPart
                    ParteModelo objPart = new ParteModelo
                                          {
                                                  Tipo = objFactura.Compra ? 'P' : 'M',
                                                  NumeroParteCompania =
                                                          objDMLInvoicePedimentoA24.NumeroParte,
                                                  IdCompania = IdCompany
                                          };
                    objPart = PMbll.SelectParteByIdCompany(objPart);
                    if (objPart != null)
                    {
                        objFacturaDetalle.IdParte = objPart.IdParte;
                        // The description falls back from the row to the part to an empty string.
                        // For example, a blank row description and a part description of "Bolt"
                        // give "Bolt", and both blank give "". The English description always
                        // comes from the part.
                        objFacturaDetalle.Descripcion = !string.IsNullOrEmpty(objDMLInvoicePedimentoA24.Descripcion)
                                                                ? objDMLInvoicePedimentoA24.Descripcion
                                                                : !string.IsNullOrEmpty(objPart.DescParte)
                                                                          ? objPart.DescParte
                                                                          : "";
                        objFacturaDetalle.DescripcionEN = !string.IsNullOrEmpty(objPart.DescParteIngles)
                                                                  ? objPart.DescParteIngles
                                                                  : "";
                    }
                    else
                    {
                        // With no part the message depends on the invoice type, and IdParte stays
                        // as the new detail has it, which also keys the part-supplier lookup
                        // further down.
                        if (objFactura.Compra)
                        {
                            ListLogMessages.Add(Resources.SupplyTrack.PartNotFound);
                        }
                        else
                        {
                            ListLogMessages.Add(Resources.SupplyTrack.ModelNotFound);
                        }
                    }
                    // IdUMP
                    objCatalog = new Catalogo
                                 {
                                         IdDominio = 15,
                                         Name = objDMLInvoicePedimentoA24.UMP
                                 };
                    objCatalog = SupplyTrack.Objects.WebServiceValidation.validCatalog(objCatalog);
                    if (objCatalog != null)
                        objFacturaDetalle.IdUMP = objCatalog.IdCatalogo;
                    else
                        ListLogMessages.Add("UMPNotFound");

                    // The detail takes its UMP quantity from the row's invoice UMP quantity, and
                    // its UMC quantity from the row's pedimento UMC quantity.
                    objFacturaDetalle.CantidadUMP = objDMLInvoicePedimentoA24.CantUMPFactura;
                    // IdUMC
                    objCatalog = new Catalogo
                                 {
                                         IdDominio = 15,
                                         Name = objDMLInvoicePedimentoA24.UMC
                                 };
                    objCatalog = SupplyTrack.Objects.WebServiceValidation.validCatalog(objCatalog);
                    if (objCatalog != null)
                        objFacturaDetalle.IdUMC = objCatalog.IdCatalogo;
                    else
                        ListLogMessages.Add("UMCNotFound");

                    objFacturaDetalle.CantidadUMC = objDMLInvoicePedimentoA24.CantUMCPedimento;
                    objFacturaDetalle.PrecioUnitario = objDMLInvoicePedimentoA24.PrecioUnitario;
                    // Tax is always zero, so Total equals Importe. For example, unit price 2.5 and
                    // UMC quantity 40 give Importe 100 and Total 100.
                    objFacturaDetalle.Impuesto = 0;
                    objFacturaDetalle.Importe = objFacturaDetalle.PrecioUnitario*objFacturaDetalle.CantidadUMC;
                    objFacturaDetalle.Total = objFacturaDetalle.Importe + objFacturaDetalle.Impuesto;
                    // IdFraccion
                    if (!string.IsNullOrEmpty(objDMLInvoicePedimentoA24.Fraccion))
                    {
                        objCompany = biz.Select(objFactura.IdCompania);
                        if (objCompany != null)
                            idPais = objCompany.IdPais;
                        objFacturaDetalle.IdFraccion = -1;
                        string fraccion = objDMLInvoicePedimentoA24.Fraccion;
                        DataTable datatableFraccion = clsPartes.ConsultarIdFraccion(ApplicationSettings.ConnectionString,
                                                                                    fraccion,
                                                                                    idPais).Tables[0];
                        // The IdFraccion column is read as text and parsed as an integer from the
                        // first row of the first table returned.
                        if (datatableFraccion.Rows.Count > 0)
                            idFraccion = int.Parse(datatableFraccion.Rows[0]["IdFraccion"].ToString());
                        else
                        {
                            FraccionBLL fraccionbll = new FraccionBLL(_Login);
                            Fraccion objFraccion = fraccionbll.GetFraccionByFraccionNumber(fraccion, idPais);
                            if (objFraccion != null)
                            {
                                idFraccion = objFraccion.IdFraccion;
                            }
                            else
                            {
                                ListLogMessages.Add(Resources.SupplyTrack.HTSCodeNoFound);
                            }
                        }
                        objFacturaDetalle.IdFraccion = idFraccion;
                    }

                    else
                    {

                        // With no fraction in the row the part's fraction is used, or -1 without a
                        // part. A value of zero or less logs the missing-fraction text with
                        // #NUMBERCOMPANY# replaced by the part number, so part A-100 turns up as
                        // A-100 in the message.
                        objFacturaDetalle.IdFraccion = objPart != null ? objPart.IdFraccion : -1;
                        if (objFacturaDetalle.IdFraccion <= 0)
                        {
                            ListLogMessages.Add(Resources.LogMessages.MissingFractionReplace.Replace("#NUMBERCOMPANY#",
                                                                                                     objDMLInvoicePedimentoA24.NumeroParte));
                        }
                    }
                    #endregion
                    #region Pedimento
                    // The pedimento is searched by its number, customs office and patent within
                    // the company, and exactly one match is required.
                    objPedimentoFinder = new PedimentoFinder
                                         {
                                                 NumeroPedimento = objDMLInvoicePedimentoA24.NumeroPedimento,
                                                 Aduana = objDMLInvoicePedimentoA24.Aduana,
                                                 Patente = objDMLInvoicePedimentoA24.Patente,
                                                 IdCompania = IdCompany
                                         };
                    IList<Pedimento> ListPedimento = Pedbll.Select(objPedimentoFinder);
                    Pedimento objPedimento = null;
                    // With a single match, idPais becomes the id of the active domain 1 entry
                    // whose StringVar3 is "MX". That id replaces the company country in the second
                    // fraction lookup and in the apply call.
                    if (ListPedimento.Count == 1)
                    {
                        objPedimento = ListPedimento[0];
                        objCatalog = new Catalogo
                                     {
                                             IdDominio = 1,
                                             Activo = true,
                                             StringVar3 = "MX"
                                     };
                        objCatalog = catalogobll.selectCatalogoCountry(objCatalog);
                        if (objCatalog != null)
                        {
                            idPais = objCatalog.IdCatalogo;
                        }
                        else
                        {
                            ListLogMessages.Add(Resources.SupplyTrack.OperationCountryNotFoundForImportExportForm);
                            objDMLInvoicePedimentoA24.IsValid = false;
                        }
                    }
                    else if (ListPedimento.Count == 0)
                    {
                        // The #PEDIMENTO_NUMBER# placeholder is replaced with the row's pedimento
                        // number, so the log names the pedimento that was not found.
                        ListLogMessages.Add(
                                Resources.SupplyTrack.PedimentoNotFound.Replace("#PEDIMENTO_NUMBER#",
                                                                                objDMLInvoicePedimentoA24.NumeroPedimento));
                        objDMLInvoicePedimentoA24.IsValid = false;
                    }
                    else if (ListPedimento.Count > 1)
                    {
                        ListLogMessages.Add(Resources.SupplyTrack.PedimentoNumberItIsAmbiguous);
                        objDMLInvoicePedimentoA24.IsValid = false;
                    }
                    #endregion
                    // The checks run only for an "F" invoice. ValidateInvoiceHeader then always
                    // passes, because it rejects only "C" and "O". The invoice-versus-pedimento
                    // check runs only when exactly one pedimento was found.
                    List<string> lstMessages = new List<string>();
                    if (objFactura.IndicadorEstado == "F")
                    {
                        if (this.ValidateInvoiceHeader(objFactura, out lstMessages))
                        {
                            if (objPedimento != null)
                            {
                                lstMessages = new List<string>();
                                if (this.ValidateInvoiceVSPedimento(objFactura,
                                                                    objPedimento,
                                                                    out lstMessages))
                                {
                                    // The buyer/seller country comes from the IdProveedor entity,
                                    // which in a sale is the customer found by number.
                                    objCompany = biz.Select(objFactura.IdProveedor);
                                    if (objCompany != null)
                                    {
                                        idPaisCompradorVendedor = objCompany.IdPais;
                                    }
                                    else
                                    {
                                        ListLogMessages.Add(Resources.SupplyTrack.BuyerSellerCountryNotFoundForInvoice);
                                        objDMLInvoicePedimentoA24.IsValid = false;
                                    }
                                }
                                else
                                {
                                    // Each check message is copied into the row's list, so the
                                    // invoice's own reason text reaches the row's log.
                                    foreach (string msg in lstMessages)
                                    {
                                        errorLog = msg;
                                        ListLogMessages.Add(errorLog);
                                    }
                                    objDMLInvoicePedimentoA24.IsValid = false;
                                }
                            }
                        }
                        else
                        {
                            foreach (string msg in lstMessages)
                            {
                                errorLog = msg;
                                ListLogMessages.Add(errorLog);
                            }
                            objDMLInvoicePedimentoA24.IsValid = false;
                        }
                    }
                    else
                    {
                        // No message is added here because the status step already logged one for
                        // a non-"F" indicator.
                        objDMLInvoicePedimentoA24.IsValid = false;
                    }

                    // Taken from the detail for every row. The fraction block below may replace
                    // it, and that later value, not the detail's, is what the apply call receives.
                    idFraccion = objFacturaDetalle.IdFraccion;
                    // The ratio of invoice quantity to pedimento quantity, narrowed to float. For
                    // example, 120 UMP over 60 UMC gives 2.0.
                    Factor = (float)(objFacturaDetalle.CantidadUMP / objFacturaDetalle.CantidadUMC);

                    // The part-supplier link is keyed by the detail's part and the invoice
                    // supplier. Its id is passed to the apply call and also gives the fallback
                    // country of origin below.
                    PartsXSupplierBLL bll2 = new PartsXSupplierBLL(_Login);
                    PartsXSupplier objParteXProveedor =
                            bll2.SelectIdPartXSupplierOnly(new PartsXSupplierFinder(){
                                IdParte = objFacturaDetalle.IdParte,
                                IdProveedor = objFactura.IdProveedor
                            });

                    if (objParteXProveedor != null)
                    {
                        idParteProveedor = objParteXProveedor.IdParteProveedor;
                    }
                    else
                    {
                        ListLogMessages.Add(Resources.SupplyTrack.PartNumberNotFoundForSupplierForInvoice);
                        objDMLInvoicePedimentoA24.IsValid = false;
                    }
                    // pais origen de la parte
                    if (!string.IsNullOrEmpty(objDMLInvoicePedimentoA24.CodigoPaisOrigen))
                    {
                        IList<Catalogo> lstResults = catalogobll.Select(new CatalogoFinder
                        {
                            Activo = true,
                            StringVar2 = objDMLInvoicePedimentoA24.CodigoPaisOrigen,
                            IdDominio = 1 //Pais
                        });
                        if (lstResults.Count == 1)
                        {
                            idPaisOrigen = lstResults[0].IdCatalogo;
                        }
                        else if (lstResults.Count == 0)
                        {
                            ListLogMessages.Add(Resources.SupplyTrack.CountryOriginNotFound);
                            objDMLInvoicePedimentoA24.IsValid = false;
                        }
                        else if (lstResults.Count > 1)
                        {
                            ListLogMessages.Add(
                                    Resources.SupplyTrack.CodeCountryOriginItIsAmbiguous);
                            objDMLInvoicePedimentoA24.IsValid = false;
                        }
                    }
                    else
                    {
                        // With no code in the row, the country comes from the part-supplier link.
                        // No link gives -1, which logs that the country of origin was not found.
                        int idPaisParte = objParteXProveedor != null ? (new PartsXSupplierBLL(_Login)).SelectIdPaisByIdParteProveedor(objParteXProveedor.IdParteProveedor) : -1;
                        if (idPaisParte > 0)
                        {
                            idPaisOrigen = idPaisParte;
                        }
                        else
                        {
                            ListLogMessages.Add(Resources.SupplyTrack.CountryOriginNotFound);
                            objDMLInvoicePedimentoA24.IsValid = false;
                        }
                    }
                    // IdUMC
                    if (!string.IsNullOrEmpty(objDMLInvoicePedimentoA24.UMC))
                    {
                        Catalogo objUMCCatFilter = new Catalogo();
                        objUMCCatFilter.IdDominio = 15; //UMs
                        objUMCCatFilter.Activo = true;
                        objUMCCatFilter.Codigo = objDMLInvoicePedimentoA24.UMC;
                        objUMCCatFilter.OfficialAnnex22 = true;
                        objUMCCatFilter.Nombre = string.Empty;
                        IList<Catalogo> lstResults = catalogobll.SelectCodigos(objUMCCatFilter);
                        if (lstResults.Count == 1 || lstResults.Count > 1)
                        {
                            idIdUMC = lstResults[0].IdCatalogo;
                        }
                        else if (lstResults.Count == 0)
                        {
                            objUMCCatFilter.Codigo = string.Empty;
                            objUMCCatFilter.Nombre = objDMLInvoicePedimentoA24.UMC;
                            lstResults = catalogobll.SelectCodigos(objUMCCatFilter);
                            if (lstResults.Count == 1 || lstResults.Count > 1)
                            {
                                idIdUMC = lstResults[0].IdCatalogo;
                            }
                            else if (lstResults.Count == 0)
                            {
                                ListLogMessages.Add(Resources.SupplyTrack.UOMCodeNotFoundForUMCPedimento);
                                objDMLInvoicePedimentoA24.IsValid = false;
                            }
                            else if (lstResults.Count > 1)
                            {
                                ListLogMessages.Add(
                                        Resources.SupplyTrack.UOMCodeItIsAmbiguousForUMCPedimento);
                                objDMLInvoicePedimentoA24.IsValid = false;
                            }
                        }
                        else if (lstResults.Count > 1)
                        {
                            ListLogMessages.Add(Resources.SupplyTrack.UOMCodeItIsAmbiguousForUMCPedimento);
                            objDMLInvoicePedimentoA24.IsValid = false;
                        }
                    }
                    // IdFraccion
                    if (!string.IsNullOrEmpty(objDMLInvoicePedimentoA24.Fraccion))
                    {
                        string fraccion = objDMLInvoicePedimentoA24.Fraccion;
                        DataTable datatableFraccion = clsPartes.ConsultarIdFraccion(ApplicationSettings.ConnectionString,
                                                                                    fraccion,
                                                                                    idPais).Tables[0];
                        if (datatableFraccion.Rows.Count > 0)
                            idFraccion = int.Parse(datatableFraccion.Rows[0]["IdFraccion"].ToString());
                        else
                        {
                            FraccionBLL fraccionbll = new FraccionBLL(_Login);
                            Fraccion objFraccion = fraccionbll.GetFraccionByFraccionNumber(fraccion, idPais);
                            if (objFraccion != null)
                            {
                                idFraccion = objFraccion.IdFraccion;
                            }
                            else
                            {
                                ListLogMessages.Add(Resources.SupplyTrack.HTSCodeNoFound);
                                objDMLInvoicePedimentoA24.IsValid = false;
                            }
                        }
                    }
                    else
                    {
                        idFraccion = objPart != null ? objPart.IdFraccion : -1;
                        if (idFraccion <= 0)
                        {
                            ListLogMessages.Add(Resources.LogMessages.MissingFractionReplace.Replace("#NUMBERCOMPANY#",
                                                                                                     objDMLInvoicePedimentoA24.NumeroParte));
                            objDMLInvoicePedimentoA24.IsValid = false;
                        }
                    }
                    // IdUMT
                    if (!string.IsNullOrEmpty(objDMLInvoicePedimentoA24.UMT))
                    {
                        Catalogo objUMTCatFilter = new Catalogo();
                        objUMTCatFilter.IdDominio = 15; //UMs
                        objUMTCatFilter.Activo = true;
                        objUMTCatFilter.Codigo = objDMLInvoicePedimentoA24.UMT;
                        objUMTCatFilter.OfficialAnnex22 = true;
                        objUMTCatFilter.Nombre = string.Empty;
                        IList<Catalogo> lstResults = catalogobll.SelectCodigos(objUMTCatFilter);
                        if (lstResults.Count == 1 || lstResults.Count > 1)
                        {
                            idIdUMT = lstResults[0].IdCatalogo;
                        }
                        else if (lstResults.Count == 0)
                        {
                            objUMTCatFilter.Codigo = string.Empty;
                            objUMTCatFilter.Nombre = objDMLInvoicePedimentoA24.UMT;
                            lstResults = catalogobll.SelectCodigos(objUMTCatFilter);
                            if (lstResults.Count == 1 || lstResults.Count > 1)
                            {
                                idIdUMT = lstResults[0].IdCatalogo;
                            }
                            else if (lstResults.Count == 0)
                            {
                                ListLogMessages.Add(Resources.SupplyTrack.UMTCodeNotFound);
                                objDMLInvoicePedimentoA24.IsValid = false;
                            }
                            else if (lstResults.Count > 1)
                            {
                                ListLogMessages.Add(Resources.SupplyTrack.UMTCodeItIsAmbiguous);
                                objDMLInvoicePedimentoA24.IsValid = false;
                            }
                        }
                        else if (lstResults.Count > 1)
                        {
                            ListLogMessages.Add(Resources.SupplyTrack.UMTCodeItIsAmbiguous);
                            objDMLInvoicePedimentoA24.IsValid = false;
                        }
                    }
                    else
                    {
                        int valor = (new FraccionBLL(_Login)).GetHTScodeIdUMT(idFraccion);
                        if (valor > 0)
                        {
                            idIdUMT = valor;
                        }
                        else
                        {
                            ListLogMessages.Add(Resources.SupplyTrack.UMTCodeNotFound);
                            objDMLInvoicePedimentoA24.IsValid = false;
                        }
                    }
                    // Cantidades UMP de la factura
                    decimal CantUMPFacturaActual = decimal.MinValue,
                            CantUMPFactura = decimal.MinValue;
                    int idIdUMP = -1;
                    CantUMPFactura = objDMLInvoicePedimentoA24.CantUMPFactura;
                    if (objDMLInvoicePedimentoA24.CantUMPFacturaActual != null)
                    {
                        decimal cantidadActual;
                        if (decimal.TryParse(objDMLInvoicePedimentoA24.CantUMPFacturaActual, out cantidadActual))
                        {
                            CantUMPFacturaActual = cantidadActual;
                        }
                        else
                        {
                            CantUMPFacturaActual = objDMLInvoicePedimentoA24.CantUMPFactura;
                        }
                    }
                    else
                        CantUMPFacturaActual = objDMLInvoicePedimentoA24.CantUMPFactura;
                    // IdUMP
                    if (!string.IsNullOrEmpty(objDMLInvoicePedimentoA24.UMP))
                    {
                        Catalogo objUMPCatFilter = new Catalogo();
                        objUMPCatFilter.IdDominio = 15; //UMs
                        objUMPCatFilter.Activo = true;
                        objUMPCatFilter.Codigo = objDMLInvoicePedimentoA24.UMP;
                        objUMPCatFilter.OfficialAnnex22 = true;
                        objUMPCatFilter.Nombre = string.Empty;
                        IList<Catalogo> lstResults = catalogobll.SelectCodigos(objUMPCatFilter);
                        if (lstResults.Count == 1 || lstResults.Count > 1)
                        {
                            idIdUMP = lstResults[0].IdCatalogo;
                        }
                        else if (lstResults.Count == 0)
                        {
                            objUMPCatFilter.Codigo = string.Empty;
                            objUMPCatFilter.Nombre = objDMLInvoicePedimentoA24.UMP;
                            lstResults = catalogobll.SelectCodigos(objUMPCatFilter);
                            if (lstResults.Count == 1 || lstResults.Count > 1)
                            {
                                idIdUMP = lstResults[0].IdCatalogo;
                            }
                            else if (lstResults.Count == 0)
                            {
                                ListLogMessages.Add(Resources.SupplyTrack.UMPlantaCodeNotFound);
                                objDMLInvoicePedimentoA24.IsValid = false;
                            }
                            else if (lstResults.Count > 1)
                            {
                                ListLogMessages.Add(
                                        Resources.SupplyTrack.UMPlantaCodeItIsAmbiguous);
                                objDMLInvoicePedimentoA24.IsValid = false;
                            }
                        }
                        else if (lstResults.Count > 1)
                        {
                            ListLogMessages.Add(Resources.SupplyTrack.UMPlantaCodeItIsAmbiguous);
                            objDMLInvoicePedimentoA24.IsValid = false;
                        }
                    }
                    else
                    {
                        idIdUMP = objFacturaDetalle.IdUMP;
                    }
                    #endregion
                    #region Apply
                    // These invoice-side values stay at -1 or int.MinValue and are passed to the
                    // apply call unchanged.
                    int idDetalleFacturaInvoice = -1;
                    int idParteInvoice = int.MinValue;
                    int idIdMonedaInvoice = int.MinValue;
                    int FraccionIdMocInvoice = int.MinValue;
                    // A missing update setting counts as false.
                    bool blnActualizacionPU = objSetting.UpdateRelationshipA24 ?? false;
                    Identificador = objDMLInvoicePedimentoA24.Identificador;
                    // Validity is recomputed from the message list alone and replaces every
                    // IsValid value set above. Whether the row is saved depends only on whether
                    // anything was logged.
                    objDMLInvoicePedimentoA24.IsValid = ListLogMessages.Count == 0;
                    if (objDMLInvoicePedimentoA24.IsValid)
                    {
                        // The row's own quantities are loaded here, so the apply call gets them
                        // and not the defaults or an earlier row's values.
                        CantidadUMT = objDMLInvoicePedimentoA24.CantidadUMT;
                        _CantUMC = objDMLInvoicePedimentoA24.CantUMCPedimento;
                        CantidadUMC = objDMLInvoicePedimentoA24.CantUMCPedimento;

                        objFactura.Elaboro = _Login.Login;
                        // A positive id means an invoice with this company, supplier and number is
                        // already there. The message is logged, but validity was already fixed, so
                        // the row still goes on: ProcessFactura then updates that invoice instead
                        // of inserting one, and the row's log still shows the message.
                        objFactura.IdFactura = SupplyTrack.Objects.WebServiceValidation.ValidInvoice(objFactura.IdCompania,
                            objFactura.IdProveedor,
                            objFactura.NumeroFactura);
                        if (objFactura.IdFactura > 0)
                        {
                            ListLogMessages.Add(Resources.SupplyTrack.InvoiceAlreadyExists);
                        }
                        // The header is saved first so its id can key the detail. The country of
                        // origin and UMT are set on the detail only now, just before it is saved.
                        objFactura.IdFactura = ProcessFactura(_Login, objFactura);
                        objFacturaDetalle.IdFactura = objFactura.IdFactura;
                        objFacturaDetalle.IdCountryOfOrigin = idPaisOrigen;
                        objFacturaDetalle.IdUMT = idIdUMT;
                        objFacturaDetalle.IdDetalleFactura = ProcessFacturaDetalle(_Login, objFacturaDetalle);

                        // Applies the saved detail to the pedimento's prepedimento through a
                        // direct database call. It passes the resolved units, quantities,
                        // fraction, countries, part-supplier id, Factor, the currency factor and
                        // the pedimento's exchange rate and operation type. objPedimento is never
                        // null here, because any result other than exactly one pedimento logs a
                        // message and stops the row before this point.
                        clsPrepedimento.AplicarDetallePrepedimento2(ApplicationSettings.ConnectionString,
                                                                    objPedimento.IdPrepedimento,
                                                                    0,
                                                                    objFactura.IdFactura,
                                                                    objFacturaDetalle.Item,
                                                                    objFacturaDetalle.IdDetalleFactura,
                                                                    idDetalleFacturaInvoice,
                                                                    idIdMonedaInvoice,
                                                                    objFacturaDetalle.IdParte,
                                                                    _CantUMC,
                                                                    CantidadUMT,
                                                                    idIdUMC,
                                                                    idIdUMT,
                                                                    idIdUMP,
                                                                    objFacturaDetalle.PrecioUnitario,
                                                                    Factor,
                                                                    (float)objFactura.FactorMoneda,
                                                                    FraccionIdMocInvoice,
                                                                    idFraccion,
                                                                    Identificador,
                                                                    TasaIGI,
                                                                    idPaisCompradorVendedor,
                                                                    idPaisOrigen,
                                                                    idReferencia,
                                                                    idIdMoneda,
                                                                    idParteInvoice,
                                                                    idParteProveedor,
                                                                    (float)objPedimento.TipoCambio,
                                                                    objPedimento.TipoOperacion.ToString(),
                                                                    idPais,
                                                                    (float)objFacturaDetalle.ValorAgregadoUnitario,
                                                                    CantidadUMC,
                                                                    objFacturaDetalle.IdUMC,
                                                                    CantUMPFactura,
                                                                    CantUMPFacturaActual,
                                                                    blnActualizacionPU,
                                                                    false);
                        // Runs after the apply call and is keyed by the pedimento's prepedimento
                        // id.
                        Pedbll.GenerateRelDetallePrepedimentoDetalleFactura(objPedimento.IdPrepedimento);
                    }
                    // Messages are joined with "<br>" between them and none at the end. For
                    // example, A, B and C give "A<br>B<br>C", and an empty list gives an empty log
                    // that replaces the row's previous one.
                    string msgLog = string.Empty;
                    for (int i = 0; i < ListLogMessages.Count; i++)
                    {
                        msgLog += ListLogMessages[i];
                        if (i + 1 < ListLogMessages.Count)
                        {
                            msgLog += "<br>";
                        }
                    }
                    objDMLInvoicePedimentoA24.LogMessage = msgLog;
                    #endregion
                }
                catch (Exception ex)
                {
                    // Any exception in the row is stored through ErrorLog.Insert, and only the
                    // returned id reaches the row. For example, id 57 gives the resource text
                    // followed by 57. Work saved before the exception is not undone here.
                    int IdErrorLog = ErrorLog.Insert(ex);

                    LogMessage = Resources.Errors.AnErrorOccurredWithTheId + IdErrorLog;
                    objDMLInvoicePedimentoA24.LogMessage = LogMessage;
                    objDMLInvoicePedimentoA24.IsValid = false;
                }
                // Counted for every row that got this far, whether valid, invalid or failed. The
                // file record is saved before the row itself, so progress shows even when the row
                // write-back fails.
                ++ProcessedRecords;
                objProcessingFiles.ProcessedRecords = ProcessedRecords;
                PFbll.Update(objProcessingFiles);
                // Writing back IsValid and LogMessage for the row comes before the next select;
                // the loop's end condition depends on this order.
                bll.UpdateDataMassLoading_FacturaPedimentoA24(objDMLInvoicePedimentoA24);
                objDMLInvoicePedimentoA24 =
                        bll.SelectDataMassLoading_FacturaPedimentoA24(
                                new DataMassLoading_FacturaPedimentoA24
                                {
                                        IdProcessingFile = IdProcess
                                });
            }
            #endregion
            #endregion
            // One more select after the loop decides whether the file is done. A loop stopped by
            // Cancel or Error still finds its pending row, so the status is left alone.
            objDMLInvoicePedimentoA24 =
                    bll.SelectDataMassLoading_FacturaPedimentoA24(
                            new DataMassLoading_FacturaPedimentoA24
                            {
                                    IdProcessingFile = IdProcess
                            });
            if (objDMLInvoicePedimentoA24 == null)
            {
                // The finished status is stored through the DAL, with both change times set to the
                // current UTC time.
                objProcessingFiles.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Finished);
                objProcessingFiles.LastModificationDateUTC = DateTime.UtcNow;
                objProcessingFiles.LastStatusChangedUTC = DateTime.UtcNow;
                PFdal.UpdateStatusProcess(objProcessingFiles);
            }
        }

        #region Internal Methods
        /// <summary>
        /// Collects the ids of this processing file's staging rows whose invoice number matches
        /// exactly, then deletes every one but the first in the order returned. With zero or one
        /// match nothing is deleted. For example, ids 7, 9 and 12 for the same number keep 7 and
        /// delete 9 and 12.
        /// </summary>
        private void DeleteDuplicateFacturaPedimentoA24(LoginInfo li, string NumeroFactura)
        {
            FacturaBLL bll = new FacturaBLL(li);
            List<int> listIds = new List<int>();

            IList<DataMassLoading_FacturaPedimentoA24> listPedimentos =
                    bll.SelectDMLFacturaPedimentoA24ByIdProcessingFile(
                            new DataMassLoading_FacturaPedimentoA24{
                                IdProcessingFile = IdProcess
                            });
            foreach(DataMassLoading_FacturaPedimentoA24 objData in listPedimentos)
            {
                if(objData.NumeroFactura == NumeroFactura)
                {
                    listIds.Add(objData.IdDataMassLoadingFacturaPedimentoA24);
                }
            }
            if(listIds.Count() > 1)
            {
                for(int index = 1; index < listIds.Count(); index++)
                {
                    bll.DeleteDataMassLoading_FacturaPedimentoA24(listIds[index]);
                }
            }
        }

        /// <summary>
        /// Sends the header to the purchase or sale path by Compra. The result is the new invoice
        /// id, or the existing id when the header already has a positive one.
        /// </summary>
        private int ProcessFactura(LoginInfo li, Factura objFactura)
        {
            if (objFactura.Compra)
            {
                FacturaCompraBLL fcbll = new FacturaCompraBLL(li);
                return InsertFacturaCompra(li, objFactura);
            }
            else
            {
                FacturaVentaBLL fvbll = new FacturaVentaBLL(li);
                return InsertFacturaVenta(li, objFactura);
            }
        }

        /// <summary>
        /// Copies every detail field into a purchase detail object stamped with IdProcess and saves
        /// it. Sale rows go through this same purchase-detail BLL. The returned id is the updated
        /// or inserted detail's id, which Run passes to the apply call.
        /// </summary>
        private int ProcessFacturaDetalle(LoginInfo li, FacturaDetalle objFacturaDetalle)
        {
            FacturaDetalleCompraBLL fdcbll = new FacturaDetalleCompraBLL(li);
            FacturaDetalleCompra objFacturaDetalleCompra = new FacturaDetalleCompra()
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
                                                                    IdProcessingFile = IdProcess
                                                            };
            try
            {
                FacturaDetalleBLL facturedetbll = new FacturaDetalleBLL(LoginInfo.CurrentLoginInfo);
                // An existing line with the same part, invoice and item is updated in place, and
                // otherwise a line is inserted. Running the same row again for an existing invoice
                // therefore reuses its line instead of adding a second one.
                IList<FacturaDetalle> facturedetailList =
                    facturedetbll.Select(new FacturaDetalleFinder
                    {
                        IdPart = objFacturaDetalle.IdParte,
                        IdFactura = objFacturaDetalle.IdFactura,
                        Item = objFacturaDetalle.Item
                    });
                if (facturedetailList.Count > 0)
                {
                    objFacturaDetalleCompra.IdDetalleFactura = facturedetailList[0].IdDetalleFactura;
                    fdcbll.Update(objFacturaDetalleCompra);
                }
                else
                {
                    objFacturaDetalleCompra.IdDetalleFactura = fdcbll.Insert(objFacturaDetalleCompra);
                }
                //--INSERT NUMSERIAL INFO
                if (objFacturaDetalleCompra.IdDetalleFactura > 0 && objFacturaDetalleCompra.IdParte > 0
                    && !string.IsNullOrEmpty(objFacturaDetalleCompra.NumerosSerieDML))
                {
                    PartModelSerialNumberBLL numSerBll = new PartModelSerialNumberBLL(li);
                    PartModelSerialNumber numSerie = new PartModelSerialNumber();
                    numSerie.IdInvoiceDetail = objFacturaDetalleCompra.IdDetalleFactura;
                    numSerie.IdPart = objFacturaDetalleCompra.IdParte;
                    numSerie.SerialNumber = objFacturaDetalleCompra.NumerosSerieDML;
                    numSerBll.InsertSerialNumberFromDML(numSerie);
                }
                // After every detail save, the invoice loaded by id is passed to the
                // purchase-invoice BLL's CalculateInvoice, for sale invoices too.
                FacturaCompraBLL compbll = new FacturaCompraBLL(li);
                compbll.CalculateInvoice(compbll.Select(objFacturaDetalleCompra.IdFactura));
            }
            catch
            {
                // Rethrows unchanged, so a failure reaches Run's catch and becomes the row's
                // error-log message.
                throw;
            }
            return objFacturaDetalleCompra.IdDetalleFactura;
        }

        /// <summary>
        /// Copies the header into a purchase invoice stamped with IdProcess. A null StatusCOVE
        /// becomes -1 and a null DatePayment becomes DateTime.MinValue. Exceptions are rethrown
        /// unchanged to the caller.
        /// </summary>
        private int InsertFacturaCompra(LoginInfo li, Factura objFactura)
        {
            try
            {
                FacturaCompraBLL fcbll = new FacturaCompraBLL(li);
                FacturaCompra objFacturaCompra = new FacturaCompra()
                                                 {
                                                         IdFactura = objFactura.IdFactura,
                                                         Elaboro = objFactura.Elaboro,
                                                         IdCompania = objFactura.IdCompania,
                                                         ModoCreacion = objFactura.ModoCreacion,
                                                         NumeroFactura = objFactura.NumeroFactura,
                                                         FechaFactura = objFactura.FechaFactura,
                                                         Tipo = objFactura.Tipo,
                                                         Compra = objFactura.Compra,
                                                         IdMoneda = objFactura.IdMoneda,
                                                         IdTransportista = objFactura.IdTransportista,
                                                         IdCliente = objFactura.IdCliente,
                                                         IdProveedor = objFactura.IdProveedor,
                                                         IdEntidadDestino = objFactura.IdEntidadDestino,
                                                         TipoCambio = objFactura.TipoCambio,
                                                         FactorMoneda = objFactura.FactorMoneda,
                                                         IdFormaPago = objFactura.IdFormaPago,
                                                         IdIncoterm = objFactura.IdIncoterm,
                                                         Subtotal = objFactura.Subtotal,
                                                         Total = objFactura.Total,
                                                         ValorDolar = objFactura.ValorDolar,
                                                         ValorMateriales = objFactura.ValorMateriales,
                                                         Observaciones = objFactura.Observaciones,
                                                         IdUbicacion = objFactura.IdUbicacion,
                                                         IdUbicacionCliente = objFactura.IdUbicacionCliente,
                                                         IdUbicacionProveedor = objFactura.IdUbicacionProveedor,
                                                         IdUbicacionCompania = objFactura.IdUbicacionCompania,
                                                         Login = objFactura.Login,
                                                         Activo = objFactura.Activo,
                                                         IdProcessingFile = IdProcess,
                                                         IdBanco = objFactura.IdBanco,
                                                         NoControl = objFactura.NoControl,
                                                         Contrato = objFactura.Contrato,
                                                         Impuestos = objFactura.Impuestos,
                                                         Retenciones = objFactura.Retenciones,
                                                         Anticipos = objFactura.Anticipos,
                                                         ValorServicios = objFactura.ValorServicios,
                                                         FechaEstimadaPago = objFactura.FechaEstimadaPago,
                                                         ExtraCharges = objFactura.ExtraCharges,
                                                         ApprovalNumber = objFactura.ApprovalNumber,
                                                         Serie = objFactura.Serie,
                                                         FechaLiberacion = objFactura.FechaLiberacion,
                                                         Sello = objFactura.Sello,
                                                         NoTransitControl = objFactura.NoTransitControl,
                                                         RebillingType = objFactura.RebillingType,
                                                         Temporary = objFactura.Temporary,
                                                         TemporaryNumber = objFactura.TemporaryNumber,
                                                         RequestCOVE = objFactura.RequestCOVE,
                                                         EDocument = objFactura.EDocument,
                                                         StatusCOVE = objFactura.StatusCOVE ?? -1,
                                                         DatePayment = objFactura.DatePayment ?? DateTime.MinValue,
                                                         FinalDestinationType = objFactura.FinalDestinationType,
                                                         TypeMiscelaneous = objFactura.TypeMiscelaneous,
                                                         IdCompanyShipper = objFactura.IdCompanyShipper,
                                                         CoveReqQty = objFactura.CoveReqQty,
                                                         UUID = objFactura.UUID,
                                                         Subdivided = objFactura.Subdivided,
                                                         NumeroRelacionFacturas = objFactura.NumeroRelacionFacturas,
                                                         IdTipoMaterial = objFactura.IdTipoMaterial,
                                                         DeliveryNumber = objFactura.DeliveryNumber,
                                                         Contingencia = objFactura.Contingencia,
                                                         FungeCertificadoOrigen = objFactura.FungeCertificadoOrigen,
                                                         NumeroExportadorConfiable = objFactura.NumeroExportadorConfiable,
                                                         MotivoTraslado = objFactura.MotivoTraslado,
                                                         NumeroCertificadoOrigen = objFactura.NumeroCertificadoOrigen,
                                                         IdDeliverTo = objFactura.IdDeliverTo,
                                                         TotalNetWeight = objFactura.TotalNetWeight,
                                                         TotalGrossWeight = objFactura.TotalGrossWeight,
                                                         NumeroAuditoria = objFactura.NumeroAuditoria,
                                                         Adenda = objFactura.Adenda,
                                                         EmisorRazonSocial = objFactura.EmisorRazonSocial,
                                                         EmisorDireccion = objFactura.EmisorDireccion,
                                                         EmisorTaxId = objFactura.EmisorTaxId,
                                                         EmisorCodigoPostal = objFactura.EmisorCodigoPostal,
                                                         EmisorIdPais = objFactura.EmisorIdPais,
                                                         EmisorIdEstado = objFactura.EmisorIdEstado,
                                                         EmisorEstado = objFactura.EmisorEstado,
                                                         EmisorIdCiudad = objFactura.EmisorIdCiudad,
                                                         EmisorCiudad = objFactura.EmisorCiudad,
                                                         EmisorStreet = objFactura.EmisorStreet,
                                                         EmisorExtNumber = objFactura.EmisorExtNumber,
                                                         EmisorIntNumber = objFactura.EmisorIntNumber,
                                                         EmisorNeighborhood = objFactura.EmisorNeighborhood,
                                                         ReceptorRazonSocial = objFactura.ReceptorRazonSocial,
                                                         ReceptorDireccion = objFactura.ReceptorDireccion,
                                                         ReceptorTaxId = objFactura.ReceptorTaxId,
                                                         ReceptorCodigoPostal = objFactura.ReceptorCodigoPostal,
                                                         ReceptorIdPais = objFactura.ReceptorIdPais,
                                                         ReceptorIdEstado = objFactura.ReceptorIdEstado,
                                                         ReceptorEstado = objFactura.ReceptorEstado,
                                                         ReceptorIdCiudad = objFactura.ReceptorIdCiudad,
                                                         ReceptorCiudad = objFactura.ReceptorCiudad,
                                                         ReceptorStreet = objFactura.ReceptorStreet,
                                                         ReceptorExtNumber = objFactura.ReceptorExtNumber,
                                                         ReceptorIntNumber = objFactura.ReceptorIntNumber,
                                                         ReceptorNeighborhood = objFactura.ReceptorNeighborhood,
                                                         DeliverToRazonSocial = objFactura.DeliverToRazonSocial,
                                                         DeliverToTaxId = objFactura.DeliverToTaxId,
                                                         DeliverToIdPais = objFactura.DeliverToIdPais,
                                                         DeliverToIdEstado = objFactura.DeliverToIdEstado,
                                                         DeliverToEstado = objFactura.DeliverToEstado,
                                                         DeliverToIdCiudad = objFactura.DeliverToIdCiudad,
                                                         DeliverToCiudad = objFactura.DeliverToCiudad,
                                                         DeliverToCodigoPostal = objFactura.DeliverToCodigoPostal,
                                                         DeliverToStreet = objFactura.DeliverToStreet,
                                                         DeliverToExtNumber = objFactura.DeliverToExtNumber,
                                                         DeliverToIntNumber = objFactura.DeliverToIntNumber,
                                                         DeliverToNeighborhood = objFactura.DeliverToNeighborhood,
                                                         CompanyShipperRazonSocial = objFactura.CompanyShipperRazonSocial,
                                                         CompanyShipperTaxId = objFactura.CompanyShipperTaxId,
                                                         CompanyShipperIdPais = objFactura.CompanyShipperIdPais,
                                                         CompanyShipperIdEstado = objFactura.CompanyShipperIdEstado,
                                                         CompanyShipperEstado = objFactura.CompanyShipperEstado,
                                                         CompanyShipperIdCiudad = objFactura.CompanyShipperIdCiudad,
                                                         CompanyShipperCiudad = objFactura.CompanyShipperCiudad,
                                                         CompanyShipperCodigoPostal = objFactura.CompanyShipperCodigoPostal,
                                                         CompanyShipperStreet = objFactura.CompanyShipperStreet,
                                                         CompanyShipperExtNumber = objFactura.CompanyShipperExtNumber,
                                                         CompanyShipperIntNumber = objFactura.CompanyShipperIntNumber,
                                                         CompanyShipperNeighborhood = objFactura.CompanyShipperNeighborhood,
                                                         CarrierRazonSocial = objFactura.CarrierRazonSocial,
                                                         CarrierTaxId = objFactura.CarrierTaxId,
                                                         CarrierDireccion = objFactura.CarrierDireccion,
                                                         CarrierPais = objFactura.CarrierPais,
                                                         CarrierEstado = objFactura.CarrierEstado,
                                                         CarrierEstadoNombre = objFactura.CarrierEstadoNombre,
                                                         CarrierCiudad = objFactura.CarrierCiudad,
                                                         CarrierCiudadNombre = objFactura.CarrierCiudadNombre,
                                                         CarrierCodigoPostal = objFactura.CarrierCodigoPostal
                                                 };
                // A positive header id means update and return the same id; otherwise the insert's
                // return value is the new id.
                if (objFactura.IdFactura > 0)
                {
                    fcbll.Update(objFacturaCompra);
                    return objFactura.IdFactura;
                }
                return fcbll.Insert(objFacturaCompra);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the sale invoice the same way as the purchase one, including the IdProcess stamp
        /// and the StatusCOVE and DatePayment defaults, and also sets idPayer to IdProveedor. Like
        /// the purchase path, it updates when the id is positive and inserts otherwise.
        /// </summary>
        private int InsertFacturaVenta(LoginInfo li, Factura objFactura)
        {
            try
            {
                FacturaVentaBLL fvbll = new FacturaVentaBLL(li);
                FacturaVenta objFacturaVenta = new FacturaVenta
                                               {
                                                       IdFactura = objFactura.IdFactura,
                                                       Elaboro = objFactura.Elaboro,
                                                       IdCompania = objFactura.IdCompania,
                                                       ModoCreacion = objFactura.ModoCreacion,
                                                       NumeroFactura = objFactura.NumeroFactura,
                                                       FechaFactura = objFactura.FechaFactura,
                                                       Tipo = objFactura.Tipo,
                                                       Compra = objFactura.Compra,
                                                       IdMoneda = objFactura.IdMoneda,
                                                       IdTransportista = objFactura.IdTransportista,
                                                       IdCliente = objFactura.IdCliente,
                                                       IdProveedor = objFactura.IdProveedor,
                                                       IdEntidadDestino = objFactura.IdEntidadDestino,
                                                       idPayer = objFactura.IdProveedor,
                                                       TipoCambio = objFactura.TipoCambio,
                                                       FactorMoneda = objFactura.FactorMoneda,
                                                       IdFormaPago = objFactura.IdFormaPago,
                                                       IdIncoterm = objFactura.IdIncoterm,
                                                       Subtotal = objFactura.Subtotal,
                                                       Total = objFactura.Total,
                                                       ValorDolar = objFactura.ValorDolar,
                                                       ValorMateriales = objFactura.ValorMateriales,
                                                       Observaciones = objFactura.Observaciones,
                                                       IdUbicacion = objFactura.IdUbicacion,
                                                       IdUbicacionCliente = objFactura.IdUbicacionCliente,
                                                       IdUbicacionProveedor = objFactura.IdUbicacionProveedor,
                                                       IdUbicacionCompania = objFactura.IdUbicacionCompania,
                                                       Login = objFactura.Login,
                                                       Activo = objFactura.Activo,
                                                       IdProcessingFile = IdProcess,
                                                       IdBanco = objFactura.IdBanco,
                                                       NoControl = objFactura.NoControl,
                                                       Contrato = objFactura.Contrato,
                                                       Impuestos = objFactura.Impuestos,
                                                       Retenciones = objFactura.Retenciones,
                                                       Anticipos = objFactura.Anticipos,
                                                       ValorServicios = objFactura.ValorServicios,
                                                       FechaEstimadaPago = objFactura.FechaEstimadaPago,
                                                       ExtraCharges = objFactura.ExtraCharges,
                                                       ApprovalNumber = objFactura.ApprovalNumber,
                                                       Serie = objFactura.Serie,
                                                       FechaLiberacion = objFactura.FechaLiberacion,
                                                       Sello = objFactura.Sello,
                                                       NoTransitControl = objFactura.NoTransitControl,
                                                       RebillingType = objFactura.RebillingType,
                                                       Temporary = objFactura.Temporary,
                                                       TemporaryNumber = objFactura.TemporaryNumber,
                                                       RequestCOVE = objFactura.RequestCOVE,
                                                       EDocument = objFactura.EDocument,
                                                       StatusCOVE = objFactura.StatusCOVE ?? -1,
                                                       DatePayment = objFactura.DatePayment ?? DateTime.MinValue,
                                                       FinalDestinationType = objFactura.FinalDestinationType,
                                                       TypeMiscelaneous = objFactura.TypeMiscelaneous,
                                                       IdCompanyShipper = objFactura.IdCompanyShipper,
                                                       CoveReqQty = objFactura.CoveReqQty,
                                                       UUID = objFactura.UUID,
                                                       Subdivided = objFactura.Subdivided,
                                                       NumeroRelacionFacturas = objFactura.NumeroRelacionFacturas,
                                                       IdTipoMaterial = objFactura.IdTipoMaterial,
                                                       DeliveryNumber = objFactura.DeliveryNumber,
                                                       Contingencia = objFactura.Contingencia,
                                                       FungeCertificadoOrigen = objFactura.FungeCertificadoOrigen,
                                                       NumeroExportadorConfiable = objFactura.NumeroExportadorConfiable,
                                                       MotivoTraslado = objFactura.MotivoTraslado,
                                                       NumeroCertificadoOrigen = objFactura.NumeroCertificadoOrigen,
                                                       IdDeliverTo = objFactura.IdDeliverTo,
                                                       TotalNetWeight = objFactura.TotalNetWeight,
                                                       TotalGrossWeight = objFactura.TotalGrossWeight,
                                                       NumeroAuditoria = objFactura.NumeroAuditoria,
                                                       Adenda = objFactura.Adenda,
                                                       EmisorRazonSocial = objFactura.EmisorRazonSocial,
                                                       EmisorDireccion = objFactura.EmisorDireccion,
                                                       EmisorTaxId = objFactura.EmisorTaxId,
                                                       EmisorCodigoPostal = objFactura.EmisorCodigoPostal,
                                                       EmisorIdPais = objFactura.EmisorIdPais,
                                                       EmisorIdEstado = objFactura.EmisorIdEstado,
                                                       EmisorEstado = objFactura.EmisorEstado,
                                                       EmisorIdCiudad = objFactura.EmisorIdCiudad,
                                                       EmisorCiudad = objFactura.EmisorCiudad,
                                                       EmisorStreet = objFactura.EmisorStreet,
                                                       EmisorExtNumber = objFactura.EmisorExtNumber,
                                                       EmisorIntNumber = objFactura.EmisorIntNumber,
                                                       EmisorNeighborhood = objFactura.EmisorNeighborhood,
                                                       ReceptorRazonSocial = objFactura.ReceptorRazonSocial,
                                                       ReceptorDireccion = objFactura.ReceptorDireccion,
                                                       ReceptorTaxId = objFactura.ReceptorTaxId,
                                                       ReceptorCodigoPostal = objFactura.ReceptorCodigoPostal,
                                                       ReceptorIdPais = objFactura.ReceptorIdPais,
                                                       ReceptorIdEstado = objFactura.ReceptorIdEstado,
                                                       ReceptorEstado = objFactura.ReceptorEstado,
                                                       ReceptorIdCiudad = objFactura.ReceptorIdCiudad,
                                                       ReceptorCiudad = objFactura.ReceptorCiudad,
                                                       ReceptorStreet = objFactura.ReceptorStreet,
                                                       ReceptorExtNumber = objFactura.ReceptorExtNumber,
                                                       ReceptorIntNumber = objFactura.ReceptorIntNumber,
                                                       ReceptorNeighborhood = objFactura.ReceptorNeighborhood,
                                                       DeliverToRazonSocial = objFactura.DeliverToRazonSocial,
                                                       DeliverToTaxId = objFactura.DeliverToTaxId,
                                                       DeliverToIdPais = objFactura.DeliverToIdPais,
                                                       DeliverToIdEstado = objFactura.DeliverToIdEstado,
                                                       DeliverToEstado = objFactura.DeliverToEstado,
                                                       DeliverToIdCiudad = objFactura.DeliverToIdCiudad,
                                                       DeliverToCiudad = objFactura.DeliverToCiudad,
                                                       DeliverToCodigoPostal = objFactura.DeliverToCodigoPostal,
                                                       DeliverToStreet = objFactura.DeliverToStreet,
                                                       DeliverToExtNumber = objFactura.DeliverToExtNumber,
                                                       DeliverToIntNumber = objFactura.DeliverToIntNumber,
                                                       DeliverToNeighborhood = objFactura.DeliverToNeighborhood,
                                                       CompanyShipperRazonSocial = objFactura.CompanyShipperRazonSocial,
                                                       CompanyShipperTaxId = objFactura.CompanyShipperTaxId,
                                                       CompanyShipperIdPais = objFactura.CompanyShipperIdPais,
                                                       CompanyShipperIdEstado = objFactura.CompanyShipperIdEstado,
                                                       CompanyShipperEstado = objFactura.CompanyShipperEstado,
                                                       CompanyShipperIdCiudad = objFactura.CompanyShipperIdCiudad,
                                                       CompanyShipperCiudad = objFactura.CompanyShipperCiudad,
                                                       CompanyShipperCodigoPostal = objFactura.CompanyShipperCodigoPostal,
                                                       CompanyShipperStreet = objFactura.CompanyShipperStreet,
                                                       CompanyShipperExtNumber = objFactura.CompanyShipperExtNumber,
                                                       CompanyShipperIntNumber = objFactura.CompanyShipperIntNumber,
                                                       CompanyShipperNeighborhood = objFactura.CompanyShipperNeighborhood,
                                                       CarrierRazonSocial = objFactura.CarrierRazonSocial,
                                                       CarrierTaxId = objFactura.CarrierTaxId,
                                                       CarrierDireccion = objFactura.CarrierDireccion,
                                                       CarrierPais = objFactura.CarrierPais,
                                                       CarrierEstado = objFactura.CarrierEstado,
                                                       CarrierEstadoNombre = objFactura.CarrierEstadoNombre,
                                                       CarrierCiudadNombre = objFactura.CarrierCiudadNombre,
                                                       CarrierCiudad = objFactura.CarrierCiudad,
                                                       CarrierCodigoPostal = objFactura.CarrierCodigoPostal
                                               };
                if (objFactura.IdFactura > 0)
                {
                    fvbll.Update(objFacturaVenta);
                    return objFactura.IdFactura;
                }
                return fvbll.Insert(objFacturaVenta);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the login for an email, or an empty string with a message in Log. Exactly one
        /// user gives that user's login, and several users give the invalid-email message. With no
        /// user and a valid email it creates a user and returns the generated login. Log is written
        /// only on a problem, so the caller must clear it beforehand.
        /// </summary>
        private string getUser(string Email, ref string Log)
        {
            string rt = string.Empty;
            IList<User> users;
            UserBLL bll = new UserBLL(LoginInfo.CurrentLoginInfo);
            UserFinder usr = new UserFinder();
            usr.Email = Email;
            users = bll.SelectUserByEmail(usr);

            if (users.Count == 0)
            {
                // An email that fails the pattern check logs the invalid-seller-email message, and
                // no user is created.
                if (!isValidEmail(Email))
                {
                    Log = Resources.LogMessages.InvalidSellerEmail;
                    return rt;
                }
                // A generated login doubles as the username. A random password is created from it,
                // salted and hashed, and only the hash is sent. The plain password is not returned
                // or stored by this method.
                string loginStr, passHash, passPlane, passSalt;
                loginStr = UserBLL.GenerateLogin();
                passPlane = clsAcceso.GenerarPasswordAleatorio(loginStr);
                passSalt = PasswordTool.CreateSalt(5);
                passHash = PasswordTool.CreatePasswordHash(passPlane, passSalt);
                SqlParameter[] spParameters = 
                    {                        
                        new SqlParameter("@action", 'I'),
                        new SqlParameter("@login", loginStr),
                        new SqlParameter("@username", loginStr),                    
                        new SqlParameter("@passwordHash", passHash),                        
                        new SqlParameter("@Email", Email),
                        new SqlParameter("@idiomaNotificacion", "en"),
                        new SqlParameter("@active", true)                    
                    };
                try
                {
                    // The new user goes in through a stored procedure with action 'I',
                    // notification language "en" and the account active. Any exception leaves the
                    // result empty and puts the exception text in Log, which blocks the row.
                    SqlHelper.ExecuteNonQuery(ApplicationSettings.ConnectionString, 
                        CommandType.StoredProcedure, 
                        "GT_sp_Apply_Users", 
                        spParameters);
                    rt = loginStr;
                }
                catch (Exception ex)
                {
                    Log = ex.Message;
                }
            }
            else
            {
                if (users.Count == 1)
                {
                    rt = users[0].Login;
                }
                else
                {
                    Log = Resources.LogMessages.InvalidSellerEmail;
                }
            }
            return rt;
        }

        /// <summary>
        /// Checks the email against WebServiceClass.ExRegMail through
        /// WebServiceClass.ValidateExRegular.
        /// </summary>
        private bool isValidEmail(string email)
        {
            return WebServiceClass.ValidateExRegular(email, WebServiceClass.ExRegMail);
        }

        /// <summary>
        /// Rejects only two indicators. "C" fails with the cancelled message. "O" fails with the
        /// not-closed message when the company settings forbid unauthorized invoices, and fails
        /// with no message when there are no settings. Any other indicator passes.
        /// </summary>
        private bool ValidateInvoiceHeader(Factura objFactura, out List<string> lstMessages)
        {
            bool rt = true;
            LoginInfo objLogin = LoginInfo.CurrentLoginInfo;
            lstMessages = new List<string>();
            if (objFactura.IndicadorEstado == "C")
            {
                lstMessages.Add(Resources.SupplyTrack.InvoiceWasCancelled);
                rt = false;
            }
            else if (objFactura.IndicadorEstado == "O")
            {
                SettingsBLL Settingsbll = new SettingsBLL(objLogin);
                Settings objSetting = Settingsbll.SelectCompany(IdCompany);
                if (objSetting != null)
                {
                    if (!objSetting.AllowAddNotAuthorizedInvoices)
                    {
                        lstMessages.Add(Resources.SupplyTrack.InvoiceWasNotClosed);
                        rt = false;
                    }
                }
                else
                {
                    rt = false;
                }
            }
            return rt;
        }

       
        /// <summary>
        /// Both checks always run, so up to two messages come back. The invoice location must equal
        /// the pedimento's. The operation types must agree in the same way as Run's switch, 1 for
        /// purchase and 2 for sale. For example, a pedimento of type 1 with a sale invoice fails,
        /// and any other pedimento type passes this check.
        /// </summary>
        private bool ValidateInvoiceVSPedimento(Factura objFactura,
                                                Pedimento objPedimento,
                                                out List<string> lstMessages)
        {
            bool rt = true;
            lstMessages = new List<string>();
            if (objFactura.IdUbicacion != objPedimento.IdUbicacion)
            {
                rt = false;
                lstMessages.Add(Resources.SupplyTrack.PedimentoAndInvoiceHasDifferentLocation);
            }
            if (objPedimento.TipoOperacion == 2 && objFactura.Compra ||
                objPedimento.TipoOperacion == 1 && !objFactura.Compra)
            {
                lstMessages.Add(Resources.SupplyTrack.PedimentoAndInvoiceHasDifferentOperationType);
                rt = false;
            }
            return rt;
        }

        #endregion
    }
}
