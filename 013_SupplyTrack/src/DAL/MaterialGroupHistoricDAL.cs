/*
 * Provides GenericDAL operations for MaterialGroupHistoric and registers only
 * InsertMaterialGroupHistory, as the insert statement name.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class MaterialGroupHistoricDAL : GenericDAL<MaterialGroupHistoric, int, MaterialGroupHistoric>
    {
        #region CONSTRUCTOR...
        public MaterialGroupHistoricDAL()
        {
            this.insertString = "InsertMaterialGroupHistory";
        }
        #endregion
    }
}
