using System.Xml;
using Altova.Types;
using Altova.Xml;
using System.Xml.Schema;

namespace XmlV2Class.Update
{
	public class Incoterm : Altova.Xml.TypeBase
	{
		public new enum EnumValues
		{
			/* m_val: eCFR */ eCFR = 0,
			/* m_val: eCIF */ eCIF = 1,
			/* m_val: eCIP */ eCIP = 2,
			/* m_val: eCOL */ eCOL = 3,
			/* m_val: eCPT */ eCPT = 4,
			/* m_val: eDAF */ eDAF = 5,
			/* m_val: eDAP */ eDAP = 6,
			/* m_val: eDAT */ eDAT = 7,
			/* m_val: eDDP */ eDDP = 8,
			/* m_val: eDDU */ eDDU = 9,
			/* m_val: eDEQ */ eDEQ = 10,
			/* m_val: eDES */ eDES = 11,
			/* m_val: eEXW */ eEXW = 12,
			/* m_val: eFAS */ eFAS = 13,
			/* m_val: eFCA */ eFCA = 14,
			/* m_val: eFOB */ eFOB = 15,
			/* m_val: eN_A */ eN_A = 16,
			/* m_val: ePPA */ ePPA = 17,
			/* m_val: ePPD */ ePPD = 18,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_Incoterm]); }
		}

		public Incoterm(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {}
	}
} // end of namespace XmlV2Class.Update
