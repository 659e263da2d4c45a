namespace XmlV2Class.Purchase_Order {
using System.Xml;
using Altova.Types;
using Altova.Xml;

/// <summary>
/// A class representing the CriticalLevelType type.
/// </summary>
public class CriticalLevelType2 : TypeBase {

	/// <summary>
	/// Used by Altova Authentic for basic type analysis.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_CriticalLevelType2]);
		}
	}

	public CriticalLevelType2(System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

 	private void instantiateMembers() {
	}


}
}
