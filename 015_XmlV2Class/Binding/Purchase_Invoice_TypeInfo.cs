// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Purchase_Invoice
{
	public partial class Purchase_Invoice_TypeInfo
	{
		public static readonly int _altova_mi_altova_ChargeType_altova_unnamed, _altova_mi_altova_InvoiceAuthorizationStatus_altova_unnamed, _altova_mi_altova_InvoiceStatus_altova_unnamed, _altova_mi_altova_InvoiceType_altova_unnamed, _altova_mi_altova_PaymentType_altova_unnamed;
		static Purchase_Invoice_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Purchase_Invoice_TypeInfo)); }
	}
}
