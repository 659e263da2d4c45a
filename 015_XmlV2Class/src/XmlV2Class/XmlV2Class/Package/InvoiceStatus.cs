using System;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Package
{
	///<summary>Definition of a generic type: InvoiceStatus (InvoiceStatus)</summary>
	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
    			return new Altova.Xml.Meta.SimpleType(Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_InvoiceStatus]);
			}
		}
	    public InvoiceStatus(System.Xml.XmlNode init) : base (init) 
		{
			instantiateMembers();
		}

	    private void instantiateMembers() 
		{
		}


	    // Enum value

		public enum EnumValues
		{
			eACTIVE, // "ACTIVE"
			eCLOSED, // "CLOSED"
			eCANCELED, // "CANCELED"

			Invalid = -1 // invalid enumeration value => no IsValid___ property exists!
		};


	}

}
