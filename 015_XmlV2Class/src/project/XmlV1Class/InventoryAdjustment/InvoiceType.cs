/*
 * Wraps an XML node for an invoice type and exposes its schema simple-type description plus an
 * enum of its allowed values.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
using Altova.TypeInfo;
using Altova.Xml.Meta;

namespace XmlV2Class.InventoryAdjustment
{
	public class InvoiceType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_InvoiceType]);
			}
		}
	

		/// <summary>
		/// Values count up from eINVOICE 0 to eREWORK 7 in declaration order, so inserting a member
		/// renumbers every member after it, while Invalid stays -1.
		/// </summary>
		public enum EnumValues {
			eINVOICE,
			eSCM_INVOICE,
			eDEBIT_MEMO,
			eCREDIT_MEMO,
			ePROFORMA,
			ePARTIAL_DELIVERY,
			eVIRTUAL_TRANSFERENCE,
			eREWORK,
		
			Invalid = -1,
		}

		public InvoiceType(System.Xml.XmlNode node) : base(node) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}
	}
}
