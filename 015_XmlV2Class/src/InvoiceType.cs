/*
 * Wraps an XML node holding an InvoiceType value. StaticInfo returns a new SimpleType over this
 * type's entry in Service_TypeInfo.binder.Types.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type InvoiceType.</summary>
	public class InvoiceType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_InvoiceType]);}
		}
		
		/// <summary>
		/// Numbering runs from eINVOICE at 0 to eREWORK at 7; Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eINVOICE,
			eSCM_INVOICE,
			eDEBIT_MEMO,
			eCREDIT_MEMO,
			ePROFORMA,
			ePARTIAL_DELIVERY,
			eVIRTUAL_TRANSFERENCE,
			eREWORK,
			Invalid = -1,
		}
		
		public InvoiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
