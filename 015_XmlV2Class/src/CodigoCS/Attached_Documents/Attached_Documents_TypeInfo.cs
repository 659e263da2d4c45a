/*
 * Describes an XML schema for attached-document messages as static tables that the Altova.TypeInfo
 * runtime reaches by integer position. Three arrays carry the data (namespaces, types and
 * members), and each int constant declared above them is a position in one of those arrays. A
 * namespace owns a contiguous run of type positions, and each type owns a contiguous run of member
 * positions, bounded by its first and limit constants. Every entry is built with the shared
 * binder, whose InfoBinder class hands out all three arrays. Reordering an array without
 * renumbering its constants breaks every lookup that uses them.
 */
using System;
using Altova.TypeInfo;
using Altova.Xml;

namespace XmlV2Class.Attached_Documents {
	public partial class Attached_Documents_TypeInfo {
		// Library indices
		public static readonly int _altova_ni =  0;
		/// <summary>
		/// Namespace positions. The value 0 is namespaces[0], the entry with an empty URI and
		/// prefix that holds the schema's own types. The value 1 is namespaces[1], the XML Schema
		/// namespace with prefix xs. Every TypeInfo passes one of these as its second argument:
		/// local types pass _altova_ni and built-in types pass _altova_ni_xs. Both values must stay
		/// equal to the array positions of their NamespaceInfo entries, or a type would report the
		/// wrong namespace.
		/// </summary>
		public static readonly int _altova_ni_xs =  1;
		// Type indices

		public static readonly int _altova_tif = 0;
		/// <summary>
		/// Type positions. Each constant below equals the position of its TypeInfo in the types
		/// array, so types[_altova_ti_altova_DocumentType] is the entry named DocumentType at
		/// position 7. The run opens at _altova_tif, the first position owned by namespaces[0], and
		/// the first type reuses that value instead of a literal. Inserting a type in the middle
		/// means adding one to every literal after it and inserting the TypeInfo at the same place
		/// in the array.
		/// </summary>
		public static readonly int _altova_ti_altova_Agreement = _altova_tif;
			/// <summary>
			/// Position 1 derives from anyType (63) and carries no facets or formatter. It owns the
			/// member range 0 to 8: the eight rows of the members array from FileName to Log, each
			/// naming position 1 as its containing type.
			/// </summary>
			public static readonly int _altova_ti_altova_AttachedDocument = 1;
			/// <summary>
			/// Positions 2 through 14 are string restrictions. Each TypeInfo bases on string (90),
			/// lists its allowed values as enumeration facets checked by
			/// XsValidation.facetCheck_string_enumeration, and owns an empty member range.
			/// </summary>
			public static readonly int _altova_ti_altova_ChargeType = 2;
			public static readonly int _altova_ti_altova_CompanyKind = 3;
			public static readonly int _altova_ti_altova_CostMethod = 4;
			public static readonly int _altova_ti_altova_CostType = 5;
			public static readonly int _altova_ti_altova_CriteriaPreferential = 6;
			/// <summary>
			/// DocumentType at 7 combines a length facet of 3, given both as the text "3" and the
			/// int 3, with its enumeration facets. AttachedDocument reaches it indirectly: the
			/// member row DocumentType (2) has type DocumentTypeType (46), whose single unnamed row
			/// 13 has this type.
			/// </summary>
			public static readonly int _altova_ti_altova_DocumentType = 7;
			public static readonly int _altova_ti_altova_EventType = 8;
			public static readonly int _altova_ti_altova_Incoterm = 9;
			public static readonly int _altova_ti_altova_InvoiceAuthorizationStatus = 10;
			public static readonly int _altova_ti_altova_InvoiceStatus = 11;
			public static readonly int _altova_ti_altova_InvoiceType = 12;
			public static readonly int _altova_ti_altova_ItemType = 13;
			public static readonly int _altova_ti_altova_LocationType = 14;
			/// <summary>
			/// Log at 15 is built like AttachedDocument, with base anyType, no facets and no
			/// formatter. It owns one member, LogText at row 8, typed LogTextType (48).
			/// AttachedDocument refers to it through its optional Log row at 7, which has bounds 0
			/// and 1.
			/// </summary>
			public static readonly int _altova_ti_altova_Log = 15;
			/// <summary>
			/// LogMessage at 16 is the string enumeration at the end of the result path. Result
			/// (32) has Message at row 9 typed LogMessageType (50), and the unnamed row 16 of
			/// LogMessageType has this type, so the enumeration facets listed here apply to the
			/// message value.
			/// </summary>
			public static readonly int _altova_ti_altova_LogMessage = 16;
			/// <summary>
			/// Positions 17 to 31 and 33 to 43 are further string restrictions on string (90), each
			/// with enumeration facets and an empty member range. PaymentType (27) and
			/// TransportServiceType (37) also carry a length facet, as do DocumentType (7) and
			/// LocationType (14) in the earlier run.
			/// </summary>
			public static readonly int _altova_ti_altova_MeasureType = 17;
			public static readonly int _altova_ti_altova_MethodOfValuation = 18;
			public static readonly int _altova_ti_altova_MinimumType = 19;
			public static readonly int _altova_ti_altova_NotificationType = 20;
			public static readonly int _altova_ti_altova_OperationType = 21;
			public static readonly int _altova_ti_altova_OrderClassification = 22;
			public static readonly int _altova_ti_altova_OrderType = 23;
			public static readonly int _altova_ti_altova_OtherInstances = 24;
			public static readonly int _altova_ti_altova_OwnType = 25;
			public static readonly int _altova_ti_altova_PackageUseType = 26;
			/// <summary>
			/// PaymentType at 27 pairs a length facet of 1 with the one-character enumeration
			/// values, so every listed value also has length 1.
			/// </summary>
			public static readonly int _altova_ti_altova_PaymentType = 27;
			public static readonly int _altova_ti_altova_Produce = 28;
			public static readonly int _altova_ti_altova_ReceptionCondition = 29;
			public static readonly int _altova_ti_altova_RelationType = 30;
			public static readonly int _altova_ti_altova_ReleaseOrderType = 31;
			/// <summary>
			/// Result at 32 is a complex type based on anyType with no facets or formatter. It owns
			/// row 9, Message, which is required with bounds 1 and 1. The root type at 44 refers to
			/// it through its optional member row 11.
			/// </summary>
			public static readonly int _altova_ti_altova_Result = 32;
			public static readonly int _altova_ti_altova_RouteType = 33;
			public static readonly int _altova_ti_altova_ServiceClassification = 34;
			public static readonly int _altova_ti_altova_ServiceType = 35;
			public static readonly int _altova_ti_altova_TradeOperationType = 36;
			public static readonly int _altova_ti_altova_TransportServiceType = 37;
			public static readonly int _altova_ti_altova_TransportType = 38;
			public static readonly int _altova_ti_altova_TypeEntity = 39;
			public static readonly int _altova_ti_altova_TypeOfMaterial = 40;
			public static readonly int _altova_ti_altova_UpdateType = 41;
			public static readonly int _altova_ti_altova_UsageType = 42;
			public static readonly int _altova_ti_altova_VendorType = 43;
			/// <summary>
			/// Position 44 holds the TypeInfo named Attached_Documents; the constant carries a 2
			/// suffix while the array entry keeps the plain name. It passes a literal 0 in the base
			/// slot, has no facets or formatter, and owns rows 10 and 11, AttachedDocuments and
			/// Result, each with bounds 0 and 1.
			/// </summary>
			public static readonly int _altova_ti_altova_Attached_Documents2 = 44;
			/// <summary>
			/// Positions 45 to 50 hold TypeInfo entries whose name is the empty string, so only
			/// these constants tell them apart. AttachedDocumentsType at 45 bases on anyType and
			/// owns row 12, the AttachedDocument member with lower bound 1 and upper bound -1,
			/// typed AttachedDocument (1).
			/// </summary>
			public static readonly int _altova_ti_altova_AttachedDocumentsType = 45;
			/// <summary>
			/// DocumentTypeType at 46 passes 0 as its base and has a formatter but no facets. Its
			/// one unnamed, attribute-flagged row at 13 is typed DocumentType (7), so the length
			/// and enumeration facets that govern a document's type value sit on position 7, not on
			/// 46.
			/// </summary>
			public static readonly int _altova_ti_altova_DocumentTypeType = 46;
			/// <summary>
			/// CompanyType at 47 bases on anyType. It owns one attribute-flagged row, CompanyNumber
			/// at 14, which is typed string (90) and has bounds 1 and 1. AttachedDocument's
			/// required Company row at 6 uses this type.
			/// </summary>
			public static readonly int _altova_ti_altova_CompanyType = 47;
			/// <summary>
			/// LogTextType at 48 is a wrapper with base 0 and a formatter. Its unnamed,
			/// attribute-flagged row at 15 is typed LogTextType2 (49), which links each LogText
			/// entry to a length-limited string.
			/// </summary>
			public static readonly int _altova_ti_altova_LogTextType = 48;
			/// <summary>
			/// LogTextType2 at 49 bases on string and adds a maxLength facet of 50. The full path
			/// from AttachedDocument is row 7 (Log) to type 15, then row 8 (LogText) to type 48,
			/// then row 15 to this type, so each log text value falls under the 50-character limit.
			/// </summary>
			public static readonly int _altova_ti_altova_LogTextType2 = 49;
			/// <summary>
			/// LogMessageType at 50 is the last local type. It mirrors LogTextType: base 0, a
			/// formatter, and one unnamed attribute-flagged row (16) whose type is the LogMessage
			/// enumeration (16).
			/// </summary>
			public static readonly int _altova_ti_altova_LogMessageType = 50;
		/// <summary>
		/// One past the last local type. namespaces[0] is built with the range 0 to 51, so
		/// positions 0 through 50 belong to the empty namespace. Adding a local type means raising
		/// this value and every literal in the xs run by one.
		/// </summary>
		public static readonly int _altova_til =  51;
		/// <summary>
		/// The XML Schema run starts where the local run ends. This constant reuses _altova_til,
		/// and the first built-in type, ENTITIES, reuses this constant, so both resolve to 51
		/// without a literal.
		/// </summary>
		public static readonly int _altova_tif_xs = _altova_til;
			public static readonly int _altova_ti_xs_altova_ENTITIES = _altova_tif_xs;
			public static readonly int _altova_ti_xs_altova_ENTITY = 52;
			public static readonly int _altova_ti_xs_altova_ID = 53;
			public static readonly int _altova_ti_xs_altova_IDREF = 54;
			public static readonly int _altova_ti_xs_altova_IDREFS = 55;
			public static readonly int _altova_ti_xs_altova_NCName = 56;
			public static readonly int _altova_ti_xs_altova_NMTOKEN = 57;
			public static readonly int _altova_ti_xs_altova_NMTOKENS = 58;
			public static readonly int _altova_ti_xs_altova_NOTATION = 59;
			public static readonly int _altova_ti_xs_altova_Name = 60;
			public static readonly int _altova_ti_xs_altova_QName = 61;
			/// <summary>
			/// anySimpleType at 62 is the base most built-in simple types name. Its own TypeInfo
			/// passes 0 in the base slot, as does anyType at 63. It is also the member type of the
			/// unnamed row owned by anyType.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_anySimpleType = 62;
			/// <summary>
			/// anyType at 63 is the base of the complex local types 1, 15, 32, 45 and 47. It owns
			/// one unnamed, attribute-flagged row at 17, typed anySimpleType (62), with bounds 0
			/// and -1.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_anyType = 63;
			public static readonly int _altova_ti_xs_altova_anyURI = 64;
			public static readonly int _altova_ti_xs_altova_base64Binary = 65;
			public static readonly int _altova_ti_xs_altova_boolean = 66;
			/// <summary>
			/// The constant carries a 2 suffix while its TypeInfo is named byte; decimal2, double2,
			/// float2, int2, long2, short2 and string2 follow the same pattern, all C# keyword
			/// spellings. The base chain runs byte 67, short 89, int 80, long 83, integer 81,
			/// decimal 70, anySimpleType 62. Each step narrows the range through minInclusive and
			/// maxInclusive facets, for example -128 to 127 for byte.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_byte2 = 67;
			public static readonly int _altova_ti_xs_altova_date = 68;
			public static readonly int _altova_ti_xs_altova_dateTime = 69;
			public static readonly int _altova_ti_xs_altova_decimal2 = 70;
			public static readonly int _altova_ti_xs_altova_double2 = 71;
			public static readonly int _altova_ti_xs_altova_duration = 72;
			public static readonly int _altova_ti_xs_altova_float2 = 73;
			public static readonly int _altova_ti_xs_altova_gDay = 74;
			public static readonly int _altova_ti_xs_altova_gMonth = 75;
			public static readonly int _altova_ti_xs_altova_gMonthDay = 76;
			public static readonly int _altova_ti_xs_altova_gYear = 77;
			public static readonly int _altova_ti_xs_altova_gYearMonth = 78;
			public static readonly int _altova_ti_xs_altova_hexBinary = 79;
			public static readonly int _altova_ti_xs_altova_int2 = 80;
			public static readonly int _altova_ti_xs_altova_integer = 81;
			public static readonly int _altova_ti_xs_altova_language = 82;
			public static readonly int _altova_ti_xs_altova_long2 = 83;
			/// <summary>
			/// negativeInteger at 84 bases on nonPositiveInteger (86) and tightens maxInclusive
			/// from 0 to -1. Both use Xs.DecimalFormatter, like integer, nonNegativeInteger and
			/// positiveInteger. Byte, short, int, long and the four unsigned types use
			/// Xs.IntegerFormatter instead.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_negativeInteger = 84;
			/// <summary>
			/// nonNegativeInteger at 85 bases on integer with minInclusive 0. positiveInteger (88)
			/// narrows it with minInclusive 1, and unsignedLong (95) narrows it with maxInclusive
			/// 18446744073709551615. The unsigned chain then runs unsignedLong 95, unsignedInt 94,
			/// unsignedShort 96, unsignedByte 93, each adding a smaller maxInclusive: 4294967295,
			/// 65535, 255.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_nonNegativeInteger = 85;
			public static readonly int _altova_ti_xs_altova_nonPositiveInteger = 86;
			/// <summary>
			/// String-like chain: Name 60 bases on token 92, token on normalizedString 87,
			/// normalizedString on string 90, and string on anySimpleType 62. NCName 56 bases on
			/// Name, and ENTITY, ID and IDREF base on NCName. Whitespace handling changes along the
			/// chain: string preserves, normalizedString replaces, token collapses. Each rule
			/// appears both as a whitespace facet and as the matching WhitespaceType argument.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_normalizedString = 87;
			public static readonly int _altova_ti_xs_altova_positiveInteger = 88;
			public static readonly int _altova_ti_xs_altova_short2 = 89;
			/// <summary>
			/// string at 90 is the base of every enumeration type in the local namespace and of
			/// LogTextType2 (49). It is the member type of FileName, CompanyNumber and the unnamed
			/// row of stringType (98).
			/// </summary>
			public static readonly int _altova_ti_xs_altova_string2 = 90;
			public static readonly int _altova_ti_xs_altova_time = 91;
			public static readonly int _altova_ti_xs_altova_token = 92;
			public static readonly int _altova_ti_xs_altova_unsignedByte = 93;
			public static readonly int _altova_ti_xs_altova_unsignedInt = 94;
			public static readonly int _altova_ti_xs_altova_unsignedLong = 95;
			public static readonly int _altova_ti_xs_altova_unsignedShort = 96;
			/// <summary>
			/// Positions 97 and 98 are unnamed wrapper types in the xs namespace, each with base 0
			/// and a formatter. They own one attribute-flagged row each: 18 typed base64Binary (65)
			/// and 19 typed string (90). DocumentFile points at 97; Description, DocumentNumber and
			/// DocumentFileExt point at 98.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_base64BinaryType = 97;
			public static readonly int _altova_ti_xs_altova_stringType = 98;
		/// <summary>
		/// One past the last built-in type. The value 99 equals the length of the types array, and
		/// namespaces[1] owns the range 51 to 99.
		/// </summary>
		public static readonly int _altova_til_xs =  99;

