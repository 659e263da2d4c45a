/*
 * Exposes the enclosing class's static namespace, type and member arrays through
 * InfoBinderInterface.
 */
using Altova.TypeInfo;

namespace XmlV2Class.Entity {
	public partial class Entity_TypeInfo {
		public class InfoBinder : InfoBinderInterface {
			public NamespaceInfo[] Namespaces {
				get {
					// Returns the shared static array itself, not a copy, so every binder sees the
					// same data.
					return Entity_TypeInfo.namespaces;
				}
			}
			public TypeInfo[] Types {
				get {
					return Entity_TypeInfo.types;
				}
			}
			public MemberInfo[] Members {
				get {
					return Entity_TypeInfo.members;
				}
			}
		}
	}
}
