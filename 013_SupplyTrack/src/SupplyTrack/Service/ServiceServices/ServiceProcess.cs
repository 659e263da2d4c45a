/*
 * Runs one request/response exchange for an external application over a ServiceStream opened with
 * that application's symmetric key. ReadRequest expects a request header first. It loads the
 * company lists from the header and resolves the requesting company to an enabled entity. It then
 * checks that every listed entity is enabled and authenticates the user before handing the rest of
 * the stream to the subclass's read_request. Any failure there is kept in fatal_error, which
 * WriteResponse checks later, so ReadRequest must run before WriteResponse on the same instance.
 * WriteResponse always sends a response header before the subclass's write_response adds its own
 * objects.
 */
using InventoryEngine.Shared.Communication;
using InventoryEngine.Shared.Communication.Synchronization;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using InventoryEngine.Shared.Tools;
using InventoryEngine.Shared.ObjectModels;

namespace SupplyTrack.InventoryEngine.Service
{
    public abstract class ServiceProcess
    {
        private const int DELAY = 1000;

        public readonly ServiceType Mode;
        protected readonly ServerSession Session;
        protected readonly ExternalApplication Application;
        protected ExternalUser User;
        /// <summary>
        /// Copied once from the application; both the read stream and the write stream are opened
        /// with it.
        /// </summary>
        private readonly string key;
        protected List<SyncCompany> ListCompanies;
        protected List<Entidad> ListEntidades;
        /// <summary>
        /// The -1 start value means no entity has been resolved; ReadRequest treats anything at or
        /// below zero after its lookup as a failure.
        /// </summary>
        protected int IdEntidadRequest;
        protected Char RequestDataBaseControlBy;
        protected List<Entidad> ListCompaniesRequiredByRFC;

        public ServiceProcess(ServiceType mode, ServerSession session, ExternalApplication application)
        {
            Session = session;
            Application = application;
            key = application.SymmetricKey;
            ListCompanies = new List<SyncCompany>();
            ListEntidades = new List<Entidad>();
            IdEntidadRequest = -1;
            ListCompaniesRequiredByRFC = new List<Entidad>();
        }

        /// <summary>
        /// Set only by ReadRequest's catch block; WriteResponse reads it to choose between a fatal
        /// header and a normal response.
        /// </summary>
        private Exception fatal_error = null;
        /// <summary>
        /// Steps run in a fixed order: header, requesting entity, enabled-entity check,
        /// authentication, then the subclass read. On success it reads and discards the rest of the
        /// raw stream in 1024-byte chunks until Read returns 0.
        /// </summary>
        public void ReadRequest(Stream stream, ProgressMeter progress, Queue<ServiceObject> service_objects)
        {
            ExternalApplicationBLL ex = new ExternalApplicationBLL(Session);
            using (ServiceStream input = new ServiceStream(stream, key, FileAccess.Read))
            {
                try
                {
                    ServiceObject request_header = input.ReadObject();
                    if (request_header is ServiceRequestHeader)
                    {
                        ServiceRequestHeader hdr = request_header as ServiceRequestHeader;
                        ListCompanies = hdr.ListCompanies;
                        // Each company id is looked up as an Entidad, and companies with no match
                        // are dropped, so this list can be shorter than hdr.ListCompanies.
                        ListEntidades = ConverterToListEntidad(hdr.ListCompanies);
                        Guid? companyRequest = new Guid?(hdr.CompanyGuidRequest.Value);
                        RequestDataBaseControlBy = hdr.RequestControlDataBaseBy;
                        ListCompaniesRequiredByRFC = ConverterToListEntidad(hdr.ListCompaniesRequiredByRFC);

                        #region validate if a entity is enabled in ExternalApplicationXEntity
                        ExternalApplicationBLL bllExternalApplication = new ExternalApplicationBLL(Session);
                        ExternalApplicationXEntity expQuery = new ExternalApplicationXEntity();
                        expQuery.IdExternalApplication = Application.IdExternalApplication;
                        IList<ExternalApplicationXEntity> lstExternalApplicationXEntity= bllExternalApplication.SelectExternalApplicationXEntity(expQuery);
                        // Takes the IdEntidad of the first enabled row whose entity guid equals
                        // the requested company guid; with rows for entities 4 and 9 and a guid
                        // matching the second row, IdEntidadRequest becomes 9.
                        if (lstExternalApplicationXEntity.Count > 0)
                        {
                            foreach (ExternalApplicationXEntity extXEntity in lstExternalApplicationXEntity)
                            {
                                if (extXEntity.ObjectGuidEntity == companyRequest.Value)
                                {
                                    IdEntidadRequest = extXEntity.IdEntidad;
                                    break;
                                }  
                            }
                        }
                        // Covers both an application with no enabled rows and a guid that matched
                        // none of them.
                        if (IdEntidadRequest <= 0)
                        {
                            throw new ServiceException("Request company not in external application by entity");
                        }
                        // Runs only after the requester is confirmed, and checks the converted
                        // ListEntidades field against the same enabled rows.
                        ValidateExternalApplicationXEntity(ListCompanies, lstExternalApplicationXEntity);
                        #endregion

                        // Credentials are checked only after the entity checks pass, so an entity
                        // error is reported before a bad password.
                        User = ex.AuthenticateUser(Application.IdExternalApplication, hdr.UserName, hdr.AccessCode);
                        if (User == null)
                        {
                            throw new ServiceException("Invalid username or password.");
                        }
                    }
                    else
                    {
                        throw new ServiceException("Expected authentication block.");
                    }

                    read_request(input, progress, service_objects);
                }
                catch (Exception ex1)
                {
                    fatal_error = ex1;
                    throw new Exception("Fatal Error: " + ex1.Message, ex1);
                }
            }

            while (stream.Read(new byte[1024], 0, 1024) > 0) ;
        }

