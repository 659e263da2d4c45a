/*
 * Exposes namespace, type and member metadata arrays through a nested binder that implements
 * InfoBinderInterface.
 */
namespace XmlV2Class.WMS_Reception
{
	using System.Xml.Schema;

	using Altova.Types;
	using Altova.TypeInfo;

public partial class WMS_Reception_TypeInfo
 {
	public class InfoBinder : InfoBinderInterface
	{
		/// <summary>
		/// Each getter returns the array reference itself, so callers share its elements.
		/// </summary>
		public NamespaceInfo[] Namespaces
			{ get { return namespaces; } }
		public Altova.TypeInfo.TypeInfo[] Types
			{ get { return types; } }
		public MemberInfo[] Members
			{ get { return members; } }
	}
 }
}
