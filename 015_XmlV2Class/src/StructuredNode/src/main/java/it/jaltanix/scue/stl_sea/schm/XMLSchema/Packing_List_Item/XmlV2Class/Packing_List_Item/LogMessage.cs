/*
 * Wraps an XML node as a schema simple type with four enumerated values. StaticInfo builds a fresh
 * metadata object from the shared binder table on every read.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;
namespace XmlV2Class.Packing_List_Item
{
	public class LogMessage : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_LogMessage]);
			}
		}
		public enum EnumValues
		{
			eERROR = 0,
			eOK = 1,
			eUSER_PASSWORD_NOT_AUTHORIZED = 2,
			eXML_NOT_VALID = 3,
			/// <summary>
			/// Sentinel value that lies outside the 0-based range of the real values.
			/// </summary>
			Invalid = -1
		}
		public LogMessage(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
	}
}
