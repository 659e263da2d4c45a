/*
 * Wraps XML nodes as typed simple values, one class per restricted simple type, each tied to its
 * metadata in a shared type table. Every class follows the same pattern. A static StaticInfo
 * property looks up the type's entry in CertificateOfOriginHeader_TypeInfo.binder.Types by an
 * index constant. A nested EnumValues enum lists the permitted values, with Invalid as a sentinel.
 * The constructor hands the wrapped node to Altova.Xml.TypeBase and then runs an empty member
 * setup.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;

namespace XmlV2Class.CertificateOfOriginHeader
{
#region Simple type classes

public class EventType : Altova.Xml.TypeBase
{
	/// <summary>
	/// Each read builds a new SimpleType around the binder entry, so callers should not rely on
	/// getting the same instance twice. The new modifier hides TypeBase's StaticInfo, so a lookup
	/// through EventType returns this type's metadata rather than the base's.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(
				CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_EventType]);
		}
	}

	/// <summary>
	/// Members without explicit values number from 0 in declaration order, so eDAILY is 0, eWEEKLY
	/// is 1 and eMONTHLY is 2. Invalid is pinned to -1 so it can never collide with a real value.
	/// </summary>
	public enum EnumValues
	{
		eDAILY,
		eWEEKLY,
		eMONTHLY,
		Invalid = -1,
	}

	/// <summary>
	/// The node goes to the base constructor before instantiateMembers runs, so any member setup
	/// would already see the wrapped node.
	/// </summary>
	public EventType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

}; // EventType

public class Incoterm : Altova.Xml.TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(
				CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_Incoterm]);
		}
	}

	/// <summary>
	/// Implicit numbering runs from eCFR = 0 to ePPD = 18. Inserting or reordering a member shifts
	/// the number of every member after it, which breaks any code that stores these values as
	/// integers.
	/// </summary>
	public enum EnumValues
	{
		eCFR,
		eCIF,
		eCIP,
		eCOL,
		eCPT,
		eDAF,
		eDAP,
		eDAT,
		eDDP,
		eDDU,
		eDEQ,
		eDES,
		eEXW,
		eFAS,
		eFCA,
		eFOB,
		eN_A,
		ePPA,
		ePPD,
		Invalid = -1,
	}

	public Incoterm(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

}; // Incoterm

public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(
				CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);
		}
	}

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

}; // InvoiceAuthorizationStatus

public class InvoiceStatus : Altova.Xml.TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(
				CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_InvoiceStatus]);
		}
	}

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

}; // InvoiceStatus

public class InvoiceType : Altova.Xml.TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(
				CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_InvoiceType]);
		}
	}

	/// <summary>
	/// eINVOICE is 0 and eREWORK is 7, following declaration order.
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

}; // InvoiceType

public class ItemType : Altova.Xml.TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(
				CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ItemType]);
		}
	}

	/// <summary>
	/// eP is 0 and eM is 1; Invalid stays at -1 as in the other enums.
	/// </summary>
	public enum EnumValues
	{
		eP,
		eM,
		Invalid = -1,
	}

	public ItemType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

}; // ItemType

public class LocationType : Altova.Xml.TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(
				CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_LocationType]);
		}
	}

	public enum EnumValues
	{
		eFOR,
		eCOM,
		eWDC,
		eCBW,
		eMIX,
		eTCL,
		eCLI,
		eSUP,
		eCUS,
		Invalid = -1,
	}

	public LocationType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	/// <summary>
	/// The body is empty because a simple type has no child members to set up. The same holds for
	/// every class here.
	/// </summary>
	private void instantiateMembers()
	{
	}

}; // LocationType

public class LogMessage : Altova.Xml.TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(
				CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_LogMessage]);
		}
	}

	public enum EnumValues
	{
		eERROR,
		eOK,
		eUSER_PASSWORD_NOT_AUTHORIZED,
		eXML_NOT_VALID,
		Invalid = -1,
	}

	public LogMessage(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

}; // LogMessage

public class MeasureType : Altova.Xml.TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(
				CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_MeasureType]);
		}
	}

	/// <summary>
	/// Values follow declaration order, not any grouping by meaning. For example, eLENGTH is 4
	/// because it comes after eOTHERS, and eCHARTER is 9.
	/// </summary>
	public enum EnumValues
	{
		eDISTANCE,
		eWEIGHT,
		eVOLUME,
		eOTHERS,
		eLENGTH,
		eTIME,
		eCAPACITY,
		eSURFACE,
		eFULL_EQUIPMENT,
		eCHARTER,
		Invalid = -1,
	}

	/// <summary>
	/// MeasureType uses the same constructor pattern as the other classes, so a node wrapped here
	/// is handled entirely by TypeBase.
	/// </summary>
	public MeasureType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

}; // MeasureType
#endregion Simple type classes

#region Element classes

#endregion Element classes

#region Complex type classes

#endregion Complex type classes

} // namespace XmlV2Class.CertificateOfOriginHeader
