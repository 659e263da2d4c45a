/*
 * Data access for NumberPattern that customises GenericDAL only by naming the list select and the
 * by-ID select statements.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class NumberPatternDAL : GenericDAL<NumberPattern, int, NumberPatternFinder>
    {
        #region Constructors
        public NumberPatternDAL()
            : base()
        {
            this.selectString = "SelectNumberPattern";
            this.selectObjectString = "SelectNumberPatternByID";
        }

        #endregion

    }
}
