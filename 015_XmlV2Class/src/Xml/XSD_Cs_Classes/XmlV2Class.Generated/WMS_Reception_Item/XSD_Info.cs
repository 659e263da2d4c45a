/*
 * Supplies the schema type metadata for PackageUseType, taken from the shared type-info binder.
 */
using Altova.Xml;
using Altova.Xml.Meta;
using System.Xml;

namespace XmlV2Class.WMS_Reception_Item
{
	#region PackageUseType

	public partial class PackageUseType
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Each read builds a new SimpleType wrapper around the binder's entry for this
				// type.
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_PackageUseType]);
			}
		}
	}
	#endregion
}
