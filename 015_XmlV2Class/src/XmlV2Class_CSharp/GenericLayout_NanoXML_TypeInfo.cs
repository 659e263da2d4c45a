/*
 * Describes seven local types and forty-six XML Schema built-in types as tables linked by integer
 * index, together with the attribute and non-attribute members of each. Readonly integers give
 * each namespace, type and member a fixed position. The namespaces, types and members arrays hold
 * one descriptor per position, and descriptors refer to each other only through those integers,
 * such as a type's base type or a member's owner and value type. All descriptors share one
 * InfoBinder, whose properties return the three static arrays. These are static readonly fields
 * rather than const, so C# runs their initializers in textual order: each value must follow any
 * value it reads, and binder must precede the arrays.
 */
using Altova.TypeInfo;
using Altova.Xml;

namespace XmlV2Class.GenericLayout
{
    public partial class GenericLayout_TypeInfo
    {
		/// <summary>
		/// Positions in the namespaces array: entry 0 has an empty URI and prefix, and entry 1 is
		/// the XML Schema namespace. Each types entry starts with one of these two values, and that
		/// value must agree with the type-index range its namespace entry claims.
		/// </summary>
		public static readonly int _altova_ni = 0;
		/// <summary>
		/// The first seven types entries carry _altova_ni and the remaining forty-six carry this
		/// value, matching the two ranges passed to the namespaces array.
		/// </summary>
		public static readonly int _altova_ni_xs = 1;

