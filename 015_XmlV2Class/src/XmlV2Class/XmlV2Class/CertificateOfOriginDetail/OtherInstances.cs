/*
 * Wraps an XmlNode as a simple enumerated type listing five codes, numbered 0 through 4, with no
 * members to bind.
 */
using System.Xml;

namespace XmlV2Class.CertificateOfOriginDetail
{
	public class OtherInstances : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_OtherInstances]); } }

		public OtherInstances(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eACU = 0,
			eDMI = 1,
			eFGM = 2,
			eIM = 3,
			eN_A = 4,
			/// <summary>
			/// Invalid is -1, outside the real range of 0 to 4.
			/// </summary>
			Invalid = -1,
		}
	}
}
