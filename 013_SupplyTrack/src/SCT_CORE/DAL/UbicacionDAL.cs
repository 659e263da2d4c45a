using System.Collections.Generic;
using System;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using Microsoft.Win32;
using System.Linq;

namespace SupplyTrack.DAL
{
    public class UbicacionDAL : GenericDAL<Ubicacion, int, UbicacionFinder>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public UbicacionDAL()
        {
            selectString = "SelectUbicacion";
            selectObjectString = "SelectObjectUbicacion";
            insertString = "InsertObjectUbicacion";
            updateString = "UpdateObjectUbicacion";
            logicalDeleteString = "LogicalDeleteObjectUbicacion";
            physicalDeleteString = "PhysicalDeleteObjectUbicacion";
        }

        /// <summary>
        /// This method allows to select location records from database by a given key.
        /// </summary>
        /// <param name="param">Key or Criteria for the Select.</param>
        public virtual IList<Ubicacion> SelectLocationOfCompany(UbicacionFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
               
            return mapper.QueryForList<Ubicacion>("SelectLocationOfCompany", param);
        }

        /// <summary>
        /// This method allows to select location records from database by a given key.
        /// </summary>
        /// <param name="param">Key or Criteria for the Select.</param>
        public IList<Ubicacion> SelectLocationByFiscalAddress(UbicacionFiscalFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            selectString = "SelectLocationByFiscalAddress";

            return mapper.QueryForList<Ubicacion>(selectString, param);
        }

        /// <summary>
        /// This method allows to select location records from database by a given key.
        /// </summary>
        /// <param name="param">Key or Criteria for the Select.</param>
        public IList<Ubicacion> SelectLocationByUniqueKey(UbicacionFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Ubicacion>("SelectLocationByUniqueKey", param);
        }

        /// <summary>
        /// This method allows to select location records from database by a given key.
        /// </summary>
        /// <param name="param">Key or Criteria for the Select.</param>
        public IList<Ubicacion> SelectLocationIdByAddressIsoCode(UbicacionFiscalFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            selectString = "SelectLocationIdByAddressIsoCode";

            return mapper.QueryForList<Ubicacion>(selectString, param);
        }
        /// <summary>
        /// Select locations using pickParentEntityId.
        /// </summary>
        public IList<Ubicacion> SelectLocationsForCarrierRelease(UbicacionFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Ubicacion>("SelectLocationsForCarrierRelease", param);
        }

        /// <summary>
        /// Select Suppliers locations for Cusom Broker
        /// </summary>
        public IList<Ubicacion> SelectSuppliersUbicationsForCustomBroker(UbicacionFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            selectString = "SelectSuppliersUbicationsForCustomBroker";
            return mapper.QueryForList<Ubicacion>(selectString, param);
        }

        /// <summary>
        /// Select Customer locations for Custom Broker based on identity
        /// </summary>
        public IList<Ubicacion> SelectCustomerUbicationsForCustomBroker(UbicacionFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            selectString = "SelectCustomerUbicationsForCustomBroker";
            return mapper.QueryForList<Ubicacion>(selectString, param);
        }

        /// <summary>
        /// Select Company Locations for CustomBroker based on Login
        /// </summary>
        public IList<Ubicacion> SelectCompanyUbicationsForCustomBroker(UbicacionFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            selectString = "SelectCompanyUbicationsForCustomBroker";
            return mapper.QueryForList<Ubicacion>(selectString, param);
        }

        /// <summary>
        /// Selects a ubicacion.
        /// </summary>
        /// <param name="param">Criteria to select one or many Ubicaciones</param>
        /// <returns>The requested ubicacion object</returns>
        public override IList<Ubicacion> Select(UbicacionFinder param)
        {
            string query = string.Empty;

            if (mapper == null)
                mapper = Mapper.Instance();

            query = "SelectUbicacion";

            if (!param.IdCargoRelease.Equals(-1))
            {
                query = "SelectLocationCargoRelease";
            }
            if (param.YMS.Equals(true) || param.PendingWMS.Equals(true) || param.LocationManager.Equals(true) ||
                    param.WMS.Equals(true))
            {
                query = "SelectLocationManagerLocation";
            }
            else
            {
                if (!param.IdEntidadUbicacion.Equals(-1) || !param.IdCompany.Equals(-1)
                    || !param.IdUbicacion.Equals(-1))
                {
                    query = "SelectIdEntidadUbicacion";
                }
                if (!param.IdCompany.Equals(-1) && !param.Login.Equals(string.Empty))
                {
                    query = "SelectIdCompaniaUbicacion";
                }
                if (!param.IdEntidadHijo.Equals(-1))
                {
                    query = "SelectIdEntidadHUbicacion";
                }
                if (!param.IdEntidadPadre.Equals(-1) && !param.Login.Equals(string.Empty))
                {
                    query = "SelectIdEntidadPUbicacion";
                }
                if (!param.IdEntidad.Equals(-1))
                {
                    query = "SelectIdEntidadPUbicacion";
                }
                if (!param.IdEntidad.Equals(-1) && param.EntidadOnly)
                    query = "SelectUbicacion";
            }
            return mapper.QueryForList<Ubicacion>(query, param);
        }

