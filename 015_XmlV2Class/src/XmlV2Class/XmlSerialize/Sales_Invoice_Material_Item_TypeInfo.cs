/*
 * Exposes the enclosing class's static namespace, type and member tables through the Altova
 * InfoBinderInterface properties.
 */
namespace XmlV2Class.Sales_Invoice_Material_Item {
	public partial class Sales_Invoice_Material_Item_TypeInfo {
		public class InfoBinder : Altova.TypeInfo.InfoBinderInterface {
			public Altova.TypeInfo.NamespaceInfo[] Namespaces {
				// Returns the shared static array itself, so every binder instance sees the same
				// tables.
				get { return Sales_Invoice_Material_Item_TypeInfo.namespaces; }
			}

			public Altova.TypeInfo.TypeInfo[] Types {
				get { return Sales_Invoice_Material_Item_TypeInfo.types; }
			}

			public Altova.TypeInfo.MemberInfo[] Members {
				get { return Sales_Invoice_Material_Item_TypeInfo.members; }
			}
		}
	}
}
