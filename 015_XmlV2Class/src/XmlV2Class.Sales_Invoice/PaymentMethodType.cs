namespace XmlV2Class.Sales_Invoice
{
	using System;

	///<summary>Represents a type declared in the schema. (Schema Type binding class.)</summary>
	public class PaymentMethodType : Altova.Xml.TypeBase
	{
		///<summary>This method is deprecated. Use the TypeInfo property instead.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_PaymentMethodType]);
			}
		}


		///<summary>Used to initialize a type. Creates a binding type instance on top of given Xml node.</summary>
		public PaymentMethodType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			e0 = 0,
			e2 = 1,
			e4 = 2,
			e5 = 3,
			e6 = 4,
			e7 = 5,
			e8 = 6,
			e9 = 7,
			e10 = 8,
			e11 = 9,
			e12 = 10,
			e13 = 11,
			e14 = 12,
			e15 = 13,
			e16 = 14,
			e18 = 15,
			e19 = 16,
			e20 = 17,
			e21 = 18,
			Invalid = -1
		}

	}
}
