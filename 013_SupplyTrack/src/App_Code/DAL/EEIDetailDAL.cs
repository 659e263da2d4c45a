/*
 * Points the generic data layer for EEIDetail at the mapped statements it uses for list select,
 * single-object select, insert and update, set by name in the constructor.
 */
using System.Web;

using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class EEIDetailDAL : GenericDAL<SupplyTrack.Objects.EEIDetail, int, SupplyTrack.Objects.EEIDetailFinder>
    {
        #region Constructores

        public EEIDetailDAL()
        {
            selectString = "SelectEEIDetail";
            selectObjectString = "SelectObjectEEIDetail";
            insertString = "InsertEEIDetail";
            updateString = "UpdateEEIDetail";
        }

        #endregion
    }
}
