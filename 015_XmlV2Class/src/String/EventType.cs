/*
 * Binds an XML node to a simple type with three enumerated values, whose metadata StaticInfo reads
 * from the shared binder.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
using System.Xml.Schema;

namespace XmlV2Class.Update
{
	public class EventType : Altova.Xml.TypeBase
	{
		public new enum EnumValues
		{
			/* m_val: eDAILY */ eDAILY = 0,
			/* m_val: eWEEKLY */ eWEEKLY = 1,
			/* m_val: eMONTHLY */ eMONTHLY = 2,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_EventType]); }
		}

		/// <summary>
		/// The node goes to the base class before instantiateMembers runs, which here sets nothing
		/// up.
		/// </summary>
		public EventType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {}
	}
} // end of namespace XmlV2Class.Update
