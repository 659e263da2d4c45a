namespace XmlV2Class.Purchase_Order {
using System.Xml;
using Altova.Types;
using Altova.Xml;

/// <summary>
/// A class representing the CompanyPartNumberType type.
/// </summary>
public class CompanyPartNumberType4 : TypeBase {

	/// <summary>
	/// Used by Altova Authentic for basic type analysis.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_CompanyPartNumberType4]);
		}
	}

	public CompanyPartNumberType4(System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

 	private void instantiateMembers() {
	}


}
}
