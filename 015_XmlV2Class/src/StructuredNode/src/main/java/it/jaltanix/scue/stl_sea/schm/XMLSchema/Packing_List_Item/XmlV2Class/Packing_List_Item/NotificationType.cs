/*
 * Wraps an XML node as a simple type with four enumerated values, numbered 0 to 3.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;
namespace XmlV2Class.Packing_List_Item
{
	public class NotificationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_NotificationType]);
			}
		}
		public enum EnumValues
		{
			eEXCEPTION = 0,
			eTRANSACTION = 1,
			eINVITATION = 2,
			eMESSAGE = 3,
			/// <summary>
			/// Sentinel at -1, below every real value.
			/// </summary>
			Invalid = -1
		}
		public NotificationType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
	}
}
