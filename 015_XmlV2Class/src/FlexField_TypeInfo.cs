/*
 * Describes a small XML schema and the built-in XML Schema simple types as flat tables linked by
 * integer index, which a type-info library can walk at run time. The integer constants fix the
 * position of each namespace, type and member. The namespaces array maps each namespace to a
 * contiguous range of types. Each TypeInfo names its namespace, its base type and a contiguous
 * range of members, and each MemberInfo points back to its owning type and on to its value type.
 * The nested InfoBinder exposes these three static arrays, and every table entry receives that one
 * binder.
 */
namespace XmlV2Class.FlexField {
	using Altova.TypeInfo;
	
	public partial class FlexField_TypeInfo {
		/// <summary>
		/// These are positions in the namespaces array: 0 is the schema's own namespace, with an
		/// empty URI, and 1 is the XML Schema namespace. Each TypeInfo's second argument is one of
		/// these two values.
		/// </summary>
		public static readonly int _altova_ni = 0;
		public static readonly int _altova_ni_xs = 1;
		/// <summary>
		/// Type indices for the empty namespace start at 0, so FlexField2 through ResourceType are
		/// 0 to 3. They must equal their positions in the types array; an entry out of step with
		/// its constant would be read as a different type.
		/// </summary>
		public static readonly int _altova_tif = 0;
		public static readonly int _altova_ti_altova_FlexField2 = _altova_tif + 0;
		public static readonly int _altova_ti_altova_FlexField3 = _altova_tif + 1;
		public static readonly int _altova_ti_altova_FlexFieldsType = _altova_tif + 2;
		/// <summary>
		/// ResourceType (3) is the only local type whose entry passes a formatter, and its base is
		/// stringType (50) rather than anyType.
		/// </summary>
		public static readonly int _altova_ti_altova_ResourceType = _altova_tif + 3;
		/// <summary>
		/// One past the last local type: 0 + 4 = 4. It closes the local namespace's range [0, 4)
		/// and also opens the xs range, so the two namespaces occupy adjacent, non-overlapping
		/// slices of the types array.
		/// </summary>
		public static readonly int _altova_til = _altova_tif + 4;
		public static readonly int _altova_tif_xs = _altova_til + 0;
		/// <summary>
		/// Each xs offset equals the entry's position in the types array after the four local
		/// entries; for example ENTITIES is 4 + 0 = 4 and string2 is 4 + 39 = 43. Adding or
		/// removing a type means renumbering every later offset and moving the array entry with it.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_ENTITIES = _altova_tif_xs+0;
		public static readonly int _altova_ti_xs_altova_ENTITY = _altova_tif_xs + 1;
		public static readonly int _altova_ti_xs_altova_ID = _altova_tif_xs + 2;
		public static readonly int _altova_ti_xs_altova_IDREF = _altova_tif_xs + 3;
		public static readonly int _altova_ti_xs_altova_IDREFS = _altova_tif_xs + 4;
		/// <summary>
		/// NCName (9) derives from Name (13), which derives from token (45), then normalizedString
		/// (40), then string2 (43). ENTITY, ID and IDREF (5, 6, 7) all name NCName as their base.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_NCName = _altova_tif_xs + 5;
		public static readonly int _altova_ti_xs_altova_NMTOKEN = _altova_tif_xs + 6;
		public static readonly int _altova_ti_xs_altova_NMTOKENS = _altova_tif_xs + 7;
		public static readonly int _altova_ti_xs_altova_NOTATION = _altova_tif_xs + 8;
		public static readonly int _altova_ti_xs_altova_Name = _altova_tif_xs + 9;
		public static readonly int _altova_ti_xs_altova_QName = _altova_tif_xs + 10;
		/// <summary>
		/// anySimpleType (15) and anyType (16) are the common bases: 22 of the 47 xs entries name
		/// 15, while FlexField2 and FlexFieldsType name 16.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_anySimpleType = _altova_tif_xs + 11;
		public static readonly int _altova_ti_xs_altova_anyType = _altova_tif_xs + 12;
		public static readonly int _altova_ti_xs_altova_anyURI = _altova_tif_xs + 13;
		public static readonly int _altova_ti_xs_altova_base64Binary = _altova_tif_xs + 14;
		public static readonly int _altova_ti_xs_altova_boolean = _altova_tif_xs + 15;
		/// <summary>
		/// byte2 is 4 + 16 = 20. Its entry names short2 (4 + 38 = 42) as base, which names int2
		/// (33), which names long2 (36), then integer (34), then decimal2 (23), so a base chain is
		/// followed purely by index. Each step narrows the minInclusive/maxInclusive pair, from
		/// -128..127 up to the 64-bit limits.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_byte2 = _altova_tif_xs + 16;
		public static readonly int _altova_ti_xs_altova_date = _altova_tif_xs + 17;
		public static readonly int _altova_ti_xs_altova_dateTime = _altova_tif_xs + 18;
		public static readonly int _altova_ti_xs_altova_decimal2 = _altova_tif_xs + 19;
		public static readonly int _altova_ti_xs_altova_double2 = _altova_tif_xs + 20;
		public static readonly int _altova_ti_xs_altova_duration = _altova_tif_xs + 21;
		public static readonly int _altova_ti_xs_altova_float2 = _altova_tif_xs + 22;
		public static readonly int _altova_ti_xs_altova_gDay = _altova_tif_xs + 23;
		public static readonly int _altova_ti_xs_altova_gMonth = _altova_tif_xs + 24;
		public static readonly int _altova_ti_xs_altova_gMonthDay = _altova_tif_xs + 25;
		public static readonly int _altova_ti_xs_altova_gYear = _altova_tif_xs + 26;
		public static readonly int _altova_ti_xs_altova_gYearMonth = _altova_tif_xs + 27;
		public static readonly int _altova_ti_xs_altova_hexBinary = _altova_tif_xs + 28;
		public static readonly int _altova_ti_xs_altova_int2 = _altova_tif_xs + 29;
		/// <summary>
		/// integer is 4 + 30 = 34. Its entry uses DecimalFormatter, as do negativeInteger,
		/// nonNegativeInteger, nonPositiveInteger and positiveInteger, while byte, short, int, long
		/// and the unsigned kinds use IntegerFormatter.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_integer = _altova_tif_xs + 30;
		public static readonly int _altova_ti_xs_altova_language = _altova_tif_xs + 31;
		public static readonly int _altova_ti_xs_altova_long2 = _altova_tif_xs + 32;
		public static readonly int _altova_ti_xs_altova_negativeInteger = _altova_tif_xs + 33;
		public static readonly int _altova_ti_xs_altova_nonNegativeInteger = _altova_tif_xs + 34;
		public static readonly int _altova_ti_xs_altova_nonPositiveInteger = _altova_tif_xs + 35;
		public static readonly int _altova_ti_xs_altova_normalizedString = _altova_tif_xs + 36;
		public static readonly int _altova_ti_xs_altova_positiveInteger = _altova_tif_xs + 37;
		public static readonly int _altova_ti_xs_altova_short2 = _altova_tif_xs + 38;
		/// <summary>
		/// string2 (43) is the value type of the unnamed members of ResourceType and stringType. It
		/// also starts the chain string2, normalizedString (40), token (45); their entries
		/// preserve, replace and collapse whitespace respectively.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_string2 = _altova_tif_xs + 39;
		public static readonly int _altova_ti_xs_altova_time = _altova_tif_xs + 40;
		public static readonly int _altova_ti_xs_altova_token = _altova_tif_xs + 41;
		/// <summary>
		/// unsignedByte (46) has base unsignedShort (49), then unsignedInt (47), unsignedLong (48)
		/// and nonNegativeInteger (38), so base links do not follow array order. Each unsigned
		/// level adds only a maxInclusive facet: 255, 65535, 4294967295, 18446744073709551615.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_unsignedByte = _altova_tif_xs + 42;
		public static readonly int _altova_ti_xs_altova_unsignedInt = _altova_tif_xs + 43;
		public static readonly int _altova_ti_xs_altova_unsignedLong = _altova_tif_xs + 44;
		public static readonly int _altova_ti_xs_altova_unsignedShort = _altova_tif_xs + 45;
		/// <summary>
		/// stringType is 4 + 46 = 50, the last entry. Its TypeInfo has an empty name, and
		/// ResourceType uses it as base.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_stringType = _altova_tif_xs + 46;
		/// <summary>
		/// 4 + 47 = 51, one past stringType and equal to the length of the types array; it closes
		/// the xs namespace range [4, 51).
		/// </summary>
		public static readonly int _altova_til_xs = _altova_tif_xs + 47;
		/// <summary>
		/// Member indices form a second numbering into the members array, independent of the type
		/// indices. Each type has a start constant (the _mif_ fields) and an end constant (the
		/// _mil_ fields). FlexField2 owns members 0, 1 and 2 (Class, FieldName, Resource), and its
		/// end is 0 + 3 = 3. That end is exclusive, because member 3 already belongs to FlexField3.
		/// </summary>
		public static readonly int _altova_mif_altova_FlexField2 = 0;
		public static readonly int _altova_mi_altova_FlexField2_altova_Class2 = _altova_mif_altova_FlexField2 + 0;
		public static readonly int _altova_mi_altova_FlexField2_altova_FieldName = _altova_mif_altova_FlexField2 + 1;
		public static readonly int _altova_mi_altova_FlexField2_altova_Resource = _altova_mif_altova_FlexField2 + 2;
		public static readonly int _altova_mil_altova_FlexField2 = _altova_mif_altova_FlexField2 + 3;
		/// <summary>
		/// Each type's range starts at the previous type's end, so the ranges tile the members
		/// array with no gaps; FlexField3 therefore starts at 3.
		/// </summary>
		public static readonly int _altova_mif_altova_FlexField3 = _altova_mil_altova_FlexField2 + 0;
		public static readonly int _altova_mi_altova_FlexField3_altova_FlexFields = _altova_mif_altova_FlexField3 + 0;
		/// <summary>
		/// The end is written as the previous end plus one rather than this start plus one. Both
		/// give 4 here because each start equals the previous end. FlexField3 owns only member 3,
		/// FlexFields.
		/// </summary>
		public static readonly int _altova_mil_altova_FlexField3 = _altova_mil_altova_FlexField2 + 1;
		public static readonly int _altova_mif_altova_FlexFieldsType = _altova_mil_altova_FlexField3 + 0;
		/// <summary>
		/// FlexFieldsType's single member, at 4, has FlexField2 as its value type. This completes
		/// the nesting FlexField3 (type 1) to FlexFields (type 2) to FlexField (type 0) to Class,
		/// FieldName and Resource, the last of which is typed as ResourceType (3).
		/// </summary>
		public static readonly int _altova_mi_altova_FlexFieldsType_altova_FlexField4 = _altova_mif_altova_FlexFieldsType + 0;
		public static readonly int _altova_mil_altova_FlexFieldsType = _altova_mil_altova_FlexField3 + 1;
		/// <summary>
		/// ResourceType owns member 5, an unnamed member whose value type is string2, and ends at
		/// 6.
		/// </summary>
		public static readonly int _altova_mif_altova_ResourceType = _altova_mil_altova_FlexFieldsType + 0;
		public static readonly int _altova_mi_altova_ResourceType_altova_unnamed = _altova_mif_altova_ResourceType + 0;
		public static readonly int _altova_mil_altova_ResourceType = _altova_mil_altova_FlexFieldsType + 1;
		/// <summary>
		/// For xs types without members the end is set equal to the start, giving an empty range.
		/// ENTITIES through anySimpleType therefore all have start = end = 6, and iterating from
		/// start to end visits nothing.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_ENTITIES = _altova_mil_altova_ResourceType + 0;
		public static readonly int _altova_mil_xs_altova_ENTITIES = _altova_mif_xs_altova_ENTITIES;
		public static readonly int _altova_mif_xs_altova_ENTITY = _altova_mil_xs_altova_ENTITIES + 0;
		public static readonly int _altova_mil_xs_altova_ENTITY = _altova_mif_xs_altova_ENTITY;
		public static readonly int _altova_mif_xs_altova_ID = _altova_mil_xs_altova_ENTITY + 0;
		public static readonly int _altova_mil_xs_altova_ID = _altova_mif_xs_altova_ID;
		public static readonly int _altova_mif_xs_altova_IDREF = _altova_mil_xs_altova_ID + 0;
		public static readonly int _altova_mil_xs_altova_IDREF = _altova_mif_xs_altova_IDREF;
		public static readonly int _altova_mif_xs_altova_IDREFS = _altova_mil_xs_altova_IDREF + 0;
		public static readonly int _altova_mil_xs_altova_IDREFS = _altova_mif_xs_altova_IDREFS;
		public static readonly int _altova_mif_xs_altova_NCName = _altova_mil_xs_altova_IDREFS + 0;
		public static readonly int _altova_mil_xs_altova_NCName = _altova_mif_xs_altova_NCName;
		public static readonly int _altova_mif_xs_altova_NMTOKEN = _altova_mil_xs_altova_NCName + 0;
		public static readonly int _altova_mil_xs_altova_NMTOKEN = _altova_mif_xs_altova_NMTOKEN;
		public static readonly int _altova_mif_xs_altova_NMTOKENS = _altova_mil_xs_altova_NMTOKEN + 0;
		public static readonly int _altova_mil_xs_altova_NMTOKENS = _altova_mif_xs_altova_NMTOKENS;
		public static readonly int _altova_mif_xs_altova_NOTATION = _altova_mil_xs_altova_NMTOKENS + 0;
		public static readonly int _altova_mil_xs_altova_NOTATION = _altova_mif_xs_altova_NOTATION;
		public static readonly int _altova_mif_xs_altova_Name = _altova_mil_xs_altova_NOTATION + 0;
		public static readonly int _altova_mil_xs_altova_Name = _altova_mif_xs_altova_Name;
		public static readonly int _altova_mif_xs_altova_QName = _altova_mil_xs_altova_Name + 0;
		public static readonly int _altova_mil_xs_altova_QName = _altova_mif_xs_altova_QName;
		public static readonly int _altova_mif_xs_altova_anySimpleType = _altova_mil_xs_altova_QName + 0;
		public static readonly int _altova_mil_xs_altova_anySimpleType = _altova_mif_xs_altova_anySimpleType;
		/// <summary>
		/// anyType is the only xs type here, apart from stringType, that owns a member. It starts
		/// at 6, owns member 6 and ends at 6 + 1 = 7, so every later empty range sits at 7.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType + 0;
		public static readonly int _altova_mi_xs_altova_anyType_altova_unnamed = _altova_mif_xs_altova_anyType + 0;
		public static readonly int _altova_mil_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType + 1;
		/// <summary>
		/// anyURI through unsignedShort again have empty ranges, all at 7.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_anyURI = _altova_mil_xs_altova_anyType + 0;
		public static readonly int _altova_mil_xs_altova_anyURI = _altova_mif_xs_altova_anyURI;
		public static readonly int _altova_mif_xs_altova_base64Binary = _altova_mil_xs_altova_anyURI + 0;
		public static readonly int _altova_mil_xs_altova_base64Binary = _altova_mif_xs_altova_base64Binary;
		public static readonly int _altova_mif_xs_altova_boolean = _altova_mil_xs_altova_base64Binary + 0;
		public static readonly int _altova_mil_xs_altova_boolean = _altova_mif_xs_altova_boolean;
		public static readonly int _altova_mif_xs_altova_byte2 = _altova_mil_xs_altova_boolean + 0;
		public static readonly int _altova_mil_xs_altova_byte2 = _altova_mif_xs_altova_byte2;
		public static readonly int _altova_mif_xs_altova_date = _altova_mil_xs_altova_byte2 + 0;
		public static readonly int _altova_mil_xs_altova_date = _altova_mif_xs_altova_date;
		public static readonly int _altova_mif_xs_altova_dateTime = _altova_mil_xs_altova_date + 0;
		public static readonly int _altova_mil_xs_altova_dateTime = _altova_mif_xs_altova_dateTime;
		public static readonly int _altova_mif_xs_altova_decimal2 = _altova_mil_xs_altova_dateTime + 0;
		public static readonly int _altova_mil_xs_altova_decimal2 = _altova_mif_xs_altova_decimal2;
		public static readonly int _altova_mif_xs_altova_double2 = _altova_mil_xs_altova_decimal2 + 0;
		public static readonly int _altova_mil_xs_altova_double2 = _altova_mif_xs_altova_double2;
		public static readonly int _altova_mif_xs_altova_duration = _altova_mil_xs_altova_double2 + 0;
		public static readonly int _altova_mil_xs_altova_duration = _altova_mif_xs_altova_duration;
		public static readonly int _altova_mif_xs_altova_float2 = _altova_mil_xs_altova_duration + 0;
		public static readonly int _altova_mil_xs_altova_float2 = _altova_mif_xs_altova_float2;
		public static readonly int _altova_mif_xs_altova_gDay = _altova_mil_xs_altova_float2 + 0;
		public static readonly int _altova_mil_xs_altova_gDay = _altova_mif_xs_altova_gDay;
		public static readonly int _altova_mif_xs_altova_gMonth = _altova_mil_xs_altova_gDay + 0;
		public static readonly int _altova_mil_xs_altova_gMonth = _altova_mif_xs_altova_gMonth;
		public static readonly int _altova_mif_xs_altova_gMonthDay = _altova_mil_xs_altova_gMonth + 0;
		public static readonly int _altova_mil_xs_altova_gMonthDay = _altova_mif_xs_altova_gMonthDay;
		public static readonly int _altova_mif_xs_altova_gYear = _altova_mil_xs_altova_gMonthDay + 0;
		public static readonly int _altova_mil_xs_altova_gYear = _altova_mif_xs_altova_gYear;
		public static readonly int _altova_mif_xs_altova_gYearMonth = _altova_mil_xs_altova_gYear + 0;
		public static readonly int _altova_mil_xs_altova_gYearMonth = _altova_mif_xs_altova_gYearMonth;
		public static readonly int _altova_mif_xs_altova_hexBinary = _altova_mil_xs_altova_gYearMonth + 0;
		public static readonly int _altova_mil_xs_altova_hexBinary = _altova_mif_xs_altova_hexBinary;
		public static readonly int _altova_mif_xs_altova_int2 = _altova_mil_xs_altova_hexBinary + 0;
		public static readonly int _altova_mil_xs_altova_int2 = _altova_mif_xs_altova_int2;
		public static readonly int _altova_mif_xs_altova_integer = _altova_mil_xs_altova_int2 + 0;
		public static readonly int _altova_mil_xs_altova_integer = _altova_mif_xs_altova_integer;
		public static readonly int _altova_mif_xs_altova_language = _altova_mil_xs_altova_integer + 0;
		public static readonly int _altova_mil_xs_altova_language = _altova_mif_xs_altova_language;
		public static readonly int _altova_mif_xs_altova_long2 = _altova_mil_xs_altova_language + 0;
		public static readonly int _altova_mil_xs_altova_long2 = _altova_mif_xs_altova_long2;
		public static readonly int _altova_mif_xs_altova_negativeInteger = _altova_mil_xs_altova_long2 + 0;
		public static readonly int _altova_mil_xs_altova_negativeInteger = _altova_mif_xs_altova_negativeInteger;
		public static readonly int _altova_mif_xs_altova_nonNegativeInteger = _altova_mil_xs_altova_negativeInteger + 0;
		public static readonly int _altova_mil_xs_altova_nonNegativeInteger = _altova_mif_xs_altova_nonNegativeInteger;
		public static readonly int _altova_mif_xs_altova_nonPositiveInteger = _altova_mil_xs_altova_nonNegativeInteger + 0;
		public static readonly int _altova_mil_xs_altova_nonPositiveInteger = _altova_mif_xs_altova_nonPositiveInteger;
		public static readonly int _altova_mif_xs_altova_normalizedString = _altova_mil_xs_altova_nonPositiveInteger + 0;
		public static readonly int _altova_mil_xs_altova_normalizedString = _altova_mif_xs_altova_normalizedString;
		public static readonly int _altova_mif_xs_altova_positiveInteger = _altova_mil_xs_altova_normalizedString + 0;
		public static readonly int _altova_mil_xs_altova_positiveInteger = _altova_mif_xs_altova_positiveInteger;
		public static readonly int _altova_mif_xs_altova_short2 = _altova_mil_xs_altova_positiveInteger + 0;
		public static readonly int _altova_mil_xs_altova_short2 = _altova_mif_xs_altova_short2;
		public static readonly int _altova_mif_xs_altova_string2 = _altova_mil_xs_altova_short2 + 0;
		public static readonly int _altova_mil_xs_altova_string2 = _altova_mif_xs_altova_string2;
		public static readonly int _altova_mif_xs_altova_time = _altova_mil_xs_altova_string2 + 0;
		public static readonly int _altova_mil_xs_altova_time = _altova_mif_xs_altova_time;
		public static readonly int _altova_mif_xs_altova_token = _altova_mil_xs_altova_time + 0;
		public static readonly int _altova_mil_xs_altova_token = _altova_mif_xs_altova_token;
		public static readonly int _altova_mif_xs_altova_unsignedByte = _altova_mil_xs_altova_token + 0;
		public static readonly int _altova_mil_xs_altova_unsignedByte = _altova_mif_xs_altova_unsignedByte;
		public static readonly int _altova_mif_xs_altova_unsignedInt = _altova_mil_xs_altova_unsignedByte + 0;
		public static readonly int _altova_mil_xs_altova_unsignedInt = _altova_mif_xs_altova_unsignedInt;
		public static readonly int _altova_mif_xs_altova_unsignedLong = _altova_mil_xs_altova_unsignedInt + 0;
		public static readonly int _altova_mil_xs_altova_unsignedLong = _altova_mif_xs_altova_unsignedLong;
		public static readonly int _altova_mif_xs_altova_unsignedShort = _altova_mil_xs_altova_unsignedLong + 0;
		public static readonly int _altova_mil_xs_altova_unsignedShort = _altova_mif_xs_altova_unsignedShort;
		/// <summary>
		/// stringType owns member 7 and ends at 8, the length of the members array. Any new member
		/// must be inserted in step with these constants and every later start and end shifted.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_stringType = _altova_mil_xs_altova_unsignedShort + 0;
		public static readonly int _altova_mi_xs_altova_stringType_altova_unnamed = _altova_mif_xs_altova_stringType + 0;
		public static readonly int _altova_mil_xs_altova_stringType = _altova_mil_xs_altova_unsignedShort + 1;
		/// <summary>
		/// Static field initializers run in declaration order, so the binder must be declared
		/// before the arrays below, which pass it into every NamespaceInfo, TypeInfo and
		/// MemberInfo; declared after them, those constructors would receive null. The same rule
		/// covers the integer constants above, each of which reads only earlier ones; an
		/// initializer that read a later field would see 0.
		/// </summary>
		public static InfoBinderInterface binder = new InfoBinder();

