/*
 * Binds the generic data-access base to CertificateOfOriginConfig by naming its mapped insert,
 * update, physical-delete and select statements, and adds no behaviour of its own.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
namespace SupplyTrack.DAL {
    public class CertificateOfOriginConfigDAL : GenericDAL<CertificateOfOriginConfig, int, CertificateOfOriginConfig> {
        public CertificateOfOriginConfigDAL() {
            insertString = "InsertCertificateOfOriginConfig";
            updateString = "UpdateCertificateOfOriginConfig";
            physicalDeleteObjectString = "DeleteCertificateOfOriginConfig";
            selectString = "SelectCertificateOfOriginConfig";
        }
    }
}
