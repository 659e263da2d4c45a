/*
 * Wraps an XML node of an enumerated simple type, with its type metadata taken from the shared
 * Logistic_Route_TypeInfo binder.
 */
using Altova.Xml;

namespace XmlV2Class.Logistic_Route
{
	public class EventType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eDAILY,
			eWEEKLY,
			eMONTHLY,
			/// <summary>
			/// Named members count up from zero, so eMONTHLY is 2, and -1 lies outside that range.
			/// </summary>
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_EventType]);
			}
		}

		public EventType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}
}
