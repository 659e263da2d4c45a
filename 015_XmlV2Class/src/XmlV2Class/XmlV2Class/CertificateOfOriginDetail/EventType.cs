/*
 * Wraps an XmlNode as a simple enumerated type with three period values and no attributes or child
 * members of its own.
 */
using System.Xml;

namespace XmlV2Class.CertificateOfOriginDetail
{
	public class EventType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_EventType]); } }

		public EventType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eDAILY = 0,
			eWEEKLY = 1,
			eMONTHLY = 2,
			/// <summary>
			/// Invalid lies outside the 0-based range of real values.
			/// </summary>
			Invalid = -1,
		}
	}
}
