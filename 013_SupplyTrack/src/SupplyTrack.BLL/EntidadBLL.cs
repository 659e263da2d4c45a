using System;
using System.Web;
using System.ComponentModel;
using System.Data;
using System.Xml;
using System.Data.SqlClient;
using System.Collections.Generic;

using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

using XmlV2Class.Entity;
using XmlV2Class.Release_Order;
using XmlV2Class.Purchase_Order;
using XmlV2Class.CertificateOfOriginHeader;
using XmlV2Class.Prepedimento;
using XmlV2Class.GoodsTransferProof;
using XmlV2Class.Sales_Invoice;

using BrimelorD.Logic.Access;
using SupplyTrack.Tools;
using User = SupplyTrack.Objects.User;

namespace SupplyTrack.BLL
{
    /// <summary> 
    /// Represents the business access layer object to manage records from the GT_ENTIDADES table.
    /// </summary>
    /// <remarks>
    /// This class is inherited from GenericBLL with predefined params to manage records of a Entidad type obect.
    /// </remarks>
    public class EntidadBLL : GenericBLL<Entidad, EntidadDAL, Int32, EntidadFinder>
    {
        #region Constructors

        /// <summary>
        /// Initialize a new instance of the EntidadBLL class
        /// </summary>
        /// <param name="info">Object containing user login information</param>
        public EntidadBLL(LoginInfo info) : base(info) { }

        #endregion

        /// <summary>
        /// Assigns the next entity number when the number pattern of the entity type is automatic.
        /// </summary>
        /// <param name="obj">Entity to be inserted.</param>
        protected override void beforeInsert(Entidad obj)
        {
            // Override of the base beforeInsert hook. The number pattern is looked up by the
            // entity's EntityType, so each entity type can number itself independently. When no
            // pattern exists for that type, or the pattern is not automatic, the caller's
            // NumeroEntidad is kept as it is.
            NumberPatternBLL patternBLL = new NumberPatternBLL(li);
            NumberPattern pattern = patternBLL.SearchPatternFor(obj.EntityType);
            if (pattern != null && pattern.Automatic)
            {
                // Only automatic patterns reach this line. The generated number replaces any
                // number already on the object, so a caller cannot force a custom number for a
                // type whose pattern is automatic.
                obj.NumeroEntidad = patternBLL.NextEntityNumber(pattern);
            }
        }

        #region Select

