using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;
using Altova.TypeInfo;

namespace XmlV2Class.Sales_Order
{
public class MethodOfValuation : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get {
			return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_MethodOfValuation]);
		}
	}

	public MethodOfValuation(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

    public enum EnumValues
    {
        eTVS = 0,
        eCV = 1,
        eTV = 2,
        eTVI = 3,
        eUPVS = 4,
        eRV = 5,
        eLR = 6,

        Invalid = -1		// value of the last node does not match the schema
						// or the content of the last node is incomplete
    }
}

} // namespace XmlV2Class.Sales_Order
