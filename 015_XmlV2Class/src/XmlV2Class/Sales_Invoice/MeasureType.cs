/*
 * Wraps an XML node as a simple-typed value, naming ten possible values in an enum and an Invalid
 * value at -1.
 */
namespace XmlV2Class.Sales_Invoice
{
	public class MeasureType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eDISTANCE,
			eWEIGHT,
			eVOLUME,
			eOTHERS,
			eLENGTH,
			eTIME,
			eCAPACITY,
			eSURFACE,
			eFULL_EQUIPMENT,
			eCHARTER,

			Invalid = -1,
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Each access builds a new SimpleType around the binder's type-table entry at this
				// type's index.
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_MeasureType]);
			}
		}

		public MeasureType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // MeasureType
}
