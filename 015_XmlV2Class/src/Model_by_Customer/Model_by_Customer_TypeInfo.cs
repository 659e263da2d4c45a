using System.Xml.Serialization;

namespace XmlV2Class.Model_by_Customer {
    public partial class Model_by_Customer_TypeInfo {
    }
}
