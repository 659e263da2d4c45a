namespace XmlV2Class
{
namespace Logistic_Invoice_Item
{
using System.Xml;
using Altova.Xml;

// A type representing simpleType "OrderNumberType"
public class OrderNumberType2 : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_OrderNumberType2]); } }



	public OrderNumberType2(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	void instantiateMembers()
	{
		// Instantiate members
	}

}; // OrderNumberType2

} // namespace Logistic_Invoice_Item
} // namespace XmlV2Class
