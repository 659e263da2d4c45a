/*
 * Data access for DataSeparatedValues keyed by int; it adds nothing to GenericDAL and sets no
 * statement names.
 */
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Finders;

namespace SupplyTrack.DAL
{
    public class DataSeparatedValuesDAL : GenericDAL<DataSeparatedValues, int, DataSeparatedValues>
    {

        #region Constructor
        public DataSeparatedValuesDAL()
        {
        }
        #endregion
    }
}
