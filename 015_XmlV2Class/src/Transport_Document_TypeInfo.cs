using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class.Transport_Document
{
	/// <summary>
	/// The class provides run-time type information of the application schema.
	/// </summary>
	public partial class Transport_Document_TypeInfo
	{
		#region XML Namespace Info
		/// <summary>
		/// The member provides run-time information for the namespaces of the application schema.
		/// </summary>
		public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
		{
			public NamespaceInfo[] Namespaces { get { return Transport_Document_TypeInfo.namespaces; } }
			public Altova.TypeInfo.TypeInfo[] Types { get { return Transport_Document_TypeInfo.types; } }
			public Altova.TypeInfo.MemberInfo[] Members { get { return Transport_Document_TypeInfo.members; } }
		} // class InfoBinder
	#endregion
	} // class Transport_Document_TypeInfo
} // namespace XmlV2Class.Transport_Document
