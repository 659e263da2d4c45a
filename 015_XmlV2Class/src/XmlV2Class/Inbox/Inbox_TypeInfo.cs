/*
 * Builds a static, index-linked description of one XML schema: two namespaces, 92 types and 23
 * members, held in three public arrays and exposed through an InfoBinderInterface implementation.
 * Integer fields name each array slot, and the TypeInfo and MemberInfo entries refer to one
 * another only through these integers. A type entry names its namespace, its base type and the
 * range of member slots it owns, where the second bound is one past its last member. A member
 * entry names the type that holds it and the type of its value. Simple types also carry facet
 * lists of whitespace, length, enumeration, range and pattern rules, with an optional check
 * function for each. The index fields and the binder are set by static initializers that run in
 * textual order, so the arrays are built only after every integer they read has been assigned.
 */
namespace XmlV2Class.Inbox {
	using System;
	using System.Xml;
	using Altova.Types;
	using Altova.TypeInfo;
	
	public partial class Inbox_TypeInfo {
		/* Namespace index constants */
		public static readonly int _altova_ni = 0; // {}
		/// <summary>
		/// Value 1 is the position of the XML Schema entry in the namespaces array. Each built-in
		/// entry in the types array, from ENTITIES to the last unnamed one, passes this field as
		/// its namespace argument. Each of the schema's own 44 types passes the value-0 field above
		/// it instead. Swapping the two namespace entries would make every type report the wrong
		/// namespace unless both fields were swapped too.
		/// </summary>
		public static readonly int _altova_ni_xs = 1; // {http://www.w3.org/2001/XMLSchema}xs
		/* Type index constants */
		public static readonly int _altova_tif = 0; // {}
		/// <summary>
		/// Each type field equals that entry's position in the types array, counted from
		/// _altova_tif (0). AttachedDocument is slot 0. It is a complex entry with base 56 (xs
		/// anyType) and no facets, and it owns member slots 0 up to, but not including, 4. These
		/// are static readonly fields, not const, so C# assigns them in textual order; moving one
		/// above a field it reads would make it read 0.
		/// </summary>
		public static readonly int _altova_ti_altova_AttachedDocument = _altova_tif + 0;
		/// <summary>
		/// Slot 1 is a simple type with base 83 (xs string). Its facet list is one whitespace
		/// "preserve" facet with no check function, then 20 enumeration facets checked by
		/// facetCheck_string_enumeration. Its member range runs from 4 to 4, so it owns no members;
		/// the same holds for each facet-only type in this block.
		/// </summary>
		public static readonly int _altova_ti_altova_ChargeType = _altova_tif + 1;
		/// <summary>
		/// Slot 2 has four enumeration values, and one of them contains spaces and a slash. With
		/// whitespace set to preserve, XML Schema leaves those inner spaces in place, so an
		/// instance value must carry them exactly as listed to match.
		/// </summary>
		public static readonly int _altova_ti_altova_CompanyKind = _altova_tif + 2;
		/// <summary>
		/// Slot 3 has two enumeration values. It follows the same pattern as the other facet-only
		/// types here: base 83, whitespace preserve, and the AnySimpleTypeFormatter as its last
		/// constructor argument.
		/// </summary>
		public static readonly int _altova_ti_altova_CostType = _altova_tif + 3;
		/// <summary>
		/// Slot 4 lists three mixed-case values. XML Schema string enumerations compare exactly, so
		/// a value spelled in all capitals would not match any of the three.
		/// </summary>
		public static readonly int _altova_ti_altova_EventType = _altova_tif + 4;
		/// <summary>
		/// Slot 5 carries 19 enumeration facets, one of which contains a slash. It shares the
		/// preserve whitespace rule and the string base with its neighbours.
		/// </summary>
		public static readonly int _altova_ti_altova_Incoterm = _altova_tif + 5;
		/// <summary>
		/// Slot 6 has three upper-case enumeration values and no other facet besides the whitespace
		/// rule.
		/// </summary>
		public static readonly int _altova_ti_altova_InvoiceAuthorizationStatus = _altova_tif + 6;
		/// <summary>
		/// Slot 7 has three enumeration values. It owns no members: both of its member bounds
		/// resolve to 4.
		/// </summary>
		public static readonly int _altova_ti_altova_InvoiceStatus = _altova_tif + 7;
		/// <summary>
		/// Slot 8 carries eight enumeration facets, several of them containing underscores. No
		/// length facet is present, so the enumeration list alone limits the value.
		/// </summary>
		public static readonly int _altova_ti_altova_InvoiceType = _altova_tif + 8;
		/// <summary>
		/// Slot 9 accepts single-letter values. The letter M also appears in slot 17. Each TypeInfo
		/// entry holds its own FacetInfo array, so a shared string does not link the two types.
		/// </summary>
		public static readonly int _altova_ti_altova_ItemType = _altova_tif + 9;
		/// <summary>
		/// Slot 10 is a complex entry with base xs anyType (56). It owns exactly one member, slot 4
		/// (LogText), because its range runs from 4 to 5.
		/// </summary>
		public static readonly int _altova_ti_altova_Log = _altova_tif + 10;
		/// <summary>
		/// Slot 11 restricts a string to four upper-case values, two of which contain spaces. It is
		/// the value type of member 19, the unnamed member of slot 43, so that member's value is
		/// limited to these four strings.
		/// </summary>
		public static readonly int _altova_ti_altova_LogMessage = _altova_tif + 11;
		/// <summary>
		/// Slot 12 lists ten values. Four of them also appear in slot 34. The two facet arrays are
		/// built separately, so editing one list leaves the other unchanged.
		/// </summary>
		public static readonly int _altova_ti_altova_MeasureType = _altova_tif + 12;
		/// <summary>
		/// Slot 13 carries 11 long enumeration values made of several words each. Under preserve
		/// whitespace, doubled spaces or trailing spaces in an instance would keep that value from
		/// matching.
		/// </summary>
		public static readonly int _altova_ti_altova_MethodOfValuation = _altova_tif + 13;
		/// <summary>
		/// Slot 14 has two enumeration values. Its member range is empty (4 to 4).
		/// </summary>
		public static readonly int _altova_ti_altova_MinimumType = _altova_tif + 14;
		/// <summary>
		/// Slot 15 is the value type of member 11, the required Type attribute of slot 38. Two of
		/// its four values also appear in slot 33, but each slot checks only its own list.
		/// </summary>
		public static readonly int _altova_ti_altova_NotificationType = _altova_tif + 15;
		/// <summary>
		/// Slot 16 accepts single-letter values only, through two enumeration facets.
		/// </summary>
		public static readonly int _altova_ti_altova_OperationType = _altova_tif + 16;
		/// <summary>
		/// Slot 17 has two single-letter enumeration values.
		/// </summary>
		public static readonly int _altova_ti_altova_OrderClassification = _altova_tif + 17;
		/// <summary>
		/// Slot 18 has two mixed-case values, compared exactly like those of slot 4.
		/// </summary>
		public static readonly int _altova_ti_altova_OrderType = _altova_tif + 18;
		/// <summary>
		/// Slot 19 has two values, one of them with an inner space that must be kept under preserve
		/// whitespace.
		/// </summary>
		public static readonly int _altova_ti_altova_OwnType = _altova_tif + 19;
		/// <summary>
		/// Slot 20 has two upper-case enumeration values and an empty member range.
		/// </summary>
		public static readonly int _altova_ti_altova_PackageUseType = _altova_tif + 20;
		/// <summary>
		/// Slot 21 is the only type in this block that combines a length facet with enumerations.
		/// The length facet passes "1" as text and 1 as its fourth argument, while enumeration
		/// facets pass 0 there. Both kinds of facet must hold: "P" has length 1 and is listed, but
		/// "PC" fails the length facet and is not listed either.
		/// </summary>
		public static readonly int _altova_ti_altova_PaymentType = _altova_tif + 21;
		/// <summary>
		/// Slot 22 has two upper-case enumeration values.
		/// </summary>
		public static readonly int _altova_ti_altova_ReceptionCondition = _altova_tif + 22;
		/// <summary>
		/// Slot 23 has two values. One of them, SUPPLIER, also appears in slot 31's list.
		/// </summary>
		public static readonly int _altova_ti_altova_RelationType = _altova_tif + 23;
		/// <summary>
		/// Slot 24 lists three two-word values in mixed case.
		/// </summary>
		public static readonly int _altova_ti_altova_ReleaseOrderType = _altova_tif + 24;
		/// <summary>
		/// Slot 25 is a complex entry with base 56. It owns only member 5, an element named Message
		/// whose value type is slot 43 and whose last two arguments are 1,1. A different member,
		/// 13, is also named Message. The two are told apart by their index and by the type that
		/// holds them, not by name.
		/// </summary>
		public static readonly int _altova_ti_altova_Result = _altova_tif + 25;
		/// <summary>
		/// Slot 26 has six values that contain spaces and parentheses. Because whitespace is
		/// preserve, these characters take part in the comparison exactly as listed.
		/// </summary>
		public static readonly int _altova_ti_altova_RouteType = _altova_tif + 26;
		/// <summary>
		/// Slot 27 has three values. OTHER is also listed by slot 28.
		/// </summary>
		public static readonly int _altova_ti_altova_ServiceClassification = _altova_tif + 27;
		/// <summary>
		/// Slot 28 carries six enumeration values and no length facet.
		/// </summary>
		public static readonly int _altova_ti_altova_ServiceType = _altova_tif + 28;
		/// <summary>
		/// Slot 29 pairs a length facet of 3 (fourth argument 3) with eight enumeration facets.
		/// Each listed value is three characters long, so any value that matches the enumeration
		/// also passes the length check.
		/// </summary>
		public static readonly int _altova_ti_altova_TransportServiceType = _altova_tif + 29;
		/// <summary>
		/// Slot 30 carries 13 enumeration values, several with spaces or a hyphen. AIR is also
		/// listed by slot 1.
		/// </summary>
		public static readonly int _altova_ti_altova_TransportType = _altova_tif + 30;
		/// <summary>
		/// Slot 31 lists seven values, some of them two words long.
		/// </summary>
		public static readonly int _altova_ti_altova_TypeEntity = _altova_tif + 31;
		/// <summary>
		/// Slot 32 has six four-letter upper-case values.
		/// </summary>
		public static readonly int _altova_ti_altova_TypeOfMaterial = _altova_tif + 32;
		/// <summary>
		/// Slot 33 lists four values, two of them shared with slot 15.
		/// </summary>
		public static readonly int _altova_ti_altova_UpdateType = _altova_tif + 33;
		/// <summary>
		/// Slot 34 lists four values, each of which also appears in slot 12.
		/// </summary>
		public static readonly int _altova_ti_altova_UsageType = _altova_tif + 34;
		/// <summary>
		/// Slot 35 is a complex entry with base 56. It owns members 6, 7 and 8, which are three
		/// attribute-flagged xs string members, each with bounds 1,1. It is the value type of
		/// members 14 and 15 of slot 38.
		/// </summary>
		public static readonly int _altova_ti_altova_User = _altova_tif + 35;
		/// <summary>
		/// Slot 36 has two enumeration values. It is the last facet-only type before the
		/// element-level entries.
		/// </summary>
		public static readonly int _altova_ti_altova_VendorType = _altova_tif + 36;
		/// <summary>
		/// Slot 37 is named Inbox. Its types entry passes a literal 0 as the base argument instead
		/// of a named field. It owns members 9 and 10, which are elements typed by slots 38 and 25,
		/// each with bounds 0,1.
		/// </summary>
		public static readonly int _altova_ti_altova_Inbox = _altova_tif + 37;
		/// <summary>
		/// Slot 38 has an empty name and base 56. It owns members 11 through 16; its range ends at
		/// 17, so 17 - 11 = 6 members.
		/// </summary>
		public static readonly int _altova_ti_altova_InboxType = _altova_tif + 38;
		/// <summary>
		/// Slot 39 has an empty name and a literal 0 as its base. It owns one attribute-flagged,
		/// empty-named member, 17, whose value type is slot 40. Unlike the complex entries, it also
		/// passes the AnySimpleTypeFormatter as a ninth argument.
		/// </summary>
		public static readonly int _altova_ti_altova_SubjectType = _altova_tif + 39;
		/// <summary>
		/// Slot 40 has an empty name and restricts xs string with minLength 1 and maxLength 200
		/// (fourth arguments 1 and 200). An empty string fails, a 200-character string passes, and
		/// a 201-character string fails.
		/// </summary>
		public static readonly int _altova_ti_altova_SubjectType2 = _altova_tif + 40;
		/// <summary>
		/// Slot 41 has the same shape as slot 39. Its single empty-named member, 18, is typed by
		/// slot 42.
		/// </summary>
		public static readonly int _altova_ti_altova_LogTextType = _altova_tif + 41;
		/// <summary>
		/// Slot 42 has only a maxLength facet of 50 and no minLength, so an empty string satisfies
		/// it. A 51-character string does not.
		/// </summary>
		public static readonly int _altova_ti_altova_LogTextType2 = _altova_tif + 42;
		/// <summary>
		/// Slot 43 holds one empty-named member, 19, typed by slot 11. This ties its value to the
		/// four strings listed there. It is the value type of member 5 of slot 25.
		/// </summary>
		public static readonly int _altova_ti_altova_LogMessageType = _altova_tif + 43;
		/// <summary>
		/// The literal 44 is not derived from the fields above. It is one more than the last slot
		/// (43), which makes it the count of entries in the first block. It is the end of the first
		/// namespace entry's range and the base of the xs block. Adding a type to the first block
		/// means raising this literal, and every xs slot shifts with it.
		/// </summary>
		public static readonly int _altova_til = 44;
		/// <summary>
		/// Resolves to 44, the first xs slot. The second namespace entry's range starts here, and
		/// each xs field below adds its offset to this value.
		/// </summary>
		public static readonly int _altova_tif_xs = _altova_til + 0;
		/// <summary>
		/// Slot 44, base anySimpleType (55). Its facets are a collapse whitespace rule and a
		/// minLength of 1. Both facets pass null as the check function, as do all facets of the
		/// built-in entries.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_ENTITIES = _altova_tif_xs + 0;
		/// <summary>
		/// Slot 45 derives from NCName (49) and repeats NCName's pattern facet in its own list, so
		/// the pattern is present without walking the base chain.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_ENTITY = _altova_tif_xs + 1;
		/// <summary>
		/// Slot 46 has the same base and facets as slot 45.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_ID = _altova_tif_xs + 2;
		/// <summary>
		/// Slot 47 also derives from NCName and carries the same name pattern.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_IDREF = _altova_tif_xs + 3;
		/// <summary>
		/// Slot 48 derives from anySimpleType with a minLength of 1, matching slots 44 and 51.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_IDREFS = _altova_tif_xs + 4;
		/// <summary>
		/// Slot 49 derives from Name (53). Its pattern uses the XML Schema classes \i and \c with
		/// the colon subtracted, so a value such as a:b is excluded while ab passes.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_NCName = _altova_tif_xs + 5;
		/// <summary>
		/// Slot 50 derives from token (85). Its pattern \c+ requires one or more name characters,
		/// so an empty value does not match.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_NMTOKEN = _altova_tif_xs + 6;
		/// <summary>
		/// Slot 51 derives from anySimpleType with a collapse whitespace rule and a minLength of 1.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_NMTOKENS = _altova_tif_xs + 7;
		/// <summary>
		/// Slot 52 carries only a collapse whitespace facet.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_NOTATION = _altova_tif_xs + 8;
		/// <summary>
		/// Slot 53 derives from token. Its pattern \i\c* requires a name-start character first, so
		/// 1abc does not match while abc does.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_Name = _altova_tif_xs + 9;
		/// <summary>
		/// Slot 54 carries only a collapse whitespace facet and uses the AnySimpleTypeFormatter.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_QName = _altova_tif_xs + 10;
		/// <summary>
		/// Slot 55 passes a literal 0 as its base and has no facets. Many simple entries (44, 48,
		/// 51, 52, 54, 57–59, 61–72, 83) name it as their base. Its member range is empty (20 to
		/// 20).
		/// </summary>
		public static readonly int _altova_ti_xs_altova_anySimpleType = _altova_tif_xs + 11;
		/// <summary>
		/// Slot 56 passes a literal 0 as its base. It owns member 20, an empty-named,
		/// attribute-flagged member typed by slot 55 whose last two arguments are 0,-1. It is the
		/// base of slots 0, 10, 25, 35 and 38.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_anyType = _altova_tif_xs + 12;
		/// <summary>
		/// Slot 57 derives from anySimpleType with collapse whitespace.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_anyURI = _altova_tif_xs + 13;
		/// <summary>
		/// Slot 58 derives from anySimpleType. It is the value type of member 22, the single member
		/// of slot 91.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_base64Binary = _altova_tif_xs + 14;
		/// <summary>
		/// Slot 59 carries only a collapse whitespace facet.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_boolean = _altova_tif_xs + 15;
		/// <summary>
		/// Slot 60 is named "byte" in its entry. Its base is short (82), its range is -128 to 127,
		/// and it formats with the IntegerFormatter. Its base chain runs 60 → 82 → 73 → 76 → 74 →
		/// 63 → 55, so each step narrows the inclusive range.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_byte2 = _altova_tif_xs + 16;
		/// <summary>
		/// Slot 61 derives from anySimpleType and formats with the DateFormatter.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_date = _altova_tif_xs + 17;
		/// <summary>
		/// Slot 62 formats with the DateTimeFormatter. Each date and time entry selects its own
		/// formatter object.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_dateTime = _altova_tif_xs + 18;
		/// <summary>
		/// Slot 63 is named "decimal" and formats with the DecimalFormatter. It is the base of
		/// integer (74).
		/// </summary>
		public static readonly int _altova_ti_xs_altova_decimal2 = _altova_tif_xs + 19;
		/// <summary>
		/// Slot 64 is named "double". It shares the DoubleFormatter with slot 66, which is named
		/// "float".
		/// </summary>
		public static readonly int _altova_ti_xs_altova_double2 = _altova_tif_xs + 20;
		/// <summary>
		/// Slot 65 formats with the DurationFormatter and has no facet beyond collapse whitespace.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_duration = _altova_tif_xs + 21;
		/// <summary>
		/// Slot 66 is named "float". It uses the same DoubleFormatter as slot 64 rather than a
		/// formatter of its own.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_float2 = _altova_tif_xs + 22;
		/// <summary>
		/// Slot 67 uses the GDayFormatter. Slots 67 to 71 each pass a distinct formatter that
		/// matches their name.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_gDay = _altova_tif_xs + 23;
		/// <summary>
		/// Slot 68 formats with the GMonthFormatter.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_gMonth = _altova_tif_xs + 24;
		/// <summary>
		/// Slot 69 formats with the GMonthDayFormatter.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_gMonthDay = _altova_tif_xs + 25;
		/// <summary>
		/// Slot 70 formats with the GYearFormatter.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_gYear = _altova_tif_xs + 26;
		/// <summary>
		/// Slot 71 formats with the GYearMonthFormatter.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_gYearMonth = _altova_tif_xs + 27;
		/// <summary>
		/// Slot 72 formats with the HexBinaryFormatter and carries a collapse whitespace facet.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_hexBinary = _altova_tif_xs + 28;
		/// <summary>
		/// Slot 73 is named "int". Its base is long (76), its range is -2147483648 to 2147483647,
		/// it has zero fraction digits, and it formats with the IntegerFormatter.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_int2 = _altova_tif_xs + 29;
		/// <summary>
		/// Slot 74 derives from decimal (63) and adds zero fraction digits and a signed-digit
		/// pattern. It keeps the DecimalFormatter rather than the IntegerFormatter used by slots
		/// 60, 73, 76 and 82.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_integer = _altova_tif_xs + 30;
		/// <summary>
		/// Slot 75 derives from token. Its pattern allows a part of 1 to 8 letters followed by
		/// hyphen-joined parts of up to 8 letters or digits: en-US matches, but a first part of
		/// nine letters does not.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_language = _altova_tif_xs + 31;
		/// <summary>
		/// Slot 76 is named "long". Its base is integer (74), its range spans the signed 64-bit
		/// limits, and it formats with the IntegerFormatter.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_long2 = _altova_tif_xs + 32;
		/// <summary>
		/// Slot 77 derives from nonPositiveInteger (79) and tightens the maximum from 0 to -1, so 0
		/// is excluded.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_negativeInteger = _altova_tif_xs + 33;
		/// <summary>
		/// Slot 78 derives from integer with a minimum of 0. It is the base of both positiveInteger
		/// (81) and unsignedLong (88).
		/// </summary>
		public static readonly int _altova_ti_xs_altova_nonNegativeInteger = _altova_tif_xs + 34;
		/// <summary>
		/// Slot 79 derives from integer with a maximum of 0, and it is the base of slot 77.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_nonPositiveInteger = _altova_tif_xs + 35;
		/// <summary>
		/// Slot 80 derives from string (83) and uses replace whitespace. Under XML Schema, replace
		/// turns each tab, line feed and carriage return into a space without trimming.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_normalizedString = _altova_tif_xs + 36;
		/// <summary>
		/// Slot 81 derives from nonNegativeInteger and raises the minimum to 1, so 0 fails.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_positiveInteger = _altova_tif_xs + 37;
		/// <summary>
		/// Slot 82 is named "short". Its base is int (73) and its range is -32768 to 32767; it is
		/// the base of slot 60.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_short2 = _altova_tif_xs + 38;
		/// <summary>
		/// Slot 83 is named "string" and uses preserve whitespace. It is the base of every
		/// facet-bearing type in the first block and of normalizedString. It is also the value type
		/// of members 0, 6, 7, 8 and 21.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_string2 = _altova_tif_xs + 39;
		/// <summary>
		/// Slot 84 formats with the TimeFormatter.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_time = _altova_tif_xs + 40;
		/// <summary>
		/// Slot 85 derives from normalizedString and uses collapse whitespace. Under XML Schema,
		/// collapse also trims the value and squeezes runs of spaces, so "  a   b " becomes "a b".
		/// It is the base of slots 50, 53 and 75.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_token = _altova_tif_xs + 41;
		/// <summary>
		/// Slot 86 derives from unsignedShort with a range of 0 to 255. Its chain runs 86 → 89 → 87
		/// → 88 → 78 → 74 → 63 → 55.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_unsignedByte = _altova_tif_xs + 42;
		/// <summary>
		/// Slot 87 derives from unsignedLong with a maximum of 4294967295 and formats with the
		/// IntegerFormatter.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_unsignedInt = _altova_tif_xs + 43;
		/// <summary>
		/// Slot 88 derives from nonNegativeInteger. Its maximum of 18446744073709551615 is the
		/// unsigned 64-bit limit, held as text in the facet.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_unsignedLong = _altova_tif_xs + 44;
		/// <summary>
		/// Slot 89 derives from unsignedInt (87) with a range of 0 to 65535, and it is the base of
		/// slot 86.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_unsignedShort = _altova_tif_xs + 45;
		/// <summary>
		/// Slot 90 has an empty name and a literal 0 as its base. It owns member 21, an
		/// attribute-flagged, empty-named member of xs string with bounds 1,1. It is the value type
		/// of members 2, 3 and 13.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_stringType = _altova_tif_xs + 46;
		/// <summary>
		/// Slot 91 has the same shape as slot 90, but its single member, 22, is typed by
		/// base64Binary (58). It is the value type of member 1.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_base64BinaryType = _altova_tif_xs + 47;
		/// <summary>
		/// The literal 92 equals 44 plus the 48 xs entries, and it closes the second namespace
		/// entry's range. The types array has exactly 92 entries, so slots 0 to 91 resolve. Adding
		/// an xs type means raising this literal by hand.
		/// </summary>
		public static readonly int _altova_til_xs = 92;
		/* Member index constants */
		public static readonly int _altova_mif_altova_AttachedDocument = 0;
		/// <summary>
		/// Each member field equals that entry's position in the members array. Each type's
		/// starting field picks up where the previous type's end field stopped. Slot 0 here is the
		/// attribute-flagged FileName, held by type 0 and typed by xs string (83), with bounds 1,1.
		/// </summary>
		public static readonly int _altova_mi_altova_AttachedDocument_altova_FileName = _altova_mif_altova_AttachedDocument + 0;
		/// <summary>
		/// Member 1 is an element (MemberFlags.None) typed by slot 91, with bounds 1,1.
		/// </summary>
		public static readonly int _altova_mi_altova_AttachedDocument_altova_DocumentFile = _altova_mif_altova_AttachedDocument + 1;
		/// <summary>
		/// Member 2 is an element typed by slot 90, with bounds 0,1. It is the first optional
		/// member in the array.
		/// </summary>
		public static readonly int _altova_mi_altova_AttachedDocument_altova_DocumentType = _altova_mif_altova_AttachedDocument + 2;
		/// <summary>
		/// Member 3 is also typed by slot 90 with bounds 0,1, and it is the last member owned by
		/// type 0.
		/// </summary>
		public static readonly int _altova_mi_altova_AttachedDocument_altova_Description = _altova_mif_altova_AttachedDocument + 3;
		/// <summary>
		/// The literal 4 is one past member 3, which gives type 0 a range of 0 to 4. The next
		/// type's range is derived from this value, so changing type 0's member count means editing
		/// this literal.
		/// </summary>
		public static readonly int _altova_mil_altova_AttachedDocument = 4;
		/// <summary>
		/// Both bounds resolve to 4, which makes the range empty. Each facet-only simple type gets
		/// such a range. Each new range starts from the end of the one before it, so a change to an
		/// earlier literal carries through every derived field down to the next literal.
		/// </summary>
		public static readonly int _altova_mif_altova_ChargeType = _altova_mil_altova_AttachedDocument + 0;
		/// <summary>
		/// Adds 0 to the starting value, so the end equals the start and the type owns no member
		/// slots.
		/// </summary>
		public static readonly int _altova_mil_altova_ChargeType = _altova_mif_altova_ChargeType + 0;
		public static readonly int _altova_mif_altova_CompanyKind = _altova_mil_altova_ChargeType + 0;
		public static readonly int _altova_mil_altova_CompanyKind = _altova_mif_altova_CompanyKind + 0;
		public static readonly int _altova_mif_altova_CostType = _altova_mil_altova_CompanyKind + 0;
		public static readonly int _altova_mil_altova_CostType = _altova_mif_altova_CostType + 0;
		public static readonly int _altova_mif_altova_EventType = _altova_mil_altova_CostType + 0;
		public static readonly int _altova_mil_altova_EventType = _altova_mif_altova_EventType + 0;
		public static readonly int _altova_mif_altova_Incoterm = _altova_mil_altova_EventType + 0;
		public static readonly int _altova_mil_altova_Incoterm = _altova_mif_altova_Incoterm + 0;
		public static readonly int _altova_mif_altova_InvoiceAuthorizationStatus = _altova_mil_altova_Incoterm + 0;
		public static readonly int _altova_mil_altova_InvoiceAuthorizationStatus = _altova_mif_altova_InvoiceAuthorizationStatus + 0;
		public static readonly int _altova_mif_altova_InvoiceStatus = _altova_mil_altova_InvoiceAuthorizationStatus + 0;
		public static readonly int _altova_mil_altova_InvoiceStatus = _altova_mif_altova_InvoiceStatus + 0;
		public static readonly int _altova_mif_altova_InvoiceType = _altova_mil_altova_InvoiceStatus + 0;
		public static readonly int _altova_mil_altova_InvoiceType = _altova_mif_altova_InvoiceType + 0;
		public static readonly int _altova_mif_altova_ItemType = _altova_mil_altova_InvoiceType + 0;
		public static readonly int _altova_mil_altova_ItemType = _altova_mif_altova_ItemType + 0;
		/// <summary>
		/// Resolves to 4, carried through the ten empty ranges from type 0's literal end.
		/// </summary>
		public static readonly int _altova_mif_altova_Log = _altova_mil_altova_ItemType + 0;
		/// <summary>
		/// Member 4 is LogText, an element typed by slot 41. Its last two arguments are 0,-1, a
		/// pair that also appears on members 16 and 20.
		/// </summary>
		public static readonly int _altova_mi_altova_Log_altova_LogText = _altova_mif_altova_Log + 0;
		/// <summary>
		/// The literal 5 is one past member 4, so type 10 owns exactly one member.
		/// </summary>
		public static readonly int _altova_mil_altova_Log = 5;
		/// <summary>
		/// The ranges for slots 11 through 24 all collapse to 5, because none of those types owns
		/// members.
		/// </summary>
		public static readonly int _altova_mif_altova_LogMessage = _altova_mil_altova_Log + 0;
		public static readonly int _altova_mil_altova_LogMessage = _altova_mif_altova_LogMessage + 0;
		public static readonly int _altova_mif_altova_MeasureType = _altova_mil_altova_LogMessage + 0;
		public static readonly int _altova_mil_altova_MeasureType = _altova_mif_altova_MeasureType + 0;
		public static readonly int _altova_mif_altova_MethodOfValuation = _altova_mil_altova_MeasureType + 0;
		public static readonly int _altova_mil_altova_MethodOfValuation = _altova_mif_altova_MethodOfValuation + 0;
		public static readonly int _altova_mif_altova_MinimumType = _altova_mil_altova_MethodOfValuation + 0;
		public static readonly int _altova_mil_altova_MinimumType = _altova_mif_altova_MinimumType + 0;
		public static readonly int _altova_mif_altova_NotificationType = _altova_mil_altova_MinimumType + 0;
		public static readonly int _altova_mil_altova_NotificationType = _altova_mif_altova_NotificationType + 0;
		public static readonly int _altova_mif_altova_OperationType = _altova_mil_altova_NotificationType + 0;
		public static readonly int _altova_mil_altova_OperationType = _altova_mif_altova_OperationType + 0;
		public static readonly int _altova_mif_altova_OrderClassification = _altova_mil_altova_OperationType + 0;
		public static readonly int _altova_mil_altova_OrderClassification = _altova_mif_altova_OrderClassification + 0;
		public static readonly int _altova_mif_altova_OrderType = _altova_mil_altova_OrderClassification + 0;
		public static readonly int _altova_mil_altova_OrderType = _altova_mif_altova_OrderType + 0;
		public static readonly int _altova_mif_altova_OwnType = _altova_mil_altova_OrderType + 0;
		public static readonly int _altova_mil_altova_OwnType = _altova_mif_altova_OwnType + 0;
		public static readonly int _altova_mif_altova_PackageUseType = _altova_mil_altova_OwnType + 0;
		public static readonly int _altova_mil_altova_PackageUseType = _altova_mif_altova_PackageUseType + 0;
		public static readonly int _altova_mif_altova_PaymentType = _altova_mil_altova_PackageUseType + 0;
		public static readonly int _altova_mil_altova_PaymentType = _altova_mif_altova_PaymentType + 0;
		public static readonly int _altova_mif_altova_ReceptionCondition = _altova_mil_altova_PaymentType + 0;
		public static readonly int _altova_mil_altova_ReceptionCondition = _altova_mif_altova_ReceptionCondition + 0;
		public static readonly int _altova_mif_altova_RelationType = _altova_mil_altova_ReceptionCondition + 0;
		public static readonly int _altova_mil_altova_RelationType = _altova_mif_altova_RelationType + 0;
		public static readonly int _altova_mif_altova_ReleaseOrderType = _altova_mil_altova_RelationType + 0;
		public static readonly int _altova_mil_altova_ReleaseOrderType = _altova_mif_altova_ReleaseOrderType + 0;
		/// <summary>
		/// Resolves to 5 through the chain of empty ranges that follows type 10.
		/// </summary>
		public static readonly int _altova_mif_altova_Result = _altova_mil_altova_ReleaseOrderType + 0;
		/// <summary>
		/// Member 5 is an element named Message, held by slot 25 and typed by slot 43, with bounds
		/// 1,1.
		/// </summary>
		public static readonly int _altova_mi_altova_Result_altova_Message = _altova_mif_altova_Result + 0;
		/// <summary>
		/// The literal 6 closes type 25's one-member range.
		/// </summary>
		public static readonly int _altova_mil_altova_Result = 6;
		/// <summary>
		/// The ranges for slots 26 through 34 all resolve to 6, because those are facet-only types.
		/// </summary>
		public static readonly int _altova_mif_altova_RouteType = _altova_mil_altova_Result + 0;
		public static readonly int _altova_mil_altova_RouteType = _altova_mif_altova_RouteType + 0;
		public static readonly int _altova_mif_altova_ServiceClassification = _altova_mil_altova_RouteType + 0;
		public static readonly int _altova_mil_altova_ServiceClassification = _altova_mif_altova_ServiceClassification + 0;
		public static readonly int _altova_mif_altova_ServiceType = _altova_mil_altova_ServiceClassification + 0;
		public static readonly int _altova_mil_altova_ServiceType = _altova_mif_altova_ServiceType + 0;
		public static readonly int _altova_mif_altova_TransportServiceType = _altova_mil_altova_ServiceType + 0;
		public static readonly int _altova_mil_altova_TransportServiceType = _altova_mif_altova_TransportServiceType + 0;
		public static readonly int _altova_mif_altova_TransportType = _altova_mil_altova_TransportServiceType + 0;
		public static readonly int _altova_mil_altova_TransportType = _altova_mif_altova_TransportType + 0;
		public static readonly int _altova_mif_altova_TypeEntity = _altova_mil_altova_TransportType + 0;
		public static readonly int _altova_mil_altova_TypeEntity = _altova_mif_altova_TypeEntity + 0;
		public static readonly int _altova_mif_altova_TypeOfMaterial = _altova_mil_altova_TypeEntity + 0;
		public static readonly int _altova_mil_altova_TypeOfMaterial = _altova_mif_altova_TypeOfMaterial + 0;
		public static readonly int _altova_mif_altova_UpdateType = _altova_mil_altova_TypeOfMaterial + 0;
		public static readonly int _altova_mil_altova_UpdateType = _altova_mif_altova_UpdateType + 0;
		public static readonly int _altova_mif_altova_UsageType = _altova_mil_altova_UpdateType + 0;
		public static readonly int _altova_mil_altova_UsageType = _altova_mif_altova_UsageType + 0;
		/// <summary>
		/// Resolves to 6, the start of type 35's three attributes.
		/// </summary>
		public static readonly int _altova_mif_altova_User = _altova_mil_altova_UsageType + 0;
		/// <summary>
		/// Member 6 is an attribute of xs string with bounds 1,1.
		/// </summary>
		public static readonly int _altova_mi_altova_User_altova_FirstName = _altova_mif_altova_User + 0;
		/// <summary>
		/// Member 7 has the same flags, type and bounds as member 6.
		/// </summary>
		public static readonly int _altova_mi_altova_User_altova_LastName = _altova_mif_altova_User + 1;
		/// <summary>
		/// Member 8 is the last of type 35's three attributes, so that type's range ends at 9.
		/// </summary>
		public static readonly int _altova_mi_altova_User_altova_eMail = _altova_mif_altova_User + 2;
		/// <summary>
		/// The literal 9 equals 6 + 3, one past member 8.
		/// </summary>
		public static readonly int _altova_mil_altova_User = 9;
		/// <summary>
		/// Slot 36's range is empty at 9, and this sets the starting point for type 37.
		/// </summary>
		public static readonly int _altova_mif_altova_VendorType = _altova_mil_altova_User + 0;
		public static readonly int _altova_mil_altova_VendorType = _altova_mif_altova_VendorType + 0;
		/// <summary>
		/// Resolves to 9, where type 37's two members begin.
		/// </summary>
		public static readonly int _altova_mif_altova_Inbox = _altova_mil_altova_VendorType + 0;
		/// <summary>
		/// Member 9 is named Inbox in its entry. It is held by slot 37, typed by slot 38, and has
		/// bounds 0,1.
		/// </summary>
		public static readonly int _altova_mi_altova_Inbox_altova_Inbox2 = _altova_mif_altova_Inbox + 0;
		/// <summary>
		/// Member 10 is named Result in its entry, is typed by slot 25, and has bounds 0,1.
		/// </summary>
		public static readonly int _altova_mi_altova_Inbox_altova_Result2 = _altova_mif_altova_Inbox + 1;
		/// <summary>
		/// The literal 11 is one past member 10.
		/// </summary>
		public static readonly int _altova_mil_altova_Inbox = 11;
		/// <summary>
		/// Resolves to 11, the first of type 38's six members.
		/// </summary>
		public static readonly int _altova_mif_altova_InboxType = _altova_mil_altova_Inbox + 0;
		/// <summary>
		/// Member 11 is the attribute-flagged Type, typed by slot 15, with bounds 1,1. It is the
		/// only attribute among type 38's members.
		/// </summary>
		public static readonly int _altova_mi_altova_InboxType_altova_Type2 = _altova_mif_altova_InboxType + 0;
		/// <summary>
		/// Member 12 is an element typed by slot 39, with bounds 1,1.
		/// </summary>
		public static readonly int _altova_mi_altova_InboxType_altova_Subject = _altova_mif_altova_InboxType + 1;
		/// <summary>
		/// Member 13 is an element typed by slot 90, with bounds 1,1. It shares the name Message
		/// with member 5, but it is held by slot 38.
		/// </summary>
		public static readonly int _altova_mi_altova_InboxType_altova_Message = _altova_mif_altova_InboxType + 2;
		/// <summary>
		/// Member 14 is named User. It is typed by slot 35 with bounds 1,1.
		/// </summary>
		public static readonly int _altova_mi_altova_InboxType_altova_User2 = _altova_mif_altova_InboxType + 3;
		/// <summary>
		/// Member 15 is also typed by slot 35, but its bounds are 1,-1, unlike the 1,1 of member
		/// 14.
		/// </summary>
		public static readonly int _altova_mi_altova_InboxType_altova_Receiver = _altova_mif_altova_InboxType + 4;
		/// <summary>
		/// Member 16 is typed by slot 0, with bounds 0,-1.
		/// </summary>
		public static readonly int _altova_mi_altova_InboxType_altova_File = _altova_mif_altova_InboxType + 5;
		/// <summary>
		/// The literal 17 closes type 38's range; 17 - 11 gives its six members.
		/// </summary>
		public static readonly int _altova_mil_altova_InboxType = 17;
		/// <summary>
		/// Resolves to 17, the start of type 39's single member.
		/// </summary>
		public static readonly int _altova_mif_altova_SubjectType = _altova_mil_altova_InboxType + 0;
		/// <summary>
		/// Member 17 has an empty local name and the IsAttribute flag, and it is typed by slot 40.
		/// This is how type 39 links to its length-limited string type.
		/// </summary>
		public static readonly int _altova_mi_altova_SubjectType_altova_unnamed = _altova_mif_altova_SubjectType + 0;
		/// <summary>
		/// The literal 18 is one past member 17.
		/// </summary>
		public static readonly int _altova_mil_altova_SubjectType = 18;
		/// <summary>
		/// Slot 40's range is empty at 18, since it is a facet-only type.
		/// </summary>
		public static readonly int _altova_mif_altova_SubjectType2 = _altova_mil_altova_SubjectType + 0;
		public static readonly int _altova_mil_altova_SubjectType2 = _altova_mif_altova_SubjectType2 + 0;
		/// <summary>
		/// Resolves to 18, where type 41's single member begins.
		/// </summary>
		public static readonly int _altova_mif_altova_LogTextType = _altova_mil_altova_SubjectType2 + 0;
		/// <summary>
		/// Member 18 is empty-named and attribute-flagged, and it is typed by slot 42, the string
		/// type with a maximum length of 50.
		/// </summary>
		public static readonly int _altova_mi_altova_LogTextType_altova_unnamed = _altova_mif_altova_LogTextType + 0;
		/// <summary>
		/// The literal 19 closes type 41's range.
		/// </summary>
		public static readonly int _altova_mil_altova_LogTextType = 19;
		/// <summary>
		/// Slot 42 owns no members, so both of its bounds stay at 19.
		/// </summary>
		public static readonly int _altova_mif_altova_LogTextType2 = _altova_mil_altova_LogTextType + 0;
		public static readonly int _altova_mil_altova_LogTextType2 = _altova_mif_altova_LogTextType2 + 0;
		/// <summary>
		/// Resolves to 19 for type 43.
		/// </summary>
		public static readonly int _altova_mif_altova_LogMessageType = _altova_mil_altova_LogTextType2 + 0;
		/// <summary>
		/// Member 19 is empty-named and attribute-flagged, and it is typed by slot 11, the
		/// four-value list.
		/// </summary>
		public static readonly int _altova_mi_altova_LogMessageType_altova_unnamed = _altova_mif_altova_LogMessageType + 0;
		/// <summary>
		/// The literal 20 closes the first block's member ranges. The xs ranges below are chained
		/// from this value.
		/// </summary>
		public static readonly int _altova_mil_altova_LogMessageType = 20;
		/// <summary>
		/// Resolves to 20. The xs entries from slot 44 to slot 55 each get an empty range here.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_ENTITIES = _altova_mil_altova_LogMessageType + 0;
		public static readonly int _altova_mil_xs_altova_ENTITIES = _altova_mif_xs_altova_ENTITIES + 0;
		public static readonly int _altova_mif_xs_altova_ENTITY = _altova_mil_xs_altova_ENTITIES + 0;
		public static readonly int _altova_mil_xs_altova_ENTITY = _altova_mif_xs_altova_ENTITY + 0;
		public static readonly int _altova_mif_xs_altova_ID = _altova_mil_xs_altova_ENTITY + 0;
		public static readonly int _altova_mil_xs_altova_ID = _altova_mif_xs_altova_ID + 0;
		public static readonly int _altova_mif_xs_altova_IDREF = _altova_mil_xs_altova_ID + 0;
		public static readonly int _altova_mil_xs_altova_IDREF = _altova_mif_xs_altova_IDREF + 0;
		public static readonly int _altova_mif_xs_altova_IDREFS = _altova_mil_xs_altova_IDREF + 0;
		public static readonly int _altova_mil_xs_altova_IDREFS = _altova_mif_xs_altova_IDREFS + 0;
		public static readonly int _altova_mif_xs_altova_NCName = _altova_mil_xs_altova_IDREFS + 0;
		public static readonly int _altova_mil_xs_altova_NCName = _altova_mif_xs_altova_NCName + 0;
		public static readonly int _altova_mif_xs_altova_NMTOKEN = _altova_mil_xs_altova_NCName + 0;
		public static readonly int _altova_mil_xs_altova_NMTOKEN = _altova_mif_xs_altova_NMTOKEN + 0;
		public static readonly int _altova_mif_xs_altova_NMTOKENS = _altova_mil_xs_altova_NMTOKEN + 0;
		public static readonly int _altova_mil_xs_altova_NMTOKENS = _altova_mif_xs_altova_NMTOKENS + 0;
		public static readonly int _altova_mif_xs_altova_NOTATION = _altova_mil_xs_altova_NMTOKENS + 0;
		public static readonly int _altova_mil_xs_altova_NOTATION = _altova_mif_xs_altova_NOTATION + 0;
		public static readonly int _altova_mif_xs_altova_Name = _altova_mil_xs_altova_NOTATION + 0;
		public static readonly int _altova_mil_xs_altova_Name = _altova_mif_xs_altova_Name + 0;
		public static readonly int _altova_mif_xs_altova_QName = _altova_mil_xs_altova_Name + 0;
		public static readonly int _altova_mil_xs_altova_QName = _altova_mif_xs_altova_QName + 0;
		/// <summary>
		/// Slot 55's range also resolves to 20, so anySimpleType owns no members.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_anySimpleType = _altova_mil_xs_altova_QName + 0;
		public static readonly int _altova_mil_xs_altova_anySimpleType = _altova_mif_xs_altova_anySimpleType + 0;
		/// <summary>
		/// Resolves to 20, the start of slot 56's single member.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType + 0;
		/// <summary>
		/// Member 20 is empty-named and attribute-flagged, and it is typed by slot 55 with bounds
		/// 0,-1.
		/// </summary>
		public static readonly int _altova_mi_xs_altova_anyType_altova_unnamed = _altova_mif_xs_altova_anyType + 0;
		/// <summary>
		/// The literal 21 is one past member 20.
		/// </summary>
		public static readonly int _altova_mil_xs_altova_anyType = 21;
		/// <summary>
		/// Resolves to 21. The xs entries from slot 57 to slot 89 each get an empty range at this
		/// value.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_anyURI = _altova_mil_xs_altova_anyType + 0;
		public static readonly int _altova_mil_xs_altova_anyURI = _altova_mif_xs_altova_anyURI + 0;
		public static readonly int _altova_mif_xs_altova_base64Binary = _altova_mil_xs_altova_anyURI + 0;
		public static readonly int _altova_mil_xs_altova_base64Binary = _altova_mif_xs_altova_base64Binary + 0;
		public static readonly int _altova_mif_xs_altova_boolean = _altova_mil_xs_altova_base64Binary + 0;
		public static readonly int _altova_mil_xs_altova_boolean = _altova_mif_xs_altova_boolean + 0;
		public static readonly int _altova_mif_xs_altova_byte2 = _altova_mil_xs_altova_boolean + 0;
		public static readonly int _altova_mil_xs_altova_byte2 = _altova_mif_xs_altova_byte2 + 0;
		public static readonly int _altova_mif_xs_altova_date = _altova_mil_xs_altova_byte2 + 0;
		public static readonly int _altova_mil_xs_altova_date = _altova_mif_xs_altova_date + 0;
		public static readonly int _altova_mif_xs_altova_dateTime = _altova_mil_xs_altova_date + 0;
		public static readonly int _altova_mil_xs_altova_dateTime = _altova_mif_xs_altova_dateTime + 0;
		public static readonly int _altova_mif_xs_altova_decimal2 = _altova_mil_xs_altova_dateTime + 0;
		public static readonly int _altova_mil_xs_altova_decimal2 = _altova_mif_xs_altova_decimal2 + 0;
		public static readonly int _altova_mif_xs_altova_double2 = _altova_mil_xs_altova_decimal2 + 0;
		public static readonly int _altova_mil_xs_altova_double2 = _altova_mif_xs_altova_double2 + 0;
		public static readonly int _altova_mif_xs_altova_duration = _altova_mil_xs_altova_double2 + 0;
		public static readonly int _altova_mil_xs_altova_duration = _altova_mif_xs_altova_duration + 0;
		public static readonly int _altova_mif_xs_altova_float2 = _altova_mil_xs_altova_duration + 0;
		public static readonly int _altova_mil_xs_altova_float2 = _altova_mif_xs_altova_float2 + 0;
		public static readonly int _altova_mif_xs_altova_gDay = _altova_mil_xs_altova_float2 + 0;
		public static readonly int _altova_mil_xs_altova_gDay = _altova_mif_xs_altova_gDay + 0;
		public static readonly int _altova_mif_xs_altova_gMonth = _altova_mil_xs_altova_gDay + 0;
		public static readonly int _altova_mil_xs_altova_gMonth = _altova_mif_xs_altova_gMonth + 0;
		public static readonly int _altova_mif_xs_altova_gMonthDay = _altova_mil_xs_altova_gMonth + 0;
		public static readonly int _altova_mil_xs_altova_gMonthDay = _altova_mif_xs_altova_gMonthDay + 0;
		public static readonly int _altova_mif_xs_altova_gYear = _altova_mil_xs_altova_gMonthDay + 0;
		public static readonly int _altova_mil_xs_altova_gYear = _altova_mif_xs_altova_gYear + 0;
		public static readonly int _altova_mif_xs_altova_gYearMonth = _altova_mil_xs_altova_gYear + 0;
		public static readonly int _altova_mil_xs_altova_gYearMonth = _altova_mif_xs_altova_gYearMonth + 0;
		public static readonly int _altova_mif_xs_altova_hexBinary = _altova_mil_xs_altova_gYearMonth + 0;
		public static readonly int _altova_mil_xs_altova_hexBinary = _altova_mif_xs_altova_hexBinary + 0;
		public static readonly int _altova_mif_xs_altova_int2 = _altova_mil_xs_altova_hexBinary + 0;
		public static readonly int _altova_mil_xs_altova_int2 = _altova_mif_xs_altova_int2 + 0;
		public static readonly int _altova_mif_xs_altova_integer = _altova_mil_xs_altova_int2 + 0;
		public static readonly int _altova_mil_xs_altova_integer = _altova_mif_xs_altova_integer + 0;
		public static readonly int _altova_mif_xs_altova_language = _altova_mil_xs_altova_integer + 0;
		public static readonly int _altova_mil_xs_altova_language = _altova_mif_xs_altova_language + 0;
		public static readonly int _altova_mif_xs_altova_long2 = _altova_mil_xs_altova_language + 0;
		public static readonly int _altova_mil_xs_altova_long2 = _altova_mif_xs_altova_long2 + 0;
		public static readonly int _altova_mif_xs_altova_negativeInteger = _altova_mil_xs_altova_long2 + 0;
		public static readonly int _altova_mil_xs_altova_negativeInteger = _altova_mif_xs_altova_negativeInteger + 0;
		public static readonly int _altova_mif_xs_altova_nonNegativeInteger = _altova_mil_xs_altova_negativeInteger + 0;
		public static readonly int _altova_mil_xs_altova_nonNegativeInteger = _altova_mif_xs_altova_nonNegativeInteger + 0;
		public static readonly int _altova_mif_xs_altova_nonPositiveInteger = _altova_mil_xs_altova_nonNegativeInteger + 0;
		public static readonly int _altova_mil_xs_altova_nonPositiveInteger = _altova_mif_xs_altova_nonPositiveInteger + 0;
		public static readonly int _altova_mif_xs_altova_normalizedString = _altova_mil_xs_altova_nonPositiveInteger + 0;
		public static readonly int _altova_mil_xs_altova_normalizedString = _altova_mif_xs_altova_normalizedString + 0;
		public static readonly int _altova_mif_xs_altova_positiveInteger = _altova_mil_xs_altova_normalizedString + 0;
		public static readonly int _altova_mil_xs_altova_positiveInteger = _altova_mif_xs_altova_positiveInteger + 0;
		public static readonly int _altova_mif_xs_altova_short2 = _altova_mil_xs_altova_positiveInteger + 0;
		public static readonly int _altova_mil_xs_altova_short2 = _altova_mif_xs_altova_short2 + 0;
		public static readonly int _altova_mif_xs_altova_string2 = _altova_mil_xs_altova_short2 + 0;
		public static readonly int _altova_mil_xs_altova_string2 = _altova_mif_xs_altova_string2 + 0;
		public static readonly int _altova_mif_xs_altova_time = _altova_mil_xs_altova_string2 + 0;
		public static readonly int _altova_mil_xs_altova_time = _altova_mif_xs_altova_time + 0;
		public static readonly int _altova_mif_xs_altova_token = _altova_mil_xs_altova_time + 0;
		public static readonly int _altova_mil_xs_altova_token = _altova_mif_xs_altova_token + 0;
		public static readonly int _altova_mif_xs_altova_unsignedByte = _altova_mil_xs_altova_token + 0;
		public static readonly int _altova_mil_xs_altova_unsignedByte = _altova_mif_xs_altova_unsignedByte + 0;
		public static readonly int _altova_mif_xs_altova_unsignedInt = _altova_mil_xs_altova_unsignedByte + 0;
		public static readonly int _altova_mil_xs_altova_unsignedInt = _altova_mif_xs_altova_unsignedInt + 0;
		public static readonly int _altova_mif_xs_altova_unsignedLong = _altova_mil_xs_altova_unsignedInt + 0;
		public static readonly int _altova_mil_xs_altova_unsignedLong = _altova_mif_xs_altova_unsignedLong + 0;
		public static readonly int _altova_mif_xs_altova_unsignedShort = _altova_mil_xs_altova_unsignedLong + 0;
		public static readonly int _altova_mil_xs_altova_unsignedShort = _altova_mif_xs_altova_unsignedShort + 0;
		/// <summary>
		/// Resolves to 21, the start of slot 90's single member.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_stringType = _altova_mil_xs_altova_unsignedShort + 0;
		/// <summary>
		/// Member 21 is empty-named and attribute-flagged, and it is typed by xs string (83) with
		/// bounds 1,1.
		/// </summary>
		public static readonly int _altova_mi_xs_altova_stringType_altova_unnamed = _altova_mif_xs_altova_stringType + 0;
		/// <summary>
		/// The literal 22 closes slot 90's range.
		/// </summary>
		public static readonly int _altova_mil_xs_altova_stringType = 22;
		/// <summary>
		/// Resolves to 22, the start of slot 91's single member.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_base64BinaryType = _altova_mil_xs_altova_stringType + 0;
		/// <summary>
		/// Member 22 is empty-named and attribute-flagged, and it is typed by base64Binary (58)
		/// with bounds 1,1.
		/// </summary>
		public static readonly int _altova_mi_xs_altova_base64BinaryType_altova_unnamed = _altova_mif_xs_altova_base64BinaryType + 0;
		/// <summary>
		/// The literal 23 equals the length of the members array. A member added anywhere above
		/// means raising this literal and every later hand-written end value.
		/// </summary>
		public static readonly int _altova_mil_xs_altova_base64BinaryType = 23;

