/*
 * Wraps two schema simple types, charge codes and company kinds, as TypeBase subclasses over an
 * XmlNode. Each reads its schema metadata from the shared binder's type table and lists allowed
 * values as an enum ending in Invalid = -1.
 */
namespace XmlV2Class.Sales_Order {

	using Altova.Xml;

	public class ChargeType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// A new SimpleType is built on every get from the binder entry at this type's
				// index constant.
				return new Altova.Xml.Meta.SimpleType(XmlV2Class.Sales_Order.Sales_Order_TypeInfo.binder.Types[XmlV2Class.Sales_Order.Sales_Order_TypeInfo._altova_ti_altova_ChargeType]);
			}
		}

		public enum EnumValues
		{
			eAIR,
			eBLK,
			eBBK,
			eLSE2,
			eULD,
			eLQD,
			eMAI,
			eOBC,
			eUNA,
			eOTH,
			eCHA,
			eFTL,
			eLTL,
			eFER,
			eCON,
			eCOM,
			eFCL,
			eLCL,
			eCLR,
			eFCR,

			/// <summary>
			/// Listed values count up from 0, so eAIR is 0 and eFCR is 19, leaving -1 outside that
			/// range.
			/// </summary>
			Invalid = -1	// XmlV2Class.Sales_Order.ChargeType.Invalid
		};

		public ChargeType(System.Xml.XmlNode init)
			: base(init)
		{
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}
	} // End ChargeType class definition


	public class CompanyKind : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(XmlV2Class.Sales_Order.Sales_Order_TypeInfo.binder.Types[XmlV2Class.Sales_Order.Sales_Order_TypeInfo._altova_ti_altova_CompanyKind]);
			}
		}

		public enum EnumValues
		{
			ePRODUCER,
			eSERVICES,
			eTRADER,
			eTRADER_PRODUCER,
	
			/// <summary>
			/// Here the values run from 0 for ePRODUCER to 3 for eTRADER_PRODUCER.
			/// </summary>
			Invalid = -1	// XmlV2Class.Sales_Order.CompanyKind.Invalid
		};

		public CompanyKind(System.Xml.XmlNode init)
			: base(init)
		{
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}
	} // End CompanyKind class definition

} // End namespace Sales_Order
