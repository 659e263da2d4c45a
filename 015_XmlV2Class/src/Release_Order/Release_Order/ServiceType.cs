/*
 * Wraps an XML node as a typed value, and each StaticInfo read builds a new SimpleType from this
 * type's binder entry.
 */
using System.Xml;
namespace XmlV2Class.Release_Order
{
	public class ServiceType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo{
			get{ return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_ServiceType]); }
		}
		
		public ServiceType(XmlNode init) : base(init){ instantiateMembers(); }
		
		
		private void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			eTRANSPORT,
			eCUSTOMS,
			eSTORAGE,
			eINSURANCE,
			eFINANCIAL,
			eOTHER,
			/// <summary>
			/// At -1 this stays apart from the implicit 0 (eTRANSPORT) to 5 (eOTHER).
			/// </summary>
			Invalid = -1
		}
		
	}
	
}
