using System.Xml;
using Altova.Types;
using Altova.Xml;
using System.Xml.Schema;

namespace XmlV2Class.Update
{
	public class ChargeType : Altova.Xml.TypeBase
	{
		public new enum EnumValues
		{
			/* m_val: eAIR */ eAIR = 0,
			/* m_val: eBLK */ eBLK = 1,
			/* m_val: eBBK */ eBBK = 2,
			/* m_val: eLSE2 */ eLSE2 = 3,
			/* m_val: eULD */ eULD = 4,
			/* m_val: eLQD */ eLQD = 5,
			/* m_val: eMAI */ eMAI = 6,
			/* m_val: eOBC */ eOBC = 7,
			/* m_val: eUNA */ eUNA = 8,
			/* m_val: eOTH */ eOTH = 9,
			/* m_val: eCHA */ eCHA = 10,
			/* m_val: eFTL */ eFTL = 11,
			/* m_val: eLTL */ eLTL = 12,
			/* m_val: eFER */ eFER = 13,
			/* m_val: eCON */ eCON = 14,
			/* m_val: eCOM */ eCOM = 15,
			/* m_val: eFCL */ eFCL = 16,
			/* m_val: eLCL */ eLCL = 17,
			/* m_val: eCLR */ eCLR = 18,
			/* m_val: eFCR */ eFCR = 19,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_ChargeType]); }
		}

		public ChargeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {}
	}
} // end of namespace XmlV2Class.Update
