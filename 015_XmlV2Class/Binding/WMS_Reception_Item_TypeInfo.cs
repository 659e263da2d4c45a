// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.WMS_Reception_Item
{
	public partial class WMS_Reception_Item_TypeInfo
	{
		static WMS_Reception_Item_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(WMS_Reception_Item_TypeInfo)); }
	}
}
