using System;
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova;
using Altova.Xml;

namespace XmlV2Class.BillOfMaterialsActual
{
	public class PedimentoCode : Altova.Xml.TypeBase
	{
		public enum EnumValues // enumeration values
		{
			eA1, // "A1"
			eA3, // "A3"
			eC1, // "C1"
			eC2, // "C2"
			eD1, // "D1"
			eGC, // "GC"
			eK1, // "K1"
			eL1, // "L1"
			eP1, // "P1"
			eS2, // "S2"
			eT1, // "T1"
			eVF, // "VF"
			eVU, // "VU"
			eV1, // "V1"
			eV2, // "V2"
			eV5, // "V5"
			eV6, // "V6"
			eV7, // "V7"
			eV9, // "V9"
			eVD, // "VD"
			eAD, // "AD"
			eAJ, // "AJ"
			eBA, // "BA"
			eBB, // "BB"
			eBC, // "BC"
			eBD, // "BD"
			eBE, // "BE"
			eBF, // "BF"
			eBH, // "BH"
			eBI, // "BI"
			eBM, // "BM"
			eBO, // "BO"
			eBP, // "BP"
			eBR, // "BR"
			eH1, // "H1"
			eH8, // "H8"
			eI1, // "I1"
			eF4, // "F4"
			eF5, // "F5"
			eA4, // "A4"
			eE1, // "E1"
			eE2, // "E2"
			eG1, // "G1"
			eC3, // "C3"
			eK2, // "K2"
			eA5, // "A5"
			eE3, // "E3"
			eE4, // "E4"
			eG2, // "G2"
			eK3, // "K3"
			eF2, // "F2"
			eF3, // "F3"
			eV3, // "V3"
			eV4, // "V4"
			eF8, // "F8"
			eF9, // "F9"
			eG6, // "G6"
			eG7, // "G7"
			eV8, // "V8"
			eM1, // "M1"
			eM2, // "M2"
			eJ3, // "J3"
			eG8, // "G8"
			eM3, // "M3"
			eM4, // "M4"
			eM5, // "M5"
			eJ4, // "J4"
			eT3, // "T3"
			eT6, // "T6"
			eT7, // "T7"
			eT9, // "T9"
			eR1, // "R1"
			eCT, // "CT"
			eR3, // "R3"
			eIN, // "IN"
			eAF, // "AF"
			eRT, // "RT"
			Invalid = -1
		}
	
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new	Altova.Xml.Meta.SimpleType(BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_PedimentoCode]);
			}
		}
	
		public PedimentoCode(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	}
}
