/*
 * Wraps an XML node of an enumerated simple type with eight named values, and takes its metadata
 * from the shared Logistic_Route_TypeInfo binder.
 */
using Altova.Xml;

namespace XmlV2Class.Logistic_Route
{
	public class InvoiceType : Altova.Xml.TypeBase
	{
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
			/// Implicit numbering gives eINVOICE 0 through eREWORK 7, and Invalid stays at -1.
			/// </summary>
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_InvoiceType]);
			}
		}

		public InvoiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}
}
