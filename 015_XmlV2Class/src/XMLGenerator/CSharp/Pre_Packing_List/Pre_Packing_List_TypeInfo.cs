/*
 * Declares a large set of public readonly static int fields together with four public static
 * tables typed from Altova.TypeInfo: a binder, a namespace array, a type array and a member array.
 * The int fields form three kinds of declaration: a flat run with a ti prefix followed by one
 * name, six standalone scalars, and a long sequence of groups. In each group a mil field opens the
 * group, zero or more mi fields follow, each named after the owner and then a member, and a mif
 * field closes it. Only static initialization of the class can set the readonly ints, so their
 * values are fixed once the type is initialized and every reader sees the same values. The four
 * tables are not readonly, so any code with access can replace them, and because they are static
 * all users share one copy.
 */
namespace XmlV2Class.Pre_Packing_List
{
	public partial class Pre_Packing_List_TypeInfo
	{
		/// <summary>
		/// This run of 233 fields goes from AttachedDocument to ServiceClassificationType, and the
		/// run with the xs infix follows it. No declaration here has an initializer, so each value
		/// comes from static initialization of the class. After that, readonly blocks every write,
		/// so a value read once stays valid for as long as the type is loaded. Each name in this
		/// run appears again below as a mil/mif group, and the groups follow the same order. When a
		/// name is added or removed, comparing the two lists shows whether both places were
		/// updated.
		/// </summary>
		public readonly static int _altova_ti_altova_AttachedDocument;
		public readonly static int _altova_ti_altova_ChargeType;
		public readonly static int _altova_ti_altova_CompanyKind;
		public readonly static int _altova_ti_altova_CompanyLocation;
		/// <summary>
		/// ContainerType and ContainersType, declared further down, are separate public fields
		/// whose names differ by a single letter. Code that reads one of them by name must use the
		/// exact spelling, because swapping them compiles without error and silently reads a
		/// different value. The same applies to their mil/mif groups below. The ContainerType group
		/// has nine member fields, while the ContainersType group has only Container and Log2.
		/// </summary>
		public readonly static int _altova_ti_altova_ContainerType;
		public readonly static int _altova_ti_altova_CostType;
		public readonly static int _altova_ti_altova_Currency;
		public readonly static int _altova_ti_altova_Description;
		public readonly static int _altova_ti_altova_Dimension;
		/// <summary>
		/// Entity, EntitiesType and the member field Entity2 inside CompanyType are three distinct
		/// identifiers. Because every one of them is a plain int, the compiler cannot tell a caller
		/// that it passed the wrong one, so a reference to any of them has to be checked by its
		/// full name.
		/// </summary>
		public readonly static int _altova_ti_altova_Entity;
		public readonly static int _altova_ti_altova_EventType;
		public readonly static int _altova_ti_altova_Incoterm;
		public readonly static int _altova_ti_altova_InvoiceAuthorizationStatus;
		public readonly static int _altova_ti_altova_InvoiceStatus;
		public readonly static int _altova_ti_altova_InvoiceType;
		public readonly static int _altova_ti_altova_ItemType;
		public readonly static int _altova_ti_altova_Location;
		public readonly static int _altova_ti_altova_Log;
		public readonly static int _altova_ti_altova_LogMessage;
		public readonly static int _altova_ti_altova_Measure;
		public readonly static int _altova_ti_altova_MeasureType;
		public readonly static int _altova_ti_altova_MeasureUnit;
		public readonly static int _altova_ti_altova_MethodOfValuation;
		public readonly static int _altova_ti_altova_MinimumType;
		public readonly static int _altova_ti_altova_NotificationType;
		public readonly static int _altova_ti_altova_OperationType;
		public readonly static int _altova_ti_altova_OrderClassification;
		public readonly static int _altova_ti_altova_OrderType;
		public readonly static int _altova_ti_altova_OwnType;
		/// <summary>
		/// Package, PackageType and PackageUseType are consecutive here, and a separate
		/// PackageUseTypeType appears later in the run. Each has its own field and its own group
		/// below. The Package group has fourteen members and the PackageType group has three (Code,
		/// Active, Name). The PackageUseType group has no members, while the PackageUseTypeType
		/// group has a single unnamed member.
		/// </summary>
		public readonly static int _altova_ti_altova_Package;
		public readonly static int _altova_ti_altova_PackageType;
		public readonly static int _altova_ti_altova_PackageUseType;
		public readonly static int _altova_ti_altova_PackingListItem;
		public readonly static int _altova_ti_altova_PackingListItemReference;
		public readonly static int _altova_ti_altova_PartBySupplier;
		public readonly static int _altova_ti_altova_PartModel;
		public readonly static int _altova_ti_altova_PaymentType;
		/// <summary>
		/// The first 66 names, from AttachedDocument to VendorType, are in ordinal character order.
		/// That order is why PaymentType comes before Payment_Term and Purchase_Order_Item comes
		/// after PurchaseOrderHeader: the underscore has a higher code than any letter. Keeping new
		/// entries in the same ordinal position makes it easier to match this run against the
		/// groups below.
		/// </summary>
		public readonly static int _altova_ti_altova_Payment_Term;
		/// <summary>
		/// PrePackingList here and Pre_Packing_List further down are different fields whose names
		/// differ only by underscores. The PrePackingList group has five members (Number, Closed,
		/// CreatedDate, Company, Items). The Pre_Packing_List group has eleven members, which are
		/// the container-style members from Containers to Services. Picking one for the other
		/// compiles without complaint.
		/// </summary>
		public readonly static int _altova_ti_altova_PrePackingList;
		public readonly static int _altova_ti_altova_PrePackingListItem;
		public readonly static int _altova_ti_altova_PurchaseInvoiceMaterialItem;
		public readonly static int _altova_ti_altova_PurchaseInvoiceMaterialItemReference;
		public readonly static int _altova_ti_altova_PurchaseOrderHeader;
		public readonly static int _altova_ti_altova_Purchase_Order_Item;
		public readonly static int _altova_ti_altova_Purchase_Order_Item_Reference;
		public readonly static int _altova_ti_altova_ReceptionCondition;
		public readonly static int _altova_ti_altova_RelationType;
		public readonly static int _altova_ti_altova_ReleaseOrderType;
		public readonly static int _altova_ti_altova_Release_Item;
		public readonly static int _altova_ti_altova_Release_ItemReference;
		public readonly static int _altova_ti_altova_Result;
		public readonly static int _altova_ti_altova_RouteType;
		public readonly static int _altova_ti_altova_Service;
		public readonly static int _altova_ti_altova_ServiceBySupplier;
		public readonly static int _altova_ti_altova_ServiceClassification;
		public readonly static int _altova_ti_altova_ServiceType;
		public readonly static int _altova_ti_altova_Service_Item;
		public readonly static int _altova_ti_altova_Service_Item_Reference;
		public readonly static int _altova_ti_altova_TransportServiceType;
		/// <summary>
		/// TransportType, the later TransportTypeType, and the member field TransportType2 in the
		/// ContainerType and PartBySupplier groups are all separate identifiers. The TransportType
		/// group has no members, and the TransportTypeType group has one unnamed member. Renaming
		/// any of them affects every reference to that exact name, because these are public static
		/// fields.
		/// </summary>
		public readonly static int _altova_ti_altova_TransportType;
		public readonly static int _altova_ti_altova_TypeEntity;
		public readonly static int _altova_ti_altova_TypeOfMaterial;
		public readonly static int _altova_ti_altova_UpdateType;
		public readonly static int _altova_ti_altova_UsageType;
		public readonly static int _altova_ti_altova_User;
		public readonly static int _altova_ti_altova_VendorType;
		/// <summary>
		/// From here on the run no longer follows the ordinal order of the first part. It starts
		/// with Pre_Packing_List, then the names ending in Type that belong to its members
		/// (ContainersType to ServicesType), and then the names used by those members' own members.
		/// The groups below follow exactly this sequence, so an insertion here needs an insertion
		/// at the matching point below to keep the two lists aligned.
		/// </summary>
		public readonly static int _altova_ti_altova_Pre_Packing_List;
		public readonly static int _altova_ti_altova_ContainersType;
		public readonly static int _altova_ti_altova_CurrenciesType;
		public readonly static int _altova_ti_altova_EntitiesType;
		/// <summary>
		/// CompanyType through CompanyType5 are five unrelated fields whose names differ only in
		/// the trailing digit. Their groups also differ. CompanyType holds CompanyNumber, Entity2
		/// and Log2. CompanyType2 holds ParentCompanyNumber, CompanyNumber, Location2 and Log2.
		/// CompanyType3 holds CompanyNumber, Packages and Log2. CompanyType4 holds CompanyNumber,
		/// PartModel2 and Log2. CompanyType5 holds CompanyNumber, Service2 and Log2. A reference to
		/// one of them therefore cannot be replaced by another number without changing which member
		/// set it refers to.
		/// </summary>
		public readonly static int _altova_ti_altova_CompanyType;
		public readonly static int _altova_ti_altova_LocationsType;
		public readonly static int _altova_ti_altova_CompanyType2;
		public readonly static int _altova_ti_altova_PackageSettingsType;
		public readonly static int _altova_ti_altova_CompanyType3;
		public readonly static int _altova_ti_altova_PartsModelsType;
		public readonly static int _altova_ti_altova_CompanyType4;
		public readonly static int _altova_ti_altova_Payment_TermsType;
		public readonly static int _altova_ti_altova_PrePackingListsType;
		public readonly static int _altova_ti_altova_PurchaseOrdersType;
		public readonly static int _altova_ti_altova_ServicesType;
		public readonly static int _altova_ti_altova_CompanyType5;
		public readonly static int _altova_ti_altova_TransportTypeType;
		/// <summary>
		/// Names from CorporateNumberType to ShortNameType2 run in the same order as the Entity
		/// member fields from CorporateNumber to ShortName, and TypeEntityType sits where Type2
		/// sits in that group. Most names come as a pair: a base name whose group has one unnamed
		/// member, and a name with a 2 suffix whose group has none. The pair CorporateNumberType
		/// and CorporateNumberType2 is the first example.
		/// </summary>
		public readonly static int _altova_ti_altova_CorporateNumberType;
		public readonly static int _altova_ti_altova_CorporateNumberType2;
		public readonly static int _altova_ti_altova_CompanyNameType;
		public readonly static int _altova_ti_altova_CompanyNameType2;
		public readonly static int _altova_ti_altova_AddressType;
		public readonly static int _altova_ti_altova_AddressType2;
		public readonly static int _altova_ti_altova_ISOCountryType;
		public readonly static int _altova_ti_altova_ISOCountryType2;
		public readonly static int _altova_ti_altova_ISOStateType;
		public readonly static int _altova_ti_altova_ISOStateType2;
		public readonly static int _altova_ti_altova_ISOCityType;
		public readonly static int _altova_ti_altova_ISOCityType2;
		public readonly static int _altova_ti_altova_ZIPCodeType;
		public readonly static int _altova_ti_altova_ZIPCodeType2;
		public readonly static int _altova_ti_altova_PhoneNumber1Type;
		public readonly static int _altova_ti_altova_PhoneNumber1Type2;
		public readonly static int _altova_ti_altova_PhoneNumber2Type;
		public readonly static int _altova_ti_altova_PhoneNumber2Type2;
		public readonly static int _altova_ti_altova_FaxType;
		public readonly static int _altova_ti_altova_FaxType2;
		public readonly static int _altova_ti_altova_TaxidType;
		public readonly static int _altova_ti_altova_TaxidType2;
		public readonly static int _altova_ti_altova_UrlType;
		public readonly static int _altova_ti_altova_UrlType2;
		public readonly static int _altova_ti_altova_UrllogoType;
		public readonly static int _altova_ti_altova_UrllogoType2;
		public readonly static int _altova_ti_altova_eMailType;
		public readonly static int _altova_ti_altova_eMailType2;
		public readonly static int _altova_ti_altova_ContactNameType;
		public readonly static int _altova_ti_altova_ContactNameType2;
		/// <summary>
		/// TypeEntityType has no 2-suffixed partner, unlike the names on either side of it. The
		/// same holds for CompanyKindType, PackageUseTypeType, RelationTypeType,
		/// MethodOfValuationType, ItemTypeType, TypeOfMaterialType, IncotermType, OrderTypeType,
		/// OrderClassificationType, EventTypeType, LogMessageType, ServiceTypeType and
		/// ServiceClassificationType. Each of these has exactly one unnamed member in its group
		/// below.
		/// </summary>
		public readonly static int _altova_ti_altova_TypeEntityType;
		public readonly static int _altova_ti_altova_ShortNameType;
		public readonly static int _altova_ti_altova_ShortNameType2;
		public readonly static int _altova_ti_altova_CompanyKindType;
		public readonly static int _altova_ti_altova_DescriptionType;
		public readonly static int _altova_ti_altova_DescriptionType2;
		/// <summary>
		/// AddressType3 and AddressType4 continue the numbering that AddressType and AddressType2
		/// began, and the ISOCountryType, ISOStateType, ISOCityType and ZIPCodeType names that
		/// follow do the same. These are separate fields from the first pair, not aliases. As with
		/// the first pair, the odd-numbered group has one unnamed member and the even-numbered
		/// group has none.
		/// </summary>
		public readonly static int _altova_ti_altova_AddressType3;
		public readonly static int _altova_ti_altova_AddressType4;
		public readonly static int _altova_ti_altova_ISOCountryType3;
		public readonly static int _altova_ti_altova_ISOCountryType4;
		public readonly static int _altova_ti_altova_ISOStateType3;
		public readonly static int _altova_ti_altova_ISOStateType4;
		public readonly static int _altova_ti_altova_ISOCityType3;
		public readonly static int _altova_ti_altova_ISOCityType4;
		public readonly static int _altova_ti_altova_ZIPCodeType3;
		public readonly static int _altova_ti_altova_ZIPCodeType4;
		public readonly static int _altova_ti_altova_DefaultType;
		public readonly static int _altova_ti_altova_DefaultType2;
		public readonly static int _altova_ti_altova_LogTextType;
		public readonly static int _altova_ti_altova_LogTextType2;
		public readonly static int _altova_ti_altova_PackageUseTypeType;
		/// <summary>
		/// CapacityType through WarehouseNumberType2 keep the same base/2 pairing. The paired names
		/// are grouped roughly by the member that uses them, so CompanyNumberType up to
		/// ExtraSupplierDataType2 sit in the same order as the PartBySupplier member fields
		/// CompanyNumber, CompanyPartNumber, SupplierNumber, SupplierPartNumber and the later ones.
		/// When a member is added to that group, a new name would have to fit into this sequence.
		/// </summary>
		public readonly static int _altova_ti_altova_CapacityType;
		public readonly static int _altova_ti_altova_CapacityType2;
		public readonly static int _altova_ti_altova_ActiveType;
		public readonly static int _altova_ti_altova_ActiveType2;
		public readonly static int _altova_ti_altova_CompanyNumberType;
		public readonly static int _altova_ti_altova_CompanyNumberType2;
		public readonly static int _altova_ti_altova_CompanyPartNumberType;
		public readonly static int _altova_ti_altova_CompanyPartNumberType2;
		public readonly static int _altova_ti_altova_SupplierNumberType;
		public readonly static int _altova_ti_altova_SupplierNumberType2;
		public readonly static int _altova_ti_altova_SupplierPartNumberType;
		public readonly static int _altova_ti_altova_SupplierPartNumberType2;
		public readonly static int _altova_ti_altova_DescriptionType3;
		public readonly static int _altova_ti_altova_DescriptionType4;
		public readonly static int _altova_ti_altova_RelationTypeType;
		public readonly static int _altova_ti_altova_MethodOfValuationType;
		public readonly static int _altova_ti_altova_UnitPriceType;
		public readonly static int _altova_ti_altova_UnitPriceType2;
		public readonly static int _altova_ti_altova_HTSSupplierType;
		public readonly static int _altova_ti_altova_HTSSupplierType2;
		public readonly static int _altova_ti_altova_DedicatedTimeType;
		public readonly static int _altova_ti_altova_DedicatedTimeType2;
		public readonly static int _altova_ti_altova_TransitTimeType;
		public readonly static int _altova_ti_altova_TransitTimeType2;
		public readonly static int _altova_ti_altova_HandlingTimeType;
		public readonly static int _altova_ti_altova_HandlingTimeType2;
		public readonly static int _altova_ti_altova_ToleranceType;
		public readonly static int _altova_ti_altova_ToleranceType2;
		public readonly static int _altova_ti_altova_AssignedPercentageType;
		public readonly static int _altova_ti_altova_AssignedPercentageType2;
		public readonly static int _altova_ti_altova_LineNumberType;
		public readonly static int _altova_ti_altova_LineNumberType2;
		public readonly static int _altova_ti_altova_SOLMERENCodeType;
		public readonly static int _altova_ti_altova_SOLMERENCodeType2;
		public readonly static int _altova_ti_altova_RevType;
		public readonly static int _altova_ti_altova_RevType2;
		public readonly static int _altova_ti_altova_StatusType;
		public readonly static int _altova_ti_altova_StatusType2;
		public readonly static int _altova_ti_altova_ExtraSupplierDataType;
		public readonly static int _altova_ti_altova_ExtraSupplierDataType2;
		/// <summary>
		/// PackageSettingsType2 breaks the base/2 pattern described above. Its group has two real
		/// members, Package2 and Log2, rather than being empty. The earlier PackageSettingsType
		/// group has Company and Log2. A 2 suffix on its own therefore says nothing about how many
		/// members a group has, so check the group itself before relying on it.
		/// </summary>
		public readonly static int _altova_ti_altova_PackageSettingsType2;
		public readonly static int _altova_ti_altova_CompanyPartNumberType3;
		public readonly static int _altova_ti_altova_CompanyPartNumberType4;
		public readonly static int _altova_ti_altova_ItemTypeType;
		/// <summary>
		/// ISOCountryType5 and ISOCountryType6 bring the count of ISOCountry names to six.
		/// ISOCountryType, ISOCountryType3 and ISOCountryType5 each have one unnamed member, and
		/// the even-numbered ones have none. The digit alone separates them, so a reference to the
		/// wrong number still compiles and simply reads a different value.
		/// </summary>
		public readonly static int _altova_ti_altova_ISOCountryType5;
		public readonly static int _altova_ti_altova_ISOCountryType6;
		public readonly static int _altova_ti_altova_HTSPlantType;
		public readonly static int _altova_ti_altova_HTSPlantType2;
		public readonly static int _altova_ti_altova_TypeOfMaterialType;
		public readonly static int _altova_ti_altova_SerialNumberType;
		public readonly static int _altova_ti_altova_SerialNumberType2;
		public readonly static int _altova_ti_altova_ProjectNameType;
		public readonly static int _altova_ti_altova_ProjectNameType2;
		public readonly static int _altova_ti_altova_GroupNameType;
		public readonly static int _altova_ti_altova_GroupNameType2;
		public readonly static int _altova_ti_altova_FamilyNameType;
		public readonly static int _altova_ti_altova_FamilyNameType2;
		public readonly static int _altova_ti_altova_CriticalLevelType;
		public readonly static int _altova_ti_altova_CriticalLevelType2;
		public readonly static int _altova_ti_altova_ToleranceType3;
		public readonly static int _altova_ti_altova_ToleranceType4;
		/// <summary>
		/// ItemsType, MaterialItemsType and ServiceItemsType are container names whose groups each
		/// have a content member followed by Log2: Item, MaterialItem and ServiceItem respectively.
		/// In shape they resemble the container groups near Pre_Packing_List, not the base/2 pairs
		/// around them.
		/// </summary>
		public readonly static int _altova_ti_altova_ItemsType;
		public readonly static int _altova_ti_altova_IncotermType;
		public readonly static int _altova_ti_altova_CommentsType;
		public readonly static int _altova_ti_altova_CommentsType2;
		public readonly static int _altova_ti_altova_RequisitionNumberType;
		public readonly static int _altova_ti_altova_RequisitionNumberType2;
		public readonly static int _altova_ti_altova_AreaType;
		public readonly static int _altova_ti_altova_AreaType2;
		public readonly static int _altova_ti_altova_SpotBuyCauseType;
		public readonly static int _altova_ti_altova_SpotBuyCauseType2;
		public readonly static int _altova_ti_altova_OrderTypeType;
		public readonly static int _altova_ti_altova_OrderClassificationType;
		public readonly static int _altova_ti_altova_CostCenterNumberType;
		public readonly static int _altova_ti_altova_CostCenterNumberType2;
		public readonly static int _altova_ti_altova_LedgerAccountNumberType;
		public readonly static int _altova_ti_altova_LedgerAccountNumberType2;
		public readonly static int _altova_ti_altova_SubLedgerAccountNumberType;
		public readonly static int _altova_ti_altova_SubLedgerAccountNumberType2;
		public readonly static int _altova_ti_altova_WarehouseNumberType;
		public readonly static int _altova_ti_altova_WarehouseNumberType2;
		public readonly static int _altova_ti_altova_MaterialItemsType;
		public readonly static int _altova_ti_altova_ServiceItemsType;
		public readonly static int _altova_ti_altova_CompanyNumberType3;
		public readonly static int _altova_ti_altova_CompanyNumberType4;
		public readonly static int _altova_ti_altova_OrderNumberType;
		public readonly static int _altova_ti_altova_OrderNumberType2;
		public readonly static int _altova_ti_altova_UnitPriceType3;
		public readonly static int _altova_ti_altova_UnitPriceType4;
		public readonly static int _altova_ti_altova_PUMQuantityType;
		public readonly static int _altova_ti_altova_PUMQuantityType2;
		public readonly static int _altova_ti_altova_CUMQuantityType;
		public readonly static int _altova_ti_altova_CUMQuantityType2;
		public readonly static int _altova_ti_altova_CommentsType3;
		public readonly static int _altova_ti_altova_CommentsType4;
		public readonly static int _altova_ti_altova_EventTypeType;
		public readonly static int _altova_ti_altova_LogMessageType;
		public readonly static int _altova_ti_altova_ServiceTypeType;
		public readonly static int _altova_ti_altova_ServiceClassificationType;
		/// <summary>
		/// This is a separate run of 54 fields with an xs infix, placed after the 233 plain ones.
		/// Most of the names after xs_altova_ match XML Schema built-in datatype names, such as
		/// NMTOKENS, gYearMonth and nonNegativeInteger. The run starts in ordinal order from
		/// ENTITIES to unsignedShort and ends with eight names ending in Type (base64BinaryType to
		/// decimalType). Each name also has its own mil/mif group at the end of the group list, in
		/// the same order.
		/// </summary>
		public readonly static int _altova_ti_xs_altova_ENTITIES;
		public readonly static int _altova_ti_xs_altova_ENTITY;
		public readonly static int _altova_ti_xs_altova_ID;
		public readonly static int _altova_ti_xs_altova_IDREF;
		public readonly static int _altova_ti_xs_altova_IDREFS;
		public readonly static int _altova_ti_xs_altova_NCName;
		public readonly static int _altova_ti_xs_altova_NMTOKEN;
		public readonly static int _altova_ti_xs_altova_NMTOKENS;
		public readonly static int _altova_ti_xs_altova_NOTATION;
		public readonly static int _altova_ti_xs_altova_Name;
		public readonly static int _altova_ti_xs_altova_QName;
		public readonly static int _altova_ti_xs_altova_anySimpleType;
		public readonly static int _altova_ti_xs_altova_anyType;
		public readonly static int _altova_ti_xs_altova_anyURI;
		public readonly static int _altova_ti_xs_altova_base64Binary;
		public readonly static int _altova_ti_xs_altova_boolean;
		/// <summary>
		/// byte2, decimal2, double2, float2, int2, long2, short2 and string2 carry a 2 suffix, and
		/// no field with the unsuffixed form exists in the class. Code must use the suffixed
		/// identifier exactly as written. The other names in this run, such as boolean, integer,
		/// date and time, appear without a suffix.
		/// </summary>
		public readonly static int _altova_ti_xs_altova_byte2;
		public readonly static int _altova_ti_xs_altova_date;
		public readonly static int _altova_ti_xs_altova_dateTime;
		public readonly static int _altova_ti_xs_altova_decimal2;
		public readonly static int _altova_ti_xs_altova_double2;
		public readonly static int _altova_ti_xs_altova_duration;
		public readonly static int _altova_ti_xs_altova_float2;
		public readonly static int _altova_ti_xs_altova_gDay;
		public readonly static int _altova_ti_xs_altova_gMonth;
		public readonly static int _altova_ti_xs_altova_gMonthDay;
		public readonly static int _altova_ti_xs_altova_gYear;
		public readonly static int _altova_ti_xs_altova_gYearMonth;
		public readonly static int _altova_ti_xs_altova_hexBinary;
		public readonly static int _altova_ti_xs_altova_int2;
		public readonly static int _altova_ti_xs_altova_integer;
		public readonly static int _altova_ti_xs_altova_language;
		public readonly static int _altova_ti_xs_altova_long2;
		public readonly static int _altova_ti_xs_altova_negativeInteger;
		public readonly static int _altova_ti_xs_altova_nonNegativeInteger;
		public readonly static int _altova_ti_xs_altova_nonPositiveInteger;
		public readonly static int _altova_ti_xs_altova_normalizedString;
		public readonly static int _altova_ti_xs_altova_positiveInteger;
		public readonly static int _altova_ti_xs_altova_short2;
		public readonly static int _altova_ti_xs_altova_string2;
		public readonly static int _altova_ti_xs_altova_time;
		public readonly static int _altova_ti_xs_altova_token;
		public readonly static int _altova_ti_xs_altova_unsignedByte;
		public readonly static int _altova_ti_xs_altova_unsignedInt;
		public readonly static int _altova_ti_xs_altova_unsignedLong;
		public readonly static int _altova_ti_xs_altova_unsignedShort;
		/// <summary>
		/// base64BinaryType, stringType, booleanType, integerType, dateType, intType, dateTimeType
		/// and decimalType are distinct from base64Binary, string2, boolean, integer, date, int2,
		/// dateTime and decimal2 earlier in this run. Each of these eight groups below has one
		/// unnamed member, while the matching plain entries have no member fields. The two
		/// spellings are therefore not interchangeable.
		/// </summary>
		public readonly static int _altova_ti_xs_altova_base64BinaryType;
		public readonly static int _altova_ti_xs_altova_stringType;
		public readonly static int _altova_ti_xs_altova_booleanType;
		public readonly static int _altova_ti_xs_altova_integerType;
		public readonly static int _altova_ti_xs_altova_dateType;
		public readonly static int _altova_ti_xs_altova_intType;
		public readonly static int _altova_ti_xs_altova_dateTimeType;
		public readonly static int _altova_ti_xs_altova_decimalType;

