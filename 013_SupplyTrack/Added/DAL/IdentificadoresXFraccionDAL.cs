// Written for the build: data access of IdentificadoresXFraccion (its statements in the IdentificadoresXFraccion SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Reads and writes IdentificadoresXFraccion rows through the IdentificadoresXFraccion SqlMap.
    /// Lookups go by a single int id, by a key string, or by a filled-in IdentificadoresXFraccion
    /// used as the parameter object. Each method is a direct pass-through to one named statement on
    /// the inherited Map.
    /// </summary>
    public class IdentificadoresXFraccionDAL : GenericDAL<IdentificadoresXFraccion, int, IdentificadoresXFraccion>
    {
        public IdentificadoresXFraccionDAL()
        {
            // These ids go into inherited fields. None of the methods below read them; each names
            // its own statement directly.
            selectString = "SelectIdentificadoresXFraccion";
            selectObjectString = "SelectObjectIdentificadoresXFraccion";
            insertString = "InsertObjectIdentificadoresXFraccion";
            updateString = "UpdateObjectIdentificadoresXFraccion";
            physicalDeleteString = "PhysicalDeleteIdentificadoresXFraccion";
        }

        public IdentificadoresXFraccion SelectIdentificadoresXFraccionByIdIdentificadorXFraccion(int idIdentificadorXFraccion)
        {
            return Map.QueryForObject<IdentificadoresXFraccion>("SelectIdentificadoresXFraccionByIdIdentificadorXFraccion", idIdentificadorXFraccion);
        }

        public int InsertIdentificadoresXFraccion(IdentificadoresXFraccion obj)
        {
            // Unboxes the key that Insert returns. The statement must produce an int, otherwise
            // the cast throws.
            return (int)Map.Insert("InsertIdentificadoresXFraccion", obj);
        }

        public void UpdateIdentificadoresXFraccion(IdentificadoresXFraccion obj)
        {
            Map.Update("UpdateIdentificadoresXFraccion", obj);
        }

        public void DeleteIdentificadoresXFraccionByIdIdentificadorXFraccion(int idIdentificadorXFraccion)
        {
            Map.Delete("DeleteIdentificadoresXFraccionByIdIdentificadorXFraccion", idIdentificadorXFraccion);
        }

        public int GetIdClaveIdentificadorByClave(string claveIdentificador)
        {
            // Resolves a key string to its id. Because the result is a plain int, an unknown key
            // comes back as 0, not null.
            return Map.QueryForObject<int>("GetIdClaveIdentificadorByClave", claveIdentificador);
        }

        public int? SelectIdIdentificadorXFraccionByIdIdentificadorAndIdFraccionAndIdClavePedimento(IdentificadoresXFraccion obj)
        {
            // Uses int? so that a missing combination is distinguishable from a real id. For
            // example, no matching row gives null here, where an int query would give 0.
            return Map.QueryForObject<int?>("SelectIdIdentificadorXFraccionByIdIdentificadorAndIdFraccionAndIdClavePedimento", obj);
        }

        public IList<IdentificadoresXFraccion> GetIdentificadoresXFraccion(IdentificadoresXFraccion obj)
        {
            return Map.QueryForList<IdentificadoresXFraccion>("GetIdentificadoresXFraccion", obj);
        }

        public IList<int> GetListIdPartidaByFraccionNumber(IdentificadoresXFraccion obj)
        {
            // Returns only an int column, one value per matching row, and an empty list when
            // nothing matches.
            return Map.QueryForList<int>("GetListIdPartidaByFraccionNumber", obj);
        }
    }
}
