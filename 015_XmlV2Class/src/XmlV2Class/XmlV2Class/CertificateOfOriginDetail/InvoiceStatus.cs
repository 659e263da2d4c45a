/*
 * Wraps an XmlNode as a simple enumerated type with three lifecycle states and no members to bind.
 */
using System.Xml;

namespace XmlV2Class.CertificateOfOriginDetail
{
	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each read builds a new SimpleType wrapper around the same binder entry.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_InvoiceStatus]); } }

		public InvoiceStatus(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eACTIVE = 0,
			eCLOSED = 1,
			eCANCELED = 2,
			Invalid = -1,
		}
	}
}
