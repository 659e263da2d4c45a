/*
 * Wraps an XML node as a simple type with four enumerated notification kinds, and exposes its
 * schema metadata through a static property that reads the shared binder's type table.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
using System.Xml.Schema;

namespace XmlV2Class.Update
{
	public class NotificationType : Altova.Xml.TypeBase
	{
		public new enum EnumValues
		{
			/* m_val: eEXCEPTION */ eEXCEPTION = 0,
			/* m_val: eTRANSACTION */ eTRANSACTION = 1,
			/* m_val: eINVITATION */ eINVITATION = 2,
			/* m_val: eMESSAGE */ eMESSAGE = 3,
			/// <summary>
			/// Invalid at -1 lies outside the 0 to 3 range.
			/// </summary>
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_NotificationType]); }
		}

		public NotificationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {}
	}
} // end of namespace XmlV2Class.Update
