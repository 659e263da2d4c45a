/*
 * Runs the VUCEM side of customs processing for each company key that SelectAllCompanyKey returns,
 * in three flows. Listing: each active settings is asked for pedimentos one day at a time. Each
 * call is recorded as a request row, and each valid result becomes a pending transference. A later
 * task fetches those transferences in full, with their partidas, and stores them. A user-triggered
 * flow uploads a PDF attachment and moves its StatusDigitalization between 3 (upload failed), 2
 * (operation number held) and 1 (eDocument saved). A status task builds SOAP envelopes itself,
 * calls web services configured by name, strips namespaces from the reply and records pedimento
 * states with their detail rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Brimelor.Shared.Tools;
using SupplyTrack.Objects;
using System.Xml;
using System.Xml.Serialization;
using SupplyTrack.DAL;
using Resources;
using System.Xml.Linq;
using SupplyTrack.Objects.VUCEM;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Combines VucemDAL record keeping with calls to the VUCEM services; the LoginInfo given to
    /// the constructor goes to the base class and reaches the other BLL objects created here.
    /// </summary>
    public class VucemBLL : GenericBLL<VucemTransference, VucemDAL, int, Objects.VucemTransference>
    {
        /// <summary>
        /// Created once in the constructor. TransferListarPedimentos and TransferPedimentoCompleto
        /// use it to resolve, count and mark the status row of each pedimento number, patente and
        /// customs section.
        /// </summary>
        private SATPedimentoDAL satPedimentoDAL;
         
        public VucemBLL(LoginInfo info)
            : base(info)
        {
             
            satPedimentoDAL = new SATPedimentoDAL();
            
        }

        /// <summary>
        /// Requests pedimento listings for every company, one day per active settings per pass,
        /// until no settings finds another day to request or control.Cancel is set.
        /// </summary>
        public void TaskVucemListarPedimentos(TaskControl control)
        {
            // An empty company key list ends the task with a warning and sends no request.
            IList<CompanyKey> lstPswCompanies = new CompanyKeyDAL().SelectAllCompanyKey(new CompanyKeyFinder());

            if (lstPswCompanies.Count == 0)
            {
                control.Log.AddWarning("No SAT Settings found.");                
                return;
            }

            foreach (CompanyKey objCompany in lstPswCompanies)
            {
                control.Log.AddMessage("Using the SAT Settings of the company with id #" + objCompany.IdCompany);

                // Settings are loaded per company; a company without active settings is skipped
                // with a warning and the next company is tried.
                var lstSettings = SelectActiveSettings(objCompany.IdCompany);

                if (lstSettings.Count == 0)
                {
                    control.Log.AddWarning("No active VUCEM Settings found in the company of SAT Settings.");                    
                    continue;
                }

                bool weHaveMoreToProcess = true;
                // Computed once per company, so every pass shares the same cutoff. A day is
                // requested only while it lies strictly before yesterday, so neither yesterday nor
                // today is ever queried.
                DateTime yesterday = System.DateTime.Today.AddDays(-1);
                

                // Each pass gives every settings at most one single-day request. Passes repeat
                // while at least one settings made a request, so a company is drained before the
                // next starts; the company ends after a pass where no settings finds an open day,
                // or on cancellation.
                while (weHaveMoreToProcess)
                {
                    int performedRequests = 0;

                    foreach (VucemSettings objSettings in lstSettings)
                    {
                        try
                        {
                            control.Log.AddMessage("Using VUCEM Settings with name " + objSettings.Name);
                            // Start and end begin equal and move together, so the range sent is
                            // always a single day. Example: with MinimumDate two days before
                            // yesterday, that day and then the next are checked; if
                            // CheckPerformRequest rejects both, nothing is sent for this settings.
                            DateTime dateStart = objSettings.MinimumDate;                        
                            DateTime dateEnd = objSettings.MinimumDate;
                            bool canQueryRange = false;

                            while (dateStart < yesterday && dateEnd < yesterday)
                            {
                                // The scan restarts from MinimumDate on every pass; the first day
                                // CheckPerformRequest accepts is the one requested.
                                if (CheckPerformRequest(dateStart, dateEnd, objSettings.IdVucemSettings))
                                {
                                    canQueryRange = true;
                                    break;
                                }

                                dateStart = dateStart.AddDays(1);
                                dateEnd = dateEnd.AddDays(1);
                            }

                            if (canQueryRange)
                            {
                                // TransferListarPedimentos keeps its own log and catches service
                                // failures, so its messages are merged here and the request still
                                // counts toward another pass.
                                control.Log.Add(this.TransferListarPedimentos(objCompany, dateStart, dateEnd, objSettings));
                                ++performedRequests;
                            }
                            else
                            {
                                control.Log.AddMessage("No date range available.");
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception here, for example from CheckPerformRequest or
                            // InsertRequest, is logged and does not raise performedRequests, so on
                            // its own it never keeps the passes going.
                            control.Log.AddException(ex);
                        }

                        // Cancellation is checked after each settings, so a pass can stop halfway
                        // and no further pass or company starts.
                        if (control.Cancel)
                            break;
                    }

                    weHaveMoreToProcess = performedRequests > 0 && !control.Cancel;
                }

                if (control.Cancel)
                    break;
            }
        }

        /// <summary>
        /// Fetches the full content of each company's pending transferences one by one, stopping as
        /// soon as control.Cancel is set.
        /// </summary>
        public void TaskVucemPedimentoCompleto(TaskControl control)
        {
            IList<CompanyKey> lstPswCompanies = new CompanyKeyDAL().SelectAllCompanyKey(new CompanyKeyFinder());

            if (lstPswCompanies.Count == 0)
            {
                control.Log.AddWarning("No SAT Settings found.");                
                return;
            }

            foreach (CompanyKey objCompany in lstPswCompanies)
            {
                control.Log.AddMessage("Using the SAT Settings of the company with id #" + objCompany.IdCompany);                

                var lstTransferences = SelectPendingTransferences(objCompany.IdCompany);

                if (lstTransferences.Count == 0)
                {
                    control.Log.AddMessage("No pending VUCEM transferences found.");
                    continue;
                }

                foreach (VucemTransference objTransference in lstTransferences)
                {
                    try
                    {
                        // CheckPerformTransference decides per transference before any service
                        // call; a false answer skips it without a log entry.
                        if (CheckPerformTransference(objTransference))
                            control.Log.Add(this.TransferPedimentoCompleto(objCompany, objTransference));                            
                    }
                    catch (Exception ex)
                    {
                        // Only the message is logged, falling back to the full exception text when
                        // the message is null, and the loop moves on to the next transference.
                        control.Log.AddMessage(ex.Message ?? ex.ToString());
                    }

                    if (control.Cancel)
                        break;
                }

                if (control.Cancel)
                    break;
            }
        }

        /// <summary>
        /// Asks the listing service for one settings and date range and turns each valid result
        /// into a pending VucemTransference. A VucemRequest row records the attempt. It is inserted
        /// before the call, so it exists even when the call fails, and its IdVucemRequest links the
        /// transferences. At the end it stores the log text and is marked successful only when no
        /// error was logged.
        /// </summary>
        public ResultMessages TransferListarPedimentos(CompanyKey company, DateTime fechaInicio, DateTime fechaFin, VucemSettings objSettings)
        {
            ResultMessages log = new ResultMessages();

            VucemRequest vucemRequest = new VucemRequest();

            vucemRequest.IdVucemSettings = objSettings.IdVucemSettings;
            // The request time is stored in UTC, while FechaInicial and FechaFin keep the dates
            // the caller chose.
            vucemRequest.RequestDateUTC = System.DateTime.UtcNow;
            vucemRequest.FechaInicial = fechaInicio;
            vucemRequest.FechaFin = fechaFin;
            vucemRequest.Aduana = objSettings.Aduana;
            vucemRequest.Patente = objSettings.Patente;
            vucemRequest.RFC = objSettings.RFC;

            this.InsertRequest(vucemRequest);

            try
            {
                // The nested initializer without new assigns into the peticion object the request
                // already holds. A null Aduana or Patente is sent as 0; a non-numeric one throws
                // FormatException, which the catch below logs as an error.
                consultarPedimentosRespuesta pedimentos = SATPedimentoVUCEM.ListarPedimentos(new consultarPedimentosPeticion
                {
                    peticion =
                    {
                        aduana = int.Parse(objSettings.Aduana ?? "0"),
                        patente = int.Parse(objSettings.Patente ?? "0"),
                        rfc = objSettings.RFC,
                        fechaInicio = fechaInicio,
                        fechaFin = fechaFin
                    }
                }, company);

                if (pedimentos != null)
                {
                    if (pedimentos.Pedimento != null)
                    {
                        // RecordsCount is set only when the response carries a Pedimento array;
                        // otherwise the row keeps its initial value.
                        vucemRequest.RecordsCount = pedimentos.Pedimento.Length;
                        log.AddMessage("Total records returned: " + vucemRequest.RecordsCount);

                        foreach (pedimento ped in pedimentos.Pedimento)
                        {
                            // Each field starts empty and is filled only from a non-blank response
                            // value; every missing value adds a warning, but the record is still
                            // checked after the fallbacks below.
                            string numeroDocumentoAgente = string.Empty;
                            string patente = string.Empty;
                            string aduanaSeccion = string.Empty;
                            
                            if (!string.IsNullOrWhiteSpace(ped.NumeroDocumentoAgente))
                            {
                                numeroDocumentoAgente = ped.NumeroDocumentoAgente;
                            }
                            else
                            {
                                log.AddWarning("Object 'ped.NumeroDocumentoAgente' does not exists");
                            }

                            if (!string.IsNullOrWhiteSpace(ped.Patente))
                            {
                                patente = ped.Patente;
                            }
                            else
                            {
                                log.AddWarning("Object 'ped.Patente' does not exists");
                            }

                            if (ped.Encabezado != null)
                            {
                                if (ped.Encabezado.AduanaEntradaSalida != null)
                                {
                                    if (ped.Encabezado.AduanaEntradaSalida.Clave != null)
                                    {
                                        aduanaSeccion = ped.Encabezado.AduanaEntradaSalida.Clave;
                                    }
                                    else
                                    {
                                        log.AddWarning("Object 'ped.Encabezado.AduanaEntradaSalida.Clave' does not exists");
                                    }
                                }
                                else
                                {
                                    log.AddWarning("Object 'ped.Encabezado.AduanaEntradaSalida' does not exists");
                                }
                            }
                            else
                            {
                                log.AddWarning("Object 'ped.Encabezado' does not exists");
                            }

                            // A patente that is blank or not exactly 4 characters is replaced by
                            // the settings value. Example: a response patente "12" is logged and
                            // swapped for objSettings.Patente; if that is null it becomes empty
                            // and the record fails the check below.
                            if (string.IsNullOrWhiteSpace(patente) || patente.Length != 4)
                            {
                                log.AddWarning("Taking Settings Patent value '" + objSettings.Patente + "' instead of '" + patente + "'");
                                patente = objSettings.Patente ?? string.Empty;
                            }

                            // The customs section gets the same fallback and must be exactly 3
                            // characters.
                            if (string.IsNullOrWhiteSpace(aduanaSeccion) || aduanaSeccion.Length != 3)
                            {
                                log.AddWarning("Taking Settings Customs value '" + objSettings.Aduana + "' instead of '" + aduanaSeccion + "'");
                                aduanaSeccion = objSettings.Aduana ?? string.Empty;
                            }

                            // The document number has no fallback and must be exactly 7
                            // characters. A record failing any length rule adds an error, which
                            // later marks the whole request unsuccessful even when other records
                            // were stored.
                            if (!string.IsNullOrWhiteSpace(numeroDocumentoAgente) && numeroDocumentoAgente.Length == 7 &&
                                !string.IsNullOrWhiteSpace(patente) && patente.Length == 4 &&
                                !string.IsNullOrWhiteSpace(aduanaSeccion) && aduanaSeccion.Length == 3)
                            {
                                VucemTransference newTransference = new VucemTransference();
                                newTransference.IdVucemRequest = vucemRequest.IdVucemRequest;
                                // The status row for this document number, patente and section is
                                // resolved through satPedimentoDAL, and its id links the
                                // transference to it.
                                newTransference.IdStatusPedimento = satPedimentoDAL.EnsureSATStatusPedimento(numeroDocumentoAgente, patente, aduanaSeccion);
                                // New transferences start unsuccessful, with no message or
                                // transfer time, until UpdateTransferenceStatus overwrites these
                                // values.
                                newTransference.Successful = false;
                                newTransference.Message = null;
                                newTransference.LastTransferenceUTC = null;

                                this.InsertTransference(newTransference);
                            }
                            else
                            {
                                log.AddError("Pedimento Data is invalid: Pedimento: " + numeroDocumentoAgente + ", Patente: " + patente + ", Customs Section: " + aduanaSeccion);
                            }
                        }
                    }
                    else
                    {
                        log.AddError("Object 'Pedimento' not exists");
                    }
                }
                else
                {
                    log.AddError("Object 'lstPedRespuesta' not exists");
                }

            }
            catch (Exception ex)
            {
                // Service and parsing failures become errors in the returned log and are also
                // written to ErrorLog; the request status update below still runs.
                log.AddException(ex);

                //We log this to ensure we know what happened, even though not foreseen.
                ErrorLog.Insert(ex);
            }

            // The request row keeps the whole log text, and UpdateRequestStatus then sets
            // Successful from whether any error was logged.
            vucemRequest.Message = log.ToString();

            this.UpdateRequestStatus(vucemRequest, !log.HasErrors);

            return log;
        }

        /// <summary>
        /// Transfers one pending transference. It loads the status row, counts the attempt, fetches
        /// and stores the full pedimento, then records the outcome on the transference.
        /// </summary>
        public ResultMessages TransferPedimentoCompleto(CompanyKey company, VucemTransference transference)
        {
            var statusPedimento = satPedimentoDAL.SelectSATStatusPedimento(transference.IdStatusPedimento);
            var resultMessages = new ResultMessages();

            // Attempts are counted before the transfer, so a failed or throwing transfer is still
            // counted.
            satPedimentoDAL.IncreaseSATStatusPedimentoAttempts(transference.IdStatusPedimento);

            this.TransferPedimentoCompleto(company, statusPedimento.SeccionAduanera, statusPedimento.Patente, statusPedimento.Pedimento, resultMessages);

            // Success is read from the log, not from the bool the overload returns; the
            // transference always receives the log text and a new UTC time.
            this.UpdateTransferenceStatus(transference, resultMessages.IsSuccessful, resultMessages.ToString());

            if (resultMessages.IsSuccessful)
            {
                // Only a successful transfer marks the status row as transferred.
                satPedimentoDAL.UpdateSATStatusPedimentoTransferred(statusPedimento.IdStatus);
            }

            return resultMessages;
        }

        /// <summary>
        /// Fetches one pedimento in full, requests each of its partidas and stores both through
        /// SATPedimentoBLL. It returns true only after storing; every other path writes to log and
        /// returns false. Exceptions are caught here, wrapped with the pedimento, patente and
        /// aduana, and written to both log and ErrorLog.
        /// </summary>
        public bool TransferPedimentoCompleto(CompanyKey company, string requestAduana, string requestPatente, string requestPedimento, ResultMessages log)
        {
            try
            {
                SATPedimentoBLL satPedimentoBLL = new SATPedimentoBLL(this.li);
                // long.Parse throws on a non-numeric or oversized pedimento, and the catch below
                // turns that into a logged error.
                consultarPedimentoCompletoRespuesta pedComplRespuesta = SATPedimentoVUCEM.PedimentoCompletoPeticion(new consultarPedimentoCompletoPeticion
                {
                    peticion =
                    {
                        aduana = requestAduana,
                        patente = requestPatente,
                        pedimento = long.Parse(requestPedimento)
                    }
                }, company);

                // The whole chain down to AduanaEntradaSalida.Clave must be present; a null at any
                // level takes the error branch instead of throwing.
                if (pedComplRespuesta.pedimento != null && pedComplRespuesta.pedimento.Encabezado != null && pedComplRespuesta.pedimento.Encabezado.AduanaEntradaSalida != null && pedComplRespuesta.pedimento.Encabezado.AduanaEntradaSalida.Clave != null)
                {
                    string receivedAduana = pedComplRespuesta.pedimento.Encabezado.AduanaEntradaSalida.Clave;
                    // The response's Patente is replaced by the requested one, so the stored
                    // pedimento carries the patente that was asked for.
                    pedComplRespuesta.pedimento.Patente = requestPatente;

                    // This is an exact, case-sensitive string comparison, and a response for
                    // another customs section is not stored. Example: requested "240" and received
                    // "24" is logged as ignored.
                    if (receivedAduana == requestAduana)
                    {
                        var partidas = new List<partida>();

                        if (pedComplRespuesta.pedimento.Partidas != null)
                        {
                            // Partidas in the full response are partida numbers, and each is
                            // fetched with the operation number of that response. The requests run
                            // one after another, so a pedimento with n partidas costs n+1 service
                            // calls.
                            foreach (int numeroPartida in pedComplRespuesta.pedimento.Partidas)
                            {
                                var part = SATPedimentoVUCEM.ConsultarPartida(new consultarPartidaPeticion
                                {
                                    peticion =
                                    {
                                        aduana = requestAduana,
                                        patente = int.Parse(requestPatente),
                                        numeroOperacion = pedComplRespuesta.NumeroOperacion,
                                        numeroPartida = numeroPartida,
                                        pedimento = Convert.ToInt64(requestPedimento)
                                    }
                                }, company);

                                // A missing partida logs an error but does not stop the others;
                                // the pedimento is still stored with the partidas that arrived,
                                // and the method still returns true.
                                if (part.partida != null)
                                    partidas.Add(part.partida);
                                else
                                    log.AddError("La partida #" + numeroPartida + " no fue recibida.");
                            }
                        }

                        // The header is stored first because the returned record is what
                        // StorePedimentoPartidas attaches the partidas to.
                        var ped = satPedimentoBLL.StorePedimentoCompleto(pedComplRespuesta.pedimento, requestAduana, requestPatente, requestPedimento);

                        // With no partidas, only the header is stored and a warning is logged.
                        if (partidas.Count > 0)
                        {
                            satPedimentoBLL.StorePedimentoPartidas(ped, partidas);
                        }
                        else
                        {
                            log.AddWarning("No se encontraron partidas.");
                        }

                        log.AddMessage("Pedimento: " + requestPedimento + " Aduana: " + requestAduana + " Patente: " + requestPatente + " transferido correctamente.");
                        return true;
                    }
                    else
                    {
                        log.AddError("Pedimento ignorado, aduana recibida: '" + receivedAduana + "', aduana solicitada: '" + requestAduana + "'");
                    }
                }
                else
                {
                    log.AddError("No hay información de Petición PedimentoCompleto de AduanaEntradaSalida.Clave");
                }

            }
            catch (Exception ex)
            {
                // The original exception becomes the inner exception, so ErrorLog keeps its
                // details while the message adds the request identifiers.
                Exception newEx = new Exception("[" + ex.Message + "Pedimento : " + requestPedimento + "Patente : " + requestPatente + "Aduana : " + requestAduana + "]", ex);
                log.AddException(newEx);
                ErrorLog.Insert(newEx);
            }

            return false;
        }

        /// <summary>
        /// This and the wrappers below each create their own VucemDAL and forward the call, so
        /// nothing is shared between calls.
        /// </summary>
        public IList<SupplyTrack.Objects.VucemTransference> SelectPendingTransferences(int Id_Company)
        {
            VucemDAL dal = new VucemDAL();
            return dal.SelectPendingTransferences(Id_Company);
        }

        public VucemRequest SelectRequestByID(int idVucemRequest)
        {
            VucemDAL dal = new VucemDAL();
            return dal.SelectRequestByID(idVucemRequest);
        }

        public VucemSettings SelectSettingsByID(int idVucemSettings)
        {
            VucemDAL dal = new VucemDAL();
            return dal.SelectSettingsByID(idVucemSettings);
        }

        /// <summary>
        /// Only IdCompany is set on the filter object; SelectActiveSettings decides which settings
        /// count as active.
        /// </summary>
        public IList<SupplyTrack.Objects.VucemSettings> SelectActiveSettings(int Id_Company)
        {
            VucemDAL dal = new VucemDAL();
            VucemSettings param = new VucemSettings();

            param.IdCompany = Id_Company;

            return dal.SelectActiveSettings(param);
        }

        public IList<SupplyTrack.Objects.VucemRequest> SelectSuccessfulRequestBySettings(VucemSettings param)
        {
            VucemDAL dal = new VucemDAL();

            return dal.SelectSuccessfulRequestBySettings(param);
        }

        public void InsertTransference(VucemTransference transference)
        {
            SupplyTrack.DAL.VucemDAL dal = new SupplyTrack.DAL.VucemDAL();

            dal.InsertTransference(transference);
        }

        /// <summary>
        /// Message, flag and UTC timestamp are written onto the passed object before saving, so the
        /// caller's instance matches the stored row.
        /// </summary>
        public void UpdateTransferenceStatus(VucemTransference transference, bool successful, string message)
        {
            SupplyTrack.DAL.VucemDAL dal = new SupplyTrack.DAL.VucemDAL();
            
            transference.Message = message;
            transference.Successful = successful;
            transference.LastTransferenceUTC = System.DateTime.UtcNow;

            dal.UpdateTransferenceStatus(transference);
        }

        public void InsertRequest(VucemRequest request)
        {
            SupplyTrack.DAL.VucemDAL dal = new SupplyTrack.DAL.VucemDAL();

            dal.InsertRequest(request);
        }
       
        /// <summary>
        /// Answers whether a one-day range may be requested for a settings.
        /// TaskVucemListarPedimentos uses it to pick the next day and to stop requesting.
        /// </summary>
        public bool CheckPerformRequest(DateTime DateStart, DateTime DateEnd, int IdVucemSettings)
        {
            VucemDAL dal = new VucemDAL();

            return dal.CheckPerformRequest(DateStart, DateEnd, IdVucemSettings);
        }

        public bool CheckPerformTransference(VucemTransference transference)
        {
            VucemDAL dal = new VucemDAL();

            return dal.CheckPerformTransference(transference.IdVucemTransference);
        }
        
        /// <summary>
        /// Only Successful is set here; TransferListarPedimentos fills Message before calling.
        /// </summary>
        public void UpdateRequestStatus(VucemRequest request, bool successful)
        {
            VucemDAL dal = new VucemDAL();

            request.Successful = successful;
            
            dal.UpdateRequestStatus(request);
        }

        public int CreateLayoutRequest(Int32 IdCompany)
        {
            VucemDAL dal = new VucemDAL();

            return dal.CreateLayoutRequest(IdCompany);
        }

        public IList<VucemRequest> SearchVucemRequests(VucemFinder finder)
        {
            VucemDAL dal = new VucemDAL();            

            return dal.SearchVucemRequests(finder);
        }

        public IList<VucemTransference> SelectVucemTransferences(int IdVucemRequest)
        {
            VucemDAL dal = new VucemDAL();

            return dal.SelectVucemTransferences(IdVucemRequest);
        }

        public IList<VucemSettings> SearchVucemSettings()
        {
            VucemDAL dal = new VucemDAL();

            return dal.SearchVucemSettings();
        }


        /// <summary>
        /// Uploads a PDF attachment for digitalization and drives its StatusDigitalization. Null or
        /// 3 submits a new upload, 2 with an operation number queries the eDocument again, 1 is
        /// reported as already done, and any other state is an error. Every outcome is returned as
        /// messages, and state changes are saved on the attachment through AttachedFileBLL.
        /// </summary>
        public ResultMessages DigitalizarDocumentoVUCEM(int IdDocumentType, AttachedFile attachedFile, CompanyKey key)
        {
            //Inicializar el mnesaje a devolver
            ResultMessages Mensajes = new ResultMessages();

                //Crear objetos de los documentos
                BinaryFile attFile = new BinaryFile();
                BinaryFile finder = new BinaryFile();

                //Cargar el documento
                finder.FileGUID = attachedFile.FileGUID;
                // The binary content is loaded before any validation, so the lookup by FileGUID
                // runs even when the document type turns out to be invalid.
                attFile = new BinaryFileBLL(li).SelectBinaryFileByGUID(finder);

                //Crear objetos
                AttachedFileBLL attachedFileBll = new AttachedFileBLL(li);
                UserBLL usuarios = new UserBLL(li);

                //Si no se Selecciono el tipo de documento se envia un mensaje de error al usuario
                if (IdDocumentType <= 0)
                {
                    Mensajes.AddError(Resources.SupplyTrack.InvalidDocumentType);
                    return Mensajes;
                }
                // A file is accepted only if it exists, is non-empty, has ".pdf" somewhere in its
                // lower-cased name and is at most 104857600 bytes; a file of exactly that size
                // passes.
                if (attFile == null || attFile.FileLength <= 0 || !attFile.FileName.ToLower().Contains(".pdf") || attFile.FileLength > 104857600)
                {
                    Mensajes.AddError(Resources.SupplyTrack.InvalidVucemFile);
                    return Mensajes;
                }
                else
                //si las propiedades son correstaa se procede a consultar a la compania.
                    if (key != null)
                    {
                        //Obtiene la informacion del email del usuario que digitaliza el documento.
                        User User = new User();
                        // The email of the first user matching the current login is sent with the
                        // upload; an empty email stops the process with an error.
                        User = usuarios.SelectByLogin(new UserFinder() { Login = li.Login })[0];

                        //si no se tiene correo electronico se envia el mensaje de error al usuario.
                        if (string.IsNullOrEmpty(User.Email))
                        {
                            Mensajes.AddError(Resources.SupplyTrack.InvalidEMail);
                            return Mensajes;
                        }

                        // se crea el objeto de respuesta
                        SupplyTrack.Objects.VUCEM.registroDigitalizarDocumentoServiceResponse DigitalizarDocumentoRespuesta = new SupplyTrack.Objects.VUCEM.registroDigitalizarDocumentoServiceResponse();

                        // A new upload is made when the attachment was never submitted or its last
                        // submission failed (status 3).
                        if (!attachedFile.StatusDigitalization.HasValue || attachedFile.StatusDigitalization == 3)
                        {
                            //Generar Nuevo eDocument
                            try
                            {
                                //Llamado al Servicio
                                DigitalizarDocumentoRespuesta = SATDocumentoVUCEM.DigitalizarDocumento(User.Email, key.RFCCompany, IdDocumentType, attFile, key, attachedFile.IdAttachedFile);
                            }
                            catch (Exception ex)
                            {                                
                                // The exception is turned into an error on the response object
                                // created above, so the check below handles it like a failure the
                                // service reported and shows the exception text.
                                DigitalizarDocumentoRespuesta.respuestaBase.tieneError = true;
                                DigitalizarDocumentoRespuesta.respuestaBase.error.mensaje = new string[1];
                                DigitalizarDocumentoRespuesta.respuestaBase.error.mensaje[0] = ex.Message;                                
                            }                            

                            //si la respuesta es correcta se envia el mensaje de que el documento se subio correctamente.
                            if (DigitalizarDocumentoRespuesta != null && !DigitalizarDocumentoRespuesta.respuestaBase.tieneError && !DigitalizarDocumentoRespuesta.acuse.respuestaBase.tieneError && !string.IsNullOrEmpty(DigitalizarDocumentoRespuesta.acuse.numeroOperacion))
                            {
                                // Status 2 and the operation number are saved before the eDocument
                                // query, so if that query fails, a later call resumes at the
                                // status 2 branch instead of uploading again.
                                attachedFile.NumeroOperacion = DigitalizarDocumentoRespuesta.acuse.numeroOperacion;
                                attachedFile.StatusDigitalization = 2;
                                attachedFile.UserDigitalization = li.Login;
                                attachedFile.RFCDigitalizacionVUCEM = key.RFCsConsulta;
                                attachedFile.TipoDigitalizacionVUCEM = key.Tipo;
                                new AttachedFileBLL(li).UpdateAttachmentNumeroOperacion(attachedFile);

                                //Mensajes de la respuesta
                                if (DigitalizarDocumentoRespuesta.acuse.mensaje != null)
                                {
                                    Mensajes.AddMessage(string.Format(Resources.SupplyTrack.DocumentUploadedMsg, DigitalizarDocumentoRespuesta.acuse.mensaje));
                                }
                                else
                                    if (DigitalizarDocumentoRespuesta.acuse.respuestaBase.error.mensaje != null)
                                    {
                                        foreach (string Mensaje in DigitalizarDocumentoRespuesta.acuse.respuestaBase.error.mensaje)
                                        {
                                            Mensajes.AddMessage(string.Format(Resources.SupplyTrack.DocumentUploadedMsg, Mensaje));
                                        }
                                    }
                                    else
                                        if (DigitalizarDocumentoRespuesta.respuestaBase.error.mensaje != null)
                                        {
                                            foreach (string Mensaje in DigitalizarDocumentoRespuesta.respuestaBase.error.mensaje)
                                            {
                                                Mensajes.AddMessage(string.Format(Resources.SupplyTrack.DocumentUploadedMsg, Mensaje));
                                            }
                                        }
                                        else
                                        {
                                            Mensajes.AddMessage(Resources.SupplyTrack.DocumentUploaded);
                                        }

                                //Una vez que se obtiene el numero de operacion se busca el eDocument
                                this.ConsultaDigitalizarDocumentoVUCEM(DigitalizarDocumentoRespuesta.acuse.numeroOperacion, key.RFCCompany, key, Mensajes, attachedFile);
                                return Mensajes;
                            }
                            else
                            {
                                // A failed upload is saved as status 3 with the operation number
                                // cleared, which makes the next call upload again.
                                attachedFile.StatusDigitalization = 3;
                                attachedFile.NumeroOperacion = null;
                                attachedFile.UserDigitalization = li.Login;
                                new AttachedFileBLL(li).UpdateAttachmentNumeroOperacion(attachedFile);
                                //si la respuesta es incorrecta se envia el mensaje de error al usuario.
                                foreach (string Mensaje in DigitalizarDocumentoRespuesta.respuestaBase.error.mensaje)
                                {
                                    Mensajes.AddError(string.Format(Resources.SupplyTrack.DocumentError, Mensaje));
                                }
                                //Regresar mensaje
                                return Mensajes;
                            }
                        }
                        else
                            // esta en proceso de digitalizacion, y se tiene el número de operación
                            if (attachedFile.StatusDigitalization == 2 && !string.IsNullOrEmpty(attachedFile.NumeroOperacion))
                            {
                                // Attachments saved without the RFC and type used for
                                // digitalization get them from the current key before the query is
                                // repeated.
                                if (attachedFile.RFCDigitalizacionVUCEM == null)
                                {
                                    attachedFile.RFCDigitalizacionVUCEM = key.RFCsConsulta;
                                    attachedFile.TipoDigitalizacionVUCEM = key.Tipo;
                                    attachedFile.UserDigitalization = li.Login;
                                    new AttachedFileBLL(li).UpdateAttachmentNumeroOperacion(attachedFile);
                                }
                                //Se consulta de nuevo la información para verificar si ya existe el eDocument
                                this.ConsultaDigitalizarDocumentoVUCEM(attachedFile.NumeroOperacion, key.RFCCompany, key, Mensajes, attachedFile);
                                return Mensajes;
                            }
                            else
                                //El documento ya está digitalizado.
                                if (attachedFile.StatusDigitalization == 1)
                                {
                                    Mensajes.AddMessage(Resources.SupplyTrack.DocumentAlreadyDigitalized);
                                    return Mensajes;
                                }
                                else
                                {
                                    //Cuando no en ninguno de las anteriores devolver este mensaje.
                                    Mensajes.AddError(Resources.SupplyTrack.DocumentStatusUndefined);

                                    //Devolver el mensaje
                                    return Mensajes;
                                }
                    }
                    else
                    {
                        Mensajes.AddError(Resources.SupplyTrack.InvalidFiel);
                        return Mensajes;
                    }
        }

        /// <summary>
        /// Queries the eDocument for an operation number and saves the result on the attachment. On
        /// success it saves status 1 with eDocument and cadenaOriginal. Otherwise it saves status 2
        /// with eDocument cleared, so the attachment stays ready for another query. Messages are
        /// appended to the caller's list rather than returned.
        /// </summary>
        public void ConsultaDigitalizarDocumentoVUCEM(string numeroOperacion, string _rfc, CompanyKey _Company, ResultMessages Mensajes, AttachedFile attachedFile)
        {
            if (!string.IsNullOrEmpty(numeroOperacion))
            {
                //Creación de objeto para la respuesta del eDocument
                SupplyTrack.Objects.VUCEM.consultaDigitalizarDocumentoServiceResponse DigitalizarDocumentoEDocument = new SupplyTrack.Objects.VUCEM.consultaDigitalizarDocumentoServiceResponse();
                
                try
                {
                    //Llamado al método que consulta y regresa el eDocument
                    DigitalizarDocumentoEDocument = SATDocumentoVUCEM.ConsultaDigitalizarDocumento(numeroOperacion, _rfc, _Company, attachedFile.IdAttachedFile);    

                }
                catch (Exception ex)
                {                    
                    // An exception becomes a response error formatted with the ServiceProblem
                    // resource, so the branch below reports it like any other service failure.
                    DigitalizarDocumentoEDocument.respuestaBase.tieneError = true;
                    DigitalizarDocumentoEDocument.respuestaBase.error.mensaje = new string[1];
                    DigitalizarDocumentoEDocument.respuestaBase.error.mensaje[0] = string.Format(Resources.SupplyTrack.ServiceProblem, ex.Message);
                }

                //Si el servicio de webservice nos devuelve información sin error y se logro obtener el eDocument se guardan los datos en la base de datos
                if (DigitalizarDocumentoEDocument != null && !DigitalizarDocumentoEDocument.respuestaBase.tieneError && !string.IsNullOrEmpty(DigitalizarDocumentoEDocument.eDocument))
                {
                    attachedFile.eDocument = DigitalizarDocumentoEDocument.eDocument;
                    attachedFile.CadenaOriginal = DigitalizarDocumentoEDocument.cadenaOriginal;
                    attachedFile.StatusDigitalization = 1;
                    attachedFile.UserDigitalization = li.Login;
                    new AttachedFileBLL(li).UpdateAttachmentEDocument(attachedFile);

                    // Any texts the service returned alongside a successful eDocument are shown as
                    // messages next to the eDocument value.
                    if (DigitalizarDocumentoEDocument.respuestaBase.error.mensaje != null)
                    {
                        foreach (string Mensaje in DigitalizarDocumentoEDocument.respuestaBase.error.mensaje)
                        {
                            Mensajes.AddMessage(string.Format(Resources.SupplyTrack.EDocumentObtainedMsg, DigitalizarDocumentoEDocument.eDocument, Mensaje));
                        }
                    }
                    else
                    {
                        Mensajes.AddMessage(string.Format(Resources.SupplyTrack.EDocumentObtained, DigitalizarDocumentoEDocument.eDocument));
                    }
                }
                else
                {
                    //Si no se obtiene el eDocument se envian los mensajes de error
                    attachedFile.eDocument = null;
                    attachedFile.StatusDigitalization = 2;
                    attachedFile.UserDigitalization = li.Login;
                    new AttachedFileBLL(li).UpdateAttachmentEDocument(attachedFile);

                    if (DigitalizarDocumentoEDocument.respuestaBase.error.mensaje != null)
                    {
                        foreach (string Mensaje in DigitalizarDocumentoEDocument.respuestaBase.error.mensaje)
                        {
                            Mensajes.AddError(string.Format(Resources.SupplyTrack.EDocumentError, Mensaje));
                        }
                    }
                    else
                    {
                        // When the service gave no texts, the error text is built from the Without
                        // and Message resources joined directly.
                        Mensajes.AddError(string.Format(Resources.SupplyTrack.EDocumentError, Resources.SupplyTrack.Without + Resources.SupplyTrack.Message));
                    }
                }
            }
            else
            {
                Mensajes.AddError(Resources.SupplyTrack.InvalidOperationNumber);
            }
        }

        /// <summary>
        /// Refreshes the SAT status of each pedimento that PedimentosNoPagadosXCompania returns for
        /// each company. The per-pedimento result is not logged and control.Cancel is not checked.
        /// An exception from ConsultarStatusPedimento is not caught here and ends the whole task.
        /// </summary>
        public void TaskConsultarStatusPedimento(TaskControl control)
        {
            IList<CompanyKey> lstPswCompanies = new CompanyKeyDAL().SelectAllCompanyKey(new CompanyKeyFinder());

            if (lstPswCompanies.Count == 0)
            {
                control.Log.AddWarning("No SAT Settings found.");
                return;
            }

            foreach (CompanyKey objCompany in lstPswCompanies)
            {
                IList<Pedimento> lstSettings = new List<Pedimento>();
                PedimentoDAL pDAL = new PedimentoDAL();
                lstSettings = pDAL.PedimentosNoPagadosXCompania(objCompany.IdCompany);
                if (lstSettings.Count > 0)
                {
                    foreach (Pedimento p in lstSettings)
                    {
                        bool b = ConsultarStatusPedimento(p.AduanaDespacho, p.IdAduanaDespacho, p.Patente, p.IdPatente, p.NumeroPedimento, p.IdPrepedimento, objCompany);
                    }
                }
                else
                {
                    // A company with no such pedimentos only adds a log message.
                    control.Log.AddMessage("No pending Status transferences found.");
                    continue;
                }
            }
        }

        /// <summary>
        /// Brings the status history of one pedimento into a GALDARIOStatusSAT row and its detail
        /// rows. If a stored operation number exists for IdPedimento, it is reused and the row is
        /// updated. Otherwise the number comes from a full-pedimento query and a new row is
        /// inserted. Returns false when a needed response or the new row id is missing; parse
        /// failures on response fields throw to the caller.
        /// </summary>
        public bool ConsultarStatusPedimento(string Aduana, int IdAduana, string Patente, int IdPatente, string Pedimento, int IdPedimento, CompanyKey Company)
        {
            GALDARIOStatusSATDAL iexstDAL = new GALDARIOStatusSATDAL();
            GALDARIOStatusSAT galdarioSearch = new GALDARIOStatusSAT();
            galdarioSearch = iexstDAL.ConsultarNumOperacionXPedimento(IdPedimento);
            // A stored record is reused only when it carries a non-empty operation number;
            // otherwise the second branch asks the service for one.
            if (galdarioSearch != null && !string.IsNullOrEmpty(galdarioSearch.NumeroOperacion))
            {
                    SupplyTrack.Objects.VUCEM.consultarEstadoPedimentosPeticion pedEstatusPeticion = new SupplyTrack.Objects.VUCEM.consultarEstadoPedimentosPeticion();
                    pedEstatusPeticion.numeroOperacion = galdarioSearch.NumeroOperacion;
                    pedEstatusPeticion.peticion.aduana = Aduana;
                    pedEstatusPeticion.peticion.patente = Patente;
                    pedEstatusPeticion.peticion.pedimento = long.Parse(Pedimento);

                    // Null means building the envelope, the call or deserialization failed,
                    // because ConsultarEstatusPedimento swallows the exception.
                    SupplyTrack.Objects.Estatus.consultarEstadoPedimentosRespuesta pedEstatusRespuesta = ConsultarEstatusPedimento(pedEstatusPeticion, Company);
                    if (pedEstatusRespuesta != null)
                    {
                        GALDARIOStatusSAT GALDARIOStatus = new GALDARIOStatusSAT();
                        GALDARIOStatus.IdPrepedimento = IdPedimento;
                        GALDARIOStatus.NumeroOperacion = galdarioSearch.NumeroOperacion;
                        GALDARIOStatus.Pedimento = Pedimento;
                        GALDARIOStatus.Aduana = Aduana;
                        GALDARIOStatus.Patente = Patente;
                        GALDARIOStatus.NumeroPrevalidador = pedEstatusRespuesta.Pedimento.numeroPrevalidador;
                        GALDARIOStatus.DescripcionPrevalidador = pedEstatusRespuesta.Pedimento.descripcionPrevalidador;
                        // DateTime.Parse reads fechaEstado with the current culture and throws on
                        // a value it cannot read.
                        GALDARIOStatus.FechaEstado = DateTime.Parse(pedEstatusRespuesta.Pedimento.fechaEstado);
                        GALDARIOStatus.ModifiedDate = DateTime.Now;

                        GALDARIOStatusSAT GALDARIOStatus2 = new GALDARIOStatusSAT();
                        // The stored row is read by operation number to get the
                        // IdGALDARIOStatusSAT that the detail rows point to.
                        GALDARIOStatus2 = iexstDAL.SelectGALDARIOStatusSATByNumeroOperacion(GALDARIOStatus);

                        // The row is updated with the prevalidator and state date just read from
                        // the service.
                        iexstDAL.UpdateGALDARIOStatusSAT(GALDARIOStatus);

                        if (GALDARIOStatus2 != null)
                        {
                            int IdGALDARIOEstatusSAT = GALDARIOStatus2.IdGALDARIOStatusSAT;

                            // Details are written only when that row was found with a positive id;
                            // the method returns true either way.
                            if (IdGALDARIOEstatusSAT > 0)
                            {
                                int estados = pedEstatusRespuesta.Pedimento.EstadosPedimento.Length;
                                if (estados > 0)
                                {
                                    // Each state in the response becomes one candidate detail row.
                                    for (int j = 0; j < estados; j++)
                                    {
                                        GALDARIOStatusSATDetail galdaRioStatusSATDetail = new GALDARIOStatusSATDetail();
                                        galdaRioStatusSATDetail.IdGALDARIOEstatusSAT = IdGALDARIOEstatusSAT;
                                        StatusSATDAL statDal = new StatusSATDAL();
                                        StatusSAT statSAT = new StatusSAT();

                                        // Estado 2 maps to the status returned by
                                        // SelectIdStatusSATClaveBanco, and any other estado is
                                        // resolved through its subEstado code. Both values go
                                        // through int.Parse, so a non-numeric value throws.
                                        if (int.Parse(pedEstatusRespuesta.Pedimento.EstadosPedimento[j].estado) == 2)
                                        {
                                            statSAT = statDal.SelectIdStatusSATClaveBanco();
                                            galdaRioStatusSATDetail.IdStatus = statSAT.IdStatusSAT;
                                        }
                                        else
                                        {
                                            statSAT = statDal.SelectIdStatusSATBySubStatusCode(int.Parse(pedEstatusRespuesta.Pedimento.EstadosPedimento[j].subEstado));
                                            galdaRioStatusSATDetail.IdStatus = statSAT.IdStatusSAT;
                                        }
                                        galdaRioStatusSATDetail.Secuencia = int.Parse(pedEstatusRespuesta.Pedimento.EstadosPedimento[j].secuencia);

                                        bool ExisteDetalles = true;
                                        // Only a positive secuencia links a Remesa: the first
                                        // remesa of this prepedimento whose Number equals the
                                        // secuencia. Example: secuencia "3" looks up remesa number
                                        // 3.
                                        if (int.Parse(pedEstatusRespuesta.Pedimento.EstadosPedimento[j].secuencia) > 0)
                                        {
                                            RemesaBLL remDal = new RemesaBLL(this.li);
                                            Remesa rem = new Remesa();
                                            IList<Remesa> remList = new List<Remesa>();
                                            rem.IdPrepedimento = IdPedimento;
                                            rem.Number = int.Parse(pedEstatusRespuesta.Pedimento.EstadosPedimento[j].secuencia);
                                            remList = remDal.Select(rem);

                                            if (remList.Count > 0)
                                            {
                                                galdaRioStatusSATDetail.IdRemesa = remList[0].IdRemesa;
                                            }
                                            if (pedEstatusRespuesta.Pedimento.EstadosPedimento[j].factura != null)
                                            {
                                                galdaRioStatusSATDetail.Factura = pedEstatusRespuesta.Pedimento.EstadosPedimento[j].factura;
                                            }

                                            if (pedEstatusRespuesta.Pedimento.EstadosPedimento[j].cantidad != null)
                                            {
                                                // decimal.Parse uses the current culture, so the
                                                // decimal separator in cantidad and valor has to
                                                // match it.
                                                galdaRioStatusSATDetail.Cantidad = decimal.Parse(pedEstatusRespuesta.Pedimento.EstadosPedimento[j].cantidad);
                                            }

                                            if (pedEstatusRespuesta.Pedimento.EstadosPedimento[j].valor != null)
                                            {
                                                galdaRioStatusSATDetail.Valor = decimal.Parse(pedEstatusRespuesta.Pedimento.EstadosPedimento[j].valor);
                                            }

                                            // Both conditions together amount to cantidad and
                                            // valor being null, whatever factura holds, and such a
                                            // state is not inserted. Example: secuencia 3 with
                                            // only factura "F1" is skipped, while secuencia 3 with
                                            // valor "10.5" is inserted with Valor 10.5. A
                                            // secuencia of 0 always keeps ExisteDetalles true.
                                            if ((pedEstatusRespuesta.Pedimento.EstadosPedimento[j].factura == null && pedEstatusRespuesta.Pedimento.EstadosPedimento[j].cantidad == null && pedEstatusRespuesta.Pedimento.EstadosPedimento[j].valor == null) ||
                                                (pedEstatusRespuesta.Pedimento.EstadosPedimento[j].factura != null && pedEstatusRespuesta.Pedimento.EstadosPedimento[j].cantidad == null && pedEstatusRespuesta.Pedimento.EstadosPedimento[j].valor == null))
                                            {
                                                ExisteDetalles = false;
                                            }
                                        }

                                        galdaRioStatusSATDetail.ModifiedDate = DateTime.Now;
                                        GALDARIOStatusSATDetailDAL iexstsatdDAL = new GALDARIOStatusSATDetailDAL();
                                        GALDARIOStatusSATDetail iexstatsatSearchdetail = new GALDARIOStatusSATDetail();
                                        // An existing detail found by SelectByUniqueKey is left as
                                        // it is and not inserted again, so repeated runs do not
                                        // duplicate states already stored.
                                        iexstatsatSearchdetail = iexstsatdDAL.SelectByUniqueKey(galdaRioStatusSATDetail);//Se obtiene el id de la secuencia en tabla GALDARIOEstatusSAT
                                        if (iexstatsatSearchdetail == null)
                                        {
                                            if (ExisteDetalles)
                                            {
                                                iexstsatdDAL.InsertGALDARIOStatusSATDetail(galdaRioStatusSATDetail);
                                            }
                                        }

                                    }
                                }
                            }
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
            }
            else
            {                
                // With no usable stored record, the full-pedimento query is made only to get the
                // operation number for the status query.
                SupplyTrack.Objects.VUCEM.consultarPedimentoCompletoPeticion pedPeticion = new SupplyTrack.Objects.VUCEM.consultarPedimentoCompletoPeticion();
                pedPeticion.peticion.aduana = Aduana;
                pedPeticion.peticion.patente = Patente;
                pedPeticion.peticion.pedimento = long.Parse(Pedimento);
                consultarPedimentoCompletoRespuesta pedPetRespuesta = ConsultarPedimentoCompleto(pedPeticion, Company);
                if (pedPetRespuesta != null)
                {
                    if (!string.IsNullOrEmpty(pedPetRespuesta.NumeroOperacion))
                    {
                        string numOperacion = string.Empty;
                        numOperacion = pedPetRespuesta.NumeroOperacion;

                        SupplyTrack.Objects.VUCEM.consultarEstadoPedimentosPeticion pedEstatusPeticion = new SupplyTrack.Objects.VUCEM.consultarEstadoPedimentosPeticion();
                        pedEstatusPeticion.numeroOperacion = numOperacion;
                        pedEstatusPeticion.peticion.aduana = Aduana;
                        pedEstatusPeticion.peticion.patente = Patente;
                        pedEstatusPeticion.peticion.pedimento = long.Parse(Pedimento);

                        SupplyTrack.Objects.Estatus.consultarEstadoPedimentosRespuesta pedEstatusRespuesta = ConsultarEstatusPedimento(pedEstatusPeticion, Company);
                        if (pedEstatusRespuesta != null)
                        {
                            GALDARIOStatusSAT GALDARIOStatus = new GALDARIOStatusSAT();
                            GALDARIOStatus.IdPrepedimento = IdPedimento;
                            GALDARIOStatus.NumeroOperacion = numOperacion;
                            GALDARIOStatus.Pedimento = Pedimento;
                            GALDARIOStatus.Aduana = Aduana;
                            GALDARIOStatus.Patente = Patente;
                            GALDARIOStatus.NumeroPrevalidador = pedEstatusRespuesta.Pedimento.numeroPrevalidador;
                            GALDARIOStatus.DescripcionPrevalidador = pedEstatusRespuesta.Pedimento.descripcionPrevalidador;
                            GALDARIOStatus.FechaEstado = DateTime.Parse(pedEstatusRespuesta.Pedimento.fechaEstado);
                            GALDARIOStatus.ModifiedDate = DateTime.Now;

                            // A new row is inserted, and its returned id must be positive for
                            // details to be written and for the method to return true.
                            int IdGALDARIOEstatusSAT = iexstDAL.InsertGALDARIOStatusSAT(GALDARIOStatus);

                            if (IdGALDARIOEstatusSAT > 0)
                            {
                                // The detail loop applies the same estado, remesa, decimal and
                                // duplicate rules as in the first branch.
                                int estados = pedEstatusRespuesta.Pedimento.EstadosPedimento.Length;
                                if (estados > 0)
                                {
                                    for (int j = 0; j < estados; j++)
                                    {
                                        GALDARIOStatusSATDetail galdaRioStatusSATDetail = new GALDARIOStatusSATDetail();
                                        galdaRioStatusSATDetail.IdGALDARIOEstatusSAT = IdGALDARIOEstatusSAT;
                                        StatusSATDAL statDal = new StatusSATDAL();
                                        StatusSAT statSAT = new StatusSAT();

                                        if (int.Parse(pedEstatusRespuesta.Pedimento.EstadosPedimento[j].estado) == 2)
                                        {
                                            statSAT = statDal.SelectIdStatusSATClaveBanco();
                                            galdaRioStatusSATDetail.IdStatus = statSAT.IdStatusSAT;
                                        }
                                        else
                                        {
                                            statSAT = statDal.SelectIdStatusSATBySubStatusCode(int.Parse(pedEstatusRespuesta.Pedimento.EstadosPedimento[j].subEstado));
                                            galdaRioStatusSATDetail.IdStatus = statSAT.IdStatusSAT;
                                        }
                                        galdaRioStatusSATDetail.Secuencia = int.Parse(pedEstatusRespuesta.Pedimento.EstadosPedimento[j].secuencia);

                                        bool ExisteDetalles = true;
                                        if (int.Parse(pedEstatusRespuesta.Pedimento.EstadosPedimento[j].secuencia) > 0)
                                        {
                                            RemesaBLL remDal = new RemesaBLL(this.li);
                                            Remesa rem = new Remesa();
                                            IList<Remesa> remList = new List<Remesa>();

                                            rem.IdPrepedimento = IdPedimento;
                                            rem.Number = int.Parse(pedEstatusRespuesta.Pedimento.EstadosPedimento[j].secuencia);
                                            remList = remDal.Select(rem);

                                            if (remList.Count > 0)
                                            {
                                                galdaRioStatusSATDetail.IdRemesa = remList[0].IdRemesa;
                                            }

                                            if (pedEstatusRespuesta.Pedimento.EstadosPedimento[j].factura != null)
                                            {
                                                galdaRioStatusSATDetail.Factura = pedEstatusRespuesta.Pedimento.EstadosPedimento[j].factura;
                                            }

                                            if (pedEstatusRespuesta.Pedimento.EstadosPedimento[j].cantidad != null)
                                            {
                                                galdaRioStatusSATDetail.Cantidad = decimal.Parse(pedEstatusRespuesta.Pedimento.EstadosPedimento[j].cantidad);
                                            }

                                            if (pedEstatusRespuesta.Pedimento.EstadosPedimento[j].valor != null)
                                            {
                                                galdaRioStatusSATDetail.Valor = decimal.Parse(pedEstatusRespuesta.Pedimento.EstadosPedimento[j].valor);
                                            }

                                            if ((pedEstatusRespuesta.Pedimento.EstadosPedimento[j].factura == null && pedEstatusRespuesta.Pedimento.EstadosPedimento[j].cantidad == null && pedEstatusRespuesta.Pedimento.EstadosPedimento[j].valor == null) ||
                                                (pedEstatusRespuesta.Pedimento.EstadosPedimento[j].factura != null && pedEstatusRespuesta.Pedimento.EstadosPedimento[j].cantidad == null && pedEstatusRespuesta.Pedimento.EstadosPedimento[j].valor == null))
                                            {
                                                ExisteDetalles = false;
                                            }
                                        }

                                        galdaRioStatusSATDetail.ModifiedDate = DateTime.Now;

                                        GALDARIOStatusSATDetailDAL iexstsatdDAL = new GALDARIOStatusSATDetailDAL();
                                        GALDARIOStatusSATDetail iexstatsatSearchdetail = new GALDARIOStatusSATDetail();
                                        iexstatsatSearchdetail = iexstsatdDAL.SelectByUniqueKey(galdaRioStatusSATDetail);//Se obtiene el id de la secuencia en tabla GALDARIOEstatusSAT

                                        if (iexstatsatSearchdetail == null)
                                        {
                                            if (ExisteDetalles)
                                            {
                                                iexstsatdDAL.InsertGALDARIOStatusSATDetail(galdaRioStatusSATDetail);
                                            }
                                        }

                                    }
                                }
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }

                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Builds a SOAP request for the full pedimento and sends it through the web service
        /// configured as ConsultarPedimentoCompletoService, then deserializes the reply body. Any
        /// exception on the way yields null, which ConsultarStatusPedimento treats as no answer.
        /// </summary>
        public consultarPedimentoCompletoRespuesta ConsultarPedimentoCompleto(consultarPedimentoCompletoPeticion PedimentoCompletoPeticion, CompanyKey CompanyKey)
        {
            XmlDocument XmlDocumentRequest = new XmlDocument();

            XmlDocument XmlDocumentResponse = new XmlDocument();

            consultarPedimentoCompletoRespuesta response = new consultarPedimentoCompletoRespuesta();
            try
            {
                XmlDocumentRequest = generateXML(PedimentoCompletoPeticion, CompanyKey);
                if (XmlDocumentRequest != null)
                {
                    XmlDocumentResponse = CallWebServices(XmlDocumentRequest, "ConsultarPedimentoCompletoService");

                }
                // If no request was built, the still-empty response document has no S:Body
                // element, so generateResponse returns null.
                response = generateResponse(XmlDocumentResponse);

                return response;
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Sends an envelope through the WebServiceExternal configuration registered under p_NameWS
        /// and returns the XML reply. A blank name, a name without configuration and any call
        /// failure all surface as one exception. Its text is the ErrorCallWebServicesCOVE resource
        /// followed by the original message.
        /// </summary>
        private XmlDocument CallWebServices(XmlDocument XmlData, string p_NameWS)
        {
            try
            {
                if (string.IsNullOrEmpty(p_NameWS))
                {
                    throw new Exception(Resources.Errors.WSNameIsNullOrEmpty);
                }

                XmlDocument XMLresult = new XmlDocument();

                WebServiceExternalBLL blWebService = new WebServiceExternalBLL(this.li);
                IList<WebServiceExternal> WSExternal = blWebService.Select(new WebServiceExternal
                {
                    Name = p_NameWS
                });

                if (WSExternal.Count > 0)
                {
                    // When several configurations share the name, the first one returned is used,
                    // with the envelope attached before the call.
                    WebServiceExternal WS_Found = WSExternal[0];
                    WS_Found.XmlData = XmlData;

                    //Call Service
                    XMLresult = blWebService.CallWebService(WS_Found);


                }
                else
                {
                    // #NameWS# in the resource text is replaced by the service name.
                    throw new Exception(Resources.SupplyTrack.ThereIsNotConfigurationForWS.Replace("#NameWS#", p_NameWS));
                }

                return XMLresult;
            }
            catch (Exception ex)
            {
                throw new Exception(Resources.Errors.ErrorCallWebServicesCOVE + " " + ex.Message);
            }
        }

        /// <summary>
        /// Writes a SOAP envelope by hand. The header holds a WS-Security UsernameToken with the
        /// company key's UserWebServices and PasswordWebServices values, and the body holds the
        /// serialized request. The text is then loaded into an XmlDocument, which throws if the
        /// writer produced malformed XML.
        /// </summary>
        private static XmlDocument generateXML(consultarPedimentoCompletoPeticion request, CompanyKey _Company)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(request.GetType());

            TextWriter writer = new StringWriter();
            XmlTextWriter xmlwriter = new XmlTextWriter(writer);
            //Writing SOAP Enveloper
            xmlwriter.WriteStartElement("soapenv", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
            //Writing SOAP Header
            xmlwriter.WriteStartElement("soapenv", "Header", null);
            xmlwriter.WriteStartElement("wsse", "Security", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
            xmlwriter.WriteStartElement("wsse", "UsernameToken", null);
            xmlwriter.WriteStartElement("wsse", "Username", null);
            // Concatenating with empty strings turns a null value into an empty string before it
            // is written.
            xmlwriter.WriteString("" + _Company.UserWebServices + "");
            xmlwriter.WriteEndElement();
            xmlwriter.WriteStartElement("wsse", "Password", null);
            xmlwriter.WriteString("" + _Company.PasswordWebServices + "");
            xmlwriter.WriteEndElement();

            // These three calls close UsernameToken, Security and Header in that order, leaving
            // Envelope open for the body.
            xmlwriter.WriteEndElement();
            xmlwriter.WriteEndElement();
            xmlwriter.WriteEndElement();
            //Write op Body Parameters;
            //Add namespace because, its required;
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Binding the con and com prefixes makes the serializer write the request's elements
            // with these prefixes instead of generated ones.
            ns.Add("con", "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto");
            ns.Add("com", "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes");

            xmlwriter.WriteStartElement("soapenv", "Body", null);
            serializer.Serialize(xmlwriter, request, ns);

            //Close namespaces, body and doc.
            xmlwriter.WriteEndElement();
            // Body and then Envelope are closed, and the writer is closed before ToString reads
            // the finished text.
            xmlwriter.WriteEndElement();

            xmlwriter.Close();
            writer.Close();
            XmlDocument log = new XmlDocument();
            log.LoadXml(writer.ToString());
            if (log != null)
                return log;
            return null;
        }
        /// <summary>
        /// Builds the same envelope as generateXML; only the namespace bound to the con prefix
        /// differs, to match the status service.
        /// </summary>
        private static XmlDocument generateEstatusXML(SupplyTrack.Objects.VUCEM.consultarEstadoPedimentosPeticion request, CompanyKey _Company)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(request.GetType());

            TextWriter writer = new StringWriter();
            XmlTextWriter xmlwriter = new XmlTextWriter(writer);
            //Writing SOAP Enveloper
            xmlwriter.WriteStartElement("soapenv", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
            //Writing SOAP Header
            xmlwriter.WriteStartElement("soapenv", "Header", null);
            xmlwriter.WriteStartElement("wsse", "Security", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
            xmlwriter.WriteStartElement("wsse", "UsernameToken", null);
            xmlwriter.WriteStartElement("wsse", "Username", null);
            xmlwriter.WriteString("" + _Company.UserWebServices + "");
            xmlwriter.WriteEndElement();
            xmlwriter.WriteStartElement("wsse", "Password", null);
            xmlwriter.WriteString("" + _Company.PasswordWebServices + "");
            xmlwriter.WriteEndElement();

            xmlwriter.WriteEndElement();
            xmlwriter.WriteEndElement();
            xmlwriter.WriteEndElement();
            //Write op Body Parameters;
            //Add namespace because, its required;
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("con", "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarestadopedimentos");
            ns.Add("com", "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes");

            xmlwriter.WriteStartElement("soapenv", "Body", null);
            serializer.Serialize(xmlwriter, request, ns);

            //Close namespaces, body and doc.
            xmlwriter.WriteEndElement();
            xmlwriter.WriteEndElement();

            xmlwriter.Close();
            writer.Close();
            XmlDocument log = new XmlDocument();
            log.LoadXml(writer.ToString());
            if (log != null)
                return log;
            return null;
        }
        /// <summary>
        /// Turns a SOAP reply into a consultarPedimentoCompletoRespuesta by taking the first
        /// element named exactly S:Body, stripping namespaces from its inner XML and deserializing
        /// the result. A reply with another envelope prefix, an empty body or content that does not
        /// match the type produces null.
        /// </summary>
        private static consultarPedimentoCompletoRespuesta generateResponse(XmlDocument ResponseDoc)
        {
            consultarPedimentoCompletoRespuesta response = new consultarPedimentoCompletoRespuesta();
            try
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(consultarPedimentoCompletoRespuesta));
                // GetElementsByTagName matches the qualified name, so the envelope prefix must be
                // S; XElement.Parse later also needs the body to hold a single root element.
                string cleanXML = ResponseDoc.GetElementsByTagName("S:Body")[0].InnerXml;
                cleanXML = RemoveAllNamespaces(cleanXML);
                var byteArray = Encoding.UTF8.GetBytes(cleanXML);
                var stream = new MemoryStream(byteArray);
                XmlReader readerResponse = new XmlTextReader(stream);
                object responseobjectXML = serializer.Deserialize(readerResponse);
                response = (consultarPedimentoCompletoRespuesta)responseobjectXML;
            }
            catch (Exception)
            {
                response = null;
                return null;
            }
            return response;
        }
        /// <summary>
        /// Follows the same steps as generateResponse for the status reply type.
        /// </summary>
        private static SupplyTrack.Objects.Estatus.consultarEstadoPedimentosRespuesta generateResponseEstatusPedimento(XmlDocument ResponseDoc)
        {
            SupplyTrack.Objects.Estatus.consultarEstadoPedimentosRespuesta response = new SupplyTrack.Objects.Estatus.consultarEstadoPedimentosRespuesta();
            try
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(SupplyTrack.Objects.Estatus.consultarEstadoPedimentosRespuesta));
                string cleanXML = ResponseDoc.GetElementsByTagName("S:Body")[0].InnerXml;
                cleanXML = RemoveAllNamespaces(cleanXML);
                var byteArray = Encoding.UTF8.GetBytes(cleanXML);
                var stream = new MemoryStream(byteArray);
                XmlReader readerResponse = new XmlTextReader(stream);
                object responseobjectXML = serializer.Deserialize(readerResponse);
                response = (SupplyTrack.Objects.Estatus.consultarEstadoPedimentosRespuesta)responseobjectXML;
                return response;
            }
            catch (Exception)
            {
                response = null;
                return null;
            }
        }
        /// <summary>
        /// Parses the string, strips the namespace from every element and serializes the tree back
        /// to text.
        /// </summary>
        private static string RemoveAllNamespaces(string xmlDocument)
        {
            var xmlDocumentWithoutNs = RemoveAllNamespaces(XElement.Parse(xmlDocument));

            return xmlDocumentWithoutNs.ToString();
        }
        /// <summary>
        /// Rebuilds the tree with local names only. A leaf keeps its value and attributes, but an
        /// element with children keeps only its child elements, losing its attributes. Example:
        /// &lt;a:x&gt;&lt;a:y k="1"&gt;5&lt;/a:y&gt;&lt;/a:x&gt; becomes &lt;x&gt;&lt;y
        /// k="1"&gt;5&lt;/y&gt;&lt;/x&gt;.
        /// </summary>
        private static XElement RemoveAllNamespaces(XElement xmlDocument)
        {
            if (!xmlDocument.HasElements)
            {
                XElement xElement = new XElement(xmlDocument.Name.LocalName);
                xElement.Value = xmlDocument.Value;

                foreach (XAttribute attribute in xmlDocument.Attributes())
                    xElement.Add(attribute);

                return xElement;
            }
            return new XElement(xmlDocument.Name.LocalName, xmlDocument.Elements().Select(el => RemoveAllNamespaces(el)));
        }

        /// <summary>
        /// Follows the same pattern as ConsultarPedimentoCompleto for the service configured as
        /// ConsultarEstadoPedimentosService; any failure returns null, and callers must check for
        /// it.
        /// </summary>
        public SupplyTrack.Objects.Estatus.consultarEstadoPedimentosRespuesta ConsultarEstatusPedimento(SupplyTrack.Objects.VUCEM.consultarEstadoPedimentosPeticion EstadoPedimentoPeticion, CompanyKey CompanyKey)
        {
            XmlDocument XmlDocumentRequest = new XmlDocument();

            XmlDocument XmlDocumentResponse = new XmlDocument();

            SupplyTrack.Objects.Estatus.consultarEstadoPedimentosRespuesta response = new SupplyTrack.Objects.Estatus.consultarEstadoPedimentosRespuesta();
            try
            {
                XmlDocumentRequest = generateEstatusXML(EstadoPedimentoPeticion, CompanyKey);
                if (XmlDocumentRequest != null)
                {
                    XmlDocumentResponse = CallWebServices(XmlDocumentRequest, "ConsultarEstadoPedimentosService");
                }
                response = generateResponseEstatusPedimento(XmlDocumentResponse);
                return response;
            }
            catch (Exception)
            {
                response = null;
                return null;
            }


        }

    }
}
