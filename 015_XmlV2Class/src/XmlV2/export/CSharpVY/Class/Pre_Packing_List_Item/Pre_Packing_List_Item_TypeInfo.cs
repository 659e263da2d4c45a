/*
 * Holds a static catalogue for the Pre_Packing_List_Item schema classes: public static readonly
 * int fields named after schema types and their members, then a binder and three arrays of
 * Altova.TypeInfo namespace, type and member records. No method or initializer appears in the
 * class, so nothing here computes a value. Being readonly, the ints can only be set by an
 * initializer or static constructor of this class, and they stay fixed once type initialization
 * ends. The ints come in four blocks: namespaces, schema types, XML Schema built-in types, then
 * one member group per type in that same order.
 */
using Altova.TypeInfo;

namespace XmlV2Class.Pre_Packing_List_Item
{
	#region Type info

	public partial class Pre_Packing_List_Item_TypeInfo
	{
		/// <summary>
		/// _altova_ni and _altova_ni_xs are the only two fields in the namespace block. The first
		/// stands alone before any schema type; the second is paired with the xs-prefixed type and
		/// member fields further down. Like every int in the class they are readonly, so other code
		/// can read them but never reassign them.
		/// </summary>
		public static readonly int _altova_ni;

		// Standard built-in namespace indices
		public static readonly int _altova_ni_xs;

		/// <summary>
		/// _altova_tif opens the schema type block and _altova_til, right after
		/// ServiceClassificationType, closes it. The xs types have their own _altova_tif_xs and
		/// _altova_til_xs pair. Between the two schema markers sit 230 _altova_ti_altova_ fields,
		/// 65 in the first run and 165 in the second. Every one of them has a matching
		/// _altova_mif_/_altova_mil_ pair in the member section, and the pairs appear in the same
		/// order as these fields.
		/// </summary>
		public static readonly int _altova_tif;


		/// <summary>
		/// This first run, AttachedDocument through VendorType, is in ordinal (case-sensitive
		/// character-code) order. That is why Payment_Term comes after PaymentType and
		/// Purchase_Order_Item after PurchaseOrderHeader: the underscore has a higher code than any
		/// capital letter. The member groups for these 65 types repeat exactly this sequence, so a
		/// type inserted here would also need its group at the same position below to keep the two
		/// lists aligned.
		/// </summary>
		public static readonly int _altova_ti_altova_AttachedDocument;

		/// <summary>
		/// ChargeType is one of 33 first-run types whose member group is empty: its _altova_mif_
		/// field is followed directly by its _altova_mil_ field. Others include CompanyKind,
		/// CostType, Incoterm, TypeEntity and VendorType. ContainerType and PackageType end in Type
		/// like many of the empty ones, but both do have members.
		/// </summary>
		public static readonly int _altova_ti_altova_ChargeType;

		public static readonly int _altova_ti_altova_CompanyKind;

		/// <summary>
		/// CompanyLocation's group holds exactly two members, Company and Location2. A trailing 2
		/// on a member name recurs across the class wherever the bare word is also a type name in
		/// this run, here Location. Description2, Dimension2, Log2, Currency2, MeasureUnit2 and
		/// PartModel2 follow the same pattern. Type2 and Default2 are the only 2-suffixed members
		/// without such a type: no type named Type or Default is declared.
		/// </summary>
		public static readonly int _altova_ti_altova_CompanyLocation;

		/// <summary>
		/// ContainerType has nine members, from Dimension2 to TransportType2. TransportType2 shares
		/// its bare name with TransportType in this run, whose own member group is empty, and with
		/// TransportTypeType, the first single-member type of the second run.
		/// </summary>
		public static readonly int _altova_ti_altova_ContainerType;

		public static readonly int _altova_ti_altova_CostType;

		/// <summary>
		/// Currency's group has four members: Name, ISOCodeCountry, ISOCode and Active. The member
		/// name Currency2, used by PartBySupplier, PurchaseOrderHeader and CurrenciesType, produces
		/// member fields under those types. This type field and those member fields are separate.
		/// </summary>
		public static readonly int _altova_ti_altova_Currency;

		/// <summary>
		/// Description has two members, DisplayDescription and Culture. It is unrelated in shape to
		/// DescriptionType through DescriptionType4 in the second run: those have either one
		/// unnamed member or none.
		/// </summary>
		public static readonly int _altova_ti_altova_Description;

		public static readonly int _altova_ti_altova_Dimension;

		/// <summary>
		/// Entity has 21 members, from CompanyNumber to Location2. That ties it with
		/// PackingListItem and puts both behind only PartBySupplier with 35, PurchaseOrderHeader
		/// with 32 and PartModel with 27. Entity's CorporateNumber-to-ShortName members reappear,
		/// in the same order, as type names at the start of the second run's single-member types.
		/// </summary>
		public static readonly int _altova_ti_altova_Entity;

		public static readonly int _altova_ti_altova_EventType;

		public static readonly int _altova_ti_altova_Incoterm;

		public static readonly int _altova_ti_altova_InvoiceAuthorizationStatus;

		public static readonly int _altova_ti_altova_InvoiceStatus;

		public static readonly int _altova_ti_altova_InvoiceType;

		public static readonly int _altova_ti_altova_ItemType;

		/// <summary>
		/// Location has ten members, from LocationNumber to Active. Location2 appears as a member
		/// of CompanyLocation, Entity and CompanyType2. The second run's
		/// DescriptionType-to-DefaultType2 stretch follows Location's Description2-to-Default2
		/// members in the same order.
		/// </summary>
		public static readonly int _altova_ti_altova_Location;

		/// <summary>
		/// Log has a single member, LogText, and LogTextType and LogTextType2 appear in the second
		/// run. Log2 is the last member of all five first-run types ending in Reference. It is also
		/// the last member of every second-run type that has named members, except
		/// Pre_Packing_List_Item, so it occurs far more often than any other member name.
		/// </summary>
		public static readonly int _altova_ti_altova_Log;

		public static readonly int _altova_ti_altova_LogMessage;

		/// <summary>
		/// Measure has two members, Quantity and MeasureUnit2. The second takes its bare name from
		/// MeasureUnit, declared two fields below.
		/// </summary>
		public static readonly int _altova_ti_altova_Measure;

		public static readonly int _altova_ti_altova_MeasureType;

		/// <summary>
		/// MeasureUnit's group holds Name, ISOCode and Type2. PackingListItem also has a
		/// MeasureUnit2 member, which is its own field under PackingListItem.
		/// </summary>
		public static readonly int _altova_ti_altova_MeasureUnit;

		public static readonly int _altova_ti_altova_MethodOfValuation;

		public static readonly int _altova_ti_altova_MinimumType;

		public static readonly int _altova_ti_altova_NotificationType;

		public static readonly int _altova_ti_altova_OperationType;

		public static readonly int _altova_ti_altova_OrderClassification;

		public static readonly int _altova_ti_altova_OrderType;

		public static readonly int _altova_ti_altova_OwnType;

		/// <summary>
		/// Package has 14 members, from PartModel2 to SKU. PackageUseTypeType, CapacityType,
		/// CapacityType2, ActiveType and ActiveType2 sit together after LogTextType2 in the second
		/// run. That is the same relative order as Package's UseType, Capacity and Active members.
		/// </summary>
		public static readonly int _altova_ti_altova_Package;

		/// <summary>
		/// PackageType has three members: Code, Active and Name. PackingListItem has a PackageType2
		/// member, following the same bare-name-plus-2 pattern.
		/// </summary>
		public static readonly int _altova_ti_altova_PackageType;

		public static readonly int _altova_ti_altova_PackageUseType;

		/// <summary>
		/// PackingListItem has 21 members, from Quantity to GrossWeight. PackingListItemReference
		/// has a PackingListItem2 member, alongside WayBillNumber, EquipmentNumber and Log2.
		/// </summary>
		public static readonly int _altova_ti_altova_PackingListItem;

		public static readonly int _altova_ti_altova_PackingListItemReference;

		/// <summary>
		/// PartBySupplier has the longest member list in the class: 35 members, from CompanyNumber
		/// to PackageSettings. The second-run types from CompanyNumberType to PackageSettingsType2
		/// follow the order of the PartBySupplier members that have such a type name. For example,
		/// UnitPrice, HTSSupplier, DedicatedTime, TransitTime and HandlingTime come in that order
		/// in both lists.
		/// </summary>
		public static readonly int _altova_ti_altova_PartBySupplier;

		/// <summary>
		/// PartModel has 27 members, from CompanyPartNumber to Sensitive. The second-run stretch
		/// from CompanyPartNumberType3 to ToleranceType4 follows PartModel's member order, just as
		/// the stretch before it follows PartBySupplier.
		/// </summary>
		public static readonly int _altova_ti_altova_PartModel;

		public static readonly int _altova_ti_altova_PaymentType;

		/// <summary>
		/// Payment_Term's members are Name, Description2, Days and Active. Payment_TermsType in the
		/// second run holds Payment_Term2 and Log2.
		/// </summary>
		public static readonly int _altova_ti_altova_Payment_Term;

		/// <summary>
		/// PrePackingListItem has five members: PUMQuantity, UnpackagedQuantity, PurchaseOrderItem,
		/// ReleaseOrderItem and PurchaseInvoiceItem. It is a different type from
		/// Pre_Packing_List_Item in the second run, whose ten members run from Containers to
		/// Services. The two names differ only by underscores, so edits must pick the right field.
		/// </summary>
		public static readonly int _altova_ti_altova_PrePackingListItem;

		/// <summary>
		/// PurchaseInvoiceMaterialItem has 16 members, from Item to ReleaseItem.
		/// PurchaseInvoiceMaterialItemReference has a PurchaseInvoiceMaterialItem2 member,
		/// alongside PurchaserInvoiceMaterialNumber and Log2.
		/// </summary>
		public static readonly int _altova_ti_altova_PurchaseInvoiceMaterialItem;

		public static readonly int _altova_ti_altova_PurchaseInvoiceMaterialItemReference;

		/// <summary>
		/// PurchaseOrderHeader has 32 members, from OrderNumber to File. The second-run stretch
		/// from IncotermType to ServiceItemsType follows its member order. OrderTypeType falls
		/// where PurchaseOrderHeader has Type2, and OrderClassificationType where it has
		/// Classification.
		/// </summary>
		public static readonly int _altova_ti_altova_PurchaseOrderHeader;

		/// <summary>
		/// Purchase_Order_Item has 14 members, from Item to Blocked. The second-run stretch from
		/// CompanyNumberType3 to CommentsType4 follows its CompanyNumber, OrderNumber, UnitPrice,
		/// PUMQuantity, CUMQuantity and Comments members in that order.
		/// </summary>
		public static readonly int _altova_ti_altova_Purchase_Order_Item;

		/// <summary>
		/// Purchase_Order_Item_Reference has three members: OrderNumber, Purcharse_Order_Item and
		/// Log2. Only its last member matches the Log2 pattern shared by the other Reference types.
		/// </summary>
		public static readonly int _altova_ti_altova_Purchase_Order_Item_Reference;

		public static readonly int _altova_ti_altova_ReceptionCondition;

		public static readonly int _altova_ti_altova_RelationType;

		public static readonly int _altova_ti_altova_ReleaseOrderType;

		/// <summary>
		/// Release_Item's members are Type2, Date, Quantity and Accumulated. Release_ItemReference,
		/// just below, has six members and includes Release_Item2 among them.
		/// </summary>
		public static readonly int _altova_ti_altova_Release_Item;

		public static readonly int _altova_ti_altova_Release_ItemReference;

		/// <summary>
		/// Result has a single member, Message. Pre_Packing_List_Item has a Result2 member, and no
		/// second-run type is declared for it.
		/// </summary>
		public static readonly int _altova_ti_altova_Result;

		public static readonly int _altova_ti_altova_RouteType;

		/// <summary>
		/// Service has six members: Number, Name, Description2, Type2, Classification and Active.
		/// ServiceTypeType and ServiceClassificationType close the second run, in the same order as
		/// Service's Type2 and Classification.
		/// </summary>
		public static readonly int _altova_ti_altova_Service;

		/// <summary>
		/// ServiceBySupplier shares Number, Name and Description2 with Service, then has Seller
		/// where Service has Type2, Classification and Active.
		/// </summary>
		public static readonly int _altova_ti_altova_ServiceBySupplier;

		public static readonly int _altova_ti_altova_ServiceClassification;

		public static readonly int _altova_ti_altova_ServiceType;

		/// <summary>
		/// Service_Item's members are Item, Service2, ServiceBySupplier2, Quantity, UnitaryPrice
		/// and Comments. Service2 and ServiceBySupplier2 carry the names of the two service types
		/// above.
		/// </summary>
		public static readonly int _altova_ti_altova_Service_Item;

		public static readonly int _altova_ti_altova_Service_Item_Reference;

		public static readonly int _altova_ti_altova_TransportServiceType;

		public static readonly int _altova_ti_altova_TransportType;

		public static readonly int _altova_ti_altova_TypeEntity;

		public static readonly int _altova_ti_altova_TypeOfMaterial;

		public static readonly int _altova_ti_altova_UpdateType;

		public static readonly int _altova_ti_altova_UsageType;

		/// <summary>
		/// User has three members: FirstName, LastName and eMail. Entity also has an eMail member,
		/// and eMailType and eMailType2 sit in the Entity-ordered stretch of the second run.
		/// </summary>
		public static readonly int _altova_ti_altova_User;

		/// <summary>
		/// VendorType is the last field of the sorted run. A blank line separates it from the
		/// second run, which is not sorted.
		/// </summary>
		public static readonly int _altova_ti_altova_VendorType;


