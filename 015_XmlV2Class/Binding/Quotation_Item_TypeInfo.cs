// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Quotation_Item
{
	public partial class Quotation_Item_TypeInfo
	{
		static Quotation_Item_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Quotation_Item_TypeInfo)); }
	}
}
