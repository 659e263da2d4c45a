/*
 * Data access for discharge types; the constructor names the list and single-object select
 * statements, and sets no insert, update or delete names.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class DischargeTypeDAL : GenericDAL<DischargeTypeModel, int, DischargeTypeModel>
    {
        #region Methods
        public DischargeTypeDAL()
        {
            this.selectString = "SelectDischargeType";
            this.selectObjectString = "SelectObjectDischargeType";
        }
        #endregion
    }
}
