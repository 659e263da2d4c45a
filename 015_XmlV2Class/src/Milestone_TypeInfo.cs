/*
 * Sets up, through a static constructor that runs once before the class is first used, the lookup
 * tables that describe an XML schema's types to the Altova.TypeInfo classes: a two-entry namespace
 * table, a 120-slot type table and a 46-row member table. Integer fields are computed first. Each
 * type's slot is the start of its namespace block plus a running offset, and each type's member
 * range begins where the previous type's range ended. Every later record refers to other types and
 * members only through these integers. All records receive the same binder object. The schema's
 * own types fill slots 0 to 68 and the built-in XML Schema types fill 69 to 119, so each typeTable
 * subscript and each member row must match the index computed for it.
 */
using System;
using System.Xml;
using Altova;
using Altova.Types;

namespace XmlV2Class.Milestone
{
	public partial class Milestone_TypeInfo
	{
		/// <summary>
		/// The static constructor runs before any static member of the class is used, so the tables
		/// are complete by the time anything reads them. The order of its steps matters: namespace
		/// and type indices first, then member ranges, which chain from one type to the next, then
		/// the binder, and last the arrays that use all of these. A static field read before its
		/// assignment yields its default value, zero for an integer, without any error. Moving a
		/// line above the one it depends on would silently point a record at slot or row 0.
		/// </summary>
		static Milestone_TypeInfo()
		{
			// _altova_ni and _altova_ni_xs are positions in the namespaces array built after the
			// binder. 0 is the entry with the empty URI and prefix, and 1 is the XML Schema entry
			// with prefix xs. Every TypeInfo passes one of these as its namespace index, so
			// reordering that array would mean swapping these two values as well.
			_altova_ni = 0;
			// Only the records in slots 69 to 119 pass this value. Slots 0 to 68 pass _altova_ni.
			_altova_ni_xs = 1;

			// dynamic namespaces indices:
			_altova_tif = 0;
			// Each type of the unnamed namespace gets its slot as _altova_tif plus a running
			// offset, here 0 + 0 = 0. The offsets run without gaps from 0 to 68. Each must equal
			// the subscript used for that type in typeTable, because base types and member types
			// are looked up by this number alone.
			_altova_ti_altova_ActorType = _altova_tif + 0;
			_altova_ti_altova_Agreement = _altova_tif + 1;
			_altova_ti_altova_AttachedDocument = _altova_tif + 2;
			_altova_ti_altova_ChargeType = _altova_tif + 3;
			_altova_ti_altova_CompanyKind = _altova_tif + 4;
			_altova_ti_altova_CostMethod = _altova_tif + 5;
			_altova_ti_altova_CostType = _altova_tif + 6;
			_altova_ti_altova_CriteriaPreferential = _altova_tif + 7;
			_altova_ti_altova_DocumentType = _altova_tif + 8;
			_altova_ti_altova_EventType = _altova_tif + 9;
			_altova_ti_altova_FeesTypes = _altova_tif + 10;
			_altova_ti_altova_GoodsDestination = _altova_tif + 11;
			// IdentifierType lands at 0 + 12 = 12, the subscript of its record in typeTable.
			_altova_ti_altova_IdentifierType = _altova_tif + 12;
			_altova_ti_altova_Incoterm = _altova_tif + 13;
			_altova_ti_altova_InvoiceAuthorizationStatus = _altova_tif + 14;
			_altova_ti_altova_InvoiceStatus = _altova_tif + 15;
			_altova_ti_altova_InvoiceType = _altova_tif + 16;
			_altova_ti_altova_ItemType = _altova_tif + 17;
			_altova_ti_altova_LocationType = _altova_tif + 18;
			_altova_ti_altova_Log = _altova_tif + 19;
			_altova_ti_altova_LogMessage = _altova_tif + 20;
			_altova_ti_altova_MeasureType = _altova_tif + 21;
			_altova_ti_altova_MethodOfValuation = _altova_tif + 22;
			// This is the slot of the first of two types named Milestone: 0 + 23 = 23. It is the
			// record derived from anyType that owns fifteen member rows.
			_altova_ti_altova_Milestone2 = _altova_tif + 23;
			_altova_ti_altova_MinimumType = _altova_tif + 24;
			_altova_ti_altova_NotificationType = _altova_tif + 25;
			_altova_ti_altova_OperationType = _altova_tif + 26;
			_altova_ti_altova_OrderClassification = _altova_tif + 27;
			_altova_ti_altova_OrderType = _altova_tif + 28;
			_altova_ti_altova_OtherInstances = _altova_tif + 29;
			_altova_ti_altova_OwnType = _altova_tif + 30;
			_altova_ti_altova_PackageUseType = _altova_tif + 31;
			_altova_ti_altova_PaymentMethodType = _altova_tif + 32;
			_altova_ti_altova_PaymentType = _altova_tif + 33;
			_altova_ti_altova_PedimentoCode = _altova_tif + 34;
			_altova_ti_altova_PedimentoStatusType = _altova_tif + 35;
			_altova_ti_altova_Produce = _altova_tif + 36;
			_altova_ti_altova_ReceptionCondition = _altova_tif + 37;
			_altova_ti_altova_RegimenType = _altova_tif + 38;
			_altova_ti_altova_RelatedEntityType = _altova_tif + 39;
			_altova_ti_altova_RelationType = _altova_tif + 40;
			_altova_ti_altova_ReleaseOrderType = _altova_tif + 41;
			_altova_ti_altova_Result = _altova_tif + 42;
			_altova_ti_altova_RouteType = _altova_tif + 43;
			_altova_ti_altova_ServiceClassification = _altova_tif + 44;
			_altova_ti_altova_ServiceType = _altova_tif + 45;
			_altova_ti_altova_TaxesType = _altova_tif + 46;
			_altova_ti_altova_TradeOperationType = _altova_tif + 47;
			_altova_ti_altova_TransportServiceType = _altova_tif + 48;
			_altova_ti_altova_TransportType = _altova_tif + 49;
			_altova_ti_altova_TransportTypeAnnex = _altova_tif + 50;
			_altova_ti_altova_TypeEntity = _altova_tif + 51;
			_altova_ti_altova_TypeOfMaterial = _altova_tif + 52;
			_altova_ti_altova_UpdateType = _altova_tif + 53;
			_altova_ti_altova_UsageType = _altova_tif + 54;
			_altova_ti_altova_User = _altova_tif + 55;
			_altova_ti_altova_VendorType = _altova_tif + 56;
			// This is the slot of the second record named Milestone, 0 + 57 = 57. Because both
			// records share the name and the namespace, other records can only tell them apart by
			// these two numbers.
			_altova_ti_altova_Milestone3 = _altova_tif + 57;
			// From slot 58 onward the unnamed namespace holds records whose name string is empty.
			// They are reachable only through these index fields.
			_altova_ti_altova_AttachedDocumentsType = _altova_tif + 58;
			_altova_ti_altova_MilestonesType = _altova_tif + 59;
			_altova_ti_altova_DocumentTypeType = _altova_tif + 60;
			_altova_ti_altova_CompanyType = _altova_tif + 61;
			_altova_ti_altova_LogTextType = _altova_tif + 62;
			_altova_ti_altova_LogTextType2 = _altova_tif + 63;
			_altova_ti_altova_MilestoneCodeType = _altova_tif + 64;
			_altova_ti_altova_MilestoneCodeType2 = _altova_tif + 65;
			_altova_ti_altova_LOCODEType = _altova_tif + 66;
			_altova_ti_altova_LOCODEType2 = _altova_tif + 67;
			// LogMessageType takes offset 68, the highest offset in the unnamed block, so the
			// block spans 69 slots in all.
			_altova_ti_altova_LogMessageType = _altova_tif + 68;

			// _altova_til = 0 + 69 = 69 is one past the last slot of the unnamed namespace. The
			// next statement makes it the start of the xs block, so the two ranges, 0 up to 69 and
			// 69 up to 120, meet without overlap. Adding a type to the first block shifts every xs
			// slot and needs the same change in typeTable's size.
			_altova_til = _altova_tif + 69;

			// predefined namespace indices:
			_altova_tif_xs = _altova_til;
			// Built-in types are numbered from _altova_tif_xs, so ENTITIES lands at 69 + 0 = 69,
			// matching typeTable[69].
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
			// anySimpleType lands at 69 + 11 = 80. Most built-in simple types, and through them
			// the schema's own enumerations, name this slot at the root of their base chain.
			_altova_ti_xs_altova_anySimpleType = _altova_tif_xs + 11;
			// anyType lands at 69 + 12 = 81. It is the base of most of the schema's complex types.
			_altova_ti_xs_altova_anyType = _altova_tif_xs + 12;
			_altova_ti_xs_altova_anyURI = _altova_tif_xs + 13;
			_altova_ti_xs_altova_base64Binary = _altova_tif_xs + 14;
			_altova_ti_xs_altova_boolean = _altova_tif_xs + 15;
			// byte2 lands at 69 + 16 = 85, the slot of the record named byte.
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
			// int2 lands at 69 + 29 = 98. Two of the schema's enumerations, PedimentoStatusType
			// and RelatedEntityType, derive from this slot.
			_altova_ti_xs_altova_int2 = _altova_tif_xs + 29;
			// integer lands at 69 + 30 = 99. It is the base of the five numeric enumerations of
			// the unnamed namespace.
			_altova_ti_xs_altova_integer = _altova_tif_xs + 30;
			_altova_ti_xs_altova_language = _altova_tif_xs + 31;
			_altova_ti_xs_altova_long2 = _altova_tif_xs + 32;
			_altova_ti_xs_altova_negativeInteger = _altova_tif_xs + 33;
			_altova_ti_xs_altova_nonNegativeInteger = _altova_tif_xs + 34;
			_altova_ti_xs_altova_nonPositiveInteger = _altova_tif_xs + 35;
			_altova_ti_xs_altova_normalizedString = _altova_tif_xs + 36;
			_altova_ti_xs_altova_positiveInteger = _altova_tif_xs + 37;
			_altova_ti_xs_altova_short2 = _altova_tif_xs + 38;
			// string2 lands at 69 + 39 = 108. This is the base most of the schema's enumerations
			// use and the direct value type of several attribute rows.
			_altova_ti_xs_altova_string2 = _altova_tif_xs + 39;
			_altova_ti_xs_altova_time = _altova_tif_xs + 40;
			_altova_ti_xs_altova_token = _altova_tif_xs + 41;
			_altova_ti_xs_altova_unsignedByte = _altova_tif_xs + 42;
			_altova_ti_xs_altova_unsignedInt = _altova_tif_xs + 43;
			_altova_ti_xs_altova_unsignedLong = _altova_tif_xs + 44;
			_altova_ti_xs_altova_unsignedShort = _altova_tif_xs + 45;
			// The last five xs offsets, 46 to 50, give slots 115 to 119 to records with an empty
			// name. Each is a thin holder around one built-in simple type.
			_altova_ti_xs_altova_base64BinaryType = _altova_tif_xs + 46;
			_altova_ti_xs_altova_stringType = _altova_tif_xs + 47;
			_altova_ti_xs_altova_floatType = _altova_tif_xs + 48;
			_altova_ti_xs_altova_booleanType = _altova_tif_xs + 49;
			_altova_ti_xs_altova_dateTimeType = _altova_tif_xs + 50;

			// _altova_til_xs = 69 + 51 = 120 is both the exclusive end of the xs range and the
			// number of slots typeTable must have. The array size is written as the literal 120,
			// so the two must be kept equal by hand.
			_altova_til_xs = _altova_tif_xs + 51;

			// Member indices:
			_altova_mif_altova_ActorType = 0;
			// Member ranges are laid end to end in the members array. Each type's start is the
			// previous type's end, and its end is that start plus its member count. ActorType has
			// no members, so its range is 0 to 0.
			_altova_mil_altova_ActorType = _altova_mif_altova_ActorType + 0; // 0

			// An empty range leaves the running position where it was, so Agreement starts and
			// ends at 0 as well. Every memberless type repeats the end value of the type before
			// it.
			_altova_mif_altova_Agreement = _altova_mil_altova_ActorType;
			_altova_mil_altova_Agreement = _altova_mif_altova_Agreement + 0; // 0

			// AttachedDocument's rows are members[0] through members[7]. They are the FileName
			// attribute, then DocumentFile, DocumentType, Description, DocumentNumber,
			// DocumentFileExt, Company and Log. The offsets 0 to 7 must follow the order of the
			// rows in the members array, not any order in an XML document.
			_altova_mif_altova_AttachedDocument = _altova_mil_altova_Agreement;
			_altova_mi_altova_AttachedDocument_altova_FileName = _altova_mif_altova_AttachedDocument + 0; // 0
			_altova_mi_altova_AttachedDocument_altova_DocumentFile = _altova_mif_altova_AttachedDocument + 1; // 1
			// Row 2 is typed DocumentTypeType at slot 60. That record's single row leads on to
			// DocumentType at slot 8, where the allowed codes are listed.
			_altova_mi_altova_AttachedDocument_altova_DocumentType2 = _altova_mif_altova_AttachedDocument + 2; // 2
			_altova_mi_altova_AttachedDocument_altova_Description = _altova_mif_altova_AttachedDocument + 3; // 3
			_altova_mi_altova_AttachedDocument_altova_DocumentNumber = _altova_mif_altova_AttachedDocument + 4; // 4
			_altova_mi_altova_AttachedDocument_altova_DocumentFileExt = _altova_mif_altova_AttachedDocument + 5; // 5
			// Row 6 is typed CompanyType at slot 61, whose one row is the CompanyNumber attribute.
			_altova_mi_altova_AttachedDocument_altova_Company = _altova_mif_altova_AttachedDocument + 6; // 6
			// Row 7 points to the Log type at slot 19, the same type MilestonesType's Log row 33
			// uses.
			_altova_mi_altova_AttachedDocument_altova_Log2 = _altova_mif_altova_AttachedDocument + 7; // 7
			// The end value 0 + 8 = 8 becomes the start of ChargeType and of every memberless type
			// after it, up to Log.
			_altova_mil_altova_AttachedDocument = _altova_mif_altova_AttachedDocument + 8;

			// ChargeType's range is 8 to 8, because AttachedDocument's eight rows have already
			// moved the running position.
			_altova_mif_altova_ChargeType = _altova_mil_altova_AttachedDocument;
			_altova_mil_altova_ChargeType = _altova_mif_altova_ChargeType + 0; // 0

			_altova_mif_altova_CompanyKind = _altova_mil_altova_ChargeType;
			_altova_mil_altova_CompanyKind = _altova_mif_altova_CompanyKind + 0; // 0

			_altova_mif_altova_CostMethod = _altova_mil_altova_CompanyKind;
			_altova_mil_altova_CostMethod = _altova_mif_altova_CostMethod + 0; // 0

			_altova_mif_altova_CostType = _altova_mil_altova_CostMethod;
			_altova_mil_altova_CostType = _altova_mif_altova_CostType + 0; // 0

			_altova_mif_altova_CriteriaPreferential = _altova_mil_altova_CostType;
			_altova_mil_altova_CriteriaPreferential = _altova_mif_altova_CriteriaPreferential + 0; // 0

			_altova_mif_altova_DocumentType = _altova_mil_altova_CriteriaPreferential;
			_altova_mil_altova_DocumentType = _altova_mif_altova_DocumentType + 0; // 0

			_altova_mif_altova_EventType = _altova_mil_altova_DocumentType;
			_altova_mil_altova_EventType = _altova_mif_altova_EventType + 0; // 0

			_altova_mif_altova_FeesTypes = _altova_mil_altova_EventType;
			_altova_mil_altova_FeesTypes = _altova_mif_altova_FeesTypes + 0; // 0

			_altova_mif_altova_GoodsDestination = _altova_mil_altova_FeesTypes;
			_altova_mil_altova_GoodsDestination = _altova_mif_altova_GoodsDestination + 0; // 0

			_altova_mif_altova_IdentifierType = _altova_mil_altova_GoodsDestination;
			_altova_mil_altova_IdentifierType = _altova_mif_altova_IdentifierType + 0; // 0

			_altova_mif_altova_Incoterm = _altova_mil_altova_IdentifierType;
			_altova_mil_altova_Incoterm = _altova_mif_altova_Incoterm + 0; // 0

			_altova_mif_altova_InvoiceAuthorizationStatus = _altova_mil_altova_Incoterm;
			_altova_mil_altova_InvoiceAuthorizationStatus = _altova_mif_altova_InvoiceAuthorizationStatus + 0; // 0

			_altova_mif_altova_InvoiceStatus = _altova_mil_altova_InvoiceAuthorizationStatus;
			_altova_mil_altova_InvoiceStatus = _altova_mif_altova_InvoiceStatus + 0; // 0

			_altova_mif_altova_InvoiceType = _altova_mil_altova_InvoiceStatus;
			_altova_mil_altova_InvoiceType = _altova_mif_altova_InvoiceType + 0; // 0

			_altova_mif_altova_ItemType = _altova_mil_altova_InvoiceType;
			_altova_mil_altova_ItemType = _altova_mif_altova_ItemType + 0; // 0

			_altova_mif_altova_LocationType = _altova_mil_altova_ItemType;
			_altova_mil_altova_LocationType = _altova_mif_altova_LocationType + 0; // 0

			// Log starts at 8 and owns exactly one row. This takes the running position to 9.
			_altova_mif_altova_Log = _altova_mil_altova_LocationType;
			// LogText is row 8, typed LogTextType at slot 62. Its trailing pair in the members
			// array is 0, -1 rather than the 1, 1 most rows pass.
			_altova_mi_altova_Log_altova_LogText = _altova_mif_altova_Log + 0; // 0
			// 8 + 1 = 9 becomes the start of LogMessage, MeasureType and MethodOfValuation, which
			// have no rows.
			_altova_mil_altova_Log = _altova_mif_altova_Log + 1;

			// LogMessage owns no rows, although it is the value type reached through
			// LogMessageType's row 39.
			_altova_mif_altova_LogMessage = _altova_mil_altova_Log;
			_altova_mil_altova_LogMessage = _altova_mif_altova_LogMessage + 0; // 0

			_altova_mif_altova_MeasureType = _altova_mil_altova_LogMessage;
			_altova_mil_altova_MeasureType = _altova_mif_altova_MeasureType + 0; // 0

			_altova_mif_altova_MethodOfValuation = _altova_mil_altova_MeasureType;
			_altova_mil_altova_MethodOfValuation = _altova_mif_altova_MethodOfValuation + 0; // 0

			// Milestone2 starts at 9 and owns rows 9 to 23. These fifteen rows make up the largest
			// single block in the members array.
			_altova_mif_altova_Milestone2 = _altova_mil_altova_MethodOfValuation;
			// Company here is row 9 and is typed stringType at slot 116. AttachedDocument's
			// Company row 6 instead uses CompanyType, so the two Company members differ in shape.
			_altova_mi_altova_Milestone2_altova_Company = _altova_mif_altova_Milestone2 + 0; // 0
			// MilestoneCode is row 10. It is typed MilestoneCodeType at slot 64, whose row 37
			// leads to MilestoneCodeType2 at slot 65 with its minLength 1 and maxLength 10 facets.
			_altova_mi_altova_Milestone2_altova_MilestoneCode = _altova_mif_altova_Milestone2 + 1; // 1
			// User2 is row 11, typed User at slot 55. That record's own rows, 25 to 27, are three
			// attributes.
			_altova_mi_altova_Milestone2_altova_User2 = _altova_mif_altova_Milestone2 + 2; // 2
			_altova_mi_altova_Milestone2_altova_URL = _altova_mif_altova_Milestone2 + 3; // 3
			_altova_mi_altova_Milestone2_altova_URLDisplay = _altova_mif_altova_Milestone2 + 4; // 4
			_altova_mi_altova_Milestone2_altova_DocumentNumber = _altova_mif_altova_Milestone2 + 5; // 5
			_altova_mi_altova_Milestone2_altova_DocumentType2 = _altova_mif_altova_Milestone2 + 6; // 6
			// LOCODE is row 16. Tracing its type: slot 66, then that record's row 38, then slot
			// 67, which carries a length facet of 5.
			_altova_mi_altova_Milestone2_altova_LOCODE = _altova_mif_altova_Milestone2 + 7; // 7
			// GeoLatitude and GeoLongitude, rows 17 and 18, are both typed floatType at slot 117.
			// Its row 43 points to float at slot 91.
			_altova_mi_altova_Milestone2_altova_GeoLatitude = _altova_mif_altova_Milestone2 + 8; // 8
			_altova_mi_altova_Milestone2_altova_GeoLongitude = _altova_mif_altova_Milestone2 + 9; // 9
			// Exception is row 19, typed booleanType at slot 118, whose row 44 points to boolean
			// at slot 84.
			_altova_mi_altova_Milestone2_altova_Exception = _altova_mif_altova_Milestone2 + 10; // 10
			_altova_mi_altova_Milestone2_altova_Notes = _altova_mif_altova_Milestone2 + 11; // 11
			// CreationDate and EventDate, rows 21 and 22, are typed dateTimeType at slot 119,
			// whose row 45 points to dateTime at slot 87.
			_altova_mi_altova_Milestone2_altova_CreationDate = _altova_mif_altova_Milestone2 + 12; // 12
			_altova_mi_altova_Milestone2_altova_EventDate = _altova_mif_altova_Milestone2 + 13; // 13
			// File is row 23, typed AttachedDocument at slot 2. It also carries the 0, -1 trailing
			// pair.
			_altova_mi_altova_Milestone2_altova_File = _altova_mif_altova_Milestone2 + 14; // 14
			// 9 + 15 = 24 becomes the start of every memberless type from MinimumType to
			// ReleaseOrderType.
			_altova_mil_altova_Milestone2 = _altova_mif_altova_Milestone2 + 15;

			// MinimumType's range is 24 to 24. This shows how far the running position moved
			// across Milestone2's rows, from 9 to 24.
			_altova_mif_altova_MinimumType = _altova_mil_altova_Milestone2;
			_altova_mil_altova_MinimumType = _altova_mif_altova_MinimumType + 0; // 0

			_altova_mif_altova_NotificationType = _altova_mil_altova_MinimumType;
			_altova_mil_altova_NotificationType = _altova_mif_altova_NotificationType + 0; // 0

			_altova_mif_altova_OperationType = _altova_mil_altova_NotificationType;
			_altova_mil_altova_OperationType = _altova_mif_altova_OperationType + 0; // 0

			_altova_mif_altova_OrderClassification = _altova_mil_altova_OperationType;
			_altova_mil_altova_OrderClassification = _altova_mif_altova_OrderClassification + 0; // 0

			_altova_mif_altova_OrderType = _altova_mil_altova_OrderClassification;
			_altova_mil_altova_OrderType = _altova_mif_altova_OrderType + 0; // 0

			_altova_mif_altova_OtherInstances = _altova_mil_altova_OrderType;
			_altova_mil_altova_OtherInstances = _altova_mif_altova_OtherInstances + 0; // 0

			_altova_mif_altova_OwnType = _altova_mil_altova_OtherInstances;
			_altova_mil_altova_OwnType = _altova_mif_altova_OwnType + 0; // 0

			_altova_mif_altova_PackageUseType = _altova_mil_altova_OwnType;
			_altova_mil_altova_PackageUseType = _altova_mif_altova_PackageUseType + 0; // 0

			_altova_mif_altova_PaymentMethodType = _altova_mil_altova_PackageUseType;
			_altova_mil_altova_PaymentMethodType = _altova_mif_altova_PaymentMethodType + 0; // 0

			_altova_mif_altova_PaymentType = _altova_mil_altova_PaymentMethodType;
			_altova_mil_altova_PaymentType = _altova_mif_altova_PaymentType + 0; // 0

			_altova_mif_altova_PedimentoCode = _altova_mil_altova_PaymentType;
			_altova_mil_altova_PedimentoCode = _altova_mif_altova_PedimentoCode + 0; // 0

			_altova_mif_altova_PedimentoStatusType = _altova_mil_altova_PedimentoCode;
			_altova_mil_altova_PedimentoStatusType = _altova_mif_altova_PedimentoStatusType + 0; // 0

			_altova_mif_altova_Produce = _altova_mil_altova_PedimentoStatusType;
			_altova_mil_altova_Produce = _altova_mif_altova_Produce + 0; // 0

			_altova_mif_altova_ReceptionCondition = _altova_mil_altova_Produce;
			_altova_mil_altova_ReceptionCondition = _altova_mif_altova_ReceptionCondition + 0; // 0

			_altova_mif_altova_RegimenType = _altova_mil_altova_ReceptionCondition;
			_altova_mil_altova_RegimenType = _altova_mif_altova_RegimenType + 0; // 0

			_altova_mif_altova_RelatedEntityType = _altova_mil_altova_RegimenType;
			_altova_mil_altova_RelatedEntityType = _altova_mif_altova_RelatedEntityType + 0; // 0

			_altova_mif_altova_RelationType = _altova_mil_altova_RelatedEntityType;
			_altova_mil_altova_RelationType = _altova_mif_altova_RelationType + 0; // 0

			_altova_mif_altova_ReleaseOrderType = _altova_mil_altova_RelationType;
			_altova_mil_altova_ReleaseOrderType = _altova_mif_altova_ReleaseOrderType + 0; // 0

			// Result starts at 24 and owns one row. Its end, 25, is shared by the memberless types
			// from RouteType to UsageType.
			_altova_mif_altova_Result = _altova_mil_altova_ReleaseOrderType;
			// Message is row 24, typed LogMessageType at slot 68, whose row 39 in turn points to
			// the enumeration LogMessage at slot 20.
			_altova_mi_altova_Result_altova_Message = _altova_mif_altova_Result + 0; // 0
			_altova_mil_altova_Result = _altova_mif_altova_Result + 1;

			_altova_mif_altova_RouteType = _altova_mil_altova_Result;
			_altova_mil_altova_RouteType = _altova_mif_altova_RouteType + 0; // 0

			_altova_mif_altova_ServiceClassification = _altova_mil_altova_RouteType;
			_altova_mil_altova_ServiceClassification = _altova_mif_altova_ServiceClassification + 0; // 0

			_altova_mif_altova_ServiceType = _altova_mil_altova_ServiceClassification;
			_altova_mil_altova_ServiceType = _altova_mif_altova_ServiceType + 0; // 0

			_altova_mif_altova_TaxesType = _altova_mil_altova_ServiceType;
			_altova_mil_altova_TaxesType = _altova_mif_altova_TaxesType + 0; // 0

			_altova_mif_altova_TradeOperationType = _altova_mil_altova_TaxesType;
			_altova_mil_altova_TradeOperationType = _altova_mif_altova_TradeOperationType + 0; // 0

			_altova_mif_altova_TransportServiceType = _altova_mil_altova_TradeOperationType;
			_altova_mil_altova_TransportServiceType = _altova_mif_altova_TransportServiceType + 0; // 0

			_altova_mif_altova_TransportType = _altova_mil_altova_TransportServiceType;
			_altova_mil_altova_TransportType = _altova_mif_altova_TransportType + 0; // 0

			_altova_mif_altova_TransportTypeAnnex = _altova_mil_altova_TransportType;
			_altova_mil_altova_TransportTypeAnnex = _altova_mif_altova_TransportTypeAnnex + 0; // 0

			_altova_mif_altova_TypeEntity = _altova_mil_altova_TransportTypeAnnex;
			_altova_mil_altova_TypeEntity = _altova_mif_altova_TypeEntity + 0; // 0

			_altova_mif_altova_TypeOfMaterial = _altova_mil_altova_TypeEntity;
			_altova_mil_altova_TypeOfMaterial = _altova_mif_altova_TypeOfMaterial + 0; // 0

			_altova_mif_altova_UpdateType = _altova_mil_altova_TypeOfMaterial;
			_altova_mil_altova_UpdateType = _altova_mif_altova_UpdateType + 0; // 0

			_altova_mif_altova_UsageType = _altova_mil_altova_UpdateType;
			_altova_mil_altova_UsageType = _altova_mif_altova_UsageType + 0; // 0

			// User starts at 25 and owns rows 25, 26 and 27. All three carry the IsAttribute flag
			// and xs string at slot 108 as their type.
			_altova_mif_altova_User = _altova_mil_altova_UsageType;
			_altova_mi_altova_User_altova_FirstName = _altova_mif_altova_User + 0; // 0
			_altova_mi_altova_User_altova_LastName = _altova_mif_altova_User + 1; // 1
			_altova_mi_altova_User_altova_eMail = _altova_mif_altova_User + 2; // 2
			_altova_mil_altova_User = _altova_mif_altova_User + 3;

			// VendorType's empty range sits at 28, after User's three rows.
			_altova_mif_altova_VendorType = _altova_mil_altova_User;
			_altova_mil_altova_VendorType = _altova_mif_altova_VendorType + 0; // 0

			// The second Milestone record starts at 28 and owns rows 28 to 30. Its end, 31, is
			// where AttachedDocumentsType begins.
			_altova_mif_altova_Milestone3 = _altova_mil_altova_VendorType;
			// AttachedDocuments is row 28, typed slot 58. That record's row 31 holds
			// AttachedDocument entries of slot 2, so attached documents nest one level below this
			// row.
			_altova_mi_altova_Milestone3_altova_AttachedDocuments = _altova_mif_altova_Milestone3 + 0; // 0
			_altova_mi_altova_Milestone3_altova_Milestones = _altova_mif_altova_Milestone3 + 1; // 1
			_altova_mi_altova_Milestone3_altova_Result2 = _altova_mif_altova_Milestone3 + 2; // 2
			_altova_mil_altova_Milestone3 = _altova_mif_altova_Milestone3 + 3;

			// AttachedDocumentsType owns only row 31, typed AttachedDocument at slot 2, with the
			// trailing pair 1, -1.
			_altova_mif_altova_AttachedDocumentsType = _altova_mil_altova_Milestone3;
			_altova_mi_altova_AttachedDocumentsType_altova_AttachedDocument2 = _altova_mif_altova_AttachedDocumentsType + 0; // 0
			_altova_mil_altova_AttachedDocumentsType = _altova_mif_altova_AttachedDocumentsType + 1;

			// MilestonesType owns rows 32 and 33. These are Milestone entries of slot 23 and Log
			// entries of slot 19, so the second Milestone record contains the first through this
			// type.
			_altova_mif_altova_MilestonesType = _altova_mil_altova_AttachedDocumentsType;
			_altova_mi_altova_MilestonesType_altova_Milestone4 = _altova_mif_altova_MilestonesType + 0; // 0
			_altova_mi_altova_MilestonesType_altova_Log2 = _altova_mif_altova_MilestonesType + 1; // 1
			_altova_mil_altova_MilestonesType = _altova_mif_altova_MilestonesType + 2;

			// DocumentTypeType starts at 34 and owns a single row. The same one-row pattern
			// repeats for LogTextType, MilestoneCodeType, LOCODEType and LogMessageType.
			_altova_mif_altova_DocumentTypeType = _altova_mil_altova_MilestonesType;
			// Row 34 has an empty name and the IsAttribute flag, and is typed DocumentType at slot
			// 8. That one row is the only link from this holder to the listed document codes.
			_altova_mi_altova_DocumentTypeType_altova_unnamed = _altova_mif_altova_DocumentTypeType + 0; // 0
			_altova_mil_altova_DocumentTypeType = _altova_mif_altova_DocumentTypeType + 1;

			// CompanyType owns row 35, a named attribute CompanyNumber of xs string. Unlike the
			// other one-row types, its row has a real name.
			_altova_mif_altova_CompanyType = _altova_mil_altova_DocumentTypeType;
			_altova_mi_altova_CompanyType_altova_CompanyNumber = _altova_mif_altova_CompanyType + 0; // 0
			_altova_mil_altova_CompanyType = _altova_mif_altova_CompanyType + 1;

			// LogTextType owns row 36, which links to LogTextType2 at slot 63. The running
			// position reaches 37.
			_altova_mif_altova_LogTextType = _altova_mil_altova_CompanyType;
			_altova_mi_altova_LogTextType_altova_unnamed = _altova_mif_altova_LogTextType + 0; // 0
			_altova_mil_altova_LogTextType = _altova_mif_altova_LogTextType + 1;

			// LogTextType2 owns no rows, so its range is 37 to 37. Its maxLength facet applies
			// through row 36.
			_altova_mif_altova_LogTextType2 = _altova_mil_altova_LogTextType;
			_altova_mil_altova_LogTextType2 = _altova_mif_altova_LogTextType2 + 0; // 0

			// MilestoneCodeType owns row 37, linking to slot 65. The running position moves to 38.
			_altova_mif_altova_MilestoneCodeType = _altova_mil_altova_LogTextType2;
			_altova_mi_altova_MilestoneCodeType_altova_unnamed = _altova_mif_altova_MilestoneCodeType + 0; // 0
			_altova_mil_altova_MilestoneCodeType = _altova_mif_altova_MilestoneCodeType + 1;

			// MilestoneCodeType2 holds its constraints as facets and has an empty range at 38.
			_altova_mif_altova_MilestoneCodeType2 = _altova_mil_altova_MilestoneCodeType;
			_altova_mil_altova_MilestoneCodeType2 = _altova_mif_altova_MilestoneCodeType2 + 0; // 0

			// LOCODEType owns row 38, which links to LOCODEType2 at slot 67.
			_altova_mif_altova_LOCODEType = _altova_mil_altova_MilestoneCodeType2;
			_altova_mi_altova_LOCODEType_altova_unnamed = _altova_mif_altova_LOCODEType + 0; // 0
			_altova_mil_altova_LOCODEType = _altova_mif_altova_LOCODEType + 1;

			// LOCODEType2's range is 39 to 39, with no rows of its own.
			_altova_mif_altova_LOCODEType2 = _altova_mil_altova_LOCODEType;
			_altova_mil_altova_LOCODEType2 = _altova_mif_altova_LOCODEType2 + 0; // 0

			// LogMessageType owns row 39, which links to LogMessage at slot 20. Its end, 40, is
			// where the built-in types' ranges begin.
			_altova_mif_altova_LogMessageType = _altova_mil_altova_LOCODEType2;
			_altova_mi_altova_LogMessageType_altova_unnamed = _altova_mif_altova_LogMessageType + 0; // 0
			_altova_mil_altova_LogMessageType = _altova_mif_altova_LogMessageType + 1;

			// Member numbering does not restart for the xs namespace. ENTITIES picks up the
			// running value 40, unlike type slots, which are counted per namespace block.
			_altova_mif_xs_altova_ENTITIES = _altova_mil_altova_LogMessageType;
			_altova_mil_xs_altova_ENTITIES = _altova_mif_xs_altova_ENTITIES + 0; // 0

			_altova_mif_xs_altova_ENTITY = _altova_mil_xs_altova_ENTITIES;
			_altova_mil_xs_altova_ENTITY = _altova_mif_xs_altova_ENTITY + 0; // 0

			_altova_mif_xs_altova_ID = _altova_mil_xs_altova_ENTITY;
			_altova_mil_xs_altova_ID = _altova_mif_xs_altova_ID + 0; // 0

			_altova_mif_xs_altova_IDREF = _altova_mil_xs_altova_ID;
			_altova_mil_xs_altova_IDREF = _altova_mif_xs_altova_IDREF + 0; // 0

			_altova_mif_xs_altova_IDREFS = _altova_mil_xs_altova_IDREF;
			_altova_mil_xs_altova_IDREFS = _altova_mif_xs_altova_IDREFS + 0; // 0

			_altova_mif_xs_altova_NCName = _altova_mil_xs_altova_IDREFS;
			_altova_mil_xs_altova_NCName = _altova_mif_xs_altova_NCName + 0; // 0

			_altova_mif_xs_altova_NMTOKEN = _altova_mil_xs_altova_NCName;
			_altova_mil_xs_altova_NMTOKEN = _altova_mif_xs_altova_NMTOKEN + 0; // 0

			_altova_mif_xs_altova_NMTOKENS = _altova_mil_xs_altova_NMTOKEN;
			_altova_mil_xs_altova_NMTOKENS = _altova_mif_xs_altova_NMTOKENS + 0; // 0

			_altova_mif_xs_altova_NOTATION = _altova_mil_xs_altova_NMTOKENS;
			_altova_mil_xs_altova_NOTATION = _altova_mif_xs_altova_NOTATION + 0; // 0

			_altova_mif_xs_altova_Name = _altova_mil_xs_altova_NOTATION;
			_altova_mil_xs_altova_Name = _altova_mif_xs_altova_Name + 0; // 0

			_altova_mif_xs_altova_QName = _altova_mil_xs_altova_Name;
			_altova_mil_xs_altova_QName = _altova_mif_xs_altova_QName + 0; // 0

			_altova_mif_xs_altova_anySimpleType = _altova_mil_xs_altova_QName;
			_altova_mil_xs_altova_anySimpleType = _altova_mif_xs_altova_anySimpleType + 0; // 0

			// anyType is the only named built-in type with a member row. It owns row 40, so its
			// range is 40 to 41.
			_altova_mif_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType;
			// Row 40 is an empty-named attribute of anySimpleType with the 0, -1 trailing pair.
			_altova_mi_xs_altova_anyType_altova_unnamed = _altova_mif_xs_altova_anyType + 0; // 0
			_altova_mil_xs_altova_anyType = _altova_mif_xs_altova_anyType + 1;

			_altova_mif_xs_altova_anyURI = _altova_mil_xs_altova_anyType;
			_altova_mil_xs_altova_anyURI = _altova_mif_xs_altova_anyURI + 0; // 0

			_altova_mif_xs_altova_base64Binary = _altova_mil_xs_altova_anyURI;
			_altova_mil_xs_altova_base64Binary = _altova_mif_xs_altova_base64Binary + 0; // 0

			_altova_mif_xs_altova_boolean = _altova_mil_xs_altova_base64Binary;
			_altova_mil_xs_altova_boolean = _altova_mif_xs_altova_boolean + 0; // 0

			_altova_mif_xs_altova_byte2 = _altova_mil_xs_altova_boolean;
			_altova_mil_xs_altova_byte2 = _altova_mif_xs_altova_byte2 + 0; // 0

			_altova_mif_xs_altova_date = _altova_mil_xs_altova_byte2;
			_altova_mil_xs_altova_date = _altova_mif_xs_altova_date + 0; // 0

			_altova_mif_xs_altova_dateTime = _altova_mil_xs_altova_date;
			_altova_mil_xs_altova_dateTime = _altova_mif_xs_altova_dateTime + 0; // 0

			_altova_mif_xs_altova_decimal2 = _altova_mil_xs_altova_dateTime;
			_altova_mil_xs_altova_decimal2 = _altova_mif_xs_altova_decimal2 + 0; // 0

			_altova_mif_xs_altova_double2 = _altova_mil_xs_altova_decimal2;
			_altova_mil_xs_altova_double2 = _altova_mif_xs_altova_double2 + 0; // 0

			_altova_mif_xs_altova_duration = _altova_mil_xs_altova_double2;
			_altova_mil_xs_altova_duration = _altova_mif_xs_altova_duration + 0; // 0

			_altova_mif_xs_altova_float2 = _altova_mil_xs_altova_duration;
			_altova_mil_xs_altova_float2 = _altova_mif_xs_altova_float2 + 0; // 0

			_altova_mif_xs_altova_gDay = _altova_mil_xs_altova_float2;
			_altova_mil_xs_altova_gDay = _altova_mif_xs_altova_gDay + 0; // 0

			_altova_mif_xs_altova_gMonth = _altova_mil_xs_altova_gDay;
			_altova_mil_xs_altova_gMonth = _altova_mif_xs_altova_gMonth + 0; // 0

			_altova_mif_xs_altova_gMonthDay = _altova_mil_xs_altova_gMonth;
			_altova_mil_xs_altova_gMonthDay = _altova_mif_xs_altova_gMonthDay + 0; // 0

			_altova_mif_xs_altova_gYear = _altova_mil_xs_altova_gMonthDay;
			_altova_mil_xs_altova_gYear = _altova_mif_xs_altova_gYear + 0; // 0

			_altova_mif_xs_altova_gYearMonth = _altova_mil_xs_altova_gYear;
			_altova_mil_xs_altova_gYearMonth = _altova_mif_xs_altova_gYearMonth + 0; // 0

			_altova_mif_xs_altova_hexBinary = _altova_mil_xs_altova_gYearMonth;
			_altova_mil_xs_altova_hexBinary = _altova_mif_xs_altova_hexBinary + 0; // 0

			_altova_mif_xs_altova_int2 = _altova_mil_xs_altova_hexBinary;
			_altova_mil_xs_altova_int2 = _altova_mif_xs_altova_int2 + 0; // 0

			_altova_mif_xs_altova_integer = _altova_mil_xs_altova_int2;
			_altova_mil_xs_altova_integer = _altova_mif_xs_altova_integer + 0; // 0

			_altova_mif_xs_altova_language = _altova_mil_xs_altova_integer;
			_altova_mil_xs_altova_language = _altova_mif_xs_altova_language + 0; // 0

			_altova_mif_xs_altova_long2 = _altova_mil_xs_altova_language;
			_altova_mil_xs_altova_long2 = _altova_mif_xs_altova_long2 + 0; // 0

			_altova_mif_xs_altova_negativeInteger = _altova_mil_xs_altova_long2;
			_altova_mil_xs_altova_negativeInteger = _altova_mif_xs_altova_negativeInteger + 0; // 0

			_altova_mif_xs_altova_nonNegativeInteger = _altova_mil_xs_altova_negativeInteger;
			_altova_mil_xs_altova_nonNegativeInteger = _altova_mif_xs_altova_nonNegativeInteger + 0; // 0

			_altova_mif_xs_altova_nonPositiveInteger = _altova_mil_xs_altova_nonNegativeInteger;
			_altova_mil_xs_altova_nonPositiveInteger = _altova_mif_xs_altova_nonPositiveInteger + 0; // 0

			_altova_mif_xs_altova_normalizedString = _altova_mil_xs_altova_nonPositiveInteger;
			_altova_mil_xs_altova_normalizedString = _altova_mif_xs_altova_normalizedString + 0; // 0

			_altova_mif_xs_altova_positiveInteger = _altova_mil_xs_altova_normalizedString;
			_altova_mil_xs_altova_positiveInteger = _altova_mif_xs_altova_positiveInteger + 0; // 0

			_altova_mif_xs_altova_short2 = _altova_mil_xs_altova_positiveInteger;
			_altova_mil_xs_altova_short2 = _altova_mif_xs_altova_short2 + 0; // 0

			_altova_mif_xs_altova_string2 = _altova_mil_xs_altova_short2;
			_altova_mil_xs_altova_string2 = _altova_mif_xs_altova_string2 + 0; // 0

			_altova_mif_xs_altova_time = _altova_mil_xs_altova_string2;
			_altova_mil_xs_altova_time = _altova_mif_xs_altova_time + 0; // 0

			_altova_mif_xs_altova_token = _altova_mil_xs_altova_time;
			_altova_mil_xs_altova_token = _altova_mif_xs_altova_token + 0; // 0

			_altova_mif_xs_altova_unsignedByte = _altova_mil_xs_altova_token;
			_altova_mil_xs_altova_unsignedByte = _altova_mif_xs_altova_unsignedByte + 0; // 0

			_altova_mif_xs_altova_unsignedInt = _altova_mil_xs_altova_unsignedByte;
			_altova_mil_xs_altova_unsignedInt = _altova_mif_xs_altova_unsignedInt + 0; // 0

			_altova_mif_xs_altova_unsignedLong = _altova_mil_xs_altova_unsignedInt;
			_altova_mil_xs_altova_unsignedLong = _altova_mif_xs_altova_unsignedLong + 0; // 0

			_altova_mif_xs_altova_unsignedShort = _altova_mil_xs_altova_unsignedLong;
			_altova_mil_xs_altova_unsignedShort = _altova_mif_xs_altova_unsignedShort + 0; // 0

			// base64BinaryType owns row 41, typed base64Binary at slot 83. It is the type of
			// AttachedDocument's DocumentFile row 1.
			_altova_mif_xs_altova_base64BinaryType = _altova_mil_xs_altova_unsignedShort;
			_altova_mi_xs_altova_base64BinaryType_altova_unnamed = _altova_mif_xs_altova_base64BinaryType + 0; // 0
			_altova_mil_xs_altova_base64BinaryType = _altova_mif_xs_altova_base64BinaryType + 1;

			// stringType owns row 42, typed xs string at slot 108. Eight element rows use this
			// record as their type.
			_altova_mif_xs_altova_stringType = _altova_mil_xs_altova_base64BinaryType;
			_altova_mi_xs_altova_stringType_altova_unnamed = _altova_mif_xs_altova_stringType + 0; // 0
			_altova_mil_xs_altova_stringType = _altova_mif_xs_altova_stringType + 1;

			// floatType owns row 43, typed float at slot 91.
			_altova_mif_xs_altova_floatType = _altova_mil_xs_altova_stringType;
			_altova_mi_xs_altova_floatType_altova_unnamed = _altova_mif_xs_altova_floatType + 0; // 0
			_altova_mil_xs_altova_floatType = _altova_mif_xs_altova_floatType + 1;

			// booleanType owns row 44, typed boolean at slot 84.
			_altova_mif_xs_altova_booleanType = _altova_mil_xs_altova_floatType;
			_altova_mi_xs_altova_booleanType_altova_unnamed = _altova_mif_xs_altova_booleanType + 0; // 0
			_altova_mil_xs_altova_booleanType = _altova_mif_xs_altova_booleanType + 1;

			// dateTimeType owns row 45, typed dateTime at slot 87.
			_altova_mif_xs_altova_dateTimeType = _altova_mil_xs_altova_booleanType;
			_altova_mi_xs_altova_dateTimeType_altova_unnamed = _altova_mif_xs_altova_dateTimeType + 0; // 0
			// 45 + 1 = 46 is the final running value and must equal the number of rows in the
			// members array, which run from 0 to 45.
			_altova_mil_xs_altova_dateTimeType = _altova_mif_xs_altova_dateTimeType + 1;

			// A single InfoBinder instance is created here and passed as the first argument to
			// every NamespaceInfo, TypeInfo and MemberInfo below. It must therefore be assigned
			// before any of them is built.
			binder = new Milestone_TypeInfo.InfoBinder();

			// The two entries follow the order fixed by _altova_ni and _altova_ni_xs. The first
			// has an empty URI and prefix and covers slots 0 up to 69. The second carries the XML
			// Schema namespace URI with prefix xs and covers 69 up to 120. The last two arguments
			// are each namespace's start and exclusive end in typeTable.
			namespaces = new Altova.TypeInfo.NamespaceInfo[] {
				new Altova.TypeInfo.NamespaceInfo (binder, "", "", _altova_tif, _altova_til),
				new Altova.TypeInfo.NamespaceInfo (binder, "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs)
			};

			// The literal 120 must equal _altova_til_xs. Each slot is filled below at the
			// subscript matching its index field. A reference-type array starts with every element
			// null, so a slot that is never assigned stays null.
			Altova.TypeInfo.TypeInfo[] typeTable = new Altova.TypeInfo.TypeInfo[120];

			// Slot 0. Derives from xs integer at slot 99 and restricts it to three enumeration
			// values. Unlike the string enumerations, these facets pass null as the check
			// delegate, and the record ends with DecimalFormatter, the same formatter integer
			// itself uses. Both member arguments are 0, so the range is empty.
			typeTable[0] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"ActorType", 

				// base type
				_altova_ti_xs_altova_integer, 

				// member offset
				_altova_mif_altova_ActorType, 

				// member count
				_altova_mil_altova_ActorType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[3] {
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "1", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "2", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "3", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.DecimalFormatter);


			// Slot 1, derived from xs string at 69 + 39 = 108. Its thirteen values are FacetInfo
			// entries that pass facetCheck_string_enumeration and a trailing 0, the layout every
			// string enumeration here follows. Adding a value means adding an entry and raising
			// the bracketed size to match, because C# rejects an array creation whose size and
			// initializer count differ.
			typeTable[1] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"Agreement", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_Agreement, 

				// member count
				_altova_mil_altova_Agreement, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[13] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "G3", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TLCUEM", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TLCAN", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M-CR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M-B", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M-CH", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TN", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M-U", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M-I", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M-N", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AAE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AELC", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NONE", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 2, a complex type derived from anyType at slot 81. It uses the shorter TypeInfo
			// form, with no facets and no formatter argument. Its member arguments 0 and 8 select
			// members[0] through members[7], and rows 23 and 31 name this slot as their type.
			typeTable[2] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"AttachedDocument", 

				// base type
				_altova_ti_xs_altova_anyType, 

				// member offset
				_altova_mif_altova_AttachedDocument, 

				// member count
				_altova_mil_altova_AttachedDocument, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown
			);


			// Slot 3, a string restriction with twenty enumeration values, so the bracketed size
			// is 20. Its member arguments are 8 and 8, because AttachedDocument's eight rows
			// already moved the running position.
			typeTable[3] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"ChargeType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_ChargeType, 

				// member count
				_altova_mil_altova_ChargeType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[20] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AIR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BLK", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BBK", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LSE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ULD", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LQD", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MAI", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OBC", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UNA", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTH", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHA", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FTL", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LTL", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FER", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CON", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COM", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FCL", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LCL", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FCR", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 4, string base with four enumeration values. Every type in slots 0 to 68 passes
			// WhitespaceType.Unknown here, whereas the built-in string at slot 108 passes
			// Preserve.
			typeTable[4] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"CompanyKind", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_CompanyKind, 

				// member count
				_altova_mil_altova_CompanyKind, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[4] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PRODUCER", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SERVICES", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER_PRODUCER", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 5, two enumerated strings. Like every type between AttachedDocument and Log, it
			// has an empty member range at 8.
			typeTable[5] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"CostMethod", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_CostMethod, 

				// member count
				_altova_mil_altova_CostMethod, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NC", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 6, string base with two enumeration facets. It ends with
			// AnySimpleTypeFormatter, the formatter every string-based record in the table passes.
			typeTable[6] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"CostType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_CostType, 

				// member count
				_altova_mil_altova_CostType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PER", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FLAT", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 7, seven one-letter enumeration values on a string base. Enumeration facets
			// carry 0 as their integer argument. Only the length, minLength and maxLength facets
			// put a nonzero number there.
			typeTable[7] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"CriteriaPreferential", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_CriteriaPreferential, 

				// member count
				_altova_mil_altova_CriteriaPreferential, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[7] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "A", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "B", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "D", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "F", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "G", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 8, the value type of members row 34, the unnamed attribute of DocumentTypeType
			// at slot 60, which the DocumentType rows 2 and 15 use. The first facet is a length
			// facet whose string "3" and integer 3 carry the same number. Sixteen enumeration
			// values follow, seventeen facets in all.
			typeTable[8] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"DocumentType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_DocumentType, 

				// member count
				_altova_mil_altova_DocumentType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[17] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_length, "length", "3", 3 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PQU", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LPO", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "POR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PRE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MMI", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PIN", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TDO", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CRE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "YRE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WRE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LBI", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "GALDARIO", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SOR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SEI", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SER", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 9, three enumeration values on a string base, with an empty member range at 8.
			typeTable[9] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"EventType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_EventType, 

				// member count
				_altova_mil_altova_EventType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[3] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAILY", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEEKLY", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MONTHLY", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 10, an integer-based enumeration laid out like ActorType: twenty facets with a
			// null check delegate, and DecimalFormatter. The values are written as strings even
			// though the base is numeric, ending with "50".
			typeTable[10] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"FeesTypes", 

				// base type
				_altova_ti_xs_altova_integer, 

				// member offset
				_altova_mif_altova_FeesTypes, 

				// member count
				_altova_mil_altova_FeesTypes, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[20] {
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "1", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "2", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "3", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "4", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "5", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "6", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "7", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "9", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "11", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "12", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "13", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "14", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "15", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "16", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "17", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "18", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "19", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "20", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "21", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "50", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.DecimalFormatter);


			// Slot 11. Its values are digit strings such as "1" and "10", but the base is xs
			// string. It therefore uses facetCheck_string_enumeration and AnySimpleTypeFormatter,
			// not the null check and DecimalFormatter of FeesTypes.
			typeTable[11] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"GoodsDestination", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_GoodsDestination, 

				// member count
				_altova_mil_altova_GoodsDestination, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[9] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "1", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "2", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "3", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "5", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "6", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "7", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "8", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "9", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "10", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 12, holding the longest facet list in the table: 148 enumeration entries on a
			// string base. The bracketed 148 has to change together with the entry count whenever
			// codes are added or removed.
			typeTable[12] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"IdentifierType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_IdentifierType, 

				// member count
				_altova_mil_altova_IdentifierType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[148] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AF", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "X3", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AG", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AI", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AL", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AP", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AT", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CC", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CF", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CI", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CS", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C5", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C9", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DD", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DN", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DT", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DU", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NC", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EA", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EB", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ED", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TL", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EM", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TI", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TF", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NA", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TC", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EN", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M7", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EP", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SU", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ES", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M3", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ST", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NS", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RI", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PX", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PS", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PP", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PC", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PD", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RC", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PF", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PM", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PT", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PZ", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RA", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RD", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RF", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RM", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RO", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RS", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RT", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SF", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SH", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TP", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UM", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UP", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VD", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VN", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V1", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V4", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V5", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "XP", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "X1", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "X2", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZC", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EV", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EX", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FI", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FV", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "GA", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "HO", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IC", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ID", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IF", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IM", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IN", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IS", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LD", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MD", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ME", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MI", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MJ", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MQ", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MS", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MV", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NT", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NZ", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PA", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PB", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AC", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CS", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EB", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EX", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ID", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IT", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MI", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MP", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NS", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PD", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UM", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VP", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V1", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C2", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DT", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "HO", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IN", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MA", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MI", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MV", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PF", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SB", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ST", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VU", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AI", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IP", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RQ", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TD", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NS", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "A3", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DP", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DS", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SM", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VF", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V6", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V7", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V8", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V9", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PI", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MID", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 13, nineteen three-letter enumeration values on a string base. The member range
			// is still empty at 8.
			typeTable[13] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"Incoterm", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_Incoterm, 

				// member count
				_altova_mil_altova_Incoterm, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[19] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CFR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CIF", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CIP", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COL", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CPT", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAF", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAP", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAT", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DDP", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DDU", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DEQ", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DES", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXW", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FAS", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FCA", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FOB", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "N_A", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PPA", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PPD", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 14, three enumeration values on a string base, held in a FacetInfo array of its
			// own.
			typeTable[14] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"InvoiceAuthorizationStatus", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_InvoiceAuthorizationStatus, 

				// member count
				_altova_mil_altova_InvoiceAuthorizationStatus, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[3] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AUTHORIZED", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REJECTED", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PENDING", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 15. "CLOSED" also appears in OrderType at slot 28, but each record builds its
			// own FacetInfo for it, so editing one list leaves the other unchanged.
			typeTable[15] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"InvoiceStatus", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_InvoiceStatus, 

				// member count
				_altova_mil_altova_InvoiceStatus, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[3] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ACTIVE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CANCELED", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 16, eight enumeration values on a string base, with an empty member range at 8.
			typeTable[16] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"InvoiceType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_InvoiceType, 

				// member count
				_altova_mil_altova_InvoiceType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[8] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INVOICE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SCM_INVOICE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DEBIT_MEMO", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CREDIT_MEMO", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PROFORMA", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PARTIAL_DELIVERY", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VIRTUAL_TRANSFERENCE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REWORK", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 17, two one-letter enumeration values. "M" is also a value of
			// OrderClassification at slot 27, but each type's facets belong only to its own
			// record.
			typeTable[17] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"ItemType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_ItemType, 

				// member count
				_altova_mil_altova_ItemType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 18. As in DocumentType, a length facet of 3, in both string and integer form,
			// precedes the nine enumeration values, giving ten FacetInfo entries.
			typeTable[18] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"LocationType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_LocationType, 

				// member count
				_altova_mil_altova_LocationType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[10] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_length, "length", "3", 3 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FOR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COM", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WDC", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CBW", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MIX", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TCL", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLI", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUP", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUS", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 19, a complex type on anyType with member arguments 8 and 9, so only
			// members[8], the LogText row, belongs to it. Rows 7 and 33 point to this slot as
			// their type.
			typeTable[19] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"Log", 

				// base type
				_altova_ti_xs_altova_anyType, 

				// member offset
				_altova_mif_altova_Log, 

				// member count
				_altova_mil_altova_Log, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown
			);


