using System.Xml;
using Altova.Types;
using Altova.Xml;
using System.Xml.Schema;

namespace XmlV2Class.Update
{
	public class DocumentType : Altova.Xml.TypeBase
	{
		public new enum EnumValues
		{
			/* m_val: ePQU */ ePQU = 0,
			/* m_val: eLPO */ eLPO = 1,
			/* m_val: ePOR */ ePOR = 2,
			/* m_val: ePRE */ ePRE = 3,
			/* m_val: eMMI */ eMMI = 4,
			/* m_val: ePIN */ ePIN = 5,
			/* m_val: eTDO */ eTDO = 6,
			/* m_val: eCRE */ eCRE = 7,
			/* m_val: eYRE */ eYRE = 8,
			/* m_val: eWRE */ eWRE = 9,
			/* m_val: eLBI */ eLBI = 10,
			/* m_val: eGALDARIO */ eGALDARIO = 11,
			/* m_val: eCOR */ eCOR = 12,
			/* m_val: eSOR */ eSOR = 13,
			/* m_val: eSEI */ eSEI = 14,
			/* m_val: eSER */ eSER = 15,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_DocumentType]); }
		}

		public DocumentType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {}
	}
} // end of namespace XmlV2Class.Update
