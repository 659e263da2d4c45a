// Written for the build: data access of Cuotas (its statements in the Cuotas SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Looks up Cuotas rows by id, by codigoAduana or by clave, and derives an id from the
    /// codigoAduana lookup.
    /// </summary>
    public class CuotasDAL : GenericDAL<Cuotas, int, CuotasFinder>
    {
        public CuotasDAL()
        {
            selectString = "SelectCuotas";
            selectObjectString = "SelectObjectCuotas";
            insertString = "InsertObjectCuotas";
            updateString = "UpdateObjectCuotas";
            physicalDeleteString = "PhysicalDeleteCuotas";
        }

        public Cuotas SelectCuotaById(int id)
        {
            return Map.QueryForObject<Cuotas>("SelectCuotaById", id);
        }

        public Cuotas SelectXCodigoAduana(string codigoAduana)
        {
            return Map.QueryForObject<Cuotas>("SelectXCodigoAduana", codigoAduana);
        }

        public Cuotas SelectCuotaByClave(string clave)
        {
            return Map.QueryForObject<Cuotas>("SelectCuotaByClave", clave);
        }

        /// <summary>
        /// Reuses SelectXCodigoAduana and reads IdCuota through ?., so a code with no matching row
        /// gives null instead of throwing. For example, a row found with IdCuota 7 gives 7, and a
        /// missing row gives null.
        /// </summary>
        public int? SelectIdCuotaContribucionByCodigoAduana(string codigoAduana)
        {
            return SelectXCodigoAduana(codigoAduana)?.IdCuota;
        }
    }
}