		/// <summary>
		/// The second run starts here. It opens with Pre_Packing_List_Item, whose members are
		/// Containers, Currencies, Entities, Locations, PackageSettings, PartsModels,
		/// Payment_Terms, PurchaseOrders, Result2 and Services. The next fourteen fields follow
		/// that member order. A CompanyType variant sits right after each collection type that has
		/// a Company member.
		/// </summary>
		public static readonly int _altova_ti_altova_Pre_Packing_List_Item;

		/// <summary>
		/// ContainersType and CurrenciesType hold Container or Currency2 directly beside Log2.
		/// EntitiesType, LocationsType, PackageSettingsType, PartsModelsType and ServicesType
		/// instead each hold Company plus Log2.
		/// </summary>
		public static readonly int _altova_ti_altova_ContainersType;

		public static readonly int _altova_ti_altova_CurrenciesType;

		public static readonly int _altova_ti_altova_EntitiesType;

		/// <summary>
		/// CompanyType through CompanyType5 share a name stem but not a shape. CompanyType holds
		/// CompanyNumber, Entity2 and Log2; CompanyType2 holds ParentCompanyNumber, CompanyNumber,
		/// Location2 and Log2. CompanyType3 holds Packages, CompanyType4 holds PartModel2 and
		/// CompanyType5 holds Service2, each between CompanyNumber and Log2. Each one immediately
		/// follows a collection type that has a Company member.
		/// </summary>
		public static readonly int _altova_ti_altova_CompanyType;

		public static readonly int _altova_ti_altova_LocationsType;

		/// <summary>
		/// CompanyType2 follows LocationsType. It is the only Company variant with four members and
		/// the only one with ParentCompanyNumber.
		/// </summary>
		public static readonly int _altova_ti_altova_CompanyType2;

		/// <summary>
		/// PackageSettingsType holds Company and Log2, while PackageSettingsType2 further down
		/// holds Package2 and Log2. The two differ in members despite the shared stem.
		/// </summary>
		public static readonly int _altova_ti_altova_PackageSettingsType;

		/// <summary>
		/// CompanyType3 follows PackageSettingsType. Its middle member is Packages, plural, whereas
		/// the middle members of the other variants carry a 2 suffix.
		/// </summary>
		public static readonly int _altova_ti_altova_CompanyType3;

		public static readonly int _altova_ti_altova_PartsModelsType;

		/// <summary>
		/// CompanyType4 follows PartsModelsType, and its middle member is PartModel2, named after
		/// the first-run PartModel type.
		/// </summary>
		public static readonly int _altova_ti_altova_CompanyType4;

		/// <summary>
		/// Payment_TermsType and PurchaseOrdersType hold Payment_Term2 or PurchaseOrder directly
		/// beside Log2, with no Company member and no Company variant after them.
		/// </summary>
		public static readonly int _altova_ti_altova_Payment_TermsType;

		public static readonly int _altova_ti_altova_PurchaseOrdersType;

		public static readonly int _altova_ti_altova_ServicesType;

		/// <summary>
		/// CompanyType5 follows ServicesType and closes the set of collection types that
		/// Pre_Packing_List_Item's members line up with. Its middle member is Service2.
		/// </summary>
		public static readonly int _altova_ti_altova_CompanyType5;

		/// <summary>
		/// From TransportTypeType on, most types have at most one member, recorded as a field
		/// ending in _altova_unnamed. PackageSettingsType2, MaterialItemsType and ServiceItemsType
		/// are the only types after this point with named members.
		/// </summary>
		public static readonly int _altova_ti_altova_TransportTypeType;

		/// <summary>
		/// From CorporateNumberType to ShortNameType2, the type names follow Entity's members
		/// CorporateNumber through ShortName in the same order. TypeEntityType falls where Entity
		/// has Type2.
		/// </summary>
		public static readonly int _altova_ti_altova_CorporateNumberType;

		/// <summary>
		/// In this run, every type with an unnamed member either stands alone or is followed
		/// directly by a twin with the next even suffix whose member group is empty. For example,
		/// UnitPriceType3 has an unnamed member field while UnitPriceType4's group is only its
		/// _altova_mif_ and _altova_mil_ pair. CompanyType2 and PackageSettingsType2 are not such
		/// twins: they have named members.
		/// </summary>
		public static readonly int _altova_ti_altova_CorporateNumberType2;

		public static readonly int _altova_ti_altova_CompanyNameType;

		public static readonly int _altova_ti_altova_CompanyNameType2;

		public static readonly int _altova_ti_altova_AddressType;

		public static readonly int _altova_ti_altova_AddressType2;

		public static readonly int _altova_ti_altova_ISOCountryType;

		public static readonly int _altova_ti_altova_ISOCountryType2;

		public static readonly int _altova_ti_altova_ISOStateType;

		public static readonly int _altova_ti_altova_ISOStateType2;

		public static readonly int _altova_ti_altova_ISOCityType;

		public static readonly int _altova_ti_altova_ISOCityType2;

		public static readonly int _altova_ti_altova_ZIPCodeType;

		public static readonly int _altova_ti_altova_ZIPCodeType2;

		/// <summary>
		/// PhoneNumber1Type and PhoneNumber2Type carry a digit before Type, so their twins are
		/// PhoneNumber1Type2 and PhoneNumber2Type2. The trailing digit marks the twin; the inner
		/// digit belongs to the member name from Entity.
		/// </summary>
		public static readonly int _altova_ti_altova_PhoneNumber1Type;

		public static readonly int _altova_ti_altova_PhoneNumber1Type2;

		public static readonly int _altova_ti_altova_PhoneNumber2Type;

		public static readonly int _altova_ti_altova_PhoneNumber2Type2;

		public static readonly int _altova_ti_altova_FaxType;

		public static readonly int _altova_ti_altova_FaxType2;

		public static readonly int _altova_ti_altova_TaxidType;

		public static readonly int _altova_ti_altova_TaxidType2;

		public static readonly int _altova_ti_altova_UrlType;

		public static readonly int _altova_ti_altova_UrlType2;

		public static readonly int _altova_ti_altova_UrllogoType;

		public static readonly int _altova_ti_altova_UrllogoType2;

		public static readonly int _altova_ti_altova_eMailType;

		public static readonly int _altova_ti_altova_eMailType2;

		public static readonly int _altova_ti_altova_ContactNameType;

		public static readonly int _altova_ti_altova_ContactNameType2;

		/// <summary>
		/// TypeEntityType has one unnamed member and no 2-suffixed twin. The same holds for
		/// TransportTypeType, CompanyKindType, PackageUseTypeType, RelationTypeType,
		/// MethodOfValuationType, ItemTypeType, TypeOfMaterialType, IncotermType, OrderTypeType,
		/// OrderClassificationType, EventTypeType, LogMessageType, ServiceTypeType and
		/// ServiceClassificationType. Each of these fifteen names is a first-run type name with
		/// Type appended, and each of those first-run types has an empty member group.
		/// </summary>
		public static readonly int _altova_ti_altova_TypeEntityType;

		public static readonly int _altova_ti_altova_ShortNameType;

		public static readonly int _altova_ti_altova_ShortNameType2;

		public static readonly int _altova_ti_altova_CompanyKindType;

		/// <summary>
		/// DescriptionType begins the stretch, through DefaultType2, that follows Location's
		/// members Description2, Address, ISOCountry, ISOState, ISOCity, ZIPCode and Default2 in
		/// that order.
		/// </summary>
		public static readonly int _altova_ti_altova_DescriptionType;

		public static readonly int _altova_ti_altova_DescriptionType2;

		/// <summary>
		/// AddressType3 to ZIPCodeType4 reuse the Address, ISOCountry, ISOState, ISOCity and
		/// ZIPCode stems that Location shares with Entity, with suffixes 3 and 4. The unsuffixed
		/// and 2 forms already belong to the Entity-ordered stretch above, so, for example,
		/// AddressType and AddressType3 are separate fields with separate member groups.
		/// </summary>
		public static readonly int _altova_ti_altova_AddressType3;

		public static readonly int _altova_ti_altova_AddressType4;

		public static readonly int _altova_ti_altova_ISOCountryType3;

		public static readonly int _altova_ti_altova_ISOCountryType4;

		public static readonly int _altova_ti_altova_ISOStateType3;

		public static readonly int _altova_ti_altova_ISOStateType4;

		public static readonly int _altova_ti_altova_ISOCityType3;

		public static readonly int _altova_ti_altova_ISOCityType4;

		public static readonly int _altova_ti_altova_ZIPCodeType3;

		public static readonly int _altova_ti_altova_ZIPCodeType4;

		/// <summary>
		/// DefaultType and DefaultType2 sit at the position of Location's Default2 member in that
		/// order. LogTextType and LogTextType2 follow them, matching Log's single member LogText.
		/// </summary>
		public static readonly int _altova_ti_altova_DefaultType;

		public static readonly int _altova_ti_altova_DefaultType2;

		public static readonly int _altova_ti_altova_LogTextType;

		public static readonly int _altova_ti_altova_LogTextType2;

		public static readonly int _altova_ti_altova_PackageUseTypeType;

		public static readonly int _altova_ti_altova_CapacityType;

		public static readonly int _altova_ti_altova_CapacityType2;

		public static readonly int _altova_ti_altova_ActiveType;

		public static readonly int _altova_ti_altova_ActiveType2;

		/// <summary>
		/// CompanyNumberType opens the stretch, through PackageSettingsType2, that follows
		/// PartBySupplier's members. CompanyNumberType3 and CompanyNumberType4 near the end of the
		/// run follow Purchase_Order_Item instead. The same stem with different suffixes gives
		/// unrelated fields with their own member groups, so these are not interchangeable.
		/// </summary>
		public static readonly int _altova_ti_altova_CompanyNumberType;

		public static readonly int _altova_ti_altova_CompanyNumberType2;

		public static readonly int _altova_ti_altova_CompanyPartNumberType;

		public static readonly int _altova_ti_altova_CompanyPartNumberType2;

		public static readonly int _altova_ti_altova_SupplierNumberType;

		public static readonly int _altova_ti_altova_SupplierNumberType2;

		public static readonly int _altova_ti_altova_SupplierPartNumberType;

		public static readonly int _altova_ti_altova_SupplierPartNumberType2;

		public static readonly int _altova_ti_altova_DescriptionType3;

		public static readonly int _altova_ti_altova_DescriptionType4;

		/// <summary>
		/// RelationTypeType falls where PartBySupplier has Type2, and MethodOfValuationType where
		/// it has MethodOfValuation2. The first-run RelationType and MethodOfValuation both have
		/// empty member groups.
		/// </summary>
		public static readonly int _altova_ti_altova_RelationTypeType;

		public static readonly int _altova_ti_altova_MethodOfValuationType;

		/// <summary>
		/// UnitPriceType and UnitPriceType2 follow PartBySupplier's UnitPrice; UnitPriceType3 and
		/// UnitPriceType4 lower down follow Purchase_Order_Item's UnitPrice. PartBySupplier's
		/// ISOCountry and Currency2 lie between MethodOfValuation2 and UnitPrice but add no type in
		/// this stretch.
		/// </summary>
		public static readonly int _altova_ti_altova_UnitPriceType;

		public static readonly int _altova_ti_altova_UnitPriceType2;

		public static readonly int _altova_ti_altova_HTSSupplierType;

		public static readonly int _altova_ti_altova_HTSSupplierType2;

		public static readonly int _altova_ti_altova_DedicatedTimeType;

		public static readonly int _altova_ti_altova_DedicatedTimeType2;

		public static readonly int _altova_ti_altova_TransitTimeType;

		public static readonly int _altova_ti_altova_TransitTimeType2;

		public static readonly int _altova_ti_altova_HandlingTimeType;

		public static readonly int _altova_ti_altova_HandlingTimeType2;

		/// <summary>
		/// ToleranceType and ToleranceType2 follow PartBySupplier's Tolerance member;
		/// ToleranceType3 and ToleranceType4 follow PartModel's Tolerance. Both pairs keep the
		/// unnamed-then-empty pattern.
		/// </summary>
		public static readonly int _altova_ti_altova_ToleranceType;

		public static readonly int _altova_ti_altova_ToleranceType2;

		public static readonly int _altova_ti_altova_AssignedPercentageType;

		public static readonly int _altova_ti_altova_AssignedPercentageType2;

		public static readonly int _altova_ti_altova_LineNumberType;

		public static readonly int _altova_ti_altova_LineNumberType2;

		public static readonly int _altova_ti_altova_SOLMERENCodeType;

		public static readonly int _altova_ti_altova_SOLMERENCodeType2;

		public static readonly int _altova_ti_altova_RevType;

		public static readonly int _altova_ti_altova_RevType2;

		public static readonly int _altova_ti_altova_StatusType;

		public static readonly int _altova_ti_altova_StatusType2;

		public static readonly int _altova_ti_altova_ExtraSupplierDataType;

		public static readonly int _altova_ti_altova_ExtraSupplierDataType2;

		/// <summary>
		/// PackageSettingsType2 ends the PartBySupplier-ordered stretch, at the position of
		/// PartBySupplier's last member, PackageSettings. Unlike its neighbours it has named
		/// members, Package2 and Log2.
		/// </summary>
		public static readonly int _altova_ti_altova_PackageSettingsType2;

		/// <summary>
		/// CompanyPartNumberType3 starts the PartModel-ordered stretch. It runs through
		/// ItemTypeType at PartModel's Type2, then ISOCountryType5, HTSPlantType,
		/// TypeOfMaterialType, SerialNumberType, ProjectNameType, GroupNameType, FamilyNameType,
		/// CriticalLevelType and finally ToleranceType3 and ToleranceType4.
		/// </summary>
		public static readonly int _altova_ti_altova_CompanyPartNumberType3;

		public static readonly int _altova_ti_altova_CompanyPartNumberType4;

		public static readonly int _altova_ti_altova_ItemTypeType;

