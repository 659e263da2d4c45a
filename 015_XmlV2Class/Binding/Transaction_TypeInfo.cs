// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Transaction
{
	public partial class Transaction_TypeInfo
	{
		public class InfoBinder : Altova.TypeInfo.InfoBinderInterface { public Altova.TypeInfo.NamespaceInfo[] Namespaces { get { return namespaces; } } public Altova.TypeInfo.TypeInfo[] Types { get { return types; } } public Altova.TypeInfo.MemberInfo[] Members { get { return members; } } }
	}
}