		/// <summary>
		/// Six scalars that sit outside both the ti run and the groups. Two of them carry an xs
		/// suffix, which mirrors how the xs run is separated from the plain run. Like every int
		/// here they are readonly and static, so their values are fixed once the class finishes
		/// static initialization and are the same for every caller.
		/// </summary>
		public readonly static int _altova_ni;
		public readonly static int _altova_ni_xs;
		public readonly static int _altova_til;
		public readonly static int _altova_tif;
		public readonly static int _altova_til_xs;
		public readonly static int _altova_tif_xs;

		/// <summary>
		/// From here to the xs groups, each name from the ti run gets a group. A mil field comes
		/// first, then zero or more mi fields named with the owner and then the member name, and
		/// then a mif field. The mil and mif fields carry the owner name only, so in code any group
		/// can be found by its mil or mif name. Declaration order has no effect at run time because
		/// none of these fields has an initializer.
		/// </summary>
		public readonly static int _altova_mil_altova_AttachedDocument;
		/// <summary>
		/// The mi fields under AttachedDocument are FileName, DocumentFile, DocumentType and
		/// Description2. Each name repeats the owner, so the same member name under a different
		/// owner is a different field. For example, Description2 exists separately under
		/// AttachedDocument, ContainerType, Location and several other groups, and each of those is
		/// its own public int.
		/// </summary>
		public readonly static int _altova_mi_altova_AttachedDocument_altova_FileName;
		public readonly static int _altova_mi_altova_AttachedDocument_altova_DocumentFile;
		public readonly static int _altova_mi_altova_AttachedDocument_altova_DocumentType;
		/// <summary>
		/// The 2 suffix here, as on Location2, Dimension2, Type2, Log2 and others, is part of the
		/// member name. No unsuffixed Description member field exists in this group. The ti name
		/// Description and its group both lack the suffix, so the member field and the type field
		/// cannot be confused by name.
		/// </summary>
		public readonly static int _altova_mi_altova_AttachedDocument_altova_Description2;
		public readonly static int _altova_mif_altova_AttachedDocument;

