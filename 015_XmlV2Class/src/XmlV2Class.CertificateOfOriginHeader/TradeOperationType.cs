/*
 * Simple-type wrapper: the node goes to TypeBase and instantiateMembers has nothing to create.
 * EnumValues has two values, 0 and 1, plus Invalid = -1.
 */
using Altova.Xml;

namespace XmlV2Class.CertificateOfOriginHeader
{
	public class TradeOperationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_TradeOperationType]);
			}
		}
		public TradeOperationType(System.Xml.XmlNode init) 
			: base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		public enum EnumValues
		{
			
			eImp = 0,
			
			eExp = 1,
			
			Invalid = -1
		}
	}
}