		/* TypeInfoBinder class definition */
		public class InfoBinder : InfoBinderInterface {
			/// <summary>
			/// Reads the static namespaces field at each call rather than keeping its own copy. A
			/// binder created before the array was assigned still returns the two entries.
			/// </summary>
			public NamespaceInfo[] Namespaces { get {
				// Returns the array reference itself, so a caller that writes an element changes
				// the table seen by every other user of the binder.
				return namespaces;
			} }
			/// <summary>
			/// Exposes the 92-entry types array. The type fields above are valid indices into it.
			/// </summary>
			public TypeInfo[] Types { get {
				// Returns the shared static array, not a copy. Each TypeInfo entry in it was built
				// with this same binder.
				return types;
			} }
			/// <summary>
			/// Exposes the 23-entry members array. Each type's range bounds index into it.
			/// </summary>
			public MemberInfo[] Members { get {
				// Returns the shared static members array directly, reading the field at call
				// time.
				return members;
			} }
		} // InfoBinder
		/// <summary>
		/// This field is declared above the three arrays, and C# runs static initializers in
		/// textual order, so every NamespaceInfo, TypeInfo and MemberInfo constructor receives this
		/// binder rather than null. Moving it below the arrays would pass null to each of those
		/// constructors.
		/// </summary>
		public static InfoBinderInterface binder = new InfoBinder();
		
