/*
 * Describes the EventMilestone schema to the Altova type-info runtime as three static tables
 * (namespaces, types and members) that refer to one another only through the integer index fields
 * declared first. Each namespace entry owns a half-open range of type indexes, and each type entry
 * owns a half-open range of member indexes. Each member entry names its owning type and its value
 * type by index. The constants, the range bounds and the order of the array entries must therefore
 * all line up. The nested InfoBinder hands out the three arrays, and the single shared binder
 * instance is passed into every entry.
 */
using System;
using System.Xml;
using Altova.TypeInfo;
using Altova.Xml;

namespace XmlV2Class
{
	namespace EventMilestone
	{
		///<summary>
		///Information belonging to each item of EventMilestone.xsd's schema for TypeInfo
		///</summary>
		public partial class EventMilestone_TypeInfo
		{

			///<summary>
			///Namespace indexes
			///</summary>
			public static readonly int _altova_ni         = 0;
			/// <summary>
			/// Index 1 selects the second entry of the namespaces array, the one built with the W3C
			/// XML Schema URI and prefix xs, and every built-in type entry passes it. The schema's
			/// own types pass _altova_ni (0), which selects the first entry, whose URI and prefix
			/// strings are empty.
			/// </summary>
			public static readonly int _altova_ni_xs      = 1;

