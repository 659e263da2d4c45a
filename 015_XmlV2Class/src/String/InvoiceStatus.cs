/*
 * Represents an XML node as a simple type with three enumerated states and exposes the matching
 * metadata through StaticInfo.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
using System.Xml.Schema;

namespace XmlV2Class.Update
{
	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		public new enum EnumValues
		{
			/* m_val: eACTIVE */ eACTIVE = 0,
			/* m_val: eCLOSED */ eCLOSED = 1,
			/* m_val: eCANCELED */ eCANCELED = 2,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			// A fresh SimpleType is built on every read, so two reads never return the same
			// instance.
			get { return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_InvoiceStatus]); }
		}

		public InvoiceStatus(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {}
	}
} // end of namespace XmlV2Class.Update
