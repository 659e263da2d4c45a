/*
 * Six classes each wrap an XmlNode for one enumerated simple type, handing the node to
 * Altova.Xml.TypeBase and adding an EnumValues list and a StaticInfo accessor. StaticInfo relies
 * on WMS_Reception_TypeInfo.binder's Types table and on a per-type index constant from
 * WMS_Reception_TypeInfo. The classes declare no fields, so any state lives in TypeBase.
 */
namespace XmlV2Class.WMS_Reception
{
	using System.Xml;
	using System.Xml.Schema;
	using Altova.Types;
	using Altova.Xml;

    public class EventType : Altova.Xml.TypeBase
    {
		/// <summary>
		/// Members before Invalid take implicit values in declaration order, so eDAILY is 0 and
		/// eMONTHLY is 2, and Invalid is the only negative value.
		/// </summary>
		public enum EnumValues { eDAILY,eWEEKLY,eMONTHLY,Invalid = -1 };

		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			// Each read builds a new SimpleType by indexing binder.Types with this type's
			// constant, and nothing here caches it.
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_EventType]); }
		}

		/// <summary>
		/// The base constructor receives the node before instantiateMembers runs.
		/// </summary>
		public EventType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers() 
		{
		}
    }

    public class Incoterm : Altova.Xml.TypeBase
    {
		/// <summary>
		/// The numbering follows declaration order, with eCFR at 0 and ePPD at 18, so inserting a
		/// member shifts every later value.
		/// </summary>
		public enum EnumValues { eCFR,eCIF,eCIP,eCOL,eCPT,eDAF,eDAP,eDAT,eDDP,eDDU,eDEQ,eDES,eEXW,eFAS,eFCA,eFOB,eN_A,ePPA,ePPD,Invalid = -1 };

		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_Incoterm]); }
		}

		public Incoterm(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers() 
		{
		}
    }

    public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
    {
		public enum EnumValues { eAUTHORIZED,eREJECTED,ePENDING,Invalid = -1 };

		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]); }
		}

		public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers() 
		{
		}
    }

    public class InvoiceStatus : Altova.Xml.TypeBase
    {
		public enum EnumValues { eACTIVE,eCLOSED,eCANCELED,Invalid = -1 };

		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_InvoiceStatus]); }
		}

		public InvoiceStatus(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers() 
		{
		}
    }

    public class InvoiceType : Altova.Xml.TypeBase
    {
		public enum EnumValues { eINVOICE,eSCM_INVOICE,eDEBIT_MEMO,eCREDIT_MEMO,ePROFORMA,ePARTIAL_DELIVERY,eVIRTUAL_TRANSFERENCE,eREWORK,Invalid = -1 };

		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_InvoiceType]); }
		}

		public InvoiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers() 
		{
		}
    }

    public class ItemType : Altova.Xml.TypeBase
    {
		/// <summary>
		/// eP is 0 and eM is 1.
		/// </summary>
		public enum EnumValues { eP,eM,Invalid = -1 };

		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_ItemType]); }
		}

		public ItemType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers() 
		{
		}
    }
}
