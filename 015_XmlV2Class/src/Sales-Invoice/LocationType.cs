/*
 * Wraps an XML node for a simple type whose allowed values form an enum, with no attribute or
 * element members bound.
 */
using Altova.Xml;

namespace XmlV2Class.Sales_Invoice
{
public class LocationType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
		    return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_LocationType]);
		}
	}
	public enum EnumValues
	{
		eFOR,
		eCOM,
		eWDC,
		eCBW,
		eMIX,
		eTCL,
		eCLI,
		eSUP,
		eCUS,
		/// <summary>
		/// The nine codes take 0 to 8 implicitly, so -1 stays outside that range.
		/// </summary>
		Invalid = -1
	}

	public LocationType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}
}

}
