/*
 * Exposes this namespace's type metadata through InfoBinderInterface. InfoBinder's three
 * properties hand back the enclosing class's static namespaces, types and members arrays
 * themselves, not copies.
 */
using Altova.Xml;



namespace XmlV2Class.WMS_Reception_Item
{
	public partial class WMS_Reception_Item_TypeInfo
	{
		public class InfoBinder  : Altova.TypeInfo.InfoBinderInterface
		{
			public Altova.TypeInfo.NamespaceInfo[] Namespaces
			{
				get
				{
					return WMS_Reception_Item_TypeInfo.namespaces;
				}
			}
			
			public Altova.TypeInfo.TypeInfo[] Types
			{
				get
				{
					return WMS_Reception_Item_TypeInfo.types;
				}
			}
			
			public Altova.TypeInfo.MemberInfo[] Members
			{
				get
				{
					return WMS_Reception_Item_TypeInfo.members;
				}
			}
		}
	}
}
