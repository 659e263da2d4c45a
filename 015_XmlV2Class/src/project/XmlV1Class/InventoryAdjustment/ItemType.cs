/*
 * Wraps an XML node for an item type and exposes its schema simple-type description and an enum
 * where eP is 0, eM is 1 and Invalid is fixed at -1.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
using Altova.TypeInfo;
using Altova.Xml.Meta;

namespace XmlV2Class.InventoryAdjustment
{
	public class ItemType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_ItemType]);
			}
		}
	

		public enum EnumValues {
			eP,
			eM,
		
			Invalid = -1,
		}

		public ItemType(System.Xml.XmlNode node) : base(node) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}
	}
}