		/// <summary>
		/// Type indices are positions in the types array, not lookup keys. The array is filled by
		/// order alone, so the entry at position n is the type whose constant equals n. Inserting
		/// or moving an entry without renumbering every later constant shifts all references: a
		/// member declared as int (36) would then point at whatever entry sits at position 36.
		/// </summary>
		public static readonly int _altova_tif = 0;
		/// <summary>
		/// Only the first local type reads _altova_tif. The following local indices are literals,
		/// so a change to _altova_tif would not move them.
		/// </summary>
		public static readonly int _altova_ti_altova_LayoutType = _altova_tif;
		/// <summary>
		/// SerieType at position 1 owns members 2 and 3, and the member SerieType.SerieValues
		/// points at SerieValuesType (6) as its value type.
		/// </summary>
		public static readonly int _altova_ti_altova_SerieType =1;
		/// <summary>
		/// ValuesType at position 2 is the value type of two members, SheetType.Values and
		/// SerieValuesType.Values, and owns the Name and Value attribute entries at member
		/// positions 4 and 5.
		/// </summary>
		public static readonly int _altova_ti_altova_ValuesType =2;
		/// <summary>
		/// The types entry at position 3 is registered under the string "GenericLayout". It is the
		/// one local entry whose base argument is the literal 0 instead of anyType's index. Its
		/// only member, at member position 6, has GenericLayoutType (4) as its value type.
		/// </summary>
		public static readonly int _altova_ti_altova_GenericLayout2 =3;
		/// <summary>
		/// GenericLayoutType, SheetType and SerieValuesType (positions 4 to 6) are registered with
		/// empty name strings, so in this file only their index constants tell them apart.
		/// </summary>
		public static readonly int _altova_ti_altova_GenericLayoutType =4;
		public static readonly int _altova_ti_altova_SheetType =5;
		public static readonly int _altova_ti_altova_SerieValuesType =6;
		/// <summary>
		/// _altova_til is one past the last local type. The first namespace entry receives the pair
		/// 0 and 7, and exactly the entries at positions 0 to 6 carry _altova_ni, so each range
		/// starts inclusive and ends exclusive. The same value opens the schema block, which makes
		/// the two ranges adjacent with no gap.
		/// </summary>
		public static readonly int _altova_til = 7;
		public static readonly int _altova_tif_xs = _altova_til;
		/// <summary>
		/// ENTITIES, IDREFS and NMTOKENS share one shape: base anySimpleType, a collapse whitespace
		/// facet and a minLength facet of "1". The minLength facet is the only one passed a fourth
		/// argument of 1; every other facet passes 0.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_ENTITIES = _altova_tif_xs;
		public static readonly int _altova_ti_xs_altova_ENTITY=8;
		public static readonly int _altova_ti_xs_altova_ID=9;
		public static readonly int _altova_ti_xs_altova_IDREF=10;
		public static readonly int _altova_ti_xs_altova_IDREFS=11;
		/// <summary>
		/// NCName derives from Name (16), which derives from token (48). ENTITY, ID and IDREF take
		/// NCName as their base and pass null facets, so they add no restriction of their own.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_NCName=12;
		public static readonly int _altova_ti_xs_altova_NMTOKEN=13;
		public static readonly int _altova_ti_xs_altova_NMTOKENS=14;
		public static readonly int _altova_ti_xs_altova_NOTATION=15;
		public static readonly int _altova_ti_xs_altova_Name=16;
		public static readonly int _altova_ti_xs_altova_QName=17;
		/// <summary>
		/// anySimpleType and anyType both pass 0 as their base argument, and they end every base
		/// chain in this table. Most schema entries name anySimpleType (18) as their base directly.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_anySimpleType=18;
		/// <summary>
		/// Six of the seven local types name anyType as their base; GenericLayout is the exception.
		/// anyType is also the only schema type that owns a member.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_anyType=19;
		public static readonly int _altova_ti_xs_altova_anyURI=20;
		public static readonly int _altova_ti_xs_altova_base64Binary=21;
		/// <summary>
		/// integer takes decimal (26) as its base and adds a fractionDigits facet of "0" plus a
		/// sign-and-digits pattern. It keeps DecimalFormatter, while long, int, short and byte
		/// below it switch to IntegerFormatter.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_boolean=22;
		/// <summary>
		/// Here and for decimal2, double2, float2, int2, long2, short2 and string2, the constant
		/// name carries a 2 while the registered string does not. The string in the types entry is
		/// the stored name. As an example, byte's base chain runs short (45), int (36), long (39),
		/// integer (37), decimal (26), then anySimpleType (18), whose base argument is 0.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_byte2=23;
		public static readonly int _altova_ti_xs_altova_date=24;
		public static readonly int _altova_ti_xs_altova_dateTime=25;
		public static readonly int _altova_ti_xs_altova_decimal2=26;
		public static readonly int _altova_ti_xs_altova_double2=27;
		public static readonly int _altova_ti_xs_altova_duration=28;
		/// <summary>
		/// float is registered with DoubleFormatter, the same formatter as double (27), and differs
		/// from it in this table only by name and index.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_float2=29;
		public static readonly int _altova_ti_xs_altova_gDay=30;
		public static readonly int _altova_ti_xs_altova_gMonth=31;
		public static readonly int _altova_ti_xs_altova_gMonthDay=32;
		public static readonly int _altova_ti_xs_altova_gYear=33;
		public static readonly int _altova_ti_xs_altova_gYearMonth=34;
		public static readonly int _altova_ti_xs_altova_hexBinary=35;
		/// <summary>
		/// int is bounded by minInclusive "-2147483648" and maxInclusive "2147483647" and derives
		/// from long (39). short (45) narrows this to -32768 through 32767, and byte (23) narrows
		/// short to -128 through 127.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_int2=36;
		public static readonly int _altova_ti_xs_altova_integer=37;
		public static readonly int _altova_ti_xs_altova_language=38;
		public static readonly int _altova_ti_xs_altova_long2=39;
		/// <summary>
		/// negativeInteger adds maxInclusive "-1" on top of nonPositiveInteger (42), which has
		/// maxInclusive "0". In the same way, positiveInteger (44) adds minInclusive "1" on top of
		/// nonNegativeInteger (41), which has minInclusive "0". All four keep DecimalFormatter.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_negativeInteger=40;
		public static readonly int _altova_ti_xs_altova_nonNegativeInteger=41;
		public static readonly int _altova_ti_xs_altova_nonPositiveInteger=42;
		/// <summary>
		/// normalizedString is the one entry using WhitespaceType.Replace. token (48) derives from
		/// it and switches to Collapse, and Name, NMTOKEN and language in turn derive from token.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_normalizedString=43;
		public static readonly int _altova_ti_xs_altova_positiveInteger=44;
		public static readonly int _altova_ti_xs_altova_short2=45;
		/// <summary>
		/// string derives directly from anySimpleType and is the only entry using
		/// WhitespaceType.Preserve. It is the value type of every Name attribute among the local
		/// members.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_string2=46;
		public static readonly int _altova_ti_xs_altova_time=47;
		public static readonly int _altova_ti_xs_altova_token=48;
		/// <summary>
		/// The unsigned types form their own chain: unsignedByte, then unsignedShort (52),
		/// unsignedInt (50), unsignedLong (51), then nonNegativeInteger (41). Each adds only a
		/// maxInclusive facet and uses IntegerFormatter.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_unsignedByte=49;
		public static readonly int _altova_ti_xs_altova_unsignedInt=50;
		public static readonly int _altova_ti_xs_altova_unsignedLong=51;
		public static readonly int _altova_ti_xs_altova_unsignedShort=52;
		/// <summary>
		/// 53 is one past unsignedShort at 52 and equals the number of entries in the types array.
		/// Adding a schema type means raising this value and appending the entry at that position.
		/// </summary>
		public static readonly int _altova_til_xs = 53;


