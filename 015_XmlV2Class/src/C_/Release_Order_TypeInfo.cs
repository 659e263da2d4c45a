using Altova.Xml;

namespace XmlV2Class.Release_Order
{
	#region XML Schema infrastructure

	/// <summary>
    /// A utility class that holds all type information within this namespace.
	/// </summary>
    public partial class Release_Order_TypeInfo
    {
	#region InfoBinder
	/// <summary>
	/// The InfoBinder class exists purely as a container for Namespaces, static Types and Members.
	/// </summary>
	public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
	{
		public Altova.TypeInfo.NamespaceInfo[] Namespaces
		{
			get
			{
				return Release_Order_TypeInfo.namespaces;
			}
		}
		public Altova.TypeInfo.TypeInfo[] Types
		{
			get
			{
				return Release_Order_TypeInfo.types;
			}
		}
		public Altova.TypeInfo.MemberInfo[] Members
		{
			get
			{
				return Release_Order_TypeInfo.members;
			}
		}
	}
	#endregion
	}
	#endregion
}
