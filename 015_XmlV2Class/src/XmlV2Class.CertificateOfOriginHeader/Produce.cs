/*
 * Follows the same empty simple-type wrapper pattern. EnumValues holds four values numbered 0 to 3
 * in declaration order, and Invalid = -1 lies outside that range.
 */
using Altova.Xml;

namespace XmlV2Class.CertificateOfOriginHeader
{
	public class Produce : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_Produce]);
			}
		}
		public Produce(System.Xml.XmlNode init) 
			: base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		public enum EnumValues
		{
			
			eNO_1_ = 0,
			
			eNO_2_ = 1,
			
			eNO_3_ = 2,
			
			eYES = 3,
			
			Invalid = -1
		}
	}
}
