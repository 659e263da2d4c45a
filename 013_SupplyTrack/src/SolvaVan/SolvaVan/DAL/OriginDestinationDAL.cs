/*
 * Reads and writes origin/destination records through the IBatisNet mapper. The constructor sets
 * only the update statement name, so the other inherited statement fields keep their base values.
 * Each method first makes sure the inherited mapper field holds the shared Mapper.Instance(), then
 * runs a single named statement. The statements cover lookups by object, id or code, a search
 * returning ObjectWS items, an insert that returns the new key, and a coordinate update.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class OriginDestinationDAL : GenericDAL<OriginDestination, int, OriginDestination>
    {
         public OriginDestinationDAL()
         {
             updateString = "UpdateOrigenDestino";
         }
        /// <summary>
        /// Selecciona los datos del id OrigenDestino
        /// </summary>
        /// <returns>OriginDestination</returns>
        public OriginDestination SelectId(OriginDestination obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            string SelectOperation = "SelectIdOrigin";
            return mapper.QueryForObject<OriginDestination>(SelectOperation, obj);
        }

        public OriginDestination SelectName(int? id)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            string SelectOperation = "SelectOriginName";
            return mapper.QueryForObject<OriginDestination>(SelectOperation, id);
        }

        public OriginDestination SelectNameCountry(int id)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Runs the same statement as SelectName and differs only in taking a non-nullable id,
            // so a null id cannot be passed here.
            return mapper.QueryForObject<OriginDestination>("SelectOriginName", id);
        }

        public int SelectOrigenDestinoByLOCODE(OriginDestination param)
        {
            // -1 is the not-found result: when no row matches the given code, obj is null and -1
            // is returned, while a match with IdDestino 42 returns 42.
            int result = -1;
            if (mapper == null)
                mapper = Mapper.Instance();

            OriginDestination obj = mapper.QueryForObject<OriginDestination>("SelectOrigenDestinoByLOCODE", param);
            if (obj != null)
            {
                result = obj.IdDestino;
            }
            return result;
        }

        public int InsertOriginDestination(OriginDestination param)
        {
            // Unlike the other methods, this one uses a local mapper fetched on every call and
            // leaves the inherited field untouched.
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            // Insert returns the statement's generated key as an object, and the unboxing cast
            // needs a boxed int, throwing if the result is null.
            return (int)mapper.Insert("InsertOriginDestination", param);
        }

        /// <summary>
        /// Selecciona los origenes y destinos que coinciden con el valor
        /// </summary>
        /// <param name="value">Valor a buscar</param>
        /// <returns>IList</returns>
        public IList<ObjectWS> GetListOD(String value)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            string SelectOperation = "SelectOriginDestinationWS";
            return mapper.QueryForList<ObjectWS>(SelectOperation, value);
        }

        public OriginDestination SelectOrigenDestino(int value)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            string SelectOperation = "SelectOrigenDestino";
            return mapper.QueryForObject<OriginDestination>(SelectOperation, value);
        }

        public ObjectWS GetOrigenDestino(int idOriginDestination)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<ObjectWS>("GetOrigenDestino", idOriginDestination);
        }
        /// <summary>
        /// Guarda la latitud y longitud del origen destino
        /// </summary>
        /// <param name="objOrigDest"></param>
        public void SaveLatLng(OriginDestination objOrigDest)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("SaveLatLng", objOrigDest);
        }
    }
}
