/*
 * Part of a partial class that adds only an empty public parameterless constructor.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace XmlV2Class.Logistic_Invoice_Item {
    public partial class Logistic_Invoice_Item_TypeInfo {
        public Logistic_Invoice_Item_TypeInfo() {
        }
    }
}
