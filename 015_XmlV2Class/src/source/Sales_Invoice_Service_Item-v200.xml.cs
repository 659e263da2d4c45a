/*
 * Serves the enclosing class's static namespace, type and member arrays through the read-only
 * properties of InfoBinderInterface.
 */
using Altova.Types;

namespace XmlV2Class.Sales_Invoice_Service_Item
{
	public partial class Sales_Invoice_Service_Item_TypeInfo
	{
		public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
		{
			public Altova.TypeInfo.NamespaceInfo[] Namespaces
			{
				get
				{
					// Returns the shared array itself, so changes made by callers affect every
					// reader.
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
