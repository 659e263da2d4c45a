/*
 * Business-layer access to suppliers: most methods create a ProveedorDAL on the mapper inherited
 * from the base class and return what it yields. The Select override rewrites a WMS-flagged finder
 * before querying, while SelectActive and the service selects wrap any error in a new Exception
 * carrying tier and method text. The DataObjectMethod selects and the WS selects roll back an open
 * session on the mapper before rethrowing. The remaining helpers delegate to EntidadBLL or
 * UbicacionBLL and reduce the returned list to its first element or a sentinel value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.ComponentModel;
using System.Data;
using System.Collections;
using SupplyTrack.Exceptions;
using System.Web;

namespace SupplyTrack.BLL
{
    public class ProveedorBLL : GenericBLL<Proveedor, ProveedorDAL, int, EntidadFinder>
    {
        /// <summary>
        /// Keeps no state of its own; the login info is handed to the base class.
        /// </summary>
        public ProveedorBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// Follows the same WMS rewriting as the part search: when either flag is set the finder is
        /// translated and stamped, otherwise it is queried unchanged; unlike that version no
        /// rollback is attempted on failure.
        /// </summary>
        public override IList<Proveedor> Select(EntidadFinder entidadFinder)
        {
            IList<Proveedor> listObject = new List<Proveedor>();
            ProveedorDAL objDAL = new ProveedorDAL();
            objDAL.Map = mapper;

            if(entidadFinder.PendingForWMS.Equals(true) || entidadFinder.YMSPendingForWMS.Equals(true))
            {
                UbicacionDAL objUbicDAL;
                try
                {
                    // Example: PendingForWMS true and a destination location with YMS true set
                    // YMSPendingForWMS true; a location not found or with YMS false sets it false.
                    // If only YMSPendingForWMS came in true, no lookup happens and it stays true.
                    if(entidadFinder.PendingForWMS.Equals(true))
                    {
                        objUbicDAL = new UbicacionDAL();
                        objUbicDAL.Map = mapper;
                        Ubicacion ubicacionSearch = new Ubicacion();
                        ubicacionSearch = objUbicDAL.Select(entidadFinder.IdDestinationLocation);
                        
                        if (ubicacionSearch != null && ubicacionSearch.YMS.Equals(true))
                            entidadFinder.YMSPendingForWMS = true;
                        else
                            entidadFinder.YMSPendingForWMS = false;
                    }
                }
                catch (Exception e)
                {
                    throw new System.Exception("Error - Tier:DAL; Location:EntidadBLL.cs; Class:UbicacionDAL; Method:Select;\n" + e.Message);
                }
                
                // These assignments change the caller's finder: PendingForWMS is cleared,
                // IdCompania and Culture come from the base class and WMSReception is forced true.
                entidadFinder.PendingForWMS         = false;
                entidadFinder.IdCompania            = idCompany;
                entidadFinder.Culture               = culture;
                entidadFinder.IdDestinationLocation = entidadFinder.IdDestinationLocation;
                entidadFinder.WMSReception           = true;

                try
                {
                    listObject = objDAL.Select(entidadFinder);
                }
                catch (Exception e)
                {
                    throw new System.Exception("Error - Tier:DAL; Location:EntidadBLL.cs; Class:EntidadDAL; Method:Select;\n" + e.Message);
                }
            }
            else
            {
                // Without WMS flags the finder goes to the DAL as given, with no company or
                // culture stamped.
                try
                {
                    listObject = objDAL.Select(entidadFinder);
                }
                catch (Exception e)
                {
                    throw new System.Exception("Error - Tier:DAL; Location:EntidadBLL.cs; Class:EntidadDAL; Method:Select;\n" + e.Message);
                }
            }

            return listObject;
        }

        /// <summary>
        /// Returns whatever the DAL lists as active suppliers; any failure becomes a plain
        /// Exception whose text keeps only the original message.
        /// </summary>
        public IList<ActiveSupplier> SelectActive()
        {
            IList<ActiveSupplier> listObject = new List<ActiveSupplier>();
            ProveedorDAL objDAL = new ProveedorDAL();
            objDAL.Map = mapper;
            try
            {
                listObject = objDAL.SelectActive();
            }
            catch (Exception e)
            {
                throw new System.Exception("Error - Tier:DAL; Location:Proveedor.cs; Class:ProveedorDAL; Method:SelectActive;\n" + e.Message);
            }

            return listObject;
        }

        /// <summary>
        /// DataObjectMethod marks this as a select method for design-time data source binding; it
        /// does not change runtime behaviour.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<Proveedor> SelectSupplierByNumber(EntidadFinder param)
        {
            ProveedorDAL dbObj = new ProveedorDAL();
            dbObj.Map = mapper;
            IList<Proveedor> objs = null;
            try
            {
                objs = dbObj.SelectSupplierByNumber(param);
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return objs;
        }

        /// <summary>
        /// Same error handling as the search by number, with the DAL's by-user query.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<Proveedor> SelectSupplierByUser(EntidadFinder param)
        {
            ProveedorDAL dbObj = new ProveedorDAL();
            dbObj.Map = mapper;
            IList<Proveedor> objs = null;
            try
            {
                objs = dbObj.SelectSupplierByUser(param);
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return objs;
        }
        /// <summary>
        /// Sets the mapper through an object initializer and returns the DAL's list; no error
        /// handling is added.
        /// </summary>
        public IList<Proveedor> selectSupplierInfo(EntidadFinder param)
        {
            IList<Proveedor> objs = new List<Proveedor>();
            objs = new ProveedorDAL { Map = mapper }.selectSupplierInfo(param); 
            return objs;
        }

        /// <summary>
        /// Looks up child entities of type P under the given parent id whose number matches,
        /// returning the first or null; it uses an EntidadBLL built from a new LoginInfo rather
        /// than this instance's login.
        /// </summary>
        public Entidad IsValidSupplier(int IdParentCompany, string SupplierNumber)
        {
            EntidadFinder finder = new EntidadFinder();
            Entidad entidad = null;
            EntidadBLL objEntBLL = new EntidadBLL(new LoginInfo());
            finder.IdEntidad        = IdParentCompany;
            finder.NumeroEntidadH   = SupplierNumber;
            finder.Type             = "P";
            IList<Entidad> lstEntities = objEntBLL.SelectChildEntity(finder);

            if (lstEntities.Count > 0)
            {
                entidad = lstEntities[0];
            }
            return entidad;
        }

        /// <summary>
        /// Searches locations by the supplier id through UbicacionBLL with this instance's login
        /// and returns the first, or null when the list is empty.
        /// </summary>
        public Ubicacion GetDefaultLocation(int IdSupplier)
        {
            Ubicacion ubicacion = null;
            UbicacionFinder ubicFinder = new UbicacionFinder();
            UbicacionBLL objUbicBLL = new UbicacionBLL(li);
            ubicFinder.IdEntidadUbicacion = IdSupplier;
            IList<Ubicacion> listLocations = null;
            listLocations = objUbicBLL.Select(ubicFinder);
             
            if (!listLocations.Equals(null) && listLocations.Count > 0)
            {
                ubicacion = listLocations[0];
            }

            return ubicacion;
        }

        /// <summary>
        /// Returns -1 when no entity of type P in the current company has this RFC; with several
        /// matches the first listed wins.
        /// </summary>
        public int GetSupplierIdFromRFC(string rfc)
        {
            int retVal = -1;
            EntidadFinder entFinder = new EntidadFinder();
            EntidadBLL objEBLL = new EntidadBLL(li);
            entFinder.IdCompania = idCompany;
            entFinder.RFC = rfc;
            entFinder.TipoEntidad = "P";
            IList<Entidad> list = objEBLL.SelectEntityByRFC(entFinder);

            if (list.Count > 0)
                retVal = list[0].IdEntidad;
            

            return retVal;
        }

        /// <summary>
        /// The supplier filter is built from the login's company: IdEntidadP carries li.IdCompany,
        /// and nothing else on the Proveedor is set.
        /// </summary>
        public IList<Proveedor> SelectSupplierService()
        {
            IList<Proveedor> listObject = new List<Proveedor>();
            ProveedorDAL objDAL         = new ProveedorDAL();
            Proveedor p_Proveedor       = new Proveedor();
            p_Proveedor.IdEntidadP      = li.IdCompany;
            objDAL.Map                  = mapper;
            try
            {
                listObject = objDAL.SelectSupplierService(p_Proveedor);
            }
            catch (Exception e)
            {
                throw new System.Exception("Error - Tier:DAL; Location:Proveedor.cs; Class:ProveedorDAL; Method:SelectActive;\n" + e.Message);
            }

            return listObject;
        }

        /// <summary>
        /// Passes the caller's Proveedor to the DAL unchanged as its filter.
        /// </summary>
        public IList<Proveedor> SelectSupplierServiceSelected(Proveedor finder)
        {
            IList<Proveedor> listObject = new List<Proveedor>();
            ProveedorDAL objDAL = new ProveedorDAL();
            objDAL.Map = mapper;
            try
            {
                listObject = objDAL.SelectSupplierServiceSelected(finder);
            }
            catch (Exception e)
            {
                throw new System.Exception("Error - Tier:DAL; Location:Proveedor.cs; Class:ProveedorDAL; Method:SelectActive;\n" + e.Message);
            }

            return listObject;
        }
        /// <summary>
        /// Returns the DAL's single supplier for the release id; on failure an open session is
        /// rolled back and the same exception is rethrown.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public Proveedor SelectSupplierOfRelease(int idRelease)
        {
            ProveedorDAL dbObj = new ProveedorDAL();
            dbObj.Map = mapper;
            Proveedor obj;
            try
            {
                obj = dbObj.SelectSupplierOfRelease(idRelease);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            return obj;
        }

        /// <summary>
        /// This and the following WS selects share one pattern: forward the finder to the
        /// same-named DAL method, roll back an open session on failure and rethrow the exception.
        /// </summary>
        public IList<ObjectWS> SelectSupplierWS(EntidadFinder Finder)
        {
            ProveedorDAL dbObj = new ProveedorDAL();
            dbObj.Map = mapper;
            IList<ObjectWS> objs = null;
            try
            {
                objs = dbObj.SelectSupplierWS(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            return objs;
        }

        public IList<ObjectWS> SelectSupplierAndClientsWS(EntidadFinder Finder)
        {
            ProveedorDAL dbObj = new ProveedorDAL();
            dbObj.Map = mapper;
            IList<ObjectWS> objs = null;
            try
            {
                objs = dbObj.SelectSupplierAndClientsWS(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            return objs;
        }

        public IList<ObjectWS> selectCompanyLocationWS(EntidadFinder p_EntidadFinder)
        {
            ProveedorDAL dbObj = new ProveedorDAL();
            dbObj.Map = mapper;
            IList<ObjectWS> lstUbicaciones = null;
            try
            {
                lstUbicaciones = dbObj.selectCompanyLocationWS(p_EntidadFinder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            return lstUbicaciones;
        }

        /// <summary>
        /// Forwards the finder to the DAL's supplier-location query under the same
        /// rollback-and-rethrow handling.
        /// </summary>
        public IList<ObjectWS> SelectSupplierLocationsWS(EntidadFinder Finder)
        {
            ProveedorDAL dbObj = new ProveedorDAL();
            dbObj.Map = mapper;
            IList<ObjectWS> objs = null;
            try
            {
                objs = dbObj.SelectSupplierLocationsWS(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            return objs;
        }

        /// <summary>
        /// Same handling for the DAL's SelectSupplierWithRFCWS query.
        /// </summary>
        public IList<ObjectWS> SelectSupplierWithRFCWS(EntidadFinder Finder)
        {
            ProveedorDAL dbObj = new ProveedorDAL();
            dbObj.Map = mapper;
            IList<ObjectWS> objs = null;
            try
            {
                objs = dbObj.SelectSupplierWithRFCWS(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            return objs;
        }
    }
}
