/*
 * Wraps an XML node whose value names a method of valuation, and links it to the schema simple
 * type through StaticInfo.
 */
using Altova.Xml; using Altova.Types;

namespace XmlV2Class
{
	namespace Inbox
	{
		public class MethodOfValuation : TypeBase
		{
			/// <summary>
			/// Values take 0 to 10 by position, so eREBUILT_VALUE is 5 and
			/// eREBUILT_VALUE_LAST_RESORT is 10. Inserting a member renumbers every later one.
			/// Invalid is -1.
			/// </summary>
			public enum EnumValues { eTRANSACTION_VALUE_SIMILAR_GOODS, eMERCHANTABILITY, eTRANSACTION_VALUE_OF_GOODS, eTRANSACTION_VALUE_OF_IDENTICAL_GOODS, eVALUE_OF_SALES_PRICE, eREBUILT_VALUE, eTRANSACTION_VALUE_OF_LAST_RESORT, eLAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL, eLAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE, eLAST_RESORT_UNIT_PRICE_VALUE_SALE, eREBUILT_VALUE_LAST_RESORT, Invalid = -1 };

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				// A fresh SimpleType is built from the binder entry on every access.
				get { return new Altova.Xml.Meta.SimpleType(Inbox_TypeInfo.binder.Types[Inbox_TypeInfo._altova_ti_altova_MethodOfValuation]); }
			}

			#region Constructors

			public MethodOfValuation(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#endregion

			private void instantiateMembers() {
			}

		}
	}
}