			// Slot 20, four enumeration values, two of which contain spaces. It is reached through
			// row 39 of LogMessageType at slot 68, which Result's Message row 24 uses. The member
			// range 9 to 9 follows Log's single row.
			typeTable[20] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"LogMessage", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_LogMessage, 

				// member count
				_altova_mil_altova_LogMessage, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[4] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ERROR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OK", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "USER PASSWORD NOT AUTHORIZED", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "XML NOT VALID", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 21, ten enumeration values on a string base. All four values of UsageType at
			// slot 54 also appear here, each type holding its own copies.
			typeTable[21] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"MeasureType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_MeasureType, 

				// member count
				_altova_mil_altova_MeasureType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[10] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VOLUME", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHERS", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LENGTH", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TIME", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CAPACITY", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SURFACE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 22, seven enumeration values. Both member arguments are 9.
			typeTable[22] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"MethodOfValuation", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_MethodOfValuation, 

				// member count
				_altova_mil_altova_MethodOfValuation, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[7] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TVS", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CV", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TV", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TVI", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UPVS", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RV", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LR", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 23, the first record named "Milestone". It derives from anyType and owns
			// members[9] through members[23] through its arguments 9 and 24. Since its name and
			// namespace equal those of slot 57, other records refer to it by the number 23, as
			// MilestonesType's row 32 does.
			typeTable[23] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"Milestone", 

