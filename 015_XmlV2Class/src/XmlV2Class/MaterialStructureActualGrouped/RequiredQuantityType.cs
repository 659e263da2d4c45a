/*
 * Wraps an XML node as the RequiredQuantity simple type; it defines no members, so its only
 * addition to TypeBase is StaticInfo, read from the binder's type table.
 */
using Altova.Types;

namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class RequiredQuantityType : Altova.Xml.TypeBase
	{

		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_RequiredQuantityType]); } }
		public RequiredQuantityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
}
