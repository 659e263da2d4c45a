/*
 * Wraps an XmlNode for a two-valued simple schema type whose enum values are eM and eS.
 */
using System.Xml;

namespace XmlV2Class.Sales_Order
{
	public class OrderClassification : Altova.Xml.TypeBase
	{
		#region Constructors
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_OrderClassification]); }
		}

		public OrderClassification (XmlNode init) : base(init)
		{
			// The called method is empty, so construction only passes the node to the base.
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors

		public enum EnumValues {
			eM,
			eS,
			Invalid = -1
		}
	}
}
