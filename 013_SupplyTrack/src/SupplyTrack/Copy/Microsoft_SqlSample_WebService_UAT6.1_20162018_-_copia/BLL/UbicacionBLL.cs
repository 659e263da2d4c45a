/*
 * Business-layer logic for location (Ubicacion) records, built on a generic base class whose
 * mapper, li, culture, idCompany and login members every method here reads. Query methods fill a
 * UbicacionFinder with the caller's company, culture and login, hand it to a UbicacionDAL that is
 * usually bound to the same mapper, and several of them open a transaction on that mapper, commit
 * it, and roll it back on failure. The import methods read location XML, find the owning entity,
 * turn ISO country, state and city codes into catalog ids, then insert or update the location, its
 * structured address and the entity's default location. The export methods go the other way: they
 * read a stored location and write it into prepedimento XML or a WSV2 Location object.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Automatch;
using SupplyTrack.Tools;
using System.Xml;
using XmlV2Class.Location;
using System.Web;
using XmlV2Class.Release_Order;
using XmlV2Class.Purchase_Order;
using Resources;
using Brimelor.Shared;
using SupplyTrack.Objects.WSV2;
using Altova.Xml;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Generic arguments fix the record type, its DAL, an int key and UbicacionFinder as the filter
    /// type; the inherited Select, Insert and Update used below come from this base.
    /// </summary>
    public class UbicacionBLL : GenericBLL<Ubicacion, UbicacionDAL, int, UbicacionFinder>
    {
        #region constructor
        /// <summary>
        /// The LoginInfo goes straight to the base constructor; nothing else happens here, so all
        /// login context is read later through base members.
        /// </summary>
        public UbicacionBLL(LoginInfo info) : base(info) { }
        #endregion

        #region select
        /// <summary>
        /// The attribute lets data-source controls list this method as a Select operation. No
        /// transaction is opened: the DAL shares this BLL's mapper, so the query runs in whatever
        /// session the mapper already holds. SupplyTrackException passes through unchanged; any
        /// other exception is wrapped with the connection, login and the current request URL, which
        /// reads HttpContext.Current, so this error path needs an active web request.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<Ubicacion> SelectLocationOfCompany(UbicacionFinder param)
        {

            // Binding Map to this.mapper makes the DAL use the same session and transaction as the
            // rest of this BLL.
            UbicacionDAL dal = new UbicacionDAL();
            dal.Map = this.mapper;

            IList<Ubicacion> listados = null;

            try
            {
                listados = dal.SelectLocationOfCompany(param);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return listados;            
        }

        /// <summary>
        /// Builds a finder from the four key parts and returns the IdUbicacion of the first match,
        /// or -1 when no row matches; if several rows match, only the first in the DAL's order
        /// counts.
        /// </summary>
        public int SelectLocationByUniqueKey(int IdTipoUbicacion, string NumeroUbicacion, string Descripcion, int idEntidad)
        {
            UbicacionFinder finder = new UbicacionFinder();
            finder.IdTipoUbicacion = IdTipoUbicacion;
            finder.NumeroUbicacion = NumeroUbicacion;
            finder.IdEntidad = idEntidad;
            finder.Descripcion = Descripcion;
            // The DAL is created and bound to the mapper inline, so this lookup joins the current
            // mapper session.
            IList<Ubicacion> listados = new UbicacionDAL() { Map = this.mapper }.SelectLocationByUniqueKey(finder);
            if (listados.Count > 0)
                return listados[0].IdUbicacion;
            else return -1;
        }

        /// <summary>
        /// Thin pass-through: the list comes back exactly as the DAL builds it from the
        /// fiscal-address finder.
        /// </summary>
        public IList<Ubicacion> SelectLocationIdByFiscalAddress(UbicacionFiscalFinder param)
        {
            IList<Ubicacion> listados = new UbicacionDAL() { Map = this.mapper }.SelectLocationByFiscalAddress(param);

            return listados;
        }

        /// <summary>
        /// Same pattern as the fiscal-address lookup, using the ISO-code variant of the DAL query.
        /// </summary>
        public IList<Ubicacion> SelectLocationIdByAddressIsoCode(UbicacionFiscalFinder param)
        {
            IList<Ubicacion> listados = new UbicacionDAL() { Map = this.mapper }.SelectLocationIdByAddressIsoCode(param);

            return listados;
        }

        /// <summary>
        /// Returns the DAL's single result as is; no defaulting is applied here.
        /// </summary>
        public Ubicacion SelectUbication(UbicacionFinder param)
        {
            Ubicacion dato = new UbicacionDAL() { Map = this.mapper }.SelectUbication(param);
            return dato;
        }
        #endregion

        /// <summary>
        /// Overrides the base Select by id so the loaded location also carries its WMS status list.
        /// A failure in the load rolls back the mapper and throws a plain Exception whose message
        /// is a tier/class/method tag followed by the original message text.
        /// </summary>
        public override Ubicacion Select(int idLocation)
        {
            UbicacionDAL ubicacionDAL = new UbicacionDAL();
            ubicacionDAL.Map = this.mapper;
            Ubicacion idItem = new Ubicacion();
            
            try
            {
                if (!this.mapper.IsSessionStarted)
                {
                    idItem = ubicacionDAL.Select(idLocation);
                }
                else
                {
                    idItem = ubicacionDAL.Select(idLocation);
                }
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:UbicacionBLL.cs; Class:UbicacionDAL; Method:Select;\n" + ex.Message);
            }

            // Status rows are fetched only when a location came back; a missing location is
            // returned as null without the second query.
            if (idItem != null)
            {
                // SelectStatus runs a second query on the same mapper, filtered by this id and the
                // BLL's culture.
                idItem.LstStatusWMS = this.SelectStatus(idLocation);
            }

            return idItem;            
        }

        #region methods

        /// <summary>
        /// Runs the company-location query inside its own mapper transaction. The caller's finder
        /// is changed in place: its Culture, IdCompany and Login are overwritten with this BLL's
        /// values, so values the caller set in those three are ignored.
        /// </summary>
        public IList<Ubicacion> SelectLocationCompany(UbicacionFinder ubicacionFinder)
        {
            try
            {
                // The transaction starts before the finder is touched, so any later failure lands
                // in the catch blocks below.
                this.mapper.BeginTransaction();
                ubicacionFinder.Culture = this.culture;
                ubicacionFinder.IdCompany = this.idCompany;
                ubicacionFinder.Login = this.login;
                // SelectCompanyUbicacion turns DAL errors into a plain Exception, which the
                // general catch below wraps again as SupplyTrackUnhandledException after rolling
                // back.
                IList<Ubicacion> listado = this.SelectCompanyUbicacion(ubicacionFinder);
                this.mapper.CommitTransaction();
                return listado;
            }
            catch (SupplyTrackException ex)
            {
                // Rollback is attempted only when a session exists, so a failure in
                // BeginTransaction itself does not trigger a second failure from rolling back.
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Same transaction pattern as SelectLocationCompany, but the finder also gets a
        /// LocationManager flag computed from the current login, and SelectUbicacion returns an
        /// empty list whenever that flag is false. Example: a login that manages no active location
        /// in this company gets an empty list, whatever else the finder asks for.
        /// </summary>
        public IList<Ubicacion> SelectLocationByUser(UbicacionFinder ubicacionFinder)
        {
            try
            {
                this.mapper.BeginTransaction();

                // LocationManager runs its own query on the same mapper, inside the transaction
                // just opened.
                ubicacionFinder.LocationManager = this.LocationManager();
                ubicacionFinder.Culture = this.culture;
                ubicacionFinder.IdCompany = this.idCompany;
                ubicacionFinder.Login = this.login;
                IList<Ubicacion> listado = this.SelectUbicacion(ubicacionFinder);
                this.mapper.CommitTransaction();
                return listado;
            }
            catch (SupplyTrackException ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Stamps the same four finder fields as SelectLocationByUser but calls the DAL directly,
        /// so the LocationManager flag is only passed to the DAL; no empty-list gate is applied in
        /// this class.
        /// </summary>
        public IList<Ubicacion> SelectUserLocations(UbicacionFinder ubicacionFinder)
        {
            UbicacionDAL dal = new UbicacionDAL();
            dal.Map = this.mapper;
            try
            {
                this.mapper.BeginTransaction();

                ubicacionFinder.LocationManager = this.LocationManager();
                ubicacionFinder.Culture = this.culture;
                ubicacionFinder.IdCompany = this.idCompany;
                ubicacionFinder.Login = this.login;
                IList<Ubicacion> listado = dal.SelectUserLocations(ubicacionFinder);
                this.mapper.CommitTransaction();
                return listado;
            }
            catch (SupplyTrackException ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        /// <summary>
        /// Transaction wrapper only: the finder goes to the DAL exactly as the caller built it,
        /// with no culture, company or login stamped on it.
        /// </summary>
        public IList<Ubicacion> SelectIdEntidadUbicacion(UbicacionFinder ubicacionFinder)
        {
            UbicacionDAL dal = new UbicacionDAL();
            dal.Map = this.mapper;
            try
            {
                this.mapper.BeginTransaction();
                IList<Ubicacion> listado = dal.SelectIdEntidadUbicacion(ubicacionFinder);
                this.mapper.CommitTransaction();
                return listado;
            }
            catch (SupplyTrackException ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Runs SelectLocationByUser with an empty finder and returns a location only when exactly
        /// one comes back. Example: a user with three visible locations gets null, the same as a
        /// user with none.
        /// </summary>
        public Ubicacion SelectLocationDefault()
        {
            IList<Ubicacion> list = this.SelectLocationByUser(new UbicacionFinder());
            if (list.Count == 1)
            {
                return list[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Like SelectLocationDefault but filtered by entity type and without a transaction of its
        /// own; it calls SelectUbicacion directly, so the LocationManager gate still applies, and
        /// it returns the single match or null.
        /// </summary>
        public Ubicacion SelectLocationDefaultByType(string type)
        {
            UbicacionFinder param = new UbicacionFinder();
            param.TipoEntidad = type;
            param.LocationManager = this.LocationManager();
            param.Culture = this.culture;
            param.Login = this.login;
            param.IdCompany = this.idCompany;
            IList<Ubicacion> list = this.SelectUbicacion(param);
            return list.Count == 1 ? list[0] : null;
        }

        /// <summary>
        /// Sets the WMS flag on the caller's finder (changing it in place) and delegates to
        /// SelectLocationByUser, which also stamps company, culture and login.
        /// </summary>
        public IList<Ubicacion> SelectWMSLocation(UbicacionFinder ubicacionFinder)
        {
            ubicacionFinder.WMS = true;
            IList<Ubicacion> listado = this.SelectLocationByUser(ubicacionFinder);
            return listado;
        }

        /// <summary>
        /// Returns the only WMS location visible to the user, or null when there are zero or
        /// several.
        /// </summary>
        public Ubicacion SelectWMSLocationDefault()
        {

            IList<Ubicacion> list = this.SelectWMSLocation(new UbicacionFinder());
            if (list.Count == 1)
            {
                return list[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Chooses PendingWMS from the company settings. Example: settings found with
        /// MerchandiseInOrder true gives PendingWMS false; no settings row, or MerchandiseInOrder
        /// false, gives PendingWMS true. Unlike SelectYMSLocationPending, it does not set the WMS
        /// flag on the finder.
        /// </summary>
        public IList<Ubicacion> SelectWMSLocationPending()
        {
            UbicacionFinder ubicacionFinder = new UbicacionFinder();
           
            // Settings are read through a separate SettingsBLL built from this BLL's LoginInfo,
            // for the company in li.
            SettingsBLL settingBLL = new SettingsBLL(this.li);
            Settings setting = settingBLL.SelectCompany(this.li.IdCompany);
            if (setting != null && setting.MerchandiseInOrder)
            {
                ubicacionFinder.PendingWMS = false;
            }
            else
            {
                ubicacionFinder.PendingWMS = true;
            }
            ubicacionFinder.LocationManager = true;
            // SelectLocationByUser recomputes LocationManager from the login, so the result is
            // still gated by whether the user manages an active location.
            IList<Ubicacion> listado = this.SelectLocationByUser(ubicacionFinder);
            return listado;
        } 

        /// <summary>
        /// YMS counterpart of SelectWMSLocation: sets the YMS flag on the caller's finder, then
        /// runs the user-scoped query.
        /// </summary>
        public IList<Ubicacion> SelectYMSLocation(UbicacionFinder ubicacionFinder)
        {
            ubicacionFinder.YMS = true;
            IList<Ubicacion> listado = this.SelectLocationByUser(ubicacionFinder);
            return listado;
        }
        /// <summary>
        /// Returns the only YMS location visible to the user, or null when there are zero or
        /// several.
        /// </summary>
        public Ubicacion SelectYMSLocationDefault()
        {
            IList<Ubicacion> list = this.SelectYMSLocation(new UbicacionFinder());
            if (list.Count == 1)
            {
                return list[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Sets both YMS and PendingYMS unconditionally; no company setting is consulted, unlike
        /// the WMS variant.
        /// </summary>
        public IList<Ubicacion> SelectYMSLocationPending()
        {
            UbicacionFinder ubicacionFinder = new UbicacionFinder();
            ubicacionFinder.YMS = true;
            ubicacionFinder.PendingYMS = true;
            IList<Ubicacion> listado = this.SelectLocationByUser(ubicacionFinder);
            return listado;
        }

        #region selectToUpdateApplicationSetting
        /// <summary>
        /// Lists active locations of one entity type for this company and culture through the
        /// inherited finder-based Select. A failure rolls back the mapper and is rethrown as a
        /// plain Exception carrying a method tag and the original message.
        /// </summary>
        public IList<Ubicacion> SelectLocationsByType(string locationType)
        {
            UbicacionFinder ubicacionFinder = new UbicacionFinder();

            ubicacionFinder.IdCompany = this.idCompany;
            ubicacionFinder.Culture = this.culture;
            ubicacionFinder.TipoEntidad = locationType;
            ubicacionFinder.Activo = true;
            UbicacionDAL ubicacionDAL = new UbicacionDAL();

            IList<Ubicacion> list;

            try
            {
                list = this.Select(ubicacionFinder);
                return list;
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:UbicacionBLL.cs; Class:UbicacionDAL; Method:SelectLocationsByType;\n" + ex.Message);

            }
        }
        #endregion

        /// <summary>
        /// The DAL here is not given this BLL's mapper. Errors are rethrown as a plain Exception
        /// with a method tag, and no rollback is attempted.
        /// </summary>
        public IList<Ubicacion> SelectLocationsForCarrierRelease(UbicacionFinder param)
        {
            UbicacionDAL ubicacionDAL = new UbicacionDAL();


            // Starts as an empty list, but a successful call replaces it with whatever the DAL
            // returns.
            IList<Ubicacion> idItem = new List<Ubicacion>();
            try
            {
                idItem = ubicacionDAL.SelectLocationsForCarrierRelease(param);
                            
            }
            catch (Exception ex)
            {               
                throw new Exception("Error - Tier:DAL; Location:UbicacionBLL.cs; Class:UbicacionDAL; Method:SelectLocationsForCarrierRelease;\n" + ex.Message);
            }

            return idItem;           
        }

        /// <summary>
        /// Looks up a location by entity number, location number and entity type, and returns the
        /// first match's id or -1 when nothing matches.
        /// </summary>
        public int SelectIdLocationBySupplier(string EntityNumber, string LocationNumber, string TypeEntity)
        {
            UbicacionDAL dal = new UbicacionDAL();
            UbicacionFinder finder = new UbicacionFinder();
            int idLocation = -1;
            finder.NumeroCompania = EntityNumber;
            finder.NumeroUbicacion = LocationNumber;
            finder.TipoEntidad = TypeEntity;


            dal.Map = this.mapper;
            IList<Ubicacion> listId = dal.SelectUbicacionBySupplier(finder);

            if (listId.Count > 0)
                idLocation = listId[0].IdUbicacion;

            return idLocation;
        }

        /// <summary>
        /// Number-only lookup: with the same location number under several entities, the first row
        /// the DAL returns decides the id. Returns -1 when nothing matches.
        /// </summary>
        public int SelectLocationByNumber(string LocationNumber)
        {
            UbicacionDAL dal = new UbicacionDAL();
            UbicacionFinder finder = new UbicacionFinder();
            int idLocation = -1;            
            finder.NumeroUbicacion = LocationNumber;            

            dal.Map = this.mapper;
            IList<Ubicacion> listId = dal.SelectUbicacionByNumber(finder);

            if (listId.Count > 0)
                idLocation = listId[0].IdUbicacion;

            return idLocation;
        }

        /// <summary>
        /// Unlike the id lookups, this returns a new empty Ubicacion instead of null or -1 when
        /// nothing matches, and it also treats a null list from the DAL as no match; callers must
        /// test the object's fields, not null.
        /// </summary>
        public Ubicacion SelectObjLocationByNumber(string LocationNumber, string TipoEntidad)
        {
            UbicacionDAL dal = new UbicacionDAL();
            UbicacionFinder finder = new UbicacionFinder();
            finder.NumeroUbicacion = LocationNumber;
            finder.TipoEntidad = TipoEntidad;
            
            dal.Map = this.mapper;
            IList<Ubicacion> listId = dal.SelectUbicacionByNumber(finder);

            if (listId != null && listId.Count > 0)
                return listId[0];
            else
                return new Ubicacion();
        }

        /// <summary>
        /// Unmapped DAL call for YMS availability; errors become a plain Exception with a method
        /// tag, and the list is returned as the DAL builds it.
        /// </summary>
        public IList<Ubicacion> SelectAvailableLocationsForYMS(UbicacionFinder param)
        {
            UbicacionDAL ubicacionDAL = new UbicacionDAL();
            IList<Ubicacion> idItem = new List<Ubicacion>();
            try
            {
                idItem = ubicacionDAL.SelectAvailableLocationsForYMS(param);

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:UbicacionBLL.cs; Class:UbicacionDAL; Method:SelectAvailableLocationsForYMS;\n" + ex.Message);
            }

            return idItem;
        }

        /// <summary>
        /// User-scoped variant of SelectAvailableLocationsForYMS with the same error handling.
        /// </summary>
        public IList<Ubicacion> SelectAvailableUserLocationsForYMS(UbicacionFinder param)
        {
            UbicacionDAL ubicacionDAL = new UbicacionDAL();
            IList<Ubicacion> idItem = new List<Ubicacion>();
            try
            {
                idItem = ubicacionDAL.SelectAvailableUserLocationsForYMS(param);

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:UbicacionBLL.cs; Class:UbicacionDAL; Method:SelectAvailableUserLocationsForYMS;\n" + ex.Message);
            }

            return idItem;
        }

        /// <summary>
        /// Validates a location by number, description and owner: the IdCompany argument is used as
        /// the entity id in the finder. Returns the first match or null. It goes through
        /// SelectLocationOfCompany, so it runs on this BLL's mapper session.
        /// </summary>
        public Ubicacion IsValidLocation(int IdCompany, string LocationNumber, string LocationDescription)
        {
            Ubicacion location = null;

            IList<Ubicacion> locations;

            UbicacionFinder ubicacionFinder = new UbicacionFinder();

            ubicacionFinder.NumeroUbicacion = LocationNumber;
            ubicacionFinder.IdEntidad = IdCompany;
            ubicacionFinder.Descripcion = LocationDescription;
            locations = this.SelectLocationOfCompany(ubicacionFinder);

            if (locations.Count > 0)
            {
                location = locations[0];
            }

            return location;
        }

        /// <summary>
        /// Same query as IsValidLocation, but it runs through a separate UbicacionBLL built from a
        /// new LoginInfo rather than this instance, and it returns the first match's id or -1
        /// instead of the object.
        /// </summary>
        public int ValidLocation(int IdCompany, string LocationNumber, string LocationDescription)
        {
            int idLocata = -1;

            UbicacionBLL bll = new UbicacionBLL(new LoginInfo());
            IList<Ubicacion> locations;

            UbicacionFinder ubicacionFinder = new UbicacionFinder();

            ubicacionFinder.NumeroUbicacion = LocationNumber;
            ubicacionFinder.IdEntidad = IdCompany;
            ubicacionFinder.Descripcion = LocationDescription;
            locations = bll.SelectLocationOfCompany(ubicacionFinder);

            if (locations.Count > 0)
            {
                idLocata = locations[0].IdUbicacion;
            }

            return idLocata;
        }
        #endregion

        #region private methods

        /// <summary>
        /// Loads the WMS status rows for one location in this BLL's culture, on the shared mapper.
        /// Any failure rolls back the mapper and is rethrown as a plain Exception with a tag and
        /// the original message.
        /// </summary>
        private IList<StatusWMS> SelectStatus(int idLocation)
        {
            StatusWMSDAL dal = new StatusWMSDAL();
            dal.Map = this.mapper;

            // Starts as an empty list, but a successful DAL call replaces it with whatever the DAL
            // returns.
            IList<StatusWMS> statusWMSList = new List<StatusWMS>();
            StatusWMSFinder finder = new StatusWMSFinder();
            finder.Culture = this.culture;
            finder.IdLocation = idLocation;

                try
                {
                    if (!this.mapper.IsSessionStarted)
                    {

                        statusWMSList = dal.Select(finder);
                    }
                    else
                    {
                        statusWMSList = dal.Select(finder);
                    }
                }
                catch (Exception ex)
                {
                    this.mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:UbicacionBLL.cs; Class:UbicacionDAL; Method:SelectStatus;\n" + ex.Message);
                }
            

            return statusWMSList;            
        }

        /// <summary>
        /// Runs the company-location DAL query on the shared mapper with the finder as given.
        /// Errors are turned into a plain Exception; its only caller, SelectLocationCompany, then
        /// rolls back and wraps it again.
        /// </summary>
        private IList<Ubicacion> SelectCompanyUbicacion(UbicacionFinder ubicacionFinder)
        {
            UbicacionDAL ubicacionDAL = new UbicacionDAL();
            ubicacionDAL.Map = this.mapper;

            IList<Ubicacion> statusWMSList;

            try
            {
                statusWMSList = ubicacionDAL.SelectCompaniaUbicacion(ubicacionFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:UbicacionBLL.cs; Class:UbicacionDAL; Method:SelectStatus;\n" + ex.Message);
            }


            return statusWMSList;
           
        }
        /// <summary>
        /// Central gate for user-scoped queries: the DAL is queried only when
        /// finder.LocationManager is true; otherwise the empty list created here is returned
        /// without touching the database. SelectLocationByUser, SelectLocationDefaultByType and
        /// LocationManager all depend on this.
        /// </summary>
        private IList<Ubicacion> SelectUbicacion(UbicacionFinder ubicacionFinder)
        {
            UbicacionDAL ubicacionDAL = new UbicacionDAL();
            ubicacionDAL.Map = this.mapper;

            IList<Ubicacion> statusWMSList = new List<Ubicacion>(); 

            try
            {
                // When the flag is false, the empty list above is the result, so callers can rely
                // on a non-null list either way.
                if(ubicacionFinder.LocationManager)
                    statusWMSList = ubicacionDAL.Select(ubicacionFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:UbicacionBLL.cs; Class:UbicacionDAL; Method:SelectStatus;\n" + ex.Message);
            }
         
            return statusWMSList;
           
        }

        /// <summary>
        /// Decides whether the current login manages locations: it queries active locations for
        /// this company and login with LocationManager set to true, so the gate in SelectUbicacion
        /// lets the query through. Example: two active managed locations gives true; none gives
        /// false, and user-scoped queries then return empty lists.
        /// </summary>
        private bool LocationManager()
        {
            UbicacionFinder ubicacionFinder = new UbicacionFinder();

            ubicacionFinder.IdCompany = this.idCompany;
            ubicacionFinder.Login = this.login;
            ubicacionFinder.LocationManager = true;
            ubicacionFinder.Activo = true;
            IList<Ubicacion> listado = this.SelectUbicacion(ubicacionFinder);
            return listado.Count > 0;
        }
        #endregion


        /// <summary>
        /// Select Location by IdSupplierLocation, used for the automatic release confirmation.
        /// </summary>
        /// <param name="IdSupplierLocation"></param>
        /// <returns></returns>
        public bool SelectAutoReleaseFinalConfirmation(int IdSupplierLocation)
        {
            // Returns true when the DAL finds at least one row for this location id under the
            // auto-release-confirmation query, and false for an empty list. The DAL is not bound
            // to the mapper, and errors become a plain Exception with a method tag.
            bool select = false;
            UbicacionDAL dal = new UbicacionDAL();
            UbicacionFinder finder = new UbicacionFinder();
            finder.IdUbicacion = IdSupplierLocation;
            IList<Ubicacion> location = new List<Ubicacion>();

            try{  
               location = dal.SelectAutoReleaseFinalConfirmation(finder);
                if( location.Count > 0 )
                {
                    select = true;
                }
            }
            catch(Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:UbicacionBLL.cs; Class:UbicacionDAL; Method:SelectLocationsForCarrierRelease;\n" + ex.Message);
            }

            return select;
        }

        /// <summary>
        /// Select Location by Idextities, this function will be used to verify if the location already exist
        /// </summary>
        /// <param name="LocationEntity"></param>
        /// <returns></returns>
        public Ubicacion selectLocationEntity( Ubicacion LocationEntity )
        {
            // Existence check used by every import method below: a null result makes them insert
            // the location, and a non-null result gives the IdUbicacion to update. The whole
            // Ubicacion is passed, so which of its fields take part in the match is decided by the
            // DAL.
            UbicacionDAL dal = new UbicacionDAL();
            return dal.SelectLocationEntity( LocationEntity );
        }

        #region XML
        /// <summary>
        /// Imports every Location element under each Company of a locations document and returns a
        /// ResultObjects holding the annotated log document and the id of the last location saved.
        /// Each company number, optionally narrowed by type and parent company, is resolved to
        /// entities. Then every location of that company is saved for each matching entity, after
        /// its ISO codes have been turned into catalog ids. Catalog misses are written as log
        /// results into a copy of the input document instead of stopping the import, while any
        /// exception during a location's save aborts the whole call.
        /// </summary>
        public ResultObjects LoadXML(System.Xml.XmlDocument xmlDoc, LoginInfo objLoginInfo, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            int idLocata = 0;
            int LocationDefault = 0;
            XmlDocument xmlDocLog = new XmlDocument();
            ResultObjects result = new ResultObjects();
            // The same XML text is parsed twice: the typed Location3 tree is read for values,
            // while the plain XmlDocument copy receives the log results that are returned to the
            // caller.
            XmlV2Class.Location.Location3 locations = XmlV2Class.Location.Location3.LoadFromString(xmlDoc.InnerXml);
            XmlV2Class.Location.LocationsType location = locations.Locations.First;
            // Only the first Locations element is processed; companies and locations are iterated
            // from it.
            xmlDocLog.LoadXml(xmlDoc.InnerXml);

            bool error;
            bool problemas = false;
            bool pais = false;

            // LogResult is a cursor into the log copy that starts at its first Company element and
            // moves to the next sibling at the end of each company iteration, keeping it aligned
            // with the typed company loop.
            System.Xml.XmlNode LogResult = xmlDocLog.SelectSingleNode("descendant::Company");
            foreach (XmlV2Class.Location.CompanyType2 company in location.Company)
            {
                // Both values reset per company, not per entity. So when one company number
                // matches two entities, only the first entity can get its default location
                // updated.
                problemas = false;
                LocationDefault = 0;
                EntidadFinder finder = new EntidadFinder();
                EntidadBLL entidadBLL = new EntidadBLL(objLoginInfo);
                finder.NumeroEntidad = company.CompanyNumber.Value;
                // A missing ParentCompanyNumber attribute becomes an empty string before the
                // entity search.
                string ParentComapanyNumber = company.ParentCompanyNumber.Exists() ? company.ParentCompanyNumber.Value : string.Empty;
                
                // The company type is taken from the Type child of the log copy's current Company
                // node and written over the typed value, so the log cursor must point at the
                // matching company at this step.
                company.CompanyType3.Value = LogResult["Type"].InnerText;

                // The type narrows the search only when present and non-empty;
                // EntidadBLL.Definedtype converts the text code into the entity-type value used by
                // the finder.
                if (company.CompanyType3.Exists())
                {
                    if(!string.IsNullOrEmpty(company.CompanyType3.Value))
                    {
                        finder.Tipo = entidadBLL.Definedtype(company.CompanyType3.Value);
                    }                    
                }

                IList<Entidad> entities = entidadBLL.SearchEntityByCompanyNumberParentAndOptionallyType(finder.NumeroEntidad, finder.Tipo, ParentComapanyNumber);

                // A null result logs CompanyNumberNotValid (only when idLogWebService is not 0)
                // and skips the company; an empty list also skips it, but writes no log entry.
                if (entities == null)
                {
                    if (idLogWebService != 0)
                    {
                        LogResult = WebServiceClass.AddLogResult(xmlDocLog, LogResult, LogMessages.CompanyNumberNotValid, idLogWebService, objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.Locations, company.Node));
                    }
                }
                else
                {
                    foreach (Entidad entity in entities)
                    {
                       

                        // Every Location element is saved once for each matching entity, so with
                        // two entities each location is written twice, once per owner.
                        foreach (XmlV2Class.Location.Location2 location1 in company.Location4)
                        {
                            // The error state and the shared objWSTransferParam.ErrorFlag reset
                            // for each location, so after the loops ErrorFlag reflects only the
                            // last location processed.
                            error = false;
                            pais = false;
                            objWSTransferParam.ErrorFlag = false;
                            Ubicacion objLocation = new Ubicacion();

                            AddressBLL addressBLL = new AddressBLL(objLoginInfo);
                            SupplyTrack.Objects.Address address = new SupplyTrack.Objects.Address();
                            // Active, Description and ZIPCode are read from the first occurrence
                            // of each element without an existence check, so the input is expected
                            // to carry them.
                            objLocation.Activo = location1.Active.First.Value;
                            objLocation.IdEntidad = entity.IdEntidad;
                            objLocation.Descripcion = location1.Description.First.Value;
                            objLocation.CP = location1.ZIPCode.First.Value;
                            // Free-text Address2 wins over the structured LocationAddress. Only
                            // the structured form sets pais, which later triggers the address
                            // insert or update, so a location with Address2 never gets an Address
                            // row here.
                            if (location1.Address2.Exists)
                                objLocation.Domicilio = location1.Address2.First.Value;
                            else if (location1.LocationAddress.Exists)
                            {
                                address.Street = location1.LocationAddress.First.Street.Value;
                                address.ExtNumber = location1.LocationAddress.First.Ext_No.Value;
                                address.IntNumber = location1.LocationAddress.First.Int_No.Value;
                                address.Neighborhood = location1.LocationAddress.First.Neighborhood.Value;
                                pais = true;
                            }
                            objLocation.NumeroUbicacion = location1.LocationNumber.Value;
                            // Every imported location is saved with no customs id and with
                            // automatic final release confirmation switched on, whatever the XML
                            // says.
                            objLocation.IdAduana = null;
                            objLocation.AutoReleaseFinalConfirmation = true;

                            try
                            {
                                //Entity - Country
                                Catalogo cataPais = new Catalogo();
                                Catalogo cataEstado = new Catalogo();
                                Catalogo cataCiudad = new Catalogo();
                                CatalogoBLL catalogoBLL = new CatalogoBLL(objLoginInfo);

                                // Catalog lookups are keyed by field: country and state codes go
                                // in StringVar3 and the city code in StringVar2, the same layout
                                // CompanyLocationPedimento reads back.
                                cataPais.StringVar3 = location1.ISOCountry.First.Value;
                                cataEstado.StringVar3 = location1.ISOState.First.Value;
                                cataCiudad.StringVar2 = location1.ISOCity.First.Value;

                                Catalogo country = catalogoBLL.selectCatalogoCountry(cataPais);
                                bool city = false;
                                if (country != null)
                                {
                                    // Nacional is set only when the location's country catalog id
                                    // equals the owning entity's country; otherwise it keeps the
                                    // value of a new Ubicacion.
                                    if (country.IdCatalogo == entity.IdPais)
                                    {
                                        objLocation.Nacional = true;
                                    }
                                    // The country's code is copied into StringVar1, which scopes
                                    // the state lookup to that country.
                                    cataEstado.StringVar1 = country.StringVar3;
                                    objLocation.IdPais = country.IdCatalogo;

                                    Catalogo state = null;
                                    // With an empty state code but a city code, the state is found
                                    // from the city code instead. Example: ISOState "" and ISOCity
                                    // non-empty goes to SelectStateBylocode; any other combination
                                    // uses the plain state lookup.
                                    if (cataEstado.StringVar3 == string.Empty && cataCiudad.StringVar2 != string.Empty)
                                    {
                                        cataEstado.StringVar2 = cataCiudad.StringVar2;
                                        state = catalogoBLL.SelectStateBylocode(cataEstado);
                                    }
                                    else
                                    {
                                        state = catalogoBLL.selectCatalogoState(cataEstado);
                                    }

                                    if (state != null)
                                    {
                                        Catalogo city1 = null;
                                        // An empty ISO city falls back to the city named by the
                                        // DefaultISOCity setting. Otherwise the city is looked up
                                        // by its code, scoped by the country and state codes.
                                        if (string.IsNullOrEmpty(location1.ISOCity.First.Value))
                                        {
                                            city = true;
                                            string ciudadDefault = new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameString("DefaultISOCity").StringResult;
                                            city1 = catalogoBLL.selectDefaultISOCity(ciudadDefault);
                                        }
                                        else
                                        {
                                            cataCiudad.StringVar1 = country.StringVar3;
                                            cataCiudad.StringVar3 = state.StringVar3;
                                            city1 = catalogoBLL.selectCatalogoCity(cataCiudad);
                                        }
                                        // State id and code are set before the city is resolved,
                                        // so they are kept even when the city later fails.
                                        objLocation.IdEstado = state.IdCatalogo;
                                        objLocation.Estado = state.StringVar3;

                                        if (city1 != null)
                                        {
                                            objLocation.IdCiudad = city1.IdCatalogo;
                                            objLocation.Ciudad = city1.StringVar3;
                                        }
                                        else
                                        {//este bloque busca la ciudad por nombre y, si no existe, la crea
                                            // Second chance for the city: a name search in catalog
                                            // domain 10, scoped by country and state codes, and
                                            // the first hit is used.
                                            IList<Catalogo> ciudadLista = catalogoBLL.Select(new CatalogoFinder() { StringVar1 = country.StringVar3, StringVar3 = state.StringVar3, Name = location1.ISOCity.First.Value, IdDominio = 10 });
                                            bool crear = true;
                                            if (ciudadLista != null && ciudadLista.Count > 0)
                                            {
                                                objLocation.IdCiudad = ciudadLista[0].IdCatalogo;
                                                objLocation.Ciudad = ciudadLista[0].StringVar3;
                                                crear = false;
                                            }
                                            else
                                            {
                                                // Creates the missing city in domain 10, using the
                                                // ISO city code as its name, nombre and description
                                                // and this BLL's culture. The insert goes through
                                                // li, not objLoginInfo. An insert failure is only
                                                // written to ErrorLog, which leaves crear true so
                                                // that the not-found log entry below is written.
                                                CatalogoBLL catalogoBLL2 = new CatalogoBLL(li);
                                                Catalogo ciudad = new Catalogo();
                                                ciudad.StringVar1 = cataCiudad.StringVar1;
                                                ciudad.StringVar2 = cataCiudad.StringVar2;
                                                ciudad.StringVar3 = cataCiudad.StringVar3;
                                                ciudad.Name = cataCiudad.StringVar2;
                                                ciudad.Nombre = cataCiudad.StringVar2;
                                                ciudad.IdDominio = 10;
                                                ciudad.Descripcion = ciudad.Description = cataCiudad.StringVar2;
                                                ciudad.Culture = li.Culture;
                                                try
                                                {
                                                    objLocation.IdCiudad = catalogoBLL2.InsertWithoutValidation(ciudad, false);
                                                    objLocation.Ciudad = ciudad.StringVar3;
                                                    crear = false;
                                                }
                                                catch (Exception exS)
                                                {
                                                    ErrorLog.Insert(exS);
                                                }
                                            }
                                            // The city message is logged and the location blocked
                                            // only when idLogWebService is above 0, while the
                                            // state and country branches test for not 0. With an
                                            // id of 0 none of the three misses sets error, so the
                                            // location is still saved without those catalog ids.
                                            if (crear && idLogWebService > 0)
                                            {
                                                // The message template's #COUNTRY#, #STATE# and
                                                // #CITY# placeholders are filled with the raw ISO
                                                // codes from the XML, not catalog ids.
                                                string message = LogMessages.Message_CityNotFoundCode;
                                                message = message.Replace("#COUNTRY#", cataPais.StringVar3);
                                                message = message.Replace("#STATE#", cataEstado.StringVar3);
                                                message = message.Replace("#CITY#", cataCiudad.StringVar2);
                                                LogResult = WebServiceClass.AddLogResult(xmlDocLog, LogResult, message, idLogWebService, objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.Locations, company.Node));
                                                error = true;
                                                problemas = true;
                                                objWSTransferParam.ErrorFlag = error;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (idLogWebService != 0)
                                        {
                                            string message = LogMessages.Message_StateNotFoundCode;
                                            message = message.Replace("#COUNTRY#", cataPais.StringVar3);
                                            message = message.Replace("#STATE#", cataEstado.StringVar3);
                                            // AddLogResult returns the node the cursor continues
                                            // from, so LogResult is reassigned after each entry.
                                            LogResult = WebServiceClass.AddLogResult(xmlDocLog, LogResult, message, idLogWebService, objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.Locations, company.Node));
                                            error = true;
                                            problemas = true;
                                            objWSTransferParam.ErrorFlag = error;
                                        }
                                    }
                                }
                                else
                                {
                                    if (idLogWebService != 0)
                                    {
                                        string message = LogMessages.Message_CountryNotFoundCode;
                                        message = message.Replace("#COUNTRY#", cataPais.StringVar3);
                                        LogResult = WebServiceClass.AddLogResult(xmlDocLog, LogResult, message, idLogWebService, objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.Locations, company.Node));
                                        error = true;
                                        problemas = true;
                                        objWSTransferParam.ErrorFlag = error;
                                    }
                                }
                                // Saving happens only when no catalog miss set error for this
                                // location; problemas stays set for the rest of the company.
                                if (!error)
                                {
                                    Catalogo TypeLocation = new Catalogo();
                                    TypeLocation.StringVar1 = location1.Type2.First.Value;
                                    // The location type is matched through the Type2 text; when no
                                    // catalog entry matches, IdTipoUbicacion keeps the value of a
                                    // new Ubicacion.
                                    Catalogo typeL = catalogoBLL.selectCatalogoTypeUbicaciones(TypeLocation);
                                    if (typeL != null)
                                    {
                                       objLocation.IdTipoUbicacion = typeL.IdCatalogo;
                                    }
                                    //Entity - Location
                                    int idLocata2 = -1;
                                    // The save goes through a second UbicacionBLL built from
                                    // objLoginInfo, so Update runs under its DMLLock override.
                                    UbicacionBLL ubicacionBLL = new UbicacionBLL(objLoginInfo);

                                    // The existence check runs with -1 in place of the resolved
                                    // city id; the resolved id is saved in idLocata2 and restored
                                    // right after, before any insert or update.
                                    idLocata2 = objLocation.IdCiudad;
                                    objLocation.IdCiudad = -1;
                                    Ubicacion locationEntity = ubicacionBLL.selectLocationEntity(objLocation);
                                    objLocation.IdCiudad = idLocata2;
                                    if (locationEntity == null)
                                    {
                                        // result.IdObject is overwritten on each save, so after
                                        // the loops it holds the id of the last location saved.
                                        idLocata = ubicacionBLL.Insert(objLocation);
                                        result.IdObject = idLocata;
                                        if (pais)
                                        {
                                            address.IdLocation = idLocata;
                                            // The structured address can only be stored after the
                                            // insert because it needs the new location id.
                                            addressBLL.insertAddess(address);
                                        }
                                    }
                                    else
                                    {
                                        objLocation.IdUbicacion = locationEntity.IdUbicacion;
                                        idLocata = locationEntity.IdUbicacion;
                                        // The update reuses the existing IdUbicacion; the
                                        // structured address is updated when one already exists
                                        // for that id and inserted otherwise.
                                        ubicacionBLL.Update(objLocation);

                                        result.IdObject = idLocata;
                                        if (pais)
                                        {
                                            address.IdLocation = idLocata;
                                            if (addressBLL.ExistAddress(address))
                                                addressBLL.updateAddress(address);
                                            else
                                                addressBLL.insertAddess(address);
                                        }
                                    }


                                    // Only the first location flagged Default within the current
                                    // company updates the owner's IdDefaultLocation; later flagged
                                    // locations in the same company are ignored. The entity number
                                    // fields are copied along with the ids for UpdateIdEntidadP.
                                    if (location1.Default2.First.Value && LocationDefault == 0)
                                    {
                                        LocationDefault = 1;
                                        Entidad oEntidad = new Entidad();
                                        oEntidad.IdEntidad = entity.IdEntidad;
                                        oEntidad.IdDefaultLocation = idLocata;
                                        oEntidad.NumeroEntidad = entity.NumeroEntidad;
                                        oEntidad.NumeroCorporativo = entity.NumeroCorporativo;
                                        EntidadDAL entityDAL = new EntidadDAL();
                                        entityDAL.UpdateIdEntidadP(oEntidad);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception while handling a location is wrapped in a message
                                // naming the location number, with the inner text appended only
                                // for validation exceptions. It is written to the error log and
                                // thrown, which ends the whole import; locations saved earlier in
                                // this call are not undone by this method.
                                SupplyTrackUnhandledException tEx = new SupplyTrackUnhandledException(LogMessages.WSInternalErrorLoading + LogMessages.WS_UnhandledExceptionLocation.Replace("#numberLocation#", objLocation.NumeroUbicacion) + ((ex is Exceptions.SupplyTrackValidationException) ? ('\n' + ex.Message) : string.Empty), ex);
                                ErrorLogBLL.InsertErrorLog(tEx, objLoginInfo);
                                throw tEx;
                            }

                        }
                    }
                }
                // Moves the log cursor to the next Company node in step with the typed company
                // loop.
                LogResult = LogResult.NextSibling;
            }

            result.XMLDoc = xmlDocLog;
            return result;
        }
        #endregion
        /// <summary>
        /// Updates through this class are serialized on Locks.DMLLock, so concurrent callers,
        /// including the import paths above, run base.Update one at a time; Insert is not
        /// overridden here.
        /// </summary>
        public override void Update(Ubicacion gen)
        {
            lock (Locks.DMLLock)
            {
                base.Update(gen);
            }
        }

        #region Exactus
        /// <summary>
        /// Wraps one location node in a minimal Locations/Company document and imports it through
        /// LoadXML. The CompanyNumber attribute and Type text come from EntidadCompany, and a
        /// parent company number is added when given. A fresh WSTransferParam is used, so the
        /// ErrorFlag that LoadXML sets is not visible to this method's caller.
        /// </summary>
        public ResultObjects LoadNodeXML(System.Xml.XmlNode nodeLocation, System.Xml.XmlNode EntidadCompany, string EntityParent, LoginInfo objLoginInfo, int idLogWebService)
        {
            WSTransferParam objWSTransferParam = new WSTransferParam();
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlElem = xmlDoc.CreateElement("Locations");
            xmlDoc.AppendChild(xmlElem);

            XmlElement xmlCompany = xmlDoc.CreateElement("Company");
            // The attribute is added only for a non-empty parent, which LoadXML then reads back as
            // an empty string when it is absent.
            if ((EntityParent != null) && (EntityParent != string.Empty))
            {
                xmlCompany.SetAttribute("ParentCompanyNumber", EntityParent);             
            }

            XmlNode XmlCompanyNumber = EntidadCompany;
            string strCompanyNumber = XmlCompanyNumber.Attributes["CompanyNumber"].Value;

            // Type is written as a child element because LoadXML reads it with
            // LogResult["Type"].InnerText from the Company node.
            XmlNode node = xmlDoc.CreateElement("Type");

            node.InnerText = EntidadCompany["Type"].InnerText;

            xmlCompany.AppendChild(node);

            xmlCompany.SetAttribute("CompanyNumber", strCompanyNumber);
            xmlElem.AppendChild(xmlCompany);

            // A node owned by another XmlDocument must be imported before it can be appended; the
            // deep import copies the whole location subtree.
            XmlNode newNode = xmlCompany.OwnerDocument.ImportNode(nodeLocation, true);
            xmlCompany.AppendChild(newNode);
            ResultObjects result = LoadXML(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
            return result;
        }
        #endregion

        #region SalesOrder

        /// <summary>
        /// Saves one location taken from a release order for an existing entity, and returns true
        /// when a catalog miss blocked the save. The entity is loaded by id and entidades[0] is
        /// used throughout, so at least one row must come back. Unlike LoadXML, the state is always
        /// looked up by its own code, the city is never searched by name or created, and no
        /// structured address is handled.
        /// </summary>
        public bool createLocationReleaseOrder(ReleaseOrderHeader releaseOrder, XmlV2Class.Release_Order.Location location, XmlV2Class.Release_Order.Log log, int idEntity, int idLogWebService)
        {

            EntidadFinder entidadFinder = new EntidadFinder();

            //Entity
            EntidadDAL entidadDAL = new EntidadDAL();
            IList<Entidad> entidades = new List<Entidad>();

            Ubicacion objUbicacion = new Ubicacion();
            bool Error = false;

            int idLocata = 0;

            int LocationDefault = 0;

            entidadFinder.IdEntidad = idEntity;

            entidades = entidadDAL.SelectentityById(entidadFinder);

            //Location
            objUbicacion.Activo = location.Active.First.Value;
            objUbicacion.IdEntidad = entidades[0].IdEntidad;
            objUbicacion.Descripcion = location.Description2.First.Value;
            objUbicacion.CP = location.ZIPCode.First.Value;
            // Address is read without an existence check, and only the free-text form is used.
            objUbicacion.Domicilio = location.Address.First.Value;
            objUbicacion.NumeroUbicacion = location.LocationNumber.Value;
            objUbicacion.IdAduana = null;
            objUbicacion.AutoReleaseFinalConfirmation = true;

            //Entity - Country
            Catalogo cataPais = new Catalogo();
            Catalogo cataEstado = new Catalogo();
            Catalogo cataCiudad = new Catalogo();
            CatalogoBLL catalogoBLL = new CatalogoBLL(this.li);

            cataPais.StringVar3 = location.ISOCountry.First.Value;
            cataEstado.StringVar3 = location.ISOState.First.Value;
            cataCiudad.StringVar2 = location.ISOCity.First.Value;

            Catalogo country = catalogoBLL.selectCatalogoCountry(cataPais);
            bool city = false;
            if (country != null)
            {
                if (country.IdCatalogo == entidades[0].IdPais)
                {
                    objUbicacion.Nacional = true;
                }
                cataEstado.StringVar1 = country.StringVar3;
                objUbicacion.IdPais = country.IdCatalogo;

                Catalogo state = catalogoBLL.selectCatalogoState(cataEstado);
                if (state != null)
                {
                    Catalogo city1 = null;
                    if (string.IsNullOrEmpty(location.ISOCity.First.Value))
                    {
                        city = true;
                        string ciudadDefault = new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameString("DefaultISOCity").StringResult;
                        city1 = catalogoBLL.selectDefaultISOCity(ciudadDefault);
                    }
                    else
                    {
                        cataCiudad.StringVar1 = country.StringVar3;
                        cataCiudad.StringVar3 = state.StringVar3;
                        city1 = catalogoBLL.selectCatalogoCity(cataCiudad);
                    }
                    objUbicacion.IdEstado = state.IdCatalogo;
                    objUbicacion.Estado = state.StringVar3;

                    if (city1 != null)
                    {
                        objUbicacion.IdCiudad = city1.IdCatalogo;
                        objUbicacion.Ciudad = city1.StringVar3;
                    }
                    else
                    {
                        // City and country misses append text to the order's log element whatever
                        // the log id, but Error is set, and the save skipped, only when
                        // idLogWebService is above 0.
                        log.LogText.Append().Value = LogMessages.CityNotFound;
                        if (idLogWebService > 0)
                        {
                            WebServiceClass.RegisterLog(li, idLogWebService, releaseOrder.Node, LogMessages.CityNotFound + ": Location", WebServiceClass.GetDocumentNumber(WebServiceType.Locations, location.Node));
                            Error = true;
                        }
                    }
                }
                else
                {
                    // For a missing state, both the log text and Error depend on idLogWebService
                    // being above 0; with 0 the location is saved without a state.
                    if (idLogWebService > 0)
                    {
                        log.LogText.Append().Value = LogMessages.StateNotFound;
                        WebServiceClass.RegisterLog(li, idLogWebService, releaseOrder.Node, LogMessages.StateNotFound + ": Location", WebServiceClass.GetDocumentNumber(WebServiceType.Locations, location.Node));
                        Error = true;
                    }
                }
            }
            else
            {
                log.LogText.Append().Value = LogMessages.CountryNotFound;
                if (idLogWebService > 0)
                {
                    WebServiceClass.RegisterLog(li, idLogWebService, releaseOrder.Node, LogMessages.CountryNotFound + ": Location", WebServiceClass.GetDocumentNumber(WebServiceType.Locations, location.Node));
                    Error = true;
                }

            }
            // Same save step as LoadXML, except that the existence check sees the resolved city id
            // unchanged.
            if (!Error)
            {
                Catalogo TypeLocation = new Catalogo();
                TypeLocation.StringVar1 = location.Type2.First.Value;
                Catalogo typeL = catalogoBLL.selectCatalogoTypeUbicaciones(TypeLocation);
                if (typeL != null)
                {
                    objUbicacion.IdTipoUbicacion = typeL.IdCatalogo;
                }

                //Entity - Location
                UbicacionBLL ubicacionBLL = new UbicacionBLL(this.li);
                Ubicacion locationEntity = ubicacionBLL.selectLocationEntity(objUbicacion);
                if (locationEntity == null)
                {
                    idLocata = ubicacionBLL.Insert(objUbicacion);
                }
                else
                {
                    objUbicacion.IdUbicacion = locationEntity.IdUbicacion;
                    idLocata = locationEntity.IdUbicacion;
                    ubicacionBLL.Update(objUbicacion);
                }


                // LocationDefault is a local that is always 0 here, so the owner's default
                // location is updated whenever Default2 is true.
                if (location.Default2.First.Value && LocationDefault == 0)
                {
                    LocationDefault = 1;
                    Entidad oEntidad = new Entidad();
                    oEntidad.IdEntidad = entidades[0].IdEntidad;
                    oEntidad.IdDefaultLocation = idLocata;
                    oEntidad.NumeroEntidad = entidades[0].NumeroEntidad;
                    oEntidad.NumeroCorporativo = entidades[0].NumeroCorporativo;
                    EntidadDAL entityDAL = new EntidadDAL();
                    entityDAL.UpdateIdEntidadP(oEntidad);
                }
            }
            return Error;
        }
        #endregion

        #region Orders

        /// <summary>
        /// Saves one location from the locations schema for an existing entity, and returns true
        /// when a catalog miss blocked the save. It mirrors the LoadXML branch with these
        /// differences: the state is always looked up by code, the city falls back to a name search
        /// but is never created, and every miss sets Error whatever idLogWebService is. The log id
        /// only controls whether the miss is also registered with the web-service log.
        /// </summary>
        public bool createLocation(TypeBase PrincipalNode, XmlV2Class.Location.Location2 location, XmlV2Class.LogResult.Log log, int idEntity, int idLogWebService)
        {

            EntidadFinder entidadFinder = new EntidadFinder();

            //Entity
            EntidadDAL entidadDAL = new EntidadDAL();
            IList<Entidad> entidades = new List<Entidad>();

            Ubicacion objUbicacion = new Ubicacion();
            bool Error = false;

            int idLocata = 0;

            int LocationDefault = 0;

            entidadFinder.IdEntidad = idEntity;

            entidades = entidadDAL.SelectentityById(entidadFinder);

            objUbicacion.Activo = location.Active.First.Value;
            SupplyTrack.Objects.Address address = new SupplyTrack.Objects.Address();
            bool pais = false;
            AddressBLL addressBLL = new AddressBLL(this.li);

            // Free-text Address2 takes precedence; only the structured LocationAddress fills the
            // Address object and sets pais for the later address save.
            if (location.Address2.Exists)
            {                
                objUbicacion.Domicilio = location.Address2.First.Value;
            }
            else if (location.LocationAddress.Exists)
            {
                address.Street = location.LocationAddress.First.Street.Value;
                address.ExtNumber = location.LocationAddress.First.Ext_No.Value;
                address.IntNumber = location.LocationAddress.First.Int_No.Value;
                address.Neighborhood = location.LocationAddress.First.Neighborhood.Value;
                pais = true;
            }            
            // entidades[0] must exist; the owning entity comes from the id lookup above.
            objUbicacion.IdEntidad = entidades[0].IdEntidad;
            objUbicacion.Descripcion = location.Description.First.Value;
            objUbicacion.CP = location.ZIPCode.First.Value;            
            objUbicacion.NumeroUbicacion = location.LocationNumber.Value;
            objUbicacion.IdAduana = null;
            objUbicacion.AutoReleaseFinalConfirmation = true;

            //Entity - Country
            Catalogo cataPais = new Catalogo();
            Catalogo cataEstado = new Catalogo();
            Catalogo cataCiudad = new Catalogo();
            CatalogoBLL catalogoBLL = new CatalogoBLL(this.li);

            cataPais.StringVar3 = location.ISOCountry.First.Value;
            cataEstado.StringVar3 = location.ISOState.First.Value;
            cataCiudad.StringVar2 = location.ISOCity.First.Value;

            Catalogo country = catalogoBLL.selectCatalogoCountry(cataPais);
            bool city = false;
            if (country != null)
            {
                if (country.IdCatalogo == entidades[0].IdPais)
                {
                    objUbicacion.Nacional = true;
                }
                cataEstado.StringVar1 = country.StringVar3;
                objUbicacion.IdPais = country.IdCatalogo;

                Catalogo state = catalogoBLL.selectCatalogoState(cataEstado);
                if (state != null)
                {
                    // State id and code are assigned before the city lookup, so they are kept when
                    // the city fails.
                    objUbicacion.IdEstado = state.IdCatalogo;
                    objUbicacion.Estado = state.StringVar3;
                    Catalogo city1 = null;
                    if (string.IsNullOrEmpty(location.ISOCity.First.Value))
	                {
                        city = true;
                        string ciudadDefault = new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameString("DefaultISOCity").StringResult;
                        city1 = catalogoBLL.selectDefaultISOCity(ciudadDefault);
	                }
                    else
                    {
                        cataCiudad.StringVar1 = country.StringVar3;//pais
                        cataCiudad.StringVar3 = state.StringVar3;//estado;
                        city1 = catalogoBLL.selectCatalogoCity(cataCiudad);
                    }

                    if (city1 != null)
                    {
                        objUbicacion.IdCiudad = city1.IdCatalogo;
                        objUbicacion.Ciudad = city1.StringVar3;
                    }
                    else
                    {
                        // Name search in catalog domain 10, scoped by country and state codes; the
                        // first hit is used, and no city is created when nothing is found.
                        IList<Catalogo> ciudadLista = catalogoBLL.Select(new CatalogoFinder() { StringVar1 = country.StringVar3, StringVar3 = state.StringVar3, Name = location.ISOCity.First.Value, IdDominio = 10 });
                        if (ciudadLista != null && ciudadLista.Count > 0)
                        {
                            objUbicacion.IdCiudad = ciudadLista[0].IdCatalogo;
                            objUbicacion.Ciudad = ciudadLista[0].StringVar3;
                        }
                        else
                        {
                            // Unlike the release and purchase order paths, the message carries the
                            // ISO codes through the template placeholders and is appended to the
                            // log element even when the log id is 0.
                            string message = LogMessages.Message_CityNotFoundCode.Replace("#COUNTRY#", cataPais.StringVar3).Replace("#STATE#", cataEstado.StringVar3).Replace("#CITY#", location.ISOCity.First.Value);
                            log.LogText.Append().Value = message;
                            if (idLogWebService > 0)
                                WebServiceClass.RegisterLog(li, idLogWebService, PrincipalNode.Node, message, WebServiceClass.GetDocumentNumber(WebServiceType.Locations, location.Node));                            
                            Error = true;
                        }
                    }
                }
                else
                {
                    string message = LogMessages.Message_StateNotFoundCode.Replace("#COUNTRY#", cataPais.StringVar3).Replace("#STATE#", cataEstado.StringVar3);
                    log.LogText.Append().Value = message;
                    if (idLogWebService > 0)
                        WebServiceClass.RegisterLog(li, idLogWebService, PrincipalNode.Node, message, WebServiceClass.GetDocumentNumber(WebServiceType.Locations, location.Node));                        
                    Error = true;
                }
            }
            else
            {
                string message = LogMessages.Message_CountryNotFoundCode.Replace("#COUNTRY#", cataPais.StringVar3);
                log.LogText.Append().Value = message;
                Error = true;
                if (idLogWebService > 0)
                {
                    WebServiceClass.RegisterLog(li, idLogWebService, PrincipalNode.Node, message, WebServiceClass.GetDocumentNumber(WebServiceType.Locations, location.Node));                    
                }
            }
            if (!Error)
            {
                Catalogo TypeLocation = new Catalogo();
                TypeLocation.StringVar1 = location.Type2.First.Value;
                Catalogo typeL = catalogoBLL.selectCatalogoTypeUbicaciones(TypeLocation);
                if (typeL != null)
                {
                    objUbicacion.IdTipoUbicacion = typeL.IdCatalogo;
                }

                //Entity - Location
                UbicacionBLL ubicacionBLL = new UbicacionBLL(this.li);
                // The existence check uses the resolved city id as is; the insert or update that
                // follows also stores the structured address when pais is set.
                Ubicacion locationEntity = ubicacionBLL.selectLocationEntity(objUbicacion);
                if (locationEntity == null)
                {
                    idLocata = ubicacionBLL.Insert(objUbicacion);
                    if (pais)
                    {                        
                        address.IdLocation = idLocata;
                        addressBLL.insertAddess(address);
                    }
                }
                else
                {
                    objUbicacion.IdUbicacion = locationEntity.IdUbicacion;
                    idLocata = locationEntity.IdUbicacion;
                    ubicacionBLL.Update(objUbicacion);
                    if (pais)
                    {
                        address.IdLocation = idLocata;
                        if (addressBLL.ExistAddress(address))
                            addressBLL.updateAddress(address);
                        else
                            addressBLL.insertAddess(address);
                    }
                }

                // LocationDefault is always 0 at this point, so Default2 alone decides whether the
                // owner's default location changes.
                if (location.Default2.First.Value && LocationDefault == 0)
                {
                    LocationDefault = 1;
                    Entidad oEntidad = new Entidad();
                    oEntidad.IdEntidad = entidades[0].IdEntidad;
                    oEntidad.IdDefaultLocation = idLocata;
                    oEntidad.NumeroEntidad = entidades[0].NumeroEntidad;
                    oEntidad.NumeroCorporativo = entidades[0].NumeroCorporativo;
                    EntidadDAL entityDAL = new EntidadDAL();
                    entityDAL.UpdateIdEntidadP(oEntidad);
                }
            }
            return Error;
        }

        /// <summary>
        /// Purchase-order counterpart of createLocationReleaseOrder, with the same catalog
        /// resolution and logging rules. Two differences: a missing Address element becomes an
        /// empty Domicilio, and when the ISO city was empty an update keeps the stored location's
        /// city instead of the default city. Returns true when a miss blocked the save.
        /// </summary>
        public bool createLocationPurchaseOrder(PurchaseOrderHeader purchaseOrder, XmlV2Class.Purchase_Order.Location location, XmlV2Class.Purchase_Order.Log log, int idEntity, int idLogWebService)
        {

            EntidadFinder entidadFinder = new EntidadFinder();

            //Entity
            EntidadDAL entidadDAL = new EntidadDAL();
            IList<Entidad> entidades = new List<Entidad>();

            Ubicacion objUbicacion = new Ubicacion();
            bool Error = false;

            int idLocata = 0;

            int LocationDefault = 0;

            entidadFinder.IdEntidad = idEntity;

            entidades = entidadDAL.SelectentityById(entidadFinder);

            //Location
            objUbicacion.Activo = location.Active.First.Value;
            objUbicacion.IdEntidad = entidades[0].IdEntidad;
            objUbicacion.Descripcion = location.Description2.First.Value;
            objUbicacion.CP = location.ZIPCode.First.Value;
            // A missing Address node is stored as an empty string, where the release-order path
            // reads Address.First without a check.
            if (location.Address.First.Node != null)
                objUbicacion.Domicilio = location.Address.First.Value;
            else
                objUbicacion.Domicilio = "";
            objUbicacion.NumeroUbicacion = location.LocationNumber.Value;
            objUbicacion.IdAduana = null;
            objUbicacion.AutoReleaseFinalConfirmation = true;

            //Entity - Country
            Catalogo cataPais = new Catalogo();
            Catalogo cataEstado = new Catalogo();
            Catalogo cataCiudad = new Catalogo();
            CatalogoBLL catalogoBLL = new CatalogoBLL(this.li);

            cataPais.StringVar3 = location.ISOCountry.First.Value;
            cataEstado.StringVar3 = location.ISOState.First.Value;
            cataCiudad.StringVar2 = location.ISOCity.First.Value;

            Catalogo country = catalogoBLL.selectCatalogoCountry(cataPais);
            bool city = false;
            if (country != null)
            {
                if (country.IdCatalogo == entidades[0].IdPais)
                {
                    objUbicacion.Nacional = true;
                }
                cataEstado.StringVar1 = country.StringVar3;
                objUbicacion.IdPais = country.IdCatalogo;

                Catalogo state = catalogoBLL.selectCatalogoState(cataEstado);
                if (state != null)
                {
                    Catalogo city1 = null;
                    if (string.IsNullOrEmpty(location.ISOCity.First.Value))
                    {
                        city = true;
                        string ciudadDefault = new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameString("DefaultISOCity").StringResult;
                        city1 = catalogoBLL.selectDefaultISOCity(ciudadDefault);
                    }
                    else
                    {
                        cataCiudad.StringVar1 = country.StringVar3;
                        cataCiudad.StringVar3 = state.StringVar3;
                        city1 = catalogoBLL.selectCatalogoCity(cataCiudad);
                    }
                    objUbicacion.IdEstado = state.IdCatalogo;
                    objUbicacion.Estado = state.StringVar3;

                    if (city1 != null)
                    {
                        objUbicacion.IdCiudad = city1.IdCatalogo;
                        objUbicacion.Ciudad = city1.StringVar3;
                    }
                    else
                    {
                        log.LogText.Append().Value = LogMessages.CityNotFound;
                        if (idLogWebService > 0)
                        {
                            WebServiceClass.RegisterLog(li, idLogWebService, purchaseOrder.Node, LogMessages.CityNotFound + " : Location", WebServiceClass.GetDocumentNumber(WebServiceType.Locations, location.Node));
                            Error = true;
                        }
                    }
                }
                else
                {
                    if (idLogWebService > 0)
                    {
                        log.LogText.Append().Value = LogMessages.StateNotFound;
                        WebServiceClass.RegisterLog(li, idLogWebService, purchaseOrder.Node, LogMessages.StateNotFound + " : Location", WebServiceClass.GetDocumentNumber(WebServiceType.Locations, location.Node));
                        Error = true;
                    }
                }
            }
            else
            {
                log.LogText.Append().Value = LogMessages.CountryNotFound;
                if (idLogWebService > 0)
                {
                    WebServiceClass.RegisterLog(li, idLogWebService, purchaseOrder.Node, LogMessages.CountryNotFound + " : Location", WebServiceClass.GetDocumentNumber(WebServiceType.Locations, location.Node));
                    Error = true;
                }

            }
            if (!Error)
            {
                Catalogo TypeLocation = new Catalogo();
                TypeLocation.StringVar1 = location.Type2.First.Value;
                Catalogo typeL = catalogoBLL.selectCatalogoTypeUbicaciones(TypeLocation);
                if (typeL != null)
                {
                    objUbicacion.IdTipoUbicacion = typeL.IdCatalogo;
                }

                //Entity - Location
                UbicacionBLL ubicacionBLL = new UbicacionBLL(this.li);
                Ubicacion locationEntity = ubicacionBLL.selectLocationEntity(objUbicacion);
                if (locationEntity == null)
                {
                    idLocata = ubicacionBLL.Insert(objUbicacion);
                }
                else
                {
                    objUbicacion.IdUbicacion = locationEntity.IdUbicacion;
                    idLocata = locationEntity.IdUbicacion;
                    // city is true only when the ISO city was empty and the default-city setting
                    // was used. Example: an existing location with a real city re-imported with an
                    // empty ISOCity keeps its stored IdCiudad and Ciudad instead of being moved to
                    // the default city.
                    if (city)
                    {
                        objUbicacion.IdCiudad = locationEntity.IdCiudad;
                        objUbicacion.Ciudad = locationEntity.Ciudad;                       
                    }
                    ubicacionBLL.Update(objUbicacion);
                }

                if (location.Default2.First.Value && LocationDefault == 0)
                {
                    LocationDefault = 1;
                    Entidad oEntidad = new Entidad();
                    oEntidad.IdEntidad = entidades[0].IdEntidad;
                    oEntidad.IdDefaultLocation = idLocata;
                    oEntidad.NumeroEntidad = entidades[0].NumeroEntidad;
                    oEntidad.NumeroCorporativo = entidades[0].NumeroCorporativo;
                    EntidadDAL entityDAL = new EntidadDAL();
                    entityDAL.UpdateIdEntidadP(oEntidad);
                }
            }
            return Error;
        }
        #endregion


        /// <summary>
        /// Maps a three-letter entity type code to a single character. Example: "SUP" gives 'P' and
        /// "TCL" gives 'T'; any other value, including null or a lower-case code, gives a space.
        /// </summary>
        public char Definedtype(string stringTipo)
        {
            char tipo;
            //Defined Type of Entity (STRING_TYPE to CAHR_TYPE)
            switch (stringTipo)
            {
                case "CUS":
                    tipo = 'A';
                    break;
                case "WDC":
                    tipo = 'M';
                    break;
                case "SUP":
                    tipo = 'P';
                    break;
                case "CLI":
                    tipo = 'L';
                    break;
                case "COM":
                    tipo = 'C';
                    break;
                case "TCL":
                    tipo = 'T';
                    break;
                default:
                    tipo = ' ';
                    break;
            }

            return tipo;
        }

        /// <summary>
        /// Appends a Company entity and a Location to companyLocation for one invoice party, chosen
        /// by tipo. "default" uses the invoice's IdUbicacion and the location's own stored address.
        /// "cliente" uses IdUbicacionCliente with receptor data, while "proveedor" (purchases only)
        /// and "companiaVenta" (sales only) use emisor data. Any other tipo, or a mismatch with
        /// Compra, leaves companyLocation unchanged, and the same object is returned in every case.
        /// </summary>
        public global::XmlV2Class.Prepedimento.CompanyLocation CompanyLocationPedimento(SupplyTrack.Objects.Factura objFactura, XmlV2Class.Prepedimento.CompanyLocation companyLocation, string tipo)
        {
            FacturaBLL facturaBLL = new FacturaBLL(this.li);
            SupplyTrack.Objects.Factura objFacturaCongelado = new SupplyTrack.Objects.Factura();

            // The frozen invoice is loaded only for a positive IdFactura; otherwise the address
            // fields below are read from a new empty Factura.
            if (objFactura.IdFactura > 0)
                objFacturaCongelado = facturaBLL.FacturaCongelado(objFactura.IdFactura);

            #region DireccionEntrega
            if (tipo == "default")
            {
                SupplyTrack.Objects.Ubicacion objUbicacion = new SupplyTrack.Objects.Ubicacion();
                UbicacionDAL ubicacionDAL = new UbicacionDAL();

                // When no location is found, nothing is appended for this party.
                objUbicacion = ubicacionDAL.SelectUbicacionWSV2(objFactura.IdUbicacion);

                if (objUbicacion != null)
                {
                    EntidadBLL entidadBLL = new EntidadBLL(li);
                    XmlV2Class.Prepedimento.Entity pedimentoEntity = companyLocation.Company.Append();
                    // EntidadPedimento fills the appended Company entry from the location's owner
                    // before the Location entry is added beside it.
                    entidadBLL.EntidadPedimento(objUbicacion.IdEntidad, pedimentoEntity);
                    XmlV2Class.Prepedimento.Location pedimentoLocation = companyLocation.Location2.Append();
                    pedimentoLocation.LocationNumber.Value = objUbicacion.NumeroUbicacion;
                    pedimentoLocation.Description2.Append().Value = objUbicacion.Descripcion;
                    // A non-empty Street produces the structured LocationAddress; otherwise the
                    // free-text Domicilio goes in Address2, the same choice the import methods
                    // make in reverse.
                    if ((objUbicacion.Street != string.Empty) && (objUbicacion.Street != null))
                    {
                        XmlV2Class.Prepedimento.Address pedimentoAddress = pedimentoLocation.LocationAddress.Append();
                        pedimentoAddress.Street.Value = objUbicacion.Street;
                        pedimentoAddress.Ext_No.Value = objUbicacion.ExtNumber;
                        pedimentoAddress.Int_No.Value = objUbicacion.IntNumber;
                        pedimentoAddress.Neighborhood.Value = objUbicacion.Neighborhood;                        
                    }else
                    pedimentoLocation.Address2.Append().Value = objUbicacion.Domicilio;             
                    pedimentoLocation.ISOCountry.Append().Value = objUbicacion.Pais;
                    pedimentoLocation.ISOState.Append().Value = objUbicacion.Estado;
                    pedimentoLocation.ISOCity.Append().Value = objUbicacion.Ciudad;
                    pedimentoLocation.ZIPCode.Append().Value = objUbicacion.CP;
                    pedimentoLocation.Type2.Append().Value = objUbicacion.TipoUbicacion;
                    // Exported locations are always marked non-default, whatever the stored
                    // entity's default is.
                    pedimentoLocation.Default2.Append().Value = false;
                    pedimentoLocation.Active.Append().Value = objUbicacion.Activo;

                }
            }
            #endregion

            #region Cliente
            if (tipo == "cliente")
            {
                SupplyTrack.Objects.Ubicacion objUbicacion = new SupplyTrack.Objects.Ubicacion();
                UbicacionDAL ubicacionDAL = new UbicacionDAL();

                objUbicacion = ubicacionDAL.SelectUbicacionWSV2(objFactura.IdUbicacionCliente);

                if (objUbicacion != null)
                {
                    EntidadBLL entidadBLL = new EntidadBLL(li);
                    XmlV2Class.Prepedimento.Entity pedimentoEntity = companyLocation.Company.Append();
                    entidadBLL.EntidadPedimento(objUbicacion.IdEntidad, pedimentoEntity);
                    XmlV2Class.Prepedimento.Location pedimentoLocation = companyLocation.Location2.Append();
                    pedimentoLocation.LocationNumber.Value = objUbicacion.NumeroUbicacion;
                    pedimentoLocation.Description2.Append().Value = objUbicacion.Descripcion;
                    // For the customer, the address always takes the structured form built from
                    // the frozen invoice's receptor fields, not from the stored location.
                    XmlV2Class.Prepedimento.Address pedimentoAddress = pedimentoLocation.LocationAddress.Append();
                    pedimentoAddress.Street.Value = objFacturaCongelado.ReceptorStreet;
                    pedimentoAddress.Ext_No.Value = objFacturaCongelado.ReceptorExtNumber;
                    pedimentoAddress.Int_No.Value = objFacturaCongelado.ReceptorIntNumber;
                    pedimentoAddress.Neighborhood.Value = objFacturaCongelado.ReceptorNeighborhood;
                    CatalogoBLL catalogoBLL = new CatalogoBLL(li);
                    Catalogo cataLogo = new Catalogo();
                    // A missing receptor id is passed as -1. Country and state codes come from
                    // StringVar3 and the city code from StringVar2, the same fields the import
                    // stores them in.
                    cataLogo = catalogoBLL.Select((objFactura.ReceptorIdPais.HasValue) ? objFactura.ReceptorIdPais.Value : -1);
                    pedimentoLocation.ISOCountry.Append().Value = cataLogo.StringVar3;
                    cataLogo = catalogoBLL.Select((objFactura.ReceptorIdEstado.HasValue) ? objFactura.ReceptorIdEstado.Value : -1);
                    pedimentoLocation.ISOState.Append().Value = cataLogo.StringVar3;
                    cataLogo = catalogoBLL.Select((objFactura.ReceptorIdCiudad.HasValue) ? objFactura.ReceptorIdCiudad.Value : -1);
                    pedimentoLocation.ISOCity.Append().Value = cataLogo.StringVar2;
                    // The ZIP code comes from the live invoice, while street data came from the
                    // frozen copy.
                    pedimentoLocation.ZIPCode.Append().Value = objFactura.ReceptorCodigoPostal;
                    pedimentoLocation.Type2.Append().Value = objUbicacion.TipoUbicacion;
                    pedimentoLocation.Default2.Append().Value = false;
                    pedimentoLocation.Active.Append().Value = objUbicacion.Activo;
                }
            }
            #endregion

            #region Proveedor
            // The supplier block runs only for purchase invoices and uses the emisor fields of
            // both the frozen and the live invoice.
            if ((tipo == "proveedor") && (objFactura.Compra))
            {
                SupplyTrack.Objects.Ubicacion objUbicacion = new SupplyTrack.Objects.Ubicacion();
                UbicacionDAL ubicacionDAL = new UbicacionDAL();

                objUbicacion = ubicacionDAL.SelectUbicacionWSV2(objFactura.IdUbicacionProveedor);

                if (objUbicacion != null)
                {
                    EntidadBLL entidadBLL = new EntidadBLL(li);
                    XmlV2Class.Prepedimento.Entity pedimentoEntity = companyLocation.Company.Append();
                    entidadBLL.EntidadPedimento(objUbicacion.IdEntidad, pedimentoEntity);
                    XmlV2Class.Prepedimento.Location pedimentoLocation = companyLocation.Location2.Append();
                    pedimentoLocation.LocationNumber.Value = objUbicacion.NumeroUbicacion;
                    pedimentoLocation.Description2.Append().Value = objUbicacion.Descripcion;
                    XmlV2Class.Prepedimento.Address pedimentoAddress = pedimentoLocation.LocationAddress.Append();
                    pedimentoAddress.Street.Value = objFacturaCongelado.EmisorStreet;
                    pedimentoAddress.Ext_No.Value = objFacturaCongelado.EmisorExtNumber;
                    pedimentoAddress.Int_No.Value = objFacturaCongelado.EmisorIntNumber;
                    pedimentoAddress.Neighborhood.Value = objFacturaCongelado.EmisorNeighborhood;
                    CatalogoBLL catalogoBLL = new CatalogoBLL(li);
                    Catalogo cataLogo = new Catalogo();
                    // Same catalog lookups as the customer block, but keyed by the emisor's
                    // country, state and city ids, with -1 for missing values.
                    cataLogo = catalogoBLL.Select((objFactura.EmisorIdPais.HasValue) ? objFactura.EmisorIdPais.Value : -1);
                    pedimentoLocation.ISOCountry.Append().Value = cataLogo.StringVar3;
                    cataLogo = catalogoBLL.Select((objFactura.EmisorIdEstado.HasValue) ? objFactura.EmisorIdEstado.Value : -1);
                    pedimentoLocation.ISOState.Append().Value = cataLogo.StringVar3;
                    cataLogo = catalogoBLL.Select((objFactura.EmisorIdCiudad.HasValue) ? objFactura.EmisorIdCiudad.Value : -1);
                    pedimentoLocation.ISOCity.Append().Value = cataLogo.StringVar2;
                    pedimentoLocation.ZIPCode.Append().Value = objFactura.EmisorCodigoPostal;
                    pedimentoLocation.Type2.Append().Value = objUbicacion.TipoUbicacion;
                    pedimentoLocation.Default2.Append().Value = false;
                    pedimentoLocation.Active.Append().Value = objUbicacion.Activo;
                   
                }
            }
            #endregion

            #region CompañiaVenta
            // The selling-company block runs only for sales invoices; it also uses emisor data,
            // with IdUbicacionCompania as the location.
            if ((tipo == "companiaVenta") && (!objFactura.Compra))
            {
                SupplyTrack.Objects.Ubicacion objUbicacion = new SupplyTrack.Objects.Ubicacion();
                UbicacionDAL ubicacionDAL = new UbicacionDAL();
                objUbicacion = ubicacionDAL.SelectUbicacionWSV2(objFactura.IdUbicacionCompania);
                if (objUbicacion != null)
                {
                    EntidadBLL entidadBLL = new EntidadBLL(li);
                    XmlV2Class.Prepedimento.Entity pedimentoEntity = companyLocation.Company.Append();
                    entidadBLL.EntidadPedimento(objUbicacion.IdEntidad, pedimentoEntity);
                    XmlV2Class.Prepedimento.Location pedimentoLocation = companyLocation.Location2.Append();
                    pedimentoLocation.LocationNumber.Value = objUbicacion.NumeroUbicacion;
                    pedimentoLocation.Description2.Append().Value = objUbicacion.Descripcion;
                    XmlV2Class.Prepedimento.Address pedimentoAddress = pedimentoLocation.LocationAddress.Append();
                    pedimentoAddress.Street.Value = objFacturaCongelado.EmisorStreet;
                    pedimentoAddress.Ext_No.Value = objFacturaCongelado.EmisorExtNumber;
                    pedimentoAddress.Int_No.Value = objFacturaCongelado.EmisorIntNumber;
                    pedimentoAddress.Neighborhood.Value = objFacturaCongelado.EmisorNeighborhood;
                    CatalogoBLL catalogoBLL = new CatalogoBLL(li);
                    Catalogo cataLogo = new Catalogo();
                    cataLogo = catalogoBLL.Select((objFactura.EmisorIdPais.HasValue) ? objFactura.EmisorIdPais.Value : -1);
                    pedimentoLocation.ISOCountry.Append().Value = cataLogo.StringVar3;
                    cataLogo = catalogoBLL.Select((objFactura.EmisorIdEstado.HasValue) ? objFactura.EmisorIdEstado.Value : -1);
                    pedimentoLocation.ISOState.Append().Value = cataLogo.StringVar3;
                    cataLogo = catalogoBLL.Select((objFactura.EmisorIdCiudad.HasValue) ? objFactura.EmisorIdCiudad.Value : -1);
                    pedimentoLocation.ISOCity.Append().Value = cataLogo.StringVar2;
                    pedimentoLocation.ZIPCode.Append().Value = objFactura.EmisorCodigoPostal;
                    pedimentoLocation.Type2.Append().Value = objUbicacion.TipoUbicacion;
                    pedimentoLocation.Default2.Append().Value = false;
                    pedimentoLocation.Active.Append().Value = objUbicacion.Activo;
                }
            }
            #endregion

            return companyLocation;
        }

        /// <summary>
        /// Stamps the login's culture on the caller's finder and queries with an unmapped DAL.
        /// Error handling follows the transaction methods: SupplyTrackException passes through, and
        /// others are wrapped with the request URL.
        /// </summary>
        public IList<Ubicacion> SelectSuppliersUbicationsForCustomBroker(UbicacionFinder param)
        {

            try
            {
                UbicacionDAL dal = new UbicacionDAL();
                param.Culture = li.Culture;
                return dal.SelectSuppliersUbicationsForCustomBroker(param);
            }
            catch (SupplyTrackException ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Customer-side variant of the customs-broker query, with the same culture stamping and
        /// error handling.
        /// </summary>
        public IList<Ubicacion> SelectCustomerUbicationsForCustomBroker(UbicacionFinder param)
        {

            try
            {
                UbicacionDAL dal = new UbicacionDAL();
                param.Culture = li.Culture;
                return dal.SelectCustomerUbicationsForCustomBroker(param);
            }
            catch (SupplyTrackException ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Company-side variant of the customs-broker query, with the same culture stamping and
        /// error handling.
        /// </summary>
        public IList<Ubicacion> SelectCompanyUbicationsForCustomBroker(UbicacionFinder param)
        {

            try
            {
                UbicacionDAL dal = new UbicacionDAL();
                param.Culture = li.Culture;
                return dal.SelectCompanyUbicationsForCustomBroker(param);
            }
            catch (SupplyTrackException ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }


        #region selectLocationWS
        /// <summary>
        /// Autocomplete-style lookup on the shared mapper; any failure rolls back an open session
        /// and is rethrown unwrapped.
        /// </summary>
        public IList<ObjectWS> selectLocationWS(SupplyTrack.Objects.EntidadFinder objEntidadFinder)
        {
            UbicacionDAL dal = new UbicacionDAL();
            dal.Map = this.mapper;
            try
            {
                return dal.selectLocationWS(objEntidadFinder);
            }
            catch (System.Exception e)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw e;
            }

        }
        #endregion


        /// <summary>
        /// Writes the WMS and CanReceive flags for one location with an unmapped DAL; the bare
        /// rethrow keeps the original exception and stack.
        /// </summary>
        public void UpdateWMSAndCanReceive(int IdUbicacion, bool WMS, bool CanReceive)
        {
            try
            {
                UbicacionDAL dal = new UbicacionDAL();
                dal.UpdateWMSAndCanReceive(IdUbicacion, WMS, CanReceive);
            }
            catch (Exception)
            {

                throw;
            }
           
        }

        /// <summary>
        /// Pass-through to the DAL with an unmapped DAL instance; the result is returned unchanged.
        /// </summary>
        public IList<Ubicacion> SelectLocationByEntidad(Ubicacion obj)
        {
            UbicacionDAL dal = new UbicacionDAL();
            return dal.SelectLocationByEntidad(obj);
        }



        /// <summary>
        /// Single-location lookup passed straight to an unmapped DAL.
        /// </summary>
        public Ubicacion SelectLocationById(Ubicacion obj)
        {
            UbicacionDAL dal = new UbicacionDAL();
            return dal.SelectLocationById(obj);
        }

        /// <summary>
        /// Converts a stored location into the WSV2 Location shape, or returns null when the id is
        /// not found. Items holds either a one-element Address array, when a street is stored, or a
        /// one-element string array with Domicilio, matching the two address forms the import
        /// accepts.
        /// </summary>
        public SupplyTrack.Objects.WSV2.Location GetLocationWSV2(int IdUbicacion)
        {
            SupplyTrack.Objects.Ubicacion objUbicacion = new SupplyTrack.Objects.Ubicacion();
            UbicacionDAL ubicacionDAL = new UbicacionDAL();

            objUbicacion = ubicacionDAL.SelectUbicacionWSV2(IdUbicacion);

            if (objUbicacion != null)
            {
                SupplyTrack.Objects.WSV2.Location objLocation = new SupplyTrack.Objects.WSV2.Location();

                objLocation.LocationNumber = objUbicacion.NumeroUbicacion;
                objLocation.Description = objUbicacion.Descripcion;
                objLocation.Active = objUbicacion.Activo;
                if (!string.IsNullOrEmpty(objUbicacion.Street))
                {
                    SupplyTrack.Objects.WSV2.Address address = new SupplyTrack.Objects.WSV2.Address();
                    address.Street = objUbicacion.Street;
                    address.Ext_No = objUbicacion.ExtNumber;
                    address.Int_No = objUbicacion.IntNumber;
                    address.Neighborhood = objUbicacion.Neighborhood;
                    objLocation.Items = new SupplyTrack.Objects.WSV2.Address[] { address };
                }
                else
                {
                    objLocation.Items = new string[] { objUbicacion.Domicilio };
                }
                objLocation.ISOCountry = objUbicacion.Pais;
                objLocation.ISOState = objUbicacion.Estado;
                objLocation.ISOCity = objUbicacion.Ciudad;
                objLocation.ZIPCode = objUbicacion.CP;

                SupplyTrack.Objects.WSV2.LocationType locationType = SupplyTrack.Objects.WSV2.LocationType.Inventario;
                // The stored type text must match an enum member name exactly, as this overload is
                // case-sensitive. When parsing fails Type is not assigned, so the Inventario
                // initial value never reaches objLocation.
                if (Enum.TryParse<SupplyTrack.Objects.WSV2.LocationType>(objUbicacion.TipoUbicacion, out locationType))
                {
                    objLocation.Type = locationType;
                }

                // Default is always false in this export.
                objLocation.Default = false;
                objLocation.Active = objUbicacion.Activo;

                return objLocation;
            }
            return null;
        }

        public SupplyTrack.Objects.ClavesXUbicacion SelectClavexUbicacion(SupplyTrack.Objects.ClavesXUbicacion obj)
        {
            // Pass-through to a new unmapped DAL; the result is returned unchanged.
            return new UbicacionDAL().SelectClavexUbicacion(obj);
        }

        public IList<Ubicacion> SelectUbicacionCompania(UbicacionFinder obj)
        {
            // Pass-through to a new unmapped DAL with the finder as given.
            return new UbicacionDAL().SelectUbicacionCompania(obj);
        }

        #region Password
        /// <summary>
        ///Select Program Number
        /// </summary>
        /// <returns></returns>
        public string SelectProgramNumber(int idUbicacion)
        {
            // The program number string comes straight from the DAL for this location id.
            UbicacionDAL dal = new UbicacionDAL();
            return dal.SelectProgramNumber(idUbicacion);
        }
        #endregion

        public IList<Ubicacion> SelectUbicacionByNumberAndRFC(Ubicacion obj)
        {
            // Pass-through lookup by number and RFC on a new unmapped DAL.
            return new UbicacionDAL().SelectUbicacionByNumberAndRFC( obj );
        }

        public Ubicacion SelectObjLocationByNumberAndIdCompany(UbicacionFinder finderUbicacion)
        {
            // Returns the first match, or a new empty Ubicacion when the list is null or empty, so
            // callers must test its fields rather than null.
            IList<Ubicacion> listId = new UbicacionDAL() { Map = this.mapper }.SelectObjLocationByNumberAndIdCompany(finderUbicacion);

            if (listId != null && listId.Count > 0)
                return listId[0];
            else
                return new Ubicacion();
        }

        public int SelectIdUbicacionbyNumeroUbicacion(Ubicacion obj)
        {
            // Returns the DAL's id value for the number unchanged; no -1 defaulting is applied
            // here.
            return new UbicacionDAL().SelectIdUbicacionbyNumeroUbicacion(obj);
        }

        #region MassiveDataLoading_Loacetions

        /// <summary>
        /// Mass-loading helpers from here on are direct pass-throughs to a new unmapped DAL.
        /// </summary>
        public DataMassLoading_Locations SelectDataMassLoading_Locations(DataMassLoading_Locations objDataMassLoading_Locations)
        {
            UbicacionDAL dal = new UbicacionDAL();
            return dal.SelectDataMassLoading_Locations(objDataMassLoading_Locations);
        }

        public void UpdateDataMassLoading_Locations(DataMassLoading_Locations objDataMassLoading_Locations)
        {
            UbicacionDAL dal = new UbicacionDAL();
            dal.UpdateDataMassLoading_Locations(objDataMassLoading_Locations);
        }
        public IList<DataMassLoading_Locations> SelectDMLLocationByIdProcessingFile(int IdProcessFile)
        {
            UbicacionDAL dal = new UbicacionDAL();
            // Returns the mass-loading location rows recorded for one processing file.
            return dal.SelectDMLLocationByIdProcessingFile(IdProcessFile);
        }

        public void DeleteDataMassLoading_Locations(int IdDataMassLoading_Locations)
        {
            UbicacionDAL dal = new UbicacionDAL();
            dal.DeleteDataMassLoading_Locations(IdDataMassLoading_Locations);
        }

        #endregion

        /// <summary>
        /// Returns the DAL's int result for the entity and location number unchanged.
        /// </summary>
        public int SelectUbicacionPorIdEntidadPyNumeroUbicacion(UbicacionFinder objUbicacionFinder)
        {
            UbicacionDAL dal = new UbicacionDAL();
            return dal.SelectUbicacionPorIdEntidadPyNumeroUbicacion(objUbicacionFinder);
        }

        public Ubicacion SelectUbicacionByNumeroEntidad(UbicacionFinder objUbicacion)
        {
            UbicacionDAL dal = new UbicacionDAL();
            return dal.SelectUbicacionByNumeroEntidad(objUbicacion);
        }

        /// <summary>
        /// Culture comes from the static LoginInfo.CurrentLoginInfo, while login and company come
        /// from this BLL's li.
        /// </summary>
        public IList<Ubicacion> SelectUbicacionOficina(string value)
        {
            UbicacionDAL dal = new UbicacionDAL();
            UbicacionFinder objUbicacion = new UbicacionFinder();
            objUbicacion.NumeroUbicacion = value;
            objUbicacion.Culture = LoginInfo.CurrentLoginInfo.Culture; 
            objUbicacion.Login = li.Login;
            objUbicacion.IdCompany= li.IdCompany;
            return dal.SelectUbicacionOficina(objUbicacion);
        }

        /// <summary>
        /// Same as the one-argument overload but with an explicit login; the company still comes
        /// from li and the culture from LoginInfo.CurrentLoginInfo.
        /// </summary>
        public IList<Ubicacion> SelectUbicacionOficina(string value, string login)
        {
            UbicacionDAL dal = new UbicacionDAL();
            UbicacionFinder objUbicacion = new UbicacionFinder();
            objUbicacion.NumeroUbicacion = value;
            objUbicacion.Culture = LoginInfo.CurrentLoginInfo.Culture;
            objUbicacion.Login = login;
            objUbicacion.IdCompany = li.IdCompany;
            
            return dal.SelectUbicacionOficina(objUbicacion);
        }

        /// <summary>
        /// Same finder layout as SelectUbicacionOficina, sent to the customs-broker DAL query.
        /// </summary>
        public IList<Ubicacion> SelectUbicacionCustomsBroker(string value)
        {
            UbicacionDAL dal = new UbicacionDAL();
            UbicacionFinder objUbicacion = new UbicacionFinder();
            objUbicacion.NumeroUbicacion = value;
            objUbicacion.Culture = LoginInfo.CurrentLoginInfo.Culture;
            objUbicacion.Login = li.Login;
            objUbicacion.IdCompany = li.IdCompany;
            return dal.SelectUbicacionCustomsBroker(objUbicacion);
        }
        public int InsertDMLUbicacion(Ubicacion objNuevaUbicacion)
        {
            UbicacionDAL dal = new UbicacionDAL();
            // Returns whatever int the DAL's mass-loading insert produces.
            return dal.InsertDMLUbicacion(objNuevaUbicacion);
        }
        /// <summary>
        /// Mapped autocomplete query; failures roll back an open session and are rethrown
        /// unwrapped.
        /// </summary>
        public IList<ObjectWS> GetPortListAutocomplete(SupplyTrack.Objects.EntidadFinder Finder)
        {
            UbicacionDAL dal = new UbicacionDAL();
            dal.Map = this.mapper;
            try
            {
                return dal.GetPortListAutocomplete(Finder);
            }
            catch (System.Exception e)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw e;
            }
         }
        /// <summary>
        /// Same error handling as GetPortListAutocomplete, for the prepedimento autocomplete query.
        /// </summary>
        public IList<ObjectWS> getautocompletePrepedimento(SupplyTrack.Objects.EntidadFinder Finder)
        {
            UbicacionDAL dal = new UbicacionDAL();
            dal.Map = this.mapper;
            try
            {
                return dal.getautocompletePrepedimento(Finder);
            }
            catch (System.Exception e)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw e;
            }
        }
        /// <summary>
        /// Dashboard variant of the port autocomplete, with the same mapper binding and
        /// rollback-then-rethrow handling.
        /// </summary>
        public IList<ObjectWS> GetPortListAutocompleteDashboard(SupplyTrack.Objects.EntidadFinder Finder)
        {
            UbicacionDAL dal = new UbicacionDAL();
            dal.Map = this.mapper;
            try
            {
                return dal.GetPortListAutocompleteDashboard(Finder);
            }
            catch (System.Exception e)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw e;
            }
        }   
    }
}
