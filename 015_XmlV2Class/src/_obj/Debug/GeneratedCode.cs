using System;
using System.Xml;
using System.Xml.Schema;
 namespace XmlV2Class.Release_Item {

	
	public class ActorType : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_ActorType]);
			}
		}
		
		
		public ActorType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// e1
			/// </summary>
			e1 = 0,/// <summary>
			/// e2
			/// </summary>
			e2 = 1,/// <summary>
			/// e3
			/// </summary>
			e3 = 2,
			Invalid = -1
		};
	}

	

	
	public class Agreement : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_Agreement]);
			}
		}
		
		
		public Agreement(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// eG3
			/// </summary>
			eG3 = 0,/// <summary>
			/// eTLCUEM
			/// </summary>
			eTLCUEM = 1,/// <summary>
			/// eTLCAN
			/// </summary>
			eTLCAN = 2,/// <summary>
			/// eM_CR
			/// </summary>
			eM_CR = 3,/// <summary>
			/// eM_B
			/// </summary>
			eM_B = 4,/// <summary>
			/// eM_CH
			/// </summary>
			eM_CH = 5,/// <summary>
			/// eTN
			/// </summary>
			eTN = 6,/// <summary>
			/// eM_U
			/// </summary>
			eM_U = 7,/// <summary>
			/// eM_I
			/// </summary>
			eM_I = 8,/// <summary>
			/// eM_N
			/// </summary>
			eM_N = 9,/// <summary>
			/// eAAE
			/// </summary>
			eAAE = 10,/// <summary>
			/// eAELC
			/// </summary>
			eAELC = 11,/// <summary>
			/// eNONE
			/// </summary>
			eNONE = 12,
			Invalid = -1
		};
	}

	

	
	public class ChargeType : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_ChargeType]);
			}
		}
		
		
		public ChargeType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// eAIR
			/// </summary>
			eAIR = 0,/// <summary>
			/// eBLK
			/// </summary>
			eBLK = 1,/// <summary>
			/// eBBK
			/// </summary>
			eBBK = 2,/// <summary>
			/// eLSE2
			/// </summary>
			eLSE2 = 3,/// <summary>
			/// eULD
			/// </summary>
			eULD = 4,/// <summary>
			/// eLQD
			/// </summary>
			eLQD = 5,/// <summary>
			/// eMAI
			/// </summary>
			eMAI = 6,/// <summary>
			/// eOBC
			/// </summary>
			eOBC = 7,/// <summary>
			/// eUNA
			/// </summary>
			eUNA = 8,/// <summary>
			/// eOTH
			/// </summary>
			eOTH = 9,/// <summary>
			/// eCHA
			/// </summary>
			eCHA = 10,/// <summary>
			/// eFTL
			/// </summary>
			eFTL = 11,/// <summary>
			/// eLTL
			/// </summary>
			eLTL = 12,/// <summary>
			/// eFER
			/// </summary>
			eFER = 13,/// <summary>
			/// eCON
			/// </summary>
			eCON = 14,/// <summary>
			/// eCOM
			/// </summary>
			eCOM = 15,/// <summary>
			/// eFCL
			/// </summary>
			eFCL = 16,/// <summary>
			/// eLCL
			/// </summary>
			eLCL = 17,/// <summary>
			/// eCLR
			/// </summary>
			eCLR = 18,/// <summary>
			/// eFCR
			/// </summary>
			eFCR = 19,
			Invalid = -1
		};
	}

	

	
	public class CompanyKind : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_CompanyKind]);
			}
		}
		
		
		public CompanyKind(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// PRODUCER
			/// </summary>
			ePRODUCER = 0,/// <summary>
			/// SERVICES
			/// </summary>
			eSERVICES = 1,/// <summary>
			/// TRADER
			/// </summary>
			eTRADER = 2,/// <summary>
			/// TRADER-PRODUCER
			/// </summary>
			eTRADER_PRODUCER = 3,
			Invalid = -1
		};
	}

	

	
	public class CostMethod : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_CostMethod]);
			}
		}
		
		
		public CostMethod(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// NC
			/// </summary>
			eNC = 0,/// <summary>
			/// NO
			/// </summary>
			eNO = 1,
			Invalid = -1
		};
	}

	

	
	public class CostType : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_CostType]);
			}
		}
		
		
		public CostType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// PER
			/// </summary>
			ePER = 0,/// <summary>
			/// FLAT
			/// </summary>
			eFLAT = 1,
			Invalid = -1
		};
	}

	

	
	public class CriteriaPreferential : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_CriteriaPreferential]);
			}
		}
		
		
		public CriteriaPreferential(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// A
			/// </summary>
			eA = 0,/// <summary>
			/// B
			/// </summary>
			eB = 1,/// <summary>
			/// C
			/// </summary>
			eC = 2,/// <summary>
			/// D
			/// </summary>
			eD = 3,/// <summary>
			/// E
			/// </summary>
			eE = 4,/// <summary>
			/// F
			/// </summary>
			eF = 5,/// <summary>
			/// G
			/// </summary>
			eG = 6,
			Invalid = -1
		};
	}

	

	
	public class DocumentType : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_DocumentType]);
			}
		}
		
		
		public DocumentType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// PQU
			/// </summary>
			ePQU = 0,/// <summary>
			/// LPO
			/// </summary>
			eLPO = 1,/// <summary>
			/// POR
			/// </summary>
			ePOR = 2,/// <summary>
			/// PRE
			/// </summary>
			ePRE = 3,/// <summary>
			/// MMI
			/// </summary>
			eMMI = 4,/// <summary>
			/// PIN
			/// </summary>
			ePIN = 5,/// <summary>
			/// TDO
			/// </summary>
			eTDO = 6,/// <summary>
			/// CRE
			/// </summary>
			eCRE = 7,/// <summary>
			/// YRE
			/// </summary>
			eYRE = 8,/// <summary>
			/// WRE
			/// </summary>
			eWRE = 9,/// <summary>
			/// LBI
			/// </summary>
			eLBI = 10,/// <summary>
			/// GALDARIO
			/// </summary>
			eGALDARIO = 11,/// <summary>
			/// COR
			/// </summary>
			eCOR = 12,/// <summary>
			/// SOR
			/// </summary>
			eSOR = 13,/// <summary>
			/// SEI
			/// </summary>
			eSEI = 14,/// <summary>
			/// SER
			/// </summary>
			eSER = 15,
			Invalid = -1
		};
	}

	

	
	public class EventType : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_EventType]);
			}
		}
		
		
		public EventType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// DAILY
			/// </summary>
			eDAILY = 0,/// <summary>
			/// WEEKLY
			/// </summary>
			eWEEKLY = 1,/// <summary>
			/// MONTHLY
			/// </summary>
			eMONTHLY = 2,
			Invalid = -1
		};
	}

	

	
	public class FeesTypes : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_FeesTypes]);
			}
		}
		
		
		public FeesTypes(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// 1
			/// </summary>
			e1 = 0,/// <summary>
			/// 2
			/// </summary>
			e2 = 1,/// <summary>
			/// 3
			/// </summary>
			e3 = 2,/// <summary>
			/// 4
			/// </summary>
			e4 = 3,/// <summary>
			/// 5
			/// </summary>
			e5 = 4,/// <summary>
			/// 6
			/// </summary>
			e6 = 5,/// <summary>
			/// 7
			/// </summary>
			e7 = 6,/// <summary>
			/// 9
			/// </summary>
			e9 = 7,/// <summary>
			/// 11
			/// </summary>
			e11 = 8,/// <summary>
			/// 12
			/// </summary>
			e12 = 9,/// <summary>
			/// 13
			/// </summary>
			e13 = 10,/// <summary>
			/// 14
			/// </summary>
			e14 = 11,/// <summary>
			/// 15
			/// </summary>
			e15 = 12,/// <summary>
			/// 16
			/// </summary>
			e16 = 13,/// <summary>
			/// 17
			/// </summary>
			e17 = 14,/// <summary>
			/// 18
			/// </summary>
			e18 = 15,/// <summary>
			/// 19
			/// </summary>
			e19 = 16,/// <summary>
			/// 20
			/// </summary>
			e20 = 17,/// <summary>
			/// 21
			/// </summary>
			e21 = 18,/// <summary>
			/// 50
			/// </summary>
			e50 = 19,
			Invalid = -1
		};
	}

	

	
	public class GoodsDestination : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_GoodsDestination]);
			}
		}
		
		
		public GoodsDestination(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// 1
			/// </summary>
			e1 = 0,/// <summary>
			/// 2
			/// </summary>
			e2 = 1,/// <summary>
			/// 3
			/// </summary>
			e3 = 2,/// <summary>
			/// 5
			/// </summary>
			e5 = 3,/// <summary>
			/// 6
			/// </summary>
			e6 = 4,/// <summary>
			/// 7
			/// </summary>
			e7 = 5,/// <summary>
			/// 8
			/// </summary>
			e8 = 6,/// <summary>
			/// 9
			/// </summary>
			e9 = 7,/// <summary>
			/// 10
			/// </summary>
			e10 = 8,
			Invalid = -1
		};
	}

	

	
	public class IdentifierType : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_IdentifierType]);
			}
		}
		
		
		public IdentifierType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// AE
			/// </summary>
			eAE = 0,/// <summary>
			/// AF
			/// </summary>
			eAF = 1,/// <summary>
			/// 3
			/// </summary>
			eX3 = 2,/// <summary>
			/// AG
			/// </summary>
			eAG = 3,/// <summary>
			/// AI
			/// </summary>
			eAI = 4,/// <summary>
			/// AL
			/// </summary>
			eAL = 5,/// <summary>
			/// AP
			/// </summary>
			eAP = 6,/// <summary>
			/// AR
			/// </summary>
			eAR = 7,/// <summary>
			/// AT
			/// </summary>
			eAT = 8,/// <summary>
			/// CC
			/// </summary>
			eCC = 9,/// <summary>
			/// CE
			/// </summary>
			eCE = 10,/// <summary>
			/// CF
			/// </summary>
			eCF = 11,/// <summary>
			/// CR
			/// </summary>
			eCR = 12,/// <summary>
			/// CS
			/// </summary>
			eCS = 13,/// <summary>
			/// 5
			/// </summary>
			eC5 = 14,/// <summary>
			/// 9
			/// </summary>
			eC9 = 15,/// <summary>
			/// DD
			/// </summary>
			eDD = 16,/// <summary>
			/// DE
			/// </summary>
			eDE = 17,/// <summary>
			/// DN
			/// </summary>
			eDN = 18,/// <summary>
			/// DT
			/// </summary>
			eDT = 19,/// <summary>
			/// NE
			/// </summary>
			eNE = 20,/// <summary>
			/// DU
			/// </summary>
			eDU = 21,/// <summary>
			/// NC
			/// </summary>
			eNC = 22,/// <summary>
			/// EA
			/// </summary>
			eEA = 23,/// <summary>
			/// EB
			/// </summary>
			eEB = 24,/// <summary>
			/// TL
			/// </summary>
			eTL = 25,/// <summary>
			/// EM
			/// </summary>
			eEM = 26,/// <summary>
			/// TI
			/// </summary>
			eTI = 27,/// <summary>
			/// TF
			/// </summary>
			eTF = 28,/// <summary>
			/// NA
			/// </summary>
			eNA = 29,/// <summary>
			/// TC
			/// </summary>
			eTC = 30,/// <summary>
			/// EN
			/// </summary>
			eEN = 31,/// <summary>
			/// 7
			/// </summary>
			eM7 = 32,/// <summary>
			/// EP
			/// </summary>
			eEP = 33,/// <summary>
			/// SU
			/// </summary>
			eSU = 34,/// <summary>
			/// ES
			/// </summary>
			eES = 35,/// <summary>
			/// 3
			/// </summary>
			eM3 = 36,/// <summary>
			/// ST
			/// </summary>
			eST = 37,/// <summary>
			/// NS
			/// </summary>
			eNS = 38,/// <summary>
			/// RI
			/// </summary>
			eRI = 39,/// <summary>
			/// PX
			/// </summary>
			ePX = 40,/// <summary>
			/// PS
			/// </summary>
			ePS = 41,/// <summary>
			/// PP
			/// </summary>
			ePP = 42,/// <summary>
			/// PC
			/// </summary>
			ePC = 43,/// <summary>
			/// PD
			/// </summary>
			ePD = 44,/// <summary>
			/// RC
			/// </summary>
			eRC = 45,/// <summary>
			/// PE
			/// </summary>
			ePE = 46,/// <summary>
			/// PF
			/// </summary>
			ePF = 47,/// <summary>
			/// PM
			/// </summary>
			ePM = 48,/// <summary>
			/// PR
			/// </summary>
			ePR = 49,/// <summary>
			/// PT
			/// </summary>
			ePT = 50,/// <summary>
			/// PZ
			/// </summary>
			ePZ = 51,/// <summary>
			/// RA
			/// </summary>
			eRA = 52,/// <summary>
			/// RD
			/// </summary>
			eRD = 53,/// <summary>
			/// RE
			/// </summary>
			eRE = 54,/// <summary>
			/// RF
			/// </summary>
			eRF = 55,/// <summary>
			/// RM
			/// </summary>
			eRM = 56,/// <summary>
			/// RO
			/// </summary>
			eRO = 57,/// <summary>
			/// RS
			/// </summary>
			eRS = 58,/// <summary>
			/// RT
			/// </summary>
			eRT = 59,/// <summary>
			/// SF
			/// </summary>
			eSF = 60,/// <summary>
			/// SH
			/// </summary>
			eSH = 61,/// <summary>
			/// TP
			/// </summary>
			eTP = 62,/// <summary>
			/// TR
			/// </summary>
			eTR = 63,/// <summary>
			/// UM
			/// </summary>
			eUM = 64,/// <summary>
			/// UP
			/// </summary>
			eUP = 65,/// <summary>
			/// VD
			/// </summary>
			eVD = 66,/// <summary>
			/// VN
			/// </summary>
			eVN = 67,/// <summary>
			/// 1
			/// </summary>
			eV1 = 68,/// <summary>
			/// 4
			/// </summary>
			eV4 = 69,/// <summary>
			/// 5
			/// </summary>
			eV5 = 70,/// <summary>
			/// XP
			/// </summary>
			eXP = 71,/// <summary>
			/// 1
			/// </summary>
			eX1 = 72,/// <summary>
			/// 2
			/// </summary>
			eX2 = 73,/// <summary>
			/// ZC
			/// </summary>
			eZC = 74,/// <summary>
			/// EV
			/// </summary>
			eEV = 75,/// <summary>
			/// EX
			/// </summary>
			eEX = 76,/// <summary>
			/// FE
			/// </summary>
			eFE = 77,/// <summary>
			/// FI
			/// </summary>
			eFI = 78,/// <summary>
			/// FR
			/// </summary>
			eFR = 79,/// <summary>
			/// FV
			/// </summary>
			eFV = 80,/// <summary>
			/// GA
			/// </summary>
			eGA = 81,/// <summary>
			/// HO
			/// </summary>
			eHO = 82,/// <summary>
			/// IC
			/// </summary>
			eIC = 83,/// <summary>
			/// ID
			/// </summary>
			eID = 84,/// <summary>
			/// IF
			/// </summary>
			eIF = 85,/// <summary>
			/// IM
			/// </summary>
			eIM = 86,/// <summary>
			/// IN
			/// </summary>
			eIN = 87,/// <summary>
			/// IR
			/// </summary>
			eIR = 88,/// <summary>
			/// IS
			/// </summary>
			eIS = 89,/// <summary>
			/// LD
			/// </summary>
			eLD = 90,/// <summary>
			/// LR
			/// </summary>
			eLR = 91,/// <summary>
			/// MD
			/// </summary>
			eMD = 92,/// <summary>
			/// ME
			/// </summary>
			eME = 93,/// <summary>
			/// MI
			/// </summary>
			eMI = 94,/// <summary>
			/// MJ
			/// </summary>
			eMJ = 95,/// <summary>
			/// MQ
			/// </summary>
			eMQ = 96,/// <summary>
			/// MS
			/// </summary>
			eMS = 97,/// <summary>
			/// MV
			/// </summary>
			eMV = 98,/// <summary>
			/// NT
			/// </summary>
			eNT = 99,/// <summary>
			/// NZ
			/// </summary>
			eNZ = 100,/// <summary>
			/// PA
			/// </summary>
			ePA = 101,/// <summary>
			/// PB
			/// </summary>
			ePB = 102,/// <summary>
			/// AC
			/// </summary>
			eAC = 103,/// <summary>
			/// CS2
			/// </summary>
			eCS2 = 104,/// <summary>
			/// EB2
			/// </summary>
			eEB2 = 105,/// <summary>
			/// EX2
			/// </summary>
			eEX2 = 106,/// <summary>
			/// ID2
			/// </summary>
			eID2 = 107,/// <summary>
			/// IR2
			/// </summary>
			eIR2 = 108,/// <summary>
			/// IT
			/// </summary>
			eIT = 109,/// <summary>
			/// MI2
			/// </summary>
			eMI2 = 110,/// <summary>
			/// MP
			/// </summary>
			eMP = 111,/// <summary>
			/// NE2
			/// </summary>
			eNE2 = 112,/// <summary>
			/// NS2
			/// </summary>
			eNS2 = 113,/// <summary>
			/// PD2
			/// </summary>
			ePD2 = 114,/// <summary>
			/// UM2
			/// </summary>
			eUM2 = 115,/// <summary>
			/// VP
			/// </summary>
			eVP = 116,/// <summary>
			/// V12
			/// </summary>
			eV12 = 117,/// <summary>
			/// 2
			/// </summary>
			eC2 = 118,/// <summary>
			/// DT2
			/// </summary>
			eDT2 = 119,/// <summary>
			/// HO2
			/// </summary>
			eHO2 = 120,/// <summary>
			/// IN2
			/// </summary>
			eIN2 = 121,/// <summary>
			/// MA
			/// </summary>
			eMA = 122,/// <summary>
			/// MI3
			/// </summary>
			eMI3 = 123,/// <summary>
			/// MV2
			/// </summary>
			eMV2 = 124,/// <summary>
			/// PF2
			/// </summary>
			ePF2 = 125,/// <summary>
			/// SB
			/// </summary>
			eSB = 126,/// <summary>
			/// ST2
			/// </summary>
			eST2 = 127,/// <summary>
			/// VU
			/// </summary>
			eVU = 128,/// <summary>
			/// AI2
			/// </summary>
			eAI2 = 129,/// <summary>
			/// IP
			/// </summary>
			eIP = 130,/// <summary>
			/// RQ
			/// </summary>
			eRQ = 131,/// <summary>
			/// TD
			/// </summary>
			eTD = 132,/// <summary>
			/// NS3
			/// </summary>
			eNS3 = 133,/// <summary>
			/// 3
			/// </summary>
			eA3 = 134,/// <summary>
			/// DP
			/// </summary>
			eDP = 135,/// <summary>
			/// DS
			/// </summary>
			eDS = 136,/// <summary>
			/// SM
			/// </summary>
			eSM = 137,/// <summary>
			/// NR
			/// </summary>
			eNR = 138,/// <summary>
			/// VF
			/// </summary>
			eVF = 139,/// <summary>
			/// 6
			/// </summary>
			eV6 = 140,/// <summary>
			/// 7
			/// </summary>
			eV7 = 141,/// <summary>
			/// 8
			/// </summary>
			eV8 = 142,/// <summary>
			/// 9
			/// </summary>
			eV9 = 143,/// <summary>
			/// PI
			/// </summary>
			ePI = 144,/// <summary>
			/// MID
			/// </summary>
			eMID = 145,
			Invalid = -1
		};
	}

	

	
	public class Incoterm : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_Incoterm]);
			}
		}
		
		
		public Incoterm(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// CFR
			/// </summary>
			eCFR = 0,/// <summary>
			/// CIF
			/// </summary>
			eCIF = 1,/// <summary>
			/// CIP
			/// </summary>
			eCIP = 2,/// <summary>
			/// COL
			/// </summary>
			eCOL = 3,/// <summary>
			/// CPT
			/// </summary>
			eCPT = 4,/// <summary>
			/// DAF
			/// </summary>
			eDAF = 5,/// <summary>
			/// DAP
			/// </summary>
			eDAP = 6,/// <summary>
			/// DAT
			/// </summary>
			eDAT = 7,/// <summary>
			/// DDP
			/// </summary>
			eDDP = 8,/// <summary>
			/// DDU
			/// </summary>
			eDDU = 9,/// <summary>
			/// DEQ
			/// </summary>
			eDEQ = 10,/// <summary>
			/// DES
			/// </summary>
			eDES = 11,/// <summary>
			/// EXW
			/// </summary>
			eEXW = 12,/// <summary>
			/// FAS
			/// </summary>
			eFAS = 13,/// <summary>
			/// FCA
			/// </summary>
			eFCA = 14,/// <summary>
			/// FOB
			/// </summary>
			eFOB = 15,/// <summary>
			/// N/A
			/// </summary>
			eN_A = 16,/// <summary>
			/// PPA
			/// </summary>
			ePPA = 17,/// <summary>
			/// PPD
			/// </summary>
			ePPD = 18,
			Invalid = -1
		};
	}

	

	
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);
			}
		}
		
		
		public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// AUTHORIZED
			/// </summary>
			eAUTHORIZED = 0,/// <summary>
			/// REJECTED
			/// </summary>
			eREJECTED = 1,/// <summary>
			/// PENDING
			/// </summary>
			ePENDING = 2,
			Invalid = -1
		};
	}

	

	
	public class InvoiceStatus : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_InvoiceStatus]);
			}
		}
		
		
		public InvoiceStatus(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// ACTIVE
			/// </summary>
			eACTIVE = 0,/// <summary>
			/// CLOSED
			/// </summary>
			eCLOSED = 1,/// <summary>
			/// CANCELED
			/// </summary>
			eCANCELED = 2,
			Invalid = -1
		};
	}

	

	
	public class InvoiceType : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_InvoiceType]);
			}
		}
		
		
		public InvoiceType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// INVOICE
			/// </summary>
			eINVOICE = 0,/// <summary>
			/// SCM_INVOICE
			/// </summary>
			eSCM_INVOICE = 1,/// <summary>
			/// DEBIT_MEMO
			/// </summary>
			eDEBIT_MEMO = 2,/// <summary>
			/// CREDIT_MEMO
			/// </summary>
			eCREDIT_MEMO = 3,/// <summary>
			/// PROFORMA
			/// </summary>
			ePROFORMA = 4,/// <summary>
			/// PARTIAL_DELIVERY
			/// </summary>
			ePARTIAL_DELIVERY = 5,/// <summary>
			/// VIRTUAL_TRANSFERENCE
			/// </summary>
			eVIRTUAL_TRANSFERENCE = 6,/// <summary>
			/// REWORK
			/// </summary>
			eREWORK = 7,
			Invalid = -1
		};
	}

	

	
	public class ItemType : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_ItemType]);
			}
		}
		
		
		public ItemType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// P
			/// </summary>
			eP = 0,/// <summary>
			/// M
			/// </summary>
			eM = 1,
			Invalid = -1
		};
	}

	

	
	public class LocationType : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_LocationType]);
			}
		}
		
		
		public LocationType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// FOR
			/// </summary>
			eFOR = 0,/// <summary>
			/// COM
			/// </summary>
			eCOM = 1,/// <summary>
			/// WDC
			/// </summary>
			eWDC = 2,/// <summary>
			/// CBW
			/// </summary>
			eCBW = 3,/// <summary>
			/// MIX
			/// </summary>
			eMIX = 4,/// <summary>
			/// TCL
			/// </summary>
			eTCL = 5,/// <summary>
			/// CLI
			/// </summary>
			eCLI = 6,/// <summary>
			/// SUP
			/// </summary>
			eSUP = 7,/// <summary>
			/// CUS
			/// </summary>
			eCUS = 8,
			Invalid = -1
		};
	}

	

	
	public class LogMessage : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_LogMessage]);
			}
		}
		
		
		public LogMessage(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// ERROR
			/// </summary>
			eERROR = 0,/// <summary>
			/// OK
			/// </summary>
			eOK = 1,/// <summary>
			/// USER_PASSWORD_NOT_AUTHORIZED
			/// </summary>
			eUSER_PASSWORD_NOT_AUTHORIZED = 2,/// <summary>
			/// XML_NOT_VALID
			/// </summary>
			eXML_NOT_VALID = 3,
			Invalid = -1
		};
	}

	

	
	public class MeasureType : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_MeasureType]);
			}
		}
		
		
		public MeasureType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// DISTANCE
			/// </summary>
			eDISTANCE = 0,/// <summary>
			/// WEIGHT
			/// </summary>
			eWEIGHT = 1,/// <summary>
			/// VOLUME
			/// </summary>
			eVOLUME = 2,/// <summary>
			/// OTHERS
			/// </summary>
			eOTHERS = 3,/// <summary>
			/// LENGTH
			/// </summary>
			eLENGTH = 4,/// <summary>
			/// TIME
			/// </summary>
			eTIME = 5,/// <summary>
			/// CAPACITY
			/// </summary>
			eCAPACITY = 6,/// <summary>
			/// SURFACE
			/// </summary>
			eSURFACE = 7,/// <summary>
			/// FULL_EQUIPMENT
			/// </summary>
			eFULL_EQUIPMENT = 8,/// <summary>
			/// CHARTER
			/// </summary>
			eCHARTER = 9,
			Invalid = -1
		};
	}

	

	
	public class MethodOfValuation : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_MethodOfValuation]);
			}
		}
		
		
		public MethodOfValuation(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// TVS
			/// </summary>
			eTVS = 0,/// <summary>
			/// CV
			/// </summary>
			eCV = 1,/// <summary>
			/// TV
			/// </summary>
			eTV = 2,/// <summary>
			/// TVI
			/// </summary>
			eTVI = 3,/// <summary>
			/// UPVS
			/// </summary>
			eUPVS = 4,/// <summary>
			/// RV
			/// </summary>
			eRV = 5,/// <summary>
			/// LR
			/// </summary>
			eLR = 6,
			Invalid = -1
		};
	}

	

	
	public class MinimumType : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_MinimumType]);
			}
		}
		
		
		public MinimumType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// UM
			/// </summary>
			eUM = 0,/// <summary>
			/// COST
			/// </summary>
			eCOST = 1,
			Invalid = -1
		};
	}

	

	
	public class NotificationType : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_NotificationType]);
			}
		}
		
		
		public NotificationType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// EXCEPTION
			/// </summary>
			eEXCEPTION = 0,/// <summary>
			/// TRANSACTION
			/// </summary>
			eTRANSACTION = 1,/// <summary>
			/// INVITATION
			/// </summary>
			eINVITATION = 2,/// <summary>
			/// MESSAGE
			/// </summary>
			eMESSAGE = 3,
			Invalid = -1
		};
	}

	

	
	public class OperationType : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_OperationType]);
			}
		}
		
		
		public OperationType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// I
			/// </summary>
			eI = 0,/// <summary>
			/// E
			/// </summary>
			eE = 1,/// <summary>
			/// VN
			/// </summary>
			eVN = 2,/// <summary>
			/// CN
			/// </summary>
			eCN = 3,/// <summary>
			/// CU
			/// </summary>
			eCU = 4,
			Invalid = -1
		};
	}

	

	
	public class OrderClassification : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_OrderClassification]);
			}
		}
		
		
		public OrderClassification(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// M
			/// </summary>
			eM = 0,/// <summary>
			/// S
			/// </summary>
			eS = 1,
			Invalid = -1
		};
	}

	

	
	public class OrderType : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_OrderType]);
			}
		}
		
		
		public OrderType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// OPEN
			/// </summary>
			eOPEN = 0,/// <summary>
			/// CLOSED
			/// </summary>
			eCLOSED = 1,
			Invalid = -1
		};
	}

	

	
	public class OtherInstances : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_OtherInstances]);
			}
		}
		
		
		public OtherInstances(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// ACU
			/// </summary>
			eACU = 0,/// <summary>
			/// DMI
			/// </summary>
			eDMI = 1,/// <summary>
			/// FGM
			/// </summary>
			eFGM = 2,/// <summary>
			/// IM
			/// </summary>
			eIM = 3,/// <summary>
			/// N/A
			/// </summary>
			eN_A = 4,
			Invalid = -1
		};
	}

	

	
	public class OwnType : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_OwnType]);
			}
		}
		
		
		public OwnType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// OWN
			/// </summary>
			eOWN = 0,/// <summary>
			/// THIRD_PARTIES
			/// </summary>
			eTHIRD_PARTIES = 1,
			Invalid = -1
		};
	}

	

	
	public class PackageUseType : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_PackageUseType]);
			}
		}
		
		
		public PackageUseType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// REUSABLE
			/// </summary>
			eREUSABLE = 0,/// <summary>
			/// DISPOSABLE
			/// </summary>
			eDISPOSABLE = 1,
			Invalid = -1
		};
	}

	

	
	public class PaymentMethodType : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_PaymentMethodType]);
			}
		}
		
		
		public PaymentMethodType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// 0
			/// </summary>
			e0 = 0,/// <summary>
			/// 2
			/// </summary>
			e2 = 1,/// <summary>
			/// 4
			/// </summary>
			e4 = 2,/// <summary>
			/// 5
			/// </summary>
			e5 = 3,/// <summary>
			/// 6
			/// </summary>
			e6 = 4,/// <summary>
			/// 7
			/// </summary>
			e7 = 5,/// <summary>
			/// 8
			/// </summary>
			e8 = 6,/// <summary>
			/// 9
			/// </summary>
			e9 = 7,/// <summary>
			/// 10
			/// </summary>
			e10 = 8,/// <summary>
			/// 11
			/// </summary>
			e11 = 9,/// <summary>
			/// 12
			/// </summary>
			e12 = 10,/// <summary>
			/// 13
			/// </summary>
			e13 = 11,/// <summary>
			/// 14
			/// </summary>
			e14 = 12,/// <summary>
			/// 15
			/// </summary>
			e15 = 13,/// <summary>
			/// 16
			/// </summary>
			e16 = 14,/// <summary>
			/// 18
			/// </summary>
			e18 = 15,/// <summary>
			/// 19
			/// </summary>
			e19 = 16,/// <summary>
			/// 20
			/// </summary>
			e20 = 17,
			Invalid = -1
		};
	}

	

	
	public class PaymentType : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_PaymentType]);
			}
		}
		
		
		public PaymentType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// P
			/// </summary>
			eP = 0,/// <summary>
			/// C
			/// </summary>
			eC = 1,
			Invalid = -1
		};
	}

	

	
	public class PedimentoCode : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_PedimentoCode]);
			}
		}
		
		
		public PedimentoCode(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// A1
			/// </summary>
			eA1 = 0,/// <summary>
			/// A3
			/// </summary>
			eA3 = 1,/// <summary>
			/// C1
			/// </summary>
			eC1 = 2,/// <summary>
			/// C2
			/// </summary>
			eC2 = 3,/// <summary>
			/// D1
			/// </summary>
			eD1 = 4,/// <summary>
			/// GC
			/// </summary>
			eGC = 5,/// <summary>
			/// K1
			/// </summary>
			eK1 = 6,/// <summary>
			/// L1
			/// </summary>
			eL1 = 7,/// <summary>
			/// P1
			/// </summary>
			eP1 = 8,/// <summary>
			/// S2
			/// </summary>
			eS2 = 9,/// <summary>
			/// T1
			/// </summary>
			eT1 = 10,/// <summary>
			/// VF
			/// </summary>
			eVF = 11,/// <summary>
			/// VU
			/// </summary>
			eVU = 12,/// <summary>
			/// V1
			/// </summary>
			eV1 = 13,/// <summary>
			/// V2
			/// </summary>
			eV2 = 14,/// <summary>
			/// V5
			/// </summary>
			eV5 = 15,/// <summary>
			/// V6
			/// </summary>
			eV6 = 16,/// <summary>
			/// V7
			/// </summary>
			eV7 = 17,/// <summary>
			/// V9
			/// </summary>
			eV9 = 18,/// <summary>
			/// VD
			/// </summary>
			eVD = 19,/// <summary>
			/// AD
			/// </summary>
			eAD = 20,/// <summary>
			/// AJ
			/// </summary>
			eAJ = 21,/// <summary>
			/// BA
			/// </summary>
			eBA = 22,/// <summary>
			/// BB
			/// </summary>
			eBB = 23,/// <summary>
			/// BC
			/// </summary>
			eBC = 24,/// <summary>
			/// BD
			/// </summary>
			eBD = 25,/// <summary>
			/// BE
			/// </summary>
			eBE = 26,/// <summary>
			/// BF
			/// </summary>
			eBF = 27,/// <summary>
			/// BH
			/// </summary>
			eBH = 28,/// <summary>
			/// BI
			/// </summary>
			eBI = 29,/// <summary>
			/// BM
			/// </summary>
			eBM = 30,/// <summary>
			/// BO
			/// </summary>
			eBO = 31,/// <summary>
			/// BP
			/// </summary>
			eBP = 32,/// <summary>
			/// BR
			/// </summary>
			eBR = 33,/// <summary>
			/// H1
			/// </summary>
			eH1 = 34,/// <summary>
			/// H8
			/// </summary>
			eH8 = 35,/// <summary>
			/// I1
			/// </summary>
			eI1 = 36,/// <summary>
			/// F4
			/// </summary>
			eF4 = 37,/// <summary>
			/// F5
			/// </summary>
			eF5 = 38,/// <summary>
			/// A4
			/// </summary>
			eA4 = 39,/// <summary>
			/// E1
			/// </summary>
			eE1 = 40,/// <summary>
			/// E2
			/// </summary>
			eE2 = 41,/// <summary>
			/// G1
			/// </summary>
			eG1 = 42,/// <summary>
			/// C3
			/// </summary>
			eC3 = 43,/// <summary>
			/// K2
			/// </summary>
			eK2 = 44,/// <summary>
			/// A5
			/// </summary>
			eA5 = 45,/// <summary>
			/// E3
			/// </summary>
			eE3 = 46,/// <summary>
			/// E4
			/// </summary>
			eE4 = 47,/// <summary>
			/// G2
			/// </summary>
			eG2 = 48,/// <summary>
			/// K3
			/// </summary>
			eK3 = 49,/// <summary>
			/// F2
			/// </summary>
			eF2 = 50,/// <summary>
			/// F3
			/// </summary>
			eF3 = 51,/// <summary>
			/// V3
			/// </summary>
			eV3 = 52,/// <summary>
			/// V4
			/// </summary>
			eV4 = 53,/// <summary>
			/// F8
			/// </summary>
			eF8 = 54,/// <summary>
			/// F9
			/// </summary>
			eF9 = 55,/// <summary>
			/// G6
			/// </summary>
			eG6 = 56,/// <summary>
			/// G7
			/// </summary>
			eG7 = 57,/// <summary>
			/// V8
			/// </summary>
			eV8 = 58,/// <summary>
			/// M1
			/// </summary>
			eM1 = 59,/// <summary>
			/// M2
			/// </summary>
			eM2 = 60,/// <summary>
			/// J3
			/// </summary>
			eJ3 = 61,/// <summary>
			/// G8
			/// </summary>
			eG8 = 62,/// <summary>
			/// M3
			/// </summary>
			eM3 = 63,/// <summary>
			/// M4
			/// </summary>
			eM4 = 64,/// <summary>
			/// M5
			/// </summary>
			eM5 = 65,/// <summary>
			/// J4
			/// </summary>
			eJ4 = 66,/// <summary>
			/// T3
			/// </summary>
			eT3 = 67,/// <summary>
			/// T6
			/// </summary>
			eT6 = 68,/// <summary>
			/// T7
			/// </summary>
			eT7 = 69,/// <summary>
			/// T9
			/// </summary>
			eT9 = 70,/// <summary>
			/// R1
			/// </summary>
			eR1 = 71,/// <summary>
			/// CT
			/// </summary>
			eCT = 72,/// <summary>
			/// R3
			/// </summary>
			eR3 = 73,/// <summary>
			/// IN
			/// </summary>
			eIN = 74,/// <summary>
			/// AF
			/// </summary>
			eAF = 75,/// <summary>
			/// RT
			/// </summary>
			eRT = 76,
			Invalid = -1
		};
	}

	

	
	public class PedimentoStatusType : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_PedimentoStatusType]);
			}
		}
		
		
		public PedimentoStatusType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// 1
			/// </summary>
			e1 = 0,/// <summary>
			/// 0
			/// </summary>
			e0 = 1,
			Invalid = -1
		};
	}

	

	
	public class Produce : Altova.Xml.TypeBase //simple type
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Item_TypeInfo.binder.Types[Release_Item_TypeInfo._altova_ti_altova_Produce]);
			}
		}
		
		
		public Produce(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
			
		}
		
		
		private void instantiateMembers()
		{
			
			
		}
		
		
		
		public enum EnumValues
		{
			   	/// <summary>
			/// NO.1
			/// </summary>
			eNO_1_ = 0,/// <summary>
			/// NO.2
			/// </summary>
			eNO_2_ = 1,/// <summary>
			/// NO.3
			/// </summary>
			eNO_3_ = 2,/// <summary>
			/// YES
			/// </summary>
			eYES = 3,
			Invalid = -1
		};
	}

	
}
