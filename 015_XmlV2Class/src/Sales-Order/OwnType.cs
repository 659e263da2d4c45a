/*
 * Wraps an XmlNode for a simple schema type with two permitted values, eOWN and eTHIRD_PARTIES.
 */
using System.Xml;

namespace XmlV2Class.Sales_Order
{
	public class OwnType : Altova.Xml.TypeBase
	{
		#region Constructors
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			// Returns a fresh SimpleType on every read, built from the binder's entry for this
			// type.
			get { return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_OwnType]); }
		}

		public OwnType (XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors

		public enum EnumValues {
			eOWN,
			eTHIRD_PARTIES,
			Invalid = -1
		}
	}
}
