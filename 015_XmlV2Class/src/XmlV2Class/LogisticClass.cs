namespace XmlV2Class.Logistic_Invoice
{
	using global::System;
	using global::System.Xml;
	using global::System.Text;
	using Altova.Xml;
	using global::System.Collections;
	
	
	
	
	/// <summary>Represents enumeration facet(s) of simple type PaymentType</summary>
	public class PaymentType : TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_PaymentType]);
			}
		}
		
		/// <summary>Initializes a new instance of the XmlV2Class.Logistic_Invoice.PaymentType class.</summary>
		public PaymentType(XmlNode init) : 
				base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			/// <summary>Enumeration value "eP"</summary>
			eP,
			/// <summary>Enumeration value "eC"</summary>
			eC,
			Invalid = -1
		}
	}
}
