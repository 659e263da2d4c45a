/*
 * Business-layer lookups of shipment-of values in traffic records: autocomplete by text, lookup by
 * id, and exact lookup by value. The id and value lookups use a field-held DAL. Autocomplete
 * builds its own.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
namespace SupplyTrack.BLL
{
    public class ShipmentOfTraficoBLL : GenericBLL<ShipmentOfTrafico, ShipmentOfTraficoDAL, int, ShipmentOfTrafico>
    {
        /// <summary>
        /// Shared by the id and value lookups; created with each BLL instance.
        /// </summary>
        ShipmentOfTraficoDAL objShipmentOfDAL = new ShipmentOfTraficoDAL();

        public ShipmentOfTraficoBLL(LoginInfo li) : base(li)
        {
        }

        public IList<ShipmentOfTrafico> SelectShipmentOfAutocomplete(string value)
        {
            // Autocomplete creates a separate DAL on each call instead of using the field above.
            ShipmentOfTraficoDAL objLoadingDAL = new ShipmentOfTraficoDAL();
            ShipmentOfTrafico objShipmentOf = new ShipmentOfTrafico();
            // The search text travels inside an otherwise empty ShipmentOfTrafico, which is the
            // form the DAL expects for autocomplete.
            objShipmentOf.ShipmentOf = value;
            return objLoadingDAL.SelectShipmentOfAutocomplete(objShipmentOf);
        }


        public ShipmentOfTrafico SelectShipmentOfById(int objParam)
        {
            return objShipmentOfDAL.SelectShipmentOfById(objParam);
        }

        public IList<ShipmentOfTrafico> SelectShipmentOfByShipmentOf(string value)
        {
            return objShipmentOfDAL.SelectShipmentOfByShipmentOf(value);
        }

    }
}
