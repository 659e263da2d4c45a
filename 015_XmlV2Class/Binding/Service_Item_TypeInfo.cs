// Index fields the generated classes of this schema use, and the binder that numbers them from their names
// (Altova.TypeInfo.NameBinder): the schema tables of this class were not generated.
namespace XmlV2Class.Service_Item
{
	public partial class Service_Item_TypeInfo
	{
		/// <summary>
		/// None of these fields has an initializer. The static constructor below passes the type to
		/// NameBinder.Bind, which assigns them by matching names, so a renamed field loses its
		/// match.
		/// </summary>
		public static readonly int _altova_mi_altova_LogMessageType_altova_unnamed, _altova_mi_altova_LogTextType_altova_unnamed, _altova_mi_altova_ServiceClassificationType_altova_unnamed, _altova_mi_altova_ServiceTypeType_altova_unnamed, _altova_mi_altova_Service_Item2_altova_Result2, _altova_mi_altova_Service_Item2_altova_Services, _altova_mi_altova_User_altova_FirstName, _altova_mi_altova_User_altova_LastName, _altova_mi_altova_User_altova_eMail, _altova_ti_altova_LogMessageType, _altova_ti_altova_LogTextType, _altova_ti_altova_LogTextType2, _altova_ti_altova_ServiceClassification, _altova_ti_altova_ServiceClassificationType, _altova_ti_altova_ServiceType, _altova_ti_altova_ServiceTypeType, _altova_ti_altova_Service_Item2, _altova_ti_altova_TransportServiceType, _altova_ti_altova_TransportType, _altova_ti_altova_TypeEntity, _altova_ti_altova_TypeOfMaterial, _altova_ti_altova_UpdateType, _altova_ti_altova_UsageType, _altova_ti_altova_User, _altova_ti_altova_VendorType;
		public static Altova.TypeInfo.InfoBinderInterface binder;
		public static Altova.TypeInfo.NamespaceInfo[] namespaces; public static Altova.TypeInfo.TypeInfo[] types; public static Altova.TypeInfo.MemberInfo[] members;
		/// <summary>
		/// C# runs this constructor before the first access to any static member, so generated code
		/// never reads an index before Bind has run. The result is kept in binder.
		/// </summary>
		static Service_Item_TypeInfo() { binder = Altova.TypeInfo.NameBinder.Bind(typeof(Service_Item_TypeInfo)); }
	}
}
