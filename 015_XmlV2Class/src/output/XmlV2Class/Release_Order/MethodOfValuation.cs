/*
 * Wraps an XmlNode that holds a MethodOfValuation simple-type value; it declares no members, so
 * instantiateMembers does nothing, and the nested EnumValues enum names the eleven values as
 * indices 0 to 10.
 */
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Release_Order
{
	///<summary>A class representing simple type MethodOfValuation</summary>
	public class MethodOfValuation : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Gets the metadata information of this type in the form of an Altova.Xml.Meta.SimpleType object.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
		  get {
			return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[(int)Release_Order_TypeInfo._altova_ti_altova_MethodOfValuation]);
		  }
		}
		
		public MethodOfValuation(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		public enum EnumValues : int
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
		/// <summary>
		/// Invalid is -1, outside the 0-based range of the real entries, so it never collides with
		/// a valid index.
		/// </summary>
		Invalid = -1,
	}

		}
}
