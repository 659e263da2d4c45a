// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Transport_Document
{
	public partial class Transport_Document_TypeInfo
	{
		public static readonly int _altova_ti_altova_RootTag, _altova_ti_altova_xs_anyType;
		static Transport_Document_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Transport_Document_TypeInfo)); }
	}
}