		/// <summary>
		/// Member indices work like type indices. Each type owns a run of consecutive members
		/// positions, bounded by its mif value (inclusive) and mil value (exclusive). Each type's
		/// mif is set from the previous type's mil, so the runs tile the members array in type
		/// order. For example, LayoutType owns positions 0 and 1, Name and Sheet.
		/// </summary>
		public static readonly int _altova_mif_altova_LayoutType = 0;
		public static readonly int _altova_mi_altova_LayoutType_altova_Name = _altova_mif_altova_LayoutType;
		public static readonly int _altova_mi_altova_LayoutType_altova_Sheet =1;
		/// <summary>
		/// This literal 2 must equal the first LayoutType member index plus LayoutType's member
		/// count. The later member indices and run ends are also literals, so adding a member here
		/// means raising every literal after it as well.
		/// </summary>
		public static readonly int _altova_mil_altova_LayoutType = 2;
		public static readonly int _altova_mif_altova_SerieType = _altova_mil_altova_LayoutType;
		public static readonly int _altova_mi_altova_SerieType_altova_Number = _altova_mif_altova_SerieType;
		/// <summary>
		/// SerieType owns positions 2 and 3, so its run ends at 4. Number at position 2 is an int
		/// attribute, and SerieValues at position 3 has SerieValuesType as its value type.
		/// </summary>
		public static readonly int _altova_mi_altova_SerieType_altova_SerieValues =3;
		public static readonly int _altova_mil_altova_SerieType = 4;
		public static readonly int _altova_mif_altova_ValuesType = _altova_mil_altova_SerieType;
		public static readonly int _altova_mi_altova_ValuesType_altova_Name = _altova_mif_altova_ValuesType;
		/// <summary>
		/// The member at position 5 is registered as "Value", with anySimpleType (18) as its value
		/// type and the IsAttribute flag.
		/// </summary>
		public static readonly int _altova_mi_altova_ValuesType_altova_Value2 =5;
		public static readonly int _altova_mil_altova_ValuesType = 6;
		public static readonly int _altova_mif_altova_GenericLayout2 = _altova_mil_altova_ValuesType;
		public static readonly int _altova_mi_altova_GenericLayout2_altova_GenericLayout3 = _altova_mif_altova_GenericLayout2;
		/// <summary>
		/// GenericLayout2 owns the single position 6, so its run ends at 7.
		/// </summary>
		public static readonly int _altova_mil_altova_GenericLayout2 = 7;
		public static readonly int _altova_mif_altova_GenericLayoutType = _altova_mil_altova_GenericLayout2;
		/// <summary>
		/// GenericLayoutType owns only position 7, the Layout member, whose value type is
		/// LayoutType (0).
		/// </summary>
		public static readonly int _altova_mi_altova_GenericLayoutType_altova_Layout = _altova_mif_altova_GenericLayoutType;
		public static readonly int _altova_mil_altova_GenericLayoutType = 8;
		public static readonly int _altova_mif_altova_SheetType = _altova_mil_altova_GenericLayoutType;
		public static readonly int _altova_mi_altova_SheetType_altova_Name = _altova_mif_altova_SheetType;
		public static readonly int _altova_mi_altova_SheetType_altova_Values =9;
		/// <summary>
		/// SheetType owns positions 8 to 10: the Name attribute, then Values and Serie. All three
		/// members entries name SheetType (5) as owner.
		/// </summary>
		public static readonly int _altova_mi_altova_SheetType_altova_Serie =10;
		public static readonly int _altova_mil_altova_SheetType = 11;
		public static readonly int _altova_mif_altova_SerieValuesType = _altova_mil_altova_SheetType;
		public static readonly int _altova_mi_altova_SerieValuesType_altova_Item = _altova_mif_altova_SerieValuesType;
		/// <summary>
		/// SerieValuesType owns positions 11 and 12, the int attribute Item and Values, and ends
		/// the local runs at 13.
		/// </summary>
		public static readonly int _altova_mi_altova_SerieValuesType_altova_Values =12;
		public static readonly int _altova_mil_altova_SerieValuesType = 13;
		/// <summary>
		/// From here on, each schema type without members gets a run start equal to its run end, an
		/// empty run, and passes that end to the next type. So ENTITIES through anySimpleType all
		/// sit at 13, and every later empty run sits at 14.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_ENTITIES = _altova_mil_altova_SerieValuesType;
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
		public static readonly int _altova_mi_xs_altova_anyType_altova_unnamed = _altova_mif_xs_altova_anyType;
		/// <summary>
		/// anyType's run covers the single position 13, the unnamed attribute entry at the end of
		/// members. 14 is the length of the members array, and it is the value every run start and
		/// run end below resolves to.
		/// </summary>
		public static readonly int _altova_mil_xs_altova_anyType = 14;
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

