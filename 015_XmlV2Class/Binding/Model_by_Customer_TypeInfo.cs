// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Model_by_Customer
{
	public partial class Model_by_Customer_TypeInfo
	{
		static Model_by_Customer_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Model_by_Customer_TypeInfo)); }
	}
}
