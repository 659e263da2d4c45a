// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Release_Confirmation
{
	public partial class Release_Confirmation_TypeInfo
	{
		static Release_Confirmation_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Release_Confirmation_TypeInfo)); }
	}
}
