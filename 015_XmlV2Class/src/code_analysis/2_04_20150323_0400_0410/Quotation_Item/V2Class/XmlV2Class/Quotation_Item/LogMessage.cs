/*
 * Represents a log message code as a simple-type XML value wrapped around an existing node, with
 * its allowed codes listed in EnumValues. StaticInfo builds a new schema type description from the
 * shared type binder on every read.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;
using Altova.TypeInfo;

namespace XmlV2Class.Quotation_Item
{
	public class LogMessage : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
		                            eERROR = 0,
		                            eOK = 1,
		                            eUSER_PASSWORD_NOT_AUTHORIZED = 2,
		                            eXML_NOT_VALID = 3,
		                            Invalid = -1
		}




		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {	return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_LogMessage]); }
		}


		public LogMessage(XmlNode init) : base(init) { instantiateMembers();}
		
		
		private void instantiateMembers()
		{
		}
	}
}
