// Written for the build: data access of CertificateOriginStatus (its statements in the CertificateOriginStatus SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Reads CertificateOriginStatus rows either by culture or by matching a passed object. Writes
    /// in this class go only through the statement ids set in the constructor.
    /// </summary>
    public class CertificateOriginStatusDAL : GenericDAL<CertificateOriginStatus, int, CertificateOriginStatus>
    {
        public CertificateOriginStatusDAL()
        {
            selectString = "SelectCertificateOriginStatus";
            selectObjectString = "SelectObjectCertificateOriginStatus";
            insertString = "InsertObjectCertificateOriginStatus";
            updateString = "UpdateObjectCertificateOriginStatus";
            physicalDeleteString = "PhysicalDeleteCertificateOriginStatus";
        }

        /// <summary>
        /// The culture string alone is the statement parameter. The next query instead passes a
        /// whole object, so several of its properties can fill placeholders.
        /// </summary>
        public IList<CertificateOriginStatus> SelectAllCertificateOriginStatus(string culture)
        {
            return Map.QueryForList<CertificateOriginStatus>("SelectAllCertificateOriginStatus", culture);
        }

        public CertificateOriginStatus SelectCertificateOriginByIdAndLng(CertificateOriginStatus obj)
        {
            return Map.QueryForObject<CertificateOriginStatus>("SelectCertificateOriginByIdAndLng", obj);
        }
    }
}
