/*
 * Business-layer operations for NManifestacionValor records. They cover CRUD through
 * NManifestacionValorDAL, existence checks by direct SQL, and helpers that turn catalog ids into
 * key strings. On top of these it builds a pipe-delimited original string from the record and its
 * child rows, signs it with the user's FIEL key and certificate, and assembles VUCEM request
 * objects serialized to XML. The three SAT methods run that XML through the service's XSLT,
 * validate it against an XSD and call the configured external web service. They then store the
 * operation number, status, eDocument or raw XML that comes back. Failures are mostly logged as
 * MVMensajesSAT rows or error-log entries and reported as null or false rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using Generic = SupplyTrack.Objects.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using MELTEMEX.SupplyTrack.Clases;
// using Objects; // namespace declared nowhere
using System.Xml;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Extends GenericBLL with NManifestacionValor as entity and NManifestacionValorDAL as data
    /// access. The login info li, plus mapper and Connection, are used here without being declared
    /// in this class, so they come from the base. Almost every method reloads the record by id on
    /// each call instead of keeping it between calls, so the only instance state is the DAL field
    /// and the login info.
    /// </summary>
    public class NManifestacionValorBLL : GenericBLL<NManifestacionValor, NManifestacionValorDAL, int, NManifestacionValor>
    {
        /// <summary>
        /// Shared DAL instance used by the CRUD and update wrappers. GetValueManifest and
        /// GetValueManifestForAutocomplete declare a local variable with the same name, which hides
        /// this field inside them. getMOVRelatedPedimentos and GetAuditoria do the same.
        /// </summary>
        private NManifestacionValorDAL objNManifestacionValorDAL = new NManifestacionValorDAL();

        /// <summary>
        /// Passes the login info to GenericBLL. It is then handed to every child BLL created in
        /// this class and to ErrorLogBLL. Several methods read li.Culture, li.IdCompany or li.Login
        /// directly, so they need a non-null login.
        /// </summary>
        public NManifestacionValorBLL(LoginInfo li)
            : base(li)
        {

        }

        /// <summary>
        /// Reads the full row as a DataSet with a parameterized query against
        /// ST_NManifestacionValor, bypassing the DAL entirely. Unlike the DAL-based wrappers below,
        /// an exception here is rethrown to the caller instead of being logged.
        /// </summary>
        public DataSet SelectNManifestacionValorById(int IdNManifestacionValor)
        {
            SqlParameter[] sqlParams = new SqlParameter[1];
            sqlParams[0] = new SqlParameter("@IdNManifestacionValor", SqlDbType.Int);
            sqlParams[0].Value = IdNManifestacionValor;
            try
            {
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.Text, "SELECT * FROM ST_NManifestacionValor WHERE IdNManifestacionValor = @IdNManifestacionValor", sqlParams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads the entity through the DAL. A DAL exception is logged and swallowed, and the
        /// freshly constructed object is returned instead. On failure the caller therefore gets an
        /// object with default field values rather than an exception. Whatever the DAL returns on
        /// success is passed through unchanged.
        /// </summary>
        public NManifestacionValor SelectObjNManifestacionValorById(int IdNManifestacionValor)
        {
            NManifestacionValor objNManifestacionValor = new NManifestacionValor();
            try
            {
                objNManifestacionValor = objNManifestacionValorDAL.SelectNManifestacionValorById(IdNManifestacionValor);

            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }

            return objNManifestacionValor;
        }

        /// <summary>
        /// Returns the ids that the DAL associates with the given IdPrepedimento. When the DAL
        /// throws, the error is logged and the empty list created above is returned.
        /// </summary>
        public IList<int> SelectNMVbyidPedimento(int IdPrepedimento)
        {
            IList<int> obj = new List<int>();
            try
            {
                obj = objNManifestacionValorDAL.SelectNMVbyidPedimento(IdPrepedimento);

            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }

            return obj;
        }

        /// <summary>
        /// Writes the whole entity through the DAL. Errors are logged and not rethrown, so callers
        /// such as GetCadenaOriginalAA and GenerateRegistroManifestacionXML carry on whatever the
        /// outcome of the write.
        /// </summary>
        public void UpdateNManifestacionValor(NManifestacionValor obj)
        {
            try
            {
                objNManifestacionValorDAL.UpdateNManifestacionValor(obj);

            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }

        /// <summary>
        /// Same log-and-continue pattern as UpdateNManifestacionValor, but through the DAL's
        /// UpdateNManifestacionValorTipoCambioP. Which columns that call writes is decided in the
        /// DAL.
        /// </summary>
        public void UpdateNManifestacionValorTipoCambioP(NManifestacionValor obj)
        {
            try
            {
                objNManifestacionValorDAL.UpdateNManifestacionValorTipoCambioP(obj);

            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }

        /// <summary>
        /// Inserts through the DAL's InsertNManifestacion and converts its result to int. The id
        /// stays 0 when the insert or the conversion throws, so a 0 return tells the caller that no
        /// new id was obtained.
        /// </summary>
        public int InsertNManifestacionValor(NManifestacionValor obj)
        {
            int id = 0;
            try
            {
                id = Convert.ToInt32(objNManifestacionValorDAL.InsertNManifestacion(obj));
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }

            return id;
        }

        /// <summary>
        /// Deletes through the DAL; an exception is logged and the caller sees no failure.
        /// </summary>
        public void DeleteNManifestacionValorById(int IdNManifestacionValor)
        {
            try
            {
                objNManifestacionValorDAL.DeleteNManifestacionValorById(IdNManifestacionValor);

            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }

        /// <summary>
        /// Fetches the Entidad by filtering EntidadBLL.Select on IdEntidad and taking the first
        /// result. When nothing matches, indexing the empty result throws. In GetCadenaOriginalAA
        /// and GenerateRegistroManifestacionXML this happens before any output is built.
        /// </summary>
        public Entidad getEntidadById(int IdEntidad)
        {
            EntidadBLL blEntidad = new EntidadBLL(li);
            EntidadFinder objEntidadFinder = new EntidadFinder();
            objEntidadFinder.IdEntidad = IdEntidad;
            return blEntidad.Select(objEntidadFinder)[0];
        }

        /// <summary>
        /// Translates a payment-type id into its Clave. The lookup result is dereferenced directly,
        /// so an id that SelectMVTipoPagoById cannot resolve to an object throws here.
        /// </summary>
        public string getTipoPagoClaveById(int IdTipoPago)
        {
            MVTipoPagoBLL objMVTipoPagoBLL = new MVTipoPagoBLL(li);
            MVTipoPago obj = objMVTipoPagoBLL.SelectMVTipoPagoById(IdTipoPago);
            return obj.Clave;
        }

        /// <summary>
        /// Chooses the currency key from configuration first. When DefaultCurrencyMV equals the MXN
        /// or the USD enum value, that literal code is returned and IdTipoMoneda is ignored. Only
        /// for any other setting is the id looked up in the catalog. For example, with
        /// DefaultCurrencyMV set to the USD value, every paid row, row to pay, incrementable and
        /// decrementable is labelled USD, in both the original string and the XML.
        /// </summary>
        public string getTipoMonedaClaveById(int IdTipoMoneda)
        {
            int valCurrency = ApplicationSettings.DefaultCurrencyMV;

            if (valCurrency == (int)Objects.Enums.Currency.MXN)
                return "MXN";
            else if (valCurrency == (int)Objects.Enums.Currency.USD)
                return "USD";
            else
            {
                CatalogoBLL blCatalogo = new CatalogoBLL(li);
                CatalogoFinder objCatalogoFinder = new CatalogoFinder();
                objCatalogoFinder.IdCatalogo = IdTipoMoneda;
                // The catalog row's StringVar2 holds the currency code in this case; a row that
                // cannot be found throws when the property is read.
                return blCatalogo.SelectObjectCatalogo(objCatalogoFinder).StringVar2;
            }
        }

        /// <summary>
        /// This helper and the four that follow share one shape: create the catalog BLL with the
        /// current login, fetch by id and return Clave. For incoterm, valuation method,
        /// incrementable and decrementable, callers pass .Value of a nullable id. A null id
        /// therefore throws InvalidOperationException before the lookup runs.
        /// </summary>
        public string getIncotermClaveById(int IdIncoterm)
        {
            MVINCOTERMBLL objMVINCOTERMBLL = new MVINCOTERMBLL(li);
            return objMVINCOTERMBLL.SelectMVINCOTERMById(IdIncoterm).Clave;
        }

        /// <summary>
        /// Used for each MVPersonaConsulta in both the original string and the XML, so the figure
        /// key that is signed and the one that is sent come from the same lookup.
        /// </summary>
        public string getTipoFiguraClaveById(int IdTipoFigura)
        {
            MVTipoFiguraBLL objMVTipoFiguraBLL = new MVTipoFiguraBLL(li);
            return objMVTipoFiguraBLL.SelectMVTipoFiguraById(IdTipoFigura).Clave;
        }

        /// <summary>
        /// Its result is required by GetCadenaOriginalAA: an empty key marks the original string as
        /// failed.
        /// </summary>
        public string getMetodoValoracionClaveById(int IdMetodoValoracion)
        {
            MVMetodoValoracionBLL objMVMetodoValoracionBLL = new MVMetodoValoracionBLL(li);
            return objMVMetodoValoracionBLL.SelectMVMetodoValoracionById(IdMetodoValoracion).Clave;
        }

        /// <summary>
        /// Called once per incrementable row; its key is written before that row's date in the
        /// original string.
        /// </summary>
        public string getIncrementableClaveById(int IdIncrementable)
        {
            MVIncrementableBLL objMVIncrementableBLL = new MVIncrementableBLL(li);
            return objMVIncrementableBLL.SelectMVIncrementableById(IdIncrementable).Clave;
        }

        /// <summary>
        /// Called once per decrementable row, in the same position as the incrementable key.
        /// </summary>
        public string getDecrementableClaveById(int IdDecrementable)
        {
            MVDecrementableBLL objMVDecrementableBLL = new MVDecrementableBLL(li);
            return objMVDecrementableBLL.SelectMVDecrementableById(IdDecrementable).Clave;
        }

        /// <summary>
        /// Runs the stored procedure ST_InsertMVInformacionCoveMVPedimentosByDateRange for one
        /// record, company and date range. Which rows it inserts is decided inside the procedure.
        /// Exceptions are rethrown to the caller rather than logged.
        /// </summary>
        public void InsertMVInformacionCoveMVPedimentosByDateRange(int IdNManifestacionValor, int IdCompania, DateTime startDate, DateTime endDate)
        {
            // Crear los parámetros que necesita el procedimiento almacenado
            SqlParameter[] sqlParams = new SqlParameter[4];
            sqlParams[0] = new SqlParameter("@IdNManifestacionValor", SqlDbType.Int);
            sqlParams[0].Value = IdNManifestacionValor;
            sqlParams[1] = new SqlParameter("@IdCompania", SqlDbType.Int);
            sqlParams[1].Value = IdCompania;
            sqlParams[2] = new SqlParameter("@StartDate", SqlDbType.DateTime);
            sqlParams[2].Value = startDate;
            sqlParams[3] = new SqlParameter("@EndDate", SqlDbType.DateTime);
            sqlParams[3].Value = endDate;
            try
            {
                DataSetHelper.ExecuteNonQuery(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_InsertMVInformacionCoveMVPedimentosByDateRange", sqlParams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Search used by lookups. The text goes into strSearch and the culture comes from the
        /// login. A local DAL receives the base mapper before the query. Any exception is wrapped
        /// in SupplyTrackUnhandledException together with the connection, the user login and the
        /// current request URL. That wrapping reads HttpContext.Current, so the failure path needs
        /// an active HTTP request.
        /// </summary>
        public IList<ObjectWS> GetValueManifest(string value, int idEntity)
        {

            NManifestacionValorDAL objNManifestacionValorDAL = new NManifestacionValorDAL();
            NManifestacionValor objNManifestacionValor = new NManifestacionValor();
            objNManifestacionValorDAL.Map = mapper;
            objNManifestacionValor.strSearch = value;
            objNManifestacionValor.Culture = li.Culture;

            // For example, idEntity 0 or -1 falls back to the IdCompany of the logged-in user, so
            // callers pass 0 to search their own company.
            if (idEntity > 0)
                objNManifestacionValor.IdImportadorExportador = idEntity;
            else
                objNManifestacionValor.IdImportadorExportador = li.IdCompany;

            try
            {
                return objNManifestacionValorDAL.GetValueManifest(objNManifestacionValor);
            }
            catch (Exception ex)
            {
                throw new SupplyTrack.Exceptions.SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Resolves a single record by id into the ObjectWS shape used by autocomplete, in the
        /// login culture. Unlike GetValueManifest it assigns no mapper and catches no exceptions.
        /// </summary>
        public ObjectWS GetValueManifestForAutocomplete(int idNManifestacionValor)
        {

            NManifestacionValorDAL objNManifestacionValorDAL = new NManifestacionValorDAL();
            NManifestacionValor objNManifestacionValor = new NManifestacionValor();
            objNManifestacionValor.Culture = li.Culture;
            objNManifestacionValor.IdNManifestacionValor = idNManifestacionValor;
            return objNManifestacionValorDAL.GetValueManifestForAutocomplete(objNManifestacionValor);

        }

        /// <summary>
        /// Counts matching rows with a parameterized COUNT(*) and reports true for one or more. The
        /// scalar is converted through its string form before the comparison. Nearly every method
        /// below opens with this query.
        /// </summary>
        public Boolean ExistsNManifestacionValor(int IdNManifestacionValor)
        {
            Boolean result = false;
            SqlParameter[] sqlParams = new SqlParameter[1];
            sqlParams[0] = new SqlParameter("@IdNManifestacionValor", SqlDbType.Int);
            sqlParams[0].Value = IdNManifestacionValor;
            try
            {
                result = Convert.ToInt32(DataSetHelper.ExecuteScalar(ApplicationSettings.ConnectionString, CommandType.Text, "SELECT COUNT(*) FROM ST_NManifestacionValor WHERE IdNManifestacionValor = @IdNManifestacionValor", sqlParams).ToString()) > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Same COUNT(*) check against ST_FIELXUser. If the record's IdFIELXUser has no row there,
        /// the certificate, signature and XML builders return null.
        /// </summary>
        public Boolean ExistsFIELXUser(int IdFIELXUser)
        {
            Boolean result = false;
            SqlParameter[] sqlParams = new SqlParameter[1];
            sqlParams[0] = new SqlParameter("@IdFIELXUser", SqlDbType.Int);
            sqlParams[0].Value = IdFIELXUser;
            try
            {
                result = Convert.ToInt32(DataSetHelper.ExecuteScalar(ApplicationSettings.ConnectionString, CommandType.Text, "SELECT COUNT(*) FROM ST_FIELXUser WHERE IdFIELXUser = @IdFIELXUser", sqlParams).ToString()) > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Resolves a configured web service id in two steps. First, an AppSettings entry keyed by
        /// wsName must exist. Then the first WebServiceExternal that Select returns for a finder
        /// whose Name is wsName supplies the id. If either step finds nothing the result is null.
        /// Several callers take .Value of that result directly, which throws
        /// InvalidOperationException in that case.
        /// </summary>
        public int? GetWSId(string wsName)
        {
            AppSettingsBLL objAppSettingsBLL = new AppSettingsBLL(li);
            AppSettings objAppSettings = objAppSettingsBLL.SelectAppSettingsByKey(wsName);
            if (objAppSettings != null)
            {
                WebServiceExternalBLL objWebServiceExternalBLL = new WebServiceExternalBLL(li);
                IList<WebServiceExternal> objWebServiceExternals = objWebServiceExternalBLL.Select(new WebServiceExternal() { Name = wsName });
                // Only the first match is used, so two service rows with the same Name resolve to
                // whichever Select returns first.
                if (objWebServiceExternals.Count > 0)
                {
                    return objWebServiceExternals[0].IdWebServiceExternal;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds the pipe-delimited original string that is later signed. Each field is preceded
        /// by '|', and when customs value totals exist the string also ends with '|'. The order is:
        /// importer RFC; each MVPersonaConsulta's RFC and figure key; related eDocuments; then per
        /// COVE its number, incoterm, link flag, pedimentos, the MVPrecioPagado, MVPrecioPorPagar
        /// and MVCompensoPago rows, valuation method, incrementables and decrementables; and
        /// finally the five MVValorAduana totals. Empty optional values are dropped together with
        /// their separator, so later fields shift left.
        /// </summary>
        public string GetCadenaOriginalAA(int IdNManifestacionValor)
        {
            StringBuilder cadenaOriginal = new StringBuilder();
            // Collects every reason the string is incomplete: an unknown record, no
            // MVPersonaConsulta, no COVE, a COVE with no payment group, an empty valuation key, or
            // no MVValorAduana. Setting it does not stop the build, so every section is still
            // appended.
            Boolean pError = false;
            // Per-COVE count of how many of the three payment groups (MVPrecioPagado,
            // MVPrecioPorPagar, MVCompensoPago) have rows. A COVE left at 0 marks the string as
            // failed.
            int countPedimentos = 0;
            // An unknown record skips all building and saving; the method goes straight to logging
            // the error and returning null.
            if (!ExistsNManifestacionValor(IdNManifestacionValor))
            {
                pError = true;
            }
            else
            {
                NManifestacionValor objNManifestacionValor = SelectObjNManifestacionValorById(IdNManifestacionValor);
                // The importer's RFC opens the string, so this lookup must return an Entidad with
                // a non-null RFC. Trim is applied to it and to most text fields below, and Trim on
                // a null value throws.
                Entidad objEntidad = getEntidadById(objNManifestacionValor.IdImportadorExportador);

                // Persona Consulta
                IList<MVPersonaConsulta> objMVPersonaConsultaIle = new MVPersonaConsultaBLL(li).SelectMVPersonaConsultaByIdNManifestacionValor(IdNManifestacionValor);

                // Info Cove
                IList<MVInformacionCove> objMVInformacionCoveIle = new MVInformacionCoveBLL(li).SelectMVInformacionCoveByIdNManifestacionValor(IdNManifestacionValor);

                // Valor en Aduana
                MVValorAduana objMVValorAduana = new MVValorAduanaBLL(li).SelectMVValorAduanaByIdNManifestacionValor(IdNManifestacionValor);

                // Worked example: importer RFC R0 and one person with RFC R1 and figure key F give
                // '|R0|R1|F' before any eDocument or COVE is added.
                cadenaOriginal.Append("|");
                cadenaOriginal.Append(objEntidad.RFC.Trim());

                // Persona Consulta
                if (objMVPersonaConsultaIle.Count > 0)
                {
                    // Each person always contributes two fields, RFC then figure key. Neither is
                    // skipped when empty, so an empty RFC produces two adjacent separators.
                    foreach (MVPersonaConsulta obj in objMVPersonaConsultaIle)
                    {
                        cadenaOriginal.Append("|");
                        cadenaOriginal.Append(obj.RFC.Trim());
                        cadenaOriginal.Append("|");
                        cadenaOriginal.Append(getTipoFiguraClaveById(obj.IdMVTipoFigura).Trim());
                    }
                }
                else
                {
                    pError = true;
                }

                //Documentos relacionados
                AttachedFileFinder objAttachedFileFinder = new AttachedFileFinder();
                // Related documents are the attachments of document type 'MOV' whose DocumentID is
                // this record's id; the XML builder uses the same finder.
                objAttachedFileFinder.documentType_String = "MOV";
                objAttachedFileFinder.DocumentID = IdNManifestacionValor;
                IList<AttachedFile> obj__DocRelateds = new AttachedFileBLL(li).SelecteDocumentManifestacionValor(objAttachedFileFinder);

                if (obj__DocRelateds != null)
                {
                    if (obj__DocRelateds.Count > 0)
                    {
                        foreach (AttachedFile file_related in obj__DocRelateds)
                        {

                            // Attachments without an eDocument are left out of the string. The XML
                            // builder instead copies every attachment's value, including empty
                            // ones.
                            if (!string.IsNullOrEmpty(file_related.eDocument))
                            {
                                cadenaOriginal.Append("|");
                                cadenaOriginal.Append(file_related.eDocument);
                            }
                        }
                    }
                }

                // Info Cove
                if (objMVInformacionCoveIle.Count > 0)
                {
                    foreach (MVInformacionCove objInfoCove in objMVInformacionCoveIle)
                    {
                        // Reset at the start of each COVE so that the check after the
                        // decrementables applies to that COVE alone.
                        countPedimentos = 0;
                        cadenaOriginal.Append("|");
                        cadenaOriginal.Append(objInfoCove.Cove);
                        cadenaOriginal.Append("|");
                        // The incoterm id is unwrapped with .Value. A COVE without an incoterm
                        // therefore throws here, and the exception leaves the method before the
                        // string is saved or any error is logged.
                        cadenaOriginal.Append(getIncotermClaveById(objInfoCove.IdMVINCOTERM.Value));
                        cadenaOriginal.Append("|");
                        // The link flag is written as 1 or 0, matching the integer sent as
                        // existeVinculacion in the XML.
                        string val = objInfoCove.ExisteVinculacion ? "1" : "0";
                        cadenaOriginal.Append(val.Trim());

                        // Pedimento
                        IList<MVPedimentos> objMVPedimentosIle = new MVPedimentosBLL(li).SelectMVPedimentosByIdMVInformacionCove(objInfoCove.IdMVInformacionCove);
                        if (objMVPedimentosIle != null)
                        {
                            if (objMVPedimentosIle.Count > 0)
                            {
                                foreach (MVPedimentos obj in objMVPedimentosIle)
                                {
                                    // Each pedimento adds up to three fields in the order number,
                                    // patente, aduana, each only when non-empty. For example, a
                                    // pedimento with number N and aduana A but no patente adds
                                    // '|N|A'.
                                    if (!string.IsNullOrEmpty(obj.NumeroPedimento))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(obj.NumeroPedimento.Trim());
                                    }
                                    if (!string.IsNullOrEmpty(obj.Patente))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(obj.Patente.Trim());
                                    }
                                    if (!string.IsNullOrEmpty(obj.Aduana))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(obj.Aduana.Trim());
                                    }
                                }
                            }
                        }

                        // Precio Pagado
                        IList<MVPrecioPagado> objMVPrecioPagadoIle = new MVPrecioPagadoBLL(li).SelectMVPrecioPagadoByIdMVInformacionCove(objInfoCove.IdMVInformacionCove);
                        if (objMVPrecioPagadoIle != null)
                        {
                            if (objMVPrecioPagadoIle.Count > 0)
                            {
                                // Incremented once per non-empty group, not once per row. A COVE
                                // with three paid rows and no other payment rows leaves it at 1.
                                countPedimentos++;
                                // A paid row with total 100.5, payment key K, no Especifique,
                                // currency MXN and exchange rate 1 adds '|<date>|100.5|K|MXN|1'.
                                foreach (MVPrecioPagado obj in objMVPrecioPagadoIle)
                                {


                                    DateTime date = obj.FechaPago;

                                    // The stored date is treated as local server time and shifted
                                    // to UTC before printing. For instance, 20:00 local in a zone
                                    // six hours behind UTC becomes 02:00 UTC, so the following day
                                    // is printed. The same conversion is repeated in every dated
                                    // section below.
                                    DateTime converted = System.TimeZoneInfo.ConvertTimeToUtc(date, System.TimeZoneInfo.Local);

                                    // SpecifyKind only relabels the value as UTC; the shift itself
                                    // has already happened in ConvertTimeToUtc.
                                    DateTime utc = DateTime.SpecifyKind(converted, DateTimeKind.Utc);

                                    // In a .NET custom format, '/' stands for the current
                                    // culture's date separator, so the culture decides the
                                    // character written between day, month and year.
                                    string fecha = utc.ToString("dd/MM/yyyy");

                                    // A date formatted this way is never empty, so the date field
                                    // is always written for each row.
                                    if (!string.IsNullOrEmpty(fecha))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(fecha.Trim());
                                    }
                                    // If Total is an empty nullable, its ToString is an empty
                                    // string and the field is dropped with its separator. The XML
                                    // builder reads Total.Value for the same row instead.
                                    if (!string.IsNullOrEmpty(obj.Total.ToString()))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(obj.Total.ToString().Trim());
                                    }
                                    // Payment and currency keys come from the lookup helpers. The
                                    // currency key may come from DefaultCurrencyMV rather than
                                    // from this row's IdTipoMoneda.
                                    string tipoPagoClave = getTipoPagoClaveById(obj.IdTipoPago);
                                    if (!string.IsNullOrEmpty(tipoPagoClave))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(tipoPagoClave);
                                    }
                                    if (!string.IsNullOrEmpty(obj.Especifique))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(obj.Especifique.Trim());
                                    }
                                    string tipoMonedaClave = getTipoMonedaClaveById(obj.IdTipoMoneda);
                                    if (!string.IsNullOrEmpty(tipoMonedaClave))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(tipoMonedaClave);
                                    }
                                    // The exchange rate and its separator are appended without a
                                    // check, so every paid row ends with a TipoCambio field,
                                    // formatted by its default ToString.
                                    cadenaOriginal.Append("|");
                                    cadenaOriginal.Append(obj.TipoCambio);
                                }
                            }
                        }

                        // Precio por Pagar
                        IList<MVPrecioPorPagar> objMVPrecioPorPagarIle = new MVPrecioPorPagarBLL(li).SelectMVPrecioPorPagarByIdMVInformacionCove(objInfoCove.IdMVInformacionCove);
                        if (objMVPrecioPorPagarIle != null)
                        {
                            if (objMVPrecioPorPagarIle.Count > 0)
                            {
                                // Rows to pay follow the paid-row layout but add
                                // SituacionNoFechaPago after the total when it is non-empty.
                                countPedimentos++;
                                foreach (MVPrecioPorPagar obj in objMVPrecioPorPagarIle)
                                {

                                    DateTime date = obj.FechaPago;

                                    DateTime converted = System.TimeZoneInfo.ConvertTimeToUtc(date, System.TimeZoneInfo.Local);

                                    DateTime utc = DateTime.SpecifyKind(converted, DateTimeKind.Utc);

                                    string fecha = utc.ToString("dd/MM/yyyy");
                                    if (!string.IsNullOrEmpty(fecha))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(fecha.Trim());
                                    }
                                    if (!string.IsNullOrEmpty(obj.Total.ToString()))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(obj.Total.ToString().Trim());
                                    }
                                    if (!string.IsNullOrEmpty(obj.SituacionNoFechaPago))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(obj.SituacionNoFechaPago.Trim());
                                    }
                                    string tipoPagoClave = getTipoPagoClaveById(obj.IdTipoPago);
                                    if (!string.IsNullOrEmpty(tipoPagoClave))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(tipoPagoClave);
                                    }
                                    if (!string.IsNullOrEmpty(obj.Especifique))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(obj.Especifique.Trim());
                                    }
                                    string tipoMonedaClave = getTipoMonedaClaveById(obj.IdTipoMoneda);
                                    if (!string.IsNullOrEmpty(tipoMonedaClave))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(tipoMonedaClave);
                                    }
                                    cadenaOriginal.Append("|");
                                    cadenaOriginal.Append(obj.TipoCambio);
                                }
                            }
                        }

                        // Compenso de Pago
                        IList<MVCompensoPago> objMVCompensoPagoIle = new MVCompensoPagoBLL(li).SelectMVCompensoPagoByIdMVInformacionCove(objInfoCove.IdMVInformacionCove);
                        if (objMVCompensoPagoIle != null)
                        {
                            if (objMVCompensoPagoIle.Count > 0)
                            {
                                countPedimentos++;
                                // Compensated rows carry no amount, currency or exchange rate.
                                // They add the date, then Motivo, PrestacionMercancia, the payment
                                // key and Especifique, each only when non-empty.
                                foreach (MVCompensoPago obj in objMVCompensoPagoIle)
                                {

                                    DateTime date = obj.Fecha;

                                    DateTime converted = System.TimeZoneInfo.ConvertTimeToUtc(date, System.TimeZoneInfo.Local);

                                    DateTime utc = DateTime.SpecifyKind(converted, DateTimeKind.Utc);

                                    string fecha = utc.ToString("dd/MM/yyyy");

                                    if (!string.IsNullOrEmpty(fecha))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(fecha.Trim());

                                    }
                                    if (!string.IsNullOrEmpty(obj.Motivo))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(obj.Motivo.Trim());

                                    }
                                    if (!string.IsNullOrEmpty(obj.PrestacionMercancia))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(obj.PrestacionMercancia.Trim());

                                    }
                                    string tipoPagoClave = getTipoPagoClaveById(obj.IdTipoPago);
                                    if (!string.IsNullOrEmpty(tipoPagoClave))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(tipoPagoClave);

                                    }
                                    if (!string.IsNullOrEmpty(obj.Especifique))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(obj.Especifique.Trim());

                                    }
                                }
                            }
                        }

                        // The valuation method is required: an empty key marks the string as
                        // failed, while a null IdMetodoValoracion throws at .Value instead.
                        string metodoValoracion = getMetodoValoracionClaveById(objInfoCove.IdMetodoValoracion.Value);
                        if (!string.IsNullOrEmpty(metodoValoracion))
                        {
                            cadenaOriginal.Append("|");
                            cadenaOriginal.Append(metodoValoracion);
                        }
                        else
                        {
                            pError = true;
                        }

                        // Incrementables
                        IList<MVIncrementables> objMVIncrementablesIle = new MVIncrementablesBLL(li).SelectMVIncrementablesByIdMVInformacionCove(objInfoCove.IdMVInformacionCove);
                        if (objMVIncrementablesIle != null)
                        {
                            if (objMVIncrementablesIle.Count > 0)
                            {
                                // Incrementable rows write the type key first, then the date,
                                // amount, currency and exchange rate, and finally the
                                // importer-charge flag.
                                foreach (MVIncrementables obj in objMVIncrementablesIle)
                                {

                                    string tipoIncrementableClave = getIncrementableClaveById(obj.IdTipoIncrementable.Value);
                                    if (!string.IsNullOrEmpty(tipoIncrementableClave))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(tipoIncrementableClave);

                                    }


                                    DateTime date = obj.FechaErogacion;

                                    DateTime converted = System.TimeZoneInfo.ConvertTimeToUtc(date, System.TimeZoneInfo.Local);

                                    DateTime utc = DateTime.SpecifyKind(converted, DateTimeKind.Utc);

                                    string fecha = utc.ToString("dd/MM/yyyy");
                                    if (!string.IsNullOrEmpty(fecha))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(fecha.Trim());

                                    }
                                    if (!string.IsNullOrEmpty(obj.Importe.ToString()))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(obj.Importe.ToString().Trim());

                                    }
                                    string tipoMonedaClave = getTipoMonedaClaveById(obj.IdTipoMoneda);
                                    if (!string.IsNullOrEmpty(tipoMonedaClave))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(tipoMonedaClave);

                                    }
                                    cadenaOriginal.Append("|");
                                    cadenaOriginal.Append(obj.TipoCambio);


                                    // The flag string is always '1' or '0', so the importer-charge
                                    // field is always written.
                                    string aCargoImportador = obj.aCargoImportador ? "1" : "0";
                                    if (!string.IsNullOrEmpty(aCargoImportador))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(aCargoImportador.Trim());

                                    }
                                }
                            }
                        }

                        // Decrementables
                        IList<MVDecrementables> objMVDecrementablesIle = new MVDecrementablesBLL(li).SelectMVDecrementablesByIdMVInformacionCove(objInfoCove.IdMVInformacionCove);
                        if (objMVDecrementablesIle != null)
                        {
                            if (objMVDecrementablesIle.Count > 0)
                            {
                                // Decrementable rows use the incrementable layout without the
                                // importer-charge flag.
                                foreach (MVDecrementables obj in objMVDecrementablesIle)
                                {
                                    string tipoDecrementableClave = getDecrementableClaveById(obj.IdTipoDecrementable.Value);
                                    if (!string.IsNullOrEmpty(tipoDecrementableClave))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(tipoDecrementableClave);

                                    }

                                    DateTime date = obj.FechaErogacion;

                                    DateTime converted = System.TimeZoneInfo.ConvertTimeToUtc(date, System.TimeZoneInfo.Local);

                                    DateTime utc = DateTime.SpecifyKind(converted, DateTimeKind.Utc);

                                    string fecha = utc.ToString("dd/MM/yyyy");
                                    if (!string.IsNullOrEmpty(fecha))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(fecha.Trim());

                                    }
                                    if (!string.IsNullOrEmpty(obj.Importe.ToString()))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(obj.Importe.ToString().Trim());

                                    }
                                    string tipoMonedaClave = getTipoMonedaClaveById(obj.IdTipoMoneda);
                                    if (!string.IsNullOrEmpty(tipoMonedaClave))
                                    {
                                        cadenaOriginal.Append("|");
                                        cadenaOriginal.Append(tipoMonedaClave);

                                    }
                                    cadenaOriginal.Append("|");
                                    cadenaOriginal.Append(obj.TipoCambio);
                                }
                            }
                        }

                        // Fails the string when this COVE had none of the three payment groups.
                        // Pedimentos, incrementables and decrementables do not count toward this
                        // check.
                        if (countPedimentos == 0)
                        {
                            pError = true;
                        }
                    }
                }
                else
                {
                    pError = true;
                }

                // Valor en Aduana
                if (objMVValorAduana != null)
                {
                    // The five totals close the string with a trailing '|'. For totals 100, 0, 10,
                    // 5 and 105 this section reads '|100|0|10|5|105|'.
                    cadenaOriginal.Append("|");
                    cadenaOriginal.Append(objMVValorAduana.TotalPrecioPagado.ToString().Trim());
                    cadenaOriginal.Append("|");
                    cadenaOriginal.Append(objMVValorAduana.TotalPrecioPorPagar.ToString().Trim());
                    cadenaOriginal.Append("|");
                    cadenaOriginal.Append(objMVValorAduana.TotalIncrementables.ToString().Trim());
                    cadenaOriginal.Append("|");
                    cadenaOriginal.Append(objMVValorAduana.TotalDecrementables.ToString().Trim());
                    cadenaOriginal.Append("|");
                    cadenaOriginal.Append(objMVValorAduana.TotalValorAduana.ToString().Trim());
                    cadenaOriginal.Append("|");
                }
                else
                {
                    pError = true;
                }
                // The string is stored on the record even when pError is set, so a partial string
                // can be saved before null is returned.
                objNManifestacionValor.CadenaOriginal = cadenaOriginal.ToString();
                UpdateNManifestacionValor(objNManifestacionValor);
            }
            if (pError)
            {
                // The failure is logged as an MVMensajesSAT row against the sending service
                // WSSENTMV. GetWSId must resolve that service, otherwise .Value throws instead of
                // logging.
                InsertSingleError(IdNManifestacionValor, GetWSId(ApplicationSettings.WSSENTMV).Value, Resources.Errors.ErrorGenerateOriginalString);
                return null;
            }
            else
                return cadenaOriginal.ToString();
        }

        /// <summary>
        /// Turns the temporary folder setting into an application-relative path, then has
        /// CertificateKey read the user's certificate file and returns its base64 text. Worked
        /// example: the setting 'Temp' fails both tests (its first three characters are 'Tem', its
        /// last two 'mp') and becomes '~//Temp//'. A setting of '~//Temp//' is left unchanged. A
        /// setting shorter than three characters makes Substring throw.
        /// </summary>
        public String GetCertificateNumber(int IdNManifestacionValor)
        {
            String path = ApplicationSettings.URLRutaTemporalCFDI;
            String initialChars = String.Empty;
            String finalChars = String.Empty;
            int lengthPath = path.Length - 2;
            initialChars = path.Substring(0, 3);
            finalChars = path.Substring(lengthPath, 2);
            if (initialChars != "~//")
            {
                path = "~//" + path;
            }
            if (finalChars != "//")
            {
                path += "//";
            }
            // Returns null without logging when the record or its FIEL user does not exist. Only a
            // failure while reading the user or building the certificate is logged, with the
            // certificate error message.
            if (ExistsNManifestacionValor(IdNManifestacionValor))
            {
                NManifestacionValor objNManifestacionValor = SelectObjNManifestacionValorById(IdNManifestacionValor);
                if (ExistsFIELXUser(objNManifestacionValor.IdFIELXUser))
                {
                    try
                    {
                        FIELXUsuario objFIELXUsuario = new FIELXUsuarioBLL(li).SelectFIELXUserByID(objNManifestacionValor.IdFIELXUser);
                        // MapPath needs a current HttpContext. The mapped folder and the login are
                        // handed to CertificateKey together with the stored certificate file.
                        CertificateKey objCertificateKey = new CertificateKey(objFIELXUsuario.CertificateFile, HttpContext.Current.Server.MapPath(path), li.Login);
                        return objCertificateKey.CertificadoBase64;
                    }
                    catch
                    {
                        InsertSingleError(IdNManifestacionValor, GetWSId(ApplicationSettings.WSSENTMV).Value, Resources.Errors.ErrorGenerateCertificate);
                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Signs cadenaOriginal with the user's key file, key file name, FIEL password and
        /// certificate through Key.GenerarDigitalSingnature. GenerateRegistroManifestacionXML later
        /// decodes the returned text as base64. An unknown record or user yields null silently. A
        /// signing exception is logged with its message appended and also yields null.
        /// </summary>
        public String GetDigitalSignature(int IdNManifestacionValor, String cadenaOriginal)
        {
            if (ExistsNManifestacionValor(IdNManifestacionValor))
            {
                NManifestacionValor objNManifestacionValor = SelectObjNManifestacionValorById(IdNManifestacionValor);
                if (ExistsFIELXUser(objNManifestacionValor.IdFIELXUser))
                {
                    // The user is read outside the try, so an exception while loading it reaches
                    // the caller instead of being logged.
                    FIELXUsuario objFIELXUsuario = new FIELXUsuarioBLL(li).SelectFIELXUserByID(objNManifestacionValor.IdFIELXUser);
                    Key objKey = new Key();
                    try
                    {
                        return objKey.GenerarDigitalSingnature(cadenaOriginal, objFIELXUsuario.KeyFile, objFIELXUsuario.KeyFileName, objFIELXUsuario.PasswordFiel, objFIELXUsuario.CertificateFile);
                    }
                    catch (Exception ex)
                    {
                        InsertSingleError(IdNManifestacionValor, GetWSId(ApplicationSettings.WSSENTMV).Value, Resources.Errors.ErrorGenerateDigitalSignature + ": " + ex.Message);
                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Stores the numeroOperacion from the sending service's response. With a response that has
        /// text, the first numeroOperacion element is saved unless it is missing or exactly '0';
        /// both of those cases return false. With a null or text-less response, true only means the
        /// record already holds an operation number. For example, a response with numeroOperacion
        /// 12345 is saved and returns true, while a response carrying only errors returns false.
        /// </summary>
        public Boolean SetOperationNumber(int IdNManifestacionValor, XmlDocument xmlDoc)
        {
            if (ExistsNManifestacionValor(IdNManifestacionValor))
            {
                NManifestacionValor objNManifestacionValor = SelectObjNManifestacionValorById(IdNManifestacionValor);
                if (xmlDoc != null && !string.IsNullOrEmpty(xmlDoc.InnerText))
                {
                    XmlNodeList nodeNumeroOperacion = xmlDoc.GetElementsByTagName("numeroOperacion");
                    if (nodeNumeroOperacion.Count > 0)
                    {
                        if (nodeNumeroOperacion[0].InnerText != "0")
                        {
                            objNManifestacionValor.OperationNumber = nodeNumeroOperacion[0].InnerText;
                            try
                            {
                                // UpdateOperationNumber logs DAL exceptions itself rather than
                                // rethrowing them, so this catch only sees exceptions raised
                                // outside that handler.
                                UpdateOperationNumber(objNManifestacionValor);
                                return true;
                            }
                            catch
                            {
                                return false;
                            }
                        }
                    }
                }
                else if (!String.IsNullOrEmpty(objNManifestacionValor.OperationNumber))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Takes the eDocument from a status response, at most once. A record that already has an
        /// eDocument returns true without reading the response. Otherwise the first estatus element
        /// is required and is saved whatever it says. Only the exact trimmed value 'Aceptado' leads
        /// to reading the first eDocument element and saving it. Any other status, or a null
        /// response, returns false.
        /// </summary>
        public Boolean SeteDocument(int IdNManifestacionValor, XmlDocument xmlDoc)
        {
            if (ExistsNManifestacionValor(IdNManifestacionValor))
            {
                NManifestacionValor objNManifestacionValor = SelectObjNManifestacionValorById(IdNManifestacionValor);
                if (!string.IsNullOrEmpty(objNManifestacionValor.eDocument))
                {
                    return true;
                }
                else if (xmlDoc != null)
                {
                    XmlNodeList nodeEstatus = xmlDoc.GetElementsByTagName("estatus");
                    // XmlNodeList returns null for an index past its end, so a response without
                    // estatus throws a NullReferenceException here.
                    objNManifestacionValor.Estatus = nodeEstatus[0].InnerText.Trim();
                    UpdateEstatus(objNManifestacionValor);
                    // The comparison is exact and case-sensitive. A status such as 'aceptado' is
                    // saved as status, but no eDocument is taken.
                    if (objNManifestacionValor.Estatus == "Aceptado")
                    {
                        XmlNodeList nodeeDocument = xmlDoc.GetElementsByTagName("eDocument");
                        objNManifestacionValor.eDocument = nodeeDocument[0].InnerText;
                        try
                        {
                            UpdateeDocument(objNManifestacionValor);
                            return true;
                        }
                        catch
                        {
                            return false;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the acknowledgement fields from the response into a new MVDatosAcuse row for this
        /// record and inserts it. A null document or an unknown record returns false; otherwise
        /// true is returned after the insert call.
        /// </summary>
        public Boolean SetDatosAcuse(int IdNManifestacionValor, XmlDocument xmlDoc)
        {
            if (!ExistsNManifestacionValor(IdNManifestacionValor))
            {
                return false;
            }
            else
            {
                MVDatosAcuseBLL objMVDatosAcuseBLL = new MVDatosAcuseBLL(li);
                MVDatosAcuse objMVDatosAcuse = new MVDatosAcuse();
                objMVDatosAcuse.IdNManifestacionValor = IdNManifestacionValor;
                if (xmlDoc != null)
                {
                    // Every listed element must exist, since each first node is dereferenced
                    // directly; one missing tag throws before anything is inserted.
                    objMVDatosAcuse.rfcSolicitante = xmlDoc.GetElementsByTagName("rfcSolicitante")[0].InnerText.Trim();
                    objMVDatosAcuse.nombreORazonSocialSolicitante = xmlDoc.GetElementsByTagName("nombreORazonSocialSolicitante")[0].InnerText.Trim();
                    objMVDatosAcuse.rfcImportador = xmlDoc.GetElementsByTagName("rfcImportador")[0].InnerText.Trim();
                    objMVDatosAcuse.nombreORazonSocialImportador = xmlDoc.GetElementsByTagName("nombreORazonSocialImportador")[0].InnerText.Trim();
                    String fechaYHora = xmlDoc.GetElementsByTagName("fechaYHoraRecepcion")[0].InnerText.Trim();
                    // Convert.ToDateTime parses with the current culture, so the received
                    // timestamp must be in a form that culture accepts, or a FormatException
                    // escapes.
                    objMVDatosAcuse.fechaYHoraRecepcion = Convert.ToDateTime(fechaYHora);
                    objMVDatosAcuse.Operacion = xmlDoc.GetElementsByTagName("operacion")[0].InnerText.Trim();
                    objMVDatosAcuse.eDocument = xmlDoc.GetElementsByTagName("eDocument")[0].InnerText.Trim();
                    objMVDatosAcuse.Coves = xmlDoc.GetElementsByTagName("coves")[0].InnerText.Trim();
                    objMVDatosAcuse.selloDigitalSolicitante = xmlDoc.GetElementsByTagName("selloDigitalSolicitante")[0].InnerText.Trim();
                    objMVDatosAcuse.selloDigitalVentanilla = xmlDoc.GetElementsByTagName("selloDigitalVentanilla")[0].InnerText.Trim();
                    objMVDatosAcuse.cadenaOriginal = xmlDoc.GetElementsByTagName("cadenaOriginal")[0].InnerText.Trim();
                    objMVDatosAcuseBLL.InsertMVDatosAcuse(objMVDatosAcuse);
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Log-and-continue wrapper around the DAL's OperationNumber update; callers never see a
        /// DAL failure from it.
        /// </summary>
        public void UpdateOperationNumber(NManifestacionValor manifestacionValor)
        {
            try
            {
                objNManifestacionValorDAL.UpdateOperationNumber(manifestacionValor);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }

        /// <summary>
        /// Log-and-continue wrapper for the eDocument update used by SeteDocument.
        /// </summary>
        public void UpdateeDocument(NManifestacionValor manifestacionValor)
        {
            try
            {
                objNManifestacionValorDAL.UpdateeDocument(manifestacionValor);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }

        /// <summary>
        /// Log-and-continue wrapper for the status update. SeteDocument calls it before it knows
        /// whether the status is 'Aceptado'.
        /// </summary>
        public void UpdateEstatus(NManifestacionValor manifestacionValor)
        {
            try
            {
                objNManifestacionValorDAL.UpdateEstatus(manifestacionValor);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }

        /// <summary>
        /// Assembles the registroManifestacion request in a fixed order. The FIEL user's
        /// credentials go into the header first, then the certificate, the original string and the
        /// signature, and then the manifest data read again from the child BLLs. Any of the
        /// certificate, string or signature steps can come back empty, and any empty result stops
        /// the method with null. The record is handed to the update with its certificate, string
        /// and signature only on the success path. The result wraps the serialized XmlDocument for
        /// RegistroManifestacionSAT.
        /// </summary>
        public ResultObjects GenerateRegistroManifestacionXML(int IdNManifestacionValor)
        {
            ResultObjects obj = new ResultObjects();
            if (!ExistsNManifestacionValor(IdNManifestacionValor))
            {
                return null;
            }
            else
            {
                NManifestacionValor objNManifestacionValor = new NManifestacionValor();
                objNManifestacionValor = SelectObjNManifestacionValorById(IdNManifestacionValor);
                if (!ExistsFIELXUser(objNManifestacionValor.IdFIELXUser))
                {
                    return null;
                }
                else
                {
                    FIELXUsuario objFIELXUsuario = new FIELXUsuarioBLL(li).SelectFIELXUserByID(objNManifestacionValor.IdFIELXUser);

                    #region VUCEM Final Object

                    SupplyTrack.Objects.VUCEM.IngresoManifestacionService.registroManifestacion xmlObject = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.registroManifestacion();

                    SupplyTrack.Objects.VUCEM.IngresoManifestacionService.HeaderInfo hi = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.HeaderInfo();

                    DateTime created; created = new DateTime();

                    // The header authenticates with the FIEL user's RFC and web-service password,
                    // not with the application login.
                    hi.Username = objFIELXUsuario.RFC;
                    hi.Password = objFIELXUsuario.PasswordWS;

                    created = DateTime.UtcNow;
                    hi.Created = created;
                    // Expiry is the last second of the current UTC hour, so the validity window
                    // ranges from under a second to almost an hour. A request created at 14:10:30
                    // UTC expires at 14:59:59 UTC. The query by operation number uses a
                    // five-minute window instead.
                    DateTime exp = new DateTime(created.Year, created.Month, created.Day, created.Hour, 59, 59, DateTimeKind.Utc);
                    hi.Expires = exp;

                    xmlObject.headerInfo = hi;

                    SupplyTrack.Objects.VUCEM.IngresoManifestacionService.InformacionManifestacion im = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.InformacionManifestacion();

                    Entidad objEntidad = getEntidadById(objNManifestacionValor.IdImportadorExportador);

                    SupplyTrack.Objects.VUCEM.IngresoManifestacionService.FirmaElectronica fe = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.FirmaElectronica();

                    // A certificate already stored on the record is reused. Only when it is empty
                    // is it read from the FIEL certificate file through GetCertificateNumber.
                    objNManifestacionValor.Certificado = string.IsNullOrEmpty(objNManifestacionValor.Certificado) ? GetCertificateNumber(IdNManifestacionValor) : objNManifestacionValor.Certificado;

                    if (string.IsNullOrEmpty(objNManifestacionValor.Certificado))
                    {
                        return null;
                    }
                    else
                    {
                        // The certificate text must be valid base64, or Convert.FromBase64String
                        // throws a FormatException.
                        fe.certificado = Convert.FromBase64String(objNManifestacionValor.Certificado);
                        // Rebuilds the original string from the database. GetCadenaOriginalAA also
                        // saves it through its own load-and-update. A null result stops the
                        // request here, after that method has logged the error.
                        objNManifestacionValor.CadenaOriginal = GetCadenaOriginalAA(IdNManifestacionValor);
                        if (string.IsNullOrEmpty(objNManifestacionValor.CadenaOriginal))
                        {
                            return null;
                        }
                        else
                        {
                            fe.cadenaOriginal = objNManifestacionValor.CadenaOriginal;
                            // The string that is signed comes from a second GetCadenaOriginalAA
                            // call, not from the CadenaOriginal value held above. Both calls build
                            // from the same rows, and the second call saves the string again.
                            objNManifestacionValor.Firma = GetDigitalSignature(IdNManifestacionValor, GetCadenaOriginalAA(IdNManifestacionValor));
                            if (string.IsNullOrEmpty(objNManifestacionValor.Firma))
                            {
                                return null;
                            }
                            else
                            {
                                // The signature text must also be base64. It is decoded into the
                                // firma bytes, next to the certificate bytes and the original
                                // string.
                                fe.firma = Convert.FromBase64String(objNManifestacionValor.Firma);
                                im.firmaElectronica = fe;

                                SupplyTrack.Objects.VUCEM.IngresoManifestacionService.ImportadorExportador imex = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.ImportadorExportador();
                                imex.rfc = objEntidad.RFC;

                                im.importadorexportador = imex;
                                SupplyTrack.Objects.VUCEM.IngresoManifestacionService.DatosManifestacionValor dmv = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.DatosManifestacionValor();

                                //Persona Consulta
                                IList<MVPersonaConsulta> objMVPersonaConsultaLi = new MVPersonaConsultaBLL(li).SelectMVPersonaConsultaByIdNManifestacionValor(IdNManifestacionValor);
                                // A non-null list always yields an array, so no persons gives an
                                // empty personaConsulta array rather than none. The figure key
                                // uses the same lookup as the original string.
                                if (objMVPersonaConsultaLi != null)
                                {
                                    int size = objMVPersonaConsultaLi.Count;
                                    SupplyTrack.Objects.VUCEM.IngresoManifestacionService.PersonaConsulta[] PersonaConsultaArray = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.PersonaConsulta[size];
                                    for (int i = 0; i < size; i++)
                                    {
                                        PersonaConsultaArray[i] = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.PersonaConsulta();
                                        PersonaConsultaArray[i].rfc = objMVPersonaConsultaLi[i].RFC;
                                        PersonaConsultaArray[i].tipoFigura = getTipoFiguraClaveById(objMVPersonaConsultaLi[i].IdMVTipoFigura);
                                    }
                                    dmv.personaConsulta = PersonaConsultaArray;
                                }

                                //Documentos relacionados
                                AttachedFileFinder objAttachedFileFinder = new AttachedFileFinder();
                                objAttachedFileFinder.documentType_String = "MOV";
                                objAttachedFileFinder.DocumentID = IdNManifestacionValor;
                                IList<AttachedFile> objAttachedFileIle = new AttachedFileBLL(li).SelecteDocumentManifestacionValor(objAttachedFileFinder);
                                // Documents are attached only when at least one exists, and each
                                // attachment's eDocument is copied without the empty check the
                                // original string applies.
                                if (objAttachedFileIle != null && objAttachedFileIle.Count > 0)
                                {
                                    int size = objAttachedFileIle.Count();
                                    SupplyTrack.Objects.VUCEM.IngresoManifestacionService.Documento[] DocumentosArray =
                                            new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.Documento[size];
                                    for (int i = 0; i < size; i++)
                                    {
                                        DocumentosArray[i] = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.Documento();
                                        DocumentosArray[i].eDocument = objAttachedFileIle[i].eDocument;
                                    }
                                    dmv.documentos = DocumentosArray;
                                }


                                //Informacion Cove
                                IList<MVInformacionCove> objMVInformacionCoveLi = new MVInformacionCoveBLL(li).SelectMVInformacionCoveByIdNManifestacionValor(IdNManifestacionValor);
                                if (objMVInformacionCoveLi != null)
                                {
                                    // Builds one InformacionCove per COVE row, each filled with
                                    // its own child lists. The inner loops all reuse the index
                                    // name p.
                                    int size = objMVInformacionCoveLi.Count;
                                    SupplyTrack.Objects.VUCEM.IngresoManifestacionService.InformacionCove[] InformacionCoveArray = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.InformacionCove[size];
                                    for (int i = 0; i < size; i++)
                                    {
                                        InformacionCoveArray[i] = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.InformacionCove();
                                        InformacionCoveArray[i].cove = objMVInformacionCoveLi[i].Cove;
                                        // Unwrapped with .Value as in the original string, so a
                                        // COVE without an incoterm throws here too.
                                        InformacionCoveArray[i].incoterm = getIncotermClaveById(objMVInformacionCoveLi[i].IdMVINCOTERM.Value);
                                        InformacionCoveArray[i].existeVinculacion = objMVInformacionCoveLi[i].ExisteVinculacion ? 1 : 0;

                                        //Pedimento
                                        IList<MVPedimentos> objMVPedimentosLi = new MVPedimentosBLL(li).SelectMVPedimentosByIdMVInformacionCove(objMVInformacionCoveLi[i].IdMVInformacionCove);
                                        if (objMVPedimentosLi != null)
                                        {
                                            int sizePedimentos = objMVPedimentosLi.Count;
                                            SupplyTrack.Objects.VUCEM.IngresoManifestacionService.Pedimento[] PedimentosArray = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.Pedimento[sizePedimentos];
                                            for (int p = 0; p < sizePedimentos; p++)
                                            {
                                                PedimentosArray[p] = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.Pedimento();
                                                PedimentosArray[p].pedimento = objMVPedimentosLi[p].NumeroPedimento;
                                                PedimentosArray[p].aduana = objMVPedimentosLi[p].Aduana;
                                                PedimentosArray[p].patente = objMVPedimentosLi[p].Patente;
                                            }
                                            InformacionCoveArray[i].pedimento = PedimentosArray;
                                        }

                                        //Precio Pagado
                                        IList<MVPrecioPagado> objMVPrecioPagadoLi = new MVPrecioPagadoBLL(li).SelectMVPrecioPagadoByIdMVInformacionCove(objMVInformacionCoveLi[i].IdMVInformacionCove);
                                        if (objMVPrecioPagadoLi != null)
                                        {
                                            int sizePP = objMVPrecioPagadoLi.Count;
                                            SupplyTrack.Objects.VUCEM.IngresoManifestacionService.PrecioPagado[] PrecioPagadoArray = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.PrecioPagado[sizePP];
                                            for (int p = 0; p < sizePP; p++)
                                            {
                                                PrecioPagadoArray[p] = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.PrecioPagado();


                                                DateTime date = objMVPrecioPagadoLi[p].FechaPago;

                                                // The one-argument ConvertTimeToUtc uses the value's
                                                // Kind: Local and Unspecified values are shifted
                                                // from local time, and Utc values are left as they
                                                // are. The result is sent as a full DateTime, while
                                                // the original string prints only the day.
                                                DateTime converted = System.TimeZoneInfo.ConvertTimeToUtc(date);

                                                DateTime utc = DateTime.SpecifyKind(converted, DateTimeKind.Utc);

                                                PrecioPagadoArray[p].fechaPago = utc;
                                                // Total.Value throws when a paid row has no total,
                                                // whereas the original string only drops that field.
                                                PrecioPagadoArray[p].total = objMVPrecioPagadoLi[p].Total.Value;
                                                PrecioPagadoArray[p].tipoPago = getTipoPagoClaveById(objMVPrecioPagadoLi[p].IdTipoPago);
                                                // An empty Especifique is sent as null rather than
                                                // as an empty string; the same rule is used for rows
                                                // to pay and compensated rows.
                                                PrecioPagadoArray[p].especifique = string.IsNullOrEmpty(objMVPrecioPagadoLi[p].Especifique) ? null : objMVPrecioPagadoLi[p].Especifique;
                                                PrecioPagadoArray[p].tipoMoneda = getTipoMonedaClaveById(objMVPrecioPagadoLi[p].IdTipoMoneda);
                                                PrecioPagadoArray[p].tipoCambio = objMVPrecioPagadoLi[p].TipoCambio;
                                            }
                                            InformacionCoveArray[i].precioPagado = PrecioPagadoArray;
                                        }

                                        //Precio Por Pagar
                                        IList<MVPrecioPorPagar> objMVPrecioPorPagarLi = new MVPrecioPorPagarBLL(li).SelectMVPrecioPorPagarByIdMVInformacionCove(objMVInformacionCoveLi[i].IdMVInformacionCove);
                                        if (objMVPrecioPorPagarLi != null)
                                        {
                                            int sizePPP = objMVPrecioPorPagarLi.Count;
                                            SupplyTrack.Objects.VUCEM.IngresoManifestacionService.PrecioPorPagar[] PrecioPorPagarArray = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.PrecioPorPagar[sizePPP];
                                            for (int p = 0; p < sizePPP; p++)
                                            {
                                                PrecioPorPagarArray[p] = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.PrecioPorPagar();

                                                DateTime date = objMVPrecioPorPagarLi[p].FechaPago;

                                                DateTime converted = System.TimeZoneInfo.ConvertTimeToUtc(date);

                                                DateTime utc = DateTime.SpecifyKind(converted, DateTimeKind.Utc);

                                                PrecioPorPagarArray[p].fechaPago = utc;
                                                PrecioPorPagarArray[p].total = objMVPrecioPorPagarLi[p].Total.Value;
                                                PrecioPorPagarArray[p].situacionNofechaPago = objMVPrecioPorPagarLi[p].SituacionNoFechaPago;
                                                PrecioPorPagarArray[p].tipoPago = getTipoPagoClaveById(objMVPrecioPorPagarLi[p].IdTipoPago);
                                                PrecioPorPagarArray[p].especifique = string.IsNullOrEmpty(objMVPrecioPorPagarLi[p].Especifique) ? null : objMVPrecioPorPagarLi[p].Especifique;
                                                PrecioPorPagarArray[p].tipoMoneda = getTipoMonedaClaveById(objMVPrecioPorPagarLi[p].IdTipoMoneda);
                                                PrecioPorPagarArray[p].tipoCambio = objMVPrecioPorPagarLi[p].TipoCambio;
                                            }
                                            InformacionCoveArray[i].precioPorPagar = PrecioPorPagarArray;
                                        }

                                        //Compenso de Pago
                                        IList<MVCompensoPago> objMVCompensoPagoLi = new MVCompensoPagoBLL(li).SelectMVCompensoPagoByIdMVInformacionCove(objMVInformacionCoveLi[i].IdMVInformacionCove);
                                        if (objMVCompensoPagoLi != null)
                                        {
                                            int sizeCP = objMVCompensoPagoLi.Count;
                                            // Compensated payments carry no currency or exchange
                                            // rate, matching the fields written for them in the
                                            // original string.
                                            SupplyTrack.Objects.VUCEM.IngresoManifestacionService.CompensoPago[] CompensoDePagoArray = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.CompensoPago[sizeCP];
                                            for (int p = 0; p < sizeCP; p++)
                                            {
                                                CompensoDePagoArray[p] = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.CompensoPago();

                                                DateTime date = objMVCompensoPagoLi[p].Fecha;

                                                DateTime converted = System.TimeZoneInfo.ConvertTimeToUtc(date);

                                                DateTime utc = DateTime.SpecifyKind(converted, DateTimeKind.Utc);

                                                CompensoDePagoArray[p].fecha = utc;
                                                CompensoDePagoArray[p].motivo = objMVCompensoPagoLi[p].Motivo;
                                                CompensoDePagoArray[p].tipoPago = getTipoPagoClaveById(objMVCompensoPagoLi[p].IdTipoPago);
                                                CompensoDePagoArray[p].prestacionMercancia = objMVCompensoPagoLi[p].PrestacionMercancia;
                                                CompensoDePagoArray[p].especifique = string.IsNullOrEmpty(objMVCompensoPagoLi[p].Especifique) ? null : objMVCompensoPagoLi[p].Especifique;


                                            }
                                            InformacionCoveArray[i].compensoPago = CompensoDePagoArray;
                                        }

                                        //Metodo Valoracion
                                        InformacionCoveArray[i].metodoValoracion = getMetodoValoracionClaveById(objMVInformacionCoveLi[i].IdMetodoValoracion.Value);

                                        //Incrementables
                                        IList<MVIncrementables> objMVIncrementablesLi = new MVIncrementablesBLL(li).SelectMVIncrementablesByIdMVInformacionCove(objMVInformacionCoveLi[i].IdMVInformacionCove);
                                        if (objMVIncrementablesLi != null)
                                        {
                                            int sizeI = objMVIncrementablesLi.Count;
                                            SupplyTrack.Objects.VUCEM.IngresoManifestacionService.Incrementables[] IncrementablesArray = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.Incrementables[sizeI];
                                            for (int p = 0; p < sizeI; p++)
                                            {
                                                IncrementablesArray[p] = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.Incrementables();



                                                DateTime date = objMVIncrementablesLi[p].FechaErogacion;

                                                DateTime converted = System.TimeZoneInfo.ConvertTimeToUtc(date);

                                                DateTime utc = DateTime.SpecifyKind(converted, DateTimeKind.Utc);



                                                IncrementablesArray[p].fechaErogacion = utc;

                                                IncrementablesArray[p].tipoIncrementable = getIncrementableClaveById(objMVIncrementablesLi[p].IdTipoIncrementable.Value);
                                                IncrementablesArray[p].importe = objMVIncrementablesLi[p].Importe;
                                                // The importer-charge flag becomes 1 or 0, as in the
                                                // original string.
                                                IncrementablesArray[p].aCargoImportador = objMVIncrementablesLi[p].aCargoImportador ? 1 : 0;
                                                IncrementablesArray[p].tipoMoneda = getTipoMonedaClaveById(objMVIncrementablesLi[p].IdTipoMoneda);
                                                IncrementablesArray[p].tipoCambio = objMVIncrementablesLi[p].TipoCambio;

                                            }
                                            InformacionCoveArray[i].incrementables = IncrementablesArray;
                                        }

                                        //Decrementables
                                        IList<MVDecrementables> objMVDecrementablesLi = new MVDecrementablesBLL(li).SelectMVDecrementablesByIdMVInformacionCove(objMVInformacionCoveLi[i].IdMVInformacionCove);
                                        if (objMVDecrementablesLi != null)
                                        {
                                            int sizeD = objMVDecrementablesLi.Count;
                                            SupplyTrack.Objects.VUCEM.IngresoManifestacionService.Decrementables[] DecrementablesArray = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.Decrementables[sizeD];
                                            for (int p = 0; p < sizeD; p++)
                                            {
                                                DecrementablesArray[p] = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.Decrementables();

                                                DateTime date = objMVDecrementablesLi[p].FechaErogacion;

                                                DateTime converted = System.TimeZoneInfo.ConvertTimeToUtc(date);

                                                DateTime utc = DateTime.SpecifyKind(converted, DateTimeKind.Utc);

                                                DecrementablesArray[p].fechaErogacion = utc;
                                                DecrementablesArray[p].tipoDecrementable = getDecrementableClaveById(objMVDecrementablesLi[p].IdTipoDecrementable.Value);
                                                DecrementablesArray[p].importe = objMVDecrementablesLi[p].Importe;
                                                DecrementablesArray[p].tipoMoneda = getTipoMonedaClaveById(objMVDecrementablesLi[p].IdTipoMoneda);
                                                DecrementablesArray[p].tipoCambio = objMVDecrementablesLi[p].TipoCambio;
                                            }
                                            InformacionCoveArray[i].decrementables = DecrementablesArray;
                                        }

                                    }
                                    dmv.informacionCove = InformacionCoveArray;
                                }

                                //Valor en Aduana
                                SupplyTrack.Objects.VUCEM.IngresoManifestacionService.ValorEnAduana va = new SupplyTrack.Objects.VUCEM.IngresoManifestacionService.ValorEnAduana();
                                // A missing MVValorAduana leaves valorEnAduana unset in the
                                // request.
                                MVValorAduana objMVValorAduana = new MVValorAduanaBLL(li).SelectMVValorAduanaByIdNManifestacionValor(IdNManifestacionValor);
                                if (objMVValorAduana != null)
                                {
                                    va.totalPrecioPagado = objMVValorAduana.TotalPrecioPagado;
                                    va.totalPrecioPorPagar = objMVValorAduana.TotalPrecioPorPagar;
                                    va.totalIncrementables = objMVValorAduana.TotalIncrementables;
                                    va.totalDecrementables = objMVValorAduana.TotalDecrementables;
                                    va.totalValorAduana = objMVValorAduana.TotalValorAduana;
                                    dmv.valorEnAduana = va;
                                }
                                im.datosManifestacionValor = dmv;
                                xmlObject.informacionManifestacion = im;

                                // Passes Certificado, CadenaOriginal and Firma from this instance
                                // to the DAL update. No earlier step in this method passes the
                                // signature or a newly read certificate to it.
                                UpdateNManifestacionValor(objNManifestacionValor);

                                // XMLObject.XML turns the populated request object into the
                                // XmlDocument that RegistroManifestacionSAT feeds to the service's
                                // XSLT.
                                XmlDocument xml = SupplyTrack.Tools.XMLObject.XML(xmlObject);
                                return new ResultObjects()
                                {
                                    XMLDoc = xml
                                };
                            }
                        }
                    }
                    #endregion
                }
            }

        }

        /// <summary>
        /// Builds a consultaManifestacion request that queries by the eDocument stored on the
        /// record, with the same hour-end expiry as the registration header. It returns null when
        /// the record or its FIEL user is missing. The eDocument is copied without a check, so an
        /// empty value reaches the XSD validation in ConsultaAcuseSAT.
        /// </summary>
        public ResultObjects GenerateConsultaEdocumentXML(int IdNManifestacionValor)
        {
            if (!ExistsNManifestacionValor(IdNManifestacionValor))
            {
                return null;
            }
            else
            {
                NManifestacionValor objNManifestacionValor = new NManifestacionValor();
                objNManifestacionValor = SelectObjNManifestacionValorById(IdNManifestacionValor);
                if (!ExistsFIELXUser(objNManifestacionValor.IdFIELXUser))
                {
                    return null;
                }
                else
                {
                    FIELXUsuario objFIELXUsuario = new FIELXUsuarioBLL(li).SelectFIELXUserByID(objNManifestacionValor.IdFIELXUser);

                    #region VUCEM
                    SupplyTrack.Objects.VUCEM.ConsultaManifestacionService.consultaManifestacion xmlObject = new SupplyTrack.Objects.VUCEM.ConsultaManifestacionService.consultaManifestacion();
                    SupplyTrack.Objects.VUCEM.ConsultaManifestacionService.HeaderInfo hi = new SupplyTrack.Objects.VUCEM.ConsultaManifestacionService.HeaderInfo();
                    DateTime created; created = new DateTime();

                    hi.Username = objFIELXUsuario.RFC;
                    hi.Password = objFIELXUsuario.PasswordWS;

                    created = DateTime.UtcNow;
                    hi.Created = created;
                    DateTime exp = new DateTime(created.Year, created.Month, created.Day, created.Hour, 59, 59, DateTimeKind.Utc);
                    hi.Expires = exp;

                    xmlObject.headerInfo = hi;

                    SupplyTrack.Objects.VUCEM.ConsultaManifestacionService.datosManifestacionGeneral dmg = new SupplyTrack.Objects.VUCEM.ConsultaManifestacionService.datosManifestacionGeneral();
                    dmg.eDocument = objNManifestacionValor.eDocument;
                    xmlObject.datosManifestacion = dmg;

                    return new ResultObjects()
                    {
                        XMLDoc = SupplyTrack.Tools.XMLObject.XML(xmlObject)
                    };
                    #endregion
                }
            }
        }

        /// <summary>
        /// Builds the same request type but queries by operation number, with an expiry five
        /// minutes after creation.
        /// </summary>
        public ResultObjects GenerateConsultaManifestacionXML(int IdNManifestacionValor)
        {
            if (!ExistsNManifestacionValor(IdNManifestacionValor))
            {
                return null;
            }
            else
            {
                NManifestacionValor objNManifestacionValor = new NManifestacionValor();
                objNManifestacionValor = SelectObjNManifestacionValorById(IdNManifestacionValor);
                if (!ExistsFIELXUser(objNManifestacionValor.IdFIELXUser))
                {
                    return null;
                }
                else
                {
                    FIELXUsuario objFIELXUsuario = new FIELXUsuarioBLL(li).SelectFIELXUserByID(objNManifestacionValor.IdFIELXUser);

                    #region VUCEM
                    SupplyTrack.Objects.VUCEM.ConsultaManifestacionService.consultaManifestacion xmlObject = new SupplyTrack.Objects.VUCEM.ConsultaManifestacionService.consultaManifestacion();
                    SupplyTrack.Objects.VUCEM.ConsultaManifestacionService.HeaderInfo hi = new SupplyTrack.Objects.VUCEM.ConsultaManifestacionService.HeaderInfo();
                    DateTime created; created = new DateTime();

                    hi.Username = objFIELXUsuario.RFC;
                    hi.Password = objFIELXUsuario.PasswordWS;

                    created = DateTime.UtcNow;
                    hi.Created = created;
                    DateTime exp = created.AddMinutes(5);
                    hi.Expires = exp;

                    xmlObject.headerInfo = hi;

                    SupplyTrack.Objects.VUCEM.ConsultaManifestacionService.datosManifestacionGeneral dmg = new SupplyTrack.Objects.VUCEM.ConsultaManifestacionService.datosManifestacionGeneral();
                    // Convert.ToInt64 turns a null OperationNumber into 0 and throws
                    // FormatException for non-numeric text, so SetOperationNumber must have stored
                    // a number first.
                    dmg.numeroOperacion = Convert.ToInt64(objNManifestacionValor.OperationNumber);
                    // Following the XmlSerializer convention, the Specified flag marks the numeric
                    // field as present so that it is written.
                    dmg.numeroOperacionSpecified = true;
                    xmlObject.datosManifestacion = dmg;

                    return new ResultObjects()
                    {
                        XMLDoc = SupplyTrack.Tools.XMLObject.XML(xmlObject)
                    };
                    #endregion
                }
            }
        }

        /// <summary>
        /// Sends the registration to the service configured under WSSENTMV. Each of these returns
        /// null: automation disabled, unknown record, empty service name, unresolved id, missing
        /// service row, or a request that could not be built. The built XML goes through the
        /// service's XSLT into XmlData and is stored as the request. The response is returned
        /// whether or not it contains errors; only an error-free one stores the operation number.
        /// </summary>
        public XmlDocument RegistroManifestacionSAT(int IdNManifestacionValor, Boolean validateXSD)
        {
            if (!ApplicationSettings.AutomateRequestMVStatus)
            {
                return null;
            }
            else if (!ExistsNManifestacionValor(IdNManifestacionValor))
            {
                return null;
            }
            else
            {
                String wsName = ApplicationSettings.WSSENTMV;
                if (String.IsNullOrEmpty(wsName))
                {
                    return null;
                }
                else
                {
                    int? WSId = GetWSId(wsName);
                    if (WSId == null)
                    {
                        return null;
                    }
                    else
                    {
                        WebServiceExternalBLL objWebServiceExternalBLL = new WebServiceExternalBLL(li);
                        // Reloads the service row by id to get its XSLT and XSD paths; GetWSId
                        // only proved that a row with this name exists.
                        WebServiceExternal WebServiceExternal = objWebServiceExternalBLL.Select(WSId.Value);

                        if (WebServiceExternal == null)
                        {
                            return null;
                        }
                        else
                        {
                            ResultObjects obj = new ResultObjects();
                            obj = GenerateRegistroManifestacionXML(IdNManifestacionValor);
                            if (obj == null)
                            {
                                return null;
                            }
                            else
                            {
                                // Guardar XMLRequest
                                MVFilesBLL objMVFilesBLL = new MVFilesBLL(li);
                                // The XSLT runs twice with the same inputs: once for the payload
                                // that is sent, and once for the copy stored through
                                // SetXMLRequest.
                                WebServiceExternal.XmlData = objWebServiceExternalBLL.TransformXSLT(HttpContext.Current.Server.MapPath(WebServiceExternal.XsltPath), obj.XMLDoc, null);
                                objMVFilesBLL.SetXMLRequest(IdNManifestacionValor, objWebServiceExternalBLL.TransformXSLT(HttpContext.Current.Server.MapPath(WebServiceExternal.XsltPath), obj.XMLDoc, null));


                                // Validar XSD
                                if (validateXSD)
                                {
                                    List<string> listErrors = new List<string>();

                                    // Validation errors are combined into one message and logged
                                    // as a single MVMensajesSAT row. The call still happens
                                    // afterwards, unlike the two consulta methods, which throw
                                    // SupplyTrackValidationException.
                                    if (!XMLUtilities.ValidateXML(HttpContext.Current.Server.MapPath(WebServiceExternal.XsdPath), WebServiceExternal.XmlData, out listErrors))
                                    {
                                        String errorMessageValidation = objWebServiceExternalBLL.GenerateMessageFromListErrors(listErrors, Resources.LogMessages.CauseInformationNotBeTranferred, Resources.LogMessages.InvalidXML);
                                        InsertSingleError(IdNManifestacionValor, WebServiceExternal.IdWebServiceExternal, errorMessageValidation);
                                    }

                                }
                                try
                                {
                                    // CallWebService sends the transformed XmlData of this service
                                    // row, so XmlData must be assigned before this point.
                                    XmlDocument xmlResponse = objWebServiceExternalBLL.CallWebService(WebServiceExternal);
                                    if (xmlResponse != null)
                                    {
                                        // hasErrors writes each returned fault or codigoError as
                                        // an MVMensajesSAT row itself, so nothing more is logged
                                        // here.
                                        if (!hasErrors(IdNManifestacionValor, WebServiceExternal.IdWebServiceExternal, xmlResponse))
                                        {
                                            SetOperationNumber(IdNManifestacionValor, xmlResponse);
                                        }
                                    }
                                    return xmlResponse;
                                }
                                catch (Exception ex)
                                {
                                    // A failed call is logged with its exception message and
                                    // reported as null, the same return value used for every
                                    // precondition failure above.
                                    InsertSingleError(IdNManifestacionValor, WebServiceExternal.IdWebServiceExternal, ex.Message);
                                    return null;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Queries the status service configured under WSSTATUSMV by operation number. Unlike the
        /// registration and acknowledgement calls, it does not check AutomateRequestMVStatus, and
        /// the record's existence is checked inside GenerateConsultaManifestacionXML. An error-free
        /// response updates the status and eDocument through SeteDocument and is stored as the
        /// response XML.
        /// </summary>
        public XmlDocument ConsultaManifestacionSAT(int IdNManifestacionValor)
        {
            String wsName = ApplicationSettings.WSSTATUSMV;
            if (String.IsNullOrEmpty(wsName))
            {
                return null;
            }
            else
            {
                int? WSId = GetWSId(wsName);
                if (WSId == null)
                {
                    return null;
                }
                else
                {
                    WebServiceExternalBLL objWebServiceExternalBLL = new WebServiceExternalBLL(li);
                    WebServiceExternal WebServiceExternal = objWebServiceExternalBLL.Select(WSId.Value);

                    if (WebServiceExternal == null)
                    {
                        return null;
                    }
                    else
                    {
                        ResultObjects obj = new ResultObjects();
                        obj = GenerateConsultaManifestacionXML(IdNManifestacionValor);
                        if (obj == null)
                        {
                            return null;
                        }
                        else
                        {
                            WebServiceExternal.XmlData = objWebServiceExternalBLL.TransformXSLT(HttpContext.Current.Server.MapPath(WebServiceExternal.XsltPath), obj.XMLDoc, null);

                            //validate ws
                            List<string> listErrors = new List<string>();

                            // XSD validation is mandatory here. The exception is thrown outside
                            // the try below, so it reaches the caller instead of being logged.
                            if (!XMLUtilities.ValidateXML(HttpContext.Current.Server.MapPath(WebServiceExternal.XsdPath), WebServiceExternal.XmlData, out listErrors))
                            {
                                String errorMessageValidation = objWebServiceExternalBLL.GenerateMessageFromListErrors(listErrors, Resources.LogMessages.CauseInformationNotBeTranferred, Resources.LogMessages.InvalidXML);

                                throw new SupplyTrackValidationException(errorMessageValidation);
                            }


                            try
                            {
                                XmlDocument xmlResponse = objWebServiceExternalBLL.CallWebService(WebServiceExternal);
                                if (xmlResponse != null)
                                {
                                    if (!hasErrors(IdNManifestacionValor, WebServiceExternal.IdWebServiceExternal, xmlResponse))
                                    {
                                        // SeteDocument runs before the response is stored, and its
                                        // false result, such as for a status other than
                                        // 'Aceptado', does not prevent the storage.
                                        SeteDocument(IdNManifestacionValor, xmlResponse);
                                        MVFilesBLL objMVFilesBLL = new MVFilesBLL(li);
                                        objMVFilesBLL.SetXMLResponse(IdNManifestacionValor, xmlResponse);
                                    }
                                }
                                return xmlResponse;
                            }
                            catch (Exception ex)
                            {
                                InsertSingleError(IdNManifestacionValor, WebServiceExternal.IdWebServiceExternal, ex.Message);
                                return null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Requests the acknowledgement for the stored eDocument from the service under WSACUSEMV.
        /// It applies the same checks as the registration call and the same mandatory XSD
        /// validation as the status query. An error-free response is stored through SetXMLAcuse.
        /// Its fields are not parsed here; SetDatosAcuse reads them from an acknowledgement
        /// document.
        /// </summary>
        public XmlDocument ConsultaAcuseSAT(int IdNManifestacionValor)
        {
            if (!ApplicationSettings.AutomateRequestMVStatus)
            {
                return null;
            }
            else if (!ExistsNManifestacionValor(IdNManifestacionValor))
            {
                return null;
            }
            else
            {
                String wsName = ApplicationSettings.WSACUSEMV;
                if (String.IsNullOrEmpty(wsName))
                {
                    return null;
                }
                else
                {
                    int? WSId = GetWSId(wsName);
                    if (WSId == null)
                    {
                        return null;
                    }
                    else
                    {
                        WebServiceExternalBLL objWebServiceExternalBLL = new WebServiceExternalBLL(li);
                        WebServiceExternal WebServiceExternal = objWebServiceExternalBLL.Select(WSId.Value);

                        if (WebServiceExternal == null)
                        {
                            return null;
                        }
                        else
                        {
                            ResultObjects obj = new ResultObjects();
                            // The request needs the eDocument that ConsultaManifestacionSAT stored
                            // through SeteDocument; the builder copies whatever value the record
                            // holds.
                            obj = GenerateConsultaEdocumentXML(IdNManifestacionValor);
                            if (obj == null)
                            {
                                return null;
                            }
                            else
                            {

                                WebServiceExternal.XmlData = objWebServiceExternalBLL.TransformXSLT(HttpContext.Current.Server.MapPath(WebServiceExternal.XsltPath), obj.XMLDoc, null);

                                //validate ws
                                List<string> listErrors = new List<string>();

                                if (!XMLUtilities.ValidateXML(HttpContext.Current.Server.MapPath(WebServiceExternal.XsdPath), WebServiceExternal.XmlData, out listErrors))
                                {
                                    String errorMessageValidation = objWebServiceExternalBLL.GenerateMessageFromListErrors(listErrors, Resources.LogMessages.CauseInformationNotBeTranferred, Resources.LogMessages.InvalidXML);

                                    throw new SupplyTrackValidationException(errorMessageValidation);
                                }


                                try
                                {
                                    XmlDocument xmlResponse = objWebServiceExternalBLL.CallWebService(WebServiceExternal);
                                    if (xmlResponse != null)
                                    {
                                        if (!hasErrors(IdNManifestacionValor, WebServiceExternal.IdWebServiceExternal, xmlResponse))
                                        {
                                            MVFilesBLL objMVFilesBLL = new MVFilesBLL(li);
                                            objMVFilesBLL.SetXMLAcuse(IdNManifestacionValor, xmlResponse);
                                        }
                                    }
                                    return xmlResponse;
                                }
                                catch (Exception ex)
                                {
                                    InsertSingleError(IdNManifestacionValor, WebServiceExternal.IdWebServiceExternal, ex.Message);
                                    return null;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects errors from SOAP faults (faultstring with faultcode) and from service errors
        /// (descripcionError with codigoError) into two parallel lists. Index 0 holds the codes and
        /// index 1 the descriptions, with faults first. For example, one fault and two service
        /// errors give three entries, with the fault at position 0. The method returns null when
        /// neither kind appears.
        /// </summary>
        public IList<String>[] getErrorsXMLVM(XmlDocument xmlDoc)
        {
            IList<String>[] result = new IList<String>[2];
            IList<String> listErrorDescription = new List<String>();
            IList<String> listErrorCode = new List<String>();

            XmlNodeList nodeFaultcode = xmlDoc.GetElementsByTagName("faultcode");
            XmlNodeList nodeFaultstring = xmlDoc.GetElementsByTagName("faultstring");
            XmlNodeList nodeCodigoError = xmlDoc.GetElementsByTagName("codigoError");
            XmlNodeList nodeDescripcionError = xmlDoc.GetElementsByTagName("descripcionError");

            // Only the description elements are counted. Codes are read by the same position, so
            // each faultstring or descripcionError needs a code element at that index.
            int count1 = nodeFaultstring.Count;
            int count2 = nodeDescripcionError.Count;

            int errorCount = count1 + count2;
            if (errorCount < 1)
            {
                return null;
            }
            else
            {
                if (count1 > 0)
                {
                    for (int i = 0; i < count1; i++)
                    {
                        listErrorDescription.Add(nodeFaultstring[i].InnerText);
                        listErrorCode.Add(nodeFaultcode[i].InnerText);
                    }
                }
                if (count2 > 0)
                {
                    for (int i = 0; i < count2; i++)
                    {
                        listErrorDescription.Add(nodeDescripcionError[i].InnerText);
                        listErrorCode.Add(nodeCodigoError[i].InnerText);
                    }
                }

                result[0] = listErrorCode;
                result[1] = listErrorDescription;
                return result;
            }
        }

        /// <summary>
        /// Returns true when the response holds any error, after inserting one MVMensajesSAT row
        /// per error with its code and description. The first branch returns true only when the
        /// document is null and the record is also unknown. getErrorsXMLVM is evaluated separately
        /// for each list, and each evaluation returns the same content.
        /// </summary>
        public Boolean hasErrors(int IdNManifestacionValor, int IdWebServiceExternal, XmlDocument xmlDoc)
        {
            if (xmlDoc == null && !ExistsNManifestacionValor(IdNManifestacionValor))
            {
                return true;
            }
            else if (getErrorsXMLVM(xmlDoc) == null)
            {
                return false;
            }
            else
            {
                IList<String> listErrorCode = getErrorsXMLVM(xmlDoc)[0];
                IList<String> listErrorDescription = getErrorsXMLVM(xmlDoc)[1];
                if (listErrorDescription.Count == 0)
                {
                    return false;
                }
                else
                {
                    MVMensajesSATBLL objMVMensajesSATBLL = new MVMensajesSATBLL(li);
                    for (int i = 0; i < listErrorDescription.Count; i++)
                    {
                        MVMensajesSAT objMVMensajesSAT = new MVMensajesSAT();
                        objMVMensajesSAT.IdNManifestacionValor = IdNManifestacionValor;
                        objMVMensajesSAT.IdWebServiceExternal = IdWebServiceExternal;
                        objMVMensajesSAT.CodigoError = listErrorCode[i];
                        objMVMensajesSAT.DescripcionError = listErrorDescription[i];
                        // One row per error keeps each code paired with its description, so a
                        // response with three errors produces three rows for this record and
                        // service.
                        objMVMensajesSATBLL.InsertMVMensajesSAT(objMVMensajesSAT);
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// Logs an application-side error as an MVMensajesSAT row with the fixed code 'INT'. These
        /// rows sit next to the service's own error codes for the same record and service.
        /// </summary>
        public void InsertSingleError(int IdNManifestacionValor, int IdWebServiceExternal, String DescriptionError)
        {

            MVMensajesSATBLL objMVMensajesSATBLL = new MVMensajesSATBLL(li);
            MVMensajesSAT objMVMensajesSAT = new MVMensajesSAT();
            objMVMensajesSAT.IdNManifestacionValor = IdNManifestacionValor;
            objMVMensajesSAT.IdWebServiceExternal = IdWebServiceExternal;
            objMVMensajesSAT.CodigoError = "INT";
            objMVMensajesSAT.DescripcionError = DescriptionError;
            objMVMensajesSATBLL.InsertMVMensajesSAT(objMVMensajesSAT);
        }

        /// <summary>
        /// True when the stored request XML in MVFiles is non-empty. An unknown record or a missing
        /// MVFiles row gives false.
        /// </summary>
        public Boolean HasXMLRegistro(int IdNManifestacionValor)
        {
            if (!ExistsNManifestacionValor(IdNManifestacionValor))
            {
                return false;
            }
            else
            {
                MVFiles files = new MVFilesBLL(li).SelectMVFilesByIdNManifestacionValor(IdNManifestacionValor);
                if (files != null)
                {
                    if (!string.IsNullOrEmpty(files.XMLRequest))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Same check against the stored response XML, which ConsultaManifestacionSAT saves only
        /// for an error-free reply.
        /// </summary>
        public Boolean HasXMLResponse(int IdNManifestacionValor)
        {
            if (!ExistsNManifestacionValor(IdNManifestacionValor))
            {
                return false;
            }
            else
            {
                MVFiles files = new MVFilesBLL(li).SelectMVFilesByIdNManifestacionValor(IdNManifestacionValor);
                if (files != null)
                {
                    if (!string.IsNullOrEmpty(files.XMLResponse))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Same check against the stored acknowledgement XML written by ConsultaAcuseSAT.
        /// </summary>
        public Boolean HasXMLAcuse(int IdNManifestacionValor)
        {
            if (!ExistsNManifestacionValor(IdNManifestacionValor))
            {
                return false;
            }
            else
            {
                MVFiles files = new MVFilesBLL(li).SelectMVFilesByIdNManifestacionValor(IdNManifestacionValor);
                if (files != null)
                {
                    if (!string.IsNullOrEmpty(files.XMLAcuse))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// True when the record holds a non-empty OperationNumber, the value that
        /// SetOperationNumber stores and GenerateConsultaManifestacionXML parses.
        /// </summary>
        public Boolean HasOperationNumber(int IdNManifestacionValor)
        {
            if (!ExistsNManifestacionValor(IdNManifestacionValor))
            {
                return false;
            }
            else
            {
                NManifestacionValor objNManifestacionValor = SelectObjNManifestacionValorById(IdNManifestacionValor);
                if (!String.IsNullOrEmpty(objNManifestacionValor.OperationNumber))
                {
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// True once SeteDocument has stored an eDocument; that same value makes SeteDocument
        /// ignore later responses.
        /// </summary>
        public Boolean HaseDocument(int IdNManifestacionValor)
        {
            if (!ExistsNManifestacionValor(IdNManifestacionValor))
            {
                return false;
            }
            else
            {
                NManifestacionValor objNManifestacionValor = SelectObjNManifestacionValorById(IdNManifestacionValor);
                if (!String.IsNullOrEmpty(objNManifestacionValor.eDocument))
                {
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Pass-through to a fresh DAL instance; which pedimentos count as related is decided
        /// there.
        /// </summary>
        public IList<int> getMOVRelatedPedimentos(int IdNManifestacionValor)
        {
            NManifestacionValorDAL objNManifestacionValorDAL = new NManifestacionValorDAL();
            return objNManifestacionValorDAL.getMOVRelatedPedimentos(IdNManifestacionValor);
        }

        /// <summary>
        /// Returns the audit data for the record in the given culture, exactly as the DAL produces
        /// it.
        /// </summary>
        public DataSet GetAuditoria(int IdNManifestacionValor, string culture)
        {
            NManifestacionValorDAL objNManifestacionValorDAL = new NManifestacionValorDAL();
            return objNManifestacionValorDAL.GetAuditoria(IdNManifestacionValor, culture);
        }
    }
}
