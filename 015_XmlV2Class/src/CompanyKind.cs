/*
 * Wraps an XML node holding a CompanyKind value. StaticInfo returns a new SimpleType built from
 * this type's entry in Service_TypeInfo.binder.Types.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type CompanyKind.</summary>
	public class CompanyKind : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_CompanyKind]);}
		}
		
		/// <summary>
		/// ePRODUCER is 0 and eTRADER___PRODUCER is 3; Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			ePRODUCER,
			eSERVICES,
			eTRADER,
			eTRADER___PRODUCER,
			Invalid = -1,
		}
		
		public CompanyKind(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
