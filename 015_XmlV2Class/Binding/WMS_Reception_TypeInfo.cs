// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.WMS_Reception
{
	public partial class WMS_Reception_TypeInfo
	{
		public static readonly int _altova_mi_altova_ChargeType_altova_unnamed;
		static WMS_Reception_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(WMS_Reception_TypeInfo)); }
	}
}
