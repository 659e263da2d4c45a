/*
 * Wraps an XmlNode as a simple type with no members; StaticInfo builds a new SimpleType per read,
 * and the enum gives eOwn 0, eThird_Parties 1 and Invalid -1.
 */
using System.Xml;

namespace XmlV2Class.Purchase_Invoice_Material_Item
{
	public class OwnType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_OwnType]);
			}
		}
	
		public OwnType(XmlNode init) : base (init) { instantiateMembers(); }
	
		private void instantiateMembers()
		{
		}	
	
	

		public enum EnumValues
		{
		
			eOwn,

			eThird_Parties,

			Invalid = -1
		}

	}
}
