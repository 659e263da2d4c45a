/*
 * Wraps an XmlNode as a simple type with no member accessors, so instantiateMembers is empty; the
 * enum numbers its four named values 0 to 3 in declaration order and fixes Invalid at -1.
 */
using System.Xml;

namespace XmlV2Class.Purchase_Invoice_Material_Item
{
	public class NotificationType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_NotificationType]);
			}
		}
	
		public NotificationType(XmlNode init) : base (init) { instantiateMembers(); }
	
		private void instantiateMembers()
		{
		}	
	
	

		public enum EnumValues
		{
		
			eException,

			eTransaction,

			eInvitation,

			eMessage,

			Invalid = -1
		}

	}
}
