/*
 * Wraps an XML node holding a MethodOfValuation value. StaticInfo returns a new SimpleType on
 * every get, built from this type's entry in Service_TypeInfo.binder.Types.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type MethodOfValuation.</summary>
	public class MethodOfValuation : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_MethodOfValuation]);}
		}
		
		/// <summary>
		/// Values follow declaration order: eTRANSACTION_VALUE_SIMILAR_GOODS is 0 and
		/// eREBUILT_VALUE_LAST_RESORT is 10. Inserting a name shifts every later number, while
		/// Invalid stays -1.
		/// </summary>
		public enum EnumValues
		{
			eTRANSACTION_VALUE_SIMILAR_GOODS,
			eMERCHANTABILITY,
			eTRANSACTION_VALUE_OF_GOODS,
			eTRANSACTION_VALUE_OF_IDENTICAL_GOODS,
			eVALUE_OF_SALES_PRICE,
			eREBUILT_VALUE,
			eTRANSACTION_VALUE_OF_LAST_RESORT,
			eLAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL,
			eLAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE,
			eLAST_RESORT_UNIT_PRICE_VALUE_SALE,
			eREBUILT_VALUE_LAST_RESORT,
			Invalid = -1,
		}
		
		public MethodOfValuation(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
