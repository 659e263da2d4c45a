/*
 * Wraps an XmlNode for a simple type and defines no accessors; its StaticInfo builds a new
 * SimpleType from the binder entry for this type on each call.
 */
namespace XmlV2Class.Sales_Order
{
	public class ISOCountryType6 : Altova.Xml.TypeBase
	{
		#region StaticInfo read-only property
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ISOCountryType6]);
			}
		}
		#endregion
		
		public ISOCountryType6(System.Xml.XmlNode init) : base(init) {
					
			instantiateMembers();
					
		}
		
		private void instantiateMembers()
		{
		}
		
	} // ISOCountryType6

} // namespace XmlV2Class.Sales_Order