		/// <summary>
		/// ChargeType has a mil and a mif field and nothing between them. Many groups look like
		/// this, including CompanyKind, CostType, EventType, Incoterm, the Invoice names, ItemType,
		/// and others down to VendorType. A maintainer adding a member field to such a group has to
		/// place it between the two fields, so the group keeps the same opening and closing shape
		/// as the others.
		/// </summary>
		public readonly static int _altova_mil_altova_ChargeType;
		public readonly static int _altova_mif_altova_ChargeType;

		public readonly static int _altova_mil_altova_CompanyKind;
		public readonly static int _altova_mif_altova_CompanyKind;

		public readonly static int _altova_mil_altova_CompanyLocation;
		/// <summary>
		/// CompanyLocation holds two members, Company and Location2. Company as a member name also
		/// appears under PrePackingList, PurchaseOrderHeader, EntitiesType, LocationsType,
		/// PackageSettingsType, PartsModelsType and ServicesType. Each of those is a separate field
		/// because the owner is part of the name.
		/// </summary>
		public readonly static int _altova_mi_altova_CompanyLocation_altova_Company;
		public readonly static int _altova_mi_altova_CompanyLocation_altova_Location2;
		public readonly static int _altova_mif_altova_CompanyLocation;

		public readonly static int _altova_mil_altova_ContainerType;
		/// <summary>
		/// The ContainerType group has nine members: Dimension2, Volumen, MAXWeight, TareWeight,
		/// Diameter, Name, Code, Description2 and TransportType2. Each member name is kept exactly
		/// as declared, including its capitalization, because callers refer to these public fields
		/// by those names.
		/// </summary>
		public readonly static int _altova_mi_altova_ContainerType_altova_Dimension2;
		public readonly static int _altova_mi_altova_ContainerType_altova_Volumen;
		public readonly static int _altova_mi_altova_ContainerType_altova_MAXWeight;
		public readonly static int _altova_mi_altova_ContainerType_altova_TareWeight;
		public readonly static int _altova_mi_altova_ContainerType_altova_Diameter;
		public readonly static int _altova_mi_altova_ContainerType_altova_Name;
		public readonly static int _altova_mi_altova_ContainerType_altova_Code;
		public readonly static int _altova_mi_altova_ContainerType_altova_Description2;
		public readonly static int _altova_mi_altova_ContainerType_altova_TransportType2;
		public readonly static int _altova_mif_altova_ContainerType;

		public readonly static int _altova_mil_altova_CostType;
		public readonly static int _altova_mif_altova_CostType;

		public readonly static int _altova_mil_altova_Currency;
		/// <summary>
		/// Currency has Name, ISOCodeCountry, ISOCode and Active. MeasureUnit, further down, also
		/// has a Name and an ISOCode member. These are different fields from the Currency ones even
		/// though the member part of the name is identical.
		/// </summary>
		public readonly static int _altova_mi_altova_Currency_altova_Name;
		public readonly static int _altova_mi_altova_Currency_altova_ISOCodeCountry;
		public readonly static int _altova_mi_altova_Currency_altova_ISOCode;
		public readonly static int _altova_mi_altova_Currency_altova_Active;
		public readonly static int _altova_mif_altova_Currency;

		public readonly static int _altova_mil_altova_Description;
		public readonly static int _altova_mi_altova_Description_altova_DisplayDescription;
		public readonly static int _altova_mi_altova_Description_altova_Culture;
		public readonly static int _altova_mif_altova_Description;

		public readonly static int _altova_mil_altova_Dimension;
		/// <summary>
		/// Dimension lists Width, Height and then Length. Several other groups hold a member named
		/// Dimension2, among them ContainerType, Package, PackingListItem, PartBySupplier and
		/// PartModel. Those fields belong to their own groups, not to this one.
		/// </summary>
		public readonly static int _altova_mi_altova_Dimension_altova_Width;
		public readonly static int _altova_mi_altova_Dimension_altova_Height;
		public readonly static int _altova_mi_altova_Dimension_altova_Length;
		public readonly static int _altova_mif_altova_Dimension;

		public readonly static int _altova_mil_altova_Entity;
		/// <summary>
		/// Entity is one of the larger groups, with 21 member fields from CompanyNumber to
		/// Location2. The run from CorporateNumber to ShortName follows the same order as the ti
		/// names from CorporateNumberType to ShortNameType2, with Type2 at the position of
		/// TypeEntityType. BusinessOrderType, Active and Location2 come after ShortName and have no
		/// similarly named neighbour in that ti run.
		/// </summary>
		public readonly static int _altova_mi_altova_Entity_altova_CompanyNumber;
		public readonly static int _altova_mi_altova_Entity_altova_CorporateNumber;
		public readonly static int _altova_mi_altova_Entity_altova_CompanyName;
		public readonly static int _altova_mi_altova_Entity_altova_Address;
		public readonly static int _altova_mi_altova_Entity_altova_ISOCountry;
		public readonly static int _altova_mi_altova_Entity_altova_ISOState;
		public readonly static int _altova_mi_altova_Entity_altova_ISOCity;
		public readonly static int _altova_mi_altova_Entity_altova_ZIPCode;
		public readonly static int _altova_mi_altova_Entity_altova_PhoneNumber1;
		public readonly static int _altova_mi_altova_Entity_altova_PhoneNumber2;
		public readonly static int _altova_mi_altova_Entity_altova_Fax;
		public readonly static int _altova_mi_altova_Entity_altova_Taxid;
		public readonly static int _altova_mi_altova_Entity_altova_Url;
		public readonly static int _altova_mi_altova_Entity_altova_Urllogo;
		public readonly static int _altova_mi_altova_Entity_altova_eMail;
		public readonly static int _altova_mi_altova_Entity_altova_ContactName;
		/// <summary>
		/// Type2 appears as a member of Entity, Location, MeasureUnit, Package, PartBySupplier,
		/// PartModel, PurchaseOrderHeader, Release_Item and Service. In each case the field is
		/// qualified by its owner, so changing one of them does not rename the others.
		/// </summary>
		public readonly static int _altova_mi_altova_Entity_altova_Type2;
		public readonly static int _altova_mi_altova_Entity_altova_ShortName;
		public readonly static int _altova_mi_altova_Entity_altova_BusinessOrderType;
		public readonly static int _altova_mi_altova_Entity_altova_Active;
		public readonly static int _altova_mi_altova_Entity_altova_Location2;
		public readonly static int _altova_mif_altova_Entity;

		public readonly static int _altova_mil_altova_EventType;
		public readonly static int _altova_mif_altova_EventType;

		public readonly static int _altova_mil_altova_Incoterm;
		public readonly static int _altova_mif_altova_Incoterm;

		public readonly static int _altova_mil_altova_InvoiceAuthorizationStatus;
		public readonly static int _altova_mif_altova_InvoiceAuthorizationStatus;

		public readonly static int _altova_mil_altova_InvoiceStatus;
		public readonly static int _altova_mif_altova_InvoiceStatus;

		public readonly static int _altova_mil_altova_InvoiceType;
		public readonly static int _altova_mif_altova_InvoiceType;

		public readonly static int _altova_mil_altova_ItemType;
		public readonly static int _altova_mif_altova_ItemType;

		public readonly static int _altova_mil_altova_Location;
		/// <summary>
		/// Location has ten members, from LocationNumber to Active. The ordering Address,
		/// ISOCountry, ISOState, ISOCity, ZIPCode matches the middle of the Entity group. Default2
		/// here is a member field, and DefaultType and DefaultType2 in the ti run are separate
		/// names with their own groups.
		/// </summary>
		public readonly static int _altova_mi_altova_Location_altova_LocationNumber;
		public readonly static int _altova_mi_altova_Location_altova_Description2;
		public readonly static int _altova_mi_altova_Location_altova_Address;
		public readonly static int _altova_mi_altova_Location_altova_ISOCountry;
		public readonly static int _altova_mi_altova_Location_altova_ISOState;
		public readonly static int _altova_mi_altova_Location_altova_ISOCity;
		public readonly static int _altova_mi_altova_Location_altova_ZIPCode;
		public readonly static int _altova_mi_altova_Location_altova_Type2;
		public readonly static int _altova_mi_altova_Location_altova_Default2;
		public readonly static int _altova_mi_altova_Location_altova_Active;
		public readonly static int _altova_mif_altova_Location;

		public readonly static int _altova_mil_altova_Log;
		/// <summary>
		/// Log has a single member, LogText. The member Log2, which closes many container and
		/// reference groups, is a separate field in each of those groups and is never this one.
		/// LogTextType and LogTextType2 each have their own group, which follows the usual base/2
		/// pattern.
		/// </summary>
		public readonly static int _altova_mi_altova_Log_altova_LogText;
		public readonly static int _altova_mif_altova_Log;

		public readonly static int _altova_mil_altova_LogMessage;
		public readonly static int _altova_mif_altova_LogMessage;

		public readonly static int _altova_mil_altova_Measure;
		/// <summary>
		/// Measure has exactly two members, Quantity and MeasureUnit2. MeasureUnit2 is a member
		/// field here and also under PackingListItem. The ti name MeasureUnit and its group, with
		/// Name, ISOCode and Type2, are separate from both.
		/// </summary>
		public readonly static int _altova_mi_altova_Measure_altova_Quantity;
		public readonly static int _altova_mi_altova_Measure_altova_MeasureUnit2;
		public readonly static int _altova_mif_altova_Measure;

		public readonly static int _altova_mil_altova_MeasureType;
		public readonly static int _altova_mif_altova_MeasureType;

		public readonly static int _altova_mil_altova_MeasureUnit;
		public readonly static int _altova_mi_altova_MeasureUnit_altova_Name;
		public readonly static int _altova_mi_altova_MeasureUnit_altova_ISOCode;
		public readonly static int _altova_mi_altova_MeasureUnit_altova_Type2;
		public readonly static int _altova_mif_altova_MeasureUnit;

		public readonly static int _altova_mil_altova_MethodOfValuation;
		public readonly static int _altova_mif_altova_MethodOfValuation;

		public readonly static int _altova_mil_altova_MinimumType;
		public readonly static int _altova_mif_altova_MinimumType;

		public readonly static int _altova_mil_altova_NotificationType;
		public readonly static int _altova_mif_altova_NotificationType;

		public readonly static int _altova_mil_altova_OperationType;
		public readonly static int _altova_mif_altova_OperationType;

		public readonly static int _altova_mil_altova_OrderClassification;
		public readonly static int _altova_mif_altova_OrderClassification;

		public readonly static int _altova_mil_altova_OrderType;
		public readonly static int _altova_mif_altova_OrderType;

		public readonly static int _altova_mil_altova_OwnType;
		public readonly static int _altova_mif_altova_OwnType;

