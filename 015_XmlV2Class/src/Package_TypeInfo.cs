/*
 * Builds, in one static constructor, the schema metadata tables for the package XML format and for
 * the XML Schema built-in types that format relies on. The constructor works in three phases.
 * First it gives every type a slot number, local types first and then xs types. Next it gives each
 * type a run of member numbers, and each run starts where the one before it ends. Last it creates
 * a binder, two namespace records, a types array and a members array, all filled using those
 * numbers. Entries refer to one another only by integer position, so every step must come after
 * the assignments whose values it reads.
 */
using System;
using System.Xml.Xsl;
using System.Xml.XPath;
using Altova.Xml;
using Altova.TypeInfo;
namespace XmlV2Class.Package
{
	public partial class Package_TypeInfo
	{
		/// <summary>
		/// As a static constructor, the runtime runs this once, before any static member of
		/// Package_TypeInfo is first used, so readers never see half-filled tables. If anything
		/// here throws, the runtime reports a TypeInitializationException, and every later use of
		/// the class fails for the rest of the process. That makes the count and order rules below
		/// worth checking before any edit.
		/// </summary>
		static Package_TypeInfo()
		{
			_altova_ni = 0;
			_altova_ni_xs = 1;
			// Base offset for the local type slots. Each local slot is this value plus a fixed
			// step, so ChargeType lands on 0 and LogMessageType on 133. The xs block and the types
			// array length are both derived from the last of these steps.
			_altova_tif = 0;
			_altova_ti_altova_ChargeType = _altova_tif + 0;
			_altova_ti_altova_CompanyKind = _altova_tif + 1;
			_altova_ti_altova_CompanyLocation = _altova_tif + 2;
			_altova_ti_altova_CostType = _altova_tif + 3;
			_altova_ti_altova_Description = _altova_tif + 4;
			_altova_ti_altova_Dimension = _altova_tif + 5;
			_altova_ti_altova_DocumentType = _altova_tif + 6;
			_altova_ti_altova_Entity = _altova_tif + 7;
			_altova_ti_altova_EventType = _altova_tif + 8;
			_altova_ti_altova_Incoterm = _altova_tif + 9;
			_altova_ti_altova_InvoiceAuthorizationStatus = _altova_tif + 10;
			_altova_ti_altova_InvoiceStatus = _altova_tif + 11;
			_altova_ti_altova_InvoiceType = _altova_tif + 12;
			_altova_ti_altova_ItemType = _altova_tif + 13;
			_altova_ti_altova_Location = _altova_tif + 14;
			_altova_ti_altova_LocationType = _altova_tif + 15;
			_altova_ti_altova_Log = _altova_tif + 16;
			_altova_ti_altova_LogMessage = _altova_tif + 17;
			_altova_ti_altova_Measure = _altova_tif + 18;
			_altova_ti_altova_MeasureType = _altova_tif + 19;
			_altova_ti_altova_MeasureUnit = _altova_tif + 20;
			_altova_ti_altova_MethodOfValuation = _altova_tif + 21;
			_altova_ti_altova_MinimumType = _altova_tif + 22;
			_altova_ti_altova_NotificationType = _altova_tif + 23;
			_altova_ti_altova_OperationType = _altova_tif + 24;
			_altova_ti_altova_OrderClassification = _altova_tif + 25;
			_altova_ti_altova_OrderType = _altova_tif + 26;
			_altova_ti_altova_OwnType = _altova_tif + 27;
			_altova_ti_altova_Package2 = _altova_tif + 28;
			_altova_ti_altova_PackageType = _altova_tif + 29;
			_altova_ti_altova_PackageUseType = _altova_tif + 30;
			_altova_ti_altova_PartModel = _altova_tif + 31;
			_altova_ti_altova_PaymentType = _altova_tif + 32;
			_altova_ti_altova_ReceptionCondition = _altova_tif + 33;
			_altova_ti_altova_RelationType = _altova_tif + 34;
			_altova_ti_altova_ReleaseOrderType = _altova_tif + 35;
			_altova_ti_altova_Result = _altova_tif + 36;
			_altova_ti_altova_RouteType = _altova_tif + 37;
			_altova_ti_altova_ServiceClassification = _altova_tif + 38;
			_altova_ti_altova_ServiceType = _altova_tif + 39;
			_altova_ti_altova_TransportServiceType = _altova_tif + 40;
			_altova_ti_altova_TransportType = _altova_tif + 41;
			_altova_ti_altova_TypeEntity = _altova_tif + 42;
			_altova_ti_altova_TypeOfMaterial = _altova_tif + 43;
			_altova_ti_altova_UpdateType = _altova_tif + 44;
			_altova_ti_altova_UsageType = _altova_tif + 45;
			_altova_ti_altova_VendorType = _altova_tif + 46;
			_altova_ti_altova_Package3 = _altova_tif + 47;
			// Slots 48 through 55 are built with an empty name. The numbered CompanyType,
			// CompanyType2, CompanyType3 and CompanyType4 slots are separate entries with
			// different member lists, for example CompanyType3 holds Packages and CompanyType4
			// holds PartModel, so they cannot be merged.
			_altova_ti_altova_EntitiesType = _altova_tif + 48;
			_altova_ti_altova_CompanyType = _altova_tif + 49;
			_altova_ti_altova_LocationsType = _altova_tif + 50;
			_altova_ti_altova_CompanyType2 = _altova_tif + 51;
			_altova_ti_altova_PackageSettingsType = _altova_tif + 52;
			_altova_ti_altova_CompanyType3 = _altova_tif + 53;
			_altova_ti_altova_PartsModelsType = _altova_tif + 54;
			_altova_ti_altova_CompanyType4 = _altova_tif + 55;
			// From slot 56 up to 133 most entries come in pairs. Take slot 56 and slot 57. The
			// first has no base type and one nameless member whose type is the second. The second
			// derives from xs string with a length limit. So CorporateNumberType is 56 and its
			// restriction CorporateNumberType2 is 57.
			_altova_ti_altova_CorporateNumberType = _altova_tif + 56;
			_altova_ti_altova_CorporateNumberType2 = _altova_tif + 57;
			_altova_ti_altova_CompanyNameType = _altova_tif + 58;
			_altova_ti_altova_CompanyNameType2 = _altova_tif + 59;
			_altova_ti_altova_AddressType = _altova_tif + 60;
			_altova_ti_altova_AddressType2 = _altova_tif + 61;
			_altova_ti_altova_ISOCountryType = _altova_tif + 62;
			_altova_ti_altova_ISOCountryType2 = _altova_tif + 63;
			_altova_ti_altova_ISOStateType = _altova_tif + 64;
			_altova_ti_altova_ISOStateType2 = _altova_tif + 65;
			_altova_ti_altova_ISOCityType = _altova_tif + 66;
			_altova_ti_altova_ISOCityType2 = _altova_tif + 67;
			_altova_ti_altova_ZIPCodeType = _altova_tif + 68;
			_altova_ti_altova_ZIPCodeType2 = _altova_tif + 69;
			_altova_ti_altova_PhoneNumber1Type = _altova_tif + 70;
			_altova_ti_altova_PhoneNumber1Type2 = _altova_tif + 71;
			_altova_ti_altova_PhoneNumber2Type = _altova_tif + 72;
			_altova_ti_altova_PhoneNumber2Type2 = _altova_tif + 73;
			_altova_ti_altova_FaxType = _altova_tif + 74;
			_altova_ti_altova_FaxType2 = _altova_tif + 75;
			_altova_ti_altova_TaxidType = _altova_tif + 76;
			_altova_ti_altova_TaxidType2 = _altova_tif + 77;
			_altova_ti_altova_UrlType = _altova_tif + 78;
			_altova_ti_altova_UrlType2 = _altova_tif + 79;
			_altova_ti_altova_UrllogoType = _altova_tif + 80;
			_altova_ti_altova_UrllogoType2 = _altova_tif + 81;
			_altova_ti_altova_eMailType = _altova_tif + 82;
			_altova_ti_altova_eMailType2 = _altova_tif + 83;
			_altova_ti_altova_ContactNameType = _altova_tif + 84;
			_altova_ti_altova_ContactNameType2 = _altova_tif + 85;
			_altova_ti_altova_TypeEntityType = _altova_tif + 86;
			_altova_ti_altova_ShortNameType = _altova_tif + 87;
			_altova_ti_altova_ShortNameType2 = _altova_tif + 88;
			_altova_ti_altova_CompanyKindType = _altova_tif + 89;
			_altova_ti_altova_DescriptionType = _altova_tif + 90;
			_altova_ti_altova_DescriptionType2 = _altova_tif + 91;
			_altova_ti_altova_AddressType3 = _altova_tif + 92;
			_altova_ti_altova_AddressType4 = _altova_tif + 93;
			_altova_ti_altova_ISOCountryType3 = _altova_tif + 94;
			_altova_ti_altova_ISOCountryType4 = _altova_tif + 95;
			_altova_ti_altova_ISOStateType3 = _altova_tif + 96;
			_altova_ti_altova_ISOStateType4 = _altova_tif + 97;
			_altova_ti_altova_ISOCityType3 = _altova_tif + 98;
			_altova_ti_altova_ISOCityType4 = _altova_tif + 99;
			_altova_ti_altova_ZIPCodeType3 = _altova_tif + 100;
			_altova_ti_altova_ZIPCodeType4 = _altova_tif + 101;
			_altova_ti_altova_LocationTypeType = _altova_tif + 102;
			_altova_ti_altova_DefaultType = _altova_tif + 103;
			_altova_ti_altova_DefaultType2 = _altova_tif + 104;
			_altova_ti_altova_LogTextType = _altova_tif + 105;
			_altova_ti_altova_LogTextType2 = _altova_tif + 106;
			_altova_ti_altova_PackageUseTypeType = _altova_tif + 107;
			_altova_ti_altova_CapacityType = _altova_tif + 108;
			_altova_ti_altova_CapacityType2 = _altova_tif + 109;
			_altova_ti_altova_ActiveType = _altova_tif + 110;
			_altova_ti_altova_ActiveType2 = _altova_tif + 111;
			// Slot 112 stands alone with no wrapper in front of it. PackageType's Code attribute,
			// member 58, uses it directly. It is a restriction of xs string with a maximum length
			// of 3 and no members.
			_altova_ti_altova_CodeType = _altova_tif + 112;
			_altova_ti_altova_CompanyPartNumberType = _altova_tif + 113;
			_altova_ti_altova_CompanyPartNumberType2 = _altova_tif + 114;
			_altova_ti_altova_ItemTypeType = _altova_tif + 115;
			_altova_ti_altova_ISOCountryType5 = _altova_tif + 116;
			_altova_ti_altova_ISOCountryType6 = _altova_tif + 117;
			_altova_ti_altova_HTSPlantType = _altova_tif + 118;
			_altova_ti_altova_HTSPlantType2 = _altova_tif + 119;
			_altova_ti_altova_TypeOfMaterialType = _altova_tif + 120;
			_altova_ti_altova_SerialNumberType = _altova_tif + 121;
			_altova_ti_altova_SerialNumberType2 = _altova_tif + 122;
			_altova_ti_altova_ProjectNameType = _altova_tif + 123;
			_altova_ti_altova_ProjectNameType2 = _altova_tif + 124;
			_altova_ti_altova_GroupNameType = _altova_tif + 125;
			_altova_ti_altova_GroupNameType2 = _altova_tif + 126;
			_altova_ti_altova_FamilyNameType = _altova_tif + 127;
			_altova_ti_altova_FamilyNameType2 = _altova_tif + 128;
			_altova_ti_altova_CriticalLevelType = _altova_tif + 129;
			_altova_ti_altova_CriticalLevelType2 = _altova_tif + 130;
			_altova_ti_altova_ToleranceType = _altova_tif + 131;
			_altova_ti_altova_ToleranceType2 = _altova_tif + 132;
			_altova_ti_altova_LogMessageType = _altova_tif + 133;
			_altova_til = _altova_ti_altova_LogMessageType + 1;
			// The xs block starts right after the local block, at slot 134. Both blocks then share
			// one types array without overlap: local types fill 0 to 133 and xs types fill 134 to
			// 183.
			_altova_tif_xs = _altova_til;
			// ENTITIES gets slot 134 + 0 = 134. Each xs step below is added to that base in the
			// same gap-free way as the local steps.
			_altova_ti_xs_altova_ENTITIES = _altova_tif_xs + 0;
			_altova_ti_xs_altova_ENTITY = _altova_tif_xs + 1;
			_altova_ti_xs_altova_ID = _altova_tif_xs + 2;
			_altova_ti_xs_altova_IDREF = _altova_tif_xs + 3;
			_altova_ti_xs_altova_IDREFS = _altova_tif_xs + 4;
			_altova_ti_xs_altova_NCName = _altova_tif_xs + 5;
			_altova_ti_xs_altova_NMTOKEN = _altova_tif_xs + 6;
			_altova_ti_xs_altova_NMTOKENS = _altova_tif_xs + 7;
			_altova_ti_xs_altova_NOTATION = _altova_tif_xs + 8;
			_altova_ti_xs_altova_Name = _altova_tif_xs + 9;
			_altova_ti_xs_altova_QName = _altova_tif_xs + 10;
			// anySimpleType lands on 134 + 11 = 145. The built-in simple types that have no xs
			// parent in this table, such as string, boolean, decimal and date, name it as their
			// base type.
			_altova_ti_xs_altova_anySimpleType = _altova_tif_xs + 11;
			// anyType lands on 146. Each named local complex type, such as CompanyLocation,
			// Entity, Location and PartModel, names this slot as its base type.
			_altova_ti_xs_altova_anyType = _altova_tif_xs + 12;
			_altova_ti_xs_altova_anyURI = _altova_tif_xs + 13;
			_altova_ti_xs_altova_base64Binary = _altova_tif_xs + 14;
			_altova_ti_xs_altova_boolean = _altova_tif_xs + 15;
			_altova_ti_xs_altova_byte2 = _altova_tif_xs + 16;
			_altova_ti_xs_altova_date = _altova_tif_xs + 17;
			_altova_ti_xs_altova_dateTime = _altova_tif_xs + 18;
			_altova_ti_xs_altova_decimal2 = _altova_tif_xs + 19;
			_altova_ti_xs_altova_double2 = _altova_tif_xs + 20;
			_altova_ti_xs_altova_duration = _altova_tif_xs + 21;
			_altova_ti_xs_altova_float2 = _altova_tif_xs + 22;
			_altova_ti_xs_altova_gDay = _altova_tif_xs + 23;
			_altova_ti_xs_altova_gMonth = _altova_tif_xs + 24;
			_altova_ti_xs_altova_gMonthDay = _altova_tif_xs + 25;
			_altova_ti_xs_altova_gYear = _altova_tif_xs + 26;
			_altova_ti_xs_altova_gYearMonth = _altova_tif_xs + 27;
			_altova_ti_xs_altova_hexBinary = _altova_tif_xs + 28;
			_altova_ti_xs_altova_int2 = _altova_tif_xs + 29;
			_altova_ti_xs_altova_integer = _altova_tif_xs + 30;
			_altova_ti_xs_altova_language = _altova_tif_xs + 31;
			_altova_ti_xs_altova_long2 = _altova_tif_xs + 32;
			_altova_ti_xs_altova_negativeInteger = _altova_tif_xs + 33;
			_altova_ti_xs_altova_nonNegativeInteger = _altova_tif_xs + 34;
			_altova_ti_xs_altova_nonPositiveInteger = _altova_tif_xs + 35;
			_altova_ti_xs_altova_normalizedString = _altova_tif_xs + 36;
			_altova_ti_xs_altova_positiveInteger = _altova_tif_xs + 37;
			_altova_ti_xs_altova_short2 = _altova_tif_xs + 38;
			_altova_ti_xs_altova_string2 = _altova_tif_xs + 39;
			_altova_ti_xs_altova_time = _altova_tif_xs + 40;
			_altova_ti_xs_altova_token = _altova_tif_xs + 41;
			_altova_ti_xs_altova_unsignedByte = _altova_tif_xs + 42;
			_altova_ti_xs_altova_unsignedInt = _altova_tif_xs + 43;
			_altova_ti_xs_altova_unsignedLong = _altova_tif_xs + 44;
			_altova_ti_xs_altova_unsignedShort = _altova_tif_xs + 45;
			// Slots 180 to 183 are four nameless entries in the xs namespace. Each holds one
			// member pointing at xs boolean (149), integer (164), date (151) or string (173). The
			// local types reach the built-in types through them, for example Entity's Active goes
			// through slot 180.
			_altova_ti_xs_altova_booleanType = _altova_tif_xs + 46;
			_altova_ti_xs_altova_integerType = _altova_tif_xs + 47;
			_altova_ti_xs_altova_dateType = _altova_tif_xs + 48;
			_altova_ti_xs_altova_stringType = _altova_tif_xs + 49;
			_altova_til_xs = _altova_ti_xs_altova_stringType + 1;
			// Member numbering starts at 0. ChargeType has no members, so its range is empty, with
			// start and end both 0, and a reader walking from start up to end visits nothing.
			_altova_mif_altova_ChargeType = 0;
			// The "+ 0" keeps end equal to start for every type that owns no members. This covers
			// all the enumerated simple types and the length-limited restrictions.
			_altova_mil_altova_ChargeType = _altova_mif_altova_ChargeType + 0;
			_altova_mif_altova_CompanyKind = _altova_mil_altova_ChargeType;
			_altova_mil_altova_CompanyKind = _altova_mif_altova_CompanyKind + 0;
			_altova_mif_altova_CompanyLocation = _altova_mil_altova_CompanyKind;
			// CompanyLocation's Company member is members[0], and the next line makes Location
			// members[1]. In the array these are the entries typed Entity and Location.
			_altova_mi_altova_CompanyLocation_altova_Company = _altova_mif_altova_CompanyLocation + 0;
			_altova_mi_altova_CompanyLocation_altova_Location2 = _altova_mif_altova_CompanyLocation + 1;
			// The end is 0 + 2 = 2, one past CompanyLocation's two members.
			_altova_mil_altova_CompanyLocation = _altova_mif_altova_CompanyLocation + 2;
			// CostType starts and ends at 2, so Description's members begin at 2 as well.
			_altova_mif_altova_CostType = _altova_mil_altova_CompanyLocation;
			_altova_mil_altova_CostType = _altova_mif_altova_CostType + 0;
			_altova_mif_altova_Description = _altova_mil_altova_CostType;
			_altova_mi_altova_Description_altova_DisplayDescription = _altova_mif_altova_Description + 0;
			_altova_mi_altova_Description_altova_Culture = _altova_mif_altova_Description + 1;
			_altova_mil_altova_Description = _altova_mif_altova_Description + 2;
			_altova_mif_altova_Dimension = _altova_mil_altova_Description;
			_altova_mi_altova_Dimension_altova_Width = _altova_mif_altova_Dimension + 0;
			_altova_mi_altova_Dimension_altova_Height = _altova_mif_altova_Dimension + 1;
			_altova_mi_altova_Dimension_altova_Length = _altova_mif_altova_Dimension + 2;
			_altova_mil_altova_Dimension = _altova_mif_altova_Dimension + 3;
			_altova_mif_altova_DocumentType = _altova_mil_altova_Dimension;
			_altova_mil_altova_DocumentType = _altova_mif_altova_DocumentType + 0;
			_altova_mif_altova_Entity = _altova_mil_altova_DocumentType;
			// Entity's range starts at 7, after Dimension used 4, 5 and 6. Its first member,
			// CompanyNumber, is members[7], the IsAttribute entry typed xs string.
			_altova_mi_altova_Entity_altova_CompanyNumber = _altova_mif_altova_Entity + 0;
			_altova_mi_altova_Entity_altova_CorporateNumber = _altova_mif_altova_Entity + 1;
			_altova_mi_altova_Entity_altova_CompanyName = _altova_mif_altova_Entity + 2;
			_altova_mi_altova_Entity_altova_Address = _altova_mif_altova_Entity + 3;
			_altova_mi_altova_Entity_altova_ISOCountry = _altova_mif_altova_Entity + 4;
			_altova_mi_altova_Entity_altova_ISOState = _altova_mif_altova_Entity + 5;
			_altova_mi_altova_Entity_altova_ISOCity = _altova_mif_altova_Entity + 6;
			_altova_mi_altova_Entity_altova_ZIPCode = _altova_mif_altova_Entity + 7;
			_altova_mi_altova_Entity_altova_PhoneNumber1 = _altova_mif_altova_Entity + 8;
			_altova_mi_altova_Entity_altova_PhoneNumber2 = _altova_mif_altova_Entity + 9;
			_altova_mi_altova_Entity_altova_Fax = _altova_mif_altova_Entity + 10;
			_altova_mi_altova_Entity_altova_Taxid = _altova_mif_altova_Entity + 11;
			_altova_mi_altova_Entity_altova_Url = _altova_mif_altova_Entity + 12;
			_altova_mi_altova_Entity_altova_Urllogo = _altova_mif_altova_Entity + 13;
			_altova_mi_altova_Entity_altova_eMail = _altova_mif_altova_Entity + 14;
			_altova_mi_altova_Entity_altova_ContactName = _altova_mif_altova_Entity + 15;
			_altova_mi_altova_Entity_altova_Type2 = _altova_mif_altova_Entity + 16;
			_altova_mi_altova_Entity_altova_ShortName = _altova_mif_altova_Entity + 17;
			_altova_mi_altova_Entity_altova_BusinessOrderType = _altova_mif_altova_Entity + 18;
			_altova_mi_altova_Entity_altova_Active = _altova_mif_altova_Entity + 19;
			_altova_mi_altova_Entity_altova_Location2 = _altova_mif_altova_Entity + 20;
			// Entity's range ends at 7 + 21 = 28. The 21 members run from CompanyNumber at 7 to
			// Location2 at 27. Location2 is the only one with bounds 0 and -1.
			_altova_mil_altova_Entity = _altova_mif_altova_Entity + 21;
			_altova_mif_altova_EventType = _altova_mil_altova_Entity;
			_altova_mil_altova_EventType = _altova_mif_altova_EventType + 0;
			_altova_mif_altova_Incoterm = _altova_mil_altova_EventType;
			_altova_mil_altova_Incoterm = _altova_mif_altova_Incoterm + 0;
			_altova_mif_altova_InvoiceAuthorizationStatus = _altova_mil_altova_Incoterm;
			_altova_mil_altova_InvoiceAuthorizationStatus = _altova_mif_altova_InvoiceAuthorizationStatus + 0;
			_altova_mif_altova_InvoiceStatus = _altova_mil_altova_InvoiceAuthorizationStatus;
			_altova_mil_altova_InvoiceStatus = _altova_mif_altova_InvoiceStatus + 0;
			_altova_mif_altova_InvoiceType = _altova_mil_altova_InvoiceStatus;
			_altova_mil_altova_InvoiceType = _altova_mif_altova_InvoiceType + 0;
			_altova_mif_altova_ItemType = _altova_mil_altova_InvoiceType;
			_altova_mil_altova_ItemType = _altova_mif_altova_ItemType + 0;
			_altova_mif_altova_Location = _altova_mil_altova_ItemType;
			// Location's members start at 28. The six enumerated types declared between Entity and
			// Location own no members, so they do not move the counter.
			_altova_mi_altova_Location_altova_LocationNumber = _altova_mif_altova_Location + 0;
			_altova_mi_altova_Location_altova_Description2 = _altova_mif_altova_Location + 1;
			_altova_mi_altova_Location_altova_Address = _altova_mif_altova_Location + 2;
			_altova_mi_altova_Location_altova_ISOCountry = _altova_mif_altova_Location + 3;
			_altova_mi_altova_Location_altova_ISOState = _altova_mif_altova_Location + 4;
			_altova_mi_altova_Location_altova_ISOCity = _altova_mif_altova_Location + 5;
			_altova_mi_altova_Location_altova_ZIPCode = _altova_mif_altova_Location + 6;
			_altova_mi_altova_Location_altova_Type2 = _altova_mif_altova_Location + 7;
			_altova_mi_altova_Location_altova_Default2 = _altova_mif_altova_Location + 8;
			_altova_mi_altova_Location_altova_Active = _altova_mif_altova_Location + 9;
			// The end is 28 + 10 = 38, covering LocationNumber through Active.
			_altova_mil_altova_Location = _altova_mif_altova_Location + 10;
			_altova_mif_altova_LocationType = _altova_mil_altova_Location;
			_altova_mil_altova_LocationType = _altova_mif_altova_LocationType + 0;
			_altova_mif_altova_Log = _altova_mil_altova_LocationType;
			// Log has one member, LogText, at 38, and its range ends at 39. In the members array
			// that entry has bounds 0 and -1.
			_altova_mi_altova_Log_altova_LogText = _altova_mif_altova_Log + 0;
			_altova_mil_altova_Log = _altova_mif_altova_Log + 1;
			_altova_mif_altova_LogMessage = _altova_mil_altova_Log;
			_altova_mil_altova_LogMessage = _altova_mif_altova_LogMessage + 0;
			_altova_mif_altova_Measure = _altova_mil_altova_LogMessage;
			_altova_mi_altova_Measure_altova_Quantity = _altova_mif_altova_Measure + 0;
			_altova_mi_altova_Measure_altova_MeasureUnit2 = _altova_mif_altova_Measure + 1;
			_altova_mil_altova_Measure = _altova_mif_altova_Measure + 2;
			_altova_mif_altova_MeasureType = _altova_mil_altova_Measure;
			_altova_mil_altova_MeasureType = _altova_mif_altova_MeasureType + 0;
			_altova_mif_altova_MeasureUnit = _altova_mil_altova_MeasureType;
			_altova_mi_altova_MeasureUnit_altova_Name = _altova_mif_altova_MeasureUnit + 0;
			_altova_mi_altova_MeasureUnit_altova_ISOCode = _altova_mif_altova_MeasureUnit + 1;
			_altova_mi_altova_MeasureUnit_altova_Type2 = _altova_mif_altova_MeasureUnit + 2;
			_altova_mil_altova_MeasureUnit = _altova_mif_altova_MeasureUnit + 3;
			_altova_mif_altova_MethodOfValuation = _altova_mil_altova_MeasureUnit;
			_altova_mil_altova_MethodOfValuation = _altova_mif_altova_MethodOfValuation + 0;
			_altova_mif_altova_MinimumType = _altova_mil_altova_MethodOfValuation;
			_altova_mil_altova_MinimumType = _altova_mif_altova_MinimumType + 0;
			_altova_mif_altova_NotificationType = _altova_mil_altova_MinimumType;
			_altova_mil_altova_NotificationType = _altova_mif_altova_NotificationType + 0;
			_altova_mif_altova_OperationType = _altova_mil_altova_NotificationType;
			_altova_mil_altova_OperationType = _altova_mif_altova_OperationType + 0;
			_altova_mif_altova_OrderClassification = _altova_mil_altova_OperationType;
			_altova_mil_altova_OrderClassification = _altova_mif_altova_OrderClassification + 0;
			_altova_mif_altova_OrderType = _altova_mil_altova_OrderClassification;
			_altova_mil_altova_OrderType = _altova_mif_altova_OrderType + 0;
			_altova_mif_altova_OwnType = _altova_mil_altova_OrderType;
			_altova_mil_altova_OwnType = _altova_mif_altova_OwnType + 0;
			// Package2's range starts at 44. Before it come MeasureUnit's 41 to 43 and eight empty
			// enumeration ranges, so its first member, PartModel2, is members[44].
			_altova_mif_altova_Package2 = _altova_mil_altova_OwnType;
			_altova_mi_altova_Package2_altova_PartModel2 = _altova_mif_altova_Package2 + 0;
			_altova_mi_altova_Package2_altova_SupplierCustomer = _altova_mif_altova_Package2 + 1;
			_altova_mi_altova_Package2_altova_SettingNumber = _altova_mif_altova_Package2 + 2;
			_altova_mi_altova_Package2_altova_Level = _altova_mif_altova_Package2 + 3;
			_altova_mi_altova_Package2_altova_Type2 = _altova_mif_altova_Package2 + 4;
			_altova_mi_altova_Package2_altova_UseType = _altova_mif_altova_Package2 + 5;
			_altova_mi_altova_Package2_altova_CUM = _altova_mif_altova_Package2 + 6;
			_altova_mi_altova_Package2_altova_Dimension2 = _altova_mif_altova_Package2 + 7;
			_altova_mi_altova_Package2_altova_Weight = _altova_mif_altova_Package2 + 8;
			_altova_mi_altova_Package2_altova_Capacity = _altova_mif_altova_Package2 + 9;
			_altova_mi_altova_Package2_altova_Active = _altova_mif_altova_Package2 + 10;
			_altova_mi_altova_Package2_altova_InitialDate = _altova_mif_altova_Package2 + 11;
			_altova_mi_altova_Package2_altova_EndDate = _altova_mif_altova_Package2 + 12;
			_altova_mi_altova_Package2_altova_SKU = _altova_mif_altova_Package2 + 13;
			// The end is 44 + 14 = 58, closing the range at SKU, members[57].
			_altova_mil_altova_Package2 = _altova_mif_altova_Package2 + 14;
			// PackageType takes members 58, 59 and 60, which are Code, Active and Name, so its
			// range ends at 61.
			_altova_mif_altova_PackageType = _altova_mil_altova_Package2;
			_altova_mi_altova_PackageType_altova_Code = _altova_mif_altova_PackageType + 0;
			_altova_mi_altova_PackageType_altova_Active = _altova_mif_altova_PackageType + 1;
			_altova_mi_altova_PackageType_altova_Name = _altova_mif_altova_PackageType + 2;
			_altova_mil_altova_PackageType = _altova_mif_altova_PackageType + 3;
			_altova_mif_altova_PackageUseType = _altova_mil_altova_PackageType;
			_altova_mil_altova_PackageUseType = _altova_mif_altova_PackageUseType + 0;
			// PartModel's range starts at 61 and is the largest in the table, with 27 members.
			_altova_mif_altova_PartModel = _altova_mil_altova_PackageUseType;
			_altova_mi_altova_PartModel_altova_CompanyPartNumber = _altova_mif_altova_PartModel + 0;
			_altova_mi_altova_PartModel_altova_Description2 = _altova_mif_altova_PartModel + 1;
			_altova_mi_altova_PartModel_altova_Type2 = _altova_mif_altova_PartModel + 2;
			_altova_mi_altova_PartModel_altova_PUM = _altova_mif_altova_PartModel + 3;
			_altova_mi_altova_PartModel_altova_CUM = _altova_mif_altova_PartModel + 4;
			_altova_mi_altova_PartModel_altova_ISOCountry = _altova_mif_altova_PartModel + 5;
			_altova_mi_altova_PartModel_altova_HTSPlant = _altova_mif_altova_PartModel + 6;
			_altova_mi_altova_PartModel_altova_TUM = _altova_mif_altova_PartModel + 7;
			_altova_mi_altova_PartModel_altova_Dimension2 = _altova_mif_altova_PartModel + 8;
			_altova_mi_altova_PartModel_altova_Weight = _altova_mif_altova_PartModel + 9;
			_altova_mi_altova_PartModel_altova_TypeOfMaterial2 = _altova_mif_altova_PartModel + 10;
			_altova_mi_altova_PartModel_altova_SerialNumberMandatory = _altova_mif_altova_PartModel + 11;
			_altova_mi_altova_PartModel_altova_SerialNumber = _altova_mif_altova_PartModel + 12;
			_altova_mi_altova_PartModel_altova_Vehicle = _altova_mif_altova_PartModel + 13;
			_altova_mi_altova_PartModel_altova_ProjectName = _altova_mif_altova_PartModel + 14;
			_altova_mi_altova_PartModel_altova_Bulk = _altova_mif_altova_PartModel + 15;
			_altova_mi_altova_PartModel_altova_Commodity = _altova_mif_altova_PartModel + 16;
			_altova_mi_altova_PartModel_altova_LineStopper = _altova_mif_altova_PartModel + 17;
			_altova_mi_altova_PartModel_altova_EqualToModel = _altova_mif_altova_PartModel + 18;
			_altova_mi_altova_PartModel_altova_RelateToModel = _altova_mif_altova_PartModel + 19;
			_altova_mi_altova_PartModel_altova_Active = _altova_mif_altova_PartModel + 20;
			_altova_mi_altova_PartModel_altova_GroupName = _altova_mif_altova_PartModel + 21;
			_altova_mi_altova_PartModel_altova_FamilyName = _altova_mif_altova_PartModel + 22;
			_altova_mi_altova_PartModel_altova_CriticalLevel = _altova_mif_altova_PartModel + 23;
			_altova_mi_altova_PartModel_altova_Tolerance = _altova_mif_altova_PartModel + 24;
			_altova_mi_altova_PartModel_altova_ECCN = _altova_mif_altova_PartModel + 25;
			_altova_mi_altova_PartModel_altova_Sensitive = _altova_mif_altova_PartModel + 26;
			// The end is 61 + 27 = 88. RelateToModel is at 61 + 19 = 80 and its type is
			// PartModel's own slot 31. A model can therefore nest another model, which works
			// because the link is a plain index.
			_altova_mil_altova_PartModel = _altova_mif_altova_PartModel + 27;
			_altova_mif_altova_PaymentType = _altova_mil_altova_PartModel;
			_altova_mil_altova_PaymentType = _altova_mif_altova_PaymentType + 0;
			_altova_mif_altova_ReceptionCondition = _altova_mil_altova_PaymentType;
			_altova_mil_altova_ReceptionCondition = _altova_mif_altova_ReceptionCondition + 0;
			_altova_mif_altova_RelationType = _altova_mil_altova_ReceptionCondition;
			_altova_mil_altova_RelationType = _altova_mif_altova_RelationType + 0;
			_altova_mif_altova_ReleaseOrderType = _altova_mil_altova_RelationType;
			_altova_mil_altova_ReleaseOrderType = _altova_mif_altova_ReleaseOrderType + 0;
			// Result owns a single member, Message, at 88, and its range ends at 89.
			_altova_mif_altova_Result = _altova_mil_altova_ReleaseOrderType;
			_altova_mi_altova_Result_altova_Message = _altova_mif_altova_Result + 0;
			_altova_mil_altova_Result = _altova_mif_altova_Result + 1;
			_altova_mif_altova_RouteType = _altova_mil_altova_Result;
			_altova_mil_altova_RouteType = _altova_mif_altova_RouteType + 0;
			_altova_mif_altova_ServiceClassification = _altova_mil_altova_RouteType;
			_altova_mil_altova_ServiceClassification = _altova_mif_altova_ServiceClassification + 0;
			_altova_mif_altova_ServiceType = _altova_mil_altova_ServiceClassification;
			_altova_mil_altova_ServiceType = _altova_mif_altova_ServiceType + 0;
			_altova_mif_altova_TransportServiceType = _altova_mil_altova_ServiceType;
			_altova_mil_altova_TransportServiceType = _altova_mif_altova_TransportServiceType + 0;
			_altova_mif_altova_TransportType = _altova_mil_altova_TransportServiceType;
			_altova_mil_altova_TransportType = _altova_mif_altova_TransportType + 0;
			_altova_mif_altova_TypeEntity = _altova_mil_altova_TransportType;
			_altova_mil_altova_TypeEntity = _altova_mif_altova_TypeEntity + 0;
			_altova_mif_altova_TypeOfMaterial = _altova_mil_altova_TypeEntity;
			_altova_mil_altova_TypeOfMaterial = _altova_mif_altova_TypeOfMaterial + 0;
			_altova_mif_altova_UpdateType = _altova_mil_altova_TypeOfMaterial;
			_altova_mil_altova_UpdateType = _altova_mif_altova_UpdateType + 0;
			_altova_mif_altova_UsageType = _altova_mil_altova_UpdateType;
			_altova_mil_altova_UsageType = _altova_mif_altova_UsageType + 0;
			_altova_mif_altova_VendorType = _altova_mil_altova_UsageType;
			_altova_mil_altova_VendorType = _altova_mif_altova_VendorType + 0;
			// Package3's five members start at 89, right after Result, since the enumerations
			// declared between them own none.
			_altova_mif_altova_Package3 = _altova_mil_altova_VendorType;
			_altova_mi_altova_Package3_altova_Entities = _altova_mif_altova_Package3 + 0;
			_altova_mi_altova_Package3_altova_Locations = _altova_mif_altova_Package3 + 1;
			_altova_mi_altova_Package3_altova_PackageSettings = _altova_mif_altova_Package3 + 2;
			_altova_mi_altova_Package3_altova_PartsModels = _altova_mif_altova_Package3 + 3;
			_altova_mi_altova_Package3_altova_Result2 = _altova_mif_altova_Package3 + 4;
			// The end is 89 + 5 = 94, one past Result2 at 93.
			_altova_mil_altova_Package3 = _altova_mif_altova_Package3 + 5;
			// EntitiesType takes members 94 and 95, which are Company and Log.
			_altova_mif_altova_EntitiesType = _altova_mil_altova_Package3;
			_altova_mi_altova_EntitiesType_altova_Company = _altova_mif_altova_EntitiesType + 0;
			_altova_mi_altova_EntitiesType_altova_Log2 = _altova_mif_altova_EntitiesType + 1;
			_altova_mil_altova_EntitiesType = _altova_mif_altova_EntitiesType + 2;
			// CompanyType takes 96 to 98: CompanyNumber, Entity2 and Log2.
			_altova_mif_altova_CompanyType = _altova_mil_altova_EntitiesType;
			_altova_mi_altova_CompanyType_altova_CompanyNumber = _altova_mif_altova_CompanyType + 0;
			_altova_mi_altova_CompanyType_altova_Entity2 = _altova_mif_altova_CompanyType + 1;
			_altova_mi_altova_CompanyType_altova_Log2 = _altova_mif_altova_CompanyType + 2;
			_altova_mil_altova_CompanyType = _altova_mif_altova_CompanyType + 3;
			_altova_mif_altova_LocationsType = _altova_mil_altova_CompanyType;
			_altova_mi_altova_LocationsType_altova_Company = _altova_mif_altova_LocationsType + 0;
			_altova_mi_altova_LocationsType_altova_Log2 = _altova_mif_altova_LocationsType + 1;
			_altova_mil_altova_LocationsType = _altova_mif_altova_LocationsType + 2;
			_altova_mif_altova_CompanyType2 = _altova_mil_altova_LocationsType;
			_altova_mi_altova_CompanyType2_altova_ParentCompanyNumber = _altova_mif_altova_CompanyType2 + 0;
			_altova_mi_altova_CompanyType2_altova_CompanyNumber = _altova_mif_altova_CompanyType2 + 1;
			_altova_mi_altova_CompanyType2_altova_Location2 = _altova_mif_altova_CompanyType2 + 2;
			_altova_mi_altova_CompanyType2_altova_Log2 = _altova_mif_altova_CompanyType2 + 3;
			_altova_mil_altova_CompanyType2 = _altova_mif_altova_CompanyType2 + 4;
			_altova_mif_altova_PackageSettingsType = _altova_mil_altova_CompanyType2;
			_altova_mi_altova_PackageSettingsType_altova_Company = _altova_mif_altova_PackageSettingsType + 0;
			_altova_mi_altova_PackageSettingsType_altova_Log2 = _altova_mif_altova_PackageSettingsType + 1;
			_altova_mil_altova_PackageSettingsType = _altova_mif_altova_PackageSettingsType + 2;
			_altova_mif_altova_CompanyType3 = _altova_mil_altova_PackageSettingsType;
			_altova_mi_altova_CompanyType3_altova_CompanyNumber = _altova_mif_altova_CompanyType3 + 0;
			_altova_mi_altova_CompanyType3_altova_Packages = _altova_mif_altova_CompanyType3 + 1;
			_altova_mi_altova_CompanyType3_altova_Log2 = _altova_mif_altova_CompanyType3 + 2;
			_altova_mil_altova_CompanyType3 = _altova_mif_altova_CompanyType3 + 3;
			_altova_mif_altova_PartsModelsType = _altova_mil_altova_CompanyType3;
			_altova_mi_altova_PartsModelsType_altova_Company = _altova_mif_altova_PartsModelsType + 0;
			_altova_mi_altova_PartsModelsType_altova_Log2 = _altova_mif_altova_PartsModelsType + 1;
			_altova_mil_altova_PartsModelsType = _altova_mif_altova_PartsModelsType + 2;
			_altova_mif_altova_CompanyType4 = _altova_mil_altova_PartsModelsType;
			_altova_mi_altova_CompanyType4_altova_CompanyNumber = _altova_mif_altova_CompanyType4 + 0;
			_altova_mi_altova_CompanyType4_altova_PartModel2 = _altova_mif_altova_CompanyType4 + 1;
			_altova_mi_altova_CompanyType4_altova_Log2 = _altova_mif_altova_CompanyType4 + 2;
			_altova_mil_altova_CompanyType4 = _altova_mif_altova_CompanyType4 + 3;
			// CorporateNumberType's range starts at 115, after CompanyType4's 112 to 114. It opens
			// the run of one-member wrapper types.
			_altova_mif_altova_CorporateNumberType = _altova_mil_altova_CompanyType4;
			// The member stored here becomes members[115], the entry with an empty name, flagged
			// IsAttribute, whose type is CorporateNumberType2.
			_altova_mi_altova_CorporateNumberType_altova_unnamed = _altova_mif_altova_CorporateNumberType + 0;
			_altova_mil_altova_CorporateNumberType = _altova_mif_altova_CorporateNumberType + 1;
			// A restriction type's start equals its end, here 116. Restrictions carry facets, not
			// members, so only the wrapper in front of each one moves the counter.
			_altova_mif_altova_CorporateNumberType2 = _altova_mil_altova_CorporateNumberType;
			_altova_mil_altova_CorporateNumberType2 = _altova_mif_altova_CorporateNumberType2 + 0;
			_altova_mif_altova_CompanyNameType = _altova_mil_altova_CorporateNumberType2;
			_altova_mi_altova_CompanyNameType_altova_unnamed = _altova_mif_altova_CompanyNameType + 0;
			_altova_mil_altova_CompanyNameType = _altova_mif_altova_CompanyNameType + 1;
			_altova_mif_altova_CompanyNameType2 = _altova_mil_altova_CompanyNameType;
			_altova_mil_altova_CompanyNameType2 = _altova_mif_altova_CompanyNameType2 + 0;
			_altova_mif_altova_AddressType = _altova_mil_altova_CompanyNameType2;
			_altova_mi_altova_AddressType_altova_unnamed = _altova_mif_altova_AddressType + 0;
			_altova_mil_altova_AddressType = _altova_mif_altova_AddressType + 1;
			_altova_mif_altova_AddressType2 = _altova_mil_altova_AddressType;
			_altova_mil_altova_AddressType2 = _altova_mif_altova_AddressType2 + 0;
			_altova_mif_altova_ISOCountryType = _altova_mil_altova_AddressType2;
			_altova_mi_altova_ISOCountryType_altova_unnamed = _altova_mif_altova_ISOCountryType + 0;
			_altova_mil_altova_ISOCountryType = _altova_mif_altova_ISOCountryType + 1;
			_altova_mif_altova_ISOCountryType2 = _altova_mil_altova_ISOCountryType;
			_altova_mil_altova_ISOCountryType2 = _altova_mif_altova_ISOCountryType2 + 0;
			_altova_mif_altova_ISOStateType = _altova_mil_altova_ISOCountryType2;
			_altova_mi_altova_ISOStateType_altova_unnamed = _altova_mif_altova_ISOStateType + 0;
			_altova_mil_altova_ISOStateType = _altova_mif_altova_ISOStateType + 1;
			_altova_mif_altova_ISOStateType2 = _altova_mil_altova_ISOStateType;
			_altova_mil_altova_ISOStateType2 = _altova_mif_altova_ISOStateType2 + 0;
			_altova_mif_altova_ISOCityType = _altova_mil_altova_ISOStateType2;
			_altova_mi_altova_ISOCityType_altova_unnamed = _altova_mif_altova_ISOCityType + 0;
			_altova_mil_altova_ISOCityType = _altova_mif_altova_ISOCityType + 1;
			_altova_mif_altova_ISOCityType2 = _altova_mil_altova_ISOCityType;
			_altova_mil_altova_ISOCityType2 = _altova_mif_altova_ISOCityType2 + 0;
			_altova_mif_altova_ZIPCodeType = _altova_mil_altova_ISOCityType2;
			_altova_mi_altova_ZIPCodeType_altova_unnamed = _altova_mif_altova_ZIPCodeType + 0;
			_altova_mil_altova_ZIPCodeType = _altova_mif_altova_ZIPCodeType + 1;
			_altova_mif_altova_ZIPCodeType2 = _altova_mil_altova_ZIPCodeType;
			_altova_mil_altova_ZIPCodeType2 = _altova_mif_altova_ZIPCodeType2 + 0;
			_altova_mif_altova_PhoneNumber1Type = _altova_mil_altova_ZIPCodeType2;
			_altova_mi_altova_PhoneNumber1Type_altova_unnamed = _altova_mif_altova_PhoneNumber1Type + 0;
			_altova_mil_altova_PhoneNumber1Type = _altova_mif_altova_PhoneNumber1Type + 1;
			_altova_mif_altova_PhoneNumber1Type2 = _altova_mil_altova_PhoneNumber1Type;
			_altova_mil_altova_PhoneNumber1Type2 = _altova_mif_altova_PhoneNumber1Type2 + 0;
			_altova_mif_altova_PhoneNumber2Type = _altova_mil_altova_PhoneNumber1Type2;
			_altova_mi_altova_PhoneNumber2Type_altova_unnamed = _altova_mif_altova_PhoneNumber2Type + 0;
			_altova_mil_altova_PhoneNumber2Type = _altova_mif_altova_PhoneNumber2Type + 1;
			_altova_mif_altova_PhoneNumber2Type2 = _altova_mil_altova_PhoneNumber2Type;
			_altova_mil_altova_PhoneNumber2Type2 = _altova_mif_altova_PhoneNumber2Type2 + 0;
			_altova_mif_altova_FaxType = _altova_mil_altova_PhoneNumber2Type2;
			_altova_mi_altova_FaxType_altova_unnamed = _altova_mif_altova_FaxType + 0;
			_altova_mil_altova_FaxType = _altova_mif_altova_FaxType + 1;
			_altova_mif_altova_FaxType2 = _altova_mil_altova_FaxType;
			_altova_mil_altova_FaxType2 = _altova_mif_altova_FaxType2 + 0;
			_altova_mif_altova_TaxidType = _altova_mil_altova_FaxType2;
			_altova_mi_altova_TaxidType_altova_unnamed = _altova_mif_altova_TaxidType + 0;
			_altova_mil_altova_TaxidType = _altova_mif_altova_TaxidType + 1;
			_altova_mif_altova_TaxidType2 = _altova_mil_altova_TaxidType;
			_altova_mil_altova_TaxidType2 = _altova_mif_altova_TaxidType2 + 0;
			_altova_mif_altova_UrlType = _altova_mil_altova_TaxidType2;
			_altova_mi_altova_UrlType_altova_unnamed = _altova_mif_altova_UrlType + 0;
			_altova_mil_altova_UrlType = _altova_mif_altova_UrlType + 1;
			_altova_mif_altova_UrlType2 = _altova_mil_altova_UrlType;
			_altova_mil_altova_UrlType2 = _altova_mif_altova_UrlType2 + 0;
			_altova_mif_altova_UrllogoType = _altova_mil_altova_UrlType2;
			_altova_mi_altova_UrllogoType_altova_unnamed = _altova_mif_altova_UrllogoType + 0;
			_altova_mil_altova_UrllogoType = _altova_mif_altova_UrllogoType + 1;
			_altova_mif_altova_UrllogoType2 = _altova_mil_altova_UrllogoType;
			_altova_mil_altova_UrllogoType2 = _altova_mif_altova_UrllogoType2 + 0;
			_altova_mif_altova_eMailType = _altova_mil_altova_UrllogoType2;
			_altova_mi_altova_eMailType_altova_unnamed = _altova_mif_altova_eMailType + 0;
			_altova_mil_altova_eMailType = _altova_mif_altova_eMailType + 1;
			_altova_mif_altova_eMailType2 = _altova_mil_altova_eMailType;
			_altova_mil_altova_eMailType2 = _altova_mif_altova_eMailType2 + 0;
			_altova_mif_altova_ContactNameType = _altova_mil_altova_eMailType2;
			_altova_mi_altova_ContactNameType_altova_unnamed = _altova_mif_altova_ContactNameType + 0;
			_altova_mil_altova_ContactNameType = _altova_mif_altova_ContactNameType + 1;
			_altova_mif_altova_ContactNameType2 = _altova_mil_altova_ContactNameType;
			_altova_mil_altova_ContactNameType2 = _altova_mif_altova_ContactNameType2 + 0;
			// TypeEntityType's one member is members[130]. That entry's type is TypeEntity at slot
			// 42, not a numbered restriction.
			_altova_mif_altova_TypeEntityType = _altova_mil_altova_ContactNameType2;
			_altova_mi_altova_TypeEntityType_altova_unnamed = _altova_mif_altova_TypeEntityType + 0;
			_altova_mil_altova_TypeEntityType = _altova_mif_altova_TypeEntityType + 1;
			_altova_mif_altova_ShortNameType = _altova_mil_altova_TypeEntityType;
			_altova_mi_altova_ShortNameType_altova_unnamed = _altova_mif_altova_ShortNameType + 0;
			_altova_mil_altova_ShortNameType = _altova_mif_altova_ShortNameType + 1;
			_altova_mif_altova_ShortNameType2 = _altova_mil_altova_ShortNameType;
			_altova_mil_altova_ShortNameType2 = _altova_mif_altova_ShortNameType2 + 0;
			// CompanyKindType's one member is members[132], typed CompanyKind at slot 1. It is
			// what Entity's BusinessOrderType member reaches.
			_altova_mif_altova_CompanyKindType = _altova_mil_altova_ShortNameType2;
			_altova_mi_altova_CompanyKindType_altova_unnamed = _altova_mif_altova_CompanyKindType + 0;
			_altova_mil_altova_CompanyKindType = _altova_mif_altova_CompanyKindType + 1;
			_altova_mif_altova_DescriptionType = _altova_mil_altova_CompanyKindType;
			_altova_mi_altova_DescriptionType_altova_unnamed = _altova_mif_altova_DescriptionType + 0;
			_altova_mil_altova_DescriptionType = _altova_mif_altova_DescriptionType + 1;
			_altova_mif_altova_DescriptionType2 = _altova_mil_altova_DescriptionType;
			_altova_mil_altova_DescriptionType2 = _altova_mif_altova_DescriptionType2 + 0;
			_altova_mif_altova_AddressType3 = _altova_mil_altova_DescriptionType2;
			_altova_mi_altova_AddressType3_altova_unnamed = _altova_mif_altova_AddressType3 + 0;
			_altova_mil_altova_AddressType3 = _altova_mif_altova_AddressType3 + 1;
			_altova_mif_altova_AddressType4 = _altova_mil_altova_AddressType3;
			_altova_mil_altova_AddressType4 = _altova_mif_altova_AddressType4 + 0;
			_altova_mif_altova_ISOCountryType3 = _altova_mil_altova_AddressType4;
			_altova_mi_altova_ISOCountryType3_altova_unnamed = _altova_mif_altova_ISOCountryType3 + 0;
			_altova_mil_altova_ISOCountryType3 = _altova_mif_altova_ISOCountryType3 + 1;
			_altova_mif_altova_ISOCountryType4 = _altova_mil_altova_ISOCountryType3;
			_altova_mil_altova_ISOCountryType4 = _altova_mif_altova_ISOCountryType4 + 0;
			_altova_mif_altova_ISOStateType3 = _altova_mil_altova_ISOCountryType4;
			_altova_mi_altova_ISOStateType3_altova_unnamed = _altova_mif_altova_ISOStateType3 + 0;
			_altova_mil_altova_ISOStateType3 = _altova_mif_altova_ISOStateType3 + 1;
			_altova_mif_altova_ISOStateType4 = _altova_mil_altova_ISOStateType3;
			_altova_mil_altova_ISOStateType4 = _altova_mif_altova_ISOStateType4 + 0;
			_altova_mif_altova_ISOCityType3 = _altova_mil_altova_ISOStateType4;
			_altova_mi_altova_ISOCityType3_altova_unnamed = _altova_mif_altova_ISOCityType3 + 0;
			_altova_mil_altova_ISOCityType3 = _altova_mif_altova_ISOCityType3 + 1;
			_altova_mif_altova_ISOCityType4 = _altova_mil_altova_ISOCityType3;
			_altova_mil_altova_ISOCityType4 = _altova_mif_altova_ISOCityType4 + 0;
			_altova_mif_altova_ZIPCodeType3 = _altova_mil_altova_ISOCityType4;
			_altova_mi_altova_ZIPCodeType3_altova_unnamed = _altova_mif_altova_ZIPCodeType3 + 0;
			_altova_mil_altova_ZIPCodeType3 = _altova_mif_altova_ZIPCodeType3 + 1;
			_altova_mif_altova_ZIPCodeType4 = _altova_mil_altova_ZIPCodeType3;
			_altova_mil_altova_ZIPCodeType4 = _altova_mif_altova_ZIPCodeType4 + 0;
			_altova_mif_altova_LocationTypeType = _altova_mil_altova_ZIPCodeType4;
			_altova_mi_altova_LocationTypeType_altova_unnamed = _altova_mif_altova_LocationTypeType + 0;
			_altova_mil_altova_LocationTypeType = _altova_mif_altova_LocationTypeType + 1;
			_altova_mif_altova_DefaultType = _altova_mil_altova_LocationTypeType;
			_altova_mi_altova_DefaultType_altova_unnamed = _altova_mif_altova_DefaultType + 0;
			_altova_mil_altova_DefaultType = _altova_mif_altova_DefaultType + 1;
			_altova_mif_altova_DefaultType2 = _altova_mil_altova_DefaultType;
			_altova_mil_altova_DefaultType2 = _altova_mif_altova_DefaultType2 + 0;
			_altova_mif_altova_LogTextType = _altova_mil_altova_DefaultType2;
			_altova_mi_altova_LogTextType_altova_unnamed = _altova_mif_altova_LogTextType + 0;
			_altova_mil_altova_LogTextType = _altova_mif_altova_LogTextType + 1;
			_altova_mif_altova_LogTextType2 = _altova_mil_altova_LogTextType;
			_altova_mil_altova_LogTextType2 = _altova_mif_altova_LogTextType2 + 0;
			_altova_mif_altova_PackageUseTypeType = _altova_mil_altova_LogTextType2;
			_altova_mi_altova_PackageUseTypeType_altova_unnamed = _altova_mif_altova_PackageUseTypeType + 0;
			_altova_mil_altova_PackageUseTypeType = _altova_mif_altova_PackageUseTypeType + 1;
			_altova_mif_altova_CapacityType = _altova_mil_altova_PackageUseTypeType;
			_altova_mi_altova_CapacityType_altova_unnamed = _altova_mif_altova_CapacityType + 0;
			_altova_mil_altova_CapacityType = _altova_mif_altova_CapacityType + 1;
			_altova_mif_altova_CapacityType2 = _altova_mil_altova_CapacityType;
			_altova_mil_altova_CapacityType2 = _altova_mif_altova_CapacityType2 + 0;
			_altova_mif_altova_ActiveType = _altova_mil_altova_CapacityType2;
			_altova_mi_altova_ActiveType_altova_unnamed = _altova_mif_altova_ActiveType + 0;
			_altova_mil_altova_ActiveType = _altova_mif_altova_ActiveType + 1;
			_altova_mif_altova_ActiveType2 = _altova_mil_altova_ActiveType;
			_altova_mil_altova_ActiveType2 = _altova_mif_altova_ActiveType2 + 0;
			// CodeType owns no member, so both its start and end are 145, and
			// CompanyPartNumberType also starts at 145.
			_altova_mif_altova_CodeType = _altova_mil_altova_ActiveType2;
			// Because CodeType is used directly as an attribute type, it needs no wrapper member,
			// unlike the restrictions around it.
			_altova_mil_altova_CodeType = _altova_mif_altova_CodeType + 0;
			_altova_mif_altova_CompanyPartNumberType = _altova_mil_altova_CodeType;
			_altova_mi_altova_CompanyPartNumberType_altova_unnamed = _altova_mif_altova_CompanyPartNumberType + 0;
			_altova_mil_altova_CompanyPartNumberType = _altova_mif_altova_CompanyPartNumberType + 1;
			_altova_mif_altova_CompanyPartNumberType2 = _altova_mil_altova_CompanyPartNumberType;
			_altova_mil_altova_CompanyPartNumberType2 = _altova_mif_altova_CompanyPartNumberType2 + 0;
			_altova_mif_altova_ItemTypeType = _altova_mil_altova_CompanyPartNumberType2;
			_altova_mi_altova_ItemTypeType_altova_unnamed = _altova_mif_altova_ItemTypeType + 0;
			_altova_mil_altova_ItemTypeType = _altova_mif_altova_ItemTypeType + 1;
			_altova_mif_altova_ISOCountryType5 = _altova_mil_altova_ItemTypeType;
			_altova_mi_altova_ISOCountryType5_altova_unnamed = _altova_mif_altova_ISOCountryType5 + 0;
			_altova_mil_altova_ISOCountryType5 = _altova_mif_altova_ISOCountryType5 + 1;
			_altova_mif_altova_ISOCountryType6 = _altova_mil_altova_ISOCountryType5;
			_altova_mil_altova_ISOCountryType6 = _altova_mif_altova_ISOCountryType6 + 0;
			_altova_mif_altova_HTSPlantType = _altova_mil_altova_ISOCountryType6;
			_altova_mi_altova_HTSPlantType_altova_unnamed = _altova_mif_altova_HTSPlantType + 0;
			_altova_mil_altova_HTSPlantType = _altova_mif_altova_HTSPlantType + 1;
			_altova_mif_altova_HTSPlantType2 = _altova_mil_altova_HTSPlantType;
			_altova_mil_altova_HTSPlantType2 = _altova_mif_altova_HTSPlantType2 + 0;
			_altova_mif_altova_TypeOfMaterialType = _altova_mil_altova_HTSPlantType2;
			_altova_mi_altova_TypeOfMaterialType_altova_unnamed = _altova_mif_altova_TypeOfMaterialType + 0;
			_altova_mil_altova_TypeOfMaterialType = _altova_mif_altova_TypeOfMaterialType + 1;
			_altova_mif_altova_SerialNumberType = _altova_mil_altova_TypeOfMaterialType;
			_altova_mi_altova_SerialNumberType_altova_unnamed = _altova_mif_altova_SerialNumberType + 0;
			_altova_mil_altova_SerialNumberType = _altova_mif_altova_SerialNumberType + 1;
			_altova_mif_altova_SerialNumberType2 = _altova_mil_altova_SerialNumberType;
			_altova_mil_altova_SerialNumberType2 = _altova_mif_altova_SerialNumberType2 + 0;
			_altova_mif_altova_ProjectNameType = _altova_mil_altova_SerialNumberType2;
			_altova_mi_altova_ProjectNameType_altova_unnamed = _altova_mif_altova_ProjectNameType + 0;
			_altova_mil_altova_ProjectNameType = _altova_mif_altova_ProjectNameType + 1;
			_altova_mif_altova_ProjectNameType2 = _altova_mil_altova_ProjectNameType;
			_altova_mil_altova_ProjectNameType2 = _altova_mif_altova_ProjectNameType2 + 0;
			_altova_mif_altova_GroupNameType = _altova_mil_altova_ProjectNameType2;
			_altova_mi_altova_GroupNameType_altova_unnamed = _altova_mif_altova_GroupNameType + 0;
			_altova_mil_altova_GroupNameType = _altova_mif_altova_GroupNameType + 1;
			_altova_mif_altova_GroupNameType2 = _altova_mil_altova_GroupNameType;
			_altova_mil_altova_GroupNameType2 = _altova_mif_altova_GroupNameType2 + 0;
			_altova_mif_altova_FamilyNameType = _altova_mil_altova_GroupNameType2;
			_altova_mi_altova_FamilyNameType_altova_unnamed = _altova_mif_altova_FamilyNameType + 0;
			_altova_mil_altova_FamilyNameType = _altova_mif_altova_FamilyNameType + 1;
			_altova_mif_altova_FamilyNameType2 = _altova_mil_altova_FamilyNameType;
			_altova_mil_altova_FamilyNameType2 = _altova_mif_altova_FamilyNameType2 + 0;
			_altova_mif_altova_CriticalLevelType = _altova_mil_altova_FamilyNameType2;
			_altova_mi_altova_CriticalLevelType_altova_unnamed = _altova_mif_altova_CriticalLevelType + 0;
			_altova_mil_altova_CriticalLevelType = _altova_mif_altova_CriticalLevelType + 1;
			_altova_mif_altova_CriticalLevelType2 = _altova_mil_altova_CriticalLevelType;
			_altova_mil_altova_CriticalLevelType2 = _altova_mif_altova_CriticalLevelType2 + 0;
			_altova_mif_altova_ToleranceType = _altova_mil_altova_CriticalLevelType2;
			_altova_mi_altova_ToleranceType_altova_unnamed = _altova_mif_altova_ToleranceType + 0;
			_altova_mil_altova_ToleranceType = _altova_mif_altova_ToleranceType + 1;
			_altova_mif_altova_ToleranceType2 = _altova_mil_altova_ToleranceType;
			_altova_mil_altova_ToleranceType2 = _altova_mif_altova_ToleranceType2 + 0;
			// LogMessageType's one member sits at 156, and its type is the LogMessage enumeration
			// at slot 17.
			_altova_mif_altova_LogMessageType = _altova_mil_altova_ToleranceType2;
			_altova_mi_altova_LogMessageType_altova_unnamed = _altova_mif_altova_LogMessageType + 0;
			// The last local range ends at 157. That is the number of members owned by local
			// types.
			_altova_mil_altova_LogMessageType = _altova_mif_altova_LogMessageType + 1;
			// The xs ranges continue from 157 instead of restarting at 0, because local and xs
			// members share one array.
			_altova_mif_xs_altova_ENTITIES = _altova_mil_altova_LogMessageType;
			_altova_mil_xs_altova_ENTITIES = _altova_mif_xs_altova_ENTITIES + 0;
			_altova_mif_xs_altova_ENTITY = _altova_mil_xs_altova_ENTITIES;
			_altova_mil_xs_altova_ENTITY = _altova_mif_xs_altova_ENTITY + 0;
			_altova_mif_xs_altova_ID = _altova_mil_xs_altova_ENTITY;
			_altova_mil_xs_altova_ID = _altova_mif_xs_altova_ID + 0;
			_altova_mif_xs_altova_IDREF = _altova_mil_xs_altova_ID;
			_altova_mil_xs_altova_IDREF = _altova_mif_xs_altova_IDREF + 0;
			_altova_mif_xs_altova_IDREFS = _altova_mil_xs_altova_IDREF;
			_altova_mil_xs_altova_IDREFS = _altova_mif_xs_altova_IDREFS + 0;
			_altova_mif_xs_altova_NCName = _altova_mil_xs_altova_IDREFS;
			_altova_mil_xs_altova_NCName = _altova_mif_xs_altova_NCName + 0;
			_altova_mif_xs_altova_NMTOKEN = _altova_mil_xs_altova_NCName;
			_altova_mil_xs_altova_NMTOKEN = _altova_mif_xs_altova_NMTOKEN + 0;
			_altova_mif_xs_altova_NMTOKENS = _altova_mil_xs_altova_NMTOKEN;
			_altova_mil_xs_altova_NMTOKENS = _altova_mif_xs_altova_NMTOKENS + 0;
			_altova_mif_xs_altova_NOTATION = _altova_mil_xs_altova_NMTOKENS;
			_altova_mil_xs_altova_NOTATION = _altova_mif_xs_altova_NOTATION + 0;
			_altova_mif_xs_altova_Name = _altova_mil_xs_altova_NOTATION;
			_altova_mil_xs_altova_Name = _altova_mif_xs_altova_Name + 0;
			_altova_mif_xs_altova_QName = _altova_mil_xs_altova_Name;
			_altova_mil_xs_altova_QName = _altova_mif_xs_altova_QName + 0;
			_altova_mif_xs_altova_anySimpleType = _altova_mil_xs_altova_QName;
			_altova_mil_xs_altova_anySimpleType = _altova_mif_xs_altova_anySimpleType + 0;
			// anyType is the only xs type with its own name that also owns a member. Its range is
			// 157 to 158.
			_altova_mif_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType;
			// members[157] has an empty name, the IsAttribute flag, type anySimpleType and bounds
			// 0 and -1. Unlike every wrapper member, it has a lower bound of 0.
			_altova_mi_xs_altova_anyType_altova_unnamed = _altova_mif_xs_altova_anyType + 0;
			_altova_mil_xs_altova_anyType = _altova_mif_xs_altova_anyType + 1;
			_altova_mif_xs_altova_anyURI = _altova_mil_xs_altova_anyType;
			_altova_mil_xs_altova_anyURI = _altova_mif_xs_altova_anyURI + 0;
			_altova_mif_xs_altova_base64Binary = _altova_mil_xs_altova_anyURI;
			_altova_mil_xs_altova_base64Binary = _altova_mif_xs_altova_base64Binary + 0;
			_altova_mif_xs_altova_boolean = _altova_mil_xs_altova_base64Binary;
			_altova_mil_xs_altova_boolean = _altova_mif_xs_altova_boolean + 0;
			_altova_mif_xs_altova_byte2 = _altova_mil_xs_altova_boolean;
			_altova_mil_xs_altova_byte2 = _altova_mif_xs_altova_byte2 + 0;
			_altova_mif_xs_altova_date = _altova_mil_xs_altova_byte2;
			_altova_mil_xs_altova_date = _altova_mif_xs_altova_date + 0;
			_altova_mif_xs_altova_dateTime = _altova_mil_xs_altova_date;
			_altova_mil_xs_altova_dateTime = _altova_mif_xs_altova_dateTime + 0;
			_altova_mif_xs_altova_decimal2 = _altova_mil_xs_altova_dateTime;
			_altova_mil_xs_altova_decimal2 = _altova_mif_xs_altova_decimal2 + 0;
			_altova_mif_xs_altova_double2 = _altova_mil_xs_altova_decimal2;
			_altova_mil_xs_altova_double2 = _altova_mif_xs_altova_double2 + 0;
			_altova_mif_xs_altova_duration = _altova_mil_xs_altova_double2;
			_altova_mil_xs_altova_duration = _altova_mif_xs_altova_duration + 0;
			_altova_mif_xs_altova_float2 = _altova_mil_xs_altova_duration;
			_altova_mil_xs_altova_float2 = _altova_mif_xs_altova_float2 + 0;
			_altova_mif_xs_altova_gDay = _altova_mil_xs_altova_float2;
			_altova_mil_xs_altova_gDay = _altova_mif_xs_altova_gDay + 0;
			_altova_mif_xs_altova_gMonth = _altova_mil_xs_altova_gDay;
			_altova_mil_xs_altova_gMonth = _altova_mif_xs_altova_gMonth + 0;
			_altova_mif_xs_altova_gMonthDay = _altova_mil_xs_altova_gMonth;
			_altova_mil_xs_altova_gMonthDay = _altova_mif_xs_altova_gMonthDay + 0;
			_altova_mif_xs_altova_gYear = _altova_mil_xs_altova_gMonthDay;
			_altova_mil_xs_altova_gYear = _altova_mif_xs_altova_gYear + 0;
			_altova_mif_xs_altova_gYearMonth = _altova_mil_xs_altova_gYear;
			_altova_mil_xs_altova_gYearMonth = _altova_mif_xs_altova_gYearMonth + 0;
			_altova_mif_xs_altova_hexBinary = _altova_mil_xs_altova_gYearMonth;
			_altova_mil_xs_altova_hexBinary = _altova_mif_xs_altova_hexBinary + 0;
			_altova_mif_xs_altova_int2 = _altova_mil_xs_altova_hexBinary;
			_altova_mil_xs_altova_int2 = _altova_mif_xs_altova_int2 + 0;
			_altova_mif_xs_altova_integer = _altova_mil_xs_altova_int2;
			_altova_mil_xs_altova_integer = _altova_mif_xs_altova_integer + 0;
			_altova_mif_xs_altova_language = _altova_mil_xs_altova_integer;
			_altova_mil_xs_altova_language = _altova_mif_xs_altova_language + 0;
			_altova_mif_xs_altova_long2 = _altova_mil_xs_altova_language;
			_altova_mil_xs_altova_long2 = _altova_mif_xs_altova_long2 + 0;
			_altova_mif_xs_altova_negativeInteger = _altova_mil_xs_altova_long2;
			_altova_mil_xs_altova_negativeInteger = _altova_mif_xs_altova_negativeInteger + 0;
			_altova_mif_xs_altova_nonNegativeInteger = _altova_mil_xs_altova_negativeInteger;
			_altova_mil_xs_altova_nonNegativeInteger = _altova_mif_xs_altova_nonNegativeInteger + 0;
			_altova_mif_xs_altova_nonPositiveInteger = _altova_mil_xs_altova_nonNegativeInteger;
			_altova_mil_xs_altova_nonPositiveInteger = _altova_mif_xs_altova_nonPositiveInteger + 0;
			_altova_mif_xs_altova_normalizedString = _altova_mil_xs_altova_nonPositiveInteger;
			_altova_mil_xs_altova_normalizedString = _altova_mif_xs_altova_normalizedString + 0;
			_altova_mif_xs_altova_positiveInteger = _altova_mil_xs_altova_normalizedString;
			_altova_mil_xs_altova_positiveInteger = _altova_mif_xs_altova_positiveInteger + 0;
			_altova_mif_xs_altova_short2 = _altova_mil_xs_altova_positiveInteger;
			_altova_mil_xs_altova_short2 = _altova_mif_xs_altova_short2 + 0;
			_altova_mif_xs_altova_string2 = _altova_mil_xs_altova_short2;
			_altova_mil_xs_altova_string2 = _altova_mif_xs_altova_string2 + 0;
			_altova_mif_xs_altova_time = _altova_mil_xs_altova_string2;
			_altova_mil_xs_altova_time = _altova_mif_xs_altova_time + 0;
			_altova_mif_xs_altova_token = _altova_mil_xs_altova_time;
			_altova_mil_xs_altova_token = _altova_mif_xs_altova_token + 0;
			_altova_mif_xs_altova_unsignedByte = _altova_mil_xs_altova_token;
			_altova_mil_xs_altova_unsignedByte = _altova_mif_xs_altova_unsignedByte + 0;
			_altova_mif_xs_altova_unsignedInt = _altova_mil_xs_altova_unsignedByte;
			_altova_mil_xs_altova_unsignedInt = _altova_mif_xs_altova_unsignedInt + 0;
			_altova_mif_xs_altova_unsignedLong = _altova_mil_xs_altova_unsignedInt;
			_altova_mil_xs_altova_unsignedLong = _altova_mif_xs_altova_unsignedLong + 0;
			_altova_mif_xs_altova_unsignedShort = _altova_mil_xs_altova_unsignedLong;
			_altova_mil_xs_altova_unsignedShort = _altova_mif_xs_altova_unsignedShort + 0;
			// booleanType's one member is members[158], typed xs boolean.
			_altova_mif_xs_altova_booleanType = _altova_mil_xs_altova_unsignedShort;
			_altova_mi_xs_altova_booleanType_altova_unnamed = _altova_mif_xs_altova_booleanType + 0;
			_altova_mil_xs_altova_booleanType = _altova_mif_xs_altova_booleanType + 1;
			_altova_mif_xs_altova_integerType = _altova_mil_xs_altova_booleanType;
			_altova_mi_xs_altova_integerType_altova_unnamed = _altova_mif_xs_altova_integerType + 0;
			_altova_mil_xs_altova_integerType = _altova_mif_xs_altova_integerType + 1;
			_altova_mif_xs_altova_dateType = _altova_mil_xs_altova_integerType;
			_altova_mi_xs_altova_dateType_altova_unnamed = _altova_mif_xs_altova_dateType + 0;
			_altova_mil_xs_altova_dateType = _altova_mif_xs_altova_dateType + 1;
			// stringType's one member is members[161], typed xs string at slot 173.
			_altova_mif_xs_altova_stringType = _altova_mil_xs_altova_dateType;
			_altova_mi_xs_altova_stringType_altova_unnamed = _altova_mif_xs_altova_stringType + 0;
			_altova_mil_xs_altova_stringType = _altova_mif_xs_altova_stringType + 1;
			// The binder must exist before the next lines, because each NamespaceInfo, TypeInfo
			// and MemberInfo constructor receives it as its first argument.
			binder = new Package_TypeInfo.InfoBinder();
			// Two namespace records exist, and their positions 0 and 1 are the values stored in
			// _altova_ni and _altova_ni_xs.
			namespaces = new NamespaceInfo[2];
			// The local namespace has an empty URI and an empty prefix. It covers type slots 0 up
			// to but not including 134.
			namespaces[0] = new NamespaceInfo(binder, "", "", _altova_tif, _altova_til);
			// The XML Schema namespace uses the standard URI with the prefix xs. It covers slots
			// 134 up to but not including 184.
			namespaces[1] = new NamespaceInfo(binder, "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs);
			// The length 184 is _altova_til_xs: 134 local slots plus 50 xs slots. Each slot is
			// filled exactly once below.
			types = new TypeInfo[184];
			// ChargeType is a restriction of xs string (slot 173) with no members. It carries 20
			// enumeration facets, each with the check facetCheck_string_enumeration and a final
			// number of 0. Length facets elsewhere put their numeric limit in that last position.
			types[_altova_ti_altova_ChargeType] = new TypeInfo(
				binder,
				_altova_ni,
				"ChargeType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_ChargeType,
				_altova_mil_altova_ChargeType,
				new FacetInfo[20] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AIR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BLK", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BBK", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LSE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ULD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LQD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MAI", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OBC", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "UNA", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OTH", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CHA", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FTL", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LTL", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FER", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CON", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COM", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FCL", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LCL", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CLR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FCR", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// CompanyKind allows four values. Entity reaches it through the BusinessOrderType
			// member, then the wrapper CompanyKindType at slot 89, then that wrapper's single
			// member.
			types[_altova_ti_altova_CompanyKind] = new TypeInfo(
				binder,
				_altova_ni,
				"CompanyKind",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_CompanyKind,
				_altova_mil_altova_CompanyKind,
				new FacetInfo[4] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PRODUCER", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SERVICES", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER_PRODUCER", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// CompanyLocation is a complex type derived from anyType (146) with members 0 and 1.
			// Complex entries pass null facets and use the shorter constructor with no formatter,
			// because they have no text value of their own to format.
			types[_altova_ti_altova_CompanyLocation] = new TypeInfo(
				binder,
				_altova_ni,
				"CompanyLocation",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_CompanyLocation,
				_altova_mil_altova_CompanyLocation,
				null,
				WhitespaceType.Unknown);
			// CostType allows two values, "PER" and "FLAT". Like the other enumerations, it takes
			// its whitespace and formatting from xs string through base slot 173.
			types[_altova_ti_altova_CostType] = new TypeInfo(
				binder,
				_altova_ni,
				"CostType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_CostType,
				_altova_mil_altova_CostType,
				new FacetInfo[2] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PER", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FLAT", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// Description holds two required attributes, DisplayDescription and Culture, both xs
			// string. PackageType's Name and PartModel's Description use it with bounds 1 and -1,
			// so several Description elements may appear where one is required.
			types[_altova_ti_altova_Description] = new TypeInfo(
				binder,
				_altova_ni,
				"Description",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_Description,
				_altova_mil_altova_Description,
				null,
				WhitespaceType.Unknown);
			// Dimension has three members, Width, Height and Length. Each is typed Measure at slot
			// 18, so each one carries a Quantity attribute and a MeasureUnit.
			types[_altova_ti_altova_Dimension] = new TypeInfo(
				binder,
				_altova_ni,
				"Dimension",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_Dimension,
				_altova_mil_altova_Dimension,
				null,
				WhitespaceType.Unknown);
			// DocumentType mixes facet kinds in one array of 17: one length facet with the text
			// "3" and the number 3, then 16 enumeration facets. The declared size must equal the
			// number of initializers, or C# rejects the array at compile time.
			types[_altova_ti_altova_DocumentType] = new TypeInfo(
				binder,
				_altova_ni,
				"DocumentType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_DocumentType,
				_altova_mil_altova_DocumentType,
				new FacetInfo[17] {
					new FacetInfo(XsValidation.facetCheck_string_length, "length", "3", 3),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PQU", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LPO", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "POR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PRE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MMI", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PIN", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TDO", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CRE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "YRE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WRE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LBI", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "GALDARIO", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SOR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SEI", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SER", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// Entity is complex with 21 members in the range 7 to 28. Most of its children are
			// typed by wrapper slots 56 to 89, and Location is its only repeatable child.
			types[_altova_ti_altova_Entity] = new TypeInfo(
				binder,
				_altova_ni,
				"Entity",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_Entity,
				_altova_mil_altova_Entity,
				null,
				WhitespaceType.Unknown);
			// EventType allows three values. Matching goes through facetCheck_string_enumeration
			// against the strings as written here.
			types[_altova_ti_altova_EventType] = new TypeInfo(
				binder,
				_altova_ni,
				"EventType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_EventType,
				_altova_mil_altova_EventType,
				new FacetInfo[3] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DAILY", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WEEKLY", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MONTHLY", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// Incoterm holds 19 enumeration facets. Extending the list means changing both the
			// declared size in FacetInfo[19] and the initializers.
			types[_altova_ti_altova_Incoterm] = new TypeInfo(
				binder,
				_altova_ni,
				"Incoterm",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_Incoterm,
				_altova_mil_altova_Incoterm,
				new FacetInfo[19] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CFR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CIF", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CIP", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COL", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CPT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DAF", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DAP", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DAT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DDP", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DDU", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DEQ", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DES", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EXW", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FAS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FCA", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FOB", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "N_A", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PPA", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PPD", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_InvoiceAuthorizationStatus] = new TypeInfo(
				binder,
				_altova_ni,
				"InvoiceAuthorizationStatus",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_InvoiceAuthorizationStatus,
				_altova_mil_altova_InvoiceAuthorizationStatus,
				new FacetInfo[3] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AUTHORIZED", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "REJECTED", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PENDING", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_InvoiceStatus] = new TypeInfo(
				binder,
				_altova_ni,
				"InvoiceStatus",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_InvoiceStatus,
				_altova_mil_altova_InvoiceStatus,
				new FacetInfo[3] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ACTIVE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CANCELED", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// InvoiceType holds eight values, stored exactly as written with their underscores.
			types[_altova_ti_altova_InvoiceType] = new TypeInfo(
				binder,
				_altova_ni,
				"InvoiceType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_InvoiceType,
				_altova_mil_altova_InvoiceType,
				new FacetInfo[8] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "INVOICE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SCM_INVOICE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DEBIT_MEMO", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CREDIT_MEMO", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PROFORMA", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PARTIAL_DELIVERY", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "VIRTUAL_TRANSFERENCE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "REWORK", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// ItemType allows the one-letter values "P" and "M". PartModel's Type member reaches
			// it through the ItemTypeType wrapper at slot 115.
			types[_altova_ti_altova_ItemType] = new TypeInfo(
				binder,
				_altova_ni,
				"ItemType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_ItemType,
				_altova_mil_altova_ItemType,
				new FacetInfo[2] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// Location is complex with ten members, 28 to 37. LocationNumber is an attribute typed
			// anySimpleType, while Address, ISOCountry and the other fields go through wrappers 92
			// to 104.
			types[_altova_ti_altova_Location] = new TypeInfo(
				binder,
				_altova_ni,
				"Location",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_Location,
				_altova_mil_altova_Location,
				null,
				WhitespaceType.Unknown);
			// LocationType combines a length facet of 3 with nine enumeration values. Location's
			// Type member reaches it through LocationTypeType at slot 102.
			types[_altova_ti_altova_LocationType] = new TypeInfo(
				binder,
				_altova_ni,
				"LocationType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_LocationType,
				_altova_mil_altova_LocationType,
				new FacetInfo[10] {
					new FacetInfo(XsValidation.facetCheck_string_length, "length", "3", 3),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FOR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COM", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WDC", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CBW", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MIX", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TCL", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CLI", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SUP", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CUS", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// Log has one member, LogText, with bounds 0 and -1. Its text type is LogTextType2,
			// which allows up to 50 characters.
			types[_altova_ti_altova_Log] = new TypeInfo(
				binder,
				_altova_ni,
				"Log",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_Log,
				_altova_mil_altova_Log,
				null,
				WhitespaceType.Unknown);
			// LogMessage values may contain spaces, as two of the four entries do. Result's
			// Message member reaches this list through LogMessageType at slot 133.
			types[_altova_ti_altova_LogMessage] = new TypeInfo(
				binder,
				_altova_ni,
				"LogMessage",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_LogMessage,
				_altova_mil_altova_LogMessage,
				new FacetInfo[4] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ERROR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OK", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "USER PASSWORD NOT AUTHORIZED", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "XML NOT VALID", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// Measure pairs a Quantity attribute typed xs decimal (153) with a MeasureUnit child.
			types[_altova_ti_altova_Measure] = new TypeInfo(
				binder,
				_altova_ni,
				"Measure",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_Measure,
				_altova_mil_altova_Measure,
				null,
				WhitespaceType.Unknown);
			// MeasureType holds ten values and is the type of MeasureUnit's Type attribute,
			// members[43].
			types[_altova_ti_altova_MeasureType] = new TypeInfo(
				binder,
				_altova_ni,
				"MeasureType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_MeasureType,
				_altova_mil_altova_MeasureType,
				new FacetInfo[10] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "VOLUME", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OTHERS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LENGTH", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TIME", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CAPACITY", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SURFACE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// MeasureUnit has a required Name attribute and Type attribute, plus an ISOCode
			// attribute with bounds 0 and 1. Measure, Package2 CUM and PartModel PUM, CUM and TUM
			// all use it.
			types[_altova_ti_altova_MeasureUnit] = new TypeInfo(
				binder,
				_altova_ni,
				"MeasureUnit",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_MeasureUnit,
				_altova_mil_altova_MeasureUnit,
				null,
				WhitespaceType.Unknown);
			// MethodOfValuation holds seven enumeration values, each checked with
			// facetCheck_string_enumeration.
			types[_altova_ti_altova_MethodOfValuation] = new TypeInfo(
				binder,
				_altova_ni,
				"MethodOfValuation",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_MethodOfValuation,
				_altova_mil_altova_MethodOfValuation,
				new FacetInfo[7] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TVS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CV", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TV", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TVI", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "UPVS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RV", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LR", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// MinimumType allows the two values "UM" and "COST", derived like the others from xs
			// string.
			types[_altova_ti_altova_MinimumType] = new TypeInfo(
				binder,
				_altova_ni,
				"MinimumType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_MinimumType,
				_altova_mil_altova_MinimumType,
				new FacetInfo[2] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "UM", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COST", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_NotificationType] = new TypeInfo(
				binder,
				_altova_ni,
				"NotificationType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_NotificationType,
				_altova_mil_altova_NotificationType,
				new FacetInfo[4] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "INVITATION", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MESSAGE", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// OperationType allows the single letters "I" and "E".
			types[_altova_ti_altova_OperationType] = new TypeInfo(
				binder,
				_altova_ni,
				"OperationType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_OperationType,
				_altova_mil_altova_OperationType,
				new FacetInfo[2] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "I", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "E", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// OrderClassification also uses "M", like ItemType, but the two lists are independent
			// entries.
			types[_altova_ti_altova_OrderClassification] = new TypeInfo(
				binder,
				_altova_ni,
				"OrderClassification",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_OrderClassification,
				_altova_mil_altova_OrderClassification,
				new FacetInfo[2] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "S", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_OrderType] = new TypeInfo(
				binder,
				_altova_ni,
				"OrderType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_OrderType,
				_altova_mil_altova_OrderType,
				new FacetInfo[2] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OPEN", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// OwnType allows "OWN" and "THIRD_PARTIES".
			types[_altova_ti_altova_OwnType] = new TypeInfo(
				binder,
				_altova_ni,
				"OwnType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_OwnType,
				_altova_mil_altova_OwnType,
				new FacetInfo[2] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OWN", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "THIRD_PARTIES", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// This is Package2, named "Package". It is complex with 14 members, 44 to 57.
			// SupplierCustomer is a full Entity, and CompanyType3's Packages member uses this slot
			// with bounds 1 and -1.
			types[_altova_ti_altova_Package2] = new TypeInfo(
				binder,
				_altova_ni,
				"Package",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_Package2,
				_altova_mil_altova_Package2,
				null,
				WhitespaceType.Unknown);
			// Despite its name, PackageType is complex and derives from anyType. It holds the Code
			// and Active attributes and a repeatable Name of type Description.
			types[_altova_ti_altova_PackageType] = new TypeInfo(
				binder,
				_altova_ni,
				"PackageType",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_PackageType,
				_altova_mil_altova_PackageType,
				null,
				WhitespaceType.Unknown);
			// PackageUseType allows two values. Package2's UseType member reaches it through
			// PackageUseTypeType at slot 107.
			types[_altova_ti_altova_PackageUseType] = new TypeInfo(
				binder,
				_altova_ni,
				"PackageUseType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_PackageUseType,
				_altova_mil_altova_PackageUseType,
				new FacetInfo[2] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "REUSABLE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DISPOSABLE", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// PartModel is complex with 27 members, 61 to 87. Its RelateToModel member points at
			// this same slot.
			types[_altova_ti_altova_PartModel] = new TypeInfo(
				binder,
				_altova_ni,
				"PartModel",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_PartModel,
				_altova_mil_altova_PartModel,
				null,
				WhitespaceType.Unknown);
			// PaymentType combines a length facet of 1 with two one-letter values. Both the facet
			// text "1" and its number 1 state the same limit.
			types[_altova_ti_altova_PaymentType] = new TypeInfo(
				binder,
				_altova_ni,
				"PaymentType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_PaymentType,
				_altova_mil_altova_PaymentType,
				new FacetInfo[3] {
					new FacetInfo(XsValidation.facetCheck_string_length, "length", "1", 1),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "C", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// ReceptionCondition allows "GOOD" and "BAD".
			types[_altova_ti_altova_ReceptionCondition] = new TypeInfo(
				binder,
				_altova_ni,
				"ReceptionCondition",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_ReceptionCondition,
				_altova_mil_altova_ReceptionCondition,
				new FacetInfo[2] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "GOOD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BAD", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// RelationType allows "CLIENT" and "SUPPLIER". It is an entry separate from
			// TypeEntity, which also lists "SUPPLIER".
			types[_altova_ti_altova_RelationType] = new TypeInfo(
				binder,
				_altova_ni,
				"RelationType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_RelationType,
				_altova_mil_altova_RelationType,
				new FacetInfo[2] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CLIENT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// ReleaseOrderType holds three values in an array of declared size 3.
			types[_altova_ti_altova_ReleaseOrderType] = new TypeInfo(
				binder,
				_altova_ni,
				"ReleaseOrderType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_ReleaseOrderType,
				_altova_mil_altova_ReleaseOrderType,
				new FacetInfo[3] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PURCHASE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SALES", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RESHIPMENT", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// Result has a single member, Message, at 88. Package3 uses it as its optional Result
			// child.
			types[_altova_ti_altova_Result] = new TypeInfo(
				binder,
				_altova_ni,
				"Result",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_Result,
				_altova_mil_altova_Result,
				null,
				WhitespaceType.Unknown);
			// RouteType holds six enumeration values of three or four letters.
			types[_altova_ti_altova_RouteType] = new TypeInfo(
				binder,
				_altova_ni,
				"RouteType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_RouteType,
				_altova_mil_altova_RouteType,
				new FacetInfo[6] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DTD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DTPO", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DTPD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PTP", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "POTD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PDTD", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// ServiceClassification and ServiceType both list "OTHER", yet each checks against its
			// own list.
			types[_altova_ti_altova_ServiceClassification] = new TypeInfo(
				binder,
				_altova_ni,
				"ServiceClassification",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_ServiceClassification,
				_altova_mil_altova_ServiceClassification,
				new FacetInfo[3] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TAXES", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FEES", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// ServiceType holds six values, derived from xs string like the other enumerations.
			types[_altova_ti_altova_ServiceType] = new TypeInfo(
				binder,
				_altova_ni,
				"ServiceType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_ServiceType,
				_altova_mil_altova_ServiceType,
				new FacetInfo[6] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSPORT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "STORAGE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FINANCIAL", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// TransportServiceType has nine facets: a length facet of 3, then eight enumeration
			// entries. The length facet comes first in the array, as it does in DocumentType and
			// LocationType.
			types[_altova_ti_altova_TransportServiceType] = new TypeInfo(
				binder,
				_altova_ni,
				"TransportServiceType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_TransportServiceType,
				_altova_mil_altova_TransportServiceType,
				new FacetInfo[9] {
					new FacetInfo(XsValidation.facetCheck_string_length, "length", "3", 3),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COA", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COB", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "REG", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IAT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FLA", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IMP", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// TransportType holds 13 values, including "AIR", which ChargeType also lists in its
			// own separate array.
			types[_altova_ti_altova_TransportType] = new TypeInfo(
				binder,
				_altova_ni,
				"TransportType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_TransportType,
				_altova_mil_altova_TransportType,
				new FacetInfo[13] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AIR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SEA", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRUCK", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RAILROADER", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RAILROADER_DBLR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OTHERS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MAIL", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MULTIMODAL", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WAGON_RAILROADER", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PIPE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CABLES", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PIPELINES", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "UNDECLARED", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// TypeEntity holds eight values. Entity's Type member reaches it through
			// TypeEntityType at slot 86.
			types[_altova_ti_altova_TypeEntity] = new TypeInfo(
				binder,
				_altova_ni,
				"TypeEntity",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_TypeEntity,
				_altova_mil_altova_TypeEntity,
				new FacetInfo[8] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS_BROKER", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WAREHOUSE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMER", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COMPANY", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CARRIER", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER_CARRIER", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// TypeOfMaterial holds six four-letter values. PartModel's TypeOfMaterial member, with
			// bounds 0 and 1, reaches it through slot 120.
			types[_altova_ti_altova_TypeOfMaterial] = new TypeInfo(
				binder,
				_altova_ni,
				"TypeOfMaterial",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_TypeOfMaterial,
				_altova_mil_altova_TypeOfMaterial,
				new FacetInfo[6] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FERT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "HALB", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ZERS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ZFHM", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ZHIB", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ZROH", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// UpdateType holds four values, two of them shared by name with NotificationType.
			types[_altova_ti_altova_UpdateType] = new TypeInfo(
				binder,
				_altova_ni,
				"UpdateType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_UpdateType,
				_altova_mil_altova_UpdateType,
				new FacetInfo[4] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COWORKERS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BUSINESS_NETWORK", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// UsageType repeats four of MeasureType's values in its own list at slot 45.
			types[_altova_ti_altova_UsageType] = new TypeInfo(
				binder,
				_altova_ni,
				"UsageType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_UsageType,
				_altova_mil_altova_UsageType,
				new FacetInfo[4] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// VendorType's values use mixed case, "National" and "International", unlike the
			// upper-case lists above. They are stored exactly as written.
			types[_altova_ti_altova_VendorType] = new TypeInfo(
				binder,
				_altova_ni,
				"VendorType",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_VendorType,
				_altova_mil_altova_VendorType,
				new FacetInfo[2] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "National", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "International", 0),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// This is Package3, the second "Package". Because all five of its members have bounds
			// 0 and 1, an instance holding none of the sections still meets the recorded bounds.
			types[_altova_ti_altova_Package3] = new TypeInfo(
				binder,
				_altova_ni,
				"Package",
				0,	// no baseType
				_altova_mif_altova_Package3,
				_altova_mil_altova_Package3,
				null,
				WhitespaceType.Unknown);
			// EntitiesType has an empty name. It holds Company, typed CompanyType (49), with
			// bounds 1 and -1, and Log with bounds 0 and -1.
			types[_altova_ti_altova_EntitiesType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_EntitiesType,
				_altova_mil_altova_EntitiesType,
				null,
				WhitespaceType.Unknown);
			// CompanyType has an optional CompanyNumber attribute typed anySimpleType, a required
			// and repeatable Entity child, and Log.
			types[_altova_ti_altova_CompanyType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_CompanyType,
				_altova_mil_altova_CompanyType,
				null,
				WhitespaceType.Unknown);
			// LocationsType mirrors EntitiesType, but its Company member is typed CompanyType2
			// (51).
			types[_altova_ti_altova_LocationsType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_LocationsType,
				_altova_mil_altova_LocationsType,
				null,
				WhitespaceType.Unknown);
			// CompanyType2 requires both the ParentCompanyNumber and CompanyNumber attributes, and
			// at least one Location.
			types[_altova_ti_altova_CompanyType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_CompanyType2,
				_altova_mil_altova_CompanyType2,
				null,
				WhitespaceType.Unknown);
			// PackageSettingsType's Company member is typed CompanyType3 (53), the entry that
			// holds the Packages list.
			types[_altova_ti_altova_PackageSettingsType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_PackageSettingsType,
				_altova_mil_altova_PackageSettingsType,
				null,
				WhitespaceType.Unknown);
			// CompanyType3 holds a required CompanyNumber attribute and Packages, typed Package2,
			// with bounds 1 and -1.
			types[_altova_ti_altova_CompanyType3] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_CompanyType3,
				_altova_mil_altova_CompanyType3,
				null,
				WhitespaceType.Unknown);
			// PartsModelsType's Log member is typed anyType (146), while the matching Log members
			// of its sibling types are typed Log (16). Readers of this entry therefore get the
			// generic description, not the LogText member.
			types[_altova_ti_altova_PartsModelsType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_PartsModelsType,
				_altova_mil_altova_PartsModelsType,
				null,
				WhitespaceType.Unknown);
			// CompanyType4 holds CompanyNumber and a repeatable PartModel. Its Log member is typed
			// anyType, like the one in PartsModelsType.
			types[_altova_ti_altova_CompanyType4] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_anyType,
				_altova_mif_altova_CompanyType4,
				_altova_mil_altova_CompanyType4,
				null,
				WhitespaceType.Unknown);
			// CorporateNumberType is the first wrapper. It has no base and no facets, but it does
			// pass a formatter. Its one member is members[115], the nameless IsAttribute entry
			// typed CorporateNumberType2.
			types[_altova_ti_altova_CorporateNumberType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_CorporateNumberType,
				_altova_mil_altova_CorporateNumberType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// CorporateNumberType2 derives from xs string with a maxLength of 50. The facet's text
			// "50" and its number 50 must agree.
			types[_altova_ti_altova_CorporateNumberType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_CorporateNumberType2,
				_altova_mil_altova_CorporateNumberType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// CompanyNameType wraps CompanyNameType2 through members[116].
			types[_altova_ti_altova_CompanyNameType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_CompanyNameType,
				_altova_mil_altova_CompanyNameType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// CompanyNameType2 allows up to 255 characters. Entity's CompanyName reaches it
			// through the wrapper at slot 58.
			types[_altova_ti_altova_CompanyNameType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_CompanyNameType2,
				_altova_mil_altova_CompanyNameType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "255", 255) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// AddressType wraps AddressType2. Location uses a separate pair, AddressType3 and
			// AddressType4, with the same 255 limit.
			types[_altova_ti_altova_AddressType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_AddressType,
				_altova_mil_altova_AddressType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_AddressType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_AddressType2,
				_altova_mil_altova_AddressType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "255", 255) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOCountryType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_ISOCountryType,
				_altova_mil_altova_ISOCountryType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOCountryType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_ISOCountryType2,
				_altova_mil_altova_ISOCountryType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "2", 2) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOStateType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_ISOStateType,
				_altova_mil_altova_ISOStateType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOStateType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_ISOStateType2,
				_altova_mil_altova_ISOStateType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "4", 4) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOCityType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_ISOCityType,
				_altova_mil_altova_ISOCityType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// ISOCityType2 allows up to 5 characters. The Location counterpart at slot 99 repeats
			// the limit in its own entry.
			types[_altova_ti_altova_ISOCityType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_ISOCityType2,
				_altova_mil_altova_ISOCityType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "5", 5) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ZIPCodeType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_ZIPCodeType,
				_altova_mil_altova_ZIPCodeType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// ZIPCodeType2 allows up to 10 characters, and ShortNameType2 and HTSPlantType2 share
			// that figure.
			types[_altova_ti_altova_ZIPCodeType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_ZIPCodeType2,
				_altova_mil_altova_ZIPCodeType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "10", 10) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_PhoneNumber1Type] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_PhoneNumber1Type,
				_altova_mil_altova_PhoneNumber1Type,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// PhoneNumber1Type2 and PhoneNumber2Type2 each allow up to 20 characters, but they are
			// separate slots, 71 and 73.
			types[_altova_ti_altova_PhoneNumber1Type2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_PhoneNumber1Type2,
				_altova_mil_altova_PhoneNumber1Type2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "20", 20) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_PhoneNumber2Type] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_PhoneNumber2Type,
				_altova_mil_altova_PhoneNumber2Type,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_PhoneNumber2Type2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_PhoneNumber2Type2,
				_altova_mil_altova_PhoneNumber2Type2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "20", 20) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_FaxType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_FaxType,
				_altova_mil_altova_FaxType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// FaxType2 allows up to 30 characters, more than the two phone restrictions.
			types[_altova_ti_altova_FaxType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_FaxType2,
				_altova_mil_altova_FaxType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "30", 30) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_TaxidType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_TaxidType,
				_altova_mil_altova_TaxidType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// TaxidType2 allows up to 17 characters.
			types[_altova_ti_altova_TaxidType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_TaxidType2,
				_altova_mil_altova_TaxidType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "17", 17) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_UrlType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_UrlType,
				_altova_mil_altova_UrlType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_UrlType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_UrlType2,
				_altova_mil_altova_UrlType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_UrllogoType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_UrllogoType,
				_altova_mil_altova_UrllogoType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_UrllogoType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_UrllogoType2,
				_altova_mil_altova_UrllogoType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "255", 255) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_eMailType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_eMailType,
				_altova_mil_altova_eMailType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// eMailType2 caps the value at 40 characters.
			types[_altova_ti_altova_eMailType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_eMailType2,
				_altova_mil_altova_eMailType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "40", 40) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ContactNameType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_ContactNameType,
				_altova_mil_altova_ContactNameType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// ContactNameType2 allows up to 100 characters.
			types[_altova_ti_altova_ContactNameType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_ContactNameType2,
				_altova_mil_altova_ContactNameType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "100", 100) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// TypeEntityType has no numbered restriction. Its one member, members[130], is typed
			// TypeEntity at slot 42, so Entity's Type is limited to that eight-value list.
			types[_altova_ti_altova_TypeEntityType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_TypeEntityType,
				_altova_mil_altova_TypeEntityType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ShortNameType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_ShortNameType,
				_altova_mil_altova_ShortNameType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ShortNameType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_ShortNameType2,
				_altova_mil_altova_ShortNameType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "10", 10) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// CompanyKindType forwards to the CompanyKind enumeration at slot 1 through
			// members[132]. Entity's BusinessOrderType member uses this wrapper.
			types[_altova_ti_altova_CompanyKindType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_CompanyKindType,
				_altova_mil_altova_CompanyKindType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// DescriptionType wraps DescriptionType2, which allows up to 255 characters.
			// Location's Description uses it, while PartModel's Description uses the complex
			// Description type.
			types[_altova_ti_altova_DescriptionType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_DescriptionType,
				_altova_mil_altova_DescriptionType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_DescriptionType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_DescriptionType2,
				_altova_mil_altova_DescriptionType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "255", 255) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_AddressType3] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_AddressType3,
				_altova_mil_altova_AddressType3,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_AddressType4] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_AddressType4,
				_altova_mil_altova_AddressType4,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "255", 255) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOCountryType3] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_ISOCountryType3,
				_altova_mil_altova_ISOCountryType3,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOCountryType4] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_ISOCountryType4,
				_altova_mil_altova_ISOCountryType4,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "2", 2) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOStateType3] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_ISOStateType3,
				_altova_mil_altova_ISOStateType3,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOStateType4] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_ISOStateType4,
				_altova_mil_altova_ISOStateType4,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "4", 4) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOCityType3] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_ISOCityType3,
				_altova_mil_altova_ISOCityType3,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOCityType4] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_ISOCityType4,
				_altova_mil_altova_ISOCityType4,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "5", 5) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ZIPCodeType3] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_ZIPCodeType3,
				_altova_mil_altova_ZIPCodeType3,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ZIPCodeType4] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_ZIPCodeType4,
				_altova_mil_altova_ZIPCodeType4,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "10", 10) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// LocationTypeType forwards to LocationType at slot 15, so Location's Type carries
			// both the length-3 check and the nine values.
			types[_altova_ti_altova_LocationTypeType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_LocationTypeType,
				_altova_mil_altova_LocationTypeType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_DefaultType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_DefaultType,
				_altova_mil_altova_DefaultType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// DefaultType2 derives from xs boolean (149) and has no facets. Location's Default
			// member reaches it through DefaultType at slot 103.
			types[_altova_ti_altova_DefaultType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_boolean,
				_altova_mif_altova_DefaultType2,
				_altova_mil_altova_DefaultType2,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// LogTextType wraps LogTextType2, which allows up to 50 characters.
			types[_altova_ti_altova_LogTextType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_LogTextType,
				_altova_mil_altova_LogTextType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_LogTextType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_LogTextType2,
				_altova_mil_altova_LogTextType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// PackageUseTypeType forwards to PackageUseType at slot 30.
			types[_altova_ti_altova_PackageUseTypeType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_PackageUseTypeType,
				_altova_mil_altova_PackageUseTypeType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_CapacityType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_CapacityType,
				_altova_mil_altova_CapacityType,
				null,
				WhitespaceType.Unknown,
				Xs.DecimalFormatter);
			// CapacityType2 derives from xs decimal (153) with no facets, so any value valid for
			// decimal is recorded as allowed.
			types[_altova_ti_altova_CapacityType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_decimal2,
				_altova_mif_altova_CapacityType2,
				_altova_mil_altova_CapacityType2,
				null,
				WhitespaceType.Unknown,
				Xs.DecimalFormatter);
			types[_altova_ti_altova_ActiveType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_ActiveType,
				_altova_mil_altova_ActiveType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// ActiveType2 derives from xs boolean. Only Package2's Active member goes through this
			// pair, while Entity, Location and PartModel use xs booleanType at slot 180.
			types[_altova_ti_altova_ActiveType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_boolean,
				_altova_mif_altova_ActiveType2,
				_altova_mil_altova_ActiveType2,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// CodeType allows up to 3 characters and is used directly by PackageType's Code
			// attribute, members[58].
			types[_altova_ti_altova_CodeType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_CodeType,
				_altova_mil_altova_CodeType,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "3", 3) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_CompanyPartNumberType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_CompanyPartNumberType,
				_altova_mil_altova_CompanyPartNumberType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// With minLength 1 and maxLength 50, a CompanyPartNumber must be 1 to 50 characters
			// long. An empty value fails the minLength check.
			types[_altova_ti_altova_CompanyPartNumberType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_CompanyPartNumberType2,
				_altova_mil_altova_CompanyPartNumberType2,
				new FacetInfo[2] {
					new FacetInfo(XsValidation.facetCheck_string_minLength, "minLength", "1", 1),
					new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50),
				},
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// ItemTypeType forwards to ItemType at slot 13 for PartModel's Type member.
			types[_altova_ti_altova_ItemTypeType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_ItemTypeType,
				_altova_mil_altova_ItemTypeType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ISOCountryType5] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_ISOCountryType5,
				_altova_mil_altova_ISOCountryType5,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// ISOCountryType6 requires exactly 2 characters, so "M" fails where ISOCountryType2
			// would accept it. PartModel's ISOCountry reaches it through slot 116.
			types[_altova_ti_altova_ISOCountryType6] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_ISOCountryType6,
				_altova_mil_altova_ISOCountryType6,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_length, "length", "2", 2) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_HTSPlantType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_HTSPlantType,
				_altova_mil_altova_HTSPlantType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// HTSPlantType2 allows up to 10 characters for PartModel's HTSPlant member.
			types[_altova_ti_altova_HTSPlantType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_HTSPlantType2,
				_altova_mil_altova_HTSPlantType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "10", 10) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_TypeOfMaterialType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_TypeOfMaterialType,
				_altova_mil_altova_TypeOfMaterialType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_SerialNumberType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_SerialNumberType,
				_altova_mil_altova_SerialNumberType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// SerialNumberType2 allows 50 characters. PartModel's SerialNumber member, with bounds
			// 0 and 1, reaches it through slot 121.
			types[_altova_ti_altova_SerialNumberType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_SerialNumberType2,
				_altova_mil_altova_SerialNumberType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_ProjectNameType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_ProjectNameType,
				_altova_mil_altova_ProjectNameType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// ProjectNameType2, GroupNameType2, FamilyNameType2 and CriticalLevelType2 each allow
			// 255 characters in their own slots, 124, 126, 128 and 130.
			types[_altova_ti_altova_ProjectNameType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_ProjectNameType2,
				_altova_mil_altova_ProjectNameType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "255", 255) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_GroupNameType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_GroupNameType,
				_altova_mil_altova_GroupNameType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_GroupNameType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_GroupNameType2,
				_altova_mil_altova_GroupNameType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "255", 255) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_FamilyNameType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_FamilyNameType,
				_altova_mil_altova_FamilyNameType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_FamilyNameType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_FamilyNameType2,
				_altova_mil_altova_FamilyNameType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "255", 255) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_CriticalLevelType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_CriticalLevelType,
				_altova_mil_altova_CriticalLevelType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_altova_CriticalLevelType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_string2,
				_altova_mif_altova_CriticalLevelType2,
				_altova_mil_altova_CriticalLevelType2,
				new FacetInfo[1] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "255", 255) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// ToleranceType wraps the decimal restriction ToleranceType2 and so passes
			// DecimalFormatter.
			types[_altova_ti_altova_ToleranceType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_ToleranceType,
				_altova_mil_altova_ToleranceType,
				null,
				WhitespaceType.Unknown,
				Xs.DecimalFormatter);
			// ToleranceType2 derives from decimal with four facets, each with a null check, so
			// this table attaches no check function to them. With totalDigits 5 and fractionDigits
			// 2, for example, "12.34" uses 4 digits, 2 of them after the point.
			types[_altova_ti_altova_ToleranceType2] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				_altova_ti_xs_altova_decimal2,
				_altova_mif_altova_ToleranceType2,
				_altova_mil_altova_ToleranceType2,
				new FacetInfo[4] {
					new FacetInfo(null, "totalDigits", "5", 5),
					new FacetInfo(null, "fractionDigits", "2", 2),
					new FacetInfo(null, "minInclusive", "0", 0),
					new FacetInfo(null, "maxInclusive", "100", 0),
				},
				WhitespaceType.Unknown,
				Xs.DecimalFormatter);
			// LogMessageType forwards to the LogMessage enumeration at slot 17. It is the last
			// local slot, 133.
			types[_altova_ti_altova_LogMessageType] = new TypeInfo(
				binder,
				_altova_ni,
				"",
				0,	// no baseType
				_altova_mif_altova_LogMessageType,
				_altova_mil_altova_LogMessageType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// ENTITIES is the first xs entry, slot 134, in namespace 1. It derives from
			// anySimpleType (145) and records collapse both as a facet and as
			// WhitespaceType.Collapse, plus a minLength facet of 1.
			types[_altova_ti_xs_altova_ENTITIES] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"ENTITIES",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_ENTITIES,
				_altova_mil_xs_altova_ENTITIES,
				new FacetInfo[2] {
					new FacetInfo(null, "whitespace", "collapse", 0),
					new FacetInfo(null, "minLength", "1", 1),
				},
				WhitespaceType.Collapse,
				Xs.AnySimpleTypeFormatter);
			// ENTITY, ID and IDREF each derive from NCName (139) and add no facets of their own.
			types[_altova_ti_xs_altova_ENTITY] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"ENTITY",
				_altova_ti_xs_altova_NCName,
				_altova_mif_xs_altova_ENTITY,
				_altova_mil_xs_altova_ENTITY,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_ID] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"ID",
				_altova_ti_xs_altova_NCName,
				_altova_mif_xs_altova_ID,
				_altova_mil_xs_altova_ID,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_IDREF] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"IDREF",
				_altova_ti_xs_altova_NCName,
				_altova_mif_xs_altova_IDREF,
				_altova_mil_xs_altova_IDREF,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// IDREFS has the same shape as ENTITIES: it derives from anySimpleType, collapses
			// whitespace and has a minLength of 1.
			types[_altova_ti_xs_altova_IDREFS] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"IDREFS",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_IDREFS,
				_altova_mil_xs_altova_IDREFS,
				new FacetInfo[2] {
					new FacetInfo(null, "whitespace", "collapse", 0),
					new FacetInfo(null, "minLength", "1", 1),
				},
				WhitespaceType.Collapse,
				Xs.AnySimpleTypeFormatter);
			// NCName derives from Name (143). Its pattern allows a name-start character other than
			// a colon, then name characters other than a colon.
			types[_altova_ti_xs_altova_NCName] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"NCName",
				_altova_ti_xs_altova_Name,
				_altova_mif_xs_altova_NCName,
				_altova_mil_xs_altova_NCName,
				new FacetInfo[1] { new FacetInfo(null, "pattern", "[\\i-[:]][\\c-[:]]*", 0) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// NMTOKEN derives from token (175). The pattern \c+ requires at least one name
			// character.
			types[_altova_ti_xs_altova_NMTOKEN] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"NMTOKEN",
				_altova_ti_xs_altova_token,
				_altova_mif_xs_altova_NMTOKEN,
				_altova_mil_xs_altova_NMTOKEN,
				new FacetInfo[1] { new FacetInfo(null, "pattern", "\\c+", 0) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_NMTOKENS] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"NMTOKENS",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_NMTOKENS,
				_altova_mil_xs_altova_NMTOKENS,
				new FacetInfo[4] {
					new FacetInfo(null, "whitespace", "collapse", 0),
					new FacetInfo(null, "minLength", "1", 1),
					new FacetInfo(null, "pattern", "\\c+", 0),
					new FacetInfo(null, "pattern", "\\c+", 0),
				},
				WhitespaceType.Collapse,
				Xs.AnySimpleTypeFormatter);
			// NOTATION and QName both derive directly from anySimpleType and collapse whitespace.
			types[_altova_ti_xs_altova_NOTATION] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"NOTATION",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_NOTATION,
				_altova_mil_xs_altova_NOTATION,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "collapse", 0) },
				WhitespaceType.Collapse,
				Xs.AnySimpleTypeFormatter);
			// Name derives from token. Its pattern allows one name-start character followed by any
			// number of name characters.
			types[_altova_ti_xs_altova_Name] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"Name",
				_altova_ti_xs_altova_token,
				_altova_mif_xs_altova_Name,
				_altova_mil_xs_altova_Name,
				new FacetInfo[1] { new FacetInfo(null, "pattern", "\\i\\c*", 0) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_QName] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"QName",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_QName,
				_altova_mil_xs_altova_QName,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "collapse", 0) },
				WhitespaceType.Collapse,
				Xs.AnySimpleTypeFormatter);
			// anySimpleType has no base and no facets. Each built-in simple type here traces back
			// to it.
			types[_altova_ti_xs_altova_anySimpleType] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"anySimpleType",
				0,	// no baseType
				_altova_mif_xs_altova_anySimpleType,
				_altova_mil_xs_altova_anySimpleType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// anyType has no base. It owns members[157], the nameless attribute-flagged entry
			// typed anySimpleType with bounds 0 and -1.
			types[_altova_ti_xs_altova_anyType] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"anyType",
				0,	// no baseType
				_altova_mif_xs_altova_anyType,
				_altova_mil_xs_altova_anyType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// anyURI and base64Binary both derive from anySimpleType with collapse, and both pass
			// AnySimpleTypeFormatter.
			types[_altova_ti_xs_altova_anyURI] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"anyURI",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_anyURI,
				_altova_mil_xs_altova_anyURI,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "collapse", 0) },
				WhitespaceType.Collapse,
				Xs.AnySimpleTypeFormatter);
			types[_altova_ti_xs_altova_base64Binary] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"base64Binary",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_base64Binary,
				_altova_mil_xs_altova_base64Binary,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "collapse", 0) },
				WhitespaceType.Collapse,
				Xs.AnySimpleTypeFormatter);
			// xs boolean (149) is the base of DefaultType2 and ActiveType2, and the type of
			// PackageType's Active attribute and of booleanType's member.
			types[_altova_ti_xs_altova_boolean] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"boolean",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_boolean,
				_altova_mil_xs_altova_boolean,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "collapse", 0) },
				WhitespaceType.Collapse,
				Xs.AnySimpleTypeFormatter);
			// byte sits at the bottom of a chain: byte 150, short 172, int 163, long 166, integer
			// 164, decimal 153. Each step narrows the range. Bound values live in the text, here
			// "-128" and "127", while the number slot holds 0.
			types[_altova_ti_xs_altova_byte2] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"byte",
				_altova_ti_xs_altova_short2,
				_altova_mif_xs_altova_byte2,
				_altova_mil_xs_altova_byte2,
				new FacetInfo[2] {
					new FacetInfo(null, "minInclusive", "-128", 0),
					new FacetInfo(null, "maxInclusive", "127", 0),
				},
				WhitespaceType.Unknown,
				Xs.IntegerFormatter);
			// date uses DateFormatter. The nameless dateType at slot 182 wraps it for Package2's
			// InitialDate and EndDate.
			types[_altova_ti_xs_altova_date] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"date",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_date,
				_altova_mil_xs_altova_date,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "collapse", 0) },
				WhitespaceType.Collapse,
				Xs.DateFormatter);
			// dateTime, duration and time each pass their own formatter, unlike the string-like
			// types.
			types[_altova_ti_xs_altova_dateTime] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"dateTime",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_dateTime,
				_altova_mil_xs_altova_dateTime,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "collapse", 0) },
				WhitespaceType.Collapse,
				Xs.DateTimeFormatter);
			// decimal derives from anySimpleType with collapse. It is the root of the numeric
			// chain and the base of CapacityType2 and ToleranceType2.
			types[_altova_ti_xs_altova_decimal2] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"decimal",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_decimal2,
				_altova_mil_xs_altova_decimal2,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "collapse", 0) },
				WhitespaceType.Collapse,
				Xs.DecimalFormatter);
			// double and float both pass DoubleFormatter, although they are separate slots, 154
			// and 156.
			types[_altova_ti_xs_altova_double2] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"double",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_double2,
				_altova_mil_xs_altova_double2,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "collapse", 0) },
				WhitespaceType.Collapse,
				Xs.DoubleFormatter);
			types[_altova_ti_xs_altova_duration] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"duration",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_duration,
				_altova_mil_xs_altova_duration,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "collapse", 0) },
				WhitespaceType.Collapse,
				Xs.DurationFormatter);
			types[_altova_ti_xs_altova_float2] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"float",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_float2,
				_altova_mil_xs_altova_float2,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "collapse", 0) },
				WhitespaceType.Collapse,
				Xs.DoubleFormatter);
			// gDay, gMonth, gMonthDay, gYear and gYearMonth each collapse whitespace and pass a
			// formatter of their own.
			types[_altova_ti_xs_altova_gDay] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"gDay",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_gDay,
				_altova_mil_xs_altova_gDay,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "collapse", 0) },
				WhitespaceType.Collapse,
				Xs.GDayFormatter);
			types[_altova_ti_xs_altova_gMonth] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"gMonth",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_gMonth,
				_altova_mil_xs_altova_gMonth,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "collapse", 0) },
				WhitespaceType.Collapse,
				Xs.GMonthFormatter);
			types[_altova_ti_xs_altova_gMonthDay] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"gMonthDay",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_gMonthDay,
				_altova_mil_xs_altova_gMonthDay,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "collapse", 0) },
				WhitespaceType.Collapse,
				Xs.GMonthDayFormatter);
			types[_altova_ti_xs_altova_gYear] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"gYear",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_gYear,
				_altova_mil_xs_altova_gYear,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "collapse", 0) },
				WhitespaceType.Collapse,
				Xs.GYearFormatter);
			types[_altova_ti_xs_altova_gYearMonth] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"gYearMonth",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_gYearMonth,
				_altova_mil_xs_altova_gYearMonth,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "collapse", 0) },
				WhitespaceType.Collapse,
				Xs.GYearMonthFormatter);
			// hexBinary passes HexBinaryFormatter, whereas base64Binary passes the generic
			// formatter.
			types[_altova_ti_xs_altova_hexBinary] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"hexBinary",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_hexBinary,
				_altova_mil_xs_altova_hexBinary,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "collapse", 0) },
				WhitespaceType.Collapse,
				Xs.HexBinaryFormatter);
			// int narrows long to the 32-bit signed range given as text, and passes
			// IntegerFormatter.
			types[_altova_ti_xs_altova_int2] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"int",
				_altova_ti_xs_altova_long2,
				_altova_mif_xs_altova_int2,
				_altova_mil_xs_altova_int2,
				new FacetInfo[2] {
					new FacetInfo(null, "minInclusive", "-2147483648", 0),
					new FacetInfo(null, "maxInclusive", "2147483647", 0),
				},
				WhitespaceType.Unknown,
				Xs.IntegerFormatter);
			// integer narrows decimal with fractionDigits 0 and a pattern allowing an optional
			// sign and then digits. So "+42" matches the pattern and "4.0" does not. It passes
			// DecimalFormatter.
			types[_altova_ti_xs_altova_integer] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"integer",
				_altova_ti_xs_altova_decimal2,
				_altova_mif_xs_altova_integer,
				_altova_mil_xs_altova_integer,
				new FacetInfo[2] {
					new FacetInfo(null, "fractionDigits", "0", 0),
					new FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0),
				},
				WhitespaceType.Unknown,
				Xs.DecimalFormatter);
			// language derives from token. Its pattern allows groups of one to eight letters, with
			// later groups after a hyphen that may also contain digits.
			types[_altova_ti_xs_altova_language] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"language",
				_altova_ti_xs_altova_token,
				_altova_mif_xs_altova_language,
				_altova_mil_xs_altova_language,
				new FacetInfo[1] { new FacetInfo(null, "pattern", "[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*", 0) },
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// long narrows integer to the 64-bit signed range and passes IntegerFormatter.
			types[_altova_ti_xs_altova_long2] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"long",
				_altova_ti_xs_altova_integer,
				_altova_mif_xs_altova_long2,
				_altova_mil_xs_altova_long2,
				new FacetInfo[2] {
					new FacetInfo(null, "minInclusive", "-9223372036854775808", 0),
					new FacetInfo(null, "maxInclusive", "9223372036854775807", 0),
				},
				WhitespaceType.Unknown,
				Xs.IntegerFormatter);
			// negativeInteger derives from nonPositiveInteger (169) and lowers the maximum to
			// "-1".
			types[_altova_ti_xs_altova_negativeInteger] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"negativeInteger",
				_altova_ti_xs_altova_nonPositiveInteger,
				_altova_mif_xs_altova_negativeInteger,
				_altova_mil_xs_altova_negativeInteger,
				new FacetInfo[1] { new FacetInfo(null, "maxInclusive", "-1", 0) },
				WhitespaceType.Unknown,
				Xs.DecimalFormatter);
			// nonNegativeInteger sets its minimum to "0". It is the base of positiveInteger and
			// unsignedLong.
			types[_altova_ti_xs_altova_nonNegativeInteger] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"nonNegativeInteger",
				_altova_ti_xs_altova_integer,
				_altova_mif_xs_altova_nonNegativeInteger,
				_altova_mil_xs_altova_nonNegativeInteger,
				new FacetInfo[1] { new FacetInfo(null, "minInclusive", "0", 0) },
				WhitespaceType.Unknown,
				Xs.DecimalFormatter);
			types[_altova_ti_xs_altova_nonPositiveInteger] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"nonPositiveInteger",
				_altova_ti_xs_altova_integer,
				_altova_mif_xs_altova_nonPositiveInteger,
				_altova_mil_xs_altova_nonPositiveInteger,
				new FacetInfo[1] { new FacetInfo(null, "maxInclusive", "0", 0) },
				WhitespaceType.Unknown,
				Xs.DecimalFormatter);
			// normalizedString uses Replace and sits in the string chain between string (Preserve)
			// and token (Collapse): string 173, normalizedString 170, token 175, Name 143, NCName
			// 139.
			types[_altova_ti_xs_altova_normalizedString] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"normalizedString",
				_altova_ti_xs_altova_string2,
				_altova_mif_xs_altova_normalizedString,
				_altova_mil_xs_altova_normalizedString,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "replace", 0) },
				WhitespaceType.Replace,
				Xs.AnySimpleTypeFormatter);
			// positiveInteger raises nonNegativeInteger's minimum to "1".
			types[_altova_ti_xs_altova_positiveInteger] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"positiveInteger",
				_altova_ti_xs_altova_nonNegativeInteger,
				_altova_mif_xs_altova_positiveInteger,
				_altova_mil_xs_altova_positiveInteger,
				new FacetInfo[1] { new FacetInfo(null, "minInclusive", "1", 0) },
				WhitespaceType.Unknown,
				Xs.DecimalFormatter);
			types[_altova_ti_xs_altova_short2] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"short",
				_altova_ti_xs_altova_int2,
				_altova_mif_xs_altova_short2,
				_altova_mil_xs_altova_short2,
				new FacetInfo[2] {
					new FacetInfo(null, "minInclusive", "-32768", 0),
					new FacetInfo(null, "maxInclusive", "32767", 0),
				},
				WhitespaceType.Unknown,
				Xs.IntegerFormatter);
			// xs string, slot 173, uses Preserve. Most local restrictions and enumerations name it
			// as their base.
			types[_altova_ti_xs_altova_string2] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"string",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_string2,
				_altova_mil_xs_altova_string2,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "preserve", 0) },
				WhitespaceType.Preserve,
				Xs.AnySimpleTypeFormatter);
			// time derives from anySimpleType with collapse and passes TimeFormatter.
			types[_altova_ti_xs_altova_time] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"time",
				_altova_ti_xs_altova_anySimpleType,
				_altova_mif_xs_altova_time,
				_altova_mil_xs_altova_time,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "collapse", 0) },
				WhitespaceType.Collapse,
				Xs.TimeFormatter);
			// token derives from normalizedString and tightens whitespace handling to Collapse.
			types[_altova_ti_xs_altova_token] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"token",
				_altova_ti_xs_altova_normalizedString,
				_altova_mif_xs_altova_token,
				_altova_mil_xs_altova_token,
				new FacetInfo[1] { new FacetInfo(null, "whitespace", "collapse", 0) },
				WhitespaceType.Collapse,
				Xs.AnySimpleTypeFormatter);
			// unsignedByte sets its maximum to "255" and derives from unsignedShort (179).
			types[_altova_ti_xs_altova_unsignedByte] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"unsignedByte",
				_altova_ti_xs_altova_unsignedShort,
				_altova_mif_xs_altova_unsignedByte,
				_altova_mil_xs_altova_unsignedByte,
				new FacetInfo[1] { new FacetInfo(null, "maxInclusive", "255", 0) },
				WhitespaceType.Unknown,
				Xs.IntegerFormatter);
			types[_altova_ti_xs_altova_unsignedInt] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"unsignedInt",
				_altova_ti_xs_altova_unsignedLong,
				_altova_mif_xs_altova_unsignedInt,
				_altova_mil_xs_altova_unsignedInt,
				new FacetInfo[1] { new FacetInfo(null, "maxInclusive", "4294967295", 0) },
				WhitespaceType.Unknown,
				Xs.IntegerFormatter);
			// unsignedLong derives from nonNegativeInteger. The unsigned chain runs unsignedByte
			// 176, unsignedShort 179, unsignedInt 177, unsignedLong 178, nonNegativeInteger 168,
			// integer 164.
			types[_altova_ti_xs_altova_unsignedLong] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"unsignedLong",
				_altova_ti_xs_altova_nonNegativeInteger,
				_altova_mif_xs_altova_unsignedLong,
				_altova_mil_xs_altova_unsignedLong,
				new FacetInfo[1] { new FacetInfo(null, "maxInclusive", "18446744073709551615", 0) },
				WhitespaceType.Unknown,
				Xs.IntegerFormatter);
			types[_altova_ti_xs_altova_unsignedShort] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"unsignedShort",
				_altova_ti_xs_altova_unsignedInt,
				_altova_mif_xs_altova_unsignedShort,
				_altova_mil_xs_altova_unsignedShort,
				new FacetInfo[1] { new FacetInfo(null, "maxInclusive", "65535", 0) },
				WhitespaceType.Unknown,
				Xs.IntegerFormatter);
			// booleanType is nameless, lives in the xs namespace and has no base. Its one member,
			// members[158], is typed xs boolean. Entity, Location and PartModel flags use this
			// entry.
			types[_altova_ti_xs_altova_booleanType] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"",
				0,	// no baseType
				_altova_mif_xs_altova_booleanType,
				_altova_mil_xs_altova_booleanType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// integerType passes DecimalFormatter, and its member points at xs integer. Package2's
			// SettingNumber and Level are typed with it.
			types[_altova_ti_xs_altova_integerType] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"",
				0,	// no baseType
				_altova_mif_xs_altova_integerType,
				_altova_mil_xs_altova_integerType,
				null,
				WhitespaceType.Unknown,
				Xs.DecimalFormatter);
			// dateType's member, members[160], is typed xs date, and the entry passes
			// DateFormatter.
			types[_altova_ti_xs_altova_dateType] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"",
				0,	// no baseType
				_altova_mif_xs_altova_dateType,
				_altova_mil_xs_altova_dateType,
				null,
				WhitespaceType.Unknown,
				Xs.DateFormatter);
			// stringType's member, members[161], is typed xs string. Package2's SKU and
			// PartModel's ECCN use it.
			types[_altova_ti_xs_altova_stringType] = new TypeInfo(
				binder,
				_altova_ni_xs,
				"",
				0,	// no baseType
				_altova_mif_xs_altova_stringType,
				_altova_mil_xs_altova_stringType,
				null,
				WhitespaceType.Unknown,
				Xs.AnySimpleTypeFormatter);
			// The 162 entries must follow the member numbers assigned above, one for one. Each
			// gives a name, the owning type slot, the member type slot, flags, and lower and upper
			// bounds. For example, entry 7 has owner 7, Entity, and type 173, xs string. Child
			// elements use MemberFlags.None and attributes use IsAttribute.
			members = new MemberInfo[162] {
				new MemberInfo(binder, "", "Company", _altova_ti_altova_CompanyLocation, _altova_ti_altova_Entity, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Location", _altova_ti_altova_CompanyLocation, _altova_ti_altova_Location, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "DisplayDescription", _altova_ti_altova_Description, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "Culture", _altova_ti_altova_Description, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "Width", _altova_ti_altova_Dimension, _altova_ti_altova_Measure, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Height", _altova_ti_altova_Dimension, _altova_ti_altova_Measure, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Length", _altova_ti_altova_Dimension, _altova_ti_altova_Measure, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "CompanyNumber", _altova_ti_altova_Entity, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "CorporateNumber", _altova_ti_altova_Entity, _altova_ti_altova_CorporateNumberType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "CompanyName", _altova_ti_altova_Entity, _altova_ti_altova_CompanyNameType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Address", _altova_ti_altova_Entity, _altova_ti_altova_AddressType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "ISOCountry", _altova_ti_altova_Entity, _altova_ti_altova_ISOCountryType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "ISOState", _altova_ti_altova_Entity, _altova_ti_altova_ISOStateType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "ISOCity", _altova_ti_altova_Entity, _altova_ti_altova_ISOCityType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "ZIPCode", _altova_ti_altova_Entity, _altova_ti_altova_ZIPCodeType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "PhoneNumber1", _altova_ti_altova_Entity, _altova_ti_altova_PhoneNumber1Type, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "PhoneNumber2", _altova_ti_altova_Entity, _altova_ti_altova_PhoneNumber2Type, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Fax", _altova_ti_altova_Entity, _altova_ti_altova_FaxType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Taxid", _altova_ti_altova_Entity, _altova_ti_altova_TaxidType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Url", _altova_ti_altova_Entity, _altova_ti_altova_UrlType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Urllogo", _altova_ti_altova_Entity, _altova_ti_altova_UrllogoType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "eMail", _altova_ti_altova_Entity, _altova_ti_altova_eMailType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "ContactName", _altova_ti_altova_Entity, _altova_ti_altova_ContactNameType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Type", _altova_ti_altova_Entity, _altova_ti_altova_TypeEntityType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "ShortName", _altova_ti_altova_Entity, _altova_ti_altova_ShortNameType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "BusinessOrderType", _altova_ti_altova_Entity, _altova_ti_altova_CompanyKindType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Active", _altova_ti_altova_Entity, _altova_ti_xs_altova_booleanType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Location", _altova_ti_altova_Entity, _altova_ti_altova_Location, MemberFlags.None, 0, -1),
				new MemberInfo(binder, "", "LocationNumber", _altova_ti_altova_Location, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "Description", _altova_ti_altova_Location, _altova_ti_altova_DescriptionType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Address", _altova_ti_altova_Location, _altova_ti_altova_AddressType3, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "ISOCountry", _altova_ti_altova_Location, _altova_ti_altova_ISOCountryType3, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "ISOState", _altova_ti_altova_Location, _altova_ti_altova_ISOStateType3, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "ISOCity", _altova_ti_altova_Location, _altova_ti_altova_ISOCityType3, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "ZIPCode", _altova_ti_altova_Location, _altova_ti_altova_ZIPCodeType3, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Type", _altova_ti_altova_Location, _altova_ti_altova_LocationTypeType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Default", _altova_ti_altova_Location, _altova_ti_altova_DefaultType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Active", _altova_ti_altova_Location, _altova_ti_xs_altova_booleanType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "LogText", _altova_ti_altova_Log, _altova_ti_altova_LogTextType, MemberFlags.None, 0, -1),
				new MemberInfo(binder, "", "Quantity", _altova_ti_altova_Measure, _altova_ti_xs_altova_decimal2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "MeasureUnit", _altova_ti_altova_Measure, _altova_ti_altova_MeasureUnit, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Name", _altova_ti_altova_MeasureUnit, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "ISOCode", _altova_ti_altova_MeasureUnit, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 0, 1),
				new MemberInfo(binder, "", "Type", _altova_ti_altova_MeasureUnit, _altova_ti_altova_MeasureType, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "PartModel", _altova_ti_altova_Package2, _altova_ti_altova_PartModel, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "SupplierCustomer", _altova_ti_altova_Package2, _altova_ti_altova_Entity, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "SettingNumber", _altova_ti_altova_Package2, _altova_ti_xs_altova_integerType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Level", _altova_ti_altova_Package2, _altova_ti_xs_altova_integerType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Type", _altova_ti_altova_Package2, _altova_ti_altova_PackageType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "UseType", _altova_ti_altova_Package2, _altova_ti_altova_PackageUseTypeType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "CUM", _altova_ti_altova_Package2, _altova_ti_altova_MeasureUnit, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Dimension", _altova_ti_altova_Package2, _altova_ti_altova_Dimension, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Weight", _altova_ti_altova_Package2, _altova_ti_altova_Measure, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Capacity", _altova_ti_altova_Package2, _altova_ti_altova_CapacityType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Active", _altova_ti_altova_Package2, _altova_ti_altova_ActiveType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "InitialDate", _altova_ti_altova_Package2, _altova_ti_xs_altova_dateType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "EndDate", _altova_ti_altova_Package2, _altova_ti_xs_altova_dateType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "SKU", _altova_ti_altova_Package2, _altova_ti_xs_altova_stringType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "Code", _altova_ti_altova_PackageType, _altova_ti_altova_CodeType, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "Active", _altova_ti_altova_PackageType, _altova_ti_xs_altova_boolean, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "Name", _altova_ti_altova_PackageType, _altova_ti_altova_Description, MemberFlags.None, 1, -1),
				new MemberInfo(binder, "", "CompanyPartNumber", _altova_ti_altova_PartModel, _altova_ti_altova_CompanyPartNumberType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Description", _altova_ti_altova_PartModel, _altova_ti_altova_Description, MemberFlags.None, 1, -1),
				new MemberInfo(binder, "", "Type", _altova_ti_altova_PartModel, _altova_ti_altova_ItemTypeType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "PUM", _altova_ti_altova_PartModel, _altova_ti_altova_MeasureUnit, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "CUM", _altova_ti_altova_PartModel, _altova_ti_altova_MeasureUnit, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "ISOCountry", _altova_ti_altova_PartModel, _altova_ti_altova_ISOCountryType5, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "HTSPlant", _altova_ti_altova_PartModel, _altova_ti_altova_HTSPlantType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "TUM", _altova_ti_altova_PartModel, _altova_ti_altova_MeasureUnit, MemberFlags.None, 0, -1),
				new MemberInfo(binder, "", "Dimension", _altova_ti_altova_PartModel, _altova_ti_altova_Dimension, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Weight", _altova_ti_altova_PartModel, _altova_ti_altova_Measure, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "TypeOfMaterial", _altova_ti_altova_PartModel, _altova_ti_altova_TypeOfMaterialType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "SerialNumberMandatory", _altova_ti_altova_PartModel, _altova_ti_xs_altova_booleanType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "SerialNumber", _altova_ti_altova_PartModel, _altova_ti_altova_SerialNumberType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "Vehicle", _altova_ti_altova_PartModel, _altova_ti_xs_altova_booleanType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "ProjectName", _altova_ti_altova_PartModel, _altova_ti_altova_ProjectNameType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "Bulk", _altova_ti_altova_PartModel, _altova_ti_xs_altova_booleanType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "Commodity", _altova_ti_altova_PartModel, _altova_ti_xs_altova_booleanType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "LineStopper", _altova_ti_altova_PartModel, _altova_ti_xs_altova_booleanType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "EqualToModel", _altova_ti_altova_PartModel, _altova_ti_xs_altova_booleanType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "RelateToModel", _altova_ti_altova_PartModel, _altova_ti_altova_PartModel, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "Active", _altova_ti_altova_PartModel, _altova_ti_xs_altova_booleanType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "GroupName", _altova_ti_altova_PartModel, _altova_ti_altova_GroupNameType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "FamilyName", _altova_ti_altova_PartModel, _altova_ti_altova_FamilyNameType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "CriticalLevel", _altova_ti_altova_PartModel, _altova_ti_altova_CriticalLevelType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "Tolerance", _altova_ti_altova_PartModel, _altova_ti_altova_ToleranceType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "ECCN", _altova_ti_altova_PartModel, _altova_ti_xs_altova_stringType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "Sensitive", _altova_ti_altova_PartModel, _altova_ti_xs_altova_booleanType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "Message", _altova_ti_altova_Result, _altova_ti_altova_LogMessageType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Entities", _altova_ti_altova_Package3, _altova_ti_altova_EntitiesType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "Locations", _altova_ti_altova_Package3, _altova_ti_altova_LocationsType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "PackageSettings", _altova_ti_altova_Package3, _altova_ti_altova_PackageSettingsType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "PartsModels", _altova_ti_altova_Package3, _altova_ti_altova_PartsModelsType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "Result", _altova_ti_altova_Package3, _altova_ti_altova_Result, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "Company", _altova_ti_altova_EntitiesType, _altova_ti_altova_CompanyType, MemberFlags.None, 1, -1),
				new MemberInfo(binder, "", "Log", _altova_ti_altova_EntitiesType, _altova_ti_altova_Log, MemberFlags.None, 0, -1),
				new MemberInfo(binder, "", "CompanyNumber", _altova_ti_altova_CompanyType, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 0, 1),
				new MemberInfo(binder, "", "Entity", _altova_ti_altova_CompanyType, _altova_ti_altova_Entity, MemberFlags.None, 1, -1),
				new MemberInfo(binder, "", "Log", _altova_ti_altova_CompanyType, _altova_ti_altova_Log, MemberFlags.None, 0, -1),
				new MemberInfo(binder, "", "Company", _altova_ti_altova_LocationsType, _altova_ti_altova_CompanyType2, MemberFlags.None, 1, -1),
				new MemberInfo(binder, "", "Log", _altova_ti_altova_LocationsType, _altova_ti_altova_Log, MemberFlags.None, 0, -1),
				new MemberInfo(binder, "", "ParentCompanyNumber", _altova_ti_altova_CompanyType2, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "CompanyNumber", _altova_ti_altova_CompanyType2, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "Location", _altova_ti_altova_CompanyType2, _altova_ti_altova_Location, MemberFlags.None, 1, -1),
				new MemberInfo(binder, "", "Log", _altova_ti_altova_CompanyType2, _altova_ti_altova_Log, MemberFlags.None, 0, -1),
				new MemberInfo(binder, "", "Company", _altova_ti_altova_PackageSettingsType, _altova_ti_altova_CompanyType3, MemberFlags.None, 1, -1),
				new MemberInfo(binder, "", "Log", _altova_ti_altova_PackageSettingsType, _altova_ti_altova_Log, MemberFlags.None, 0, -1),
				new MemberInfo(binder, "", "CompanyNumber", _altova_ti_altova_CompanyType3, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "Packages", _altova_ti_altova_CompanyType3, _altova_ti_altova_Package2, MemberFlags.None, 1, -1),
				new MemberInfo(binder, "", "Log", _altova_ti_altova_CompanyType3, _altova_ti_altova_Log, MemberFlags.None, 0, -1),
				new MemberInfo(binder, "", "Company", _altova_ti_altova_PartsModelsType, _altova_ti_altova_CompanyType4, MemberFlags.None, 1, -1),
				new MemberInfo(binder, "", "Log", _altova_ti_altova_PartsModelsType, _altova_ti_xs_altova_anyType, MemberFlags.None, 0, -1),
				new MemberInfo(binder, "", "CompanyNumber", _altova_ti_altova_CompanyType4, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "PartModel", _altova_ti_altova_CompanyType4, _altova_ti_altova_PartModel, MemberFlags.None, 1, -1),
				new MemberInfo(binder, "", "Log", _altova_ti_altova_CompanyType4, _altova_ti_xs_altova_anyType, MemberFlags.None, 0, -1),
				new MemberInfo(binder, "", "", _altova_ti_altova_CorporateNumberType, _altova_ti_altova_CorporateNumberType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_CompanyNameType, _altova_ti_altova_CompanyNameType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_AddressType, _altova_ti_altova_AddressType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_ISOCountryType, _altova_ti_altova_ISOCountryType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_ISOStateType, _altova_ti_altova_ISOStateType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_ISOCityType, _altova_ti_altova_ISOCityType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_ZIPCodeType, _altova_ti_altova_ZIPCodeType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_PhoneNumber1Type, _altova_ti_altova_PhoneNumber1Type2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_PhoneNumber2Type, _altova_ti_altova_PhoneNumber2Type2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_FaxType, _altova_ti_altova_FaxType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_TaxidType, _altova_ti_altova_TaxidType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_UrlType, _altova_ti_altova_UrlType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_UrllogoType, _altova_ti_altova_UrllogoType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_eMailType, _altova_ti_altova_eMailType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_ContactNameType, _altova_ti_altova_ContactNameType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_TypeEntityType, _altova_ti_altova_TypeEntity, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_ShortNameType, _altova_ti_altova_ShortNameType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_CompanyKindType, _altova_ti_altova_CompanyKind, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_DescriptionType, _altova_ti_altova_DescriptionType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_AddressType3, _altova_ti_altova_AddressType4, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_ISOCountryType3, _altova_ti_altova_ISOCountryType4, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_ISOStateType3, _altova_ti_altova_ISOStateType4, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_ISOCityType3, _altova_ti_altova_ISOCityType4, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_ZIPCodeType3, _altova_ti_altova_ZIPCodeType4, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_LocationTypeType, _altova_ti_altova_LocationType, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_DefaultType, _altova_ti_altova_DefaultType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_LogTextType, _altova_ti_altova_LogTextType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_PackageUseTypeType, _altova_ti_altova_PackageUseType, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_CapacityType, _altova_ti_altova_CapacityType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_ActiveType, _altova_ti_altova_ActiveType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_CompanyPartNumberType, _altova_ti_altova_CompanyPartNumberType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_ItemTypeType, _altova_ti_altova_ItemType, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_ISOCountryType5, _altova_ti_altova_ISOCountryType6, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_HTSPlantType, _altova_ti_altova_HTSPlantType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_TypeOfMaterialType, _altova_ti_altova_TypeOfMaterial, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_SerialNumberType, _altova_ti_altova_SerialNumberType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_ProjectNameType, _altova_ti_altova_ProjectNameType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_GroupNameType, _altova_ti_altova_GroupNameType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_FamilyNameType, _altova_ti_altova_FamilyNameType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_CriticalLevelType, _altova_ti_altova_CriticalLevelType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_ToleranceType, _altova_ti_altova_ToleranceType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_LogMessageType, _altova_ti_altova_LogMessage, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 0, -1),
				new MemberInfo(binder, "", "", _altova_ti_xs_altova_booleanType, _altova_ti_xs_altova_boolean, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_xs_altova_integerType, _altova_ti_xs_altova_integer, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_xs_altova_dateType, _altova_ti_xs_altova_date, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_xs_altova_stringType, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1)
			};
		}
	}
}