        /// <summary>
        /// Selects a ubicacion by idEntidad.
        /// </summary>
        /// <param name="param">Criteria to select one or many Ubicaciones</param>
        /// <returns>The requested ubicacion object</returns>
        public IList<Ubicacion> SelectIdEntidadUbicacion(UbicacionFinder param)
        {
            string query = string.Empty;

            if (mapper == null)
                mapper = Mapper.Instance();

            query = "SelectIdEntidadUbicacion";

            return mapper.QueryForList<Ubicacion>(query, param);
        }

        /// <summary>
        /// Selects a ubicacion by userId.
        /// </summary>
        /// <param name="param">Criteria to select one or many Ubicaciones</param>
        /// <returns>The requested ubicacion object by User</returns>
        public IList<Ubicacion> SelectUserLocations(UbicacionFinder param)
        {
            string query = string.Empty;

            if (mapper == null)
                mapper = Mapper.Instance();

            query = "SelectUserLocations";

            return mapper.QueryForList<Ubicacion>(query, param);
        }

        /// <summary>
        /// Selects a ubicacion.
        /// </summary>
        /// <param name="param">Criteria to select one or many Ubicaciones</param>
        /// <returns>The requested ubicacion object</returns>
        public IList<Ubicacion> SelectUbicacion(UbicacionFinder param)
        {
            string query = string.Empty;

            if (mapper == null)
                mapper = Mapper.Instance();

            query = "SelectUbicacion";

            return mapper.QueryForList<Ubicacion>(query, param);
        }

        /// <summary>
        /// Selects all ubicacion using pickParentEntityId.
        /// </summary>
        /// <param name="param">Criteria to select all Ubicaciones</param>
        /// <returns>The requested ubicacion object</returns>
        public IList<Ubicacion> SelectAvailableLocationsForYMS(UbicacionFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Ubicacion>("SelectAvailableLocationsForYMS", param);
        }

        /// <summary>
        /// Selects all ubicacion user can access using pickParentEntityId.
        /// </summary>
        /// <param name="param">Criteria to select all Ubicaciones</param>
        /// <returns>The requested ubicacion object</returns>
        public IList<Ubicacion> SelectAvailableUserLocationsForYMS(UbicacionFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Ubicacion>("SelectAvailableUserLocationsForYMS", param);
        }

        /// <summary>
        /// Selects a ubicacion.
        /// </summary>
        /// <param name="param">Criteria to select one or many Ubicaciones</param>
        /// <returns>The requested ubicacion object</returns>
        public Ubicacion SelectUbication(UbicacionFinder param)
        {
            string query = string.Empty;

            if (mapper == null)
                mapper = Mapper.Instance();

            query = "SelectUbicacion";

            return mapper.QueryForObject<Ubicacion>(query, param);
        }

        /// <summary>
        /// Selects a ubicacion.
        /// </summary>
        /// <param name="param">Criteria to select one or many provider Ubicaciones</param>
        /// <returns>The requested ubicacion object</returns>
        public IList<Ubicacion> SelectProveedorUbicacion(UbicacionFinder param)
        {
            string query = string.Empty;

            if (mapper == null)
                mapper = Mapper.Instance();

            query = "SelectUbicacionProveedor";
            return mapper.QueryForList<Ubicacion>(query, param);
        }

        /// <summary>
        /// Selects the company address.
        /// </summary>
        /// <param name="param">The param.</param>
        public IList<Ubicacion> SelectCompaniaUbicacion(UbicacionFinder param)
        {
            string query = string.Empty;

            if (mapper == null)
                mapper = Mapper.Instance();

            query = "SelectCompaniaUbicacion";
            return mapper.QueryForList<Ubicacion>(query, param);
        }


