/*
 * Wraps an XmlNode as a simple enumerated type with four result values: a general error, success,
 * a user and password rejection, and invalid XML.
 */
using System.Xml;

namespace XmlV2Class.CertificateOfOriginDetail
{
	public class LogMessage : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_LogMessage]); } }

		public LogMessage(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eERROR = 0,
			eOK = 1,
			eUSER_PASSWORD_NOT_AUTHORIZED = 2,
			eXML_NOT_VALID = 3,
			/// <summary>
			/// Invalid, at -1, is outside the 0 to 3 range.
			/// </summary>
			Invalid = -1,
		}
	}
}
