/*
 * Imports the staged order rows of one mass-loading file, one row at a time, turning each row into
 * a purchase or a sales order. Run asks the order BLL for the next pending row of IdProcess and
 * rereads the processing file's status before each row, so a cancelled or failed run stops. It
 * validates every column into an Orden while collecting message keys. A row with no messages goes
 * to ProcessPurchaseOrder or ProcessSaleOrder, which update a matching existing order or insert a
 * new one. After each row the processed counter and the staging row are written back, the file is
 * marked completed once no pending row remains, and getUser resolves the seller's email to a
 * login, creating a user when none exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using SupplyTrack.Enums;
using SupplyTrack.DAL;

namespace SupplyTrack.DataMassLoading
{
    /// <summary>
    /// Works on the processing file given by the inherited IdProcess and advances the inherited
    /// ProcessedRecords counter once per handled row.
    /// </summary>
    public class OrderProcessFile : AbstractProcessFile
    {
        /// <summary>
        /// The loop ends only when SelectDataMassLoading_Order returns null or the status check
        /// breaks out. It therefore relies on UpdateDataMassLoading_Order leaving the handled row
        /// out of the next select; if that row were returned again, it would be processed again.
        /// </summary>
        public override void Run()
        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            OrdenBLL ordenBLL = new OrdenBLL(login);

            ProcessingFiles processingFile = new ProcessingFiles();
            ProcessingFilesBLL processingFileBLL = new ProcessingFilesBLL(login);
            ProcessingFilesDAL processingFileDAL = new ProcessingFilesDAL();

            // First pending row; null here means there is nothing to import, and control goes
            // straight to the completion check.
            DataMassLoading_Order objOrden = ordenBLL.SelectDataMassLoading_Order(new DataMassLoading_Order() { IdProcessingFile = this.IdProcess });
            string errorId = null;
            while (objOrden != null)
            {
                // errorId is declared outside the loop, so it is cleared for every row; the other
                // per-row values are declared inside the loop and start fresh each pass.
                errorId = null;
                string userLogin = string.Empty; string logErr = string.Empty;
                int idCompany = -1;int idSupplier = -1;
                int idLocationSupplier = -1;  
                
                // Entity type passed to ValidChildEntity when the supplier or customer is looked
                // up; it stays 'P' unless the row is a sale.
                char tipoEntidad = 'P';
                // -1 and false mean no spot buy; only a purchase row whose cause text matches an
                // existing cause changes them.
                int spotBuyCause = -1;
                bool spotBuy = false;
                System.DateTime? FechaRevision = null;
                string NoRequisicion = null;
                string Solicitante = null;
                string Soliciantante_area = null;

                // The status is reloaded from storage for every row, so a cancel made while the
                // file is running takes effect before the next row. The reloaded object is also
                // the one written back after the row.
                processingFile.IdProcessingFile = IdProcess;
                processingFile.ProcessType = "Order";
                processingFile = processingFileBLL.SelectProcessingFilesDetail(processingFile);
                ProcessStatusType estadoProceso = ProcessStatusTool.GetEnum(processingFile.ProcessStatusType);

                // Breaking out leaves the current row pending, so the completion check after the
                // loop finds it and the file is not marked completed.
                if (estadoProceso == ProcessStatusType.Cancelado || estadoProceso == ProcessStatusType.Error)
                {
                    break;
                }

                // Any exception raised while handling the row is logged and stored on that row, so
                // one bad row does not stop the rest of the file.
                try
                {
                    Orden objOrdenNew = new Orden();
                    // Validation does not stop at the first problem: every check appends to this
                    // list, and the order is saved only if the list is still empty at the end.
                    List<string> logMessages = new List<string>();
                    objOrdenNew.ModoCreacion = "D";
                    objOrdenNew.Activo = true;
                    if (!string.IsNullOrEmpty(objOrden.NumeroOrden))
                        objOrdenNew.NumeroOrden = objOrden.NumeroOrden;
                    else
                        logMessages.Add("RequiredOrderNumber");


                    //validar si es compra o venta
                    switch (objOrden.TipoOperacion)
                    {
                        // Operation type "1" is a purchase: the supplier is searched as entity
                        // type 'P', and the order type is 'C'.
                        case "1":
                            //copmpra
                            objOrdenNew.Compra = true;
                            tipoEntidad = 'P';
                            objOrdenNew.TipoOrden = 'C';

                            // The spot buy cause is optional. A cause name that matches nothing
                            // adds no message, and the order is saved without spot buy; when
                            // several causes match, the first one is used.
                            if (!string.IsNullOrEmpty(objOrden.CausaSpotBuy))
                            {
                                //validar si causa spotBuy existe y capturar su ID
                                CauseFinder objCauseFilter = new CauseFinder();
                                objCauseFilter.Description = objOrden.CausaSpotBuy;
                                IList<Cause> lstCauseSpotBuy = new CauseBLL(login).SelectByName(objCauseFilter);
                                if (lstCauseSpotBuy.Count > 0)
                                {
                                    spotBuyCause = lstCauseSpotBuy[0].IdCause;
                                    spotBuy = true;
                                }
                            }

                            break;
                        // Operation type "2" is a sale: the customer is searched as entity type
                        // 'L', and the order type is 'V'.
                        case "2":
                            //venta
                            objOrdenNew.Compra = false;
                            tipoEntidad = 'L';
                            objOrdenNew.TipoOrden = 'V';
                            break;
                        // Any other value is rejected. An empty value gets the required-field key,
                        // while a non-empty value gets the resource text for an invalid type.
                        default:
                            if (!string.IsNullOrEmpty(objOrden.TipoOperacion))
                                logMessages.Add(Resources.SupplyTrack.TypeOperationInvalid);
                            else
                                logMessages.Add("RequiredOperationType");
                            objOrden.IsValid = false;
                            break;
                    }

                    // Only "A" and "C" are accepted order kinds. "A" also needs a parseable start
                    // date and end date, while "C" needs neither.
                    if (objOrden.TipoOrden == "A" || objOrden.TipoOrden == "C")
                    {
                        objOrdenNew.Tipo = objOrden.TipoOrden.ToString();
                        if (objOrden.TipoOrden == "A")
                        {
                            if (!string.IsNullOrEmpty(objOrden.FechaInicial))
                            {
                                DateTime fechaInicio;
                                // TryParse follows the current thread culture, so which date
                                // formats are accepted depends on the culture the process runs
                                // under; unparseable text becomes an invalid-date message instead
                                // of an exception.
                                if (DateTime.TryParse(objOrden.FechaInicial, out fechaInicio))
                                    objOrdenNew.FechaInicial = fechaInicio;
                                else
                                    logMessages.Add("InvalidStartDate");
                            }
                            else
                                logMessages.Add("RequiredStartDate");

                            if (!string.IsNullOrEmpty(objOrden.FechaFinal))
                            {
                                DateTime fechaFinal;
                                if (DateTime.TryParse(objOrden.FechaFinal, out fechaFinal))
                                    objOrdenNew.FechaFinal = fechaFinal;
                                else
                                    logMessages.Add("InvalidEndDate");
                            }
                            else
                                logMessages.Add("RequiredEndDate");
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(objOrden.TipoOrden))
                            logMessages.Add("InvalidTypeOrder");
                        else
                            logMessages.Add("RequiredTypeOrder");
                    }

                    // The delivery date and the order date are both mandatory for every row, and
                    // the order date is stored as FechaCreacion.
                    if (!string.IsNullOrEmpty(objOrden.FechaEntrega))
                    {
                        DateTime fechaEntrega;
                        if (DateTime.TryParse(objOrden.FechaEntrega, out fechaEntrega))
                            objOrdenNew.FechaEntrega = fechaEntrega;
                        else
                            logMessages.Add("InvalidDeliveryDate");
                    }
                    else
                        logMessages.Add("RequiredDeliveryDate");

                    if (!string.IsNullOrEmpty(objOrden.FechaOrden))
                    {
                        DateTime fechaOrden;
                        if (DateTime.TryParse(objOrden.FechaOrden, out fechaOrden))
                            objOrdenNew.FechaCreacion = fechaOrden;
                        else
                            logMessages.Add("InvalidOrderDate");
                    }
                    else
                        logMessages.Add("RequiredOrderDate");

                    
                    // The company location is resolved first because its owning entity id becomes
                    // idCompany, which the next check compares with the session's company.
                    if (!string.IsNullOrEmpty(objOrden.UbicacionCompania))
                    {
                        //validar si es una ubicación valida
                        Ubicacion objUbicacion = new UbicacionBLL(login).SelectObjLocationByNumber(objOrden.UbicacionCompania, "C");
                        // This lookup signals no match with an IdUbicacion of -1.
                        if (objUbicacion.IdUbicacion != -1)
                        {
                            objOrdenNew.IdUbicacionCompania = objUbicacion.IdUbicacion;
                            idCompany = objUbicacion.IdEntidad;
                        }
                        else
                            logMessages.Add(Resources.LogMessages.InvalidLocation + ": CompanyLocationNumber");
                    }
                    else
                        logMessages.Add("RequiredCompany");


                    // The company column itself is only checked for being non-empty; the company
                    // id actually used comes from the location above. Example: if the location
                    // belongs to entity 12 and login.IdCompany is 12, IdCompania becomes 12, but
                    // if the location was missing or invalid, idCompany stays -1 and this check
                    // fails.
                    if (!string.IsNullOrEmpty(objOrden.Compania))
                    {
                        //validar si es válida la empresa
                        if (idCompany == login.IdCompany)
                            objOrdenNew.IdCompania = idCompany;
                        else
                            logMessages.Add("ThisCompanyIsNotValidInThisSession");
                    }
                    else
                        logMessages.Add("RequiredLocationSupplierCustomer");

                    // The supplier or customer is searched under IdCompania, so it can only be
                    // found after the company check has passed. A result of 0 or less counts as
                    // not found.
                    if (!string.IsNullOrEmpty(objOrden.ProveedorCliente))
                    {
                        //validar si existe esta empresa y obtener su id.
                        idSupplier = WebServiceValidation.ValidChildEntity(objOrdenNew.IdCompania, objOrden.ProveedorCliente, tipoEntidad);
                        if (idSupplier > 0)
                            objOrdenNew.IdProveedor = idSupplier;
                        else
                            logMessages.Add("InvalidSupplierCustomer");
                    }
                    else
                        logMessages.Add("RequiredupplierCustomer");

                    // The location search is scoped to the IdProveedor resolved just above, so a
                    // supplier or customer that was not found makes this lookup fail as well.
                    if (!string.IsNullOrEmpty(objOrden.UbicacionProveedorCliente))
                    {
                        //validar si es una ubicación valida
                        idLocationSupplier = WebServiceValidation.ValidLocation(objOrdenNew.IdProveedor, objOrden.UbicacionProveedorCliente, string.Empty);
                        if (idLocationSupplier > 0)
                            objOrdenNew.IdUbicacionProveedor = idLocationSupplier;
                        else
                            logMessages.Add("InvalidSupplierCustomerLocation");
                    }
                    else
                        logMessages.Add("RequiredLocationSupplierCustomer");

                    // Incoterm, payment method and currency are each required, but a value that
                    // matches no catalog entry adds no message and leaves its id unset on the
                    // order.
                    if (!string.IsNullOrEmpty(objOrden.Incoterm))
                    {
                        //buscar si existe este incoterm y capturar su ID
                        Catalogo objCatalogo = new Catalogo();
                        Catalogo objCatalogoFind = null;
                        objCatalogo.Name = objOrden.Incoterm;
                        objCatalogo.Description = objOrden.Incoterm;
                        objCatalogo.IdDominio = 8;//Incoterm
                        objCatalogoFind = WebServiceValidation.validCatalog(objCatalogo);
                        if (objCatalogoFind != null)
                        {
                            objOrdenNew.IdIncoterm = objCatalogoFind.IdCatalogo;
                        }
                    }
                    else
                        logMessages.Add("RequiredIncoterm");


                    if (!string.IsNullOrEmpty(objOrden.FormaPago))
                    {
                        //buscar si exite el metodo de pago y capturar su ID
                        Catalogo objCatalogo = new Catalogo();
                        objCatalogo.IdDominio = 7;//Way To Pay
                        objCatalogo.Name = objOrden.FormaPago;
                        objCatalogo.Description = objOrden.FormaPago;                        
                        Catalogo objCatalogoFind = WebServiceValidation.validCatalog(objCatalogo);
                        if (objCatalogoFind != null)
                            objOrdenNew.IdFormaPago = objCatalogoFind.IdCatalogo;
                    }
                    else
                        logMessages.Add("RequiredWayToPay");


                    if (!string.IsNullOrEmpty(objOrden.Moneda))
                    {
                        //buscar si la moneda exite y capturar su ID
                        Catalogo objCatalogo = new Catalogo();
                        Catalogo objCatalogoFind = null;
                        objCatalogo.IdDominio = 2;//Currency
                        objCatalogo.Name = objOrden.Moneda;
                        objCatalogo.Description = objOrden.Moneda;
                        objCatalogoFind = WebServiceValidation.validCatalog(objCatalogo);
                        if (objCatalogoFind != null)
                            objOrdenNew.IdMoneda = objCatalogoFind.IdCatalogo;
                    }
                    else
                        logMessages.Add("RequiredCurrency");

                    // The shipping location is taken from the entity and location pair only when
                    // both columns are given; it is searched among the order company's locations,
                    // and the first match is used. Otherwise it falls back to the supplier or
                    // customer location, when one was resolved.
                    if (!string.IsNullOrEmpty(objOrden.EntidadEmbarque) && !string.IsNullOrEmpty(objOrden.UbicacionEmbarque))
                    {
                        UbicacionFinder objFinderUbicacion = new UbicacionFinder();
                        objFinderUbicacion.NumeroCompania = objOrden.EntidadEmbarque;
                        objFinderUbicacion.NumeroUbicacion = objOrden.UbicacionEmbarque;
                        objFinderUbicacion.IdEntidad = objOrdenNew.IdCompania;

                        IList<Ubicacion> lstUbicacionFind = new UbicacionBLL(login).SelectLocationOfCompany(objFinderUbicacion);
                        if (lstUbicacionFind.Count > 0)
                        {
                            objOrdenNew.IdUbicacion = lstUbicacionFind[0].IdUbicacion;
                        }
                    }
                    else
                    {
                        if (objOrdenNew.IdUbicacionProveedor > 0)
                            objOrdenNew.IdUbicacion = objOrdenNew.IdUbicacionProveedor;
                    }

                    

                    //obteniendo el login del vendedor.
                    userLogin = getUser(objOrden.Email, ref logErr);
                    // getUser reports problems through logErr instead of throwing, so any text it
                    // sets becomes a validation message for the row. The call runs even when
                    // earlier checks failed, so a new seller user can be created for a row that
                    // ends up rejected.
                    if (!string.IsNullOrEmpty(logErr))
                        logMessages.Add(logErr);
                    objOrdenNew.Login = userLogin;



                    // The confirmation and revision dates are optional: an empty value is
                    // accepted, and only unparseable text is an error.
                    if (!string.IsNullOrEmpty(objOrden.FechaConfirmacion))
                    {
                        DateTime FechaConfirmacion;
                        if (DateTime.TryParse(objOrden.FechaConfirmacion, out FechaConfirmacion))
                            objOrdenNew.FechaConfirmacion = FechaConfirmacion;
                        else
                            logMessages.Add("InvalidConfirmationDate");
                    }

                    if (!string.IsNullOrEmpty(objOrden.FechaRevision))
                    {
                        DateTime FechaRevisionTmp;

                        // The revision date has no field on Orden, so it travels in a local
                        // variable to the purchase or sale method.
                        if (DateTime.TryParse(objOrden.FechaRevision, out FechaRevisionTmp))
                            FechaRevision = FechaRevisionTmp;
                        else
                            logMessages.Add("InvalidRevisionDate");
                    }

                    // The requisition number, requester and requesting area are copied as they
                    // are, without validation; the requesting area is passed on only for
                    // purchases.
                    NoRequisicion = objOrden.NoRequisicion;
                    Solicitante = objOrden.Solicitante;
                    Soliciantante_area = objOrden.AreaSolicitante;

                    // Whitespace-only notes are stored as null.
                    objOrdenNew.Observaciones = !string.IsNullOrWhiteSpace(objOrden.Observaciones) ? objOrden.Observaciones : null;

                    // The order-number check runs only after every other check has passed, because
                    // it needs the resolved company and supplier or customer ids.
                    if (logMessages.Count == 0)
                    {
                        //validar que el numero de la orden sea unico
                        int idOrden;

                        // A positive id means an order with this number already exists for that
                        // company and partner. The row then updates that order instead of
                        // inserting a new one, so reloading a file revises existing orders.
                        if (!objOrdenNew.Compra)
                            idOrden = WebServiceValidation.ValidSalesOrder(objOrdenNew.IdCompania, objOrdenNew.IdProveedor, objOrdenNew.NumeroOrden);
                        else
                            idOrden = WebServiceValidation.ValidPurchseOrder(objOrdenNew.IdCompania, objOrdenNew.IdProveedor, objOrdenNew.NumeroOrden);

                        if (idOrden > 0)
                        {
                            objOrdenNew.IdOrden = idOrden;
                        }

                        //toda la actualizaciòn de la informaciòn depende si es orden de venta o de compra.
                        if (objOrdenNew.Compra)
                            ProcessPurchaseOrder(objOrdenNew,spotBuyCause, spotBuy, NoRequisicion, Solicitante, Soliciantante_area, FechaRevision);
                        else
                            ProcessSaleOrder(objOrdenNew, NoRequisicion, Solicitante, FechaRevision);

                        objOrden.IsValid = true;
                    }
                    else
                    {
                        // All messages are joined into one text, for example
                        // "RequiredOrderNumber<br>RequiredIncoterm" when two checks fail.
                        objOrden.LogMessage = string.Join("<br>", logMessages);
                        objOrden.IsValid = false;
                    }


                }
                catch (Exception e)
                {                    

                    // ErrorLog.Insert returns an id, and that id is what gets stored on the row
                    // instead of the exception text.
                    int idError = ErrorLog.Insert(e);
                    errorId = Resources.Errors.AnErrorOccurredWithTheId + idError;
                    objOrden.LogMessage = errorId;
                    objOrden.IsValid = false;
                }

                // Failed rows and saved rows both count as processed; the counter and the
                // processing file are written before the staging row is updated on every pass.
                processingFile.ProcessedRecords = ++this.ProcessedRecords;
                processingFileBLL.Update(processingFile);
                ordenBLL.UpdateDataMassLoading_Order(objOrden);
                // Fetches the next pending row; see the exit rule on Run.
                objOrden = ordenBLL.SelectDataMassLoading_Order(new DataMassLoading_Order() { IdProcessingFile = this.IdProcess });
            }

            //COMPLETADO
            objOrden = ordenBLL.SelectDataMassLoading_Order(new DataMassLoading_Order() { IdProcessingFile = this.IdProcess });
            // Completed is set only when no pending row remains.
            if (objOrden == null)
            {
                processingFile.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Completado);
                processingFile.LastModificationDateUTC = DateTime.UtcNow;
                processingFile.LastStatusChangedUTC = DateTime.UtcNow;

                processingFileDAL.UpdateStatusProcess(processingFile);
            }
        }

        /// <summary>
        /// Copies the validated Orden into an OrdenVenta, adds the fields Orden lacks, and tags the
        /// order with IdProcess. It then updates the order when the order-number check found an id
        /// and inserts it otherwise. The catch only rethrows, so failures reach the handler in Run.
        /// </summary>
        public void ProcessSaleOrder(Orden objOrden, string NoRequisicion, string Solicitante,DateTime? FechaRevision)
        {
            try
            {
                LoginInfo login = LoginInfo.CurrentLoginInfo;
                OrdenVentaBLL ordenVentaBLL = new OrdenVentaBLL(login);

                OrdenVenta ordenVenta = new OrdenVenta
                {
                    IdOrden = objOrden.IdOrden,
                    Compra = objOrden.Compra,
                    Login = objOrden.Login,
                    IdProveedor = objOrden.IdProveedor,
                    IdCompania = objOrden.IdCompania,
                    FechaEntrega = objOrden.FechaEntrega,
                    Tipo = objOrden.Tipo,
                    NumeroOrden = objOrden.NumeroOrden,
                    FechaCreacion = objOrden.FechaCreacion,
                    IdMoneda = objOrden.IdMoneda,
                    IdFormaPago = objOrden.IdFormaPago,
                    IdIncoterm = objOrden.IdIncoterm,
                    IdUbicacion = objOrden.IdUbicacion,
                    Activo = objOrden.Activo,
                    Observaciones = objOrden.Observaciones,
                    ModoCreacion = objOrden.ModoCreacion,
                    TipoOrden = objOrden.TipoOrden,
                    IdUbicacionCompania = objOrden.IdUbicacionCompania,
                    FechaInicial = objOrden.FechaInicial,
                    FechaFinal = objOrden.FechaFinal,
                    FechaConfirmacion = objOrden.FechaConfirmacion,
                    IdUbicacionProveedor = objOrden.IdUbicacionProveedor,
                    NoRequisicion = NoRequisicion,
                    FechaRevision = FechaRevision,
                    Solicitante = Solicitante,
                    IdProcessingFile = IdProcess
                };

                if (ordenVenta.IdOrden > 0)
                {
                    ordenVentaBLL.UpdateSalesOrder(ordenVenta);
                }
                else
                {
                    ordenVentaBLL.InsertSalesOrder(ordenVenta);
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Same mapping as ProcessSaleOrder, but it also carries the requesting area and the spot
        /// buy flag and cause; IdCauseSpotBuy is -1 when no cause matched.
        /// </summary>
        private void ProcessPurchaseOrder(Orden objOrden, int IdCauseSpotBuy, bool SpotBuy, string NoRequisicion, string Solicitante,string AreaSolicitante, DateTime? FechaRevision)
        {
            try
            {
                LoginInfo login = LoginInfo.CurrentLoginInfo;
                OrdenCompraBLL ordenCompraBLL = new OrdenCompraBLL(login);

                OrdenCompra ordenCompra = new OrdenCompra
                {
                    IdOrden = objOrden.IdOrden,
                    Compra = objOrden.Compra,
                    Login = objOrden.Login,
                    IdProveedor = objOrden.IdProveedor,
                    IdCompania = objOrden.IdCompania,
                    FechaEntrega = objOrden.FechaEntrega,
                    Tipo = objOrden.Tipo,
                    NumeroOrden = objOrden.NumeroOrden,
                    FechaCreacion = objOrden.FechaCreacion,
                    IdMoneda = objOrden.IdMoneda,
                    IdFormaPago = objOrden.IdFormaPago,
                    IdIncoterm = objOrden.IdIncoterm,
                    IdUbicacion = objOrden.IdUbicacion,
                    Activo = objOrden.Activo,
                    Observaciones = objOrden.Observaciones,
                    ModoCreacion = objOrden.ModoCreacion,
                    TipoOrden = objOrden.TipoOrden,
                    IdUbicacionCompania = objOrden.IdUbicacionCompania,
                    FechaInicial = objOrden.FechaInicial,
                    FechaFinal = objOrden.FechaFinal,
                    FechaConfirmacion = objOrden.FechaConfirmacion,
                    IdUbicacionProveedor = objOrden.IdUbicacionProveedor,
                    NoRequisicion = NoRequisicion,
                    AreaSolicitante = AreaSolicitante,
                    FechaRevision = FechaRevision,
                    SpotBuy = SpotBuy,
                    IdCauseSpotBuy = IdCauseSpotBuy,
                    Solicitante = Solicitante,
                    IdProcessingFile = IdProcess
                };

                if (objOrden.IdOrden > 0)
                {
                    ordenCompraBLL.UpdatePurchaseOrder(ordenCompra);
                }
                else
                {
                    ordenCompraBLL.InsertPurchaseOrder(ordenCompra);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the seller's login for an email and reports problems through Log, which is left
        /// untouched on success. Exactly one matching user gives that user's login, and several
        /// give the invalid-email message with an empty login. No matching user creates a new one,
        /// but only when the email passes the mail pattern.
        /// </summary>
        private string getUser(string Email, ref string Log)
        {
            string login = string.Empty;
            IList<User> lstUser = new UserBLL(LoginInfo.CurrentLoginInfo).SelectUserByEmail(new UserFinder { Email = Email });
            if (lstUser.Count == 0)
            {
                string username = null;

                if (!isValidEmail(Email))
                {
                    Log = Resources.LogMessages.InvalidSellerEmail;
                    return login;
                }

                // The generated login is used as both the login and the username of the new user.
                username = UserBLL.GenerateLogin();

                //Creacion de nuevo Usuario
                string password = MELTEMEX.SupplyTrack.Clases.clsAcceso.GenerarPasswordAleatorio(username);
                // Only the salted hash is passed to the database; the generated password is not
                // returned from this method.
                string salt = PasswordTool.CreateSalt(5);
                string passwordHash = PasswordTool.CreatePasswordHash(password, salt);

                // The array size must match the seven parameters filled in below for the stored
                // procedure.
                System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[7];
                parameters[0] = new System.Data.SqlClient.SqlParameter("@action", 'I');
                parameters[1] = new System.Data.SqlClient.SqlParameter("@login", username);
                parameters[2] = new System.Data.SqlClient.SqlParameter("@username", username);
                parameters[3] = new System.Data.SqlClient.SqlParameter("@passwordHash", passwordHash);
                parameters[4] = new System.Data.SqlClient.SqlParameter("@Email", Email);
                parameters[5] = new System.Data.SqlClient.SqlParameter("@idiomaNotificacion", "en");
                parameters[6] = new System.Data.SqlClient.SqlParameter("@active", true);

                // A database failure does not throw here: its message goes to Log and the login
                // stays empty, so the row is rejected with that message.
                try
                {
                    Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery
                    (
                        ApplicationSettings.ConnectionString, System.Data.CommandType.StoredProcedure,
                        "GT_sp_Apply_Users", parameters
                    );

                    login = username;
                }
                catch (Exception e)
                {
                    Log = e.Message;
                }
            }
            else if (lstUser.Count == 1)
            {
                login = lstUser[0].Login;
            }
            else
            {
                Log = Resources.LogMessages.InvalidSellerEmail;
            }

            return login;
        }

        /// <summary>
        /// True when the email matches the shared mail pattern held by WebServiceClass.
        /// </summary>
        private bool isValidEmail(string email)
        {
            return WebServiceClass.ValidateExRegular(email, WebServiceClass.ExRegMail);
        }
    }
}
