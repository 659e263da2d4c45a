// Index fields the generated classes of this schema use (src/XmlV2Class/Address.cs), and the binder that numbers them
// from their names (Altova.TypeInfo.NameBinder): no Address_TypeInfo was generated.
namespace XmlV2Class.Address
{
	public partial class Address_TypeInfo
	{
		public static Altova.TypeInfo.InfoBinderInterface binder;
		public static readonly int _altova_ti_altova_Address2, _altova_ti_altova_Address3, _altova_ti_altova_Ext_NoType;
		public static readonly int _altova_ti_altova_Int_NoType, _altova_ti_altova_NeighborhoodType, _altova_ti_altova_StreetType;
		public static readonly int _altova_mi_altova_Address2_altova_Ext_No, _altova_mi_altova_Address2_altova_Int_No;
		public static readonly int _altova_mi_altova_Address2_altova_Neighborhood, _altova_mi_altova_Address2_altova_Street;
		public static readonly int _altova_mi_altova_Address3_altova_Address4;
		static Address_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Address_TypeInfo)); }
	}
}
