// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.MaterialStructureActual
{
	public partial class MaterialStructureActual_TypeInfo
	{
		public static readonly int _altova_mi_altova_MeasureType_altova_unnamed;
		static MaterialStructureActual_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(MaterialStructureActual_TypeInfo)); }
	}
}