		/* NamespaceInfo array */
		public static NamespaceInfo[] namespaces = 
		{
			new NamespaceInfo (binder, "", "", _altova_tif, _altova_til),
			new NamespaceInfo (binder, "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs)
		};
		/* TypeInfo array */
		public static TypeInfo[] types = 
		{
			new TypeInfo (binder, _altova_ni, "AttachedDocument", _altova_ti_xs_altova_anyType, _altova_mif_altova_AttachedDocument, _altova_mil_altova_AttachedDocument, null, Altova.TypeInfo.WhitespaceType.Unknown),
			new TypeInfo (binder, _altova_ni, "ChargeType", _altova_ti_xs_altova_string2, _altova_mif_altova_ChargeType, _altova_mil_altova_ChargeType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AIR", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BLK", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BBK", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LSE", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ULD", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LQD", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MAI", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OBC", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UNA", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTH", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHA", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FTL", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LTL", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FER", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CON", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COM", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FCL", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LCL", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLR", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FCR", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "CompanyKind", _altova_ti_xs_altova_string2, _altova_mif_altova_CompanyKind, _altova_mil_altova_CompanyKind,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PRODUCER", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SERVICES", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER / PRODUCER", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "CostType", _altova_ti_xs_altova_string2, _altova_mif_altova_CostType, _altova_mil_altova_CostType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PER", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FLAT", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "EventType", _altova_ti_xs_altova_string2, _altova_mif_altova_EventType, _altova_mil_altova_EventType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Daily", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Weekly", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Monthly", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "Incoterm", _altova_ti_xs_altova_string2, _altova_mif_altova_Incoterm, _altova_mil_altova_Incoterm,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CFR", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CIF", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CIP", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COL", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CPT", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAF", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAP", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAT", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DDP", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DDU", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DEQ", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DES", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXW", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FAS", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FCA", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FOB", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "N/A", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PPA", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PPD", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "InvoiceAuthorizationStatus", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceAuthorizationStatus, _altova_mil_altova_InvoiceAuthorizationStatus,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AUTHORIZED", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REJECTED", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PENDING", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "InvoiceStatus", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceStatus, _altova_mil_altova_InvoiceStatus,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ACTIVE", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CANCELED", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "InvoiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceType, _altova_mil_altova_InvoiceType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INVOICE", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SCM_INVOICE", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DEBIT_MEMO", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CREDIT_MEMO", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PROFORMA", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PARTIAL_DELIVERY", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VIRTUAL_TRANSFERENCE", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REWORK", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "ItemType", _altova_ti_xs_altova_string2, _altova_mif_altova_ItemType, _altova_mil_altova_ItemType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "Log", _altova_ti_xs_altova_anyType, _altova_mif_altova_Log, _altova_mil_altova_Log, null, Altova.TypeInfo.WhitespaceType.Unknown),
			new TypeInfo (binder, _altova_ni, "LogMessage", _altova_ti_xs_altova_string2, _altova_mif_altova_LogMessage, _altova_mil_altova_LogMessage,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ERROR", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OK", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "USER PASSWORD NOT AUTHORIZED", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "XML NOT VALID", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "MeasureType", _altova_ti_xs_altova_string2, _altova_mif_altova_MeasureType, _altova_mil_altova_MeasureType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VOLUME", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHERS", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LENGTH", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TIME", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CAPACITY", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SURFACE", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FULL EQUIPMENT", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "MethodOfValuation", _altova_ti_xs_altova_string2, _altova_mif_altova_MethodOfValuation, _altova_mil_altova_MethodOfValuation,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION VALUE SIMILAR GOODS", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MERCHANTABILITY", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION VALUE OF GOODS", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION VALUE OF IDENTICAL GOODS", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VALUE OF SALES PRICE", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REBUILT VALUE", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION VALUE OF LAST RESORT", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LAST RESORT GOODS TRANSACTION VALUE OF IDENTICAL", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LAST RESORT TRANSACTION VALUE OF GOODS LIKE", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LAST RESORT UNIT PRICE VALUE SALE", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REBUILT VALUE LAST RESORT", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "MinimumType", _altova_ti_xs_altova_string2, _altova_mif_altova_MinimumType, _altova_mil_altova_MinimumType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UM", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COST", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "NotificationType", _altova_ti_xs_altova_string2, _altova_mif_altova_NotificationType, _altova_mil_altova_NotificationType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Exception", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Transaction", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Invitation", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Message", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "OperationType", _altova_ti_xs_altova_string2, _altova_mif_altova_OperationType, _altova_mil_altova_OperationType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "I", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "OrderClassification", _altova_ti_xs_altova_string2, _altova_mif_altova_OrderClassification, _altova_mil_altova_OrderClassification,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "S", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "OrderType", _altova_ti_xs_altova_string2, _altova_mif_altova_OrderType, _altova_mil_altova_OrderType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Open", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Closed", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "OwnType", _altova_ti_xs_altova_string2, _altova_mif_altova_OwnType, _altova_mil_altova_OwnType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Own", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Third Parties", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "PackageUseType", _altova_ti_xs_altova_string2, _altova_mif_altova_PackageUseType, _altova_mil_altova_PackageUseType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RESUABLE", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISPOSABLE", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "PaymentType", _altova_ti_xs_altova_string2, _altova_mif_altova_PaymentType, _altova_mil_altova_PaymentType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_length, "length", "1", 1),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "ReceptionCondition", _altova_ti_xs_altova_string2, _altova_mif_altova_ReceptionCondition, _altova_mil_altova_ReceptionCondition,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "GOOD", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BAD", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "RelationType", _altova_ti_xs_altova_string2, _altova_mif_altova_RelationType, _altova_mil_altova_RelationType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLIENT", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "ReleaseOrderType", _altova_ti_xs_altova_string2, _altova_mif_altova_ReleaseOrderType, _altova_mil_altova_ReleaseOrderType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Purchase Release", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Sales Release", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Reshipment Release", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "Result", _altova_ti_xs_altova_anyType, _altova_mif_altova_Result, _altova_mil_altova_Result, null, Altova.TypeInfo.WhitespaceType.Unknown),
			new TypeInfo (binder, _altova_ni, "RouteType", _altova_ti_xs_altova_string2, _altova_mif_altova_RouteType, _altova_mil_altova_RouteType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DOOR TO DOOR", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DOOR TO PORT (O)", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DOOR TO PORT (D)", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PORT TO PORT", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PORT (O) TO DOOR", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PORT (D) TO DOOR", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "ServiceClassification", _altova_ti_xs_altova_string2, _altova_mif_altova_ServiceClassification, _altova_mil_altova_ServiceClassification,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TAXES", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FEES", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "ServiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_ServiceType, _altova_mil_altova_ServiceType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSPORT", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "STORAGE", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FINANCIAL", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "TransportServiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_TransportServiceType, _altova_mil_altova_TransportServiceType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_length, "length", "3", 3),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COA", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COB", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REG", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IAT", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FLA", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IMP", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "TransportType", _altova_ti_xs_altova_string2, _altova_mif_altova_TransportType, _altova_mil_altova_TransportType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AIR", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SEA", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRUCK", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RAILROADER", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RAILROADER OF DOUBLE RAMMER", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHERS", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MAIL", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MULTIMODAL", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WAGON -RAILROADER", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PIPE", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CABLES", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PIPELINES", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UNDECLARED", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "TypeEntity", _altova_ti_xs_altova_string2, _altova_mif_altova_TypeEntity, _altova_mil_altova_TypeEntity,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOM BROKER", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WAREHOUSE", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMER", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COMPANY", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE COMPANY", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CARRIER", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "TypeOfMaterial", _altova_ti_xs_altova_string2, _altova_mif_altova_TypeOfMaterial, _altova_mil_altova_TypeOfMaterial,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FERT", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "HALB", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZERS", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZFHM", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZHIB", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZROH", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "UpdateType", _altova_ti_xs_altova_string2, _altova_mif_altova_UpdateType, _altova_mil_altova_UpdateType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Exception", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Transaction", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Coworkers", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Business Network", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "UsageType", _altova_ti_xs_altova_string2, _altova_mif_altova_UsageType, _altova_mil_altova_UsageType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FULL EQUIPMENT", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "User", _altova_ti_xs_altova_anyType, _altova_mif_altova_User, _altova_mil_altova_User, null, Altova.TypeInfo.WhitespaceType.Unknown),
			new TypeInfo (binder, _altova_ni, "VendorType", _altova_ti_xs_altova_string2, _altova_mif_altova_VendorType, _altova_mil_altova_VendorType,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "National", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "International", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "Inbox", 0, _altova_mif_altova_Inbox, _altova_mil_altova_Inbox, null, Altova.TypeInfo.WhitespaceType.Unknown),
			new TypeInfo (binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_InboxType, _altova_mil_altova_InboxType, null, Altova.TypeInfo.WhitespaceType.Unknown),
			new TypeInfo (binder, _altova_ni, "", 0, _altova_mif_altova_SubjectType, _altova_mil_altova_SubjectType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_SubjectType2, _altova_mil_altova_SubjectType2,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_minLength, "minLength", "1", 1),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "200", 200)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "", 0, _altova_mif_altova_LogTextType, _altova_mil_altova_LogTextType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_LogTextType2, _altova_mil_altova_LogTextType2,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0),
					new FacetInfo (Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni, "", 0, _altova_mif_altova_LogMessageType, _altova_mil_altova_LogMessageType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "ENTITIES", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_ENTITIES, _altova_mil_xs_altova_ENTITIES,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "minLength", "1", 1)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "ENTITY", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ENTITY, _altova_mil_xs_altova_ENTITY,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "pattern", "[\\i-[:]][\\c-[:]]*", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "ID", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ID, _altova_mil_xs_altova_ID,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "pattern", "[\\i-[:]][\\c-[:]]*", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "IDREF", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_IDREF, _altova_mil_xs_altova_IDREF,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "pattern", "[\\i-[:]][\\c-[:]]*", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "IDREFS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_IDREFS, _altova_mil_xs_altova_IDREFS,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "minLength", "1", 1)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "NCName", _altova_ti_xs_altova_Name, _altova_mif_xs_altova_NCName, _altova_mil_xs_altova_NCName,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "pattern", "[\\i-[:]][\\c-[:]]*", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "NMTOKEN", _altova_ti_xs_altova_token, _altova_mif_xs_altova_NMTOKEN, _altova_mil_xs_altova_NMTOKEN,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "pattern", "\\c+", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "NMTOKENS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NMTOKENS, _altova_mil_xs_altova_NMTOKENS,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "minLength", "1", 1)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "NOTATION", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NOTATION, _altova_mil_xs_altova_NOTATION,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "Name", _altova_ti_xs_altova_token, _altova_mif_xs_altova_Name, _altova_mil_xs_altova_Name,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "pattern", "\\i\\c*", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "QName", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_QName, _altova_mil_xs_altova_QName,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "anySimpleType", 0, _altova_mif_xs_altova_anySimpleType, _altova_mil_xs_altova_anySimpleType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "anyType", 0, _altova_mif_xs_altova_anyType, _altova_mil_xs_altova_anyType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "anyURI", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_anyURI, _altova_mil_xs_altova_anyURI,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "base64Binary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_base64Binary, _altova_mil_xs_altova_base64Binary,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "boolean", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_boolean, _altova_mil_xs_altova_boolean,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "byte", _altova_ti_xs_altova_short2, _altova_mif_xs_altova_byte2, _altova_mil_xs_altova_byte2,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "fractionDigits", "0", 0),
					new FacetInfo (null, "minInclusive", "-128", 0),
					new FacetInfo (null, "maxInclusive", "127", 0),
					new FacetInfo (null, "pattern", "[\\-+]?[0-9]+", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.IntegerFormatter),
			new TypeInfo (binder, _altova_ni_xs, "date", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_date, _altova_mil_xs_altova_date,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DateFormatter),
			new TypeInfo (binder, _altova_ni_xs, "dateTime", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_dateTime, _altova_mil_xs_altova_dateTime,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DateTimeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "decimal", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_decimal2, _altova_mil_xs_altova_decimal2,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter),
			new TypeInfo (binder, _altova_ni_xs, "double", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_double2, _altova_mil_xs_altova_double2,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter),
			new TypeInfo (binder, _altova_ni_xs, "duration", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_duration, _altova_mil_xs_altova_duration,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DurationFormatter),
			new TypeInfo (binder, _altova_ni_xs, "float", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_float2, _altova_mil_xs_altova_float2,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter),
			new TypeInfo (binder, _altova_ni_xs, "gDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gDay, _altova_mil_xs_altova_gDay,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GDayFormatter),
			new TypeInfo (binder, _altova_ni_xs, "gMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonth, _altova_mil_xs_altova_gMonth,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GMonthFormatter),
			new TypeInfo (binder, _altova_ni_xs, "gMonthDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonthDay, _altova_mil_xs_altova_gMonthDay,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GMonthDayFormatter),
			new TypeInfo (binder, _altova_ni_xs, "gYear", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYear, _altova_mil_xs_altova_gYear,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GYearFormatter),
			new TypeInfo (binder, _altova_ni_xs, "gYearMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYearMonth, _altova_mil_xs_altova_gYearMonth,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GYearMonthFormatter),
			new TypeInfo (binder, _altova_ni_xs, "hexBinary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_hexBinary, _altova_mil_xs_altova_hexBinary,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.HexBinaryFormatter),
			new TypeInfo (binder, _altova_ni_xs, "int", _altova_ti_xs_altova_long2, _altova_mif_xs_altova_int2, _altova_mil_xs_altova_int2,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "fractionDigits", "0", 0),
					new FacetInfo (null, "minInclusive", "-2147483648", 0),
					new FacetInfo (null, "maxInclusive", "2147483647", 0),
					new FacetInfo (null, "pattern", "[\\-+]?[0-9]+", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.IntegerFormatter),
			new TypeInfo (binder, _altova_ni_xs, "integer", _altova_ti_xs_altova_decimal2, _altova_mif_xs_altova_integer, _altova_mil_xs_altova_integer,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "fractionDigits", "0", 0),
					new FacetInfo (null, "pattern", "[\\-+]?[0-9]+", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter),
			new TypeInfo (binder, _altova_ni_xs, "language", _altova_ti_xs_altova_token, _altova_mif_xs_altova_language, _altova_mil_xs_altova_language,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "pattern", "[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "long", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_long2, _altova_mil_xs_altova_long2,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "fractionDigits", "0", 0),
					new FacetInfo (null, "minInclusive", "-9223372036854775808", 0),
					new FacetInfo (null, "maxInclusive", "9223372036854775807", 0),
					new FacetInfo (null, "pattern", "[\\-+]?[0-9]+", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.IntegerFormatter),
			new TypeInfo (binder, _altova_ni_xs, "negativeInteger", _altova_ti_xs_altova_nonPositiveInteger, _altova_mif_xs_altova_negativeInteger, _altova_mil_xs_altova_negativeInteger,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "fractionDigits", "0", 0),
					new FacetInfo (null, "maxInclusive", "-1", 0),
					new FacetInfo (null, "pattern", "[\\-+]?[0-9]+", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter),
			new TypeInfo (binder, _altova_ni_xs, "nonNegativeInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonNegativeInteger, _altova_mil_xs_altova_nonNegativeInteger,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "fractionDigits", "0", 0),
					new FacetInfo (null, "minInclusive", "0", 0),
					new FacetInfo (null, "pattern", "[\\-+]?[0-9]+", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter),
			new TypeInfo (binder, _altova_ni_xs, "nonPositiveInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonPositiveInteger, _altova_mil_xs_altova_nonPositiveInteger,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "fractionDigits", "0", 0),
					new FacetInfo (null, "maxInclusive", "0", 0),
					new FacetInfo (null, "pattern", "[\\-+]?[0-9]+", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter),
			new TypeInfo (binder, _altova_ni_xs, "normalizedString", _altova_ti_xs_altova_string2, _altova_mif_xs_altova_normalizedString, _altova_mil_xs_altova_normalizedString,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "replace", 0)
				},
				Altova.TypeInfo.WhitespaceType.Replace, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "positiveInteger", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_positiveInteger, _altova_mil_xs_altova_positiveInteger,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "fractionDigits", "0", 0),
					new FacetInfo (null, "minInclusive", "1", 0),
					new FacetInfo (null, "pattern", "[\\-+]?[0-9]+", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter),
			new TypeInfo (binder, _altova_ni_xs, "short", _altova_ti_xs_altova_int2, _altova_mif_xs_altova_short2, _altova_mil_xs_altova_short2,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "fractionDigits", "0", 0),
					new FacetInfo (null, "minInclusive", "-32768", 0),
					new FacetInfo (null, "maxInclusive", "32767", 0),
					new FacetInfo (null, "pattern", "[\\-+]?[0-9]+", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.IntegerFormatter),
			new TypeInfo (binder, _altova_ni_xs, "string", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_string2, _altova_mil_xs_altova_string2,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "preserve", 0)
				},
				Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "time", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_time, _altova_mil_xs_altova_time,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.TimeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "token", _altova_ti_xs_altova_normalizedString, _altova_mif_xs_altova_token, _altova_mil_xs_altova_token,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "unsignedByte", _altova_ti_xs_altova_unsignedShort, _altova_mif_xs_altova_unsignedByte, _altova_mil_xs_altova_unsignedByte,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "fractionDigits", "0", 0),
					new FacetInfo (null, "minInclusive", "0", 0),
					new FacetInfo (null, "maxInclusive", "255", 0),
					new FacetInfo (null, "pattern", "[\\-+]?[0-9]+", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.IntegerFormatter),
			new TypeInfo (binder, _altova_ni_xs, "unsignedInt", _altova_ti_xs_altova_unsignedLong, _altova_mif_xs_altova_unsignedInt, _altova_mil_xs_altova_unsignedInt,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "fractionDigits", "0", 0),
					new FacetInfo (null, "minInclusive", "0", 0),
					new FacetInfo (null, "maxInclusive", "4294967295", 0),
					new FacetInfo (null, "pattern", "[\\-+]?[0-9]+", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.IntegerFormatter),
			new TypeInfo (binder, _altova_ni_xs, "unsignedLong", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_unsignedLong, _altova_mil_xs_altova_unsignedLong,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "fractionDigits", "0", 0),
					new FacetInfo (null, "minInclusive", "0", 0),
					new FacetInfo (null, "maxInclusive", "18446744073709551615", 0),
					new FacetInfo (null, "pattern", "[\\-+]?[0-9]+", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.IntegerFormatter),
			new TypeInfo (binder, _altova_ni_xs, "unsignedShort", _altova_ti_xs_altova_unsignedInt, _altova_mif_xs_altova_unsignedShort, _altova_mil_xs_altova_unsignedShort,
				new Altova.TypeInfo.FacetInfo[] {
					new FacetInfo (null, "whitespace", "collapse", 0),
					new FacetInfo (null, "fractionDigits", "0", 0),
					new FacetInfo (null, "minInclusive", "0", 0),
					new FacetInfo (null, "maxInclusive", "65535", 0),
					new FacetInfo (null, "pattern", "[\\-+]?[0-9]+", 0)
				},
				Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.IntegerFormatter),
			new TypeInfo (binder, _altova_ni_xs, "", 0, _altova_mif_xs_altova_stringType, _altova_mil_xs_altova_stringType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
			new TypeInfo (binder, _altova_ni_xs, "", 0, _altova_mif_xs_altova_base64BinaryType, _altova_mil_xs_altova_base64BinaryType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter)
		};
		/* MemberInfo array */
		public static MemberInfo[] members =
		{
			new MemberInfo (binder, "", "FileName", _altova_ti_altova_AttachedDocument, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
			new MemberInfo (binder, "", "DocumentFile", _altova_ti_altova_AttachedDocument, _altova_ti_xs_altova_base64BinaryType, MemberFlags.None, 1, 1),
			new MemberInfo (binder, "", "DocumentType", _altova_ti_altova_AttachedDocument, _altova_ti_xs_altova_stringType, MemberFlags.None, 0, 1),
			new MemberInfo (binder, "", "Description", _altova_ti_altova_AttachedDocument, _altova_ti_xs_altova_stringType, MemberFlags.None, 0, 1),
			new MemberInfo (binder, "", "LogText", _altova_ti_altova_Log, _altova_ti_altova_LogTextType, MemberFlags.None, 0, -1),
			new MemberInfo (binder, "", "Message", _altova_ti_altova_Result, _altova_ti_altova_LogMessageType, MemberFlags.None, 1, 1),
			new MemberInfo (binder, "", "FirstName", _altova_ti_altova_User, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
			new MemberInfo (binder, "", "LastName", _altova_ti_altova_User, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
			new MemberInfo (binder, "", "eMail", _altova_ti_altova_User, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
			new MemberInfo (binder, "", "Inbox", _altova_ti_altova_Inbox, _altova_ti_altova_InboxType, MemberFlags.None, 0, 1),
			new MemberInfo (binder, "", "Result", _altova_ti_altova_Inbox, _altova_ti_altova_Result, MemberFlags.None, 0, 1),
			new MemberInfo (binder, "", "Type", _altova_ti_altova_InboxType, _altova_ti_altova_NotificationType, MemberFlags.IsAttribute, 1, 1),
			new MemberInfo (binder, "", "Subject", _altova_ti_altova_InboxType, _altova_ti_altova_SubjectType, MemberFlags.None, 1, 1),
			new MemberInfo (binder, "", "Message", _altova_ti_altova_InboxType, _altova_ti_xs_altova_stringType, MemberFlags.None, 1, 1),
			new MemberInfo (binder, "", "User", _altova_ti_altova_InboxType, _altova_ti_altova_User, MemberFlags.None, 1, 1),
			new MemberInfo (binder, "", "Receiver", _altova_ti_altova_InboxType, _altova_ti_altova_User, MemberFlags.None, 1, -1),
			new MemberInfo (binder, "", "File", _altova_ti_altova_InboxType, _altova_ti_altova_AttachedDocument, MemberFlags.None, 0, -1),
			new MemberInfo (binder, "", "", _altova_ti_altova_SubjectType, _altova_ti_altova_SubjectType2, MemberFlags.IsAttribute, 1, 1),
			new MemberInfo (binder, "", "", _altova_ti_altova_LogTextType, _altova_ti_altova_LogTextType2, MemberFlags.IsAttribute, 1, 1),
			new MemberInfo (binder, "", "", _altova_ti_altova_LogMessageType, _altova_ti_altova_LogMessage, MemberFlags.IsAttribute, 1, 1),
			new MemberInfo (binder, "", "", _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 0, -1),
			new MemberInfo (binder, "", "", _altova_ti_xs_altova_stringType, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
			new MemberInfo (binder, "", "", _altova_ti_xs_altova_base64BinaryType, _altova_ti_xs_altova_base64Binary, MemberFlags.IsAttribute, 1, 1)
		};

	} // Inbox_TypeInfo
} // XmlV2Class.Inbox