				// base type
				_altova_ti_xs_altova_anyType, 

				// member offset
				_altova_mif_altova_Milestone2, 

				// member count
				_altova_mil_altova_Milestone2, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown
			);


			// Slot 24, two enumeration values. Both member arguments are 24, because Milestone's
			// fifteen rows moved the running position from 9 to 24.
			typeTable[24] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"MinimumType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_MinimumType, 

				// member count
				_altova_mil_altova_MinimumType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UM", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COST", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 25, four enumeration values on a string base. The first two are spelled the
			// same as the first two of UpdateType at slot 53.
			typeTable[25] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"NotificationType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_NotificationType, 

				// member count
				_altova_mil_altova_NotificationType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[4] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INVITATION", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MESSAGE", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 26, five short enumeration values on a string base, with an empty member range
			// at 24.
			typeTable[26] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"OperationType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_OperationType, 

				// member count
				_altova_mil_altova_OperationType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[5] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "I", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VN", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CN", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CU", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 27, two one-letter enumeration values and an empty member range at 24.
			typeTable[27] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"OrderClassification", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_OrderClassification, 

				// member count
				_altova_mil_altova_OrderClassification, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "S", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 28, two enumeration values on a string base.
			typeTable[28] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"OrderType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_OrderType, 

				// member count
				_altova_mil_altova_OrderType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OPEN", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 29, five enumeration values, one containing a slash, stored exactly as written.
			typeTable[29] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"OtherInstances", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_OtherInstances, 

