// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Purchase_Order
{
	public partial class Purchase_Order_TypeInfo
	{
		static Purchase_Order_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Purchase_Order_TypeInfo)); }
	}
}
