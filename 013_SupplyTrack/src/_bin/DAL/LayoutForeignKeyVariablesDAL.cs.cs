/*
 * Data access for layout foreign-key variables. The mapper field comes from the generic base, and
 * the one query method returns the rows that the mapped statement SelectForeignKeyVariables gives
 * for the finder.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Description r&#233;sum&#233;e de LayoutForeignKeyVariablesDAL.
    /// </summary>
    public class LayoutForeignKeyVariablesDAL : GenericDAL<LayoutForeignKeyVariables, int, LayoutForeignKeyVariablesFinder>
    {
        public LayoutForeignKeyVariablesDAL()
        {
        }

        /// <summary>
        /// M&#233;todo para encontrar listado de items
        /// </summary>
        public IList<LayoutForeignKeyVariables> SelectForeignKeyVariables(LayoutForeignKeyVariablesFinder param)
        {
            // The mapper instance is fetched on the first call, while the field is null.
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<LayoutForeignKeyVariables>("SelectForeignKeyVariables", param);
        }
    }
}
