/*
 * Wraps simple types from the GoodsTransferProof schema as classes over a System.Xml node. Each
 * class passes its XmlNode to Altova.Xml.TypeBase and exposes its schema metadata through a static
 * StaticInfo property. StaticInfo looks the type up in GoodsTransferProof_TypeInfo.binder.Types by
 * a per-type index. Each class also declares an EnumValues enum of allowed values, with Invalid
 * fixed at -1, and the binder table is the only state the classes share.
 */
using System.Xml;
using Altova.Xml;

#region XML Schema global element declarations

#endregion XML Schema global element declarations

#region XML Schema global simpleType declarations

namespace XmlV2Class.GoodsTransferProof
{
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
	{
		/// <summary>
		/// StaticInfo builds a new SimpleType on each get instead of caching one, so two reads
		/// return separate objects over the same binder entry; the index constant must name this
		/// type's entry or the metadata describes a different type.
		/// </summary>
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{ 
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]); }
		}
		
		/// <summary>
		/// The node goes to the base constructor first; instantiateMembers is empty, so
		/// construction does nothing beyond what TypeBase does with the node.
		/// </summary>
		public InvoiceAuthorizationStatus(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		// possible values
		public enum EnumValues
		{
			/// <summary>
			/// Members take implicit values in declaration order, so eAUTHORIZED is 0, eREJECTED 1
			/// and ePENDING 2, while Invalid is pinned to -1 so it never collides with a real
			/// value; inserting or reordering members shifts every later number.
			/// </summary>
			eAUTHORIZED, // "AUTHORIZED"
			eREJECTED, // "REJECTED"
			ePENDING, // "PENDING"
			Invalid=-1
		};
	}
}

namespace XmlV2Class.GoodsTransferProof
{
	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{ 
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_InvoiceStatus]); }
		}
		
		public InvoiceStatus(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		// possible values
		public enum EnumValues
		{
			eACTIVE, // "ACTIVE"
			eCLOSED, // "CLOSED"
			eCANCELED, // "CANCELED"
			Invalid=-1
		};
	}
}

namespace XmlV2Class.GoodsTransferProof
{
	public class InvoiceType : Altova.Xml.TypeBase
	{
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{ 
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_InvoiceType]); }
		}
		
		public InvoiceType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		// possible values
		public enum EnumValues
		{
			/// <summary>
			/// Here eINVOICE is 0 and eREWORK is 7; adding a member just before Invalid leaves all
			/// existing numbers unchanged.
			/// </summary>
			eINVOICE, // "INVOICE"
			eSCM_INVOICE, // "SCM_INVOICE"
			eDEBIT_MEMO, // "DEBIT_MEMO"
			eCREDIT_MEMO, // "CREDIT_MEMO"
			ePROFORMA, // "PROFORMA"
			ePARTIAL_DELIVERY, // "PARTIAL_DELIVERY"
			eVIRTUAL_TRANSFERENCE, // "VIRTUAL_TRANSFERENCE"
			eREWORK, // "REWORK"
			Invalid=-1
		};
	}
}

namespace XmlV2Class.GoodsTransferProof
{
	public class IdentifierType : Altova.Xml.TypeBase
	{
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{ 
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_IdentifierType]); }
		}
		
		public IdentifierType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		// possible values
		public enum EnumValues
		{
			/// <summary>
			/// The same numbering holds in this long list: eAE is 0, eAF 1 and eX3 2, so each
			/// member's number is its position from the top and depends on every member above it.
			/// </summary>
			eAE, // "AE"
			eAF, // "AF"
			eX3,
			eAG, // "AG"
			eAI, // "AI"
			eAL, // "AL"
			eAP, // "AP"
			eAR, // "AR"
			eAT, // "AT"
			eCC, // "CC"
			eCE, // "CE"
			eCF, // "CF"
			eCR, // "CR"
			eCS, // "CS"
			eC5, // "C5"
			eC9, // "C9"
			eDD, // "DD"
			eDE, // "DE"
			eDN, // "DN"
			eDT, // "DT"
			eNE,
			eDU, // "DU"
			eNC,
			eEA, // "EA"
			eEB, // "EB"
			eED, // "ED"
			eTL,
			eEM, // "EM"
			eTI,
			eTF,
			eNA,
			eTC,
			eEN,
			eM7,
			eEP,
			eSU,
			eES,
			eM3,
			eST,
			eNS,
			eRI,
			ePX,
			ePS,
			ePP,
			ePC,
			ePD,
			eRC,
			ePE,
			ePF,
			ePM,
			ePR,
			ePT,
			ePZ,
			eRA,
			eRD,
			eRE,
			eRF,
			eRM,
			eRO,
			eRS,
			eRT,
			eSF,
			eSH,
			eTP,
			eTR,
			eUM,
			eUP,
			eVD,
			eVN,
			eV1,
			eV4,
			eV5,
			eXP,
			eX1,
			eX2,
			eZC,
			eEV,
			eEX,
			eFE,
			eFI,
			eFR,
			eFV,
			eGA,
			eHO,
			eIC,
			eID,
			eIF,
			eIM,
			eIN,
			eIR,
			eIS,
			eLD,
			eLR,
			eMD,
			eME,
			eMI,
			eMJ,
			eMQ,
			eMS,
			eMV,
			eNT,
			eNZ,
			ePA,
			ePB,
			eAC,
			eCS2,
			eEB2,
			eEX2,
			eID2,
			eIR2,
			eIT,
			eMI2,
			eMP,
			eNE2,
			eNS2,
			ePD2,
			eUM2,
			eVP,
			eV12,
			eC2,
			eDT2,
			eHO2,
			eIN2,
			eMA,
			eMI3,
			eMV2,
			ePF2,
			eSB,
			eST2,
			eVU,
			eAI2,
			eIP,
			eRQ,
			eTD,
			eNS3,
			eA3,
			eDP,
			eDS,
			eSM,
			eNR,
			eVF,
			eV6,
			eV7,
			eV8,
			eV9,
			ePI,
			eMID,
			/// <summary>
			/// Invalid stays -1 however many members precede it, because it is set explicitly.
			/// </summary>
			Invalid=-1
		};
	}
}

namespace XmlV2Class.GoodsTransferProof
{
	public class ItemType : Altova.Xml.TypeBase
	{
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{ 
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ItemType]); }
		}
		
		public ItemType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		// possible values
		public enum EnumValues
		{
			/// <summary>
			/// eP is 0 and eM is 1.
			/// </summary>
			eP, // "P"
			eM, // "M"
			Invalid=-1
		};
	}
}

namespace XmlV2Class.GoodsTransferProof
{
	public class Incoterm : Altova.Xml.TypeBase
	{
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{ 
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_Incoterm]); }
		}
		
		public Incoterm(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		// possible values
		public enum EnumValues
		{
			eCFR, // "CFR"
			eCIF, // "CIF"
			eCIP, // "CIP"
			eCOL, // "COL"
			eCPT, // "CPT"
			eDAF, // "DAF"
			eDAP, // "DAP"
			eDAT, // "DAT"
			eDDP, // "DDP"
			eDDU, // "DDU"
			eDEQ, // "DEQ"
			eDES, // "DES"
			eEXW, // "EXW"
			eFAS, // "FAS"
			eFCA, // "FCA"
			eFOB, // "FOB"
			/// <summary>
			/// The schema value "N/A" contains a slash, which a C# identifier cannot hold, so this
			/// member is spelled eN_A.
			/// </summary>
			eN_A, // "N/A"
			ePPA, // "PPA"
			ePPD, // "PPD"
			Invalid=-1
		};
	}
}

#endregion XML Schema global simpleType declarations