				// member count
				_altova_mil_altova_OtherInstances, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[5] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ACU", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DMI", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FGM", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IM", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "N/A", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 30, two enumeration values with member arguments 24 and 24.
			typeTable[30] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"OwnType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_OwnType, 

				// member count
				_altova_mil_altova_OwnType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OWN", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "THIRD_PARTIES", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 31, two enumeration values on a string base.
			typeTable[31] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"PackageUseType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_PackageUseType, 

				// member count
				_altova_mil_altova_PackageUseType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REUSABLE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISPOSABLE", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 32, an integer-based enumeration with nineteen values that skip some numbers,
			// such as 1, 3 and 17. Like the other integer enumerations, its facets pass a null
			// check delegate and the record ends with DecimalFormatter.
			typeTable[32] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"PaymentMethodType", 

				// base type
				_altova_ti_xs_altova_integer, 

				// member offset
				_altova_mif_altova_PaymentMethodType, 

				// member count
				_altova_mil_altova_PaymentMethodType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[19] {
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "0", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "2", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "4", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "5", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "6", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "7", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "8", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "9", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "10", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "11", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "12", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "13", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "14", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "15", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "16", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "18", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "19", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "20", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "21", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.DecimalFormatter);


			// Slot 33. A length facet of 1, as string "1" and integer 1, comes before the two
			// one-letter enumeration values, three facets in total.
			typeTable[33] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"PaymentType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_PaymentType, 

