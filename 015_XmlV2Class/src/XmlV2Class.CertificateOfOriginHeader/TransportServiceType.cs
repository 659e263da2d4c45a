/*
 * Simple-type wrapper with an empty instantiateMembers. EnumValues numbers eight values 0 to 7 in
 * declaration order, so eNOR is 3 and eNOR2 is 6. Invalid is -1.
 */
using Altova.Xml;

namespace XmlV2Class.CertificateOfOriginHeader
{
	public class TransportServiceType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_TransportServiceType]);
			}
		}
		public TransportServiceType(System.Xml.XmlNode init) 
			: base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		public enum EnumValues
		{
			
			eCOA = 0,
			
			eCOB = 1,
			
			eREG = 2,
			
			eNOR = 3,
			
			eIAT = 4,
			
			eFLA = 5,
			
			eNOR2 = 6,
			
			eIMP = 7,
			
			Invalid = -1
		}
	}
}