		// Member indices

		public static readonly int _altova_mif_altova_Agreement = 0;
		/// <summary>
		/// Member positions. Each type owns the half-open range from its mif constant up to, but
		/// not including, its mil constant in the members array. Agreement's range starts at 0 and
		/// its mil reuses the mif, giving 0 to 0, which is empty. Each later mif is set to the
		/// previous type's mil, so the ranges tile the array in type order with no gaps and no
		/// overlaps.
		/// </summary>
		public static readonly int _altova_mil_altova_Agreement = _altova_mif_altova_Agreement;
			/// <summary>
			/// AttachedDocument starts where Agreement ended, still 0. Its member constants each
			/// name one row: FileName resolves to 0 through this chain, and the rest are the
			/// literals 1 to 7. Those rows must appear in the members array in exactly this order,
			/// each naming 1 as its containing type.
			/// </summary>
			public static readonly int _altova_mif_altova_AttachedDocument = _altova_mil_altova_Agreement;
				/// <summary>
				/// FileName at row 0 is flagged IsAttribute and typed string (90), with bounds 1
				/// and 1. Within AttachedDocument's rows, only FileName carries the attribute flag
				/// under a real name.
				/// </summary>
				public static readonly int _altova_mi_altova_AttachedDocument_altova_FileName = _altova_mif_altova_AttachedDocument;
				/// <summary>
				/// DocumentFile at row 1 is required and typed base64BinaryType (97), whose unnamed
				/// row 18 carries the base64Binary type (65).
				/// </summary>
				public static readonly int _altova_mi_altova_AttachedDocument_altova_DocumentFile = 1;
				/// <summary>
				/// The member constant ends in 2 while row 2 itself is named DocumentType. The row
				/// is required, with bounds 1 and 1, and is typed DocumentTypeType (46), not
				/// DocumentType (7).
				/// </summary>
				public static readonly int _altova_mi_altova_AttachedDocument_altova_DocumentType2 = 2;
				/// <summary>
				/// Description at row 3 and Log at row 7 are the only rows of AttachedDocument with
				/// lower bound 0. Every other row of that type has bounds 1 and 1.
				/// </summary>
				public static readonly int _altova_mi_altova_AttachedDocument_altova_Description = 3;
				public static readonly int _altova_mi_altova_AttachedDocument_altova_DocumentNumber = 4;
				public static readonly int _altova_mi_altova_AttachedDocument_altova_DocumentFileExt = 5;
				/// <summary>
				/// Company at row 6 is required and typed CompanyType (47), which in turn owns the
				/// CompanyNumber row 14.
				/// </summary>
				public static readonly int _altova_mi_altova_AttachedDocument_altova_Company = 6;
				/// <summary>
				/// The member constant ends in 2, while row 7 is named Log and typed Log (15), with
				/// bounds 0 and 1.
				/// </summary>
				public static readonly int _altova_mi_altova_AttachedDocument_altova_Log2 = 7;
			/// <summary>
			/// The literal 8 closes AttachedDocument's range. The thirteen types from ChargeType to
			/// LocationType own no members, so their mif and mil constants all resolve to 8 through
			/// the pairs below, and Log's single row lands at 8.
			/// </summary>
			public static readonly int _altova_mil_altova_AttachedDocument = 8;
			/// <summary>
			/// Each memberless type is written as a pair: mif copies the previous mil, and mil
			/// copies its own mif. For ChargeType both are 8, the range 8 to 8 is empty, and the
			/// value passes on unchanged. A memberless type inserted here needs only such a pair,
			/// with no literal to renumber.
			/// </summary>
			public static readonly int _altova_mif_altova_ChargeType = _altova_mil_altova_AttachedDocument;
			public static readonly int _altova_mil_altova_ChargeType = _altova_mif_altova_ChargeType;
			public static readonly int _altova_mif_altova_CompanyKind = _altova_mil_altova_ChargeType;
			public static readonly int _altova_mil_altova_CompanyKind = _altova_mif_altova_CompanyKind;
			public static readonly int _altova_mif_altova_CostMethod = _altova_mil_altova_CompanyKind;
			public static readonly int _altova_mil_altova_CostMethod = _altova_mif_altova_CostMethod;
			public static readonly int _altova_mif_altova_CostType = _altova_mil_altova_CostMethod;
			public static readonly int _altova_mil_altova_CostType = _altova_mif_altova_CostType;
			public static readonly int _altova_mif_altova_CriteriaPreferential = _altova_mil_altova_CostType;
			public static readonly int _altova_mil_altova_CriteriaPreferential = _altova_mif_altova_CriteriaPreferential;
			/// <summary>
			/// DocumentType carries length and enumeration facets but, like the other string
			/// restrictions, owns an empty range, here 8 to 8. Facets live on the TypeInfo, not in
			/// the members array.
			/// </summary>
			public static readonly int _altova_mif_altova_DocumentType = _altova_mil_altova_CriteriaPreferential;
			public static readonly int _altova_mil_altova_DocumentType = _altova_mif_altova_DocumentType;
			public static readonly int _altova_mif_altova_EventType = _altova_mil_altova_DocumentType;
			public static readonly int _altova_mil_altova_EventType = _altova_mif_altova_EventType;
			public static readonly int _altova_mif_altova_Incoterm = _altova_mil_altova_EventType;
			public static readonly int _altova_mil_altova_Incoterm = _altova_mif_altova_Incoterm;
			public static readonly int _altova_mif_altova_InvoiceAuthorizationStatus = _altova_mil_altova_Incoterm;
			public static readonly int _altova_mil_altova_InvoiceAuthorizationStatus = _altova_mif_altova_InvoiceAuthorizationStatus;
			public static readonly int _altova_mif_altova_InvoiceStatus = _altova_mil_altova_InvoiceAuthorizationStatus;
			public static readonly int _altova_mil_altova_InvoiceStatus = _altova_mif_altova_InvoiceStatus;
			public static readonly int _altova_mif_altova_InvoiceType = _altova_mil_altova_InvoiceStatus;
			public static readonly int _altova_mil_altova_InvoiceType = _altova_mif_altova_InvoiceType;
			public static readonly int _altova_mif_altova_ItemType = _altova_mil_altova_InvoiceType;
			public static readonly int _altova_mil_altova_ItemType = _altova_mif_altova_ItemType;
			public static readonly int _altova_mif_altova_LocationType = _altova_mil_altova_ItemType;
			public static readonly int _altova_mil_altova_LocationType = _altova_mif_altova_LocationType;
			/// <summary>
			/// Log's mif resolves to 8 through the thirteen empty pairs above it. LogText takes row
			/// 8, and the literal 9 closes the range. LogText's upper bound is -1, the same value
			/// used by the AttachedDocument list row.
			/// </summary>
			public static readonly int _altova_mif_altova_Log = _altova_mil_altova_LocationType;
				public static readonly int _altova_mi_altova_Log_altova_LogText = _altova_mif_altova_Log;
			public static readonly int _altova_mil_altova_Log = 9;
			/// <summary>
			/// LogMessage opens the next run of memberless types at 9. Sixteen types, positions 16
			/// through 31, pass 9 along unchanged until Result.
			/// </summary>
			public static readonly int _altova_mif_altova_LogMessage = _altova_mil_altova_Log;
			public static readonly int _altova_mil_altova_LogMessage = _altova_mif_altova_LogMessage;
			public static readonly int _altova_mif_altova_MeasureType = _altova_mil_altova_LogMessage;
			public static readonly int _altova_mil_altova_MeasureType = _altova_mif_altova_MeasureType;
			public static readonly int _altova_mif_altova_MethodOfValuation = _altova_mil_altova_MeasureType;
			public static readonly int _altova_mil_altova_MethodOfValuation = _altova_mif_altova_MethodOfValuation;
			public static readonly int _altova_mif_altova_MinimumType = _altova_mil_altova_MethodOfValuation;
			public static readonly int _altova_mil_altova_MinimumType = _altova_mif_altova_MinimumType;
			public static readonly int _altova_mif_altova_NotificationType = _altova_mil_altova_MinimumType;
			public static readonly int _altova_mil_altova_NotificationType = _altova_mif_altova_NotificationType;
			public static readonly int _altova_mif_altova_OperationType = _altova_mil_altova_NotificationType;
			public static readonly int _altova_mil_altova_OperationType = _altova_mif_altova_OperationType;
			public static readonly int _altova_mif_altova_OrderClassification = _altova_mil_altova_OperationType;
			public static readonly int _altova_mil_altova_OrderClassification = _altova_mif_altova_OrderClassification;
			public static readonly int _altova_mif_altova_OrderType = _altova_mil_altova_OrderClassification;
			public static readonly int _altova_mil_altova_OrderType = _altova_mif_altova_OrderType;
			public static readonly int _altova_mif_altova_OtherInstances = _altova_mil_altova_OrderType;
			public static readonly int _altova_mil_altova_OtherInstances = _altova_mif_altova_OtherInstances;
			public static readonly int _altova_mif_altova_OwnType = _altova_mil_altova_OtherInstances;
			public static readonly int _altova_mil_altova_OwnType = _altova_mif_altova_OwnType;
			public static readonly int _altova_mif_altova_PackageUseType = _altova_mil_altova_OwnType;
			public static readonly int _altova_mil_altova_PackageUseType = _altova_mif_altova_PackageUseType;
			public static readonly int _altova_mif_altova_PaymentType = _altova_mil_altova_PackageUseType;
			public static readonly int _altova_mil_altova_PaymentType = _altova_mif_altova_PaymentType;
			public static readonly int _altova_mif_altova_Produce = _altova_mil_altova_PaymentType;
			public static readonly int _altova_mil_altova_Produce = _altova_mif_altova_Produce;
			public static readonly int _altova_mif_altova_ReceptionCondition = _altova_mil_altova_Produce;
			public static readonly int _altova_mil_altova_ReceptionCondition = _altova_mif_altova_ReceptionCondition;
			public static readonly int _altova_mif_altova_RelationType = _altova_mil_altova_ReceptionCondition;
			public static readonly int _altova_mil_altova_RelationType = _altova_mif_altova_RelationType;
			public static readonly int _altova_mif_altova_ReleaseOrderType = _altova_mil_altova_RelationType;
			public static readonly int _altova_mil_altova_ReleaseOrderType = _altova_mif_altova_ReleaseOrderType;
			/// <summary>
			/// Result's mif is 9, carried through the sixteen empty pairs from LogMessage to
			/// ReleaseOrderType. Message takes row 9, a required row typed LogMessageType (50), and
			/// the literal 10 closes the range.
			/// </summary>
			public static readonly int _altova_mif_altova_Result = _altova_mil_altova_ReleaseOrderType;
				public static readonly int _altova_mi_altova_Result_altova_Message = _altova_mif_altova_Result;
			public static readonly int _altova_mil_altova_Result = 10;
			/// <summary>
			/// RouteType opens the last run of memberless local types at 10. Eleven types,
			/// positions 33 through 43, keep the value until the root type.
			/// </summary>
			public static readonly int _altova_mif_altova_RouteType = _altova_mil_altova_Result;
			public static readonly int _altova_mil_altova_RouteType = _altova_mif_altova_RouteType;
			public static readonly int _altova_mif_altova_ServiceClassification = _altova_mil_altova_RouteType;
			public static readonly int _altova_mil_altova_ServiceClassification = _altova_mif_altova_ServiceClassification;
			public static readonly int _altova_mif_altova_ServiceType = _altova_mil_altova_ServiceClassification;
			public static readonly int _altova_mil_altova_ServiceType = _altova_mif_altova_ServiceType;
			public static readonly int _altova_mif_altova_TradeOperationType = _altova_mil_altova_ServiceType;
			public static readonly int _altova_mil_altova_TradeOperationType = _altova_mif_altova_TradeOperationType;
			public static readonly int _altova_mif_altova_TransportServiceType = _altova_mil_altova_TradeOperationType;
			public static readonly int _altova_mil_altova_TransportServiceType = _altova_mif_altova_TransportServiceType;
			public static readonly int _altova_mif_altova_TransportType = _altova_mil_altova_TransportServiceType;
			public static readonly int _altova_mil_altova_TransportType = _altova_mif_altova_TransportType;
			public static readonly int _altova_mif_altova_TypeEntity = _altova_mil_altova_TransportType;
			public static readonly int _altova_mil_altova_TypeEntity = _altova_mif_altova_TypeEntity;
			public static readonly int _altova_mif_altova_TypeOfMaterial = _altova_mil_altova_TypeEntity;
			public static readonly int _altova_mil_altova_TypeOfMaterial = _altova_mif_altova_TypeOfMaterial;
			public static readonly int _altova_mif_altova_UpdateType = _altova_mil_altova_TypeOfMaterial;
			public static readonly int _altova_mil_altova_UpdateType = _altova_mif_altova_UpdateType;
			public static readonly int _altova_mif_altova_UsageType = _altova_mil_altova_UpdateType;
			public static readonly int _altova_mil_altova_UsageType = _altova_mif_altova_UsageType;
			public static readonly int _altova_mif_altova_VendorType = _altova_mil_altova_UsageType;
			public static readonly int _altova_mil_altova_VendorType = _altova_mif_altova_VendorType;
			/// <summary>
			/// The root type's range starts at 10. AttachedDocuments takes row 10, and the constant
			/// Result2 is the literal 11; row 11 is named Result and typed Result (32). The literal
			/// 12 closes the range. Both rows have bounds 0 and 1, so either element may be absent.
			/// </summary>
			public static readonly int _altova_mif_altova_Attached_Documents2 = _altova_mil_altova_VendorType;
				public static readonly int _altova_mi_altova_Attached_Documents2_altova_AttachedDocuments = _altova_mif_altova_Attached_Documents2;
				public static readonly int _altova_mi_altova_Attached_Documents2_altova_Result2 = 11;
			public static readonly int _altova_mil_altova_Attached_Documents2 = 12;
			public static readonly int _altova_mif_altova_AttachedDocumentsType = _altova_mil_altova_Attached_Documents2;
				/// <summary>
				/// Row 12 is named AttachedDocument, typed AttachedDocument (1), with lower bound 1
				/// and upper bound -1. It is the list of documents inside AttachedDocuments, and
				/// the literal 13 closes the range.
				/// </summary>
				public static readonly int _altova_mi_altova_AttachedDocumentsType_altova_AttachedDocument2 = _altova_mif_altova_AttachedDocumentsType;
			public static readonly int _altova_mil_altova_AttachedDocumentsType = 13;
			public static readonly int _altova_mif_altova_DocumentTypeType = _altova_mil_altova_AttachedDocumentsType;
				/// <summary>
				/// DocumentTypeType, LogTextType and LogMessageType each own one member constant
				/// ending in unnamed. That row has an empty name and the IsAttribute flag, and its
				/// member type is the enumeration or length-limited string the wrapper refers to.
				/// Here row 13 is typed DocumentType (7).
				/// </summary>
				public static readonly int _altova_mi_altova_DocumentTypeType_altova_unnamed = _altova_mif_altova_DocumentTypeType;
			public static readonly int _altova_mil_altova_DocumentTypeType = 14;
			public static readonly int _altova_mif_altova_CompanyType = _altova_mil_altova_DocumentTypeType;
				/// <summary>
				/// CompanyNumber at row 14 is a named attribute-flagged row, typed string (90),
				/// with bounds 1 and 1. The literal 15 closes CompanyType's range.
				/// </summary>
				public static readonly int _altova_mi_altova_CompanyType_altova_CompanyNumber = _altova_mif_altova_CompanyType;
			public static readonly int _altova_mil_altova_CompanyType = 15;
			public static readonly int _altova_mif_altova_LogTextType = _altova_mil_altova_CompanyType;
				/// <summary>
				/// LogTextType's unnamed row 15 is typed LogTextType2 (49), with bounds 1 and 1.
				/// The literal 16 closes the range.
				/// </summary>
				public static readonly int _altova_mi_altova_LogTextType_altova_unnamed = _altova_mif_altova_LogTextType;
			public static readonly int _altova_mil_altova_LogTextType = 16;
			public static readonly int _altova_mif_altova_LogTextType2 = _altova_mil_altova_LogTextType;
			/// <summary>
			/// LogTextType2 owns no members although it carries a maxLength facet. Its range is 16
			/// to 16, and LogMessageType's row that follows also sits at 16.
			/// </summary>
			public static readonly int _altova_mil_altova_LogTextType2 = _altova_mif_altova_LogTextType2;
			public static readonly int _altova_mif_altova_LogMessageType = _altova_mil_altova_LogTextType2;
				/// <summary>
				/// LogMessageType's unnamed row 16 is typed LogMessage (16). The literal 17 closes
				/// it and ends the member rows of the local namespace.
				/// </summary>
				public static readonly int _altova_mi_altova_LogMessageType_altova_unnamed = _altova_mif_altova_LogMessageType;
			public static readonly int _altova_mil_altova_LogMessageType = 17;
		/// <summary>
		/// Built-in types continue the same chain from 17. Most own nothing, so their pairs stay at
		/// 17 until anyType, and the xs ranges do not restart at 0.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_ENTITIES = _altova_mil_altova_LogMessageType;
		public static readonly int _altova_mil_xs_altova_ENTITIES = _altova_mif_xs_altova_ENTITIES;
		public static readonly int _altova_mif_xs_altova_ENTITY = _altova_mil_xs_altova_ENTITIES;
		public static readonly int _altova_mil_xs_altova_ENTITY = _altova_mif_xs_altova_ENTITY;
		public static readonly int _altova_mif_xs_altova_ID = _altova_mil_xs_altova_ENTITY;
		public static readonly int _altova_mil_xs_altova_ID = _altova_mif_xs_altova_ID;
		public static readonly int _altova_mif_xs_altova_IDREF = _altova_mil_xs_altova_ID;
		public static readonly int _altova_mil_xs_altova_IDREF = _altova_mif_xs_altova_IDREF;
		public static readonly int _altova_mif_xs_altova_IDREFS = _altova_mil_xs_altova_IDREF;
		public static readonly int _altova_mil_xs_altova_IDREFS = _altova_mif_xs_altova_IDREFS;
		public static readonly int _altova_mif_xs_altova_NCName = _altova_mil_xs_altova_IDREFS;
		public static readonly int _altova_mil_xs_altova_NCName = _altova_mif_xs_altova_NCName;
		public static readonly int _altova_mif_xs_altova_NMTOKEN = _altova_mil_xs_altova_NCName;
		public static readonly int _altova_mil_xs_altova_NMTOKEN = _altova_mif_xs_altova_NMTOKEN;
		public static readonly int _altova_mif_xs_altova_NMTOKENS = _altova_mil_xs_altova_NMTOKEN;
		public static readonly int _altova_mil_xs_altova_NMTOKENS = _altova_mif_xs_altova_NMTOKENS;
		public static readonly int _altova_mif_xs_altova_NOTATION = _altova_mil_xs_altova_NMTOKENS;
		public static readonly int _altova_mil_xs_altova_NOTATION = _altova_mif_xs_altova_NOTATION;
		public static readonly int _altova_mif_xs_altova_Name = _altova_mil_xs_altova_NOTATION;
		public static readonly int _altova_mil_xs_altova_Name = _altova_mif_xs_altova_Name;
		public static readonly int _altova_mif_xs_altova_QName = _altova_mil_xs_altova_Name;
		public static readonly int _altova_mil_xs_altova_QName = _altova_mif_xs_altova_QName;
		public static readonly int _altova_mif_xs_altova_anySimpleType = _altova_mil_xs_altova_QName;
		public static readonly int _altova_mil_xs_altova_anySimpleType = _altova_mif_xs_altova_anySimpleType;
		public static readonly int _altova_mif_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType;
			/// <summary>
			/// anyType's unnamed row 17 is the first of three rows owned by built-in types. It is
			/// attribute-flagged, typed anySimpleType (62), and has bounds 0 and -1. The literal 18
			/// closes it.
			/// </summary>
			public static readonly int _altova_mi_xs_altova_anyType_altova_unnamed = _altova_mif_xs_altova_anyType;
		public static readonly int _altova_mil_xs_altova_anyType = 18;
		/// <summary>
		/// From anyURI to unsignedShort every built-in type owns nothing, so their pairs all
		/// resolve to 18 until base64BinaryType.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_anyURI = _altova_mil_xs_altova_anyType;
		public static readonly int _altova_mil_xs_altova_anyURI = _altova_mif_xs_altova_anyURI;
		public static readonly int _altova_mif_xs_altova_base64Binary = _altova_mil_xs_altova_anyURI;
		public static readonly int _altova_mil_xs_altova_base64Binary = _altova_mif_xs_altova_base64Binary;
		public static readonly int _altova_mif_xs_altova_boolean = _altova_mil_xs_altova_base64Binary;
		public static readonly int _altova_mil_xs_altova_boolean = _altova_mif_xs_altova_boolean;
		public static readonly int _altova_mif_xs_altova_byte2 = _altova_mil_xs_altova_boolean;
		public static readonly int _altova_mil_xs_altova_byte2 = _altova_mif_xs_altova_byte2;
		public static readonly int _altova_mif_xs_altova_date = _altova_mil_xs_altova_byte2;
		public static readonly int _altova_mil_xs_altova_date = _altova_mif_xs_altova_date;
		public static readonly int _altova_mif_xs_altova_dateTime = _altova_mil_xs_altova_date;
		public static readonly int _altova_mil_xs_altova_dateTime = _altova_mif_xs_altova_dateTime;
		public static readonly int _altova_mif_xs_altova_decimal2 = _altova_mil_xs_altova_dateTime;
		public static readonly int _altova_mil_xs_altova_decimal2 = _altova_mif_xs_altova_decimal2;
		public static readonly int _altova_mif_xs_altova_double2 = _altova_mil_xs_altova_decimal2;
		public static readonly int _altova_mil_xs_altova_double2 = _altova_mif_xs_altova_double2;
		public static readonly int _altova_mif_xs_altova_duration = _altova_mil_xs_altova_double2;
		public static readonly int _altova_mil_xs_altova_duration = _altova_mif_xs_altova_duration;
		public static readonly int _altova_mif_xs_altova_float2 = _altova_mil_xs_altova_duration;
		public static readonly int _altova_mil_xs_altova_float2 = _altova_mif_xs_altova_float2;
		public static readonly int _altova_mif_xs_altova_gDay = _altova_mil_xs_altova_float2;
		public static readonly int _altova_mil_xs_altova_gDay = _altova_mif_xs_altova_gDay;
		public static readonly int _altova_mif_xs_altova_gMonth = _altova_mil_xs_altova_gDay;
		public static readonly int _altova_mil_xs_altova_gMonth = _altova_mif_xs_altova_gMonth;
		public static readonly int _altova_mif_xs_altova_gMonthDay = _altova_mil_xs_altova_gMonth;
		public static readonly int _altova_mil_xs_altova_gMonthDay = _altova_mif_xs_altova_gMonthDay;
		public static readonly int _altova_mif_xs_altova_gYear = _altova_mil_xs_altova_gMonthDay;
		public static readonly int _altova_mil_xs_altova_gYear = _altova_mif_xs_altova_gYear;
		public static readonly int _altova_mif_xs_altova_gYearMonth = _altova_mil_xs_altova_gYear;
		public static readonly int _altova_mil_xs_altova_gYearMonth = _altova_mif_xs_altova_gYearMonth;
		public static readonly int _altova_mif_xs_altova_hexBinary = _altova_mil_xs_altova_gYearMonth;
		public static readonly int _altova_mil_xs_altova_hexBinary = _altova_mif_xs_altova_hexBinary;
		public static readonly int _altova_mif_xs_altova_int2 = _altova_mil_xs_altova_hexBinary;
		public static readonly int _altova_mil_xs_altova_int2 = _altova_mif_xs_altova_int2;
		public static readonly int _altova_mif_xs_altova_integer = _altova_mil_xs_altova_int2;
		public static readonly int _altova_mil_xs_altova_integer = _altova_mif_xs_altova_integer;
		public static readonly int _altova_mif_xs_altova_language = _altova_mil_xs_altova_integer;
		public static readonly int _altova_mil_xs_altova_language = _altova_mif_xs_altova_language;
		public static readonly int _altova_mif_xs_altova_long2 = _altova_mil_xs_altova_language;
		public static readonly int _altova_mil_xs_altova_long2 = _altova_mif_xs_altova_long2;
		public static readonly int _altova_mif_xs_altova_negativeInteger = _altova_mil_xs_altova_long2;
		public static readonly int _altova_mil_xs_altova_negativeInteger = _altova_mif_xs_altova_negativeInteger;
		public static readonly int _altova_mif_xs_altova_nonNegativeInteger = _altova_mil_xs_altova_negativeInteger;
		public static readonly int _altova_mil_xs_altova_nonNegativeInteger = _altova_mif_xs_altova_nonNegativeInteger;
		public static readonly int _altova_mif_xs_altova_nonPositiveInteger = _altova_mil_xs_altova_nonNegativeInteger;
		public static readonly int _altova_mil_xs_altova_nonPositiveInteger = _altova_mif_xs_altova_nonPositiveInteger;
		public static readonly int _altova_mif_xs_altova_normalizedString = _altova_mil_xs_altova_nonPositiveInteger;
		public static readonly int _altova_mil_xs_altova_normalizedString = _altova_mif_xs_altova_normalizedString;
		public static readonly int _altova_mif_xs_altova_positiveInteger = _altova_mil_xs_altova_normalizedString;
		public static readonly int _altova_mil_xs_altova_positiveInteger = _altova_mif_xs_altova_positiveInteger;
		public static readonly int _altova_mif_xs_altova_short2 = _altova_mil_xs_altova_positiveInteger;
		public static readonly int _altova_mil_xs_altova_short2 = _altova_mif_xs_altova_short2;
		public static readonly int _altova_mif_xs_altova_string2 = _altova_mil_xs_altova_short2;
		public static readonly int _altova_mil_xs_altova_string2 = _altova_mif_xs_altova_string2;
		public static readonly int _altova_mif_xs_altova_time = _altova_mil_xs_altova_string2;
		public static readonly int _altova_mil_xs_altova_time = _altova_mif_xs_altova_time;
		public static readonly int _altova_mif_xs_altova_token = _altova_mil_xs_altova_time;
		public static readonly int _altova_mil_xs_altova_token = _altova_mif_xs_altova_token;
		public static readonly int _altova_mif_xs_altova_unsignedByte = _altova_mil_xs_altova_token;
		public static readonly int _altova_mil_xs_altova_unsignedByte = _altova_mif_xs_altova_unsignedByte;
		public static readonly int _altova_mif_xs_altova_unsignedInt = _altova_mil_xs_altova_unsignedByte;
		public static readonly int _altova_mil_xs_altova_unsignedInt = _altova_mif_xs_altova_unsignedInt;
		public static readonly int _altova_mif_xs_altova_unsignedLong = _altova_mil_xs_altova_unsignedInt;
		public static readonly int _altova_mil_xs_altova_unsignedLong = _altova_mif_xs_altova_unsignedLong;
		public static readonly int _altova_mif_xs_altova_unsignedShort = _altova_mil_xs_altova_unsignedLong;
		public static readonly int _altova_mil_xs_altova_unsignedShort = _altova_mif_xs_altova_unsignedShort;
		public static readonly int _altova_mif_xs_altova_base64BinaryType = _altova_mil_xs_altova_unsignedShort;
			/// <summary>
			/// base64BinaryType's unnamed row 18 is typed base64Binary (65), with bounds 1 and 1.
			/// The literal 19 closes the range.
			/// </summary>
			public static readonly int _altova_mi_xs_altova_base64BinaryType_altova_unnamed = _altova_mif_xs_altova_base64BinaryType;
		public static readonly int _altova_mil_xs_altova_base64BinaryType = 19;
		public static readonly int _altova_mif_xs_altova_stringType = _altova_mil_xs_altova_base64BinaryType;
			/// <summary>
			/// stringType's row 19 is the last. The literal 20 equals the length of the members
			/// array, so the final range ends exactly at the array's end. A new row anywhere shifts
			/// every later literal member constant and mil by one.
			/// </summary>
			public static readonly int _altova_mi_xs_altova_stringType_altova_unnamed = _altova_mif_xs_altova_stringType;
		public static readonly int _altova_mil_xs_altova_stringType = 20;

