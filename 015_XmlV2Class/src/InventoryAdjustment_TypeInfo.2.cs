/*
 * Exposes the enclosing class's static namespace, type and member tables through Altova's
 * InfoBinderInterface, so callers can reach them through an instance.
 */
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class.InventoryAdjustment
{
	public partial class InventoryAdjustment_TypeInfo
	{
		public class InfoBinder : InfoBinderInterface
		{
			#region Implementing Altova.TypeInfo.InfoBinderInterface
			public NamespaceInfo[] Namespaces
			{
				// Returns a reference to the shared static array, so every binder instance sees
				// the same table.
				get { return InventoryAdjustment_TypeInfo.namespaces; }
			}
			public TypeInfo[] Types
			{
				get { return InventoryAdjustment_TypeInfo.types; }
			}
			public MemberInfo[] Members
			{
				get { return InventoryAdjustment_TypeInfo.members; }
			}
			#endregion
		}
	}
}
