/*
 * Exposes namespace, type and member metadata arrays through InfoBinderInterface properties, each
 * returning the referenced array itself rather than a copy.
 */
namespace XmlV2Class.BillOfMaterialsActual {
	public partial class BillOfMaterialsActual_TypeInfo
	{
		public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
		{
			public Altova.TypeInfo.NamespaceInfo[] Namespaces { get { return namespaces; } }
			public Altova.TypeInfo.TypeInfo[] Types { get { return types; } }
			public Altova.TypeInfo.MemberInfo[] Members { get { return members; } }

			/// <summary>
			/// Constructor does no work; each property reads its array at access time.
			/// </summary>
			public InfoBinder()
			{
			}
		}
	}
}
