using Altova.Xml;


namespace XmlV2Class.Milestone
{
	public partial class Milestone_TypeInfo
	{
		public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
		{
			public Altova.TypeInfo.NamespaceInfo[] Namespaces { get { return namespaces; } }
			public Altova.TypeInfo.TypeInfo[] Types { get { return types; } }
			public Altova.TypeInfo.MemberInfo[] Members { get { return members; } }
		};	// end of Milestone_TypeInfo.InfoBinder

	}	// end of class Milestone_TypeInfo
}	// end of namespace Milestone
