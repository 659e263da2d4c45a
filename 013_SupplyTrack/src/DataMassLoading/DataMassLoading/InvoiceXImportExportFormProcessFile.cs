/*
 * Turns pending staged invoice rows for one processing file into saved purchase or sale invoices,
 * each linked to its import/export form. Run takes rows one at a time through SelectFirstDML and
 * rechecks the file's status between rows so a cancel or stop takes effect. For each row it
 * resolves the form, company location, settings, capturing user, currency and port, then fills the
 * issuer and receiver through CalculaDatosImpo or CalculaDatosExpo according to the operation
 * type. Only a row with no collected errors and no COVE on the target invoice is written, by
 * ProcessPurchaseInvoice or ProcessSaleInvoice. Each row's outcome and the file's progress are
 * saved before the next row is fetched.
 */
#region

#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

using Brimelor.Shared;

using Microsoft.ApplicationBlocks.Data;

using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Enums;
using SupplyTrack.Objects;
using SupplyTrack.Resources;
using SupplyTrack.Tools;

using XmlV2Class;

#endregion

#endregion


 
    namespace SupplyTrack.DataMassLoading
    {
        /// <summary>
        /// Runs as a processing-file job: the inherited IdProcess, IdCompany, ProcessedRecords and
        /// liLogin supply the job context that every method here reads.
        /// </summary>
        public class InvoiceXImportExportFormProcessFile : AbstractProcessFile
        {
            #region Overrides of AbstractProcessFile

            /// <summary>
            /// Works row by row, so a failure in one row is written to that row's LogMessage and
            /// IsValid and does not stop the rows after it. The loop ends only when SelectFirstDML
            /// returns null or the file's status turns cancelled or stopped. It therefore relies on
            /// UpdateDataMassLoading_InvoiceXImportExportForm changing the row so that
            /// SelectFirstDML stops returning it; if that did not happen, the same row would be
            /// fetched again without end.
            /// </summary>
            public override void Run()
            {
                LoginInfo login = LoginInfo.CurrentLoginInfo;

                InvoiceXImportExportFormBLL impBLL = new InvoiceXImportExportFormBLL(login);
                ProcessingFiles objPF = new ProcessingFiles();
                InvoiceXImportExportForm obj = new InvoiceXImportExportForm();
                ProcessingFilesBLL pfBLL = new ProcessingFilesBLL(login);
                ProcessingFilesDAL pfDAL = new ProcessingFilesDAL();

                string resultProcess = null;
                CatalogoBLL cabll = new CatalogoBLL(login);
                Catalogo obcContry = new Catalogo();
                Catalogo obcStates = null;

                Factura objFactura;
                EntidadFinder entidadFinder;
                Entidad objEntidad;
                EntidadBLL entidadBll = new EntidadBLL(login);
                IList<Entidad> liEntities;
                string idUser, emailError, idUserCaptura;
                int idPedimento;
                PedimentoFinder pedimentoFinder = new PedimentoFinder();
                Ubicacion objUbication = new Ubicacion();
                UbicacionBLL ubicacionbll = new UbicacionBLL(login);
                UbicacionFinder objUbicacionFinder;
                List<string> errors;
                SettingsBLL setBLL = new SettingsBLL(login);
                Settings setObj;


                // Fetches the first pending staged row for this processing file; the same call at
                // the end of each pass moves the loop forward.
                DataMassLoading_InvoiceXImportExportForm item = impBLL.SelectFirstDML(IdProcess);
                while (item != null)
                {
                    // Per-row values are cleared here so that a message or user left over from the
                    // previous row cannot leak into this one.
                    resultProcess = null;
                    emailError = string.Empty;
                    idUserCaptura = string.Empty;

                    // The processing-file record is reloaded from storage on every pass, so a
                    // status change made elsewhere while the job runs is seen before the next row
                    // starts. objPF is replaced by the loaded object, which is the one later given
                    // the record count and saved.
                    objPF.IdProcessingFile = base.IdProcess;
                    objPF.ProcessType = "InvoiceXImportExportForm";
                    objPF = pfBLL.SelectProcessingFilesDetail(objPF);
                    ProcessStatusType status = ProcessStatusTool.GetEnum(objPF.ProcessStatusType);
                    // Leaving here keeps the current row pending, so the check after the loop
                    // finds it and does not mark the file as processed.
                    if (status == ProcessStatusType.CANCELLED || status == ProcessStatusType.STOPPED) { break; }
                    try
                    {
                        // A fresh invoice and error list per row keep one row's values and
                        // messages from carrying into the next.
                        objFactura = new Factura();
                        errors = new List<string>();

                        // The form is matched on three parts together: its number, the patent and
                        // the customs office taken from the row.
                        pedimentoFinder.NumeroPedimento = item.ImportExportForm;
                        pedimentoFinder.Patente = item.Patent;
                        pedimentoFinder.Aduana = item.Customs;

                        // A result of zero or less means no matching form. That adds an error, but
                        // the row is still checked further, so all of its problems are reported in
                        // one message.
                        idPedimento = new PedimentoBLL(login).SelectIdPedimentoToDMLInvoiceXImportExportForm(pedimentoFinder);
                        if (idPedimento <= 0) errors.Add(Errors.ErrorImportExportForm);

                        objFactura.Elaboro = liLogin;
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
                        // Fixed defaults for every invoice made by this load; only the fields set
                        // below depend on the row, the settings or lookups.
                        objFactura.CreationDate = DateTime.Now;


                        // Setting -1 makes the following branch run on every row, so the company
                        // location always comes from the company entity's default location.
                        objFactura.IdUbicacionCompania = -1;
                        if (objFactura.IdUbicacionCompania < 0)
                        {
                            // The company entity must exist and have a default location above
                            // zero; otherwise the row gets an error and will not be saved.
                            objEntidad = entidadBll.Select(objFactura.IdCompania);
                            if (objEntidad != null && objEntidad.IdDefaultLocation > 0)
                                objFactura.IdUbicacionCompania = objEntidad.IdDefaultLocation;
                            else
                                errors.Add("CompanyLocationNotFound");
                        }

                        // Company settings supply the incoterm, type, status indicator and status.
                        // Without a settings record these fields stay unset and the row is
                        // rejected with the settings error.
                        setObj = setBLL.SelectCompany(objFactura.IdCompania);
                        if (setObj != null)
                        {
                            // When the settings give no incoterm, the incoterm returned by
                            // SelectIncotermNotApply is used instead, so the invoice never depends
                            // on a null incoterm.
                            objFactura.IdIncoterm = setObj.InvoiceDMLLiteIdIncoterm.HasValue
                                                        ? setObj.InvoiceDMLLiteIdIncoterm.Value
                                                        : new CatIncotermBLL(login).SelectIncotermNotApply();
                            objFactura.Tipo = setObj.InvoiceDMLLiteType;
                            objFactura.IndicadorEstado = setObj.InvoiceDMLLiteStatusIndicador.ToString();
                            objFactura.Status = setObj.InvoiceDMLLiteStatus;
                        }
                        else
                        {
                            errors.Add(SupplyTrack.Resources.LogMessages.WSettingsDontExist);
                        }
                        
                        // Resolves or creates the capturing user from the row's client/supplier
                        // email. getUser reports failure only through emailError, so a non-empty
                        // value here becomes a row error. A new user may be created here even if
                        // the row is rejected later.
                        idUserCaptura = getUser(item.EmailClientSupplier, ref emailError);
                        if (!string.IsNullOrEmpty(emailError)) errors.Add(emailError);

                        objFactura.Login = idUserCaptura;

                        objFactura.NumeroFactura = item.InvoiceNumber;
                        // The operation type is converted to text and then parsed; a value that is
                        // not a whole number throws here and the row is failed through the catch
                        // block with a logged error id.
                        switch (int.Parse(item.OperationType.ToString()))
                        {
                            // Operation type 1 marks the invoice as a purchase; the company's
                            // default party becomes the receiver and the row's party the issuer.
                            case 1: //IMP
                                objFactura.Compra = true;
                                CalculaDatosImpo(ref objFactura, item, ref errors);
                                break;
                            // Operation type 2 marks a sale; the roles are swapped, so the
                            // company's default party issues and the row's party receives.
                            case 2: //EXP
                                objFactura.Compra = false;
                                CalculaDatosExpo(ref objFactura, item, ref errors);
                                break;
                            // Any other operation type leaves both issuer and receiver unfilled
                            // and adds an error, so the row cannot be saved.
                            default:
                                item.IsValid = false;
                                errors.Add(Resources.SupplyTrack.TypeOperationInvalid);
                                break;
                        }
                        objFactura.FechaFactura = item.InvoiceDate;
                        // The currency is matched by its ISO code; an id of zero or less means no
                        // match and rejects the row.
                        int idMoneda = cabll.SelectIdCurrencyByISO(item.Currency);
                        if (idMoneda > 0) objFactura.IdMoneda = idMoneda;
                        else errors.Add(Errors.CurrencyNotFound);
                        // The port of entry or exit comes from the form found above. When no form
                        // was found, idPedimento is zero or less and this lookup still runs with
                        // that value.
                        int idUbicacion = (new PedimentoBLL(login)).SelectIdUbicacionByPedimento(idPedimento);
                        if (idUbicacion > 0) objFactura.IdUbicacion = idUbicacion;
                        else errors.Add(SupplyTrack.Resources.Errors.SinPuertoSalidaEntrada);

                        objFactura.Total = item.TotalInvoice;


                        // Writing happens only when every check above added nothing to errors;
                        // otherwise all messages are joined into the row log below.
                        if (errors.Count == 0)
                        {
                            // An id above zero means an invoice with this company, supplier and
                            // number already exists, and the save step updates it instead of
                            // inserting. For a sale, IdProveedor is the company's default party
                            // set in CalculaDatosExpo, so this is the value compared.
                            int idFactura = WebServiceValidation.ValidInvoice(objFactura.IdCompania, objFactura.IdProveedor, objFactura.NumeroFactura);
                            if (idFactura > 0)
                            {
                                objFactura.IdFactura = idFactura;
                            }
                               

                            FacturaBLL facturaBLL = new FacturaBLL(login);
                            // A null result lets the invoice be written. Any other value is the
                            // existing COVE reference, which blocks the save and is quoted in the
                            // row message. For a new invoice, IdFactura is still its default at
                            // this point.
                            string hasCove = facturaBLL.TieneCOVE(objFactura.IdFactura);
                            if (hasCove == null)
                            {

                                // Compra, set by the operation-type switch, decides whether the
                                // purchase or the sale path saves the invoice and its form link.
                                if (objFactura.Compra)
                                    ProcessPurchaseInvoice(objFactura, idPedimento);
                                else
                                    ProcessSaleInvoice(objFactura, idPedimento);
                                // Set only after the save method returns; an exception from it
                                // skips this line and the row is failed by the catch below.
                                item.IsValid = true;

                            }
                            else
                            {
                                item.LogMessage = string.Join("<br>", new string[] { Resources.SupplyTrack.InvoiceHasCOVE + ": " + hasCove ?? string.Empty });
                                item.IsValid = false;
                            }
                        }
                        else
                        {
                            // Every collected message is kept, joined with an HTML line break; for
                            // example, two errors "A" and "B" give "A<br>B".
                            item.LogMessage = string.Join("<br>", errors);
                            item.IsValid = false;
                        }




                    }
                    catch (Exception ex)
                    {
                        // The exception is logged and only its log id is shown on the row; for
                        // example, id 57 appends "57" to the error text.
                        int idError = ErrorLog.Insert(ex);
                        resultProcess = Errors.AnErrorOccurredWithTheId + idError;

                        item.LogMessage = resultProcess;
                        item.IsValid = false;
                    }

                    // Rows that failed are counted too, so the count shows rows handled, not rows
                    // saved; the increased count is saved before the row result.
                    objPF.ProcessedRecords = ++ProcessedRecords;
                    pfBLL.Update(objPF);
                    // Saving the row's IsValid and LogMessage here is also what takes the row out
                    // of the pending set, so the next fetch can move on.
                    impBLL.UpdateDataMassLoading_InvoiceXImportExportForm(item);

                    item = impBLL.SelectFirstDML(IdProcess);
                }

                // After the loop, a fresh fetch tells a finished run apart from one left by a
                // cancel or stop, which still leaves a pending row.
                item = impBLL.SelectFirstDML(IdProcess);

                // Only when nothing is pending is the file marked processed, with UTC times for
                // both last modification and last status change.
                if (item == null)
                {
                    objPF.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.PROCESSED);
                    objPF.LastModificationDateUTC = DateTime.UtcNow;
                    objPF.LastStatusChangedUTC = DateTime.UtcNow;
                    pfDAL.UpdateStatusProcess(objPF);
                }
            }

            /// <summary>
            /// Fills the party fields for a sale. The company's default customer/supplier location
            /// becomes the issuer and supplier. The receiver is the row's party, found by tax id
            /// among entities of type "L" under the company, or created if none matches. Any
            /// failure is added to errors, which Run turns into a rejected row.
            /// </summary>
            private void CalculaDatosExpo(ref Factura objFactura,
                                          DataMassLoading_InvoiceXImportExportForm objDML_Invoice,
                                          ref List<string> errors)
            {
                bool ERROR = false;
                LoginInfo login = LoginInfo.CurrentLoginInfo;
                FacturaCompraBLL facturaBLL = new FacturaCompraBLL(login);
                Ubicacion objUbication = null;

                Ubicacion ubicacionCliente = new Ubicacion();
                Entidad objEntidad;
                IList<Entidad> liEntities;
                EntidadBLL entidadBll = new EntidadBLL(login);
                UbicacionBLL ubicacionBLL = new UbicacionBLL(login);

                // The default party for the company gives both the supplier entity id and its
                // location id; a null result would throw on the next line and fail the row through
                // Run's catch.
                objUbication = facturaBLL.SelectCustomerSupplierDefault(objFactura.IdCompania);
                objFactura.IdProveedor = objUbication.IdEntidad;
                objFactura.IdUbicacionProveedor = objUbication.IdUbicacion;

                // Name and tax id are read from the stored entity; when it is not found the issuer
                // name and tax id stay unset, with no error added.
                objEntidad = entidadBll.Select(objFactura.IdProveedor);
                if (objEntidad != null)
                {
                    objFactura.EmisorRazonSocial = objEntidad.RazonSocial;
                    objFactura.EmisorTaxId = objEntidad.RFC;
                }

                // Country, state, city and postal code of the issuer are copied from its stored
                // location, by id.
                UbicacionFinder objUbicacionFinder = new UbicacionFinder();
                objUbicacionFinder.IdUbicacion = objFactura.IdUbicacionProveedor;
                ubicacionCliente = ubicacionBLL.SelectUbication(objUbicacionFinder);
                if (ubicacionCliente != null)
                {
                    objFactura.EmisorIdPais = ubicacionCliente.IdPais;
                    objFactura.EmisorIdEstado = ubicacionCliente.IdEstado;
                    objFactura.EmisorEstado = ubicacionCliente.Estado;
                    objFactura.EmisorIdCiudad = ubicacionCliente.IdCiudad;
                    objFactura.EmisorCiudad = ubicacionCliente.Ciudad;
                    objFactura.EmisorCodigoPostal = ubicacionCliente.CP;
                }

               
                UbicacionDAL ubicacionDAL = new UbicacionDAL();
                // A second lookup supplies the street-level parts of the issuer address, which the
                // first location lookup does not set.
                ubicacionCliente = ubicacionDAL.SelectUbicacionWSV2Traffic(objFactura.IdUbicacionProveedor);
                if (ubicacionCliente != null)
                    {
                        objFactura.EmisorStreet = ubicacionCliente.Street;
                        objFactura.EmisorExtNumber = ubicacionCliente.ExtNumber;
                        objFactura.EmisorIntNumber = ubicacionCliente.IntNumber;
                        objFactura.EmisorNeighborhood = ubicacionCliente.Neighborhood;
                    
                }


                // Matching uses the row's tax id, entity type "L" and the company as parent, so a
                // party with the same tax id under another company does not match.
                EntidadFinder entidadFinder = new EntidadFinder();
                entidadFinder.RFC = objDML_Invoice.TaxIdClientSupplier;
                entidadFinder.TipoEntidad = "L";
                entidadFinder.IdEntidadP = objFactura.IdCompania;
                liEntities = entidadBll.SelectEntityByRFC2(entidadFinder);
                // With several matches the first returned is used; its default location becomes
                // the receiver location.
                if (liEntities.Count > 0)
                {
                    objEntidad = liEntities[0];
                    objFactura.IdCliente = objEntidad.IdEntidad;
                    objFactura.IdUbicacionCliente = objEntidad.IdDefaultLocation;

                    // The entity is reread by id to take its stored name and tax id for the
                    // receiver fields.
                    objEntidad = entidadBll.Select(objFactura.IdCliente);
                    if (objEntidad != null)
                    {
                        objFactura.ReceptorRazonSocial = objEntidad.RazonSocial;
                        objFactura.ReceptorTaxId = objEntidad.RFC;
                    }

                    objUbicacionFinder = new UbicacionFinder();
                    objUbicacionFinder.IdUbicacion = objFactura.IdUbicacionCliente;
                    ubicacionCliente = ubicacionBLL.SelectUbication(objUbicacionFinder);
                    if (ubicacionCliente != null)
                    {
                        objFactura.ReceptorIdPais = ubicacionCliente.IdPais;
                        objFactura.ReceptorIdEstado = ubicacionCliente.IdEstado;
                        objFactura.ReceptorEstado = ubicacionCliente.Estado;
                        objFactura.ReceptorIdCiudad = ubicacionCliente.IdCiudad;
                        objFactura.ReceptorCiudad = ubicacionCliente.Ciudad;
                        objFactura.ReceptorCodigoPostal = ubicacionCliente.CP;
                    }
                    // Even for a known party, the receiver's street, numbers and neighborhood come
                    // from the row, not from the stored address.
                    objFactura.ReceptorStreet = objDML_Invoice.StreetClientSupplier;
                    objFactura.ReceptorExtNumber = objDML_Invoice.ExtNumberClientSupplier;
                    objFactura.ReceptorIntNumber = objDML_Invoice.IntNumberClientSupplier;
                    objFactura.ReceptorNeighborhood = objDML_Invoice.NeighborhoodClientSupplier;
                }
                else
                {
                    // No match: a new customer entity is built from the row's party data and is
                    // stored only if the country is found.
                    Entidad objEntitySupplier = new Entidad();
                    int idEntidad = -1;
                    objEntitySupplier.Tipo = 'L';
                    objEntitySupplier.NumeroEntidad = objDML_Invoice.TaxIdClientSupplier;
                    objEntitySupplier.RazonSocial = objDML_Invoice.RazonSocialClientSupplier;
                    // The free-text address joins street, interior number, exterior number, postal
                    // code and neighborhood with single spaces; for example "Main", "2", "10",
                    // "64000", "Centro" give "Main 2 10 64000 Centro". Empty parts still leave
                    // their spaces.
                    objEntitySupplier.Dir1 = objDML_Invoice.StreetClientSupplier + " " + objDML_Invoice.IntNumberClientSupplier + " " + objDML_Invoice.ExtNumberClientSupplier + " " + objDML_Invoice.PCClientSupplier + " " + objDML_Invoice.NeighborhoodClientSupplier;

                    // The country is matched by name and is the only lookup here whose failure
                    // stops the insert and adds an error.
                    int paisId = new CatalogoBLL(login).SelectIdCatalogoCountryByName(objDML_Invoice.CountryClientSupplier);
                    if (paisId > 0)
                        objEntitySupplier.IdPais = paisId;
                    else
                    {
                        errors.Add(Errors.CountryNotFound);
                        ERROR = true;
                    }

                    // City and state names are stored as text in any case; their catalog ids are
                    // set only when the name lookup returns an id above zero.
                    int ciudadId = new CatalogoBLL(login).SelectIdCatalogoCiudadByName(objDML_Invoice.CityClientSupplier);
                    objEntitySupplier.Ciudad = objDML_Invoice.CityClientSupplier;
                    if (ciudadId > 0)
                        objEntitySupplier.IdCiudad = ciudadId;

                    objEntitySupplier.CP = objDML_Invoice.PCClientSupplier;
                    objEntitySupplier.Telefono1 = objDML_Invoice.TelephoneClientSupplier;
                    objEntitySupplier.RFC = objDML_Invoice.TaxIdClientSupplier;
                    objEntitySupplier.Contacto = objDML_Invoice.EmailClientSupplier;
                    objEntitySupplier.Email = string.Empty;
                    // New entities start inactive, and with IsDummy set below they stay marked as
                    // created by this load.
                    objEntitySupplier.Activo = false;

                    int estadoId = new CatalogoBLL(login).SelectIdCatalogoEstadoByName(objDML_Invoice.StateClientSupplier);
                    objEntitySupplier.Estado = objDML_Invoice.StateClientSupplier;
                    if (estadoId > 0)
                        objEntitySupplier.IdEstado = estadoId;

                    objEntitySupplier.Productor = false;
                    objEntitySupplier.NumeroCI = 0;
                    objEntitySupplier.IdEntidadP = objFactura.IdCompania;
                    objEntitySupplier.MinimoHonorarios = 0;
                    objEntitySupplier.PorcentajeHonorarios = 0;
                    objEntitySupplier.IdTimeZone = -1;
                    objEntitySupplier.LastTranfer = DateTime.Now;
                    objEntitySupplier.EmitsCTM = false;
                    objEntitySupplier.ByInvitation = false;
                    objEntitySupplier.IsVendor = false;
                    // Of the role flags, only the customer flag is set, as the new party is the
                    // receiver of a sale.
                    objEntitySupplier.IsCustomer = true;
                    objEntitySupplier.IsCarrier = false;
                    objEntitySupplier.IsCustomsBroker = false;
                    objEntitySupplier.IsWarehouse = false;
                    objEntitySupplier.IsInsurance = false;
                    objEntitySupplier.IsDummy = true;

                    // When the country was not found nothing is inserted and the receiver fields
                    // stay unset; the error already added makes Run reject the row.
                    if (!ERROR)
                    {

                        // The inserts follow a fixed order: the entity first, because the location
                        // needs its id; then the location; then the entity's default location,
                        // which needs both ids; then the address, which also needs both.
                        idEntidad = entidadBll.InsertDMLEntidad(objEntitySupplier);

                        // The new location copies the entity's address values, uses the tax id as
                        // its number and the name as its description, and starts inactive.
                        Ubicacion objUbicacion = new Ubicacion();
                        objUbicacion.IdEntidad = idEntidad;
                        objUbicacion.NumeroUbicacion = objEntitySupplier.RFC;
                        objUbicacion.Descripcion = objEntitySupplier.RazonSocial;
                        objUbicacion.Domicilio = objEntitySupplier.Dir1;
                        objUbicacion.IdPais = objEntitySupplier.IdPais;
                        objUbicacion.IdCiudad = objEntitySupplier.IdCiudad;
                        objUbicacion.Estado = objEntitySupplier.Estado;
                        objUbicacion.Ciudad = objEntitySupplier.Ciudad;
                        objUbicacion.CP = objEntitySupplier.CP;
                        objUbicacion.Activo = false;
                        objUbicacion.IdEstado = objEntitySupplier.IdEstado;
                        objUbicacion.Nacional = true;
                        objUbicacion.Pagados = false;
                        objUbicacion.YMS = false;
                        objUbicacion.WMS = false;
                        objUbicacion.AutoReleaseFinalConfirmation = false;
                        objUbicacion.IsRecintoFiscal = false;
                        // The location type is looked up by the code "CLI" on each call.
                        objUbicacion.IdTipoUbicacion = new CatalogoBLL(login).SelectTipoUbicacionByCode("CLI");

                        int idUbicacion = ubicacionBLL.InsertDMLUbicacion(objUbicacion);

                        // The new location is written back as the entity's default, so a later row
                        // with the same tax id finds it as the receiver location.
                        objEntitySupplier.IdDefaultLocation = idUbicacion;
                        objEntitySupplier.IdEntidad = idEntidad;
                        entidadBll.UpdateDefaultLocation(objEntitySupplier);

                        // A structured address is also saved for the new entity and location,
                        // holding street, numbers and neighborhood from the row.
                        Address objAddress = new Address();
                        objAddress.IdEntity = idEntidad;
                        objAddress.IdLocation = idUbicacion;
                        objAddress.Street = objDML_Invoice.StreetClientSupplier;
                        objAddress.IntNumber = objDML_Invoice.IntNumberClientSupplier;
                        objAddress.ExtNumber = objDML_Invoice.ExtNumberClientSupplier;
                        objAddress.Neighborhood = objDML_Invoice.NeighborhoodClientSupplier;
                        new AddressBLL(login).insertAddess(objAddress);

                        objFactura.IdCliente = idEntidad;
                        objFactura.IdUbicacionCliente = idUbicacion;

                        // Stored values are read back by id after the inserts, so the receiver
                        // fields match what was saved.
                        objEntidad = entidadBll.Select(objFactura.IdCliente);
                        if (objEntidad != null)
                        {
                            objFactura.ReceptorRazonSocial = objEntidad.RazonSocial;
                            objFactura.ReceptorTaxId = objEntidad.RFC;
                        }

                        // Reuses the finder made for the issuer lookup, replacing its id with the
                        // new receiver location.
                        objUbicacionFinder.IdUbicacion = objFactura.IdUbicacionCliente;
                        ubicacionCliente = ubicacionBLL.SelectUbication(objUbicacionFinder);
                        if (ubicacionCliente != null)
                        {
                            objFactura.ReceptorIdPais = ubicacionCliente.IdPais;
                            objFactura.ReceptorIdEstado = ubicacionCliente.IdEstado;
                            objFactura.ReceptorEstado = ubicacionCliente.Estado;
                            objFactura.ReceptorIdCiudad = ubicacionCliente.IdCiudad;
                            objFactura.ReceptorCiudad = ubicacionCliente.Ciudad;
                            objFactura.ReceptorCodigoPostal = ubicacionCliente.CP;
                        }
                        // As in the matched case, receiver street fields come straight from the
                        // row.
                        objFactura.ReceptorStreet = objDML_Invoice.StreetClientSupplier;
                        objFactura.ReceptorExtNumber = objDML_Invoice.ExtNumberClientSupplier;
                        objFactura.ReceptorIntNumber = objDML_Invoice.IntNumberClientSupplier;
                        objFactura.ReceptorNeighborhood = objDML_Invoice.NeighborhoodClientSupplier;
                    }
                }
            }

            /// <summary>
            /// Fills the party fields for a purchase, the mirror of CalculaDatosExpo. The company's
            /// default party becomes the receiver and customer. The row's party, matched by tax id
            /// among entities of type "P" under the company or created if none matches, becomes the
            /// issuer and supplier.
            /// </summary>
            private void CalculaDatosImpo(ref Factura objFactura,
                                          DataMassLoading_InvoiceXImportExportForm objDML_Invoice,
                                          ref List<string> errors)
            {
                LoginInfo login = LoginInfo.CurrentLoginInfo;
                FacturaCompraBLL facturaBLL = new FacturaCompraBLL(login);
                Ubicacion objUbication = null;


                Entidad objEntidad;
                EntidadBLL entidadBll = new EntidadBLL(login);
                IList<Entidad> liEntities;
                UbicacionBLL ubicacionBLL = new UbicacionBLL(login);
                UbicacionFinder objUbicacionFinder;
                Ubicacion ubicacionCliente = new Ubicacion();

                bool ERROR = false;

                // The company's default party gives the client entity and its location; a null
                // result would throw on the next line and fail the row through Run's catch.
                objUbication = facturaBLL.SelectCustomerSupplierDefault(objFactura.IdCompania);
                objFactura.IdCliente = objUbication.IdEntidad;
                objFactura.IdUbicacionCliente = objUbication.IdUbicacion;

                // The receiver's name and tax id come from the stored entity; if it is not found
                // they stay unset and no error is added.
                objEntidad = entidadBll.Select(objFactura.IdCliente);
                if (objEntidad != null)
                {
                    objFactura.ReceptorRazonSocial = objEntidad.RazonSocial;
                    objFactura.ReceptorTaxId = objEntidad.RFC;
                }

                objUbicacionFinder = new UbicacionFinder();
                objUbicacionFinder.IdUbicacion = objFactura.IdUbicacionCliente;
                ubicacionCliente = ubicacionBLL.SelectUbication(objUbicacionFinder);
                if (ubicacionCliente != null)
                {
                    objFactura.ReceptorIdPais = ubicacionCliente.IdPais;
                    objFactura.ReceptorIdEstado = ubicacionCliente.IdEstado;
                    objFactura.ReceptorEstado = ubicacionCliente.Estado;
                    objFactura.ReceptorIdCiudad = ubicacionCliente.IdCiudad;
                    objFactura.ReceptorCiudad = ubicacionCliente.Ciudad;
                    objFactura.ReceptorCodigoPostal = ubicacionCliente.CP;
                }

                
                UbicacionDAL ubicacionDAL = new UbicacionDAL();
                // Street-level parts of the receiver address come from this second lookup on the
                // receiver location; here, unlike the sale path, the receiver address is taken
                // from storage.
                ubicacionCliente = ubicacionDAL.SelectUbicacionWSV2Traffic(objFactura.IdUbicacionCliente);
                if (ubicacionCliente != null)
                {
                    objFactura.ReceptorStreet = ubicacionCliente.Street;
                    objFactura.ReceptorExtNumber = ubicacionCliente.ExtNumber;
                    objFactura.ReceptorIntNumber = ubicacionCliente.IntNumber;
                    objFactura.ReceptorNeighborhood = ubicacionCliente.Neighborhood;
                }

                // The supplier is matched by the row's tax id, entity type "P" and the company as
                // parent.
                EntidadFinder entidadFinder = new EntidadFinder();
                entidadFinder.RFC = objDML_Invoice.TaxIdClientSupplier;
                entidadFinder.TipoEntidad = "P";
                entidadFinder.IdEntidadP = objFactura.IdCompania;
                liEntities = entidadBll.SelectEntityByRFC2(entidadFinder);
                if (liEntities.Count > 0)
                {
                    // With several matches the first returned is used, and its default location
                    // becomes the supplier location.
                    objEntidad = liEntities[0];
                    objFactura.IdProveedor = objEntidad.IdEntidad;
                    objFactura.IdUbicacionProveedor = objEntidad.IdDefaultLocation;

                    objEntidad = entidadBll.Select(objFactura.IdProveedor);
                    if (objEntidad != null)
                    {
                        objFactura.EmisorRazonSocial = objEntidad.RazonSocial;
                        objFactura.EmisorTaxId = objEntidad.RFC;
                    }

                    objUbicacionFinder = new UbicacionFinder();
                    objUbicacionFinder.IdUbicacion = objFactura.IdUbicacionProveedor;
                    ubicacionCliente = ubicacionBLL.SelectUbication(objUbicacionFinder);
                    if (ubicacionCliente != null)
                    {
                        objFactura.EmisorIdPais = ubicacionCliente.IdPais;
                        objFactura.EmisorIdEstado = ubicacionCliente.IdEstado;
                        objFactura.EmisorEstado = ubicacionCliente.Estado;
                        objFactura.EmisorIdCiudad = ubicacionCliente.IdCiudad;
                        objFactura.EmisorCiudad = ubicacionCliente.Ciudad;
                        objFactura.EmisorCodigoPostal = ubicacionCliente.CP;
                    }
                    // Issuer street fields come from the row even when the supplier already
                    // exists.
                    objFactura.EmisorStreet = objDML_Invoice.StreetClientSupplier;
                    objFactura.EmisorExtNumber = objDML_Invoice.ExtNumberClientSupplier;
                    objFactura.EmisorIntNumber = objDML_Invoice.IntNumberClientSupplier;
                    objFactura.EmisorNeighborhood = objDML_Invoice.NeighborhoodClientSupplier;
                }
                else
                {
                    // No match: a new supplier entity is built from the row's party data and is
                    // stored only if the country is found.
                    Entidad objEntitySupplier = new Entidad();
                    int idEntidad = -1;
                    objEntitySupplier.Tipo = 'P';
                    objEntitySupplier.NumeroEntidad = objDML_Invoice.TaxIdClientSupplier;
                    objEntitySupplier.RazonSocial = objDML_Invoice.RazonSocialClientSupplier;
                    // Same address layout as the sale path: street, interior, exterior, postal
                    // code and neighborhood joined with spaces.
                    objEntitySupplier.Dir1 = objDML_Invoice.StreetClientSupplier + " " + objDML_Invoice.IntNumberClientSupplier + " " + objDML_Invoice.ExtNumberClientSupplier + " " + objDML_Invoice.PCClientSupplier + " " + objDML_Invoice.NeighborhoodClientSupplier;

                    int paisId = new CatalogoBLL(login).SelectIdCatalogoCountryByName(objDML_Invoice.CountryClientSupplier);
                    if (paisId > 0)
                        objEntitySupplier.IdPais = paisId;
                    else
                    {
                        errors.Add(Errors.CountryNotFound);
                        ERROR = true;
                    }

                    int ciudadId = new CatalogoBLL(login).SelectIdCatalogoCiudadByName(objDML_Invoice.CityClientSupplier);
                    objEntitySupplier.Ciudad = objDML_Invoice.CityClientSupplier;
                    if (ciudadId > 0)
                        objEntitySupplier.IdCiudad = ciudadId;

                    objEntitySupplier.CP = objDML_Invoice.PCClientSupplier;
                    objEntitySupplier.Telefono1 = objDML_Invoice.TelephoneClientSupplier;
                    objEntitySupplier.RFC = objDML_Invoice.TaxIdClientSupplier;
                    objEntitySupplier.Contacto = objDML_Invoice.EmailClientSupplier;
                    objEntitySupplier.Email = string.Empty;
                    objEntitySupplier.Activo = false;

                    int estadoId = new CatalogoBLL(login).SelectIdCatalogoEstadoByName(objDML_Invoice.StateClientSupplier);
                    objEntitySupplier.Estado = objDML_Invoice.StateClientSupplier;
                    if (estadoId > 0)
                        objEntitySupplier.IdEstado = estadoId;

                    objEntitySupplier.Productor = false;
                    objEntitySupplier.NumeroCI = 0;
                    objEntitySupplier.IdEntidadP = objFactura.IdCompania;
                    objEntitySupplier.MinimoHonorarios = 0;
                    objEntitySupplier.PorcentajeHonorarios = 0;
                    objEntitySupplier.IdTimeZone = -1;
                    objEntitySupplier.LastTranfer = DateTime.Now;
                    objEntitySupplier.EmitsCTM = false;
                    objEntitySupplier.ByInvitation = false;
                    // Of the role flags, only the vendor flag is set, as the new party is the
                    // issuer of a purchase.
                    objEntitySupplier.IsVendor = true;
                    objEntitySupplier.IsCustomer = false;
                    objEntitySupplier.IsCarrier = false;
                    objEntitySupplier.IsCustomsBroker = false;
                    objEntitySupplier.IsWarehouse = false;
                    objEntitySupplier.IsInsurance = false;
                    objEntitySupplier.IsDummy = true;

                    // Without a country id nothing is inserted and the issuer fields stay unset;
                    // the error already listed makes Run reject the row.
                    if (!ERROR)
                    {

                        // Inserts run in dependency order: entity, location, default-location
                        // update, then address, each using ids returned by the earlier steps.
                        idEntidad = entidadBll.InsertDMLEntidad(objEntitySupplier);

                        Ubicacion objUbicacion = new Ubicacion();
                        objUbicacion.IdEntidad = idEntidad;
                        objUbicacion.NumeroUbicacion = objEntitySupplier.RFC;
                        objUbicacion.Descripcion = objEntitySupplier.RazonSocial;
                        objUbicacion.Domicilio = objEntitySupplier.Dir1;
                        objUbicacion.IdPais = objEntitySupplier.IdPais;
                        objUbicacion.IdCiudad = objEntitySupplier.IdCiudad;
                        objUbicacion.Ciudad = objEntitySupplier.Ciudad;
                        objUbicacion.Estado = objEntitySupplier.Estado;
                        objUbicacion.CP = objEntitySupplier.CP;
                        objUbicacion.Activo = false;
                        objUbicacion.IdEstado = objEntitySupplier.IdEstado;
                        objUbicacion.Nacional = true;
                        objUbicacion.Pagados = false;
                        objUbicacion.YMS = false;
                        objUbicacion.WMS = false;
                        objUbicacion.AutoReleaseFinalConfirmation = false;
                        objUbicacion.IsRecintoFiscal = false;
                        // The location type is looked up by the code "SUP" on each call.
                        objUbicacion.IdTipoUbicacion = new CatalogoBLL(login).SelectTipoUbicacionByCode("SUP");

                        int idUbicacion = ubicacionBLL.InsertDMLUbicacion(objUbicacion);

                        objEntitySupplier.IdDefaultLocation = idUbicacion;
                        objEntitySupplier.IdEntidad = idEntidad;
                        entidadBll.UpdateDefaultLocation(objEntitySupplier);

                        Address objAddress = new Address();
                        objAddress.IdEntity = idEntidad;
                        objAddress.IdLocation = idUbicacion;
                        objAddress.Street = objDML_Invoice.StreetClientSupplier;
                        objAddress.IntNumber = objDML_Invoice.IntNumberClientSupplier;
                        objAddress.ExtNumber = objDML_Invoice.ExtNumberClientSupplier;
                        objAddress.Neighborhood = objDML_Invoice.NeighborhoodClientSupplier;
                        new AddressBLL(login).insertAddess(objAddress);

                        // The new supplier and its location become the invoice's supplier ids, and
                        // the issuer fields are then read back from storage by those ids.
                        objFactura.IdProveedor = idEntidad;
                        objFactura.IdUbicacionProveedor = idUbicacion;

                        objEntidad = entidadBll.Select(objFactura.IdProveedor);
                        if (objEntidad != null)
                        {
                            objFactura.EmisorRazonSocial = objEntidad.RazonSocial;
                            objFactura.EmisorTaxId = objEntidad.RFC;
                        }

                        objUbicacionFinder = new UbicacionFinder();
                        objUbicacionFinder.IdUbicacion = objFactura.IdUbicacionProveedor;
                        ubicacionCliente = ubicacionBLL.SelectUbication(objUbicacionFinder);
                        if (ubicacionCliente != null)
                        {
                            objFactura.EmisorIdPais = ubicacionCliente.IdPais;
                            objFactura.EmisorIdEstado = ubicacionCliente.IdEstado;
                            objFactura.EmisorEstado = ubicacionCliente.Estado;
                            objFactura.EmisorIdCiudad = ubicacionCliente.IdCiudad;
                            objFactura.EmisorCiudad = ubicacionCliente.Ciudad;
                            objFactura.EmisorCodigoPostal = ubicacionCliente.CP;
                        }
                        objFactura.EmisorStreet = objDML_Invoice.StreetClientSupplier;
                        objFactura.EmisorExtNumber = objDML_Invoice.ExtNumberClientSupplier;
                        objFactura.EmisorIntNumber = objDML_Invoice.IntNumberClientSupplier;
                        objFactura.EmisorNeighborhood = objDML_Invoice.NeighborhoodClientSupplier;
                    }
                }
            }

            /// <summary>
            /// Saves a sale invoice and links it to the form. The shared Factura values are copied
            /// into a FacturaVenta; the invoice is updated when it already has an id above zero and
            /// inserted otherwise. The link is then updated if one already exists, or inserted if
            /// not. Exceptions are rethrown, so Run records the failure on the row.
            /// </summary>
            public void ProcessSaleInvoice(Factura objFactura, int idPedimento)
            {
                try
                {
                    LoginInfo login = LoginInfo.CurrentLoginInfo;
                    FacturaVentaBLL facturaBLL = new FacturaVentaBLL(login);
                    InvoiceXImportExportForm objImpExp = new InvoiceXImportExportForm();
                    InvoiceXImportExportFormBLL bllImpExp = new InvoiceXImportExportFormBLL(login);
                    // Straight field copy, with three exceptions: the payer is the supplier id, a
                    // missing COVE status becomes -1 and a missing payment date becomes
                    // DateTime.MinValue. The processing file id is set from the running job, not
                    // from Factura.
                    FacturaVenta obj = new FacturaVenta()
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
                        CarrierCiudad = objFactura.CarrierCiudad,
                        CarrierCiudadNombre = objFactura.CarrierCiudadNombre,
                        CarrierCodigoPostal = objFactura.CarrierCodigoPostal

                    };

                    // An id above zero comes from the existing-invoice check in Run, so the same
                    // invoice number loaded again updates the saved invoice instead of making a
                    // second one.
                    if (objFactura.IdFactura > 0)
                    {
                        facturaBLL.Update(obj);

                        objImpExp.IdProcessingFile = base.IdProcess;
                        objImpExp.IdInvoice = objFactura.IdFactura;
                        objImpExp.IdImportExportForm = idPedimento;
                        objImpExp.Origin = 'D';
                        // The lookup returns the id of an existing link for this file, invoice and
                        // form, or a value of zero or less when none exists; that value picks
                        // update or insert.
                        objImpExp.IdInvoiceXImportExportForm = bllImpExp.ExisteInvoiceXImportExportForm(objImpExp);
                        if (objImpExp.IdInvoiceXImportExportForm > 0)
                        {
                            objImpExp.FechaModificacion = DateTime.Now;
                            bllImpExp.Update(objImpExp);
                        }
                        else
                        {
                            // Creation and modification times get the same DateTime.Now value, as
                            // the chained assignment evaluates it once.
                            objImpExp.FechaModificacion = objImpExp.FechaCreacion = DateTime.Now;
                            bllImpExp.Insert(objImpExp);
                        }
                    }
                    else
                    {
                        // On insert, the new invoice id returned here is what the link records, as
                        // objFactura.IdFactura has no saved id yet.
                        int idFactura = facturaBLL.Insert(obj);

                        objImpExp.IdProcessingFile = base.IdProcess;
                        objImpExp.IdInvoice = idFactura;
                        objImpExp.IdImportExportForm = idPedimento;
                        objImpExp.Origin = 'D';
                        objImpExp.IdInvoiceXImportExportForm = bllImpExp.ExisteInvoiceXImportExportForm(objImpExp);
                        if (objImpExp.IdInvoiceXImportExportForm > 0)
                        {
                            objImpExp.FechaModificacion = DateTime.Now;
                            bllImpExp.Update(objImpExp);
                        }
                        else
                        {
                            objImpExp.FechaModificacion = objImpExp.FechaCreacion = DateTime.Now;
                            bllImpExp.Insert(objImpExp);
                        }
                    }
                }
                catch
                {
                    // The rethrow keeps the original stack trace and hands the error to Run's
                    // catch, which logs it and fails the row.
                    throw;
                }

            }

            /// <summary>
            /// Saves a purchase invoice with the same update-or-insert rule and the same form link
            /// step as the sale path, using the purchase invoice layer. Exceptions are rethrown to
            /// Run.
            /// </summary>
            private void ProcessPurchaseInvoice(Factura objFactura, int idPedimento)
            {
                try
                {
                    LoginInfo login = LoginInfo.CurrentLoginInfo;
                    FacturaCompraBLL facturaBLL = new FacturaCompraBLL(login);
                    InvoiceXImportExportForm objImpExp = new InvoiceXImportExportForm();
                    InvoiceXImportExportFormBLL bllImpExp = new InvoiceXImportExportFormBLL(login);

                    // Same field copy as the sale path without a payer field; a missing COVE
                    // status becomes -1 and a missing payment date becomes DateTime.MinValue.
                    FacturaCompra obj = new FacturaCompra()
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

                    // A positive id from the existing-invoice check means update; otherwise the
                    // insert below supplies the id for the link.
                    if (objFactura.IdFactura > 0)
                    {
                        facturaBLL.Update(obj);

                        objImpExp.IdProcessingFile = base.IdProcess;
                        objImpExp.IdInvoice = objFactura.IdFactura;
                        objImpExp.IdImportExportForm = idPedimento;
                        objImpExp.Origin= 'D';
                        objImpExp.IdInvoiceXImportExportForm = bllImpExp.ExisteInvoiceXImportExportForm(objImpExp);
                        if (objImpExp.IdInvoiceXImportExportForm > 0)
                        {
                            objImpExp.FechaModificacion = DateTime.Now;
                            bllImpExp.Update(objImpExp);
                        }
                        else
                        {
                            objImpExp.FechaModificacion = objImpExp.FechaCreacion = DateTime.Now;
                            bllImpExp.Insert(objImpExp);
                        }
                    }
                    else
                    {
                        int idFactura = facturaBLL.Insert(obj);

                        objImpExp.IdProcessingFile = base.IdProcess;
                        objImpExp.IdInvoice = idFactura;
                        objImpExp.IdImportExportForm = idPedimento;
                        objImpExp.Origin = 'D';
                        // Existing links are updated with a new modification time; a new link gets
                        // equal creation and modification times.
                        objImpExp.IdInvoiceXImportExportForm = bllImpExp.ExisteInvoiceXImportExportForm(objImpExp);
                        if (objImpExp.IdInvoiceXImportExportForm > 0)
                        {
                            objImpExp.FechaModificacion = DateTime.Now;
                            bllImpExp.Update(objImpExp);
                        }
                        else
                        {
                            objImpExp.FechaModificacion = objImpExp.FechaCreacion = DateTime.Now;
                            bllImpExp.Insert(objImpExp);
                        }
                    }
                }
                catch { throw; }
            }

            /// <summary>
            /// Gives the login of the user who owns the email, creating a new user when none
            /// exists. It returns an empty string on every failure and reports the reason only
            /// through Log, which Run turns into a row error. When exactly one user has this email,
            /// Log is left untouched.
            /// </summary>
            private string getUser(string Email, ref string Log)
            {
                string user = string.Empty;
                IList<User> users;
                UserBLL userBLL = new UserBLL(LoginInfo.CurrentLoginInfo);
                UserFinder uf = new UserFinder();
                uf.Email = Email;
                users = userBLL.SelectUserByEmail(uf);

                // No user has this email: a new account is created, but only for an address that
                // passes the email pattern check.
                if (users.Count == 0)
                {
                    if (!isValidEmail(Email))
                    {
                        Log = LogMessages.InvalidSellerEmail;
                        return user;
                    }

                    // A login is generated first. A value derived from it by the access helper is
                    // then hashed with a new salt, and only that hash is sent to storage.
                    string login, hashedPassword, salt, quotedLogin;
                    login = UserBLL.GenerateLogin();
                    quotedLogin = MELTEMEX.SupplyTrack.Clases.clsAcceso.GenerarPasswordAleatorio(login);
                    salt = PasswordTool.CreateSalt(5);
                    hashedPassword = PasswordTool.CreatePasswordHash(quotedLogin, salt);
                    // The generated login is also the username. The account is created active,
                    // with "en" as its notification language and the given email.
                    SqlParameter[] param = new SqlParameter[]{
                                new SqlParameter("@action", 'I'),
                                new SqlParameter("@login", login),
                                new SqlParameter("@username", login),
                                new SqlParameter("@passwordHash", hashedPassword),
                                new SqlParameter("@Email", Email),
                                new SqlParameter("@idiomaNotificacion", "en"),
                                new SqlParameter("@active", true)
                            };
                    try
                    {
                        // The stored procedure runs with action 'I' on the application connection
                        // string; user gets the login only if this call finishes without throwing.
                        SqlHelper.ExecuteNonQuery(ApplicationSettings.ConnectionString, CommandType.StoredProcedure,
                        "GT_sp_Apply_Users", param);

                        user = login;
                    }
                    catch (Exception ex)
                    {
                        // A database failure leaves user empty and passes the exception message
                        // back as the row error.
                        Log = ex.Message;
                    }
                }
                else if (users.Count == 1)
                {
                    // Exactly one match: that user's login is used as the invoice's capturing
                    // user.
                    user = users[0].Login;
                }
                else
                {
                    // More than one user with this email counts as an invalid seller email, so the
                    // row is rejected and no user is picked.
                    Log = LogMessages.InvalidSellerEmail;
                }

                return user;
            }

            /// <summary>
            /// Delegates to the shared pattern check with the mail pattern; a false result makes
            /// getUser stop before creating a user.
            /// </summary>
            private bool isValidEmail(string email)
            {
                return WebServiceClass.ValidateExRegular(email, WebServiceClass.ExRegMail);
            }
            #endregion

        }
    }