		/// <summary>
		/// ISOCountryType5 and ISOCountryType6 are the third pair on this stem. The first pair
		/// follows Entity's ISOCountry and the second follows Location's, so all three pairs are
		/// distinct fields.
		/// </summary>
		public static readonly int _altova_ti_altova_ISOCountryType5;

		public static readonly int _altova_ti_altova_ISOCountryType6;

		public static readonly int _altova_ti_altova_HTSPlantType;

		public static readonly int _altova_ti_altova_HTSPlantType2;

		public static readonly int _altova_ti_altova_TypeOfMaterialType;

		public static readonly int _altova_ti_altova_SerialNumberType;

		public static readonly int _altova_ti_altova_SerialNumberType2;

		public static readonly int _altova_ti_altova_ProjectNameType;

		public static readonly int _altova_ti_altova_ProjectNameType2;

		public static readonly int _altova_ti_altova_GroupNameType;

		public static readonly int _altova_ti_altova_GroupNameType2;

		public static readonly int _altova_ti_altova_FamilyNameType;

		public static readonly int _altova_ti_altova_FamilyNameType2;

		public static readonly int _altova_ti_altova_CriticalLevelType;

		public static readonly int _altova_ti_altova_CriticalLevelType2;

		public static readonly int _altova_ti_altova_ToleranceType3;

		public static readonly int _altova_ti_altova_ToleranceType4;

		/// <summary>
		/// IncotermType starts the PurchaseOrderHeader-ordered stretch: Incoterm2, Comments,
		/// RequisitionNumber, Area, SpotBuyCause, Type2, Classification, the cost centre, ledger,
		/// sub-ledger and warehouse numbers, then MaterialItems and ServiceItems.
		/// </summary>
		public static readonly int _altova_ti_altova_IncotermType;

		public static readonly int _altova_ti_altova_CommentsType;

		public static readonly int _altova_ti_altova_CommentsType2;

		public static readonly int _altova_ti_altova_RequisitionNumberType;

		public static readonly int _altova_ti_altova_RequisitionNumberType2;

		public static readonly int _altova_ti_altova_AreaType;

		public static readonly int _altova_ti_altova_AreaType2;

		public static readonly int _altova_ti_altova_SpotBuyCauseType;

		public static readonly int _altova_ti_altova_SpotBuyCauseType2;

		public static readonly int _altova_ti_altova_OrderTypeType;

		public static readonly int _altova_ti_altova_OrderClassificationType;

		public static readonly int _altova_ti_altova_CostCenterNumberType;

		public static readonly int _altova_ti_altova_CostCenterNumberType2;

		public static readonly int _altova_ti_altova_LedgerAccountNumberType;

		public static readonly int _altova_ti_altova_LedgerAccountNumberType2;

		public static readonly int _altova_ti_altova_SubLedgerAccountNumberType;

		public static readonly int _altova_ti_altova_SubLedgerAccountNumberType2;

		public static readonly int _altova_ti_altova_WarehouseNumberType;

		public static readonly int _altova_ti_altova_WarehouseNumberType2;

		/// <summary>
		/// MaterialItemsType holds MaterialItem and Log2, and ServiceItemsType holds ServiceItem
		/// and Log2. They are the only types after PackageSettingsType2 with named members.
		/// </summary>
		public static readonly int _altova_ti_altova_MaterialItemsType;

		public static readonly int _altova_ti_altova_ServiceItemsType;

		/// <summary>
		/// CompanyNumberType3 starts the Purchase_Order_Item-ordered stretch, which ends with
		/// CommentsType3 and CommentsType4 at Purchase_Order_Item's Comments member.
		/// </summary>
		public static readonly int _altova_ti_altova_CompanyNumberType3;

		public static readonly int _altova_ti_altova_CompanyNumberType4;

		public static readonly int _altova_ti_altova_OrderNumberType;

		public static readonly int _altova_ti_altova_OrderNumberType2;

		public static readonly int _altova_ti_altova_UnitPriceType3;

		public static readonly int _altova_ti_altova_UnitPriceType4;

		public static readonly int _altova_ti_altova_PUMQuantityType;

		public static readonly int _altova_ti_altova_PUMQuantityType2;

		public static readonly int _altova_ti_altova_CUMQuantityType;

		public static readonly int _altova_ti_altova_CUMQuantityType2;

		public static readonly int _altova_ti_altova_CommentsType3;

		public static readonly int _altova_ti_altova_CommentsType4;

		/// <summary>
		/// EventTypeType, LogMessageType, ServiceTypeType and ServiceClassificationType close the
		/// run. Each has one unnamed member and no twin, and the last two follow Service's Type2
		/// and Classification.
		/// </summary>
		public static readonly int _altova_ti_altova_EventTypeType;

		public static readonly int _altova_ti_altova_LogMessageType;

		public static readonly int _altova_ti_altova_ServiceTypeType;

		public static readonly int _altova_ti_altova_ServiceClassificationType;

		/// <summary>
		/// _altova_til closes the schema type block right after ServiceClassificationType. A schema
		/// type field placed after it would sit outside the _altova_tif/_altova_til bracket and
		/// among the xs fields.
		/// </summary>
		public static readonly int _altova_til;

		// Built-in types from XMLSchema namespace
		public static readonly int _altova_tif_xs;

		/// <summary>
		/// The xs block has 54 fields, from ENTITIES to decimalType, between _altova_tif_xs and
		/// _altova_til_xs. The first 46, ENTITIES to unsignedShort, are XML Schema built-in type
		/// names in ordinal order, with the uppercase names first. The last eight, base64BinaryType
		/// to decimalType, end in Type and are not in that order.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_ENTITIES;

		public static readonly int _altova_ti_xs_altova_ENTITY;

		public static readonly int _altova_ti_xs_altova_ID;

		public static readonly int _altova_ti_xs_altova_IDREF;

		public static readonly int _altova_ti_xs_altova_IDREFS;

		public static readonly int _altova_ti_xs_altova_NCName;

		public static readonly int _altova_ti_xs_altova_NMTOKEN;

		public static readonly int _altova_ti_xs_altova_NMTOKENS;

		public static readonly int _altova_ti_xs_altova_NOTATION;

		public static readonly int _altova_ti_xs_altova_Name;

		public static readonly int _altova_ti_xs_altova_QName;

		public static readonly int _altova_ti_xs_altova_anySimpleType;

		public static readonly int _altova_ti_xs_altova_anyType;

		public static readonly int _altova_ti_xs_altova_anyURI;

		public static readonly int _altova_ti_xs_altova_base64Binary;

		public static readonly int _altova_ti_xs_altova_boolean;

		/// <summary>
		/// byte2, decimal2, double2, float2, int2, long2, short2 and string2 carry a 2, and their
		/// bare words are C# keywords. Names that are not keywords, such as boolean, integer and
		/// date, stay bare.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_byte2;

		public static readonly int _altova_ti_xs_altova_date;

		public static readonly int _altova_ti_xs_altova_dateTime;

		public static readonly int _altova_ti_xs_altova_decimal2;

		public static readonly int _altova_ti_xs_altova_double2;

		public static readonly int _altova_ti_xs_altova_duration;

		public static readonly int _altova_ti_xs_altova_float2;

		public static readonly int _altova_ti_xs_altova_gDay;

		public static readonly int _altova_ti_xs_altova_gMonth;

		public static readonly int _altova_ti_xs_altova_gMonthDay;

		public static readonly int _altova_ti_xs_altova_gYear;

		public static readonly int _altova_ti_xs_altova_gYearMonth;

		public static readonly int _altova_ti_xs_altova_hexBinary;

		public static readonly int _altova_ti_xs_altova_int2;

		public static readonly int _altova_ti_xs_altova_integer;

		public static readonly int _altova_ti_xs_altova_language;

		public static readonly int _altova_ti_xs_altova_long2;

		public static readonly int _altova_ti_xs_altova_negativeInteger;

		public static readonly int _altova_ti_xs_altova_nonNegativeInteger;

		public static readonly int _altova_ti_xs_altova_nonPositiveInteger;

		public static readonly int _altova_ti_xs_altova_normalizedString;

		public static readonly int _altova_ti_xs_altova_positiveInteger;

		public static readonly int _altova_ti_xs_altova_short2;

		public static readonly int _altova_ti_xs_altova_string2;

		public static readonly int _altova_ti_xs_altova_time;

		public static readonly int _altova_ti_xs_altova_token;

		public static readonly int _altova_ti_xs_altova_unsignedByte;

		public static readonly int _altova_ti_xs_altova_unsignedInt;

		public static readonly int _altova_ti_xs_altova_unsignedLong;

		public static readonly int _altova_ti_xs_altova_unsignedShort;

		/// <summary>
		/// Each of these eight Type-suffixed xs names has a member group with one unnamed member,
		/// as does anyType. The groups of all other xs types are empty.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_base64BinaryType;

		public static readonly int _altova_ti_xs_altova_stringType;

		public static readonly int _altova_ti_xs_altova_booleanType;

		public static readonly int _altova_ti_xs_altova_integerType;

		public static readonly int _altova_ti_xs_altova_dateType;

		public static readonly int _altova_ti_xs_altova_intType;

		public static readonly int _altova_ti_xs_altova_dateTimeType;

		public static readonly int _altova_ti_xs_altova_decimalType;

		public static readonly int _altova_til_xs;


		// ================================================================
		// Member information
		// ================================================================

		public static readonly int _altova_mif_altova_AttachedDocument;

		/// <summary>
		/// Each member group repeats one type field's name. _altova_mif_altova_AttachedDocument
		/// opens this one, these four fields name the members FileName, DocumentFile, DocumentType
		/// and Description2, and _altova_mil_altova_AttachedDocument closes it. Every _altova_mi_
		/// field in the class sits between its own type's two bracket fields, and none lies outside
		/// a bracket.
		/// </summary>
		public static readonly int _altova_mi_altova_AttachedDocument_altova_FileName;

		public static readonly int _altova_mi_altova_AttachedDocument_altova_DocumentFile;

		public static readonly int _altova_mi_altova_AttachedDocument_altova_DocumentType;

		public static readonly int _altova_mi_altova_AttachedDocument_altova_Description2;

		public static readonly int _altova_mil_altova_AttachedDocument;

		/// <summary>
		/// ChargeType's group, like those of the other 32 first-run types without members, consists
		/// only of this _altova_mif_ field and the _altova_mil_ field after it.
		/// </summary>
		public static readonly int _altova_mif_altova_ChargeType;

		public static readonly int _altova_mil_altova_ChargeType;

		public static readonly int _altova_mif_altova_CompanyKind;

		public static readonly int _altova_mil_altova_CompanyKind;

		public static readonly int _altova_mif_altova_CompanyLocation;

		/// <summary>
		/// Member field names join the type name and the member name with _altova_. The same member
		/// name under two types therefore gives two fields: Company here is separate from Company
		/// in PurchaseOrderHeader, EntitiesType, LocationsType, PackageSettingsType,
		/// PartsModelsType and ServicesType.
		/// </summary>
		public static readonly int _altova_mi_altova_CompanyLocation_altova_Company;

		public static readonly int _altova_mi_altova_CompanyLocation_altova_Location2;

		public static readonly int _altova_mil_altova_CompanyLocation;

		public static readonly int _altova_mif_altova_ContainerType;

		/// <summary>
		/// Dimension2 here shares its stem with the Dimension type, whose members are Width, Height
		/// and Length. Package, PackingListItem, PartBySupplier and PartModel also have a
		/// Dimension2 member.
		/// </summary>
		public static readonly int _altova_mi_altova_ContainerType_altova_Dimension2;

		public static readonly int _altova_mi_altova_ContainerType_altova_Volumen;

		public static readonly int _altova_mi_altova_ContainerType_altova_MAXWeight;

		public static readonly int _altova_mi_altova_ContainerType_altova_TareWeight;

		public static readonly int _altova_mi_altova_ContainerType_altova_Diameter;

		public static readonly int _altova_mi_altova_ContainerType_altova_Name;

		public static readonly int _altova_mi_altova_ContainerType_altova_Code;

		public static readonly int _altova_mi_altova_ContainerType_altova_Description2;

		public static readonly int _altova_mi_altova_ContainerType_altova_TransportType2;

		public static readonly int _altova_mil_altova_ContainerType;

		public static readonly int _altova_mif_altova_CostType;

		public static readonly int _altova_mil_altova_CostType;

		public static readonly int _altova_mif_altova_Currency;

		public static readonly int _altova_mi_altova_Currency_altova_Name;

		public static readonly int _altova_mi_altova_Currency_altova_ISOCodeCountry;

		public static readonly int _altova_mi_altova_Currency_altova_ISOCode;

		public static readonly int _altova_mi_altova_Currency_altova_Active;

		public static readonly int _altova_mil_altova_Currency;

		public static readonly int _altova_mif_altova_Description;

		public static readonly int _altova_mi_altova_Description_altova_DisplayDescription;

		public static readonly int _altova_mi_altova_Description_altova_Culture;

		public static readonly int _altova_mil_altova_Description;

		public static readonly int _altova_mif_altova_Dimension;

		public static readonly int _altova_mi_altova_Dimension_altova_Width;

		public static readonly int _altova_mi_altova_Dimension_altova_Height;

		public static readonly int _altova_mi_altova_Dimension_altova_Length;

		public static readonly int _altova_mil_altova_Dimension;

		public static readonly int _altova_mif_altova_Entity;

		/// <summary>
		/// Entity's first member, CompanyNumber, also names a member of PartBySupplier,
		/// Purchase_Order_Item, Release_ItemReference and CompanyType through CompanyType5. Each
		/// occurrence is its own field.
		/// </summary>
		public static readonly int _altova_mi_altova_Entity_altova_CompanyNumber;

		public static readonly int _altova_mi_altova_Entity_altova_CorporateNumber;

		public static readonly int _altova_mi_altova_Entity_altova_CompanyName;

		public static readonly int _altova_mi_altova_Entity_altova_Address;

