/*
 * Wraps an XML node of the LocationType simple type; EnumValues lists its allowed values, with
 * Invalid set to -1. StaticInfo reads the type's metadata from the shared binder, and the type has
 * no member accessors.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class.Sales_Invoice_Service_Item
{
	public class LocationType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eFOR,
			eCOM,
			eWDC,
			eCBW,
			eMIX,
			eTCL,
			eCLI,
			eSUP,
			eCUS,

			Invalid = -1,
		}


		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_LocationType] );
			}
		}

		public LocationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		
	}
}
