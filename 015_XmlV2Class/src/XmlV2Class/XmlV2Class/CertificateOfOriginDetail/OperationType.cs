/*
 * Wraps an XmlNode as a simple enumerated type with five short codes, numbered 0 through 4.
 */
using System.Xml;

namespace XmlV2Class.CertificateOfOriginDetail
{
	public class OperationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_OperationType]); } }

		public OperationType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Empty, because the type has no attribute or element members.
		/// </summary>
		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eI = 0,
			eE = 1,
			eVN = 2,
			eCN = 3,
			eCU = 4,
			Invalid = -1,
		}
	}
}