		public static readonly int _altova_mi_altova_Entity_altova_ISOCountry;

		public static readonly int _altova_mi_altova_Entity_altova_ISOState;

		public static readonly int _altova_mi_altova_Entity_altova_ISOCity;

		public static readonly int _altova_mi_altova_Entity_altova_ZIPCode;

		public static readonly int _altova_mi_altova_Entity_altova_PhoneNumber1;

		public static readonly int _altova_mi_altova_Entity_altova_PhoneNumber2;

		public static readonly int _altova_mi_altova_Entity_altova_Fax;

		public static readonly int _altova_mi_altova_Entity_altova_Taxid;

		public static readonly int _altova_mi_altova_Entity_altova_Url;

		public static readonly int _altova_mi_altova_Entity_altova_Urllogo;

		public static readonly int _altova_mi_altova_Entity_altova_eMail;

		public static readonly int _altova_mi_altova_Entity_altova_ContactName;

		/// <summary>
		/// Type2 is a member of nine types: Entity, Location, MeasureUnit, Package, PartBySupplier,
		/// PartModel, PurchaseOrderHeader, Release_Item and Service. No type named Type exists in
		/// the class.
		/// </summary>
		public static readonly int _altova_mi_altova_Entity_altova_Type2;

		public static readonly int _altova_mi_altova_Entity_altova_ShortName;

		public static readonly int _altova_mi_altova_Entity_altova_BusinessOrderType;

		public static readonly int _altova_mi_altova_Entity_altova_Active;

		public static readonly int _altova_mi_altova_Entity_altova_Location2;

		public static readonly int _altova_mil_altova_Entity;

		public static readonly int _altova_mif_altova_EventType;

		public static readonly int _altova_mil_altova_EventType;

		public static readonly int _altova_mif_altova_Incoterm;

		public static readonly int _altova_mil_altova_Incoterm;

		public static readonly int _altova_mif_altova_InvoiceAuthorizationStatus;

		public static readonly int _altova_mil_altova_InvoiceAuthorizationStatus;

		public static readonly int _altova_mif_altova_InvoiceStatus;

		public static readonly int _altova_mil_altova_InvoiceStatus;

		public static readonly int _altova_mif_altova_InvoiceType;

		public static readonly int _altova_mil_altova_InvoiceType;

		public static readonly int _altova_mif_altova_ItemType;

		public static readonly int _altova_mil_altova_ItemType;

		public static readonly int _altova_mif_altova_Location;

		/// <summary>
		/// Location's members include Default2, which, like Type2, has no plain Default type in the
		/// class. The second run's DefaultType pair falls at its position.
		/// </summary>
		public static readonly int _altova_mi_altova_Location_altova_LocationNumber;

		public static readonly int _altova_mi_altova_Location_altova_Description2;

		public static readonly int _altova_mi_altova_Location_altova_Address;

		public static readonly int _altova_mi_altova_Location_altova_ISOCountry;

		public static readonly int _altova_mi_altova_Location_altova_ISOState;

		public static readonly int _altova_mi_altova_Location_altova_ISOCity;

		public static readonly int _altova_mi_altova_Location_altova_ZIPCode;

		public static readonly int _altova_mi_altova_Location_altova_Type2;

		public static readonly int _altova_mi_altova_Location_altova_Default2;

		public static readonly int _altova_mi_altova_Location_altova_Active;

		public static readonly int _altova_mil_altova_Location;

		public static readonly int _altova_mif_altova_Log;

		public static readonly int _altova_mi_altova_Log_altova_LogText;

		public static readonly int _altova_mil_altova_Log;

		public static readonly int _altova_mif_altova_LogMessage;

		public static readonly int _altova_mil_altova_LogMessage;

		public static readonly int _altova_mif_altova_Measure;

		/// <summary>
		/// Quantity is a member of Measure, PackingListItem, Release_Item and Service_Item, each as
		/// a separate field. PrePackingListItem and Purchase_Order_Item use PUMQuantity instead.
		/// </summary>
		public static readonly int _altova_mi_altova_Measure_altova_Quantity;

		public static readonly int _altova_mi_altova_Measure_altova_MeasureUnit2;

		public static readonly int _altova_mil_altova_Measure;

		public static readonly int _altova_mif_altova_MeasureType;

		public static readonly int _altova_mil_altova_MeasureType;

		public static readonly int _altova_mif_altova_MeasureUnit;

		public static readonly int _altova_mi_altova_MeasureUnit_altova_Name;

		public static readonly int _altova_mi_altova_MeasureUnit_altova_ISOCode;

		public static readonly int _altova_mi_altova_MeasureUnit_altova_Type2;

		public static readonly int _altova_mil_altova_MeasureUnit;

		public static readonly int _altova_mif_altova_MethodOfValuation;

		public static readonly int _altova_mil_altova_MethodOfValuation;

		public static readonly int _altova_mif_altova_MinimumType;

		public static readonly int _altova_mil_altova_MinimumType;

		public static readonly int _altova_mif_altova_NotificationType;

		public static readonly int _altova_mil_altova_NotificationType;

		public static readonly int _altova_mif_altova_OperationType;

		public static readonly int _altova_mil_altova_OperationType;

		public static readonly int _altova_mif_altova_OrderClassification;

		public static readonly int _altova_mil_altova_OrderClassification;

		public static readonly int _altova_mif_altova_OrderType;

		public static readonly int _altova_mil_altova_OrderType;

		public static readonly int _altova_mif_altova_OwnType;

		public static readonly int _altova_mil_altova_OwnType;

		public static readonly int _altova_mif_altova_Package;

		/// <summary>
		/// Package's members run from PartModel2 to SKU. Its CUM, Dimension2 and Weight also name
		/// members of PartBySupplier and PartModel, and its Active also names a member of
		/// PartModel.
		/// </summary>
		public static readonly int _altova_mi_altova_Package_altova_PartModel2;

		public static readonly int _altova_mi_altova_Package_altova_SupplierCustomer;

		public static readonly int _altova_mi_altova_Package_altova_SettingNumber;

		public static readonly int _altova_mi_altova_Package_altova_Level;

		public static readonly int _altova_mi_altova_Package_altova_Type2;

		public static readonly int _altova_mi_altova_Package_altova_UseType;

		public static readonly int _altova_mi_altova_Package_altova_CUM;

		public static readonly int _altova_mi_altova_Package_altova_Dimension2;

		public static readonly int _altova_mi_altova_Package_altova_Weight;

		public static readonly int _altova_mi_altova_Package_altova_Capacity;

		public static readonly int _altova_mi_altova_Package_altova_Active;

		public static readonly int _altova_mi_altova_Package_altova_InitialDate;

		public static readonly int _altova_mi_altova_Package_altova_EndDate;

		public static readonly int _altova_mi_altova_Package_altova_SKU;

		public static readonly int _altova_mil_altova_Package;

		public static readonly int _altova_mif_altova_PackageType;

		public static readonly int _altova_mi_altova_PackageType_altova_Code;

		public static readonly int _altova_mi_altova_PackageType_altova_Active;

		public static readonly int _altova_mi_altova_PackageType_altova_Name;

		public static readonly int _altova_mil_altova_PackageType;

		public static readonly int _altova_mif_altova_PackageUseType;

		public static readonly int _altova_mil_altova_PackageUseType;

		public static readonly int _altova_mif_altova_PackingListItem;

		/// <summary>
		/// PackingListItem has Quantity, UnpackagedQuantity, CUMQuantity and QuantityPerPackage.
		/// PrePackingListItem shares only UnpackagedQuantity among these and has PUMQuantity rather
		/// than Quantity.
		/// </summary>
		public static readonly int _altova_mi_altova_PackingListItem_altova_Quantity;

		public static readonly int _altova_mi_altova_PackingListItem_altova_UnpackagedQuantity;

		public static readonly int _altova_mi_altova_PackingListItem_altova_CUMQuantity;

		public static readonly int _altova_mi_altova_PackingListItem_altova_QuantityPerPackage;

		public static readonly int _altova_mi_altova_PackingListItem_altova_RTA;

		public static readonly int _altova_mi_altova_PackingListItem_altova_CrossDocking;

		public static readonly int _altova_mi_altova_PackingListItem_altova_InEquipment;

		public static readonly int _altova_mi_altova_PackingListItem_altova_Recevied;

		public static readonly int _altova_mi_altova_PackingListItem_altova_Total;

		public static readonly int _altova_mi_altova_PackingListItem_altova_Material;

		public static readonly int _altova_mi_altova_PackingListItem_altova_MeasureUnit2;

		/// <summary>
		/// PackingListItem's members InvoiceItem, OrderItem and ReleaseItem differ from
		/// PrePackingListItem's PurchaseInvoiceItem, PurchaseOrderItem and ReleaseOrderItem.
		/// PurchaseInvoiceMaterialItem reuses OrderItem and ReleaseItem, but identical names under
		/// different types still produce separate fields.
		/// </summary>
		public static readonly int _altova_mi_altova_PackingListItem_altova_InvoiceItem;

		public static readonly int _altova_mi_altova_PackingListItem_altova_OrderItem;

		public static readonly int _altova_mi_altova_PackingListItem_altova_ReleaseItem;

		public static readonly int _altova_mi_altova_PackingListItem_altova_PackageType2;

		public static readonly int _altova_mi_altova_PackingListItem_altova_Destination;

		public static readonly int _altova_mi_altova_PackingListItem_altova_Origin;

		public static readonly int _altova_mi_altova_PackingListItem_altova_CUM;

		public static readonly int _altova_mi_altova_PackingListItem_altova_Dimension2;

		public static readonly int _altova_mi_altova_PackingListItem_altova_NetWeight;

		public static readonly int _altova_mi_altova_PackingListItem_altova_GrossWeight;

		public static readonly int _altova_mil_altova_PackingListItem;

		public static readonly int _altova_mif_altova_PackingListItemReference;

		/// <summary>
		/// PackingListItemReference, PurchaseInvoiceMaterialItemReference and Release_ItemReference
		/// each have a member named after the type without Reference, plus 2.
		/// Purchase_Order_Item_Reference and Service_Item_Reference do not follow that pattern.
		/// </summary>
		public static readonly int _altova_mi_altova_PackingListItemReference_altova_WayBillNumber;

		public static readonly int _altova_mi_altova_PackingListItemReference_altova_EquipmentNumber;

		public static readonly int _altova_mi_altova_PackingListItemReference_altova_PackingListItem2;

		public static readonly int _altova_mi_altova_PackingListItemReference_altova_Log2;

		public static readonly int _altova_mil_altova_PackingListItemReference;

		public static readonly int _altova_mif_altova_PartBySupplier;

		/// <summary>
		/// PartBySupplier's 35 member fields run from here to PackageSettings, the longest group in
		/// the class. Its first four members, CompanyNumber, CompanyPartNumber, SupplierNumber and
		/// SupplierPartNumber, correspond one-to-one with the first four pairs of the
		/// PartBySupplier-ordered type stretch.
		/// </summary>
		public static readonly int _altova_mi_altova_PartBySupplier_altova_CompanyNumber;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_CompanyPartNumber;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_SupplierNumber;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_SupplierPartNumber;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_Description2;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_Type2;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_CUM;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_MethodOfValuation2;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_ISOCountry;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_UnitPrice;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_Currency2;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_HTSSupplier;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_TUM;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_Dimension2;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_Weight;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_BuyerUserName;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_PlannerUserName;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_DedicatedTime;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_TransitTime;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_HandlingTime;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_Tolerance;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_AssignedPercentage;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_LineNumber;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_SOLMERENCode;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_Rev;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_ShipingAdvice;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_Status;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_ExtraSupplierData;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_TransportType2;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_EquipmentType;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_DefaultCarrier;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_DefaultCarrierExpiration;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_DefaultCustomBroker;

		public static readonly int _altova_mi_altova_PartBySupplier_altova_DefaultCustomBrokerExpiration;

		/// <summary>
		/// PackageSettings is PartBySupplier's last member, and PackageSettingsType2 stands at the
		/// matching place in the second type run. Pre_Packing_List_Item has its own PackageSettings
		/// member, which is a separate field.
		/// </summary>
		public static readonly int _altova_mi_altova_PartBySupplier_altova_PackageSettings;

		public static readonly int _altova_mil_altova_PartBySupplier;

		public static readonly int _altova_mif_altova_PartModel;

		/// <summary>
		/// PartModel has no CompanyNumber member, unlike PartBySupplier. Its first member,
		/// CompanyPartNumber, is also the first member it shares with PartBySupplier.
		/// </summary>
		public static readonly int _altova_mi_altova_PartModel_altova_CompanyPartNumber;

		public static readonly int _altova_mi_altova_PartModel_altova_Description2;

		public static readonly int _altova_mi_altova_PartModel_altova_Type2;

		public static readonly int _altova_mi_altova_PartModel_altova_PUM;

		public static readonly int _altova_mi_altova_PartModel_altova_CUM;

		public static readonly int _altova_mi_altova_PartModel_altova_ISOCountry;

		public static readonly int _altova_mi_altova_PartModel_altova_HTSPlant;

		public static readonly int _altova_mi_altova_PartModel_altova_TUM;

		public static readonly int _altova_mi_altova_PartModel_altova_Dimension2;

		public static readonly int _altova_mi_altova_PartModel_altova_Weight;

		public static readonly int _altova_mi_altova_PartModel_altova_TypeOfMaterial2;

		public static readonly int _altova_mi_altova_PartModel_altova_SerialNumberMandatory;

		public static readonly int _altova_mi_altova_PartModel_altova_SerialNumber;

		public static readonly int _altova_mi_altova_PartModel_altova_Vehicle;

		public static readonly int _altova_mi_altova_PartModel_altova_ProjectName;

		public static readonly int _altova_mi_altova_PartModel_altova_Bulk;

		public static readonly int _altova_mi_altova_PartModel_altova_Commodity;

