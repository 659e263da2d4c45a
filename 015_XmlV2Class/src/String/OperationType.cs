/*
 * Wraps an XML node as a simple type with two enumerated values, eI and eE, and publishes its
 * schema metadata via StaticInfo.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
using System.Xml.Schema;

namespace XmlV2Class.Update
{
	public class OperationType : Altova.Xml.TypeBase
	{
		public new enum EnumValues
		{
			/* m_val: eI */ eI = 0,
			/* m_val: eE */ eE = 1,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Each read allocates a new SimpleType around the same binder entry.
			get { return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_OperationType]); }
		}

		public OperationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {}
	}
} // end of namespace XmlV2Class.Update
