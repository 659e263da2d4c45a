/*
 * Wraps an XmlNode holding a simple-typed value, with no members of its own, so instantiateMembers
 * does nothing.
 */
using System.Xml;

namespace XmlV2Class.Transport_Document
{
	public class PackageUseType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType (XmlV2Class.Transport_Document.Transport_Document_TypeInfo.binder.Types [XmlV2Class.Transport_Document.Transport_Document_TypeInfo._altova_ti_altova_PackageUseType]);
			}
		}
		public PackageUseType (XmlNode init) : base (init)
		{
			instantiateMembers ();
		}
		private void instantiateMembers ()
		{
		}

		public enum EnumValues
		{
			eREUSABLE = 0,
			eDISPOSABLE = 1,
			/// <summary>
			/// Invalid at -1 sits outside the zero-based range of the two real values.
			/// </summary>
			Invalid = -1
		}
	}
}
