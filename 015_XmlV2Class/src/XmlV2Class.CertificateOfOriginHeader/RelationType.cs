/*
 * Simple-type wrapper whose StaticInfo reads the binder's Types table at its own index. EnumValues
 * has two values, 0 and 1, and Invalid sits at -1.
 */
using Altova.Xml;

namespace XmlV2Class.CertificateOfOriginHeader
{
	public class RelationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_RelationType]);
			}
		}
		public RelationType(System.Xml.XmlNode init) 
			: base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		public enum EnumValues
		{
			
			eCLIENT = 0,
			
			eSUPPLIER = 1,
			
			Invalid = -1
		}
	}
}