		public static readonly int _altova_mi_altova_PartModel_altova_LineStopper;

		public static readonly int _altova_mi_altova_PartModel_altova_EqualToModel;

		public static readonly int _altova_mi_altova_PartModel_altova_RelateToModel;

		public static readonly int _altova_mi_altova_PartModel_altova_Active;

		public static readonly int _altova_mi_altova_PartModel_altova_GroupName;

		public static readonly int _altova_mi_altova_PartModel_altova_FamilyName;

		public static readonly int _altova_mi_altova_PartModel_altova_CriticalLevel;

		public static readonly int _altova_mi_altova_PartModel_altova_Tolerance;

		public static readonly int _altova_mi_altova_PartModel_altova_ECCN;

		public static readonly int _altova_mi_altova_PartModel_altova_Sensitive;

		public static readonly int _altova_mil_altova_PartModel;

		public static readonly int _altova_mif_altova_PaymentType;

		public static readonly int _altova_mil_altova_PaymentType;

		public static readonly int _altova_mif_altova_Payment_Term;

		public static readonly int _altova_mi_altova_Payment_Term_altova_Name;

		public static readonly int _altova_mi_altova_Payment_Term_altova_Description2;

		public static readonly int _altova_mi_altova_Payment_Term_altova_Days;

		public static readonly int _altova_mi_altova_Payment_Term_altova_Active;

		public static readonly int _altova_mil_altova_Payment_Term;

		public static readonly int _altova_mif_altova_PrePackingListItem;

		public static readonly int _altova_mi_altova_PrePackingListItem_altova_PUMQuantity;

		public static readonly int _altova_mi_altova_PrePackingListItem_altova_UnpackagedQuantity;

		public static readonly int _altova_mi_altova_PrePackingListItem_altova_PurchaseOrderItem;

		public static readonly int _altova_mi_altova_PrePackingListItem_altova_ReleaseOrderItem;

		public static readonly int _altova_mi_altova_PrePackingListItem_altova_PurchaseInvoiceItem;

		public static readonly int _altova_mil_altova_PrePackingListItem;

		public static readonly int _altova_mif_altova_PurchaseInvoiceMaterialItem;

		/// <summary>
		/// Item is the first member of PurchaseInvoiceMaterialItem, Purchase_Order_Item and
		/// Service_Item, and is also a member of Release_ItemReference. Each occurrence is its own
		/// field.
		/// </summary>
		public static readonly int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Item;

		public static readonly int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_InvoiceNumber;

		public static readonly int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Description2;

		public static readonly int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUMQuantity;

		public static readonly int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUMQuantity;

		public static readonly int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_UnitaryPrice;

		public static readonly int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Amount;

		public static readonly int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Taxes;

		public static readonly int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Total;

		public static readonly int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseReference;

		public static readonly int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUM;

		public static readonly int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUM;

		public static readonly int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartModel2;

		public static readonly int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartBySupplier2;

		public static readonly int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_OrderItem;

		public static readonly int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseItem;

		public static readonly int _altova_mil_altova_PurchaseInvoiceMaterialItem;

		public static readonly int _altova_mif_altova_PurchaseInvoiceMaterialItemReference;

		public static readonly int _altova_mi_altova_PurchaseInvoiceMaterialItemReference_altova_PurchaserInvoiceMaterialNumber;

		public static readonly int _altova_mi_altova_PurchaseInvoiceMaterialItemReference_altova_PurchaseInvoiceMaterialItem2;

		public static readonly int _altova_mi_altova_PurchaseInvoiceMaterialItemReference_altova_Log2;

		public static readonly int _altova_mil_altova_PurchaseInvoiceMaterialItemReference;

		public static readonly int _altova_mif_altova_PurchaseOrderHeader;

		/// <summary>
		/// OrderNumber starts PurchaseOrderHeader's 32 members. It also names members of
		/// Purchase_Order_Item, Purchase_Order_Item_Reference, Release_ItemReference and
		/// Service_Item_Reference.
		/// </summary>
		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_OrderNumber;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_Company;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_Incoterm2;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_Currency2;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_Buyer;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_SupplierLocation;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_DestinationLocation;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_CustomerLocation;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_EndDate;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_CreationDate;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_DeliveryDate;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_PaymentTerm;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_TypeOfRecipient;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_Comments;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_UserNameAuthorization;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_RequisitionNumber;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_Area;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_PetitionerCode;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_RevisionDate;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_PrintingDate;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_SpotBuy;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_SpotBuyCause;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_Type2;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_Classification;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_CostCenterNumber;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_LedgerAccountNumber;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_SubLedgerAccountNumber;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_WarehouseNumber;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_Active;

		/// <summary>
		/// MaterialItems and ServiceItems correspond to MaterialItemsType and ServiceItemsType, the
		/// two types that end the PurchaseOrderHeader-ordered stretch. Each of those types holds
		/// one item member plus Log2.
		/// </summary>
		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_MaterialItems;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_ServiceItems;

		public static readonly int _altova_mi_altova_PurchaseOrderHeader_altova_File;

		public static readonly int _altova_mil_altova_PurchaseOrderHeader;

		public static readonly int _altova_mif_altova_Purchase_Order_Item;

		public static readonly int _altova_mi_altova_Purchase_Order_Item_altova_Item;

		public static readonly int _altova_mi_altova_Purchase_Order_Item_altova_CompanyNumber;

		public static readonly int _altova_mi_altova_Purchase_Order_Item_altova_SupplierNumber;

		public static readonly int _altova_mi_altova_Purchase_Order_Item_altova_OrderNumber;

		public static readonly int _altova_mi_altova_Purchase_Order_Item_altova_PartModel2;

		public static readonly int _altova_mi_altova_Purchase_Order_Item_altova_PartBySupplier2;

		public static readonly int _altova_mi_altova_Purchase_Order_Item_altova_DeliveryDate;

		public static readonly int _altova_mi_altova_Purchase_Order_Item_altova_UnitPrice;

		public static readonly int _altova_mi_altova_Purchase_Order_Item_altova_PUM;

		public static readonly int _altova_mi_altova_Purchase_Order_Item_altova_PUMQuantity;

		public static readonly int _altova_mi_altova_Purchase_Order_Item_altova_CUM;

		public static readonly int _altova_mi_altova_Purchase_Order_Item_altova_CUMQuantity;

		public static readonly int _altova_mi_altova_Purchase_Order_Item_altova_Comments;

		public static readonly int _altova_mi_altova_Purchase_Order_Item_altova_Blocked;

		public static readonly int _altova_mil_altova_Purchase_Order_Item;

		public static readonly int _altova_mif_altova_Purchase_Order_Item_Reference;

		public static readonly int _altova_mi_altova_Purchase_Order_Item_Reference_altova_OrderNumber;

		public static readonly int _altova_mi_altova_Purchase_Order_Item_Reference_altova_Purcharse_Order_Item;

		public static readonly int _altova_mi_altova_Purchase_Order_Item_Reference_altova_Log2;

		public static readonly int _altova_mil_altova_Purchase_Order_Item_Reference;

		public static readonly int _altova_mif_altova_ReceptionCondition;

		public static readonly int _altova_mil_altova_ReceptionCondition;

		public static readonly int _altova_mif_altova_RelationType;

		public static readonly int _altova_mil_altova_RelationType;

		public static readonly int _altova_mif_altova_ReleaseOrderType;

		public static readonly int _altova_mil_altova_ReleaseOrderType;

		public static readonly int _altova_mif_altova_Release_Item;

		public static readonly int _altova_mi_altova_Release_Item_altova_Type2;

		public static readonly int _altova_mi_altova_Release_Item_altova_Date;

		public static readonly int _altova_mi_altova_Release_Item_altova_Quantity;

		public static readonly int _altova_mi_altova_Release_Item_altova_Accumulated;

		public static readonly int _altova_mil_altova_Release_Item;

		public static readonly int _altova_mif_altova_Release_ItemReference;

		/// <summary>
		/// Release_ItemReference has six members: CompanyNumber, OrderNumber, Item, ReleaseNumber,
		/// Release_Item2 and Log2. That is the most of the five Reference types; the others have
		/// three or four.
		/// </summary>
		public static readonly int _altova_mi_altova_Release_ItemReference_altova_CompanyNumber;

		public static readonly int _altova_mi_altova_Release_ItemReference_altova_OrderNumber;

		public static readonly int _altova_mi_altova_Release_ItemReference_altova_Item;

		public static readonly int _altova_mi_altova_Release_ItemReference_altova_ReleaseNumber;

		public static readonly int _altova_mi_altova_Release_ItemReference_altova_Release_Item2;

		public static readonly int _altova_mi_altova_Release_ItemReference_altova_Log2;

		public static readonly int _altova_mil_altova_Release_ItemReference;

		public static readonly int _altova_mif_altova_Result;

		public static readonly int _altova_mi_altova_Result_altova_Message;

		public static readonly int _altova_mil_altova_Result;

		public static readonly int _altova_mif_altova_RouteType;

		public static readonly int _altova_mil_altova_RouteType;

		public static readonly int _altova_mif_altova_Service;

		/// <summary>
		/// Service and ServiceBySupplier both begin with Number, Name and Description2 and then
		/// differ. Service continues with Type2, Classification and Active, ServiceBySupplier with
		/// Seller.
		/// </summary>
		public static readonly int _altova_mi_altova_Service_altova_Number;

		public static readonly int _altova_mi_altova_Service_altova_Name;

		public static readonly int _altova_mi_altova_Service_altova_Description2;

		public static readonly int _altova_mi_altova_Service_altova_Type2;

		public static readonly int _altova_mi_altova_Service_altova_Classification;

		public static readonly int _altova_mi_altova_Service_altova_Active;

		public static readonly int _altova_mil_altova_Service;

		public static readonly int _altova_mif_altova_ServiceBySupplier;

		public static readonly int _altova_mi_altova_ServiceBySupplier_altova_Number;

		public static readonly int _altova_mi_altova_ServiceBySupplier_altova_Name;

		public static readonly int _altova_mi_altova_ServiceBySupplier_altova_Description2;

		public static readonly int _altova_mi_altova_ServiceBySupplier_altova_Seller;

		public static readonly int _altova_mil_altova_ServiceBySupplier;

		public static readonly int _altova_mif_altova_ServiceClassification;

		public static readonly int _altova_mil_altova_ServiceClassification;

		public static readonly int _altova_mif_altova_ServiceType;

		public static readonly int _altova_mil_altova_ServiceType;

		public static readonly int _altova_mif_altova_Service_Item;

		/// <summary>
		/// Service_Item has both Service2 and ServiceBySupplier2, named after the two service types
		/// above, between Item and Quantity.
		/// </summary>
		public static readonly int _altova_mi_altova_Service_Item_altova_Item;

		public static readonly int _altova_mi_altova_Service_Item_altova_Service2;

		public static readonly int _altova_mi_altova_Service_Item_altova_ServiceBySupplier2;

		public static readonly int _altova_mi_altova_Service_Item_altova_Quantity;

		public static readonly int _altova_mi_altova_Service_Item_altova_UnitaryPrice;

		public static readonly int _altova_mi_altova_Service_Item_altova_Comments;

		public static readonly int _altova_mil_altova_Service_Item;

		public static readonly int _altova_mif_altova_Service_Item_Reference;

		public static readonly int _altova_mi_altova_Service_Item_Reference_altova_OrderNumber;

		public static readonly int _altova_mi_altova_Service_Item_Reference_altova_ServiceItem;

		public static readonly int _altova_mi_altova_Service_Item_Reference_altova_Log2;

		public static readonly int _altova_mil_altova_Service_Item_Reference;

		public static readonly int _altova_mif_altova_TransportServiceType;

		public static readonly int _altova_mil_altova_TransportServiceType;

		public static readonly int _altova_mif_altova_TransportType;

		public static readonly int _altova_mil_altova_TransportType;

		public static readonly int _altova_mif_altova_TypeEntity;

		public static readonly int _altova_mil_altova_TypeEntity;

		public static readonly int _altova_mif_altova_TypeOfMaterial;

		public static readonly int _altova_mil_altova_TypeOfMaterial;

		public static readonly int _altova_mif_altova_UpdateType;

		public static readonly int _altova_mil_altova_UpdateType;

		public static readonly int _altova_mif_altova_UsageType;

		public static readonly int _altova_mil_altova_UsageType;

		public static readonly int _altova_mif_altova_User;

		/// <summary>
		/// User's three members are FirstName, LastName and eMail. Entity's eMail member is a
		/// different field with the same member name.
		/// </summary>
		public static readonly int _altova_mi_altova_User_altova_FirstName;

		public static readonly int _altova_mi_altova_User_altova_LastName;

		public static readonly int _altova_mi_altova_User_altova_eMail;

		public static readonly int _altova_mil_altova_User;

		public static readonly int _altova_mif_altova_VendorType;

		/// <summary>
		/// This closes the last first-run member group. The groups after the blank line follow the
		/// second type run's unsorted order.
		/// </summary>
		public static readonly int _altova_mil_altova_VendorType;


		public static readonly int _altova_mif_altova_Pre_Packing_List_Item;

		/// <summary>
		/// Pre_Packing_List_Item's ten members are in ordinal order, from Containers to Services,
		/// with Result2 between PurchaseOrders and Services. The collection types declared after
		/// Pre_Packing_List_Item in the type block follow this member order.
		/// </summary>
		public static readonly int _altova_mi_altova_Pre_Packing_List_Item_altova_Containers;

		public static readonly int _altova_mi_altova_Pre_Packing_List_Item_altova_Currencies;

		public static readonly int _altova_mi_altova_Pre_Packing_List_Item_altova_Entities;

		public static readonly int _altova_mi_altova_Pre_Packing_List_Item_altova_Locations;

		public static readonly int _altova_mi_altova_Pre_Packing_List_Item_altova_PackageSettings;

