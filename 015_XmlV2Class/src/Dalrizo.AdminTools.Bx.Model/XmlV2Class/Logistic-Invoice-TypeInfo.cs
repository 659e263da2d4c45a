using System.Xml.Serialization;
namespace XmlV2Class.Logistic_Invoice {
	public partial class Logistic_Invoice_TypeInfo {
	}
}
