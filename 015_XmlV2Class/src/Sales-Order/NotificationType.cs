/*
 * Wraps an XmlNode for one simple schema type, exposing its type metadata and its permitted values
 * as an enum.
 */
using System.Xml;

namespace XmlV2Class.Sales_Order
{
	public class NotificationType : Altova.Xml.TypeBase
	{
		#region Constructors
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_NotificationType]); }
		}

		public NotificationType (XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors

		public enum EnumValues {
			eEXCEPTION,
			eTRANSACTION,
			eINVITATION,
			eMESSAGE,
			/// <summary>
			/// Listed values count up from 0, so eMESSAGE is 3; Invalid is -1.
			/// </summary>
			Invalid = -1
		}
	}
}