		public static readonly int _altova_mi_altova_Pre_Packing_List_Item_altova_PartsModels;

		public static readonly int _altova_mi_altova_Pre_Packing_List_Item_altova_Payment_Terms;

		public static readonly int _altova_mi_altova_Pre_Packing_List_Item_altova_PurchaseOrders;

		public static readonly int _altova_mi_altova_Pre_Packing_List_Item_altova_Result2;

		public static readonly int _altova_mi_altova_Pre_Packing_List_Item_altova_Services;

		public static readonly int _altova_mil_altova_Pre_Packing_List_Item;

		public static readonly int _altova_mif_altova_ContainersType;

		public static readonly int _altova_mi_altova_ContainersType_altova_Container;

		public static readonly int _altova_mi_altova_ContainersType_altova_Log2;

		public static readonly int _altova_mil_altova_ContainersType;

		public static readonly int _altova_mif_altova_CurrenciesType;

		public static readonly int _altova_mi_altova_CurrenciesType_altova_Currency2;

		public static readonly int _altova_mi_altova_CurrenciesType_altova_Log2;

		public static readonly int _altova_mil_altova_CurrenciesType;

		public static readonly int _altova_mif_altova_EntitiesType;

		public static readonly int _altova_mi_altova_EntitiesType_altova_Company;

		public static readonly int _altova_mi_altova_EntitiesType_altova_Log2;

		public static readonly int _altova_mil_altova_EntitiesType;

		public static readonly int _altova_mif_altova_CompanyType;

		/// <summary>
		/// CompanyNumber is the first member of every Company variant except CompanyType2, where
		/// ParentCompanyNumber comes first. Log2 is the last member of all five.
		/// </summary>
		public static readonly int _altova_mi_altova_CompanyType_altova_CompanyNumber;

		public static readonly int _altova_mi_altova_CompanyType_altova_Entity2;

		public static readonly int _altova_mi_altova_CompanyType_altova_Log2;

		public static readonly int _altova_mil_altova_CompanyType;

		public static readonly int _altova_mif_altova_LocationsType;

		public static readonly int _altova_mi_altova_LocationsType_altova_Company;

		public static readonly int _altova_mi_altova_LocationsType_altova_Log2;

		public static readonly int _altova_mil_altova_LocationsType;

		public static readonly int _altova_mif_altova_CompanyType2;

		public static readonly int _altova_mi_altova_CompanyType2_altova_ParentCompanyNumber;

		public static readonly int _altova_mi_altova_CompanyType2_altova_CompanyNumber;

		public static readonly int _altova_mi_altova_CompanyType2_altova_Location2;

		public static readonly int _altova_mi_altova_CompanyType2_altova_Log2;

		public static readonly int _altova_mil_altova_CompanyType2;

		public static readonly int _altova_mif_altova_PackageSettingsType;

		public static readonly int _altova_mi_altova_PackageSettingsType_altova_Company;

		public static readonly int _altova_mi_altova_PackageSettingsType_altova_Log2;

		public static readonly int _altova_mil_altova_PackageSettingsType;

		public static readonly int _altova_mif_altova_CompanyType3;

		public static readonly int _altova_mi_altova_CompanyType3_altova_CompanyNumber;

		public static readonly int _altova_mi_altova_CompanyType3_altova_Packages;

		public static readonly int _altova_mi_altova_CompanyType3_altova_Log2;

		public static readonly int _altova_mil_altova_CompanyType3;

		public static readonly int _altova_mif_altova_PartsModelsType;

		public static readonly int _altova_mi_altova_PartsModelsType_altova_Company;

		public static readonly int _altova_mi_altova_PartsModelsType_altova_Log2;

		public static readonly int _altova_mil_altova_PartsModelsType;

		public static readonly int _altova_mif_altova_CompanyType4;

		public static readonly int _altova_mi_altova_CompanyType4_altova_CompanyNumber;

		public static readonly int _altova_mi_altova_CompanyType4_altova_PartModel2;

		public static readonly int _altova_mi_altova_CompanyType4_altova_Log2;

		public static readonly int _altova_mil_altova_CompanyType4;

		public static readonly int _altova_mif_altova_Payment_TermsType;

		public static readonly int _altova_mi_altova_Payment_TermsType_altova_Payment_Term2;

		public static readonly int _altova_mi_altova_Payment_TermsType_altova_Log2;

		public static readonly int _altova_mil_altova_Payment_TermsType;

		public static readonly int _altova_mif_altova_PurchaseOrdersType;

		public static readonly int _altova_mi_altova_PurchaseOrdersType_altova_PurchaseOrder;

		public static readonly int _altova_mi_altova_PurchaseOrdersType_altova_Log2;

		public static readonly int _altova_mil_altova_PurchaseOrdersType;

		public static readonly int _altova_mif_altova_ServicesType;

		public static readonly int _altova_mi_altova_ServicesType_altova_Company;

		public static readonly int _altova_mi_altova_ServicesType_altova_Log2;

		public static readonly int _altova_mil_altova_ServicesType;

		public static readonly int _altova_mif_altova_CompanyType5;

		public static readonly int _altova_mi_altova_CompanyType5_altova_CompanyNumber;

		public static readonly int _altova_mi_altova_CompanyType5_altova_Service2;

		public static readonly int _altova_mi_altova_CompanyType5_altova_Log2;

		public static readonly int _altova_mil_altova_CompanyType5;

		public static readonly int _altova_mif_altova_TransportTypeType;

		/// <summary>
		/// Many groups from here on hold a single field ending in _altova_unnamed. Its name is
		/// built from the type's name alone, with no member name.
		/// </summary>
		public static readonly int _altova_mi_altova_TransportTypeType_altova_unnamed;

		public static readonly int _altova_mil_altova_TransportTypeType;

		public static readonly int _altova_mif_altova_CorporateNumberType;

		public static readonly int _altova_mi_altova_CorporateNumberType_altova_unnamed;

		public static readonly int _altova_mil_altova_CorporateNumberType;

		/// <summary>
		/// This group is empty: CorporateNumberType2 has only its bracket fields, as every
		/// even-suffixed twin of a type with an unnamed member does.
		/// </summary>
		public static readonly int _altova_mif_altova_CorporateNumberType2;

		public static readonly int _altova_mil_altova_CorporateNumberType2;

		public static readonly int _altova_mif_altova_CompanyNameType;

		public static readonly int _altova_mi_altova_CompanyNameType_altova_unnamed;

		public static readonly int _altova_mil_altova_CompanyNameType;

		public static readonly int _altova_mif_altova_CompanyNameType2;

		public static readonly int _altova_mil_altova_CompanyNameType2;

		public static readonly int _altova_mif_altova_AddressType;

		public static readonly int _altova_mi_altova_AddressType_altova_unnamed;

		public static readonly int _altova_mil_altova_AddressType;

		public static readonly int _altova_mif_altova_AddressType2;

		public static readonly int _altova_mil_altova_AddressType2;

		public static readonly int _altova_mif_altova_ISOCountryType;

		public static readonly int _altova_mi_altova_ISOCountryType_altova_unnamed;

		public static readonly int _altova_mil_altova_ISOCountryType;

		public static readonly int _altova_mif_altova_ISOCountryType2;

		public static readonly int _altova_mil_altova_ISOCountryType2;

		public static readonly int _altova_mif_altova_ISOStateType;

		public static readonly int _altova_mi_altova_ISOStateType_altova_unnamed;

		public static readonly int _altova_mil_altova_ISOStateType;

		public static readonly int _altova_mif_altova_ISOStateType2;

		public static readonly int _altova_mil_altova_ISOStateType2;

		public static readonly int _altova_mif_altova_ISOCityType;

		public static readonly int _altova_mi_altova_ISOCityType_altova_unnamed;

		public static readonly int _altova_mil_altova_ISOCityType;

		public static readonly int _altova_mif_altova_ISOCityType2;

		public static readonly int _altova_mil_altova_ISOCityType2;

		public static readonly int _altova_mif_altova_ZIPCodeType;

		public static readonly int _altova_mi_altova_ZIPCodeType_altova_unnamed;

		public static readonly int _altova_mil_altova_ZIPCodeType;

		public static readonly int _altova_mif_altova_ZIPCodeType2;

		public static readonly int _altova_mil_altova_ZIPCodeType2;

		public static readonly int _altova_mif_altova_PhoneNumber1Type;

		public static readonly int _altova_mi_altova_PhoneNumber1Type_altova_unnamed;

		public static readonly int _altova_mil_altova_PhoneNumber1Type;

		public static readonly int _altova_mif_altova_PhoneNumber1Type2;

		public static readonly int _altova_mil_altova_PhoneNumber1Type2;

		public static readonly int _altova_mif_altova_PhoneNumber2Type;

		public static readonly int _altova_mi_altova_PhoneNumber2Type_altova_unnamed;

		public static readonly int _altova_mil_altova_PhoneNumber2Type;

		public static readonly int _altova_mif_altova_PhoneNumber2Type2;

		public static readonly int _altova_mil_altova_PhoneNumber2Type2;

		public static readonly int _altova_mif_altova_FaxType;

		public static readonly int _altova_mi_altova_FaxType_altova_unnamed;

		public static readonly int _altova_mil_altova_FaxType;

		public static readonly int _altova_mif_altova_FaxType2;

		public static readonly int _altova_mil_altova_FaxType2;

		public static readonly int _altova_mif_altova_TaxidType;

		public static readonly int _altova_mi_altova_TaxidType_altova_unnamed;

		public static readonly int _altova_mil_altova_TaxidType;

		public static readonly int _altova_mif_altova_TaxidType2;

		public static readonly int _altova_mil_altova_TaxidType2;

		public static readonly int _altova_mif_altova_UrlType;

		public static readonly int _altova_mi_altova_UrlType_altova_unnamed;

		public static readonly int _altova_mil_altova_UrlType;

		public static readonly int _altova_mif_altova_UrlType2;

		public static readonly int _altova_mil_altova_UrlType2;

		public static readonly int _altova_mif_altova_UrllogoType;

		public static readonly int _altova_mi_altova_UrllogoType_altova_unnamed;

		public static readonly int _altova_mil_altova_UrllogoType;

		public static readonly int _altova_mif_altova_UrllogoType2;

		public static readonly int _altova_mil_altova_UrllogoType2;

		public static readonly int _altova_mif_altova_eMailType;

		public static readonly int _altova_mi_altova_eMailType_altova_unnamed;

		public static readonly int _altova_mil_altova_eMailType;

		public static readonly int _altova_mif_altova_eMailType2;

		public static readonly int _altova_mil_altova_eMailType2;

		public static readonly int _altova_mif_altova_ContactNameType;

		public static readonly int _altova_mi_altova_ContactNameType_altova_unnamed;

		public static readonly int _altova_mil_altova_ContactNameType;

		public static readonly int _altova_mif_altova_ContactNameType2;

		public static readonly int _altova_mil_altova_ContactNameType2;

		public static readonly int _altova_mif_altova_TypeEntityType;

		public static readonly int _altova_mi_altova_TypeEntityType_altova_unnamed;

		public static readonly int _altova_mil_altova_TypeEntityType;

		public static readonly int _altova_mif_altova_ShortNameType;

		public static readonly int _altova_mi_altova_ShortNameType_altova_unnamed;

		public static readonly int _altova_mil_altova_ShortNameType;

		public static readonly int _altova_mif_altova_ShortNameType2;

		public static readonly int _altova_mil_altova_ShortNameType2;

		public static readonly int _altova_mif_altova_CompanyKindType;

		public static readonly int _altova_mi_altova_CompanyKindType_altova_unnamed;

		public static readonly int _altova_mil_altova_CompanyKindType;

		public static readonly int _altova_mif_altova_DescriptionType;

		public static readonly int _altova_mi_altova_DescriptionType_altova_unnamed;

		public static readonly int _altova_mil_altova_DescriptionType;

		public static readonly int _altova_mif_altova_DescriptionType2;

		public static readonly int _altova_mil_altova_DescriptionType2;

		public static readonly int _altova_mif_altova_AddressType3;

		public static readonly int _altova_mi_altova_AddressType3_altova_unnamed;

		public static readonly int _altova_mil_altova_AddressType3;

		public static readonly int _altova_mif_altova_AddressType4;

		public static readonly int _altova_mil_altova_AddressType4;

		public static readonly int _altova_mif_altova_ISOCountryType3;

		public static readonly int _altova_mi_altova_ISOCountryType3_altova_unnamed;

		public static readonly int _altova_mil_altova_ISOCountryType3;

		public static readonly int _altova_mif_altova_ISOCountryType4;

		public static readonly int _altova_mil_altova_ISOCountryType4;

		public static readonly int _altova_mif_altova_ISOStateType3;

		public static readonly int _altova_mi_altova_ISOStateType3_altova_unnamed;

		public static readonly int _altova_mil_altova_ISOStateType3;

		public static readonly int _altova_mif_altova_ISOStateType4;

		public static readonly int _altova_mil_altova_ISOStateType4;

		public static readonly int _altova_mif_altova_ISOCityType3;

		public static readonly int _altova_mi_altova_ISOCityType3_altova_unnamed;

		public static readonly int _altova_mil_altova_ISOCityType3;

		public static readonly int _altova_mif_altova_ISOCityType4;

		public static readonly int _altova_mil_altova_ISOCityType4;

		public static readonly int _altova_mif_altova_ZIPCodeType3;

		public static readonly int _altova_mi_altova_ZIPCodeType3_altova_unnamed;

		public static readonly int _altova_mil_altova_ZIPCodeType3;

		public static readonly int _altova_mif_altova_ZIPCodeType4;

		public static readonly int _altova_mil_altova_ZIPCodeType4;

		public static readonly int _altova_mif_altova_DefaultType;

		public static readonly int _altova_mi_altova_DefaultType_altova_unnamed;

