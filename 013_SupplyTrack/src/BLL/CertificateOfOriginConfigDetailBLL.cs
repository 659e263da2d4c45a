/*
 * Binds CertificateOfOriginConfigDetail to its DAL through the generic business layer and adds no
 * logic.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class CertificateOfOriginConfigDetailBLL : GenericBLL<CertificateOfOriginConfigDetail, CertificateOfOriginConfigDetailDAL, int, CertificateOfOriginConfigDetail>
    {
        public CertificateOfOriginConfigDetailBLL(LoginInfo li) : base(li) { }
    }
}
