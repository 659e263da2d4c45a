// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Consumptions_Work_Order
{
	public partial class Consumptions_Work_Order_TypeInfo
	{
		public static readonly int _altova_mi_altova_MeasureType_altova_unnamed;
		static Consumptions_Work_Order_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Consumptions_Work_Order_TypeInfo)); }
	}
}