		/// <summary>
		/// Each entry gives a URI, a prefix and the half-open type range for one namespace, and its
		/// position must match _altova_ni (0) or _altova_ni_xs (1). The local namespace has an
		/// empty URI and prefix and covers types [0, 4); the XML Schema namespace, prefix xs,
		/// covers [4, 51).
		/// </summary>
		public static NamespaceInfo[] namespaces = new NamespaceInfo[] { 
			new NamespaceInfo(binder, "", "", _altova_tif, _altova_til), 
			new NamespaceInfo(binder, "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs)
		};

		/// <summary>
		/// Holds one entry per type, in exactly the order of the type constants. The arguments are
		/// binder, namespace position, local name, base index, member start and end, facets,
		/// whitespace kind and, for every entry after the third, a formatter. Entries 0 and 1 both
		/// carry the local name FlexField, so only the index separates them. Facet values are text,
		/// so the unsignedLong maximum, which exceeds long, needs no numeric type. Entries with a
		/// whitespace facet pass the matching WhitespaceType; all others pass Unknown.
		/// </summary>
		public static TypeInfo[] types = new TypeInfo[] { 
			new TypeInfo(binder, _altova_ni, "FlexField", _altova_ti_xs_altova_anyType, _altova_mif_altova_FlexField2, _altova_mil_altova_FlexField2, null, WhitespaceType.Unknown), 
			new TypeInfo(binder, _altova_ni, "FlexField", 0, _altova_mif_altova_FlexField3, _altova_mil_altova_FlexField3, null, WhitespaceType.Unknown), 
			new TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_FlexFieldsType, _altova_mil_altova_FlexFieldsType, null, WhitespaceType.Unknown), 
			new TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_stringType, _altova_mif_altova_ResourceType, _altova_mil_altova_ResourceType, null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "ENTITIES", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_ENTITIES, _altova_mil_xs_altova_ENTITIES, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0),
				new FacetInfo(null, "minLength", "1", 1)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "ENTITY", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ENTITY, _altova_mil_xs_altova_ENTITY, null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "ID", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ID, _altova_mil_xs_altova_ID, null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "IDREF", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_IDREF, _altova_mil_xs_altova_IDREF, null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "IDREFS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_IDREFS, _altova_mil_xs_altova_IDREFS, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0),
				new FacetInfo(null, "minLength", "1", 1)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "NCName", _altova_ti_xs_altova_Name, _altova_mif_xs_altova_NCName, _altova_mil_xs_altova_NCName, new FacetInfo[] { 
				new FacetInfo(null, "pattern", "[\\i-[:]][\\c-[:]]*", 0)
			}, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "NMTOKEN", _altova_ti_xs_altova_token, _altova_mif_xs_altova_NMTOKEN, _altova_mil_xs_altova_NMTOKEN, new FacetInfo[] { 
				new FacetInfo(null, "pattern", "\\c+", 0)
			}, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "NMTOKENS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NMTOKENS, _altova_mil_xs_altova_NMTOKENS, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0),
				new FacetInfo(null, "minLength", "1", 1),
				new FacetInfo(null, "pattern", "\\c+", 0),
				new FacetInfo(null, "pattern", "\\c+", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "NOTATION", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NOTATION, _altova_mil_xs_altova_NOTATION, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "Name", _altova_ti_xs_altova_token, _altova_mif_xs_altova_Name, _altova_mil_xs_altova_Name, new FacetInfo[] { 
				new FacetInfo(null, "pattern", "\\i\\c*", 0)
			}, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "QName", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_QName, _altova_mil_xs_altova_QName, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "anySimpleType", 0, _altova_mif_xs_altova_anySimpleType, _altova_mil_xs_altova_anySimpleType, null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "anyType", 0, _altova_mif_xs_altova_anyType, _altova_mil_xs_altova_anyType, null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "anyURI", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_anyURI, _altova_mil_xs_altova_anyURI, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "base64Binary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_base64Binary, _altova_mil_xs_altova_base64Binary, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "boolean", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_boolean, _altova_mil_xs_altova_boolean, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "byte", _altova_ti_xs_altova_short2, _altova_mif_xs_altova_byte2, _altova_mil_xs_altova_byte2, new FacetInfo[] { 
				new FacetInfo(null, "minInclusive", "-128", 0),
				new FacetInfo(null, "maxInclusive", "127", 0)
			}, WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "date", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_date, _altova_mil_xs_altova_date, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.DateFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "dateTime", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_dateTime, _altova_mil_xs_altova_dateTime, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.DateTimeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "decimal", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_decimal2, _altova_mil_xs_altova_decimal2, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "double", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_double2, _altova_mil_xs_altova_double2, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "duration", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_duration, _altova_mil_xs_altova_duration, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.DurationFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "float", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_float2, _altova_mil_xs_altova_float2, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "gDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gDay, _altova_mil_xs_altova_gDay, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.GDayFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "gMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonth, _altova_mil_xs_altova_gMonth, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.GMonthFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "gMonthDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonthDay, _altova_mil_xs_altova_gMonthDay, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.GMonthDayFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "gYear", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYear, _altova_mil_xs_altova_gYear, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.GYearFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "gYearMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYearMonth, _altova_mil_xs_altova_gYearMonth, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.GYearMonthFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "hexBinary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_hexBinary, _altova_mil_xs_altova_hexBinary, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.HexBinaryFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "int", _altova_ti_xs_altova_long2, _altova_mif_xs_altova_int2, _altova_mil_xs_altova_int2, new FacetInfo[] { 
				new FacetInfo(null, "minInclusive", "-2147483648", 0),
				new FacetInfo(null, "maxInclusive", "2147483647", 0)
			}, WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "integer", _altova_ti_xs_altova_decimal2, _altova_mif_xs_altova_integer, _altova_mil_xs_altova_integer, new FacetInfo[] { 
				new FacetInfo(null, "fractionDigits", "0", 0),
				new FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0)
			}, WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "language", _altova_ti_xs_altova_token, _altova_mif_xs_altova_language, _altova_mil_xs_altova_language, new FacetInfo[] { 
				new FacetInfo(null, "pattern", "[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*", 0)
			}, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "long", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_long2, _altova_mil_xs_altova_long2, new FacetInfo[] { 
				new FacetInfo(null, "minInclusive", "-9223372036854775808", 0),
				new FacetInfo(null, "maxInclusive", "9223372036854775807", 0)
			}, WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "negativeInteger", _altova_ti_xs_altova_nonPositiveInteger, _altova_mif_xs_altova_negativeInteger, _altova_mil_xs_altova_negativeInteger, new FacetInfo[] { 
				new FacetInfo(null, "maxInclusive", "-1", 0)
			}, WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "nonNegativeInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonNegativeInteger, _altova_mil_xs_altova_nonNegativeInteger, new FacetInfo[] { 
				new FacetInfo(null, "minInclusive", "0", 0)
			}, WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "nonPositiveInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonPositiveInteger, _altova_mil_xs_altova_nonPositiveInteger, new FacetInfo[] { 
				new FacetInfo(null, "maxInclusive", "0", 0)
			}, WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "normalizedString", _altova_ti_xs_altova_string2, _altova_mif_xs_altova_normalizedString, _altova_mil_xs_altova_normalizedString, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "replace", 0)
			}, WhitespaceType.Replace, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "positiveInteger", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_positiveInteger, _altova_mil_xs_altova_positiveInteger, new FacetInfo[] { 
				new FacetInfo(null, "minInclusive", "1", 0)
			}, WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "short", _altova_ti_xs_altova_int2, _altova_mif_xs_altova_short2, _altova_mil_xs_altova_short2, new FacetInfo[] { 
				new FacetInfo(null, "minInclusive", "-32768", 0),
				new FacetInfo(null, "maxInclusive", "32767", 0)
			}, WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "string", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_string2, _altova_mil_xs_altova_string2, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "preserve", 0)
			}, WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "time", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_time, _altova_mil_xs_altova_time, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.TimeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "token", _altova_ti_xs_altova_normalizedString, _altova_mif_xs_altova_token, _altova_mil_xs_altova_token, new FacetInfo[] { 
				new FacetInfo(null, "whitespace", "collapse", 0)
			}, WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "unsignedByte", _altova_ti_xs_altova_unsignedShort, _altova_mif_xs_altova_unsignedByte, _altova_mil_xs_altova_unsignedByte, new FacetInfo[] { 
				new FacetInfo(null, "maxInclusive", "255", 0)
			}, WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "unsignedInt", _altova_ti_xs_altova_unsignedLong, _altova_mif_xs_altova_unsignedInt, _altova_mil_xs_altova_unsignedInt, new FacetInfo[] { 
				new FacetInfo(null, "maxInclusive", "4294967295", 0)
			}, WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "unsignedLong", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_unsignedLong, _altova_mil_xs_altova_unsignedLong, new FacetInfo[] { 
				new FacetInfo(null, "maxInclusive", "18446744073709551615", 0)
			}, WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "unsignedShort", _altova_ti_xs_altova_unsignedInt, _altova_mif_xs_altova_unsignedShort, _altova_mil_xs_altova_unsignedShort, new FacetInfo[] { 
				new FacetInfo(null, "maxInclusive", "65535", 0)
			}, WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter), 
			new TypeInfo(binder, _altova_ni_xs, "", 0, _altova_mif_xs_altova_stringType, _altova_mil_xs_altova_stringType, null, WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter)
		};

		/// <summary>
		/// Holds one entry per member, in the order of the member constants. The arguments are
		/// binder, namespace URI, local name, owning type index, value type index, flags and two
		/// trailing integers. The owners run 0, 0, 0, 1, 2, 3, 16, 50, matching the ranges declared
		/// above. Class and FieldName are flagged as attributes, while Resource, FlexFields and
		/// FlexField are not. The three unnamed entries are also flagged as attributes, with value
		/// types string2 (43) or anySimpleType (15).
		/// </summary>
		public static MemberInfo[] members = new MemberInfo[] { 
			new MemberInfo(binder, "", "Class", _altova_ti_altova_FlexField2, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 1, 1), 
			new MemberInfo(binder, "", "FieldName", _altova_ti_altova_FlexField2, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 1, 1), 
			new MemberInfo(binder, "", "Resource", _altova_ti_altova_FlexField2, _altova_ti_altova_ResourceType, MemberFlags.None, 1, 1), 
			new MemberInfo(binder, "", "FlexFields", _altova_ti_altova_FlexField3, _altova_ti_altova_FlexFieldsType, MemberFlags.None, 0, 1), 
			new MemberInfo(binder, "", "FlexField", _altova_ti_altova_FlexFieldsType, _altova_ti_altova_FlexField2, MemberFlags.None, 1, -1), 
			new MemberInfo(binder, "", "", _altova_ti_altova_ResourceType, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1), 
			new MemberInfo(binder, "", "", _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 0, -1), 
			new MemberInfo(binder, "", "", _altova_ti_xs_altova_stringType, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1)
		};

		/// <summary>
		/// Exposes the three static tables to code that holds only the binder interface. It keeps
		/// no state of its own, so any instance returns the same arrays; the instance in binder is
		/// the one every table entry receives.
		/// </summary>
		public class InfoBinder : InfoBinderInterface {
			public NamespaceInfo[] Namespaces {
				get {
					// Returns the shared array itself. Arrays are reference types, so writing an
					// element through this property changes the table for every user.
					return namespaces;
				}
			}

			public TypeInfo[] Types {
				get {
					// Indexed by the type constants; a TypeInfo's base type and each namespace's
					// type range both resolve through this array.
					return types;
				}
			}

			public MemberInfo[] Members {
				get {
					// Indexed by the member constants; each type's start and end values are
					// positions in this array.
					return members;
				}
			}
		}
	}
}
