/*
 * Wraps an XML node for an invoice status and exposes its schema simple-type description and an
 * enum whose implicit values are eACTIVE 0, eCLOSED 1 and eCANCELED 2, with Invalid fixed at -1.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
using Altova.TypeInfo;
using Altova.Xml.Meta;

namespace XmlV2Class.InventoryAdjustment
{
	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_InvoiceStatus]);
			}
		}
	

		public enum EnumValues {
			eACTIVE,
			eCLOSED,
			eCANCELED,
		
			Invalid = -1,
		}

		public InvoiceStatus(System.Xml.XmlNode node) : base(node) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}
	}
}
