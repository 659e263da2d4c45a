/*
 * Exposes the namespace, type and member metadata arrays through the binder interface, with each
 * property returning its stored array reference rather than a copy.
 */
using Altova.TypeInfo;

namespace XmlV2Class.Purchase_Invoice_Material_Item
{
	public partial class Purchase_Invoice_Material_Item_TypeInfo
	{
		public class InfoBinder : InfoBinderInterface
		{
			public NamespaceInfo[] Namespaces
			{
				get
				{
					return namespaces;
				}
			}

			public TypeInfo[] Types
			{
				get
				{
					return types;
				}
			}

			public MemberInfo[] Members
			{
				get
				{
					return members;
				}
			}

		}
	}
}
