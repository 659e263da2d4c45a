// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Transport_Document_Container
{
	public partial class Transport_Document_Container_TypeInfo
	{
		public static readonly int _altova_mi_altova_ChargeType_altova_unnamed, _altova_mi_altova_PaymentType_altova_unnamed;
		static Transport_Document_Container_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Transport_Document_Container_TypeInfo)); }
	}
}