		public readonly static int _altova_mil_altova_Package;
		/// <summary>
		/// Package has fourteen member fields, from PartModel2 to SKU. They include InitialDate and
		/// EndDate, and EndDate also appears under PurchaseOrderHeader. Each is qualified by its
		/// owner, so the two EndDate fields are unrelated ints.
		/// </summary>
		public readonly static int _altova_mi_altova_Package_altova_PartModel2;
		public readonly static int _altova_mi_altova_Package_altova_SupplierCustomer;
		public readonly static int _altova_mi_altova_Package_altova_SettingNumber;
		public readonly static int _altova_mi_altova_Package_altova_Level;
		public readonly static int _altova_mi_altova_Package_altova_Type2;
		public readonly static int _altova_mi_altova_Package_altova_UseType;
		public readonly static int _altova_mi_altova_Package_altova_CUM;
		public readonly static int _altova_mi_altova_Package_altova_Dimension2;
		public readonly static int _altova_mi_altova_Package_altova_Weight;
		public readonly static int _altova_mi_altova_Package_altova_Capacity;
		public readonly static int _altova_mi_altova_Package_altova_Active;
		public readonly static int _altova_mi_altova_Package_altova_InitialDate;
		public readonly static int _altova_mi_altova_Package_altova_EndDate;
		public readonly static int _altova_mi_altova_Package_altova_SKU;
		public readonly static int _altova_mif_altova_Package;

		public readonly static int _altova_mil_altova_PackageType;
		public readonly static int _altova_mi_altova_PackageType_altova_Code;
		public readonly static int _altova_mi_altova_PackageType_altova_Active;
		public readonly static int _altova_mi_altova_PackageType_altova_Name;
		public readonly static int _altova_mif_altova_PackageType;

		public readonly static int _altova_mil_altova_PackageUseType;
		public readonly static int _altova_mif_altova_PackageUseType;

		public readonly static int _altova_mil_altova_PackingListItem;
		/// <summary>
		/// PackingListItem has 21 members, from Quantity to GrossWeight. The identifier of each is
		/// the owner name followed by the member name, and it must be written exactly as declared,
		/// including member names such as CrossDocking and InEquipment, because no other spelling
		/// resolves to these fields.
		/// </summary>
		public readonly static int _altova_mi_altova_PackingListItem_altova_Quantity;
		public readonly static int _altova_mi_altova_PackingListItem_altova_UnpackagedQuantity;
		public readonly static int _altova_mi_altova_PackingListItem_altova_CUMQuantity;
		public readonly static int _altova_mi_altova_PackingListItem_altova_QuantityPerPackage;
		public readonly static int _altova_mi_altova_PackingListItem_altova_RTA;
		public readonly static int _altova_mi_altova_PackingListItem_altova_CrossDocking;
		public readonly static int _altova_mi_altova_PackingListItem_altova_InEquipment;
		public readonly static int _altova_mi_altova_PackingListItem_altova_Recevied;
		public readonly static int _altova_mi_altova_PackingListItem_altova_Total;
		public readonly static int _altova_mi_altova_PackingListItem_altova_Material;
		public readonly static int _altova_mi_altova_PackingListItem_altova_MeasureUnit2;
		public readonly static int _altova_mi_altova_PackingListItem_altova_InvoiceItem;
		public readonly static int _altova_mi_altova_PackingListItem_altova_OrderItem;
		public readonly static int _altova_mi_altova_PackingListItem_altova_ReleaseItem;
		public readonly static int _altova_mi_altova_PackingListItem_altova_PackageType2;
		public readonly static int _altova_mi_altova_PackingListItem_altova_Destination;
		public readonly static int _altova_mi_altova_PackingListItem_altova_Origin;
		public readonly static int _altova_mi_altova_PackingListItem_altova_CUM;
		public readonly static int _altova_mi_altova_PackingListItem_altova_Dimension2;
		public readonly static int _altova_mi_altova_PackingListItem_altova_NetWeight;
		public readonly static int _altova_mi_altova_PackingListItem_altova_GrossWeight;
		public readonly static int _altova_mif_altova_PackingListItem;

		public readonly static int _altova_mil_altova_PackingListItemReference;
		/// <summary>
		/// PackingListItemReference has four members: WayBillNumber, EquipmentNumber,
		/// PackingListItem2 and Log2. The other reference groups
		/// (PurchaseInvoiceMaterialItemReference, Purchase_Order_Item_Reference,
		/// Release_ItemReference and Service_Item_Reference) also close with Log2 but have
		/// different leading members. For that reason code written for one reference group cannot
		/// simply swap the owner prefix and expect the same set of fields.
		/// </summary>
		public readonly static int _altova_mi_altova_PackingListItemReference_altova_WayBillNumber;
		public readonly static int _altova_mi_altova_PackingListItemReference_altova_EquipmentNumber;
		public readonly static int _altova_mi_altova_PackingListItemReference_altova_PackingListItem2;
		public readonly static int _altova_mi_altova_PackingListItemReference_altova_Log2;
		public readonly static int _altova_mif_altova_PackingListItemReference;

		public readonly static int _altova_mil_altova_PartBySupplier;
		/// <summary>
		/// PartBySupplier is one of the larger groups, with 35 member fields from CompanyNumber to
		/// PackageSettings. Its opening members CompanyNumber, CompanyPartNumber, SupplierNumber
		/// and SupplierPartNumber run in the same order as the ti names CompanyNumberType to
		/// SupplierPartNumberType2, and the later names in that ti run continue the sequence with
		/// ExtraSupplierData and PackageSettings.
		/// </summary>
		public readonly static int _altova_mi_altova_PartBySupplier_altova_CompanyNumber;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_CompanyPartNumber;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_SupplierNumber;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_SupplierPartNumber;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_Description2;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_Type2;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_CUM;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_MethodOfValuation2;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_ISOCountry;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_UnitPrice;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_Currency2;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_HTSSupplier;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_TUM;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_Dimension2;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_Weight;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_BuyerUserName;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_PlannerUserName;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_DedicatedTime;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_TransitTime;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_HandlingTime;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_Tolerance;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_AssignedPercentage;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_LineNumber;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_SOLMERENCode;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_Rev;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_ShipingAdvice;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_Status;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_ExtraSupplierData;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_TransportType2;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_EquipmentType;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_DefaultCarrier;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_DefaultCarrierExpiration;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_DefaultCustomBroker;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_DefaultCustomBrokerExpiration;
		public readonly static int _altova_mi_altova_PartBySupplier_altova_PackageSettings;
		public readonly static int _altova_mif_altova_PartBySupplier;

		public readonly static int _altova_mil_altova_PartModel;
		/// <summary>
		/// PartModel has 27 members, from CompanyPartNumber to Sensitive. It shares several member
		/// names with PartBySupplier, including CompanyPartNumber, Description2, Type2, CUM,
		/// ISOCountry, TUM, Dimension2, Weight and Tolerance. Each group still has its own separate
		/// int fields for these names.
		/// </summary>
		public readonly static int _altova_mi_altova_PartModel_altova_CompanyPartNumber;
		public readonly static int _altova_mi_altova_PartModel_altova_Description2;
		public readonly static int _altova_mi_altova_PartModel_altova_Type2;
		public readonly static int _altova_mi_altova_PartModel_altova_PUM;
		public readonly static int _altova_mi_altova_PartModel_altova_CUM;
		public readonly static int _altova_mi_altova_PartModel_altova_ISOCountry;
		public readonly static int _altova_mi_altova_PartModel_altova_HTSPlant;
		public readonly static int _altova_mi_altova_PartModel_altova_TUM;
		public readonly static int _altova_mi_altova_PartModel_altova_Dimension2;
		public readonly static int _altova_mi_altova_PartModel_altova_Weight;
		public readonly static int _altova_mi_altova_PartModel_altova_TypeOfMaterial2;
		public readonly static int _altova_mi_altova_PartModel_altova_SerialNumberMandatory;
		public readonly static int _altova_mi_altova_PartModel_altova_SerialNumber;
		public readonly static int _altova_mi_altova_PartModel_altova_Vehicle;
		public readonly static int _altova_mi_altova_PartModel_altova_ProjectName;
		public readonly static int _altova_mi_altova_PartModel_altova_Bulk;
		public readonly static int _altova_mi_altova_PartModel_altova_Commodity;
		public readonly static int _altova_mi_altova_PartModel_altova_LineStopper;
		public readonly static int _altova_mi_altova_PartModel_altova_EqualToModel;
		public readonly static int _altova_mi_altova_PartModel_altova_RelateToModel;
		public readonly static int _altova_mi_altova_PartModel_altova_Active;
		public readonly static int _altova_mi_altova_PartModel_altova_GroupName;
		public readonly static int _altova_mi_altova_PartModel_altova_FamilyName;
		public readonly static int _altova_mi_altova_PartModel_altova_CriticalLevel;
		public readonly static int _altova_mi_altova_PartModel_altova_Tolerance;
		public readonly static int _altova_mi_altova_PartModel_altova_ECCN;
		public readonly static int _altova_mi_altova_PartModel_altova_Sensitive;
		public readonly static int _altova_mif_altova_PartModel;

		public readonly static int _altova_mil_altova_PaymentType;
		public readonly static int _altova_mif_altova_PaymentType;

		public readonly static int _altova_mil_altova_Payment_Term;
		public readonly static int _altova_mi_altova_Payment_Term_altova_Name;
		public readonly static int _altova_mi_altova_Payment_Term_altova_Description2;
		public readonly static int _altova_mi_altova_Payment_Term_altova_Days;
		public readonly static int _altova_mi_altova_Payment_Term_altova_Active;
		public readonly static int _altova_mif_altova_Payment_Term;

		public readonly static int _altova_mil_altova_PrePackingList;
		/// <summary>
		/// PrePackingList has five members, from Number to Items. Items here is a member field, and
		/// ItemsType in the ti run has its own group with Item and Log2. The container group
		/// Pre_Packing_List reaches these entries through its member PrePackingLists, whose group
		/// PrePackingListsType holds PrePackingList2 and Log2.
		/// </summary>
		public readonly static int _altova_mi_altova_PrePackingList_altova_Number;
		public readonly static int _altova_mi_altova_PrePackingList_altova_Closed;
		public readonly static int _altova_mi_altova_PrePackingList_altova_CreatedDate;
		public readonly static int _altova_mi_altova_PrePackingList_altova_Company;
		public readonly static int _altova_mi_altova_PrePackingList_altova_Items;
		public readonly static int _altova_mif_altova_PrePackingList;

		public readonly static int _altova_mil_altova_PrePackingListItem;
		/// <summary>
		/// PrePackingListItem holds PUMQuantity, UnpackagedQuantity, PurchaseOrderItem,
		/// ReleaseOrderItem and PurchaseInvoiceItem. PackingListItem has a similar member named
		/// OrderItem, and ReleaseItem and InvoiceItem also appear there. The names differ between
		/// the two groups, so code moving between them has to use each group's own member names.
		/// </summary>
		public readonly static int _altova_mi_altova_PrePackingListItem_altova_PUMQuantity;
		public readonly static int _altova_mi_altova_PrePackingListItem_altova_UnpackagedQuantity;
		public readonly static int _altova_mi_altova_PrePackingListItem_altova_PurchaseOrderItem;
		public readonly static int _altova_mi_altova_PrePackingListItem_altova_ReleaseOrderItem;
		public readonly static int _altova_mi_altova_PrePackingListItem_altova_PurchaseInvoiceItem;
		public readonly static int _altova_mif_altova_PrePackingListItem;

		public readonly static int _altova_mil_altova_PurchaseInvoiceMaterialItem;
		/// <summary>
		/// PurchaseInvoiceMaterialItem has sixteen members, from Item to ReleaseItem, including
		/// PUMQuantity, CUMQuantity, UnitaryPrice, Amount, Taxes and Total. The member name Total
		/// also appears under PackingListItem, and the two are separate fields.
		/// </summary>
		public readonly static int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Item;
		public readonly static int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_InvoiceNumber;
		public readonly static int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Description2;
		public readonly static int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUMQuantity;
		public readonly static int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUMQuantity;
		public readonly static int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_UnitaryPrice;
		public readonly static int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Amount;
		public readonly static int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Taxes;
		public readonly static int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Total;
		public readonly static int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseReference;
		public readonly static int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUM;
		public readonly static int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUM;
		public readonly static int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartModel2;
		public readonly static int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartBySupplier2;
		public readonly static int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_OrderItem;
		public readonly static int _altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseItem;
		public readonly static int _altova_mif_altova_PurchaseInvoiceMaterialItem;

		public readonly static int _altova_mil_altova_PurchaseInvoiceMaterialItemReference;
		public readonly static int _altova_mi_altova_PurchaseInvoiceMaterialItemReference_altova_PurchaserInvoiceMaterialNumber;
		public readonly static int _altova_mi_altova_PurchaseInvoiceMaterialItemReference_altova_PurchaseInvoiceMaterialItem2;
		public readonly static int _altova_mi_altova_PurchaseInvoiceMaterialItemReference_altova_Log2;
		public readonly static int _altova_mif_altova_PurchaseInvoiceMaterialItemReference;

		public readonly static int _altova_mil_altova_PurchaseOrderHeader;
		/// <summary>
		/// PurchaseOrderHeader is one of the larger groups, with 32 member fields from OrderNumber
		/// to File. Its members MaterialItems and ServiceItems have the container groups
		/// MaterialItemsType and ServiceItemsType, each of which holds its item member and Log2.
		/// Comments, RequisitionNumber, Area, SpotBuyCause and the account-number members have
		/// matching base/2 names in the ti run.
		/// </summary>
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_OrderNumber;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_Company;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_Incoterm2;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_Currency2;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_Buyer;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_SupplierLocation;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_DestinationLocation;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_CustomerLocation;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_EndDate;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_CreationDate;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_DeliveryDate;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_PaymentTerm;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_TypeOfRecipient;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_Comments;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_UserNameAuthorization;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_RequisitionNumber;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_Area;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_PetitionerCode;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_RevisionDate;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_PrintingDate;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_SpotBuy;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_SpotBuyCause;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_Type2;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_Classification;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_CostCenterNumber;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_LedgerAccountNumber;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_SubLedgerAccountNumber;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_WarehouseNumber;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_Active;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_MaterialItems;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_ServiceItems;
		public readonly static int _altova_mi_altova_PurchaseOrderHeader_altova_File;
		public readonly static int _altova_mif_altova_PurchaseOrderHeader;

