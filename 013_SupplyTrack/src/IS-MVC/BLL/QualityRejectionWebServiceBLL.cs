/*
 * Business class for quality-rejection web service records; all its behaviour comes from
 * GenericBLL, with WMSRejection as the finder.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class QualityRejectionWebServiceBLL : GenericBLL<QualityRejectionWebService, QualityRejectionWebServiceDAL, int, WMSRejection>
    {
        public QualityRejectionWebServiceBLL(LoginInfo info)
            : base(info) { }
    }
}
