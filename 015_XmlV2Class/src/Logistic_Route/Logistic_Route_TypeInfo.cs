/*
 * Builds, once on first use of the class, the static tables that describe an XML document's types:
 * a table of type descriptors, a table of member descriptors and two namespace descriptors. The
 * static constructor first turns long chains of "+ 1" and "+ n" assignments into integer indices.
 * It then creates the descriptors, which refer to one another only through those indices. Types 0
 * to 112 belong to the empty namespace and 113 to 160 to the XML Schema namespace, and each type
 * names its members as a half-open slice of the shared members array. The index chains, the array
 * length 161 and the order of the members array must be changed together.
 */
using System;
using System.Xml;
using System.Reflection;
using Altova.Xml;
using Altova.Types;
namespace XmlV2Class.Logistic_Route
{
	public partial class Logistic_Route_TypeInfo
	{
		/// <summary>
		/// The static constructor fills the shared tables in three dependent phases. It computes
		/// every type and member index as a plain integer, then builds the binder and the namespace
		/// descriptors, and only then creates the TypeInfo and MemberInfo objects that quote those
		/// indices. Descriptors refer to one another by number rather than by object, so a type can
		/// name a base or member type whose descriptor is created later, as "byte" does with
		/// "short". The one step that cannot move is the index arithmetic, which must finish before
		/// the first descriptor is built.
		/// </summary>
		static Logistic_Route_TypeInfo()
		{
			// Namespace indices are positions in the namespaces array built further down. Index 0
			// is the entry with the empty URI, which holds the schema's own types. Every TypeInfo
			// below passes either this value or _altova_ni_xs, so reordering the namespaces array
			// without changing these two numbers would file types under the wrong namespace.
			_altova_ni = 0;
			// _altova_ni_xs becomes 0 + 1 = 1, the second entry of the namespaces array: the one
			// with the XML Schema URI and prefix "xs" that the built-in types use.
			_altova_ni_xs = _altova_ni + 1;
			
			// Type indices start at 0 and grow by one per declared type. The empty-namespace types
			// form a contiguous run beginning here, and the first namespace descriptor later
			// quotes this start as the low end of its range.
			_altova_tif = 0;
			// The length 161 is the total of both runs: 113 schema types (indices 0 to 112,
			// ChargeType to ServiceClassificationType) plus 48 XML Schema built-ins (113 to 160,
			// ENTITIES to stringType). It must equal _altova_til_xs computed below. If a type is
			// added without raising this literal, its types[...] assignment throws
			// IndexOutOfRangeException; if a type is removed, a slot is left null.
			types = new Altova.TypeInfo.TypeInfo[161];
			// Every line in this run adds one to the index on the line above, so an entry's value
			// depends only on its position in the chain. Traced from the start: ChargeType is 0,
			// CompanyKind 1, CompanyLocation 2, CostType 3, Description 4, and so on. Inserting or
			// deleting a line shifts every index after it. That shift is harmless because later
			// code uses these variables rather than literal numbers.
			_altova_ti_altova_ChargeType = _altova_tif; 
			_altova_ti_altova_CompanyKind = _altova_ti_altova_ChargeType + 1; 
			_altova_ti_altova_CompanyLocation = _altova_ti_altova_CompanyKind + 1; 
			_altova_ti_altova_CostType = _altova_ti_altova_CompanyLocation + 1; 
			_altova_ti_altova_Description = _altova_ti_altova_CostType + 1; 
			_altova_ti_altova_Dimension = _altova_ti_altova_Description + 1; 
			_altova_ti_altova_DocumentType = _altova_ti_altova_Dimension + 1; 
			// Entity lands at index 7. It is the complex type that CompanyLocation's Company
			// member and CompanyType's Entity member both point to, and it owns the largest member
			// range in the table.
			_altova_ti_altova_Entity = _altova_ti_altova_DocumentType + 1; 
			_altova_ti_altova_EventType = _altova_ti_altova_Entity + 1; 
			_altova_ti_altova_Incoterm = _altova_ti_altova_EventType + 1; 
			_altova_ti_altova_InvoiceAuthorizationStatus = _altova_ti_altova_Incoterm + 1; 
			_altova_ti_altova_InvoiceStatus = _altova_ti_altova_InvoiceAuthorizationStatus + 1; 
			_altova_ti_altova_InvoiceType = _altova_ti_altova_InvoiceStatus + 1; 
			_altova_ti_altova_ItemType = _altova_ti_altova_InvoiceType + 1; 
			// Location lands at 14, LocationPort at 15 and LocationType at 16. The first two are
			// complex types with members, while LocationType is a restricted string whose listed
			// values are all three letters long.
			_altova_ti_altova_Location = _altova_ti_altova_ItemType + 1; 
			_altova_ti_altova_LocationPort = _altova_ti_altova_Location + 1; 
			_altova_ti_altova_LocationType = _altova_ti_altova_LocationPort + 1; 
			_altova_ti_altova_LocationVia = _altova_ti_altova_LocationType + 1; 
			_altova_ti_altova_Log = _altova_ti_altova_LocationVia + 1; 
			_altova_ti_altova_LogMessage = _altova_ti_altova_Log + 1; 
			// LogisticRoute is index 20. CompanyType3's LogisticRoute member refers to it, and it
			// in turn points to LocationPort, Measure and LocationVia for its child elements.
			_altova_ti_altova_LogisticRoute = _altova_ti_altova_LogMessage + 1; 
			_altova_ti_altova_Measure = _altova_ti_altova_LogisticRoute + 1; 
			// MeasureType is index 22, the type of MeasureUnit's Type attribute. It is referenced
			// directly rather than through a wrapper type.
			_altova_ti_altova_MeasureType = _altova_ti_altova_Measure + 1; 
			_altova_ti_altova_MeasureUnit = _altova_ti_altova_MeasureType + 1; 
			_altova_ti_altova_MethodOfValuation = _altova_ti_altova_MeasureUnit + 1; 
			_altova_ti_altova_MinimumType = _altova_ti_altova_MethodOfValuation + 1; 
			_altova_ti_altova_NotificationType = _altova_ti_altova_MinimumType + 1; 
			_altova_ti_altova_OperationType = _altova_ti_altova_NotificationType + 1; 
			_altova_ti_altova_OrderClassification = _altova_ti_altova_OperationType + 1; 
			_altova_ti_altova_OrderType = _altova_ti_altova_OrderClassification + 1; 
			_altova_ti_altova_OwnType = _altova_ti_altova_OrderType + 1; 
			_altova_ti_altova_PackageUseType = _altova_ti_altova_OwnType + 1; 
			_altova_ti_altova_PaymentType = _altova_ti_altova_PackageUseType + 1; 
			_altova_ti_altova_ReceptionCondition = _altova_ti_altova_PaymentType + 1; 
			_altova_ti_altova_RelationType = _altova_ti_altova_ReceptionCondition + 1; 
			_altova_ti_altova_ReleaseOrderType = _altova_ti_altova_RelationType + 1; 
			// Result is index 36, the type of the root's optional Result child. It holds one
			// Message element whose value chain ends at the LogMessage enumeration at index 19.
			_altova_ti_altova_Result = _altova_ti_altova_ReleaseOrderType + 1; 
			_altova_ti_altova_RouteType = _altova_ti_altova_Result + 1; 
			// Service is index 38, the element type that CompanyType4 repeats one or more times.
			_altova_ti_altova_Service = _altova_ti_altova_RouteType + 1; 
			// ServiceClassification (39) and ServiceType (40) are enumerations that the wrapper
			// types ServiceClassificationType and ServiceTypeType point their value members to.
			_altova_ti_altova_ServiceClassification = _altova_ti_altova_Service + 1; 
			_altova_ti_altova_ServiceType = _altova_ti_altova_ServiceClassification + 1; 
			_altova_ti_altova_TransportServiceType = _altova_ti_altova_ServiceType + 1; 
			_altova_ti_altova_TransportType = _altova_ti_altova_TransportServiceType + 1; 
			_altova_ti_altova_TypeEntity = _altova_ti_altova_TransportType + 1; 
			_altova_ti_altova_TypeOfMaterial = _altova_ti_altova_TypeEntity + 1; 
			_altova_ti_altova_UpdateType = _altova_ti_altova_TypeOfMaterial + 1; 
			_altova_ti_altova_UsageType = _altova_ti_altova_UpdateType + 1; 
			_altova_ti_altova_VendorType = _altova_ti_altova_UsageType + 1; 
			// Logistic_Route2 takes index 48. Its descriptor registers it under the local name
			// "Logistic_Route"; the trailing 2 exists only in the C# field name. No member in the
			// table names it as its type, and its five members, Entities, Locations,
			// LogisticRoutes, Result and Services, lead down to the other complex types.
			_altova_ti_altova_Logistic_Route2 = _altova_ti_altova_VendorType + 1; 
			// Indices 49 to 56 hold the content types of the root's child elements, created with
			// an empty local name. They come in list and item pairs: EntitiesType (49) holds
			// CompanyType (50), LocationsType (51) holds CompanyType2 (52), LogisticRoutesType
			// (53) holds CompanyType3 (54) and ServicesType (55) holds CompanyType4 (56). The four
			// Company types have different members, so each needs its own index.
			_altova_ti_altova_EntitiesType = _altova_ti_altova_Logistic_Route2 + 1; 
			_altova_ti_altova_CompanyType = _altova_ti_altova_EntitiesType + 1; 
			_altova_ti_altova_LocationsType = _altova_ti_altova_CompanyType + 1; 
			_altova_ti_altova_CompanyType2 = _altova_ti_altova_LocationsType + 1; 
			_altova_ti_altova_LogisticRoutesType = _altova_ti_altova_CompanyType2 + 1; 
			_altova_ti_altova_CompanyType3 = _altova_ti_altova_LogisticRoutesType + 1; 
			_altova_ti_altova_ServicesType = _altova_ti_altova_CompanyType3 + 1; 
			_altova_ti_altova_CompanyType4 = _altova_ti_altova_ServicesType + 1; 
			// From here to ContactNameType2 (86) the types come in pairs. The plain-named one, for
			// example CorporateNumberType at 57, is an element type with one unnamed member that
			// carries the element's value. The one with the extra 2, CorporateNumberType2 at 58,
			// is the string restriction that this member points to, and it holds the length limit.
			// Only the MemberInfo entries link the two; keeping them adjacent here is a convention
			// of the list.
			_altova_ti_altova_CorporateNumberType = _altova_ti_altova_CompanyType4 + 1; 
			_altova_ti_altova_CorporateNumberType2 = _altova_ti_altova_CorporateNumberType + 1; 
			_altova_ti_altova_CompanyNameType = _altova_ti_altova_CorporateNumberType2 + 1; 
			_altova_ti_altova_CompanyNameType2 = _altova_ti_altova_CompanyNameType + 1; 
			_altova_ti_altova_AddressType = _altova_ti_altova_CompanyNameType2 + 1; 
			_altova_ti_altova_AddressType2 = _altova_ti_altova_AddressType + 1; 
			_altova_ti_altova_ISOCountryType = _altova_ti_altova_AddressType2 + 1; 
			_altova_ti_altova_ISOCountryType2 = _altova_ti_altova_ISOCountryType + 1; 
			_altova_ti_altova_ISOStateType = _altova_ti_altova_ISOCountryType2 + 1; 
			_altova_ti_altova_ISOStateType2 = _altova_ti_altova_ISOStateType + 1; 
			_altova_ti_altova_ISOCityType = _altova_ti_altova_ISOStateType2 + 1; 
			_altova_ti_altova_ISOCityType2 = _altova_ti_altova_ISOCityType + 1; 
			_altova_ti_altova_ZIPCodeType = _altova_ti_altova_ISOCityType2 + 1; 
			_altova_ti_altova_ZIPCodeType2 = _altova_ti_altova_ZIPCodeType + 1; 
			_altova_ti_altova_PhoneNumber1Type = _altova_ti_altova_ZIPCodeType2 + 1; 
			_altova_ti_altova_PhoneNumber1Type2 = _altova_ti_altova_PhoneNumber1Type + 1; 
			_altova_ti_altova_PhoneNumber2Type = _altova_ti_altova_PhoneNumber1Type2 + 1; 
			_altova_ti_altova_PhoneNumber2Type2 = _altova_ti_altova_PhoneNumber2Type + 1; 
			_altova_ti_altova_FaxType = _altova_ti_altova_PhoneNumber2Type2 + 1; 
			_altova_ti_altova_FaxType2 = _altova_ti_altova_FaxType + 1; 
			_altova_ti_altova_TaxidType = _altova_ti_altova_FaxType2 + 1; 
			_altova_ti_altova_TaxidType2 = _altova_ti_altova_TaxidType + 1; 
			_altova_ti_altova_UrlType = _altova_ti_altova_TaxidType2 + 1; 
			_altova_ti_altova_UrlType2 = _altova_ti_altova_UrlType + 1; 
			_altova_ti_altova_UrllogoType = _altova_ti_altova_UrlType2 + 1; 
			_altova_ti_altova_UrllogoType2 = _altova_ti_altova_UrllogoType + 1; 
			_altova_ti_altova_eMailType = _altova_ti_altova_UrllogoType2 + 1; 
			_altova_ti_altova_eMailType2 = _altova_ti_altova_eMailType + 1; 
			_altova_ti_altova_ContactNameType = _altova_ti_altova_eMailType2 + 1; 
			_altova_ti_altova_ContactNameType2 = _altova_ti_altova_ContactNameType + 1; 
			// TypeEntityType (87) breaks the pairing. It has no TypeEntityType2, because its value
			// member points back to the TypeEntity enumeration at 43. CompanyKindType (90) does
			// the same with CompanyKind at 1.
			_altova_ti_altova_TypeEntityType = _altova_ti_altova_ContactNameType2 + 1; 
			_altova_ti_altova_ShortNameType = _altova_ti_altova_TypeEntityType + 1; 
			_altova_ti_altova_ShortNameType2 = _altova_ti_altova_ShortNameType + 1; 
			_altova_ti_altova_CompanyKindType = _altova_ti_altova_ShortNameType2 + 1; 
			_altova_ti_altova_DescriptionType = _altova_ti_altova_CompanyKindType + 1; 
			_altova_ti_altova_DescriptionType2 = _altova_ti_altova_DescriptionType + 1; 
			// AddressType3 (93) to ZIPCodeType4 (102) repeat the Address, ISOCountry, ISOState,
			// ISOCity and ZIPCode pairs a second time. The first set is used by Entity's members
			// and this set by Location's, so the two can be changed independently even though
			// their limits currently match: 255, 2, 4, 5 and 10 characters.
			_altova_ti_altova_AddressType3 = _altova_ti_altova_DescriptionType2 + 1; 
			_altova_ti_altova_AddressType4 = _altova_ti_altova_AddressType3 + 1; 
			_altova_ti_altova_ISOCountryType3 = _altova_ti_altova_AddressType4 + 1; 
			_altova_ti_altova_ISOCountryType4 = _altova_ti_altova_ISOCountryType3 + 1; 
			_altova_ti_altova_ISOStateType3 = _altova_ti_altova_ISOCountryType4 + 1; 
			_altova_ti_altova_ISOStateType4 = _altova_ti_altova_ISOStateType3 + 1; 
			_altova_ti_altova_ISOCityType3 = _altova_ti_altova_ISOStateType4 + 1; 
			_altova_ti_altova_ISOCityType4 = _altova_ti_altova_ISOCityType3 + 1; 
			_altova_ti_altova_ZIPCodeType3 = _altova_ti_altova_ISOCityType4 + 1; 
			_altova_ti_altova_ZIPCodeType4 = _altova_ti_altova_ZIPCodeType3 + 1; 
			// LocationTypeType (103) wraps the LocationType enumeration at 16. DefaultType (104)
			// wraps DefaultType2 (105), which derives from xs boolean rather than from string.
			_altova_ti_altova_LocationTypeType = _altova_ti_altova_ZIPCodeType4 + 1; 
			_altova_ti_altova_DefaultType = _altova_ti_altova_LocationTypeType + 1; 
			_altova_ti_altova_DefaultType2 = _altova_ti_altova_DefaultType + 1; 
			// LOCODEType (106) and IATACodeType (107) have no wrapper. They are used directly as
			// the types of LocationPort attributes and carry fixed lengths of 5 and 3 characters.
			_altova_ti_altova_LOCODEType = _altova_ti_altova_DefaultType2 + 1; 
			_altova_ti_altova_IATACodeType = _altova_ti_altova_LOCODEType + 1; 
			// LogTextType (108) wraps LogTextType2 (109). LogMessageType (110), ServiceTypeType
			// (111) and ServiceClassificationType (112) wrap the LogMessage, ServiceType and
			// ServiceClassification enumerations declared earlier in the run.
			_altova_ti_altova_LogTextType = _altova_ti_altova_IATACodeType + 1; 
			_altova_ti_altova_LogTextType2 = _altova_ti_altova_LogTextType + 1; 
			_altova_ti_altova_LogMessageType = _altova_ti_altova_LogTextType2 + 1; 
			_altova_ti_altova_ServiceTypeType = _altova_ti_altova_LogMessageType + 1; 
			_altova_ti_altova_ServiceClassificationType = _altova_ti_altova_ServiceTypeType + 1; 

			// _altova_til is one past the last schema type, 112 + 1 = 113. It is the exclusive end
			// of the empty-namespace range and, on the next statement, the start of the XML Schema
			// range, so the two ranges meet without a gap or an overlap.
			_altova_til = _altova_ti_altova_ServiceClassificationType + 1;

			// The XML Schema run begins exactly where the schema run ended, at 113, and ENTITIES
			// takes that first index.
			_altova_tif_xs = _altova_til;
			// The built-ins follow in one unbroken run from 113, sorted by name with uppercase
			// names first. Several fields carry a trailing 2 (byte2, decimal2, string2 and
			// others), but their descriptors register the plain names "byte", "decimal" and
			// "string". The suffix affects only the C# identifier.
			_altova_ti_xs_altova_ENTITIES = _altova_tif_xs; 
			_altova_ti_xs_altova_ENTITY = _altova_ti_xs_altova_ENTITIES + 1; 
			_altova_ti_xs_altova_ID = _altova_ti_xs_altova_ENTITY + 1; 
			_altova_ti_xs_altova_IDREF = _altova_ti_xs_altova_ID + 1; 
			_altova_ti_xs_altova_IDREFS = _altova_ti_xs_altova_IDREF + 1; 
			_altova_ti_xs_altova_NCName = _altova_ti_xs_altova_IDREFS + 1; 
			_altova_ti_xs_altova_NMTOKEN = _altova_ti_xs_altova_NCName + 1; 
			_altova_ti_xs_altova_NMTOKENS = _altova_ti_xs_altova_NMTOKEN + 1; 
			_altova_ti_xs_altova_NOTATION = _altova_ti_xs_altova_NMTOKENS + 1; 
			_altova_ti_xs_altova_Name = _altova_ti_xs_altova_NOTATION + 1; 
			_altova_ti_xs_altova_QName = _altova_ti_xs_altova_Name + 1; 
			// anySimpleType (124) and anyType (125) are the roots of the derivation graph. The
			// built-in simple types lead back to anySimpleType through their base indices, while
			// the schema's complex types, such as CompanyLocation, Entity and Location, name
			// anyType as their base.
			_altova_ti_xs_altova_anySimpleType = _altova_ti_xs_altova_QName + 1; 
			_altova_ti_xs_altova_anyType = _altova_ti_xs_altova_anySimpleType + 1; 
			_altova_ti_xs_altova_anyURI = _altova_ti_xs_altova_anyType + 1; 
			_altova_ti_xs_altova_base64Binary = _altova_ti_xs_altova_anyURI + 1; 
			_altova_ti_xs_altova_boolean = _altova_ti_xs_altova_base64Binary + 1; 
			_altova_ti_xs_altova_byte2 = _altova_ti_xs_altova_boolean + 1; 
			// string is 152. Nearly every enumeration and length-limited type in the schema run
			// names this index as its base.
			_altova_ti_xs_altova_date = _altova_ti_xs_altova_byte2 + 1; 
			_altova_ti_xs_altova_dateTime = _altova_ti_xs_altova_date + 1; 
			_altova_ti_xs_altova_decimal2 = _altova_ti_xs_altova_dateTime + 1; 
			_altova_ti_xs_altova_double2 = _altova_ti_xs_altova_decimal2 + 1; 
			_altova_ti_xs_altova_duration = _altova_ti_xs_altova_double2 + 1; 
			_altova_ti_xs_altova_float2 = _altova_ti_xs_altova_duration + 1; 
			_altova_ti_xs_altova_gDay = _altova_ti_xs_altova_float2 + 1; 
			_altova_ti_xs_altova_gMonth = _altova_ti_xs_altova_gDay + 1; 
			_altova_ti_xs_altova_gMonthDay = _altova_ti_xs_altova_gMonth + 1; 
			_altova_ti_xs_altova_gYear = _altova_ti_xs_altova_gMonthDay + 1; 
			_altova_ti_xs_altova_gYearMonth = _altova_ti_xs_altova_gYear + 1; 
			_altova_ti_xs_altova_hexBinary = _altova_ti_xs_altova_gYearMonth + 1; 
			// int (142), integer (143) and long (145) are out of derivation order because the run
			// is sorted by name. Derivation is expressed only through base indices, so the order
			// here has no effect beyond fixing each index.
			_altova_ti_xs_altova_int2 = _altova_ti_xs_altova_hexBinary + 1; 
			_altova_ti_xs_altova_integer = _altova_ti_xs_altova_int2 + 1; 
			_altova_ti_xs_altova_language = _altova_ti_xs_altova_integer + 1; 
			_altova_ti_xs_altova_long2 = _altova_ti_xs_altova_language + 1; 
			_altova_ti_xs_altova_negativeInteger = _altova_ti_xs_altova_long2 + 1; 
			_altova_ti_xs_altova_nonNegativeInteger = _altova_ti_xs_altova_negativeInteger + 1; 
			_altova_ti_xs_altova_nonPositiveInteger = _altova_ti_xs_altova_nonNegativeInteger + 1; 
			_altova_ti_xs_altova_normalizedString = _altova_ti_xs_altova_nonPositiveInteger + 1; 
			_altova_ti_xs_altova_positiveInteger = _altova_ti_xs_altova_normalizedString + 1; 
			_altova_ti_xs_altova_short2 = _altova_ti_xs_altova_positiveInteger + 1; 
			_altova_ti_xs_altova_string2 = _altova_ti_xs_altova_short2 + 1; 
			_altova_ti_xs_altova_time = _altova_ti_xs_altova_string2 + 1; 
			_altova_ti_xs_altova_token = _altova_ti_xs_altova_time + 1; 
			_altova_ti_xs_altova_unsignedByte = _altova_ti_xs_altova_token + 1; 
			_altova_ti_xs_altova_unsignedInt = _altova_ti_xs_altova_unsignedByte + 1; 
			_altova_ti_xs_altova_unsignedLong = _altova_ti_xs_altova_unsignedInt + 1; 
			_altova_ti_xs_altova_unsignedShort = _altova_ti_xs_altova_unsignedLong + 1; 
			// booleanType (159) and stringType (160) come after the sorted built-ins. They are
			// wrapper types with an empty name and one value member each, pointing to xs boolean
			// and xs string. The schema uses them for the Active elements of Entity, Location and
			// Service, and for Service's Number and Name.
			_altova_ti_xs_altova_booleanType = _altova_ti_xs_altova_unsignedShort + 1; 
			_altova_ti_xs_altova_stringType = _altova_ti_xs_altova_booleanType + 1; 

			// _altova_til_xs ends at 160 + 1 = 161, the same number used for the length of the
			// types array. Nothing in the code ties the two together, so they must be kept equal
			// by hand.
			_altova_til_xs = _altova_ti_xs_altova_stringType + 1;

			// Member ranges use the same scheme as type indices, applied per type. _altova_mif_X
			// is the index of X's first member in the members array, and _altova_mil_X is one past
			// its last. A type with no members gets mif equal to mil, an empty range, and the next
			// type starts at that same index. ChargeType comes first, so the shared member table
			// starts at 0.
			_altova_mif_altova_ChargeType = 0;
			// ChargeType is a pure value type, so its range is empty: first and last are both 0,
			// and CompanyKind starts at 0 again.
			_altova_mil_altova_ChargeType = _altova_mif_altova_ChargeType;
			_altova_mif_altova_CompanyKind = _altova_mil_altova_ChargeType + 0;
			_altova_mil_altova_CompanyKind = _altova_mif_altova_CompanyKind;
			_altova_mif_altova_CompanyLocation = _altova_mil_altova_CompanyKind + 0;
			// Member indices chain like type indices: the first member sits at mif + 0 and each
			// later one at the previous index plus one. For CompanyLocation this gives Company = 0
			// and Location2 = 1. The second member is registered under the name "Location"; the 2
			// appears only in the field name.
			_altova_mi_altova_CompanyLocation_altova_Company = _altova_mif_altova_CompanyLocation + 0;
			_altova_mi_altova_CompanyLocation_altova_Location2 = _altova_mi_altova_CompanyLocation_altova_Company + 1;
			// The end of the range is mif plus a literal count, here 0 + 2 = 2, not the last
			// member index plus one. Adding or removing a member therefore means changing both the
			// chain above and this count. Otherwise the next type's range overlaps this one or
			// leaves a gap.
			_altova_mil_altova_CompanyLocation = _altova_mif_altova_CompanyLocation + 2;
			_altova_mif_altova_CostType = _altova_mil_altova_CompanyLocation + 0;
			_altova_mil_altova_CostType = _altova_mif_altova_CostType;
			// Description's range starts at 2, because CostType's empty range left the running end
			// unchanged.
			_altova_mif_altova_Description = _altova_mil_altova_CostType + 0;
			// Description's two members are its attributes DisplayDescription (2) and Culture (3).
			// Its range ends at 2 + 2 = 4.
			_altova_mi_altova_Description_altova_DisplayDescription = _altova_mif_altova_Description + 0;
			_altova_mi_altova_Description_altova_Culture = _altova_mi_altova_Description_altova_DisplayDescription + 1;
			_altova_mil_altova_Description = _altova_mif_altova_Description + 2;
			_altova_mif_altova_Dimension = _altova_mil_altova_Description + 0;
			// Dimension holds three members, Width (4), Height (5) and Length (6), each typed as
			// Measure. Its range ends at 4 + 3 = 7.
			_altova_mi_altova_Dimension_altova_Width = _altova_mif_altova_Dimension + 0;
			_altova_mi_altova_Dimension_altova_Height = _altova_mi_altova_Dimension_altova_Width + 1;
			_altova_mi_altova_Dimension_altova_Length = _altova_mi_altova_Dimension_altova_Height + 1;
			_altova_mil_altova_Dimension = _altova_mif_altova_Dimension + 3;
			_altova_mif_altova_DocumentType = _altova_mil_altova_Dimension + 0;
			_altova_mil_altova_DocumentType = _altova_mif_altova_DocumentType;
			_altova_mif_altova_Entity = _altova_mil_altova_DocumentType + 0;
			// Entity has the largest range: 21 members, from index 7 (the CompanyNumber attribute)
			// to 27 (the Location element). Its end is 7 + 21 = 28.
			_altova_mi_altova_Entity_altova_CompanyNumber = _altova_mif_altova_Entity + 0;
			_altova_mi_altova_Entity_altova_CorporateNumber = _altova_mi_altova_Entity_altova_CompanyNumber + 1;
			_altova_mi_altova_Entity_altova_CompanyName = _altova_mi_altova_Entity_altova_CorporateNumber + 1;
			_altova_mi_altova_Entity_altova_Address = _altova_mi_altova_Entity_altova_CompanyName + 1;
			_altova_mi_altova_Entity_altova_ISOCountry = _altova_mi_altova_Entity_altova_Address + 1;
			_altova_mi_altova_Entity_altova_ISOState = _altova_mi_altova_Entity_altova_ISOCountry + 1;
			_altova_mi_altova_Entity_altova_ISOCity = _altova_mi_altova_Entity_altova_ISOState + 1;
			_altova_mi_altova_Entity_altova_ZIPCode = _altova_mi_altova_Entity_altova_ISOCity + 1;
			_altova_mi_altova_Entity_altova_PhoneNumber1 = _altova_mi_altova_Entity_altova_ZIPCode + 1;
			_altova_mi_altova_Entity_altova_PhoneNumber2 = _altova_mi_altova_Entity_altova_PhoneNumber1 + 1;
			_altova_mi_altova_Entity_altova_Fax = _altova_mi_altova_Entity_altova_PhoneNumber2 + 1;
			_altova_mi_altova_Entity_altova_Taxid = _altova_mi_altova_Entity_altova_Fax + 1;
			_altova_mi_altova_Entity_altova_Url = _altova_mi_altova_Entity_altova_Taxid + 1;
			_altova_mi_altova_Entity_altova_Urllogo = _altova_mi_altova_Entity_altova_Url + 1;
			_altova_mi_altova_Entity_altova_eMail = _altova_mi_altova_Entity_altova_Urllogo + 1;
			_altova_mi_altova_Entity_altova_ContactName = _altova_mi_altova_Entity_altova_eMail + 1;
			// Type2, like the other members with a trailing 2, is registered under the plain name,
			// here "Type". Its value type is the TypeEntityType wrapper.
			_altova_mi_altova_Entity_altova_Type2 = _altova_mi_altova_Entity_altova_ContactName + 1;
			_altova_mi_altova_Entity_altova_ShortName = _altova_mi_altova_Entity_altova_Type2 + 1;
			_altova_mi_altova_Entity_altova_BusinessOrderType = _altova_mi_altova_Entity_altova_ShortName + 1;
			_altova_mi_altova_Entity_altova_Active = _altova_mi_altova_Entity_altova_BusinessOrderType + 1;
			// Location2 is index 27, the last of Entity's 21 members. It is the only one of them
			// whose bounds let it be absent or repeat.
			_altova_mi_altova_Entity_altova_Location2 = _altova_mi_altova_Entity_altova_Active + 1;
			// The end 7 + 21 = 28 becomes the start of the empty ranges that follow. EventType,
			// Incoterm, InvoiceAuthorizationStatus, InvoiceStatus, InvoiceType and ItemType all
			// get first = last = 28.
			_altova_mil_altova_Entity = _altova_mif_altova_Entity + 21;
			_altova_mif_altova_EventType = _altova_mil_altova_Entity + 0;
			_altova_mil_altova_EventType = _altova_mif_altova_EventType;
			_altova_mif_altova_Incoterm = _altova_mil_altova_EventType + 0;
			_altova_mil_altova_Incoterm = _altova_mif_altova_Incoterm;
			_altova_mif_altova_InvoiceAuthorizationStatus = _altova_mil_altova_Incoterm + 0;
			_altova_mil_altova_InvoiceAuthorizationStatus = _altova_mif_altova_InvoiceAuthorizationStatus;
			_altova_mif_altova_InvoiceStatus = _altova_mil_altova_InvoiceAuthorizationStatus + 0;
			_altova_mil_altova_InvoiceStatus = _altova_mif_altova_InvoiceStatus;
			_altova_mif_altova_InvoiceType = _altova_mil_altova_InvoiceStatus + 0;
			_altova_mil_altova_InvoiceType = _altova_mif_altova_InvoiceType;
			_altova_mif_altova_ItemType = _altova_mil_altova_InvoiceType + 0;
			_altova_mil_altova_ItemType = _altova_mif_altova_ItemType;
			_altova_mif_altova_Location = _altova_mil_altova_ItemType + 0;
			// Location's ten members occupy 28 to 37, LocationNumber through Active, and its range
			// ends at 28 + 10 = 38.
			_altova_mi_altova_Location_altova_LocationNumber = _altova_mif_altova_Location + 0;
			_altova_mi_altova_Location_altova_Description2 = _altova_mi_altova_Location_altova_LocationNumber + 1;
			_altova_mi_altova_Location_altova_Address = _altova_mi_altova_Location_altova_Description2 + 1;
			_altova_mi_altova_Location_altova_ISOCountry = _altova_mi_altova_Location_altova_Address + 1;
			_altova_mi_altova_Location_altova_ISOState = _altova_mi_altova_Location_altova_ISOCountry + 1;
			_altova_mi_altova_Location_altova_ISOCity = _altova_mi_altova_Location_altova_ISOState + 1;
			_altova_mi_altova_Location_altova_ZIPCode = _altova_mi_altova_Location_altova_ISOCity + 1;
			_altova_mi_altova_Location_altova_Type2 = _altova_mi_altova_Location_altova_ZIPCode + 1;
			_altova_mi_altova_Location_altova_Default2 = _altova_mi_altova_Location_altova_Type2 + 1;
			_altova_mi_altova_Location_altova_Active = _altova_mi_altova_Location_altova_Default2 + 1;
			_altova_mil_altova_Location = _altova_mif_altova_Location + 10;
			_altova_mif_altova_LocationPort = _altova_mil_altova_Location + 0;
			// LocationPort starts at 38: LOCODE at 38, Name at 39, IATACode at 40 and ZIPCode at
			// 41, all attributes. Its range ends at 38 + 4 = 42, and the empty LocationType range
			// then sits at 42.
			_altova_mi_altova_LocationPort_altova_LOCODE = _altova_mif_altova_LocationPort + 0;
			_altova_mi_altova_LocationPort_altova_Name = _altova_mi_altova_LocationPort_altova_LOCODE + 1;
			_altova_mi_altova_LocationPort_altova_IATACode = _altova_mi_altova_LocationPort_altova_Name + 1;
			_altova_mi_altova_LocationPort_altova_ZIPCode = _altova_mi_altova_LocationPort_altova_IATACode + 1;
			_altova_mil_altova_LocationPort = _altova_mif_altova_LocationPort + 4;
			_altova_mif_altova_LocationType = _altova_mil_altova_LocationPort + 0;
			_altova_mil_altova_LocationType = _altova_mif_altova_LocationType;
			_altova_mif_altova_LocationVia = _altova_mil_altova_LocationType + 0;
			// LocationVia takes 42 to 45 (SequentialNumber, Distance, Port, Log2) and ends at 46.
			_altova_mi_altova_LocationVia_altova_SequentialNumber = _altova_mif_altova_LocationVia + 0;
			_altova_mi_altova_LocationVia_altova_Distance = _altova_mi_altova_LocationVia_altova_SequentialNumber + 1;
			_altova_mi_altova_LocationVia_altova_Port = _altova_mi_altova_LocationVia_altova_Distance + 1;
			_altova_mi_altova_LocationVia_altova_Log2 = _altova_mi_altova_LocationVia_altova_Port + 1;
			_altova_mil_altova_LocationVia = _altova_mif_altova_LocationVia + 4;
			_altova_mif_altova_Log = _altova_mil_altova_LocationVia + 0;
			// Log has a single member, LogText at 46, so its range ends at 47. LogMessage, an
			// enumeration, then gets the empty range 47 to 47.
			_altova_mi_altova_Log_altova_LogText = _altova_mif_altova_Log + 0;
			_altova_mil_altova_Log = _altova_mif_altova_Log + 1;
			_altova_mif_altova_LogMessage = _altova_mil_altova_Log + 0;
			_altova_mil_altova_LogMessage = _altova_mif_altova_LogMessage;
			_altova_mif_altova_LogisticRoute = _altova_mil_altova_LogMessage + 0;
			// LogisticRoute's seven members run from 47 (Number) to 53 (Via), and its range ends
			// at 54.
			_altova_mi_altova_LogisticRoute_altova_Number = _altova_mif_altova_LogisticRoute + 0;
			_altova_mi_altova_LogisticRoute_altova_TransportType2 = _altova_mi_altova_LogisticRoute_altova_Number + 1;
			_altova_mi_altova_LogisticRoute_altova_Origin = _altova_mi_altova_LogisticRoute_altova_TransportType2 + 1;
			_altova_mi_altova_LogisticRoute_altova_Destination = _altova_mi_altova_LogisticRoute_altova_Origin + 1;
			_altova_mi_altova_LogisticRoute_altova_Distance = _altova_mi_altova_LogisticRoute_altova_Destination + 1;
			_altova_mi_altova_LogisticRoute_altova_TransitTime = _altova_mi_altova_LogisticRoute_altova_Distance + 1;
			_altova_mi_altova_LogisticRoute_altova_Via = _altova_mi_altova_LogisticRoute_altova_TransitTime + 1;
			_altova_mil_altova_LogisticRoute = _altova_mif_altova_LogisticRoute + 7;
			_altova_mif_altova_Measure = _altova_mil_altova_LogisticRoute + 0;
			// Measure holds Quantity (54) and MeasureUnit2 (55), ending at 56. MeasureType then
			// takes the empty range at 56.
			_altova_mi_altova_Measure_altova_Quantity = _altova_mif_altova_Measure + 0;
			_altova_mi_altova_Measure_altova_MeasureUnit2 = _altova_mi_altova_Measure_altova_Quantity + 1;
			_altova_mil_altova_Measure = _altova_mif_altova_Measure + 2;
			_altova_mif_altova_MeasureType = _altova_mil_altova_Measure + 0;
			_altova_mil_altova_MeasureType = _altova_mif_altova_MeasureType;
			_altova_mif_altova_MeasureUnit = _altova_mil_altova_MeasureType + 0;
			// MeasureUnit spans 56 to 58 (Name, ISOCode, Type2) and ends at 59. The enumerations
			// from MethodOfValuation through ReleaseOrderType then share the empty range at 59.
			_altova_mi_altova_MeasureUnit_altova_Name = _altova_mif_altova_MeasureUnit + 0;
			_altova_mi_altova_MeasureUnit_altova_ISOCode = _altova_mi_altova_MeasureUnit_altova_Name + 1;
			_altova_mi_altova_MeasureUnit_altova_Type2 = _altova_mi_altova_MeasureUnit_altova_ISOCode + 1;
			_altova_mil_altova_MeasureUnit = _altova_mif_altova_MeasureUnit + 3;
			_altova_mif_altova_MethodOfValuation = _altova_mil_altova_MeasureUnit + 0;
			_altova_mil_altova_MethodOfValuation = _altova_mif_altova_MethodOfValuation;
			_altova_mif_altova_MinimumType = _altova_mil_altova_MethodOfValuation + 0;
			_altova_mil_altova_MinimumType = _altova_mif_altova_MinimumType;
			_altova_mif_altova_NotificationType = _altova_mil_altova_MinimumType + 0;
			_altova_mil_altova_NotificationType = _altova_mif_altova_NotificationType;
			_altova_mif_altova_OperationType = _altova_mil_altova_NotificationType + 0;
			_altova_mil_altova_OperationType = _altova_mif_altova_OperationType;
			_altova_mif_altova_OrderClassification = _altova_mil_altova_OperationType + 0;
			_altova_mil_altova_OrderClassification = _altova_mif_altova_OrderClassification;
			_altova_mif_altova_OrderType = _altova_mil_altova_OrderClassification + 0;
			_altova_mil_altova_OrderType = _altova_mif_altova_OrderType;
			_altova_mif_altova_OwnType = _altova_mil_altova_OrderType + 0;
			_altova_mil_altova_OwnType = _altova_mif_altova_OwnType;
			_altova_mif_altova_PackageUseType = _altova_mil_altova_OwnType + 0;
			_altova_mil_altova_PackageUseType = _altova_mif_altova_PackageUseType;
			_altova_mif_altova_PaymentType = _altova_mil_altova_PackageUseType + 0;
			_altova_mil_altova_PaymentType = _altova_mif_altova_PaymentType;
			_altova_mif_altova_ReceptionCondition = _altova_mil_altova_PaymentType + 0;
			_altova_mil_altova_ReceptionCondition = _altova_mif_altova_ReceptionCondition;
			_altova_mif_altova_RelationType = _altova_mil_altova_ReceptionCondition + 0;
			_altova_mil_altova_RelationType = _altova_mif_altova_RelationType;
			_altova_mif_altova_ReleaseOrderType = _altova_mil_altova_RelationType + 0;
			_altova_mil_altova_ReleaseOrderType = _altova_mif_altova_ReleaseOrderType;
			_altova_mif_altova_Result = _altova_mil_altova_ReleaseOrderType + 0;
			// Result has one member, Message at 59, so its range ends at 60.
			_altova_mi_altova_Result_altova_Message = _altova_mif_altova_Result + 0;
			_altova_mil_altova_Result = _altova_mif_altova_Result + 1;
			_altova_mif_altova_RouteType = _altova_mil_altova_Result + 0;
			_altova_mil_altova_RouteType = _altova_mif_altova_RouteType;
			_altova_mif_altova_Service = _altova_mil_altova_RouteType + 0;
			// Service holds six members, 60 (Number) to 65 (Active), ending at 66. The
			// enumerations that follow, up to VendorType, all start and end at 66.
			_altova_mi_altova_Service_altova_Number = _altova_mif_altova_Service + 0;
			_altova_mi_altova_Service_altova_Name = _altova_mi_altova_Service_altova_Number + 1;
			_altova_mi_altova_Service_altova_Description2 = _altova_mi_altova_Service_altova_Name + 1;
			_altova_mi_altova_Service_altova_Type2 = _altova_mi_altova_Service_altova_Description2 + 1;
			_altova_mi_altova_Service_altova_Classification = _altova_mi_altova_Service_altova_Type2 + 1;
			_altova_mi_altova_Service_altova_Active = _altova_mi_altova_Service_altova_Classification + 1;
			_altova_mil_altova_Service = _altova_mif_altova_Service + 6;
			_altova_mif_altova_ServiceClassification = _altova_mil_altova_Service + 0;
			_altova_mil_altova_ServiceClassification = _altova_mif_altova_ServiceClassification;
			_altova_mif_altova_ServiceType = _altova_mil_altova_ServiceClassification + 0;
			_altova_mil_altova_ServiceType = _altova_mif_altova_ServiceType;
			_altova_mif_altova_TransportServiceType = _altova_mil_altova_ServiceType + 0;
			_altova_mil_altova_TransportServiceType = _altova_mif_altova_TransportServiceType;
			_altova_mif_altova_TransportType = _altova_mil_altova_TransportServiceType + 0;
			_altova_mil_altova_TransportType = _altova_mif_altova_TransportType;
			_altova_mif_altova_TypeEntity = _altova_mil_altova_TransportType + 0;
			_altova_mil_altova_TypeEntity = _altova_mif_altova_TypeEntity;
			_altova_mif_altova_TypeOfMaterial = _altova_mil_altova_TypeEntity + 0;
			_altova_mil_altova_TypeOfMaterial = _altova_mif_altova_TypeOfMaterial;
			_altova_mif_altova_UpdateType = _altova_mil_altova_TypeOfMaterial + 0;
			_altova_mil_altova_UpdateType = _altova_mif_altova_UpdateType;
			_altova_mif_altova_UsageType = _altova_mil_altova_UpdateType + 0;
			_altova_mil_altova_UsageType = _altova_mif_altova_UsageType;
			_altova_mif_altova_VendorType = _altova_mil_altova_UsageType + 0;
			_altova_mil_altova_VendorType = _altova_mif_altova_VendorType;
			_altova_mif_altova_Logistic_Route2 = _altova_mil_altova_VendorType + 0;
			// The root type's five members take 66 to 70, in the order Entities, Locations,
			// LogisticRoutes, Result2 and Services. Its range ends at 66 + 5 = 71.
			_altova_mi_altova_Logistic_Route2_altova_Entities = _altova_mif_altova_Logistic_Route2 + 0;
			_altova_mi_altova_Logistic_Route2_altova_Locations = _altova_mi_altova_Logistic_Route2_altova_Entities + 1;
			_altova_mi_altova_Logistic_Route2_altova_LogisticRoutes = _altova_mi_altova_Logistic_Route2_altova_Locations + 1;
			_altova_mi_altova_Logistic_Route2_altova_Result2 = _altova_mi_altova_Logistic_Route2_altova_LogisticRoutes + 1;
			_altova_mi_altova_Logistic_Route2_altova_Services = _altova_mi_altova_Logistic_Route2_altova_Result2 + 1;
			_altova_mil_altova_Logistic_Route2 = _altova_mif_altova_Logistic_Route2 + 5;
			_altova_mif_altova_EntitiesType = _altova_mil_altova_Logistic_Route2 + 0;
			// EntitiesType holds Company (71) and Log2 (72), ending at 73.
			_altova_mi_altova_EntitiesType_altova_Company = _altova_mif_altova_EntitiesType + 0;
			_altova_mi_altova_EntitiesType_altova_Log2 = _altova_mi_altova_EntitiesType_altova_Company + 1;
			_altova_mil_altova_EntitiesType = _altova_mif_altova_EntitiesType + 2;
			_altova_mif_altova_CompanyType = _altova_mil_altova_EntitiesType + 0;
			// CompanyType holds CompanyNumber (73), Entity2 (74) and Log2 (75), ending at 76.
			_altova_mi_altova_CompanyType_altova_CompanyNumber = _altova_mif_altova_CompanyType + 0;
			_altova_mi_altova_CompanyType_altova_Entity2 = _altova_mi_altova_CompanyType_altova_CompanyNumber + 1;
			_altova_mi_altova_CompanyType_altova_Log2 = _altova_mi_altova_CompanyType_altova_Entity2 + 1;
			_altova_mil_altova_CompanyType = _altova_mif_altova_CompanyType + 3;
			_altova_mif_altova_LocationsType = _altova_mil_altova_CompanyType + 0;
			// LocationsType holds Company (76) and Log2 (77), ending at 78.
			_altova_mi_altova_LocationsType_altova_Company = _altova_mif_altova_LocationsType + 0;
			_altova_mi_altova_LocationsType_altova_Log2 = _altova_mi_altova_LocationsType_altova_Company + 1;
			_altova_mil_altova_LocationsType = _altova_mif_altova_LocationsType + 2;
			_altova_mif_altova_CompanyType2 = _altova_mil_altova_LocationsType + 0;
			// CompanyType2 has four members, 78 to 81: two attributes followed by the Location and
			// Log elements. Its range ends at 82.
			_altova_mi_altova_CompanyType2_altova_ParentCompanyNumber = _altova_mif_altova_CompanyType2 + 0;
			_altova_mi_altova_CompanyType2_altova_CompanyNumber = _altova_mi_altova_CompanyType2_altova_ParentCompanyNumber + 1;
			_altova_mi_altova_CompanyType2_altova_Location2 = _altova_mi_altova_CompanyType2_altova_CompanyNumber + 1;
			_altova_mi_altova_CompanyType2_altova_Log2 = _altova_mi_altova_CompanyType2_altova_Location2 + 1;
			_altova_mil_altova_CompanyType2 = _altova_mif_altova_CompanyType2 + 4;
			_altova_mif_altova_LogisticRoutesType = _altova_mil_altova_CompanyType2 + 0;
			// LogisticRoutesType holds Company (82) and Log2 (83), ending at 84.
			_altova_mi_altova_LogisticRoutesType_altova_Company = _altova_mif_altova_LogisticRoutesType + 0;
			_altova_mi_altova_LogisticRoutesType_altova_Log2 = _altova_mi_altova_LogisticRoutesType_altova_Company + 1;
			_altova_mil_altova_LogisticRoutesType = _altova_mif_altova_LogisticRoutesType + 2;
			_altova_mif_altova_CompanyType3 = _altova_mil_altova_LogisticRoutesType + 0;
			// CompanyType3 holds CompanyNumber, LogisticRoute2 and Log2 at 84 to 86 and ends at
			// 87.
			_altova_mi_altova_CompanyType3_altova_CompanyNumber = _altova_mif_altova_CompanyType3 + 0;
			_altova_mi_altova_CompanyType3_altova_LogisticRoute2 = _altova_mi_altova_CompanyType3_altova_CompanyNumber + 1;
			_altova_mi_altova_CompanyType3_altova_Log2 = _altova_mi_altova_CompanyType3_altova_LogisticRoute2 + 1;
			_altova_mil_altova_CompanyType3 = _altova_mif_altova_CompanyType3 + 3;
			_altova_mif_altova_ServicesType = _altova_mil_altova_CompanyType3 + 0;
			// ServicesType holds Company (87) and Log2 (88), ending at 89.
			_altova_mi_altova_ServicesType_altova_Company = _altova_mif_altova_ServicesType + 0;
			_altova_mi_altova_ServicesType_altova_Log2 = _altova_mi_altova_ServicesType_altova_Company + 1;
			_altova_mil_altova_ServicesType = _altova_mif_altova_ServicesType + 2;
			_altova_mif_altova_CompanyType4 = _altova_mil_altova_ServicesType + 0;
			// CompanyType4 holds 89 to 91 and ends at 92, the point where the one-member wrapper
			// types begin.
			_altova_mi_altova_CompanyType4_altova_CompanyNumber = _altova_mif_altova_CompanyType4 + 0;
			_altova_mi_altova_CompanyType4_altova_Service2 = _altova_mi_altova_CompanyType4_altova_CompanyNumber + 1;
			_altova_mi_altova_CompanyType4_altova_Log2 = _altova_mi_altova_CompanyType4_altova_Service2 + 1;
			_altova_mil_altova_CompanyType4 = _altova_mif_altova_CompanyType4 + 3;
			_altova_mif_altova_CorporateNumberType = _altova_mil_altova_CompanyType4 + 0;
			// A wrapper's single member has "unnamed" in its field name and is registered with an
			// empty name. CorporateNumberType's member is at 92, and its range ends at 92 + 1 =
			// 93.
			_altova_mi_altova_CorporateNumberType_altova_unnamed = _altova_mif_altova_CorporateNumberType + 0;
			_altova_mil_altova_CorporateNumberType = _altova_mif_altova_CorporateNumberType + 1;
			// The string restriction paired with a wrapper has no members, so CorporateNumberType2
			// gets the empty range 93 to 93 and the next wrapper, CompanyNameType, begins at 93.
			// This alternation of one-member and empty ranges continues through ContactNameType2,
			// whose empty range sits at 107.
			_altova_mif_altova_CorporateNumberType2 = _altova_mil_altova_CorporateNumberType + 0;
			_altova_mil_altova_CorporateNumberType2 = _altova_mif_altova_CorporateNumberType2;
			_altova_mif_altova_CompanyNameType = _altova_mil_altova_CorporateNumberType2 + 0;
			_altova_mi_altova_CompanyNameType_altova_unnamed = _altova_mif_altova_CompanyNameType + 0;
			_altova_mil_altova_CompanyNameType = _altova_mif_altova_CompanyNameType + 1;
			_altova_mif_altova_CompanyNameType2 = _altova_mil_altova_CompanyNameType + 0;
			_altova_mil_altova_CompanyNameType2 = _altova_mif_altova_CompanyNameType2;
			_altova_mif_altova_AddressType = _altova_mil_altova_CompanyNameType2 + 0;
			_altova_mi_altova_AddressType_altova_unnamed = _altova_mif_altova_AddressType + 0;
			_altova_mil_altova_AddressType = _altova_mif_altova_AddressType + 1;
			_altova_mif_altova_AddressType2 = _altova_mil_altova_AddressType + 0;
			_altova_mil_altova_AddressType2 = _altova_mif_altova_AddressType2;
			_altova_mif_altova_ISOCountryType = _altova_mil_altova_AddressType2 + 0;
			_altova_mi_altova_ISOCountryType_altova_unnamed = _altova_mif_altova_ISOCountryType + 0;
			_altova_mil_altova_ISOCountryType = _altova_mif_altova_ISOCountryType + 1;
			_altova_mif_altova_ISOCountryType2 = _altova_mil_altova_ISOCountryType + 0;
			_altova_mil_altova_ISOCountryType2 = _altova_mif_altova_ISOCountryType2;
			_altova_mif_altova_ISOStateType = _altova_mil_altova_ISOCountryType2 + 0;
			_altova_mi_altova_ISOStateType_altova_unnamed = _altova_mif_altova_ISOStateType + 0;
			_altova_mil_altova_ISOStateType = _altova_mif_altova_ISOStateType + 1;
			_altova_mif_altova_ISOStateType2 = _altova_mil_altova_ISOStateType + 0;
			_altova_mil_altova_ISOStateType2 = _altova_mif_altova_ISOStateType2;
			_altova_mif_altova_ISOCityType = _altova_mil_altova_ISOStateType2 + 0;
			_altova_mi_altova_ISOCityType_altova_unnamed = _altova_mif_altova_ISOCityType + 0;
			_altova_mil_altova_ISOCityType = _altova_mif_altova_ISOCityType + 1;
			_altova_mif_altova_ISOCityType2 = _altova_mil_altova_ISOCityType + 0;
			_altova_mil_altova_ISOCityType2 = _altova_mif_altova_ISOCityType2;
			_altova_mif_altova_ZIPCodeType = _altova_mil_altova_ISOCityType2 + 0;
			_altova_mi_altova_ZIPCodeType_altova_unnamed = _altova_mif_altova_ZIPCodeType + 0;
			_altova_mil_altova_ZIPCodeType = _altova_mif_altova_ZIPCodeType + 1;
			_altova_mif_altova_ZIPCodeType2 = _altova_mil_altova_ZIPCodeType + 0;
			_altova_mil_altova_ZIPCodeType2 = _altova_mif_altova_ZIPCodeType2;
			_altova_mif_altova_PhoneNumber1Type = _altova_mil_altova_ZIPCodeType2 + 0;
			_altova_mi_altova_PhoneNumber1Type_altova_unnamed = _altova_mif_altova_PhoneNumber1Type + 0;
			_altova_mil_altova_PhoneNumber1Type = _altova_mif_altova_PhoneNumber1Type + 1;
			_altova_mif_altova_PhoneNumber1Type2 = _altova_mil_altova_PhoneNumber1Type + 0;
			_altova_mil_altova_PhoneNumber1Type2 = _altova_mif_altova_PhoneNumber1Type2;
			_altova_mif_altova_PhoneNumber2Type = _altova_mil_altova_PhoneNumber1Type2 + 0;
			_altova_mi_altova_PhoneNumber2Type_altova_unnamed = _altova_mif_altova_PhoneNumber2Type + 0;
			_altova_mil_altova_PhoneNumber2Type = _altova_mif_altova_PhoneNumber2Type + 1;
			_altova_mif_altova_PhoneNumber2Type2 = _altova_mil_altova_PhoneNumber2Type + 0;
			_altova_mil_altova_PhoneNumber2Type2 = _altova_mif_altova_PhoneNumber2Type2;
			_altova_mif_altova_FaxType = _altova_mil_altova_PhoneNumber2Type2 + 0;
			_altova_mi_altova_FaxType_altova_unnamed = _altova_mif_altova_FaxType + 0;
			_altova_mil_altova_FaxType = _altova_mif_altova_FaxType + 1;
			_altova_mif_altova_FaxType2 = _altova_mil_altova_FaxType + 0;
			_altova_mil_altova_FaxType2 = _altova_mif_altova_FaxType2;
			_altova_mif_altova_TaxidType = _altova_mil_altova_FaxType2 + 0;
			_altova_mi_altova_TaxidType_altova_unnamed = _altova_mif_altova_TaxidType + 0;
			_altova_mil_altova_TaxidType = _altova_mif_altova_TaxidType + 1;
			_altova_mif_altova_TaxidType2 = _altova_mil_altova_TaxidType + 0;
			_altova_mil_altova_TaxidType2 = _altova_mif_altova_TaxidType2;
			_altova_mif_altova_UrlType = _altova_mil_altova_TaxidType2 + 0;
			_altova_mi_altova_UrlType_altova_unnamed = _altova_mif_altova_UrlType + 0;
			_altova_mil_altova_UrlType = _altova_mif_altova_UrlType + 1;
			_altova_mif_altova_UrlType2 = _altova_mil_altova_UrlType + 0;
			_altova_mil_altova_UrlType2 = _altova_mif_altova_UrlType2;
			_altova_mif_altova_UrllogoType = _altova_mil_altova_UrlType2 + 0;
			_altova_mi_altova_UrllogoType_altova_unnamed = _altova_mif_altova_UrllogoType + 0;
			_altova_mil_altova_UrllogoType = _altova_mif_altova_UrllogoType + 1;
			_altova_mif_altova_UrllogoType2 = _altova_mil_altova_UrllogoType + 0;
			_altova_mil_altova_UrllogoType2 = _altova_mif_altova_UrllogoType2;
			_altova_mif_altova_eMailType = _altova_mil_altova_UrllogoType2 + 0;
			_altova_mi_altova_eMailType_altova_unnamed = _altova_mif_altova_eMailType + 0;
			_altova_mil_altova_eMailType = _altova_mif_altova_eMailType + 1;
			_altova_mif_altova_eMailType2 = _altova_mil_altova_eMailType + 0;
			_altova_mil_altova_eMailType2 = _altova_mif_altova_eMailType2;
			_altova_mif_altova_ContactNameType = _altova_mil_altova_eMailType2 + 0;
			_altova_mi_altova_ContactNameType_altova_unnamed = _altova_mif_altova_ContactNameType + 0;
			_altova_mil_altova_ContactNameType = _altova_mif_altova_ContactNameType + 1;
			_altova_mif_altova_ContactNameType2 = _altova_mil_altova_ContactNameType + 0;
			_altova_mil_altova_ContactNameType2 = _altova_mif_altova_ContactNameType2;
			// TypeEntityType has no partner restriction, so ShortNameType follows its single
			// member directly: TypeEntityType uses 107 and ShortNameType 108.
			_altova_mif_altova_TypeEntityType = _altova_mil_altova_ContactNameType2 + 0;
			_altova_mi_altova_TypeEntityType_altova_unnamed = _altova_mif_altova_TypeEntityType + 0;
			_altova_mil_altova_TypeEntityType = _altova_mif_altova_TypeEntityType + 1;
			_altova_mif_altova_ShortNameType = _altova_mil_altova_TypeEntityType + 0;
			_altova_mi_altova_ShortNameType_altova_unnamed = _altova_mif_altova_ShortNameType + 0;
			_altova_mil_altova_ShortNameType = _altova_mif_altova_ShortNameType + 1;
			_altova_mif_altova_ShortNameType2 = _altova_mil_altova_ShortNameType + 0;
			_altova_mil_altova_ShortNameType2 = _altova_mif_altova_ShortNameType2;
			// CompanyKindType's member is 109, and DescriptionType's follows at 110 with nothing
			// between them, for the same reason.
			_altova_mif_altova_CompanyKindType = _altova_mil_altova_ShortNameType2 + 0;
			_altova_mi_altova_CompanyKindType_altova_unnamed = _altova_mif_altova_CompanyKindType + 0;
			_altova_mil_altova_CompanyKindType = _altova_mif_altova_CompanyKindType + 1;
			_altova_mif_altova_DescriptionType = _altova_mil_altova_CompanyKindType + 0;
			_altova_mi_altova_DescriptionType_altova_unnamed = _altova_mif_altova_DescriptionType + 0;
			_altova_mil_altova_DescriptionType = _altova_mif_altova_DescriptionType + 1;
			_altova_mif_altova_DescriptionType2 = _altova_mil_altova_DescriptionType + 0;
			_altova_mil_altova_DescriptionType2 = _altova_mif_altova_DescriptionType2;
			// The second address set, used by Location, takes one member per wrapper, from 111
			// (AddressType3) to 115 (ZIPCodeType3), with empty ranges for the paired restrictions
			// in between.
			_altova_mif_altova_AddressType3 = _altova_mil_altova_DescriptionType2 + 0;
			_altova_mi_altova_AddressType3_altova_unnamed = _altova_mif_altova_AddressType3 + 0;
			_altova_mil_altova_AddressType3 = _altova_mif_altova_AddressType3 + 1;
			_altova_mif_altova_AddressType4 = _altova_mil_altova_AddressType3 + 0;
			_altova_mil_altova_AddressType4 = _altova_mif_altova_AddressType4;
			_altova_mif_altova_ISOCountryType3 = _altova_mil_altova_AddressType4 + 0;
			_altova_mi_altova_ISOCountryType3_altova_unnamed = _altova_mif_altova_ISOCountryType3 + 0;
			_altova_mil_altova_ISOCountryType3 = _altova_mif_altova_ISOCountryType3 + 1;
			_altova_mif_altova_ISOCountryType4 = _altova_mil_altova_ISOCountryType3 + 0;
			_altova_mil_altova_ISOCountryType4 = _altova_mif_altova_ISOCountryType4;
			_altova_mif_altova_ISOStateType3 = _altova_mil_altova_ISOCountryType4 + 0;
			_altova_mi_altova_ISOStateType3_altova_unnamed = _altova_mif_altova_ISOStateType3 + 0;
			_altova_mil_altova_ISOStateType3 = _altova_mif_altova_ISOStateType3 + 1;
			_altova_mif_altova_ISOStateType4 = _altova_mil_altova_ISOStateType3 + 0;
			_altova_mil_altova_ISOStateType4 = _altova_mif_altova_ISOStateType4;
			_altova_mif_altova_ISOCityType3 = _altova_mil_altova_ISOStateType4 + 0;
			_altova_mi_altova_ISOCityType3_altova_unnamed = _altova_mif_altova_ISOCityType3 + 0;
			_altova_mil_altova_ISOCityType3 = _altova_mif_altova_ISOCityType3 + 1;
			_altova_mif_altova_ISOCityType4 = _altova_mil_altova_ISOCityType3 + 0;
			_altova_mil_altova_ISOCityType4 = _altova_mif_altova_ISOCityType4;
			_altova_mif_altova_ZIPCodeType3 = _altova_mil_altova_ISOCityType4 + 0;
			_altova_mi_altova_ZIPCodeType3_altova_unnamed = _altova_mif_altova_ZIPCodeType3 + 0;
			_altova_mil_altova_ZIPCodeType3 = _altova_mif_altova_ZIPCodeType3 + 1;
			_altova_mif_altova_ZIPCodeType4 = _altova_mil_altova_ZIPCodeType3 + 0;
			_altova_mil_altova_ZIPCodeType4 = _altova_mif_altova_ZIPCodeType4;
			_altova_mif_altova_LocationTypeType = _altova_mil_altova_ZIPCodeType4 + 0;
			_altova_mi_altova_LocationTypeType_altova_unnamed = _altova_mif_altova_LocationTypeType + 0;
			_altova_mil_altova_LocationTypeType = _altova_mif_altova_LocationTypeType + 1;
			_altova_mif_altova_DefaultType = _altova_mil_altova_LocationTypeType + 0;
			// DefaultType's member is 117. DefaultType2, LOCODEType and IATACodeType, which
			// follow, have no members, so all three share the empty range at 118.
			_altova_mi_altova_DefaultType_altova_unnamed = _altova_mif_altova_DefaultType + 0;
			_altova_mil_altova_DefaultType = _altova_mif_altova_DefaultType + 1;
			_altova_mif_altova_DefaultType2 = _altova_mil_altova_DefaultType + 0;
			_altova_mil_altova_DefaultType2 = _altova_mif_altova_DefaultType2;
			_altova_mif_altova_LOCODEType = _altova_mil_altova_DefaultType2 + 0;
			_altova_mil_altova_LOCODEType = _altova_mif_altova_LOCODEType;
			_altova_mif_altova_IATACodeType = _altova_mil_altova_LOCODEType + 0;
			_altova_mil_altova_IATACodeType = _altova_mif_altova_IATACodeType;
			_altova_mif_altova_LogTextType = _altova_mil_altova_IATACodeType + 0;
			// LogTextType's member is 118. It is followed by LogMessageType at 119,
			// ServiceTypeType at 120 and ServiceClassificationType at 121, whose range ends at
			// 122.
			_altova_mi_altova_LogTextType_altova_unnamed = _altova_mif_altova_LogTextType + 0;
			_altova_mil_altova_LogTextType = _altova_mif_altova_LogTextType + 1;
			_altova_mif_altova_LogTextType2 = _altova_mil_altova_LogTextType + 0;
			_altova_mil_altova_LogTextType2 = _altova_mif_altova_LogTextType2;
			_altova_mif_altova_LogMessageType = _altova_mil_altova_LogTextType2 + 0;
			_altova_mi_altova_LogMessageType_altova_unnamed = _altova_mif_altova_LogMessageType + 0;
			_altova_mil_altova_LogMessageType = _altova_mif_altova_LogMessageType + 1;
			_altova_mif_altova_ServiceTypeType = _altova_mil_altova_LogMessageType + 0;
			_altova_mi_altova_ServiceTypeType_altova_unnamed = _altova_mif_altova_ServiceTypeType + 0;
			_altova_mil_altova_ServiceTypeType = _altova_mif_altova_ServiceTypeType + 1;
			_altova_mif_altova_ServiceClassificationType = _altova_mil_altova_ServiceTypeType + 0;
			_altova_mi_altova_ServiceClassificationType_altova_unnamed = _altova_mif_altova_ServiceClassificationType + 0;
			_altova_mil_altova_ServiceClassificationType = _altova_mif_altova_ServiceClassificationType + 1;

			// The built-in types continue in the same members array from 122 instead of restarting
			// at 0, so schema types and XML Schema types share one member table. Most built-ins
			// are value types and get empty ranges here.
			_altova_mif_xs_altova_ENTITIES = _altova_mil_altova_ServiceClassificationType + 0;
			_altova_mil_xs_altova_ENTITIES = _altova_mif_xs_altova_ENTITIES;
			_altova_mif_xs_altova_ENTITY = _altova_mil_xs_altova_ENTITIES + 0;
			_altova_mil_xs_altova_ENTITY = _altova_mif_xs_altova_ENTITY;
			_altova_mif_xs_altova_ID = _altova_mil_xs_altova_ENTITY + 0;
			_altova_mil_xs_altova_ID = _altova_mif_xs_altova_ID;
			_altova_mif_xs_altova_IDREF = _altova_mil_xs_altova_ID + 0;
			_altova_mil_xs_altova_IDREF = _altova_mif_xs_altova_IDREF;
			_altova_mif_xs_altova_IDREFS = _altova_mil_xs_altova_IDREF + 0;
			_altova_mil_xs_altova_IDREFS = _altova_mif_xs_altova_IDREFS;
			_altova_mif_xs_altova_NCName = _altova_mil_xs_altova_IDREFS + 0;
			_altova_mil_xs_altova_NCName = _altova_mif_xs_altova_NCName;
			_altova_mif_xs_altova_NMTOKEN = _altova_mil_xs_altova_NCName + 0;
			_altova_mil_xs_altova_NMTOKEN = _altova_mif_xs_altova_NMTOKEN;
			_altova_mif_xs_altova_NMTOKENS = _altova_mil_xs_altova_NMTOKEN + 0;
			_altova_mil_xs_altova_NMTOKENS = _altova_mif_xs_altova_NMTOKENS;
			_altova_mif_xs_altova_NOTATION = _altova_mil_xs_altova_NMTOKENS + 0;
			_altova_mil_xs_altova_NOTATION = _altova_mif_xs_altova_NOTATION;
			_altova_mif_xs_altova_Name = _altova_mil_xs_altova_NOTATION + 0;
			_altova_mil_xs_altova_Name = _altova_mif_xs_altova_Name;
			_altova_mif_xs_altova_QName = _altova_mil_xs_altova_Name + 0;
			_altova_mil_xs_altova_QName = _altova_mif_xs_altova_QName;
			_altova_mif_xs_altova_anySimpleType = _altova_mil_xs_altova_QName + 0;
			_altova_mil_xs_altova_anySimpleType = _altova_mif_xs_altova_anySimpleType;
			_altova_mif_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType + 0;
			// anyType is one of three built-in entries with a member: an unnamed one at 122, which
			// ends its range at 123.
			_altova_mi_xs_altova_anyType_altova_unnamed = _altova_mif_xs_altova_anyType + 0;
			_altova_mil_xs_altova_anyType = _altova_mif_xs_altova_anyType + 1;
			_altova_mif_xs_altova_anyURI = _altova_mil_xs_altova_anyType + 0;
			_altova_mil_xs_altova_anyURI = _altova_mif_xs_altova_anyURI;
			_altova_mif_xs_altova_base64Binary = _altova_mil_xs_altova_anyURI + 0;
			_altova_mil_xs_altova_base64Binary = _altova_mif_xs_altova_base64Binary;
			_altova_mif_xs_altova_boolean = _altova_mil_xs_altova_base64Binary + 0;
			_altova_mil_xs_altova_boolean = _altova_mif_xs_altova_boolean;
			_altova_mif_xs_altova_byte2 = _altova_mil_xs_altova_boolean + 0;
			_altova_mil_xs_altova_byte2 = _altova_mif_xs_altova_byte2;
			_altova_mif_xs_altova_date = _altova_mil_xs_altova_byte2 + 0;
			_altova_mil_xs_altova_date = _altova_mif_xs_altova_date;
			_altova_mif_xs_altova_dateTime = _altova_mil_xs_altova_date + 0;
			_altova_mil_xs_altova_dateTime = _altova_mif_xs_altova_dateTime;
			_altova_mif_xs_altova_decimal2 = _altova_mil_xs_altova_dateTime + 0;
			_altova_mil_xs_altova_decimal2 = _altova_mif_xs_altova_decimal2;
			_altova_mif_xs_altova_double2 = _altova_mil_xs_altova_decimal2 + 0;
			_altova_mil_xs_altova_double2 = _altova_mif_xs_altova_double2;
			_altova_mif_xs_altova_duration = _altova_mil_xs_altova_double2 + 0;
			_altova_mil_xs_altova_duration = _altova_mif_xs_altova_duration;
			_altova_mif_xs_altova_float2 = _altova_mil_xs_altova_duration + 0;
			_altova_mil_xs_altova_float2 = _altova_mif_xs_altova_float2;
			_altova_mif_xs_altova_gDay = _altova_mil_xs_altova_float2 + 0;
			_altova_mil_xs_altova_gDay = _altova_mif_xs_altova_gDay;
			_altova_mif_xs_altova_gMonth = _altova_mil_xs_altova_gDay + 0;
			_altova_mil_xs_altova_gMonth = _altova_mif_xs_altova_gMonth;
			_altova_mif_xs_altova_gMonthDay = _altova_mil_xs_altova_gMonth + 0;
			_altova_mil_xs_altova_gMonthDay = _altova_mif_xs_altova_gMonthDay;
			_altova_mif_xs_altova_gYear = _altova_mil_xs_altova_gMonthDay + 0;
			_altova_mil_xs_altova_gYear = _altova_mif_xs_altova_gYear;
			_altova_mif_xs_altova_gYearMonth = _altova_mil_xs_altova_gYear + 0;
			_altova_mil_xs_altova_gYearMonth = _altova_mif_xs_altova_gYearMonth;
			_altova_mif_xs_altova_hexBinary = _altova_mil_xs_altova_gYearMonth + 0;
			_altova_mil_xs_altova_hexBinary = _altova_mif_xs_altova_hexBinary;
			_altova_mif_xs_altova_int2 = _altova_mil_xs_altova_hexBinary + 0;
			_altova_mil_xs_altova_int2 = _altova_mif_xs_altova_int2;
			_altova_mif_xs_altova_integer = _altova_mil_xs_altova_int2 + 0;
			_altova_mil_xs_altova_integer = _altova_mif_xs_altova_integer;
			_altova_mif_xs_altova_language = _altova_mil_xs_altova_integer + 0;
			_altova_mil_xs_altova_language = _altova_mif_xs_altova_language;
			_altova_mif_xs_altova_long2 = _altova_mil_xs_altova_language + 0;
			_altova_mil_xs_altova_long2 = _altova_mif_xs_altova_long2;
			_altova_mif_xs_altova_negativeInteger = _altova_mil_xs_altova_long2 + 0;
			_altova_mil_xs_altova_negativeInteger = _altova_mif_xs_altova_negativeInteger;
			_altova_mif_xs_altova_nonNegativeInteger = _altova_mil_xs_altova_negativeInteger + 0;
			_altova_mil_xs_altova_nonNegativeInteger = _altova_mif_xs_altova_nonNegativeInteger;
			_altova_mif_xs_altova_nonPositiveInteger = _altova_mil_xs_altova_nonNegativeInteger + 0;
			_altova_mil_xs_altova_nonPositiveInteger = _altova_mif_xs_altova_nonPositiveInteger;
			_altova_mif_xs_altova_normalizedString = _altova_mil_xs_altova_nonPositiveInteger + 0;
			_altova_mil_xs_altova_normalizedString = _altova_mif_xs_altova_normalizedString;
			_altova_mif_xs_altova_positiveInteger = _altova_mil_xs_altova_normalizedString + 0;
			_altova_mil_xs_altova_positiveInteger = _altova_mif_xs_altova_positiveInteger;
			_altova_mif_xs_altova_short2 = _altova_mil_xs_altova_positiveInteger + 0;
			_altova_mil_xs_altova_short2 = _altova_mif_xs_altova_short2;
			_altova_mif_xs_altova_string2 = _altova_mil_xs_altova_short2 + 0;
			_altova_mil_xs_altova_string2 = _altova_mif_xs_altova_string2;
			_altova_mif_xs_altova_time = _altova_mil_xs_altova_string2 + 0;
			_altova_mil_xs_altova_time = _altova_mif_xs_altova_time;
			_altova_mif_xs_altova_token = _altova_mil_xs_altova_time + 0;
			_altova_mil_xs_altova_token = _altova_mif_xs_altova_token;
			_altova_mif_xs_altova_unsignedByte = _altova_mil_xs_altova_token + 0;
			_altova_mil_xs_altova_unsignedByte = _altova_mif_xs_altova_unsignedByte;
			_altova_mif_xs_altova_unsignedInt = _altova_mil_xs_altova_unsignedByte + 0;
			_altova_mil_xs_altova_unsignedInt = _altova_mif_xs_altova_unsignedInt;
			_altova_mif_xs_altova_unsignedLong = _altova_mil_xs_altova_unsignedInt + 0;
			_altova_mil_xs_altova_unsignedLong = _altova_mif_xs_altova_unsignedLong;
			_altova_mif_xs_altova_unsignedShort = _altova_mil_xs_altova_unsignedLong + 0;
			_altova_mil_xs_altova_unsignedShort = _altova_mif_xs_altova_unsignedShort;
			_altova_mif_xs_altova_booleanType = _altova_mil_xs_altova_unsignedShort + 0;
			// booleanType's single value member is 123, so its range ends at 124.
			_altova_mi_xs_altova_booleanType_altova_unnamed = _altova_mif_xs_altova_booleanType + 0;
			_altova_mil_xs_altova_booleanType = _altova_mif_xs_altova_booleanType + 1;
			_altova_mif_xs_altova_stringType = _altova_mil_xs_altova_booleanType + 0;
			_altova_mi_xs_altova_stringType_altova_unnamed = _altova_mif_xs_altova_stringType + 0;
			// stringType's member is 124, so the last range ends at 125. That is the number of
			// MemberInfo entries the members array below must contain, in exactly the order these
			// indices trace.
			_altova_mil_xs_altova_stringType = _altova_mif_xs_altova_stringType + 1;


			// The binder is created before anything that takes it. Both namespace descriptors and
			// every TypeInfo and MemberInfo below receive this same instance.
			binder = new InfoBinder();
			// Position in this array is the namespace index. Entry 0 holds the empty URI and the
			// type range 0 to 113; entry 1 holds the XML Schema URI with prefix "xs" and the range
			// 113 to 161. These positions must stay in step with the _altova_ni and _altova_ni_xs
			// values set at the top.
			namespaces = new Altova.TypeInfo.NamespaceInfo[] { 
				new Altova.TypeInfo.NamespaceInfo(binder, "", "", _altova_tif, _altova_til),
				new Altova.TypeInfo.NamespaceInfo(binder, "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs),
			};

			// Restricted string types use the full argument list: namespace index, local name,
			// base type index, member range, facets, whitespace mode and formatter. ChargeType's
			// facet list is 20 enumeration entries, and a value such as "XYZ" matches none of
			// them. Enumeration facets put 0 in the number slot, while the length and maxLength
			// facets further down carry their limit both as text and as a number.
			types[_altova_ti_altova_ChargeType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"ChargeType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ChargeType,
					_altova_mil_altova_ChargeType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AIR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BLK", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BBK", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LSE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ULD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LQD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MAI", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OBC", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UNA", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTH", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHA", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FTL", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LTL", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FER", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CON", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COM", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FCL", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LCL", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FCR", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// CompanyKind has four values and no members. Entity's BusinessOrderType element
			// reaches it through the CompanyKindType wrapper at 90, whose value member points
			// here.
			types[_altova_ti_altova_CompanyKind] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"CompanyKind",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_CompanyKind,
					_altova_mil_altova_CompanyKind, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PRODUCER", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SERVICES", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER_PRODUCER", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// Complex types derive from anyType (125), pass null for facets and use the shorter
			// constructor without a formatter. CompanyLocation's range 0 to 2 gives it the Company
			// and Location members, typed Entity (7) and Location (14), each with bounds 1 and 1.
			types[_altova_ti_altova_CompanyLocation] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"CompanyLocation", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_CompanyLocation,
					_altova_mil_altova_CompanyLocation, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// CostType is a two-value enumeration on xs string with an empty member range.
			types[_altova_ti_altova_CostType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"CostType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_CostType,
					_altova_mil_altova_CostType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PER", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FLAT", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// Description's range 2 to 4 covers two string attributes, DisplayDescription and
			// Culture. Service's Description element uses this type with bounds 1 and -1.
			types[_altova_ti_altova_Description] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"Description", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_Description,
					_altova_mil_altova_Description, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// Dimension's three members, Width, Height and Length, are each one required Measure
			// element.
			types[_altova_ti_altova_Dimension] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"Dimension", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_Dimension,
					_altova_mil_altova_Dimension, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// DocumentType puts a length facet of 3 ahead of its enumeration facets. The length
			// facet stores its limit both as the text "3" and as the number 3.
			types[_altova_ti_altova_DocumentType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"DocumentType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_DocumentType,
					_altova_mil_altova_DocumentType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "3", 3), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PQU", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LPO", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "POR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PRE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MMI", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PIN", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TDO", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CRE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "YRE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WRE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LBI", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "GALDARIO", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SOR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SEI", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SER", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// Entity's 21 members are the CompanyNumber attribute, 19 required elements and the
			// Location element, which has bounds 0 and -1. The required elements are typed by the
			// wrapper types at 57 to 90 and by xs booleanType. Most of these wrappers put a length
			// limit or a value list on the element's text.
			types[_altova_ti_altova_Entity] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"Entity", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_Entity,
					_altova_mil_altova_Entity, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// EventType allows three values.
			types[_altova_ti_altova_EventType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"EventType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_EventType,
					_altova_mil_altova_EventType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAILY", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEEKLY", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MONTHLY", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// Incoterm lists 19 enumeration values on an xs string base.
			types[_altova_ti_altova_Incoterm] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"Incoterm",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_Incoterm,
					_altova_mil_altova_Incoterm, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CFR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CIF", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CIP", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COL", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CPT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAF", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAP", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DDP", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DDU", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DEQ", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DES", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXW", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FAS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FCA", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FOB", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "N_A", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PPA", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PPD", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// InvoiceAuthorizationStatus allows three values. Like the enumerations around it, it
			// has an empty member range.
			types[_altova_ti_altova_InvoiceAuthorizationStatus] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"InvoiceAuthorizationStatus",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_InvoiceAuthorizationStatus,
					_altova_mil_altova_InvoiceAuthorizationStatus, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AUTHORIZED", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REJECTED", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PENDING", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// InvoiceStatus also allows three values. One of them, "CLOSED", also appears in
			// OrderType's list, and each type checks values only against its own facets.
			types[_altova_ti_altova_InvoiceStatus] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"InvoiceStatus",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_InvoiceStatus,
					_altova_mil_altova_InvoiceStatus, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ACTIVE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CANCELED", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// InvoiceType lists eight values.
			types[_altova_ti_altova_InvoiceType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"InvoiceType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_InvoiceType,
					_altova_mil_altova_InvoiceType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INVOICE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SCM_INVOICE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DEBIT_MEMO", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CREDIT_MEMO", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PROFORMA", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PARTIAL_DELIVERY", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VIRTUAL_TRANSFERENCE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REWORK", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// ItemType accepts the single letters "P" and "M". It has no length facet, so the
			// enumeration alone limits the value.
			types[_altova_ti_altova_ItemType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"ItemType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ItemType,
					_altova_mil_altova_ItemType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// Location mixes one attribute, LocationNumber typed anySimpleType, with nine
			// elements. These use the second address set (93 to 102), LocationTypeType,
			// DefaultType and booleanType. Entity, CompanyLocation and CompanyType2 all point
			// here.
			types[_altova_ti_altova_Location] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"Location", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_Location,
					_altova_mil_altova_Location, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// LocationPort consists of four attributes and no elements. LOCODE and Name have
			// bounds 1 and 1, while IATACode and ZIPCode have bounds 0 and 1. LogisticRoute's
			// Origin and Destination elements and LocationVia's Port element use this type.
			types[_altova_ti_altova_LocationPort] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"LocationPort", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_LocationPort,
					_altova_mil_altova_LocationPort, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// LocationType pairs a length facet of 3 with nine three-letter values, so every
			// listed value also meets the length facet. Location's Type element reaches it through
			// LocationTypeType.
			types[_altova_ti_altova_LocationType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"LocationType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_LocationType,
					_altova_mil_altova_LocationType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "3", 3), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FOR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COM", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WDC", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CBW", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MIX", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TCL", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLI", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUP", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUS", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// LocationVia holds a SequentialNumber attribute of xs integer, one Distance Measure,
			// one Port LocationPort and a Log with bounds 0 and 1.
			types[_altova_ti_altova_LocationVia] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"LocationVia", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_LocationVia,
					_altova_mil_altova_LocationVia, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// Log has one member, LogText, with bounds 0 and -1. It is typed by the LogTextType
			// wrapper, whose value is a string of at most 50 characters.
			types[_altova_ti_altova_Log] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"Log", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_Log,
					_altova_mil_altova_Log, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// Two of LogMessage's four values contain spaces. The xs string base uses the preserve
			// whitespace mode, so those spaces are part of the value being matched. Result reaches
			// this list through LogMessageType.
			types[_altova_ti_altova_LogMessage] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"LogMessage",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_LogMessage,
					_altova_mil_altova_LogMessage, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ERROR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OK", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "USER PASSWORD NOT AUTHORIZED", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "XML NOT VALID", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// LogisticRoute holds the Number and TransportType attributes, Origin and Destination
			// ports, Distance and TransitTime measures, and a Via list with bounds 0 and -1 whose
			// items are LocationVia.
			types[_altova_ti_altova_LogisticRoute] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"LogisticRoute", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_LogisticRoute,
					_altova_mil_altova_LogisticRoute, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// Measure is a decimal Quantity attribute plus one MeasureUnit element. Dimension,
			// LocationVia and LogisticRoute reuse it for widths, distances and transit times.
			types[_altova_ti_altova_Measure] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"Measure", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_Measure,
					_altova_mil_altova_Measure, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// MeasureType lists ten values and is the type of MeasureUnit's Type attribute.
			types[_altova_ti_altova_MeasureType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"MeasureType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_MeasureType,
					_altova_mil_altova_MeasureType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VOLUME", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHERS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LENGTH", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TIME", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CAPACITY", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SURFACE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// MeasureUnit's ISOCode attribute is typed anySimpleType and has bounds 0 and 1. Name
			// and Type have bounds 1 and 1.
			types[_altova_ti_altova_MeasureUnit] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"MeasureUnit", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_MeasureUnit,
					_altova_mil_altova_MeasureUnit, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// MethodOfValuation lists seven values of two to four characters, with no length
			// facet.
			types[_altova_ti_altova_MethodOfValuation] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"MethodOfValuation",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_MethodOfValuation,
					_altova_mil_altova_MethodOfValuation, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TVS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CV", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TV", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TVI", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UPVS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RV", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LR", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// MinimumType accepts two values.
			types[_altova_ti_altova_MinimumType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"MinimumType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_MinimumType,
					_altova_mil_altova_MinimumType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UM", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COST", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// NotificationType lists four values; two of them also appear in UpdateType's list.
			types[_altova_ti_altova_NotificationType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"NotificationType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_NotificationType,
					_altova_mil_altova_NotificationType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INVITATION", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MESSAGE", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// OperationType accepts "I" or "E".
			types[_altova_ti_altova_OperationType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"OperationType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_OperationType,
					_altova_mil_altova_OperationType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "I", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// OrderClassification accepts "M" or "S".
			types[_altova_ti_altova_OrderClassification] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"OrderClassification",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_OrderClassification,
					_altova_mil_altova_OrderClassification, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "S", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// OrderType accepts two values.
			types[_altova_ti_altova_OrderType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"OrderType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_OrderType,
					_altova_mil_altova_OrderType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OPEN", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// OwnType accepts two values.
			types[_altova_ti_altova_OwnType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"OwnType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_OwnType,
					_altova_mil_altova_OwnType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OWN", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "THIRD_PARTIES", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// PackageUseType accepts two values.
			types[_altova_ti_altova_PackageUseType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"PackageUseType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_PackageUseType,
					_altova_mil_altova_PackageUseType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REUSABLE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISPOSABLE", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// PaymentType combines a length facet of 1 with its two single-letter values, "P" and
			// "C".
			types[_altova_ti_altova_PaymentType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"PaymentType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_PaymentType,
					_altova_mil_altova_PaymentType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "1", 1), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// ReceptionCondition accepts two values.
			types[_altova_ti_altova_ReceptionCondition] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"ReceptionCondition",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ReceptionCondition,
					_altova_mil_altova_ReceptionCondition, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "GOOD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BAD", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// RelationType accepts two values.
			types[_altova_ti_altova_RelationType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"RelationType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_RelationType,
					_altova_mil_altova_RelationType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLIENT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// ReleaseOrderType lists three values.
			types[_altova_ti_altova_ReleaseOrderType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"ReleaseOrderType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ReleaseOrderType,
					_altova_mil_altova_ReleaseOrderType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PURCHASE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SALES", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RESHIPMENT", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// Result's only member, Message, has bounds 1 and 1. It is typed by LogMessageType
			// (110), whose value member points to LogMessage (19).
			types[_altova_ti_altova_Result] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"Result", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_Result,
					_altova_mil_altova_Result, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// RouteType lists six values.
			types[_altova_ti_altova_RouteType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"RouteType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_RouteType,
					_altova_mil_altova_RouteType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTPO", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTPD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PTP", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "POTD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PDTD", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// Service has Number and Name elements wrapped by stringType (160), one or more
			// Description elements, Type and Classification through the wrappers at 111 and 112,
			// and an Active flag through booleanType.
			types[_altova_ti_altova_Service] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"Service", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_Service,
					_altova_mil_altova_Service, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// ServiceClassification and ServiceType both list "OTHER". They are separate types,
			// and each checks values against its own list.
			types[_altova_ti_altova_ServiceClassification] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"ServiceClassification",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ServiceClassification,
					_altova_mil_altova_ServiceClassification, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TAXES", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FEES", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// ServiceType lists six values. Service's Type element reaches it through
			// ServiceTypeType.
			types[_altova_ti_altova_ServiceType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"ServiceType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ServiceType,
					_altova_mil_altova_ServiceType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSPORT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "STORAGE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FINANCIAL", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// TransportServiceType combines a length facet of 3 with its list of three-letter
			// values.
			types[_altova_ti_altova_TransportServiceType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"TransportServiceType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_TransportServiceType,
					_altova_mil_altova_TransportServiceType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "3", 3), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COA", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COB", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REG", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IAT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FLA", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IMP", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// TransportType is used directly, without a wrapper, as the type of LogisticRoute's
			// TransportType attribute. It lists 13 values.
			types[_altova_ti_altova_TransportType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"TransportType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_TransportType,
					_altova_mil_altova_TransportType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AIR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SEA", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRUCK", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RAILROADER", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RAILROADER_DBLR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHERS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MAIL", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MULTIMODAL", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WAGON_RAILROADER", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PIPE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CABLES", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PIPELINES", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UNDECLARED", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// Entity's Type element reaches TypeEntity's eight values through TypeEntityType (87).
			types[_altova_ti_altova_TypeEntity] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"TypeEntity",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_TypeEntity,
					_altova_mil_altova_TypeEntity, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS_BROKER", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WAREHOUSE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMER", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COMPANY", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CARRIER", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER_CARRIER", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// TypeOfMaterial lists six four-letter values.
			types[_altova_ti_altova_TypeOfMaterial] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"TypeOfMaterial",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_TypeOfMaterial,
					_altova_mil_altova_TypeOfMaterial, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FERT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "HALB", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZERS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZFHM", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZHIB", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZROH", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// UpdateType lists four values.
			types[_altova_ti_altova_UpdateType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"UpdateType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_UpdateType,
					_altova_mil_altova_UpdateType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COWORKERS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BUSINESS_NETWORK", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// UsageType lists four values; all four also appear in MeasureType's list.
			types[_altova_ti_altova_UsageType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"UsageType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_UsageType,
					_altova_mil_altova_UsageType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// Unlike the other lists, VendorType's two values are written in mixed case.
			types[_altova_ti_altova_VendorType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"VendorType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_VendorType,
					_altova_mil_altova_VendorType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "National", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "International", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// The root type is registered as "Logistic_Route". It passes 0 in the base slot,
			// whereas the other complex types pass the anyType index. Its range 66 to 71 gives it
			// five child elements, each with bounds 0 and 1.
			types[_altova_ti_altova_Logistic_Route2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"Logistic_Route",
					0,
					_altova_mif_altova_Logistic_Route2,
					_altova_mil_altova_Logistic_Route2, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// The anonymous content types register an empty local name and derive from anyType.
			// They are reached only through the members that name their index; for EntitiesType,
			// that is the root's Entities member.
			types[_altova_ti_altova_EntitiesType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_EntitiesType,
					_altova_mil_altova_EntitiesType, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// CompanyType (50), the item of EntitiesType, has a CompanyNumber attribute with
			// bounds 0 and 1, one or more Entity elements and a Log element with bounds 0 and -1.
			types[_altova_ti_altova_CompanyType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_CompanyType,
					_altova_mil_altova_CompanyType, null, Altova.TypeInfo.WhitespaceType.Unknown);
			types[_altova_ti_altova_LocationsType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_LocationsType,
					_altova_mil_altova_LocationsType, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// CompanyType2, the item of LocationsType, has ParentCompanyNumber and CompanyNumber
			// string attributes with bounds 1 and 1, and one or more Location elements.
			types[_altova_ti_altova_CompanyType2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_CompanyType2,
					_altova_mil_altova_CompanyType2, null, Altova.TypeInfo.WhitespaceType.Unknown);
			types[_altova_ti_altova_LogisticRoutesType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_LogisticRoutesType,
					_altova_mil_altova_LogisticRoutesType, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// CompanyType3 has a required CompanyNumber attribute and one or more LogisticRoute
			// elements.
			types[_altova_ti_altova_CompanyType3] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_CompanyType3,
					_altova_mil_altova_CompanyType3, null, Altova.TypeInfo.WhitespaceType.Unknown);
			types[_altova_ti_altova_ServicesType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_ServicesType,
					_altova_mil_altova_ServicesType, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// CompanyType4 has a CompanyNumber attribute typed anySimpleType and one or more
			// Service elements.
			types[_altova_ti_altova_CompanyType4] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"", 
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_CompanyType4,
					_altova_mil_altova_CompanyType4, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// Wrapper types such as CorporateNumberType pass an empty name, 0 in the base slot and
			// null facets, but they do pass a formatter. Their limit sits behind the single
			// unnamed member at 92, flagged IsAttribute, whose type CorporateNumberType2 holds the
			// maxLength facet.
			types[_altova_ti_altova_CorporateNumberType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_CorporateNumberType,
					_altova_mil_altova_CorporateNumberType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			// CorporateNumberType2 allows at most 50 characters: a 50-character value meets the
			// maxLength facet and a 51-character one does not.
			types[_altova_ti_altova_CorporateNumberType2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_CorporateNumberType2,
					_altova_mil_altova_CorporateNumberType2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_CompanyNameType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_CompanyNameType,
					_altova_mil_altova_CompanyNameType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			// CompanyNameType2 allows up to 255 characters, and so does AddressType2 below.
			types[_altova_ti_altova_CompanyNameType2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_CompanyNameType2,
					_altova_mil_altova_CompanyNameType2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "255", 255), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_AddressType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_AddressType,
					_altova_mil_altova_AddressType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_AddressType2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_AddressType2,
					_altova_mil_altova_AddressType2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "255", 255), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOCountryType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_ISOCountryType,
					_altova_mil_altova_ISOCountryType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			// ISOCountryType2 allows at most 2 characters, so "AB" fits and "ABC" does not.
			// ISOStateType2 allows 4 and ISOCityType2 allows 5.
			types[_altova_ti_altova_ISOCountryType2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ISOCountryType2,
					_altova_mil_altova_ISOCountryType2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "2", 2), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOStateType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_ISOStateType,
					_altova_mil_altova_ISOStateType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOStateType2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ISOStateType2,
					_altova_mil_altova_ISOStateType2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "4", 4), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOCityType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_ISOCityType,
					_altova_mil_altova_ISOCityType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOCityType2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ISOCityType2,
					_altova_mil_altova_ISOCityType2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "5", 5), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ZIPCodeType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_ZIPCodeType,
					_altova_mil_altova_ZIPCodeType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			// ZIPCodeType2 limits codes to 10 characters. PhoneNumber1Type2 and PhoneNumber2Type2
			// below allow 20, and FaxType2 allows 30.
			types[_altova_ti_altova_ZIPCodeType2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ZIPCodeType2,
					_altova_mil_altova_ZIPCodeType2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "10", 10), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_PhoneNumber1Type] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_PhoneNumber1Type,
					_altova_mil_altova_PhoneNumber1Type, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_PhoneNumber1Type2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_PhoneNumber1Type2,
					_altova_mil_altova_PhoneNumber1Type2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "20", 20), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_PhoneNumber2Type] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_PhoneNumber2Type,
					_altova_mil_altova_PhoneNumber2Type, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_PhoneNumber2Type2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_PhoneNumber2Type2,
					_altova_mil_altova_PhoneNumber2Type2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "20", 20), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_FaxType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_FaxType,
					_altova_mil_altova_FaxType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_FaxType2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_FaxType2,
					_altova_mil_altova_FaxType2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "30", 30), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_TaxidType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_TaxidType,
					_altova_mil_altova_TaxidType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			// TaxidType2 allows 17 characters, UrlType2 50, UrllogoType2 255, eMailType2 40 and
			// ContactNameType2 100.
			types[_altova_ti_altova_TaxidType2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_TaxidType2,
					_altova_mil_altova_TaxidType2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "17", 17), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_UrlType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_UrlType,
					_altova_mil_altova_UrlType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_UrlType2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_UrlType2,
					_altova_mil_altova_UrlType2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_UrllogoType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_UrllogoType,
					_altova_mil_altova_UrllogoType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_UrllogoType2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_UrllogoType2,
					_altova_mil_altova_UrllogoType2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "255", 255), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_eMailType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_eMailType,
					_altova_mil_altova_eMailType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_eMailType2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_eMailType2,
					_altova_mil_altova_eMailType2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "40", 40), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ContactNameType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_ContactNameType,
					_altova_mil_altova_ContactNameType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ContactNameType2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ContactNameType2,
					_altova_mil_altova_ContactNameType2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "100", 100), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// TypeEntityType has no string restriction of its own; its value member points to the
			// TypeEntity enumeration at 43.
			types[_altova_ti_altova_TypeEntityType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_TypeEntityType,
					_altova_mil_altova_TypeEntityType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ShortNameType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_ShortNameType,
					_altova_mil_altova_ShortNameType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			// ShortNameType2 allows 10 characters.
			types[_altova_ti_altova_ShortNameType2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ShortNameType2,
					_altova_mil_altova_ShortNameType2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "10", 10), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// CompanyKindType has no restriction of its own either; it points its value member at
			// the CompanyKind enumeration (1).
			types[_altova_ti_altova_CompanyKindType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_CompanyKindType,
					_altova_mil_altova_CompanyKindType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_DescriptionType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_DescriptionType,
					_altova_mil_altova_DescriptionType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			// DescriptionType2 allows 255 characters for the Description element of Location.
			types[_altova_ti_altova_DescriptionType2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_DescriptionType2,
					_altova_mil_altova_DescriptionType2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "255", 255), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// The second address set repeats the first set's limits: 255 characters for the
			// address, 2 for the country, 4 for the state, 5 for the city and 10 for the ZIP code.
			types[_altova_ti_altova_AddressType3] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_AddressType3,
					_altova_mil_altova_AddressType3, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_AddressType4] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_AddressType4,
					_altova_mil_altova_AddressType4, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "255", 255), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOCountryType3] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_ISOCountryType3,
					_altova_mil_altova_ISOCountryType3, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOCountryType4] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ISOCountryType4,
					_altova_mil_altova_ISOCountryType4, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "2", 2), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOStateType3] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_ISOStateType3,
					_altova_mil_altova_ISOStateType3, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOStateType4] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ISOStateType4,
					_altova_mil_altova_ISOStateType4, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "4", 4), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOCityType3] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_ISOCityType3,
					_altova_mil_altova_ISOCityType3, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOCityType4] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ISOCityType4,
					_altova_mil_altova_ISOCityType4, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "5", 5), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ZIPCodeType3] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_ZIPCodeType3,
					_altova_mil_altova_ZIPCodeType3, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ZIPCodeType4] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ZIPCodeType4,
					_altova_mil_altova_ZIPCodeType4, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "10", 10), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_LocationTypeType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_LocationTypeType,
					_altova_mil_altova_LocationTypeType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			// DefaultType's value member points to DefaultType2, which derives from xs boolean
			// (128) with no facets, so the Default element holds a boolean.
			types[_altova_ti_altova_DefaultType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_DefaultType,
					_altova_mil_altova_DefaultType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_DefaultType2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_boolean,
					_altova_mif_altova_DefaultType2,
					_altova_mil_altova_DefaultType2, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			// LOCODEType requires exactly 5 characters, using length rather than maxLength: "ABCD"
			// and "ABCDEF" both fail, and "ABCDE" passes.
			types[_altova_ti_altova_LOCODEType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_LOCODEType,
					_altova_mil_altova_LOCODEType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "5", 5), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// IATACodeType requires exactly 3 characters. The member that uses it, LocationPort's
			// IATACode, has bounds 0 and 1.
			types[_altova_ti_altova_IATACodeType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_IATACodeType,
					_altova_mil_altova_IATACodeType, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "3", 3), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_LogTextType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_LogTextType,
					_altova_mil_altova_LogTextType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			// LogTextType2 allows at most 50 characters per LogText element.
			types[_altova_ti_altova_LogTextType2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_LogTextType2,
					_altova_mil_altova_LogTextType2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// LogMessageType, ServiceTypeType and ServiceClassificationType are wrappers that
			// point their value members to the enumerations at 19, 40 and 39.
			types[_altova_ti_altova_LogMessageType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_LogMessageType,
					_altova_mil_altova_LogMessageType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ServiceTypeType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_ServiceTypeType,
					_altova_mil_altova_ServiceTypeType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ServiceClassificationType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0, 
					_altova_mif_altova_ServiceClassificationType,
					_altova_mil_altova_ServiceClassificationType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			// The built-in types use _altova_ni_xs, so they are filed under the XML Schema
			// namespace entry. Their facets pass null where the schema types above pass an
			// XsValidation check function. List types such as ENTITIES, IDREFS and NMTOKENS
			// combine collapse whitespace with a minLength of 1.
			types[_altova_ti_xs_altova_ENTITIES] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"ENTITIES",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_ENTITIES,
					_altova_mil_xs_altova_ENTITIES, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
						new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_ENTITY] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"ENTITY",
					_altova_ti_xs_altova_NCName,
					_altova_mif_xs_altova_ENTITY,
					_altova_mil_xs_altova_ENTITY, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_ID] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"ID",
					_altova_ti_xs_altova_NCName,
					_altova_mif_xs_altova_ID,
					_altova_mil_xs_altova_ID, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_IDREF] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"IDREF",
					_altova_ti_xs_altova_NCName,
					_altova_mif_xs_altova_IDREF,
					_altova_mil_xs_altova_IDREF, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_IDREFS] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"IDREFS",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_IDREFS,
					_altova_mil_xs_altova_IDREFS, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
						new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.AnySimpleTypeFormatter);
			// NCName derives from Name (122) and adds a pattern that removes the colon from Name's
			// character classes. ENTITY, ID and IDREF in turn derive from NCName.
			types[_altova_ti_xs_altova_NCName] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"NCName",
					_altova_ti_xs_altova_Name,
					_altova_mif_xs_altova_NCName,
					_altova_mil_xs_altova_NCName, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\i-[:]][\\c-[:]]*", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_NMTOKEN] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"NMTOKEN",
					_altova_ti_xs_altova_token,
					_altova_mif_xs_altova_NMTOKEN,
					_altova_mil_xs_altova_NMTOKEN, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_NMTOKENS] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"NMTOKENS",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_NMTOKENS,
					_altova_mil_xs_altova_NMTOKENS, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
						new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1), 
						new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0), 
						new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_NOTATION] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"NOTATION",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_NOTATION,
					_altova_mil_xs_altova_NOTATION, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_Name] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"Name",
					_altova_ti_xs_altova_token,
					_altova_mif_xs_altova_Name,
					_altova_mil_xs_altova_Name, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "pattern", "\\i\\c*", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_QName] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"QName",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_QName,
					_altova_mil_xs_altova_QName, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.AnySimpleTypeFormatter);
			// anySimpleType passes 0 in the base slot and has no facets, which makes it the end of
			// every simple-type base chain in this table.
			types[_altova_ti_xs_altova_anySimpleType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"anySimpleType",
					0, 
					_altova_mif_xs_altova_anySimpleType,
					_altova_mil_xs_altova_anySimpleType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			// anyType also passes 0 as its base. Its member range 122 to 123 holds one unnamed
			// member typed anySimpleType, with bounds 0 and -1.
			types[_altova_ti_xs_altova_anyType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"anyType",
					0, 
					_altova_mif_xs_altova_anyType,
					_altova_mil_xs_altova_anyType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_anyURI] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"anyURI",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_anyURI,
					_altova_mil_xs_altova_anyURI, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_base64Binary] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"base64Binary",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_base64Binary,
					_altova_mil_xs_altova_base64Binary, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_boolean] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"boolean",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_boolean,
					_altova_mil_xs_altova_boolean, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.AnySimpleTypeFormatter);
			// byte is at the bottom of the bounded-integer chain byte → short → int → long →
			// integer → decimal → anySimpleType. byte, short, int and long each narrow
			// minInclusive and maxInclusive, here to -128 and 127. These limits are stored as
			// text, with 0 in the number slot.
			types[_altova_ti_xs_altova_byte2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"byte",
					_altova_ti_xs_altova_short2,
					_altova_mif_xs_altova_byte2,
					_altova_mil_xs_altova_byte2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-128", 0), 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "127", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.IntegerFormatter);
			// The date and time types get their own formatters (DateFormatter, DateTimeFormatter,
			// DurationFormatter and the g-type formatters) and share the collapse whitespace
			// facet.
			types[_altova_ti_xs_altova_date] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"date",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_date,
					_altova_mil_xs_altova_date, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.DateFormatter);
			types[_altova_ti_xs_altova_dateTime] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"dateTime",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_dateTime,
					_altova_mil_xs_altova_dateTime, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.DateTimeFormatter);
			types[_altova_ti_xs_altova_decimal2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"decimal",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_decimal2,
					_altova_mil_xs_altova_decimal2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.DecimalFormatter);
			types[_altova_ti_xs_altova_double2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"double",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_double2,
					_altova_mil_xs_altova_double2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.DoubleFormatter);
			types[_altova_ti_xs_altova_duration] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"duration",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_duration,
					_altova_mil_xs_altova_duration, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.DurationFormatter);
			// float reuses DoubleFormatter; this table has no separate float formatter.
			types[_altova_ti_xs_altova_float2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"float",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_float2,
					_altova_mil_xs_altova_float2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.DoubleFormatter);
			types[_altova_ti_xs_altova_gDay] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"gDay",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_gDay,
					_altova_mil_xs_altova_gDay, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.GDayFormatter);
			types[_altova_ti_xs_altova_gMonth] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"gMonth",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_gMonth,
					_altova_mil_xs_altova_gMonth, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.GMonthFormatter);
			types[_altova_ti_xs_altova_gMonthDay] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"gMonthDay",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_gMonthDay,
					_altova_mil_xs_altova_gMonthDay, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.GMonthDayFormatter);
			types[_altova_ti_xs_altova_gYear] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"gYear",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_gYear,
					_altova_mil_xs_altova_gYear, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.GYearFormatter);
			types[_altova_ti_xs_altova_gYearMonth] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"gYearMonth",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_gYearMonth,
					_altova_mil_xs_altova_gYearMonth, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.GYearMonthFormatter);
			types[_altova_ti_xs_altova_hexBinary] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"hexBinary",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_hexBinary,
					_altova_mil_xs_altova_hexBinary, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.HexBinaryFormatter);
			// int narrows long to the 32-bit range -2147483648 to 2147483647.
			types[_altova_ti_xs_altova_int2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"int",
					_altova_ti_xs_altova_long2,
					_altova_mif_xs_altova_int2,
					_altova_mil_xs_altova_int2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-2147483648", 0), 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "2147483647", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.IntegerFormatter);
			// integer derives from decimal, with fractionDigits 0 and a sign-and-digits pattern,
			// so "+42" and "-7" match while "4.2" does not. It keeps DecimalFormatter, whereas
			// long, int, short and byte switch to IntegerFormatter.
			types[_altova_ti_xs_altova_integer] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"integer",
					_altova_ti_xs_altova_decimal2,
					_altova_mif_xs_altova_integer,
					_altova_mil_xs_altova_integer, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0), 
						new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.DecimalFormatter);
			types[_altova_ti_xs_altova_language] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"language",
					_altova_ti_xs_altova_token,
					_altova_mif_xs_altova_language,
					_altova_mil_xs_altova_language, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "pattern", "[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter);
			// long carries the 64-bit bounds and is the base of int.
			types[_altova_ti_xs_altova_long2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"long",
					_altova_ti_xs_altova_integer,
					_altova_mif_xs_altova_long2,
					_altova_mil_xs_altova_long2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-9223372036854775808", 0), 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "9223372036854775807", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.IntegerFormatter);
			// negativeInteger derives from nonPositiveInteger and tightens maxInclusive from 0 to
			// -1. positiveInteger further down likewise derives from nonNegativeInteger and raises
			// minInclusive from 0 to 1.
			types[_altova_ti_xs_altova_negativeInteger] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"negativeInteger",
					_altova_ti_xs_altova_nonPositiveInteger,
					_altova_mif_xs_altova_negativeInteger,
					_altova_mil_xs_altova_negativeInteger, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "-1", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.DecimalFormatter);
			types[_altova_ti_xs_altova_nonNegativeInteger] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"nonNegativeInteger",
					_altova_ti_xs_altova_integer,
					_altova_mif_xs_altova_nonNegativeInteger,
					_altova_mil_xs_altova_nonNegativeInteger, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "0", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.DecimalFormatter);
			types[_altova_ti_xs_altova_nonPositiveInteger] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"nonPositiveInteger",
					_altova_ti_xs_altova_integer,
					_altova_mif_xs_altova_nonPositiveInteger,
					_altova_mil_xs_altova_nonPositiveInteger, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "0", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.DecimalFormatter);
			// normalizedString derives from string and uses the Replace whitespace mode. token
			// derives from it and uses Collapse.
			types[_altova_ti_xs_altova_normalizedString] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"normalizedString",
					_altova_ti_xs_altova_string2,
					_altova_mif_xs_altova_normalizedString,
					_altova_mil_xs_altova_normalizedString, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "replace", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Replace,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_positiveInteger] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"positiveInteger",
					_altova_ti_xs_altova_nonNegativeInteger,
					_altova_mif_xs_altova_positiveInteger,
					_altova_mil_xs_altova_positiveInteger, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "1", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.DecimalFormatter);
			types[_altova_ti_xs_altova_short2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"short",
					_altova_ti_xs_altova_int2,
					_altova_mif_xs_altova_short2,
					_altova_mil_xs_altova_short2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-32768", 0), 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "32767", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.IntegerFormatter);
			// string uses the preserve whitespace mode. It is the base of the schema's
			// enumerations and length-limited types.
			types[_altova_ti_xs_altova_string2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"string",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_string2,
					_altova_mil_xs_altova_string2, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Preserve,
					Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_time] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"time",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_time,
					_altova_mil_xs_altova_time, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.TimeFormatter);
			// token is the base of Name, NMTOKEN and language, so their patterns apply to
			// collapsed text.
			types[_altova_ti_xs_altova_token] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"token",
					_altova_ti_xs_altova_normalizedString,
					_altova_mif_xs_altova_token,
					_altova_mil_xs_altova_token, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Xs.AnySimpleTypeFormatter);
			// The unsigned types form a second chain: unsignedByte → unsignedShort → unsignedInt →
			// unsignedLong → nonNegativeInteger. Each step only lowers maxInclusive, to 255,
			// 65535, 4294967295 and 18446744073709551615 in turn.
			types[_altova_ti_xs_altova_unsignedByte] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"unsignedByte",
					_altova_ti_xs_altova_unsignedShort,
					_altova_mif_xs_altova_unsignedByte,
					_altova_mil_xs_altova_unsignedByte, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "255", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.IntegerFormatter);
			types[_altova_ti_xs_altova_unsignedInt] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"unsignedInt",
					_altova_ti_xs_altova_unsignedLong,
					_altova_mif_xs_altova_unsignedInt,
					_altova_mil_xs_altova_unsignedInt, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "4294967295", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.IntegerFormatter);
			types[_altova_ti_xs_altova_unsignedLong] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"unsignedLong",
					_altova_ti_xs_altova_nonNegativeInteger,
					_altova_mif_xs_altova_unsignedLong,
					_altova_mil_xs_altova_unsignedLong, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "18446744073709551615", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.IntegerFormatter);
			types[_altova_ti_xs_altova_unsignedShort] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"unsignedShort",
					_altova_ti_xs_altova_unsignedInt,
					_altova_mif_xs_altova_unsignedShort,
					_altova_mil_xs_altova_unsignedShort, 
					new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "65535", 0), 
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Xs.IntegerFormatter);
			// booleanType and stringType are built like the schema's wrapper types, with an empty
			// name and 0 in the base slot, but in the XML Schema namespace. Their value members
			// point to boolean (128) and string (152).
			types[_altova_ti_xs_altova_booleanType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"",
					0, 
					_altova_mif_xs_altova_booleanType,
					_altova_mil_xs_altova_booleanType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_stringType] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs, 
					"",
					0, 
					_altova_mif_xs_altova_stringType,
					_altova_mil_xs_altova_stringType, null, Altova.TypeInfo.WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
			
			// The members array is read by position, and the _altova_mi_ arithmetic above fixes
			// each entry's index, so the order here must match it exactly. Each entry gives the
			// namespace URI (empty), local name, owning type, value type, flags and two closing
			// numbers. These follow the pattern of minimum and maximum occurrences, with -1 in the
			// upper slot for repeating members. Entry 7 is Entity's CompanyNumber attribute and
			// entry 92 is CorporateNumberType's unnamed value member; there are 125 entries in
			// all.
			members = new Altova.TypeInfo.MemberInfo[] {
				new Altova.TypeInfo.MemberInfo( binder, "", "Company", _altova_ti_altova_CompanyLocation, _altova_ti_altova_Entity, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Location", _altova_ti_altova_CompanyLocation, _altova_ti_altova_Location, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "DisplayDescription", _altova_ti_altova_Description, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Culture", _altova_ti_altova_Description, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Width", _altova_ti_altova_Dimension, _altova_ti_altova_Measure, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Height", _altova_ti_altova_Dimension, _altova_ti_altova_Measure, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Length", _altova_ti_altova_Dimension, _altova_ti_altova_Measure, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "CompanyNumber", _altova_ti_altova_Entity, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "CorporateNumber", _altova_ti_altova_Entity, _altova_ti_altova_CorporateNumberType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "CompanyName", _altova_ti_altova_Entity, _altova_ti_altova_CompanyNameType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Address", _altova_ti_altova_Entity, _altova_ti_altova_AddressType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "ISOCountry", _altova_ti_altova_Entity, _altova_ti_altova_ISOCountryType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "ISOState", _altova_ti_altova_Entity, _altova_ti_altova_ISOStateType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "ISOCity", _altova_ti_altova_Entity, _altova_ti_altova_ISOCityType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "ZIPCode", _altova_ti_altova_Entity, _altova_ti_altova_ZIPCodeType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "PhoneNumber1", _altova_ti_altova_Entity, _altova_ti_altova_PhoneNumber1Type, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "PhoneNumber2", _altova_ti_altova_Entity, _altova_ti_altova_PhoneNumber2Type, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Fax", _altova_ti_altova_Entity, _altova_ti_altova_FaxType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Taxid", _altova_ti_altova_Entity, _altova_ti_altova_TaxidType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Url", _altova_ti_altova_Entity, _altova_ti_altova_UrlType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Urllogo", _altova_ti_altova_Entity, _altova_ti_altova_UrllogoType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "eMail", _altova_ti_altova_Entity, _altova_ti_altova_eMailType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "ContactName", _altova_ti_altova_Entity, _altova_ti_altova_ContactNameType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Type", _altova_ti_altova_Entity, _altova_ti_altova_TypeEntityType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "ShortName", _altova_ti_altova_Entity, _altova_ti_altova_ShortNameType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "BusinessOrderType", _altova_ti_altova_Entity, _altova_ti_altova_CompanyKindType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Active", _altova_ti_altova_Entity, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Location", _altova_ti_altova_Entity, _altova_ti_altova_Location, Altova.TypeInfo.MemberFlags.None, 0, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "LocationNumber", _altova_ti_altova_Location, _altova_ti_xs_altova_anySimpleType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Description", _altova_ti_altova_Location, _altova_ti_altova_DescriptionType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Address", _altova_ti_altova_Location, _altova_ti_altova_AddressType3, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "ISOCountry", _altova_ti_altova_Location, _altova_ti_altova_ISOCountryType3, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "ISOState", _altova_ti_altova_Location, _altova_ti_altova_ISOStateType3, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "ISOCity", _altova_ti_altova_Location, _altova_ti_altova_ISOCityType3, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "ZIPCode", _altova_ti_altova_Location, _altova_ti_altova_ZIPCodeType3, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Type", _altova_ti_altova_Location, _altova_ti_altova_LocationTypeType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Default", _altova_ti_altova_Location, _altova_ti_altova_DefaultType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Active", _altova_ti_altova_Location, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "LOCODE", _altova_ti_altova_LocationPort, _altova_ti_altova_LOCODEType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Name", _altova_ti_altova_LocationPort, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "IATACode", _altova_ti_altova_LocationPort, _altova_ti_altova_IATACodeType, Altova.TypeInfo.MemberFlags.IsAttribute, 0, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "ZIPCode", _altova_ti_altova_LocationPort, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 0, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "SequentialNumber", _altova_ti_altova_LocationVia, _altova_ti_xs_altova_integer, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Distance", _altova_ti_altova_LocationVia, _altova_ti_altova_Measure, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Port", _altova_ti_altova_LocationVia, _altova_ti_altova_LocationPort, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Log", _altova_ti_altova_LocationVia, _altova_ti_altova_Log, Altova.TypeInfo.MemberFlags.None, 0, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "LogText", _altova_ti_altova_Log, _altova_ti_altova_LogTextType, Altova.TypeInfo.MemberFlags.None, 0, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Number", _altova_ti_altova_LogisticRoute, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "TransportType", _altova_ti_altova_LogisticRoute, _altova_ti_altova_TransportType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Origin", _altova_ti_altova_LogisticRoute, _altova_ti_altova_LocationPort, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Destination", _altova_ti_altova_LogisticRoute, _altova_ti_altova_LocationPort, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Distance", _altova_ti_altova_LogisticRoute, _altova_ti_altova_Measure, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "TransitTime", _altova_ti_altova_LogisticRoute, _altova_ti_altova_Measure, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Via", _altova_ti_altova_LogisticRoute, _altova_ti_altova_LocationVia, Altova.TypeInfo.MemberFlags.None, 0, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Quantity", _altova_ti_altova_Measure, _altova_ti_xs_altova_decimal2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "MeasureUnit", _altova_ti_altova_Measure, _altova_ti_altova_MeasureUnit, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Name", _altova_ti_altova_MeasureUnit, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "ISOCode", _altova_ti_altova_MeasureUnit, _altova_ti_xs_altova_anySimpleType, Altova.TypeInfo.MemberFlags.IsAttribute, 0, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Type", _altova_ti_altova_MeasureUnit, _altova_ti_altova_MeasureType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Message", _altova_ti_altova_Result, _altova_ti_altova_LogMessageType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Number", _altova_ti_altova_Service, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Name", _altova_ti_altova_Service, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Description", _altova_ti_altova_Service, _altova_ti_altova_Description, Altova.TypeInfo.MemberFlags.None, 1, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Type", _altova_ti_altova_Service, _altova_ti_altova_ServiceTypeType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Classification", _altova_ti_altova_Service, _altova_ti_altova_ServiceClassificationType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Active", _altova_ti_altova_Service, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Entities", _altova_ti_altova_Logistic_Route2, _altova_ti_altova_EntitiesType, Altova.TypeInfo.MemberFlags.None, 0, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Locations", _altova_ti_altova_Logistic_Route2, _altova_ti_altova_LocationsType, Altova.TypeInfo.MemberFlags.None, 0, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "LogisticRoutes", _altova_ti_altova_Logistic_Route2, _altova_ti_altova_LogisticRoutesType, Altova.TypeInfo.MemberFlags.None, 0, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Result", _altova_ti_altova_Logistic_Route2, _altova_ti_altova_Result, Altova.TypeInfo.MemberFlags.None, 0, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Services", _altova_ti_altova_Logistic_Route2, _altova_ti_altova_ServicesType, Altova.TypeInfo.MemberFlags.None, 0, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Company", _altova_ti_altova_EntitiesType, _altova_ti_altova_CompanyType, Altova.TypeInfo.MemberFlags.None, 1, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Log", _altova_ti_altova_EntitiesType, _altova_ti_altova_Log, Altova.TypeInfo.MemberFlags.None, 0, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "CompanyNumber", _altova_ti_altova_CompanyType, _altova_ti_xs_altova_anySimpleType, Altova.TypeInfo.MemberFlags.IsAttribute, 0, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Entity", _altova_ti_altova_CompanyType, _altova_ti_altova_Entity, Altova.TypeInfo.MemberFlags.None, 1, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Log", _altova_ti_altova_CompanyType, _altova_ti_altova_Log, Altova.TypeInfo.MemberFlags.None, 0, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Company", _altova_ti_altova_LocationsType, _altova_ti_altova_CompanyType2, Altova.TypeInfo.MemberFlags.None, 1, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Log", _altova_ti_altova_LocationsType, _altova_ti_altova_Log, Altova.TypeInfo.MemberFlags.None, 0, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "ParentCompanyNumber", _altova_ti_altova_CompanyType2, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "CompanyNumber", _altova_ti_altova_CompanyType2, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Location", _altova_ti_altova_CompanyType2, _altova_ti_altova_Location, Altova.TypeInfo.MemberFlags.None, 1, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Log", _altova_ti_altova_CompanyType2, _altova_ti_altova_Log, Altova.TypeInfo.MemberFlags.None, 0, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Company", _altova_ti_altova_LogisticRoutesType, _altova_ti_altova_CompanyType3, Altova.TypeInfo.MemberFlags.None, 1, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Log", _altova_ti_altova_LogisticRoutesType, _altova_ti_altova_Log, Altova.TypeInfo.MemberFlags.None, 0, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "CompanyNumber", _altova_ti_altova_CompanyType3, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "LogisticRoute", _altova_ti_altova_CompanyType3, _altova_ti_altova_LogisticRoute, Altova.TypeInfo.MemberFlags.None, 1, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Log", _altova_ti_altova_CompanyType3, _altova_ti_altova_Log, Altova.TypeInfo.MemberFlags.None, 0, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Company", _altova_ti_altova_ServicesType, _altova_ti_altova_CompanyType4, Altova.TypeInfo.MemberFlags.None, 1, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Log", _altova_ti_altova_ServicesType, _altova_ti_altova_Log, Altova.TypeInfo.MemberFlags.None, 0, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "CompanyNumber", _altova_ti_altova_CompanyType4, _altova_ti_xs_altova_anySimpleType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Service", _altova_ti_altova_CompanyType4, _altova_ti_altova_Service, Altova.TypeInfo.MemberFlags.None, 1, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "Log", _altova_ti_altova_CompanyType4, _altova_ti_altova_Log, Altova.TypeInfo.MemberFlags.None, 0, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_CorporateNumberType, _altova_ti_altova_CorporateNumberType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_CompanyNameType, _altova_ti_altova_CompanyNameType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_AddressType, _altova_ti_altova_AddressType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_ISOCountryType, _altova_ti_altova_ISOCountryType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_ISOStateType, _altova_ti_altova_ISOStateType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_ISOCityType, _altova_ti_altova_ISOCityType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_ZIPCodeType, _altova_ti_altova_ZIPCodeType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_PhoneNumber1Type, _altova_ti_altova_PhoneNumber1Type2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_PhoneNumber2Type, _altova_ti_altova_PhoneNumber2Type2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_FaxType, _altova_ti_altova_FaxType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_TaxidType, _altova_ti_altova_TaxidType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_UrlType, _altova_ti_altova_UrlType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_UrllogoType, _altova_ti_altova_UrllogoType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_eMailType, _altova_ti_altova_eMailType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_ContactNameType, _altova_ti_altova_ContactNameType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_TypeEntityType, _altova_ti_altova_TypeEntity, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_ShortNameType, _altova_ti_altova_ShortNameType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_CompanyKindType, _altova_ti_altova_CompanyKind, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_DescriptionType, _altova_ti_altova_DescriptionType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_AddressType3, _altova_ti_altova_AddressType4, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_ISOCountryType3, _altova_ti_altova_ISOCountryType4, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_ISOStateType3, _altova_ti_altova_ISOStateType4, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_ISOCityType3, _altova_ti_altova_ISOCityType4, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_ZIPCodeType3, _altova_ti_altova_ZIPCodeType4, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_LocationTypeType, _altova_ti_altova_LocationType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_DefaultType, _altova_ti_altova_DefaultType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_LogTextType, _altova_ti_altova_LogTextType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_LogMessageType, _altova_ti_altova_LogMessage, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_ServiceTypeType, _altova_ti_altova_ServiceType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_altova_ServiceClassificationType, _altova_ti_altova_ServiceClassification, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anySimpleType, Altova.TypeInfo.MemberFlags.IsAttribute, 0, -1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_xs_altova_booleanType, _altova_ti_xs_altova_boolean, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
				new Altova.TypeInfo.MemberInfo( binder, "", "", _altova_ti_xs_altova_stringType, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
			};
		}
	}
}
