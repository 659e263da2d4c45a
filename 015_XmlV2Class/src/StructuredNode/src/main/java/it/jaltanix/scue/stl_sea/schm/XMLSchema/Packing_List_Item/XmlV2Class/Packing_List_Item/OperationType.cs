/*
 * Wraps an XML node as a simple type with five enumerated values, 0 to 4, and exposes its schema
 * metadata through StaticInfo.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;
namespace XmlV2Class.Packing_List_Item
{
	public class OperationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_OperationType]);
			}
		}
		public enum EnumValues
		{
			eI = 0,
			eE = 1,
			eVN = 2,
			eCN = 3,
			eCU = 4,
			Invalid = -1
		}
		public OperationType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
		}
		
		/// <summary>
		/// Left empty because this type binds no attributes or elements.
		/// </summary>
		private void instantiateMembers() {
		}
		
	}
}
