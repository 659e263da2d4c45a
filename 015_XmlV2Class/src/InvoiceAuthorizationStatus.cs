/*
 * Wraps an XML node holding an invoice authorization status. StaticInfo returns a new SimpleType
 * over this type's entry in Service_TypeInfo.binder.Types.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type InvoiceAuthorizationStatus.</summary>
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);}
		}
		
		/// <summary>
		/// eAUTHORIZED is 0, eREJECTED is 1 and ePENDING is 2; Invalid is -1 and lies outside that
		/// run.
		/// </summary>
		public enum EnumValues
		{
			eAUTHORIZED,
			eREJECTED,
			ePENDING,
			Invalid = -1,
		}
		
		public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
