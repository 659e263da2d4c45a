using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
namespace XmlV2Class.Packing_List_Item
{
	/// <remarks>Generated from simple type &quot;EventType&quot;.<br/>User should not derive from this class.</remarks>
	public class EventType : Altova.Xml.TypeBase
	{
		/// <summary>Returns the Altova.Xml.Meta.IType of this instance.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_EventType]); } }
		
		//Constructor
		/// <summary>User should not construct this class.</summary>
		public EventType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		//Members
		private void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			/// <summary>enumeration value &quot;eDAILY&quot;.</summary>
			eDAILY = 0,
			/// <summary>enumeration value &quot;eWEEKLY&quot;.</summary>
			eWEEKLY = 1,
			/// <summary>enumeration value &quot;eMONTHLY&quot;.</summary>
			eMONTHLY = 2,

			/// <summary>Invalid value if the enumeration is empty or contains an unknown value.</summary>
			Invalid = -1,		}
	}

	/// <remarks>Generated from simple type &quot;FeesTypes&quot;.<br/>User should not derive from this class.</remarks>
	public class FeesTypes : Altova.Xml.TypeBase
	{
		/// <summary>Returns the Altova.Xml.Meta.IType of this instance.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_FeesTypes]); } }
		
		//Constructor
		/// <summary>User should not construct this class.</summary>
		public FeesTypes(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		//Members
		private void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			/// <summary>enumeration value &quot;1&quot;.</summary>
			e1 = 0,
			/// <summary>enumeration value &quot;2&quot;.</summary>
			e2 = 1,
			/// <summary>enumeration value &quot;3&quot;.</summary>
			e3 = 2,
			/// <summary>enumeration value &quot;4&quot;.</summary>
			e4 = 3,
			/// <summary>enumeration value &quot;5&quot;.</summary>
			e5 = 4,
			/// <summary>enumeration value &quot;6&quot;.</summary>
			e6 = 5,
			/// <summary>enumeration value &quot;7&quot;.</summary>
			e7 = 6,
			/// <summary>enumeration value &quot;9&quot;.</summary>
			e9 = 7,
			/// <summary>enumeration value &quot;11&quot;.</summary>
			e11 = 8,
			/// <summary>enumeration value &quot;12&quot;.</summary>
			e12 = 9,
			/// <summary>enumeration value &quot;13&quot;.</summary>
			e13 = 10,
			/// <summary>enumeration value &quot;14&quot;.</summary>
			e14 = 11,
			/// <summary>enumeration value &quot;15&quot;.</summary>
			e15 = 12,
			/// <summary>enumeration value &quot;16&quot;.</summary>
			e16 = 13,
			/// <summary>enumeration value &quot;17&quot;.</summary>
			e17 = 14,
			/// <summary>enumeration value &quot;18&quot;.</summary>
			e18 = 15,
			/// <summary>enumeration value &quot;19&quot;.</summary>
			e19 = 16,
			/// <summary>enumeration value &quot;20&quot;.</summary>
			e20 = 17,
			/// <summary>enumeration value &quot;21&quot;.</summary>
			e21 = 18,
			/// <summary>enumeration value &quot;50&quot;.</summary>
			e50 = 19,

			/// <summary>Invalid value if the enumeration is empty or contains an unknown value.</summary>
			Invalid = -1,		}
	}

	/// <remarks>Generated from simple type &quot;GoodsDestination&quot;.<br/>User should not derive from this class.</remarks>
	public class GoodsDestination : Altova.Xml.TypeBase
	{
		/// <summary>Returns the Altova.Xml.Meta.IType of this instance.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_GoodsDestination]); } }
		
		//Constructor
		/// <summary>User should not construct this class.</summary>
		public GoodsDestination(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		//Members
		private void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			/// <summary>enumeration value &quot;1&quot;.</summary>
			e1 = 0,
			/// <summary>enumeration value &quot;2&quot;.</summary>
			e2 = 1,
			/// <summary>enumeration value &quot;3&quot;.</summary>
			e3 = 2,
			/// <summary>enumeration value &quot;5&quot;.</summary>
			e5 = 3,
			/// <summary>enumeration value &quot;6&quot;.</summary>
			e6 = 4,
			/// <summary>enumeration value &quot;7&quot;.</summary>
			e7 = 5,
			/// <summary>enumeration value &quot;8&quot;.</summary>
			e8 = 6,
			/// <summary>enumeration value &quot;9&quot;.</summary>
			e9 = 7,
			/// <summary>enumeration value &quot;10&quot;.</summary>
			e10 = 8,

			/// <summary>Invalid value if the enumeration is empty or contains an unknown value.</summary>
			Invalid = -1,		}
	}

	/// <remarks>Generated from simple type &quot;IdentifierType&quot;.<br/>User should not derive from this class.</remarks>
	public class IdentifierType : Altova.Xml.TypeBase
	{
		/// <summary>Returns the Altova.Xml.Meta.IType of this instance.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_IdentifierType]); } }
		
		//Constructor
		/// <summary>User should not construct this class.</summary>
		public IdentifierType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		//Members
		private void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			/// <summary>enumeration value &quot;AE&quot;.</summary>
			eAE = 0,
			/// <summary>enumeration value &quot;AF&quot;.</summary>
			eAF = 1,
			/// <summary>enumeration value &quot;3&quot;.</summary>
			eX3 = 2,
			/// <summary>enumeration value &quot;AG&quot;.</summary>
			eAG = 3,
			/// <summary>enumeration value &quot;AI&quot;.</summary>
			eAI = 4,
			/// <summary>enumeration value &quot;AL&quot;.</summary>
			eAL = 5,
			/// <summary>enumeration value &quot;AP&quot;.</summary>
			eAP = 6,
			/// <summary>enumeration value &quot;AR&quot;.</summary>
			eAR = 7,
			/// <summary>enumeration value &quot;AT&quot;.</summary>
			eAT = 8,
			/// <summary>enumeration value &quot;CC&quot;.</summary>
			eCC = 9,
			/// <summary>enumeration value &quot;CE&quot;.</summary>
			eCE = 10,
			/// <summary>enumeration value &quot;CF&quot;.</summary>
			eCF = 11,
			/// <summary>enumeration value &quot;CI&quot;.</summary>
			eCI = 12,
			/// <summary>enumeration value &quot;CR&quot;.</summary>
			eCR = 13,
			/// <summary>enumeration value &quot;CS&quot;.</summary>
			eCS = 14,
			/// <summary>enumeration value &quot;5&quot;.</summary>
			eC5 = 15,
			/// <summary>enumeration value &quot;9&quot;.</summary>
			eC9 = 16,
			/// <summary>enumeration value &quot;DD&quot;.</summary>
			eDD = 17,
			/// <summary>enumeration value &quot;DE&quot;.</summary>
			eDE = 18,
			/// <summary>enumeration value &quot;DN&quot;.</summary>
			eDN = 19,
			/// <summary>enumeration value &quot;DT&quot;.</summary>
			eDT = 20,
			/// <summary>enumeration value &quot;NE&quot;.</summary>
			eNE = 21,
			/// <summary>enumeration value &quot;DU&quot;.</summary>
			eDU = 22,
			/// <summary>enumeration value &quot;NC&quot;.</summary>
			eNC = 23,
			/// <summary>enumeration value &quot;EA&quot;.</summary>
			eEA = 24,
			/// <summary>enumeration value &quot;EB&quot;.</summary>
			eEB = 25,
			/// <summary>enumeration value &quot;ED&quot;.</summary>
			eED = 26,
			/// <summary>enumeration value &quot;TL&quot;.</summary>
			eTL = 27,
			/// <summary>enumeration value &quot;EM&quot;.</summary>
			eEM = 28,
			/// <summary>enumeration value &quot;TI&quot;.</summary>
			eTI = 29,
			/// <summary>enumeration value &quot;TF&quot;.</summary>
			eTF = 30,
			/// <summary>enumeration value &quot;NA&quot;.</summary>
			eNA = 31,
			/// <summary>enumeration value &quot;TC&quot;.</summary>
			eTC = 32,
			/// <summary>enumeration value &quot;EN&quot;.</summary>
			eEN = 33,
			/// <summary>enumeration value &quot;M7&quot;.</summary>
			eM7 = 34,
			/// <summary>enumeration value &quot;EP&quot;.</summary>
			eEP = 35,
			/// <summary>enumeration value &quot;SU&quot;.</summary>
			eSU = 36,
			/// <summary>enumeration value &quot;ES&quot;.</summary>
			eES = 37,
			/// <summary>enumeration value &quot;M3&quot;.</summary>
			eM3 = 38,
			/// <summary>enumeration value &quot;ST&quot;.</summary>
			eST = 39,
			/// <summary>enumeration value &quot;NS&quot;.</summary>
			eNS = 40,
			/// <summary>enumeration value &quot;RI&quot;.</summary>
			eRI = 41,
			/// <summary>enumeration value &quot;PX&quot;.</summary>
			ePX = 42,
			/// <summary>enumeration value &quot;PS&quot;.</summary>
			ePS = 43,
			/// <summary>enumeration value &quot;PP&quot;.</summary>
			ePP = 44,
			/// <summary>enumeration value &quot;PC&quot;.</summary>
			ePC = 45,
			/// <summary>enumeration value &quot;PD&quot;.</summary>
			ePD = 46,
			/// <summary>enumeration value &quot;RC&quot;.</summary>
			eRC = 47,
			/// <summary>enumeration value &quot;PE&quot;.</summary>
			ePE = 48,
			/// <summary>enumeration value &quot;PF&quot;.</summary>
			ePF = 49,
			/// <summary>enumeration value &quot;PM&quot;.</summary>
			ePM = 50,
			/// <summary>enumeration value &quot;PR&quot;.</summary>
			ePR = 51,
			/// <summary>enumeration value &quot;PT&quot;.</summary>
			ePT = 52,
			/// <summary>enumeration value &quot;PZ&quot;.</summary>
			ePZ = 53,
			/// <summary>enumeration value &quot;RA&quot;.</summary>
			eRA = 54,
			/// <summary>enumeration value &quot;RD&quot;.</summary>
			eRD = 55,
			/// <summary>enumeration value &quot;RE&quot;.</summary>
			eRE = 56,
			/// <summary>enumeration value &quot;RF&quot;.</summary>
			eRF = 57,
			/// <summary>enumeration value &quot;RM&quot;.</summary>
			eRM = 58,
			/// <summary>enumeration value &quot;RO&quot;.</summary>
			eRO = 59,
			/// <summary>enumeration value &quot;RS&quot;.</summary>
			eRS = 60,
			/// <summary>enumeration value &quot;RT&quot;.</summary>
			eRT = 61,
			/// <summary>enumeration value &quot;SF&quot;.</summary>
			eSF = 62,
			/// <summary>enumeration value &quot;SH&quot;.</summary>
			eSH = 63,
			/// <summary>enumeration value &quot;TP&quot;.</summary>
			eTP = 64,
			/// <summary>enumeration value &quot;TR&quot;.</summary>
			eTR = 65,
			/// <summary>enumeration value &quot;UM&quot;.</summary>
			eUM = 66,
			/// <summary>enumeration value &quot;UP&quot;.</summary>
			eUP = 67,
			/// <summary>enumeration value &quot;VD&quot;.</summary>
			eVD = 68,
			/// <summary>enumeration value &quot;VN&quot;.</summary>
			eVN = 69,
			/// <summary>enumeration value &quot;1&quot;.</summary>
			eV1 = 70,
			/// <summary>enumeration value &quot;4&quot;.</summary>
			eV4 = 71,
			/// <summary>enumeration value &quot;5&quot;.</summary>
			eV5 = 72,
			/// <summary>enumeration value &quot;XP&quot;.</summary>
			eXP = 73,
			/// <summary>enumeration value &quot;1&quot;.</summary>
			eX1 = 74,
			/// <summary>enumeration value &quot;2&quot;.</summary>
			eX2 = 75,
			/// <summary>enumeration value &quot;ZC&quot;.</summary>
			eZC = 76,
			/// <summary>enumeration value &quot;EV&quot;.</summary>
			eEV = 77,
			/// <summary>enumeration value &quot;EX&quot;.</summary>
			eEX = 78,
			/// <summary>enumeration value &quot;FE&quot;.</summary>
			eFE = 79,
			/// <summary>enumeration value &quot;FI&quot;.</summary>
			eFI = 80,
			/// <summary>enumeration value &quot;FR&quot;.</summary>
			eFR = 81,
			/// <summary>enumeration value &quot;FV&quot;.</summary>
			eFV = 82,
			/// <summary>enumeration value &quot;GA&quot;.</summary>
			eGA = 83,
			/// <summary>enumeration value &quot;HO&quot;.</summary>
			eHO = 84,
			/// <summary>enumeration value &quot;IC&quot;.</summary>
			eIC = 85,
			/// <summary>enumeration value &quot;ID&quot;.</summary>
			eID = 86,
			/// <summary>enumeration value &quot;IF&quot;.</summary>
			eIF = 87,
			/// <summary>enumeration value &quot;IM&quot;.</summary>
			eIM = 88,
			/// <summary>enumeration value &quot;IN&quot;.</summary>
			eIN = 89,
			/// <summary>enumeration value &quot;IR&quot;.</summary>
			eIR = 90,
			/// <summary>enumeration value &quot;IS&quot;.</summary>
			eIS = 91,
			/// <summary>enumeration value &quot;LD&quot;.</summary>
			eLD = 92,
			/// <summary>enumeration value &quot;LR&quot;.</summary>
			eLR = 93,
			/// <summary>enumeration value &quot;MD&quot;.</summary>
			eMD = 94,
			/// <summary>enumeration value &quot;ME&quot;.</summary>
			eME = 95,
			/// <summary>enumeration value &quot;MI&quot;.</summary>
			eMI = 96,
			/// <summary>enumeration value &quot;MJ&quot;.</summary>
			eMJ = 97,
			/// <summary>enumeration value &quot;MQ&quot;.</summary>
			eMQ = 98,
			/// <summary>enumeration value &quot;MS&quot;.</summary>
			eMS = 99,
			/// <summary>enumeration value &quot;MV&quot;.</summary>
			eMV = 100,
			/// <summary>enumeration value &quot;NT&quot;.</summary>
			eNT = 101,
			/// <summary>enumeration value &quot;NZ&quot;.</summary>
			eNZ = 102,
			/// <summary>enumeration value &quot;PA&quot;.</summary>
			ePA = 103,
			/// <summary>enumeration value &quot;PB&quot;.</summary>
			ePB = 104,
			/// <summary>enumeration value &quot;AC&quot;.</summary>
			eAC = 105,
			/// <summary>enumeration value &quot;CS2&quot;.</summary>
			eCS2 = 106,
			/// <summary>enumeration value &quot;EB2&quot;.</summary>
			eEB2 = 107,
			/// <summary>enumeration value &quot;EX2&quot;.</summary>
			eEX2 = 108,
			/// <summary>enumeration value &quot;ID2&quot;.</summary>
			eID2 = 109,
			/// <summary>enumeration value &quot;IR2&quot;.</summary>
			eIR2 = 110,
			/// <summary>enumeration value &quot;IT&quot;.</summary>
			eIT = 111,
			/// <summary>enumeration value &quot;MI2&quot;.</summary>
			eMI2 = 112,
			/// <summary>enumeration value &quot;MP&quot;.</summary>
			eMP = 113,
			/// <summary>enumeration value &quot;NE2&quot;.</summary>
			eNE2 = 114,
			/// <summary>enumeration value &quot;NS2&quot;.</summary>
			eNS2 = 115,
			/// <summary>enumeration value &quot;PD2&quot;.</summary>
			ePD2 = 116,
			/// <summary>enumeration value &quot;UM2&quot;.</summary>
			eUM2 = 117,
			/// <summary>enumeration value &quot;VP&quot;.</summary>
			eVP = 118,
			/// <summary>enumeration value &quot;1&quot;.</summary>
			eV12 = 119,
			/// <summary>enumeration value &quot;2&quot;.</summary>
			eC2 = 120,
			/// <summary>enumeration value &quot;DT2&quot;.</summary>
			eDT2 = 121,
			/// <summary>enumeration value &quot;HO2&quot;.</summary>
			eHO2 = 122,
			/// <summary>enumeration value &quot;IN2&quot;.</summary>
			eIN2 = 123,
			/// <summary>enumeration value &quot;MA&quot;.</summary>
			eMA = 124,
			/// <summary>enumeration value &quot;MI3&quot;.</summary>
			eMI3 = 125,
			/// <summary>enumeration value &quot;MV2&quot;.</summary>
			eMV2 = 126,
			/// <summary>enumeration value &quot;PF2&quot;.</summary>
			ePF2 = 127,
			/// <summary>enumeration value &quot;SB&quot;.</summary>
			eSB = 128,
			/// <summary>enumeration value &quot;ST2&quot;.</summary>
			eST2 = 129,
			/// <summary>enumeration value &quot;VU&quot;.</summary>
			eVU = 130,
			/// <summary>enumeration value &quot;AI2&quot;.</summary>
			eAI2 = 131,
			/// <summary>enumeration value &quot;IP&quot;.</summary>
			eIP = 132,
			/// <summary>enumeration value &quot;RQ&quot;.</summary>
			eRQ = 133,
			/// <summary>enumeration value &quot;TD&quot;.</summary>
			eTD = 134,
			/// <summary>enumeration value &quot;NS3&quot;.</summary>
			eNS3 = 135,
			/// <summary>enumeration value &quot;A3&quot;.</summary>
			eA3 = 136,
			/// <summary>enumeration value &quot;DP&quot;.</summary>
			eDP = 137,
			/// <summary>enumeration value &quot;DS&quot;.</summary>
			eDS = 138,
			/// <summary>enumeration value &quot;SM&quot;.</summary>
			eSM = 139,
			/// <summary>enumeration value &quot;NR&quot;.</summary>
			eNR = 140,
			/// <summary>enumeration value &quot;VF&quot;.</summary>
			eVF = 141,
			/// <summary>enumeration value &quot;6&quot;.</summary>
			eV6 = 142,
			/// <summary>enumeration value &quot;7&quot;.</summary>
			eV7 = 143,
			/// <summary>enumeration value &quot;8&quot;.</summary>
			eV8 = 144,
			/// <summary>enumeration value &quot;9&quot;.</summary>
			eV9 = 145,
			/// <summary>enumeration value &quot;PI&quot;.</summary>
			ePI = 146,
			/// <summary>enumeration value &quot;MID&quot;.</summary>
			eMID = 147,

			/// <summary>Invalid value if the enumeration is empty or contains an unknown value.</summary>
			Invalid = -1,		}
	}

	/// <remarks>Generated from simple type &quot;Incoterm&quot;.<br/>User should not derive from this class.</remarks>
	public class Incoterm : Altova.Xml.TypeBase
	{
		/// <summary>Returns the Altova.Xml.Meta.IType of this instance.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_Incoterm]); } }
		
		//Constructor
		/// <summary>User should not construct this class.</summary>
		public Incoterm(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		//Members
		private void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			/// <summary>enumeration value &quot;CFR&quot;.</summary>
			eCFR = 0,
			/// <summary>enumeration value &quot;CIF&quot;.</summary>
			eCIF = 1,
			/// <summary>enumeration value &quot;CIP&quot;.</summary>
			eCIP = 2,
			/// <summary>enumeration value &quot;COL&quot;.</summary>
			eCOL = 3,
			/// <summary>enumeration value &quot;CPT&quot;.</summary>
			eCPT = 4,
			/// <summary>enumeration value &quot;DAF&quot;.</summary>
			eDAF = 5,
			/// <summary>enumeration value &quot;DAP&quot;.</summary>
			eDAP = 6,
			/// <summary>enumeration value &quot;DAT&quot;.</summary>
			eDAT = 7,
			/// <summary>enumeration value &quot;DDP&quot;.</summary>
			eDDP = 8,
			/// <summary>enumeration value &quot;DDU&quot;.</summary>
			eDDU = 9,
			/// <summary>enumeration value &quot;DEQ&quot;.</summary>
			eDEQ = 10,
			/// <summary>enumeration value &quot;DES&quot;.</summary>
			eDES = 11,
			/// <summary>enumeration value &quot;EXW&quot;.</summary>
			eEXW = 12,
			/// <summary>enumeration value &quot;FAS&quot;.</summary>
			eFAS = 13,
			/// <summary>enumeration value &quot;FCA&quot;.</summary>
			eFCA = 14,
			/// <summary>enumeration value &quot;FOB&quot;.</summary>
			eFOB = 15,
			/// <summary>enumeration value &quot;N/A&quot;.</summary>
			eN_A = 16,
			/// <summary>enumeration value &quot;PPA&quot;.</summary>
			ePPA = 17,
			/// <summary>enumeration value &quot;PPD&quot;.</summary>
			ePPD = 18,

			/// <summary>Invalid value if the enumeration is empty or contains an unknown value.</summary>
			Invalid = -1,		}
	}

	/// <remarks>Generated from simple type &quot;InvoiceAuthorizationStatus&quot;.<br/>User should not derive from this class.</remarks>
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
	{
		/// <summary>Returns the Altova.Xml.Meta.IType of this instance.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]); } }
		
		//Constructor
		/// <summary>User should not construct this class.</summary>
		public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		//Members
		private void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			/// <summary>enumeration value &quot;AUTHORIZED&quot;.</summary>
			eAUTHORIZED = 0,
			/// <summary>enumeration value &quot;REJECTED&quot;.</summary>
			eREJECTED = 1,
			/// <summary>enumeration value &quot;PENDING&quot;.</summary>
			ePENDING = 2,

			/// <summary>Invalid value if the enumeration is empty or contains an unknown value.</summary>
			Invalid = -1,		}
	}

	/// <remarks>Generated from simple type &quot;InvoiceStatus&quot;.<br/>User should not derive from this class.</remarks>
	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		/// <summary>Returns the Altova.Xml.Meta.IType of this instance.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_InvoiceStatus]); } }
		
		//Constructor
		/// <summary>User should not construct this class.</summary>
		public InvoiceStatus(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		//Members
		private void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			/// <summary>enumeration value &quot;ACTIVE&quot;.</summary>
			eACTIVE = 0,
			/// <summary>enumeration value &quot;CLOSED&quot;.</summary>
			eCLOSED = 1,
			/// <summary>enumeration value &quot;CANCELED&quot;.</summary>
			eCANCELED = 2,

			/// <summary>Invalid value if the enumeration is empty or contains an unknown value.</summary>
			Invalid = -1,		}
	}

	/// <remarks>Generated from simple type &quot;InvoiceType&quot;.<br/>User should not derive from this class.</remarks>
	public class InvoiceType : Altova.Xml.TypeBase
	{
		/// <summary>Returns the Altova.Xml.Meta.IType of this instance.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_InvoiceType]); } }
		
		//Constructor
		/// <summary>User should not construct this class.</summary>
		public InvoiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		//Members
		private void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			/// <summary>enumeration value &quot;INVOICE&quot;.</summary>
			eINVOICE = 0,
			/// <summary>enumeration value &quot;SCM-INVOICE&quot;.</summary>
			eSCM_INVOICE = 1,
			/// <summary>enumeration value &quot;DEBIT-MEMO&quot;.</summary>
			eDEBIT_MEMO = 2,
			/// <summary>enumeration value &quot;CREDIT-MEMO&quot;.</summary>
			eCREDIT_MEMO = 3,
			/// <summary>enumeration value &quot;PROFORMA&quot;.</summary>
			ePROFORMA = 4,
			/// <summary>enumeration value &quot;PARTIAL-DELIVERY&quot;.</summary>
			ePARTIAL_DELIVERY = 5,
			/// <summary>enumeration value &quot;VIRTUAL-TRANSFERENCE&quot;.</summary>
			eVIRTUAL_TRANSFERENCE = 6,
			/// <summary>enumeration value &quot;REWORK&quot;.</summary>
			eREWORK = 7,

			/// <summary>Invalid value if the enumeration is empty or contains an unknown value.</summary>
			Invalid = -1,		}
	}

	/// <remarks>Generated from simple type &quot;ItemType&quot;.<br/>User should not derive from this class.</remarks>
	public class ItemType : Altova.Xml.TypeBase
	{
		/// <summary>Returns the Altova.Xml.Meta.IType of this instance.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_ItemType]); } }
		
		//Constructor
		/// <summary>User should not construct this class.</summary>
		public ItemType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		//Members
		private void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			/// <summary>enumeration value &quot;P&quot;.</summary>
			eP = 0,
			/// <summary>enumeration value &quot;M&quot;.</summary>
			eM = 1,

			/// <summary>Invalid value if the enumeration is empty or contains an unknown value.</summary>
			Invalid = -1,		}
	}

	/// <remarks>Generated from simple type &quot;LocationType&quot;.<br/>User should not derive from this class.</remarks>
	public class LocationType : Altova.Xml.TypeBase
	{
		/// <summary>Returns the Altova.Xml.Meta.IType of this instance.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_LocationType]); } }
		
		//Constructor
		/// <summary>User should not construct this class.</summary>
		public LocationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		//Members
		private void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			/// <summary>enumeration value &quot;FOR&quot;.</summary>
			eFOR = 0,
			/// <summary>enumeration value &quot;COM&quot;.</summary>
			eCOM = 1,
			/// <summary>enumeration value &quot;WDC&quot;.</summary>
			eWDC = 2,
			/// <summary>enumeration value &quot;CBW&quot;.</summary>
			eCBW = 3,
			/// <summary>enumeration value &quot;MIX&quot;.</summary>
			eMIX = 4,
			/// <summary>enumeration value &quot;TCL&quot;.</summary>
			eTCL = 5,
			/// <summary>enumeration value &quot;CLI&quot;.</summary>
			eCLI = 6,
			/// <summary>enumeration value &quot;SUP&quot;.</summary>
			eSUP = 7,
			/// <summary>enumeration value &quot;CUS&quot;.</summary>
			eCUS = 8,

			/// <summary>Invalid value if the enumeration is empty or contains an unknown value.</summary>
			Invalid = -1,		}
	}
}
