/*
 * Wraps an XML node for an invoice authorization status and exposes its schema simple-type
 * description and an enum of allowed values: eAUTHORIZED is 0, eREJECTED 1 and ePENDING 2, with
 * Invalid fixed at -1.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
using Altova.TypeInfo;
using Altova.Xml.Meta;

namespace XmlV2Class.InventoryAdjustment
{
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);
			}
		}
	

		public enum EnumValues {
			eAUTHORIZED,
			eREJECTED,
			ePENDING,
		
			Invalid = -1,
		}

		public InvoiceAuthorizationStatus(System.Xml.XmlNode node) : base(node) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}
	}
}
