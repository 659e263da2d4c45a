namespace XmlV2Class.Sales_Invoice {
	/// <summary>
	///		type info class
	/// </summary>
	public partial class Sales_Invoice_TypeInfo {
		///<summary>
		/// <classId>XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.InfoBinder</classId>
		///<description>This class provides the data for this schema type library. All type info for the schema is held in the arrays namespaces, types and members</description>
		///</summary>
		public class InfoBinder : Altova.TypeInfo.InfoBinderInterface {
			///<summary>
			/// <methodId>XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.InfoBinder.Namespaces</methodId>
			///</summary>
			public Altova.TypeInfo.NamespaceInfo[]
			Namespaces {
				get {
					return Sales_Invoice_TypeInfo.namespaces;
				}
			}

			///<summary>
			/// <methodId>XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.InfoBinder.Types</methodId>
			///</summary>
			public Altova.TypeInfo.TypeInfo[] 
			Types {
				get {
					return Sales_Invoice_TypeInfo.types;
				}
			}
			
			///<summary>
			/// <methodId>XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.InfoBinder.Members</methodId>
			///</summary>
			public Altova.TypeInfo.MemberInfo[] 
			Members {
				get {
					return Sales_Invoice_TypeInfo.members;
				}
			}
		}
	}
}
