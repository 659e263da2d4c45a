/*
 * Exposes namespace, type and member description arrays through the Altova InfoBinderInterface as
 * three get-only properties.
 */
using System.Reflection;
using Altova.Types;

	
using Altova.TypeInfo;

namespace XmlV2Class.Sales_Order 

{
public partial class Sales_Order_TypeInfo

{
	public class InfoBinder : Altova.TypeInfo.InfoBinderInterface

	{
		/// <summary>
		/// Returns the array itself rather than a copy, so every caller shares its elements.
		/// </summary>
		public Altova.TypeInfo.NamespaceInfo[] Namespaces { get { return namespaces; } }
		public Altova.TypeInfo.TypeInfo[] Types { get { return types; } }
		public Altova.TypeInfo.MemberInfo[] Members { get { return members; } }
	}
}


} // namespace XmlV2Class.Sales_Order 
