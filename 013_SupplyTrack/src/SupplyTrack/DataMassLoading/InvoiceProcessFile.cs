/*
 * Loads the staged invoice rows of one processing file and turns each into a purchase or sale
 * invoice. Run fetches the next staged row for IdProcess and rechecks the processing file's
 * status. It then builds a Factura by parsing and looking up every column, collecting each problem
 * in a message list. A row with no problems is checked against existing invoices, paid pedimentos
 * and COVE records, then handed to ProcessPurchaseInvoice or ProcessSaleInvoice, which copy it
 * into a type-specific object and insert or update it. Each row's outcome goes back to the staging
 * record as IsValid and LogMessage, the processed count is saved, and the file is marked Finished
 * once no staged rows remain.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;
using System.Collections.Generic;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Enums;
using SupplyTrack.DAL;
using Resources;
using Microsoft.ApplicationBlocks.Data;

namespace SupplyTrack.DataMassLoading
{
    /// <summary>
    /// Invoice-specific subclass of AbstractProcessFile. It reads IdProcess, IdCompany and
    /// ProcessedRecords from the base class. It takes the acting user from
    /// LoginInfo.CurrentLoginInfo in every step, including inside ProcessSaleInvoice,
    /// ProcessPurchaseInvoice and getUser.
    /// </summary>
    public class InvoiceProcessFile : AbstractProcessFile
    {

        /// <summary>
        /// Processes staged rows one at a time until none are pending or the processing file's
        /// status says to halt. Every row ends in one of three outcomes: saved with IsValid true,
        /// rejected with IsValid false and a LogMessage, or failed with an exception whose logged
        /// error id becomes the LogMessage. The row write-back and the counter update sit after the
        /// try/catch, so a failed row is still written back and counted.
        /// </summary>
        public override void Run()
        {
            
            // Captured once for the whole run. Every BLL built here, Elaboro and UserRequestCOVE
            // all use this same login.
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            FacturaBLL objFacturaBLL = new FacturaBLL(login);
            // proccess is one object reused for the whole run. Each pass fills in its id and type
            // and then replaces it with the loaded detail, and the final Finished update after the
            // loop reuses it.
            ProcessingFiles proccess = new ProcessingFiles();
            ProcessingFilesBLL bll = new ProcessingFilesBLL(login);
            ProcessingFilesDAL dal = new ProcessingFilesDAL();
            // First staged row for this processing file. A null here means nothing is pending, so
            // the loop body never runs and the check after the loop decides the final status at
            // once.
            DataMassLoading_Invoice datMassLoad = objFacturaBLL.SelectDataMassLoading_Invoice(new Objects.DataMassLoading_Invoice { IdProcessingFile = this.IdProcess });
            string errorID = null;
            string log1;
            string log2;
            // These helpers are created once and shared by every row. Only objFactura, list,
            // catalogo, entityFinder and the location finders are recreated inside the loop.
            CatalogoBLL catalogoBll = new CatalogoBLL(login);
            Catalogo catalogo = new Catalogo();
            Catalogo devuelto = null;
            EntidadBLL BllEntity = new EntidadBLL(login);
            IList<Entidad> lista;
            UbicacionBLL bllUbication = new UbicacionBLL(login);
            Ubicacion ubication = new Ubicacion();
            UbicacionFinder finder;
            List<string> list;
            SettingsBLL objsbb = new SettingsBLL(login);
            Settings objSettings;
            ProcessStatusType statustype;
            decimal auxd;
            int auxi;
            IList<Ubicacion> listUbicacion;
            decimal Impuestos;
            decimal Retenciones;
            decimal Anticipos;
            decimal ValorServicios;
            DateTime FechaEstimadaPago;
            bool ExtraCharges;
            DateTime FechaLiberacion;
            bool Temporary;
            int RequestCOVEaux;
            int StatusCOVEaux;
            DateTime DateRequestCOVEaux;
            bool IssuedByLandCustoms;
            int CoveReqQty;
            bool Subdivided;
            bool blnAux;
            decimal decAuxTN;
            decimal decAuxTG;
            UbicacionDAL dalUbicacion;
            Ubicacion ubicacionAux;
            Ubicacion ubicacionCompanyShipper;
            Ubicacion ubicacionDeliverTo;
            int idChildEntity;
            FacturasLiteBLL objFacturasLiteBLL;
            FacturaFinder objFacturaFinder;
            IList<FacturasLite> listFacturas;
            int existInvoice;
            FacturaBLL objBLL;
            string pedimentoStatus;
            string HasCOVE;
            // The loop ends only when SelectDataMassLoading_Invoice returns null for this
            // IdProcess or when the status check below breaks out. Each pass writes its row back
            // before fetching the next one.
            while (datMassLoad != null)
            {
                // log2 must be empty before getUser runs because getUser writes to it only on
                // failure. Without this reset, the previous row's error would be added to this
                // row's list and reject it.
                errorID = null;
                log2 = string.Empty;
                log1 = string.Empty;
                // The processing file record is reloaded on every pass. A status change stored
                // between rows is therefore seen before the next row is touched.
                proccess.IdProcessingFile = this.IdProcess;
                proccess.ProcessType = "Invoice";
                proccess = bll.SelectProcessingFilesDetail(proccess);
                // Enabled and Stopping both halt the loop before the current row is processed.
                // That row stays pending, so the select after the loop finds it and the status is
                // not set to Finished.
                statustype = ProcessStatusTool.GetEnum(proccess.ProcessStatusType);
                if ((statustype == ProcessStatusType.Enabled) || (statustype == ProcessStatusType.Stopping))
                {
                    // Leaving here skips the row write-back and the counter update for the row
                    // just fetched.
                    break;
                }
                try
                {
                    // A fresh Factura for each row. The defaults set here (creator, company,
                    // creation mode 'D', active) apply to purchases and sales alike.
                    Factura objFactura = new Factura();
                    objFactura.Elaboro = login.Login;
                    objFactura.IdCompania = IdCompany;
                    objFactura.ModoCreacion = 'D';
                    objFactura.Activo = true;
                    // Collects every validation problem for this row. The row is saved only if the
                    // list is still empty at the end, so any Add below is enough to reject it. All
                    // messages are reported together instead of stopping at the first.
                    list = new List<string>();

                    //Settings
                    objSettings = objsbb.SelectCompany(objFactura.IdCompania);
                    // Company settings supply the initial IndicadorEstado and Status. When the
                    // company has no settings, the row gets a message and cannot be saved.
                    if (objSettings != null)
                    {
                        // IndicadorEstado is stored as the text form of the settings value.
                        objFactura.IndicadorEstado = objSettings.InvoiceDeliveryIndicadorEstado.ToString();
                        objFactura.Status = objSettings.InvoiceDeliveryStatus;
                    }
                    else
                    {
                        list.Add(LogMessages.WSettingsDontExist);
                    }

                    // The invoice number and date are copied without checks. NumeroFactura is
                    // later the folio used by the duplicate-invoice lookup.
                    objFactura.NumeroFactura = datMassLoad.NumeroFactura;

                    objFactura.FechaFactura = datMassLoad.FechaFactura;

                    // Only the nine listed type letters are accepted. Any other character leaves
                    // Tipo unset and adds a message that rejects the row.
                    if (datMassLoad.TipoFactura == 'C' || datMassLoad.TipoFactura == 'S' || datMassLoad.TipoFactura == 'D' || datMassLoad.TipoFactura == 'N' || datMassLoad.TipoFactura == 'P' || datMassLoad.TipoFactura == 'R' || datMassLoad.TipoFactura == 'V' || datMassLoad.TipoFactura == 'W' || datMassLoad.TipoFactura == 'M')
                        objFactura.Tipo = datMassLoad.TipoFactura;
                    else
                        list.Add(Resources.SupplyTrack.InvalidInvoiceType);

                    // 1 makes a purchase and 2 a sale. The choice later selects the party lookups,
                    // the party used in the duplicate check and the save method. Any other value
                    // marks the staged row invalid and adds a message.
                    switch (datMassLoad.TipoOpeacion)
                    {
                        case 1:
                            objFactura.Compra = true;
                            break;
                        case 2:
                            objFactura.Compra = false;
                            break;
                        default:
                            datMassLoad.IsValid = false;
                            list.Add(Resources.SupplyTrack.TypeOperationInvalid);
                            break;
                    }

                    catalogo = new Catalogo();
                    //1.- Moneda
                    catalogo.IdDominio = (int)TablaDominio.Moneda;
                    // One Catalogo object serves Moneda, FormaPago and Incoterm, with IdDominio,
                    // Name and Description overwritten each time. All three go through
                    // WebServiceValidation.validCatalog. A miss leaves the id unset without adding
                    // a message.
                    catalogo.Name = datMassLoad.Moneda;
                    catalogo.Description = datMassLoad.Moneda;
                    // Only a non-null result sets IdMoneda. An unknown currency name leaves it
                    // unassigned and the row continues.
                    devuelto = WebServiceValidation.validCatalog(catalogo);
                    if(devuelto != null)
                        objFactura.IdMoneda = devuelto.IdCatalogo;
                    //2.- TipoCambio
                    if (datMassLoad.TipoCambio.HasValue)
                        objFactura.TipoCambio = datMassLoad.TipoCambio.Value;
                    else
                        objFactura.TipoCambio = 1;
                    //3.- FactorMoneda
                    if (datMassLoad.FactorMoneda.HasValue)
                        objFactura.FactorMoneda = datMassLoad.FactorMoneda.Value;
                    //4.- FormaPago
                    catalogo.IdDominio = (int)TablaDominio.FormaPago;
                    // FormaPago reuses the same Catalogo with its domain switched. Name and
                    // Description must both be replaced, or the previous currency text would be
                    // searched under the payment domain.
                    catalogo.Name = datMassLoad.FormaPago;
                    catalogo.Description = datMassLoad.FormaPago;
                    devuelto = WebServiceValidation.validCatalog(catalogo);
                    if (devuelto != null)
                    {
                        objFactura.IdFormaPago = devuelto.IdCatalogo;
                    }
                    //5.- Incoterms
                    catalogo.IdDominio = (int)TablaDominio.Incoter;
                    catalogo.Name = datMassLoad.Incoterm;
                    catalogo.Description = datMassLoad.Incoterm;
                    devuelto = WebServiceValidation.validCatalog(catalogo);
                    if (devuelto != null)
                        objFactura.IdIncoterm = devuelto.IdCatalogo;
                    
                    //6.- Subtotal
                    if (datMassLoad.Subtotal.HasValue)
                        objFactura.Subtotal = datMassLoad.Subtotal.Value;
                    //7.- Total
                    if (datMassLoad.Total.HasValue)
                        objFactura.Total = datMassLoad.Total.Value;

                    //8.- Login

                    log1 = getUser(datMassLoad.BuyerSeller, ref log2);

                    // getUser returns the login of the single user with the BuyerSeller email,
                    // creating one when none exists. Any failure text comes back through log2 and
                    // rejects the row.
                    if (!String.IsNullOrEmpty(log2))
                        list.Add(log2);

                    // On failure log1 is empty and is still stored as Login; the log2 message
                    // added above is what stops the save.
                    objFactura.Login = log1;
                                        
                    //9.- ValorDolar
                    if (!String.IsNullOrEmpty(datMassLoad.ValorDolar) && decimal.TryParse(datMassLoad.ValorDolar, out auxd))
                    {
                        // A staged ValorDolar that parses as a decimal wins over the computed
                        // value below.
                        objFactura.ValorDolar = auxd;
                    }
                    else
                    {
                        // Used when ValorDolar is blank or not a decimal: Total times TipoCambio,
                        // where TipoCambio was set to 1 if the staged value was null. Example:
                        // Total 200 with TipoCambio 17.5 gives 3500; Total 200 with no TipoCambio
                        // gives 200. ValorMateriales is then set to Total itself.
                        objFactura.ValorDolar = objFactura.Total * objFactura.TipoCambio;
                    }
                    //10.- ValorMateriales
                    objFactura.ValorMateriales = objFactura.Total;
                    
                    //11.- Transportista
                    auxi = WebServiceValidation.ValidTransportCompany(datMassLoad.EntidadTransportista);
                    // ValidTransportCompany returns the carrier id. Only a positive result is
                    // stored, so zero or less counts as not found and is ignored without a
                    // message.
                    if (auxi > 0)
                        objFactura.IdTransportista = auxi;
                    //12.- Compañía
                    objFactura.IdCompania = this.IdCompany;
                    //13.- Cliente/Proveedor
                    EntidadFinder entityFinder = new EntidadFinder();


                    //Verificando la ubicación
                    //El defecto es la empresa
                    objFactura.IdUbicacionCompania = -1;
                    // IdUbicacionCompania starts at -1 as a not-yet-found marker. A staged company
                    // location number is looked up among this company's locations.
                    if (!string.IsNullOrEmpty(datMassLoad.UbicacionCompania))
                    {
                        finder = new UbicacionFinder();
                        finder.NumeroUbicacion = datMassLoad.UbicacionCompania;
                        finder.IdCompany = objFactura.IdCompania;
                        // The lookup filters by location number and company. A null or empty list
                        // leaves the -1 marker in place.
                        listUbicacion = bllUbication.SelectLocationOfCompany(finder);
                        if (listUbicacion != null && listUbicacion.Count > 0)
                        {
                            // When several locations match, the first one returned is used.
                            objFactura.IdUbicacionCompania = listUbicacion[0].IdUbicacion;
                        }                        
                    }

                    // A value still at -1 means no staged number or no match, so the company's
                    // default location is tried next. If that is also absent, the literal text
                    // CompanyLocationNotFound rejects the row. Both party branches below read this
                    // value, so it must be settled first.
                    if (objFactura.IdUbicacionCompania < 0)
                    {
                        Entidad company = BllEntity.Select(objFactura.IdCompania);
                        // A default location id of zero or less counts as absent.
                        if (company != null && company.IdDefaultLocation > 0)
                            objFactura.IdUbicacionCompania = company.IdDefaultLocation;
                        else
                            list.Add("CompanyLocationNotFound");
                    }

                    //Fin de verificación de la ubicación

                    //14 - Banco
                    catalogo = new Objects.Catalogo();
                    // Bank uses catalogoBll.SelectCatalogoByNameAndDominio on a new Catalogo
                    // carrying only domain and name, unlike the validCatalog calls above. No match
                    // leaves IdBanco unset without a message.
                    catalogo.IdDominio = (int)TablaDominio.Bank;
                    catalogo.Name = datMassLoad.Banco;
                    devuelto = catalogoBll.SelectCatalogoByNameAndDominio(catalogo);
                    if (devuelto != null)
                    {
                        objFactura.IdBanco = devuelto.IdCatalogo;
                    }
                    //16 - NoControl
                    if (!String.IsNullOrEmpty(datMassLoad.NoControl))
                    {
                        // The optional columns follow one pattern. An empty or null staged value
                        // leaves the Factura property untouched, and text is copied as is.
                        // Numbers, dates and booleans are set only when TryParse succeeds, so bad
                        // input is silently dropped and never adds a message.
                        objFactura.NoControl = datMassLoad.NoControl;
                    }
                    //17 - Contrato
                    if (!String.IsNullOrEmpty(datMassLoad.Contrato))
                    {
                        objFactura.Contrato = datMassLoad.Contrato;
                    }
                    //18 - Impuestos
                    if (!String.IsNullOrEmpty(datMassLoad.Impuestos))
                    {
                        // decimal.TryParse uses the current thread culture, so whether a comma or
                        // a period is read as the decimal separator depends on that culture. A
                        // value that fails is skipped, not rejected.
                        if (decimal.TryParse(datMassLoad.Impuestos,out Impuestos))
                        {
                            objFactura.Impuestos = Impuestos;
                        }
                    }
                    //19 - Retenciones
                    if (!String.IsNullOrEmpty(datMassLoad.Retenciones))
                    {
                        if (decimal.TryParse(datMassLoad.Retenciones, out Retenciones))
                        {
                            objFactura.Retenciones = Retenciones;
                        }
                    }
                    //20 - Anticipos
                    if (!String.IsNullOrEmpty(datMassLoad.Anticipos))
                    {
                        if (decimal.TryParse(datMassLoad.Anticipos, out Anticipos))
                        {
                            objFactura.Anticipos = Anticipos;
                        }
                    }
                    //21 - ValorServicios
                    if (!String.IsNullOrEmpty(datMassLoad.ValorServicios))
                    {
                        if (decimal.TryParse(datMassLoad.ValorServicios, out ValorServicios))
                        {
                            objFactura.ValorServicios = ValorServicios;
                        }
                    }
                    //22 - FechaEstimadaPago
                    if (!String.IsNullOrEmpty(datMassLoad.FechaEstimadaPago))
                    {
                        // DateTime.TryParse also follows the current culture, so the day/month
                        // order of a staged date depends on it. An unparsable date leaves
                        // FechaEstimadaPago as it was.
                        if (DateTime.TryParse(datMassLoad.FechaEstimadaPago, out FechaEstimadaPago))
                        {
                            objFactura.FechaEstimadaPago = FechaEstimadaPago;
                        }
                    }
                    //23 - ExtraCharges
                    if (!String.IsNullOrEmpty(datMassLoad.ExtraCharges))
                    {
                        // bool.TryParse accepts only "true" or "false" in any letter case, with
                        // surrounding spaces allowed. Values such as "1", "yes" or "Y" fail and
                        // leave ExtraCharges unchanged; every boolean column below behaves the
                        // same.
                        if (bool.TryParse(datMassLoad.ExtraCharges, out ExtraCharges))
                        {
                            objFactura.ExtraCharges = ExtraCharges;
                        }
                    }
                    //24 - ApprovalNumber
                    if (!String.IsNullOrEmpty(datMassLoad.ApprovalNumber))
                    {
                        // Text columns like this one are copied whole, with no length or format
                        // check in this method.
                        objFactura.ApprovalNumber = datMassLoad.ApprovalNumber;
                    }
                    //25 - Serie
                    if (!String.IsNullOrEmpty(datMassLoad.Serie))
                    {
                        objFactura.Serie = datMassLoad.Serie;
                    }
                    //26 - FechaLiberacion
                    if (!String.IsNullOrEmpty(datMassLoad.FechaLiberacion))
                    {
                        if (DateTime.TryParse(datMassLoad.FechaLiberacion, out FechaLiberacion))
                        {
                            objFactura.FechaLiberacion = FechaLiberacion;
                        }
                    }
                    //27 - Sello
                    if (!String.IsNullOrEmpty(datMassLoad.Sello))
                    {
                        objFactura.Sello = datMassLoad.Sello;
                    }
                    //28 - NoTransitControl
                    if (!String.IsNullOrEmpty(datMassLoad.NoTransitControl))
                    {
                        objFactura.NoTransitControl = datMassLoad.NoTransitControl;
                    }
                    //29 - RebillingType
                    if (!String.IsNullOrEmpty(datMassLoad.RebillingType))
                    {
                        objFactura.RebillingType = datMassLoad.RebillingType;
                    }
                    //30 - Temporary
                    if (!String.IsNullOrEmpty(datMassLoad.Temporary))
                    {
                        if (bool.TryParse(datMassLoad.Temporary,out Temporary))
                        {
                            objFactura.Temporary = Temporary;
                        }
                    }
                    //31 - TemporaryNumber
                    if (!String.IsNullOrEmpty(datMassLoad.TemporaryNumber))
                    {
                        objFactura.TemporaryNumber = datMassLoad.TemporaryNumber;
                    }
                    //32 - RequestCOVE
                    if (!String.IsNullOrEmpty(datMassLoad.RequestCOVE))
                    {
                        // A numeric RequestCOVE also stamps today's date and the current login as
                        // the requester. A non-numeric value sets none of the three.
                        if (int.TryParse(datMassLoad.RequestCOVE, out RequestCOVEaux))
                        {
                            objFactura.RequestCOVE = RequestCOVEaux;
                            objFactura.DateRequestCOVE = DateTime.Today;
                            objFactura.UserRequestCOVE = login.Login;
                        }
                    }
                    //33 - eDocument
                    if (!String.IsNullOrEmpty(datMassLoad.eDocument))
                    {
                        objFactura.EDocument = datMassLoad.eDocument;
                    }
                    //34 - StatusCOVE
                    if (!String.IsNullOrEmpty(datMassLoad.StatusCOVE))
                    {
                        if (int.TryParse(datMassLoad.StatusCOVE, out StatusCOVEaux))
                        {
                            // Accepted values are 1 through 4 and -1; any other integer is stored
                            // as null, which the save methods turn into -1. Example: "3" keeps 3,
                            // "0" or "7" become null and are saved as -1, and "x" fails to parse,
                            // so StatusCOVE is not touched.
                            if ((StatusCOVEaux > 0 && StatusCOVEaux < 5) || (StatusCOVEaux == -1))
                            {
                                objFactura.StatusCOVE = StatusCOVEaux;
                            }
                            else
                            {
                                objFactura.StatusCOVE = null;
                            }
                        }
                    }
                    //35 - PaymentDate
                    if (!String.IsNullOrEmpty(datMassLoad.PaymentDate))
                    {
                        // The parsed payment date goes to DatePayment. If it stays without a
                        // value, the save methods write DateTime.MinValue instead.
                        if (DateTime.TryParse(datMassLoad.PaymentDate, out DateRequestCOVEaux))
                        {
                            objFactura.DatePayment = DateRequestCOVEaux;
                        }
                    }
                    //36 - FinalDestinationType
                    if (!String.IsNullOrEmpty(datMassLoad.FinalDestinationType))
                    {
                        objFactura.FinalDestinationType = datMassLoad.FinalDestinationType;
                    }
                    //37 - TypeMiscelaneous
                    if (!String.IsNullOrEmpty(datMassLoad.TypeMiscelaneous))
                    {
                        if (bool.TryParse(datMassLoad.TypeMiscelaneous, out IssuedByLandCustoms))
                        {
                            objFactura.TypeMiscelaneous = IssuedByLandCustoms;
                        }
                    }
                    //38 - CoveReqQty
                    if (!String.IsNullOrEmpty(datMassLoad.CoveReqQty))
                    {
                        if (int.TryParse(datMassLoad.CoveReqQty, out CoveReqQty))
                        {
                            objFactura.CoveReqQty = CoveReqQty;
                        }
                    }
                    //39 - UUID
                    if (!String.IsNullOrEmpty(datMassLoad.UUID))
                    {
                        objFactura.UUID = datMassLoad.UUID;
                    }
                    //40 - Subdivided
                    if (!String.IsNullOrEmpty(datMassLoad.Subdivided))
                    {
                        if (bool.TryParse(datMassLoad.Subdivided, out Subdivided))
                        {
                            objFactura.Subdivided = Subdivided;
                        }
                    }
                    //41 - NumeroRelacionFacturas
                    if (!String.IsNullOrEmpty(datMassLoad.NumeroRelacionFacturas))
                    {
                        objFactura.NumeroRelacionFacturas = datMassLoad.NumeroRelacionFacturas;
                    }
                    //42 - Catalogo - TipoMaterial
                    catalogo = new Objects.Catalogo();
                    // TipoMaterial gets a new Catalogo. That same object is then reused for every
                    // country, state and city lookup below, so each of those must set both
                    // IdDominio and Name before calling.
                    catalogo.IdDominio = (int)TablaDominio.TipoMaterial;
                    catalogo.Name = datMassLoad.TipoMaterial;
                    devuelto = catalogoBll.SelectCatalogoByNameAndDominio(catalogo);
                    if (devuelto != null)
                    {
                        objFactura.IdTipoMaterial = devuelto.IdCatalogo;
                    }
                    //43 - DeliveryNumber
                    if (!String.IsNullOrEmpty(datMassLoad.DeliveryNumber))
                    {
                        objFactura.DeliveryNumber = datMassLoad.DeliveryNumber;
                    }
                    //44 - Contingency
                    if (!String.IsNullOrEmpty(datMassLoad.Contingencia))
                    {
                        // blnAux is shared by Contingencia and FungeCertificadoOrigen. Each
                        // assignment happens only inside its own successful TryParse, so the first
                        // flag's value is never copied into the second.
                        if (bool.TryParse(datMassLoad.Contingencia, out blnAux))
                        {
                            objFactura.Contingencia = blnAux;
                        }
                    }
                    //45 - FungeCertificadoOrigen
                    if (!String.IsNullOrEmpty(datMassLoad.FungeCertificadoOrigen))
                    {
                        if (bool.TryParse(datMassLoad.FungeCertificadoOrigen, out blnAux))
                        {
                            objFactura.FungeCertificadoOrigen = blnAux;
                        }
                    }
                    //46 - NumeroExportadorConfiable
                    if (!String.IsNullOrEmpty(datMassLoad.NumeroExportadorConfiable))
                    {
                        objFactura.NumeroExportadorConfiable = datMassLoad.NumeroExportadorConfiable;
                    }
                    //47 - MotivoTraslado
                    if (!String.IsNullOrEmpty(datMassLoad.MotivoTraslado))
                    {
                        objFactura.MotivoTraslado = datMassLoad.MotivoTraslado;
                    }
                    //48 - NumeroCertificadoOrigen
                    if (!String.IsNullOrEmpty(datMassLoad.NumeroCertificadoOrigen))
                    {
                        objFactura.NumeroCertificadoOrigen = datMassLoad.NumeroCertificadoOrigen;
                    }
                    //49 - TotalNetWeight
                    if (!String.IsNullOrEmpty(datMassLoad.TotalNetWeight))
                    {
                        // Weights use the same culture-dependent decimal parsing as the money
                        // columns above.
                        if (Decimal.TryParse(datMassLoad.TotalNetWeight, out decAuxTN))
                        {
                            objFactura.TotalNetWeight = decAuxTN;
                        }
                    }
                    //50 - TotalGrossWeight
                    if (!String.IsNullOrEmpty(datMassLoad.TotalGrossWeight))
                    {
                        if (Decimal.TryParse(datMassLoad.TotalGrossWeight, out decAuxTG))
                        {
                            objFactura.TotalGrossWeight = decAuxTG;
                        }
                    }
                    //51 - NumeroAuditoria
                    if (!String.IsNullOrEmpty(datMassLoad.NumeroAuditoria))
                    {
                        objFactura.NumeroAuditoria = datMassLoad.NumeroAuditoria;
                    }
                    if (!String.IsNullOrEmpty(datMassLoad.Adenda))
                    {
                        objFactura.Adenda = datMassLoad.Adenda;
                    }
                    // Purchase: the company is the receiving client, and the staged party number
                    // must match a supplier ('P') of this company. Supplier data fills the Emisor
                    // fields and company data fills the Receptor fields.
                    if (objFactura.Compra)
                    {
                        objFactura.IdCliente = objFactura.IdCompania;
                        entityFinder.IdEntidad = objFactura.IdCompania;
                        entityFinder.NumeroEntidad = datMassLoad.EntidadClienteProveedor;
                        entityFinder.Tipo = 'P';
                        lista = BllEntity.SelectSupplier(entityFinder);
                        // When several suppliers match, the first is used. With none, IdProveedor
                        // stays unassigned and the lookups below still run, but the row is already
                        // rejected.
                        if (lista.Count > 0)
                        {
                            objFactura.IdProveedor = lista[0].IdEntidad;
                        }
                        else
                        {
                            list.Add(LogMessages.InvalidSupplierCustomerNumber);
                        }
                        // The supplier location is matched by the staged location number within
                        // the supplier. When found, the client location becomes the company
                        // location settled earlier; when not found, both stay unassigned without a
                        // message.
                        finder = new UbicacionFinder();
                        finder.IdEntidad = objFactura.IdProveedor;
                        finder.NumeroUbicacion = datMassLoad.UbicacionClienteProveedor;
                        ubication = bllUbication.SelectUbication(finder);
                        if (ubication != null)
                        {
                            objFactura.IdUbicacionProveedor = ubication.IdUbicacion;
                            objFactura.IdUbicacionCliente = objFactura.IdUbicacionCompania;
                        }                        

                        // Emitter name and tax id come from the supplier entity, receiver name and
                        // tax id from the company entity. A null entity leaves those fields for
                        // the staged columns further down.
                        Entidad entidad = BllEntity.Select(objFactura.IdProveedor);
                        if (entidad != null)
                        {
                            objFactura.EmisorRazonSocial = entidad.RazonSocial;
                            objFactura.EmisorTaxId = entidad.RFC;
                        }
                        entidad = BllEntity.Select(objFactura.IdCliente);
                        if (entidad != null)
                        {
                            objFactura.ReceptorRazonSocial = entidad.RazonSocial;
                            objFactura.ReceptorTaxId = entidad.RFC;
                        }

                        // Country, state, city and postal code come from SelectUbication by
                        // location id. Street, exterior and interior number and neighborhood come
                        // from the second call, SelectUbicacionWSV2Traffic. Each result is applied
                        // only when not null.
                        finder = new UbicacionFinder();                        
                        finder.IdUbicacion = objFactura.IdUbicacionProveedor;
                        ubication = bllUbication.SelectUbication(finder);
                        if (ubication != null)
                        {
                            objFactura.EmisorIdPais = ubication.IdPais;
                            objFactura.EmisorIdEstado = ubication.IdEstado;
                            objFactura.EmisorEstado = ubication.Estado;
                            objFactura.EmisorIdCiudad = ubication.IdCiudad;
                            objFactura.EmisorCiudad = ubication.Ciudad;
                            objFactura.EmisorCodigoPostal = ubication.CP;
                        }

                        dalUbicacion = new UbicacionDAL();
                        ubicacionAux = new Ubicacion();
                        ubicacionAux = dalUbicacion.SelectUbicacionWSV2Traffic(objFactura.IdUbicacionProveedor);
                        if (ubicacionAux != null)
                        {
                            objFactura.EmisorStreet = ubicacionAux.Street;
                            objFactura.EmisorExtNumber = ubicacionAux.ExtNumber;
                            objFactura.EmisorIntNumber = ubicacionAux.IntNumber;
                            objFactura.EmisorNeighborhood = ubicacionAux.Neighborhood;
                        }

                        
                        // The finder from the supplier address lookup is reused with only
                        // IdUbicacion changed, so this searches the client location for the
                        // receiver address.
                        finder.IdUbicacion = objFactura.IdUbicacionCliente;
                        ubication = bllUbication.SelectUbication(finder);

                        if (ubication != null)
                        {
                            objFactura.ReceptorIdPais = ubication.IdPais;
                            objFactura.ReceptorIdEstado = ubication.IdEstado;
                            objFactura.ReceptorEstado = ubication.Estado;
                            objFactura.ReceptorIdCiudad = ubication.IdCiudad;
                            objFactura.ReceptorCiudad = ubication.Ciudad;
                            objFactura.ReceptorCodigoPostal = ubication.CP;
                        }

                        ubicacionAux = dalUbicacion.SelectUbicacionWSV2Traffic(objFactura.IdUbicacionCliente);
                        if (ubicacionAux != null)
                        {
                            objFactura.ReceptorStreet = ubicacionAux.Street;
                            objFactura.ReceptorExtNumber = ubicacionAux.ExtNumber;
                            objFactura.ReceptorIntNumber = ubicacionAux.IntNumber;
                            objFactura.ReceptorNeighborhood = ubicacionAux.Neighborhood;
                        }
                    }
                    else
                    {
                        // Sale: the staged number is passed through cleanCharByLeft with '0' and
                        // then looked up as a customer ('L') of this company. The customer becomes
                        // both IdProveedor and IdCliente. The company is the emitter and the
                        // customer is the receiver.
                        entityFinder.Tipo = 'L';

                        string tmpSup = WebServiceValidation.cleanCharByLeft(datMassLoad.EntidadClienteProveedor, '0');
                        entityFinder.NumeroEntidad = tmpSup;
                        entityFinder.IdCompania = objFactura.IdCompania;

                        // A null customer adds a message. IdProveedor and IdCliente then keep
                        // their defaults, and the location lookup below runs with those defaults.
                        Entidad cust = BllEntity.SelectCustomerByNumber(entityFinder);
                        
                        if (cust != null)
                        {
                            objFactura.IdProveedor = cust.IdEntidad;
                            objFactura.IdCliente = objFactura.IdProveedor;
                        }
                        else
                        {
                            list.Add(LogMessages.InvalidSupplierCustomerNumber);
                        }
                        // The customer location is matched within the customer.
                        // IdUbicacionProveedor mirrors IdUbicacionCliente, so both point to the
                        // same place for a sale.
                        finder = new UbicacionFinder();
                        finder.IdEntidad = objFactura.IdCliente;
                        finder.NumeroUbicacion = datMassLoad.UbicacionClienteProveedor;
                        ubication = bllUbication.SelectUbication(finder);
                        if (ubication != null)
                        {
                            objFactura.IdUbicacionCliente = ubication.IdUbicacion;
                            objFactura.IdUbicacionProveedor = objFactura.IdUbicacionCliente;
                        }                        
                        
                        // Emitter identity comes from the company entity, receiver identity from
                        // the customer entity.
                        Entidad entidad = BllEntity.Select(objFactura.IdCompania);
                        if (entidad != null)
                        {
                            objFactura.EmisorRazonSocial = entidad.RazonSocial;
                            objFactura.EmisorTaxId = entidad.RFC;
                        }
                        entidad = BllEntity.Select(objFactura.IdCliente);
                        if (entidad != null)
                        {
                            objFactura.ReceptorRazonSocial = entidad.RazonSocial;
                            objFactura.ReceptorTaxId = entidad.RFC;
                        }

                        
                        // The emitter address comes from the company location settled before the
                        // branch, so either a staged UbicacionCompania or the company's default
                        // location decides it.
                        finder = new UbicacionFinder();
                        finder.IdUbicacion = objFactura.IdUbicacionCompania;
                        ubication = bllUbication.SelectUbication(finder);
                        if (ubication != null)
                        {
                            objFactura.EmisorIdPais = ubication.IdPais;
                            objFactura.EmisorIdEstado = ubication.IdEstado;
                            objFactura.EmisorEstado = ubication.Estado;
                            objFactura.EmisorIdCiudad = ubication.IdCiudad;
                            objFactura.EmisorCiudad = ubication.Ciudad;
                            objFactura.EmisorCodigoPostal = ubication.CP;
                        }

                        dalUbicacion = new UbicacionDAL();
                        ubicacionAux = new Ubicacion();
                        ubicacionAux = dalUbicacion.SelectUbicacionWSV2Traffic(objFactura.IdUbicacionCompania);
                        if (ubicacionAux != null)
                        {
                            objFactura.EmisorStreet = ubicacionAux.Street;
                            objFactura.EmisorExtNumber = ubicacionAux.ExtNumber;
                            objFactura.EmisorIntNumber = ubicacionAux.IntNumber;
                            objFactura.EmisorNeighborhood = ubicacionAux.Neighborhood;
                        }

                        // The finder is reused with IdUbicacion switched to the customer location,
                        // giving the receiver address.
                        finder.IdUbicacion = objFactura.IdUbicacionCliente;
                        ubication = bllUbication.SelectUbication(finder);
                        if (ubication != null)
                        {
                            objFactura.ReceptorIdPais = ubication.IdPais;
                            objFactura.ReceptorIdEstado = ubication.IdEstado;
                            objFactura.ReceptorEstado = ubication.Estado;
                            objFactura.ReceptorIdCiudad = ubication.IdCiudad;
                            objFactura.ReceptorCiudad = ubication.Ciudad;
                            objFactura.ReceptorCodigoPostal = ubication.CP;
                        }

                        ubicacionAux = dalUbicacion.SelectUbicacionWSV2Traffic(objFactura.IdUbicacionCliente);
                        if (ubicacionAux != null)
                        {
                            objFactura.ReceptorStreet = ubicacionAux.Street;
                            objFactura.ReceptorExtNumber = ubicacionAux.ExtNumber;
                            objFactura.ReceptorIntNumber = ubicacionAux.IntNumber;
                            objFactura.ReceptorNeighborhood = ubicacionAux.Neighborhood;
                        }
                    }

                    
                    //52 - CustomerNumber
                    if (!String.IsNullOrEmpty(datMassLoad.Cliente))
                    {
                        // A staged Cliente number replaces IdCliente after the party branch,
                        // matched among this company's entities by SelectEntityByNumber. Receptor
                        // data filled from the earlier client is not refreshed. For sales, the
                        // duplicate check below uses this new IdCliente. An unknown number is
                        // ignored without a message.
                        entityFinder = new EntidadFinder();
                        entityFinder.IdEntidad = objFactura.IdCompania;
                        entityFinder.NumeroEntidad = datMassLoad.Cliente;

                        Entidad AuxEntity = BllEntity.SelectEntityByNumber(entityFinder);
                        if (AuxEntity != null)
                        {
                            objFactura.IdCliente = AuxEntity.IdEntidad;
                        }
                    }

                    //53 - EmisorRazonSocial
                    if (!String.IsNullOrEmpty(datMassLoad.EmisorRazonSocial))
                    {
                        // The emitter and receiver columns are applied after the lookups, so any
                        // non-empty staged value overwrites what the entity and location lookups
                        // filled in. Empty columns keep the looked-up values.
                        objFactura.EmisorRazonSocial = datMassLoad.EmisorRazonSocial;
                    }
                    //54 - EmisorRFC
                    if (!String.IsNullOrEmpty(datMassLoad.EmisorTaxId))
                    {
                        objFactura.EmisorTaxId = datMassLoad.EmisorTaxId;
                    }
                    //55.- Catálogo - EmisorPais
                    if (!String.IsNullOrEmpty(datMassLoad.EmisorPais))
                    {
                        // For a country only the catalog id is set. A name not found in the
                        // catalog leaves the looked-up EmisorIdPais in place.
                        catalogo.IdDominio = (int)TablaDominio.Pais;
                        catalogo.Name = datMassLoad.EmisorPais;
                        devuelto = catalogoBll.SelectCatalogoByNameAndDominio(catalogo);
                        if (devuelto != null)
                        {
                            objFactura.EmisorIdPais = devuelto.IdCatalogo;
                        }
                    }
                    //56.- Catálogo - EmisorEstado
                    
                    if (!String.IsNullOrEmpty(datMassLoad.EmisorEstado))
                    {
                        // State text is taken from the file even when the catalog lookup fails.
                        // EmisorEstado can then hold the staged name while EmisorIdEstado still
                        // holds the id from the location lookup.
                        catalogo.IdDominio = (int)TablaDominio.Estado;
                        catalogo.Name = datMassLoad.EmisorEstado;
                        objFactura.EmisorEstado = datMassLoad.EmisorEstado;
                        devuelto = catalogoBll.SelectCatalogoByNameAndDominio(catalogo);
                        if (devuelto != null)
                        {
                            objFactura.EmisorIdEstado = devuelto.IdCatalogo;
                        }
                    }
                    //57.- Catálogo - EmisorCiudad
                    if (!String.IsNullOrEmpty(datMassLoad.EmisorCiudad))
                    {
                        // City follows the state rule: the text always comes from the file, the id
                        // only on a catalog match.
                        catalogo.IdDominio = (int)TablaDominio.Ciudad;
                        catalogo.Name = datMassLoad.EmisorCiudad;
                        objFactura.EmisorCiudad = datMassLoad.EmisorCiudad;
                        devuelto = catalogoBll.SelectCatalogoByNameAndDominio(catalogo);
                        if (devuelto != null)
                        {
                            objFactura.EmisorIdCiudad = devuelto.IdCatalogo;
                        }
                    }
                    //58.- EmisorCodigoPostal
                    if (!String.IsNullOrEmpty(datMassLoad.EmisorCodigoPostal))
                    {
                        objFactura.EmisorCodigoPostal = datMassLoad.EmisorCodigoPostal;
                    }
                    //59.- EmisorStreet
                    if (!String.IsNullOrEmpty(datMassLoad.EmisorStreet))
                    {
                        objFactura.EmisorStreet = datMassLoad.EmisorStreet;
                    }
                    //60.- EmisorExtNumber
                    if (!String.IsNullOrEmpty(datMassLoad.EmisorExtNumber))
                    {
                        objFactura.EmisorExtNumber = datMassLoad.EmisorExtNumber;
                    }
                    //61.- EmisorIntNumber
                    if (!String.IsNullOrEmpty(datMassLoad.EmisorIntNumber))
                    {
                        objFactura.EmisorIntNumber = datMassLoad.EmisorIntNumber;
                    }
                    //62.- EmisorNeighborhood
                    if (!String.IsNullOrEmpty(datMassLoad.EmisorNeighborhood))
                    {
                        objFactura.EmisorNeighborhood = datMassLoad.EmisorNeighborhood;
                    }
                    //63.- ReceptorRazonSocial
                    if (!String.IsNullOrEmpty(datMassLoad.ReceptorRazonSocial))
                    {
                        objFactura.ReceptorRazonSocial = datMassLoad.ReceptorRazonSocial;
                    }
                    //64.- ReceptorRFC
                    if (!String.IsNullOrEmpty(datMassLoad.ReceptorTaxId))
                    {
                        objFactura.ReceptorTaxId = datMassLoad.ReceptorTaxId;
                    }
                    //65.- Catálogo - ReceptorPais
                    if (!String.IsNullOrEmpty(datMassLoad.ReceptorPais))
                    {
                        // Receiver country, state and city follow the same rules as the emitter
                        // ones.
                        catalogo.IdDominio = (int)TablaDominio.Pais;
                        catalogo.Name = datMassLoad.ReceptorPais;
                        devuelto = catalogoBll.SelectCatalogoByNameAndDominio(catalogo);
                        if (devuelto != null)
                        {
                            objFactura.ReceptorIdPais = devuelto.IdCatalogo;
                        }
                    }
                    //66.- Catálogo - ReceptorEstado
                    if (!String.IsNullOrEmpty(datMassLoad.ReceptorEstado))
                    {
                        catalogo.IdDominio = (int)TablaDominio.Estado;
                        catalogo.Name = datMassLoad.ReceptorEstado;
                        objFactura.ReceptorEstado = datMassLoad.ReceptorEstado;
                        devuelto = catalogoBll.SelectCatalogoByNameAndDominio(catalogo);
                        if (devuelto != null)
                        {
                            objFactura.ReceptorIdEstado = devuelto.IdCatalogo;
                        }
                    }
                    //67.- Catálogo - ReceptorCiudad
                    if (!String.IsNullOrEmpty(datMassLoad.ReceptorCiudad))
                    {
                        catalogo.IdDominio = (int)TablaDominio.Ciudad;
                        catalogo.Name = datMassLoad.ReceptorCiudad;
                        objFactura.ReceptorCiudad = datMassLoad.ReceptorCiudad;
                        devuelto = catalogoBll.SelectCatalogoByNameAndDominio(catalogo);
                        if (devuelto != null)
                        {
                            objFactura.ReceptorIdCiudad = devuelto.IdCatalogo;
                        }
                    }
                    //68.- ReceptorCodigoPostal
                    if (!String.IsNullOrEmpty(datMassLoad.ReceptorCodigoPostal))
                    {
                        objFactura.ReceptorCodigoPostal = datMassLoad.ReceptorCodigoPostal;
                    }
                    //69.- ReceptorStreet
                    if (!String.IsNullOrEmpty(datMassLoad.ReceptorStreet))
                    {
                        objFactura.ReceptorStreet = datMassLoad.ReceptorStreet;
                    }
                    //70.- ReceptorExtNumber
                    if (!String.IsNullOrEmpty(datMassLoad.ReceptorExtNumber))
                    {
                        objFactura.ReceptorExtNumber = datMassLoad.ReceptorExtNumber;
                    }
                    //71.- ReceptorIntNumber
                    if (!String.IsNullOrEmpty(datMassLoad.ReceptorIntNumber))
                    {
                        objFactura.ReceptorIntNumber = datMassLoad.ReceptorIntNumber;
                    }
                    //72.- ReceptorNeighborhood
                    if (!String.IsNullOrEmpty(datMassLoad.ReceptorNeighborhood))
                    {
                        objFactura.ReceptorNeighborhood = datMassLoad.ReceptorNeighborhood;
                    }
                    //87.- Bill To
                    //Buscamos el Bill To
                    finder = new UbicacionFinder();
                    // The DeliverTo location is found by location number, the owning entity's
                    // number and the user's culture. It is the fallback source for every DeliverTo
                    // field below.
                    finder.NumeroUbicacion = datMassLoad.DeliverTo;
                    finder.NumeroEntidadUbicacion = datMassLoad.EntidadDeliverTo;
                    finder.Culture = login.Culture;
                    ubicacionDeliverTo = new Ubicacion();
                    ubicacionDeliverTo = bllUbication.SelectUbicacionByNumeroEntidad(finder);
                    if (ubicacionDeliverTo != null)
                    {
                        objFactura.IdDeliverTo = ubicacionDeliverTo.IdUbicacion;
                    }
                    //73.- DeliverToRazonSocial
                    if (!String.IsNullOrEmpty(datMassLoad.DeliverToRazonSocial))
                    {
                        // Each DeliverTo field takes the staged value when non-empty and otherwise
                        // the found location's value. If neither exists, the field is left
                        // unassigned. Example: a blank DeliverToStreet with a location found gives
                        // the location's Street.
                        objFactura.DeliverToRazonSocial = datMassLoad.DeliverToRazonSocial;
                    }
                    else
                    {
                        if (ubicacionDeliverTo != null)
                        {
                            objFactura.DeliverToRazonSocial = ubicacionDeliverTo.RazonSocial;
                        }
                    }
                    //74.- DeliverToRFC
                    if (!String.IsNullOrEmpty(datMassLoad.DeliverToTaxId))
                    {
                        objFactura.DeliverToTaxId = datMassLoad.DeliverToTaxId;
                    }
                    else
                    {
                        if (ubicacionDeliverTo != null)
                        {
                            objFactura.DeliverToTaxId = ubicacionDeliverTo.RFC;
                        }
                    }
                    //75.- Catálogo - DeliverToPais
                    if (!String.IsNullOrEmpty(datMassLoad.DeliverToPais))
                    {
                        // With a staged country only the catalog id is tried. A name not in the
                        // catalog leaves DeliverToIdPais unassigned even if the location has a
                        // country, because the location is used only when the column is blank.
                        catalogo.IdDominio = (int)TablaDominio.Pais;
                        catalogo.Name = datMassLoad.DeliverToPais;
                        devuelto = catalogoBll.SelectCatalogoByNameAndDominio(catalogo);
                        if (devuelto != null)
                        {
                            objFactura.DeliverToIdPais = devuelto.IdCatalogo;
                        }
                    }
                    else
                    {
                        if (ubicacionDeliverTo != null)
                        {
                            objFactura.DeliverToIdPais = ubicacionDeliverTo.IdPais;
                        }
                    }
                    //76.- Catálogo - DeliverToEstado
                    if (!String.IsNullOrEmpty(datMassLoad.DeliverToEstado))
                    {
                        // A staged state sets the text regardless of the catalog result. The
                        // blank-column fallback copies both the id and the text from the location.
                        catalogo.IdDominio = (int)TablaDominio.Estado;
                        catalogo.Name = datMassLoad.DeliverToEstado;
                        objFactura.DeliverToEstado = datMassLoad.DeliverToEstado;
                        devuelto = catalogoBll.SelectCatalogoByNameAndDominio(catalogo);
                        if (devuelto != null)
                        {
                            objFactura.DeliverToIdEstado = devuelto.IdCatalogo;
                        }
                    }
                    else
                    {
                        if (ubicacionDeliverTo != null)
                        {
                            objFactura.DeliverToIdEstado = ubicacionDeliverTo.IdEstado;
                            objFactura.DeliverToEstado = ubicacionDeliverTo.Estado;
                        }
                    }
                    //77.- Catálogo - DeliverToCiudad
                    if (!String.IsNullOrEmpty(datMassLoad.DeliverToCiudad))
                    {
                        catalogo.IdDominio = (int)TablaDominio.Ciudad;
                        catalogo.Name = datMassLoad.DeliverToCiudad;
                        objFactura.DeliverToCiudad = datMassLoad.DeliverToCiudad;
                        devuelto = catalogoBll.SelectCatalogoByNameAndDominio(catalogo);
                        if (devuelto != null)
                        {
                            objFactura.DeliverToIdCiudad = devuelto.IdCatalogo;
                        }
                    }
                    else
                    {
                        if (ubicacionDeliverTo != null)
                        {
                            objFactura.DeliverToIdCiudad = ubicacionDeliverTo.IdCiudad;
                            objFactura.DeliverToCiudad = ubicacionDeliverTo.Ciudad;
                        }
                    }
                    //78.- DeliverToCodigoPostal
                    if (!String.IsNullOrEmpty(datMassLoad.DeliverToCodigoPostal))
                    {
                        objFactura.DeliverToCodigoPostal = datMassLoad.DeliverToCodigoPostal;
                    }
                    else
                    {
                        if (ubicacionDeliverTo != null)
                        {
                            objFactura.DeliverToCodigoPostal = ubicacionDeliverTo.CP;
                        }
                    }
                    //79.- DeliverToStreet
                    if (!String.IsNullOrEmpty(datMassLoad.DeliverToStreet))
                    {
                        objFactura.DeliverToStreet = datMassLoad.DeliverToStreet;
                    }
                    else
                    {
                        if (ubicacionDeliverTo != null)
                        {
                            objFactura.DeliverToStreet = ubicacionDeliverTo.Street;
                        }
                    }
                    //80.- DeliverToExtNumber
                    if (!String.IsNullOrEmpty(datMassLoad.DeliverToExtNumber))
                    {
                        objFactura.DeliverToExtNumber = datMassLoad.DeliverToExtNumber;
                    }
                    else
                    {
                        if (ubicacionDeliverTo != null)
                        {
                            objFactura.DeliverToExtNumber = ubicacionDeliverTo.ExtNumber;
                        }
                    }
                    //81.- DeliverToIntNumber
                    if (!String.IsNullOrEmpty(datMassLoad.DeliverToIntNumber))
                    {
                        objFactura.DeliverToIntNumber = datMassLoad.DeliverToIntNumber;
                    }
                    else
                    {
                        if (ubicacionDeliverTo != null)
                        {
                            objFactura.DeliverToIntNumber = ubicacionDeliverTo.IntNumber;
                        }
                    }
                    //82.- DeliverToNeighborhood
                    if (!String.IsNullOrEmpty(datMassLoad.DeliverToNeighborhood))
                    {
                        objFactura.DeliverToNeighborhood = datMassLoad.DeliverToNeighborhood;
                    }
                    else
                    {
                        if (ubicacionDeliverTo != null)
                        {
                            objFactura.DeliverToNeighborhood = ubicacionDeliverTo.Neighborhood;
                        }
                    }
                    //87.- Company Shipper
                    //Buscamos el Company Shipper
                    finder = new UbicacionFinder();
                    // The company shipper uses the same lookup and staged-or-location rules as
                    // DeliverTo, with its own location and entity numbers.
                    finder.NumeroUbicacion = datMassLoad.CompanyShipper;
                    finder.NumeroEntidadUbicacion = datMassLoad.EntidadCompanyShipper;
                    finder.Culture = login.Culture;
                    ubicacionCompanyShipper = new Ubicacion();
                    ubicacionCompanyShipper = bllUbication.SelectUbicacionByNumeroEntidad(finder);
                    if (ubicacionCompanyShipper != null)
                    {
                        objFactura.IdCompanyShipper = ubicacionCompanyShipper.IdUbicacion;
                    }
                    //83.- CompanyShipperRazonSocial
                    if (!String.IsNullOrEmpty(datMassLoad.CompanyShipperRazonSocial))
                    {
                        objFactura.CompanyShipperRazonSocial = datMassLoad.CompanyShipperRazonSocial;
                    }
                    else
                    {
                        if (ubicacionCompanyShipper != null)
                        {
                            objFactura.CompanyShipperRazonSocial = ubicacionCompanyShipper.RazonSocial;
                        }
                    }
                    //84.- CompanyShipperTaxId
                    if (!String.IsNullOrEmpty(datMassLoad.CompanyShipperTaxId))
                    {
                        objFactura.CompanyShipperTaxId = datMassLoad.CompanyShipperTaxId;
                    }
                    else
                    {
                        if (ubicacionCompanyShipper != null)
                        {
                            objFactura.CompanyShipperTaxId = ubicacionCompanyShipper.RFC;
                        }
                    }
                    //85.- CompanyShipperPais
                    if (!String.IsNullOrEmpty(datMassLoad.CompanyShipperPais))
                    {
                        catalogo.IdDominio = (int)TablaDominio.Pais;
                        catalogo.Name = datMassLoad.CompanyShipperPais;
                        devuelto = catalogoBll.SelectCatalogoByNameAndDominio(catalogo);
                        if (devuelto != null)
                        {
                            objFactura.CompanyShipperIdPais = devuelto.IdCatalogo;
                        }
                    }
                    else
                    {
                        if (ubicacionCompanyShipper != null)
                        {
                            objFactura.CompanyShipperIdPais = ubicacionCompanyShipper.IdPais;
                        }
                    }
                    //86.- CompanyShipperEstado
                    if (!String.IsNullOrEmpty(datMassLoad.CompanyShipperEstado))
                    {
                        catalogo.IdDominio = (int)TablaDominio.Estado;
                        catalogo.Name = datMassLoad.CompanyShipperEstado;
                        objFactura.CompanyShipperEstado = datMassLoad.CompanyShipperEstado;
                        devuelto = catalogoBll.SelectCatalogoByNameAndDominio(catalogo);
                        if (devuelto != null)
                        {
                            objFactura.CompanyShipperIdEstado = devuelto.IdCatalogo;
                        }
                    }
                    else
                    {
                        if (ubicacionCompanyShipper != null)
                        {
                            objFactura.CompanyShipperIdEstado = ubicacionCompanyShipper.IdEstado;
                            objFactura.CompanyShipperEstado = ubicacionCompanyShipper.Estado;
                        }
                    }
                    //87.- CompanyShipperCiudad
                    if (!String.IsNullOrEmpty(datMassLoad.CompanyShipperCiudad))
                    {
                        catalogo.IdDominio = (int)TablaDominio.Ciudad;
                        catalogo.Name = datMassLoad.CompanyShipperCiudad;
                        objFactura.CompanyShipperCiudad = datMassLoad.CompanyShipperCiudad;
                        devuelto = catalogoBll.SelectCatalogoByNameAndDominio(catalogo);
                        if (devuelto != null)
                        {
                            objFactura.CompanyShipperIdCiudad = devuelto.IdCatalogo;
                        }
                    }
                    else
                    {
                        if (ubicacionCompanyShipper != null)
                        {
                            objFactura.CompanyShipperIdCiudad = ubicacionCompanyShipper.IdCiudad;
                            objFactura.CompanyShipperCiudad = ubicacionCompanyShipper.Ciudad;
                        }
                    }
                    //88.- CompanyShipperCodigoPostal
                    if (!String.IsNullOrEmpty(datMassLoad.CompanyShipperCodigoPostal))
                    {
                        objFactura.CompanyShipperCodigoPostal = datMassLoad.CompanyShipperCodigoPostal;
                    }
                    else
                    {
                        if (ubicacionCompanyShipper != null)
                        {
                            objFactura.CompanyShipperCodigoPostal = ubicacionCompanyShipper.CP;
                        }
                    }
                    //89.- CompanyShipperStreet
                    if (!String.IsNullOrEmpty(datMassLoad.CompanyShipperStreet))
                    {
                        objFactura.CompanyShipperStreet = datMassLoad.CompanyShipperStreet;
                    }
                    else
                    {
                        if (ubicacionCompanyShipper != null)
                        {
                            objFactura.CompanyShipperStreet = ubicacionCompanyShipper.Street;
                        }
                    }
                    //90.- CompanyShipperExtNumber
                    if (!String.IsNullOrEmpty(datMassLoad.CompanyShipperExtNumber))
                    {
                        objFactura.CompanyShipperExtNumber = datMassLoad.CompanyShipperExtNumber;
                    }
                    else
                    {
                        if (ubicacionCompanyShipper != null)
                        {
                            objFactura.CompanyShipperExtNumber = ubicacionCompanyShipper.ExtNumber;
                        }
                    }
                    //91.- CompanyShipperIntNumber
                    if (!String.IsNullOrEmpty(datMassLoad.CompanyShipperIntNumber))
                    {
                        objFactura.CompanyShipperIntNumber = datMassLoad.CompanyShipperIntNumber;
                    }
                    else
                    {
                        if (ubicacionCompanyShipper != null)
                        {
                            objFactura.CompanyShipperIntNumber = ubicacionCompanyShipper.IntNumber;
                        }
                    }
                    //92.- CompanyShipperNeighborhood
                    if (!String.IsNullOrEmpty(datMassLoad.CompanyShipperNeighborhood))
                    {
                        objFactura.CompanyShipperNeighborhood = datMassLoad.CompanyShipperNeighborhood;
                    }
                    else
                    {
                        if (ubicacionCompanyShipper != null)
                        {
                            objFactura.CompanyShipperNeighborhood = ubicacionCompanyShipper.Neighborhood;
                        }
                    }
                    //93.- Carrier
                    //93.- CarrierRazonSocial
                    if (!String.IsNullOrEmpty(datMassLoad.CarrierRazonSocial))
                    {
                        // Carrier data has no lookup: only name, tax id and postal code are read
                        // from the file. The other Carrier properties copied by the save methods
                        // are not assigned anywhere in this class.
                        objFactura.CarrierRazonSocial = datMassLoad.CarrierRazonSocial;
                    }
                    //94.- CarrierTaxId
                    if (!String.IsNullOrEmpty(datMassLoad.CarrierTaxId))
                    {
                        objFactura.CarrierTaxId = datMassLoad.CarrierTaxId;
                    }
                    //97.- CarrierCodigoPostal
                    if (!String.IsNullOrEmpty(datMassLoad.CarrierCodigoPostal))
                    {
                        objFactura.CarrierCodigoPostal = datMassLoad.CarrierCodigoPostal;
                    }


                    //95.- Observaciones
                    objFactura.Observaciones = datMassLoad.Observaciones;
                    //96.- Entidad - Oficina
                    if (!String.IsNullOrEmpty(datMassLoad.EntidadOficina))
                    {
                        // The office entity is required. ValidChildEntity resolves it as a child
                        // of the company and returns a positive id when found. Its location number
                        // is then required and must exist under that entity. The four failure
                        // cases each add their own message, so at most one office message is added
                        // per row.
                        idChildEntity = WebServiceValidation.ValidChildEntity(objFactura.IdCompania, datMassLoad.EntidadOficina);
                        if (idChildEntity > 0)
                        {
                            // IdEntidadDestino is set as soon as the office entity is found, even
                            // if its location then fails.
                            objFactura.IdEntidadDestino = idChildEntity;
                            if (!String.IsNullOrEmpty(datMassLoad.UbicacionOficina))
                            {
                                finder = new UbicacionFinder();
                                finder.IdEntidad = objFactura.IdEntidadDestino;
                                finder.NumeroUbicacion = datMassLoad.UbicacionOficina;
                                ubication = bllUbication.SelectUbication(finder);
                                if (ubication != null)
                                {
                                    objFactura.IdUbicacion = ubication.IdUbicacion;
                                }
                                else
                                {
                                    list.Add(LogMessages.OfficeLocationNumberNotFound);
                                }
                            }
                            else
                            {
                                list.Add(LogMessages.UndeclaredOfficeLocationNumber);
                            }
                        }
                        else
                        {
                            list.Add(LogMessages.OfficeEntityNumberNotFound);
                        }
                    }
                    else
                    {
                        list.Add(LogMessages.UndeclaredOfficeEntityNumber);
                    }

                    if (list.Count == 0)
                    {
                        objFacturasLiteBLL = new FacturasLiteBLL();
                        objFacturaFinder = new FacturaFinder();
                        // The duplicate check matches on folio, party (supplier for purchases,
                        // client for sales), company and purchase flag. A match sets IdFactura, so
                        // the save methods update that invoice instead of inserting; only the
                        // first match is used.
                        objFacturaFinder.Folio = objFactura.NumeroFactura;
                        objFacturaFinder.IdProveedor = objFactura.Compra ? objFactura.IdProveedor : objFactura.IdCliente;
                        objFacturaFinder.IdCompania = objFactura.IdCompania;
                        objFacturaFinder.Compra = objFactura.Compra;
                        listFacturas = objFacturasLiteBLL.InvoiceAlreadyExistsLite(objFacturaFinder);
                        // -1 stands for no existing invoice; otherwise the first returned
                        // IdFactura is taken.
                        existInvoice = listFacturas.Count>0?listFacturas[0].IdFactura:-1;
                        if (existInvoice > 0)
                        {
                            objFactura.IdFactura = existInvoice;
                            // This message stays even when the update then succeeds and IsValid
                            // becomes true. The branches below that reject the row replace it.
                            datMassLoad.LogMessage = String.Join("<br>", new String[] { Resources.SupplyTrack.InvoiceAlreadyExists});
                        }
                        objBLL = new FacturaBLL(login);
                        // Paid-pedimento check: a non-null status for this IdFactura blocks
                        // saving. For a new invoice, IdFactura has not been assigned when this
                        // runs.
                        pedimentoStatus = objBLL.selectPedimentoStatus(objFactura.IdFactura);
                        if (pedimentoStatus == null)
                        {
                            // TieneCOVE returning null means no COVE is linked, so the invoice is
                            // saved whether it is new or existing.
                            HasCOVE = objBLL.TieneCOVE(objFactura.IdFactura);
                            if (HasCOVE == null)
                            {
                                if (objFactura.Compra)
                                    ProcessPurchaseInvoice(objFactura);
                                else
                                    ProcessSaleInvoice(objFactura);
                                // IsValid true is set only after the save method returns. An
                                // exception inside it skips this line and goes to the catch.
                                datMassLoad.IsValid = true;
                            }
                            else
                            {
                                //Si ya tenía el mismo cove, entonces es una actualizacion
                                if (objFactura.IdFactura > 0)
                                {
                                    // An existing invoice with a COVE may still be updated when
                                    // TieneCOVEenML returns false. When it returns true, or when
                                    // the invoice is new yet TieneCOVE reported a COVE, the row is
                                    // rejected with the COVE value appended to the message.
                                    if (!objBLL.TieneCOVEenML(objFactura.IdFactura))
                                    {
                                        if (objFactura.Compra)
                                            ProcessPurchaseInvoice(objFactura);
                                        else
                                            ProcessSaleInvoice(objFactura);
                                        datMassLoad.IsValid = true;
                                    }
                                    else
                                    {
                                        datMassLoad.LogMessage = String.Join("<br>", new String[] { Resources.SupplyTrack.InvoiceHasCOVE + ": " + HasCOVE });
                                        datMassLoad.IsValid = false;
                                    }
                                }
                                else
                                {
                                    datMassLoad.LogMessage = String.Join("<br>", new String[] { Resources.SupplyTrack.InvoiceHasCOVE + ": " + HasCOVE });
                                    datMassLoad.IsValid = false;
                                }
                            }
                        }
                        else
                        {
                            datMassLoad.LogMessage = String.Join("<br>", new String[] { Resources.SupplyTrack.InvoiceInPaidPedimento });
                            datMassLoad.IsValid = false;
                        }
                    }
                    else
                    {
                        // All collected messages are joined with <br>. Example: the messages A and
                        // B become "A<br>B".
                        datMassLoad.LogMessage = string.Join("<br>", list);
                        datMassLoad.IsValid = false;
                    }
                }
                catch (Exception exe)
                {
                    // Any exception while building, checking or saving the row is logged. The
                    // value ErrorLog.Insert returns is appended to the Errors prefix and stored as
                    // the row's message, and the loop goes on to the next row.
                    errorID = string.Concat(Errors.AnErrorOccurredWithTheId, ErrorLog.Insert(exe));
                    datMassLoad.LogMessage = errorID;
                    datMassLoad.IsValid = false;
                }
                // The inherited ProcessedRecords counter is incremented and copied into the
                // reloaded process record before saving, so the stored count grows by one for each
                // row whatever its outcome.
                proccess.ProcessedRecords = ProcessedRecords += 1;
                bll.Update(proccess);
                // IsValid and LogMessage set above are written back here for every outcome,
                // including exceptions, before the next row is fetched.
                objFacturaBLL.UpdateDataMassLoading_Invoice(datMassLoad);
                datMassLoad = objFacturaBLL.SelectDataMassLoading_Invoice(new Objects.DataMassLoading_Invoice { IdProcessingFile = this.IdProcess });
            }
            // A fresh select after the loop tells the two exits apart. Null means every row was
            // handled, and the file is marked Finished with UTC timestamps through the DAL. A
            // non-null row means the status check broke out of the loop, and the status is left as
            // it was.
            datMassLoad = objFacturaBLL.SelectDataMassLoading_Invoice(new Objects.DataMassLoading_Invoice { IdProcessingFile = this.IdProcess });
            if (datMassLoad == null)
            {
                proccess.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Finished);
                proccess.LastModificationDateUTC = DateTime.UtcNow;
                proccess.LastStatusChangedUTC = DateTime.UtcNow;
                dal.UpdateStatusProcess(proccess);
            }
            
        }

        /// <summary>
        /// Copies the finished Factura into a FacturaVenta field by field and saves it through
        /// FacturaVentaBLL. Any property Run fills on Factura must also be listed here, or it is
        /// dropped for sales.
        /// </summary>
        public void ProcessSaleInvoice(Factura objFactura)
        {
            try
            {

                LoginInfo login = LoginInfo.CurrentLoginInfo;
                FacturaVentaBLL objBLL = new FacturaVentaBLL(login);
                // idPayer takes IdProveedor, which Run sets to the customer id for sales; the
                // purchase copy has no such field. Nullable StatusCOVE and DatePayment become -1
                // and DateTime.MinValue. IdProcessingFile links the invoice to the current load.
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
                    IdProcessingFile = this.IdProcess,
                    // New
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
                    StatusCOVE = objFactura.StatusCOVE.HasValue ? objFactura.StatusCOVE.Value : -1,
                    DatePayment = objFactura.DatePayment.HasValue ? objFactura.DatePayment.Value : DateTime.MinValue,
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
                // Insert or update depends only on IdFactura, and a positive value comes only from
                // the duplicate check in Run.
                if (objFactura.IdFactura > 0)
                {
                    objBLL.Update(objFacturaVenta);
                }
                else
                {
                    objBLL.Insert(objFacturaVenta);
                }
            }
            catch
            {
                // Rethrowing keeps the original stack trace, so the error reaches the catch in
                // Run, which logs it and marks the row invalid.
                throw;
            }
        }

        /// <summary>
        /// Purchase counterpart of ProcessSaleInvoice: the same field-by-field copy into
        /// FacturaCompra, without idPayer, saved through FacturaCompraBLL with the same
        /// update-or-insert rule. Both copies must change together when invoice fields change.
        /// </summary>
        private void ProcessPurchaseInvoice(Factura objFactura)
        {
            try
            {

                LoginInfo login = LoginInfo.CurrentLoginInfo;
                FacturaCompraBLL objBLL = new FacturaCompraBLL(login);
                // StatusCOVE and DatePayment are flattened to -1 and DateTime.MinValue here too,
                // matching the sale copy.
                FacturaCompra objFacturaCompra = new FacturaCompra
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
                    IdProcessingFile = this.IdProcess,
                    // New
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
                    StatusCOVE = objFactura.StatusCOVE.HasValue ? objFactura.StatusCOVE.Value : -1,
                    DatePayment = objFactura.DatePayment.HasValue ? objFactura.DatePayment.Value : DateTime.MinValue,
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
                // A positive IdFactura, taken from the duplicate check, updates the existing
                // purchase; otherwise a new one is inserted.
                if (objFactura.IdFactura > 0)
                {
                    objBLL.Update(objFacturaCompra);
                }
                else
                {
                    objBLL.Insert(objFacturaCompra);
                }
            }
            catch
            {
                // Passes the exception up unchanged to the catch in Run.
                throw;
            }
        }

        /// <summary>
        /// Resolves the BuyerSeller email to a login. With no matching user and a valid email, it
        /// creates a new active user through the GT_sp_Apply_Users stored procedure and returns the
        /// new login. Exactly one match returns that user's login. Two or more matches, an invalid
        /// email or a failed insert return an empty string and put a message in Log, which is
        /// written only on failure.
        /// </summary>
        private String getUser(String Email, ref String Log)
        {
            String login = string.Empty;
            IList<User> ListaUsuarios;
            UserBLL objBLLUser = new UserBLL(LoginInfo.CurrentLoginInfo);
            UserFinder filtro = new UserFinder();
            filtro.Email = Email;
            // Users are matched by email alone; the number of matches picks the path below.
            ListaUsuarios = objBLLUser.SelectUserByEmail(filtro);

            string usuario;
            string contraseña;
            string contraseñaHash;
            string salt;
            if (ListaUsuarios.Count == 0)
            {
                if (isValidEmail(Email))
                {
                    // The new user gets a generated login used as both login and username. The
                    // generated password is stored only as a hash with a salt from CreateSalt(5),
                    // and the user gets notification language "en" and the active flag.
                    usuario = UserBLL.GenerateLogin();
                    contraseña = MELTEMEX.SupplyTrack.Clases.clsAcceso.GenerarPasswordAleatorio(usuario);
                    salt = PasswordTool.CreateSalt(5);
                    contraseñaHash = PasswordTool.CreatePasswordHash(contraseña, salt);

                    // Action 'I' with these parameters asks the stored procedure to insert the
                    // user; the parameter names must match the procedure's signature.
                    SqlParameter[] parametros = new SqlParameter[]
                       {
                        new SqlParameter("@action", 'I'),
                        new SqlParameter("@login", usuario),
                        new SqlParameter("@username", usuario),
                        new SqlParameter("@passwordHash", contraseñaHash),
                        new SqlParameter("@Email", Email),
                        new SqlParameter("@idiomaNotificacion", "en"),
                        new SqlParameter("@active", true)
                       };

                    try
                    {
                        // The user is created as soon as the email is seen, before the rest of the
                        // row is validated, so a row rejected later still leaves the new user in
                        // place. On success the new login is returned.
                        SqlHelper.ExecuteNonQuery(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "GT_sp_Apply_Users", parametros);
                        login = usuario;
                    }
                    catch (Exception exe)
                    {
                        // A database error during creation returns its message through Log and
                        // leaves the login empty, which rejects the row in Run.
                        Log = exe.Message;
                    }
                }
                else
                {
                    // An email that fails the pattern check creates nothing and rejects the row.
                    Log = LogMessages.InvalidSellerEmail;
                }
            }
            else
            {
                // The email must identify exactly one user; several matches are reported with the
                // same message as an invalid email.
                if (ListaUsuarios.Count == 1)
                    login = ListaUsuarios[0].Login;
                else
                    Log = LogMessages.InvalidSellerEmail;
            }
            return login;
        }

        /// <summary>
        /// Checks the email against the WebServiceClass.ExRegMail pattern through
        /// ValidateExRegular. It is used only to decide whether an unknown email may create a user.
        /// </summary>
        private Boolean isValidEmail(String email)
        {
            var expresion = WebServiceClass.ExRegMail;
            return WebServiceClass.ValidateExRegular(email, expresion);
        }

    }

    
}
