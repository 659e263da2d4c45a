/*
 * Wraps the sales invoice XML values CostMethod, CostType and CriteriaPreferential, each binding
 * an XmlNode through the base class, looking up its metadata in the shared type binder and listing
 * its allowed literals in an enum.
 */
using System.Xml.XPath;

namespace XmlV2Class
{
	namespace Sales_Invoice
	{
		public class CostMethod : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					// Builds a new SimpleType on every get from this type's entry in the shared
					// binder table.
					return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CostMethod]);
				}
			}


			public CostMethod(System.Xml.XmlNode init) : base(init)
			{
				// Runs after the base constructor has taken the node, and has nothing to set up
				// here.
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			public enum EnumValues
			{ 
				eNC,	//NC
				eNO,	//NO
				 /// <summary>
				 /// Invalid is -1 so it cannot clash with the listed values, which count from 0:
				 /// eNC is 0 and eNO is 1.
				 /// </summary>
				 Invalid = -1
			}
		} // CostMethod

		public class CostType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CostType]);
				}
			}


			public CostType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			public enum EnumValues
			{ 
				ePER,	//PER
				eFLAT,	//FLAT
				 Invalid = -1
			}
		} // CostType

		public class CriteriaPreferential : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CriteriaPreferential]);
				}
			}


			public CriteriaPreferential(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			public enum EnumValues
			{ 
				eA,	//A
				eB,	//B
				eC,	//C
				eD,	//D
				eE,	//E
				eF,	//F
				eG,	//G
				 /// <summary>
				 /// A to G take 0 through 6 in order, so reordering them changes their numbers.
				 /// </summary>
				 Invalid = -1
			}
		} // CriteriaPreferential
	}
}
