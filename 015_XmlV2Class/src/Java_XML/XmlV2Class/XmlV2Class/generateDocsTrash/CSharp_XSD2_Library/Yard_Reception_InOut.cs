/*
 * Wraps six XML simple types, each as a class built on Altova.Xml.TypeBase that holds an XmlNode
 * and a matching EnumValues list of allowed values. Each class's StaticInfo looks up its own
 * schema entry in the shared binder type table in Yard_Reception_InOut_TypeInfo. The classes share
 * no state apart from that table. Construction only hands the node to the base class.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using Altova.Xml;

namespace XmlV2Class.Yard_Reception_InOut
{
	// Yard_Reception_InOut/EventType
	public class EventType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// A new SimpleType is built on every read, from the binder entry at this class's index.
		/// Nothing is cached, so two reads give two different objects.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_EventType]);
			}
		}

		/// <summary>
		/// The node is passed to the base class before instantiateMembers runs. instantiateMembers
		/// is empty, so no child members are set up.
		/// </summary>
		public EventType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	
		void instantiateMembers()
		{
		}


		/// <summary>
		/// Enumerators count up from 0 in the order listed: eDaily = 0, eWeekly = 1, eMonthly = 2.
		/// Invalid is fixed at -1 so it never clashes with a real value.
		/// </summary>
		public enum EnumValues
		{
			eDaily,
			eWeekly,
			eMonthly,
			Invalid = -1,
		}

	}


	// Yard_Reception_InOut/Incoterm
	public class Incoterm : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_Incoterm]);
			}
		}

		public Incoterm(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	
		void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			/// <summary>
			/// Values run from eCFR = 0 to ePPD = 18. Inserting or reordering a name shifts the
			/// number of every entry after it.
			/// </summary>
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

	}


	// Yard_Reception_InOut/InvoiceAuthorizationStatus
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);
			}
		}

		public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	
		void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			eAUTHORIZED,
			eREJECTED,
			ePENDING,
			Invalid = -1,
		}

	}


	// Yard_Reception_InOut/InvoiceStatus
	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_InvoiceStatus]);
			}
		}

		public InvoiceStatus(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	
		void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			eACTIVE,
			eCLOSED,
			eCANCELED,
			Invalid = -1,
		}

	}


	// Yard_Reception_InOut/InvoiceType
	public class InvoiceType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_InvoiceType]);
			}
		}

		public InvoiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	
		void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			/// <summary>
			/// Numbering runs from eINVOICE = 0 to eREWORK = 7.
			/// </summary>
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

	}


	// Yard_Reception_InOut/ItemType
	public class ItemType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_ItemType]);
			}
		}

		public ItemType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	
		void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			/// <summary>
			/// Here eP = 0 and eM = 1, with Invalid still -1.
			/// </summary>
			eP,
			eM,
			Invalid = -1,
		}

	}




} // namespace XmlV2Class.Yard_Reception_InOut
