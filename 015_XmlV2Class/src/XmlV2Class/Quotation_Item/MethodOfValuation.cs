/*
 * Wraps an XML node as a simple schema value for method of valuation, describing its schema type
 * through StaticInfo and listing its allowed choices in EnumValues.
 */
namespace XmlV2Class.Quotation_Item
{
	using Altova.Types;
	using Altova.Xml;
	

	public class MethodOfValuation : Altova.Xml.TypeBase {
		/// <summary>
		/// Each read builds a new SimpleType from the binder's Types entry at this class's index.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_MethodOfValuation]); }
		}
		#region Constructors
		public MethodOfValuation(System.Xml.XmlNode init) : base(init) { 
			instantiateMembers();
		}

			#endregion

		#region "SimpleType Members"

		private void instantiateMembers() {
		}
		#endregion
		/// <summary>
		/// The choices are numbered 0 to 10 in declaration order, and Invalid is -1, outside that
		/// range.
		/// </summary>
		public enum EnumValues
		{
			eTRANSACTION_VALUE_SIMILAR_GOODS = 0,
			eMERCHANTABILITY = 1,
			eTRANSACTION_VALUE_OF_GOODS = 2,
			eTRANSACTION_VALUE_OF_IDENTICAL_GOODS = 3,
			eVALUE_OF_SALES_PRICE = 4,
			eREBUILT_VALUE = 5,
			eTRANSACTION_VALUE_OF_LAST_RESORT = 6,
			eLAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL = 7,
			eLAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE = 8,
			eLAST_RESORT_UNIT_PRICE_VALUE_SALE = 9,
			eREBUILT_VALUE_LAST_RESORT = 10,
			Invalid= -1
		}}
}
