// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Pre_Packing_List
{
	public partial class Pre_Packing_List_TypeInfo
	{
		static Pre_Packing_List_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Pre_Packing_List_TypeInfo)); }
	}
}
