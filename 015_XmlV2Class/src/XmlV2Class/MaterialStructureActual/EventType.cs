/*
 * Wraps an XML node as a simple schema type whose allowed values are listed in EnumValues, and
 * exposes its metadata through StaticInfo.
 */
using Altova.Xml;
using System.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	public class EventType : TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_EventType]);
			}
		}

		public EventType(XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public enum EnumValues
		{
			eDAILY = 0,
			eWEEKLY = 1,
			eMONTHLY = 2,
			/// <summary>
			/// The real values run 0 to 2 in declaration order, and Invalid at -1 sits outside that
			/// range.
			/// </summary>
			Invalid = -1,
		}
	}
}
