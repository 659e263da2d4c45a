/*
 * Wraps an XML node as a simple schema type with two permitted values, and exposes binder metadata
 * through StaticInfo.
 */
using Altova.Xml;
using System.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	public class ItemType : TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ItemType]);
			}
		}

		public ItemType(XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		/// <summary>
		/// eP is 0, eM is 1, and Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eP = 0,
			eM = 1,
			Invalid = -1,
		}
	}
}
