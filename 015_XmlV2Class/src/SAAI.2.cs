namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class ActorType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_ActorType]);
			}
		}


		public ActorType(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			e1 = 0,		// 1
			e2 = 1,		// 2
			e3 = 2,		// 3
			Invalid = -1
		}
	}//ActorType


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class Agreement : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_Agreement]);
			}
		}


		public Agreement(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eG3 = 0,		// G3
			eTLCUEM = 1,		// TLCUEM
			eTLCAN = 2,		// TLCAN
			eM_CR = 3,		// M_CR
			eM_B = 4,		// M_B
			eM_CH = 5,		// M_CH
			eTN = 6,		// TN
			eM_U = 7,		// M_U
			eM_I = 8,		// M_I
			eM_N = 9,		// M_N
			eAAE = 10,		// AAE
			eAELC = 11,		// AELC
			eNONE = 12,		// NONE
			Invalid = -1
		}
	}//Agreement


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class ChargeType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_ChargeType]);
			}
		}


		public ChargeType(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eAIR = 0,		// AIR
			eBLK = 1,		// BLK
			eBBK = 2,		// BBK
			eLSE2 = 3,		// LSE2
			eULD = 4,		// ULD
			eLQD = 5,		// LQD
			eMAI = 6,		// MAI
			eOBC = 7,		// OBC
			eUNA = 8,		// UNA
			eOTH = 9,		// OTH
			eCHA = 10,		// CHA
			eFTL = 11,		// FTL
			eLTL = 12,		// LTL
			eFER = 13,		// FER
			eCON = 14,		// CON
			eCOM = 15,		// COM
			eFCL = 16,		// FCL
			eLCL = 17,		// LCL
			eCLR = 18,		// CLR
			eFCR = 19,		// FCR
			Invalid = -1
		}
	}//ChargeType


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class CompanyKind : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_CompanyKind]);
			}
		}


		public CompanyKind(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			ePRODUCER = 0,		// PRODUCER
			eSERVICES = 1,		// SERVICES
			eTRADER = 2,		// TRADER
			eTRADER_PRODUCER = 3,		// TRADER/PRODUCER
			Invalid = -1
		}
	}//CompanyKind


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class CostMethod : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_CostMethod]);
			}
		}


		public CostMethod(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eNC = 0,		// NC
			eNO = 1,		// NO
			Invalid = -1
		}
	}//CostMethod


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class CostType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_CostType]);
			}
		}


		public CostType(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			ePER = 0,		// PER
			eFLAT = 1,		// FLAT
			Invalid = -1
		}
	}//CostType


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class CriteriaPreferential : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_CriteriaPreferential]);
			}
		}


		public CriteriaPreferential(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eA = 0,		// A
			eB = 1,		// B
			eC = 2,		// C
			eD = 3,		// D
			eE = 4,		// E
			eF = 5,		// F
			eG = 6,		// G
			Invalid = -1
		}
	}//CriteriaPreferential


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class DocumentType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_DocumentType]);
			}
		}


		public DocumentType(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			ePQU = 0,		// PQU
			eLPO = 1,		// LPO
			ePOR = 2,		// POR
			ePRE = 3,		// PRE
			eMMI = 4,		// MMI
			ePIN = 5,		// PIN
			eTDO = 6,		// TDO
			eCRE = 7,		// CRE
			eYRE = 8,		// YRE
			eWRE = 9,		// WRE
			eLBI = 10,		// LBI
			eGALDARIO = 11,		// GALDARIO
			eCOR = 12,		// COR
			eSOR = 13,		// SOR
			eSEI = 14,		// SEI
			eSER = 15,		// SER
			Invalid = -1
		}
	}//DocumentType


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class EventType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_EventType]);
			}
		}


		public EventType(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eDAILY = 0,		// DAILY
			eWEEKLY = 1,		// WEEKLY
			eMONTHLY = 2,		// MONTHLY
			Invalid = -1
		}
	}//EventType


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class FeesTypes : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_FeesTypes]);
			}
		}


		public FeesTypes(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			e1 = 0,		// 1
			e2 = 1,		// 2
			e3 = 2,		// 3
			e4 = 3,		// 4
			e5 = 4,		// 5
			e6 = 5,		// 6
			e7 = 6,		// 7
			e9 = 7,		// 9
			e11 = 8,		// 11
			e12 = 9,		// 12
			e13 = 10,		// 13
			e14 = 11,		// 14
			e15 = 12,		// 15
			e16 = 13,		// 16
			e17 = 14,		// 17
			e18 = 15,		// 18
			e19 = 16,		// 19
			e20 = 17,		// 20
			e21 = 18,		// 21
			e50 = 19,		// 50
			Invalid = -1
		}
	}//FeesTypes


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class GoodsDestination : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_GoodsDestination]);
			}
		}


		public GoodsDestination(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			e1 = 0,		// 1
			e2 = 1,		// 2
			e3 = 2,		// 3
			e5 = 3,		// 5
			e6 = 4,		// 6
			e7 = 5,		// 7
			e8 = 6,		// 8
			e9 = 7,		// 9
			e10 = 8,		// 10
			Invalid = -1
		}
	}//GoodsDestination


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class IdentifierType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_IdentifierType]);
			}
		}


		public IdentifierType(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eAE = 0,		// AE
			eAF = 1,		// AF
			eX3 = 2,		// 3
			eAG = 3,		// AG
			eAI = 4,		// AI
			eAL = 5,		// AL
			eAP = 6,		// AP
			eAR = 7,		// AR
			eAT = 8,		// AT
			eCC = 9,		// CC
			eCE = 10,		// CE
			eCF = 11,		// CF
			eCI = 12,		// CI
			eCR = 13,		// CR
			eCS = 14,		// CS
			eC5 = 15,		// C5
			eC9 = 16,		// C9
			eDD = 17,		// DD
			eDE = 18,		// DE
			eDN = 19,		// DN
			eDT = 20,		// DT
			eNE = 21,		// NE
			eDU = 22,		// DU
			eNC = 23,		// NC
			eEA = 24,		// EA
			eEB = 25,		// EB
			eED = 26,		// ED
			eTL = 27,		// TL
			eEM = 28,		// EM
			eTI = 29,		// TI
			eTF = 30,		// TF
			eNA = 31,		// NA
			eTC = 32,		// TC
			eEN = 33,		// EN
			eM7 = 34,		// M7
			eEP = 35,		// EP
			eSU = 36,		// SU
			eES = 37,		// ES
			eM3 = 38,		// M3
			eST = 39,		// ST
			eNS = 40,		// NS
			eRI = 41,		// RI
			ePX = 42,		// PX
			ePS = 43,		// PS
			ePP = 44,		// PP
			ePC = 45,		// PC
			ePD = 46,		// PD
			eRC = 47,		// RC
			ePE = 48,		// PE
			ePF = 49,		// PF
			ePM = 50,		// PM
			ePR = 51,		// PR
			ePT = 52,		// PT
			ePZ = 53,		// PZ
			eRA = 54,		// RA
			eRD = 55,		// RD
			eRE = 56,		// RE
			eRF = 57,		// RF
			eRM = 58,		// RM
			eRO = 59,		// RO
			eRS = 60,		// RS
			eRT = 61,		// RT
			eSF = 62,		// SF
			eSH = 63,		// SH
			eTP = 64,		// TP
			eTR = 65,		// TR
			eUM = 66,		// UM
			eUP = 67,		// UP
			eVD = 68,		// VD
			eVN = 69,		// VN
			eV1 = 70,		// V1
			eV4 = 71,		// V4
			eV5 = 72,		// V5
			eXP = 73,		// XP
			eX1 = 74,		// X1
			eX2 = 75,		// X2
			eZC = 76,		// ZC
			eEV = 77,		// EV
			eEX = 78,		// EX
			eFE = 79,		// FE
			eFI = 80,		// FI
			eFR = 81,		// FR
			eFV = 82,		// FV
			eGA = 83,		// GA
			eHO = 84,		// HO
			eIC = 85,		// IC
			eID = 86,		// ID
			eIF = 87,		// IF
			eIM = 88,		// IM
			eIN = 89,		// IN
			eIR = 90,		// IR
			eIS = 91,		// IS
			eLD = 92,		// LD
			eLR = 93,		// LR
			eMD = 94,		// MD
			eME = 95,		// ME
			eMI = 96,		// MI
			eMJ = 97,		// MJ
			eMQ = 98,		// MQ
			eMS = 99,		// MS
			eMV = 100,		// MV
			eNT = 101,		// NT
			eNZ = 102,		// NZ
			ePA = 103,		// PA
			ePB = 104,		// PB
			eAC = 105,		// AC
			eCS2 = 106,		// CS2
			eEB2 = 107,		// EB2
			eEX2 = 108,		// EX2
			eID2 = 109,		// ID2
			eIR2 = 110,		// IR2
			eIT = 111,		// IT
			eMI2 = 112,		// MI2
			eMP = 113,		// MP
			eNE2 = 114,		// NE2
			eNS2 = 115,		// NS2
			ePD2 = 116,		// PD2
			eUM2 = 117,		// UM2
			eVP = 118,		// VP
			eV12 = 119,		// V12
			eC2 = 120,		// C2
			eDT2 = 121,		// DT2
			eHO2 = 122,		// HO2
			eIN2 = 123,		// IN2
			eMA = 124,		// MA
			eMI3 = 125,		// MI3
			eMV2 = 126,		// MV2
			ePF2 = 127,		// PF2
			eSB = 128,		// SB
			eST2 = 129,		// ST2
			eVU = 130,		// VU
			eAI2 = 131,		// AI2
			eIP = 132,		// IP
			eRQ = 133,		// RQ
			eTD = 134,		// TD
			eNS3 = 135,		// NS3
			eA3 = 136,		// A3
			eDP = 137,		// DP
			eDS = 138,		// DS
			eSM = 139,		// SM
			eNR = 140,		// NR
			eVF = 141,		// VF
			eV6 = 142,		// V6
			eV7 = 143,		// V7
			eV8 = 144,		// V8
			eV9 = 145,		// V9
			ePI = 146,		// PI
			eMID = 147,		// MID
			Invalid = -1
		}
	}//IdentifierType


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class Incoterm : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_Incoterm]);
			}
		}


		public Incoterm(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eCFR = 0,		// CFR
			eCIF = 1,		// CIF
			eCIP = 2,		// CIP
			eCOL = 3,		// COL
			eCPT = 4,		// CPT
			eDAF = 5,		// DAF
			eDAP = 6,		// DAP
			eDAT = 7,		// DAT
			eDDP = 8,		// DDP
			eDDU = 9,		// DDU
			eDEQ = 10,		// DEQ
			eDES = 11,		// DES
			eEXW = 12,		// EXW
			eFAS = 13,		// FAS
			eFCA = 14,		// FCA
			eFOB = 15,		// FOB
			eN_A = 16,		// N/A
			ePPA = 17,		// PPA
			ePPD = 18,		// PPD
			Invalid = -1
		}
	}//Incoterm


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);
			}
		}


		public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eAUTHORIZED = 0,		// AUTHORIZED
			eREJECTED = 1,		// REJECTED
			ePENDING = 2,		// PENDING
			Invalid = -1
		}
	}//InvoiceAuthorizationStatus


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class InvoiceStatus : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_InvoiceStatus]);
			}
		}


		public InvoiceStatus(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eACTIVE = 0,		// ACTIVE
			eCLOSED = 1,		// CLOSED
			eCANCELED = 2,		// CANCELED
			Invalid = -1
		}
	}//InvoiceStatus


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class InvoiceType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_InvoiceType]);
			}
		}


		public InvoiceType(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eINVOICE = 0,		// INVOICE
			eSCM_INVOICE = 1,		// SCM_INVOICE
			eDEBIT_MEMO = 2,		// DEBIT_MEMO
			eCREDIT_MEMO = 3,		// CREDIT_MEMO
			ePROFORMA = 4,		// PROFORMA
			ePARTIAL_DELIVERY = 5,		// PARTIAL_DELIVERY
			eVIRTUAL_TRANSFERENCE = 6,		// VIRTUAL_TRANSFERENCE
			eREWORK = 7,		// REWORK
			Invalid = -1
		}
	}//InvoiceType


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class ItemType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_ItemType]);
			}
		}


		public ItemType(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eP = 0,		// P
			eM = 1,		// M
			Invalid = -1
		}
	}//ItemType


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class LocationType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_LocationType]);
			}
		}


		public LocationType(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eFOR = 0,		// FOR
			eCOM = 1,		// COM
			eWDC = 2,		// WDC
			eCBW = 3,		// CBW
			eMIX = 4,		// MIX
			eTCL = 5,		// TCL
			eCLI = 6,		// CLI
			eSUP = 7,		// SUP
			eCUS = 8,		// CUS
			Invalid = -1
		}
	}//LocationType


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class LogMessage : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_LogMessage]);
			}
		}


		public LogMessage(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eERROR = 0,		// ERROR
			eOK = 1,		// OK
			eUSER_PASSWORD_NOT_AUTHORIZED = 2,		// USER-PASSWORD NOT AUTHORIZED
			eXML_NOT_VALID = 3,		// XML NOT VALID
			Invalid = -1
		}
	}//LogMessage


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class MeasureType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_MeasureType]);
			}
		}


		public MeasureType(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eDISTANCE = 0,		// DISTANCE
			eWEIGHT = 1,		// WEIGHT
			eVOLUME = 2,		// VOLUME
			eOTHERS = 3,		// OTHERS
			eLENGTH = 4,		// LENGTH
			eTIME = 5,		// TIME
			eCAPACITY = 6,		// CAPACITY
			eSURFACE = 7,		// SURFACE
			eFULL_EQUIPMENT = 8,		// FULL_EQUIPMENT
			eCHARTER = 9,		// CHARTER
			Invalid = -1
		}
	}//MeasureType


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class MethodOfValuation : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_MethodOfValuation]);
			}
		}


		public MethodOfValuation(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eTVS = 0,		// TVS
			eCV = 1,		// CV
			eTV = 2,		// TV
			eTVI = 3,		// TVI
			eUPVS = 4,		// UPVS
			eRV = 5,		// RV
			eLR = 6,		// LR
			Invalid = -1
		}
	}//MethodOfValuation


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class MinimumType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_MinimumType]);
			}
		}


		public MinimumType(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eUM = 0,		// UM
			eCOST = 1,		// COST
			Invalid = -1
		}
	}//MinimumType


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class NotificationType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_NotificationType]);
			}
		}


		public NotificationType(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eEXCEPTION = 0,		// EXCEPTION
			eTRANSACTION = 1,		// TRANSACTION
			eINVITATION = 2,		// INVITATION
			eMESSAGE = 3,		// MESSAGE
			Invalid = -1
		}
	}//NotificationType


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class OperationType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_OperationType]);
			}
		}


		public OperationType(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eI = 0,		// I
			eE = 1,		// E
			eVN = 2,		// VN
			eCN = 3,		// CN
			eCU = 4,		// CU
			Invalid = -1
		}
	}//OperationType


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class OrderClassification : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_OrderClassification]);
			}
		}


		public OrderClassification(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eM = 0,		// M
			eS = 1,		// S
			Invalid = -1
		}
	}//OrderClassification


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class OrderType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_OrderType]);
			}
		}


		public OrderType(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eOPEN = 0,		// OPEN
			eCLOSED = 1,		// CLOSED
			Invalid = -1
		}
	}//OrderType


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class OtherInstances : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_OtherInstances]);
			}
		}


		public OtherInstances(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eACU = 0,		// ACU
			eDMI = 1,		// DMI
			eFGM = 2,		// FGM
			eIM = 3,		// IM
			eN_A = 4,		// N/A
			Invalid = -1
		}
	}//OtherInstances


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class OwnType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_OwnType]);
			}
		}


		public OwnType(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eOWN = 0,		// OWN
			eTHIRD_PARTIES = 1,		// THIRD_PARTIES
			Invalid = -1
		}
	}//OwnType


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class PackageUseType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_PackageUseType]);
			}
		}


		public PackageUseType(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eREUSABLE = 0,		// REUSABLE
			eDISPOSABLE = 1,		// DISPOSABLE
			Invalid = -1
		}
	}//PackageUseType


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class PaymentMethodType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_PaymentMethodType]);
			}
		}


		public PaymentMethodType(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			e0 = 0,		// 0
			e2 = 1,		// 2
			e4 = 2,		// 4
			e5 = 3,		// 5
			e6 = 4,		// 6
			e7 = 5,		// 7
			e8 = 6,		// 8
			e9 = 7,		// 9
			e10 = 8,		// 10
			e11 = 9,		// 11
			e12 = 10,		// 12
			e13 = 11,		// 13
			e14 = 12,		// 14
			e15 = 13,		// 15
			e16 = 14,		// 16
			e18 = 15,		// 18
			e19 = 16,		// 19
			e20 = 17,		// 20
			Invalid = -1
		}
	}//PaymentMethodType


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class PaymentType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_PaymentType]);
			}
		}


		public PaymentType(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eP = 0,		// P
			eC = 1,		// C
			Invalid = -1
		}
	}//PaymentType


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class PedimentoCode : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_PedimentoCode]);
			}
		}


		public PedimentoCode(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			eA1 = 0,		// A1
			eA3 = 1,		// A3
			eC1 = 2,		// C1
			eC2 = 3,		// C2
			eD1 = 4,		// D1
			eGC = 5,		// GC
			eK1 = 6,		// K1
			eL1 = 7,		// L1
			eP1 = 8,		// P1
			eS2 = 9,		// S2
			eT1 = 10,		// T1
			eVF = 11,		// VF
			eVU = 12,		// VU
			eV1 = 13,		// V1
			eV2 = 14,		// V2
			eV5 = 15,		// V5
			eV6 = 16,		// V6
			eV7 = 17,		// V7
			eV9 = 18,		// V9
			eVD = 19,		// VD
			eAD = 20,		// AD
			eAJ = 21,		// AJ
			eBA = 22,		// BA
			eBB = 23,		// BB
			eBC = 24,		// BC
			eBD = 25,		// BD
			eBE = 26,		// BE
			eBF = 27,		// BF
			eBH = 28,		// BH
			eBI = 29,		// BI
			eBM = 30,		// BM
			eBO = 31,		// BO
			eBP = 32,		// BP
			eBR = 33,		// BR
			eH1 = 34,		// H1
			eH8 = 35,		// H8
			eI1 = 36,		// I1
			eF4 = 37,		// F4
			eF5 = 38,		// F5
			eA4 = 39,		// A4
			eE1 = 40,		// E1
			eE2 = 41,		// E2
			eG1 = 42,		// G1
			eC3 = 43,		// C3
			eK2 = 44,		// K2
			eA5 = 45,		// A5
			eE3 = 46,		// E3
			eE4 = 47,		// E4
			eG2 = 48,		// G2
			eK3 = 49,		// K3
			eF2 = 50,		// F2
			eF3 = 51,		// F3
			eV3 = 52,		// V3
			eV4 = 53,		// V4
			eF8 = 54,		// F8
			eF9 = 55,		// F9
			eG6 = 56,		// G6
			eG7 = 57,		// G7
			eV8 = 58,		// V8
			eM1 = 59,		// M1
			eM2 = 60,		// M2
			eJ3 = 61,		// J3
			eG8 = 62,		// G8
			eM3 = 63,		// M3
			eM4 = 64,		// M4
			eM5 = 65,		// M5
			eJ4 = 66,		// J4
			eT3 = 67,		// T3
			eT6 = 68,		// T6
			eT7 = 69,		// T7
			eT9 = 70,		// T9
			eR1 = 71,		// R1
			eCT = 72,		// CT
			eR3 = 73,		// R3
			eIN = 74,		// IN
			eAF = 75,		// AF
			eRT = 76,		// RT
			Invalid = -1
		}
	}//PedimentoCode


}///ns

namespace XmlV2Class.SAAI {

	/// <summary>
	/// This is a simple type
	/// </summary>
	public class PedimentoStatusType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_PedimentoStatusType]);
			}
		}


		public PedimentoStatusType(System.Xml.XmlNode init) : base(init) {			
			instantiateMembers();
		}

		void instantiateMembers () {

		}
		public enum EnumValues {
			e0 = 0,		// 0
			e1 = 1,		// 1
			e2 = 2,		// 2
			e3 = 3,		// 3
			e4 = 4,		// 4
			e5 = 5,		// 5
			e6 = 6,		// 6
			e7 = 7,		// 7
			Invalid = -1
		}
	}//PedimentoStatusType


}///ns