		public static readonly int _altova_mil_altova_DefaultType;

		public static readonly int _altova_mif_altova_DefaultType2;

		public static readonly int _altova_mil_altova_DefaultType2;

		public static readonly int _altova_mif_altova_LogTextType;

		public static readonly int _altova_mi_altova_LogTextType_altova_unnamed;

		public static readonly int _altova_mil_altova_LogTextType;

		public static readonly int _altova_mif_altova_LogTextType2;

		public static readonly int _altova_mil_altova_LogTextType2;

		public static readonly int _altova_mif_altova_PackageUseTypeType;

		public static readonly int _altova_mi_altova_PackageUseTypeType_altova_unnamed;

		public static readonly int _altova_mil_altova_PackageUseTypeType;

		public static readonly int _altova_mif_altova_CapacityType;

		public static readonly int _altova_mi_altova_CapacityType_altova_unnamed;

		public static readonly int _altova_mil_altova_CapacityType;

		public static readonly int _altova_mif_altova_CapacityType2;

		public static readonly int _altova_mil_altova_CapacityType2;

		public static readonly int _altova_mif_altova_ActiveType;

		public static readonly int _altova_mi_altova_ActiveType_altova_unnamed;

		public static readonly int _altova_mil_altova_ActiveType;

		public static readonly int _altova_mif_altova_ActiveType2;

		public static readonly int _altova_mil_altova_ActiveType2;

		public static readonly int _altova_mif_altova_CompanyNumberType;

		public static readonly int _altova_mi_altova_CompanyNumberType_altova_unnamed;

		public static readonly int _altova_mil_altova_CompanyNumberType;

		public static readonly int _altova_mif_altova_CompanyNumberType2;

		public static readonly int _altova_mil_altova_CompanyNumberType2;

		public static readonly int _altova_mif_altova_CompanyPartNumberType;

		public static readonly int _altova_mi_altova_CompanyPartNumberType_altova_unnamed;

		public static readonly int _altova_mil_altova_CompanyPartNumberType;

		public static readonly int _altova_mif_altova_CompanyPartNumberType2;

		public static readonly int _altova_mil_altova_CompanyPartNumberType2;

		public static readonly int _altova_mif_altova_SupplierNumberType;

		public static readonly int _altova_mi_altova_SupplierNumberType_altova_unnamed;

		public static readonly int _altova_mil_altova_SupplierNumberType;

		public static readonly int _altova_mif_altova_SupplierNumberType2;

		public static readonly int _altova_mil_altova_SupplierNumberType2;

		public static readonly int _altova_mif_altova_SupplierPartNumberType;

		public static readonly int _altova_mi_altova_SupplierPartNumberType_altova_unnamed;

		public static readonly int _altova_mil_altova_SupplierPartNumberType;

		public static readonly int _altova_mif_altova_SupplierPartNumberType2;

		public static readonly int _altova_mil_altova_SupplierPartNumberType2;

		public static readonly int _altova_mif_altova_DescriptionType3;

		public static readonly int _altova_mi_altova_DescriptionType3_altova_unnamed;

		public static readonly int _altova_mil_altova_DescriptionType3;

		public static readonly int _altova_mif_altova_DescriptionType4;

		public static readonly int _altova_mil_altova_DescriptionType4;

		public static readonly int _altova_mif_altova_RelationTypeType;

		public static readonly int _altova_mi_altova_RelationTypeType_altova_unnamed;

		public static readonly int _altova_mil_altova_RelationTypeType;

		public static readonly int _altova_mif_altova_MethodOfValuationType;

		public static readonly int _altova_mi_altova_MethodOfValuationType_altova_unnamed;

		public static readonly int _altova_mil_altova_MethodOfValuationType;

		public static readonly int _altova_mif_altova_UnitPriceType;

		public static readonly int _altova_mi_altova_UnitPriceType_altova_unnamed;

		public static readonly int _altova_mil_altova_UnitPriceType;

		public static readonly int _altova_mif_altova_UnitPriceType2;

		public static readonly int _altova_mil_altova_UnitPriceType2;

		public static readonly int _altova_mif_altova_HTSSupplierType;

		public static readonly int _altova_mi_altova_HTSSupplierType_altova_unnamed;

		public static readonly int _altova_mil_altova_HTSSupplierType;

		public static readonly int _altova_mif_altova_HTSSupplierType2;

		public static readonly int _altova_mil_altova_HTSSupplierType2;

		public static readonly int _altova_mif_altova_DedicatedTimeType;

		public static readonly int _altova_mi_altova_DedicatedTimeType_altova_unnamed;

		public static readonly int _altova_mil_altova_DedicatedTimeType;

		public static readonly int _altova_mif_altova_DedicatedTimeType2;

		public static readonly int _altova_mil_altova_DedicatedTimeType2;

		public static readonly int _altova_mif_altova_TransitTimeType;

		public static readonly int _altova_mi_altova_TransitTimeType_altova_unnamed;

		public static readonly int _altova_mil_altova_TransitTimeType;

		public static readonly int _altova_mif_altova_TransitTimeType2;

		public static readonly int _altova_mil_altova_TransitTimeType2;

		public static readonly int _altova_mif_altova_HandlingTimeType;

		public static readonly int _altova_mi_altova_HandlingTimeType_altova_unnamed;

		public static readonly int _altova_mil_altova_HandlingTimeType;

		public static readonly int _altova_mif_altova_HandlingTimeType2;

		public static readonly int _altova_mil_altova_HandlingTimeType2;

		public static readonly int _altova_mif_altova_ToleranceType;

		public static readonly int _altova_mi_altova_ToleranceType_altova_unnamed;

		public static readonly int _altova_mil_altova_ToleranceType;

		public static readonly int _altova_mif_altova_ToleranceType2;

		public static readonly int _altova_mil_altova_ToleranceType2;

		public static readonly int _altova_mif_altova_AssignedPercentageType;

		public static readonly int _altova_mi_altova_AssignedPercentageType_altova_unnamed;

		public static readonly int _altova_mil_altova_AssignedPercentageType;

		public static readonly int _altova_mif_altova_AssignedPercentageType2;

		public static readonly int _altova_mil_altova_AssignedPercentageType2;

		public static readonly int _altova_mif_altova_LineNumberType;

		public static readonly int _altova_mi_altova_LineNumberType_altova_unnamed;

		public static readonly int _altova_mil_altova_LineNumberType;

		public static readonly int _altova_mif_altova_LineNumberType2;

		public static readonly int _altova_mil_altova_LineNumberType2;

		public static readonly int _altova_mif_altova_SOLMERENCodeType;

		public static readonly int _altova_mi_altova_SOLMERENCodeType_altova_unnamed;

		public static readonly int _altova_mil_altova_SOLMERENCodeType;

		public static readonly int _altova_mif_altova_SOLMERENCodeType2;

		public static readonly int _altova_mil_altova_SOLMERENCodeType2;

		public static readonly int _altova_mif_altova_RevType;

		public static readonly int _altova_mi_altova_RevType_altova_unnamed;

		public static readonly int _altova_mil_altova_RevType;

		public static readonly int _altova_mif_altova_RevType2;

		public static readonly int _altova_mil_altova_RevType2;

		public static readonly int _altova_mif_altova_StatusType;

		public static readonly int _altova_mi_altova_StatusType_altova_unnamed;

		public static readonly int _altova_mil_altova_StatusType;

		public static readonly int _altova_mif_altova_StatusType2;

		public static readonly int _altova_mil_altova_StatusType2;

		public static readonly int _altova_mif_altova_ExtraSupplierDataType;

		public static readonly int _altova_mi_altova_ExtraSupplierDataType_altova_unnamed;

		public static readonly int _altova_mil_altova_ExtraSupplierDataType;

		public static readonly int _altova_mif_altova_ExtraSupplierDataType2;

		public static readonly int _altova_mil_altova_ExtraSupplierDataType2;

		/// <summary>
		/// PackageSettingsType2's group, Package2 and Log2, is one of only three named-member
		/// groups after the Company variants.
		/// </summary>
		public static readonly int _altova_mif_altova_PackageSettingsType2;

		public static readonly int _altova_mi_altova_PackageSettingsType2_altova_Package2;

		public static readonly int _altova_mi_altova_PackageSettingsType2_altova_Log2;

		public static readonly int _altova_mil_altova_PackageSettingsType2;

		public static readonly int _altova_mif_altova_CompanyPartNumberType3;

		public static readonly int _altova_mi_altova_CompanyPartNumberType3_altova_unnamed;

		public static readonly int _altova_mil_altova_CompanyPartNumberType3;

		public static readonly int _altova_mif_altova_CompanyPartNumberType4;

		public static readonly int _altova_mil_altova_CompanyPartNumberType4;

		public static readonly int _altova_mif_altova_ItemTypeType;

		public static readonly int _altova_mi_altova_ItemTypeType_altova_unnamed;

		public static readonly int _altova_mil_altova_ItemTypeType;

		public static readonly int _altova_mif_altova_ISOCountryType5;

		public static readonly int _altova_mi_altova_ISOCountryType5_altova_unnamed;

		public static readonly int _altova_mil_altova_ISOCountryType5;

		public static readonly int _altova_mif_altova_ISOCountryType6;

		public static readonly int _altova_mil_altova_ISOCountryType6;

		public static readonly int _altova_mif_altova_HTSPlantType;

		public static readonly int _altova_mi_altova_HTSPlantType_altova_unnamed;

		public static readonly int _altova_mil_altova_HTSPlantType;

		public static readonly int _altova_mif_altova_HTSPlantType2;

		public static readonly int _altova_mil_altova_HTSPlantType2;

		public static readonly int _altova_mif_altova_TypeOfMaterialType;

		public static readonly int _altova_mi_altova_TypeOfMaterialType_altova_unnamed;

		public static readonly int _altova_mil_altova_TypeOfMaterialType;

		public static readonly int _altova_mif_altova_SerialNumberType;

		public static readonly int _altova_mi_altova_SerialNumberType_altova_unnamed;

		public static readonly int _altova_mil_altova_SerialNumberType;

		public static readonly int _altova_mif_altova_SerialNumberType2;

		public static readonly int _altova_mil_altova_SerialNumberType2;

		public static readonly int _altova_mif_altova_ProjectNameType;

		public static readonly int _altova_mi_altova_ProjectNameType_altova_unnamed;

		public static readonly int _altova_mil_altova_ProjectNameType;

		public static readonly int _altova_mif_altova_ProjectNameType2;

		public static readonly int _altova_mil_altova_ProjectNameType2;

		public static readonly int _altova_mif_altova_GroupNameType;

		public static readonly int _altova_mi_altova_GroupNameType_altova_unnamed;

		public static readonly int _altova_mil_altova_GroupNameType;

		public static readonly int _altova_mif_altova_GroupNameType2;

		public static readonly int _altova_mil_altova_GroupNameType2;

		public static readonly int _altova_mif_altova_FamilyNameType;

		public static readonly int _altova_mi_altova_FamilyNameType_altova_unnamed;

		public static readonly int _altova_mil_altova_FamilyNameType;

		public static readonly int _altova_mif_altova_FamilyNameType2;

		public static readonly int _altova_mil_altova_FamilyNameType2;

		public static readonly int _altova_mif_altova_CriticalLevelType;

		public static readonly int _altova_mi_altova_CriticalLevelType_altova_unnamed;

		public static readonly int _altova_mil_altova_CriticalLevelType;

		public static readonly int _altova_mif_altova_CriticalLevelType2;

		public static readonly int _altova_mil_altova_CriticalLevelType2;

		public static readonly int _altova_mif_altova_ToleranceType3;

		public static readonly int _altova_mi_altova_ToleranceType3_altova_unnamed;

		public static readonly int _altova_mil_altova_ToleranceType3;

		public static readonly int _altova_mif_altova_ToleranceType4;

		public static readonly int _altova_mil_altova_ToleranceType4;

		public static readonly int _altova_mif_altova_IncotermType;

		public static readonly int _altova_mi_altova_IncotermType_altova_unnamed;

		public static readonly int _altova_mil_altova_IncotermType;

		public static readonly int _altova_mif_altova_CommentsType;

		public static readonly int _altova_mi_altova_CommentsType_altova_unnamed;

		public static readonly int _altova_mil_altova_CommentsType;

		public static readonly int _altova_mif_altova_CommentsType2;

		public static readonly int _altova_mil_altova_CommentsType2;

		public static readonly int _altova_mif_altova_RequisitionNumberType;

		public static readonly int _altova_mi_altova_RequisitionNumberType_altova_unnamed;

		public static readonly int _altova_mil_altova_RequisitionNumberType;

		public static readonly int _altova_mif_altova_RequisitionNumberType2;

		public static readonly int _altova_mil_altova_RequisitionNumberType2;

		public static readonly int _altova_mif_altova_AreaType;

		public static readonly int _altova_mi_altova_AreaType_altova_unnamed;

		public static readonly int _altova_mil_altova_AreaType;

		public static readonly int _altova_mif_altova_AreaType2;

		public static readonly int _altova_mil_altova_AreaType2;

		public static readonly int _altova_mif_altova_SpotBuyCauseType;

		public static readonly int _altova_mi_altova_SpotBuyCauseType_altova_unnamed;

		public static readonly int _altova_mil_altova_SpotBuyCauseType;

		public static readonly int _altova_mif_altova_SpotBuyCauseType2;

		public static readonly int _altova_mil_altova_SpotBuyCauseType2;

		public static readonly int _altova_mif_altova_OrderTypeType;

		public static readonly int _altova_mi_altova_OrderTypeType_altova_unnamed;

		public static readonly int _altova_mil_altova_OrderTypeType;

		public static readonly int _altova_mif_altova_OrderClassificationType;

		public static readonly int _altova_mi_altova_OrderClassificationType_altova_unnamed;

