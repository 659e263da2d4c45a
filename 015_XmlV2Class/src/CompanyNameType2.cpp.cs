/*
 * Wraps an XML node of the simple company-name type, offering only a constructor and a SimpleType
 * descriptor that is built anew from the shared binder's type table on each read.
 */
namespace XmlV2Class.Sales_Order_Item {
	using global::System;
	using global::System.Xml;
	using global::System.Collections;
	using global::Altova.Types;
	using global::Altova.Xml;
	using global::Altova.TypeInfo;
	
	public class CompanyNameType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType ( Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CompanyNameType2]);
			}
		}	
		public CompanyNameType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
}
