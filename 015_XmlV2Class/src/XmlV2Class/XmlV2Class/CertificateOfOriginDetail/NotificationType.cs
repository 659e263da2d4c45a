/*
 * Wraps an XmlNode as a simple enumerated type listing four notification kinds; the constructor
 * passes the node to the base class and binds nothing.
 */
using System.Xml;

namespace XmlV2Class.CertificateOfOriginDetail
{
	public class NotificationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_NotificationType]); } }

		public NotificationType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eEXCEPTION = 0,
			eTRANSACTION = 1,
			eINVITATION = 2,
			eMESSAGE = 3,
			/// <summary>
			/// Invalid, at -1, falls outside the range 0 to 3.
			/// </summary>
			Invalid = -1,
		}
	}
}
