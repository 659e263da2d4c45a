/*
 * Wraps XML nodes as two simple types, each taking its metadata from the shared type-info binder
 * at a fixed index and listing its allowed values as an enum.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.Xml.Meta;

namespace XmlV2Class.Pre_Packing_List
{
	public class ChargeType : TypeBase
	{
		public static SimpleType StaticInfo
		{
			get
			{
				// A new SimpleType is built on every read, from the binder's Types array at this
				// type's index.
				return new SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ChargeType]);
			}
		}

		public ChargeType( System.Xml.XmlNode init ) : base( init )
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
			/// Invalid is set to -1 so it stays outside the zero-based numbers of the values above.
			/// </summary>
			Invalid = -1
		}
	}

	public class CompanyKind : TypeBase
	{
		public static SimpleType StaticInfo
		{
			get
			{
				return new SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_CompanyKind]);
			}
		}

		public CompanyKind( System.Xml.XmlNode init ) : base( init )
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
			Invalid = -1
		}
	}
}
