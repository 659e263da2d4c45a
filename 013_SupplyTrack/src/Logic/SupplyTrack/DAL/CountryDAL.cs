/*
 * Binds Country data access to named mapped statements by assigning them to fields inherited from
 * GenericDAL; the class adds no queries of its own.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Log = Brimelor.Log4Net.Logging.LogManager;
namespace SupplyTrack.DAL
{
    public class CountryDAL : GenericDAL<Country, int, CountryFinder>
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="CountryDAL"/>
        /// </summary>
        public CountryDAL()
        {
            // Each string must match a statement id in the mapping configuration.
            selectString = "SelectCountry";
            selectObjectString = "SelectObjectCountry";
            insertString = "InsertObjectCountry";
            updateString = "UpdateObjectCountry";
            physicalDeleteString = "PhysicalDeleteCountry";

        }

    }
}
