/*
 * Wraps an XML node holding a string restricted to the EnumValues set. StaticInfo fetches the
 * ReleaseOrderType entry from the Purchase_Invoice_TypeInfo binder and returns a new SimpleType
 * around it.
 */
using System.Xml;

namespace XmlV2Class.Purchase_Invoice
{
	/* simple type altova:ReleaseOrderType/base type: xs:string */
	public class ReleaseOrderType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(
				Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_ReleaseOrderType]); }
		}

		public ReleaseOrderType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			ePURCHASE,
			eSALES,
			eRESHIPMENT,
			/// <summary>
			/// The three named values take 0, 1 and 2 in order, from ePURCHASE to eRESHIPMENT,
			/// while Invalid is -1.
			/// </summary>
			Invalid = -1
		}
	} // ReleaseOrderType
} // XmlV2Class.Purchase_Invoice
