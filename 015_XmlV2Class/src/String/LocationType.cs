using System.Xml;
using Altova.Types;
using Altova.Xml;
using System.Xml.Schema;

namespace XmlV2Class.Update
{
	public class LocationType : Altova.Xml.TypeBase
	{
		public new enum EnumValues
		{
			/* m_val: eFOR */ eFOR = 0,
			/* m_val: eCOM */ eCOM = 1,
			/* m_val: eWDC */ eWDC = 2,
			/* m_val: eCBW */ eCBW = 3,
			/* m_val: eMIX */ eMIX = 4,
			/* m_val: eTCL */ eTCL = 5,
			/* m_val: eCLI */ eCLI = 6,
			/* m_val: eSUP */ eSUP = 7,
			/* m_val: eCUS */ eCUS = 8,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_LocationType]); }
		}

		public LocationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {}
	}
} // end of namespace XmlV2Class.Update