		public readonly static int _altova_mil_altova_Purchase_Order_Item;
		/// <summary>
		/// Purchase_Order_Item has fourteen members, from Item to Blocked. Item appears as the
		/// first member here, under PurchaseInvoiceMaterialItem, under Service_Item and in
		/// Release_ItemReference, and each of these is a separate field because the owner is part
		/// of the name.
		/// </summary>
		public readonly static int _altova_mi_altova_Purchase_Order_Item_altova_Item;
		public readonly static int _altova_mi_altova_Purchase_Order_Item_altova_CompanyNumber;
		public readonly static int _altova_mi_altova_Purchase_Order_Item_altova_SupplierNumber;
		public readonly static int _altova_mi_altova_Purchase_Order_Item_altova_OrderNumber;
		public readonly static int _altova_mi_altova_Purchase_Order_Item_altova_PartModel2;
		public readonly static int _altova_mi_altova_Purchase_Order_Item_altova_PartBySupplier2;
		public readonly static int _altova_mi_altova_Purchase_Order_Item_altova_DeliveryDate;
		public readonly static int _altova_mi_altova_Purchase_Order_Item_altova_UnitPrice;
		public readonly static int _altova_mi_altova_Purchase_Order_Item_altova_PUM;
		public readonly static int _altova_mi_altova_Purchase_Order_Item_altova_PUMQuantity;
		public readonly static int _altova_mi_altova_Purchase_Order_Item_altova_CUM;
		public readonly static int _altova_mi_altova_Purchase_Order_Item_altova_CUMQuantity;
		public readonly static int _altova_mi_altova_Purchase_Order_Item_altova_Comments;
		public readonly static int _altova_mi_altova_Purchase_Order_Item_altova_Blocked;
		public readonly static int _altova_mif_altova_Purchase_Order_Item;

		public readonly static int _altova_mil_altova_Purchase_Order_Item_Reference;
		public readonly static int _altova_mi_altova_Purchase_Order_Item_Reference_altova_OrderNumber;
		public readonly static int _altova_mi_altova_Purchase_Order_Item_Reference_altova_Purcharse_Order_Item;
		public readonly static int _altova_mi_altova_Purchase_Order_Item_Reference_altova_Log2;
		public readonly static int _altova_mif_altova_Purchase_Order_Item_Reference;

		public readonly static int _altova_mil_altova_ReceptionCondition;
		public readonly static int _altova_mif_altova_ReceptionCondition;

		public readonly static int _altova_mil_altova_RelationType;
		public readonly static int _altova_mif_altova_RelationType;

		public readonly static int _altova_mil_altova_ReleaseOrderType;
		public readonly static int _altova_mif_altova_ReleaseOrderType;

		public readonly static int _altova_mil_altova_Release_Item;
		/// <summary>
		/// Release_Item has four members: Type2, Date, Quantity and Accumulated.
		/// Release_ItemReference has six members, among them a member named Release_Item2. That
		/// member field is distinct from the ti field Release_Item, whose name has no suffix.
		/// </summary>
		public readonly static int _altova_mi_altova_Release_Item_altova_Type2;
		public readonly static int _altova_mi_altova_Release_Item_altova_Date;
		public readonly static int _altova_mi_altova_Release_Item_altova_Quantity;
		public readonly static int _altova_mi_altova_Release_Item_altova_Accumulated;
		public readonly static int _altova_mif_altova_Release_Item;

		public readonly static int _altova_mil_altova_Release_ItemReference;
		public readonly static int _altova_mi_altova_Release_ItemReference_altova_CompanyNumber;
		public readonly static int _altova_mi_altova_Release_ItemReference_altova_OrderNumber;
		public readonly static int _altova_mi_altova_Release_ItemReference_altova_Item;
		public readonly static int _altova_mi_altova_Release_ItemReference_altova_ReleaseNumber;
		public readonly static int _altova_mi_altova_Release_ItemReference_altova_Release_Item2;
		public readonly static int _altova_mi_altova_Release_ItemReference_altova_Log2;
		public readonly static int _altova_mif_altova_Release_ItemReference;

		public readonly static int _altova_mil_altova_Result;
		/// <summary>
		/// Result has a single member, Message. The container group Pre_Packing_List refers to it
		/// through its member Result2. No ResultType name exists in the ti run, unlike the other
		/// Pre_Packing_List members that each have a matching name ending in Type.
		/// </summary>
		public readonly static int _altova_mi_altova_Result_altova_Message;
		public readonly static int _altova_mif_altova_Result;

		public readonly static int _altova_mil_altova_RouteType;
		public readonly static int _altova_mif_altova_RouteType;

		public readonly static int _altova_mil_altova_Service;
		/// <summary>
		/// Service has six members, from Number to Active. ServiceBySupplier has four (Number,
		/// Name, Description2, Seller). Service_Item has six, including Service2 and
		/// ServiceBySupplier2. The 2 suffix separates these member fields from the ti names Service
		/// and ServiceBySupplier.
		/// </summary>
		public readonly static int _altova_mi_altova_Service_altova_Number;
		public readonly static int _altova_mi_altova_Service_altova_Name;
		public readonly static int _altova_mi_altova_Service_altova_Description2;
		public readonly static int _altova_mi_altova_Service_altova_Type2;
		public readonly static int _altova_mi_altova_Service_altova_Classification;
		public readonly static int _altova_mi_altova_Service_altova_Active;
		public readonly static int _altova_mif_altova_Service;

		public readonly static int _altova_mil_altova_ServiceBySupplier;
		public readonly static int _altova_mi_altova_ServiceBySupplier_altova_Number;
		public readonly static int _altova_mi_altova_ServiceBySupplier_altova_Name;
		public readonly static int _altova_mi_altova_ServiceBySupplier_altova_Description2;
		public readonly static int _altova_mi_altova_ServiceBySupplier_altova_Seller;
		public readonly static int _altova_mif_altova_ServiceBySupplier;

		public readonly static int _altova_mil_altova_ServiceClassification;
		public readonly static int _altova_mif_altova_ServiceClassification;

		public readonly static int _altova_mil_altova_ServiceType;
		public readonly static int _altova_mif_altova_ServiceType;

		public readonly static int _altova_mil_altova_Service_Item;
		public readonly static int _altova_mi_altova_Service_Item_altova_Item;
		public readonly static int _altova_mi_altova_Service_Item_altova_Service2;
		public readonly static int _altova_mi_altova_Service_Item_altova_ServiceBySupplier2;
		public readonly static int _altova_mi_altova_Service_Item_altova_Quantity;
		public readonly static int _altova_mi_altova_Service_Item_altova_UnitaryPrice;
		public readonly static int _altova_mi_altova_Service_Item_altova_Comments;
		public readonly static int _altova_mif_altova_Service_Item;

		public readonly static int _altova_mil_altova_Service_Item_Reference;
		public readonly static int _altova_mi_altova_Service_Item_Reference_altova_OrderNumber;
		public readonly static int _altova_mi_altova_Service_Item_Reference_altova_ServiceItem;
		public readonly static int _altova_mi_altova_Service_Item_Reference_altova_Log2;
		public readonly static int _altova_mif_altova_Service_Item_Reference;

		public readonly static int _altova_mil_altova_TransportServiceType;
		public readonly static int _altova_mif_altova_TransportServiceType;

		public readonly static int _altova_mil_altova_TransportType;
		public readonly static int _altova_mif_altova_TransportType;

		public readonly static int _altova_mil_altova_TypeEntity;
		public readonly static int _altova_mif_altova_TypeEntity;

		public readonly static int _altova_mil_altova_TypeOfMaterial;
		public readonly static int _altova_mif_altova_TypeOfMaterial;

		public readonly static int _altova_mil_altova_UpdateType;
		public readonly static int _altova_mif_altova_UpdateType;

		public readonly static int _altova_mil_altova_UsageType;
		public readonly static int _altova_mif_altova_UsageType;

		public readonly static int _altova_mil_altova_User;
		public readonly static int _altova_mi_altova_User_altova_FirstName;
		public readonly static int _altova_mi_altova_User_altova_LastName;
		public readonly static int _altova_mi_altova_User_altova_eMail;
		public readonly static int _altova_mif_altova_User;

		public readonly static int _altova_mil_altova_VendorType;
		public readonly static int _altova_mif_altova_VendorType;

		public readonly static int _altova_mil_altova_Pre_Packing_List;
		/// <summary>
		/// Pre_Packing_List has eleven members, from Containers to Services. All except Result2
		/// have a ti name ending in Type that comes straight after Pre_Packing_List (for example
		/// Containers with ContainersType). Result2 instead matches the earlier name Result. The
		/// groups for those container names follow directly, in the same order as these member
		/// fields.
		/// </summary>
		public readonly static int _altova_mi_altova_Pre_Packing_List_altova_Containers;
		public readonly static int _altova_mi_altova_Pre_Packing_List_altova_Currencies;
		public readonly static int _altova_mi_altova_Pre_Packing_List_altova_Entities;
		public readonly static int _altova_mi_altova_Pre_Packing_List_altova_Locations;
		public readonly static int _altova_mi_altova_Pre_Packing_List_altova_PackageSettings;
		public readonly static int _altova_mi_altova_Pre_Packing_List_altova_PartsModels;
		public readonly static int _altova_mi_altova_Pre_Packing_List_altova_Payment_Terms;
		public readonly static int _altova_mi_altova_Pre_Packing_List_altova_PrePackingLists;
		public readonly static int _altova_mi_altova_Pre_Packing_List_altova_PurchaseOrders;
		public readonly static int _altova_mi_altova_Pre_Packing_List_altova_Result2;
		public readonly static int _altova_mi_altova_Pre_Packing_List_altova_Services;
		public readonly static int _altova_mif_altova_Pre_Packing_List;

		public readonly static int _altova_mil_altova_ContainersType;
		/// <summary>
		/// ContainersType has two members: Container, which holds the items, and Log2.
		/// CurrenciesType, Payment_TermsType, PrePackingListsType and PurchaseOrdersType follow the
		/// same two-member shape. EntitiesType, LocationsType, PackageSettingsType, PartsModelsType
		/// and ServicesType use Company as their first member, and a numbered CompanyType group
		/// then carries the next level of members.
		/// </summary>
		public readonly static int _altova_mi_altova_ContainersType_altova_Container;
		public readonly static int _altova_mi_altova_ContainersType_altova_Log2;
		public readonly static int _altova_mif_altova_ContainersType;

		public readonly static int _altova_mil_altova_CurrenciesType;
		public readonly static int _altova_mi_altova_CurrenciesType_altova_Currency2;
		public readonly static int _altova_mi_altova_CurrenciesType_altova_Log2;
		public readonly static int _altova_mif_altova_CurrenciesType;

		public readonly static int _altova_mil_altova_EntitiesType;
		public readonly static int _altova_mi_altova_EntitiesType_altova_Company;
		public readonly static int _altova_mi_altova_EntitiesType_altova_Log2;
		public readonly static int _altova_mif_altova_EntitiesType;

		public readonly static int _altova_mil_altova_CompanyType;
		public readonly static int _altova_mi_altova_CompanyType_altova_CompanyNumber;
		public readonly static int _altova_mi_altova_CompanyType_altova_Entity2;
		public readonly static int _altova_mi_altova_CompanyType_altova_Log2;
		public readonly static int _altova_mif_altova_CompanyType;

		public readonly static int _altova_mil_altova_LocationsType;
		public readonly static int _altova_mi_altova_LocationsType_altova_Company;
		public readonly static int _altova_mi_altova_LocationsType_altova_Log2;
		public readonly static int _altova_mif_altova_LocationsType;

		public readonly static int _altova_mil_altova_CompanyType2;
		/// <summary>
		/// CompanyType2 is the only CompanyType group with a ParentCompanyNumber member, and it
		/// holds four member fields in total. Like the other CompanyType groups it ends with Log2,
		/// which is a separate field in each group.
		/// </summary>
		public readonly static int _altova_mi_altova_CompanyType2_altova_ParentCompanyNumber;
		public readonly static int _altova_mi_altova_CompanyType2_altova_CompanyNumber;
		public readonly static int _altova_mi_altova_CompanyType2_altova_Location2;
		public readonly static int _altova_mi_altova_CompanyType2_altova_Log2;
		public readonly static int _altova_mif_altova_CompanyType2;

		public readonly static int _altova_mil_altova_PackageSettingsType;
		public readonly static int _altova_mi_altova_PackageSettingsType_altova_Company;
		public readonly static int _altova_mi_altova_PackageSettingsType_altova_Log2;
		public readonly static int _altova_mif_altova_PackageSettingsType;

		public readonly static int _altova_mil_altova_CompanyType3;
		public readonly static int _altova_mi_altova_CompanyType3_altova_CompanyNumber;
		public readonly static int _altova_mi_altova_CompanyType3_altova_Packages;
		public readonly static int _altova_mi_altova_CompanyType3_altova_Log2;
		public readonly static int _altova_mif_altova_CompanyType3;

