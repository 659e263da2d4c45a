using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class
{
namespace Bank
{
	// This object is a container for run-time type information,
	// used by the generated interfaces and internal implementation.
	public partial class Bank_TypeInfo
	{
		public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
		{
			public Altova.TypeInfo.NamespaceInfo[] Namespaces
			{
				get
				{
					return namespaces;
				}
			}

			public Altova.TypeInfo.TypeInfo[] Types
			{
				get
				{
					return types;
				}
			}

			public Altova.TypeInfo.MemberInfo[] Members
			{
				get
				{
					return members;
				}
			}
		}

	}

} // namespace Bank
} // namespace XmlV2Class
