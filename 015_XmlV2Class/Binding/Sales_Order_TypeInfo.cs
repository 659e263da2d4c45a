// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Sales_Order
{
	public partial class Sales_Order_TypeInfo
	{
		static Sales_Order_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Sales_Order_TypeInfo)); }
	}
}
