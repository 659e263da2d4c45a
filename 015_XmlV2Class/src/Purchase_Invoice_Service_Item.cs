/*
 * Two schema simple types are wrapped as classes over XML nodes; each one builds its metadata from
 * the shared binder table and lists its allowed values as an enum.
 */
using System.Xml;
using System.Xml.Serialization;

using Altova.Xml;

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	#region ChargeType class
	
	public class ChargeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// A new metadata wrapper is built on every read, looked up in the shared binder
				// type table by this type's index constant.
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ChargeType]);
			}
		}
		public ChargeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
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
			/// Invalid is fixed at -1 so it can't clash with the listed values, which count up from
			/// zero: eAIR is 0 and eFCR is 19.
			/// </summary>
			Invalid = -1
		}
	}
	#endregion

	#region CompanyKind class
	
	public class CompanyKind : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_CompanyKind]);
			}
		}
		public CompanyKind(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			ePRODUCER,
			eSERVICES,
			eTRADER,
			eTRADER___PRODUCER,
			/// <summary>
			/// The listed values are numbered 0 to 3 in declaration order, from ePRODUCER to
			/// eTRADER___PRODUCER.
			/// </summary>
			Invalid = -1
		}
	}
	#endregion
	
}