		public static readonly int _altova_mil_altova_OrderClassificationType;

		public static readonly int _altova_mif_altova_CostCenterNumberType;

		public static readonly int _altova_mi_altova_CostCenterNumberType_altova_unnamed;

		public static readonly int _altova_mil_altova_CostCenterNumberType;

		public static readonly int _altova_mif_altova_CostCenterNumberType2;

		public static readonly int _altova_mil_altova_CostCenterNumberType2;

		public static readonly int _altova_mif_altova_LedgerAccountNumberType;

		public static readonly int _altova_mi_altova_LedgerAccountNumberType_altova_unnamed;

		public static readonly int _altova_mil_altova_LedgerAccountNumberType;

		public static readonly int _altova_mif_altova_LedgerAccountNumberType2;

		public static readonly int _altova_mil_altova_LedgerAccountNumberType2;

		public static readonly int _altova_mif_altova_SubLedgerAccountNumberType;

		public static readonly int _altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed;

		public static readonly int _altova_mil_altova_SubLedgerAccountNumberType;

		public static readonly int _altova_mif_altova_SubLedgerAccountNumberType2;

		public static readonly int _altova_mil_altova_SubLedgerAccountNumberType2;

		public static readonly int _altova_mif_altova_WarehouseNumberType;

		public static readonly int _altova_mi_altova_WarehouseNumberType_altova_unnamed;

		public static readonly int _altova_mil_altova_WarehouseNumberType;

		public static readonly int _altova_mif_altova_WarehouseNumberType2;

		public static readonly int _altova_mil_altova_WarehouseNumberType2;

		public static readonly int _altova_mif_altova_MaterialItemsType;

		public static readonly int _altova_mi_altova_MaterialItemsType_altova_MaterialItem;

		public static readonly int _altova_mi_altova_MaterialItemsType_altova_Log2;

		public static readonly int _altova_mil_altova_MaterialItemsType;

		public static readonly int _altova_mif_altova_ServiceItemsType;

		public static readonly int _altova_mi_altova_ServiceItemsType_altova_ServiceItem;

		public static readonly int _altova_mi_altova_ServiceItemsType_altova_Log2;

		public static readonly int _altova_mil_altova_ServiceItemsType;

		public static readonly int _altova_mif_altova_CompanyNumberType3;

		public static readonly int _altova_mi_altova_CompanyNumberType3_altova_unnamed;

		public static readonly int _altova_mil_altova_CompanyNumberType3;

		public static readonly int _altova_mif_altova_CompanyNumberType4;

		public static readonly int _altova_mil_altova_CompanyNumberType4;

		public static readonly int _altova_mif_altova_OrderNumberType;

		public static readonly int _altova_mi_altova_OrderNumberType_altova_unnamed;

		public static readonly int _altova_mil_altova_OrderNumberType;

		public static readonly int _altova_mif_altova_OrderNumberType2;

		public static readonly int _altova_mil_altova_OrderNumberType2;

		public static readonly int _altova_mif_altova_UnitPriceType3;

		public static readonly int _altova_mi_altova_UnitPriceType3_altova_unnamed;

		public static readonly int _altova_mil_altova_UnitPriceType3;

		public static readonly int _altova_mif_altova_UnitPriceType4;

		public static readonly int _altova_mil_altova_UnitPriceType4;

		public static readonly int _altova_mif_altova_PUMQuantityType;

		public static readonly int _altova_mi_altova_PUMQuantityType_altova_unnamed;

		public static readonly int _altova_mil_altova_PUMQuantityType;

		public static readonly int _altova_mif_altova_PUMQuantityType2;

		public static readonly int _altova_mil_altova_PUMQuantityType2;

		public static readonly int _altova_mif_altova_CUMQuantityType;

		public static readonly int _altova_mi_altova_CUMQuantityType_altova_unnamed;

		public static readonly int _altova_mil_altova_CUMQuantityType;

		public static readonly int _altova_mif_altova_CUMQuantityType2;

		public static readonly int _altova_mil_altova_CUMQuantityType2;

		public static readonly int _altova_mif_altova_CommentsType3;

		public static readonly int _altova_mi_altova_CommentsType3_altova_unnamed;

		public static readonly int _altova_mil_altova_CommentsType3;

		public static readonly int _altova_mif_altova_CommentsType4;

		public static readonly int _altova_mil_altova_CommentsType4;

		public static readonly int _altova_mif_altova_EventTypeType;

		public static readonly int _altova_mi_altova_EventTypeType_altova_unnamed;

		public static readonly int _altova_mil_altova_EventTypeType;

		public static readonly int _altova_mif_altova_LogMessageType;

		public static readonly int _altova_mi_altova_LogMessageType_altova_unnamed;

		public static readonly int _altova_mil_altova_LogMessageType;

		public static readonly int _altova_mif_altova_ServiceTypeType;

		public static readonly int _altova_mi_altova_ServiceTypeType_altova_unnamed;

		public static readonly int _altova_mil_altova_ServiceTypeType;

		public static readonly int _altova_mif_altova_ServiceClassificationType;

		public static readonly int _altova_mi_altova_ServiceClassificationType_altova_unnamed;

		public static readonly int _altova_mil_altova_ServiceClassificationType;


		/// <summary>
		/// The xs member groups repeat the xs type order, each bracketed by an _altova_mif_xs_ and
		/// an _altova_mil_xs_ field. No single pair of fields opens or closes the member section as
		/// a whole, only each type's own pair.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_ENTITIES;

		public static readonly int _altova_mil_xs_altova_ENTITIES;


		public static readonly int _altova_mif_xs_altova_ENTITY;

		public static readonly int _altova_mil_xs_altova_ENTITY;


		public static readonly int _altova_mif_xs_altova_ID;

		public static readonly int _altova_mil_xs_altova_ID;


		public static readonly int _altova_mif_xs_altova_IDREF;

		public static readonly int _altova_mil_xs_altova_IDREF;


		public static readonly int _altova_mif_xs_altova_IDREFS;

		public static readonly int _altova_mil_xs_altova_IDREFS;


		public static readonly int _altova_mif_xs_altova_NCName;

		public static readonly int _altova_mil_xs_altova_NCName;


		public static readonly int _altova_mif_xs_altova_NMTOKEN;

		public static readonly int _altova_mil_xs_altova_NMTOKEN;


		public static readonly int _altova_mif_xs_altova_NMTOKENS;

		public static readonly int _altova_mil_xs_altova_NMTOKENS;


		public static readonly int _altova_mif_xs_altova_NOTATION;

		public static readonly int _altova_mil_xs_altova_NOTATION;


		public static readonly int _altova_mif_xs_altova_Name;

		public static readonly int _altova_mil_xs_altova_Name;


		public static readonly int _altova_mif_xs_altova_QName;

		public static readonly int _altova_mil_xs_altova_QName;


		public static readonly int _altova_mif_xs_altova_anySimpleType;

		public static readonly int _altova_mil_xs_altova_anySimpleType;


		public static readonly int _altova_mif_xs_altova_anyType;

		/// <summary>
		/// anyType is the only one of the 46 plain xs types whose group holds a member field.
		/// </summary>
		public static readonly int _altova_mi_xs_altova_anyType_altova_unnamed;

		public static readonly int _altova_mil_xs_altova_anyType;


		public static readonly int _altova_mif_xs_altova_anyURI;

		public static readonly int _altova_mil_xs_altova_anyURI;


		public static readonly int _altova_mif_xs_altova_base64Binary;

		public static readonly int _altova_mil_xs_altova_base64Binary;


		public static readonly int _altova_mif_xs_altova_boolean;

		public static readonly int _altova_mil_xs_altova_boolean;


		public static readonly int _altova_mif_xs_altova_byte2;

		public static readonly int _altova_mil_xs_altova_byte2;


		public static readonly int _altova_mif_xs_altova_date;

		public static readonly int _altova_mil_xs_altova_date;


		public static readonly int _altova_mif_xs_altova_dateTime;

		public static readonly int _altova_mil_xs_altova_dateTime;


		public static readonly int _altova_mif_xs_altova_decimal2;

		public static readonly int _altova_mil_xs_altova_decimal2;


		public static readonly int _altova_mif_xs_altova_double2;

		public static readonly int _altova_mil_xs_altova_double2;


		public static readonly int _altova_mif_xs_altova_duration;

		public static readonly int _altova_mil_xs_altova_duration;


		public static readonly int _altova_mif_xs_altova_float2;

		public static readonly int _altova_mil_xs_altova_float2;


		public static readonly int _altova_mif_xs_altova_gDay;

		public static readonly int _altova_mil_xs_altova_gDay;


		public static readonly int _altova_mif_xs_altova_gMonth;

		public static readonly int _altova_mil_xs_altova_gMonth;


		public static readonly int _altova_mif_xs_altova_gMonthDay;

		public static readonly int _altova_mil_xs_altova_gMonthDay;


		public static readonly int _altova_mif_xs_altova_gYear;

		public static readonly int _altova_mil_xs_altova_gYear;


		public static readonly int _altova_mif_xs_altova_gYearMonth;

		public static readonly int _altova_mil_xs_altova_gYearMonth;


		public static readonly int _altova_mif_xs_altova_hexBinary;

		public static readonly int _altova_mil_xs_altova_hexBinary;


		public static readonly int _altova_mif_xs_altova_int2;

		public static readonly int _altova_mil_xs_altova_int2;


		public static readonly int _altova_mif_xs_altova_integer;

		public static readonly int _altova_mil_xs_altova_integer;


		public static readonly int _altova_mif_xs_altova_language;

		public static readonly int _altova_mil_xs_altova_language;


		public static readonly int _altova_mif_xs_altova_long2;

		public static readonly int _altova_mil_xs_altova_long2;


		public static readonly int _altova_mif_xs_altova_negativeInteger;

		public static readonly int _altova_mil_xs_altova_negativeInteger;


		public static readonly int _altova_mif_xs_altova_nonNegativeInteger;

		public static readonly int _altova_mil_xs_altova_nonNegativeInteger;


		public static readonly int _altova_mif_xs_altova_nonPositiveInteger;

		public static readonly int _altova_mil_xs_altova_nonPositiveInteger;


		public static readonly int _altova_mif_xs_altova_normalizedString;

		public static readonly int _altova_mil_xs_altova_normalizedString;


		public static readonly int _altova_mif_xs_altova_positiveInteger;

		public static readonly int _altova_mil_xs_altova_positiveInteger;


		public static readonly int _altova_mif_xs_altova_short2;

		public static readonly int _altova_mil_xs_altova_short2;


		public static readonly int _altova_mif_xs_altova_string2;

		public static readonly int _altova_mil_xs_altova_string2;


		public static readonly int _altova_mif_xs_altova_time;

		public static readonly int _altova_mil_xs_altova_time;


		public static readonly int _altova_mif_xs_altova_token;

		public static readonly int _altova_mil_xs_altova_token;


		public static readonly int _altova_mif_xs_altova_unsignedByte;

		public static readonly int _altova_mil_xs_altova_unsignedByte;


		public static readonly int _altova_mif_xs_altova_unsignedInt;

		public static readonly int _altova_mil_xs_altova_unsignedInt;


		public static readonly int _altova_mif_xs_altova_unsignedLong;

		public static readonly int _altova_mil_xs_altova_unsignedLong;


		public static readonly int _altova_mif_xs_altova_unsignedShort;

		public static readonly int _altova_mil_xs_altova_unsignedShort;


		/// <summary>
		/// These last eight xs groups each hold one unnamed member. They correspond to the eight
		/// Type-suffixed names that close the xs type block.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_base64BinaryType;

		public static readonly int _altova_mi_xs_altova_base64BinaryType_altova_unnamed;

		public static readonly int _altova_mil_xs_altova_base64BinaryType;


		public static readonly int _altova_mif_xs_altova_stringType;

		public static readonly int _altova_mi_xs_altova_stringType_altova_unnamed;

		public static readonly int _altova_mil_xs_altova_stringType;


		public static readonly int _altova_mif_xs_altova_booleanType;

		public static readonly int _altova_mi_xs_altova_booleanType_altova_unnamed;

		public static readonly int _altova_mil_xs_altova_booleanType;


		public static readonly int _altova_mif_xs_altova_integerType;

		public static readonly int _altova_mi_xs_altova_integerType_altova_unnamed;

		public static readonly int _altova_mil_xs_altova_integerType;


		public static readonly int _altova_mif_xs_altova_dateType;

		public static readonly int _altova_mi_xs_altova_dateType_altova_unnamed;

		public static readonly int _altova_mil_xs_altova_dateType;


		public static readonly int _altova_mif_xs_altova_intType;

		public static readonly int _altova_mi_xs_altova_intType_altova_unnamed;

		public static readonly int _altova_mil_xs_altova_intType;


		public static readonly int _altova_mif_xs_altova_dateTimeType;

		public static readonly int _altova_mi_xs_altova_dateTimeType_altova_unnamed;

		public static readonly int _altova_mil_xs_altova_dateTimeType;


		public static readonly int _altova_mif_xs_altova_decimalType;

		public static readonly int _altova_mi_xs_altova_decimalType_altova_unnamed;

		/// <summary>
		/// _altova_mil_xs_altova_decimalType is the last int field; the binder and the namespaces,
		/// types and members arrays follow it. Those four are static but not readonly, so code with
		/// access to the class can assign them at any time. The arrays' elements can also be
		/// replaced without reassigning the arrays.
		/// </summary>
		public static readonly int _altova_mil_xs_altova_decimalType;


		// Binder

		public static Altova.TypeInfo.InfoBinderInterface binder;


		// Table of namespaces

		public static Altova.TypeInfo.NamespaceInfo[] namespaces;


		// Table of types

		public static Altova.TypeInfo.TypeInfo[] types;


		// Table of members

		public static Altova.TypeInfo.MemberInfo[] members;
	}

	#endregion
}
