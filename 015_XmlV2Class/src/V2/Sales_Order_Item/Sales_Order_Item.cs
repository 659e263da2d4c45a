/*
 * Exposes namespace, type and member metadata arrays through an Altova InfoBinder implementation.
 */
namespace XmlV2Class.Sales_Order_Item {
	using Altova.Types;

	public partial class Sales_Order_Item_TypeInfo {
		public class InfoBinder : Altova.TypeInfo.InfoBinderInterface {
			public Altova.TypeInfo.NamespaceInfo[] Namespaces {
				// Hands out the stored array itself, not a copy.
				get {return namespaces;}
			}

			public Altova.TypeInfo.TypeInfo[] Types {
				get {return types;}
			}

			public Altova.TypeInfo.MemberInfo[] Members {
				get {return members;}
			}
		}
	}
}
