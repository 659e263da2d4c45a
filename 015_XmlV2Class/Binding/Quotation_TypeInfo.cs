// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Quotation
{
	public partial class Quotation_TypeInfo
	{
		static Quotation_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Quotation_TypeInfo)); }
	}
}