				// member count
				_altova_mil_altova_PaymentType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[3] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_length, "length", "1", 1 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 34, seventy-seven two-character enumeration values on a string base. This is
			// the second-longest facet list after IdentifierType's 148.
			typeTable[34] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"PedimentoCode", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_PedimentoCode, 

				// member count
				_altova_mil_altova_PedimentoCode, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[77] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "A1", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "A3", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C1", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C2", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "D1", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "GC", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "K1", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "L1", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P1", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "S2", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "T1", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VF", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VU", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V1", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V2", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V5", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V6", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V7", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V9", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VD", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AD", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AJ", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BA", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BB", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BC", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BD", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BF", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BH", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BI", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BM", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BO", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BP", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "H1", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "H8", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "I1", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "F4", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "F5", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "A4", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E1", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E2", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "G1", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C3", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "K2", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "A5", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E3", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E4", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "G2", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "K3", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "F2", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "F3", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V3", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V4", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "F8", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "F9", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "G6", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "G7", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V8", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M1", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M2", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "J3", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "G8", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M3", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M4", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M5", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "J4", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "T3", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "T6", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "T7", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "T9", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "R1", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CT", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "R3", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IN", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AF", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RT", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 35, based on xs int at 69 + 29 = 98 rather than integer. Its eight enumeration
			// facets pass a null check delegate, and the record uses IntegerFormatter, the
			// formatter int itself passes. The integer-based enumerations pass DecimalFormatter
			// instead.
			typeTable[35] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"PedimentoStatusType", 

				// base type
				_altova_ti_xs_altova_int2, 

				// member offset
				_altova_mif_altova_PedimentoStatusType, 

				// member count
				_altova_mil_altova_PedimentoStatusType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[8] {
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "0", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "1", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "2", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "3", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "4", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "5", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "6", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "7", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.IntegerFormatter);


			// Slot 36, four enumeration values, three of them with digits in parentheses, kept
			// verbatim as strings.
			typeTable[36] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"Produce", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_Produce, 

				// member count
				_altova_mil_altova_Produce, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[4] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO(1)", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO(2)", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO(3)", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "YES", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 37, two enumeration values on a string base.
			typeTable[37] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"ReceptionCondition", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_ReceptionCondition, 

				// member count
				_altova_mil_altova_ReceptionCondition, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "GOOD", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BAD", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 38, ten three-letter enumeration values. Unlike DocumentType, it has no length
			// facet, so the list is its only constraint.
			typeTable[38] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"RegimenType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_RegimenType, 

				// member count
				_altova_mil_altova_RegimenType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[10] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IMD", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXD", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ITR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ITE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ETR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ETE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DFI", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RFE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRA", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RFS", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 39. Like PedimentoStatusType, it derives from xs int at slot 98 and pairs
			// null-check enumeration facets, here 0, 1 and 2, with IntegerFormatter.
			typeTable[39] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"RelatedEntityType", 

				// base type
				_altova_ti_xs_altova_int2, 

				// member offset
				_altova_mif_altova_RelatedEntityType, 

				// member count
				_altova_mil_altova_RelatedEntityType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[3] {
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "0", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "1", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "2", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.IntegerFormatter);


			// Slot 40, two enumeration values on a string base, with an empty member range still
			// at 24.
			typeTable[40] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"RelationType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_RelationType, 

				// member count
				_altova_mil_altova_RelationType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLIENT", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 41, three enumeration values. It is the last type before Result, so its end
			// value 24 is where Result's single row starts.
			typeTable[41] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"ReleaseOrderType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_ReleaseOrderType, 

				// member count
				_altova_mil_altova_ReleaseOrderType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[3] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PURCHASE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SALES", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RESHIPMENT", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 42, a complex type on anyType owning only members[24], through its arguments 24
			// and 25. That row is the Message row typed LogMessageType. Row 30, the Result row
			// inside the second Milestone, points back to this slot.
			typeTable[42] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"Result", 

