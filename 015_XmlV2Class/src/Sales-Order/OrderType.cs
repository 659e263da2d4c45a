/*
 * Wraps an XmlNode for a simple schema type whose permitted values are eOPEN and eCLOSED.
 */
using System.Xml;

namespace XmlV2Class.Sales_Order
{
	public class OrderType : Altova.Xml.TypeBase
	{
		#region Constructors
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_OrderType]); }
		}

		public OrderType (XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors

		public enum EnumValues {
			eOPEN,
			eCLOSED,
			/// <summary>
			/// Invalid is -1, below eOPEN (0) and eCLOSED (1), so it never collides with a listed
			/// value.
			/// </summary>
			Invalid = -1
		}
	}
}
