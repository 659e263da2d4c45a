using System.Xml;
using Altova.Types;
using Altova.Xml;
using System.Xml.Schema;

namespace XmlV2Class.Update
{
	public class InvoiceType : Altova.Xml.TypeBase
	{
		public new enum EnumValues
		{
			/* m_val: eINVOICE */ eINVOICE = 0,
			/* m_val: eSCM_INVOICE */ eSCM_INVOICE = 1,
			/* m_val: eDEBIT_MEMO */ eDEBIT_MEMO = 2,
			/* m_val: eCREDIT_MEMO */ eCREDIT_MEMO = 3,
			/* m_val: ePROFORMA */ ePROFORMA = 4,
			/* m_val: ePARTIAL_DELIVERY */ ePARTIAL_DELIVERY = 5,
			/* m_val: eVIRTUAL_TRANSFERENCE */ eVIRTUAL_TRANSFERENCE = 6,
			/* m_val: eREWORK */ eREWORK = 7,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_InvoiceType]); }
		}

		public InvoiceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {}
	}
} // end of namespace XmlV2Class.Update
