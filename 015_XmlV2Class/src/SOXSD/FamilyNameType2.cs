/*
 * Simple-type wrapper around an XmlNode with no value accessors; StaticInfo creates a new
 * SimpleType from this type's entry in the binder each time it is read.
 */
namespace XmlV2Class.Sales_Order
{
	public class FamilyNameType2 : Altova.Xml.TypeBase
	{
		#region StaticInfo read-only property
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_FamilyNameType2]);
			}
		}
		#endregion
		
		public FamilyNameType2(System.Xml.XmlNode init) : base(init) {
					
			instantiateMembers();
					
		}
		
		private void instantiateMembers()
		{
		}
		
	} // FamilyNameType2

} // namespace XmlV2Class.Sales_Order
