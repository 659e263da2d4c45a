// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Sales_Invoice_Material_Item
{
	public partial class Sales_Invoice_Material_Item_TypeInfo
	{
		public static readonly int _altova_mi_altova_TypeEntity_altova_unnamed;
		static Sales_Invoice_Material_Item_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Sales_Invoice_Material_Item_TypeInfo)); }
	}
}