			///<summary>
			///Type indexes
			///</summary>
			public static readonly int _altova_tif        = 0;
			/// <summary>
			/// Local type indexes are offsets from _altova_tif and must follow the order of entries
			/// in the types array, so offset 0 is the first entry, named EventMilestone, whose
			/// member range starts at _altova_mif_altova_EventMilestone2. These are static readonly
			/// fields, not constants, so C# runs their initializers in textual order. A field that
			/// read one declared below it would see 0, and every field here refers only to fields
			/// above it.
			/// </summary>
			public static readonly int _altova_ti_altova_EventMilestone2 = _altova_tif + 0;
			/// <summary>
			/// Index 1 is a second entry also named EventMilestone. It differs from index 0 in its
			/// base argument (the literal 0) and in its member range, which holds only the Document
			/// member at position 2.
			/// </summary>
			public static readonly int _altova_ti_altova_EventMilestone3 = _altova_tif + 1;
			/// <summary>
			/// Index 2 is the unnamed complex type that owns the sixteen attribute members 3
			/// through 18. It is also the value type of both Document members, 1 and 2, so both
			/// elements carry the same attribute set.
			/// </summary>
			public static readonly int _altova_ti_altova_DocumentType = _altova_tif + 2;
			/// <summary>
			/// Indexes 3 to 6 and 8 to 11 are unnamed types based on xs string (52) and given
			/// AnySimpleTypeFormatter. They let each attribute of index 2 point at a value type of
			/// its own rather than sharing xs string.
			/// </summary>
			public static readonly int _altova_ti_altova_TypeType = _altova_tif + 3;
			/// <summary>
			/// Index 4 is the value type of member 5, State.
			/// </summary>
			public static readonly int _altova_ti_altova_StateType = _altova_tif + 4;
			/// <summary>
			/// Index 5 is the value type of member 7, Company, and index 6 is the value type of
			/// member 8, Country.
			/// </summary>
			public static readonly int _altova_ti_altova_CompanyType = _altova_tif + 5;
			public static readonly int _altova_ti_altova_CountryType = _altova_tif + 6;
			/// <summary>
			/// Index 7 is the one local type based on xs dateTime (31), and like its base it is
			/// given DateTimeFormatter. Member 9, CreationDate, uses it.
			/// </summary>
			public static readonly int _altova_ti_altova_CreationDateType = _altova_tif + 7;
			/// <summary>
			/// Index 8 serves member 10 (TypeDocument), and index 9 serves member 12 (Description).
			/// </summary>
			public static readonly int _altova_ti_altova_TypeDocumentType = _altova_tif + 8;
			public static readonly int _altova_ti_altova_DescriptionType = _altova_tif + 9;
			/// <summary>
			/// Index 10 is string-based like its neighbours, and member 15, eMail, is the only
			/// member that names it.
			/// </summary>
			public static readonly int _altova_ti_altova_eMailType = _altova_tif + 10;
			/// <summary>
			/// Index 11 is the value type of member 16, Status.
			/// </summary>
			public static readonly int _altova_ti_altova_StatusType = _altova_tif + 11;
			/// <summary>
			/// Index 12 derives from xs decimal (32), is given DecimalFormatter, and is the value
			/// type of member 0, the AdvancedPercentage attribute of type index 0.
			/// </summary>
			public static readonly int _altova_ti_altova_AdvancedPercentageType = _altova_tif + 12;
			/// <summary>
			/// This is the literal end of the local range, one past the last local index: 12 + 1 =
			/// 13. Because it is written out rather than computed, adding a local type means
			/// raising it by hand. Since _altova_tif_xs starts from it, every built-in index then
			/// moves up by one, and the chained definitions below follow that automatically.
			/// </summary>
			public static readonly int _altova_til        = 13;
			/// <summary>
			/// Built-in types begin right after the local ones, so each built-in index is 13 plus
			/// its offset. For example, string2 is 13 + 39 = 52, the position of the entry
			/// commented 52: string in the types array.
			/// </summary>
			public static readonly int _altova_tif_xs     = _altova_til;
			/// <summary>
			/// The built-in offsets follow ordinal name order, with upper-case names before
			/// lower-case ones, so ENTITIES (13) comes first and anySimpleType (24) follows QName
			/// (23). The types array lists its entries in this same order.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_ENTITIES = _altova_tif_xs + 0;
			/// <summary>
			/// ENTITY (14) takes NCName (18) as its base, which is a forward reference. It works
			/// because the base is only an integer index into the same array, not an object that
			/// must already exist when the entry is built.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_ENTITY = _altova_tif_xs + 1;
			/// <summary>
			/// ID (15) and IDREF (16), like ENTITY, take NCName (18) as base and carry no facets of
			/// their own.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_ID = _altova_tif_xs + 2;
			public static readonly int _altova_ti_xs_altova_IDREF = _altova_tif_xs + 3;
			/// <summary>
			/// IDREFS (17), ENTITIES (13) and NMTOKENS (20) are the three entries built with a
			/// minLength facet of 1 and Collapse whitespace, and all three take anySimpleType (24)
			/// as base.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_IDREFS = _altova_tif_xs + 4;
			/// <summary>
			/// NCName (18) takes Name (22) as base. Name takes token (54), token takes
			/// normalizedString (49), normalizedString takes string (52), and string takes
			/// anySimpleType (24), so the chain jumps back and forth through the array.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_NCName = _altova_tif_xs + 5;
			/// <summary>
			/// NMTOKEN (19) takes token (54) as base and adds only a pattern facet.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_NMTOKEN = _altova_tif_xs + 6;
			public static readonly int _altova_ti_xs_altova_NMTOKENS = _altova_tif_xs + 7;
			/// <summary>
			/// NOTATION (21) and QName (23) add only a collapse whitespace facet over
			/// anySimpleType.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_NOTATION = _altova_tif_xs + 8;
			/// <summary>
			/// Name (22) is based on token (54) and is itself the base of NCName (18).
			/// </summary>
			public static readonly int _altova_ti_xs_altova_Name = _altova_tif_xs + 9;
			public static readonly int _altova_ti_xs_altova_QName = _altova_tif_xs + 10;
			/// <summary>
			/// Index 24 is the base of most built-in types and the value type of member 11
			/// (MilestoneCode) and of member 19. Its own base argument is the literal 0, as is that
			/// of anyType and of local index 1.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_anySimpleType = _altova_tif_xs + 11;
			/// <summary>
			/// Index 25 is the base of local indexes 0 and 2. It is the only built-in type whose
			/// member range is not empty, because it owns member 19.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_anyType = _altova_tif_xs + 12;
			/// <summary>
			/// anyURI (26) and base64Binary (27) add only a collapse whitespace facet over
			/// anySimpleType.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_anyURI = _altova_tif_xs + 13;
			public static readonly int _altova_ti_xs_altova_base64Binary = _altova_tif_xs + 14;
			/// <summary>
			/// Index 28 is the value type of member 17, Exception.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_boolean = _altova_tif_xs + 15;
			/// <summary>
			/// byte (29) starts a derivation chain: byte to short (51), int (42), long (45),
			/// integer (43), decimal (32), and finally anySimpleType (24). Each integer step sets
			/// its own minInclusive and maxInclusive facets, such as -128 and 127 for byte.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_byte2 = _altova_tif_xs + 16;
			/// <summary>
			/// date (30) and time (53) are each given a formatter of their own, DateFormatter and
			/// TimeFormatter.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_date = _altova_tif_xs + 17;
			/// <summary>
			/// dateTime (31) is the base of local index 7, and both entries use DateTimeFormatter.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_dateTime = _altova_tif_xs + 18;
			/// <summary>
			/// decimal (32) is the base of local index 12 and of integer (43). Integer adds
			/// fractionDigits 0 and a sign-and-digits pattern on top of it.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_decimal2 = _altova_tif_xs + 19;
			/// <summary>
			/// double (33) and float (35) are both given DoubleFormatter.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_double2 = _altova_tif_xs + 20;
			/// <summary>
			/// duration (34) uses DurationFormatter with a collapse whitespace facet.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_duration = _altova_tif_xs + 21;
			/// <summary>
			/// float (35) is the value type of members 13 and 14, the two GeoLocation attributes.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_float2 = _altova_tif_xs + 22;
			/// <summary>
			/// gDay (36) through gYearMonth (40) each get a formatter named after the type, such as
			/// GDayFormatter for gDay, with collapse whitespace.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_gDay = _altova_tif_xs + 23;
			public static readonly int _altova_ti_xs_altova_gMonth = _altova_tif_xs + 24;
			public static readonly int _altova_ti_xs_altova_gMonthDay = _altova_tif_xs + 25;
			public static readonly int _altova_ti_xs_altova_gYear = _altova_tif_xs + 26;
			public static readonly int _altova_ti_xs_altova_gYearMonth = _altova_tif_xs + 27;
			public static readonly int _altova_ti_xs_altova_hexBinary = _altova_tif_xs + 28;
			/// <summary>
			/// int (42) is based on long (45), with bounds -2147483648 and 2147483647, and is
			/// itself the base of short (51).
			/// </summary>
			public static readonly int _altova_ti_xs_altova_int2 = _altova_tif_xs + 29;
			/// <summary>
			/// integer (43) is the base of long (45), nonNegativeInteger (47) and
			/// nonPositiveInteger (48), and it uses DecimalFormatter rather than IntegerFormatter.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_integer = _altova_tif_xs + 30;
			/// <summary>
			/// language (44) is based on token (54) and adds a pattern facet.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_language = _altova_tif_xs + 31;
			/// <summary>
			/// long (45) is based on integer (43) and holds the 64-bit signed bounds in its facets.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_long2 = _altova_tif_xs + 32;
			/// <summary>
			/// negativeInteger (46) narrows nonPositiveInteger (48) with maxInclusive -1.
			/// positiveInteger (50) narrows nonNegativeInteger (47) with minInclusive 1, and all
			/// four use DecimalFormatter.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_negativeInteger = _altova_tif_xs + 33;
			/// <summary>
			/// nonNegativeInteger (47) is the base of positiveInteger (50) and of unsignedLong
			/// (57), so both the signed and the unsigned families end up at integer (43).
			/// </summary>
			public static readonly int _altova_ti_xs_altova_nonNegativeInteger = _altova_tif_xs + 34;
			public static readonly int _altova_ti_xs_altova_nonPositiveInteger = _altova_tif_xs + 35;
			/// <summary>
			/// normalizedString (49) is the only entry built with WhitespaceType.Replace, and
			/// string (52) is the only one with Preserve.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_normalizedString = _altova_tif_xs + 36;
			public static readonly int _altova_ti_xs_altova_positiveInteger = _altova_tif_xs + 37;
			/// <summary>
			/// short (51) is based on int (42), with bounds -32768 and 32767, and is the base of
			/// byte (29).
			/// </summary>
			public static readonly int _altova_ti_xs_altova_short2 = _altova_tif_xs + 38;
			/// <summary>
			/// string (52) is the base of local indexes 3 to 6 and 8 to 11, and the value type of
			/// members 3, 6 and 18 (Link, Number and LocationType).
			/// </summary>
			public static readonly int _altova_ti_xs_altova_string2 = _altova_tif_xs + 39;
			public static readonly int _altova_ti_xs_altova_time = _altova_tif_xs + 40;
			/// <summary>
			/// token (54) is based on normalizedString (49) and switches whitespace to Collapse. It
			/// is the base of Name, NMTOKEN and language.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_token = _altova_tif_xs + 41;
			/// <summary>
			/// The unsigned chain runs from unsignedByte (55) to unsignedShort (58), unsignedInt
			/// (56), unsignedLong (57), and then nonNegativeInteger (47). Each step has only a
			/// maxInclusive facet, such as 255 for unsignedByte.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_unsignedByte = _altova_tif_xs + 42;
			public static readonly int _altova_ti_xs_altova_unsignedInt = _altova_tif_xs + 43;
			/// <summary>
			/// unsignedLong (57) is the top of the unsigned chain, with maxInclusive
			/// 18446744073709551615.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_unsignedLong = _altova_tif_xs + 44;
			public static readonly int _altova_ti_xs_altova_unsignedShort = _altova_tif_xs + 45;
			/// <summary>
			/// This is the end of the built-in range, one past unsignedShort: 13 + 45 + 1 = 59. It
			/// equals the number of entries in the types array (0 through 58), and the second
			/// namespace entry covers the range from 13 up to but not including 59.
			/// </summary>
			public static readonly int _altova_til_xs     = 59;

