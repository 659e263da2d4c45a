using System;

namespace XmlV2Class
{
	namespace Purchase_Order_Item
	{

using Altova;
using Altova.Xml;
using Altova.Types;

		///<summary>This type is derived from xs:string, and is used for the element "PackageUseType"</summary>
		public class PackageUseType : Altova.Xml.TypeBase
		{
			/// <summary>Shortcut to access meta information of this type</summary><hideinheritedmembers/>
			public static new Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_PackageUseType]);
				}
			}
			#region Construction
			
			/// <summary>Creates a new instance of this type (PackageUseType)</summary>
			/// <param name="init">The <see cref="System.Xml.XmlNode"/> from which the instance should be initialized.</param>
			public PackageUseType(System.Xml.XmlNode init) : base(init) {
				instantiateMembers();
			}
			#endregion
			#region Type members
		
			private void instantiateMembers() {
			}
			#endregion
			#region EnumValues
			/// <summary>Defines constants for values that are enumerated with the "enumeration" facet.</summary>
			public enum EnumValues {
				///<summary>Value of Enumeration constant eREUSABLE</summary>
				eREUSABLE = 0,
				///<summary>Value of Enumeration constant eDISPOSABLE</summary>
				eDISPOSABLE = 1,
				///<summary>An invalid value</summary>
				Invalid=-1
			}
			#endregion
		}
	}
}
