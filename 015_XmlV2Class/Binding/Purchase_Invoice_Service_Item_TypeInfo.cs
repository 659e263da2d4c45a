// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	public partial class Purchase_Invoice_Service_Item_TypeInfo
	{
		public static readonly int _altova_mi_altova_PaymentType_altova_unnamed;
		static Purchase_Invoice_Service_Item_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Purchase_Invoice_Service_Item_TypeInfo)); }
	}
}
