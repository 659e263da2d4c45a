/*
 * Describes an XML schema as three flat tables built from the Altova.TypeInfo classes: namespace
 * records, type records and member records, all sharing one binder object. Integer fields give
 * each type its position in the types array and each member its position in the members array, and
 * the records refer to one another only through those integers: a namespace names a slice of
 * types, a type names its base type and a slice of members, and a member names its owning type and
 * the type of its content. Each slice is half-open and begins where the previous one ended, so a
 * start of 0 and an end of 3 cover entries 0, 1 and 2. Most positions are written as literals, so
 * inserting or removing a type or member means renumbering every later field and keeping the array
 * order in step. Static field initializers in this declaration run in the order written, so the
 * integer fields and the binder must stay above the arrays that read them.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using Altova;
using Altova.Types;
namespace XmlV2Class
{
	namespace MaterialVariances
	{
		public partial class MaterialVariances_TypeInfo
		{
			/// <summary>
			/// Position of this schema's own namespace record in namespaces, the record with an
			/// empty URI and an empty prefix. Every one of the first 65 entries in types passes
			/// this value as its namespace argument, so swapping the two namespace records would
			/// also require swapping this value with _altova_ni_xs.
			/// </summary>
			public static int _altova_ni = 0;
			/// <summary>
			/// Position 1 in namespaces, the XML Schema record with prefix xs. The 46 built-in
			/// entries from ENTITIES to unsignedShort pass it as their namespace argument, so each
			/// type record carries its namespace by position in that array rather than by URI.
			/// </summary>
			public static int _altova_ni_xs = 1;
			/// <summary>
			/// Start of this namespace's slice of types. Together with _altova_til (65) it forms
			/// the half-open range [0, 65) handed to the first namespace record, and it has to stay
			/// 0 because the own-namespace entries are written first in types.
			/// </summary>
			public static int _altova_tif = 0;
			/// <summary>
			/// Index 0, taken from _altova_tif rather than written as a literal. Every later type
			/// index is a literal, so placing a new type in front of ActorType would mean shifting
			/// Agreement through PartNumberType (1 to 64), the whole xs block (65 to 110) and both
			/// ends of each namespace range.
			/// </summary>
			public static int _altova_ti_altova_ActorType = _altova_tif;
			/// <summary>
			/// Entry 1 derives from xs:string (index 104) and lists 13 enumerated strings. Each of
			/// its facets passes the XsValidation.facetCheck_string_enumeration delegate in the
			/// first slot, the value as a string in the third and 0 in the numeric fourth slot.
			/// </summary>
			public static int _altova_ti_altova_Agreement = 1;
			/// <summary>
			/// Entry 2 is a string enumeration over xs:string with 20 three-letter codes. Its
			/// member slice starts and ends at 0, so it owns no members.
			/// </summary>
			public static int _altova_ti_altova_ChargeType = 2;
			/// <summary>
			/// Entry 3 holds four enumerated strings, the last joining two of the others with an
			/// underscore. Like every xs:string-based enumeration in this namespace, it receives
			/// AnySimpleTypeFormatter as its last argument.
			/// </summary>
			public static int _altova_ti_altova_CompanyKind = 3;
			/// <summary>
			/// Entry 4 holds two enumerated strings, NC and NO. The same NC string also appears in
			/// IdentifierType, but each type builds its own FacetInfo objects, so editing one list
			/// leaves the other untouched.
			/// </summary>
			public static int _altova_ti_altova_CostMethod = 4;
			/// <summary>
			/// Entry 5 holds two enumerated strings, PER and FLAT, over xs:string.
			/// </summary>
			public static int _altova_ti_altova_CostType = 5;
			/// <summary>
			/// Entry 6 holds seven single-letter values, A through G. Its base is the xs:string
			/// entry, which is the one marked WhitespaceType.Preserve.
			/// </summary>
			public static int _altova_ti_altova_CriteriaPreferential = 6;
			/// <summary>
			/// Entry 7 is the first complex entry: its base is xs:anyType (77), its facet argument
			/// is null and it passes no formatter. It owns members 0 to 2 (Width, Height, Length),
			/// each typed Measure (21). Eight entries omit the formatter argument: Dimension, Log,
			/// Measure, MeasureUnit, Result, VarianceType, MaterialVariances and the anonymous
			/// MaterialVariancesType entry.
			/// </summary>
			public static int _altova_ti_altova_Dimension = 7;
			/// <summary>
			/// Entry 8 begins its facets with a length facet whose numeric slot repeats the value
			/// as 3. Sixteen enumerated codes follow it in the same array.
			/// </summary>
			public static int _altova_ti_altova_DocumentType = 8;
			/// <summary>
			/// Entry 9 holds three enumerated strings naming periods.
			/// </summary>
			public static int _altova_ti_altova_EventType = 9;
			/// <summary>
			/// Entry 10 is an enumeration over xs:integer (95), not xs:string. Its 20 facets pass
			/// null where string enumerations pass the check delegate, and the entry uses
			/// DecimalFormatter. Null appears the same way in ActorType, PaymentMethodType,
			/// PedimentoStatusType, TaxesType and TransportTypeAnnex, the six numeric enumerations
			/// of this namespace.
			/// </summary>
			public static int _altova_ti_altova_FeesTypes = 10;
			/// <summary>
			/// Entry 11 lists nine digit strings from 1 to 10. Because its base is xs:string and
			/// each facet carries the string check, these are compared as text, unlike the numeric
			/// FeesTypes enumeration.
			/// </summary>
			public static int _altova_ti_altova_GoodsDestination = 11;
			/// <summary>
			/// Entry 12 has the longest facet list in the file: mostly two-character codes, with
			/// one three-character code at its end, all string enumerations over xs:string. No
			/// field in this file points into a facet list, so reordering its values needs no
			/// renumbering elsewhere.
			/// </summary>
			public static int _altova_ti_altova_IdentifierType = 12;
			/// <summary>
			/// Entry 13 holds 19 enumerated strings, one of which uses an underscore (N_A).
			/// </summary>
			public static int _altova_ti_altova_Incoterm = 13;
			/// <summary>
			/// Entry 14 holds three enumerated status strings.
			/// </summary>
			public static int _altova_ti_altova_InvoiceAuthorizationStatus = 14;
			/// <summary>
			/// Entry 15 holds three enumerated status strings; CLOSED also appears, as a separate
			/// facet object, in OrderType (29).
			/// </summary>
			public static int _altova_ti_altova_InvoiceStatus = 15;
			/// <summary>
			/// Entry 16 holds eight enumerated strings, several containing underscores.
			/// </summary>
			public static int _altova_ti_altova_InvoiceType = 16;
			/// <summary>
			/// Entry 17 holds two single-letter values, P and M.
			/// </summary>
			public static int _altova_ti_altova_ItemType = 17;
			/// <summary>
			/// Entry 18 pairs a length facet of 3 with nine three-letter codes, so every listed
			/// value already satisfies that length.
			/// </summary>
			public static int _altova_ti_altova_LocationType = 18;
			/// <summary>
			/// Entry 19 is complex, based on anyType, and owns a single member, LogText (member 3),
			/// whose content type is LogTextType (59). Log itself is the content type of member 15
			/// (VarianceType's Log) and member 19 (MaterialVariancesType's Log).
			/// </summary>
			public static int _altova_ti_altova_Log = 19;
			/// <summary>
			/// Entry 20 holds four enumerated strings, two of which contain spaces; because the
			/// base is xs:string with preserve whitespace, those spaces are part of each value.
			/// LogMessage is the content type of member 21, the empty-named attribute of
			/// LogMessageType.
			/// </summary>
			public static int _altova_ti_altova_LogMessage = 20;
			/// <summary>
			/// Entry 21 is complex and owns members 4 and 5: the Quantity attribute typed
			/// xs:decimal (84) and the MeasureUnit element typed MeasureUnit (23). It is the
			/// content type of all three Dimension members.
			/// </summary>
			public static int _altova_ti_altova_Measure = 21;
			/// <summary>
			/// Entry 22 holds ten enumerated strings and is the content type of member 8, the Type
			/// attribute of MeasureUnit.
			/// </summary>
			public static int _altova_ti_altova_MeasureType = 22;
			/// <summary>
			/// Entry 23 is complex and owns members 6 to 8 (Name, ISOCode, Type), all flagged
			/// IsAttribute. It is the content type of member 5 (inside Measure) and member 14
			/// (VarianceType's UnitOfMeasure).
			/// </summary>
			public static int _altova_ti_altova_MeasureUnit = 23;
			/// <summary>
			/// Entry 24 holds seven enumerated codes of two to four letters.
			/// </summary>
			public static int _altova_ti_altova_MethodOfValuation = 24;
			/// <summary>
			/// Entry 25 holds two enumerated strings; UM also appears in IdentifierType.
			/// </summary>
			public static int _altova_ti_altova_MinimumType = 25;
			/// <summary>
			/// Entry 26 holds four enumerated strings. EXCEPTION and TRANSACTION are listed again
			/// in UpdateType (53) as separate facet objects.
			/// </summary>
			public static int _altova_ti_altova_NotificationType = 26;
			/// <summary>
			/// Entry 27 holds five enumerated codes of one or two letters.
			/// </summary>
			public static int _altova_ti_altova_OperationType = 27;
			/// <summary>
			/// Entry 28 holds two single-letter values, M and S.
			/// </summary>
			public static int _altova_ti_altova_OrderClassification = 28;
			/// <summary>
			/// Entry 29 holds two enumerated strings, OPEN and CLOSED.
			/// </summary>
			public static int _altova_ti_altova_OrderType = 29;
			/// <summary>
			/// Entry 30 holds five values, one written N/A with a slash; the string differs from
			/// the N_A value in Incoterm (13), so the two lists do not accept each other's
			/// spelling.
			/// </summary>
			public static int _altova_ti_altova_OtherInstances = 30;
			/// <summary>
			/// Entry 31 holds two enumerated strings, one with an underscore.
			/// </summary>
			public static int _altova_ti_altova_OwnType = 31;
			/// <summary>
			/// Entry 32 holds two enumerated strings.
			/// </summary>
			public static int _altova_ti_altova_PackageUseType = 32;
			/// <summary>
			/// Entry 33 is a numeric enumeration over xs:integer with 18 values between 0 and 20,
			/// some numbers skipped. Its facets carry no check delegate and the entry uses
			/// DecimalFormatter.
			/// </summary>
			public static int _altova_ti_altova_PaymentMethodType = 33;
			/// <summary>
			/// Entry 34 pairs a length facet of 1 with the single letters P and C, so both listed
			/// values fit the length rule.
			/// </summary>
			public static int _altova_ti_altova_PaymentType = 34;
			/// <summary>
			/// Entry 35 holds a long list of two-character string codes over xs:string, second in
			/// size only to IdentifierType.
			/// </summary>
			public static int _altova_ti_altova_PedimentoCode = 35;
			/// <summary>
			/// Entry 36 is the only type in this namespace whose base is xs:int (94) rather than
			/// xs:integer or xs:string, and the only one there to use IntegerFormatter. Its two
			/// values are listed as 1 then 0.
			/// </summary>
			public static int _altova_ti_altova_PedimentoStatusType = 36;
			/// <summary>
			/// Entry 37 holds four values; three include parentheses and a digit, which xs:string
			/// accepts as ordinary characters.
			/// </summary>
			public static int _altova_ti_altova_Produce = 37;
			/// <summary>
			/// Entry 38 holds two enumerated strings, GOOD and BAD.
			/// </summary>
			public static int _altova_ti_altova_ReceptionCondition = 38;
			/// <summary>
			/// Entry 39 holds ten three-letter enumerated codes.
			/// </summary>
			public static int _altova_ti_altova_RegimenType = 39;
			/// <summary>
			/// Entry 40 holds two enumerated strings; SUPPLIER also appears in TypeEntity (51).
			/// </summary>
			public static int _altova_ti_altova_RelationType = 40;
			/// <summary>
			/// Entry 41 holds three enumerated strings.
			/// </summary>
			public static int _altova_ti_altova_ReleaseOrderType = 41;
			/// <summary>
			/// Entry 42 is complex and owns member 9, Message, whose content type is LogMessageType
			/// (61). Result is the content type of member 17 inside MaterialVariances.
			/// </summary>
			public static int _altova_ti_altova_Result = 42;
			/// <summary>
			/// Entry 43 holds six enumerated codes of three or four letters.
			/// </summary>
			public static int _altova_ti_altova_RouteType = 43;
			/// <summary>
			/// Entry 44 holds three enumerated strings; OTHER also appears in ServiceType (45).
			/// </summary>
			public static int _altova_ti_altova_ServiceClassification = 44;
			/// <summary>
			/// Entry 45 holds six enumerated strings.
			/// </summary>
			public static int _altova_ti_altova_ServiceType = 45;
			/// <summary>
			/// Entry 46 is a numeric enumeration over xs:integer with values 1 through 8, facets
			/// without a check delegate, and DecimalFormatter.
			/// </summary>
			public static int _altova_ti_altova_TaxesType = 46;
			/// <summary>
			/// Entry 47 holds two mixed-case strings, Imp and Exp. Enumeration values here are
			/// written with their exact case, so an all-capital spelling is a different string.
			/// </summary>
			public static int _altova_ti_altova_TradeOperationType = 47;
			/// <summary>
			/// Entry 48 combines a length facet of 3 with eight enumeration facets of three-letter
			/// codes.
			/// </summary>
			public static int _altova_ti_altova_TransportServiceType = 48;
			/// <summary>
			/// Entry 49 holds 13 enumerated strings, several with underscores.
			/// </summary>
			public static int _altova_ti_altova_TransportType = 49;
			/// <summary>
			/// Entry 50 is a numeric enumeration over xs:integer, 1 through 8, with the same layout
			/// as TaxesType (46) but its own facet objects.
			/// </summary>
			public static int _altova_ti_altova_TransportTypeAnnex = 50;
			/// <summary>
			/// Entry 51 holds eight enumerated strings, two of them joined with underscores.
			/// </summary>
			public static int _altova_ti_altova_TypeEntity = 51;
			/// <summary>
			/// Entry 52 holds six four-letter enumerated codes.
			/// </summary>
			public static int _altova_ti_altova_TypeOfMaterial = 52;
			/// <summary>
			/// Entry 53 holds four enumerated strings, two shared by spelling with NotificationType
			/// (26).
			/// </summary>
			public static int _altova_ti_altova_UpdateType = 53;
			/// <summary>
			/// Entry 54 holds four enumerated strings, all of which also appear in MeasureType
			/// (22).
			/// </summary>
			public static int _altova_ti_altova_UsageType = 54;
			/// <summary>
			/// Entry 55 is complex and owns members 10 to 15: four attributes (CompanyNumber,
			/// WorkOrderNumber, PartNumber, VarianceQuantity) and two elements (UnitOfMeasure,
			/// Log). It is the content type of member 18, Variance.
			/// </summary>
			public static int _altova_ti_altova_VarianceType = 55;
			/// <summary>
			/// Entry 56 holds two mixed-case enumerated strings.
			/// </summary>
			public static int _altova_ti_altova_VendorType = 56;
			/// <summary>
			/// Entry 57 is registered under the name MaterialVariances; the trailing 2 belongs only
			/// to this field, not to the type's name. Its base slot is the literal 0, as in four
			/// other entries, and it owns members 16 and 17 (MaterialVariances and Result).
			/// </summary>
			public static int _altova_ti_altova_MaterialVariances2 = 57;
			/// <summary>
			/// Entry 58 has an empty name string and base anyType. It owns members 18 (Variance)
			/// and 19 (Log) and is the content type of member 16.
			/// </summary>
			public static int _altova_ti_altova_MaterialVariancesType = 58;
			/// <summary>
			/// Entry 59 has an empty name and a literal 0 base. It owns one empty-named attribute
			/// member (20) whose content type is LogTextType2 (60), and it is the content type of
			/// Log's LogText member (3).
			/// </summary>
			public static int _altova_ti_altova_LogTextType = 59;
			/// <summary>
			/// Entry 60 has an empty name and derives from xs:string with a single maxLength facet
			/// whose numeric slot holds 50.
			/// </summary>
			public static int _altova_ti_altova_LogTextType2 = 60;
			/// <summary>
			/// Entry 61 has an empty name and a literal 0 base. Its one empty-named attribute
			/// member (21) is typed LogMessage (20), and the entry is the content type of Result's
			/// Message member (9).
			/// </summary>
			public static int _altova_ti_altova_LogMessageType = 61;
			/// <summary>
			/// Entry 62 has an empty name and combines minLength 1 with maxLength 50 over
			/// xs:string, so a value needs at least one and at most 50 characters.
			/// </summary>
			public static int _altova_ti_altova_CompanyNumberType = 62;
			/// <summary>
			/// Entry 63 has the same two length facets as entry 62, built as separate objects.
			/// </summary>
			public static int _altova_ti_altova_WorkOrderNumberType = 63;
			/// <summary>
			/// Entry 64 is the last type of this namespace and has the same facets again. It is the
			/// content type of member 12, and entries 62, 63 and 64 each serve one VarianceType
			/// attribute (members 10, 11, 12).
			/// </summary>
			public static int _altova_ti_altova_PartNumberType = 64;
			/// <summary>
			/// End of this namespace's slice of types: one past PartNumberType, so the namespace
			/// holds 65 types, 0 through 64. Adding a type here means raising this value and every
			/// xs index after it by one.
			/// </summary>
			public static int _altova_til = 65;
			/// <summary>
			/// Copies _altova_til so the xs slice starts exactly where the first one ends; the two
			/// ranges can neither overlap nor leave a gap, whatever value _altova_til takes.
			/// </summary>
			public static int _altova_tif_xs = _altova_til;
			/// <summary>
			/// Index 65, inherited from _altova_tif_xs. ENTITIES derives from anySimpleType (76)
			/// and carries a collapse whitespace facet plus minLength 1, whose numeric slot is 1.
			/// </summary>
			public static int _altova_ti_xs_altova_ENTITIES = _altova_tif_xs;
			/// <summary>
			/// Index 66: ENTITY derives from NCName (70), has no facets of its own, and uses
			/// AnySimpleTypeFormatter.
			/// </summary>
			public static int _altova_ti_xs_altova_ENTITY = 66;
			/// <summary>
			/// Index 67: ID has the same shape as ENTITY, also based on NCName.
			/// </summary>
			public static int _altova_ti_xs_altova_ID = 67;
			/// <summary>
			/// Index 68: IDREF is a third entry based on NCName without facets.
			/// </summary>
			public static int _altova_ti_xs_altova_IDREF = 68;
			/// <summary>
			/// Index 69: IDREFS has the same facets as ENTITIES, collapse and minLength 1, over
			/// anySimpleType.
			/// </summary>
			public static int _altova_ti_xs_altova_IDREFS = 69;
			/// <summary>
			/// Index 70: NCName derives from Name (74) with a single pattern facet; it is the base
			/// of ENTITY, ID and IDREF.
			/// </summary>
			public static int _altova_ti_xs_altova_NCName = 70;
			/// <summary>
			/// Index 71: NMTOKEN derives from token (106) with one pattern facet.
			/// </summary>
			public static int _altova_ti_xs_altova_NMTOKEN = 71;
			/// <summary>
			/// Index 72: NMTOKENS derives from anySimpleType and lists four facets: collapse,
			/// minLength 1 and two pattern entries.
			/// </summary>
			public static int _altova_ti_xs_altova_NMTOKENS = 72;
			/// <summary>
			/// Index 73: NOTATION derives from anySimpleType with a collapse whitespace facet.
			/// </summary>
			public static int _altova_ti_xs_altova_NOTATION = 73;
			/// <summary>
			/// Index 74: Name derives from token (106) with one pattern facet, and is itself the
			/// base of NCName. A base index can be higher than the index of the type that uses it,
			/// because bases are looked up by number, not by position in the initializer.
			/// </summary>
			public static int _altova_ti_xs_altova_Name = 74;
			/// <summary>
			/// Index 75: QName derives from anySimpleType with collapse whitespace.
			/// </summary>
			public static int _altova_ti_xs_altova_QName = 75;
			/// <summary>
			/// Index 76: anySimpleType has a literal 0 base and no facets. It is the direct base of
			/// most xs entries, and the content type of ISOCode (member 7) and of anyType's
			/// attribute member (22).
			/// </summary>
			public static int _altova_ti_xs_altova_anySimpleType = 76;
			/// <summary>
			/// Index 77: anyType has a literal 0 base and owns member 22. It is the base of
			/// Dimension, Log, Measure, MeasureUnit, Result, VarianceType and
			/// MaterialVariancesType.
			/// </summary>
			public static int _altova_ti_xs_altova_anyType = 77;
			/// <summary>
			/// Index 78: anyURI derives from anySimpleType with collapse whitespace.
			/// </summary>
			public static int _altova_ti_xs_altova_anyURI = 78;
			/// <summary>
			/// Index 79: base64Binary derives from anySimpleType with collapse whitespace and
			/// AnySimpleTypeFormatter.
			/// </summary>
			public static int _altova_ti_xs_altova_base64Binary = 79;
			/// <summary>
			/// Index 80: boolean follows the same anySimpleType-plus-collapse layout.
			/// </summary>
			public static int _altova_ti_xs_altova_boolean = 80;
			/// <summary>
			/// Index 81: the entry is named byte; the 2 suffix exists only in this field, as with
			/// decimal2, double2, float2, int2, long2, short2 and string2. It derives from short
			/// (103) with bounds -128 and 127.
			/// </summary>
			public static int _altova_ti_xs_altova_byte2 = 81;
			/// <summary>
			/// Index 82: date derives from anySimpleType and is the entry that uses DateFormatter.
			/// </summary>
			public static int _altova_ti_xs_altova_date = 82;
			/// <summary>
			/// Index 83: dateTime uses DateTimeFormatter.
			/// </summary>
			public static int _altova_ti_xs_altova_dateTime = 83;
			/// <summary>
			/// Index 84: the entry named decimal uses DecimalFormatter. It is the base of integer
			/// (95) and the content type of Quantity (member 4) and VarianceQuantity (member 13).
			/// </summary>
			public static int _altova_ti_xs_altova_decimal2 = 84;
			/// <summary>
			/// Index 85: the entry named double uses DoubleFormatter.
			/// </summary>
			public static int _altova_ti_xs_altova_double2 = 85;
			/// <summary>
			/// Index 86: duration uses DurationFormatter.
			/// </summary>
			public static int _altova_ti_xs_altova_duration = 86;
			/// <summary>
			/// Index 87: the entry named float also uses DoubleFormatter, the same formatter as
			/// double.
			/// </summary>
			public static int _altova_ti_xs_altova_float2 = 87;
			/// <summary>
			/// Index 88: gDay uses GDayFormatter.
			/// </summary>
			public static int _altova_ti_xs_altova_gDay = 88;
			/// <summary>
			/// Index 89: gMonth uses GMonthFormatter.
			/// </summary>
			public static int _altova_ti_xs_altova_gMonth = 89;
			/// <summary>
			/// Index 90: gMonthDay uses GMonthDayFormatter.
			/// </summary>
			public static int _altova_ti_xs_altova_gMonthDay = 90;
			/// <summary>
			/// Index 91: gYear uses GYearFormatter.
			/// </summary>
			public static int _altova_ti_xs_altova_gYear = 91;
			/// <summary>
			/// Index 92: gYearMonth uses GYearMonthFormatter.
			/// </summary>
			public static int _altova_ti_xs_altova_gYearMonth = 92;
			/// <summary>
			/// Index 93: hexBinary uses HexBinaryFormatter with collapse whitespace.
			/// </summary>
			public static int _altova_ti_xs_altova_hexBinary = 93;
			/// <summary>
			/// Index 94: the entry named int derives from long (97) with the signed 32-bit bounds.
			/// It is the base of short and of PedimentoStatusType (36).
			/// </summary>
			public static int _altova_ti_xs_altova_int2 = 94;
			/// <summary>
			/// Index 95: integer derives from decimal (84) with fractionDigits 0 and a
			/// sign-and-digits pattern. It is the base of five numeric enumerations here and of
			/// long, nonNegativeInteger and nonPositiveInteger.
			/// </summary>
			public static int _altova_ti_xs_altova_integer = 95;
			/// <summary>
			/// Index 96: language derives from token with one pattern facet.
			/// </summary>
			public static int _altova_ti_xs_altova_language = 96;
			/// <summary>
			/// Index 97: the entry named long derives from integer with the signed 64-bit bounds
			/// written as strings; the numeric slot of both facets is 0, not the bound.
			/// </summary>
			public static int _altova_ti_xs_altova_long2 = 97;
			/// <summary>
			/// Index 98: negativeInteger derives from nonPositiveInteger (100) and tightens its
			/// upper bound from 0 to -1.
			/// </summary>
			public static int _altova_ti_xs_altova_negativeInteger = 98;
			/// <summary>
			/// Index 99: nonNegativeInteger derives from integer with minInclusive 0, and is the
			/// base of positiveInteger and unsignedLong.
			/// </summary>
			public static int _altova_ti_xs_altova_nonNegativeInteger = 99;
			/// <summary>
			/// Index 100: nonPositiveInteger derives from integer with maxInclusive 0.
			/// </summary>
			public static int _altova_ti_xs_altova_nonPositiveInteger = 100;
			/// <summary>
			/// Index 101: normalizedString derives from string (104) and is the only entry marked
			/// WhitespaceType.Replace; token builds on it.
			/// </summary>
			public static int _altova_ti_xs_altova_normalizedString = 101;
			/// <summary>
			/// Index 102: positiveInteger derives from nonNegativeInteger and raises the lower
			/// bound from 0 to 1.
			/// </summary>
			public static int _altova_ti_xs_altova_positiveInteger = 102;
			/// <summary>
			/// Index 103: the entry named short derives from int (94) with bounds -32768 and 32767,
			/// and is the base of byte.
			/// </summary>
			public static int _altova_ti_xs_altova_short2 = 103;
			/// <summary>
			/// Index 104: the entry named string is the only one marked WhitespaceType.Preserve. It
			/// is the base of nearly every enumeration in the first namespace and the content type
			/// of MeasureUnit's Name attribute (member 6).
			/// </summary>
			public static int _altova_ti_xs_altova_string2 = 104;
			/// <summary>
			/// Index 105: time uses TimeFormatter.
			/// </summary>
			public static int _altova_ti_xs_altova_time = 105;
			/// <summary>
			/// Index 106: token derives from normalizedString with collapse whitespace, and is the
			/// base of NMTOKEN, Name and language.
			/// </summary>
			public static int _altova_ti_xs_altova_token = 106;
			/// <summary>
			/// Index 107: unsignedByte caps values at 255. Following the base indices gives 107 to
			/// 110 (unsignedShort), 108 (unsignedInt), 109 (unsignedLong), 99 (nonNegativeInteger),
			/// 95 (integer), 84 (decimal), 76 (anySimpleType), and then the literal 0.
			/// </summary>
			public static int _altova_ti_xs_altova_unsignedByte = 107;
			/// <summary>
			/// Index 108: unsignedInt derives from unsignedLong (109) with a 32-bit unsigned
			/// maximum.
			/// </summary>
			public static int _altova_ti_xs_altova_unsignedInt = 108;
			/// <summary>
			/// Index 109: unsignedLong derives from nonNegativeInteger with a 64-bit unsigned
			/// maximum written as a string.
			/// </summary>
			public static int _altova_ti_xs_altova_unsignedLong = 109;
			/// <summary>
			/// Index 110 is the last entry: unsignedShort derives from unsignedInt (108) with
			/// maximum 65535.
			/// </summary>
			public static int _altova_ti_xs_altova_unsignedShort = 110;
			/// <summary>
			/// End of the xs slice and the total type count. The second namespace record covers
			/// [65, 111), 46 types, and the size literal of the types array must equal this number.
			/// </summary>
			public static int _altova_til_xs = 111;
			/// <summary>
			/// Start of ActorType's member slice and of the whole members table. Every later slice
			/// start is chained from the previous end, so this is the only place the chain is
			/// anchored.
			/// </summary>
			public static int _altova_mif_altova_ActorType = 0;
			/// <summary>
			/// Equal to the start, so ActorType's slice [0, 0) is empty; each simple type's end is
			/// written this way.
			/// </summary>
			public static int _altova_mil_altova_ActorType = _altova_mif_altova_ActorType;
			/// <summary>
			/// Agreement starts where ActorType ended. This pattern of start equals previous end,
			/// end equals own start repeats for each memberless type, carrying 0 forward until
			/// Dimension.
			/// </summary>
			public static int _altova_mif_altova_Agreement = _altova_mil_altova_ActorType;
			public static int _altova_mil_altova_Agreement = _altova_mif_altova_Agreement;
			/// <summary>
			/// ChargeType's slice opens and closes at 0.
			/// </summary>
			public static int _altova_mif_altova_ChargeType = _altova_mil_altova_Agreement;
			public static int _altova_mil_altova_ChargeType = _altova_mif_altova_ChargeType;
			/// <summary>
			/// CompanyKind's slice is also [0, 0).
			/// </summary>
			public static int _altova_mif_altova_CompanyKind = _altova_mil_altova_ChargeType;
			public static int _altova_mil_altova_CompanyKind = _altova_mif_altova_CompanyKind;
			/// <summary>
			/// CostMethod still starts at 0, since no earlier type owns a member.
			/// </summary>
			public static int _altova_mif_altova_CostMethod = _altova_mil_altova_CompanyKind;
			public static int _altova_mil_altova_CostMethod = _altova_mif_altova_CostMethod;
			/// <summary>
			/// CostType's slice is [0, 0).
			/// </summary>
			public static int _altova_mif_altova_CostType = _altova_mil_altova_CostMethod;
			public static int _altova_mil_altova_CostType = _altova_mif_altova_CostType;
			/// <summary>
			/// CriteriaPreferential is the last memberless type before Dimension; its start and end
			/// are both 0.
			/// </summary>
			public static int _altova_mif_altova_CriteriaPreferential = _altova_mil_altova_CostType;
			public static int _altova_mil_altova_CriteriaPreferential = _altova_mif_altova_CriteriaPreferential;
			/// <summary>
			/// Dimension's slice starts at 0, the first position to actually hold a member.
			/// </summary>
			public static int _altova_mif_altova_Dimension = _altova_mil_altova_CriteriaPreferential;
			/// <summary>
			/// Width's index equals Dimension's start, 0. Its record in members must sit at this
			/// same position, with Dimension (7) as owner and Measure (21) as content type.
			/// </summary>
			public static int _altova_mi_altova_Dimension_altova_Width = _altova_mif_altova_Dimension;
			/// <summary>
			/// Height is written as the literal 1, not derived from Width, so adding a member
			/// before it requires editing this value by hand.
			/// </summary>
			public static int _altova_mi_altova_Dimension_altova_Height = 1;
			/// <summary>
			/// Length at 2 is Dimension's last member; all three Dimension records end with the
			/// pair 1,1.
			/// </summary>
			public static int _altova_mi_altova_Dimension_altova_Length = 2;
			/// <summary>
			/// Dimension's end, 3: one past Length. The eleven memberless types from DocumentType
			/// to LocationType, and then Log, all start from this literal.
			/// </summary>
			public static int _altova_mil_altova_Dimension = 3;
			/// <summary>
			/// DocumentType starts at 3, the end of Dimension's slice, and owns nothing.
			/// </summary>
			public static int _altova_mif_altova_DocumentType = _altova_mil_altova_Dimension;
			public static int _altova_mil_altova_DocumentType = _altova_mif_altova_DocumentType;
			/// <summary>
			/// EventType's slice is [3, 3).
			/// </summary>
			public static int _altova_mif_altova_EventType = _altova_mil_altova_DocumentType;
			public static int _altova_mil_altova_EventType = _altova_mif_altova_EventType;
			/// <summary>
			/// FeesTypes opens and closes at 3.
			/// </summary>
			public static int _altova_mif_altova_FeesTypes = _altova_mil_altova_EventType;
			public static int _altova_mil_altova_FeesTypes = _altova_mif_altova_FeesTypes;
			/// <summary>
			/// GoodsDestination opens and closes at 3.
			/// </summary>
			public static int _altova_mif_altova_GoodsDestination = _altova_mil_altova_FeesTypes;
			public static int _altova_mil_altova_GoodsDestination = _altova_mif_altova_GoodsDestination;
			/// <summary>
			/// IdentifierType's slice is [3, 3), despite its long facet list; facets and members
			/// are separate tables.
			/// </summary>
			public static int _altova_mif_altova_IdentifierType = _altova_mil_altova_GoodsDestination;
			public static int _altova_mil_altova_IdentifierType = _altova_mif_altova_IdentifierType;
			/// <summary>
			/// Incoterm's slice is [3, 3).
			/// </summary>
			public static int _altova_mif_altova_Incoterm = _altova_mil_altova_IdentifierType;
			public static int _altova_mil_altova_Incoterm = _altova_mif_altova_Incoterm;
			/// <summary>
			/// InvoiceAuthorizationStatus carries 3 forward.
			/// </summary>
			public static int _altova_mif_altova_InvoiceAuthorizationStatus = _altova_mil_altova_Incoterm;
			public static int _altova_mil_altova_InvoiceAuthorizationStatus = _altova_mif_altova_InvoiceAuthorizationStatus;
			/// <summary>
			/// InvoiceStatus's slice is [3, 3).
			/// </summary>
			public static int _altova_mif_altova_InvoiceStatus = _altova_mil_altova_InvoiceAuthorizationStatus;
			public static int _altova_mil_altova_InvoiceStatus = _altova_mif_altova_InvoiceStatus;
			/// <summary>
			/// InvoiceType's slice is [3, 3).
			/// </summary>
			public static int _altova_mif_altova_InvoiceType = _altova_mil_altova_InvoiceStatus;
			public static int _altova_mil_altova_InvoiceType = _altova_mif_altova_InvoiceType;
			/// <summary>
			/// ItemType carries 3 forward.
			/// </summary>
			public static int _altova_mif_altova_ItemType = _altova_mil_altova_InvoiceType;
			public static int _altova_mil_altova_ItemType = _altova_mif_altova_ItemType;
			/// <summary>
			/// LocationType, the last in this run, still ends at 3.
			/// </summary>
			public static int _altova_mif_altova_LocationType = _altova_mil_altova_ItemType;
			public static int _altova_mil_altova_LocationType = _altova_mif_altova_LocationType;
			/// <summary>
			/// Log starts at 3, directly after Dimension's members.
			/// </summary>
			public static int _altova_mif_altova_Log = _altova_mil_altova_LocationType;
			/// <summary>
			/// LogText sits at 3; its record ends with the pair 0,-1, a shape shared only with
			/// member 19 (MaterialVariancesType's Log) and member 22.
			/// </summary>
			public static int _altova_mi_altova_Log_altova_LogText = _altova_mif_altova_Log;
			/// <summary>
			/// Log's end, written as the literal 4, gives the slice [3, 4) holding one member.
			/// </summary>
			public static int _altova_mil_altova_Log = 4;
			/// <summary>
			/// LogMessage starts at 4 and owns nothing, even though it is the content type of
			/// member 21.
			/// </summary>
			public static int _altova_mif_altova_LogMessage = _altova_mil_altova_Log;
			public static int _altova_mil_altova_LogMessage = _altova_mif_altova_LogMessage;
			/// <summary>
			/// Measure starts at 4.
			/// </summary>
			public static int _altova_mif_altova_Measure = _altova_mil_altova_LogMessage;
			/// <summary>
			/// Quantity at 4 is the first member flagged IsAttribute; its content type is
			/// xs:decimal (84).
			/// </summary>
			public static int _altova_mi_altova_Measure_altova_Quantity = _altova_mif_altova_Measure;
			/// <summary>
			/// The field carries a 2 suffix, but the record at position 5 is named plain
			/// MeasureUnit, a child element typed MeasureUnit (23).
			/// </summary>
			public static int _altova_mi_altova_Measure_altova_MeasureUnit2 = 5;
			/// <summary>
			/// Measure's end, 6, closes the slice [4, 6) of two members.
			/// </summary>
			public static int _altova_mil_altova_Measure = 6;
			/// <summary>
			/// MeasureType starts and ends at 6.
			/// </summary>
			public static int _altova_mif_altova_MeasureType = _altova_mil_altova_Measure;
			public static int _altova_mil_altova_MeasureType = _altova_mif_altova_MeasureType;
			/// <summary>
			/// MeasureUnit starts at 6.
			/// </summary>
			public static int _altova_mif_altova_MeasureUnit = _altova_mil_altova_MeasureType;
			/// <summary>
			/// Name at 6 is a required attribute typed xs:string (104).
			/// </summary>
			public static int _altova_mi_altova_MeasureUnit_altova_Name = _altova_mif_altova_MeasureUnit;
			/// <summary>
			/// ISOCode at 7 is an attribute typed anySimpleType (76) whose trailing pair is 0,1
			/// rather than 1,1.
			/// </summary>
			public static int _altova_mi_altova_MeasureUnit_altova_ISOCode = 7;
			/// <summary>
			/// The record at position 8 is named Type, without the 2 suffix, and is typed
			/// MeasureType (22).
			/// </summary>
			public static int _altova_mi_altova_MeasureUnit_altova_Type2 = 8;
			/// <summary>
			/// MeasureUnit's end, 9, closes [6, 9), three attribute members.
			/// </summary>
			public static int _altova_mil_altova_MeasureUnit = 9;
			/// <summary>
			/// MethodOfValuation starts at 9, the end of MeasureUnit.
			/// </summary>
			public static int _altova_mif_altova_MethodOfValuation = _altova_mil_altova_MeasureUnit;
			public static int _altova_mil_altova_MethodOfValuation = _altova_mif_altova_MethodOfValuation;
			/// <summary>
			/// MinimumType's slice is [9, 9).
			/// </summary>
			public static int _altova_mif_altova_MinimumType = _altova_mil_altova_MethodOfValuation;
			public static int _altova_mil_altova_MinimumType = _altova_mif_altova_MinimumType;
			/// <summary>
			/// NotificationType carries 9 forward.
			/// </summary>
			public static int _altova_mif_altova_NotificationType = _altova_mil_altova_MinimumType;
			public static int _altova_mil_altova_NotificationType = _altova_mif_altova_NotificationType;
			/// <summary>
			/// OperationType's slice is [9, 9).
			/// </summary>
			public static int _altova_mif_altova_OperationType = _altova_mil_altova_NotificationType;
			public static int _altova_mil_altova_OperationType = _altova_mif_altova_OperationType;
			/// <summary>
			/// OrderClassification's slice is [9, 9).
			/// </summary>
			public static int _altova_mif_altova_OrderClassification = _altova_mil_altova_OperationType;
			public static int _altova_mil_altova_OrderClassification = _altova_mif_altova_OrderClassification;
			/// <summary>
			/// OrderType carries 9 forward.
			/// </summary>
			public static int _altova_mif_altova_OrderType = _altova_mil_altova_OrderClassification;
			public static int _altova_mil_altova_OrderType = _altova_mif_altova_OrderType;
			/// <summary>
			/// OtherInstances's slice is [9, 9).
			/// </summary>
			public static int _altova_mif_altova_OtherInstances = _altova_mil_altova_OrderType;
			public static int _altova_mil_altova_OtherInstances = _altova_mif_altova_OtherInstances;
			/// <summary>
			/// OwnType's slice is [9, 9).
			/// </summary>
			public static int _altova_mif_altova_OwnType = _altova_mil_altova_OtherInstances;
			public static int _altova_mil_altova_OwnType = _altova_mif_altova_OwnType;
			/// <summary>
			/// PackageUseType carries 9 forward.
			/// </summary>
			public static int _altova_mif_altova_PackageUseType = _altova_mil_altova_OwnType;
			public static int _altova_mil_altova_PackageUseType = _altova_mif_altova_PackageUseType;
			/// <summary>
			/// PaymentMethodType's slice is [9, 9).
			/// </summary>
			public static int _altova_mif_altova_PaymentMethodType = _altova_mil_altova_PackageUseType;
			public static int _altova_mil_altova_PaymentMethodType = _altova_mif_altova_PaymentMethodType;
			/// <summary>
			/// PaymentType's slice is [9, 9).
			/// </summary>
			public static int _altova_mif_altova_PaymentType = _altova_mil_altova_PaymentMethodType;
			public static int _altova_mil_altova_PaymentType = _altova_mif_altova_PaymentType;
			/// <summary>
			/// PedimentoCode carries 9 forward.
			/// </summary>
			public static int _altova_mif_altova_PedimentoCode = _altova_mil_altova_PaymentType;
			public static int _altova_mil_altova_PedimentoCode = _altova_mif_altova_PedimentoCode;
			/// <summary>
			/// PedimentoStatusType's slice is [9, 9).
			/// </summary>
			public static int _altova_mif_altova_PedimentoStatusType = _altova_mil_altova_PedimentoCode;
			public static int _altova_mil_altova_PedimentoStatusType = _altova_mif_altova_PedimentoStatusType;
			/// <summary>
			/// Produce's slice is [9, 9).
			/// </summary>
			public static int _altova_mif_altova_Produce = _altova_mil_altova_PedimentoStatusType;
			public static int _altova_mil_altova_Produce = _altova_mif_altova_Produce;
			/// <summary>
			/// ReceptionCondition carries 9 forward.
			/// </summary>
			public static int _altova_mif_altova_ReceptionCondition = _altova_mil_altova_Produce;
			public static int _altova_mil_altova_ReceptionCondition = _altova_mif_altova_ReceptionCondition;
			/// <summary>
			/// RegimenType's slice is [9, 9).
			/// </summary>
			public static int _altova_mif_altova_RegimenType = _altova_mil_altova_ReceptionCondition;
			public static int _altova_mil_altova_RegimenType = _altova_mif_altova_RegimenType;
			/// <summary>
			/// RelationType's slice is [9, 9).
			/// </summary>
			public static int _altova_mif_altova_RelationType = _altova_mil_altova_RegimenType;
			public static int _altova_mil_altova_RelationType = _altova_mif_altova_RelationType;
			/// <summary>
			/// ReleaseOrderType is the last memberless type before Result, still at 9.
			/// </summary>
			public static int _altova_mif_altova_ReleaseOrderType = _altova_mil_altova_RelationType;
			public static int _altova_mil_altova_ReleaseOrderType = _altova_mif_altova_ReleaseOrderType;
			/// <summary>
			/// Result starts at 9.
			/// </summary>
			public static int _altova_mif_altova_Result = _altova_mil_altova_ReleaseOrderType;
			/// <summary>
			/// Message at 9 is an element typed LogMessageType (61) with pair 1,1.
			/// </summary>
			public static int _altova_mi_altova_Result_altova_Message = _altova_mif_altova_Result;
			/// <summary>
			/// Result's end, 10, gives [9, 10), one member.
			/// </summary>
			public static int _altova_mil_altova_Result = 10;
			/// <summary>
			/// RouteType starts and ends at 10.
			/// </summary>
			public static int _altova_mif_altova_RouteType = _altova_mil_altova_Result;
			public static int _altova_mil_altova_RouteType = _altova_mif_altova_RouteType;
			/// <summary>
			/// ServiceClassification's slice is [10, 10).
			/// </summary>
			public static int _altova_mif_altova_ServiceClassification = _altova_mil_altova_RouteType;
			public static int _altova_mil_altova_ServiceClassification = _altova_mif_altova_ServiceClassification;
			/// <summary>
			/// ServiceType carries 10 forward.
			/// </summary>
			public static int _altova_mif_altova_ServiceType = _altova_mil_altova_ServiceClassification;
			public static int _altova_mil_altova_ServiceType = _altova_mif_altova_ServiceType;
			/// <summary>
			/// TaxesType's slice is [10, 10).
			/// </summary>
			public static int _altova_mif_altova_TaxesType = _altova_mil_altova_ServiceType;
			public static int _altova_mil_altova_TaxesType = _altova_mif_altova_TaxesType;
			/// <summary>
			/// TradeOperationType's slice is [10, 10).
			/// </summary>
			public static int _altova_mif_altova_TradeOperationType = _altova_mil_altova_TaxesType;
			public static int _altova_mil_altova_TradeOperationType = _altova_mif_altova_TradeOperationType;
			/// <summary>
			/// TransportServiceType carries 10 forward.
			/// </summary>
			public static int _altova_mif_altova_TransportServiceType = _altova_mil_altova_TradeOperationType;
			public static int _altova_mil_altova_TransportServiceType = _altova_mif_altova_TransportServiceType;
			/// <summary>
			/// TransportType's slice is [10, 10).
			/// </summary>
			public static int _altova_mif_altova_TransportType = _altova_mil_altova_TransportServiceType;
			public static int _altova_mil_altova_TransportType = _altova_mif_altova_TransportType;
			/// <summary>
			/// TransportTypeAnnex's slice is [10, 10).
			/// </summary>
			public static int _altova_mif_altova_TransportTypeAnnex = _altova_mil_altova_TransportType;
			public static int _altova_mil_altova_TransportTypeAnnex = _altova_mif_altova_TransportTypeAnnex;
			/// <summary>
			/// TypeEntity carries 10 forward.
			/// </summary>
			public static int _altova_mif_altova_TypeEntity = _altova_mil_altova_TransportTypeAnnex;
			public static int _altova_mil_altova_TypeEntity = _altova_mif_altova_TypeEntity;
			/// <summary>
			/// TypeOfMaterial's slice is [10, 10).
			/// </summary>
			public static int _altova_mif_altova_TypeOfMaterial = _altova_mil_altova_TypeEntity;
			public static int _altova_mil_altova_TypeOfMaterial = _altova_mif_altova_TypeOfMaterial;
			/// <summary>
			/// UpdateType's slice is [10, 10).
			/// </summary>
			public static int _altova_mif_altova_UpdateType = _altova_mil_altova_TypeOfMaterial;
			public static int _altova_mil_altova_UpdateType = _altova_mif_altova_UpdateType;
			/// <summary>
			/// UsageType, the last memberless type before VarianceType, ends at 10.
			/// </summary>
			public static int _altova_mif_altova_UsageType = _altova_mil_altova_UpdateType;
			public static int _altova_mil_altova_UsageType = _altova_mif_altova_UsageType;
			/// <summary>
			/// VarianceType starts at 10.
			/// </summary>
			public static int _altova_mif_altova_VarianceType = _altova_mil_altova_UsageType;
			/// <summary>
			/// CompanyNumber at 10 is a required attribute typed CompanyNumberType (62).
			/// </summary>
			public static int _altova_mi_altova_VarianceType_altova_CompanyNumber = _altova_mif_altova_VarianceType;
			/// <summary>
			/// WorkOrderNumber at 11 is an attribute typed WorkOrderNumberType (63).
			/// </summary>
			public static int _altova_mi_altova_VarianceType_altova_WorkOrderNumber = 11;
			/// <summary>
			/// PartNumber at 12 is an attribute typed PartNumberType (64).
			/// </summary>
			public static int _altova_mi_altova_VarianceType_altova_PartNumber = 12;
			/// <summary>
			/// VarianceQuantity at 13 is an attribute typed xs:decimal (84), the last of
			/// VarianceType's four attributes.
			/// </summary>
			public static int _altova_mi_altova_VarianceType_altova_VarianceQuantity = 13;
			/// <summary>
			/// UnitOfMeasure at 14 is an element typed MeasureUnit (23) with pair 0,1.
			/// </summary>
			public static int _altova_mi_altova_VarianceType_altova_UnitOfMeasure = 14;
			/// <summary>
			/// The record at 15 is named Log, not Log2, and is typed Log (19) with pair 0,1; member
			/// 19 is also named Log, but it has a different owner and pair.
			/// </summary>
			public static int _altova_mi_altova_VarianceType_altova_Log2 = 15;
			/// <summary>
			/// VarianceType's end, 16, closes the slice [10, 16) of six members.
			/// </summary>
			public static int _altova_mil_altova_VarianceType = 16;
			/// <summary>
			/// VendorType starts and ends at 16.
			/// </summary>
			public static int _altova_mif_altova_VendorType = _altova_mil_altova_VarianceType;
			public static int _altova_mil_altova_VendorType = _altova_mif_altova_VendorType;
			/// <summary>
			/// MaterialVariances starts at 16.
			/// </summary>
			public static int _altova_mif_altova_MaterialVariances2 = _altova_mil_altova_VendorType;
			/// <summary>
			/// The field ends in 3, but the record at 16 is named MaterialVariances; it is owned by
			/// entry 57 and typed by entry 58, with pair 0,1.
			/// </summary>
			public static int _altova_mi_altova_MaterialVariances2_altova_MaterialVariances3 = _altova_mif_altova_MaterialVariances2;
			/// <summary>
			/// The record at 17 is named Result and is typed Result (42), with pair 0,1.
			/// </summary>
			public static int _altova_mi_altova_MaterialVariances2_altova_Result2 = 17;
			/// <summary>
			/// End 18 gives MaterialVariances the slice [16, 18).
			/// </summary>
			public static int _altova_mil_altova_MaterialVariances2 = 18;
			/// <summary>
			/// MaterialVariancesType starts at 18.
			/// </summary>
			public static int _altova_mif_altova_MaterialVariancesType = _altova_mil_altova_MaterialVariances2;
			/// <summary>
			/// Variance at 18 is typed VarianceType (55) and is the only record whose pair is 1,-1.
			/// </summary>
			public static int _altova_mi_altova_MaterialVariancesType_altova_Variance = _altova_mif_altova_MaterialVariancesType;
			/// <summary>
			/// The record at 19 is named Log and typed Log (19), with pair 0,-1.
			/// </summary>
			public static int _altova_mi_altova_MaterialVariancesType_altova_Log2 = 19;
			/// <summary>
			/// End 20 gives MaterialVariancesType the slice [18, 20).
			/// </summary>
			public static int _altova_mil_altova_MaterialVariancesType = 20;
			/// <summary>
			/// LogTextType starts at 20.
			/// </summary>
			public static int _altova_mif_altova_LogTextType = _altova_mil_altova_MaterialVariancesType;
			/// <summary>
			/// Member 20 has an empty name, the IsAttribute flag and content type LogTextType2
			/// (60).
			/// </summary>
			public static int _altova_mi_altova_LogTextType_altova_unnamed = _altova_mif_altova_LogTextType;
			/// <summary>
			/// End 21 gives LogTextType one member.
			/// </summary>
			public static int _altova_mil_altova_LogTextType = 21;
			/// <summary>
			/// LogTextType2 starts and ends at 21.
			/// </summary>
			public static int _altova_mif_altova_LogTextType2 = _altova_mil_altova_LogTextType;
			public static int _altova_mil_altova_LogTextType2 = _altova_mif_altova_LogTextType2;
			/// <summary>
			/// LogMessageType starts at 21.
			/// </summary>
			public static int _altova_mif_altova_LogMessageType = _altova_mil_altova_LogTextType2;
			/// <summary>
			/// Member 21 has an empty name, the IsAttribute flag and content type LogMessage (20).
			/// </summary>
			public static int _altova_mi_altova_LogMessageType_altova_unnamed = _altova_mif_altova_LogMessageType;
			/// <summary>
			/// End 22 gives LogMessageType one member.
			/// </summary>
			public static int _altova_mil_altova_LogMessageType = 22;
			/// <summary>
			/// CompanyNumberType's slice is [22, 22).
			/// </summary>
			public static int _altova_mif_altova_CompanyNumberType = _altova_mil_altova_LogMessageType;
			public static int _altova_mil_altova_CompanyNumberType = _altova_mif_altova_CompanyNumberType;
			/// <summary>
			/// WorkOrderNumberType's slice is [22, 22).
			/// </summary>
			public static int _altova_mif_altova_WorkOrderNumberType = _altova_mil_altova_CompanyNumberType;
			public static int _altova_mil_altova_WorkOrderNumberType = _altova_mif_altova_WorkOrderNumberType;
			/// <summary>
			/// PartNumberType closes the first namespace's chain at 22; the xs chain continues from
			/// here.
			/// </summary>
			public static int _altova_mif_altova_PartNumberType = _altova_mil_altova_WorkOrderNumberType;
			public static int _altova_mil_altova_PartNumberType = _altova_mif_altova_PartNumberType;
			/// <summary>
			/// ENTITIES, the first xs type, starts its member chain at 22, the end of the last type
			/// in the first namespace.
			/// </summary>
			public static int _altova_mif_xs_altova_ENTITIES = _altova_mil_altova_PartNumberType;
			public static int _altova_mil_xs_altova_ENTITIES = _altova_mif_xs_altova_ENTITIES;
			/// <summary>
			/// ENTITY's slice is [22, 22).
			/// </summary>
			public static int _altova_mif_xs_altova_ENTITY = _altova_mil_xs_altova_ENTITIES;
			public static int _altova_mil_xs_altova_ENTITY = _altova_mif_xs_altova_ENTITY;
			/// <summary>
			/// ID's slice is [22, 22).
			/// </summary>
			public static int _altova_mif_xs_altova_ID = _altova_mil_xs_altova_ENTITY;
			public static int _altova_mil_xs_altova_ID = _altova_mif_xs_altova_ID;
			/// <summary>
			/// IDREF carries 22 forward.
			/// </summary>
			public static int _altova_mif_xs_altova_IDREF = _altova_mil_xs_altova_ID;
			public static int _altova_mil_xs_altova_IDREF = _altova_mif_xs_altova_IDREF;
			/// <summary>
			/// IDREFS's slice is [22, 22).
			/// </summary>
			public static int _altova_mif_xs_altova_IDREFS = _altova_mil_xs_altova_IDREF;
			public static int _altova_mil_xs_altova_IDREFS = _altova_mif_xs_altova_IDREFS;
			/// <summary>
			/// NCName's slice is [22, 22).
			/// </summary>
			public static int _altova_mif_xs_altova_NCName = _altova_mil_xs_altova_IDREFS;
			public static int _altova_mil_xs_altova_NCName = _altova_mif_xs_altova_NCName;
			/// <summary>
			/// NMTOKEN carries 22 forward.
			/// </summary>
			public static int _altova_mif_xs_altova_NMTOKEN = _altova_mil_xs_altova_NCName;
			public static int _altova_mil_xs_altova_NMTOKEN = _altova_mif_xs_altova_NMTOKEN;
			/// <summary>
			/// NMTOKENS's slice is [22, 22).
			/// </summary>
			public static int _altova_mif_xs_altova_NMTOKENS = _altova_mil_xs_altova_NMTOKEN;
			public static int _altova_mil_xs_altova_NMTOKENS = _altova_mif_xs_altova_NMTOKENS;
			/// <summary>
			/// NOTATION's slice is [22, 22).
			/// </summary>
			public static int _altova_mif_xs_altova_NOTATION = _altova_mil_xs_altova_NMTOKENS;
			public static int _altova_mil_xs_altova_NOTATION = _altova_mif_xs_altova_NOTATION;
			/// <summary>
			/// Name carries 22 forward.
			/// </summary>
			public static int _altova_mif_xs_altova_Name = _altova_mil_xs_altova_NOTATION;
			public static int _altova_mil_xs_altova_Name = _altova_mif_xs_altova_Name;
			/// <summary>
			/// QName's slice is [22, 22).
			/// </summary>
			public static int _altova_mif_xs_altova_QName = _altova_mil_xs_altova_Name;
			public static int _altova_mil_xs_altova_QName = _altova_mif_xs_altova_QName;
			/// <summary>
			/// anySimpleType, the last memberless type before anyType, still sits at 22.
			/// </summary>
			public static int _altova_mif_xs_altova_anySimpleType = _altova_mil_xs_altova_QName;
			public static int _altova_mil_xs_altova_anySimpleType = _altova_mif_xs_altova_anySimpleType;
			/// <summary>
			/// anyType starts at 22 and is the only xs type that owns a member.
			/// </summary>
			public static int _altova_mif_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType;
			/// <summary>
			/// Member 22 has an empty name, the IsAttribute flag, content type anySimpleType (76)
			/// and pair 0,-1.
			/// </summary>
			public static int _altova_mi_xs_altova_anyType_altova_unnamed = _altova_mif_xs_altova_anyType;
			/// <summary>
			/// The last literal in the chain, 23, is also the number of records in the members
			/// array. Every later start and end copies it, so inserting any member before this
			/// point shifts it.
			/// </summary>
			public static int _altova_mil_xs_altova_anyType = 23;
			/// <summary>
			/// anyURI starts and ends at 23.
			/// </summary>
			public static int _altova_mif_xs_altova_anyURI = _altova_mil_xs_altova_anyType;
			public static int _altova_mil_xs_altova_anyURI = _altova_mif_xs_altova_anyURI;
			/// <summary>
			/// base64Binary's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_base64Binary = _altova_mil_xs_altova_anyURI;
			public static int _altova_mil_xs_altova_base64Binary = _altova_mif_xs_altova_base64Binary;
			/// <summary>
			/// boolean carries 23 forward.
			/// </summary>
			public static int _altova_mif_xs_altova_boolean = _altova_mil_xs_altova_base64Binary;
			public static int _altova_mil_xs_altova_boolean = _altova_mif_xs_altova_boolean;
			/// <summary>
			/// byte's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_byte2 = _altova_mil_xs_altova_boolean;
			public static int _altova_mil_xs_altova_byte2 = _altova_mif_xs_altova_byte2;
			/// <summary>
			/// date's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_date = _altova_mil_xs_altova_byte2;
			public static int _altova_mil_xs_altova_date = _altova_mif_xs_altova_date;
			/// <summary>
			/// dateTime carries 23 forward.
			/// </summary>
			public static int _altova_mif_xs_altova_dateTime = _altova_mil_xs_altova_date;
			public static int _altova_mil_xs_altova_dateTime = _altova_mif_xs_altova_dateTime;
			/// <summary>
			/// decimal's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_decimal2 = _altova_mil_xs_altova_dateTime;
			public static int _altova_mil_xs_altova_decimal2 = _altova_mif_xs_altova_decimal2;
			/// <summary>
			/// double's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_double2 = _altova_mil_xs_altova_decimal2;
			public static int _altova_mil_xs_altova_double2 = _altova_mif_xs_altova_double2;
			/// <summary>
			/// duration carries 23 forward.
			/// </summary>
			public static int _altova_mif_xs_altova_duration = _altova_mil_xs_altova_double2;
			public static int _altova_mil_xs_altova_duration = _altova_mif_xs_altova_duration;
			/// <summary>
			/// float's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_float2 = _altova_mil_xs_altova_duration;
			public static int _altova_mil_xs_altova_float2 = _altova_mif_xs_altova_float2;
			/// <summary>
			/// gDay's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_gDay = _altova_mil_xs_altova_float2;
			public static int _altova_mil_xs_altova_gDay = _altova_mif_xs_altova_gDay;
			/// <summary>
			/// gMonth carries 23 forward.
			/// </summary>
			public static int _altova_mif_xs_altova_gMonth = _altova_mil_xs_altova_gDay;
			public static int _altova_mil_xs_altova_gMonth = _altova_mif_xs_altova_gMonth;
			/// <summary>
			/// gMonthDay's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_gMonthDay = _altova_mil_xs_altova_gMonth;
			public static int _altova_mil_xs_altova_gMonthDay = _altova_mif_xs_altova_gMonthDay;
			/// <summary>
			/// gYear's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_gYear = _altova_mil_xs_altova_gMonthDay;
			public static int _altova_mil_xs_altova_gYear = _altova_mif_xs_altova_gYear;
			/// <summary>
			/// gYearMonth carries 23 forward.
			/// </summary>
			public static int _altova_mif_xs_altova_gYearMonth = _altova_mil_xs_altova_gYear;
			public static int _altova_mil_xs_altova_gYearMonth = _altova_mif_xs_altova_gYearMonth;
			/// <summary>
			/// hexBinary's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_hexBinary = _altova_mil_xs_altova_gYearMonth;
			public static int _altova_mil_xs_altova_hexBinary = _altova_mif_xs_altova_hexBinary;
			/// <summary>
			/// int's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_int2 = _altova_mil_xs_altova_hexBinary;
			public static int _altova_mil_xs_altova_int2 = _altova_mif_xs_altova_int2;
			/// <summary>
			/// integer carries 23 forward.
			/// </summary>
			public static int _altova_mif_xs_altova_integer = _altova_mil_xs_altova_int2;
			public static int _altova_mil_xs_altova_integer = _altova_mif_xs_altova_integer;
			/// <summary>
			/// language's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_language = _altova_mil_xs_altova_integer;
			public static int _altova_mil_xs_altova_language = _altova_mif_xs_altova_language;
			/// <summary>
			/// long's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_long2 = _altova_mil_xs_altova_language;
			public static int _altova_mil_xs_altova_long2 = _altova_mif_xs_altova_long2;
			/// <summary>
			/// negativeInteger carries 23 forward.
			/// </summary>
			public static int _altova_mif_xs_altova_negativeInteger = _altova_mil_xs_altova_long2;
			public static int _altova_mil_xs_altova_negativeInteger = _altova_mif_xs_altova_negativeInteger;
			/// <summary>
			/// nonNegativeInteger's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_nonNegativeInteger = _altova_mil_xs_altova_negativeInteger;
			public static int _altova_mil_xs_altova_nonNegativeInteger = _altova_mif_xs_altova_nonNegativeInteger;
			/// <summary>
			/// nonPositiveInteger's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_nonPositiveInteger = _altova_mil_xs_altova_nonNegativeInteger;
			public static int _altova_mil_xs_altova_nonPositiveInteger = _altova_mif_xs_altova_nonPositiveInteger;
			/// <summary>
			/// normalizedString carries 23 forward.
			/// </summary>
			public static int _altova_mif_xs_altova_normalizedString = _altova_mil_xs_altova_nonPositiveInteger;
			public static int _altova_mil_xs_altova_normalizedString = _altova_mif_xs_altova_normalizedString;
			/// <summary>
			/// positiveInteger's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_positiveInteger = _altova_mil_xs_altova_normalizedString;
			public static int _altova_mil_xs_altova_positiveInteger = _altova_mif_xs_altova_positiveInteger;
			/// <summary>
			/// short's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_short2 = _altova_mil_xs_altova_positiveInteger;
			public static int _altova_mil_xs_altova_short2 = _altova_mif_xs_altova_short2;
			/// <summary>
			/// string carries 23 forward.
			/// </summary>
			public static int _altova_mif_xs_altova_string2 = _altova_mil_xs_altova_short2;
			public static int _altova_mil_xs_altova_string2 = _altova_mif_xs_altova_string2;
			/// <summary>
			/// time's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_time = _altova_mil_xs_altova_string2;
			public static int _altova_mil_xs_altova_time = _altova_mif_xs_altova_time;
			/// <summary>
			/// token's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_token = _altova_mil_xs_altova_time;
			public static int _altova_mil_xs_altova_token = _altova_mif_xs_altova_token;
			/// <summary>
			/// unsignedByte carries 23 forward.
			/// </summary>
			public static int _altova_mif_xs_altova_unsignedByte = _altova_mil_xs_altova_token;
			public static int _altova_mil_xs_altova_unsignedByte = _altova_mif_xs_altova_unsignedByte;
			/// <summary>
			/// unsignedInt's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_unsignedInt = _altova_mil_xs_altova_unsignedByte;
			public static int _altova_mil_xs_altova_unsignedInt = _altova_mif_xs_altova_unsignedInt;
			/// <summary>
			/// unsignedLong's slice is [23, 23).
			/// </summary>
			public static int _altova_mif_xs_altova_unsignedLong = _altova_mil_xs_altova_unsignedInt;
			public static int _altova_mil_xs_altova_unsignedLong = _altova_mif_xs_altova_unsignedLong;
			/// <summary>
			/// unsignedShort, the last type, starts at 23; its end on the next line closes the
			/// chain at the size of the members table.
			/// </summary>
			public static int _altova_mif_xs_altova_unsignedShort = _altova_mil_xs_altova_unsignedLong;
			public static int _altova_mil_xs_altova_unsignedShort = _altova_mif_xs_altova_unsignedShort;
			/// <summary>
			/// A single InfoBinder instance, held through InfoBinderInterface, is passed first to
			/// every namespace, type and member record. It has to be declared above the three
			/// arrays: field initializers in this declaration run top to bottom, so moving it lower
			/// would hand those constructors a null binder.
			/// </summary>
			public static Altova.TypeInfo.InfoBinderInterface binder = new InfoBinder();
			/// <summary>
			/// Two records, each given the shared binder, a URI, a prefix and a half-open type
			/// range. Their order fixes _altova_ni at 0 and _altova_ni_xs at 1. The first has an
			/// empty URI and prefix and covers types [0, 65); the second has the XML Schema URI
			/// with prefix xs and covers [65, 111).
			/// </summary>
			public static Altova.TypeInfo.NamespaceInfo[] namespaces = new Altova.TypeInfo.NamespaceInfo[] {
				new Altova.TypeInfo.NamespaceInfo(binder, "", "",  // this namespace
					_altova_tif, _altova_til
				),

				new Altova.TypeInfo.NamespaceInfo(binder, "http://www.w3.org/2001/XMLSchema", "xs",  // XMLSchema
					_altova_tif_xs, _altova_til_xs
				),

			};
			/// <summary>
			/// Each entry takes the binder, a namespace position, a local name, a base type index,
			/// a member slice start and end, a FacetInfo array or null, a WhitespaceType and, in
			/// most entries, a formatter. Position here is the type's index, so the order must
			/// match the _altova_ti_ fields exactly. The size 111 must equal both the number of
			/// initializers, which C# checks at compile time, and _altova_til_xs. Example:
			/// ActorType sits at 0, names namespace 0, base 95 (xs:integer), members [0, 0) and
			/// three enumeration facets.
			/// </summary>
			public static Altova.TypeInfo.TypeInfo[] types = new Altova.TypeInfo.TypeInfo[111] {  // this namespace 0
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "ActorType"
					, _altova_ti_xs_altova_integer
					, _altova_mif_altova_ActorType, _altova_mil_altova_ActorType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "1", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "2", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "3", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "Agreement"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_Agreement, _altova_mil_altova_Agreement
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "G3", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TLCUEM", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TLCAN", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M-CR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M-B", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M-CH", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TN", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M-U", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M-I", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M-N", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AAE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AELC", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NONE", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "ChargeType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_ChargeType, _altova_mil_altova_ChargeType
					, new Altova.TypeInfo.FacetInfo[] { 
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
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "CompanyKind"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_CompanyKind, _altova_mil_altova_CompanyKind
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PRODUCER", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SERVICES", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER_PRODUCER", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "CostMethod"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_CostMethod, _altova_mil_altova_CostMethod
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NC", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "CostType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_CostType, _altova_mil_altova_CostType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PER", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FLAT", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "CriteriaPreferential"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_CriteriaPreferential, _altova_mil_altova_CriteriaPreferential
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "A", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "B", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "D", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "F", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "G", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Dimension", _altova_ti_xs_altova_anyType, _altova_mif_altova_Dimension, _altova_mil_altova_Dimension, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "DocumentType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_DocumentType, _altova_mil_altova_DocumentType
					, new Altova.TypeInfo.FacetInfo[] { 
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
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "EventType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_EventType, _altova_mil_altova_EventType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAILY", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEEKLY", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MONTHLY", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "FeesTypes"
					, _altova_ti_xs_altova_integer
					, _altova_mif_altova_FeesTypes, _altova_mil_altova_FeesTypes
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "1", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "2", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "3", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "4", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "5", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "6", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "7", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "9", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "11", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "12", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "13", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "14", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "15", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "16", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "17", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "18", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "19", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "20", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "21", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "50", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "GoodsDestination"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_GoodsDestination, _altova_mil_altova_GoodsDestination
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "1", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "2", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "3", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "5", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "6", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "7", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "8", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "9", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "10", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "IdentifierType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_IdentifierType, _altova_mil_altova_IdentifierType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AF", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "X3", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AG", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AI", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AL", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AP", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CC", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CF", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C5", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C9", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DN", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DU", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NC", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EA", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EB", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ED", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TL", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EM", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TI", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TF", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NA", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TC", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EN", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M7", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EP", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SU", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ES", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M3", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ST", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RI", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PX", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PP", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PC", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RC", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PF", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PM", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PZ", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RA", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RF", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RM", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RO", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SF", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SH", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TP", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UM", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UP", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VN", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V1", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V4", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V5", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "XP", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "X1", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "X2", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZC", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EV", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EX", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FI", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FV", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "GA", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "HO", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IC", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ID", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IF", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IM", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IN", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ME", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MI", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MJ", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MQ", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MV", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NZ", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PA", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PB", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AC", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EB", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EX", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ID", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MI", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MP", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UM", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VP", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V1", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C2", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "HO", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IN", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MA", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MI", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MV", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PF", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SB", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ST", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VU", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AI", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IP", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RQ", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "A3", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DP", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SM", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VF", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V6", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V7", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V8", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V9", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PI", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MID", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "Incoterm"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_Incoterm, _altova_mil_altova_Incoterm
					, new Altova.TypeInfo.FacetInfo[] { 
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
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "InvoiceAuthorizationStatus"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_InvoiceAuthorizationStatus, _altova_mil_altova_InvoiceAuthorizationStatus
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AUTHORIZED", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REJECTED", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PENDING", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "InvoiceStatus"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_InvoiceStatus, _altova_mil_altova_InvoiceStatus
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ACTIVE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CANCELED", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "InvoiceType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_InvoiceType, _altova_mil_altova_InvoiceType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INVOICE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SCM_INVOICE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DEBIT_MEMO", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CREDIT_MEMO", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PROFORMA", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PARTIAL_DELIVERY", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VIRTUAL_TRANSFERENCE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REWORK", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "ItemType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_ItemType, _altova_mil_altova_ItemType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "LocationType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_LocationType, _altova_mil_altova_LocationType
					, new Altova.TypeInfo.FacetInfo[] { 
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
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Log", _altova_ti_xs_altova_anyType, _altova_mif_altova_Log, _altova_mil_altova_Log, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "LogMessage"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_LogMessage, _altova_mil_altova_LogMessage
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ERROR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OK", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "USER PASSWORD NOT AUTHORIZED", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "XML NOT VALID", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Measure", _altova_ti_xs_altova_anyType, _altova_mif_altova_Measure, _altova_mil_altova_Measure, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "MeasureType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_MeasureType, _altova_mil_altova_MeasureType
					, new Altova.TypeInfo.FacetInfo[] { 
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
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "MeasureUnit", _altova_ti_xs_altova_anyType, _altova_mif_altova_MeasureUnit, _altova_mil_altova_MeasureUnit, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "MethodOfValuation"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_MethodOfValuation, _altova_mil_altova_MethodOfValuation
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TVS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CV", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TV", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TVI", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UPVS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RV", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LR", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "MinimumType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_MinimumType, _altova_mil_altova_MinimumType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UM", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COST", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "NotificationType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_NotificationType, _altova_mil_altova_NotificationType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INVITATION", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MESSAGE", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "OperationType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_OperationType, _altova_mil_altova_OperationType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "I", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VN", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CN", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CU", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "OrderClassification"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_OrderClassification, _altova_mil_altova_OrderClassification
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "S", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "OrderType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_OrderType, _altova_mil_altova_OrderType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OPEN", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "OtherInstances"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_OtherInstances, _altova_mil_altova_OtherInstances
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ACU", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DMI", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FGM", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IM", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "N/A", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "OwnType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_OwnType, _altova_mil_altova_OwnType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OWN", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "THIRD_PARTIES", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "PackageUseType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_PackageUseType, _altova_mil_altova_PackageUseType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REUSABLE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISPOSABLE", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "PaymentMethodType"
					, _altova_ti_xs_altova_integer
					, _altova_mif_altova_PaymentMethodType, _altova_mil_altova_PaymentMethodType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "0", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "2", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "4", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "5", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "6", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "7", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "8", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "9", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "10", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "11", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "12", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "13", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "14", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "15", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "16", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "18", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "19", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "20", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "PaymentType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_PaymentType, _altova_mil_altova_PaymentType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "1", 1), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "PedimentoCode"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_PedimentoCode, _altova_mil_altova_PedimentoCode
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "A1", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "A3", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C1", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C2", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "D1", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "GC", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "K1", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "L1", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P1", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "S2", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "T1", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VF", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VU", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V1", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V2", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V5", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V6", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V7", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V9", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AJ", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BA", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BB", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BC", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BF", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BH", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BI", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BM", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BO", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BP", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "H1", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "H8", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "I1", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "F4", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "F5", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "A4", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E1", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E2", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "G1", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C3", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "K2", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "A5", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E3", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E4", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "G2", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "K3", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "F2", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "F3", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V3", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V4", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "F8", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "F9", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "G6", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "G7", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "V8", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M1", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M2", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "J3", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "G8", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M3", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M4", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M5", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "J4", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "T3", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "T6", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "T7", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "T9", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "R1", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "R3", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IN", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AF", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RT", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "PedimentoStatusType"
					, _altova_ti_xs_altova_int2
					, _altova_mif_altova_PedimentoStatusType, _altova_mil_altova_PedimentoStatusType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "1", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "0", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "Produce"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_Produce, _altova_mil_altova_Produce
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO(1)", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO(2)", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO(3)", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "YES", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "ReceptionCondition"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_ReceptionCondition, _altova_mil_altova_ReceptionCondition
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "GOOD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BAD", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "RegimenType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_RegimenType, _altova_mil_altova_RegimenType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IMD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ITR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ITE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ETR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ETE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DFI", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RFE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRA", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RFS", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "RelationType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_RelationType, _altova_mil_altova_RelationType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLIENT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "ReleaseOrderType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_ReleaseOrderType, _altova_mil_altova_ReleaseOrderType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PURCHASE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SALES", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RESHIPMENT", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Result", _altova_ti_xs_altova_anyType, _altova_mif_altova_Result, _altova_mil_altova_Result, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "RouteType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_RouteType, _altova_mil_altova_RouteType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTPO", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTPD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PTP", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "POTD", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PDTD", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "ServiceClassification"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_ServiceClassification, _altova_mil_altova_ServiceClassification
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TAXES", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FEES", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "ServiceType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_ServiceType, _altova_mil_altova_ServiceType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSPORT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "STORAGE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FINANCIAL", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "TaxesType"
					, _altova_ti_xs_altova_integer
					, _altova_mif_altova_TaxesType, _altova_mil_altova_TaxesType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "1", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "2", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "3", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "4", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "5", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "6", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "7", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "8", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "TradeOperationType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_TradeOperationType, _altova_mil_altova_TradeOperationType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Imp", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Exp", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "TransportServiceType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_TransportServiceType, _altova_mil_altova_TransportServiceType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "3", 3), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COA", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COB", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REG", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IAT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FLA", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IMP", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "TransportType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_TransportType, _altova_mil_altova_TransportType
					, new Altova.TypeInfo.FacetInfo[] { 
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
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "TransportTypeAnnex"
					, _altova_ti_xs_altova_integer
					, _altova_mif_altova_TransportTypeAnnex, _altova_mil_altova_TransportTypeAnnex
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "1", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "2", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "3", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "4", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "5", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "6", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "7", 0), 
						new Altova.TypeInfo.FacetInfo(null, "enumeration", "8", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "TypeEntity"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_TypeEntity, _altova_mil_altova_TypeEntity
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS_BROKER", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WAREHOUSE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMER", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COMPANY", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CARRIER", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER_CARRIER", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "TypeOfMaterial"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_TypeOfMaterial, _altova_mil_altova_TypeOfMaterial
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FERT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "HALB", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZERS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZFHM", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZHIB", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZROH", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "UpdateType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_UpdateType, _altova_mil_altova_UpdateType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COWORKERS", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BUSINESS_NETWORK", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "UsageType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_UsageType, _altova_mil_altova_UsageType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "VarianceType", _altova_ti_xs_altova_anyType, _altova_mif_altova_VarianceType, _altova_mil_altova_VarianceType, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "VendorType"
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_VendorType, _altova_mil_altova_VendorType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "National", 0), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "International", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, "MaterialVariances"
					, 0
					, _altova_mif_altova_MaterialVariances2, _altova_mil_altova_MaterialVariances2, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, ""
					, _altova_ti_xs_altova_anyType
					, _altova_mif_altova_MaterialVariancesType, _altova_mil_altova_MaterialVariancesType, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, ""
					, 0
					, _altova_mif_altova_LogTextType, _altova_mil_altova_LogTextType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, ""
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_LogTextType2, _altova_mil_altova_LogTextType2
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, ""
					, 0
					, _altova_mif_altova_LogMessageType, _altova_mil_altova_LogMessageType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, ""
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_CompanyNumberType, _altova_mil_altova_CompanyNumberType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_minLength, "minLength", "1", 1), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, ""
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_WorkOrderNumberType, _altova_mil_altova_WorkOrderNumberType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_minLength, "minLength", "1", 1), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni
					, ""
					, _altova_ti_xs_altova_string2
					, _altova_mif_altova_PartNumberType, _altova_mil_altova_PartNumberType
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_minLength, "minLength", "1", 1), 
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				// XMLSchema 1
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "ENTITIES"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_ENTITIES, _altova_mil_xs_altova_ENTITIES
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
						new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ENTITY", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ENTITY, _altova_mil_xs_altova_ENTITY, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ID", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ID, _altova_mil_xs_altova_ID, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "IDREF", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_IDREF, _altova_mil_xs_altova_IDREF, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "IDREFS"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_IDREFS, _altova_mil_xs_altova_IDREFS
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
						new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "NCName"
					, _altova_ti_xs_altova_Name
					, _altova_mif_xs_altova_NCName, _altova_mil_xs_altova_NCName
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\i-[:]][\\c-[:]]*", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "NMTOKEN"
					, _altova_ti_xs_altova_token
					, _altova_mif_xs_altova_NMTOKEN, _altova_mil_xs_altova_NMTOKEN
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "NMTOKENS"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_NMTOKENS, _altova_mil_xs_altova_NMTOKENS
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
						new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1), 
						new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0), 
						new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "NOTATION"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_NOTATION, _altova_mil_xs_altova_NOTATION
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "Name"
					, _altova_ti_xs_altova_token
					, _altova_mif_xs_altova_Name, _altova_mil_xs_altova_Name
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "pattern", "\\i\\c*", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "QName"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_QName, _altova_mil_xs_altova_QName
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "anySimpleType", 0, _altova_mif_xs_altova_anySimpleType, _altova_mil_xs_altova_anySimpleType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "anyType"
					, 0
					, _altova_mif_xs_altova_anyType, _altova_mil_xs_altova_anyType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "anyURI"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_anyURI, _altova_mil_xs_altova_anyURI
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "base64Binary"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_base64Binary, _altova_mil_xs_altova_base64Binary
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "boolean"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_boolean, _altova_mil_xs_altova_boolean
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "byte"
					, _altova_ti_xs_altova_short2
					, _altova_mif_xs_altova_byte2, _altova_mil_xs_altova_byte2
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-128", 0), 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "127", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "date"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_date, _altova_mil_xs_altova_date
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DateFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "dateTime"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_dateTime, _altova_mil_xs_altova_dateTime
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DateTimeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "decimal"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_decimal2, _altova_mil_xs_altova_decimal2
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "double"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_double2, _altova_mil_xs_altova_double2
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "duration"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_duration, _altova_mil_xs_altova_duration
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DurationFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "float"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_float2, _altova_mil_xs_altova_float2
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "gDay"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_gDay, _altova_mil_xs_altova_gDay
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GDayFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "gMonth"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_gMonth, _altova_mil_xs_altova_gMonth
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GMonthFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "gMonthDay"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_gMonthDay, _altova_mil_xs_altova_gMonthDay
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GMonthDayFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "gYear"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_gYear, _altova_mil_xs_altova_gYear
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GYearFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "gYearMonth"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_gYearMonth, _altova_mil_xs_altova_gYearMonth
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GYearMonthFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "hexBinary"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_hexBinary, _altova_mil_xs_altova_hexBinary
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.HexBinaryFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "int"
					, _altova_ti_xs_altova_long2
					, _altova_mif_xs_altova_int2, _altova_mil_xs_altova_int2
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-2147483648", 0), 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "2147483647", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "integer"
					, _altova_ti_xs_altova_decimal2
					, _altova_mif_xs_altova_integer, _altova_mil_xs_altova_integer
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0), 
						new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "language"
					, _altova_ti_xs_altova_token
					, _altova_mif_xs_altova_language, _altova_mil_xs_altova_language
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "pattern", "[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "long"
					, _altova_ti_xs_altova_integer
					, _altova_mif_xs_altova_long2, _altova_mil_xs_altova_long2
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-9223372036854775808", 0), 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "9223372036854775807", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "negativeInteger"
					, _altova_ti_xs_altova_nonPositiveInteger
					, _altova_mif_xs_altova_negativeInteger, _altova_mil_xs_altova_negativeInteger
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "-1", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "nonNegativeInteger"
					, _altova_ti_xs_altova_integer
					, _altova_mif_xs_altova_nonNegativeInteger, _altova_mil_xs_altova_nonNegativeInteger
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "0", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "nonPositiveInteger"
					, _altova_ti_xs_altova_integer
					, _altova_mif_xs_altova_nonPositiveInteger, _altova_mil_xs_altova_nonPositiveInteger
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "0", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "normalizedString"
					, _altova_ti_xs_altova_string2
					, _altova_mif_xs_altova_normalizedString, _altova_mil_xs_altova_normalizedString
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "replace", 0), 
					}, Altova.TypeInfo.WhitespaceType.Replace, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "positiveInteger"
					, _altova_ti_xs_altova_nonNegativeInteger
					, _altova_mif_xs_altova_positiveInteger, _altova_mil_xs_altova_positiveInteger
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "1", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "short"
					, _altova_ti_xs_altova_int2
					, _altova_mif_xs_altova_short2, _altova_mil_xs_altova_short2
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-32768", 0), 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "32767", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "string"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_string2, _altova_mil_xs_altova_string2
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), 
					}, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "time"
					, _altova_ti_xs_altova_anySimpleType
					, _altova_mif_xs_altova_time, _altova_mil_xs_altova_time
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.TimeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "token"
					, _altova_ti_xs_altova_normalizedString
					, _altova_mif_xs_altova_token, _altova_mil_xs_altova_token
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), 
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "unsignedByte"
					, _altova_ti_xs_altova_unsignedShort
					, _altova_mif_xs_altova_unsignedByte, _altova_mil_xs_altova_unsignedByte
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "255", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "unsignedInt"
					, _altova_ti_xs_altova_unsignedLong
					, _altova_mif_xs_altova_unsignedInt, _altova_mil_xs_altova_unsignedInt
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "4294967295", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "unsignedLong"
					, _altova_ti_xs_altova_nonNegativeInteger
					, _altova_mif_xs_altova_unsignedLong, _altova_mil_xs_altova_unsignedLong
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "18446744073709551615", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter
				),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs
					, "unsignedShort"
					, _altova_ti_xs_altova_unsignedInt
					, _altova_mif_xs_altova_unsignedShort, _altova_mil_xs_altova_unsignedShort
					, new Altova.TypeInfo.FacetInfo[] { 
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "65535", 0), 
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter
				),
			};
			/// <summary>
			/// Each record takes the binder, an empty namespace URI, a local name, its owner's type
			/// index, its content type's index, flags and two trailing integers. Position here must
			/// equal the matching _altova_mi_ field and fall inside its owner's slice; for example,
			/// Width at 0 lies in Dimension's [0, 3). Eleven records carry IsAttribute, and the
			/// other twelve carry MemberFlags.None. Three records have empty names; each is the
			/// sole member of LogTextType, LogMessageType or anyType.
			/// </summary>
			public static Altova.TypeInfo.MemberInfo[] members = new Altova.TypeInfo.MemberInfo[] {
				new Altova.TypeInfo.MemberInfo(binder, "", "Width", _altova_ti_altova_Dimension, _altova_ti_altova_Measure, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Height", _altova_ti_altova_Dimension, _altova_ti_altova_Measure, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Length", _altova_ti_altova_Dimension, _altova_ti_altova_Measure, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "LogText", _altova_ti_altova_Log, _altova_ti_altova_LogTextType, Altova.TypeInfo.MemberFlags.None, 0, -1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Quantity", _altova_ti_altova_Measure, _altova_ti_xs_altova_decimal2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "MeasureUnit", _altova_ti_altova_Measure, _altova_ti_altova_MeasureUnit, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Name", _altova_ti_altova_MeasureUnit, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "ISOCode", _altova_ti_altova_MeasureUnit, _altova_ti_xs_altova_anySimpleType, Altova.TypeInfo.MemberFlags.IsAttribute, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Type", _altova_ti_altova_MeasureUnit, _altova_ti_altova_MeasureType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Message", _altova_ti_altova_Result, _altova_ti_altova_LogMessageType, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "CompanyNumber", _altova_ti_altova_VarianceType, _altova_ti_altova_CompanyNumberType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "WorkOrderNumber", _altova_ti_altova_VarianceType, _altova_ti_altova_WorkOrderNumberType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "PartNumber", _altova_ti_altova_VarianceType, _altova_ti_altova_PartNumberType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "VarianceQuantity", _altova_ti_altova_VarianceType, _altova_ti_xs_altova_decimal2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "UnitOfMeasure", _altova_ti_altova_VarianceType, _altova_ti_altova_MeasureUnit, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Log", _altova_ti_altova_VarianceType, _altova_ti_altova_Log, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "MaterialVariances", _altova_ti_altova_MaterialVariances2, _altova_ti_altova_MaterialVariancesType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Result", _altova_ti_altova_MaterialVariances2, _altova_ti_altova_Result, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Variance", _altova_ti_altova_MaterialVariancesType, _altova_ti_altova_VarianceType, Altova.TypeInfo.MemberFlags.None, 1, -1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Log", _altova_ti_altova_MaterialVariancesType, _altova_ti_altova_Log, Altova.TypeInfo.MemberFlags.None, 0, -1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_LogTextType, _altova_ti_altova_LogTextType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_LogMessageType, _altova_ti_altova_LogMessage, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anySimpleType, Altova.TypeInfo.MemberFlags.IsAttribute, 0, -1),
			};
		};
	}
}
