/*
 * Wraps an XML node for a simple schema type whose value is one of three states, listed as an
 * enum.
 */
using Altova.Xml;

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]); }
		}

		public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base(init)
		{
			// Runs after base(init) has stored the node; the method body here is empty.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eAUTHORIZED,
			eREJECTED,
			ePENDING,

			Invalid = -1
		};
	} // InvoiceAuthorizationStatus
} // Purchase_Invoice_Service_Item