		public readonly static int _altova_mil_altova_PartsModelsType;
		public readonly static int _altova_mi_altova_PartsModelsType_altova_Company;
		public readonly static int _altova_mi_altova_PartsModelsType_altova_Log2;
		public readonly static int _altova_mif_altova_PartsModelsType;

		public readonly static int _altova_mil_altova_CompanyType4;
		public readonly static int _altova_mi_altova_CompanyType4_altova_CompanyNumber;
		public readonly static int _altova_mi_altova_CompanyType4_altova_PartModel2;
		public readonly static int _altova_mi_altova_CompanyType4_altova_Log2;
		public readonly static int _altova_mif_altova_CompanyType4;

		public readonly static int _altova_mil_altova_Payment_TermsType;
		public readonly static int _altova_mi_altova_Payment_TermsType_altova_Payment_Term2;
		public readonly static int _altova_mi_altova_Payment_TermsType_altova_Log2;
		public readonly static int _altova_mif_altova_Payment_TermsType;

		public readonly static int _altova_mil_altova_PrePackingListsType;
		public readonly static int _altova_mi_altova_PrePackingListsType_altova_PrePackingList2;
		public readonly static int _altova_mi_altova_PrePackingListsType_altova_Log2;
		public readonly static int _altova_mif_altova_PrePackingListsType;

		public readonly static int _altova_mil_altova_PurchaseOrdersType;
		public readonly static int _altova_mi_altova_PurchaseOrdersType_altova_PurchaseOrder;
		public readonly static int _altova_mi_altova_PurchaseOrdersType_altova_Log2;
		public readonly static int _altova_mif_altova_PurchaseOrdersType;

		public readonly static int _altova_mil_altova_ServicesType;
		public readonly static int _altova_mi_altova_ServicesType_altova_Company;
		public readonly static int _altova_mi_altova_ServicesType_altova_Log2;
		public readonly static int _altova_mif_altova_ServicesType;

		public readonly static int _altova_mil_altova_CompanyType5;
		public readonly static int _altova_mi_altova_CompanyType5_altova_CompanyNumber;
		public readonly static int _altova_mi_altova_CompanyType5_altova_Service2;
		public readonly static int _altova_mi_altova_CompanyType5_altova_Log2;
		public readonly static int _altova_mif_altova_CompanyType5;

		public readonly static int _altova_mil_altova_TransportTypeType;
		/// <summary>
		/// TransportTypeType holds one member named unnamed, the pattern used by most name groups
		/// ending in Type in the later part of the list. The member name is the literal identifier
		/// unnamed, so code has to refer to it by the owner plus that exact word.
		/// </summary>
		public readonly static int _altova_mi_altova_TransportTypeType_altova_unnamed;
		public readonly static int _altova_mif_altova_TransportTypeType;

		public readonly static int _altova_mil_altova_CorporateNumberType;
		public readonly static int _altova_mi_altova_CorporateNumberType_altova_unnamed;
		public readonly static int _altova_mif_altova_CorporateNumberType;

		/// <summary>
		/// CorporateNumberType2 has no member fields, only mil and mif. This matches its partner
		/// CorporateNumberType, which has one unnamed member. The partner groups that follow, from
		/// CompanyNameType2 to ShortNameType2, have the same empty shape.
		/// </summary>
		public readonly static int _altova_mil_altova_CorporateNumberType2;
		public readonly static int _altova_mif_altova_CorporateNumberType2;

		public readonly static int _altova_mil_altova_CompanyNameType;
		public readonly static int _altova_mi_altova_CompanyNameType_altova_unnamed;
		public readonly static int _altova_mif_altova_CompanyNameType;

		public readonly static int _altova_mil_altova_CompanyNameType2;
		public readonly static int _altova_mif_altova_CompanyNameType2;

		public readonly static int _altova_mil_altova_AddressType;
		public readonly static int _altova_mi_altova_AddressType_altova_unnamed;
		public readonly static int _altova_mif_altova_AddressType;

		public readonly static int _altova_mil_altova_AddressType2;
		public readonly static int _altova_mif_altova_AddressType2;

		public readonly static int _altova_mil_altova_ISOCountryType;
		public readonly static int _altova_mi_altova_ISOCountryType_altova_unnamed;
		public readonly static int _altova_mif_altova_ISOCountryType;

		public readonly static int _altova_mil_altova_ISOCountryType2;
		public readonly static int _altova_mif_altova_ISOCountryType2;

		public readonly static int _altova_mil_altova_ISOStateType;
		public readonly static int _altova_mi_altova_ISOStateType_altova_unnamed;
		public readonly static int _altova_mif_altova_ISOStateType;

		public readonly static int _altova_mil_altova_ISOStateType2;
		public readonly static int _altova_mif_altova_ISOStateType2;

		public readonly static int _altova_mil_altova_ISOCityType;
		public readonly static int _altova_mi_altova_ISOCityType_altova_unnamed;
		public readonly static int _altova_mif_altova_ISOCityType;

		public readonly static int _altova_mil_altova_ISOCityType2;
		public readonly static int _altova_mif_altova_ISOCityType2;

		public readonly static int _altova_mil_altova_ZIPCodeType;
		public readonly static int _altova_mi_altova_ZIPCodeType_altova_unnamed;
		public readonly static int _altova_mif_altova_ZIPCodeType;

		public readonly static int _altova_mil_altova_ZIPCodeType2;
		public readonly static int _altova_mif_altova_ZIPCodeType2;

		public readonly static int _altova_mil_altova_PhoneNumber1Type;
		public readonly static int _altova_mi_altova_PhoneNumber1Type_altova_unnamed;
		public readonly static int _altova_mif_altova_PhoneNumber1Type;

		public readonly static int _altova_mil_altova_PhoneNumber1Type2;
		public readonly static int _altova_mif_altova_PhoneNumber1Type2;

		public readonly static int _altova_mil_altova_PhoneNumber2Type;
		public readonly static int _altova_mi_altova_PhoneNumber2Type_altova_unnamed;
		public readonly static int _altova_mif_altova_PhoneNumber2Type;

		public readonly static int _altova_mil_altova_PhoneNumber2Type2;
		public readonly static int _altova_mif_altova_PhoneNumber2Type2;

		public readonly static int _altova_mil_altova_FaxType;
		public readonly static int _altova_mi_altova_FaxType_altova_unnamed;
		public readonly static int _altova_mif_altova_FaxType;

		public readonly static int _altova_mil_altova_FaxType2;
		public readonly static int _altova_mif_altova_FaxType2;

		public readonly static int _altova_mil_altova_TaxidType;
		public readonly static int _altova_mi_altova_TaxidType_altova_unnamed;
		public readonly static int _altova_mif_altova_TaxidType;

		public readonly static int _altova_mil_altova_TaxidType2;
		public readonly static int _altova_mif_altova_TaxidType2;

		public readonly static int _altova_mil_altova_UrlType;
		public readonly static int _altova_mi_altova_UrlType_altova_unnamed;
		public readonly static int _altova_mif_altova_UrlType;

		public readonly static int _altova_mil_altova_UrlType2;
		public readonly static int _altova_mif_altova_UrlType2;

		public readonly static int _altova_mil_altova_UrllogoType;
		public readonly static int _altova_mi_altova_UrllogoType_altova_unnamed;
		public readonly static int _altova_mif_altova_UrllogoType;

		public readonly static int _altova_mil_altova_UrllogoType2;
		public readonly static int _altova_mif_altova_UrllogoType2;

		public readonly static int _altova_mil_altova_eMailType;
		public readonly static int _altova_mi_altova_eMailType_altova_unnamed;
		public readonly static int _altova_mif_altova_eMailType;

		public readonly static int _altova_mil_altova_eMailType2;
		public readonly static int _altova_mif_altova_eMailType2;

		public readonly static int _altova_mil_altova_ContactNameType;
		public readonly static int _altova_mi_altova_ContactNameType_altova_unnamed;
		public readonly static int _altova_mif_altova_ContactNameType;

		public readonly static int _altova_mil_altova_ContactNameType2;
		public readonly static int _altova_mif_altova_ContactNameType2;

		public readonly static int _altova_mil_altova_TypeEntityType;
		public readonly static int _altova_mi_altova_TypeEntityType_altova_unnamed;
		public readonly static int _altova_mif_altova_TypeEntityType;

		public readonly static int _altova_mil_altova_ShortNameType;
		public readonly static int _altova_mi_altova_ShortNameType_altova_unnamed;
		public readonly static int _altova_mif_altova_ShortNameType;

		public readonly static int _altova_mil_altova_ShortNameType2;
		public readonly static int _altova_mif_altova_ShortNameType2;

		public readonly static int _altova_mil_altova_CompanyKindType;
		public readonly static int _altova_mi_altova_CompanyKindType_altova_unnamed;
		public readonly static int _altova_mif_altova_CompanyKindType;

		public readonly static int _altova_mil_altova_DescriptionType;
		public readonly static int _altova_mi_altova_DescriptionType_altova_unnamed;
		public readonly static int _altova_mif_altova_DescriptionType;

		public readonly static int _altova_mil_altova_DescriptionType2;
		public readonly static int _altova_mif_altova_DescriptionType2;

		public readonly static int _altova_mil_altova_AddressType3;
		public readonly static int _altova_mi_altova_AddressType3_altova_unnamed;
		public readonly static int _altova_mif_altova_AddressType3;

		public readonly static int _altova_mil_altova_AddressType4;
		public readonly static int _altova_mif_altova_AddressType4;

		public readonly static int _altova_mil_altova_ISOCountryType3;
		public readonly static int _altova_mi_altova_ISOCountryType3_altova_unnamed;
		public readonly static int _altova_mif_altova_ISOCountryType3;

		public readonly static int _altova_mil_altova_ISOCountryType4;
		public readonly static int _altova_mif_altova_ISOCountryType4;

		public readonly static int _altova_mil_altova_ISOStateType3;
		public readonly static int _altova_mi_altova_ISOStateType3_altova_unnamed;
		public readonly static int _altova_mif_altova_ISOStateType3;

		public readonly static int _altova_mil_altova_ISOStateType4;
		public readonly static int _altova_mif_altova_ISOStateType4;

		public readonly static int _altova_mil_altova_ISOCityType3;
		public readonly static int _altova_mi_altova_ISOCityType3_altova_unnamed;
		public readonly static int _altova_mif_altova_ISOCityType3;

		public readonly static int _altova_mil_altova_ISOCityType4;
		public readonly static int _altova_mif_altova_ISOCityType4;

		public readonly static int _altova_mil_altova_ZIPCodeType3;
		public readonly static int _altova_mi_altova_ZIPCodeType3_altova_unnamed;
		public readonly static int _altova_mif_altova_ZIPCodeType3;

		public readonly static int _altova_mil_altova_ZIPCodeType4;
		public readonly static int _altova_mif_altova_ZIPCodeType4;

		public readonly static int _altova_mil_altova_DefaultType;
		public readonly static int _altova_mi_altova_DefaultType_altova_unnamed;
		public readonly static int _altova_mif_altova_DefaultType;

		public readonly static int _altova_mil_altova_DefaultType2;
		public readonly static int _altova_mif_altova_DefaultType2;

		public readonly static int _altova_mil_altova_LogTextType;
		public readonly static int _altova_mi_altova_LogTextType_altova_unnamed;
		public readonly static int _altova_mif_altova_LogTextType;

		public readonly static int _altova_mil_altova_LogTextType2;
		public readonly static int _altova_mif_altova_LogTextType2;

		public readonly static int _altova_mil_altova_PackageUseTypeType;
		public readonly static int _altova_mi_altova_PackageUseTypeType_altova_unnamed;
		public readonly static int _altova_mif_altova_PackageUseTypeType;

		public readonly static int _altova_mil_altova_CapacityType;
		public readonly static int _altova_mi_altova_CapacityType_altova_unnamed;
		public readonly static int _altova_mif_altova_CapacityType;

		public readonly static int _altova_mil_altova_CapacityType2;
		public readonly static int _altova_mif_altova_CapacityType2;

		public readonly static int _altova_mil_altova_ActiveType;
		public readonly static int _altova_mi_altova_ActiveType_altova_unnamed;
		public readonly static int _altova_mif_altova_ActiveType;

		public readonly static int _altova_mil_altova_ActiveType2;
		public readonly static int _altova_mif_altova_ActiveType2;

		public readonly static int _altova_mil_altova_CompanyNumberType;
		public readonly static int _altova_mi_altova_CompanyNumberType_altova_unnamed;
		public readonly static int _altova_mif_altova_CompanyNumberType;

		public readonly static int _altova_mil_altova_CompanyNumberType2;
		public readonly static int _altova_mif_altova_CompanyNumberType2;

		public readonly static int _altova_mil_altova_CompanyPartNumberType;
		public readonly static int _altova_mi_altova_CompanyPartNumberType_altova_unnamed;
		public readonly static int _altova_mif_altova_CompanyPartNumberType;

		public readonly static int _altova_mil_altova_CompanyPartNumberType2;
		public readonly static int _altova_mif_altova_CompanyPartNumberType2;

		public readonly static int _altova_mil_altova_SupplierNumberType;
		public readonly static int _altova_mi_altova_SupplierNumberType_altova_unnamed;
		public readonly static int _altova_mif_altova_SupplierNumberType;

		public readonly static int _altova_mil_altova_SupplierNumberType2;
		public readonly static int _altova_mif_altova_SupplierNumberType2;

