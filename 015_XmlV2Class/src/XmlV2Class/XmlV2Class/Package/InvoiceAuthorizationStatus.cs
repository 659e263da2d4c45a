using System;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Package
{
	///<summary>Definition of a generic type: InvoiceAuthorizationStatus (InvoiceAuthorizationStatus)</summary>
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
    			return new Altova.Xml.Meta.SimpleType(Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);
			}
		}
	    public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base (init) 
		{
			instantiateMembers();
		}

	    private void instantiateMembers() 
		{
		}


	    // Enum value

		public enum EnumValues
		{
			eAUTHORIZED, // "AUTHORIZED"
			eREJECTED, // "REJECTED"
			ePENDING, // "PENDING"

			Invalid = -1 // invalid enumeration value => no IsValid___ property exists!
		};


	}

}
