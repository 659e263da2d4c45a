/*
 * Exposes the namespace, type and member tables as read-only properties that implement
 * InfoBinderInterface.
 */
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class.CertificateOfOriginDetail
{
	public partial class CertificateOfOriginDetail_TypeInfo
	{
		public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
		{
			/// <summary>
			/// Each getter returns the array itself rather than a copy, so every caller shares the
			/// same elements.
			/// </summary>
			public NamespaceInfo[] Namespaces { get { return namespaces; } }
			public TypeInfo[] Types { get { return types; } }
			public MemberInfo[] Members { get { return members; } }
		}
	}
}