		/// <summary>
		/// The single binder passed into every NamespaceInfo, TypeInfo and MemberInfo below. Static
		/// fields initialise in textual order, so this declaration must stay above namespaces,
		/// types and members. If it were moved below them, those constructors would receive null.
		/// </summary>
		public static InfoBinderInterface binder = new InfoBinder();
		/// <summary>
		/// Each entry gives the binder, the namespace URI, its prefix, and the first and limit type
		/// positions it owns. The empty namespace owns 0 to 51 and the XML Schema namespace owns 51
		/// to 99, so the two ranges together cover every types entry once.
		/// </summary>
		public static NamespaceInfo[] namespaces = new NamespaceInfo[] {
			new NamespaceInfo(binder, "", "", _altova_tif, _altova_til),
			new NamespaceInfo(binder, "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs),
		};
		/// <summary>
		/// Each TypeInfo receives the binder, a namespace position, a name, a base type position, a
		/// member range, a facet array or null, a whitespace mode and, for simple types, a
		/// formatter. Entry order must match the type constants, positions 0 to 98. Local facets
		/// pass an XsValidation check; the built-in facets pass null with the facet name and text.
		/// Length facets also pass an int, such as "3" with 3.
		/// </summary>
		public static TypeInfo[] types = new TypeInfo[] {
			new TypeInfo(binder, _altova_ni, "Agreement", _altova_ti_xs_altova_string2, _altova_mif_altova_Agreement, _altova_mil_altova_Agreement, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "G3"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TLCUEM"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TLCAN"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M-CR"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M-B"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M-CH"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TN"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M-U"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M-I"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M-N"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AAE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AELC"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NONE"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "AttachedDocument", _altova_ti_xs_altova_anyType, _altova_mif_altova_AttachedDocument, _altova_mil_altova_AttachedDocument, null, WhitespaceType.Unknown),

			new TypeInfo(binder, _altova_ni, "ChargeType", _altova_ti_xs_altova_string2, _altova_mif_altova_ChargeType, _altova_mil_altova_ChargeType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AIR"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BLK"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BBK"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LSE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ULD"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LQD"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MAI"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OBC"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "UNA"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OTH"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CHA"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FTL"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LTL"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FER"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CON"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COM"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FCL"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LCL"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CLR"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FCR"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "CompanyKind", _altova_ti_xs_altova_string2, _altova_mif_altova_CompanyKind, _altova_mil_altova_CompanyKind, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PRODUCER"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SERVICES"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER_PRODUCER"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "CostMethod", _altova_ti_xs_altova_string2, _altova_mif_altova_CostMethod, _altova_mil_altova_CostMethod, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NC"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NO"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "CostType", _altova_ti_xs_altova_string2, _altova_mif_altova_CostType, _altova_mil_altova_CostType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PER"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FLAT"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "CriteriaPreferential", _altova_ti_xs_altova_string2, _altova_mif_altova_CriteriaPreferential, _altova_mil_altova_CriteriaPreferential, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "A"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "B"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "C"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "D"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "E"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "F"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "G"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "DocumentType", _altova_ti_xs_altova_string2, _altova_mif_altova_DocumentType, _altova_mil_altova_DocumentType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_length, "length", "3", 3),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PQU"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LPO"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "POR"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PRE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MMI"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PIN"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TDO"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CRE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "YRE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WRE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LBI"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "GALDARIO"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COR"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SOR"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SEI"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SER"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "EventType", _altova_ti_xs_altova_string2, _altova_mif_altova_EventType, _altova_mil_altova_EventType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DAILY"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WEEKLY"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MONTHLY"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "Incoterm", _altova_ti_xs_altova_string2, _altova_mif_altova_Incoterm, _altova_mil_altova_Incoterm, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CFR"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CIF"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CIP"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COL"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CPT"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DAF"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DAP"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DAT"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DDP"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DDU"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DEQ"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DES"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EXW"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FAS"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FCA"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FOB"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "N_A"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PPA"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PPD"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "InvoiceAuthorizationStatus", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceAuthorizationStatus, _altova_mil_altova_InvoiceAuthorizationStatus, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AUTHORIZED"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "REJECTED"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PENDING"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "InvoiceStatus", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceStatus, _altova_mil_altova_InvoiceStatus, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ACTIVE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CANCELED"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "InvoiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceType, _altova_mil_altova_InvoiceType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "INVOICE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SCM_INVOICE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DEBIT_MEMO"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CREDIT_MEMO"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PROFORMA"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PARTIAL_DELIVERY"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "VIRTUAL_TRANSFERENCE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "REWORK"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "ItemType", _altova_ti_xs_altova_string2, _altova_mif_altova_ItemType, _altova_mil_altova_ItemType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "P"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "LocationType", _altova_ti_xs_altova_string2, _altova_mif_altova_LocationType, _altova_mil_altova_LocationType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_length, "length", "3", 3),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FOR"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COM"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WDC"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CBW"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MIX"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TCL"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CLI"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SUP"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CUS"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "Log", _altova_ti_xs_altova_anyType, _altova_mif_altova_Log, _altova_mil_altova_Log, null, WhitespaceType.Unknown),

			new TypeInfo(binder, _altova_ni, "LogMessage", _altova_ti_xs_altova_string2, _altova_mif_altova_LogMessage, _altova_mil_altova_LogMessage, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ERROR"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OK"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "USER PASSWORD NOT AUTHORIZED"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "XML NOT VALID"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "MeasureType", _altova_ti_xs_altova_string2, _altova_mif_altova_MeasureType, _altova_mil_altova_MeasureType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "VOLUME"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OTHERS"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LENGTH"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TIME"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CAPACITY"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SURFACE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "MethodOfValuation", _altova_ti_xs_altova_string2, _altova_mif_altova_MethodOfValuation, _altova_mil_altova_MethodOfValuation, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TVS"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CV"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TV"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TVI"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "UPVS"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RV"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LR"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "MinimumType", _altova_ti_xs_altova_string2, _altova_mif_altova_MinimumType, _altova_mil_altova_MinimumType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "UM"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COST"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "NotificationType", _altova_ti_xs_altova_string2, _altova_mif_altova_NotificationType, _altova_mil_altova_NotificationType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "INVITATION"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MESSAGE"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "OperationType", _altova_ti_xs_altova_string2, _altova_mif_altova_OperationType, _altova_mil_altova_OperationType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "I"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "E"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "VN"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CN"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CU"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "OrderClassification", _altova_ti_xs_altova_string2, _altova_mif_altova_OrderClassification, _altova_mil_altova_OrderClassification, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "S"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "OrderType", _altova_ti_xs_altova_string2, _altova_mif_altova_OrderType, _altova_mil_altova_OrderType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OPEN"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "OtherInstances", _altova_ti_xs_altova_string2, _altova_mif_altova_OtherInstances, _altova_mil_altova_OtherInstances, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ACU"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DMI"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FGM"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IM"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "N/A"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "OwnType", _altova_ti_xs_altova_string2, _altova_mif_altova_OwnType, _altova_mil_altova_OwnType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OWN"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "THIRD_PARTIES"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "PackageUseType", _altova_ti_xs_altova_string2, _altova_mif_altova_PackageUseType, _altova_mil_altova_PackageUseType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "REUSABLE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DISPOSABLE"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "PaymentType", _altova_ti_xs_altova_string2, _altova_mif_altova_PaymentType, _altova_mil_altova_PaymentType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_length, "length", "1", 1),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "P"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "C"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "Produce", _altova_ti_xs_altova_string2, _altova_mif_altova_Produce, _altova_mil_altova_Produce, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NO(1)"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NO(2)"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NO(3)"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "YES"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "ReceptionCondition", _altova_ti_xs_altova_string2, _altova_mif_altova_ReceptionCondition, _altova_mil_altova_ReceptionCondition, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "GOOD"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BAD"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "RelationType", _altova_ti_xs_altova_string2, _altova_mif_altova_RelationType, _altova_mil_altova_RelationType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CLIENT"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "ReleaseOrderType", _altova_ti_xs_altova_string2, _altova_mif_altova_ReleaseOrderType, _altova_mil_altova_ReleaseOrderType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PURCHASE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SALES"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RESHIPMENT"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "Result", _altova_ti_xs_altova_anyType, _altova_mif_altova_Result, _altova_mil_altova_Result, null, WhitespaceType.Unknown),

			new TypeInfo(binder, _altova_ni, "RouteType", _altova_ti_xs_altova_string2, _altova_mif_altova_RouteType, _altova_mil_altova_RouteType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DTD"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DTPO"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DTPD"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PTP"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "POTD"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PDTD"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "ServiceClassification", _altova_ti_xs_altova_string2, _altova_mif_altova_ServiceClassification, _altova_mil_altova_ServiceClassification, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TAXES"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FEES"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "ServiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_ServiceType, _altova_mil_altova_ServiceType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSPORT"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "STORAGE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FINANCIAL"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "TradeOperationType", _altova_ti_xs_altova_string2, _altova_mif_altova_TradeOperationType, _altova_mil_altova_TradeOperationType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "Imp"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "Exp"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "TransportServiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_TransportServiceType, _altova_mil_altova_TransportServiceType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_length, "length", "3", 3),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COA"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COB"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "REG"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NOR"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IAT"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FLA"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NOR"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IMP"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "TransportType", _altova_ti_xs_altova_string2, _altova_mif_altova_TransportType, _altova_mil_altova_TransportType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AIR"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SEA"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRUCK"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RAILROADER"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RAILROADER_DBLR"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OTHERS"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MAIL"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MULTIMODAL"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WAGON_RAILROADER"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PIPE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CABLES"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PIPELINES"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "UNDECLARED"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "TypeEntity", _altova_ti_xs_altova_string2, _altova_mif_altova_TypeEntity, _altova_mil_altova_TypeEntity, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS_BROKER"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WAREHOUSE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMER"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COMPANY"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CARRIER"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER_CARRIER"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "TypeOfMaterial", _altova_ti_xs_altova_string2, _altova_mif_altova_TypeOfMaterial, _altova_mil_altova_TypeOfMaterial, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FERT"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "HALB"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ZERS"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ZFHM"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ZHIB"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ZROH"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "UpdateType", _altova_ti_xs_altova_string2, _altova_mif_altova_UpdateType, _altova_mil_altova_UpdateType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COWORKERS"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BUSINESS_NETWORK"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "UsageType", _altova_ti_xs_altova_string2, _altova_mif_altova_UsageType, _altova_mil_altova_UsageType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "VendorType", _altova_ti_xs_altova_string2, _altova_mif_altova_VendorType, _altova_mil_altova_VendorType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "National"),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "International"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "Attached_Documents", 0, _altova_mif_altova_Attached_Documents2, _altova_mil_altova_Attached_Documents2, null, WhitespaceType.Unknown),

			new TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_AttachedDocumentsType, _altova_mil_altova_AttachedDocumentsType, null, WhitespaceType.Unknown),

