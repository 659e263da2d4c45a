/*
 * Data access for ShipmentEquipment records. The constructor maps the inherited insert, update,
 * select and physical-delete statement ids to this entity's statements. The other methods run
 * named iBATIS.NET mapped statements for existence checks, lookups and counts, which come in sets
 * keyed by equipment, by POPD pair and by PEPO pair. Every method creates the inherited mapper
 * first if needed, so any of them can be the first call.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;


namespace SupplyTrack.DAL
{
    public class ShipmentEquipmentDAL : GenericDAL<ShipmentEquipment, int, ShipmentEquipment>
    {
        public ShipmentEquipmentDAL() : base()
        {

            // These four ids are assigned after base() has run, so they replace the inherited
            // defaults for every base method that reads them.
            insertString = "InsertShipmentEquipment";
            updateString = "UpdateShipmentEquipment";
            selectString = "SelectShipmentEquipment";
            physicalDeleteString = "DeleteShipmentEquipment";


        }

        /// <summary>
        /// Each Exists method passes the whole ShipmentEquipment to its statement and returns the
        /// integer result unchanged, not a bool.
        /// </summary>
        public int ExistsShipmentEquipmentByEquipmentNumberForEquipment(ShipmentEquipment objSEquipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("ExistsShipmentEquipmentByEquipmentNumberForEquipment", objSEquipment);
        }

        /// <summary>
        /// Valida si el numero de equipo existe en un par origen-destino.
        /// </summary>
        /// <param name="objSEquipment"></param>
        /// <returns></returns>
        public int ExistsShipmentEquipmentByEquipmentNumberForPOPD(ShipmentEquipment objSEquipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("ExistsShipmentEquipmentByEquipmentNumberForPOPD", objSEquipment);
        }

        /// <summary>
        /// Valida si el numero de equipo existe en un par de puntos de embarque-punto de origen.
        /// </summary>
        /// <param name="objSEquipment"></param>
        /// <returns></returns>
        public int ExistsShipmentEquipmentByEquipmentNumberForPEPO(ShipmentEquipment objSEquipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("ExistsShipmentEquipmentByEquipmentNumberForPEPO", objSEquipment);
        }

        /// <summary>
        /// Returns the single record for the id, or null if the statement finds no row.
        /// </summary>
        public ShipmentEquipment SelectShipmentEquipmentByIdShipmentEquipment(int idSE)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<ShipmentEquipment>("SelectShipmentEquipmentByIdShipmentEquipment", idSE);
        }

        /// <summary>
        /// Returns only ids, one int per row. The result is an empty list when nothing matches the
        /// given id.
        /// </summary>
        public IList<int> SelectIdsShipmentEquipmentByShipmentTraficoEquipment(int idSTE)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<int>("SelectIdsShipmentEquipmentByShipmentTraficoEquipment", idSTE);
        }

        /// <summary>
        /// This has the same shape as the method above, but it is keyed by a POPD id and runs its
        /// own statement.
        /// </summary>
        public IList<int> SelectIdsShipmentEquipmentByShipmentTraficoPOPD(int idSTPOPD)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<int>("SelectIdsShipmentEquipmentByShipmentTraficoPOPD", idSTPOPD);
        }
        
        /// <summary>
        /// Obtiene los numeros de Equipo (Guia House o numero de contenedor) que poseen un par origen-destino.
        /// </summary>
        /// <param name="idPOPD">Id del par origen-destino</param>
        /// <returns></returns>
        public IList<ShipmentEquipment> SelectShipmentEquipmentByIdShipmentTraficoPOPD(int idPOPD)
        {
            // Returns full ShipmentEquipment objects, unlike the SelectIds methods, which return
            // only ids.
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ShipmentEquipment>("SelectShipmentEquipmentByIdShipmentTraficoPOPD", idPOPD);
        }

        public IList<ShipmentEquipment> SelectShipmentEquipmentByIdShipmentTraficoPEPO(int idPEPO)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ShipmentEquipment>("SelectShipmentEquipmentByIdShipmentTraficoPEPO", idPEPO);
        }

        /// <summary>
        /// Both count methods return the statement's scalar as an int. The PEPO or POPD count is
        /// chosen only by the statement name, not by a flag.
        /// </summary>
        public int SelectCountPEPO(int idSTPEPO)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectCountPEPO", idSTPEPO);
        }

        public int SelectCountPOPD(int idSTPOPD)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectCountPOPD", idSTPOPD);
        }

    }
}
