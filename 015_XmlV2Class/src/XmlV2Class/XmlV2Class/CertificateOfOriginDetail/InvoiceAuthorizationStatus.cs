/*
 * Wraps an XmlNode as a simple enumerated type for three authorization states; the constructor
 * hands the node to the base class.
 */
using System.Xml;

namespace XmlV2Class.CertificateOfOriginDetail
{
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]); } }

		public InvoiceAuthorizationStatus(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Empty because the type has no attribute or element members to bind.
		/// </summary>
		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eAUTHORIZED = 0,
			eREJECTED = 1,
			ePENDING = 2,
			Invalid = -1,
		}
	}
}
