using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Sales_Order_Item
{	
	/// <summary>
	/// Wraps an XML node for a simple schema type with two enumerated values. StaticInfo builds new
	/// SimpleType metadata from this type's entry in the shared binder.
	/// </summary>
	public class VendorType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_VendorType]);
			}
		}
	
		public VendorType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Real values are 0 and 1, and Invalid at -1 marks anything outside them.
		/// </summary>
		public enum EnumValues {
			eNational = 0,
			eInternational = 1,
			Invalid = -1,
		};
	}
}
