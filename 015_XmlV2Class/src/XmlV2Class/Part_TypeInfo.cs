/*
 * Exposes the namespace, type and member tables held as static fields of Part_TypeInfo through
 * InfoBinderInterface, so callers that hold only the interface can read them.
 */
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class
{
	namespace Part
	{
		public partial class Part_TypeInfo
		{
			public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
			{
				/// <summary>
				/// Each getter returns the shared static array itself, not a copy.
				/// </summary>
				public Altova.TypeInfo.NamespaceInfo []  Namespaces
				{
					get
					{
						return Part_TypeInfo.namespaces;
					}
				}

				public Altova.TypeInfo.TypeInfo []  Types
				{
					get
					{
						return Part_TypeInfo.types;
					}
				}

				public Altova.TypeInfo.MemberInfo []  Members
				{
					get
					{
						return Part_TypeInfo.members;
					}
				}
			}
		}
	}
}
