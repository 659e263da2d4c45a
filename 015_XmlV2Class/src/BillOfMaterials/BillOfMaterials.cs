/*
 * Wraps XML nodes of enumerated simple schema types, one class per type, all following the same
 * pattern on Altova.Xml.TypeBase. Each constructor hands an existing System.Xml.XmlNode to
 * TypeBase and then runs instantiateMembers, which has an empty body, so no class keeps state of
 * its own. Each class pairs a nested EnumValues enum with a StaticInfo property. The enum's
 * members are numbered from 0 in declaration order, with Invalid fixed at -1. StaticInfo reads
 * that class's metadata from the shared BillOfMaterials_TypeInfo.binder.Types table, using the
 * class's own index constant.
 */
namespace XmlV2Class.BillOfMaterials {
	using Altova.Xml;

	public class ActorType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// base(init) runs before the constructor body, so TypeBase has already received the node
		/// when instantiateMembers is called.
		/// </summary>
		public ActorType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// Each member's value is its position in the list, so default(EnumValues) is e1 (0), not
		/// Invalid.
		/// </summary>
		public enum EnumValues
		{
			e1 = 0,
			e2 = 1,
			e3 = 2,
			/// <summary>
			/// Invalid is -1, outside the 0..2 range of real members, so it can never match a
			/// declared member's value.
			/// </summary>
			Invalid = -1
		}
		/// <summary>
		/// Every read builds a new SimpleType around the binder entry, so two reads return two
		/// distinct wrapper objects over the same metadata.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_ActorType]); } }
		/// <summary>
		/// The body is empty, so the constructor's call adds no members or state.
		/// </summary>
		private void instantiateMembers()
		{
		}
	} // ActorType

	public class Agreement : Altova.Xml.TypeBase
	{
		public Agreement(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// There are thirteen members, numbered 0 through 12.
		/// </summary>
		public enum EnumValues
		{
			eG3 = 0,
			eTLCUEM = 1,
			eTLCAN = 2,
			eM_CR = 3,
			eM_B = 4,
			eM_CH = 5,
			eTN = 6,
			eM_U = 7,
			eM_I = 8,
			eM_N = 9,
			eAAE = 10,
			eAELC = 11,
			/// <summary>
			/// eNONE is an ordinary member with value 12 and is separate from Invalid. Code that
			/// checks for Invalid will not treat eNONE as missing.
			/// </summary>
			eNONE = 12,
			Invalid = -1
		}
		/// <summary>
		/// The index constant must belong to this class. A different _altova_ti_ constant would
		/// return another type's metadata without any error here.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_Agreement]); } }
		private void instantiateMembers()
		{
		}
	} // Agreement

	public class ChargeType : Altova.Xml.TypeBase
	{
		public ChargeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// There are twenty members, numbered 0 through 19. Inserting a member anywhere but the end
		/// renumbers every member after it.
		/// </summary>
		public enum EnumValues
		{
			eAIR = 0,
			eBLK = 1,
			eBBK = 2,
			eLSE2 = 3,
			eULD = 4,
			eLQD = 5,
			eMAI = 6,
			eOBC = 7,
			eUNA = 8,
			eOTH = 9,
			eCHA = 10,
			eFTL = 11,
			eLTL = 12,
			eFER = 13,
			eCON = 14,
			eCOM = 15,
			eFCL = 16,
			eLCL = 17,
			eCLR = 18,
			eFCR = 19,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_ChargeType]); } }
		private void instantiateMembers()
		{
		}
	} // ChargeType

	public class CompanyKind : Altova.Xml.TypeBase
	{
		public CompanyKind(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// The combined name eTRADER_PRODUCER is a fourth member with value 3. It is not formed
		/// from eTRADER (2) and ePRODUCER (0).
		/// </summary>
		public enum EnumValues
		{
			ePRODUCER = 0,
			eSERVICES = 1,
			eTRADER = 2,
			eTRADER_PRODUCER = 3,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_CompanyKind]); } }
		private void instantiateMembers()
		{
		}
	} // CompanyKind

	public class CostMethod : Altova.Xml.TypeBase
	{
		public CostMethod(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// There are only two members, eNC = 0 and eNO = 1, so any other non-negative value is
		/// outside the declared set.
		/// </summary>
		public enum EnumValues
		{
			eNC = 0,
			eNO = 1,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_CostMethod]); } }
		private void instantiateMembers()
		{
		}
	} // CostMethod

	public class CostType : Altova.Xml.TypeBase
	{
		public CostType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// The two members are ePER = 0 and eFLAT = 1. Like every enum here, default(EnumValues) is
		/// the first member, ePER.
		/// </summary>
		public enum EnumValues
		{
			ePER = 0,
			eFLAT = 1,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_CostType]); } }
		private void instantiateMembers()
		{
		}
	} // CostType

	public class CriteriaPreferential : Altova.Xml.TypeBase
	{
		public CriteriaPreferential(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// The seven single-letter members follow alphabetical order, so eA = 0 and eG = 6.
		/// </summary>
		public enum EnumValues
		{
			eA = 0,
			eB = 1,
			eC = 2,
			eD = 3,
			eE = 4,
			eF = 5,
			eG = 6,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_CriteriaPreferential]); } }
		private void instantiateMembers()
		{
		}
	} // CriteriaPreferential

	public class DocumentType : Altova.Xml.TypeBase
	{
		public DocumentType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// There are sixteen members, numbered 0 through 15, in the order declared.
		/// </summary>
		public enum EnumValues
		{
			ePQU = 0,
			eLPO = 1,
			ePOR = 2,
			ePRE = 3,
			eMMI = 4,
			ePIN = 5,
			eTDO = 6,
			eCRE = 7,
			eYRE = 8,
			eWRE = 9,
			eLBI = 10,
			eGALDARIO = 11,
			eCOR = 12,
			eSOR = 13,
			eSEI = 14,
			eSER = 15,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_DocumentType]); } }
		private void instantiateMembers()
		{
		}
	} // DocumentType

	public class EventType : Altova.Xml.TypeBase
	{
		public EventType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// The three members run 0 to 2 in declaration order.
		/// </summary>
		public enum EnumValues
		{
			eDAILY = 0,
			eWEEKLY = 1,
			eMONTHLY = 2,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_EventType]); } }
		private void instantiateMembers()
		{
		}
	} // EventType

	public class FeesTypes : Altova.Xml.TypeBase
	{
		public FeesTypes(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// Values follow position, not the digits in the names. Because there is no e8, e9 = 7, and
		/// e50 = 19 is simply the last member.
		/// </summary>
		public enum EnumValues
		{
			e1 = 0,
			e2 = 1,
			e3 = 2,
			e4 = 3,
			e5 = 4,
			e6 = 5,
			e7 = 6,
			e9 = 7,
			e11 = 8,
			e12 = 9,
			e13 = 10,
			e14 = 11,
			e15 = 12,
			e16 = 13,
			e17 = 14,
			e18 = 15,
			e19 = 16,
			e20 = 17,
			e21 = 18,
			e50 = 19,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_FeesTypes]); } }
		private void instantiateMembers()
		{
		}
	} // FeesTypes

	public class GoodsDestination : Altova.Xml.TypeBase
	{
		public GoodsDestination(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		public enum EnumValues
		{
			/// <summary>
			/// As with FeesTypes, gaps in the names do not change the numbering. There is no e4, so
			/// e5 = 3 and e10 = 8.
			/// </summary>
			e1 = 0,
			e2 = 1,
			e3 = 2,
			e5 = 3,
			e6 = 4,
			e7 = 5,
			e8 = 6,
			e9 = 7,
			e10 = 8,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_GoodsDestination]); } }
		private void instantiateMembers()
		{
		}
	} // GoodsDestination

	public class IdentifierType : Altova.Xml.TypeBase
	{
		public IdentifierType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// There are 147 members, numbered 0 through 146. The order is not alphabetical: eX3 = 2
		/// sits between eAF and eAG.
		/// </summary>
		public enum EnumValues
		{
			eAE = 0,
			eAF = 1,
			eX3 = 2,
			eAG = 3,
			eAI = 4,
			eAL = 5,
			eAP = 6,
			eAR = 7,
			eAT = 8,
			eCC = 9,
			eCE = 10,
			eCF = 11,
			eCR = 12,
			eCS = 13,
			eC5 = 14,
			eC9 = 15,
			eDD = 16,
			eDE = 17,
			eDN = 18,
			eDT = 19,
			eNE = 20,
			eDU = 21,
			eNC = 22,
			eEA = 23,
			eEB = 24,
			eED = 25,
			eTL = 26,
			eEM = 27,
			eTI = 28,
			eTF = 29,
			eNA = 30,
			eTC = 31,
			eEN = 32,
			eM7 = 33,
			eEP = 34,
			eSU = 35,
			eES = 36,
			eM3 = 37,
			eST = 38,
			eNS = 39,
			eRI = 40,
			ePX = 41,
			ePS = 42,
			ePP = 43,
			ePC = 44,
			ePD = 45,
			eRC = 46,
			ePE = 47,
			ePF = 48,
			ePM = 49,
			ePR = 50,
			ePT = 51,
			ePZ = 52,
			eRA = 53,
			eRD = 54,
			eRE = 55,
			eRF = 56,
			eRM = 57,
			eRO = 58,
			eRS = 59,
			eRT = 60,
			eSF = 61,
			eSH = 62,
			eTP = 63,
			eTR = 64,
			eUM = 65,
			eUP = 66,
			eVD = 67,
			eVN = 68,
			eV1 = 69,
			eV4 = 70,
			eV5 = 71,
			eXP = 72,
			eX1 = 73,
			eX2 = 74,
			eZC = 75,
			eEV = 76,
			eEX = 77,
			eFE = 78,
			eFI = 79,
			eFR = 80,
			eFV = 81,
			eGA = 82,
			eHO = 83,
			eIC = 84,
			eID = 85,
			eIF = 86,
			eIM = 87,
			eIN = 88,
			eIR = 89,
			eIS = 90,
			eLD = 91,
			eLR = 92,
			eMD = 93,
			eME = 94,
			eMI = 95,
			eMJ = 96,
			eMQ = 97,
			eMS = 98,
			eMV = 99,
			eNT = 100,
			eNZ = 101,
			ePA = 102,
			ePB = 103,
			eAC = 104,
			/// <summary>
			/// eCS2 = 105 is a separate member from eCS = 13. A trailing digit in a name does not
			/// relate it to the shorter name, so names can't be parsed by stripping suffixes.
			/// </summary>
			eCS2 = 105,
			eEB2 = 106,
			eEX2 = 107,
			eID2 = 108,
			eIR2 = 109,
			eIT = 110,
			eMI2 = 111,
			eMP = 112,
			eNE2 = 113,
			eNS2 = 114,
			ePD2 = 115,
			eUM2 = 116,
			eVP = 117,
			eV12 = 118,
			eC2 = 119,
			eDT2 = 120,
			eHO2 = 121,
			eIN2 = 122,
			eMA = 123,
			eMI3 = 124,
			eMV2 = 125,
			ePF2 = 126,
			eSB = 127,
			eST2 = 128,
			eVU = 129,
			eAI2 = 130,
			eIP = 131,
			eRQ = 132,
			eTD = 133,
			/// <summary>
			/// eNS3 = 134 is the third member built on the NS stem, next to eNS = 39 and eNS2 =
			/// 114. Each has its own value.
			/// </summary>
			eNS3 = 134,
			eA3 = 135,
			eDP = 136,
			eDS = 137,
			eSM = 138,
			eNR = 139,
			eVF = 140,
			eV6 = 141,
			eV7 = 142,
			eV8 = 143,
			eV9 = 144,
			ePI = 145,
			/// <summary>
			/// eMID = 146 is the last declared member, so 146 is the highest valid value for this
			/// enum.
			/// </summary>
			eMID = 146,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_IdentifierType]); } }
		private void instantiateMembers()
		{
		}
	} // IdentifierType

	public class Incoterm : Altova.Xml.TypeBase
	{
		public Incoterm(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// There are nineteen members, numbered 0 through 18.
		/// </summary>
		public enum EnumValues
		{
			eCFR = 0,
			eCIF = 1,
			eCIP = 2,
			eCOL = 3,
			eCPT = 4,
			eDAF = 5,
			eDAP = 6,
			eDAT = 7,
			eDDP = 8,
			eDDU = 9,
			eDEQ = 10,
			eDES = 11,
			eEXW = 12,
			eFAS = 13,
			eFCA = 14,
			eFOB = 15,
			/// <summary>
			/// eN_A = 16 is a declared member and is distinct from Invalid.
			/// </summary>
			eN_A = 16,
			ePPA = 17,
			ePPD = 18,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_Incoterm]); } }
		private void instantiateMembers()
		{
		}
	} // Incoterm

	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
	{
		public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// The three members run from eAUTHORIZED = 0 to ePENDING = 2.
		/// </summary>
		public enum EnumValues
		{
			eAUTHORIZED = 0,
			eREJECTED = 1,
			ePENDING = 2,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]); } }
		private void instantiateMembers()
		{
		}
	} // InvoiceAuthorizationStatus

	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		public InvoiceStatus(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// eACTIVE = 0 is also what default(EnumValues) yields for this enum.
		/// </summary>
		public enum EnumValues
		{
			eACTIVE = 0,
			eCLOSED = 1,
			eCANCELED = 2,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_InvoiceStatus]); } }
		private void instantiateMembers()
		{
		}
	} // InvoiceStatus

	public class InvoiceType : Altova.Xml.TypeBase
	{
		public InvoiceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// There are eight members, numbered 0 through 7.
		/// </summary>
		public enum EnumValues
		{
			eINVOICE = 0,
			eSCM_INVOICE = 1,
			eDEBIT_MEMO = 2,
			eCREDIT_MEMO = 3,
			ePROFORMA = 4,
			ePARTIAL_DELIVERY = 5,
			eVIRTUAL_TRANSFERENCE = 6,
			eREWORK = 7,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_InvoiceType]); } }
		private void instantiateMembers()
		{
		}
	} // InvoiceType

	public class ItemType : Altova.Xml.TypeBase
	{
		public ItemType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// The two members are eP = 0 and eM = 1.
		/// </summary>
		public enum EnumValues
		{
			eP = 0,
			eM = 1,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_ItemType]); } }
		private void instantiateMembers()
		{
		}
	} // ItemType

	public class LocationType : Altova.Xml.TypeBase
	{
		public LocationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		public enum EnumValues
		{
			eFOR = 0,
			/// <summary>
			/// eCOM here is 1, but ChargeType.EnumValues.eCOM is 15. Members with the same name in
			/// different enums have unrelated values and must not be converted by number.
			/// </summary>
			eCOM = 1,
			eWDC = 2,
			eCBW = 3,
			eMIX = 4,
			eTCL = 5,
			eCLI = 6,
			eSUP = 7,
			eCUS = 8,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_LocationType]); } }
		private void instantiateMembers()
		{
		}
	} // LocationType

	public class LogMessage : Altova.Xml.TypeBase
	{
		public LogMessage(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// eERROR = 0 is the default value of this enum, so an unset EnumValues field reads as
		/// eERROR rather than Invalid.
		/// </summary>
		public enum EnumValues
		{
			eERROR = 0,
			eOK = 1,
			eUSER_PASSWORD_NOT_AUTHORIZED = 2,
			eXML_NOT_VALID = 3,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_LogMessage]); } }
		private void instantiateMembers()
		{
		}
	} // LogMessage

	public class MeasureType : Altova.Xml.TypeBase
	{
		public MeasureType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// There are ten members, numbered 0 through 9. eOTHERS = 3 sits in the middle of the list,
		/// so adding a member before it would shift every later value.
		/// </summary>
		public enum EnumValues
		{
			eDISTANCE = 0,
			eWEIGHT = 1,
			eVOLUME = 2,
			eOTHERS = 3,
			eLENGTH = 4,
			eTIME = 5,
			eCAPACITY = 6,
			eSURFACE = 7,
			eFULL_EQUIPMENT = 8,
			eCHARTER = 9,
			Invalid = -1
		}
		/// <summary>
		/// As in every class here, StaticInfo looks up binder.Types with the _altova_ti_ constant
		/// named after this class.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_MeasureType]); } }
		private void instantiateMembers()
		{
		}
	} // MeasureType
}
