/*
 * Data access for AgenteAduanal records, built on the generic DAL and set up only by naming its
 * mapped statements.
 */
using System;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
namespace SupplyTrack.DAL
{
    /// <summary>
    /// AgenteAduanal Data Access Layer
    /// </summary>
    public class AgenteAduanalDAL : GenericDAL<AgenteAduanal, Int32, EntidadFinder>
    {

        /// <summary>
        /// Assigns a statement name for each inherited operation; deletion is logical, and no
        /// physical delete name is set.
        /// </summary>
        public AgenteAduanalDAL()
            : base()
        {
            selectString = "SelectAgenteAduanal";
            selectObjectString = "SelectObjectAgenteAduanal";
            insertString = "InsertObjectAgenteAduanal";
            updateString = "UpdateObjectAgenteAduanal";
            logicalDeleteString = "LogicalDeleteObjectAgenteAduanal";
        }
    }
}
