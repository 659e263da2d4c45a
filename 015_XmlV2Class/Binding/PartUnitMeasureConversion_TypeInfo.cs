// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.PartUnitMeasureConversion
{
	public partial class PartUnitMeasureConversion_TypeInfo
	{
		public static readonly int _altova_mi_altova_TypeEntity_altova_unnamed;
		static PartUnitMeasureConversion_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(PartUnitMeasureConversion_TypeInfo)); }
	}
}
