/*
 * Exposes namespace, type and member metadata arrays as three get-only properties of a nested
 * binder that implements Altova's InfoBinderInterface.
 */
using Altova.Types;

namespace XmlV2Class.Quotation_Item {
	public partial class Quotation_Item_TypeInfo
	{
		public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
		{
			public Altova.TypeInfo.NamespaceInfo[] Namespaces
			{
				get
				{
					// Returns the array reference itself, not a copy, so callers can change its
					// elements.
					return namespaces;
				}
			}

			public Altova.TypeInfo.TypeInfo[] Types
			{
				get
				{
					return types;
				}
			}

			public Altova.TypeInfo.MemberInfo[] Members
			{
				get
				{
					return members;
				}
			}
		}
	}
}
