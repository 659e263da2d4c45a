/*
 * Declares one table of public static readonly integers and four public static fields typed by the
 * Altova.TypeInfo library: a binder plus arrays of NamespaceInfo, TypeInfo and MemberInfo. The
 * integers come in bracketed runs: a pair with the _altova_ni prefix, a _altova_tif/_altova_til
 * run over schema type names, a second run for the xs names, and then, for every type name listed
 * in those runs, a _altova_mif/_altova_mil pair in the same order, with that type's _altova_mi
 * fields between them. No code here assigns or reads any of these fields.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Altova.Serialization;
using Altova.Serialization.IO;


namespace XmlV2Class.CertificateOfOriginHeader
{
	public partial class CertificateOfOriginHeader_TypeInfo
	{
		/// <summary>
		/// Like every integer field below, this one is static readonly with no initializer. C# lets
		/// only the static constructor of CertificateOfOriginHeader_TypeInfo assign it; after type
		/// initialization it cannot change. Any code may read it because it is public. Renaming or
		/// removing it breaks every reference to it by name.
		/// </summary>
		public static readonly int _altova_ni;

		/// <summary>
		/// Pairs with the field above. The _xs suffix marks the second of the two runs, the pattern
		/// every later _xs field follows: _altova_tif_xs, the _altova_ti_xs_ fields,
		/// _altova_til_xs, and the _altova_mif_xs_/_altova_mil_xs_ pairs.
		/// </summary>
		public static readonly int _altova_ni_xs;

		/// <summary>
		/// Opens the first type run, which closes with _altova_til further down. Between the two
		/// fields sits one _altova_ti_altova_ field per schema type name, 141 in all. The later
		/// _altova_mif_altova_ pairs repeat those names in the same order, so adding, removing or
		/// reordering a type here means making the same change in the member section.
		/// </summary>
		public static readonly int _altova_tif;

		/// <summary>
		/// The names from here through VendorType run in alphabetical order. Later names such as
		/// CertificateOfOriginHeader3 and the ...Type fields do not, so a new name cannot be
		/// slotted in by sorting alone. It has to follow the order of the member section.
		/// </summary>
		public static readonly int _altova_ti_altova_Agreement;

		public static readonly int _altova_ti_altova_CertificateOfOriginDetail;

		/// <summary>
		/// CertificateOfOriginHeader2 and, further on, CertificateOfOriginHeader3 are separate
		/// entries. Each has its own _altova_mif/_altova_mil pair with different members: one holds
		/// the certificate fields such as Reference and Exporter, the other holds collection
		/// members such as Entities and Result2.
		/// </summary>
		public static readonly int _altova_ti_altova_CertificateOfOriginHeader2;

		public static readonly int _altova_ti_altova_ChargeType;

		public static readonly int _altova_ti_altova_CompanyKind;

		public static readonly int _altova_ti_altova_CompanyLocation;

		public static readonly int _altova_ti_altova_CostMethod;

		public static readonly int _altova_ti_altova_CostType;

		public static readonly int _altova_ti_altova_CriteriaPreferential;

		public static readonly int _altova_ti_altova_Description;

		public static readonly int _altova_ti_altova_Dimension;

		public static readonly int _altova_ti_altova_DocumentType;

		public static readonly int _altova_ti_altova_Entity;

		public static readonly int _altova_ti_altova_EventType;

		public static readonly int _altova_ti_altova_Incoterm;

		public static readonly int _altova_ti_altova_InvoiceAuthorizationStatus;

		public static readonly int _altova_ti_altova_InvoiceStatus;

		public static readonly int _altova_ti_altova_InvoiceType;

		public static readonly int _altova_ti_altova_ItemType;

		public static readonly int _altova_ti_altova_Location;

		public static readonly int _altova_ti_altova_LocationType;

		public static readonly int _altova_ti_altova_Log;

		public static readonly int _altova_ti_altova_LogMessage;

		public static readonly int _altova_ti_altova_Measure;

		public static readonly int _altova_ti_altova_MeasureType;

		public static readonly int _altova_ti_altova_MeasureUnit;

		public static readonly int _altova_ti_altova_MethodOfValuation;

		public static readonly int _altova_ti_altova_MinimumType;

		public static readonly int _altova_ti_altova_NotificationType;

		public static readonly int _altova_ti_altova_OperationType;

		public static readonly int _altova_ti_altova_OrderClassification;

		public static readonly int _altova_ti_altova_OrderType;

		public static readonly int _altova_ti_altova_OtherInstances;

		public static readonly int _altova_ti_altova_OwnType;

		public static readonly int _altova_ti_altova_PackageUseType;

		public static readonly int _altova_ti_altova_PartModel;

		public static readonly int _altova_ti_altova_PaymentType;

		public static readonly int _altova_ti_altova_Produce;

		public static readonly int _altova_ti_altova_ReceptionCondition;

		public static readonly int _altova_ti_altova_RelationType;

		public static readonly int _altova_ti_altova_ReleaseOrderType;

		public static readonly int _altova_ti_altova_Result;

		public static readonly int _altova_ti_altova_RouteType;

		public static readonly int _altova_ti_altova_ServiceClassification;

		public static readonly int _altova_ti_altova_ServiceType;

		public static readonly int _altova_ti_altova_TradeOperationType;

		public static readonly int _altova_ti_altova_TransportServiceType;

		public static readonly int _altova_ti_altova_TransportType;

		public static readonly int _altova_ti_altova_TypeEntity;

		public static readonly int _altova_ti_altova_TypeOfMaterial;

		public static readonly int _altova_ti_altova_UpdateType;

		public static readonly int _altova_ti_altova_UsageType;

		public static readonly int _altova_ti_altova_VendorType;

		/// <summary>
		/// Alphabetical order ends here. From CertificateOfOriginHeader3 onward the names follow
		/// the order in which their _altova_mif_ groups appear below. Numbered suffixes such as 2,
		/// 3 and 4 belong to the names as declared and must be kept as they are.
		/// </summary>
		public static readonly int _altova_ti_altova_CertificateOfOriginHeader3;

		public static readonly int _altova_ti_altova_CertificateOfOriginDetailsType;

		public static readonly int _altova_ti_altova_CertificatesOfOriginType;

		public static readonly int _altova_ti_altova_EntitiesType;

		public static readonly int _altova_ti_altova_CompanyType;

		public static readonly int _altova_ti_altova_LocationsType;

		public static readonly int _altova_ti_altova_CompanyType2;

		public static readonly int _altova_ti_altova_PartsModelsType;

		public static readonly int _altova_ti_altova_CompanyType3;

		public static readonly int _altova_ti_altova_CriteriaPreferentialType;

		public static readonly int _altova_ti_altova_ProduceType;

		public static readonly int _altova_ti_altova_CostMethodType;

		public static readonly int _altova_ti_altova_OtherInstancesType;

		public static readonly int _altova_ti_altova_CertificateOfOriginDetailsType2;

		public static readonly int _altova_ti_altova_ProducersType;

		public static readonly int _altova_ti_altova_ImportersType;

		/// <summary>
		/// Most ...Type names from here on come in pairs with and without a trailing 2, for example
		/// CorporateNumberType and CorporateNumberType2. In the member section the plain name owns
		/// one _altova_mi_..._altova_unnamed field. The suffixed name has an empty
		/// _altova_mif/_altova_mil pair with nothing between them.
		/// </summary>
		public static readonly int _altova_ti_altova_CorporateNumberType;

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
		/// TypeEntityType, and further on CompanyKindType, LocationTypeType, ItemTypeType,
		/// TypeOfMaterialType and LogMessageType, have no 2-suffixed partner. Each still gets
		/// exactly one _unnamed member field in its member group.
		/// </summary>
		public static readonly int _altova_ti_altova_TypeEntityType;

		public static readonly int _altova_ti_altova_ShortNameType;

		public static readonly int _altova_ti_altova_ShortNameType2;

		public static readonly int _altova_ti_altova_CompanyKindType;

		public static readonly int _altova_ti_altova_DescriptionType;

		public static readonly int _altova_ti_altova_DescriptionType2;

		/// <summary>
		/// This second group of address names (AddressType3/4, ISOCountryType3/4, ISOStateType3/4,
		/// ISOCityType3/4, ZIPCodeType3/4) is declared apart from AddressType/AddressType2 and the
		/// others. Each name has its own member group, so each must be kept as a separate entry.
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

		public static readonly int _altova_ti_altova_LocationTypeType;

		public static readonly int _altova_ti_altova_DefaultType;

		public static readonly int _altova_ti_altova_DefaultType2;

		public static readonly int _altova_ti_altova_LogTextType;

		public static readonly int _altova_ti_altova_LogTextType2;

		public static readonly int _altova_ti_altova_CompanyPartNumberType;

		public static readonly int _altova_ti_altova_CompanyPartNumberType2;

		public static readonly int _altova_ti_altova_ItemTypeType;

		/// <summary>
		/// ISOCountryType5 and ISOCountryType6 are a third country pair, separate from types 1–4.
		/// Like the others, only the unsuffixed-odd member, 5, carries an _unnamed field in the
		/// member section.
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

		public static readonly int _altova_ti_altova_ToleranceType;

		public static readonly int _altova_ti_altova_ToleranceType2;

		/// <summary>
		/// Last entry of the first type run; the run closes on the next field. Its member group,
		/// _altova_mif_altova_LogMessageType, is the last non-xs group in the member section.
		/// </summary>
		public static readonly int _altova_ti_altova_LogMessageType;

		/// <summary>
		/// Closes the first type run opened by _altova_tif. A new first-run type belongs between
		/// _altova_tif and this field, not after it, or it falls outside the bracketed run.
		/// </summary>
		public static readonly int _altova_til;

		/// <summary>
		/// Opens the second type run, which closes at _altova_til_xs. These names match the
		/// built-in XML Schema type names. Some have a trailing 2 (byte2, int2, string2 and
		/// others), which must be kept as declared.
		/// </summary>
		public static readonly int _altova_tif_xs;

		/// <summary>
		/// These xs entries are not alphabetical in plain ordinal terms: upper-case names (ENTITIES
		/// to QName) come before lower-case ones (anySimpleType onward). Their _altova_mif_xs_
		/// groups repeat exactly this order.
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

		/// <summary>
		/// anyType is the only entry between anySimpleType and dateTime whose member group is not
		/// empty: _altova_mif_xs_altova_anyType brackets a single
		/// _altova_mi_xs_altova_anyType_altova_unnamed field.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_anyType;

		public static readonly int _altova_ti_xs_altova_anyURI;

		public static readonly int _altova_ti_xs_altova_base64Binary;

		public static readonly int _altova_ti_xs_altova_boolean;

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
		/// The last three xs entries, dateTimeType, stringType and booleanType, follow the plain
		/// schema names rather than being sorted among them. Each has an _unnamed member field in
		/// its member group, unlike the plain dateTime, string2 and boolean entries.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_dateTimeType;

		public static readonly int _altova_ti_xs_altova_stringType;

		public static readonly int _altova_ti_xs_altova_booleanType;

		/// <summary>
		/// Closes the second type run; no _altova_ti_ field follows it. Everything below belongs to
		/// the member section.
		/// </summary>
		public static readonly int _altova_til_xs;

		/// <summary>
		/// The member section starts here. For each type name above, in the same order, an
		/// _altova_mif_ field opens a group and an _altova_mil_ field closes it. Agreement's group
		/// is empty: nothing sits between its two fields.
		/// </summary>
		public static readonly int _altova_mif_altova_Agreement;

		public static readonly int _altova_mil_altova_Agreement;

		/// <summary>
		/// CertificateOfOriginDetail's group holds eight member fields between its _altova_mif_ and
		/// _altova_mil_ fields, from PartModel2 to OtherInstances2. A new member for this type goes
		/// inside that bracket so it stays within the group.
		/// </summary>
		public static readonly int _altova_mif_altova_CertificateOfOriginDetail;

		public static readonly int _altova_mi_altova_CertificateOfOriginDetail_altova_PartModel2;

		public static readonly int _altova_mi_altova_CertificateOfOriginDetail_altova_CriteriaPreferentialTreatment;

		public static readonly int _altova_mi_altova_CertificateOfOriginDetail_altova_Producer;

		public static readonly int _altova_mi_altova_CertificateOfOriginDetail_altova_CostMethod2;

		public static readonly int _altova_mi_altova_CertificateOfOriginDetail_altova_StartDate;

		public static readonly int _altova_mi_altova_CertificateOfOriginDetail_altova_EndDate;

		public static readonly int _altova_mi_altova_CertificateOfOriginDetail_altova_OriginCountry;

		public static readonly int _altova_mi_altova_CertificateOfOriginDetail_altova_OtherInstances2;

		public static readonly int _altova_mil_altova_CertificateOfOriginDetail;

		/// <summary>
		/// CertificateOfOriginHeader2 has the largest member list among the header types: 23 fields
		/// from Type2 through Importers. Collection members such as CertificateOfOriginDetails,
		/// Producers and Importers come last.
		/// </summary>
		public static readonly int _altova_mif_altova_CertificateOfOriginHeader2;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_Type2;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_Reference;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_IsByValidityPeriod;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_ValidityStartDate;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_ValidityEndDate;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_OperationCountry;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_ImportCountry;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_Exporter;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_Importer;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_Agreement2;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_LegalRepresentative;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_CompanyRepresentative;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_ChargeRepresentative;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_RepresentativePhone;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_RepresentativeFax;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_DateSign;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_SheetQty;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_Active;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_Comments;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_TransportType2;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_CertificateOfOriginDetails;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_Producers;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader2_altova_Importers;

		public static readonly int _altova_mil_altova_CertificateOfOriginHeader2;

		/// <summary>
		/// ChargeType, CompanyKind, CostMethod, CostType, CriteriaPreferential, DocumentType and
		/// most names up to VendorType have empty groups. Their _altova_mif_ field is directly
		/// followed by their _altova_mil_ field.
		/// </summary>
		public static readonly int _altova_mif_altova_ChargeType;

		public static readonly int _altova_mil_altova_ChargeType;

		public static readonly int _altova_mif_altova_CompanyKind;

		public static readonly int _altova_mil_altova_CompanyKind;

		/// <summary>
		/// CompanyLocation is one of the few early types with members: Company and Location2.
		/// </summary>
		public static readonly int _altova_mif_altova_CompanyLocation;

		public static readonly int _altova_mi_altova_CompanyLocation_altova_Company;

		public static readonly int _altova_mi_altova_CompanyLocation_altova_Location2;

		public static readonly int _altova_mil_altova_CompanyLocation;

		public static readonly int _altova_mif_altova_CostMethod;

		public static readonly int _altova_mil_altova_CostMethod;

		public static readonly int _altova_mif_altova_CostType;

		public static readonly int _altova_mil_altova_CostType;

		public static readonly int _altova_mif_altova_CriteriaPreferential;

		public static readonly int _altova_mil_altova_CriteriaPreferential;

		/// <summary>
		/// Description has two member fields, DisplayDescription and Culture. Dimension, next, has
		/// three: Width, Height and Length.
		/// </summary>
		public static readonly int _altova_mif_altova_Description;

		public static readonly int _altova_mi_altova_Description_altova_DisplayDescription;

		public static readonly int _altova_mi_altova_Description_altova_Culture;

		public static readonly int _altova_mil_altova_Description;

		public static readonly int _altova_mif_altova_Dimension;

		public static readonly int _altova_mi_altova_Dimension_altova_Width;

		public static readonly int _altova_mi_altova_Dimension_altova_Height;

		public static readonly int _altova_mi_altova_Dimension_altova_Length;

		public static readonly int _altova_mil_altova_Dimension;

		public static readonly int _altova_mif_altova_DocumentType;

		public static readonly int _altova_mil_altova_DocumentType;

		/// <summary>
		/// Entity carries 21 member fields, from CompanyNumber to Location2. Many share their names
		/// with the separate ...Type entries in the first type run, such as CorporateNumber and
		/// CorporateNumberType, but the two are distinct fields.
		/// </summary>
		public static readonly int _altova_mif_altova_Entity;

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

		/// <summary>
		/// Location's ten member fields reuse the address-style names (Address, ISOCountry,
		/// ISOState, ISOCity, ZIPCode) also used by Entity. Each is a separate field because the
		/// type name is part of every _altova_mi_ field name.
		/// </summary>
		public static readonly int _altova_mif_altova_Location;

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

		public static readonly int _altova_mif_altova_LocationType;

		public static readonly int _altova_mil_altova_LocationType;

		/// <summary>
		/// Log has a single member, LogText, and LogMessage right after it has none. Measure and
		/// MeasureUnit, next, have two and three members.
		/// </summary>
		public static readonly int _altova_mif_altova_Log;

		public static readonly int _altova_mi_altova_Log_altova_LogText;

		public static readonly int _altova_mil_altova_Log;

		public static readonly int _altova_mif_altova_LogMessage;

		public static readonly int _altova_mil_altova_LogMessage;

		public static readonly int _altova_mif_altova_Measure;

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

		public static readonly int _altova_mif_altova_OtherInstances;

		public static readonly int _altova_mil_altova_OtherInstances;

		public static readonly int _altova_mif_altova_OwnType;

		public static readonly int _altova_mil_altova_OwnType;

		public static readonly int _altova_mif_altova_PackageUseType;

		public static readonly int _altova_mil_altova_PackageUseType;

		/// <summary>
		/// PartModel has the largest member list in the section: 28 fields from CompanyPartNumber
		/// to Sensitive. Their order between _altova_mif_altova_PartModel and
		/// _altova_mil_altova_PartModel must be kept as is.
		/// </summary>
		public static readonly int _altova_mif_altova_PartModel;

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

		public static readonly int _altova_mif_altova_Produce;

		public static readonly int _altova_mil_altova_Produce;

		public static readonly int _altova_mif_altova_ReceptionCondition;

		public static readonly int _altova_mil_altova_ReceptionCondition;

		public static readonly int _altova_mif_altova_RelationType;

		public static readonly int _altova_mil_altova_RelationType;

		public static readonly int _altova_mif_altova_ReleaseOrderType;

		public static readonly int _altova_mil_altova_ReleaseOrderType;

		/// <summary>
		/// Result has one member, Message. Every later name up to VendorType has an empty group.
		/// </summary>
		public static readonly int _altova_mif_altova_Result;

		public static readonly int _altova_mi_altova_Result_altova_Message;

		public static readonly int _altova_mil_altova_Result;

		public static readonly int _altova_mif_altova_RouteType;

		public static readonly int _altova_mil_altova_RouteType;

		public static readonly int _altova_mif_altova_ServiceClassification;

		public static readonly int _altova_mil_altova_ServiceClassification;

		public static readonly int _altova_mif_altova_ServiceType;

		public static readonly int _altova_mil_altova_ServiceType;

		public static readonly int _altova_mif_altova_TradeOperationType;

		public static readonly int _altova_mil_altova_TradeOperationType;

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

		public static readonly int _altova_mif_altova_VendorType;

		public static readonly int _altova_mil_altova_VendorType;

		/// <summary>
		/// CertificateOfOriginHeader3 groups six collection-style members,
		/// CertificateOfOriginDetails through Result2. Each of the ...Type entries that follow
		/// supplies the group for one of these collections.
		/// </summary>
		public static readonly int _altova_mif_altova_CertificateOfOriginHeader3;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader3_altova_CertificateOfOriginDetails;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader3_altova_CertificatesOfOrigin;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader3_altova_Entities;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader3_altova_Locations;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader3_altova_PartsModels;

		public static readonly int _altova_mi_altova_CertificateOfOriginHeader3_altova_Result2;

		public static readonly int _altova_mil_altova_CertificateOfOriginHeader3;

		public static readonly int _altova_mif_altova_CertificateOfOriginDetailsType;

		/// <summary>
		/// The collection types CertificateOfOriginDetailsType, CertificatesOfOriginType,
		/// EntitiesType, LocationsType and PartsModelsType each end their member list with a Log2
		/// field. So do CompanyType, CompanyType2 and CompanyType3, which carry CompanyNumber plus
		/// one nested member.
		/// </summary>
		public static readonly int _altova_mi_altova_CertificateOfOriginDetailsType_altova_CertificateOfOriginDetail2;

		public static readonly int _altova_mi_altova_CertificateOfOriginDetailsType_altova_Log2;

		public static readonly int _altova_mil_altova_CertificateOfOriginDetailsType;

		public static readonly int _altova_mif_altova_CertificatesOfOriginType;

		public static readonly int _altova_mi_altova_CertificatesOfOriginType_altova_CertificateOfOrigin;

		public static readonly int _altova_mi_altova_CertificatesOfOriginType_altova_Log2;

		public static readonly int _altova_mil_altova_CertificatesOfOriginType;

		public static readonly int _altova_mif_altova_EntitiesType;

		public static readonly int _altova_mi_altova_EntitiesType_altova_Company;

		public static readonly int _altova_mi_altova_EntitiesType_altova_Log2;

		public static readonly int _altova_mil_altova_EntitiesType;

		public static readonly int _altova_mif_altova_CompanyType;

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

		public static readonly int _altova_mif_altova_PartsModelsType;

		public static readonly int _altova_mi_altova_PartsModelsType_altova_Company;

		public static readonly int _altova_mi_altova_PartsModelsType_altova_Log2;

		public static readonly int _altova_mil_altova_PartsModelsType;

		public static readonly int _altova_mif_altova_CompanyType3;

		public static readonly int _altova_mi_altova_CompanyType3_altova_CompanyNumber;

		public static readonly int _altova_mi_altova_CompanyType3_altova_PartModel2;

		public static readonly int _altova_mi_altova_CompanyType3_altova_Log2;

		public static readonly int _altova_mil_altova_CompanyType3;

		/// <summary>
		/// CriteriaPreferentialType, ProduceType, CostMethodType and OtherInstancesType each have
		/// exactly one member, named unnamed. The same single-member shape repeats below for the
		/// unsuffixed half of each ...Type/...Type2 pair.
		/// </summary>
		public static readonly int _altova_mif_altova_CriteriaPreferentialType;

		public static readonly int _altova_mi_altova_CriteriaPreferentialType_altova_unnamed;

		public static readonly int _altova_mil_altova_CriteriaPreferentialType;

		public static readonly int _altova_mif_altova_ProduceType;

		public static readonly int _altova_mi_altova_ProduceType_altova_unnamed;

		public static readonly int _altova_mil_altova_ProduceType;

		public static readonly int _altova_mif_altova_CostMethodType;

		public static readonly int _altova_mi_altova_CostMethodType_altova_unnamed;

		public static readonly int _altova_mil_altova_CostMethodType;

		public static readonly int _altova_mif_altova_OtherInstancesType;

		public static readonly int _altova_mi_altova_OtherInstancesType_altova_unnamed;

		public static readonly int _altova_mil_altova_OtherInstancesType;

		/// <summary>
		/// CertificateOfOriginDetailsType2, ProducersType and ImportersType each hold one named
		/// member: CertificateOriginDetail, Producer and Importer.
		/// </summary>
		public static readonly int _altova_mif_altova_CertificateOfOriginDetailsType2;

		public static readonly int _altova_mi_altova_CertificateOfOriginDetailsType2_altova_CertificateOriginDetail;

		public static readonly int _altova_mil_altova_CertificateOfOriginDetailsType2;

		public static readonly int _altova_mif_altova_ProducersType;

		public static readonly int _altova_mi_altova_ProducersType_altova_Producer;

		public static readonly int _altova_mil_altova_ProducersType;

		public static readonly int _altova_mif_altova_ImportersType;

		public static readonly int _altova_mi_altova_ImportersType_altova_Importer;

		public static readonly int _altova_mil_altova_ImportersType;

		/// <summary>
		/// From here the pattern is regular: the plain name's group holds one _unnamed field, and
		/// the 2-suffixed name's group right after it is empty.
		/// </summary>
		public static readonly int _altova_mif_altova_CorporateNumberType;

		public static readonly int _altova_mi_altova_CorporateNumberType_altova_unnamed;

		public static readonly int _altova_mil_altova_CorporateNumberType;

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

		public static readonly int _altova_mif_altova_LocationTypeType;

		public static readonly int _altova_mi_altova_LocationTypeType_altova_unnamed;

		public static readonly int _altova_mil_altova_LocationTypeType;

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

		public static readonly int _altova_mif_altova_CompanyPartNumberType;

		public static readonly int _altova_mi_altova_CompanyPartNumberType_altova_unnamed;

		public static readonly int _altova_mil_altova_CompanyPartNumberType;

		public static readonly int _altova_mif_altova_CompanyPartNumberType2;

		public static readonly int _altova_mil_altova_CompanyPartNumberType2;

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

		public static readonly int _altova_mif_altova_ToleranceType;

		public static readonly int _altova_mi_altova_ToleranceType_altova_unnamed;

		public static readonly int _altova_mil_altova_ToleranceType;

		public static readonly int _altova_mif_altova_ToleranceType2;

		public static readonly int _altova_mil_altova_ToleranceType2;

		public static readonly int _altova_mif_altova_LogMessageType;

		public static readonly int _altova_mi_altova_LogMessageType_altova_unnamed;

		public static readonly int _altova_mil_altova_LogMessageType;

		/// <summary>
		/// The xs member groups follow the order of the second type run. Most are empty; only
		/// anyType, dateTimeType, stringType and booleanType hold an _unnamed field.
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

		public static readonly int _altova_mif_xs_altova_dateTimeType;

		public static readonly int _altova_mi_xs_altova_dateTimeType_altova_unnamed;

		public static readonly int _altova_mil_xs_altova_dateTimeType;

		public static readonly int _altova_mif_xs_altova_stringType;

		public static readonly int _altova_mi_xs_altova_stringType_altova_unnamed;

		public static readonly int _altova_mil_xs_altova_stringType;

		public static readonly int _altova_mif_xs_altova_booleanType;

		public static readonly int _altova_mi_xs_altova_booleanType_altova_unnamed;

		public static readonly int _altova_mil_xs_altova_booleanType;

		/// <summary>
		/// Unlike the integer fields, this one is public static but not readonly, so any code can
		/// replace it at any time. Code that reads it more than once may see different objects.
		/// </summary>
		public static Altova.TypeInfo.InfoBinderInterface binder;

		/// <summary>
		/// Public, static and not readonly: the array reference can be swapped and its elements
		/// written by any code.
		/// </summary>
		public static Altova.TypeInfo.NamespaceInfo[] namespaces;

		/// <summary>
		/// Same rules as the field above: any code can replace this TypeInfo array or overwrite its
		/// elements.
		/// </summary>
		public static Altova.TypeInfo.TypeInfo[] types;

		/// <summary>
		/// Same rules again for this MemberInfo array: it is public, static and not readonly, so
		/// any code can replace it or write its elements.
		/// </summary>
		public static Altova.TypeInfo.MemberInfo[] members;
	}
}
