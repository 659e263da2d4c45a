/*
 * Data access for QualityRejectionWebService keyed by int with WMSRejection as the third type
 * argument; the constructor sets only the inherited select statement name.
 */
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Finders;

namespace SupplyTrack.DAL
{
    public class QualityRejectionWebServiceDAL : GenericDAL<QualityRejectionWebService, int, WMSRejection>
    {
        #region Constructor
        public QualityRejectionWebServiceDAL()
        {
            selectString = "selectQualityRejection";
        }
        #endregion
    }
}
