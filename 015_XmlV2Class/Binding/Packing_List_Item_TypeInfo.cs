// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Packing_List_Item
{
	public partial class Packing_List_Item_TypeInfo
	{
		static Packing_List_Item_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Packing_List_Item_TypeInfo)); }
	}
}