        /// <summary>
        /// Retrieves the child entities by the given parent entity.
        /// </summary>
        /// <param name="param">Object containing the criteria to search a entities.</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<Entidad> SelectChildEntity(EntidadFinder param)
        {
            // The DAL is given this BLL's mapper, so the rollback in the catch blocks below acts
            // on the same mapper the query ran through.
            EntidadDAL dal = new EntidadDAL();
            dal.Map = mapper;
            IList<Entidad> col = null;

            try
            {
                col = dal.SelectChildEntity(param);
            }
            catch (SupplyTrackException ex)
            {
                // A SupplyTrackException is already in the application's own form. After any
                // started session is rolled back, it is rethrown as is rather than wrapped.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other exception first rolls back a started session. It is then wrapped
                // together with the connection, the login and the current request URL. Reading
                // HttpContext.Current.Request means this path needs a live web request.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, this.Connection,
                    li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            // The result stays null only if the DAL itself returned null; every failure leaves
            // through one of the throws above.
            return col;
        }

        /// <summary>
        /// Retrieves the child entities of the company that are active.
        /// </summary>
        /// <param name="param">Object containing the criteria to search a entities.</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<Entidad> SelectChildEntityByType(EntidadFinder param)
        {
            // Uses the same mapper sharing, rollback and wrapping as SelectChildEntity; only the
            // DAL query differs.
            EntidadDAL dal = new EntidadDAL();
            dal.Map = mapper;
            IList<Entidad> col = null;

            try
            {
                col = dal.SelectChildEntityByType(param);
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

                throw new SupplyTrackUnhandledException(ex, this.Connection,
                    li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return col;
        }

        /// <summary>
        /// Errors are rethrown or wrapped with the login and request URL, as in the methods above,
        /// but the mapper session is not rolled back here.
        /// </summary>
        public IList<Entidad> SelectServiceSuppliers(EntidadFinder param)
        {
            EntidadDAL dal = new EntidadDAL();
            dal.Map = mapper;
            IList<Entidad> col = null;

            try
            {
                col = dal.SelectServiceSuppliers(param);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection,
                    li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return col;
        }

        public IList<Entidad> SelectChildsProducer(EntidadFinder param)
        {
            // The empty list is replaced by the DAL result. Every exception, including a
            // SupplyTrackException, is wrapped into SupplyTrackUnhandledException, and no rollback
            // is attempted.
            EntidadDAL dal = new EntidadDAL();
            dal.Map = mapper;
            IList<Entidad> col = new List<Entidad>();

            try
            {
                col = dal.SelectChildsProducer(param);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection,
                    li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return col;

        }

        public IList<Entidad> SelectChilds(EntidadFinder param)
        {
            // Follows the same wrap-everything, no-rollback pattern as SelectChildsProducer, with
            // a different DAL query.
            EntidadDAL dal = new EntidadDAL();
            dal.Map = mapper;
            IList<Entidad> col = new List<Entidad>();

            try
            {
                col = dal.SelectChilds(param);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection,
                    li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return col;
        }

        /// <summary>
        /// Retrieves the entities by the given RFC.
        /// </summary>
        /// <param name="param">Object containing the criteria to search a Entidad.</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<Entidad> SelectEntityByRFC(EntidadFinder param)
        {
            // Uses the same rollback-then-rethrow or rollback-then-wrap handling as
            // SelectChildEntity, applied to the DAL's RFC search.
            EntidadDAL dal = new EntidadDAL();
            dal.Map = mapper;
            IList<Entidad> col = null;

            try
            {
                col = dal.SelectEntityByRFC(param);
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

                throw new SupplyTrackUnhandledException(ex, this.Connection,
                    li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return col;
        }

        public virtual IList<Entidad> SelectAll(EntidadFinder param)
        {
            // Thin pass-through with no exception handling: DAL exceptions reach the caller
            // unchanged and nothing is rolled back. The initial empty list is overwritten by the
            // DAL result.
            IList<Entidad> col = new List<Entidad>();
            col = (new EntidadDAL() { Map = mapper }).SelectAll(param);
            return col;
        }

        public virtual IList<Entidad> SelectAllEntitiesByType(EntidadFinder param)
        {
            // Pass-through to the DAL with the shared mapper and no exception handling, like
            // SelectAll.
            IList<Entidad> col = new List<Entidad>();
            col = (new EntidadDAL() { Map = mapper }).SelectAllEntitiesByType(param);
            return col;
        }

        public virtual IList<Entidad> SelectEntityByUser(EntidadFinder param)
        {
            // Pass-through with the shared mapper; any filtering by user happens in the DAL query.
            IList<Entidad> col = new List<Entidad>();
            col = (new EntidadDAL() { Map = mapper }).SelectEntityByUser(param);
            return col;
        }

        public virtual IList<Entidad> SelectCompanysByUser(EntidadFinder param)
        {
            // Pass-through with the shared mapper and no exception handling.
            IList<Entidad> col = new List<Entidad>();
            col = (new EntidadDAL() { Map = mapper }).SelectCompanysByUser(param);
            return col;
        }

        public virtual IList<Entidad> SelectEntityByCountry(EntidadFinder param)
        {
            IList<Entidad> col = new List<Entidad>();
            // This DAL is created without the shared mapper. Only SupplyTrackException is caught
            // and rethrown; any other exception propagates as is.
            EntidadDAL dal = new EntidadDAL();

            try
            {
                col = dal.SelectEntityByCountry(param);
                return col;
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        public Entidad SelectChildEntityByShorName(EntidadFinder param)
        {
            Entidad obj = new Entidad();
            // Returns exactly what the DAL's short-name lookup returns. The placeholder Entidad
            // created above is discarded, so a miss yields whatever that lookup gives back.
            EntidadDAL dal = new EntidadDAL() { Map = mapper };
            obj = dal.SelectChildEntityByShortName(param);
            return obj;
        }
        public virtual IList<Entidad> SelectSupplier(EntidadFinder param) 
        {
            // Pass-through with the shared mapper and no exception handling.
            IList<Entidad> col = new List<Entidad>();
            col = (new EntidadDAL() { Map = mapper }).SelectSupplier(param);
            return col;
        }

        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual Entidad SelectParentCompany(Int32 ChildId)
        {            
            // Every exception type is caught here: a started session is rolled back and the
            // exception is rethrown unwrapped. This differs from the methods that wrap unknown
            // exceptions with request details.
            EntidadDAL dal = new EntidadDAL();
            dal.Map = mapper;
            Entidad col = new Entidad();

            try
            {
                col = dal.SelectParentCompany(ChildId);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            return col;
        }

        public virtual IList<Entidad> SelectCompanyFull() 
        {
            // Pass-through with the shared mapper and no filter.
            IList<Entidad> col = new List<Entidad>();
            col = (new EntidadDAL() { Map = mapper }).SelectCompanyFull();
            return col;
        }

        public Entidad SelectEntityIdByRS(string RazonSocial)
        {
            int IdEntidad = -1;

            // The legal-name search is limited to the logged-in user's company through IdCompania.
            EntidadFinder finder = new EntidadFinder();
            finder.RazonSocial = RazonSocial;            
            finder.IdCompania = li.IdCompany;

            Entidad obj = new Entidad();
            EntidadDAL dal = new EntidadDAL();
            // This DAL is used without the shared mapper.
            IList<Entidad> entididades = dal.SelectEntityByRS(finder);
            // With several matches only the first row is used. With none, the method returns the
            // blank Entidad created above rather than null, so callers must test its id instead of
            // checking for null.
            if( entididades.Count > 0 )
                obj = entididades[0];
         
            return obj;
        }

        public virtual IList<Entidad> SelectentityById(EntidadFinder param) 
        {
            // Pass-through with the shared mapper and no exception handling.
            IList<Entidad> col = new List<Entidad>();
            col = (new EntidadDAL() { Map = mapper }).SelectentityById(param);
            return col;
        }

        public virtual void InsertSCACCode(Entidad obj) 
        {
            // SCAC code writes and reads go through a DAL without the shared mapper. Only
            // SupplyTrackException is caught and rethrown, so other exceptions pass through
            // unchanged.
            EntidadDAL dal = new EntidadDAL();

            try
            {
                dal.InsertSCACCode(obj);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        public virtual Entidad SelectScacCode(EntidadFinder objFinder) 
        {
            EntidadDAL dal = new EntidadDAL();

            try
            {
                // The DAL result is returned directly; no local default is built when nothing is
                // found.
                return dal.SelectScacCode(objFinder);

            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        public virtual void UpdateScacCode(Entidad obj) 
        {
            // Uses the same no-mapper, rethrow-only handling as InsertSCACCode.
            EntidadDAL dal = new EntidadDAL();

            try
            {
                dal.UpdateScacCode(obj);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        public virtual Entidad SelectCompanySettings(EntidadFinder objFinder) 
        {
            EntidadDAL dal = new EntidadDAL();

            try
            {
                // UpdateCompanySettings relies on SelectCurrencyTolerancePrice below returning
                // null when no tolerance row exists, so that it can choose between insert and
                // update.
                return dal.SelectCompanySettings(objFinder);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        public virtual Entidad SelectCurrencyTolerancePrice(EntidadFinder obj)
        {
            EntidadDAL dal = new EntidadDAL();

            try
            {
                return dal.SelectCurrencyTolerancePrice(obj);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        public virtual void InsertCompanySettings(Entidad obj) 
        {
            EntidadDAL dal = new EntidadDAL();

            try
            {
                // The settings row is written first. A currency tolerance row follows only when a
                // currency id above zero is set, so with IdCurrency 0 no tolerance row is written.
                // LoadXML calls this for newly inserted companies (type C).
                dal.InsertCompanySettings(obj);
                if(obj.IdCurrency > 0)
                    dal.InsertCurrencyTolerancePrice(obj);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        public virtual void InsertEntityByEntity(Entidad obj)
        {
            EntidadDAL dal = new EntidadDAL();

            try
            {
                // Writes the entity-to-entity relation row, then a currency tolerance row under
                // the same IdCurrency-above-zero rule as InsertCompanySettings. LoadXML calls this
                // for each newly inserted non-company entity. The default-carrier code instead
                // calls the DAL relation insert directly, which skips the tolerance step.
                dal.InsertEntityByEntity(obj);
                if(obj.IdCurrency > 0)
                    dal.InsertCurrencyTolerancePrice(obj);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        public virtual void UpdateEntityByEntity(Entidad obj)
        {
            EntidadDAL dal = new EntidadDAL();

            try
            {
                // Updates only the relation row; unlike UpdateCompanySettings, it does not touch
                // currency tolerance rows.
                dal.UpdateEntityByEntity(obj);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        public void UpdateCompanySettingsQtyTolerance(Entidad obj) 
        {
            EntidadDAL dal = new EntidadDAL();
            EntidadFinder finder = new EntidadFinder();
            Entidad objEntity = new Entidad();

            try
            {
                // Delegates to the DAL's quantity-tolerance update; currency tolerance rows are
                // not touched here.
                dal.UpdateCompanySettingsQtyTolerance(obj);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        public void UpdateCompanySettingsCurrency(Entidad obj) 
        {
            EntidadDAL dal = new EntidadDAL();
            EntidadFinder finder = new EntidadFinder();
            Entidad objEntity = new Entidad();

            try
            {
                // Delegates to the DAL's currency settings update alone; the per-currency
                // tolerance rows are not upserted here.
                dal.UpdateCompanySettingsCurrency(obj);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        public void UpdateCompanySettingsNotifications(Entidad obj)
        {
            EntidadDAL dal = new EntidadDAL();
            EntidadFinder finder = new EntidadFinder();
            Entidad objEntity = new Entidad();

            try
            {
                // Delegates to the DAL's notification settings update with rethrow-only handling.
                dal.UpdateCompanySettingsNotifications(obj);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        public virtual void UpdateCompanySettings(Entidad obj) 
        {
            EntidadDAL dal = new EntidadDAL();
            EntidadFinder finder = new EntidadFinder();
            Entidad objEntity = new Entidad();

            try
            {
                // The settings row is updated first; the tolerance row is then upserted only when
                // IdCurrency is above zero.
                dal.UpdateCompanySettings(obj);

                if (obj.IdCurrency > 0)
                {
                    finder.IdEntidad = obj.IdEntidad;
                    finder.IdCurrency = obj.IdCurrency;

                    // The finder carries the entity and currency ids. For example, entity 12 with
                    // currency 3 that already has a tolerance row gets an update. If entity 12
                    // switches to currency 4 and has no row for it, a new row is inserted, and
                    // rows for other currencies are left as they were.
                    objEntity = dal.SelectCurrencyTolerancePrice(finder);

                    if (objEntity != null)
                        dal.UpdateCurrencyTolerancePrice(obj);
                    else
                        dal.InsertCurrencyTolerancePrice(obj);

                }
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the company for a given user.
        /// </summary>
        /// <param name="param">Object containing the criteria to search a Entidad.</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<Entidad> SelectEntityOfUser(EntidadFinder param)
        {
            // Uses the same shared mapper, rollback and wrapping as SelectChildEntity, for the
            // entities tied to a user.
            EntidadDAL dal = new EntidadDAL();
            dal.Map = mapper;
            IList<Entidad> col = null;

            try
            {
                col = dal.SelectEntityOfUser(param);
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

                throw new SupplyTrackUnhandledException(ex, this.Connection,
                    li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return col;
        }

        public bool ShortNameAlreadyExist(string ShortName, int IdEntidad)
        {
            EntidadDAL dal = new EntidadDAL();
            // The mapper is attached, but there is no exception handling, so DAL errors propagate.
            dal.Map = mapper;

            EntidadFinder finder = new EntidadFinder();
            finder.NombreCorto = ShortName;
            finder.IdEntidad = IdEntidad;
            // The DAL result is compared with IdEntidad, so it is treated as the id of the entity
            // that already holds the short name; zero or less means none holds it.
            int flag = dal.SelectShortName(finder);
            // For example, editing entity 15 whose own short name is found gives flag 15 and
            // returns false. A short name held by entity 22 returns true, and a miss (flag 0)
            // returns false. With IdEntidad 0, any positive hit counts as taken.
            if (flag > 0 && flag != IdEntidad)
                return true;
            else
                return false;
        }

        public Entidad SelectCountryCompany(EntidadFinder param) 
        {
            Entidad col = new Entidad();
            // Pass-through with the shared mapper and no exception handling.
            col = (new EntidadDAL() { Map = mapper }).SelectCountryCompany(param);
            return col;
        }


        public Entidad SelectEntityByNumber(EntidadFinder param)
        {
            Entidad col = new Entidad();
            // The location importers and setEntityDefaultLocation use this to resolve an entity by
            // its number alone, without a parent.
            col = (new EntidadDAL() { Map = mapper }).SelectEntityByNumber(param);
            return col;
        }
        public IList<Entidad> SelectTotallyAllEntities()
        {
            // Pass-through with the shared mapper, no filter and no exception handling.
            IList<Entidad> col = (new EntidadDAL() { Map = mapper }).SelectTotallyAllEntities();
            return col;
        }
        public IList<Entidad> selectAllEntities()
        {
            EntidadDAL dal = new EntidadDAL();
            dal.Map = mapper;

            try
            {
                return dal.selectAllEntities();
            }
            catch (Exception ex)
            {
                // Every exception rolls back a started session and is rethrown unwrapped.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }

        }

        public IList<AlternativeAddress> SelectAlternativeAddress(AlternativeAddressFinder finder)
        {
            // Addresses are read with the shared mapper and no exception handling.
            EntidadDAL dal = new EntidadDAL() { Map = mapper };
            return dal.SelectAlternativeAddress(finder);
        }

        public IList<AlternativeAddress> SelectCompanyAlternativeAddresses()
        {
            EntidadDAL dal = new EntidadDAL() { Map = mapper };

            // Company addresses are selected with EntityType "C", the same code Definedtype
            // returns for COMPANY.
            return dal.SelectAlternativeAddress(new AlternativeAddressFinder { EntityType = "C" });
            
        }
        #endregion

        #region WSFunctions

        /// <summary>  
        ///  method for Load and Entity from the Evolution by means of the WS
        /// </summary>
        /// <param name="xmlDoc">Entity Xml</param>
        /// <param name="objLoginInfo">information about the user login</param>
        /// <param name="idLogWebService">identifier of the logwebservice</param>
        /// <param name="objWSTransferParam">Containers object to return information about the operation</param>
        /// <returns></returns>
        /// <reference Class="SupplyTrack.WebService.EntityController" Function="Load" />
        public ResultObjects LoadXML(System.Xml.XmlDocument xmlDoc, LoginInfo objLoginInfo, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            // Parses the request into the generated Entity classes for reading values.
            // xmlResultDoc below is a separate DOM copy that only receives log nodes. The loops
            // walk the typed model and move DOM cursors in step with it.
            XmlV2Class.Entity.Entity3 xmlMenus = XmlV2Class.Entity.Entity3.LoadFromString(xmlDoc.InnerXml);

            // Only the first Entities element is read; further Entities elements are not
            // processed.
            XmlV2Class.Entity.EntitiesType xmlEntXML = xmlMenus.Entities.First;

            int i = xmlEntXML.Company.Count;
            // Reset for each Entity; holds the id that entity was inserted or matched under.
            int idEntity = 0;           

            // IdObject is overwritten for each saved entity, so after the loop it holds the id of
            // the last entity inserted or matched.
            ResultObjects objRO = new ResultObjects();
            System.Xml.XmlDocument xmlResultDoc = new System.Xml.XmlDocument();

            // Gates writing objAddress through AddressBLL after the entity is saved.
            bool insertAddress = false;
            // Set for companies (type C); it selects InsertCompanySettings instead of
            // InsertEntityByEntity after an insert.
            bool flgNull = false;
            // Marks that the current Entity hit a logged error; once it is set, the remaining save
            // steps for that entity are skipped.
            bool flgCompany = false;
            // Marks a new carrier that should become its parent company's default carrier after
            // insert.
            bool defaultCarrier = false;

            // Starting the result document as a copy of the request lets log nodes be placed
            // beside the input nodes they describe.
            xmlResultDoc.LoadXml(xmlDoc.InnerXml);            
            System.Xml.XmlNode CompanyNode, EntityNode;

            string entityP = string.Empty;
            string entityNumber = string.Empty;

            // CompanyNode and EntityNode are DOM cursors advanced with NextSibling in step with
            // the typed loops. This relies on Company and Entity elements being adjacent siblings
            // in the order the typed model lists them.
            CompanyNode = xmlResultDoc.SelectSingleNode("descendant::Company");
            foreach (XmlV2Class.Entity.CompanyType Company in xmlEntXML.Company)
            {
                // EntityNode restarts at the first Entity below the current Company, for every
                // Company.
                EntityNode = CompanyNode.SelectSingleNode("descendant::Entity");
                foreach (XmlV2Class.Entity.Entity2 Entity in Company.Entity4)
                {
                    // The flags and the transfer param's ErrorFlag are reset per Entity, so after
                    // the loop ErrorFlag reflects only the last entity processed.
                    flgNull = false;
                    flgCompany = false;
                    defaultCarrier = false;
                    objWSTransferParam.ErrorFlag = false;

                    string entityP2 = null;
                    // The Company element's number, when present, names the parent company. The
                    // unique-key lookup below then searches under that parent and throws
                    // SupplyTrackValidationException when the parent is not found. That call sits
                    // before the try, so its exception is not wrapped.
                    if (Company.CompanyNumber.Exists())
                        entityP2 = Company.CompanyNumber.Value;

                    //Si existe la entidad
                    Entidad entidad = SelectEntityByUniqueKey(Entity.CompanyNumber.Value, entityP2);
                    // Records that the city came from the DefaultISOCity setting because the XML
                    // had none; for an existing entity the stored city is then kept.
                    bool changeCity = false;

                    // Unknown entities start blank. Known ones are updated in place, so stored
                    // fields the XML does not set keep their values.
                    if (entidad == null)
                    {
                        entidad = new Entidad();
                    }

                    
                    // These assignments sit before the try, so their failures are not covered by
                    // the per-entity wrapping below.
                    idEntity = 0;
                    entidad.NumeroCorporativo = Entity.CorporateNumber.First.Value;
                    entidad.NumeroEntidad = Entity.CompanyNumber.Value;
                    entidad.RazonSocial = Entity.CompanyName.First.Value;
                    try
                    {
                        // Dir1 takes the free-text Address2 only when that element exists; a bare
                        // street from EntityAddress can overwrite it below.
                        if (Entity.Address2.Exists)
                            entidad.Dir1 = Entity.Address2.First.Value;
                        entidad.CP = Entity.ZIPCode.First.Value;
                        entidad.Telefono1 = Entity.PhoneNumber1.First.Value;
                        entidad.Telefono2 = Entity.PhoneNumber2.First.Value;

                        entidad.Fax = Entity.Fax.First.Value;

                        entidad.RFC = Entity.Taxid.First.Value;
                        entidad.PgWeb1 = Entity.Url.First.Value;

                        entidad.Activo = Entity.Active.First.Value;
                        entidad.URLLogo = Entity.Urllogo.First.Value;
                        // Productor is true only for PRODUCER and TRADER_PRODUCER; any other value
                        // gives false.
                        entidad.Productor = (Entity.BusinessOrderType.First.Value == "PRODUCER" || Entity.BusinessOrderType.First.Value == "TRADER_PRODUCER");

                        entidad.NombreCorto = Entity.ShortName.First.Value;

                        Catalogo cPais = new Catalogo();
                        Catalogo cEstado = new Catalogo();
                        Catalogo cCiudad = new Catalogo();

                        CatalogoBLL catalogoBLL = new CatalogoBLL(objLoginInfo);

                        // Country and state are probed by their codes in StringVar3, while the
                        // city text goes into StringVar2.
                        cPais.StringVar3 = Entity.ISOCountry.First.Value;
                        cEstado.StringVar3 = Entity.ISOState.First.Value;
                        cCiudad.StringVar2 = Entity.ISOCity.First.Value; //local_name

                        // A null country result leads to the country-not-found branch further
                        // down.
                        Catalogo objPais = catalogoBLL.selectCatalogoCountry(cPais);

                        SupplyTrack.Objects.Address objAddress = new SupplyTrack.Objects.Address();
                        AddressBLL objAddressBLL = new AddressBLL(objLoginInfo);

                        // A structured EntityAddress whose ext number, int number and neighborhood
                        // are all blank is reduced to its street, which is stored as Dir1.
                        if (Entity.EntityAddress.Exists)
                        {
                            objAddress.Street = Entity.EntityAddress.First.Street.Value;
                            objAddress.ExtNumber = Entity.EntityAddress.First.Ext_No.Value;
                            objAddress.IntNumber = Entity.EntityAddress.First.Int_No.Value;
                            objAddress.Neighborhood = Entity.EntityAddress.First.Neighborhood.Value;

                            if (objAddress.ExtNumber.Trim() == string.Empty && objAddress.IntNumber.Trim() == string.Empty
                                && objAddress.Neighborhood.Trim() == string.Empty)
                            {
                                entidad.Dir1 = Entity.EntityAddress.First.Street.Value;
                                insertAddress = false;
                            }
                         }

                        if (objPais != null)
                        {
                            // The state search is scoped to the resolved country's code.
                            cEstado.StringVar1 = objPais.StringVar3;

                            entidad.IdPais = objPais.IdCatalogo;
                            Catalogo objEstado = null;
                            entidad.Pais = objPais.StringVar3;

                            // With no state code but a city text, the city text is put on the
                            // state probe so the state can be found through the city; otherwise
                            // the state code is used.
                            if (cEstado.StringVar3 == string.Empty && cCiudad.StringVar2 != string.Empty)
                            {
                                cEstado.StringVar2 = cCiudad.StringVar2;
                                objEstado = catalogoBLL.selectCatalogoState(cEstado);
                            }
                            else
                            {
                                objEstado = catalogoBLL.selectCatalogoState(cEstado);
                            }

                            if (objEstado != null)
                            {
                                Catalogo objCiudad = null;

                                // An empty city falls back to the city configured under the
                                // DefaultISOCity setting, which selectDefaultISOCity resolves.
                                if (string.IsNullOrEmpty(Entity.ISOCity.First.Value))
                                {
                                    changeCity = true;
                                    
                                    string IdCatalogoCountryStr = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("DefaultISOCity").StringResult;
                                    objCiudad = catalogoBLL.selectDefaultISOCity(IdCatalogoCountryStr);
                                }
                                else
                                {
                                    // The city search is scoped to the resolved country and state
                                    // codes.
                                    cCiudad.StringVar1 = objPais.StringVar3;
                                    cCiudad.StringVar3 = objEstado.StringVar3;//local_state  
                                    objCiudad = catalogoBLL.selectCatalogoCity(cCiudad);                         
                                }

                                entidad.IdEstado = objEstado.IdCatalogo;
                                entidad.Estado = objEstado.StringVar3;
                                                             
                                // When the city is still unresolved, a name search within the same
                                // country and state with IdDominio 10 is tried first. Only if that
                                // finds nothing is a new catalog city inserted, with the same
                                // IdDominio, so a later import can find it.
                                if (objCiudad != null)
                                {
                                    entidad.IdCiudad = objCiudad.IdCatalogo;
                                    entidad.Ciudad = objCiudad.StringVar3;                                    
                                }
                                else
                                {
                                    cCiudad.Name = Entity.ISOCity.First.Value;

                                    IList<Catalogo> listCatalogo = catalogoBLL.Select(new CatalogoFinder { StringVar1 = objPais.StringVar3, StringVar3 = objEstado.StringVar3, Name = Entity.ISOCity.First.Value, IdDominio = 10 });
                                    // Stays true only while no city id has been obtained; a search
                                    // hit or a successful insert clears it.
                                    bool createdCity = true;
                                    if (listCatalogo != null && listCatalogo.Count > 0)
                                    {
                                        entidad.IdCiudad = listCatalogo[0].IdCatalogo;
                                        entidad.Ciudad = listCatalogo[0].StringVar3;
                                        createdCity = false;
                                    }
                                    else
                                    {
                                        //Create a new catalog entry for the city found in the XML
                                        CatalogoBLL cataloBLL = new CatalogoBLL(this.li);
                                        // The new row copies the probe's country code, city text
                                        // and state code. It reuses the city text for Name, Nombre
                                        // and both descriptions, and takes the current user's
                                        // culture.
                                        Catalogo cNewCity = new Catalogo();
                                        cNewCity.StringVar1 = cCiudad.StringVar1;
                                        cNewCity.StringVar2 = cCiudad.StringVar2;
                                        cNewCity.StringVar3 = cCiudad.StringVar3;
                                        cNewCity.Name = cCiudad.StringVar2;
                                        cNewCity.Nombre = cCiudad.StringVar2;
                                        cNewCity.IdDominio = 10;
                                        cNewCity.Descripcion = cNewCity.Description = cCiudad.StringVar2;
                                        cNewCity.Culture = li.Culture;


                                        // An insert failure is logged and swallowed so the entity
                                        // continues; createdCity then stays true and leads to the
                                        // city-not-found entry below.
                                        try
                                        {
                                            entidad.IdCiudad = cataloBLL.InsertWithoutValidation(cNewCity, false);
                                            entidad.Ciudad = cNewCity.StringVar3; // stringvar3 contains the new itenification of this catalog
                                            createdCity = false;
                                        }
                                        catch (Exception ex)
                                        {
                                            ErrorLog.Insert(ex);
                                        }
                                    }
                                    // The city-not-found entry, flgCompany and ErrorFlag are all
                                    // set only when a log id above zero is given. With no log id,
                                    // the entity carries on without a city id.
                                    if (createdCity && idLogWebService > 0)
                                    {
                                        // The template's #COUNTRY#, #STATE# and #CITY# markers are
                                        // filled with the XML's country code, state code and city
                                        // text.
                                        string exception = Resources.LogMessages.Message_CityNotFoundCode;
                                        exception = exception.Replace("#COUNTRY#", cPais.StringVar3);
                                        exception = exception.Replace("#STATE#", cEstado.StringVar3);
                                        exception = exception.Replace("#CITY#", cCiudad.StringVar2);
                                        // AddLogResult returns the node to continue from.
                                        // CompanyNode is reassigned so that the later NextSibling
                                        // step starts from that returned node.
                                        CompanyNode = WebServiceClass.AddLogResult(xmlResultDoc, CompanyNode, exception, idLogWebService,
                                        objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.Entities, xmlDoc));
                                        flgCompany = true;
                                        objWSTransferParam.ErrorFlag = true;

                                    }
                                }
                            }
                            else
                            {
                                // A missing state always stops the entity through flgCompany and
                                // ErrorFlag; only writing the log entry depends on a log id.
                                string exception = Resources.LogMessages.Message_StateNotFoundCode;
                                exception = exception.Replace("#COUNTRY#", cPais.StringVar3);
                                exception = exception.Replace("#STATE#", cEstado.StringVar3);
                                if (idLogWebService > 0)
                                {
                                    CompanyNode = WebServiceClass.AddLogResult(xmlResultDoc, CompanyNode, exception, idLogWebService,
                                        objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.Entities, xmlDoc));
                                }
                                flgCompany = true;
                                objWSTransferParam.ErrorFlag = true;
                            }
                        }
                        else
                        {
                            // For a missing country the test is non-zero rather than above zero,
                            // and flgCompany is set only inside it. With idLogWebService 0, the
                            // entity goes on to be saved without country, state or city ids.
                            if (idLogWebService != 0)
                            {
                                string exception2 = Resources.LogMessages.Message_CountryNotFoundCode;
                                exception2 = exception2.Replace("#COUNTRY#", cPais.StringVar3);
                                CompanyNode = WebServiceClass.AddLogResult(xmlResultDoc, CompanyNode, exception2, idLogWebService,
                                objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.Entities, xmlDoc));
                                flgCompany = true;
                                objWSTransferParam.ErrorFlag = true;
                            }
                        }

                        // Everything below runs only for entities that the location checks did not
                        // stop.
                        if (!flgCompany)
                        {
                            Catalogo cBusinessOrderType = new Catalogo();
                            cBusinessOrderType.Description = Entity.BusinessOrderType.First.Value;

                            // The business order type text is matched on the catalog's
                            // Description; when unmatched, IdGiro keeps its previous value.
                            Catalogo objGiro = catalogoBLL.selectCatalogoGiro(cBusinessOrderType);

                            if (objGiro != null)
                            {
                                entidad.IdGiro = objGiro.IdCatalogo;
                            }

                            User objUser = new User();
                            UserBLL objUserBLL = new UserBLL(objLoginInfo);

                            objUser.Login = objLoginInfo.Login;
                            // Contact login and email come from the importing user's record, not
                            // from the XML; an unknown user leaves both as they were.
                            User objUserWithEmailLogin = objUserBLL.SelectUserLoginEmail(objUser);
                            if (objUserWithEmailLogin != null)
                            {
                                entidad.LoginContacto = objUserWithEmailLogin.Login;
                                entidad.Email = objUserWithEmailLogin.Email;
                            }

                            // Definedtype turns the XML type text into the stored code, with 'N'
                            // for unrecognized text.
                            entidad.Tipo = this.Definedtype(Entity.Type2.First.Value);
                            if (entidad.Tipo != 'C')
                            {
                                EntidadDAL objEntityDAL = new EntidadDAL();
                                Entidad objEntity = new Entidad();
                                Entidad objEntitySearch = new Entidad();

                                // The parent number is the Company element's number when present,
                                // otherwise the entity's own number; entityP keeps it.
                                if (Company.CompanyNumber.Exists())
                                {
                                    objEntitySearch.NumeroEntidad = Company.CompanyNumber.Value;
                                    entityP = Company.CompanyNumber.Value;
                                }
                                else
                                {
                                    objEntitySearch.NumeroEntidad = Entity.CompanyNumber.Value;
                                    entityP = Entity.CompanyNumber.Value;
                                }
                                   

                                // A parent that is not found fails the entity only when a log id
                                // is given; without one, the entity continues with IdEntidadP
                                // unchanged.
                                objEntity = objEntityDAL.SelectEntityByEntidadCompany(objEntitySearch);

                                if (objEntity != null)
                                {
                                    entidad.IdEntidadP = objEntity.IdEntidad;
                                }
                                else
                                {
                                    if (idLogWebService != 0)
                                    {
                                        CompanyNode = WebServiceClass.AddLogResult(xmlResultDoc, CompanyNode, Resources.LogMessages.CompanyNumberNotValid, idLogWebService,
                                            objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.Entities, xmlDoc));
                                        flgCompany = true;
                                        objWSTransferParam.ErrorFlag = true;
                                    }
                                }
                            }
                            else
                            {
                                // Marks a company, which has no parent to resolve.
                                flgNull = true;
                            }

                            // Stamps the local server time of this import.
                            entidad.LastTranfer = DateTime.Now;

                            if (!flgCompany)
                            {
                                // Keeps a carrier's parent company id for the default-carrier
                                // setting; it stays -1 for other types.
                                int myIdEntidad = -1;
                                EntidadDAL dal = new EntidadDAL();
                                // This second existence check, separate from the unique-key lookup
                                // above, is the one that decides between insert and update.
                                Entidad existEntity = dal.ExistEntity(entidad);
                                SettingsBLL settingsBLL = new SettingsBLL(objLoginInfo);
                                // The DefaultCarrierSite setting switches on both default-carrier
                                // behaviours: for carriers (T) just below and for new companies
                                // (C) further down.
                                bool enableWebServicesCarrier = new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameBool("DefaultCarrierSite").BoolResult;
                                if (enableWebServicesCarrier && entidad.Tipo.Equals('T'))
                                {
                                    myIdEntidad = entidad.IdEntidadP;                                    
                                    var defaultCarrierId = settingsBLL.SelectDefaultCarrierCompany(myIdEntidad);
                                    // For a carrier with no default on the parent, a new carrier
                                    // becomes the default after insert. If a default already
                                    // exists, a new carrier is rejected with
                                    // InvalidTransportCompany when a log id is given. An already
                                    // stored carrier is updated normally in both cases.
                                    if (defaultCarrierId == null && existEntity == null)
                                    {
                                        defaultCarrier = true;
                                    }
                                    else if (defaultCarrierId != null && existEntity == null)
                                    {
                                        if (idLogWebService != 0)
                                        {
                                            CompanyNode = WebServiceClass.AddLogResult(xmlResultDoc, CompanyNode, Resources.LogMessages.InvalidTransportCompany, idLogWebService,
                                                objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.Entities, xmlDoc));
                                            flgCompany = true;
                                            objWSTransferParam.ErrorFlag = true;
                                        }
                                    }
                                }
                                
                                // New entities take the insert path and existing ones the update
                                // path; both are skipped when the carrier check failed the entity.
                                if (!flgCompany)
                                {
                                    if (existEntity == null)
                                    {                                        
                                        // The new id is written back onto entidad because the
                                        // relation, settings and carrier writes below key on it.
                                        idEntity = dal.Insert(entidad);
                                        objRO.IdObject = idEntity;
                                        entidad.IdEntidad = idEntity;
                                       
                                        // Non-company entities get a parent relation row and
                                        // companies a settings row. Both also add a currency
                                        // tolerance row when IdCurrency is above zero.
                                        if (!flgNull)
                                        {
                                            InsertEntityByEntity(entidad);
                                        }
                                        else
                                        {
                                            InsertCompanySettings(entidad);
                                        }

                                        if (insertAddress)
                                        {
                                            objAddress.IdEntity = idEntity;
                                            objAddressBLL.insertAddess(objAddress);
                                        }

                                        // Sets the parent company's default carrier to the new
                                        // carrier's id.
                                        if (defaultCarrier)
                                        {
                                            Settings objSettings = new Settings();
                                            objSettings.IdCompany = myIdEntidad;
                                            objSettings.DefaultCarrier = idEntity;
                                            settingsBLL.UpdateDefaultCarrierCompany(objSettings);
                                        }

                                        // A newly inserted company gets its own default carrier
                                        // built from the DefaultCarrier.xml template. This writes
                                        // the carrier entity, its relation to the company, the
                                        // company's default-carrier setting, and a COM location
                                        // that becomes the carrier's default location.
                                        if (enableWebServicesCarrier && entidad.Tipo.Equals('C'))
                                        {
                                            try
                                            {
                                                int idLocation = 0;

                                                Entidad defaultCarrierEntity = this.createDefaultCarrier(idEntity, objLoginInfo);
                                                // createDefaultCarrier set the carrier's IdEntidadP
                                                // to the new company's id, which the settings row
                                                // below reuses.
                                                int entidadId = dal.Insert(defaultCarrierEntity);
                                                //insert relation
                                                Entidad parentEntity = new Entidad();
                                                parentEntity.IdEntidadP = idEntity;
                                                parentEntity.IdEntidad = entidadId;
                                                // The relation row goes through the DAL directly
                                                // with Vinculo and Nivel 0, so no currency tolerance
                                                // row is added for the carrier.
                                                parentEntity.Vinculo = 0;
                                                parentEntity.Nivel = 0;
                                                dal.InsertEntityByEntity(parentEntity);

                                                //insert settings
                                                Settings objSettings = new Settings();
                                                objSettings.IdCompany = defaultCarrierEntity.IdEntidadP;
                                                objSettings.DefaultCarrier = entidadId;
                                                settingsBLL.UpdateDefaultCarrierCompany(objSettings);

                                                //insert Location
                                                Catalogo cUbicacion = new Catalogo();
                                                cUbicacion.StringVar1 = "COM";
                                                CatalogoBLL objCatalogoBLL = new CatalogoBLL(objLoginInfo);
                                                // The location type is looked up with StringVar1
                                                // "COM". If it is missing, no location is inserted,
                                                // idLocation stays 0 and the block throws
                                                // InvalidLocation.
                                                Catalogo objTipoUbicacion = objCatalogoBLL.selectCatalogoTypeUbicaciones(cUbicacion);
                                                if (objTipoUbicacion != null)
                                                {
                                                    Ubicacion newUbicacion = new Ubicacion();
                                                    newUbicacion.IdTipoUbicacion = objTipoUbicacion.IdCatalogo;
                                                    newUbicacion.IdEntidad = entidadId;
                                                    newUbicacion.Descripcion = "NA";
                                                    newUbicacion.Domicilio = defaultCarrierEntity.Dir1;
                                                    newUbicacion.IdPais = defaultCarrierEntity.IdPais;
                                                    newUbicacion.IdCiudad = defaultCarrierEntity.IdCiudad;
                                                    newUbicacion.Estado = defaultCarrierEntity.Estado;
                                                    newUbicacion.Ciudad = defaultCarrierEntity.Ciudad;
                                                    newUbicacion.CP = defaultCarrierEntity.CP;
                                                    newUbicacion.Activo = true;
                                                    newUbicacion.IdEstado = defaultCarrierEntity.IdEstado;

                                                    UbicacionBLL objUBLL = new UbicacionBLL(objLoginInfo);
                                                    idLocation = objUBLL.Insert(newUbicacion);
                                                }

                                                // The carrier is updated with its default location
                                                // only when a location id above zero came back.
                                                if (idLocation > 0)
                                                {
                                                    defaultCarrierEntity.IdDefaultLocation = idLocation;
                                                    dal.Update(defaultCarrierEntity);
                                                }
                                                else
                                                    throw new SupplyTrackUnhandledException(Resources.LogMessages.InvalidLocation, new Exception());
                                            }
                                            catch (Exception ex)
                                            {
                                                // Any failure in this block is rethrown as
                                                // UnknownError carrying the inner exception of the
                                                // caught one. The outer catch then wraps it again
                                                // with the entity number.
                                                throw new SupplyTrackUnhandledException(Resources.Errors.UnknownError, ex.InnerException);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //Escribe el IdEntidad en el objResultObjects
                                        entidad.IdEntidad = existEntity.IdEntidad;
                                        // An existing entity keeps its id, which is reported
                                        // through objRO and idEntity just as for an insert.
                                        objRO.IdObject = existEntity.IdEntidad;
                                        idEntity = existEntity.IdEntidad;
                                        entidad.Tipo = this.Definedtype(Entity.Type2.First.Value);

                                        // When the city came from the default, the stored city is
                                        // kept, so a missing XML city does not overwrite a real
                                        // one.
                                        if (changeCity)
                                        {
                                            entidad.IdCiudad = existEntity.IdCiudad;
                                            entidad.Ciudad = existEntity.Ciudad;
                                        }
                                        // The entity whose id equals the importing user's company
                                        // is not updated; any other existing entity is overwritten
                                        // with the XML values.
                                        if (objLoginInfo.IdCompany != idEntity)
                                        {
                                            dal.Update(entidad);

                                            if (insertAddress)
                                            {
                                                objAddress.IdEntity = idEntity;
                                                // The address is updated when AddressBLL finds one
                                                // for the entity, otherwise it is inserted.
                                                if (objAddressBLL.ExistAddress(objAddress))
                                                    objAddressBLL.updateAddress(objAddress);
                                                else
                                                    objAddressBLL.insertAddess(objAddress);
                                            }
                                        }
                                    }

                                    // The check looks at the first Entity of the Company.
                                    // LocationsEntity then loads the current Entity's Location
                                    // elements and copies their log lines into xmlResultDoc.
                                    if (Company.Entity4.First.Location2.Exists)
                                    {
                                        //Locations
                                        this.LocationsEntity(Entity, entityP2, objLoginInfo, idLogWebService, xmlResultDoc);
                                    }
                                }
                            }
                        }  
                        // EntityNode advances only after an entity completes without an exception.
                        EntityNode = EntityNode.NextSibling;
                    }
                    catch (Exception ex)
                    {
                        // The wrapped error names the entity number, is stored through ErrorLogBLL
                        // and then ends the whole load, so entities after the failing one are not
                        // processed.
                        string entityNumberValue = entidad!=null ? entidad.NumeroEntidad : ""; 
                         SupplyTrackUnhandledException newEX = new SupplyTrackUnhandledException(  ex.Message +"\n" + Resources.LogMessages.WSInternalErrorLoading +
                              Resources.LogMessages.WS_UnhandledExceptionEntity.Replace("#entity#", entityNumberValue), ex);

                        ErrorLogBLL.InsertErrorLog(newEX, objLoginInfo);
                        throw newEX;
                    }

                }
                // Moves to the next Company after all its entities, continuing from any node
                // AddLogResult returned.
                CompanyNode = CompanyNode.NextSibling;
            }

            // The caller receives the annotated copy together with the last saved id.
            objRO.XMLDoc = xmlResultDoc;
            return objRO;
        }

        public IList<Entidad> SearchEntityByCompanyNumberParentAndOptionallyType(string companyNumber, char companyType, string parentCompanyNumber = null)
        {
            // Companies are searched by number with type C and no parent.
            if (companyType == 'C')
            {
                IList<Entidad> enits = this.SelectEntities(new EntidadFinder() { NumeroEntidad = companyNumber, Tipo = 'C' });
                return enits;
            }
            else if (!string.IsNullOrEmpty(parentCompanyNumber))
            {

                // For other types, the parent company is found by number first, and only its first
                // match is used. The entity is then searched under that parent's id. The parent
                // number must match a company, because the first element of that list is read
                // directly. Without a parent number the method returns null.
                IList<Entidad> enitsComp = this.SelectEntities(new EntidadFinder() { NumeroEntidad = parentCompanyNumber, Tipo = 'C' });
                Entidad comp = enitsComp[0];
                IList<Entidad> enitsCustomer = this.SelectEntities(new EntidadFinder() { NumeroEntidad = companyNumber, IdEntidadP = comp.IdEntidad });
                return enitsCustomer;
            }
            else
                return null;
        }

        /// <summary>  
        ///  method to Load the information of the Location of one entity, for which the LocationsType variable contains the array with the information of the Locations.
        ///  The method makes an iteration of this array, validating if there already a Location with the number received, changing the data of this, otherwise an independent method is in charge of inserting it.
        /// </summary>
        /// <param name="Company">Object with the information of the Entity of the company</param>
        /// <param name="EntityParent">EntityNumber to which the entity that shown has a relation (it could not exist).</param>
        /// <param name="objLoginInfo"></param>
        /// <param name="idLogWebService"></param>
        /// <param name="xmlResultDoc"></param>
        public void LocationsEntity(XmlV2Class.Entity.Entity2 Company, string EntityParent, LoginInfo objLoginInfo, int idLogWebService, System.Xml.XmlDocument xmlResultDoc)
        {
            // LocationNode starts at the first Location element of the entire result document on
            // every call, and moves one sibling per location processed.
            System.Xml.XmlNode LocationNode = xmlResultDoc.SelectSingleNode("descendant::Location");
            UbicacionBLL objUbicacionBLL = new UbicacionBLL(objLoginInfo);

            foreach (XmlV2Class.Entity.Location LocationType in Company.Location2)
            {
                // UbicacionBLL loads each location from its raw node together with the owning
                // entity node and parent number, and returns its own result document.
                ResultObjects objRO = objUbicacionBLL.LoadNodeXML(LocationType.Node, Company.Node, EntityParent, objLoginInfo, idLogWebService);

                if (objRO.XMLDoc.SelectNodes("descendant::Log") != null)
                {
                    // Each non-empty LogText from that document is copied into xmlResultDoc at the
                    // current Location cursor.
                    foreach (System.Xml.XmlNode logText in objRO.XMLDoc.SelectNodes("descendant::LogText"))
                    {
                        if (logText.InnerText != string.Empty)
                        {
                            LocationNode = WebServiceClass.AddLogResult(xmlResultDoc, LocationNode, logText.InnerText, idLogWebService,
                                objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.Entities, Company.Node));
                        }
                    }
                }

                // The cursor advances once per location, whether or not any log line was written.
                LocationNode = LocationNode.NextSibling;
            }
        }

        /// <summary>  
        ///  method for Load a single Node of Entity from the Evolution by means of the WS
        /// </summary>
        /// <param name="EntityNode">Node of the entity with the information of the xml.</param>
        /// <param name="objLoginInfo">information about the user login</param>
        /// <param name="objWSTransferParam">Containers object to return information about the operation</param>
        /// <returns></returns>
        public ResultObjects LoadXMLNodo(XmlNode EntityNode, LoginInfo objLoginInfo, int idLogWebService, string EntityP, WSTransferParam objWSTransferParam)
        {
            // Builds an Entities/Company/Entity document around the single node so LoadXML can run
            // unchanged. Only the CompanyNumber attribute and the child nodes are carried over;
            // other attributes of EntityNode are not copied.
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            System.Xml.XmlElement xmlEntities = xmlDoc.CreateElement("Entities");
            xmlDoc.AppendChild(xmlEntities);
            System.Xml.XmlElement xmlEntity = xmlDoc.CreateElement("Company");
            // EntityNode must carry a CompanyNumber attribute; without it the indexer yields null
            // and reading Value throws.
            String Entity = EntityNode.Attributes["CompanyNumber"].Value;
            // A non-empty EntityP becomes the Company's CompanyNumber, which LoadXML treats as the
            // parent; an empty one means no parent.
            if (!EntityP.Equals(string.Empty))
                xmlEntity.SetAttribute("CompanyNumber", EntityP);
            xmlEntities.AppendChild(xmlEntity);
            System.Xml.XmlElement insideEntity = xmlDoc.CreateElement("Entity");
            insideEntity.SetAttribute("CompanyNumber", Entity);
            System.Xml.XmlNodeList nodes = EntityNode.ChildNodes;
            System.Xml.XmlNode resultNode;
            foreach (System.Xml.XmlNode newNode in nodes)
            {
                // ImportNode with a deep copy is needed because the children belong to another
                // document; appending them directly would throw.
                resultNode = insideEntity.OwnerDocument.ImportNode(newNode, true);
                insideEntity.AppendChild(resultNode);
            }
            xmlEntity.AppendChild(insideEntity);

            // The returned result carries the annotated wrapper document, not EntityNode's own
            // document.
            ResultObjects objRO = this.LoadXML(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
            return objRO;
        }

        #endregion

        #region Methods

        /// <summary>  
        ///  method to validate the CompanyType of the Entity
        /// </summary>
        /// <param name="stringTipo">the type in string of a entity</param>
        /// <returns></returns>
        public Char Definedtype(string stringTipo)
        {
            // Starts as 'N', which any unlisted text keeps, including null or a different letter
            // case, because the switch matches exact strings. For example, "CARRIER" gives 'T' but
            // "carrier" gives 'N'. entityType below performs the reverse mapping and turns 'N'
            // into an empty string.
            Char typeEntity = 'N';
            switch (stringTipo)
            {
                case "CUSTOMS_BROKER":
                    typeEntity = 'A';
                    break;
                case "WAREHOUSE":
                    typeEntity = 'M';
                    break;
                case "SUPPLIER":
                    typeEntity = 'P';
                    break;
                case "CUSTOMER":
                    typeEntity = 'L';
                    break;
                case "COMPANY":
                    typeEntity = 'C';
                    break;
                case "INSURANCE":
                    typeEntity = 'S';
                    break;
                case "CARRIER":
                    typeEntity = 'T';
                    break;
                case "SUPPLIER_CARRIER":
                    typeEntity = '2';
                    break;
                    
            }

            return typeEntity;
        }
        

        /// <summary>  
        ///  method for Load an Entity from the Release Order XML with its locations
        /// </summary>
        /// <param name="releaseOrder">Release order that contains the entity.</param>
        /// <param name="entity">Object of the entity with the information of the xml.</param>
        /// <param name="log">log of the release order</param>
        /// <param name="idLogWebService">identifier of the logwebservice</param>
        /// <param name="locationAdded">company number to follow in the log</param>
        /// <returns></returns>
        /// <reference Class="SupplyTrack.WebService.Release_OrdersController" Function="Load" />
        public bool createCompanyReleaseOrder(ReleaseOrderHeader releaseOrder, XmlV2Class.Release_Order.Entity entity, XmlV2Class.Release_Order.Log log, int idLogWebService, string locationAdded)
        {
            // Becomes true as soon as country, state or city cannot be resolved. A true result
            // means no insert was attempted.
            bool _existError = false;

            // A second EntidadBLL for the same login is created only to call Definedtype further
            // down.
            EntidadBLL objEntidadBLL = new EntidadBLL(li);
            Entidad entidad = new Entidad();
            int myEntidad = 0;
            entidad.NumeroEntidad = entity.CompanyNumber.Value;
            entidad.NumeroCorporativo = entity.CorporateNumber.First.Value;
            entidad.RazonSocial = entity.CompanyName.First.Value;
            // Release-order entities carry a free-text Address, which goes straight into Dir1;
            // there is no structured address handling here.
            entidad.Dir1 = entity.Address.First.Value;
            entidad.CP = entity.ZIPCode.First.Value;
            entidad.Telefono1 = entity.PhoneNumber1.First.Value;
            entidad.Telefono2 = entity.PhoneNumber2.First.Value;
            entidad.Fax = entity.Fax.First.Value;
            entidad.RFC = entity.Taxid.First.Value;
            entidad.PgWeb1 = entity.Url.First.Value;
            entidad.URLLogo = entity.Urllogo.First.Value;
            entidad.Activo = entity.Active.First.Value;
            entidad.Productor = (entity.BusinessOrderType.First.Value == "PRODUCER" || entity.BusinessOrderType.First.Value == "TRADER_PRODUCER");
            entidad.NombreCorto = entity.ShortName.First.Value;

            Catalogo cPais = new Catalogo();
            Catalogo cEstado = new Catalogo();
            Catalogo cCiudad = new Catalogo();
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);

            cPais.StringVar3 = entity.ISOCountry.First.Value;
            cEstado.StringVar3 = entity.ISOState.First.Value;
            cCiudad.StringVar2 = entity.ISOCity.First.Value;

            // Resolution runs country, then state within that country, then city within both; the
            // first level that fails is the one logged.
            Catalogo objPais = objCatalogoBLL.selectCatalogoCountry(cPais);
            bool changeCity = false;

            if (objPais != null)
            {
                cEstado.StringVar1 = objPais.StringVar3;
                entidad.IdPais = objPais.IdCatalogo;
                entidad.Pais = objPais.StringVar3;
                // Unlike LoadXML, the state is searched only by code; an empty state code is not
                // resolved through the city text.
                Catalogo objEstado = objCatalogoBLL.selectCatalogoState(cEstado);
                if (objEstado != null)
                {
                    Catalogo objCiudad = null;
                  
                    // An empty city falls back to the DefaultISOCity setting, as in LoadXML. An
                    // unknown city is an error here and is not created in the catalog.
                    if (string.IsNullOrEmpty(entity.ISOCity.First.Value))
                    {
                        changeCity = true;
                        string ISOCityValue = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("DefaultISOCity").StringResult;
                        objCiudad = objCatalogoBLL.selectDefaultISOCity(ISOCityValue);
                    }
                    else
                    {
                        cCiudad.StringVar1 = objPais.StringVar3;
                        cCiudad.StringVar3 = objEstado.StringVar3;
                        objCiudad = objCatalogoBLL.selectCatalogoCity(cCiudad);
                        objCiudad = objCatalogoBLL.selectCatalogoCity(cCiudad);
                    }
                    entidad.IdEstado = objEstado.IdCatalogo;
                    entidad.Estado = objEstado.StringVar3;
                    if (objCiudad != null)
                    {
                        entidad.IdCiudad = objCiudad.IdCatalogo;
                        entidad.Ciudad = objCiudad.StringVar3;
                    }
                    else
                    {
                        // The log line is the message followed by " : Entity : " and the caller's
                        // locationAdded label. The same text is registered against the order node
                        // when a log id above zero is given.
                        log.LogText.Append().Value = Resources.LogMessages.CityNotFound + " : Entity : " + locationAdded;
                        _existError = true;
                        if (idLogWebService > 0)
                            WebServiceClass.RegisterLog(this.li, idLogWebService, releaseOrder.Node, Resources.LogMessages.CityNotFound + " : Entity : " + locationAdded,
                                WebServiceClass.GetDocumentNumber(WebServiceType.Entities, entity.Node));
                    }
                }
                else
                {
                    log.LogText.Append().Value = Resources.LogMessages.StateNotFound + " : Entity : " + locationAdded;
                    _existError = true;
                    if (idLogWebService > 0)
                        WebServiceClass.RegisterLog(this.li, idLogWebService, releaseOrder.Node, Resources.LogMessages.StateNotFound + " : Entity : " + locationAdded,
                            WebServiceClass.GetDocumentNumber(WebServiceType.Entities, entity.Node));
                }
            }
            else
            {
                // A missing country skips state and city resolution entirely and is logged the
                // same way.
                log.LogText.Append().Value = Resources.LogMessages.CountryNotFound + " : Entity : " + locationAdded;
                _existError = true;

                if (idLogWebService > 0)
                    WebServiceClass.RegisterLog(this.li, idLogWebService, releaseOrder.Node, Resources.LogMessages.CountryNotFound + " : Entity : " + locationAdded,
                        WebServiceClass.GetDocumentNumber(WebServiceType.Entities, entity.Node));
            }

            // Nothing is written when any location level failed; the caller sees only true plus
            // the log lines.
            if (!_existError)
            {
                // The business order type is resolved only for producers and is matched on the
                // catalog's Name, whereas LoadXML matches Description for every entity. A
                // non-producer therefore keeps IdGiro at its default.
                if (entidad.Productor)
                {
                    Catalogo cGiro = new Catalogo();
                    cGiro.Name = entity.BusinessOrderType.First.Value;

                    Catalogo objGiro = objCatalogoBLL.selectCatalogoGiro(cGiro);
                    if (objGiro != null)
                        entidad.IdGiro = objGiro.IdCatalogo;
                }

                User objUser = new User();
                UserBLL objUserBLL = new UserBLL(li);

                objUser.Login = li.Login;
                // Contact login and email come from the importing user's record, not from the XML.
                User objUserWithEmailLogin = objUserBLL.SelectUserLoginEmail(objUser);
                if (objUserWithEmailLogin != null)
                {
                    entidad.LoginContacto = objUserWithEmailLogin.Login;
                    entidad.Email = objUserWithEmailLogin.Email;
                }

                entidad.Tipo = objEntidadBLL.Definedtype(entity.Type2.First.Value);
                // Non-company entities are attached to the order's first Company, which must
                // already exist as an entity because its id is read from the lookup result
                // directly.
                if (entidad.Tipo != 'C')
                {
                    EntidadDAL objEntityDAL = new EntidadDAL();
                    Entidad objEntity = new Entidad();
                    Entidad objEntitySearch = new Entidad();

                    objEntitySearch.NumeroEntidad = releaseOrder.Company.First.CompanyNumber.Value;
                    objEntity = objEntityDAL.SelectEntityByEntidadCompany(objEntitySearch);

                    entidad.IdEntidadP = objEntity.IdEntidad;
                }
                entidad.LastTranfer = DateTime.Now;

                EntidadDAL dal = new EntidadDAL();
                // Inserts only when ExistEntity finds no match. An existing entity is neither
                // updated nor reported, and the return value is still false.
                Entidad existEntity = dal.ExistEntity(entidad);
                if (existEntity == null)
                {
                    myEntidad = dal.Insert(entidad);
                }

            }

            return _existError;
        }

        /// <summary>  
        ///  method for Load an Entity from the Purchase Order XML with its locations
        /// </summary>
        /// <param name="purchaseOrder">Purchase order that contains the entity.</param>
        /// <param name="entity">Object of the entity with the information of the xml.</param>
        /// <param name="log">log of the purchase order</param>
        /// <param name="idLogWebService">identifier of the logwebservice</param>
        /// <returns></returns>
        /// <reference Class="SupplyTrack.WebService.Purchase_OrdersController" Function="LoadXmlPurchaseOrder" />
        public bool createCompanyPurchaseOrder(PurchaseOrderHeader purchaseOrder, XmlV2Class.Purchase_Order.Entity entity, XmlV2Class.Purchase_Order.Log log, int idLogWebService)
        {
            // Follows the same flow as createCompanyReleaseOrder for purchase-order XML types; the
            // differences are the log text and the parent lookup.
            bool _existError = false;

            EntidadBLL objEntidadBLL = new EntidadBLL(li);
            Entidad entidad = new Entidad();
            int myEntidad = 0;
            entidad.NumeroEntidad = entity.CompanyNumber.Value;
            entidad.NumeroCorporativo = entity.CorporateNumber.First.Value;
            entidad.RazonSocial = entity.CompanyName.First.Value;
            entidad.Dir1 = entity.Address.First.Value;
            entidad.CP = entity.ZIPCode.First.Value;
            entidad.Telefono1 = entity.PhoneNumber1.First.Value;
            entidad.Telefono2 = entity.PhoneNumber2.First.Value;
            entidad.Fax = entity.Fax.First.Value;
            entidad.RFC = entity.Taxid.First.Value;
            entidad.PgWeb1 = entity.Url.First.Value;
            entidad.URLLogo = entity.Urllogo.First.Value;
            entidad.Activo = entity.Active.First.Value;
            entidad.Productor = (entity.BusinessOrderType.First.Value == "PRODUCER" || entity.BusinessOrderType.First.Value == "TRADER_PRODUCER");
            entidad.NombreCorto = entity.ShortName.First.Value;

            Catalogo cPais = new Catalogo();
            Catalogo cEstado = new Catalogo();
            Catalogo cCiudad = new Catalogo();
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);

            cPais.StringVar3 = entity.ISOCountry.First.Value;
            cEstado.StringVar3 = entity.ISOState.First.Value;
            cCiudad.StringVar2 = entity.ISOCity.First.Value;

            Catalogo objPais = objCatalogoBLL.selectCatalogoCountry(cPais);
            bool changeCity = false;

            if (objPais != null)
            {
                cEstado.StringVar1 = objPais.StringVar3;
                entidad.IdPais = objPais.IdCatalogo;
                entidad.Pais = objPais.StringVar3;
                Catalogo objEstado = objCatalogoBLL.selectCatalogoState(cEstado);
                if (objEstado != null)
                {
                    Catalogo objCiudad = null;
                
                    if (string.IsNullOrEmpty(entity.ISOCity.First.Value))
                    {
                        changeCity = true;
                        string ISOCityValue = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("DefaultISOCity").StringResult;
                        objCiudad = objCatalogoBLL.selectDefaultISOCity(ISOCityValue);                                           
                    }
                    else
                    {
                        cCiudad.StringVar1 = objPais.StringVar3;
                        cCiudad.StringVar3 = objEstado.StringVar3;
                        objCiudad = objCatalogoBLL.selectCatalogoCity(cCiudad);
                    }

                    entidad.IdEstado = objEstado.IdCatalogo;
                    entidad.Estado = objEstado.StringVar3;
                    if (objCiudad != null)
                    {
                        entidad.IdCiudad = objCiudad.IdCatalogo;
                        entidad.Ciudad = objCiudad.StringVar3;
                    }
                    else
                    {
                        // Here the log suffix is the unresolved value from the XML rather than a
                        // caller label: the city text for a city miss, and the state or country
                        // code for the other levels.
                        log.LogText.Append().Value = Resources.LogMessages.CityNotFound + " : Entity : " + cCiudad.StringVar2;
                        _existError = true;
                        if (idLogWebService > 0)
                            WebServiceClass.RegisterLog(this.li, idLogWebService, purchaseOrder.Node, Resources.LogMessages.CityNotFound + " : Entity : " + cCiudad.StringVar2,
                                WebServiceClass.GetDocumentNumber(WebServiceType.Entities, entity.Node));
                    }
                }
                else
                {
                    log.LogText.Append().Value = Resources.LogMessages.StateNotFound + " : Entity : " + cEstado.StringVar3;
                    _existError = true;
                    if (idLogWebService > 0)
                        WebServiceClass.RegisterLog(this.li, idLogWebService, purchaseOrder.Node, Resources.LogMessages.StateNotFound + " : Entity : " + cEstado.StringVar3,
                            WebServiceClass.GetDocumentNumber(WebServiceType.Entities, entity.Node));
                }
            }
            else
            {
                log.LogText.Append().Value = Resources.LogMessages.CountryNotFound + " : Entity : " + cPais.StringVar3;
                _existError = true;
                if (idLogWebService > 0)
                    WebServiceClass.RegisterLog(this.li, idLogWebService, purchaseOrder.Node, Resources.LogMessages.CountryNotFound + " : Entity : " + cPais.StringVar3,
                        WebServiceClass.GetDocumentNumber(WebServiceType.Entities, entity.Node));
            }

            if (!_existError)
            {
                if (entidad.Productor)
                {
                    Catalogo cGiro = new Catalogo();
                    cGiro.Name = entity.BusinessOrderType.First.Value;

                    Catalogo objGiro = objCatalogoBLL.selectCatalogoGiro(cGiro);

                    if (objGiro != null)
                        entidad.IdGiro = objGiro.IdCatalogo;
                }

                User objUser = new User();
                UserBLL objUserBLL = new UserBLL(li);

                objUser.Login = li.Login;
                User objUserWithEmailLogin = objUserBLL.SelectUserLoginEmail(objUser);
                if (objUserWithEmailLogin != null)
                {
                    entidad.LoginContacto = objUserWithEmailLogin.Login;
                    entidad.Email = objUserWithEmailLogin.Email;
                }

                entidad.Tipo = objEntidadBLL.Definedtype(entity.Type2.First.Value);
                // The parent company is found with SelectEntityByNumber, using a finder on the
                // order's first Company number, where the release-order version uses
                // SelectEntityByEntidadCompany. It must already exist for IdEntidad to be read.
                if (entidad.Tipo != 'C')
                {
                    EntidadDAL objEntityDAL = new EntidadDAL();
                    Entidad objEntity = new Entidad();
                    EntidadFinder objEntitySearchFinder = new EntidadFinder();

                    objEntitySearchFinder.NumeroEntidad = purchaseOrder.Company.First.CompanyNumber.Value;
                    objEntity = objEntityDAL.SelectEntityByNumber(objEntitySearchFinder);

                    entidad.IdEntidadP = objEntity.IdEntidad;
                }
                entidad.LastTranfer = DateTime.Now;

                EntidadDAL dal = new EntidadDAL();
                // Inserts only when ExistEntity finds no match, as in the release-order version.
                Entidad existEntity = dal.ExistEntity(entidad);
                if (existEntity == null)
                {
                    myEntidad = dal.Insert(entidad);
                }

            }

            return _existError;
        }

        /// <summary>  
        ///  method for Load an Location from the Release Order XML
        /// </summary>
        /// <param name="releaseOrder">Release order that contains the location.</param>
        /// <param name="location">Object of the Location with the information of the xml.</param>
        /// <param name="entity">entity to associate to the location.</param>
        /// <param name="log">log of the release order</param>
        /// <param name="idLogWebService">identifier of the logwebservice</param>
        /// <param name="locationAdded">location number to follow in the log</param>
        /// <returns></returns>
        /// <reference Class="SupplyTrack.WebService.Release_OrdersController" Function="Load" />
        public bool LocationsEntityReleaseOrder(ReleaseOrderHeader releaseOrder, XmlV2Class.Release_Order.Location location, XmlV2Class.Release_Order.Entity entity, XmlV2Class.Release_Order.Log log, int idLogWebService, string locationAdded)
        {
            // True when the location's country, state or city could not be resolved; false both
            // after an insert and when the location already existed.
            bool _existError = false;

            UbicacionBLL ubicacionBLL = new UbicacionBLL(li);
            UbicacionFinder ubicacionFinder = new UbicacionFinder();
            EntidadDAL dalEnt = new EntidadDAL();
            EntidadFinder entFinder = new EntidadFinder();
            Entidad entity1 = new Entidad();

            entFinder.NumeroEntidad = entity.CompanyNumber.Value;
            // The owning entity is found by its number alone and must already exist, because its
            // IdEntidad and Pais are read directly.
            entity1 = this.SelectEntityByNumber(entFinder);

            Ubicacion locat = new Ubicacion();
            locat.Activo = location.Active.First.Value;
            locat.IdEntidad = entity1.IdEntidad;
            locat.Descripcion = location.Description2.First.Value;
            locat.CP = location.ZIPCode.First.Value;
            locat.Domicilio = location.Address.First.Value;
            // The location number taken from the XML is what setEntityDefaultLocation later
            // resolves back to an id.
            locat.NumeroUbicacion = location.LocationNumber.Value;
            // AutoReleaseFinalConfirmation is forced true on every imported location.
            locat.AutoReleaseFinalConfirmation = true;
            locat.AutoReleaseFinalConfirmation = true;

            Catalogo cPais = new Catalogo();
            Catalogo cEstado = new Catalogo();
            Catalogo cCiudad = new Catalogo();
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);

            cPais.StringVar3 = location.ISOCountry.First.Value;
            cEstado.StringVar3 = location.ISOState.First.Value;
            cCiudad.StringVar2 = location.ISOCity.First.Value;

            Catalogo objPais = objCatalogoBLL.selectCatalogoCountry(cPais);
            bool changeCity = false;
            if (objPais != null)
            {
                // Nacional is set when the location's country code equals the owner's stored
                // country code, for example both "MX". A foreign location keeps the Ubicacion
                // default.
                if (objPais.StringVar3 == entity1.Pais)
                {
                    locat.Nacional = true;
                }
                cEstado.StringVar1 = objPais.StringVar3;
                locat.IdPais = objPais.IdCatalogo;
                Catalogo objEstado = new Catalogo();
                // The state lookup is by code within the resolved country, with no fallback
                // through the city.
                objEstado = objCatalogoBLL.selectCatalogoState(cEstado);

                if (objEstado != null)
                {
                    Catalogo objCiudad = null;
                
                    if (string.IsNullOrEmpty(location.ISOCity.First.Value))
                    {
                        changeCity = true;
                        string ISOCityValue = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("DefaultISOCity").StringResult;
                        objCiudad = objCatalogoBLL.selectDefaultISOCity(ISOCityValue);
                    }
                    else
                    {
                        cCiudad.StringVar1 = objPais.StringVar3;
                        cCiudad.StringVar3 = objEstado.StringVar3;
                        objCiudad = objCatalogoBLL.selectCatalogoCity(cCiudad);
                    }

                    locat.IdEstado = objEstado.IdCatalogo;
                    locat.Estado = objEstado.StringVar3;

                    if (objCiudad != null)
                    {
                        locat.IdCiudad = objCiudad.IdCatalogo;
                        locat.Ciudad = objCiudad.StringVar3;
                    }
                    else
                    {
                        // Messages use " : Location : " plus the caller's locationAdded label, and
                        // are registered against the order node when a log id above zero is given.
                        log.LogText.Append().Value = Resources.LogMessages.CityNotFound + " : Location : " + locationAdded;
                        _existError = true;
                        if (idLogWebService > 0)
                            WebServiceClass.RegisterLog(this.li, idLogWebService, releaseOrder.Node, Resources.LogMessages.CityNotFound + " : Location : " + locationAdded,
                                WebServiceClass.GetDocumentNumber(WebServiceType.Entities, entity.Node));
                    }
                }
                else
                {
                    log.LogText.Append().Value = Resources.LogMessages.StateNotFound + " : Location : " + locationAdded;
                    _existError = true;
                    if (idLogWebService > 0)
                        WebServiceClass.RegisterLog(this.li, idLogWebService, releaseOrder.Node, Resources.LogMessages.StateNotFound + " : Location : " + locationAdded,
                            WebServiceClass.GetDocumentNumber(WebServiceType.Entities, entity.Node));
                }
            }
            else
            {
                log.LogText.Append().Value = Resources.LogMessages.CountryNotFound + " : Location : " + locationAdded;
                _existError = true;
                if (idLogWebService > 0)
                    WebServiceClass.RegisterLog(this.li, idLogWebService, releaseOrder.Node, Resources.LogMessages.CountryNotFound + " : Location : " + locationAdded,
                        WebServiceClass.GetDocumentNumber(WebServiceType.Entities, entity.Node));
            }

            // Only a fully resolved location is saved.
            if (!_existError)
            {

                Catalogo cTipoUbicacion = new Catalogo();
                // The location type is matched by the XML Type value on the catalog's StringVar1.
                // An unknown type leaves IdTipoUbicacion at its default rather than failing.
                cTipoUbicacion.StringVar1 = location.Type2.First.Value;

                Catalogo objTipoUbicacion = objCatalogoBLL.selectCatalogoTypeUbicaciones(cTipoUbicacion);

                if (objTipoUbicacion != null)
                {
                    locat.IdTipoUbicacion = objTipoUbicacion.IdCatalogo;
                }

                UbicacionBLL ubiBll = new UbicacionBLL(li);
                // A location that selectLocationEntity already finds is left unchanged; only
                // missing ones are inserted, and either way the result is false.
                Ubicacion exubicacion = ubiBll.selectLocationEntity(locat);
                if (exubicacion == null)
                {
                   ubiBll.Insert(locat);
                    return _existError;
                }
                
            }

            return _existError;
        }

        /// <summary>  
        ///  method for Load an Location from the Purchase Order XML
        /// </summary>
        /// <param name="purchaseOrder">Purchase order that contains the location.</param>
        /// <param name="location">Object of the Location with the information of the xml.</param>
        /// <param name="entity">entity to associate to the location.</param>
        /// <param name="log">log of the purchase order</param>
        /// <param name="idLogWebService">identifier of the logwebservice</param>
        /// <returns></returns>
        /// <reference Class="SupplyTrack.WebService.Purchase_OrdersController" Function="LoadXmlPurchaseOrder" />
        public bool LocationsEntityPurchaseOrder(PurchaseOrderHeader purchaseOrder, XmlV2Class.Purchase_Order.Location location, XmlV2Class.Purchase_Order.Entity entity, XmlV2Class.Purchase_Order.Log log, int idLogWebService)
        {
            // Same steps as LocationsEntityReleaseOrder for purchase-order XML; log lines name the
            // unresolved code from the XML instead of a caller label.
            bool _existError = false;

            UbicacionBLL ubicacionBLL = new UbicacionBLL(li);
            UbicacionFinder ubicacionFinder = new UbicacionFinder();
            EntidadDAL dalEnt = new EntidadDAL();
            EntidadFinder entFinder = new EntidadFinder();
            Entidad entity1 = new Entidad();

            entFinder.NumeroEntidad = entity.CompanyNumber.Value;
            entity1 = this.SelectEntityByNumber(entFinder);

            Ubicacion locat = new Ubicacion();
            locat.Activo = location.Active.First.Value;
            locat.IdEntidad = entity1.IdEntidad;
            locat.Descripcion = location.Description2.First.Value;
            locat.CP = location.ZIPCode.First.Value;
            locat.Domicilio = location.Address.First.Value;
            locat.NumeroUbicacion = location.LocationNumber.Value;
            locat.AutoReleaseFinalConfirmation = true;
            locat.AutoReleaseFinalConfirmation = true;

            Catalogo cPais = new Catalogo();
            Catalogo cEstado = new Catalogo();
            Catalogo cCiudad = new Catalogo();
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);

            cPais.StringVar3 = location.ISOCountry.First.Value;
            cEstado.StringVar3 = location.ISOState.First.Value;
            cCiudad.StringVar2 = location.ISOCity.First.Value;
            bool changeCity = false;

            Catalogo objPais = objCatalogoBLL.selectCatalogoCountry(cPais);
            if (objPais != null)
            {
                if (objPais.StringVar3 == entity1.Pais)
                {
                    locat.Nacional = true;
                }
                cEstado.StringVar1 = objPais.StringVar3;
                locat.IdPais = objPais.IdCatalogo;
                Catalogo objEstado = new Catalogo();
                objEstado = objCatalogoBLL.selectCatalogoState(cEstado);

                if (objEstado != null)
                {
                    Catalogo objCiudad = null;
       
                    if (string.IsNullOrEmpty(location.ISOCity.First.Value))
                    {
                        changeCity = true;
                        string ISOCityValue = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("DefaultISOCity").StringResult;
                        objCiudad = objCatalogoBLL.selectDefaultISOCity(ISOCityValue);
                    }
                    else
                    {
                        cCiudad.StringVar1 = objPais.StringVar3;
                        cCiudad.StringVar3 = objEstado.StringVar3;
                        objCiudad = objCatalogoBLL.selectCatalogoCity(cCiudad);
                    }


                    locat.IdEstado = objEstado.IdCatalogo;
                    locat.Estado = objEstado.StringVar3;

                    if (objCiudad != null)
                    {
                        locat.IdCiudad = objCiudad.IdCatalogo;
                        locat.Ciudad = objCiudad.StringVar3;
                    }
                    else
                    {
                        log.LogText.Append().Value = Resources.LogMessages.CityNotFound + " : Location : " + cCiudad.StringVar2;
                        _existError = true;
                        if (idLogWebService > 0)
                            WebServiceClass.RegisterLog(this.li, idLogWebService, purchaseOrder.Node, Resources.LogMessages.CityNotFound + " : Location : " + cCiudad.StringVar2,
                                WebServiceClass.GetDocumentNumber(WebServiceType.Entities, entity.Node));
                    }
                }
                else
                {
                    log.LogText.Append().Value = Resources.LogMessages.StateNotFound + " : Location : " + cEstado.StringVar3;
                    _existError = true;
                    if (idLogWebService > 0)
                        WebServiceClass.RegisterLog(this.li, idLogWebService, purchaseOrder.Node, Resources.LogMessages.StateNotFound + " : Location : " + cEstado.StringVar3,
                            WebServiceClass.GetDocumentNumber(WebServiceType.Entities, entity.Node));
                }
            }
            else
            {
                log.LogText.Append().Value = Resources.LogMessages.CountryNotFound + " : Location : " + cPais.StringVar3;
                _existError = true;
                if (idLogWebService > 0)
                    WebServiceClass.RegisterLog(this.li, idLogWebService, purchaseOrder.Node, Resources.LogMessages.CountryNotFound + " : Location : " + cPais.StringVar3,
                        WebServiceClass.GetDocumentNumber(WebServiceType.Entities, entity.Node));
            }

            if (!_existError)
            {

                Catalogo cTipoUbicacion = new Catalogo();
                cTipoUbicacion.StringVar1 = location.Type2.First.Value;

                Catalogo objTipoUbicacion = objCatalogoBLL.selectCatalogoTypeUbicaciones(cTipoUbicacion);

                if (objTipoUbicacion != null)
                {
                    locat.IdTipoUbicacion = objTipoUbicacion.IdCatalogo;
                }

                UbicacionBLL ubiBll = new UbicacionBLL(li);
                // Inserts only when missing, as in the release-order version; an existing location
                // is not updated.
                Ubicacion exubicacion = ubiBll.selectLocationEntity(locat);
                if (exubicacion == null)
                {
                    ubiBll.Insert(locat);
                    return _existError;
                }
            }

            return _existError;
        }

        /// <summary>  
        ///  method set the default location (defaultlocation) for each entity received after inserting the location.
        /// </summary>
        /// <param name="location">receives information about the Location, such as LocationNumber.</param>
        /// <param name="entity">receives information about the Entity to which the location is linked.</param>
        /// <returns></returns>
        /// <reference Class="SupplyTrack.WebService.Purchase_OrdersController" Function="LoadXmlPurchaseOrder" />
        public void setEntityDefaultLocation(XmlV2Class.Purchase_Order.Location location, XmlV2Class.Purchase_Order.Entity entity)
        {
            // Resolves the entity and the location by their numbers, then writes the location id
            // as the entity's default through UpdateIdEntidadP, together with the entity's number
            // and corporate number. The location therefore has to be inserted before this runs.
            Entidad entity1 = new Entidad();
            EntidadFinder entFinder = new EntidadFinder();
            UbicacionBLL ubicacionBLL = new UbicacionBLL(li);

            int locat = -1;
            entFinder.NumeroEntidad = entity.CompanyNumber.Value;
            entity1 = this.SelectEntityByNumber(entFinder);
            // Whatever SelectLocationByNumber returns replaces the -1 start value, so the value
            // written as default is exactly that lookup's result.
            locat = ubicacionBLL.SelectLocationByNumber(location.LocationNumber.Value);
            Entidad e = new Entidad();
            e.IdEntidad = entity1.IdEntidad;
            e.IdDefaultLocation = locat;
            e.NumeroEntidad = entity1.NumeroEntidad;
            e.NumeroCorporativo = entity1.NumeroCorporativo;
            EntidadDAL dal = new EntidadDAL();
            dal.UpdateIdEntidadP(e);
        }

        /// <summary>  
        ///  method set the default location (defaultlocation) for each entity received after inserting the location.
        /// </summary>
        /// <param name="location">receives information about the Location, such as LocationNumber.</param>
        /// <param name="entity">receives information about the Entity to which the location is linked.</param>
        /// <returns></returns>
        /// <reference Class="SupplyTrack.WebService.Release_OrdersController" Function="Load" />
        public void setEntityDefaultLocation(XmlV2Class.Release_Order.Location location, XmlV2Class.Release_Order.Entity entity)
        {
            // Identical steps to the purchase-order overload, for release-order XML types.
            Entidad entity1 = new Entidad();
            EntidadFinder entFinder = new EntidadFinder();
            UbicacionBLL ubicacionBLL = new UbicacionBLL(li);

            int locat = -1;
            entFinder.NumeroEntidad = entity.CompanyNumber.Value;
            entity1 = this.SelectEntityByNumber(entFinder);
            locat = ubicacionBLL.SelectLocationByNumber(location.LocationNumber.Value);
            Entidad e = new Entidad();
            e.IdEntidad = entity1.IdEntidad;
            e.IdDefaultLocation = locat;
            e.NumeroEntidad = entity1.NumeroEntidad;
            e.NumeroCorporativo = entity1.NumeroCorporativo;
            EntidadDAL dal = new EntidadDAL();
            dal.UpdateIdEntidadP(e);
        }

        /// <summary>  
        ///  method for Select an Entidad by this parameters
        /// </summary>
        /// <param name="param">Finder Entidad with the information to filter like NumeroEntidad and IdEntidadP.</param>
        /// <returns></returns>
        public Entidad SelectEntityByEntidadCompany(Entidad param)
        {
            // Lookup through a DAL without the shared mapper and with no exception handling;
            // LoadXML calls the DAL method directly for the same parent search.
            EntidadDAL dal = new EntidadDAL();
            return dal.SelectEntityByEntidadCompany(param);
        }

        /// <summary>
        /// Retrives the entities by the given NumberRfc.
        /// </summary>
        /// <param name="param">Object containing the criteria to search a Entidad.</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public Entidad SelectCompanyByNumberRFC(EntidadFinder param)
        {
            // Uses the same shared mapper, rollback and wrapping as SelectChildEntity, returning a
            // single entity.
            EntidadDAL dal = new EntidadDAL();
            dal.Map = mapper;
            Entidad obj = null;

            try
            {
                obj = dal.SelectCompanyByNumberRFC(param);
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

                throw new SupplyTrackUnhandledException(ex, this.Connection,
                    li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return obj;
        }

        /// <summary>
        /// Retrieves the entities by the given NumeroEntidad and IdCompany.
        /// </summary>
        /// <param name="param">Object containing the criteria to search a Entidad.</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public Entidad SelectCustomerByNumber(EntidadFinder param)
        {
            // Uses the same rollback-then-rethrow or rollback-then-wrap handling, for a customer
            // found by number within a company.
            EntidadDAL dal = new EntidadDAL();
            dal.Map = mapper;
            Entidad obj = null;

            try
            {
                obj = dal.SelectCustomerByNumber(param);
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

                throw new SupplyTrackUnhandledException(ex, this.Connection,
                    li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return obj;
        }

        public Entidad createDefaultCarrier(int EntidadPadre, LoginInfo objLoginInfo)
        {
            // The ids start at 0 and the names empty, so a state or city missing from the catalog
            // still yields a carrier with those zero ids and blank names; only a missing country
            // aborts.
            int IdEstado = 0, IdCountryDefault = 0, IdCiudad = 0;
            string Estado = string.Empty;
            string Ciudad = string.Empty;
            string DefaultISOCity = string.Empty;
            XmlDocument defaultCarrierDoc = new XmlDocument();

            String File;
            try
            {
                // The template file is resolved under the web application's Recursos folder
                // through HttpContext, so this needs a running web request. A load failure is
                // rethrown with the inner exception of the caught one.
                File = HttpContext.Current.Server.MapPath("~/Recursos/DefaultCarrier.xml");

                defaultCarrierDoc.Load(File);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException("Error loading the DRADENOR Xml file, to create the default Carrier.", ex.InnerException);
            }

            Catalogo cPais = new Catalogo();
            Catalogo cEstado = new Catalogo();
            Catalogo cCiudad = new Catalogo();
            // Catalog lookups here run under a new LoginInfo, not the caller's objLoginInfo.
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(new LoginInfo());

            // Country, state and city codes come from the template's ISOCountry, ISOState and
            // ISOCity elements, each of which must be present.
            cPais.StringVar3 = defaultCarrierDoc.SelectSingleNode("descendant::ISOCountry").InnerText;
            cEstado.StringVar3 = defaultCarrierDoc.SelectSingleNode("descendant::ISOState").InnerText;
            cCiudad.StringVar2 = defaultCarrierDoc.SelectSingleNode("descendant::ISOCity").InnerText;

            Catalogo objPais = objCatalogoBLL.selectCatalogoCountry(cPais);
            IdCountryDefault = objPais.IdCatalogo;

            // The CountryNotFound exception is raised when the resolved country id is 0 or less.
            if (IdCountryDefault > 0)
            {
                cEstado.StringVar1 = objPais.StringVar3;

                Catalogo objEstado;

                // An empty state code is resolved through the city code with SelectStateBylocode;
                // in the same case, LoadXML uses selectCatalogoState with the city text.
                if (cEstado.StringVar3 == string.Empty)
                {
                    cEstado.StringVar2 = cCiudad.StringVar2;
                    objEstado = objCatalogoBLL.SelectStateBylocode(cEstado);
                }
                else
                {
                    objEstado = objCatalogoBLL.selectCatalogoState(cEstado);
                }

                if (objEstado != null)
                {
                    cCiudad.StringVar1 = objPais.StringVar3;
                    cCiudad.StringVar3 = objEstado.StringVar3;
                    IdEstado = objEstado.IdCatalogo;
                    Estado = objEstado.StringVar3;

                    Catalogo objCiudad = objCatalogoBLL.selectCatalogoCity(cCiudad);
                    if (objCiudad != null)
                    {
                        IdCiudad = objCiudad.IdCatalogo;
                        Ciudad = objCiudad.StringVar3;
                    }
                }
            }
            else
            {
                throw new SupplyTrackUnhandledException(Resources.LogMessages.CountryNotFound, new Exception());
            }


            UserBLL objUserBLL = new UserBLL(objLoginInfo);
            User objUser = new User();
            objUser.Login = objLoginInfo.Login;
            User objUserWithEmailLogin = objUserBLL.SelectUserLoginEmail(objUser);
            // The importing user's login and email become the carrier's contact. An unknown user
            // throws InvalidUserName, so no carrier is built.
            if (objUserWithEmailLogin != null)
            {
                // Tipo 'T' makes it a carrier under the given parent. Text fields come from
                // template elements of the same names, and IdGiro is the fixed 407. The carrier is
                // active and not a producer, and Telefono2 is not filled from the template.
                Entidad entidad = new Entidad { IdEntidadP = EntidadPadre, Tipo = 'T', 
                    NumeroEntidad = defaultCarrierDoc.SelectSingleNode("descendant::NumeroEntidad").InnerText,
                    NumeroCorporativo = defaultCarrierDoc.SelectSingleNode("descendant::NumeroCorporativo").InnerText,
                    RazonSocial = defaultCarrierDoc.SelectSingleNode("descendant::RazonSocial").InnerText,
                    Dir1 = defaultCarrierDoc.SelectSingleNode("descendant::Dir1").InnerText,
                    IdPais = IdCountryDefault, Estado = Estado, Ciudad = Ciudad, IdEstado = IdEstado, IdCiudad = IdCiudad,
                    CP = defaultCarrierDoc.SelectSingleNode("descendant::CP").InnerText,
                    Telefono1 = defaultCarrierDoc.SelectSingleNode("descendant::Telefono1").InnerText,
                    Fax = defaultCarrierDoc.SelectSingleNode("descendant::Fax").InnerText,
                RFC = defaultCarrierDoc.SelectSingleNode("descendant::RFC").InnerText,
                LoginContacto = objUserWithEmailLogin.Login, Email = objUserWithEmailLogin.Email,
                PgWeb1 = defaultCarrierDoc.SelectSingleNode("descendant::PgWeb1").InnerText, 
                Activo = true, URLLogo = defaultCarrierDoc.SelectSingleNode("descendant::URLLogo").InnerText,
                IdGiro = 407, Productor = false, NombreCorto =  defaultCarrierDoc.SelectSingleNode("descendant::NombreCorto").InnerText                
                };

                return entidad;
            }
            else
                throw new SupplyTrackUnhandledException(Resources.LogMessages.InvalidUserName, new Exception("User login not found in database"));

        }

        public IList<Entidad> SelectEntities(EntidadFinder param) 
        {
            // Main finder-based search, used by
            // SearchEntityByCompanyNumberParentAndOptionallyType; no exception handling.
            return (new EntidadDAL() { Map = mapper }).SelectEntities(param);
        }
        
        public IList<Entidad> SelectEntitiesByEntidadP(EntidadFinder param)
        {
             // Pass-through with the shared mapper and no exception handling.
             return (new EntidadDAL() { Map = mapper }).SelectEntitiesByEntidadP(param);
        }

        public IList<Entidad> SelectAllCompanies()
        {
            // Any exception is wrapped with a fixed message and the original as inner exception;
            // no rollback is attempted.
            try
            {
                return (new EntidadDAL() { Map = mapper }).SelectAllCompanies();
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException("Error loading companies from the Data Base.", ex);
            }
        }

        /// <summary>  
        ///  method for Load the XMLDoc with the image assigned to the specified Importer and Producer in the CertificateOrigin
        /// </summary>
        /// <param name="idCertificate">identifier of the object searched</param>
        /// <param name="header">XmlH3header type object</param>        
        /// <returns></returns>
        /// <reference Class="SupplyTrack.WebService.CertificateOfOriginHeadersController" Function="Load" />
        public XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader2 OriginCertificateProducersImportesWS(int idCertificate,
            XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader2 header)
        {
            EntidadDAL dal = new EntidadDAL();
            IList<Entidad> ProducerList = new List<Entidad>();
            IList<Entidad> ImporterList = new List<Entidad>();

            // The Producers and Importers containers are appended once each, even when a list is
            // empty, so the header gains both elements on every call.
            ProducerList = dal.SelectCertificateOriginProducers(idCertificate);
            XmlV2Class.CertificateOfOriginHeader.ProducersType producers = header.Producers.Append();
            foreach (Entidad producer in ProducerList)
            {
                XmlV2Class.CertificateOfOriginHeader.Entity entity = producers.Producer.Append();
                entity.CompanyNumber.Value = producer.NumeroEntidad;
                entity.CorporateNumber.Append().Value = producer.NumeroCorporativo;
                entity.Address.Append().Value = producer.Dir1;
                entity.ISOCountry.Append().Value = producer.Pais;
                entity.ISOState.Append().Value = producer.Estado;
                entity.ISOCity.Append().Value = producer.Ciudad;
                entity.ZIPCode.Append().Value = producer.CP;
                entity.PhoneNumber1.Append().Value = producer.Telefono1;
                entity.PhoneNumber2.Append().Value = producer.Telefono2;
                entity.Fax.Append().Value = producer.Fax;
                entity.Taxid.Append().Value = producer.RFC;
                entity.Url.Append().Value = producer.PgWeb1;
                entity.Urllogo.Append().Value = producer.URLLogo;
                entity.eMail.Append().Value = producer.Email;
                entity.ContactName.Append().Value = producer.Contacto;
                // The type is written as the raw one-letter code via ToString, whereas the other
                // exporters pass it through entityType.
                entity.Type2.Append().Value = producer.Tipo.ToString();
                entity.ShortName.Append().Value = producer.NombreCorto;
                // BusinessOrderType receives the stored Giro text as is.
                entity.BusinessOrderType.Append().Value = producer.Giro;
                entity.Active.Append().Value = producer.Activo;
            }

            ImporterList = dal.SelectCertificateOriginImporters(idCertificate);
            XmlV2Class.CertificateOfOriginHeader.ImportersType Importers = header.Importers.Append();
            foreach (Entidad importer in ImporterList)
            {
                XmlV2Class.CertificateOfOriginHeader.Entity entity = Importers.Importer.Append();
                entity.CompanyNumber.Value = importer.NumeroEntidad;
                entity.CorporateNumber.Append().Value = importer.NumeroCorporativo;
                entity.Address.Append().Value = importer.Dir1;
                entity.ISOCountry.Append().Value = importer.Pais;
                entity.ISOState.Append().Value = importer.Estado;
                entity.ISOCity.Append().Value = importer.Ciudad;
                entity.ZIPCode.Append().Value = importer.CP;
                entity.PhoneNumber1.Append().Value = importer.Telefono1;
                entity.PhoneNumber2.Append().Value = importer.Telefono2;
                entity.Fax.Append().Value = importer.Fax;
                entity.Taxid.Append().Value = importer.RFC;
                entity.Url.Append().Value = importer.PgWeb1;
                entity.Urllogo.Append().Value = importer.URLLogo;
                entity.eMail.Append().Value = importer.Email;
                entity.ContactName.Append().Value = importer.Contacto;
                entity.Type2.Append().Value = importer.Tipo.ToString();
                entity.ShortName.Append().Value = importer.NombreCorto;
                entity.BusinessOrderType.Append().Value = importer.Giro;
                entity.Active.Append().Value = importer.Activo;
            }

            return header;
        }

        public Entidad SelectSupplier(string SupplierNumber, string EntityParent)
        {

            // The lookup goes through a new EntidadBLL with the same login. The result is null
            // when no entity matches, and a parent number that matches no company throws
            // SupplyTrackValidationException.
            EntidadBLL bll = new EntidadBLL(li);
            Entidad entidad = new Entidad();

            entidad = bll.SelectEntityByUniqueKey(SupplierNumber, EntityParent);

            return entidad;
        }


        public Entidad SelectCustomer(string CustomerNumber, string EntityParent)
        {
            // Same lookup as SelectSupplier; the two differ only in parameter names.
            EntidadBLL bll = new EntidadBLL(li);
            Entidad entidad = new Entidad();

            entidad = bll.SelectEntityByUniqueKey(CustomerNumber, EntityParent);

            return entidad;
        }

        public int ValidateCompany(string companyNumber, string EntityParent)
        {
            // -1 means not found. For example, a number stored with id 57 returns 57 and an
            // unknown number returns -1, while an unknown parent number throws from
            // SelectEntityByUniqueKey instead of returning -1.
            int myEntity = -1;
            EntidadBLL bll = new EntidadBLL(li);
            Entidad entity = new Entidad();
            entity = bll.SelectEntityByUniqueKey(companyNumber, EntityParent);
            if (entity != null && entity.IdEntidad > 0)
            {
                myEntity = entity.IdEntidad;
            }
            return myEntity;
        }

        public XmlV2Class.Prepedimento.Entity EntidadPedimento(int idEntidad, XmlV2Class.Prepedimento.Entity entidad)
        {
            Entidad objEntidad = new Entidad();
            EntidadDAL dal = new EntidadDAL();

            // The record comes from SelectEntidadWSV2, which also supplies the structured address
            // fields; when it returns null, the XML object is returned untouched.
            objEntidad = dal.SelectEntidadWSV2(idEntidad);
            if (objEntidad != null)
            {
                entidad.CompanyNumber.Value = objEntidad.NumeroEntidad;
                entidad.CorporateNumber.Append().Value = objEntidad.NumeroCorporativo;
                entidad.CompanyName.Append().Value = objEntidad.RazonSocial;
                // IsRelatedEntity is queried twice. RelatedEntity is written as 1 or 0 only when
                // it returns a value, and is left out when it returns null.
                if (IsRelatedEntity(idEntidad).HasValue)
                {
                    entidad.RelatedEntity.Value = IsRelatedEntity(idEntidad).Value ? 1 : 0;
                }

                // A non-empty Street selects the structured EntityAddress element; otherwise the
                // free-text Dir1 goes to Address2. Exactly one of the two is written.
                if (objEntidad.Street != string.Empty && objEntidad.Street != null)
                {
                    XmlV2Class.Prepedimento.Address address = entidad.EntityAddress.Append();
                    address.Street.Value = objEntidad.Street;
                    address.Ext_No.Value = objEntidad.ExtNumber;
                    address.Int_No.Value = objEntidad.IntNumber;
                    address.Neighborhood.Value = objEntidad.Neighborhood;
                }
                else
                    entidad.Address2.Append().Value = objEntidad.Dir1;

                entidad.ISOCountry.Append().Value = objEntidad.Pais;
                entidad.ISOState.Append().Value = objEntidad.Estado;
                entidad.ISOCity.Append().Value = objEntidad.Ciudad;
                entidad.ZIPCode.Append().Value = objEntidad.CP;
                entidad.PhoneNumber1.Append().Value = objEntidad.Telefono1;
                entidad.PhoneNumber2.Append().Value = objEntidad.Telefono2;
                entidad.Fax.Append().Value = objEntidad.Fax;
                entidad.Taxid.Append().Value = objEntidad.RFC;
                entidad.Url.Append().Value = objEntidad.PgWeb1;
                entidad.Urllogo.Append().Value = objEntidad.URLLogo;
                entidad.eMail.Append().Value = objEntidad.Email;
                entidad.ContactName.Append().Value = objEntidad.Contacto;
                // The type text is rebuilt with entityType, so an unrecognized code produces an
                // empty Type value.
                entidad.Type2.Append().Value = this.entityType(objEntidad.Tipo);
                entidad.ShortName.Append().Value = objEntidad.NombreCorto;
                entidad.BusinessOrderType.Append().Value = objEntidad.Giro;
                entidad.Active.Append().Value = objEntidad.Activo;
            }

            return entidad;
        }

        public Entidad SelectCompanyByRFC(EntidadFinder param) 
        {
            EntidadDAL dal = new EntidadDAL();
            return dal.SelectCompanyByRFC(param);
        }        

        /// <summary>
        /// Reverse of Definedtype: each code maps back to the text Definedtype accepts, for example
        /// 'T' to "CARRIER". Any other character, including Definedtype's 'N', gives an empty
        /// string.
        /// </summary>
        public string entityType(Char type)
        {
            string typeEntity = string.Empty;
            switch(type)
            {
                case 'A' :
                    typeEntity = "CUSTOMS_BROKER";
                    break;
                case 'M' :
                    typeEntity = "WAREHOUSE";
                    break;
                case 'P': 
                    typeEntity = "SUPPLIER";
                    break;
                case 'L':
                    typeEntity = "CUSTOMER";
                    break;
                case 'C':
                    typeEntity = "COMPANY";
                    break;
                case 'S':
                    typeEntity = "INSURANCE";
                    break;
                case 'T':
                    typeEntity = "CARRIER";
                    break;
                case '2': 
                    typeEntity = "SUPPLIER_CARRIER";
                    break;
            }
            return typeEntity;
        }

        /// <summary>
        /// Retrieves a entity by unique key. It could be the entityNumber if parentNumber and idparentEntity are null
        /// eitherwise worth -1, if the parent company number not found throws a SupplyTrackValidationException
        /// </summary>
        /// <param name="entityNumber">Company numbre to search</param>
        /// <param name="parentNumber">CompanyNumber from the parent company</param>
        /// <returns></returns>
        public Entidad SelectEntityByUniqueKey(string entityNumber, string parentNumber)
        {
            Entidad obj = null;
            // With a parent number, the parent is found first using -1 as the parent id, then the
            // entity is searched under the parent's IdEntidad. For example, entity "P100" under
            // parent "C1" whose id is 8 becomes a search for "P100" with parent 8. If "C1" is
            // unknown, SupplyTrackValidationException is thrown instead of returning null.
            if (parentNumber != null)
            {
                obj = SelectEntityByUniqueKey(parentNumber, -1);
                if (obj == null)
                {
                    throw new SupplyTrackValidationException("parent company not found " + parentNumber);
                }
                else
                {
                    return SelectEntityByUniqueKey(entityNumber, obj.IdEntidad);
                }
            }
            else
            {
                // The cast selects the int? overload; a bare null would match both overloads and
                // not compile. A null parent id searches by entity number without a parent.
                return SelectEntityByUniqueKey(entityNumber, (int?)null);
            }
        }

        /// <summary>
        /// Retrieves a entity by unique key. It could be the entityNumber if idParentEntity is null
        /// eitherwise worth -1. Note that it does not search a company from the companies catalog
        /// this case is handled by another method.
        /// </summary>
        /// <param name="entityNumber">Entity number to search</param>
        /// <param name="idParentEntity">Parent idEntidad</param>
        /// <returns></returns>
        public Entidad SelectEntityByUniqueKey(string entityNumber, int? idParentEntity)
        {

            // This DAL is created without the shared mapper. The first row wins when several
            // match, and an empty list gives null.
            IList<Entidad> entities = (new EntidadDAL()).SelectEntityByUniqueKey(entityNumber, idParentEntity);
            if (entities.Count == 0)
            {
                return null;
            }
            else
            {
                return entities[0];
            }

        }

        /// <summary>
        /// Same copy as the Prepedimento overload for GoodsTransferProof XML, without the
        /// RelatedEntity element.
        /// </summary>
        public XmlV2Class.GoodsTransferProof.Entity EntidadPedimento(int idEntidad, XmlV2Class.GoodsTransferProof.Entity entidad)
        {
             Entidad objEntidad = new Entidad();
            EntidadDAL dal = new EntidadDAL();

            objEntidad = dal.SelectEntidadWSV2(idEntidad);
            if (objEntidad != null)
            {
                entidad.CompanyNumber.Value = objEntidad.NumeroEntidad;
                entidad.CorporateNumber.Append().Value = objEntidad.NumeroCorporativo;
                entidad.CompanyName.Append().Value = objEntidad.RazonSocial;
                if (objEntidad.Street != string.Empty && objEntidad.Street != null)
                {
                    XmlV2Class.GoodsTransferProof.Address address = entidad.EntityAddress.Append();
                    address.Street.Value = objEntidad.Street;
                    address.Ext_No.Value = objEntidad.ExtNumber;
                    address.Int_No.Value = objEntidad.IntNumber;
                    address.Neighborhood.Value = objEntidad.Neighborhood;
                }
                else
                    entidad.Address2.Append().Value = objEntidad.Dir1;

                entidad.ISOCountry.Append().Value = objEntidad.Pais;
                entidad.ISOState.Append().Value = objEntidad.Estado;
                entidad.ISOCity.Append().Value = objEntidad.Ciudad;
                entidad.ZIPCode.Append().Value = objEntidad.CP;
                entidad.PhoneNumber1.Append().Value = objEntidad.Telefono1;
                entidad.PhoneNumber2.Append().Value = objEntidad.Telefono2;
                entidad.Fax.Append().Value = objEntidad.Fax;
                entidad.Taxid.Append().Value = objEntidad.RFC;
                entidad.Url.Append().Value = objEntidad.PgWeb1;
                entidad.Urllogo.Append().Value = objEntidad.URLLogo;
                entidad.eMail.Append().Value = objEntidad.Email;
                entidad.ContactName.Append().Value = objEntidad.Contacto;
                entidad.Type2.Append().Value = this.entityType(objEntidad.Tipo);
                entidad.ShortName.Append().Value = objEntidad.NombreCorto;
                entidad.BusinessOrderType.Append().Value = objEntidad.Giro;
                entidad.Active.Append().Value = objEntidad.Activo;
            }

            return entidad;
        }

        public void EntidadPedimento(int idEntidad, XmlV2Class.Sales_Invoice.Entity entidad)
        {
            Entidad objEntidad = new Entidad();
            EntidadDAL dal = new EntidadDAL();

            // Uses SelectEntidadWSV3 instead of WSV2 and fills the given object in place; nothing
            // is returned.
            objEntidad = dal.SelectEntidadWSV3(idEntidad);
            
            if (objEntidad != null)
            {
                entidad.CompanyNumber.Value = objEntidad.NumeroEntidad;
                entidad.CorporateNumber.Append().Value = objEntidad.NumeroCorporativo;
                entidad.CompanyName.Append().Value = objEntidad.RazonSocial;

                // When Street and Neighborhood are both non-null, the structured address becomes
                // one line joined by single spaces. For example, "Main", "10", "B", "Centro" gives
                // "Main 10 B Centro", and an empty IntNumber leaves two adjacent spaces. Otherwise
                // Dir1 is used.
                if (objEntidad.Street != null && objEntidad.Neighborhood != null)
                {
                    entidad.Address2.Append().Value = objEntidad.Street + ' ' + objEntidad.ExtNumber + ' ' + objEntidad.IntNumber + ' ' + objEntidad.Neighborhood;
                }
                else
                    entidad.Address2.Append().Value = objEntidad.Dir1;

                entidad.ISOCountry.Append().Value = objEntidad.Pais;
                entidad.ISOState.Append().Value = objEntidad.Estado;
                entidad.ISOCity.Append().Value = objEntidad.Ciudad;
                entidad.ZIPCode.Append().Value = objEntidad.CP;
                entidad.PhoneNumber1.Append().Value = objEntidad.Telefono1;
                entidad.PhoneNumber2.Append().Value = objEntidad.Telefono2;
                entidad.Fax.Append().Value = objEntidad.Fax;
                entidad.Taxid.Append().Value = objEntidad.RFC;
                entidad.Url.Append().Value = objEntidad.PgWeb1;
                entidad.Urllogo.Append().Value = objEntidad.URLLogo;
                entidad.eMail.Append().Value = objEntidad.Email;
                entidad.ContactName.Append().Value = objEntidad.Contacto;
                entidad.Type2.Append().Value = this.entityType(objEntidad.Tipo);
                entidad.ShortName.Append().Value = objEntidad.NombreCorto;
                entidad.BusinessOrderType.Append().Value = objEntidad.Giro;
                entidad.Active.Append().Value = objEntidad.Activo;
            }
        }
        
        public Entidad SelectentityObjectById(EntidadFinder param)
        {
            EntidadDAL dal = new EntidadDAL();
            // Delegates to the DAL's SelectDirIdentity with no mapper and no exception handling.
            return dal.SelectDirIdentity(param);
        }

        #region OdtAndItineraryValidations

        public Nullable<bool> IsRelatedEntity(int IdEntity)
        {
            EntidadDAL dal = new EntidadDAL();
            // Scoped to the logged-in company. The nullable result lets callers tell no answer
            // (null) apart from false, which EntidadPedimento uses to omit RelatedEntity.
            EntidadFinder finder = new EntidadFinder{IdEntidad = IdEntity, IdCompania = this.li.IdCompany};
            return dal.IsRelatedEntity(finder);
        }

        #endregion OdtAndItineraryValidations

        public IList<ObjectWS> GetAllEntitiesWS(EntidadFinder Finder)
        {
            EntidadDAL dal = new EntidadDAL();
            dal.Map = mapper;

            try
            {
                return dal.SelectAllEntitiesWS(Finder);

            }
            catch (Exception ex)
            {
                // Every exception rolls back a started session and is rethrown unwrapped.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }

        }

        public int SelectEntidadIdPais(int id)
        {
            EntidadDAL dal = new EntidadDAL();
            return dal.SelectEntidadIdPais(id);
        }

        public string SelectObjEntidad(int id)
        {
            EntidadDAL dal = new EntidadDAL();
            return dal.SelectObjEntidad(id);

        }
        
        public Entidad ExistEntity(Entidad objentity)
        {
            EntidadDAL dal = new EntidadDAL();
            return dal.ExistEntity(objentity);
        }

        public Entidad SelectEntidadByNumeroUbicacion(string NumeroUbicacion)
        {
            EntidadDAL dal = new EntidadDAL();
            return dal.SelectEntidadByNumeroUbicacion(NumeroUbicacion);
        }

        public SupplyTrack.Objects.WSV2.Entity GetEntityWSV2(int IdEntidad)
        {
            SupplyTrack.Objects.WSV2.Entity entity = new SupplyTrack.Objects.WSV2.Entity();

            // The read goes through a new EntidadBLL; a null record makes this method return null
            // as well.
            EntidadBLL bll = new EntidadBLL(li);
            Entidad objEntidad = bll.SelectEntidadWSV2(IdEntidad);

            if (objEntidad == null)
            {
                return null;
            }

            entity.CompanyNumber = objEntidad.NumeroEntidad;
            entity.CorporateNumber = objEntidad.NumeroCorporativo;
            entity.CompanyName = objEntidad.RazonSocial;

            // Items holds exactly one element: an Address when both Street and Neighborhood are
            // non-null, otherwise the Dir1 string, so consumers must check the element type.
            if (objEntidad.Street != null && objEntidad.Neighborhood != null)
            {
                SupplyTrack.Objects.WSV2.Address address = new SupplyTrack.Objects.WSV2.Address();
                address.Street = objEntidad.Street;
                address.Ext_No = objEntidad.ExtNumber;
                address.Int_No = objEntidad.IntNumber;
                address.Neighborhood = objEntidad.Neighborhood;
                entity.Items = new SupplyTrack.Objects.WSV2.Address[1] { address };
            }
            else
            {
                entity.Items = new String[1] { objEntidad.Dir1 };
            }

            entity.ISOCountry = objEntidad.Pais;
            entity.ISOState = objEntidad.Estado;
            entity.ISOCity = objEntidad.Ciudad;
            entity.ZIPCode = objEntidad.CP;
            entity.PhoneNumber1 = objEntidad.Telefono1;
            entity.PhoneNumber2 = objEntidad.Telefono2;
            entity.Fax = objEntidad.Fax;
            entity.Taxid = objEntidad.RFC;
            entity.Url = objEntidad.PgWeb1;
            entity.Urllogo = objEntidad.URLLogo;
            entity.eMail = objEntidad.Email;
            entity.ContactName = objEntidad.Contacto;
            // Type is set only when the text from entityType parses as a TypeEntity member. An
            // empty string for an unrecognized code does not parse, so Type keeps its default.
            string entityType = this.entityType(objEntidad.Tipo);
            SupplyTrack.Objects.WSV2.TypeEntity entityTypeEnum;
            if (Enum.TryParse(entityType, out entityTypeEnum))
            {
                entity.Type = entityTypeEnum;
            }

            entity.ShortName = objEntidad.NombreCorto;
            SupplyTrack.Objects.WSV2.CompanyKind kind;
            // BusinessOrderType is set only when Giro parses as a CompanyKind member.
            // Enum.TryParse also accepts numeric text, so a Giro of "2" would map to the member
            // with value 2.
            if (Enum.TryParse(objEntidad.Giro, out kind))
            {
                entity.BusinessOrderType = kind;
            }

            entity.Active = objEntidad.Activo;
            return entity;

        }

        public Entidad SelectEntidadWSV2(int IdEntidad)
        {
            EntidadDAL dal = new EntidadDAL();
            return dal.SelectEntidadWSV2(IdEntidad);
        }

        public Entidad SelectEntidadtransportista(int param)
        {
            EntidadDAL dal = new EntidadDAL();
            return dal.SelectEntidadtransportista(param);
        }

        public ClavesXEntidad SelectClaveXEntidad(ClavesXEntidad param) 
        {
            EntidadDAL dal = new EntidadDAL();
            return dal.SelectClaveXEntidad(param);
        }

        #region OdtAndItineraryValidations

        public int IsRelatedEntityTraffic(int IdEntity)
        {
            EntidadDAL dal = new EntidadDAL();
            // Same company scoping as IsRelatedEntity, but the DAL returns an int here.
            EntidadFinder finder = new EntidadFinder { IdEntidad = IdEntity, IdCompania = this.li.IdCompany };
            return dal.IsRelatedEntityTraffic(finder);
        }

        public bool IsCompanyImplemented(int Id, bool Company)
        {
            EntidadDAL dal = new EntidadDAL();            
            string idEntidad;
            bool IsImplemented = false;
            SettingsBLL settingsBLL = new SettingsBLL(this.li);
            Settings settings = new Settings();
            // CompaniesImplemented holds a comma-separated list of id strings, matched exactly
            // against the string the DAL returns.
            settings = settingsBLL.SelectColumnValueFromSettinsByColumnNameString("CompaniesImplemented");
            string[] myCompaniesSettings;
            string IdChain;

            // With Company true the id string comes from SelectObjEntidad, otherwise from
            // SuppCustImplemented; both branches then run the same list scan.
            if (Company)
            {
                idEntidad = dal.SelectObjEntidad(Id);
                if (!string.IsNullOrEmpty(settings.StringResult) && !string.IsNullOrEmpty(idEntidad))
                {
                    // The setting is split on commas without trimming. With "12,15" an id of "15"
                    // matches, but with "12, 15" the second element is " 15" and does not. An
                    // empty setting or empty id gives false.
                    myCompaniesSettings = settings.StringResult.Split(',');
                    foreach (string myIdCompany in myCompaniesSettings)
                    {
                        IdChain = myIdCompany;
                        // The loop continues after a match; the result can only change from false
                        // to true.
                        if (IdChain == idEntidad)
                        {
                            IsImplemented = true;
                        }
                    }
                }
            }
            else
            {
                idEntidad = dal.SuppCustImplemented(Id);
                if (!string.IsNullOrEmpty(settings.StringResult) && !string.IsNullOrEmpty(idEntidad))
                {
                    myCompaniesSettings = settings.StringResult.Split(',');
                    foreach (string myIdCompany in myCompaniesSettings)
                    {
                        IdChain = myIdCompany;
                        if (IdChain == idEntidad)
                        {
                            IsImplemented = true;
                        }
                    }
                }
            }

            return IsImplemented;
        }

        public bool IsSuppCompanyImplemented(string NumeroCompania)
        {
            EntidadDAL dal = new EntidadDAL();            
            bool IsImplemented = false;
            SettingsBLL settingsBLL = new SettingsBLL(this.li);
            Settings settings = new Settings();
            settings = settingsBLL.SelectColumnValueFromSettinsByColumnNameString("CompaniesImplemented");
            string[] myCompaniesSettings;
            string IdChain;
          
            // The id string comes from selectEntidadPByLocation for the given number. It is
            // checked against the same CompaniesImplemented list, with the same exact, untrimmed
            // comparison.
            string idEntidad = dal.selectEntidadPByLocation(NumeroCompania);
            if (!string.IsNullOrEmpty(idEntidad))
            {
                if (!string.IsNullOrEmpty(settings.StringResult))
                {
                    myCompaniesSettings = settings.StringResult.Split(',');
                    foreach (string myIdCompany in myCompaniesSettings)
                    {
                        IdChain = myIdCompany;
                        if (IdChain == idEntidad)
                        {
                            IsImplemented = true;
                        }
                    }
                }
            }
            
            return IsImplemented;
        }

        #endregion OdtAndItineraryValidations

        public Entidad SelectEntityByPatente(EntidadFinder param) 
        {
            Entidad col = new Entidad();
            // Pass-through with the shared mapper; the placeholder Entidad is replaced by the DAL
            // result.
            col = (new EntidadDAL() { Map = mapper }).SelectEntityByPatente(param);
            return col;
        }
        public Entidad SelectEntityByNumberLocationEntidadPTipo(EntidadFinder param) 
        {
            // Pass-through with the shared mapper and no exception handling.
            return (new EntidadDAL() { Map = mapper }).SelectEntityByNumberLocationEntidadPTipo(param);
        }
        public string SelectCAATNOConsolidado(int param) 
        {
            // Returns the DAL's string result directly, with no exception handling.
            return (new EntidadDAL() { Map = mapper }).SelectCAATNOConsolidado(param);
        }
        public int SelectCountryByTransportista(int idTransportista) 
        {
            // Returns the DAL's country id for the carrier directly.
            return (new EntidadDAL() { Map = mapper }).SelectCountryByTransportista(idTransportista);
        }


        /// <summary>
        /// Retrieves the entities by the given IdUbicacion.
        /// </summary>
        /// <param name="param">Object containing the criteria to search a Ubicacion.</param>
        /// <returns></returns>
        public IList<Entidad> SelectByIdUbicacion(EntidadFinder param)
        {
            // Errors are rethrown or wrapped with the login and request URL, with no rollback
            // here.
            EntidadDAL dal = new EntidadDAL();
            dal.Map = mapper;
            IList<Entidad> col = null;

            try
            {
                col = dal.SelectByIdUbicacion(param);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
               
                throw new SupplyTrackUnhandledException(ex, this.Connection,
                    li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return col;
        }


        public Entidad SelectEntityByNumberLocationUbicacion(EntidadFinder param)
        {
            return (new EntidadDAL() { Map = mapper }).SelectEntityByNumberLocationUbicacion(param);
        }
        public IList<PatentXEntity> SeleccionarPatentesPorIdEntidad(int param)
        {
            // Patents are read through PatentXEntityDAL given the same mapper, with the same
            // rethrow-or-wrap handling.
            PatentXEntityDAL dal = new PatentXEntityDAL();
            dal.Map = mapper;
            IList<PatentXEntity> col = null;

            try
            {
                col = dal.SeleccionarPatentesPorIdEntidad(param);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection,
                    li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return col;
        }

        public virtual IList<Entidad> SelectEntityPorRFC(EntidadFinder param)
        {
            IList<Entidad> col = new List<Entidad>();
            // Pass-through with the shared mapper and no exception handling.
            col = (new EntidadDAL() { Map = mapper }).SelectEntityPorRFC(param);
            return col;
        }

        public Int32 selectEntidadPByIdEntidad(Int32 param)
        {
            // Returns the DAL's parent id result directly.
            return (new EntidadDAL() { Map = mapper }).selectEntidadPByIdEntidad(param);
        }

        public string selectNombreEntidadByIdEntidad(int IdEntidad)
        {
            return (new EntidadDAL() { Map = mapper }).selectNombreEntidadByIdEntidad(IdEntidad);
        }

        public int SelectCompanyByShortName(string param)
        {   
            // This DAL is used without the shared mapper; the integer comes straight from it.
            EntidadDAL dal = new EntidadDAL();
            return dal.SelectCompanyByShortName(param);            
        }
        #region Importacion de Datos

        /* SelectIdEntidadforNumeroCompania: devuelve el idcompanía, cuando el usuario ingresa el numero de compañía en vez del id*/
        public int SelectIdEntidadforNumeroCompania(string param)
        {
            EntidadDAL dal = new EntidadDAL();
            return dal.SelectIdEntidadforNumeroCompania(param);
        }

        /// <summary>  
        ///  method to select an Entity's ID when the user input the EntityNumber instead of the ID
        /// </summary>
        /// <param name="param">Finder Entidad with the information to filter.</param>
        /// <returns></returns>
        public int SelectIdEntidadforNumeroEntidad(Entidad param)
        {
            EntidadDAL dal = new EntidadDAL();
            // This DAL is used without the shared mapper and with no exception handling.
            return dal.SelectIdEntidadforNumeroEntidad(param);
        }
        #endregion
        public Entidad SelectIdEntidadByidentidadAndIdEntidadP(Entidad param)
        {
            EntidadDAL dal = new EntidadDAL();
            // Pass-through without the shared mapper.
            return dal.SelectIdEntidadByidentidadAndIdEntidadP(param);
        }
        /// <summary>
        /// Retrieves the entity by the given number and company.
        /// </summary>
        /// <param name="objEntidad">Object containing the criteria to search a Entidad.</param>
        /// <returns></returns>
        public Entidad SelectEntityByNumberAndCompany(Entidad objEntidad)
        {
            // Pass-through with the shared mapper, matching on the number and company carried by
            // the given Entidad.
            return (new EntidadDAL() { Map = mapper }).SelectEntityByNumberAndCompany(objEntidad);
        }

        #region Data Mass Loading

        /// <summary>
        /// Retrieves the Data Mass Loading Entity.
        /// </summary>
        /// <returns></returns>
        public DataMassLoading_Entities SelectDataMassLoading_Entities(DataMassLoading_Entities objDataMassLoading_Entities)
        {
            EntidadDAL dal = new EntidadDAL();
            // The mass-loading staging records are read, updated and deleted with one DAL call
            // each, without the shared mapper or exception handling.
            return dal.SelectDataMassLoading_Entities(objDataMassLoading_Entities);
        }

        public void UpdateDataMassLoading_Entities(DataMassLoading_Entities objDataMassLoading_Entities)
        {
            EntidadDAL dal = new EntidadDAL();
            dal.UpdateDataMassLoading_Entities(objDataMassLoading_Entities);
        }

        public IList<DataMassLoading_Entities> SelectDMLEntityByIdProcessingFile(int IdProcessFile)
        {
            return new EntidadDAL().SelectDMLEntityByIdProcessingFile(IdProcessFile);           
        }

        public void DeleteDataMassLoading_Entities(int IdDataMassLoading_Entities)
        {
            EntidadDAL dal = new EntidadDAL();
            dal.DeleteDataMassLoading_Entities(IdDataMassLoading_Entities);
        }

        #endregion Data Mass Loading

        public string SelectRazonSocialByIdEntidad(int IdEntidad)
        {
            // Returns the DAL's legal name for the id directly.
            return (new EntidadDAL() { Map = mapper }).SelectRazonSocialByIdEntidad(IdEntidad);
        }

        public IList<Entidad> SelectCustomBrokerWS(Entidad objParam)
        {
            EntidadDAL dal = new EntidadDAL();
            // The caller's object is changed: IdEntidadP is overwritten with the logged-in
            // company's id, so the search is limited to that company.
            objParam.IdEntidadP = this.li.IdCompany;
            return dal.SelectCustomBrokerWS(objParam);            
        }

        public IList<ObjectWS> GetListEntitiesByType(EntidadFinder finder)
        {
            try
            {
                EntidadDAL dal = new EntidadDAL();
                return dal.GetListEntitiesByType(finder);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IList<Entidad> SelectEntidadCustomsBroker(string Param) 
        {
            EntidadDAL dal = new EntidadDAL();
            EntidadFinder finder = new EntidadFinder();
            finder.NumeroEntidad = Param;
            // Culture comes from the static LoginInfo.CurrentLoginInfo, while login and company
            // come from this instance's li.
            finder.Culture = LoginInfo.CurrentLoginInfo.Culture;
            finder.Login = this.li.Login;
            finder.IdCompania = this.li.IdCompany;

            return dal.SelectEntidadCustomsBroker(finder);
        }

        public int InsertDMLEntidad(SupplyTrack.Objects.Entidad objNuevaEntidad)
        {
            EntidadDAL dal = new EntidadDAL();
            // Returns the DAL's insert result directly.
            return dal.InsertDMLEntidad(objNuevaEntidad);
        }

        public void UpdateDefaultLocation(SupplyTrack.Objects.Entidad objNuevaEntidad)
        {
            EntidadDAL dal = new EntidadDAL();
            // Delegates to the DAL with no mapper and no exception handling.
            dal.UpdateDefaultLocation(objNuevaEntidad);
        }

        public IList<Entidad> SelectEntityByRFC2(EntidadFinder finder) 
        {
            EntidadDAL dal = new EntidadDAL();
            dal.Map = mapper;
            IList<Entidad> col = null;

            try
            {
                // Uses the same rollback and wrapping as SelectEntityByRFC, through the second RFC
                // query.
                col = dal.SelectEntityByRFC2(finder);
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

                throw new SupplyTrackUnhandledException(ex, this.Connection,
                    li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return col;
        }

        public Int32 SelectTopEntidadC()
        {
            Int32 returnValue = -1;
            try
            {
                // Runs a literal query through DataSetHelper on the configured connection string,
                // outside the mapper. When no company row exists, ExecuteScalar returns null and
                // Convert.ToInt32(null) gives 0, so callers get 0 rather than -1 in that case.
                returnValue = Convert.ToInt32(DataSetHelper.ExecuteScalar(ApplicationSettings.ConnectionString, CommandType.Text, "SELECT TOP 1 IDENTIDAD FROM GT_ENTIDADES WHERE TIPO='C'"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return returnValue;
        }

        public bool ExistsCompanyById(int IdEntidad)
        {
            EntidadDAL dal = new EntidadDAL();
            // Delegates to the DAL without the shared mapper.
            return dal.ExistsCompanyById(IdEntidad);
        }

        public IList<ObjectWS> GetListUSEntitiesByType(EntidadFinder finder)
        {
            try
            {
                EntidadDAL dal = new EntidadDAL();
                // Exceptions are caught and rethrown without change.
                return dal.GetListUSEntitiesByType(finder);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IList<Entidad> SelectCompaniesByFIEL(int fiel)
        {
            try
            {   
                EntidadDAL dal = new EntidadDAL();
                // Exceptions are caught and rethrown without change; the DAL has no shared mapper.
                return dal.SelectCompaniesByFIEL(fiel);
            }
            catch (Exception ex)
            {                
                throw ex;
            }
        }

        public IList<Entidad> SearchCompaniesAC(string keyword)
        {
            try
            {
                EntidadDAL dal = new EntidadDAL();
                // Forwards the keyword to the DAL search unchanged.
                return dal.SearchCompaniesAC(keyword);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IList<Entidad> SelectCompaniesByIds(int ids)
        {
            try
            {
                EntidadDAL dal = new EntidadDAL();
                // Forwards the single id to the DAL unchanged.
                return dal.SelectCompaniesByIds(ids);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
