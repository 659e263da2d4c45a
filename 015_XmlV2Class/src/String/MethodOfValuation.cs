using System.Xml;
using Altova.Types;
using Altova.Xml;
using System.Xml.Schema;

namespace XmlV2Class.Update
{
	public class MethodOfValuation : Altova.Xml.TypeBase
	{
		public new enum EnumValues
		{
			/* m_val: eTVS */ eTVS = 0,
			/* m_val: eCV */ eCV = 1,
			/* m_val: eTV */ eTV = 2,
			/* m_val: eTVI */ eTVI = 3,
			/* m_val: eUPVS */ eUPVS = 4,
			/* m_val: eRV */ eRV = 5,
			/* m_val: eLR */ eLR = 6,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_MethodOfValuation]); }
		}

		public MethodOfValuation(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {}
	}
} // end of namespace XmlV2Class.Update
