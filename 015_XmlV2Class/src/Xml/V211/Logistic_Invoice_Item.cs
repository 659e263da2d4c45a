/*
 * Wraps XML nodes as two simple types, each with a fixed enumeration of allowed values and static
 * schema metadata looked up from the shared type table.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Types;

namespace XmlV2Class.Logistic_Invoice_Item
{
	#region Simple types

	public class ChargeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Members take values 0 to 19 in declaration order, so eAIR is 0 and eFCR is 19; Invalid
		/// is set to -1 so it stays outside that range.
		/// </summary>
		public enum EnumValues {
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
			Invalid = -1
		}

		/// <summary>
		/// Each get builds a new SimpleType from the binder entry at this type's index; `new` hides
		/// the base member.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ChargeType]); }
		}

		// Constructor
		public ChargeType(System.Xml.XmlNode init) : base(init)  { instantiateMembers(); }

		void instantiateMembers()
		{
		}
	}
	public class CompanyKind : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Here ePRODUCER is 0 through eTRADER_PRODUCER at 3, with Invalid at -1.
		/// </summary>
		public enum EnumValues {
			ePRODUCER,
			eSERVICES,
			eTRADER,
			eTRADER_PRODUCER,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_CompanyKind]); }
		}

		// Constructor
		public CompanyKind(System.Xml.XmlNode init) : base(init)  { instantiateMembers(); }

		void instantiateMembers()
		{
		}
	}
	#endregion
} // namespace XmlV2Class.Logistic_Invoice_Item
