// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Part_by_Supplier
{
	public partial class Part_by_Supplier_TypeInfo
	{
		static Part_by_Supplier_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Part_by_Supplier_TypeInfo)); }
	}
}
