/*
 * Wraps an XML node holding an InvoiceStatus value. StaticInfo returns a new SimpleType built from
 * this type's entry in Service_TypeInfo.binder.Types.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type InvoiceStatus.</summary>
	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_InvoiceStatus]);}
		}
		
		/// <summary>
		/// eACTIVE is 0, eCANCELED is 2, and Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eACTIVE,
			eCLOSED,
			eCANCELED,
			Invalid = -1,
		}
		
		public InvoiceStatus(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
