/*
 * Wraps an XML node as a schema simple type whose value is one of four enumerated company kinds,
 * and exposes that type's metadata through a static lookup.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
using System.Xml.Schema;

namespace XmlV2Class.Update
{
	public class CompanyKind : Altova.Xml.TypeBase
	{
		public new enum EnumValues
		{
			/* m_val: ePRODUCER */ ePRODUCER = 0,
			/* m_val: eSERVICES */ eSERVICES = 1,
			/* m_val: eTRADER */ eTRADER = 2,
			/* m_val: eTRADER_PRODUCER */ eTRADER_PRODUCER = 3,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Each read builds a new SimpleType from the shared binder's type table, picked by
			// this type's index constant.
			get { return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_CompanyKind]); }
		}

		public CompanyKind(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {}
	}
} // end of namespace XmlV2Class.Update
