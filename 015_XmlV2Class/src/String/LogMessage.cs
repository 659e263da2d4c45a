/*
 * Wraps an XML node as a simple type holding one of four enumerated status values and exposes its
 * schema metadata via StaticInfo.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
using System.Xml.Schema;

namespace XmlV2Class.Update
{
	public class LogMessage : Altova.Xml.TypeBase
	{
		public new enum EnumValues
		{
			/* m_val: eERROR */ eERROR = 0,
			/* m_val: eOK */ eOK = 1,
			/* m_val: eUSER_PASSWORD_NOT_AUTHORIZED */ eUSER_PASSWORD_NOT_AUTHORIZED = 2,
			/* m_val: eXML_NOT_VALID */ eXML_NOT_VALID = 3,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			// The index constant selects this type's entry from Update_TypeInfo.binder.Types,
			// wrapped in a new SimpleType on each read.
			get { return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_LogMessage]); }
		}

		public LogMessage(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {}
	}
} // end of namespace XmlV2Class.Update
