// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.OperationDataStatus
{
	public partial class OperationDataStatus_TypeInfo
	{
		static OperationDataStatus_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(OperationDataStatus_TypeInfo)); }
	}
}
