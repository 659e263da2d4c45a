/*
 * Wraps an XML node as a simple type; each StaticInfo read builds a fresh SimpleType from the
 * CompanyKind type-table entry.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;
namespace XmlV2Class.Pre_Packing_List_Item
{
	public class CompanyKind : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_CompanyKind]);
			}
		}

		public CompanyKind(XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			ePRODUCER, 
			eSERVICES, 
			eTRADER, 
			eTRADER___PRODUCER, 
			/// <summary>
			/// ePRODUCER is 0 through eTRADER___PRODUCER at 3, so Invalid at -1 stays outside that
			/// range.
			/// </summary>
			Invalid = -1
		};
	}
}