			///<summary>
			///Member indexes
			///</summary>
			public static readonly int _altova_mif_altova_EventMilestone2 = 0;
			/// <summary>
			/// Member indexes address the members array in the same way: each type owns the run
			/// from its _altova_mif value up to, but not including, its _altova_mil value. Offset 0
			/// of type index 0 is the AdvancedPercentage attribute, whose value type is local index
			/// 12.
			/// </summary>
			public static readonly int _altova_mi_altova_EventMilestone2_altova_AdvancedPercentage = _altova_mif_altova_EventMilestone2 + 0;
			/// <summary>
			/// Member 1 is the Document element of type index 0, with value type index 2. It is
			/// built with MemberFlags.None and the pair 1, -1, while the attributes use
			/// IsAttribute.
			/// </summary>
			public static readonly int _altova_mi_altova_EventMilestone2_altova_Document = _altova_mif_altova_EventMilestone2 + 1;
			/// <summary>
			/// This is the literal end of type index 0's range: 0 + 2 = 2. The next type's start is
			/// chained to it, but this value itself must be raised by hand if a member is added
			/// here.
			/// </summary>
			public static readonly int _altova_mil_altova_EventMilestone2 = 2;
			/// <summary>
			/// Type index 1 starts where index 0 ends, so its Document member is index 2. That is a
			/// separate entry from member 1 despite the same name, because the owning type and the
			/// pair (0, 1) differ.
			/// </summary>
			public static readonly int _altova_mif_altova_EventMilestone3 = _altova_mil_altova_EventMilestone2;
			public static readonly int _altova_mi_altova_EventMilestone3_altova_Document = _altova_mif_altova_EventMilestone3 + 0;
			/// <summary>
			/// This is the end of type index 1's range: 2 + 1 = 3, written as a literal like the
			/// other ends that follow a non-empty range.
			/// </summary>
			public static readonly int _altova_mil_altova_EventMilestone3 = 3;
			/// <summary>
			/// Type index 2 starts at 3 and holds sixteen members, offsets 0 to 15, each built with
			/// MemberFlags.IsAttribute and an empty namespace string.
			/// </summary>
			public static readonly int _altova_mif_altova_DocumentType = _altova_mil_altova_EventMilestone3;
			/// <summary>
			/// The offset order here must match the members array, so Link at offset 0 is member 3,
			/// typed as xs string (52).
			/// </summary>
			public static readonly int _altova_mi_altova_DocumentType_altova_Link = _altova_mif_altova_DocumentType + 0;
			/// <summary>
			/// Type2 is the member whose local name is Type. It is member 4 and its value type is
			/// local index 3.
			/// </summary>
			public static readonly int _altova_mi_altova_DocumentType_altova_Type2 = _altova_mif_altova_DocumentType + 1;
			/// <summary>
			/// State is member 5, with value type local index 4.
			/// </summary>
			public static readonly int _altova_mi_altova_DocumentType_altova_State = _altova_mif_altova_DocumentType + 2;
			/// <summary>
			/// Number is member 6 and, like Link, uses xs string (52) directly instead of a local
			/// type.
			/// </summary>
			public static readonly int _altova_mi_altova_DocumentType_altova_Number = _altova_mif_altova_DocumentType + 3;
			/// <summary>
			/// Company is member 7 (local type 5), and Country is member 8 (local type 6).
			/// </summary>
			public static readonly int _altova_mi_altova_DocumentType_altova_Company = _altova_mif_altova_DocumentType + 4;
			public static readonly int _altova_mi_altova_DocumentType_altova_Country = _altova_mif_altova_DocumentType + 5;
			/// <summary>
			/// CreationDate is member 9, the only member whose value type is based on dateTime
			/// (local index 7).
			/// </summary>
			public static readonly int _altova_mi_altova_DocumentType_altova_CreationDate = _altova_mif_altova_DocumentType + 6;
			/// <summary>
			/// TypeDocument is member 10, with value type local index 8.
			/// </summary>
			public static readonly int _altova_mi_altova_DocumentType_altova_TypeDocument = _altova_mif_altova_DocumentType + 7;
			/// <summary>
			/// MilestoneCode is member 11. It is the one attribute of type index 2 built with the
			/// pair 0, 1 instead of 1, 1, and its value type is anySimpleType (24) rather than a
			/// string-based local type.
			/// </summary>
			public static readonly int _altova_mi_altova_DocumentType_altova_MilestoneCode = _altova_mif_altova_DocumentType + 8;
			/// <summary>
			/// Description is member 12, with value type local index 9.
			/// </summary>
			public static readonly int _altova_mi_altova_DocumentType_altova_Description = _altova_mif_altova_DocumentType + 9;
			/// <summary>
			/// Longitude (member 13) and Latitude (member 14) both use xs float, index 35, which is
			/// formatted with DoubleFormatter.
			/// </summary>
			public static readonly int _altova_mi_altova_DocumentType_altova_GeoLocationLongitude = _altova_mif_altova_DocumentType + 10;
			public static readonly int _altova_mi_altova_DocumentType_altova_GeoLocationLatitude = _altova_mif_altova_DocumentType + 11;
			/// <summary>
			/// eMail is member 15 with value type local index 10, and Status is member 16 with
			/// local index 11.
			/// </summary>
			public static readonly int _altova_mi_altova_DocumentType_altova_eMail = _altova_mif_altova_DocumentType + 12;
			public static readonly int _altova_mi_altova_DocumentType_altova_Status = _altova_mif_altova_DocumentType + 13;
			/// <summary>
			/// Exception is member 17, the one member typed as xs boolean (28).
			/// </summary>
			public static readonly int _altova_mi_altova_DocumentType_altova_Exception = _altova_mif_altova_DocumentType + 14;
			/// <summary>
			/// LocationType is the last attribute of type index 2: 3 + 15 = 18.
			/// </summary>
			public static readonly int _altova_mi_altova_DocumentType_altova_LocationType = _altova_mif_altova_DocumentType + 15;
			/// <summary>
			/// This is the literal end for type index 2: 3 + 16 = 19. Every later type starts from
			/// here, so this value also fixes where the member owned by anyType lands.
			/// </summary>
			public static readonly int _altova_mil_altova_DocumentType = 19;
			/// <summary>
			/// From here up to the xs anySimpleType fields, each start equals the previous end and
			/// each end equals its own start. That gives empty ranges at 19, so these simple types
			/// own no members.
			/// </summary>
			public static readonly int _altova_mif_altova_TypeType = _altova_mil_altova_DocumentType;
			/// <summary>
			/// Setting the end to the start, rather than to a literal, keeps the range empty and
			/// passes position 19 unchanged to the next type.
			/// </summary>
			public static readonly int _altova_mil_altova_TypeType = _altova_mif_altova_TypeType;
			public static readonly int _altova_mif_altova_StateType = _altova_mil_altova_TypeType;
			public static readonly int _altova_mil_altova_StateType = _altova_mif_altova_StateType;
			public static readonly int _altova_mif_altova_CompanyType = _altova_mil_altova_StateType;
			public static readonly int _altova_mil_altova_CompanyType = _altova_mif_altova_CompanyType;
			/// <summary>
			/// CountryType (type index 6) gets an empty range at 19, like every local string-based
			/// type.
			/// </summary>
			public static readonly int _altova_mif_altova_CountryType = _altova_mil_altova_CompanyType;
			public static readonly int _altova_mil_altova_CountryType = _altova_mif_altova_CountryType;
			/// <summary>
			/// CreationDateType (type index 7) owns no members even though its base differs from
			/// its neighbours'.
			/// </summary>
			public static readonly int _altova_mif_altova_CreationDateType = _altova_mil_altova_CountryType;
			public static readonly int _altova_mil_altova_CreationDateType = _altova_mif_altova_CreationDateType;
			public static readonly int _altova_mif_altova_TypeDocumentType = _altova_mil_altova_CreationDateType;
			public static readonly int _altova_mil_altova_TypeDocumentType = _altova_mif_altova_TypeDocumentType;
			public static readonly int _altova_mif_altova_DescriptionType = _altova_mil_altova_TypeDocumentType;
			public static readonly int _altova_mil_altova_DescriptionType = _altova_mif_altova_DescriptionType;
			public static readonly int _altova_mif_altova_eMailType = _altova_mil_altova_DescriptionType;
			public static readonly int _altova_mil_altova_eMailType = _altova_mif_altova_eMailType;
			public static readonly int _altova_mif_altova_StatusType = _altova_mil_altova_eMailType;
			public static readonly int _altova_mil_altova_StatusType = _altova_mif_altova_StatusType;
			/// <summary>
			/// The last local type, index 12, also ends at 19, so the built-in types start their
			/// member ranges there.
			/// </summary>
			public static readonly int _altova_mif_altova_AdvancedPercentageType = _altova_mil_altova_StatusType;
			public static readonly int _altova_mil_altova_AdvancedPercentageType = _altova_mif_altova_AdvancedPercentageType;
			/// <summary>
			/// The built-in ranges continue the same chain across the boundary between the two
			/// namespaces. Nothing resets the member position at type index 13.
			/// </summary>
			public static readonly int _altova_mif_xs_altova_ENTITIES = _altova_mil_altova_AdvancedPercentageType;
			public static readonly int _altova_mil_xs_altova_ENTITIES = _altova_mif_xs_altova_ENTITIES;
			public static readonly int _altova_mif_xs_altova_ENTITY = _altova_mil_xs_altova_ENTITIES;
			public static readonly int _altova_mil_xs_altova_ENTITY = _altova_mif_xs_altova_ENTITY;
			public static readonly int _altova_mif_xs_altova_ID = _altova_mil_xs_altova_ENTITY;
			public static readonly int _altova_mil_xs_altova_ID = _altova_mif_xs_altova_ID;
			public static readonly int _altova_mif_xs_altova_IDREF = _altova_mil_xs_altova_ID;
			public static readonly int _altova_mil_xs_altova_IDREF = _altova_mif_xs_altova_IDREF;
			public static readonly int _altova_mif_xs_altova_IDREFS = _altova_mil_xs_altova_IDREF;
			public static readonly int _altova_mil_xs_altova_IDREFS = _altova_mif_xs_altova_IDREFS;
			/// <summary>
			/// NCName's range is empty at 19, like those of the other built-in name types.
			/// </summary>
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
			/// <summary>
			/// anySimpleType (24) still has an empty range at 19.
			/// </summary>
			public static readonly int _altova_mif_xs_altova_anySimpleType = _altova_mil_xs_altova_QName;
			public static readonly int _altova_mil_xs_altova_anySimpleType = _altova_mif_xs_altova_anySimpleType;
			/// <summary>
			/// anyType (25) starts at 19, the position left by all the empty ranges before it.
			/// </summary>
			public static readonly int _altova_mif_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType;
			/// <summary>
			/// Offset 0 of anyType is member 19, the last entry of the members array. It is built
			/// with an empty namespace and name, IsAttribute, value type anySimpleType (24) and the
			/// pair 0, -1.
			/// </summary>
			public static readonly int _altova_mi_xs_altova_anyType_altova_unnamed = _altova_mif_xs_altova_anyType + 0;
			/// <summary>
			/// Literal end: 19 + 1 = 20, the length of the members array. If any earlier range
			/// grows, this literal and the position of that member entry must move together.
			/// </summary>
			public static readonly int _altova_mil_xs_altova_anyType = 20;
			/// <summary>
			/// Every later type starts and ends at 20, so these ranges are empty and sit just past
			/// the last member.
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
			/// <summary>
			/// decimal (32) owns no members, at 20.
			/// </summary>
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
			/// <summary>
			/// int (42) owns no members, at 20.
			/// </summary>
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
			/// <summary>
			/// string (52) owns no members, at 20.
			/// </summary>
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
			/// <summary>
			/// The final end is 20, which equals the length of the members array, so no type range
			/// reaches past the array.
			/// </summary>
			public static readonly int _altova_mil_xs_altova_unsignedShort = _altova_mif_xs_altova_unsignedShort;

