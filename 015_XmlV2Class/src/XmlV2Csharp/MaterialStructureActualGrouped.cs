/*
 * Exposes the static namespace, type and member tables of the partial class
 * MaterialStructureActualGrouped_TypeInfo through Altova's InfoBinderInterface, with each property
 * returning the shared array itself.
 */
using Altova.Types;
using Altova.Xml;
using System.Xml.Schema;
using System.Reflection;

namespace XmlV2Class.MaterialStructureActualGrouped
{
	///<summary>
	/// Provides access to type information in the document type <c>MaterialStructureActual_Grouped.xml</c>.
	///</summary>
	public partial class MaterialStructureActualGrouped_TypeInfo
	{
		/// <summary>
		/// Holds no state of its own; every getter reads a static field of the enclosing class.
		/// </summary>
		public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
		{
			public Altova.TypeInfo.NamespaceInfo[] Namespaces
			{
				get
				{
					return MaterialStructureActualGrouped_TypeInfo.namespaces;
				}
			}

			public Altova.TypeInfo.TypeInfo[] Types
			{
				get
				{
					return MaterialStructureActualGrouped_TypeInfo.types;
				}
			}

			public Altova.TypeInfo.MemberInfo[] Members
			{
				get
				{
					return MaterialStructureActualGrouped_TypeInfo.members;
				}
			}
		}
	}
}
