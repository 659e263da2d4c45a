/*
 * Wraps an XmlNode as a simple schema type with six enumeration members plus Invalid; StaticInfo
 * gets its metadata from the Transaction_TypeInfo binder.
 */
using System.Xml;
using Altova.Xml;
using Altova;

namespace XmlV2Class.Transaction
{
	public class ServiceType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transaction.Transaction_TypeInfo.binder.Types[Transaction.Transaction_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}
		
		public ServiceType(XmlNode init) : base(init)
		{
		
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}

		public enum  EnumValues
		{
			eTRANSPORT,
			eCUSTOMS,
			eSTORAGE,
			eINSURANCE,
			eFINANCIAL,
			eOTHER,
			/// <summary>
			/// eOTHER is 5 and Invalid is -1, so Invalid shares its value with no other member.
			/// </summary>
			Invalid = -1
		}
	}
}
