/*
 * Declares a partial class part holding only an empty parameterless constructor.
 */
namespace XmlV2Class.Sales_Invoice {
    public partial class Sales_Invoice_TypeInfo {

        public Sales_Invoice_TypeInfo() {
        }
    }
}
