/*
 * Simple-type wrapper; StaticInfo returns a new descriptor from the binder's Types table on every
 * read. EnumValues holds three values numbered 0 to 2, and Invalid is -1.
 */
using Altova.Xml;

namespace XmlV2Class.CertificateOfOriginHeader
{
	public class ServiceClassification : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}
		public ServiceClassification(System.Xml.XmlNode init) 
			: base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		public enum EnumValues
		{
			
			eTAXES = 0,
			
			eFEES = 1,
			
			eOTHER = 2,
			
			Invalid = -1
		}
	}
}
