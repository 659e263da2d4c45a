namespace XmlV2Class
{
namespace Logistic_Invoice_Item
{
using System.Xml;
using Altova.Xml;

// A type representing simpleType "CommentsType"
public class CommentsType4 : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_CommentsType4]); } }



	public CommentsType4(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	void instantiateMembers()
	{
		// Instantiate members
	}

}; // CommentsType4

} // namespace Logistic_Invoice_Item
} // namespace XmlV2Class
