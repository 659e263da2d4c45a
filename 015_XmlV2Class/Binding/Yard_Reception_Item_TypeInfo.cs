// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Yard_Reception_Item
{
	public partial class Yard_Reception_Item_TypeInfo
	{
		static Yard_Reception_Item_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Yard_Reception_Item_TypeInfo)); }
	}
}
