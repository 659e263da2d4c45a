using Altova.Xml;
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using System.Xml.XPath;
using System.Xml.Xsl;
using Altova.Xml.Meta;

namespace XmlV2Class.Entity
{
	public class IdentifierType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_IdentifierType]); }
		}

//      Constructor with XmlNode parameter. The XmlNode indicates
//      where the data is are to be stored in the DOM tree.
//      The XmlNode is provided by the parent element,
//      which means that the parent element will create the correct
//      type of node.

		public IdentifierType(System.Xml.XmlNode init): base(init)
		{
            instantiateMembers();			
							

		}

		private void instantiateMembers()
		{
			

		}

//      The following are type-safe enumerations, 
//      which can be accessed by qualifying them 
//      with the complextype name, e.g., Element_c1.EnumValues.abcd  

		public enum EnumValues
		{
			
			
			eAE, // AE
			
			
			eAF, // AF
			
			
			eX3, // 3
			
			
			eAG, // AG
			
			
			eAI, // AI
			
			
			eAL, // AL
			
			
			eAP, // AP
			
			
			eAR, // AR
			
			
			eAT, // AT
			
			
			eCC, // CC
			
			
			eCE, // CE
			
			
			eCF, // CF
			
			
			eCI, // CI
			
			
			eCR, // CR
			
			
			eCS, // CS
			
			
			eC5, // C5
			
			
			eC9, // C9
			
			
			eDD, // DD
			
			
			eDE, // DE
			
			
			eDN, // DN
			
			
			eDT, // DT
			
			
			eNE, // NE
			
			
			eDU, // DU
			
			
			eNC, // NC
			
			
			eEA, // EA
			
			
			eEB, // EB
			
			
			eED, // ED
			
			
			eTL, // TL
			
			
			eEM, // EM
			
			
			eTI, // TI
			
			
			eTF, // TF
			
			
			eNA, // NA
			
			
			eTC, // TC
			
			
			eEN, // EN
			
			
			eM7, // M7
			
			
			eEP, // EP
			
			
			eSU, // SU
			
			
			eES, // ES
			
			
			eM3, // M3
			
			
			eST, // ST
			
			
			eNS, // NS
			
			
			eRI, // RI
			
			
			ePX, // PX
			
			
			ePS, // PS
			
			
			ePP, // PP
			
			
			ePC, // PC
			
			
			ePD, // PD
			
			
			eRC, // RC
			
			
			ePE, // PE
			
			
			ePF, // PF
			
			
			ePM, // PM
			
			
			ePR, // PR
			
			
			ePT, // PT
			
			
			ePZ, // PZ
			
			
			eRA, // RA
			
			
			eRD, // RD
			
			
			eRE, // RE
			
			
			eRF, // RF
			
			
			eRM, // RM
			
			
			eRO, // RO
			
			
			eRS, // RS
			
			
			eRT, // RT
			
			
			eSF, // SF
			
			
			eSH, // SH
			
			
			eTP, // TP
			
			
			eTR, // TR
			
			
			eUM, // UM
			
			
			eUP, // UP
			
			
			eVD, // VD
			
			
			eVN, // VN
			
			
			eV1, // V1
			
			
			eV4, // V4
			
			
			eV5, // V5
			
			
			eXP, // XP
			
			
			eX1, // X1
			
			
			eX2, // X2
			
			
			eZC, // ZC
			
			
			eEV, // EV
			
			
			eEX, // EX
			
			
			eFE, // FE
			
			
			eFI, // FI
			
			
			eFR, // FR
			
			
			eFV, // FV
			
			
			eGA, // GA
			
			
			eHO, // HO
			
			
			eIC, // IC
			
			
			eID, // ID
			
			
			eIF, // IF
			
			
			eIM, // IM
			
			
			eIN, // IN
			
			
			eIR, // IR
			
			
			eIS, // IS
			
			
			eLD, // LD
			
			
			eLR, // LR
			
			
			eMD, // MD
			
			
			eME, // ME
			
			
			eMI, // MI
			
			
			eMJ, // MJ
			
			
			eMQ, // MQ
			
			
			eMS, // MS
			
			
			eMV, // MV
			
			
			eNT, // NT
			
			
			eNZ, // NZ
			
			
			ePA, // PA
			
			
			ePB, // PB
			
			
			eAC, // AC
			
			
			eCS2, // CS2
			
			
			eEB2, // EB2
			
			
			eEX2, // EX2
			
			
			eID2, // ID2
			
			
			eIR2, // IR2
			
			
			eIT, // IT
			
			
			eMI2, // MI2
			
			
			eMP, // MP
			
			
			eNE2, // NE2
			
			
			eNS2, // NS2
			
			
			ePD2, // PD2
			
			
			eUM2, // UM2
			
			
			eVP, // VP
			
			
			eV12, // V12
			
			
			eC2, // C2
			
			
			eDT2, // DT2
			
			
			eHO2, // HO2
			
			
			eIN2, // IN2
			
			
			eMA, // MA
			
			
			eMI3, // MI3
			
			
			eMV2, // MV2
			
			
			ePF2, // PF2
			
			
			eSB, // SB
			
			
			eST2, // ST2
			
			
			eVU, // VU
			
			
			eAI2, // AI2
			
			
			eIP, // IP
			
			
			eRQ, // RQ
			
			
			eTD, // TD
			
			
			eNS3, // NS3
			
			
			eA3, // A3
			
			
			eDP, // DP
			
			
			eDS, // DS
			
			
			eSM, // SM
			
			
			eNR, // NR
			
			
			eVF, // VF
			
			
			eV6, // V6
			
			
			eV7, // V7
			
			
			eV8, // V8
			
			
			eV9, // V9
			
			
			ePI, // PI
			
			
			eMID, // MID
			
			Invalid = -1
		}
	}
}
