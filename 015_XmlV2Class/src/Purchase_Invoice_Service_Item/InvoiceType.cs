/*
 * Wraps an XML node for a simple schema type whose allowed kinds are the eight named values of
 * EnumValues, with type metadata from the shared binder.
 */
using Altova.Xml;

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	public class InvoiceType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_InvoiceType]); }
		}

		public InvoiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eINVOICE,
			eSCM_INVOICE,
			eDEBIT_MEMO,
			eCREDIT_MEMO,
			ePROFORMA,
			ePARTIAL_DELIVERY,
			eVIRTUAL_TRANSFERENCE,
			eREWORK,

			/// <summary>
			/// -1 sits below the implicit range 0 to 7.
			/// </summary>
			Invalid = -1
		};
	} // InvoiceType
} // Purchase_Invoice_Service_Item
