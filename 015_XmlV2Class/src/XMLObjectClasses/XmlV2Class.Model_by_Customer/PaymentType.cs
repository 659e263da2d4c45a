/*
 * Wraps an XML node holding a PaymentType value; StaticInfo rebuilds its SimpleType metadata from
 * the binder's type table on each read.
 */
namespace XmlV2Class.Model_by_Customer
{
	
	///<summary>Generated from named simple type PaymentType.</summary>
	public class PaymentType : Altova.Xml.TypeBase
	{
		
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_PaymentType]); }
		}

		public PaymentType(System.Xml.XmlNode init) : base(init) 
		{ 	instantiateMembers(); }

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eP = 0, 
			eC = 1, 
			/// <summary>
			/// Invalid is -1, apart from the two codes at 0 and 1.
			/// </summary>
			Invalid = -1,
		};

	}

}
