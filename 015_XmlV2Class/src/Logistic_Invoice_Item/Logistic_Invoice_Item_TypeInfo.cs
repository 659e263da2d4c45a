/*
 * Gives access to the namespace, type and member tables of Logistic_Invoice_Item_TypeInfo through
 * an InfoBinderInterface instance.
 */
namespace XmlV2Class.Logistic_Invoice_Item {
using Altova.Types;
using Altova.Xml;
using XmlV2Class;

public partial class Logistic_Invoice_Item_TypeInfo {
	#region Constructors

	public class InfoBinder : Altova.TypeInfo.InfoBinderInterface {
		/// <summary>
		/// Each property returns the shared static array itself, so any change through one binder
		/// is seen by every binder.
		/// </summary>
		public Altova.TypeInfo.NamespaceInfo[] Namespaces { get { return Logistic_Invoice_Item_TypeInfo.namespaces; } }
		public Altova.TypeInfo.TypeInfo[] Types { get { return Logistic_Invoice_Item_TypeInfo.types; } }
		public Altova.TypeInfo.MemberInfo[] Members { get { return Logistic_Invoice_Item_TypeInfo.members; } }
	}
	#endregion
}

}
