/*
 * Provides culture-aware reads of certificate-of-origin statuses on top of the generic business
 * layer. Each method creates a fresh DAL and returns its result unchanged.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class CertificateOriginStatusBLL : GenericBLL<CertificateOriginStatus, CertificateOriginStatusDAL, int, CertificateOriginStatus> 
    {
        public CertificateOriginStatusBLL(LoginInfo li) : base(li) { }
        /// <summary>
        /// Returns all statuses for the given culture string as the DAL returns them.
        /// </summary>
        public IList<CertificateOriginStatus> SelectAllCertificateOriginStatus(string culture)
        {
            CertificateOriginStatusDAL objCertificateOriginStatusDAL = new CertificateOriginStatusDAL();
            return objCertificateOriginStatusDAL.SelectAllCertificateOriginStatus(culture);
        }
        /// <summary>
        /// Internal, so only code in this assembly can look up a status by the id and language
        /// carried in obj.
        /// </summary>
        internal CertificateOriginStatus SelectCertificateOriginByIdAndLng(CertificateOriginStatus obj)
        {
            CertificateOriginStatusDAL objCertificateOriginStatusDAL = new CertificateOriginStatusDAL();
            return objCertificateOriginStatusDAL.SelectCertificateOriginByIdAndLng(obj);
        }
    }
}