		public readonly static int _altova_mil_altova_SupplierPartNumberType;
		public readonly static int _altova_mi_altova_SupplierPartNumberType_altova_unnamed;
		public readonly static int _altova_mif_altova_SupplierPartNumberType;

		public readonly static int _altova_mil_altova_SupplierPartNumberType2;
		public readonly static int _altova_mif_altova_SupplierPartNumberType2;

		public readonly static int _altova_mil_altova_DescriptionType3;
		public readonly static int _altova_mi_altova_DescriptionType3_altova_unnamed;
		public readonly static int _altova_mif_altova_DescriptionType3;

		public readonly static int _altova_mil_altova_DescriptionType4;
		public readonly static int _altova_mif_altova_DescriptionType4;

		public readonly static int _altova_mil_altova_RelationTypeType;
		public readonly static int _altova_mi_altova_RelationTypeType_altova_unnamed;
		public readonly static int _altova_mif_altova_RelationTypeType;

		public readonly static int _altova_mil_altova_MethodOfValuationType;
		public readonly static int _altova_mi_altova_MethodOfValuationType_altova_unnamed;
		public readonly static int _altova_mif_altova_MethodOfValuationType;

		public readonly static int _altova_mil_altova_UnitPriceType;
		public readonly static int _altova_mi_altova_UnitPriceType_altova_unnamed;
		public readonly static int _altova_mif_altova_UnitPriceType;

		public readonly static int _altova_mil_altova_UnitPriceType2;
		public readonly static int _altova_mif_altova_UnitPriceType2;

		public readonly static int _altova_mil_altova_HTSSupplierType;
		public readonly static int _altova_mi_altova_HTSSupplierType_altova_unnamed;
		public readonly static int _altova_mif_altova_HTSSupplierType;

		public readonly static int _altova_mil_altova_HTSSupplierType2;
		public readonly static int _altova_mif_altova_HTSSupplierType2;

		public readonly static int _altova_mil_altova_DedicatedTimeType;
		public readonly static int _altova_mi_altova_DedicatedTimeType_altova_unnamed;
		public readonly static int _altova_mif_altova_DedicatedTimeType;

		public readonly static int _altova_mil_altova_DedicatedTimeType2;
		public readonly static int _altova_mif_altova_DedicatedTimeType2;

		public readonly static int _altova_mil_altova_TransitTimeType;
		public readonly static int _altova_mi_altova_TransitTimeType_altova_unnamed;
		public readonly static int _altova_mif_altova_TransitTimeType;

		public readonly static int _altova_mil_altova_TransitTimeType2;
		public readonly static int _altova_mif_altova_TransitTimeType2;

		public readonly static int _altova_mil_altova_HandlingTimeType;
		public readonly static int _altova_mi_altova_HandlingTimeType_altova_unnamed;
		public readonly static int _altova_mif_altova_HandlingTimeType;

		public readonly static int _altova_mil_altova_HandlingTimeType2;
		public readonly static int _altova_mif_altova_HandlingTimeType2;

		public readonly static int _altova_mil_altova_ToleranceType;
		public readonly static int _altova_mi_altova_ToleranceType_altova_unnamed;
		public readonly static int _altova_mif_altova_ToleranceType;

		public readonly static int _altova_mil_altova_ToleranceType2;
		public readonly static int _altova_mif_altova_ToleranceType2;

		public readonly static int _altova_mil_altova_AssignedPercentageType;
		public readonly static int _altova_mi_altova_AssignedPercentageType_altova_unnamed;
		public readonly static int _altova_mif_altova_AssignedPercentageType;

		public readonly static int _altova_mil_altova_AssignedPercentageType2;
		public readonly static int _altova_mif_altova_AssignedPercentageType2;

		public readonly static int _altova_mil_altova_LineNumberType;
		public readonly static int _altova_mi_altova_LineNumberType_altova_unnamed;
		public readonly static int _altova_mif_altova_LineNumberType;

		public readonly static int _altova_mil_altova_LineNumberType2;
		public readonly static int _altova_mif_altova_LineNumberType2;

		public readonly static int _altova_mil_altova_SOLMERENCodeType;
		public readonly static int _altova_mi_altova_SOLMERENCodeType_altova_unnamed;
		public readonly static int _altova_mif_altova_SOLMERENCodeType;

		public readonly static int _altova_mil_altova_SOLMERENCodeType2;
		public readonly static int _altova_mif_altova_SOLMERENCodeType2;

		public readonly static int _altova_mil_altova_RevType;
		public readonly static int _altova_mi_altova_RevType_altova_unnamed;
		public readonly static int _altova_mif_altova_RevType;

		public readonly static int _altova_mil_altova_RevType2;
		public readonly static int _altova_mif_altova_RevType2;

		public readonly static int _altova_mil_altova_StatusType;
		public readonly static int _altova_mi_altova_StatusType_altova_unnamed;
		public readonly static int _altova_mif_altova_StatusType;

		public readonly static int _altova_mil_altova_StatusType2;
		public readonly static int _altova_mif_altova_StatusType2;

		public readonly static int _altova_mil_altova_ExtraSupplierDataType;
		public readonly static int _altova_mi_altova_ExtraSupplierDataType_altova_unnamed;
		public readonly static int _altova_mif_altova_ExtraSupplierDataType;

		public readonly static int _altova_mil_altova_ExtraSupplierDataType2;
		public readonly static int _altova_mif_altova_ExtraSupplierDataType2;

		public readonly static int _altova_mil_altova_PackageSettingsType2;
		/// <summary>
		/// PackageSettingsType2 is the one group with a 2-suffixed name near here that has real
		/// members: Package2 and Log2. It shows that the suffix alone does not mean a group is
		/// empty.
		/// </summary>
		public readonly static int _altova_mi_altova_PackageSettingsType2_altova_Package2;
		public readonly static int _altova_mi_altova_PackageSettingsType2_altova_Log2;
		public readonly static int _altova_mif_altova_PackageSettingsType2;

		public readonly static int _altova_mil_altova_CompanyPartNumberType3;
		public readonly static int _altova_mi_altova_CompanyPartNumberType3_altova_unnamed;
		public readonly static int _altova_mif_altova_CompanyPartNumberType3;

		public readonly static int _altova_mil_altova_CompanyPartNumberType4;
		public readonly static int _altova_mif_altova_CompanyPartNumberType4;

		public readonly static int _altova_mil_altova_ItemTypeType;
		public readonly static int _altova_mi_altova_ItemTypeType_altova_unnamed;
		public readonly static int _altova_mif_altova_ItemTypeType;

		public readonly static int _altova_mil_altova_ISOCountryType5;
		public readonly static int _altova_mi_altova_ISOCountryType5_altova_unnamed;
		public readonly static int _altova_mif_altova_ISOCountryType5;

		public readonly static int _altova_mil_altova_ISOCountryType6;
		public readonly static int _altova_mif_altova_ISOCountryType6;

		public readonly static int _altova_mil_altova_HTSPlantType;
		public readonly static int _altova_mi_altova_HTSPlantType_altova_unnamed;
		public readonly static int _altova_mif_altova_HTSPlantType;

		public readonly static int _altova_mil_altova_HTSPlantType2;
		public readonly static int _altova_mif_altova_HTSPlantType2;

		public readonly static int _altova_mil_altova_TypeOfMaterialType;
		public readonly static int _altova_mi_altova_TypeOfMaterialType_altova_unnamed;
		public readonly static int _altova_mif_altova_TypeOfMaterialType;

		public readonly static int _altova_mil_altova_SerialNumberType;
		public readonly static int _altova_mi_altova_SerialNumberType_altova_unnamed;
		public readonly static int _altova_mif_altova_SerialNumberType;

		public readonly static int _altova_mil_altova_SerialNumberType2;
		public readonly static int _altova_mif_altova_SerialNumberType2;

		public readonly static int _altova_mil_altova_ProjectNameType;
		public readonly static int _altova_mi_altova_ProjectNameType_altova_unnamed;
		public readonly static int _altova_mif_altova_ProjectNameType;

		public readonly static int _altova_mil_altova_ProjectNameType2;
		public readonly static int _altova_mif_altova_ProjectNameType2;

		public readonly static int _altova_mil_altova_GroupNameType;
		public readonly static int _altova_mi_altova_GroupNameType_altova_unnamed;
		public readonly static int _altova_mif_altova_GroupNameType;

		public readonly static int _altova_mil_altova_GroupNameType2;
		public readonly static int _altova_mif_altova_GroupNameType2;

		public readonly static int _altova_mil_altova_FamilyNameType;
		public readonly static int _altova_mi_altova_FamilyNameType_altova_unnamed;
		public readonly static int _altova_mif_altova_FamilyNameType;

		public readonly static int _altova_mil_altova_FamilyNameType2;
		public readonly static int _altova_mif_altova_FamilyNameType2;

		public readonly static int _altova_mil_altova_CriticalLevelType;
		public readonly static int _altova_mi_altova_CriticalLevelType_altova_unnamed;
		public readonly static int _altova_mif_altova_CriticalLevelType;

		public readonly static int _altova_mil_altova_CriticalLevelType2;
		public readonly static int _altova_mif_altova_CriticalLevelType2;

		public readonly static int _altova_mil_altova_ToleranceType3;
		public readonly static int _altova_mi_altova_ToleranceType3_altova_unnamed;
		public readonly static int _altova_mif_altova_ToleranceType3;

		public readonly static int _altova_mil_altova_ToleranceType4;
		public readonly static int _altova_mif_altova_ToleranceType4;

		public readonly static int _altova_mil_altova_ItemsType;
		/// <summary>
		/// ItemsType has Item and Log2 and so has the same shape as the container groups. Its
		/// neighbours IncotermType, CommentsType and RequisitionNumberType instead each have one
		/// unnamed member, and CommentsType2 and RequisitionNumberType2 have none.
		/// </summary>
		public readonly static int _altova_mi_altova_ItemsType_altova_Item;
		public readonly static int _altova_mi_altova_ItemsType_altova_Log2;
		public readonly static int _altova_mif_altova_ItemsType;

		public readonly static int _altova_mil_altova_IncotermType;
		public readonly static int _altova_mi_altova_IncotermType_altova_unnamed;
		public readonly static int _altova_mif_altova_IncotermType;

		public readonly static int _altova_mil_altova_CommentsType;
		public readonly static int _altova_mi_altova_CommentsType_altova_unnamed;
		public readonly static int _altova_mif_altova_CommentsType;

		public readonly static int _altova_mil_altova_CommentsType2;
		public readonly static int _altova_mif_altova_CommentsType2;

		public readonly static int _altova_mil_altova_RequisitionNumberType;
		public readonly static int _altova_mi_altova_RequisitionNumberType_altova_unnamed;
		public readonly static int _altova_mif_altova_RequisitionNumberType;

		public readonly static int _altova_mil_altova_RequisitionNumberType2;
		public readonly static int _altova_mif_altova_RequisitionNumberType2;

		public readonly static int _altova_mil_altova_AreaType;
		public readonly static int _altova_mi_altova_AreaType_altova_unnamed;
		public readonly static int _altova_mif_altova_AreaType;

		public readonly static int _altova_mil_altova_AreaType2;
		public readonly static int _altova_mif_altova_AreaType2;

		public readonly static int _altova_mil_altova_SpotBuyCauseType;
		public readonly static int _altova_mi_altova_SpotBuyCauseType_altova_unnamed;
		public readonly static int _altova_mif_altova_SpotBuyCauseType;

		public readonly static int _altova_mil_altova_SpotBuyCauseType2;
		public readonly static int _altova_mif_altova_SpotBuyCauseType2;

		public readonly static int _altova_mil_altova_OrderTypeType;
		public readonly static int _altova_mi_altova_OrderTypeType_altova_unnamed;
		public readonly static int _altova_mif_altova_OrderTypeType;

		public readonly static int _altova_mil_altova_OrderClassificationType;
		public readonly static int _altova_mi_altova_OrderClassificationType_altova_unnamed;
		public readonly static int _altova_mif_altova_OrderClassificationType;

		public readonly static int _altova_mil_altova_CostCenterNumberType;
		public readonly static int _altova_mi_altova_CostCenterNumberType_altova_unnamed;
		public readonly static int _altova_mif_altova_CostCenterNumberType;

		public readonly static int _altova_mil_altova_CostCenterNumberType2;
		public readonly static int _altova_mif_altova_CostCenterNumberType2;

		public readonly static int _altova_mil_altova_LedgerAccountNumberType;
		public readonly static int _altova_mi_altova_LedgerAccountNumberType_altova_unnamed;
		public readonly static int _altova_mif_altova_LedgerAccountNumberType;

		public readonly static int _altova_mil_altova_LedgerAccountNumberType2;
		public readonly static int _altova_mif_altova_LedgerAccountNumberType2;

		public readonly static int _altova_mil_altova_SubLedgerAccountNumberType;
		public readonly static int _altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed;
		public readonly static int _altova_mif_altova_SubLedgerAccountNumberType;

		public readonly static int _altova_mil_altova_SubLedgerAccountNumberType2;
		public readonly static int _altova_mif_altova_SubLedgerAccountNumberType2;

		public readonly static int _altova_mil_altova_WarehouseNumberType;
		public readonly static int _altova_mi_altova_WarehouseNumberType_altova_unnamed;
		public readonly static int _altova_mif_altova_WarehouseNumberType;

		public readonly static int _altova_mil_altova_WarehouseNumberType2;
		public readonly static int _altova_mif_altova_WarehouseNumberType2;

