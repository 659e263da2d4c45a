/*
 * Wraps an XML node as the Scrap simple type; it adds no members, so apart from TypeBase it offers
 * only StaticInfo from the binder tables.
 */
using Altova.Types;

namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class ScrapType : Altova.Xml.TypeBase
	{

		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_ScrapType]); } }
		public ScrapType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
}
