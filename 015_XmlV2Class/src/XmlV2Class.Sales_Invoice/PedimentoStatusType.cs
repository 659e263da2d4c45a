namespace XmlV2Class.Sales_Invoice
{
	using System;

	///<summary>Represents a type declared in the schema. (Schema Type binding class.)</summary>
	public class PedimentoStatusType : Altova.Xml.TypeBase
	{
		///<summary>This method is deprecated. Use the TypeInfo property instead.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_PedimentoStatusType]);
			}
		}


		///<summary>Used to initialize a type. Creates a binding type instance on top of given Xml node.</summary>
		public PedimentoStatusType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			e0 = 0,
			e1 = 1,
			e2 = 2,
			e3 = 3,
			e4 = 4,
			e5 = 5,
			e6 = 6,
			e7 = 7,
			Invalid = -1
		}

	}
}
