// Written for the build: data access of GALDARIOStatusSAT (its statements in the GALDARIOStatusSAT SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Wraps the GALDARIOStatusSAT SqlMap statements in typed methods. The constructor stores the
    /// statement ids in inherited fields. Each other method runs one named statement through the
    /// inherited Map and passes its result straight back with no further logic.
    /// </summary>
    public class GALDARIOStatusSATDAL : GenericDAL<GALDARIOStatusSAT, int, GALDARIOStatusSAT>
    {
        public GALDARIOStatusSATDAL()
        {
            selectString = "SelectGALDARIOStatusSAT";
            selectObjectString = "SelectObjectGALDARIOStatusSAT";
            insertString = "InsertObjectGALDARIOStatusSAT";
            updateString = "UpdateObjectGALDARIOStatusSAT";
            physicalDeleteString = "PhysicalDeleteGALDARIOStatusSAT";
        }

        public GALDARIOStatusSAT ConsultarNumOperacionXPedimento(int idPrepedimento)
        {
            // Looks up by the prepedimento id alone. When no row matches, the single-object query
            // returns null rather than throwing.
            return Map.QueryForObject<GALDARIOStatusSAT>("ConsultarNumOperacionXPedimento", idPrepedimento);
        }

        public GALDARIOStatusSAT SelectGALDARIOStatusSATByNumeroOperacion(GALDARIOStatusSAT obj)
        {
            return Map.QueryForObject<GALDARIOStatusSAT>("SelectGALDARIOStatusSATByNumeroOperacion", obj);
        }

        public void UpdateGALDARIOStatusSAT(GALDARIOStatusSAT obj)
        {
            Map.Update("UpdateGALDARIOStatusSAT", obj);
        }

        public int InsertGALDARIOStatusSAT(GALDARIOStatusSAT obj)
        {
            // The object that Insert returns is unboxed to int, so the insert statement must yield
            // an int key. A null or non-int value throws here.
            return (int)Map.Insert("InsertGALDARIOStatusSAT", obj);
        }
    }
}