			///<summary>
			///TypeInfo binder
			///</summary>
			public static InfoBinderInterface binder = new InfoBinder();
			///<summary>
			///Namespace table
			///</summary>
			public static NamespaceInfo[] namespaces = new NamespaceInfo[] { new NamespaceInfo(binder, "", "", _altova_tif, _altova_til), new NamespaceInfo(binder, "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs) };
			///<summary>
			///Type table
			///</summary>
			public static TypeInfo[] types = new TypeInfo[] {
				new TypeInfo( // 0: EventMilestone
				                binder,              _altova_ni,                   "EventMilestone", _altova_ti_xs_altova_anyType,                   _altova_mif_altova_EventMilestone2,                _altova_mil_altova_EventMilestone2,                null, WhitespaceType.Unknown),
				new TypeInfo( // 1: EventMilestone
				                binder,              _altova_ni,                   "EventMilestone", 0,                   _altova_mif_altova_EventMilestone3,                _altova_mil_altova_EventMilestone3,                null, WhitespaceType.Unknown),
				new TypeInfo( // 2:
				                binder,              _altova_ni,                   "", _altova_ti_xs_altova_anyType,                   _altova_mif_altova_DocumentType,                _altova_mil_altova_DocumentType,                null, WhitespaceType.Unknown),
				new TypeInfo( // 3:
				                binder,              _altova_ni,                   "", _altova_ti_xs_altova_string2,                   _altova_mif_altova_TypeType,                _altova_mil_altova_TypeType,                null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 4:
				                binder,              _altova_ni,                   "", _altova_ti_xs_altova_string2,                   _altova_mif_altova_StateType,                _altova_mil_altova_StateType,                null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 5:
				                binder,              _altova_ni,                   "", _altova_ti_xs_altova_string2,                   _altova_mif_altova_CompanyType,                _altova_mil_altova_CompanyType,                null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 6:
				                binder,              _altova_ni,                   "", _altova_ti_xs_altova_string2,                   _altova_mif_altova_CountryType,                _altova_mil_altova_CountryType,                null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 7:
				                binder,              _altova_ni,                   "", _altova_ti_xs_altova_dateTime,                   _altova_mif_altova_CreationDateType,                _altova_mil_altova_CreationDateType,                null, WhitespaceType.Unknown, Altova.Xml.Xs.DateTimeFormatter),
				new TypeInfo( // 8:
				                binder,              _altova_ni,                   "", _altova_ti_xs_altova_string2,                   _altova_mif_altova_TypeDocumentType,                _altova_mil_altova_TypeDocumentType,                null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 9:
				                binder,              _altova_ni,                   "", _altova_ti_xs_altova_string2,                   _altova_mif_altova_DescriptionType,                _altova_mil_altova_DescriptionType,                null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 10:
				                binder,              _altova_ni,                   "", _altova_ti_xs_altova_string2,                   _altova_mif_altova_eMailType,                _altova_mil_altova_eMailType,                null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 11:
				                binder,              _altova_ni,                   "", _altova_ti_xs_altova_string2,                   _altova_mif_altova_StatusType,                _altova_mil_altova_StatusType,                null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 12:
				                binder,              _altova_ni,                   "", _altova_ti_xs_altova_decimal2,                   _altova_mif_altova_AdvancedPercentageType,                _altova_mil_altova_AdvancedPercentageType,                null, WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
				new TypeInfo( // 13: ENTITIES
				                binder, _altova_ni_xs, "ENTITIES", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_ENTITIES, _altova_mil_xs_altova_ENTITIES, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0), new FacetInfo(null, "minLength", "1", 1)}, WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 14: ENTITY
				                binder, _altova_ni_xs, "ENTITY", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ENTITY, _altova_mil_xs_altova_ENTITY,                null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 15: ID
				                binder, _altova_ni_xs, "ID", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ID, _altova_mil_xs_altova_ID,                null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 16: IDREF
				                binder, _altova_ni_xs, "IDREF", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_IDREF, _altova_mil_xs_altova_IDREF,                null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 17: IDREFS
				                binder, _altova_ni_xs, "IDREFS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_IDREFS, _altova_mil_xs_altova_IDREFS, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0), new FacetInfo(null, "minLength", "1", 1)}, WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 18: NCName
				                binder, _altova_ni_xs, "NCName", _altova_ti_xs_altova_Name, _altova_mif_xs_altova_NCName, _altova_mil_xs_altova_NCName, new FacetInfo[] {new FacetInfo(null, "pattern", "[\\i-[:]][\\c-[:]]*", 0)}, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 19: NMTOKEN
				                binder, _altova_ni_xs, "NMTOKEN", _altova_ti_xs_altova_token, _altova_mif_xs_altova_NMTOKEN, _altova_mil_xs_altova_NMTOKEN, new FacetInfo[] {new FacetInfo(null, "pattern", "\\c+", 0)}, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 20: NMTOKENS
				                binder, _altova_ni_xs, "NMTOKENS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NMTOKENS, _altova_mil_xs_altova_NMTOKENS, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0), new FacetInfo(null, "minLength", "1", 1), new FacetInfo(null, "pattern", "\\c+", 0), new FacetInfo(null, "pattern", "\\c+", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 21: NOTATION
				                binder, _altova_ni_xs, "NOTATION", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NOTATION, _altova_mil_xs_altova_NOTATION, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 22: Name
				                binder, _altova_ni_xs, "Name", _altova_ti_xs_altova_token, _altova_mif_xs_altova_Name, _altova_mil_xs_altova_Name, new FacetInfo[] {new FacetInfo(null, "pattern", "\\i\\c*", 0)}, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 23: QName
				                binder, _altova_ni_xs, "QName", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_QName, _altova_mil_xs_altova_QName, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 24: anySimpleType
				                binder, _altova_ni_xs, "anySimpleType", 0, _altova_mif_xs_altova_anySimpleType, _altova_mil_xs_altova_anySimpleType,                null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 25: anyType
				                binder, _altova_ni_xs, "anyType", 0, _altova_mif_xs_altova_anyType, _altova_mil_xs_altova_anyType,                null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 26: anyURI
				                binder, _altova_ni_xs, "anyURI", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_anyURI, _altova_mil_xs_altova_anyURI, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 27: base64Binary
				                binder, _altova_ni_xs, "base64Binary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_base64Binary, _altova_mil_xs_altova_base64Binary, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 28: boolean
				                binder, _altova_ni_xs, "boolean", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_boolean, _altova_mil_xs_altova_boolean, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 29: byte
				                binder, _altova_ni_xs, "byte", _altova_ti_xs_altova_short2, _altova_mif_xs_altova_byte2, _altova_mil_xs_altova_byte2, new FacetInfo[] {new FacetInfo(null, "minInclusive", "-128", 0), new FacetInfo(null, "maxInclusive", "127", 0)}, WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
				new TypeInfo( // 30: date
				                binder, _altova_ni_xs, "date", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_date, _altova_mil_xs_altova_date, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.DateFormatter),
				new TypeInfo( // 31: dateTime
				                binder, _altova_ni_xs, "dateTime", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_dateTime, _altova_mil_xs_altova_dateTime, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.DateTimeFormatter),
				new TypeInfo( // 32: decimal
				                binder, _altova_ni_xs, "decimal", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_decimal2, _altova_mil_xs_altova_decimal2, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter),
				new TypeInfo( // 33: double
				                binder, _altova_ni_xs, "double", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_double2, _altova_mil_xs_altova_double2, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter),
				new TypeInfo( // 34: duration
				                binder, _altova_ni_xs, "duration", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_duration, _altova_mil_xs_altova_duration, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.DurationFormatter),
				new TypeInfo( // 35: float
				                binder, _altova_ni_xs, "float", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_float2, _altova_mil_xs_altova_float2, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter),
				new TypeInfo( // 36: gDay
				                binder, _altova_ni_xs, "gDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gDay, _altova_mil_xs_altova_gDay, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.GDayFormatter),
				new TypeInfo( // 37: gMonth
				                binder, _altova_ni_xs, "gMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonth, _altova_mil_xs_altova_gMonth, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.GMonthFormatter),
				new TypeInfo( // 38: gMonthDay
				                binder, _altova_ni_xs, "gMonthDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonthDay, _altova_mil_xs_altova_gMonthDay, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.GMonthDayFormatter),
				new TypeInfo( // 39: gYear
				                binder, _altova_ni_xs, "gYear", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYear, _altova_mil_xs_altova_gYear, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.GYearFormatter),
				new TypeInfo( // 40: gYearMonth
				                binder, _altova_ni_xs, "gYearMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYearMonth, _altova_mil_xs_altova_gYearMonth, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.GYearMonthFormatter),
				new TypeInfo( // 41: hexBinary
				                binder, _altova_ni_xs, "hexBinary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_hexBinary, _altova_mil_xs_altova_hexBinary, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.HexBinaryFormatter),
				new TypeInfo( // 42: int
				                binder, _altova_ni_xs, "int", _altova_ti_xs_altova_long2, _altova_mif_xs_altova_int2, _altova_mil_xs_altova_int2, new FacetInfo[] {new FacetInfo(null, "minInclusive", "-2147483648", 0), new FacetInfo(null, "maxInclusive", "2147483647", 0)}, WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
				new TypeInfo( // 43: integer
				                binder, _altova_ni_xs, "integer", _altova_ti_xs_altova_decimal2, _altova_mif_xs_altova_integer, _altova_mil_xs_altova_integer, new FacetInfo[] {new FacetInfo(null, "fractionDigits", "0", 0), new FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0)}, WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
				new TypeInfo( // 44: language
				                binder, _altova_ni_xs, "language", _altova_ti_xs_altova_token, _altova_mif_xs_altova_language, _altova_mil_xs_altova_language, new FacetInfo[] {new FacetInfo(null, "pattern", "[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*", 0)}, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 45: long
				                binder, _altova_ni_xs, "long", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_long2, _altova_mil_xs_altova_long2, new FacetInfo[] {new FacetInfo(null, "minInclusive", "-9223372036854775808", 0), new FacetInfo(null, "maxInclusive", "9223372036854775807", 0)}, WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
				new TypeInfo( // 46: negativeInteger
				                binder, _altova_ni_xs, "negativeInteger", _altova_ti_xs_altova_nonPositiveInteger, _altova_mif_xs_altova_negativeInteger, _altova_mil_xs_altova_negativeInteger, new FacetInfo[] {new FacetInfo(null, "maxInclusive", "-1", 0)}, WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
				new TypeInfo( // 47: nonNegativeInteger
				                binder, _altova_ni_xs, "nonNegativeInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonNegativeInteger, _altova_mil_xs_altova_nonNegativeInteger, new FacetInfo[] {new FacetInfo(null, "minInclusive", "0", 0)}, WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
				new TypeInfo( // 48: nonPositiveInteger
				                binder, _altova_ni_xs, "nonPositiveInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonPositiveInteger, _altova_mil_xs_altova_nonPositiveInteger, new FacetInfo[] {new FacetInfo(null, "maxInclusive", "0", 0)}, WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
				new TypeInfo( // 49: normalizedString
				                binder, _altova_ni_xs, "normalizedString", _altova_ti_xs_altova_string2, _altova_mif_xs_altova_normalizedString, _altova_mil_xs_altova_normalizedString, new FacetInfo[] {new FacetInfo(null, "whitespace", "replace", 0)}, WhitespaceType.Replace, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 50: positiveInteger
				                binder, _altova_ni_xs, "positiveInteger", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_positiveInteger, _altova_mil_xs_altova_positiveInteger, new FacetInfo[] {new FacetInfo(null, "minInclusive", "1", 0)}, WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
				new TypeInfo( // 51: short
				                binder, _altova_ni_xs, "short", _altova_ti_xs_altova_int2, _altova_mif_xs_altova_short2, _altova_mil_xs_altova_short2, new FacetInfo[] {new FacetInfo(null, "minInclusive", "-32768", 0), new FacetInfo(null, "maxInclusive", "32767", 0)}, WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
				new TypeInfo( // 52: string
				                binder, _altova_ni_xs, "string", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_string2, _altova_mil_xs_altova_string2, new FacetInfo[] {new FacetInfo(null, "whitespace", "preserve", 0)}, WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 53: time
				                binder, _altova_ni_xs, "time", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_time, _altova_mil_xs_altova_time, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.TimeFormatter),
				new TypeInfo( // 54: token
				                binder, _altova_ni_xs, "token", _altova_ti_xs_altova_normalizedString, _altova_mif_xs_altova_token, _altova_mil_xs_altova_token, new FacetInfo[] {new FacetInfo(null, "whitespace", "collapse", 0)}, WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new TypeInfo( // 55: unsignedByte
				                binder, _altova_ni_xs, "unsignedByte", _altova_ti_xs_altova_unsignedShort, _altova_mif_xs_altova_unsignedByte, _altova_mil_xs_altova_unsignedByte, new FacetInfo[] {new FacetInfo(null, "maxInclusive", "255", 0)}, WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
				new TypeInfo( // 56: unsignedInt
				                binder, _altova_ni_xs, "unsignedInt", _altova_ti_xs_altova_unsignedLong, _altova_mif_xs_altova_unsignedInt, _altova_mil_xs_altova_unsignedInt, new FacetInfo[] {new FacetInfo(null, "maxInclusive", "4294967295", 0)}, WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
				new TypeInfo( // 57: unsignedLong
				                binder, _altova_ni_xs, "unsignedLong", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_unsignedLong, _altova_mil_xs_altova_unsignedLong, new FacetInfo[] {new FacetInfo(null, "maxInclusive", "18446744073709551615", 0)}, WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
				new TypeInfo( // 58: unsignedShort
				                binder, _altova_ni_xs, "unsignedShort", _altova_ti_xs_altova_unsignedInt, _altova_mif_xs_altova_unsignedShort, _altova_mil_xs_altova_unsignedShort, new FacetInfo[] {new FacetInfo(null, "maxInclusive", "65535", 0)}, WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter)
			};
			///<summary>
			///Member table
			///</summary>
			public static MemberInfo[] members = new MemberInfo[] {
				new MemberInfo( // 0: :AdvancedPercentage
				                    binder,             "",             "AdvancedPercentage",             _altova_ti_altova_EventMilestone2,             _altova_ti_altova_AdvancedPercentageType, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo( // 1: :Document
				                    binder,             "",             "Document",             _altova_ti_altova_EventMilestone2,             _altova_ti_altova_DocumentType, MemberFlags.None, 1, -1),
				new MemberInfo( // 2: Document
				                    binder,             "",             "Document",             _altova_ti_altova_EventMilestone3,             _altova_ti_altova_DocumentType, MemberFlags.None, 0, 1),
				new MemberInfo( // 3: :Link
				                    binder,             "",             "Link",             _altova_ti_altova_DocumentType,             _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo( // 4: :Type
				                    binder,             "",             "Type",             _altova_ti_altova_DocumentType,             _altova_ti_altova_TypeType, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo( // 5: :State
				                    binder,             "",             "State",             _altova_ti_altova_DocumentType,             _altova_ti_altova_StateType, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo( // 6: :Number
				                    binder,             "",             "Number",             _altova_ti_altova_DocumentType,             _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo( // 7: :Company
				                    binder,             "",             "Company",             _altova_ti_altova_DocumentType,             _altova_ti_altova_CompanyType, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo( // 8: :Country
				                    binder,             "",             "Country",             _altova_ti_altova_DocumentType,             _altova_ti_altova_CountryType, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo( // 9: :CreationDate
				                    binder,             "",             "CreationDate",             _altova_ti_altova_DocumentType,             _altova_ti_altova_CreationDateType, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo( // 10: :TypeDocument
				                    binder,             "",             "TypeDocument",             _altova_ti_altova_DocumentType,             _altova_ti_altova_TypeDocumentType, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo( // 11: :MilestoneCode
				                    binder,             "",             "MilestoneCode",             _altova_ti_altova_DocumentType,             _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 0, 1),
				new MemberInfo( // 12: :Description
				                    binder,             "",             "Description",             _altova_ti_altova_DocumentType,             _altova_ti_altova_DescriptionType, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo( // 13: :GeoLocationLongitude
				                    binder,             "",             "GeoLocationLongitude",             _altova_ti_altova_DocumentType,             _altova_ti_xs_altova_float2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo( // 14: :GeoLocationLatitude
				                    binder,             "",             "GeoLocationLatitude",             _altova_ti_altova_DocumentType,             _altova_ti_xs_altova_float2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo( // 15: :eMail
				                    binder,             "",             "eMail",             _altova_ti_altova_DocumentType,             _altova_ti_altova_eMailType, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo( // 16: :Status
				                    binder,             "",             "Status",             _altova_ti_altova_DocumentType,             _altova_ti_altova_StatusType, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo( // 17: :Exception
				                    binder,             "",             "Exception",             _altova_ti_altova_DocumentType,             _altova_ti_xs_altova_boolean, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo( // 18: :LocationType
				                    binder,             "",             "LocationType",             _altova_ti_altova_DocumentType,             _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo( // 19: :
				                    binder,             "",             "",             _altova_ti_xs_altova_anyType,             _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 0, -1)
			};
			///<summary>
			///The binder class which contains the TypeInfo
			///</summary>
			public class InfoBinder : InfoBinderInterface
			{

				///<summary>
				///Provides access to the schema's Namespace table.
				///</summary>
				public Altova.TypeInfo.NamespaceInfo[] Namespaces { get { return namespaces; } }

				///<summary>
				///Provides access to the schema's Type table.
				///</summary>
				public Altova.TypeInfo.TypeInfo[] Types { get { return types; } }

				///<summary>
				///Provides access to the schema's Member table.
				///</summary>
				public Altova.TypeInfo.MemberInfo[] Members { get { return members; } }
			} // InfoBinder
		} // EventMilestone_TypeInfo
	} // EventMilestone
}
