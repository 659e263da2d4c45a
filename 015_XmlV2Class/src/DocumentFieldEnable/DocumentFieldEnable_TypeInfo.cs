/*
 * Exposes the static namespace, type and member tables of DocumentFieldEnable_TypeInfo through
 * InfoBinderInterface, each getter returning the shared static array itself.
 */
using Altova.TypeInfo;

namespace XmlV2Class.DocumentFieldEnable
{
	public partial class DocumentFieldEnable_TypeInfo
	{
		public class InfoBinder : InfoBinderInterface
		{
			public NamespaceInfo[] Namespaces
			{
				get { return DocumentFieldEnable_TypeInfo.namespaces; }
			}
			public TypeInfo[] Types
			{
				get { return DocumentFieldEnable_TypeInfo.types; }
			}
			public MemberInfo[] Members
			{
				get { return DocumentFieldEnable_TypeInfo.members; }
			}
		}
	}
}
