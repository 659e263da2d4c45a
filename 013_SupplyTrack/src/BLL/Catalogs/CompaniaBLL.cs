/*
 * Business logic for companies, built over CompaniaDAL and a shared mapper inherited from the
 * generic base. The select methods make a DAL per call, attach the mapper and pass an
 * EntidadFinder through. They differ only in how failures are reported: some roll back an open
 * session and rethrow or wrap, some always roll back and raise a plain Exception with a location
 * prefix, and the web-service lists raise SupplyTrackValidationException or
 * SupplyTrackUnhandledException. The Valid* helpers turn a company or entity number into its
 * IdEntidad, returning -1 when nothing matches. They use this class's selects, EntidadBLL or the
 * DAL directly.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Collections.Generic;
using System.ComponentModel;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using System.Web;
using System.Data;
using System.Collections;
using System.Linq;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Capa de lógica para el catálogo "Compañias".
    /// 
    /// Esta clase contiene metodos que permiten realizar las operaciones:
    /// 
    ///     - Alta
    ///     - Baja
    ///     - Actualizaciones 
    ///     - Consultas
    ///     - Bitacora de cambios
    /// 
    /// además de realizar las validaciones para respetar la integridad 
    /// de la información.
    /// </summary>
    public class CompaniaBLL : GenericBLL<
        Compania,
        CompaniaDAL,
        int,
        EntidadFinder>
    {

        #region constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="info"></param>
        public CompaniaBLL(LoginInfo info) : base(info) { }
        
        #endregion

        #region methods

        /// <summary>
        /// Obtiene la lista de compañias activas.
        /// </summary>
        /// <returns>Los datos se cargan en una lista de objetos tipo ActiveCompany</returns>
        public IList<ActiveCompany> SelectActive()
        {
            // This empty list is replaced by whatever the DAL returns; it is only seen if no
            // exception occurs.
            IList<ActiveCompany> ac = new List<ActiveCompany>();
            CompaniaDAL ce = new CompaniaDAL();
            ce.Map = mapper;
            try
            {
                ac = ce.SelectActive();
            }
            catch (Exception ex)
            {
                // Unlike most selects here, the rollback is not guarded by IsSessionStarted. The
                // new Exception carries only the original message text with a tier/location
                // prefix, not the original exception object.
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:CompaniaBLL.cs; Class:CompaniaDAL; Method:SelectActive;\n" + ex.Message);
            }
            return ac;
        }

        /// <summary>
        /// ValidCompany relies on this select, so its error handling applies to that lookup too.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<Compania> SelectCompanyNumber(EntidadFinder param)
        {
            CompaniaDAL dal = new CompaniaDAL();
            dal.Map = mapper;
            IList<Compania> list = null;
            try
            {
                list = dal.SelectCompanyNumber(param);
            }
            catch (SupplyTrackException ex)
            {
                // A SupplyTrackException is already a project error, so it is rethrown after
                // rollback instead of being wrapped again.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // Any other failure is wrapped with connection, login and request URL, so this
                // path also requires a current HTTP request.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return list;
        }

        /// <summary>
        /// Finds the Company with the number and company name specified.
        /// </summary>
        /// <param name="param">Object with number and name of the company.</param>
        /// <returns>List of Company objects.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<Compania> SelectCompaniaXNumero(EntidadFinder param)
        {
            // Same rollback-and-wrap pattern as SelectCompanyNumber; only the DAL query differs.
            CompaniaDAL dal = new CompaniaDAL();
            dal.Map = mapper;
            IList<Compania> list = null;
            try
            {
                list = dal.SelectCompaniaXNumero(param);

            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return list;
        }

        /// <summary>
        /// Selects the companies of the user.
        /// </summary>
        /// <param name="param">Number and name of company.</param>
        /// <returns>The companies found.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<Compania> SelectUserCompanies(EntidadFinder param)
        {
            // Same pattern again; which companies count as the user's is decided entirely by the
            // finder and the DAL query.
            CompaniaDAL dal = new CompaniaDAL();
            dal.Map = mapper;
            IList<Compania> list = null;
            try
            {
                list = dal.SelectUserCompanies(param);

            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return list;
        }

        /// <summary>
        /// Selects the transport company with the number specified
        /// </summary>
        /// <param name="param">Number and name of company.</param>
        /// <returns>The companies found.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<Compania> SelectNumberTransportCompany(EntidadFinder param)
        {
            // Same pattern, passed through to the transport-company query.
            CompaniaDAL dal = new CompaniaDAL();
            dal.Map = mapper;
            IList<Compania> list = null;
            try
            {
                list = dal.SelectNumberTransportCompany(param);

            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return list;
        }

        /// <summary>
        /// Validate if company exist in database
        /// </summary>
        /// <param name="CompanyNumber"></param>
        /// <returns></returns>
        public int ValidCompany(string CompanyNumber)
        {
            // -1 is the "not found" result that callers test against, because a real IdEntidad
            // from a match is not expected to be negative.
            int id = -1;// default Id
            EntidadFinder param = new EntidadFinder();
            param.NumeroEntidad = CompanyNumber;
            // The type code 'C' is fixed here, so only rows of that entity type are matched
            // against the number.
            param.Tipo = 'C';
            // This local list is named li and hides the inherited login info li inside this
            // method. Going through SelectCompanyNumber gives the lookup the shared mapper and the
            // standard error handling.
            IList<Compania> li = SelectCompanyNumber(param);
            if (li.Count > 0)
            {
                // If several rows share the number, the first one returned decides the id. For
                // example, matches with ids 12 and 40 yield 12.
                id = li[0].IdEntidad;
            }
            return id;
        }

        public int ValidChildEntity(int IdParentEntity, string ChildEntityNumber, char ChildType)
        {
            int id = -1;// default Id
            EntidadFinder param = new EntidadFinder();
            // The child lookup goes through EntidadBLL built with a fresh LoginInfo, not this
            // instance's li.
            EntidadBLL ale = new EntidadBLL(new LoginInfo());
            param.IdEntidad = IdParentEntity;
            param.NumeroEntidadH = ChildEntityNumber;
            // The finder's Type is a string, so the single-character child type is converted. A
            // parent id plus child number and type select the child under that parent.
            param.Type = ChildType.ToString();
            IList<Entidad> li = ale.SelectChildEntity(param);
            if (li.Count > 0)
            {
                id = li[0].IdEntidad;
            }
            return id;
        }

        public int ValidOrigin(string CompanyNumber)
        {
            int id = -1;// default Id
            EntidadFinder param = new EntidadFinder();
            CompaniaDAL dal = new CompaniaDAL();
            // Only the number is set, with no type code, so the origin query alone decides which
            // entity types qualify.
            param.NumeroEntidad = CompanyNumber ;            
            // The DAL is called directly, outside any try/catch, so its exceptions reach the
            // caller unchanged.
            IList<Compania> li = dal.SelectOriginEntity(param);
            if (li.Count > 0)
            {
                id = li[0].IdEntidad;
            }
            return id;
        }

        public int ValidDestination(string CompanyNumber, string EntityParent)
        {
            int id = -1;// default Id
            // Uses the current login, unlike ValidChildEntity. The unique key is the company
            // number together with the parent entity.
            EntidadBLL ble = new EntidadBLL(li);
            Entidad ae = new Entidad();
            ae = ble.SelectEntityByUniqueKey(CompanyNumber, EntityParent);
            // Both a null result and a non-positive IdEntidad count as not found, so an id of 0
            // also gives -1.
            if (ae != null && ae.IdEntidad > 0)
            {
                id = ae.IdEntidad;
            }
            return id;
        }

        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual Compania SelectCompanyShortName(EntidadFinder param)
        {
            Compania ie = new Compania();
            CompaniaDAL dal = new CompaniaDAL();
            dal.Map = mapper;
            try
            {
                // The DAL result replaces the blank Compania created above. Errors use the same
                // unguarded rollback and plain-Exception wrapping as SelectActive.
                ie = dal.SelectCompanyShortName(param);

            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:CompaniaBLL.cs; Class:CompaniaDAL; Method:SelectShortName;\n" + ex.Message);                
            }
            return ie;
        }

        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual Compania SelectCompanyRazonSocial(EntidadFinder param)
        {
            Compania ie = new Compania();
            CompaniaDAL dal = new CompaniaDAL();
            dal.Map = mapper;
            try
            {
                // Same flow as SelectCompanyShortName, but the company is looked up through the
                // DAL's razon social query.
                ie = dal.SelectCompanyRazonSocial(param);

            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:CompaniaBLL.cs; Class:CompaniaDAL; Method:SelectShortName;\n" + ex.Message);
            }
            return ie;
        }

        public IList<ObjectWS> SelectCompanyWS(string value)
        {
            try
            {
                // No mapper is attached and nothing is rolled back here. Any failure becomes a
                // SupplyTrackValidationException that keeps the original as its inner exception.
                CompaniaDAL cdejadal = new CompaniaDAL();
                return cdejadal.SelectCompanyWS(value);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackValidationException(ex.Message, ex);
            }
        }


        /// <summary>
        /// Gets the consignee list for webservice
        /// </summary>
        /// <param name="objCompania">Consignee</param>
        /// <returns></returns>
        public IList<ObjectWS> GetListConsigneeWS(Compania objCompania)
        {
            try
            {
                // Same pass-through and wrapping as SelectCompanyWS, with the whole Compania
                // handed to the DAL as the filter.
                CompaniaDAL cdejadal = new CompaniaDAL();
                return cdejadal.GetListConsigneeWS(objCompania);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackValidationException(ex.Message, ex);
            }
        }

        #region WebServices

        public IList<ObjectWS> GetLocationsListByCompany(string value, int idEntity)
        {
            CompaniaDAL cdejadal = new CompaniaDAL();
            Compania objCompany = new Compania();
            // The search text is placed in both the number and the RazonSocial field of the probe
            // object, leaving the DAL query to decide how each is used.
            objCompany.NumeroEntidad = value;
            objCompany.RazonSocial = value;
            // A positive idEntity scopes the search to that entity. Otherwise the logged-in user's
            // company is used, so idEntity 0 or -1 both fall back to li.IdCompany.
            if (idEntity > 0)
                objCompany.IdEntidad = idEntity;
            else
                objCompany.IdEntidad = li.IdCompany;

            try
            {
                return cdejadal.GetLocationsListByCompany(objCompany);

            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public IList<ObjectWS> GetLocationsListByEntity(string value, int idEntity)
        {
            CompaniaDAL cdejadal = new CompaniaDAL();
            Compania objCompany = new Compania();
            objCompany.NumeroEntidad = value;
            objCompany.RazonSocial = value;
            // Same probe as GetLocationsListByCompany, plus the login's culture, which the
            // by-entity query receives.
            objCompany.Culture = li.Culture;
            if (idEntity > 0)
                objCompany.IdEntidad = idEntity;
            else
                objCompany.IdEntidad = li.IdCompany;

            try
            {
                return cdejadal.GetLocationsListByEntity(objCompany);

            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        #endregion

        #endregion
    }
}
