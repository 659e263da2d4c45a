/*
 * Simple-type wrapper with no child members. EnumValues numbers eight values 0 to 7 in declaration
 * order, so eSUPPLIER (2) and eSUPPLIER_CARRIER (7) are distinct values. Invalid is -1.
 */
using Altova.Xml;

namespace XmlV2Class.CertificateOfOriginHeader
{
	public class TypeEntity : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_TypeEntity]);
			}
		}
		public TypeEntity(System.Xml.XmlNode init) 
			: base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		public enum EnumValues
		{
			
			eCUSTOMS_BROKER = 0,
			
			eWAREHOUSE = 1,
			
			eSUPPLIER = 2,
			
			eCUSTOMER = 3,
			
			eCOMPANY = 4,
			
			eINSURANCE = 5,
			
			eCARRIER = 6,
			
			eSUPPLIER_CARRIER = 7,
			
			Invalid = -1
		}
	}
}
