namespace XmlV2Class.Sales_Invoice
{
	using System;

	///<summary>Represents a type declared in the schema. (Schema Type binding class.)</summary>
	public class PedimentoCode : Altova.Xml.TypeBase
	{
		///<summary>This method is deprecated. Use the TypeInfo property instead.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_PedimentoCode]);
			}
		}


		///<summary>Used to initialize a type. Creates a binding type instance on top of given Xml node.</summary>
		public PedimentoCode(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			eA1 = 0,
			eA3 = 1,
			eC1 = 2,
			eC2 = 3,
			eD1 = 4,
			eGC = 5,
			eK1 = 6,
			eL1 = 7,
			eP1 = 8,
			eS2 = 9,
			eT1 = 10,
			eVF = 11,
			eVU = 12,
			eV1 = 13,
			eV2 = 14,
			eV5 = 15,
			eV6 = 16,
			eV7 = 17,
			eV9 = 18,
			eVD = 19,
			eAD = 20,
			eAJ = 21,
			eBA = 22,
			eBB = 23,
			eBC = 24,
			eBD = 25,
			eBE = 26,
			eBF = 27,
			eBH = 28,
			eBI = 29,
			eBM = 30,
			eBO = 31,
			eBP = 32,
			eBR = 33,
			eH1 = 34,
			eH8 = 35,
			eI1 = 36,
			eF4 = 37,
			eF5 = 38,
			eA4 = 39,
			eE1 = 40,
			eE2 = 41,
			eG1 = 42,
			eC3 = 43,
			eK2 = 44,
			eA5 = 45,
			eE3 = 46,
			eE4 = 47,
			eG2 = 48,
			eK3 = 49,
			eF2 = 50,
			eF3 = 51,
			eV3 = 52,
			eV4 = 53,
			eF8 = 54,
			eF9 = 55,
			eG6 = 56,
			eG7 = 57,
			eV8 = 58,
			eM1 = 59,
			eM2 = 60,
			eJ3 = 61,
			eG8 = 62,
			eM3 = 63,
			eM4 = 64,
			eM5 = 65,
			eJ4 = 66,
			eT3 = 67,
			eT6 = 68,
			eT7 = 69,
			eT9 = 70,
			eR1 = 71,
			eCT = 72,
			eR3 = 73,
			eIN = 74,
			eAF = 75,
			eRT = 76,
			Invalid = -1
		}

	}
}
