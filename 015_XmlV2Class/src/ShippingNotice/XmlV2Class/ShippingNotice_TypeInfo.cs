/*
 * Exposes namespace, type and member metadata arrays through Altova's InfoBinderInterface using
 * read-only properties.
 */
using Altova.Xml;
			

namespace XmlV2Class.ShippingNotice
{
	public partial class ShippingNotice_TypeInfo
	{
		public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
		{
			/// <summary>
			/// Each getter returns the field's array reference, so callers share one array
			/// instance.
			/// </summary>
			public Altova.TypeInfo.NamespaceInfo[] Namespaces { get{ return namespaces; } }
			public Altova.TypeInfo.TypeInfo[] Types { get{ return types; } }
			public Altova.TypeInfo.MemberInfo[] Members { get{ return members; } }
		}
	}
}