		public readonly static int _altova_mil_altova_MaterialItemsType;
		public readonly static int _altova_mi_altova_MaterialItemsType_altova_MaterialItem;
		public readonly static int _altova_mi_altova_MaterialItemsType_altova_Log2;
		public readonly static int _altova_mif_altova_MaterialItemsType;

		public readonly static int _altova_mil_altova_ServiceItemsType;
		public readonly static int _altova_mi_altova_ServiceItemsType_altova_ServiceItem;
		public readonly static int _altova_mi_altova_ServiceItemsType_altova_Log2;
		public readonly static int _altova_mif_altova_ServiceItemsType;

		public readonly static int _altova_mil_altova_CompanyNumberType3;
		public readonly static int _altova_mi_altova_CompanyNumberType3_altova_unnamed;
		public readonly static int _altova_mif_altova_CompanyNumberType3;

		public readonly static int _altova_mil_altova_CompanyNumberType4;
		public readonly static int _altova_mif_altova_CompanyNumberType4;

		public readonly static int _altova_mil_altova_OrderNumberType;
		public readonly static int _altova_mi_altova_OrderNumberType_altova_unnamed;
		public readonly static int _altova_mif_altova_OrderNumberType;

		public readonly static int _altova_mil_altova_OrderNumberType2;
		public readonly static int _altova_mif_altova_OrderNumberType2;

		public readonly static int _altova_mil_altova_UnitPriceType3;
		public readonly static int _altova_mi_altova_UnitPriceType3_altova_unnamed;
		public readonly static int _altova_mif_altova_UnitPriceType3;

		public readonly static int _altova_mil_altova_UnitPriceType4;
		public readonly static int _altova_mif_altova_UnitPriceType4;

		public readonly static int _altova_mil_altova_PUMQuantityType;
		public readonly static int _altova_mi_altova_PUMQuantityType_altova_unnamed;
		public readonly static int _altova_mif_altova_PUMQuantityType;

		public readonly static int _altova_mil_altova_PUMQuantityType2;
		public readonly static int _altova_mif_altova_PUMQuantityType2;

		public readonly static int _altova_mil_altova_CUMQuantityType;
		public readonly static int _altova_mi_altova_CUMQuantityType_altova_unnamed;
		public readonly static int _altova_mif_altova_CUMQuantityType;

		public readonly static int _altova_mil_altova_CUMQuantityType2;
		public readonly static int _altova_mif_altova_CUMQuantityType2;

		public readonly static int _altova_mil_altova_CommentsType3;
		public readonly static int _altova_mi_altova_CommentsType3_altova_unnamed;
		public readonly static int _altova_mif_altova_CommentsType3;

		public readonly static int _altova_mil_altova_CommentsType4;
		public readonly static int _altova_mif_altova_CommentsType4;

		public readonly static int _altova_mil_altova_EventTypeType;
		public readonly static int _altova_mi_altova_EventTypeType_altova_unnamed;
		public readonly static int _altova_mif_altova_EventTypeType;

		public readonly static int _altova_mil_altova_LogMessageType;
		public readonly static int _altova_mi_altova_LogMessageType_altova_unnamed;
		public readonly static int _altova_mif_altova_LogMessageType;

		public readonly static int _altova_mil_altova_ServiceTypeType;
		public readonly static int _altova_mi_altova_ServiceTypeType_altova_unnamed;
		public readonly static int _altova_mif_altova_ServiceTypeType;

		public readonly static int _altova_mil_altova_ServiceClassificationType;
		public readonly static int _altova_mi_altova_ServiceClassificationType_altova_unnamed;
		public readonly static int _altova_mif_altova_ServiceClassificationType;

		/// <summary>
		/// The xs groups start here, in the same order as the xs run of ti fields. Most have only
		/// mil and mif and no member fields between them. The exceptions are anyType and the eight
		/// names ending in Type at the end of the run, each of which has exactly one unnamed
		/// member.
		/// </summary>
		public readonly static int _altova_mil_xs_altova_ENTITIES;
		public readonly static int _altova_mif_xs_altova_ENTITIES;

		public readonly static int _altova_mil_xs_altova_ENTITY;
		public readonly static int _altova_mif_xs_altova_ENTITY;

		public readonly static int _altova_mil_xs_altova_ID;
		public readonly static int _altova_mif_xs_altova_ID;

		public readonly static int _altova_mil_xs_altova_IDREF;
		public readonly static int _altova_mif_xs_altova_IDREF;

		public readonly static int _altova_mil_xs_altova_IDREFS;
		public readonly static int _altova_mif_xs_altova_IDREFS;

		public readonly static int _altova_mil_xs_altova_NCName;
		public readonly static int _altova_mif_xs_altova_NCName;

		public readonly static int _altova_mil_xs_altova_NMTOKEN;
		public readonly static int _altova_mif_xs_altova_NMTOKEN;

		public readonly static int _altova_mil_xs_altova_NMTOKENS;
		public readonly static int _altova_mif_xs_altova_NMTOKENS;

		public readonly static int _altova_mil_xs_altova_NOTATION;
		public readonly static int _altova_mif_xs_altova_NOTATION;

		public readonly static int _altova_mil_xs_altova_Name;
		public readonly static int _altova_mif_xs_altova_Name;

		public readonly static int _altova_mil_xs_altova_QName;
		public readonly static int _altova_mif_xs_altova_QName;

		public readonly static int _altova_mil_xs_altova_anySimpleType;
		public readonly static int _altova_mif_xs_altova_anySimpleType;

		public readonly static int _altova_mil_xs_altova_anyType;
		/// <summary>
		/// anyType is the only xs group before the eight names ending in Type that has a member,
		/// and that member is unnamed. anySimpleType, just above it, has no member fields.
		/// </summary>
		public readonly static int _altova_mi_xs_altova_anyType_altova_unnamed;
		public readonly static int _altova_mif_xs_altova_anyType;

		public readonly static int _altova_mil_xs_altova_anyURI;
		public readonly static int _altova_mif_xs_altova_anyURI;

		public readonly static int _altova_mil_xs_altova_base64Binary;
		public readonly static int _altova_mif_xs_altova_base64Binary;

		public readonly static int _altova_mil_xs_altova_boolean;
		public readonly static int _altova_mif_xs_altova_boolean;

		public readonly static int _altova_mil_xs_altova_byte2;
		public readonly static int _altova_mif_xs_altova_byte2;

		public readonly static int _altova_mil_xs_altova_date;
		public readonly static int _altova_mif_xs_altova_date;

		public readonly static int _altova_mil_xs_altova_dateTime;
		public readonly static int _altova_mif_xs_altova_dateTime;

		public readonly static int _altova_mil_xs_altova_decimal2;
		public readonly static int _altova_mif_xs_altova_decimal2;

		public readonly static int _altova_mil_xs_altova_double2;
		public readonly static int _altova_mif_xs_altova_double2;

		public readonly static int _altova_mil_xs_altova_duration;
		public readonly static int _altova_mif_xs_altova_duration;

		public readonly static int _altova_mil_xs_altova_float2;
		public readonly static int _altova_mif_xs_altova_float2;

		public readonly static int _altova_mil_xs_altova_gDay;
		public readonly static int _altova_mif_xs_altova_gDay;

		public readonly static int _altova_mil_xs_altova_gMonth;
		public readonly static int _altova_mif_xs_altova_gMonth;

		public readonly static int _altova_mil_xs_altova_gMonthDay;
		public readonly static int _altova_mif_xs_altova_gMonthDay;

		public readonly static int _altova_mil_xs_altova_gYear;
		public readonly static int _altova_mif_xs_altova_gYear;

		public readonly static int _altova_mil_xs_altova_gYearMonth;
		public readonly static int _altova_mif_xs_altova_gYearMonth;

		public readonly static int _altova_mil_xs_altova_hexBinary;
		public readonly static int _altova_mif_xs_altova_hexBinary;

		public readonly static int _altova_mil_xs_altova_int2;
		public readonly static int _altova_mif_xs_altova_int2;

		public readonly static int _altova_mil_xs_altova_integer;
		public readonly static int _altova_mif_xs_altova_integer;

		public readonly static int _altova_mil_xs_altova_language;
		public readonly static int _altova_mif_xs_altova_language;

		public readonly static int _altova_mil_xs_altova_long2;
		public readonly static int _altova_mif_xs_altova_long2;

		public readonly static int _altova_mil_xs_altova_negativeInteger;
		public readonly static int _altova_mif_xs_altova_negativeInteger;

		public readonly static int _altova_mil_xs_altova_nonNegativeInteger;
		public readonly static int _altova_mif_xs_altova_nonNegativeInteger;

		public readonly static int _altova_mil_xs_altova_nonPositiveInteger;
		public readonly static int _altova_mif_xs_altova_nonPositiveInteger;

		public readonly static int _altova_mil_xs_altova_normalizedString;
		public readonly static int _altova_mif_xs_altova_normalizedString;

		public readonly static int _altova_mil_xs_altova_positiveInteger;
		public readonly static int _altova_mif_xs_altova_positiveInteger;

		public readonly static int _altova_mil_xs_altova_short2;
		public readonly static int _altova_mif_xs_altova_short2;

		public readonly static int _altova_mil_xs_altova_string2;
		public readonly static int _altova_mif_xs_altova_string2;

		public readonly static int _altova_mil_xs_altova_time;
		public readonly static int _altova_mif_xs_altova_time;

		public readonly static int _altova_mil_xs_altova_token;
		public readonly static int _altova_mif_xs_altova_token;

		public readonly static int _altova_mil_xs_altova_unsignedByte;
		public readonly static int _altova_mif_xs_altova_unsignedByte;

		public readonly static int _altova_mil_xs_altova_unsignedInt;
		public readonly static int _altova_mif_xs_altova_unsignedInt;

		public readonly static int _altova_mil_xs_altova_unsignedLong;
		public readonly static int _altova_mif_xs_altova_unsignedLong;

		public readonly static int _altova_mil_xs_altova_unsignedShort;
		public readonly static int _altova_mif_xs_altova_unsignedShort;

		public readonly static int _altova_mil_xs_altova_base64BinaryType;
		/// <summary>
		/// base64BinaryType through decimalType each have one unnamed member, as shown by the
		/// groups from here to the end. Their plain counterparts, base64Binary, string2, boolean,
		/// integer, date, int2, dateTime and decimal2, have empty groups. The two sets cannot stand
		/// in for each other.
		/// </summary>
		public readonly static int _altova_mi_xs_altova_base64BinaryType_altova_unnamed;
		public readonly static int _altova_mif_xs_altova_base64BinaryType;

		public readonly static int _altova_mil_xs_altova_stringType;
		public readonly static int _altova_mi_xs_altova_stringType_altova_unnamed;
		public readonly static int _altova_mif_xs_altova_stringType;

		public readonly static int _altova_mil_xs_altova_booleanType;
		public readonly static int _altova_mi_xs_altova_booleanType_altova_unnamed;
		public readonly static int _altova_mif_xs_altova_booleanType;

		public readonly static int _altova_mil_xs_altova_integerType;
		public readonly static int _altova_mi_xs_altova_integerType_altova_unnamed;
		public readonly static int _altova_mif_xs_altova_integerType;

		public readonly static int _altova_mil_xs_altova_dateType;
		public readonly static int _altova_mi_xs_altova_dateType_altova_unnamed;
		public readonly static int _altova_mif_xs_altova_dateType;

		public readonly static int _altova_mil_xs_altova_intType;
		public readonly static int _altova_mi_xs_altova_intType_altova_unnamed;
		public readonly static int _altova_mif_xs_altova_intType;

		public readonly static int _altova_mil_xs_altova_dateTimeType;
		public readonly static int _altova_mi_xs_altova_dateTimeType_altova_unnamed;
		public readonly static int _altova_mif_xs_altova_dateTimeType;

		public readonly static int _altova_mil_xs_altova_decimalType;
		public readonly static int _altova_mi_xs_altova_decimalType_altova_unnamed;
		public readonly static int _altova_mif_xs_altova_decimalType;


		/// <summary>
		/// This static field is typed by the InfoBinderInterface interface from Altova.TypeInfo. It
		/// is not readonly, so any code can assign it at any time, not only during static
		/// initialization, and the new reference is seen by every user of the class. Until
		/// something assigns it, it holds the default for a reference type.
		/// </summary>
		public static Altova.TypeInfo.InfoBinderInterface binder;

		/// <summary>
		/// This array of Altova.TypeInfo.NamespaceInfo entries is public, static and not readonly.
		/// Code can replace the whole array or overwrite single elements, and either change is
		/// visible to all readers at once. The declaration fixes no length, so its size depends
		/// entirely on what is assigned.
		/// </summary>
		public static Altova.TypeInfo.NamespaceInfo[] namespaces;

		/// <summary>
		/// This array of Altova.TypeInfo.TypeInfo entries has the same access as the namespace
		/// array above: public, static and not readonly. It is shared by every reader, and both the
		/// reference and its elements can be changed from outside. The ints declared above are
		/// plain values and are not tied to this array by the compiler.
		/// </summary>
		public static Altova.TypeInfo.TypeInfo[] types;

		/// <summary>
		/// This array of Altova.TypeInfo.MemberInfo entries is also public, static and replaceable,
		/// and it holds whatever array is assigned to it. Because every thread reads the same
		/// static field, swapping the array while other code is reading it can mix old and new
		/// entries within one reader's sequence of reads.
		/// </summary>
		public static Altova.TypeInfo.MemberInfo[] members;
	}
}
