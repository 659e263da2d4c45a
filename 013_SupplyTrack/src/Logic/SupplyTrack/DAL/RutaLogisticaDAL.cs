/*
 * Gives logistic-route data access on top of GenericDAL: the constructor sets the inherited
 * statement names, Select swaps in a different select statement per call, and the remaining
 * methods each run one named iBATIS statement directly. Each of those methods first ensures the
 * inherited mapper field is set, so they can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Log = Brimelor.Log4Net.Logging.LogManager;
using System.Data;

namespace SupplyTrack.DAL
{
    public class RutaLogisticaDAL : GenericDAL<RutaLogistica, int, RutaLogisticaFinder>
    {

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="RutaLogisticaDAL"/>
        /// </summary>
        public RutaLogisticaDAL()
        {
            selectString = "SelectRutaLogistica";
            selectObjectString = "SelectObjectRutaLogistica";
            insertString = "InsertObjectRutaLogistica";
            updateString = "UpdateObjectRutaLogistica";
            physicalDeleteString = "PhysicalDeleteRutaLogistica";
            // Only this DAL sets the catalogue statement, used for origin/destination
            // autocomplete.
            selectAsCatalogue = "SelectAutoCompleteOriginDestinationLOCODE";
        }
        public override IList<RutaLogistica> Select(RutaLogisticaFinder param)
        {
            // The choice is stored in the instance field, not a local. Both branches are needed:
            // without the else, a call with the flag true would leave the Vias statement in place
            // for every later plain Select.
            if (param.WithOriginDestinationDescription)
                selectString = "SelectRutaLogisticaVias";
            else
                selectString = "SelectRutaLogistica";
            // The base Select runs whichever statement selectString now holds.
            return base.Select(param); 
        }
       
        public RutaLogistica SelectRutaLogisticabyOriginDestination(RutaLogisticaFinder param)
        {
            // Lazily takes the mapper singleton from Mapper.Instance() when the inherited field is
            // still null; every method below repeats this check.
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<RutaLogistica>("SelectRutaLogisticabyOriginDestination", param);
        }
        public RutaLogistica SelectRutaCotizacion(RutaLogisticaFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<RutaLogistica>("SelectRutaCotizacion", param);
        }
        public RutaLogistica SelectOriginDestination(RutaLogisticaFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<RutaLogistica>("SelectOriginDestination", param);
        }

        public int InsertRutaLogistica(RutaLogisticaFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
             // Insert returns object, so the statement must yield an int key; a null or non-int
             // result makes this unboxing cast throw.
             return (int)mapper.Insert("InsertRutaLogistica", param);

        }

        public RutaLogistica selectLogisticRoute(RutaLogisticaFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<RutaLogistica>("selectLogisticRoute", param);
        }
        public void UpdateLogisticRoute(RutaLogisticaFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The number of rows affected is discarded, so a finder matching no row fails
            // silently.
            mapper.Update("UpdateLogisticRoute", param);
        }

        public void UpdateLogisticRouteActivo(RutaLogisticaFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateLogisticRouteActivo", param);
        }

        /// <summary>
        /// Unlike the single-object lookups above, this returns every matching route as a list.
        /// </summary>
        public IList<RutaLogistica> SelectRoutesByOriginCityORdestinationCity(RutaLogisticaFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<RutaLogistica>("selectRoutesByOriginCityORdestinationCity", finder);
        }
    }
}
