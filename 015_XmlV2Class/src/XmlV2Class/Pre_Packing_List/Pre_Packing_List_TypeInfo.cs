/*
 * Exposes Pre_Packing_List_TypeInfo's static namespace, type and member arrays through
 * InfoBinderInterface, returning the shared arrays themselves rather than copies.
 */
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class.Pre_Packing_List
{
	public partial class Pre_Packing_List_TypeInfo
	{
		public class InfoBinder : InfoBinderInterface
		{
			public NamespaceInfo[] Namespaces { get { return Pre_Packing_List_TypeInfo.namespaces; } }
			public TypeInfo[] Types { get { return Pre_Packing_List_TypeInfo.types; } }
			public MemberInfo[] Members { get { return Pre_Packing_List_TypeInfo.members; } }
		}
	}
}
