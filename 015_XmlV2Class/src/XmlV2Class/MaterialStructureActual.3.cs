#pragma warning disable 1591

namespace XmlV2Class
{
	namespace MaterialStructureActual
	{
		using System.Xml.Schema;
		using System.Xml.Serialization;
		using System.Reflection;
		using Altova.Xml;
		using Altova.Types;


		/// <summary>
		/// Contains the type information for the document.
		/// </summary>
		public partial class MaterialStructureActual_TypeInfo
		{
			/// <summary>
			/// Contains the schema type and element names as well as the C# type names.
			/// </summary>
			public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
			{
				/// <summary>
				/// Retrieves a list of namespace infos describing the namespaces used in the schema.
				/// Each namespace info element contains a list of the schema-defined elements and types that are used in the document instance.
				/// </summary>
				public Altova.TypeInfo.NamespaceInfo[] Namespaces { get { return MaterialStructureActual_TypeInfo.namespaces; } }
				
				/// <summary>
				/// Retrieves a list of type infos describing the schema-defined simple and complex types used in the document instance.
				/// Additional information with respect to the content model and type restrictions are provided for each type.
				/// </summary>
				public Altova.TypeInfo.TypeInfo[] Types { get { return MaterialStructureActual_TypeInfo.types; } }

				/// <summary>
				/// Retrieves a list of member infos describing the members used in the document instance.
				/// Member infos map element and attribute information to the declaring type and provide information about
				/// the locations where elements and attributes appear.
				/// </summary>
				public Altova.TypeInfo.MemberInfo[] Members { get { return MaterialStructureActual_TypeInfo.members; } }
			}
		}
	}
}

#pragma warning restore 1591
