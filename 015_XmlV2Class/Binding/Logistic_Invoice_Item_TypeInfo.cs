// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Logistic_Invoice_Item
{
	public partial class Logistic_Invoice_Item_TypeInfo
	{
		static Logistic_Invoice_Item_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Logistic_Invoice_Item_TypeInfo)); }
	}
}
