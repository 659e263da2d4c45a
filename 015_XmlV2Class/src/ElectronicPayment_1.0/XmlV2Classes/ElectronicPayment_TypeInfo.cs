/*
 * Exposes the class's static namespace, type and member tables through InfoBinderInterface.
 */
namespace XmlV2Class.ElectronicPayment
{
	using System.Xml.Schema;
	using System.Xml.XPath;
	using Altova.TypeInfo;

	public partial class ElectronicPayment_TypeInfo
	{
		public class InfoBinder : InfoBinderInterface
		{
			/// <summary>
			/// Each property returns the static array reference, so all binder instances share the
			/// same tables.
			/// </summary>
			public NamespaceInfo[] Namespaces { get { return ElectronicPayment_TypeInfo.namespaces; } }
			public TypeInfo[] Types { get { return ElectronicPayment_TypeInfo.types; } }
			public MemberInfo[] Members { get { return ElectronicPayment_TypeInfo.members; } }
		}
	}
}
