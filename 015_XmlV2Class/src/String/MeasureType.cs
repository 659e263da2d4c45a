using System.Xml;
using Altova.Types;
using Altova.Xml;
using System.Xml.Schema;

namespace XmlV2Class.Update
{
	public class MeasureType : Altova.Xml.TypeBase
	{
		public new enum EnumValues
		{
			/* m_val: eDISTANCE */ eDISTANCE = 0,
			/* m_val: eWEIGHT */ eWEIGHT = 1,
			/* m_val: eVOLUME */ eVOLUME = 2,
			/* m_val: eOTHERS */ eOTHERS = 3,
			/* m_val: eLENGTH */ eLENGTH = 4,
			/* m_val: eTIME */ eTIME = 5,
			/* m_val: eCAPACITY */ eCAPACITY = 6,
			/* m_val: eSURFACE */ eSURFACE = 7,
			/* m_val: eFULL_EQUIPMENT */ eFULL_EQUIPMENT = 8,
			/* m_val: eCHARTER */ eCHARTER = 9,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_MeasureType]); }
		}

		public MeasureType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {}
	}
} // end of namespace XmlV2Class.Update
