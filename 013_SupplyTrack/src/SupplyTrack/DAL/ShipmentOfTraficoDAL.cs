/*
 * Reads ShipmentOfTrafico rows through iBATIS.NET and names InsertShipmentOfTrafico as the insert
 * statement. Before each query, the inherited mapper is filled from Mapper.Instance() if it is
 * still null.
 */
using System.Collections.Generic; 
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;


namespace SupplyTrack.DAL
{
    public class ShipmentOfTraficoDAL : GenericDAL<ShipmentOfTrafico, int, ShipmentOfTrafico>
    {

        #region general methods
        public ShipmentOfTraficoDAL()
        {
            insertString = "InsertShipmentOfTrafico";
        }
        
        #endregion

        #region select one

        public IList<ShipmentOfTrafico> SelectShipmentOfAutocomplete(ShipmentOfTrafico param)
        {

            if (mapper == null)
                mapper = Mapper.Instance();
            // Returns, as a list, every row the autocomplete statement matches for the filled-in
            // param object.
            return mapper.QueryForList<ShipmentOfTrafico>("SelectShipmentOfAutocomplete", (object)param);
        }//SelectShipmentOfAutocomplete()


        public ShipmentOfTrafico SelectShipmentOfById(int objParam)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The int id is boxed to object for this single-row query.
            return mapper.QueryForObject<ShipmentOfTrafico>("SelectShipmentOfById", (object)objParam);
        }//SelectShipmentOfById()


        public IList<ShipmentOfTrafico> SelectShipmentOfByShipmentOf(string param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Matches on the shipment-of string and can return several rows, unlike
            // SelectShipmentOfById, which returns one object.
            return mapper.QueryForList<ShipmentOfTrafico>("SelectShipmentOfByShipmentOf", (object)param);
        }
        #endregion
    }
}
