/*
 * Simple-type wrapper: the constructor passes the node to TypeBase, and instantiateMembers is
 * empty because there are no child members. EnumValues has two values, 0 and 1, plus Invalid = -1.
 */
using Altova.Xml;

namespace XmlV2Class.CertificateOfOriginHeader
{
	public class ReceptionCondition : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ReceptionCondition]);
			}
		}
		public ReceptionCondition(System.Xml.XmlNode init) 
			: base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		public enum EnumValues
		{
			
			eGOOD = 0,
			
			eBAD = 1,
			
			Invalid = -1
		}
	}
}
