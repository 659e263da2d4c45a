/*
 * Simple-type wrapper; StaticInfo builds a new SimpleType from the binder's Types table on each
 * read. EnumValues numbers six values 0 to 5, with Invalid = -1.
 */
using Altova.Xml;

namespace XmlV2Class.CertificateOfOriginHeader
{
	public class TypeOfMaterial : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_TypeOfMaterial]);
			}
		}
		public TypeOfMaterial(System.Xml.XmlNode init) 
			: base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		public enum EnumValues
		{
			
			eFERT = 0,
			
			eHALB = 1,
			
			eZERS = 2,
			
			eZFHM = 3,
			
			eZHIB = 4,
			
			eZROH = 5,
			
			Invalid = -1
		}
	}
}
