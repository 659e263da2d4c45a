/*
 * Wraps an XmlNode as a simple enumerated type with two ownership values, numbered 0 and 1.
 */
using System.Xml;

namespace XmlV2Class.CertificateOfOriginDetail
{
	public class OwnType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_OwnType]); } }

		public OwnType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Nothing to bind, since the type has no attributes or child elements.
		/// </summary>
		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eOWN = 0,
			eTHIRD_PARTIES = 1,
			Invalid = -1,
		}
	}
}