				// base type
				_altova_ti_xs_altova_anyType, 

				// member offset
				_altova_mif_altova_Result, 

				// member count
				_altova_mil_altova_Result, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown
			);


			// Slot 43, six enumeration values of three or four letters. Both member arguments are
			// 25.
			typeTable[43] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"RouteType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_RouteType, 

				// member count
				_altova_mil_altova_RouteType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[6] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTD", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTPO", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTPD", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PTP", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "POTD", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PDTD", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 44, three enumeration values. "OTHER" also appears in ServiceType at slot 45,
			// each with its own facet instance.
			typeTable[44] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"ServiceClassification", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_ServiceClassification, 

				// member count
				_altova_mil_altova_ServiceClassification, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[3] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TAXES", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FEES", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 45, six enumeration values on a string base.
			typeTable[45] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"ServiceType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_ServiceType, 

				// member count
				_altova_mil_altova_ServiceType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[6] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSPORT", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "STORAGE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FINANCIAL", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 46, integer-based like ActorType and FeesTypes. It lists the values 1 through 8
			// as null-check enumeration facets and passes DecimalFormatter.
			typeTable[46] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"TaxesType", 

				// base type
				_altova_ti_xs_altova_integer, 

				// member offset
				_altova_mif_altova_TaxesType, 

				// member count
				_altova_mil_altova_TaxesType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[8] {
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "1", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "2", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "3", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "4", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "5", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "6", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "7", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "8", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.DecimalFormatter);


			// Slot 47, two enumeration values written in mixed case, unlike the capitalised values
			// that most enumerations here use.
			typeTable[47] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"TradeOperationType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_TradeOperationType, 

				// member count
				_altova_mil_altova_TradeOperationType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Imp", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Exp", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 48. A length facet of 3 comes first, then eight enumeration entries, nine
			// FacetInfo objects in all.
			typeTable[48] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"TransportServiceType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_TransportServiceType, 

				// member count
				_altova_mil_altova_TransportServiceType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[9] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_length, "length", "3", 3 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COA", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COB", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REG", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IAT", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FLA", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IMP", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 49, thirteen enumeration values on a string base. "AIR" also heads ChargeType's
			// list at slot 3, as a separate facet instance.
			typeTable[49] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"TransportType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_TransportType, 

				// member count
				_altova_mil_altova_TransportType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[13] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AIR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SEA", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRUCK", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RAILROADER", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RAILROADER_DBLR", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHERS", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MAIL", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MULTIMODAL", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WAGON_RAILROADER", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PIPE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CABLES", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PIPELINES", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UNDECLARED", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 50, integer base with the values 1 through 8, null check delegates and
			// DecimalFormatter. This is the same layout as TaxesType at slot 46.
			typeTable[50] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"TransportTypeAnnex", 

				// base type
				_altova_ti_xs_altova_integer, 

				// member offset
				_altova_mif_altova_TransportTypeAnnex, 

				// member count
				_altova_mil_altova_TransportTypeAnnex, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[8] {
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "1", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "2", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "3", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "4", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "5", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "6", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "7", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "enumeration", "8", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.DecimalFormatter);


			// Slot 51, eight enumeration values on a string base, several joined by underscores.
			typeTable[51] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"TypeEntity", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_TypeEntity, 

				// member count
				_altova_mil_altova_TypeEntity, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[8] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS_BROKER", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WAREHOUSE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMER", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COMPANY", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CARRIER", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER_CARRIER", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 52, six four-letter enumeration values on a string base.
			typeTable[52] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"TypeOfMaterial", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_TypeOfMaterial, 

				// member count
				_altova_mil_altova_TypeOfMaterial, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[6] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FERT", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "HALB", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZERS", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZFHM", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZHIB", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZROH", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 53, four enumeration values, with member arguments 25 and 25.
			typeTable[53] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"UpdateType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_UpdateType, 

				// member count
				_altova_mil_altova_UpdateType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[4] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COWORKERS", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BUSINESS_NETWORK", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 54, four enumeration values, each of which also occurs among MeasureType's ten
			// at slot 21.
			typeTable[54] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"UsageType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_UsageType, 

				// member count
				_altova_mil_altova_UsageType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[4] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 55, a complex type on anyType. Its member arguments 25 and 28 cover members[25]
			// to members[27], the three attribute rows FirstName, LastName and eMail. Milestone's
			// User row 11 has this slot as its type.
			typeTable[55] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"User", 

				// base type
				_altova_ti_xs_altova_anyType, 

				// member offset
				_altova_mif_altova_User, 

				// member count
				_altova_mil_altova_User, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown
			);


			// Slot 56, the last enumeration of the unnamed namespace. It has two mixed-case values
			// and an empty member range at 28.
			typeTable[56] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"VendorType", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_VendorType, 

				// member count
				_altova_mil_altova_VendorType, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "National", 0 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "International", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 57, the second record named "Milestone". It passes the literal 0 in the
			// base-type position instead of a named index. It owns members[28] to members[30]
			// through its arguments 28 and 31: AttachedDocuments, Milestones and Result, typed by
			// slots 58, 59 and 42.
			typeTable[57] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"Milestone", 

				// base type
				0, 

				// member offset
				_altova_mif_altova_Milestone3, 

				// member count
				_altova_mil_altova_Milestone3, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown
			);


			// Slot 58, an unnamed complex type on anyType, identified only by its number, which
			// row 28 uses. Its single row, members[31], holds AttachedDocument entries of slot 2.
			typeTable[58] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"", 

				// base type
				_altova_ti_xs_altova_anyType, 

				// member offset
				_altova_mif_altova_AttachedDocumentsType, 

				// member count
				_altova_mil_altova_AttachedDocumentsType, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown
			);


			// Slot 59, another unnamed complex type on anyType, referenced by row 29. Its rows 32
			// and 33 hold Milestone entries of slot 23 and Log entries of slot 19. The two
			// Milestone records therefore nest: slot 57 contains slot 59, which contains slot 23.
			typeTable[59] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"", 

				// base type
				_altova_ti_xs_altova_anyType, 

				// member offset
				_altova_mif_altova_MilestonesType, 

				// member count
				_altova_mil_altova_MilestonesType, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown
			);


			// Slot 60, unnamed, with base argument 0 and AnySimpleTypeFormatter but no facets of
			// its own. Its one row, members[34], has an empty name, the IsAttribute flag and
			// DocumentType at slot 8 as its type. The length and enumeration rules therefore sit
			// one step away, on slot 8.
			typeTable[60] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"", 

				// base type
				0, 

				// member offset
				_altova_mif_altova_DocumentTypeType, 

				// member count
				_altova_mil_altova_DocumentTypeType, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 61, an unnamed complex type on anyType, used by AttachedDocument's Company row
			// 6. Its single row, 35, is a CompanyNumber attribute of xs string.
			typeTable[61] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"", 

				// base type
				_altova_ti_xs_altova_anyType, 

				// member offset
				_altova_mif_altova_CompanyType, 

				// member count
				_altova_mil_altova_CompanyType, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown
			);


			// Slot 62, unnamed, with base argument 0. It has one empty-named attribute row,
			// members[36], typed LogTextType2 at slot 63, which is where the length limit is kept.
			// Log's LogText row 8 uses this slot.
			typeTable[62] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"", 

				// base type
				0, 

				// member offset
				_altova_mif_altova_LogTextType, 

				// member count
				_altova_mil_altova_LogTextType, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 63, an unnamed string restriction whose single facet is maxLength, with string
			// "50" and integer 50. Both forms carry the same number and should be edited together.
			// Both member arguments are 37, an empty range.
			typeTable[63] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_LogTextType2, 

				// member count
				_altova_mil_altova_LogTextType2, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 64, an unnamed holder shaped like slot 62: base argument 0, no facets, and one
			// empty-named attribute row, members[37], typed slot 65. Milestone's MilestoneCode row
			// 10 uses it.
			typeTable[64] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"", 

				// base type
				0, 

				// member offset
				_altova_mif_altova_MilestoneCodeType, 

				// member count
				_altova_mil_altova_MilestoneCodeType, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 65, a string restriction with minLength 1 and maxLength 10. By these facets a
			// 4-character code lies within both limits, while an empty string falls below the
			// minimum of 1.
			typeTable[65] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_MilestoneCodeType2, 

				// member count
				_altova_mil_altova_MilestoneCodeType2, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_minLength, "minLength", "1", 1 ),
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "10", 10 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 66, an unnamed holder used by Milestone's LOCODE row 16. Its only row,
			// members[38], is the empty-named attribute typed slot 67.
			typeTable[66] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"", 

				// base type
				0, 

				// member offset
				_altova_mif_altova_LOCODEType, 

				// member count
				_altova_mil_altova_LOCODEType, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 67, a string restriction with a single length facet of 5, its string and
			// integer forms agreeing. Tracing LOCODE: row 16 points to slot 66, whose row 38
			// points here.
			typeTable[67] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_altova_LOCODEType2, 

				// member count
				_altova_mil_altova_LOCODEType2, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( Altova.Xml.XsValidation.facetCheck_string_length, "length", "5", 5 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 68, 0 + 68, the last slot of the unnamed namespace. It is an unnamed holder
			// with one empty-named attribute row, members[39], typed LogMessage at slot 20.
			// Result's Message row 24 uses this slot.
			typeTable[68] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni, 

				// name
				"", 

				// base type
				0, 

				// member offset
				_altova_mif_altova_LogMessageType, 

				// member count
				_altova_mil_altova_LogMessageType, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 69, the first of the xs block, so it passes _altova_ni_xs as its namespace
			// index. It derives from anySimpleType at slot 80. It carries a whitespace facet
			// "collapse" matched by WhitespaceType.Collapse, and a minLength facet of 1. Like
			// every built-in facet here, these pass a null check delegate.
			typeTable[69] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"ENTITIES", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_ENTITIES, 

				// member count
				_altova_mil_xs_altova_ENTITIES, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "minLength", "1", 1 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 70, derived from NCName at 69 + 5 = 74, with no facets of its own. Its empty
			// member range sits at 40, because member positions continue from the schema's own
			// types.
			typeTable[70] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"ENTITY", 

				// base type
				_altova_ti_xs_altova_NCName, 

				// member offset
				_altova_mif_xs_altova_ENTITY, 

				// member count
				_altova_mil_xs_altova_ENTITY, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 71, the same shape as ENTITY, with base NCName at slot 74 and an empty range at
			// 40.
			typeTable[71] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"ID", 

				// base type
				_altova_ti_xs_altova_NCName, 

				// member offset
				_altova_mif_xs_altova_ID, 

				// member count
				_altova_mil_xs_altova_ID, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 72, also derived from NCName at slot 74, with no facets and both member
			// arguments 40.
			typeTable[72] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"IDREF", 

				// base type
				_altova_ti_xs_altova_NCName, 

				// member offset
				_altova_mif_xs_altova_IDREF, 

				// member count
				_altova_mil_xs_altova_IDREF, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 73. Like ENTITIES, it derives from anySimpleType and carries a collapse
			// whitespace facet plus minLength 1.
			typeTable[73] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"IDREFS", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_IDREFS, 

				// member count
				_altova_mil_xs_altova_IDREFS, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "minLength", "1", 1 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 74, base Name at slot 78. Its one facet is a pattern string stored unchanged,
			// with a null check delegate and 0 as the integer.
			typeTable[74] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"NCName", 

				// base type
				_altova_ti_xs_altova_Name, 

				// member offset
				_altova_mif_xs_altova_NCName, 

				// member count
				_altova_mil_xs_altova_NCName, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "pattern", "[\\i-[:]][\\c-[:]]*", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 75, derived from token at 69 + 41 = 110, with one pattern facet.
			typeTable[75] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"NMTOKEN", 

				// base type
				_altova_ti_xs_altova_token, 

				// member offset
				_altova_mif_xs_altova_NMTOKEN, 

				// member count
				_altova_mil_xs_altova_NMTOKEN, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "pattern", "\\c+", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 76, base anySimpleType, with four facets: whitespace collapse, minLength 1 and
			// two pattern entries. The whitespace argument is Collapse, agreeing with the first
			// facet.
			typeTable[76] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"NMTOKENS", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_NMTOKENS, 

				// member count
				_altova_mil_xs_altova_NMTOKENS, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[4] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "minLength", "1", 1 ),
					new Altova.TypeInfo.FacetInfo ( null, "pattern", "\\c+", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "pattern", "\\c+", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 77, base anySimpleType, with only the collapse whitespace facet.
			typeTable[77] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"NOTATION", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_NOTATION, 

				// member count
				_altova_mil_xs_altova_NOTATION, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 78, base token at slot 110, with one pattern facet. NCName at slot 74 builds on
			// it, and ENTITY, ID and IDREF build on NCName.
			typeTable[78] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"Name", 

				// base type
				_altova_ti_xs_altova_token, 

				// member offset
				_altova_mif_xs_altova_Name, 

				// member count
				_altova_mil_xs_altova_Name, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "pattern", "\\i\\c*", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 79, base anySimpleType, collapse whitespace and AnySimpleTypeFormatter.
			typeTable[79] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"QName", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_QName, 

				// member count
				_altova_mil_xs_altova_QName, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 80, 69 + 11, with base argument 0, no facets and AnySimpleTypeFormatter. Most
			// built-in simple types chain back to this slot. Row 40 uses it as the value type of
			// anyType's attribute row.
			typeTable[80] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"anySimpleType", 

				// base type
				0, 

				// member offset
				_altova_mif_xs_altova_anySimpleType, 

				// member count
				_altova_mil_xs_altova_anySimpleType, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 81, 69 + 12, with base argument 0. Its member arguments 40 and 41 give it row
			// 40. Slots 2, 19, 23, 42, 55, 58, 59 and 61 all name this slot as their base.
			typeTable[81] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"anyType", 

				// base type
				0, 

				// member offset
				_altova_mif_xs_altova_anyType, 

				// member count
				_altova_mil_xs_altova_anyType, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 82, base anySimpleType, with collapse whitespace and AnySimpleTypeFormatter.
			typeTable[82] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"anyURI", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_anyURI, 

				// member count
				_altova_mil_xs_altova_anyURI, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 83, the value type of row 41, the unnamed attribute of base64BinaryType at slot
			// 115, which AttachedDocument's DocumentFile row 1 uses. It passes
			// Base64BinaryFormatter? No: it passes AnySimpleTypeFormatter, as the record shows.
			typeTable[83] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"base64Binary", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_base64Binary, 

				// member count
				_altova_mil_xs_altova_base64Binary, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 84, reached from Milestone's Exception row 19 through booleanType at slot 118
			// and its row 44.
			typeTable[84] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"boolean", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_boolean, 

				// member count
				_altova_mil_xs_altova_boolean, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 85, 69 + 16, derived from short at 69 + 38 = 107. Its minInclusive and
			// maxInclusive bounds, -128 and 127, equal sbyte.MinValue and sbyte.MaxValue in C#.
			// These range facets put 0 in the integer slot and keep the bounds only as strings.
			typeTable[85] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"byte", 

				// base type
				_altova_ti_xs_altova_short2, 

				// member offset
				_altova_mif_xs_altova_byte2, 

				// member count
				_altova_mil_xs_altova_byte2, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( null, "minInclusive", "-128", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "maxInclusive", "127", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.IntegerFormatter);


			// Slot 86, with collapse whitespace and DateFormatter. No other record in the table
			// passes that formatter.
			typeTable[86] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"date", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_date, 

				// member count
				_altova_mil_xs_altova_date, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.DateFormatter);


			// Slot 87. It passes DateTimeFormatter, as does the unnamed dateTimeType at slot 119,
			// whose row 45 points here. CreationDate and EventDate, rows 21 and 22, reach this
			// slot that way.
			typeTable[87] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"dateTime", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_dateTime, 

				// member count
				_altova_mil_xs_altova_dateTime, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.DateTimeFormatter);


			// Slot 88, base anySimpleType. The integer family hangs from here: integer at slot 99
			// derives from it, and long, int, short and byte chain down from integer.
			typeTable[88] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"decimal", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_decimal2, 

				// member count
				_altova_mil_xs_altova_decimal2, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.DecimalFormatter);


			// Slot 89. It passes DoubleFormatter, which float at slot 91 and floatType at slot 117
			// also pass.
			typeTable[89] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"double", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_double2, 

				// member count
				_altova_mil_xs_altova_double2, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.DoubleFormatter);


			// Slot 90, base anySimpleType, with collapse whitespace and DurationFormatter.
			typeTable[90] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"duration", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_duration, 

				// member count
				_altova_mil_xs_altova_duration, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.DurationFormatter);


			// Slot 91, reached from GeoLatitude and GeoLongitude, rows 17 and 18, through
			// floatType at slot 117 and its row 43.
			typeTable[91] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"float", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_float2, 

				// member count
				_altova_mil_xs_altova_float2, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.DoubleFormatter);


			// Slot 92, with collapse whitespace and its own GDayFormatter. Slots 93 to 96 follow
			// the same layout, each with a formatter of its own.
			typeTable[92] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"gDay", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_gDay, 

				// member count
				_altova_mil_xs_altova_gDay, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.GDayFormatter);


			// Slot 93, base anySimpleType, with GMonthFormatter.
			typeTable[93] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"gMonth", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_gMonth, 

				// member count
				_altova_mil_xs_altova_gMonth, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.GMonthFormatter);


			// Slot 94, base anySimpleType, with GMonthDayFormatter.
			typeTable[94] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"gMonthDay", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_gMonthDay, 

				// member count
				_altova_mil_xs_altova_gMonthDay, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.GMonthDayFormatter);


			// Slot 95, base anySimpleType, with GYearFormatter.
			typeTable[95] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"gYear", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_gYear, 

				// member count
				_altova_mil_xs_altova_gYear, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.GYearFormatter);


			// Slot 96, base anySimpleType, with GYearMonthFormatter.
			typeTable[96] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"gYearMonth", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_gYearMonth, 

				// member count
				_altova_mil_xs_altova_gYearMonth, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.GYearMonthFormatter);


			// Slot 97, base anySimpleType, with collapse whitespace and HexBinaryFormatter.
			typeTable[97] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"hexBinary", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_hexBinary, 

				// member count
				_altova_mil_xs_altova_hexBinary, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.HexBinaryFormatter);


			// Slot 98, base long at 69 + 32 = 101. Its bounds, -2147483648 and 2147483647, equal
			// int.MinValue and int.MaxValue in C#. PedimentoStatusType and RelatedEntityType
			// derive from this slot, and short at 107 narrows it further.
			typeTable[98] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"int", 

				// base type
				_altova_ti_xs_altova_long2, 

				// member offset
				_altova_mif_xs_altova_int2, 

				// member count
				_altova_mil_xs_altova_int2, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( null, "minInclusive", "-2147483648", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "maxInclusive", "2147483647", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.IntegerFormatter);


			// Slot 99, base decimal at slot 88, with fractionDigits 0 and a pattern facet.
			// ActorType, FeesTypes, PaymentMethodType, TaxesType and TransportTypeAnnex derive
			// from it. Long, nonNegativeInteger and nonPositiveInteger build on it.
			typeTable[99] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"integer", 

				// base type
				_altova_ti_xs_altova_decimal2, 

				// member offset
				_altova_mif_xs_altova_integer, 

				// member count
				_altova_mil_xs_altova_integer, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( null, "fractionDigits", "0", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "pattern", "[\\-+]?[0-9]+", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.DecimalFormatter);


			// Slot 100, base token at slot 110, with one pattern facet.
			typeTable[100] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"language", 

				// base type
				_altova_ti_xs_altova_token, 

				// member offset
				_altova_mif_xs_altova_language, 

				// member count
				_altova_mil_xs_altova_language, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "pattern", "[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 101, base integer at slot 99. Its bounds equal long.MinValue and long.MaxValue
			// in C#.
			typeTable[101] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"long", 

				// base type
				_altova_ti_xs_altova_integer, 

				// member offset
				_altova_mif_xs_altova_long2, 

				// member count
				_altova_mil_xs_altova_long2, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( null, "minInclusive", "-9223372036854775808", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "maxInclusive", "9223372036854775807", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.IntegerFormatter);


			// Slot 102, base nonPositiveInteger at slot 104, tightened by maxInclusive -1. The
			// value 0 lies inside the base's bound of 0 but outside this bound of -1.
			typeTable[102] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"negativeInteger", 

				// base type
				_altova_ti_xs_altova_nonPositiveInteger, 

				// member offset
				_altova_mif_xs_altova_negativeInteger, 

				// member count
				_altova_mil_xs_altova_negativeInteger, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "maxInclusive", "-1", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.DecimalFormatter);


			// Slot 103, base integer, with minInclusive 0. PositiveInteger at slot 106 and
			// unsignedLong at slot 113 derive from it.
			typeTable[103] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"nonNegativeInteger", 

				// base type
				_altova_ti_xs_altova_integer, 

				// member offset
				_altova_mif_xs_altova_nonNegativeInteger, 

				// member count
				_altova_mil_xs_altova_nonNegativeInteger, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "minInclusive", "0", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.DecimalFormatter);


			// Slot 104, base integer, with maxInclusive 0. It is the parent of negativeInteger at
			// slot 102.
			typeTable[104] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"nonPositiveInteger", 

				// base type
				_altova_ti_xs_altova_integer, 

				// member offset
				_altova_mif_xs_altova_nonPositiveInteger, 

				// member count
				_altova_mil_xs_altova_nonPositiveInteger, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "maxInclusive", "0", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.DecimalFormatter);


			// Slot 105, base string at slot 108. It is the only record with a "replace" whitespace
			// facet, matched by WhitespaceType.Replace.
			typeTable[105] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"normalizedString", 

				// base type
				_altova_ti_xs_altova_string2, 

				// member offset
				_altova_mif_xs_altova_normalizedString, 

				// member count
				_altova_mil_xs_altova_normalizedString, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "replace", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Replace,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 106, base nonNegativeInteger at slot 103, raising the lower bound from 0 to 1.
			typeTable[106] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"positiveInteger", 

				// base type
				_altova_ti_xs_altova_nonNegativeInteger, 

				// member offset
				_altova_mif_xs_altova_positiveInteger, 

				// member count
				_altova_mil_xs_altova_positiveInteger, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "minInclusive", "1", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.DecimalFormatter);


			// Slot 107, base int at slot 98. Its bounds equal short.MinValue and short.MaxValue in
			// C#, and byte at slot 85 derives from it.
			typeTable[107] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"short", 

				// base type
				_altova_ti_xs_altova_int2, 

				// member offset
				_altova_mif_xs_altova_short2, 

				// member count
				_altova_mil_xs_altova_short2, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[2] {
					new Altova.TypeInfo.FacetInfo ( null, "minInclusive", "-32768", 0 ),
					new Altova.TypeInfo.FacetInfo ( null, "maxInclusive", "32767", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.IntegerFormatter);


			// Slot 108, 69 + 39, base anySimpleType, with whitespace "preserve" and
			// WhitespaceType.Preserve. Most of the schema's enumerations derive from this slot.
			// Rows 0, 25, 26, 27, 35 and 42 use it directly as a member type.
			typeTable[108] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"string", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_string2, 

				// member count
				_altova_mil_xs_altova_string2, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "preserve", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Preserve,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 109, base anySimpleType, with collapse whitespace and TimeFormatter.
			typeTable[109] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"time", 

				// base type
				_altova_ti_xs_altova_anySimpleType, 

				// member offset
				_altova_mif_xs_altova_time, 

				// member count
				_altova_mil_xs_altova_time, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.TimeFormatter);


			// Slot 110, base normalizedString at slot 105, switching whitespace handling from
			// Replace to Collapse. Name, NMTOKEN and language derive from it.
			typeTable[110] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"token", 

				// base type
				_altova_ti_xs_altova_normalizedString, 

				// member offset
				_altova_mif_xs_altova_token, 

				// member count
				_altova_mil_xs_altova_token, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "whitespace", "collapse", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Collapse,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 111, base unsignedShort at slot 114, with maxInclusive 255, equal to
			// byte.MaxValue in C#. It has no minimum of its own. The only minimum in its base
			// chain is the 0 of nonNegativeInteger at slot 103.
			typeTable[111] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"unsignedByte", 

				// base type
				_altova_ti_xs_altova_unsignedShort, 

				// member offset
				_altova_mif_xs_altova_unsignedByte, 

				// member count
				_altova_mil_xs_altova_unsignedByte, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "maxInclusive", "255", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.IntegerFormatter);


			// Slot 112, base unsignedLong at slot 113, with maxInclusive 4294967295, equal to
			// uint.MaxValue in C#.
			typeTable[112] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"unsignedInt", 

				// base type
				_altova_ti_xs_altova_unsignedLong, 

				// member offset
				_altova_mif_xs_altova_unsignedInt, 

				// member count
				_altova_mil_xs_altova_unsignedInt, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "maxInclusive", "4294967295", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.IntegerFormatter);


			// Slot 113, base nonNegativeInteger at slot 103, with maxInclusive equal to
			// ulong.MaxValue. The unsigned chain runs from unsignedByte at 111 to unsignedShort at
			// 114, unsignedInt at 112 and unsignedLong at 113, so slot order differs from
			// derivation order.
			typeTable[113] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"unsignedLong", 

				// base type
				_altova_ti_xs_altova_nonNegativeInteger, 

				// member offset
				_altova_mif_xs_altova_unsignedLong, 

				// member count
				_altova_mil_xs_altova_unsignedLong, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "maxInclusive", "18446744073709551615", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.IntegerFormatter);


			// Slot 114, base unsignedInt at slot 112, with maxInclusive 65535, equal to
			// ushort.MaxValue in C#.
			typeTable[114] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"unsignedShort", 

				// base type
				_altova_ti_xs_altova_unsignedInt, 

				// member offset
				_altova_mif_xs_altova_unsignedShort, 

				// member count
				_altova_mil_xs_altova_unsignedShort, 

				// facet values / length
				new Altova.TypeInfo.FacetInfo[1] {
					new Altova.TypeInfo.FacetInfo ( null, "maxInclusive", "65535", 0 )
				},
				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.IntegerFormatter);


			// Slot 115, the first of five unnamed records in the xs block. Each has base argument
			// 0, no facets and a single empty-named attribute row. This one owns members[41],
			// through its arguments 41 and 42, typed base64Binary at slot 83, and is the type of
			// DocumentFile row 1.
			typeTable[115] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"", 

				// base type
				0, 

				// member offset
				_altova_mif_xs_altova_base64BinaryType, 

				// member count
				_altova_mil_xs_altova_base64BinaryType, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 116, whose row 42 carries xs string at slot 108. Rows 3, 4, 5, 9, 12, 13, 14
			// and 20 use it as their type.
			typeTable[116] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"", 

				// base type
				0, 

				// member offset
				_altova_mif_xs_altova_stringType, 

				// member count
				_altova_mil_xs_altova_stringType, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 117, whose row 43 points to float at slot 91. The record itself passes
			// DoubleFormatter, as float does.
			typeTable[117] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"", 

				// base type
				0, 

				// member offset
				_altova_mif_xs_altova_floatType, 

				// member count
				_altova_mil_xs_altova_floatType, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.DoubleFormatter);


			// Slot 118, whose row 44 points to boolean at slot 84. Milestone's Exception row 19
			// uses it.
			typeTable[118] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"", 

				// base type
				0, 

				// member offset
				_altova_mif_xs_altova_booleanType, 

				// member count
				_altova_mil_xs_altova_booleanType, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.AnySimpleTypeFormatter);


			// Slot 119, the last of the 120 slots. Its row 45 points to dateTime at slot 87, and
			// its member arguments 45 and 46 close the members array at 46 rows. After this record
			// the filled array is published as types, and only then is the members array built.
			typeTable[119] = new Altova.TypeInfo.TypeInfo ( binder, 
				// namespace Index
				_altova_ni_xs, 

				// name
				"", 

				// base type
				0, 

				// member offset
				_altova_mif_xs_altova_dateTimeType, 

				// member count
				_altova_mil_xs_altova_dateTimeType, 

				// facet values / length
				null,

				// whitespace normalization
				Altova.TypeInfo.WhitespaceType.Unknown,
				// Simple value formatter
				Altova.Xml.Xs.DateTimeFormatter);


			// Global type table
			types = typeTable;

			// Members can be iterated by m = info.members[t.memberOffset + 0.. t.memberCount - 1];
			members = new Altova.TypeInfo.MemberInfo[] {
				new Altova.TypeInfo.MemberInfo (binder, "", "FileName", _altova_ti_altova_AttachedDocument, _altova_ti_xs_altova_string2, 
												Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),																		// 0
				new Altova.TypeInfo.MemberInfo (binder, "", "DocumentFile", _altova_ti_altova_AttachedDocument, _altova_ti_xs_altova_base64BinaryType, 
												Altova.TypeInfo.MemberFlags.None, 1, 1),																			// 1
				new Altova.TypeInfo.MemberInfo (binder, "", "DocumentType", _altova_ti_altova_AttachedDocument, _altova_ti_altova_DocumentTypeType, 
												Altova.TypeInfo.MemberFlags.None, 1, 1),																			// 2
				new Altova.TypeInfo.MemberInfo (binder, "", "Description", _altova_ti_altova_AttachedDocument, _altova_ti_xs_altova_stringType, 
												Altova.TypeInfo.MemberFlags.None, 0, 1),																			// 3
				new Altova.TypeInfo.MemberInfo (binder, "", "DocumentNumber", _altova_ti_altova_AttachedDocument, _altova_ti_xs_altova_stringType, 
												Altova.TypeInfo.MemberFlags.None, 1, 1),																			// 4
				new Altova.TypeInfo.MemberInfo (binder, "", "DocumentFileExt", _altova_ti_altova_AttachedDocument, _altova_ti_xs_altova_stringType, 
												Altova.TypeInfo.MemberFlags.None, 1, 1),																			// 5
				new Altova.TypeInfo.MemberInfo (binder, "", "Company", _altova_ti_altova_AttachedDocument, _altova_ti_altova_CompanyType, 
												Altova.TypeInfo.MemberFlags.None, 1, 1),																			// 6
				new Altova.TypeInfo.MemberInfo (binder, "", "Log", _altova_ti_altova_AttachedDocument, _altova_ti_altova_Log, 
												Altova.TypeInfo.MemberFlags.None, 0, 1),																			// 7
				new Altova.TypeInfo.MemberInfo (binder, "", "LogText", _altova_ti_altova_Log, _altova_ti_altova_LogTextType, 
												Altova.TypeInfo.MemberFlags.None, 0, -1),																			// 8
				new Altova.TypeInfo.MemberInfo (binder, "", "Company", _altova_ti_altova_Milestone2, _altova_ti_xs_altova_stringType, 
												Altova.TypeInfo.MemberFlags.None, 1, 1),																			// 9
				new Altova.TypeInfo.MemberInfo (binder, "", "MilestoneCode", _altova_ti_altova_Milestone2, _altova_ti_altova_MilestoneCodeType, 
												Altova.TypeInfo.MemberFlags.None, 1, 1),																			// 10
				new Altova.TypeInfo.MemberInfo (binder, "", "User", _altova_ti_altova_Milestone2, _altova_ti_altova_User, 
												Altova.TypeInfo.MemberFlags.None, 1, 1),																			// 11
				new Altova.TypeInfo.MemberInfo (binder, "", "URL", _altova_ti_altova_Milestone2, _altova_ti_xs_altova_stringType, 
												Altova.TypeInfo.MemberFlags.None, 0, 1),																			// 12
				new Altova.TypeInfo.MemberInfo (binder, "", "URLDisplay", _altova_ti_altova_Milestone2, _altova_ti_xs_altova_stringType, 
												Altova.TypeInfo.MemberFlags.None, 0, 1),																			// 13
				new Altova.TypeInfo.MemberInfo (binder, "", "DocumentNumber", _altova_ti_altova_Milestone2, _altova_ti_xs_altova_stringType, 
												Altova.TypeInfo.MemberFlags.None, 1, 1),																			// 14
				new Altova.TypeInfo.MemberInfo (binder, "", "DocumentType", _altova_ti_altova_Milestone2, _altova_ti_altova_DocumentTypeType, 
												Altova.TypeInfo.MemberFlags.None, 1, 1),																			// 15
				new Altova.TypeInfo.MemberInfo (binder, "", "LOCODE", _altova_ti_altova_Milestone2, _altova_ti_altova_LOCODEType, 
												Altova.TypeInfo.MemberFlags.None, 0, 1),																			// 16
				new Altova.TypeInfo.MemberInfo (binder, "", "GeoLatitude", _altova_ti_altova_Milestone2, _altova_ti_xs_altova_floatType, 
												Altova.TypeInfo.MemberFlags.None, 0, 1),																			// 17
				new Altova.TypeInfo.MemberInfo (binder, "", "GeoLongitude", _altova_ti_altova_Milestone2, _altova_ti_xs_altova_floatType, 
												Altova.TypeInfo.MemberFlags.None, 0, 1),																			// 18
				new Altova.TypeInfo.MemberInfo (binder, "", "Exception", _altova_ti_altova_Milestone2, _altova_ti_xs_altova_booleanType, 
												Altova.TypeInfo.MemberFlags.None, 0, 1),																			// 19
				new Altova.TypeInfo.MemberInfo (binder, "", "Notes", _altova_ti_altova_Milestone2, _altova_ti_xs_altova_stringType, 
												Altova.TypeInfo.MemberFlags.None, 0, 1),																			// 20
				new Altova.TypeInfo.MemberInfo (binder, "", "CreationDate", _altova_ti_altova_Milestone2, _altova_ti_xs_altova_dateTimeType, 
												Altova.TypeInfo.MemberFlags.None, 1, 1),																			// 21
				new Altova.TypeInfo.MemberInfo (binder, "", "EventDate", _altova_ti_altova_Milestone2, _altova_ti_xs_altova_dateTimeType, 
												Altova.TypeInfo.MemberFlags.None, 1, 1),																			// 22
				new Altova.TypeInfo.MemberInfo (binder, "", "File", _altova_ti_altova_Milestone2, _altova_ti_altova_AttachedDocument, 
												Altova.TypeInfo.MemberFlags.None, 0, -1),																			// 23
				new Altova.TypeInfo.MemberInfo (binder, "", "Message", _altova_ti_altova_Result, _altova_ti_altova_LogMessageType, 
												Altova.TypeInfo.MemberFlags.None, 1, 1),																			// 24
				new Altova.TypeInfo.MemberInfo (binder, "", "FirstName", _altova_ti_altova_User, _altova_ti_xs_altova_string2, 
												Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),																		// 25
				new Altova.TypeInfo.MemberInfo (binder, "", "LastName", _altova_ti_altova_User, _altova_ti_xs_altova_string2, 
												Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),																		// 26
				new Altova.TypeInfo.MemberInfo (binder, "", "eMail", _altova_ti_altova_User, _altova_ti_xs_altova_string2, 
												Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),																		// 27
				new Altova.TypeInfo.MemberInfo (binder, "", "AttachedDocuments", _altova_ti_altova_Milestone3, _altova_ti_altova_AttachedDocumentsType, 
												Altova.TypeInfo.MemberFlags.None, 0, 1),																			// 28
				new Altova.TypeInfo.MemberInfo (binder, "", "Milestones", _altova_ti_altova_Milestone3, _altova_ti_altova_MilestonesType, 
												Altova.TypeInfo.MemberFlags.None, 0, 1),																			// 29
				new Altova.TypeInfo.MemberInfo (binder, "", "Result", _altova_ti_altova_Milestone3, _altova_ti_altova_Result, 
												Altova.TypeInfo.MemberFlags.None, 0, 1),																			// 30
				new Altova.TypeInfo.MemberInfo (binder, "", "AttachedDocument", _altova_ti_altova_AttachedDocumentsType, _altova_ti_altova_AttachedDocument, 
												Altova.TypeInfo.MemberFlags.None, 1, -1),																			// 31
				new Altova.TypeInfo.MemberInfo (binder, "", "Milestone", _altova_ti_altova_MilestonesType, _altova_ti_altova_Milestone2, 
												Altova.TypeInfo.MemberFlags.None, 1, -1),																			// 32
				new Altova.TypeInfo.MemberInfo (binder, "", "Log", _altova_ti_altova_MilestonesType, _altova_ti_altova_Log, 
												Altova.TypeInfo.MemberFlags.None, 0, -1),																			// 33
				new Altova.TypeInfo.MemberInfo (binder, "", "", _altova_ti_altova_DocumentTypeType, _altova_ti_altova_DocumentType, 
												Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),																		// 34
				new Altova.TypeInfo.MemberInfo (binder, "", "CompanyNumber", _altova_ti_altova_CompanyType, _altova_ti_xs_altova_string2, 
												Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),																		// 35
				new Altova.TypeInfo.MemberInfo (binder, "", "", _altova_ti_altova_LogTextType, _altova_ti_altova_LogTextType2, 
												Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),																		// 36
				new Altova.TypeInfo.MemberInfo (binder, "", "", _altova_ti_altova_MilestoneCodeType, _altova_ti_altova_MilestoneCodeType2, 
												Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),																		// 37
				new Altova.TypeInfo.MemberInfo (binder, "", "", _altova_ti_altova_LOCODEType, _altova_ti_altova_LOCODEType2, 
												Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),																		// 38
				new Altova.TypeInfo.MemberInfo (binder, "", "", _altova_ti_altova_LogMessageType, _altova_ti_altova_LogMessage, 
												Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),																		// 39
				new Altova.TypeInfo.MemberInfo (binder, "", "", _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anySimpleType, 
												Altova.TypeInfo.MemberFlags.IsAttribute, 0, -1),																	// 40
				new Altova.TypeInfo.MemberInfo (binder, "", "", _altova_ti_xs_altova_base64BinaryType, _altova_ti_xs_altova_base64Binary, 
												Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),																		// 41
				new Altova.TypeInfo.MemberInfo (binder, "", "", _altova_ti_xs_altova_stringType, _altova_ti_xs_altova_string2, 
												Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),																		// 42
				new Altova.TypeInfo.MemberInfo (binder, "", "", _altova_ti_xs_altova_floatType, _altova_ti_xs_altova_float2, 
												Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),																		// 43
				new Altova.TypeInfo.MemberInfo (binder, "", "", _altova_ti_xs_altova_booleanType, _altova_ti_xs_altova_boolean, 
												Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),																		// 44
				new Altova.TypeInfo.MemberInfo (binder, "", "", _altova_ti_xs_altova_dateTimeType, _altova_ti_xs_altova_dateTime, 
												Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),																		// 45
			};
		}
	}
}