			new TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_DocumentTypeType, _altova_mil_altova_DocumentTypeType, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_CompanyType, _altova_mil_altova_CompanyType, null, WhitespaceType.Unknown),

			new TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_LogTextType, _altova_mil_altova_LogTextType, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_LogTextType2, _altova_mil_altova_LogTextType2, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_LogMessageType, _altova_mil_altova_LogMessageType, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "ENTITIES", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_ENTITIES, _altova_mil_xs_altova_ENTITIES, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
					new FacetInfo(null, "minLength", "1", 1),
				}, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "ENTITY", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ENTITY, _altova_mil_xs_altova_ENTITY, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "ID", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ID, _altova_mil_xs_altova_ID, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "IDREF", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_IDREF, _altova_mil_xs_altova_IDREF, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "IDREFS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_IDREFS, _altova_mil_xs_altova_IDREFS, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
					new FacetInfo(null, "minLength", "1", 1),
				}, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "NCName", _altova_ti_xs_altova_Name, _altova_mif_xs_altova_NCName, _altova_mil_xs_altova_NCName, new FacetInfo[] {
					new FacetInfo(null, "pattern", "[\\i-[:]][\\c-[:]]*"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "NMTOKEN", _altova_ti_xs_altova_token, _altova_mif_xs_altova_NMTOKEN, _altova_mil_xs_altova_NMTOKEN, new FacetInfo[] {
					new FacetInfo(null, "pattern", "\\c+"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "NMTOKENS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NMTOKENS, _altova_mil_xs_altova_NMTOKENS, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
					new FacetInfo(null, "minLength", "1", 1),
					new FacetInfo(null, "pattern", "\\c+"),
					new FacetInfo(null, "pattern", "\\c+"),
				}, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "NOTATION", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NOTATION, _altova_mil_xs_altova_NOTATION, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
				}, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "Name", _altova_ti_xs_altova_token, _altova_mif_xs_altova_Name, _altova_mil_xs_altova_Name, new FacetInfo[] {
					new FacetInfo(null, "pattern", "\\i\\c*"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "QName", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_QName, _altova_mil_xs_altova_QName, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
				}, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "anySimpleType", 0, _altova_mif_xs_altova_anySimpleType, _altova_mil_xs_altova_anySimpleType, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "anyType", 0, _altova_mif_xs_altova_anyType, _altova_mil_xs_altova_anyType, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "anyURI", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_anyURI, _altova_mil_xs_altova_anyURI, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
				}, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "base64Binary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_base64Binary, _altova_mil_xs_altova_base64Binary, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
				}, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "boolean", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_boolean, _altova_mil_xs_altova_boolean, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
				}, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "byte", _altova_ti_xs_altova_short2, _altova_mif_xs_altova_byte2, _altova_mil_xs_altova_byte2, new FacetInfo[] {
					new FacetInfo(null, "minInclusive", "-128"),
					new FacetInfo(null, "maxInclusive", "127"),
				}, WhitespaceType.Unknown, Xs.IntegerFormatter),

			new TypeInfo(binder, _altova_ni_xs, "date", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_date, _altova_mil_xs_altova_date, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
				}, WhitespaceType.Collapse, Xs.DateFormatter),

			new TypeInfo(binder, _altova_ni_xs, "dateTime", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_dateTime, _altova_mil_xs_altova_dateTime, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
				}, WhitespaceType.Collapse, Xs.DateTimeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "decimal", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_decimal2, _altova_mil_xs_altova_decimal2, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
				}, WhitespaceType.Collapse, Xs.DecimalFormatter),

			new TypeInfo(binder, _altova_ni_xs, "double", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_double2, _altova_mil_xs_altova_double2, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
				}, WhitespaceType.Collapse, Xs.DoubleFormatter),

			new TypeInfo(binder, _altova_ni_xs, "duration", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_duration, _altova_mil_xs_altova_duration, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
				}, WhitespaceType.Collapse, Xs.DurationFormatter),

			new TypeInfo(binder, _altova_ni_xs, "float", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_float2, _altova_mil_xs_altova_float2, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
				}, WhitespaceType.Collapse, Xs.DoubleFormatter),

			new TypeInfo(binder, _altova_ni_xs, "gDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gDay, _altova_mil_xs_altova_gDay, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
				}, WhitespaceType.Collapse, Xs.GDayFormatter),

			new TypeInfo(binder, _altova_ni_xs, "gMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonth, _altova_mil_xs_altova_gMonth, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
				}, WhitespaceType.Collapse, Xs.GMonthFormatter),

			new TypeInfo(binder, _altova_ni_xs, "gMonthDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonthDay, _altova_mil_xs_altova_gMonthDay, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
				}, WhitespaceType.Collapse, Xs.GMonthDayFormatter),

			new TypeInfo(binder, _altova_ni_xs, "gYear", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYear, _altova_mil_xs_altova_gYear, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
				}, WhitespaceType.Collapse, Xs.GYearFormatter),

			new TypeInfo(binder, _altova_ni_xs, "gYearMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYearMonth, _altova_mil_xs_altova_gYearMonth, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
				}, WhitespaceType.Collapse, Xs.GYearMonthFormatter),

			new TypeInfo(binder, _altova_ni_xs, "hexBinary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_hexBinary, _altova_mil_xs_altova_hexBinary, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
				}, WhitespaceType.Collapse, Xs.HexBinaryFormatter),

			new TypeInfo(binder, _altova_ni_xs, "int", _altova_ti_xs_altova_long2, _altova_mif_xs_altova_int2, _altova_mil_xs_altova_int2, new FacetInfo[] {
					new FacetInfo(null, "minInclusive", "-2147483648"),
					new FacetInfo(null, "maxInclusive", "2147483647"),
				}, WhitespaceType.Unknown, Xs.IntegerFormatter),

			new TypeInfo(binder, _altova_ni_xs, "integer", _altova_ti_xs_altova_decimal2, _altova_mif_xs_altova_integer, _altova_mil_xs_altova_integer, new FacetInfo[] {
					new FacetInfo(null, "fractionDigits", "0"),
					new FacetInfo(null, "pattern", "[\\-+]?[0-9]+"),
				}, WhitespaceType.Unknown, Xs.DecimalFormatter),

			new TypeInfo(binder, _altova_ni_xs, "language", _altova_ti_xs_altova_token, _altova_mif_xs_altova_language, _altova_mil_xs_altova_language, new FacetInfo[] {
					new FacetInfo(null, "pattern", "[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*"),
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "long", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_long2, _altova_mil_xs_altova_long2, new FacetInfo[] {
					new FacetInfo(null, "minInclusive", "-9223372036854775808"),
					new FacetInfo(null, "maxInclusive", "9223372036854775807"),
				}, WhitespaceType.Unknown, Xs.IntegerFormatter),

			new TypeInfo(binder, _altova_ni_xs, "negativeInteger", _altova_ti_xs_altova_nonPositiveInteger, _altova_mif_xs_altova_negativeInteger, _altova_mil_xs_altova_negativeInteger, new FacetInfo[] {
					new FacetInfo(null, "maxInclusive", "-1"),
				}, WhitespaceType.Unknown, Xs.DecimalFormatter),

			new TypeInfo(binder, _altova_ni_xs, "nonNegativeInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonNegativeInteger, _altova_mil_xs_altova_nonNegativeInteger, new FacetInfo[] {
					new FacetInfo(null, "minInclusive", "0"),
				}, WhitespaceType.Unknown, Xs.DecimalFormatter),

			new TypeInfo(binder, _altova_ni_xs, "nonPositiveInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonPositiveInteger, _altova_mil_xs_altova_nonPositiveInteger, new FacetInfo[] {
					new FacetInfo(null, "maxInclusive", "0"),
				}, WhitespaceType.Unknown, Xs.DecimalFormatter),

			new TypeInfo(binder, _altova_ni_xs, "normalizedString", _altova_ti_xs_altova_string2, _altova_mif_xs_altova_normalizedString, _altova_mil_xs_altova_normalizedString, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "replace"),
				}, WhitespaceType.Replace, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "positiveInteger", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_positiveInteger, _altova_mil_xs_altova_positiveInteger, new FacetInfo[] {
					new FacetInfo(null, "minInclusive", "1"),
				}, WhitespaceType.Unknown, Xs.DecimalFormatter),

			new TypeInfo(binder, _altova_ni_xs, "short", _altova_ti_xs_altova_int2, _altova_mif_xs_altova_short2, _altova_mil_xs_altova_short2, new FacetInfo[] {
					new FacetInfo(null, "minInclusive", "-32768"),
					new FacetInfo(null, "maxInclusive", "32767"),
				}, WhitespaceType.Unknown, Xs.IntegerFormatter),

			new TypeInfo(binder, _altova_ni_xs, "string", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_string2, _altova_mil_xs_altova_string2, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "preserve"),
				}, WhitespaceType.Preserve, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "time", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_time, _altova_mil_xs_altova_time, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
				}, WhitespaceType.Collapse, Xs.TimeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "token", _altova_ti_xs_altova_normalizedString, _altova_mif_xs_altova_token, _altova_mil_xs_altova_token, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse"),
				}, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "unsignedByte", _altova_ti_xs_altova_unsignedShort, _altova_mif_xs_altova_unsignedByte, _altova_mil_xs_altova_unsignedByte, new FacetInfo[] {
					new FacetInfo(null, "maxInclusive", "255"),
				}, WhitespaceType.Unknown, Xs.IntegerFormatter),

			new TypeInfo(binder, _altova_ni_xs, "unsignedInt", _altova_ti_xs_altova_unsignedLong, _altova_mif_xs_altova_unsignedInt, _altova_mil_xs_altova_unsignedInt, new FacetInfo[] {
					new FacetInfo(null, "maxInclusive", "4294967295"),
				}, WhitespaceType.Unknown, Xs.IntegerFormatter),

			new TypeInfo(binder, _altova_ni_xs, "unsignedLong", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_unsignedLong, _altova_mil_xs_altova_unsignedLong, new FacetInfo[] {
					new FacetInfo(null, "maxInclusive", "18446744073709551615"),
				}, WhitespaceType.Unknown, Xs.IntegerFormatter),

			new TypeInfo(binder, _altova_ni_xs, "unsignedShort", _altova_ti_xs_altova_unsignedInt, _altova_mif_xs_altova_unsignedShort, _altova_mil_xs_altova_unsignedShort, new FacetInfo[] {
					new FacetInfo(null, "maxInclusive", "65535"),
				}, WhitespaceType.Unknown, Xs.IntegerFormatter),

			new TypeInfo(binder, _altova_ni_xs, "", 0, _altova_mif_xs_altova_base64BinaryType, _altova_mil_xs_altova_base64BinaryType, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

			new TypeInfo(binder, _altova_ni_xs, "", 0, _altova_mif_xs_altova_stringType, _altova_mil_xs_altova_stringType, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),

		};
		/// <summary>
		/// Implements InfoBinderInterface by handing back the three static arrays. Because each
		/// property reads its field on every access, Members returns the members array even though
		/// that field is declared after this class.
		/// </summary>
		public class InfoBinder : InfoBinderInterface
		{
			/// <summary>
			/// Returns the two-entry namespaces array, ordered so positions 0 and 1 match
			/// _altova_ni and _altova_ni_xs.
			/// </summary>
			public NamespaceInfo[] Namespaces {
				get {return namespaces;}
			}
			/// <summary>
			/// Returns the 99-entry types array, ordered so that position i matches the type
			/// constant whose value is i.
			/// </summary>
			public TypeInfo[] Types {
				get {return types;}
			}
			/// <summary>
			/// Returns the 20-entry members array, ordered so each type's rows fall inside its
			/// mif-to-mil range.
			/// </summary>
			public MemberInfo[] Members {
				get {return members;}
			}
		}

		/// <summary>
		/// Each MemberInfo receives the binder, a namespace URI (empty for every row here), a name,
		/// the containing type position, the member type position, flags, and lower and upper
		/// occurrence bounds, with -1 as the upper bound for the repeating rows. Row order must
		/// match the member constants, 0 to 19. Entries with an empty name and IsAttribute each tie
		/// a wrapper type to the simple type of its value.
		/// </summary>
		public static MemberInfo[] members = new MemberInfo[] {
			new MemberInfo(binder, "", "FileName", _altova_ti_altova_AttachedDocument, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
			new MemberInfo(binder, "", "DocumentFile", _altova_ti_altova_AttachedDocument, _altova_ti_xs_altova_base64BinaryType, MemberFlags.None, 1, 1),
			new MemberInfo(binder, "", "DocumentType", _altova_ti_altova_AttachedDocument, _altova_ti_altova_DocumentTypeType, MemberFlags.None, 1, 1),
			new MemberInfo(binder, "", "Description", _altova_ti_altova_AttachedDocument, _altova_ti_xs_altova_stringType, MemberFlags.None, 0, 1),
			new MemberInfo(binder, "", "DocumentNumber", _altova_ti_altova_AttachedDocument, _altova_ti_xs_altova_stringType, MemberFlags.None, 1, 1),
			new MemberInfo(binder, "", "DocumentFileExt", _altova_ti_altova_AttachedDocument, _altova_ti_xs_altova_stringType, MemberFlags.None, 1, 1),
			new MemberInfo(binder, "", "Company", _altova_ti_altova_AttachedDocument, _altova_ti_altova_CompanyType, MemberFlags.None, 1, 1),
			new MemberInfo(binder, "", "Log", _altova_ti_altova_AttachedDocument, _altova_ti_altova_Log, MemberFlags.None, 0, 1),
			new MemberInfo(binder, "", "LogText", _altova_ti_altova_Log, _altova_ti_altova_LogTextType, MemberFlags.None, 0, -1),
			new MemberInfo(binder, "", "Message", _altova_ti_altova_Result, _altova_ti_altova_LogMessageType, MemberFlags.None, 1, 1),
			new MemberInfo(binder, "", "AttachedDocuments", _altova_ti_altova_Attached_Documents2, _altova_ti_altova_AttachedDocumentsType, MemberFlags.None, 0, 1),
			new MemberInfo(binder, "", "Result", _altova_ti_altova_Attached_Documents2, _altova_ti_altova_Result, MemberFlags.None, 0, 1),
			new MemberInfo(binder, "", "AttachedDocument", _altova_ti_altova_AttachedDocumentsType, _altova_ti_altova_AttachedDocument, MemberFlags.None, 1, -1),
			new MemberInfo(binder, "", "", _altova_ti_altova_DocumentTypeType, _altova_ti_altova_DocumentType, MemberFlags.IsAttribute, 1, 1),
			new MemberInfo(binder, "", "CompanyNumber", _altova_ti_altova_CompanyType, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
			new MemberInfo(binder, "", "", _altova_ti_altova_LogTextType, _altova_ti_altova_LogTextType2, MemberFlags.IsAttribute, 1, 1),
			new MemberInfo(binder, "", "", _altova_ti_altova_LogMessageType, _altova_ti_altova_LogMessage, MemberFlags.IsAttribute, 1, 1),
			new MemberInfo(binder, "", "", _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 0, -1),
			new MemberInfo(binder, "", "", _altova_ti_xs_altova_base64BinaryType, _altova_ti_xs_altova_base64Binary, MemberFlags.IsAttribute, 1, 1),
			new MemberInfo(binder, "", "", _altova_ti_xs_altova_stringType, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
		};
	}
}
