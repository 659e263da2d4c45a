/*
 * Wraps an XML node whose string value comes from the set listed in EnumValues. StaticInfo builds
 * a new SimpleType around the binder's RegimenType entry on every read.
 */
using System.Xml;

namespace XmlV2Class.Purchase_Invoice
{
	/* simple type altova:RegimenType/base type: xs:string */
	public class RegimenType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(
				Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_RegimenType]); }
		}

		public RegimenType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			eIMD,
			eEXD,
			eITR,
			eITE,
			eETR,
			eETE,
			eDFI,
			eRFE,
			eTRA,
			eRFS,
			/// <summary>
			/// The members number up from eIMD as 0 to eRFS as 9 by declaration order, and Invalid
			/// sits outside that range at -1.
			/// </summary>
			Invalid = -1
		}
	} // RegimenType
} // XmlV2Class.Purchase_Invoice