        /// <summary>
        /// For each entity, scans the enabled rows for the same IdEntidad and collects every entity
        /// with no match. It then throws one ServiceException listing them all, so the client sees
        /// each missing entity at once rather than only the first.
        /// </summary>
        private void ValidateExternalApplicationXEntity(List<SyncCompany> ListCompanies, IList<ExternalApplicationXEntity> lstExternalApplicationXEntity)
        {
            List<Entidad> lstCompaniesNotInEntityExternalApplication = new List<Entidad>();
            Boolean existCompany;
            foreach (Entidad companySync in ListEntidades)
            {
                existCompany = false;
                foreach (ExternalApplicationXEntity extXEntity in lstExternalApplicationXEntity)
                {
                    if (companySync.IdEntidad == extXEntity.IdEntidad)
                    {
                        existCompany = true;
                        break;
                    }
                }
                if (! existCompany)
                {
                    lstCompaniesNotInEntityExternalApplication.Add(companySync);
                }
            }
            if (lstCompaniesNotInEntityExternalApplication.Count > 0)
            {
                StringBuilder buildError = new StringBuilder();
                for (int i= 0; i < lstCompaniesNotInEntityExternalApplication.Count;i++)
                {
                    String msgError = "The entity {0} not exists in applications by entity";
                    msgError = String.Format(msgError, lstCompaniesNotInEntityExternalApplication[i].NumeroEntidad + " / "
                        + lstCompaniesNotInEntityExternalApplication[i].RazonSocial );
                    buildError.Append(msgError);
                    // Entries are joined by line breaks with none after the last; two missing
                    // entities give two lines.
                    if ( (i + 1) < lstCompaniesNotInEntityExternalApplication.Count)
                    {
                        buildError.AppendLine();
                    }
                }
                throw new ServiceException(buildError.ToString());
            }
        }

        /// <summary>
        /// Opens the output with the same key; if reading failed, only a header with FatalError
        /// true is sent and write_response is skipped.
        /// </summary>
        public void WriteResponse(Stream stream, ProgressMeter progress)
        {
            using (ServiceStream output = new ServiceStream(stream, key, FileAccess.Write))
            {
                if (fatal_error != null)
                {
                    ServiceResponseHeader response = new ServiceResponseHeader();
                    response.FatalError = true;
                    // Falls back to the full exception text when Message is null.
                    response.Message = fatal_error.Message ?? fatal_error.ToString();
                    output.SendObject(response);
                }
                else
                {
                    ServiceResponseHeader response = new ServiceResponseHeader();
                    response.FatalError = false;
                    response.Message = null;
                    output.SendObject(response);
                    // The success header is already sent at this point, so a failure in
                    // write_response is reported in-stream as an Error ServiceMessage and then
                    // rethrown wrapped.
                    try
                    {
                        write_response(output, progress);
                    }
                    catch (Exception e)
                    {
                        output.SendObject(new ServiceMessage()
                        {
                            MessageType = global::InventoryEngine.Shared.Tools.MessageType.Error,
                            MessageText = e.Message ?? e.ToString()
                        });

                        throw new Exception("Fatal error: " + e.Message, e);
                    }
                }
            }
        }

        protected abstract void read_request(ServiceStream input, ProgressMeter progress, Queue<ServiceObject> service_objects);
        protected abstract void write_response(ServiceStream output, ProgressMeter progress);
        protected abstract void finished_connection();
        /// <summary>
        /// Only delegates to the subclass's finished_connection hook.
        /// </summary>
        public void Dispose()
        {
            finished_connection();
        }

        public abstract void read_service_objects(Queue<ServiceObject> service_objects);

        /// <summary>
        /// Looks up an Entidad for each SyncCompany.IdCompany and skips ids with no result. Each
        /// entity found gets the company's DischargeMode as a string, and an empty input yields an
        /// empty list.
        /// </summary>
        public List<Entidad> ConverterToListEntidad(List<SyncCompany> ListCompanies)
        {
            List<Entidad> ListEntidad = new List<Entidad>();
            CompanyExternalBLL cny = new CompanyExternalBLL(Session);
            foreach (SyncCompany com in ListCompanies)
            {
                Entidad ent = cny.SelectEntidad(com.IdCompany);
                if (ent != null)
                {
                    ent.DischargeMode = com.DischargeMode.ToString();

                    ListEntidad.Add(ent);
                }
            }
            return ListEntidad;
        }
    }
}
