/*
 * Binds Airport data access to named mapped statements by assigning them to fields inherited from
 * GenericDAL; the class adds no queries of its own.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Log = Brimelor.Log4Net.Logging.LogManager;

namespace SupplyTrack.DAL
{
    public class AirportDAL : GenericDAL<Airport, int, AirportFinder>
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="AirportDAL"/>
        /// </summary>
        public AirportDAL()
        {
            // Each string must match a statement id in the mapping configuration.
            selectString = "SelectAirport";
            selectObjectString = "SelectObjectAirport";
            insertString = "InsertObjectAirport";
            updateString = "UpdateObjectAirport";
            physicalDeleteString = "PhysicalDeleteAirport";

        }

    }
}
