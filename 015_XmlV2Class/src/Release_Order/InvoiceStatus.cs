/*
 * Binds an XML node to a simple schema type, pairing the node wrapper with metadata looked up in
 * Release_Order_TypeInfo.binder and an enumeration of its values.
 */
using System.Xml;
using gl=Altova.Xml;
using System.Numerics;
using xl=Altova.Types;

namespace XmlV2Class.Release_Order
{
	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		new public static gl::Meta.SimpleType StaticInfo
		{
			get {
				return new gl::Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_InvoiceStatus]);
			}
		}
	
		public InvoiceStatus(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		

		private void instantiateMembers()
		{
		}
	


		/// <summary>Enumeration type to use for the enumeration tabSuggest64507008</summary>
		public enum EnumValues
		{
			/// <summary>
			/// Members take implicit values 0 (eACTIVE), 1 and 2 (eCANCELED), so Invalid at -1
			/// never matches a listed value.
			/// </summary>
			eACTIVE,
			eCLOSED,
			eCANCELED,
			
			Invalid = -1
		}
	
	} // InvoiceStatusType
} // Release_Order namespace