		/// <summary>
		/// binder must be initialized before namespaces, types and members, because initializers
		/// run in textual order and every descriptor is constructed with it. Declared below the
		/// arrays, binder would still be null when they are built. It is a plain static field, so
		/// assigning another binder later would not reach descriptors already built.
		/// </summary>
		public static InfoBinderInterface binder = new InfoBinder();

		/// <summary>
		/// Each entry receives the binder, a URI, a prefix and its type-index range. Position in
		/// this array must match _altova_ni and _altova_ni_xs, since types entries name their
		/// namespace by those values.
		/// </summary>
		public static NamespaceInfo[] namespaces = 
		{
			new NamespaceInfo(binder, "", "", _altova_tif, _altova_til),
			new NamespaceInfo(binder, "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs)
		};

		/// <summary>
		/// Arguments per entry: binder, namespace index, registered name, base-type index, member
		/// run start and end, a facet array or null, a whitespace mode and, for schema types only,
		/// a formatter. Where a whitespace facet is listed, the mode matches it; where none is, the
		/// mode is Unknown. Entry order must follow the index constants exactly.
		/// </summary>
		public static Altova.TypeInfo.TypeInfo[] types = {
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "LayoutType", _altova_ti_xs_altova_anyType, _altova_mif_altova_LayoutType, _altova_mil_altova_LayoutType, null, WhitespaceType.Unknown),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "SerieType", _altova_ti_xs_altova_anyType, _altova_mif_altova_SerieType, _altova_mil_altova_SerieType, null, WhitespaceType.Unknown),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ValuesType", _altova_ti_xs_altova_anyType, _altova_mif_altova_ValuesType, _altova_mil_altova_ValuesType, null, WhitespaceType.Unknown),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "GenericLayout", 0, _altova_mif_altova_GenericLayout2, _altova_mil_altova_GenericLayout2, null, WhitespaceType.Unknown),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_GenericLayoutType, _altova_mil_altova_GenericLayoutType, null, WhitespaceType.Unknown),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_SheetType, _altova_mil_altova_SheetType, null, WhitespaceType.Unknown),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_SerieValuesType, _altova_mil_altova_SerieValuesType, null, WhitespaceType.Unknown),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ENTITIES", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_ENTITIES, _altova_mil_xs_altova_ENTITIES, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0), new FacetInfo(null, "minLength", "1", 1) }, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ENTITY", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ENTITY, _altova_mil_xs_altova_ENTITY, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ID", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ID, _altova_mil_xs_altova_ID, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "IDREF", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_IDREF, _altova_mil_xs_altova_IDREF, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "IDREFS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_IDREFS, _altova_mil_xs_altova_IDREFS, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0), new FacetInfo(null, "minLength", "1", 1) }, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NCName", _altova_ti_xs_altova_Name, _altova_mif_xs_altova_NCName, _altova_mil_xs_altova_NCName, new FacetInfo[] { new FacetInfo(null, "pattern", "[\\i-[:]][\\c-[:]]*", 0) }, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NMTOKEN", _altova_ti_xs_altova_token, _altova_mif_xs_altova_NMTOKEN, _altova_mil_xs_altova_NMTOKEN, new FacetInfo[] { new FacetInfo(null, "pattern", "\\c+", 0) }, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NMTOKENS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NMTOKENS, _altova_mil_xs_altova_NMTOKENS, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0), new FacetInfo(null, "minLength", "1", 1), new FacetInfo(null, "pattern", "\\c+", 0), new FacetInfo(null, "pattern", "\\c+", 0) }, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NOTATION", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NOTATION, _altova_mil_xs_altova_NOTATION, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0) }, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "Name", _altova_ti_xs_altova_token, _altova_mif_xs_altova_Name, _altova_mil_xs_altova_Name, new FacetInfo[] { new FacetInfo(null, "pattern", "\\i\\c*", 0) }, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "QName", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_QName, _altova_mil_xs_altova_QName, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0) }, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "anySimpleType", 0, _altova_mif_xs_altova_anySimpleType, _altova_mil_xs_altova_anySimpleType, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "anyType", 0, _altova_mif_xs_altova_anyType, _altova_mil_xs_altova_anyType, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "anyURI", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_anyURI, _altova_mil_xs_altova_anyURI, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0) }, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "base64Binary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_base64Binary, _altova_mil_xs_altova_base64Binary, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0) }, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "boolean", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_boolean, _altova_mil_xs_altova_boolean, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0) }, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "byte", _altova_ti_xs_altova_short2, _altova_mif_xs_altova_byte2, _altova_mil_xs_altova_byte2, new FacetInfo[] { new FacetInfo(null, "minInclusive", "-128", 0), new FacetInfo(null, "maxInclusive", "127", 0) }, WhitespaceType.Unknown, Xs.IntegerFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "date", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_date, _altova_mil_xs_altova_date, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0) }, WhitespaceType.Collapse, Xs.DateFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "dateTime", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_dateTime, _altova_mil_xs_altova_dateTime, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0) }, WhitespaceType.Collapse, Xs.DateTimeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "decimal", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_decimal2, _altova_mil_xs_altova_decimal2, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0) }, WhitespaceType.Collapse, Xs.DecimalFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "double", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_double2, _altova_mil_xs_altova_double2, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0) }, WhitespaceType.Collapse, Xs.DoubleFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "duration", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_duration, _altova_mil_xs_altova_duration, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0) }, WhitespaceType.Collapse, Xs.DurationFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "float", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_float2, _altova_mil_xs_altova_float2, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0) }, WhitespaceType.Collapse, Xs.DoubleFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gDay, _altova_mil_xs_altova_gDay, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0) }, WhitespaceType.Collapse, Xs.GDayFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonth, _altova_mil_xs_altova_gMonth, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0) }, WhitespaceType.Collapse, Xs.GMonthFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gMonthDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonthDay, _altova_mil_xs_altova_gMonthDay, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0) }, WhitespaceType.Collapse, Xs.GMonthDayFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gYear", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYear, _altova_mil_xs_altova_gYear, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0) }, WhitespaceType.Collapse, Xs.GYearFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gYearMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYearMonth, _altova_mil_xs_altova_gYearMonth, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0) }, WhitespaceType.Collapse, Xs.GYearMonthFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "hexBinary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_hexBinary, _altova_mil_xs_altova_hexBinary, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0) }, WhitespaceType.Collapse, Xs.HexBinaryFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "int", _altova_ti_xs_altova_long2, _altova_mif_xs_altova_int2, _altova_mil_xs_altova_int2, new FacetInfo[] { new FacetInfo(null, "minInclusive", "-2147483648", 0), new FacetInfo(null, "maxInclusive", "2147483647", 0) }, WhitespaceType.Unknown, Xs.IntegerFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "integer", _altova_ti_xs_altova_decimal2, _altova_mif_xs_altova_integer, _altova_mil_xs_altova_integer, new FacetInfo[] { new FacetInfo(null, "fractionDigits", "0", 0), new FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0) }, WhitespaceType.Unknown, Xs.DecimalFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "language", _altova_ti_xs_altova_token, _altova_mif_xs_altova_language, _altova_mil_xs_altova_language, new FacetInfo[] { new FacetInfo(null, "pattern", "[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*", 0) }, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "long", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_long2, _altova_mil_xs_altova_long2, new FacetInfo[] { new FacetInfo(null, "minInclusive", "-9223372036854775808", 0), new FacetInfo(null, "maxInclusive", "9223372036854775807", 0) }, WhitespaceType.Unknown, Xs.IntegerFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "negativeInteger", _altova_ti_xs_altova_nonPositiveInteger, _altova_mif_xs_altova_negativeInteger, _altova_mil_xs_altova_negativeInteger, new FacetInfo[] { new FacetInfo(null, "maxInclusive", "-1", 0) }, WhitespaceType.Unknown, Xs.DecimalFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "nonNegativeInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonNegativeInteger, _altova_mil_xs_altova_nonNegativeInteger, new FacetInfo[] { new FacetInfo(null, "minInclusive", "0", 0) }, WhitespaceType.Unknown, Xs.DecimalFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "nonPositiveInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonPositiveInteger, _altova_mil_xs_altova_nonPositiveInteger, new FacetInfo[] { new FacetInfo(null, "maxInclusive", "0", 0) }, WhitespaceType.Unknown, Xs.DecimalFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "normalizedString", _altova_ti_xs_altova_string2, _altova_mif_xs_altova_normalizedString, _altova_mil_xs_altova_normalizedString, new FacetInfo[] { new FacetInfo(null, "whitespace", "replace", 0) }, WhitespaceType.Replace, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "positiveInteger", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_positiveInteger, _altova_mil_xs_altova_positiveInteger, new FacetInfo[] { new FacetInfo(null, "minInclusive", "1", 0) }, WhitespaceType.Unknown, Xs.DecimalFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "short", _altova_ti_xs_altova_int2, _altova_mif_xs_altova_short2, _altova_mil_xs_altova_short2, new FacetInfo[] { new FacetInfo(null, "minInclusive", "-32768", 0), new FacetInfo(null, "maxInclusive", "32767", 0) }, WhitespaceType.Unknown, Xs.IntegerFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "string", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_string2, _altova_mil_xs_altova_string2, new FacetInfo[] { new FacetInfo(null, "whitespace", "preserve", 0) }, WhitespaceType.Preserve, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "time", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_time, _altova_mil_xs_altova_time, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0) }, WhitespaceType.Collapse, Xs.TimeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "token", _altova_ti_xs_altova_normalizedString, _altova_mif_xs_altova_token, _altova_mil_xs_altova_token, new FacetInfo[] { new FacetInfo(null, "whitespace", "collapse", 0) }, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedByte", _altova_ti_xs_altova_unsignedShort, _altova_mif_xs_altova_unsignedByte, _altova_mil_xs_altova_unsignedByte, new FacetInfo[] { new FacetInfo(null, "maxInclusive", "255", 0) }, WhitespaceType.Unknown, Xs.IntegerFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedInt", _altova_ti_xs_altova_unsignedLong, _altova_mif_xs_altova_unsignedInt, _altova_mil_xs_altova_unsignedInt, new FacetInfo[] { new FacetInfo(null, "maxInclusive", "4294967295", 0) }, WhitespaceType.Unknown, Xs.IntegerFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedLong", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_unsignedLong, _altova_mil_xs_altova_unsignedLong, new FacetInfo[] { new FacetInfo(null, "maxInclusive", "18446744073709551615", 0) }, WhitespaceType.Unknown, Xs.IntegerFormatter),
			new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedShort", _altova_ti_xs_altova_unsignedInt, _altova_mif_xs_altova_unsignedShort, _altova_mil_xs_altova_unsignedShort, new FacetInfo[] { new FacetInfo(null, "maxInclusive", "65535", 0) }, WhitespaceType.Unknown, Xs.IntegerFormatter),
		};


		/// <summary>
		/// Arguments per entry: binder, an empty string, member name, owning type index, value type
		/// index, flags, then two integers. Entries are grouped by owner in run order, since a run
		/// covers consecutive positions only. Attribute members of local types all end in 1, 1; the
		/// GenericLayout member ends in 0, 1; the other non-attribute members end in a -1 preceded
		/// by 1 or 0.
		/// </summary>
		public static Altova.TypeInfo.MemberInfo[] members = {
			// altova_GenericLayout.LayoutType
			new MemberInfo(binder, "", "Name", _altova_ti_altova_LayoutType, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1 ),

			new MemberInfo(binder, "", "Sheet", _altova_ti_altova_LayoutType, _altova_ti_altova_SheetType, MemberFlags.None, 1, -1 ),

			// altova_GenericLayout.SerieType
			new MemberInfo(binder, "", "Number", _altova_ti_altova_SerieType, _altova_ti_xs_altova_int2, MemberFlags.IsAttribute, 1, 1 ),

			new MemberInfo(binder, "", "SerieValues", _altova_ti_altova_SerieType, _altova_ti_altova_SerieValuesType, MemberFlags.None, 1, -1 ),

			// altova_GenericLayout.ValuesType
			new MemberInfo(binder, "", "Name", _altova_ti_altova_ValuesType, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1 ),

			new MemberInfo(binder, "", "Value", _altova_ti_altova_ValuesType, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 1, 1 ),

			// altova_GenericLayout.GenericLayout2
			new MemberInfo(binder, "", "GenericLayout", _altova_ti_altova_GenericLayout2, _altova_ti_altova_GenericLayoutType, MemberFlags.None, 0, 1),

			// altova_GenericLayout.GenericLayoutType
			new MemberInfo(binder, "", "Layout", _altova_ti_altova_GenericLayoutType, _altova_ti_altova_LayoutType, MemberFlags.None, 1, -1 ),

			// altova_GenericLayout.SheetType
			new MemberInfo(binder, "", "Name", _altova_ti_altova_SheetType, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1 ),

			new MemberInfo(binder, "", "Values", _altova_ti_altova_SheetType, _altova_ti_altova_ValuesType, MemberFlags.None, 0, -1 ),

			new MemberInfo(binder, "", "Serie", _altova_ti_altova_SheetType, _altova_ti_altova_SerieType, MemberFlags.None, 0, -1 ),

			// altova_GenericLayout.SerieValuesType
			new MemberInfo(binder, "", "Item", _altova_ti_altova_SerieValuesType, _altova_ti_xs_altova_int2, MemberFlags.IsAttribute, 1, 1 ),

			new MemberInfo(binder, "", "Values", _altova_ti_altova_SerieValuesType, _altova_ti_altova_ValuesType, MemberFlags.None, 1, -1 ),

			// xs.anyType
			new MemberInfo(binder, "", "", _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 0, -1 ),
		};

		/// <summary>
		/// The binder holds no state of its own: its properties return the class's static arrays,
		/// so any instance exposes the same tables.
		/// </summary>
		public class InfoBinder : InfoBinderInterface
		{
			/// <summary>
			/// Reads the static field on every call rather than keeping a copy, which is why a
			/// binder created before the arrays still sees them. It returns the array reference
			/// itself, so a caller writing into it changes what every descriptor's binder returns.
			/// </summary>
			public NamespaceInfo[] Namespaces { get { return namespaces; } }
			/// <summary>
			/// Returns the 53-entry types array, indexed by the type constants.
			/// </summary>
			public Altova.TypeInfo.TypeInfo[] Types { get { return types; } }
			/// <summary>
			/// Returns the 14-entry members array, indexed by the member constants and sliced per
			/// type by each run start and end.
			/// </summary>
			public MemberInfo[] Members { get { return members; } }
		}
    }
}
