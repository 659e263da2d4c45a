/*
 * Declares a partial class whose parameterless constructor has an empty body.
 */
namespace XmlV2Class.CertificateOfOriginHeader {
    public partial class CertificateOfOriginHeader_TypeInfo {
        
        public CertificateOfOriginHeader_TypeInfo() {
        }
    }
}
