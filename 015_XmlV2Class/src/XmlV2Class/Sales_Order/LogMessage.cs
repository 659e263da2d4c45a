using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;
using Altova.TypeInfo;

namespace XmlV2Class.Sales_Order
{
public class LogMessage : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get {
			return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_LogMessage]);
		}
	}

	public LogMessage(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

    public enum EnumValues
    {
        eERROR = 0,
        eOK = 1,
        eUSER_PASSWORD_NOT_AUTHORIZED = 2,
        eXML_NOT_VALID = 3,

        Invalid = -1		// value of the last node does not match the schema
						// or the content of the last node is incomplete
    }
}

} // namespace XmlV2Class.Sales_Order
