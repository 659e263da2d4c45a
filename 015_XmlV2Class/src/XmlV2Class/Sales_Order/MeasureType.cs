using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;
using Altova.TypeInfo;

namespace XmlV2Class.Sales_Order
{
public class MeasureType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get {
			return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_MeasureType]);
		}
	}

	public MeasureType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

    public enum EnumValues
    {
        eDISTANCE = 0,
        eWEIGHT = 1,
        eVOLUME = 2,
        eOTHERS = 3,
        eLENGTH = 4,
        eTIME = 5,
        eCAPACITY = 6,
        eSURFACE = 7,
        eFULL_EQUIPMENT = 8,
        eCHARTER = 9,

        Invalid = -1		// value of the last node does not match the schema
						// or the content of the last node is incomplete
    }
}

} // namespace XmlV2Class.Sales_Order
