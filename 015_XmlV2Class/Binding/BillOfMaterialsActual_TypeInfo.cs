// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.BillOfMaterialsActual
{
	public partial class BillOfMaterialsActual_TypeInfo
	{
		static BillOfMaterialsActual_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(BillOfMaterialsActual_TypeInfo)); }
	}
}
