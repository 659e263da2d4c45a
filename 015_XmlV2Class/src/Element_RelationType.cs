/*
 * Wraps an XML node carrying a simple schema value; StaticInfo reads its type from the shared
 * binder table, and instantiateMembers is empty because there are no members.
 */
using Altova.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	public class RelationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_RelationType]); }
		}

		public RelationType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eCLIENT = 0,
			eSUPPLIER = 1,
			/// <summary>
			/// Invalid sits at -1, outside the range 0 to 1 used by the listed values.
			/// </summary>
			Invalid = -1
		}
	}
}
