/*
 * Wraps a node for a simple value chosen from a fixed list of codes. instantiateMembers is empty
 * because there are no member accessors to build, and StaticInfo returns SimpleType metadata from
 * the shared binder.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.ElectronicPayment
{
	public class IdentifierType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_IdentifierType]); } }

		
		public IdentifierType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		void instantiateMembers()
		{
		}
		/// <summary>
		/// Positions run from 0 to 147 strictly in declaration order, giving 148 usable values plus
		/// Invalid at -1. The number is unrelated to the name: for example, eCS is 14 and eCS2 is
		/// 106. Any code that stores or compares these values as integers depends on this order, so
		/// inserting a member in the middle shifts every later number.
		/// </summary>
		public enum EnumValues { eAE = 0, eAF = 1, eX3 = 2, eAG = 3, eAI = 4, eAL = 5, eAP = 6, eAR = 7, eAT = 8, eCC = 9, eCE = 10, eCF = 11, eCI = 12, eCR = 13, eCS = 14, eC5 = 15, eC9 = 16, eDD = 17, eDE = 18, eDN = 19, eDT = 20, eNE = 21, eDU = 22, eNC = 23, eEA = 24, eEB = 25, eED = 26, eTL = 27, eEM = 28, eTI = 29, eTF = 30, eNA = 31, eTC = 32, eEN = 33, eM7 = 34, eEP = 35, eSU = 36, eES = 37, eM3 = 38, eST = 39, eNS = 40, eRI = 41, ePX = 42, ePS = 43, ePP = 44, ePC = 45, ePD = 46, eRC = 47, ePE = 48, ePF = 49, ePM = 50, ePR = 51, ePT = 52, ePZ = 53, eRA = 54, eRD = 55, eRE = 56, eRF = 57, eRM = 58, eRO = 59, eRS = 60, eRT = 61, eSF = 62, eSH = 63, eTP = 64, eTR = 65, eUM = 66, eUP = 67, eVD = 68, eVN = 69, eV1 = 70, eV4 = 71, eV5 = 72, eXP = 73, eX1 = 74, eX2 = 75, eZC = 76, eEV = 77, eEX = 78, eFE = 79, eFI = 80, eFR = 81, eFV = 82, eGA = 83, eHO = 84, eIC = 85, eID = 86, eIF = 87, eIM = 88, eIN = 89, eIR = 90, eIS = 91, eLD = 92, eLR = 93, eMD = 94, eME = 95, eMI = 96, eMJ = 97, eMQ = 98, eMS = 99, eMV = 100, eNT = 101, eNZ = 102, ePA = 103, ePB = 104, eAC = 105, eCS2 = 106, eEB2 = 107, eEX2 = 108, eID2 = 109, eIR2 = 110, eIT = 111, eMI2 = 112, eMP = 113, eNE2 = 114, eNS2 = 115, ePD2 = 116, eUM2 = 117, eVP = 118, eV12 = 119, eC2 = 120, eDT2 = 121, eHO2 = 122, eIN2 = 123, eMA = 124, eMI3 = 125, eMV2 = 126, ePF2 = 127, eSB = 128, eST2 = 129, eVU = 130, eAI2 = 131, eIP = 132, eRQ = 133, eTD = 134, eNS3 = 135, eA3 = 136, eDP = 137, eDS = 138, eSM = 139, eNR = 140, eVF = 141, eV6 = 142, eV7 = 143, eV8 = 144, eV9 = 145, ePI = 146, eMID = 147, Invalid = -1 }
	}
}
