/*
 * Serves the namespaces, types and members arrays through InfoBinderInterface. Each property
 * returns the array reference itself rather than a copy.
 */
using Altova.Xml; using Altova.Types;

namespace XmlV2Class
{
	namespace MaterialVariances
	{
		public partial class MaterialVariances_TypeInfo
		{
			public class InfoBinder: Altova.TypeInfo.InfoBinderInterface {
				public Altova.TypeInfo.NamespaceInfo[] Namespaces {
					get { return namespaces; }
				}
				public Altova.TypeInfo.TypeInfo[] Types {
					get { return types; }
				}
				public Altova.TypeInfo.MemberInfo[] Members {
					get { return members; }
				}
			}
		}
	}
}
