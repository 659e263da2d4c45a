using System;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Package
{
	///<summary>Definition of a generic type: InvoiceType (InvoiceType)</summary>
	public class InvoiceType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
    			return new Altova.Xml.Meta.SimpleType(Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_InvoiceType]);
			}
		}
	    public InvoiceType(System.Xml.XmlNode init) : base (init) 
		{
			instantiateMembers();
		}

	    private void instantiateMembers() 
		{
		}


	    // Enum value

		public enum EnumValues
		{
			eINVOICE, // "INVOICE"
			eSCM_INVOICE, // "SCM-INVOICE"
			eDEBIT_MEMO, // "DEBIT-MEMO"
			eCREDIT_MEMO, // "CREDIT-MEMO"
			ePROFORMA, // "PROFORMA"
			ePARTIAL_DELIVERY, // "PARTIAL-DELIVERY"
			eVIRTUAL_TRANSFERENCE, // "VIRTUAL_TRANSFERENCE"
			eREWORK, // "REWORK"

			Invalid = -1 // invalid enumeration value => no IsValid___ property exists!
		};


	}

}
