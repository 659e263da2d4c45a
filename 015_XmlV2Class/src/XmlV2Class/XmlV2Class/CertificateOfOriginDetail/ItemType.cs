/*
 * Wraps an XmlNode as a simple enumerated type with two single-letter values, numbered 0 and 1.
 */
using System.Xml;

namespace XmlV2Class.CertificateOfOriginDetail
{
	public class ItemType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_ItemType]); } }

		public ItemType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eP = 0,
			eM = 1,
			/// <summary>
			/// Invalid, at -1, stands apart from both real values.
			/// </summary>
			Invalid = -1,
		}
	}
}
