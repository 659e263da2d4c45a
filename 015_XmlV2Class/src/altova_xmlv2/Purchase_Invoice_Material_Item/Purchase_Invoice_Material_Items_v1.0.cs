/*
 * Eight simple XML schema types for purchase invoice material items are declared here, each as a
 * class derived from Altova.Xml.TypeBase that wraps the XmlNode passed to its constructor. Every
 * class has the same shape: a static StaticInfo property that looks up its metadata in
 * Purchase_Invoice_Material_Item_TypeInfo.binder.Types, a constructor that passes the node to the
 * base class and then runs instantiateMembers, and a nested EnumValues listing its allowed values,
 * with Invalid fixed at -1.
 */
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;
using Altova;
using Altova.Xml.Meta;

#pragma warning disable 1591

namespace XmlV2Class.Purchase_Invoice_Material_Item	// simple xsd types pre-declaration
{
	public class EventType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each read builds a new SimpleType around the binder.Types entry chosen by the matching
		/// index field, so two reads return two distinct wrapper objects.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(
				Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_EventType]);
			}
		}

		// constructor
		public EventType( System.Xml.XmlNode init ) : base(init) 
		{
			// The node goes to TypeBase first, and only then does instantiateMembers run. Its body
			// is empty here and in every class in this namespace, so nothing beyond the base
			// construction happens.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Members without explicit values are numbered in declaration order: eDaily = 0, eWeekly =
		/// 1, eMonthly = 2. Invalid is pinned to -1 so it cannot collide with them, and
		/// default(EnumValues) is eDaily, not Invalid.
		/// </summary>
		public enum EnumValues
		{
			eDaily,  // eDaily
			eWeekly,  // eWeekly
			eMonthly,  // eMonthly
			Invalid = -1,
		}
	}

	public class Incoterm : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(
				Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_Incoterm]);
			}
		}

		// constructor
		public Incoterm( System.Xml.XmlNode init ) : base(init) 
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// The nineteen named members run from eCFR = 0 to ePPD = 18 by position, so inserting or
		/// reordering one shifts the numeric value of every member after it.
		/// </summary>
		public enum EnumValues
		{
			eCFR,  // eCFR
			eCIF,  // eCIF
			eCIP,  // eCIP
			eCOL,  // eCOL
			eCPT,  // eCPT
			eDAF,  // eDAF
			eDAP,  // eDAP
			eDAT,  // eDAT
			eDDP,  // eDDP
			eDDU,  // eDDU
			eDEQ,  // eDEQ
			eDES,  // eDES
			eEXW,  // eEXW
			eFAS,  // eFAS
			eFCA,  // eFCA
			eFOB,  // eFOB
			eN_A,  // eN_A
			ePPA,  // ePPA
			ePPD,  // ePPD
			Invalid = -1,
		}
	}

	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(
				Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);
			}
		}

		// constructor
		public InvoiceAuthorizationStatus( System.Xml.XmlNode init ) : base(init) 
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// eAUTHORIZED = 0, eREJECTED = 1, ePENDING = 2, so an unset field of this enum reads as
		/// eAUTHORIZED rather than ePENDING.
		/// </summary>
		public enum EnumValues
		{
			eAUTHORIZED,  // eAUTHORIZED
			eREJECTED,  // eREJECTED
			ePENDING,  // ePENDING
			Invalid = -1,
		}
	}

	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(
				Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_InvoiceStatus]);
			}
		}

		// constructor
		public InvoiceStatus( System.Xml.XmlNode init ) : base(init) 
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// eACTIVE = 0, eCLOSED = 1, eCANCELED = 2. A zero value therefore means eACTIVE.
		/// </summary>
		public enum EnumValues
		{
			eACTIVE,  // eACTIVE
			eCLOSED,  // eCLOSED
			eCANCELED,  // eCANCELED
			Invalid = -1,
		}
	}

	public class InvoiceType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(
				Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_InvoiceType]);
			}
		}

		// constructor
		public InvoiceType( System.Xml.XmlNode init ) : base(init) 
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Eight named members numbered 0 to 7 by position, from eINVOICE = 0 to eREWORK = 7, with
		/// Invalid outside that range at -1.
		/// </summary>
		public enum EnumValues
		{
			eINVOICE,  // eINVOICE
			eSCM_INVOICE,  // eSCM_INVOICE
			eDEBIT_MEMO,  // eDEBIT_MEMO
			eCREDIT_MEMO,  // eCREDIT_MEMO
			ePROFORMA,  // ePROFORMA
			ePARTIAL_DELIVERY,  // ePARTIAL_DELIVERY
			eVIRTUAL_TRANSFERENCE,  // eVIRTUAL_TRANSFERENCE
			eREWORK,  // eREWORK
			Invalid = -1,
		}
	}

	public class ItemType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(
				Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ItemType]);
			}
		}

		// constructor
		public ItemType( System.Xml.XmlNode init ) : base(init) 
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// There are only two named values: eP = 0 and eM = 1.
		/// </summary>
		public enum EnumValues
		{
			eP,  // eP
			eM,  // eM
			Invalid = -1,
		}
	}

	public class LogMessage : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(
				Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_LogMessage]);
			}
		}

		// constructor
		public LogMessage( System.Xml.XmlNode init ) : base(init) 
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// eERROR takes 0 and eOK takes 1, so a default or zero value of this enum reads as eERROR,
		/// not eOK.
		/// </summary>
		public enum EnumValues
		{
			eERROR,  // eERROR
			eOK,  // eOK
			eUSER_PASSWORD_NOT_AUTHORIZED,  // eUSER_PASSWORD_NOT_AUTHORIZED
			eXML_NOT_VALID,  // eXML_NOT_VALID
			Invalid = -1,
		}
	}

	public class MeasureType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(
				Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_MeasureType]);
			}
		}

		// constructor
		public MeasureType( System.Xml.XmlNode init ) : base(init) 
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Ten named members numbered 0 to 9. eOTHERS sits at 3, between eVOLUME and eLENGTH, so it
		/// is neither the first nor the last value.
		/// </summary>
		public enum EnumValues
		{
			eDISTANCE,  // eDISTANCE
			eWEIGHT,  // eWEIGHT
			eVOLUME,  // eVOLUME
			eOTHERS,  // eOTHERS
			eLENGTH,  // eLENGTH
			eTIME,  // eTIME
			eCAPACITY,  // eCAPACITY
			eSURFACE,  // eSURFACE
			eFULL_EQUIPMENT,  // eFULL_EQUIPMENT
			eCHARTER,  // eCHARTER
			Invalid = -1,
		}
	}

} //end of namespace XmlV2Class.Purchase_Invoice_Material_Item
