namespace XmlV2Class
{
namespace Logistic_Invoice_Item
{
using System.Xml;
using Altova.Xml;

// A type representing simpleType "PUMQuantityType"
public class PUMQuantityType2 : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_PUMQuantityType2]); } }



	public PUMQuantityType2(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	void instantiateMembers()
	{
		// Instantiate members
	}

}; // PUMQuantityType2

} // namespace Logistic_Invoice_Item
} // namespace XmlV2Class
