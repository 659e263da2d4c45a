/*
 * Wraps an XML node as a two-valued enumerated simple type and looks up its schema metadata in the
 * shared binder.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
using System.Xml.Schema;

namespace XmlV2Class.Update
{
	public class ItemType : Altova.Xml.TypeBase
	{
		public new enum EnumValues
		{
			/* m_val: eP */ eP = 0,
			/* m_val: eM */ eM = 1,
			/// <summary>
			/// Invalid is -1, below the valid range of 0 and 1.
			/// </summary>
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_ItemType]); }
		}

		public ItemType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {}
	}
} // end of namespace XmlV2Class.Update
