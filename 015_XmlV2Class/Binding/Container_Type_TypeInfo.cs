// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Container_Type
{
	public partial class Container_Type_TypeInfo
	{
		static Container_Type_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Container_Type_TypeInfo)); }
	}
}