        /// <summary>
        /// Selects ubications filtered by supplier.
        /// </summary>
        /// <param name="param">Criteria to search ubications</param>
        /// <returns>The requested ubication objects</returns>
        public IList<Ubicacion> SelectUbicacionBySupplier(UbicacionFinder param)
        {
            string query = "SelectLocationBySupplier";

            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Ubicacion>(query, param);
        }

        /// <summary>
        /// Selects ubications filtered by number supplier.
        /// </summary>
        /// <param name="param">Criteria to search Supplier ubications</param>
        /// <returns>The requested ubication objects</returns>
        public IList<Ubicacion> SelectUbicacionByNumber(UbicacionFinder param)
        {
            string query = "SelectLocationByNumber";

            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Ubicacion>(query, param);
        }

        /// <summary>
        /// Selects auto release final confirmation flag.
        /// </summary>
        /// <param name="param">Criteria to check if auto released final confirmation is turn on</param>
        /// <returns>The requested auto released final confirmation flag</returns>
        public IList<Ubicacion> SelectAutoReleaseFinalConfirmation(UbicacionFinder param)
        {
            string query = "SelectAutoReleaseFinalConfirmation";

            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Ubicacion>(query, param);
        }

        /// <summary>
        /// Selects the location by entitylist. This method is use for entity drop list.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns>The requested location object</returns>
        public IList<Ubicacion> SelectLocationByEntityDropList(UbicacionFinder param)
        {
            string query = "SelectLocationByEntityDropList";

            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Ubicacion>(query, param);
        }

