// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.CertificateOfOriginHeader
{
	public partial class CertificateOfOriginHeader_TypeInfo
	{
		public static readonly int _altova_mi_altova_Agreement_altova_unnamed;
		static CertificateOfOriginHeader_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(CertificateOfOriginHeader_TypeInfo)); }
	}
}
