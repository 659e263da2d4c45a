/*
 * Wraps an XML node for the ServiceType simple type; EnumValues lists six service kinds, numbered
 * 0 to 5 in declaration order, with Invalid = -1.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova;
using Altova.Xml;

namespace XmlV2Class.BillOfMaterialsActual
{
	public class ServiceType : Altova.Xml.TypeBase
	{
		public enum EnumValues // enumeration values
		{
			eTRANSPORT, // "TRANSPORT"
			eCUSTOMS, // "CUSTOMS"
			eSTORAGE, // "STORAGE"
			eINSURANCE, // "INSURANCE"
			eFINANCIAL, // "FINANCIAL"
			eOTHER, // "OTHER"
			Invalid = -1
		}
	
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new	Altova.Xml.Meta.SimpleType(BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}
	
		public ServiceType(XmlNode init) : base(init)
		{
			// Hands the node to the base class, then runs instantiateMembers, which binds no
			// accessors for this type.
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	}
}
