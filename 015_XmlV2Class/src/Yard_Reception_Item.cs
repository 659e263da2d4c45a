/*
 * Exposes the schema's namespace, type and member tables through InfoBinderInterface; StaticInfo
 * in the simple types reads its Types table.
 */
using Altova.Xml;
using Altova.Xsd;
using Altova.Types;

namespace XmlV2Class.Yard_Reception_Item
{
	/// <summary>
	/// Contains information about the Yard_Reception_Item schema complex type declarations
	/// </summary>
	public partial class Yard_Reception_Item_TypeInfo
	{
		public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
		{
			/// <summary>
			/// Each getter returns the shared static array, not a copy.
			/// </summary>
			public Altova.TypeInfo.NamespaceInfo[] Namespaces { get { return Yard_Reception_Item_TypeInfo.namespaces; } }
			public Altova.TypeInfo.TypeInfo[] Types { get { return Yard_Reception_Item_TypeInfo.types; } }
			public Altova.TypeInfo.MemberInfo[] Members { get { return Yard_Reception_Item_TypeInfo.members; } }
		}
	}
}
