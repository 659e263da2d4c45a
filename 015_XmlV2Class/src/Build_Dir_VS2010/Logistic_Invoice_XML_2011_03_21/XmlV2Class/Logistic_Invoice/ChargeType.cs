/*
 * Wraps an XML node as a value of a simple schema type whose permitted codes are listed in
 * EnumValues; StaticInfo looks up the type's description in the shared Logistic_Invoice_TypeInfo
 * binder table.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Logistic_Invoice
{
	#region ChargeType

	public class ChargeType : Altova.Xml.TypeBase
	{		
		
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
			/// Kept at -1 so it never clashes with the listed codes, which are numbered 0 to 19 in
			/// declaration order.
			/// </summary>
			Invalid = -1
		};

		#region Constructors and Destructors
		public ChargeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{
		}

		#region Add static info
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get	{ return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ChargeType]); }
		}

		#endregion // Add static info
	}
	#endregion // ChargeType
}
