namespace XmlV2Class.GoodsTransferProof {
	/// <summary>
	/// Provides compiled type library information that describes the types, elements, attributes, and content models defined in the XML schema linked to this class. The type library information is intended mostly for internal use.
	/// </summary>
	public partial class GoodsTransferProof_TypeInfo {
		#region InfoBinder class
		/// <summary>
		/// A Info binder that binds namespaces, types, members.
		/// </summary>
		public class InfoBinder : Altova.TypeInfo.InfoBinderInterface {
			public Altova.TypeInfo.NamespaceInfo[] Namespaces {
				get { return GoodsTransferProof_TypeInfo.namespaces; }
			}

			public Altova.TypeInfo.TypeInfo[] Types {
				get { return GoodsTransferProof_TypeInfo.types; }
			}

			public Altova.TypeInfo.MemberInfo[] Members {
				get { return GoodsTransferProof_TypeInfo.members; }
			}
		}
		#endregion InfoBinder class
	}
}