        /// <summary>
        /// Selects a location based on a given location.
        /// </summary>
        /// <param name="LocationEntity">Location criteria.</param>
        /// <returns>The requested location object</returns>
        public Ubicacion SelectLocationEntity(Ubicacion LocationEntity)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Ubicacion>("SelectUbicacion", LocationEntity);
        }

        public Ubicacion SelectUbicacionWSV2(int idUbicacion)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Ubicacion>("SelectUbicacionWSV2", idUbicacion);
        }

        public IList<ObjectWS> selectLocationWS(EntidadFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ObjectWS>("selectLocationWS", Finder);
        }

        public Ubicacion SelectUbicacionWSV3(int idUbicacion)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Ubicacion>("SelectUbicacionWSV3", idUbicacion);
        }

        public void UpdateWMSAndCanReceive(int IdUbicacion, bool WMS, bool CanReceive)
        {
            try
            {
                Ubicacion ubicacion = new Ubicacion()
                {
                    IdUbicacion = IdUbicacion,
                    WMS = WMS,
                    CanReceive = CanReceive
                };
                if (mapper == null)
                    mapper = Mapper.Instance();

                mapper.Update("UpdateWMSAndCanReceive", ubicacion);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Selects the populate location.
        /// </summary>
        /// <param name="obj">The param.</param>
        public IList<Ubicacion> SelectLocationByEntidad(Ubicacion obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Ubicacion>("SelectLocationByEntidad", obj);
        }

        /// <summary>
        /// Select the location By id
        /// </summary>
        /// <param name="obj">The param.</param>
        public Ubicacion SelectLocationById(Ubicacion obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Ubicacion>("SelectLocationById", obj);
        }

        /// <summary>
        /// Selects the claves x ubicacion.
        /// </summary>
        /// <param name="obj">The param.</param>
        public ClavesXUbicacion SelectClavexUbicacion(ClavesXUbicacion obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ClavesXUbicacion>("SelectClavexUbicacion", obj);
        }

        /// <summary>
        /// Selects the company address.
        /// </summary>
        /// <param name="obj">The param.</param>
        public IList<Ubicacion> SelectUbicacionCompania(UbicacionFinder obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Ubicacion>("SelectUbicacionCompania", obj);
        }

        /// <summary>
        /// Selects the WSV2 Traffic.
        /// </summary>
        /// <param name="idUbicacion">The param.</param>
        public Ubicacion SelectUbicacionWSV2Traffic(int idUbicacion)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Ubicacion>("SelectUbicacionWSV2Traffic", idUbicacion);
        }

        /// <summary>
        /// Selects the customer program number.
        /// </summary>
        /// <param name="idUbicacion">The param.</param>
        public string SelectProgramNumber(int idUbicacion)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectProgramNumber", idUbicacion);
        }

        /// <summary>
        /// Selects the ubicacion by provider number and rfc.
        /// </summary>
        /// <param name="obj">The param.</param>
        public IList<Ubicacion> SelectUbicacionByNumberAndRFC(Ubicacion obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Ubicacion>("SelectUbicacionByNumberAndRFC", obj);
        }

        /// <summary>
        /// Selects the ubicacion by number and id company.
        /// </summary>
        /// <param name="param">The param.</param>
        public IList<Ubicacion> SelectObjLocationByNumberAndIdCompany(UbicacionFinder param)
        {
            string query = "SelectObjLocationByNumberAndIdCompany";

            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Ubicacion>(query, param);
        }

        /// <summary>
        /// this method select IdUbicacion by NumeroUbicacion
        /// </summary>
        /// <param name="obj">The param.</param>
        public int SelectIdUbicacionbyNumeroUbicacion(Ubicacion obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectIdUbicacionbyNumeroUbicacion", obj);
        }

        /// <summary>
        /// This method Selecct DataMassLoading (Locations) By IdDataMassLoading(Locations)
        /// </summary>
        /// <param name="objDataMassLoading_Locations">The param.</param>
        public DataMassLoading_Locations
            SelectDataMassLoading_Locations(DataMassLoading_Locations objDataMassLoading_Locations)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<DataMassLoading_Locations>("SelectDataMassLoading_Locations",
                                                                    objDataMassLoading_Locations);
        }

        /// <summary>
        /// This method Update DataMassLoading (Locations) from database
        /// </summary>
        /// <param name="objDataMassLoading_Locations">The param.</param>
        public void UpdateDataMassLoading_Locations(DataMassLoading_Locations objDataMassLoading_Locations)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateDataMassLoading_Locations", objDataMassLoading_Locations);
        }

        /// <summary>
        /// This method Select DataMassLoading (Locations) from database by IdProcessingFile
        /// </summary>
        /// <param name="IdProcessFile">DataMassLoading IdProcessFile</param>
        public IList<DataMassLoading_Locations> SelectDMLLocationByIdProcessingFile(int IdProcessFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<DataMassLoading_Locations>("SelectDMLLocationByIdProcessingFile",
                                                                  IdProcessFile);
        }

        /// <summary>
        /// This method Delete DataMassLoading (Locations) from database by IdDataMassLoading_Locations
        /// </summary>
        /// <param name="IdDataMassLoading_Locations">DataMassLoading IdDataMassLoading_Locations</param>
        public void DeleteDataMassLoading_Locations(int IdDataMassLoading_Locations)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteDataMassLoading_Locations", IdDataMassLoading_Locations);
        }

        /// <summary>
        /// This method Select IdUbicacion By IdEntidadP
        /// </summary>
        /// <param name="objUbicacionFinder">Ubicacion Finder</param>
        public int SelectUbicacionPorIdEntidadPyNumeroUbicacion(UbicacionFinder objUbicacionFinder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectUbicacionPorIdEntidadPyNumeroUbicacion", objUbicacionFinder);
        }

        /// <summary>
        /// This method Select Ubicacion by client and name and returns  Ubicacion
        /// </summary>
        /// <param name="param">Ubicacion Finder</param>
        public Ubicacion SelectUbicacionByNumeroEntidad(UbicacionFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Ubicacion>("SelectUbicacionByNumeroEntidad", param);
        }

        /// <summary>
        /// Selects the customer ubication.
        /// </summary>
        /// <param name="param">The param.</param>
        public IList<Ubicacion> SelectUbicacionOficina(UbicacionFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Ubicacion>("SelectUbicacionOficina", param);
        }

        /// <summary>
        /// Selects the customer broker ubication.
        /// </summary>
        /// <param name="param">The param.</param>
        public IList<Ubicacion> SelectUbicacionCustomsBroker(UbicacionFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Ubicacion>("SelectUbicacionCustomsBroker", param);
        }

        public int InsertDMLUbicacion(Ubicacion objNuevaUbicacion)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return (int)mapper.Insert("InsertDMLUbicacion", objNuevaUbicacion);
        }

        public IList<ObjectWS> GetPortListAutocomplete(EntidadFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("GetPortListAutocomplete", finder);
        }

        public IList<ObjectWS> getautocompletePrepedimento(EntidadFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("getautocompletePrepedimento", finder);
        }

        public IList<ObjectWS> GetPortListAutocompleteDashboard(EntidadFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("GetPortListAutocompleteDashboard", finder);
        }
                
    }
}
