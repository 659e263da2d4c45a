/*
 * Wraps an XML node of a two-value enumerated simple type, with metadata from the shared binder.
 */
using Altova.Xml;

namespace XmlV2Class.Logistic_Route
{
	public class ItemType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eP,
			eM,
			/// <summary>
			/// eP is 0 and eM is 1, and -1 marks Invalid.
			/// </summary>
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ItemType]);
			}
		}

		public ItemType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}
}
