// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Purchase_Invoice_Material_Item
{
	public partial class Purchase_Invoice_Material_Item_TypeInfo
	{
		static Purchase_Invoice_Material_Item_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Purchase_Invoice_Material_Item_TypeInfo)); }
	}
}
