/*
 * Builds static lookup tables that describe the types of an XML schema, their members and the XML
 * Schema built-in types, and indexes every table by the integer constants declared at the top.
 * Each type gets one slot in the types array and a half-open range of slots in the members array.
 * The static constructor fills namespaces, types and members so that each entry's position matches
 * its constant. All info objects share one InfoBinder, whose properties return these same static
 * arrays, so the Altova.TypeInfo objects can find one another by index through it.
 */
namespace XmlV2Class.GenericOutbound {
using System;
/// <summary>
/// Holds the index constants and tables; it has no instance state, and every member except the
/// nested InfoBinder is static.
/// </summary>
public class
GenericOutbound_TypeInfo
{
  /// <summary>
  /// Namespace indices are positions in the namespaces array, and each TypeInfo passes one of them
  /// to name its namespace, so reordering the namespaces array means changing these values too.
  /// </summary>
  public static readonly int _altova_ni  = 0;
  /// <summary>
  /// The XML Schema namespace is the second NamespaceInfo built in the static constructor, hence
  /// index 1.
  /// </summary>
  public static readonly int _altova_ni_xs = 1;
  /// <summary>
  /// First type slot of the local namespace; with _altova_til it forms the half-open range [0, 3)
  /// given to the first NamespaceInfo.
  /// </summary>
  public static readonly int _altova_tif = 0;
  /// <summary>
  /// Type indices, one per slot of the types array and in the order of its "// n" markers. Each
  /// namespace block has a first (tif) and an exclusive end (til), and the end is reused as the
  /// next block's first: the local block is [0,3), so _altova_til, _altova_tif_xs and ENTITIES all
  /// equal 3, and the xs block ends at 49, one past unsignedShort. Static readonly fields
  /// initialise in textual order, so an alias must follow the field it copies; a reference to a
  /// later field would read 0.
  /// </summary>
  public static readonly int
    _altova_ti_altova_GenericOutbound2 = _altova_tif,
    _altova_ti_altova_GenericOutboundType = 1,
    _altova_ti_altova_ParameterType = 2,
    _altova_til                     = 3,
    _altova_tif_xs                = _altova_til,
    _altova_ti_xs_altova_ENTITIES = _altova_tif_xs,
    _altova_ti_xs_altova_ENTITY = 4,
    _altova_ti_xs_altova_ID = 5,
    _altova_ti_xs_altova_IDREF = 6,
    _altova_ti_xs_altova_IDREFS = 7,
    _altova_ti_xs_altova_NCName = 8,
    _altova_ti_xs_altova_NMTOKEN = 9,
    _altova_ti_xs_altova_NMTOKENS = 10,
    _altova_ti_xs_altova_NOTATION = 11,
    _altova_ti_xs_altova_Name = 12,
    _altova_ti_xs_altova_QName = 13,
    _altova_ti_xs_altova_anySimpleType = 14,
    _altova_ti_xs_altova_anyType = 15,
    _altova_ti_xs_altova_anyURI = 16,
    _altova_ti_xs_altova_base64Binary = 17,
    _altova_ti_xs_altova_boolean = 18,
    _altova_ti_xs_altova_byte2 = 19,
    _altova_ti_xs_altova_date = 20,
    _altova_ti_xs_altova_dateTime = 21,
    _altova_ti_xs_altova_decimal2 = 22,
    _altova_ti_xs_altova_double2 = 23,
    _altova_ti_xs_altova_duration = 24,
    _altova_ti_xs_altova_float2 = 25,
    _altova_ti_xs_altova_gDay = 26,
    _altova_ti_xs_altova_gMonth = 27,
    _altova_ti_xs_altova_gMonthDay = 28,
    _altova_ti_xs_altova_gYear = 29,
    _altova_ti_xs_altova_gYearMonth = 30,
    _altova_ti_xs_altova_hexBinary = 31,
    _altova_ti_xs_altova_int2 = 32,
    _altova_ti_xs_altova_integer = 33,
    _altova_ti_xs_altova_language = 34,
    _altova_ti_xs_altova_long2 = 35,
    _altova_ti_xs_altova_negativeInteger = 36,
    _altova_ti_xs_altova_nonNegativeInteger = 37,
    _altova_ti_xs_altova_nonPositiveInteger = 38,
    _altova_ti_xs_altova_normalizedString = 39,
    _altova_ti_xs_altova_positiveInteger = 40,
    _altova_ti_xs_altova_short2 = 41,
    _altova_ti_xs_altova_string2 = 42,
    _altova_ti_xs_altova_time = 43,
    _altova_ti_xs_altova_token = 44,
    _altova_ti_xs_altova_unsignedByte = 45,
    _altova_ti_xs_altova_unsignedInt = 46,
    _altova_ti_xs_altova_unsignedLong = 47,
    _altova_ti_xs_altova_unsignedShort = 48,
    _altova_til_xs                     = 49;
  /// <summary>
  /// Member indices into the members array. Each type has a first (mif) and exclusive end (mil),
  /// and each mif copies the previous type's mil, so the ranges tile the array without gaps.
  /// Traced: GenericOutbound2 covers [0,1); GenericOutboundType covers [1,3), with Type2 at 1 and
  /// Parameter at 2; ParameterType covers [3,5), with Name at 3 and Value2 at 4. The xs types
  /// before anyType all sit at the empty range [5,5). anyType spans [5,6) for its unnamed member,
  /// and every later xs type sits at the empty range [6,6).
  /// </summary>
  public static readonly int
    _altova_mif_altova_GenericOutbound2 = 0,
    _altova_mi_altova_GenericOutbound2_altova_GenericOutbound3 = _altova_mif_altova_GenericOutbound2,
    _altova_mil_altova_GenericOutbound2 = 1,
    _altova_mif_altova_GenericOutboundType	     = _altova_mil_altova_GenericOutbound2,
    _altova_mi_altova_GenericOutboundType_altova_Type2	     = _altova_mif_altova_GenericOutboundType,
    _altova_mi_altova_GenericOutboundType_altova_Parameter	     = 2,
    _altova_mil_altova_GenericOutboundType	     = 3,
    _altova_mif_altova_ParameterType	     = _altova_mil_altova_GenericOutboundType,
    _altova_mi_altova_ParameterType_altova_Name	     = _altova_mif_altova_ParameterType,
    _altova_mi_altova_ParameterType_altova_Value2	     = 4,
    _altova_mil_altova_ParameterType	     = 5,
    _altova_mif_xs_altova_ENTITIES	     = _altova_mil_altova_ParameterType,
    _altova_mil_xs_altova_ENTITIES	     = _altova_mif_xs_altova_ENTITIES,
    _altova_mif_xs_altova_ENTITY     = _altova_mil_xs_altova_ENTITIES,
    _altova_mil_xs_altova_ENTITY     = _altova_mif_xs_altova_ENTITY,
    _altova_mif_xs_altova_ID	     = _altova_mil_xs_altova_ENTITY,
    _altova_mil_xs_altova_ID	     = _altova_mif_xs_altova_ID,
    _altova_mif_xs_altova_IDREF	     = _altova_mil_xs_altova_ID,
    _altova_mil_xs_altova_IDREF	     = _altova_mif_xs_altova_IDREF,
    _altova_mif_xs_altova_IDREFS	     = _altova_mil_xs_altova_IDREF,
    _altova_mil_xs_altova_IDREFS	     = _altova_mif_xs_altova_IDREFS,
    _altova_mif_xs_altova_NCName	     = _altova_mil_xs_altova_IDREFS,
    _altova_mil_xs_altova_NCName	     = _altova_mif_xs_altova_NCName,
    _altova_mif_xs_altova_NMTOKEN	     = _altova_mil_xs_altova_NCName,
    _altova_mil_xs_altova_NMTOKEN	     = _altova_mif_xs_altova_NMTOKEN,
    _altova_mif_xs_altova_NMTOKENS	     = _altova_mil_xs_altova_NMTOKEN,
    _altova_mil_xs_altova_NMTOKENS	     = _altova_mif_xs_altova_NMTOKENS,
    _altova_mif_xs_altova_NOTATION	     = _altova_mil_xs_altova_NMTOKENS,
    _altova_mil_xs_altova_NOTATION	     = _altova_mif_xs_altova_NOTATION,
    _altova_mif_xs_altova_Name	     = _altova_mil_xs_altova_NOTATION,
    _altova_mil_xs_altova_Name	     = _altova_mif_xs_altova_Name,
    _altova_mif_xs_altova_QName	     = _altova_mil_xs_altova_Name,
    _altova_mil_xs_altova_QName	     = _altova_mif_xs_altova_QName,
    _altova_mif_xs_altova_anySimpleType	     = _altova_mil_xs_altova_QName,
    _altova_mil_xs_altova_anySimpleType	     = _altova_mif_xs_altova_anySimpleType,
    _altova_mif_xs_altova_anyType	     = _altova_mil_xs_altova_anySimpleType,
    _altova_mi_xs_altova_anyType_altova_unnamed	     = _altova_mif_xs_altova_anyType,
    _altova_mil_xs_altova_anyType	     = 6,
    _altova_mif_xs_altova_anyURI	     = _altova_mil_xs_altova_anyType,
    _altova_mil_xs_altova_anyURI	     = _altova_mif_xs_altova_anyURI,
    _altova_mif_xs_altova_base64Binary	     = _altova_mil_xs_altova_anyURI,
    _altova_mil_xs_altova_base64Binary	     = _altova_mif_xs_altova_base64Binary,
    _altova_mif_xs_altova_boolean	     = _altova_mil_xs_altova_base64Binary,
    _altova_mil_xs_altova_boolean	     = _altova_mif_xs_altova_boolean,
    _altova_mif_xs_altova_byte2	     = _altova_mil_xs_altova_boolean,
    _altova_mil_xs_altova_byte2	     = _altova_mif_xs_altova_byte2,
    _altova_mif_xs_altova_date	     = _altova_mil_xs_altova_byte2,
    _altova_mil_xs_altova_date	     = _altova_mif_xs_altova_date,
    _altova_mif_xs_altova_dateTime	     = _altova_mil_xs_altova_date,
    _altova_mil_xs_altova_dateTime	     = _altova_mif_xs_altova_dateTime,
    _altova_mif_xs_altova_decimal2	     = _altova_mil_xs_altova_dateTime,
    _altova_mil_xs_altova_decimal2	     = _altova_mif_xs_altova_decimal2,
    _altova_mif_xs_altova_double2	     = _altova_mil_xs_altova_decimal2,
    _altova_mil_xs_altova_double2	     = _altova_mif_xs_altova_double2,
    _altova_mif_xs_altova_duration     = _altova_mil_xs_altova_double2,
    _altova_mil_xs_altova_duration     = _altova_mif_xs_altova_duration,
    _altova_mif_xs_altova_float2	     = _altova_mil_xs_altova_duration,
    _altova_mil_xs_altova_float2	     = _altova_mif_xs_altova_float2,
    _altova_mif_xs_altova_gDay	     = _altova_mil_xs_altova_float2,
    _altova_mil_xs_altova_gDay	     = _altova_mif_xs_altova_gDay,
    _altova_mif_xs_altova_gMonth	     = _altova_mil_xs_altova_gDay,
    _altova_mil_xs_altova_gMonth	     = _altova_mif_xs_altova_gMonth,
    _altova_mif_xs_altova_gMonthDay	     = _altova_mil_xs_altova_gMonth,
    _altova_mil_xs_altova_gMonthDay	     = _altova_mif_xs_altova_gMonthDay,
    _altova_mif_xs_altova_gYear	     = _altova_mil_xs_altova_gMonthDay,
    _altova_mil_xs_altova_gYear	     = _altova_mif_xs_altova_gYear,
    _altova_mif_xs_altova_gYearMonth	     = _altova_mil_xs_altova_gYear,
    _altova_mil_xs_altova_gYearMonth	     = _altova_mif_xs_altova_gYearMonth,
    _altova_mif_xs_altova_hexBinary	     = _altova_mil_xs_altova_gYearMonth,
    _altova_mil_xs_altova_hexBinary	     = _altova_mif_xs_altova_hexBinary,
    _altova_mif_xs_altova_int2	     = _altova_mil_xs_altova_hexBinary,
    _altova_mil_xs_altova_int2	     = _altova_mif_xs_altova_int2,
    _altova_mif_xs_altova_integer     = _altova_mil_xs_altova_int2,
    _altova_mil_xs_altova_integer     = _altova_mif_xs_altova_integer,
    _altova_mif_xs_altova_language     = _altova_mil_xs_altova_integer,
    _altova_mil_xs_altova_language     = _altova_mif_xs_altova_language,
    _altova_mif_xs_altova_long2	     = _altova_mil_xs_altova_language,
    _altova_mil_xs_altova_long2	     = _altova_mif_xs_altova_long2,
    _altova_mif_xs_altova_negativeInteger     = _altova_mil_xs_altova_long2,
    _altova_mil_xs_altova_negativeInteger     = _altova_mif_xs_altova_negativeInteger,
    _altova_mif_xs_altova_nonNegativeInteger = _altova_mil_xs_altova_negativeInteger,
    _altova_mil_xs_altova_nonNegativeInteger = _altova_mif_xs_altova_nonNegativeInteger,
    _altova_mif_xs_altova_nonPositiveInteger = _altova_mil_xs_altova_nonNegativeInteger,
    _altova_mil_xs_altova_nonPositiveInteger = _altova_mif_xs_altova_nonPositiveInteger,
    _altova_mif_xs_altova_normalizedString     = _altova_mil_xs_altova_nonPositiveInteger,
    _altova_mil_xs_altova_normalizedString     = _altova_mif_xs_altova_normalizedString,
    _altova_mif_xs_altova_positiveInteger     = _altova_mil_xs_altova_normalizedString,
    _altova_mil_xs_altova_positiveInteger     = _altova_mif_xs_altova_positiveInteger,
    _altova_mif_xs_altova_short2	     = _altova_mil_xs_altova_positiveInteger,
    _altova_mil_xs_altova_short2	     = _altova_mif_xs_altova_short2,
    _altova_mif_xs_altova_string2	     = _altova_mil_xs_altova_short2,
    _altova_mil_xs_altova_string2	     = _altova_mif_xs_altova_string2,
    _altova_mif_xs_altova_time	     = _altova_mil_xs_altova_string2,
    _altova_mil_xs_altova_time	     = _altova_mif_xs_altova_time,
    _altova_mif_xs_altova_token	     = _altova_mil_xs_altova_time,
    _altova_mil_xs_altova_token	     = _altova_mif_xs_altova_token,
    _altova_mif_xs_altova_unsignedByte     = _altova_mil_xs_altova_token,
    _altova_mil_xs_altova_unsignedByte     = _altova_mif_xs_altova_unsignedByte,
    _altova_mif_xs_altova_unsignedInt     = _altova_mil_xs_altova_unsignedByte,
    _altova_mil_xs_altova_unsignedInt     = _altova_mif_xs_altova_unsignedInt,
    _altova_mif_xs_altova_unsignedLong     = _altova_mil_xs_altova_unsignedInt,
    _altova_mil_xs_altova_unsignedLong     = _altova_mif_xs_altova_unsignedLong,
    _altova_mif_xs_altova_unsignedShort     = _altova_mil_xs_altova_unsignedLong,
    _altova_mil_xs_altova_unsignedShort     = _altova_mif_xs_altova_unsignedShort;
  /// <summary>
  /// Single binder passed as the first argument to every NamespaceInfo, TypeInfo and MemberInfo; it
  /// is assigned an InfoBinder, whose properties return the three arrays below.
  /// </summary>
  public static Altova.TypeInfo.InfoBinderInterface binder;
  /// <summary>
  /// Indexed by the _altova_ni values: slot 0 is the local namespace, whose URI and prefix are
  /// empty strings, and slot 1 is the XML Schema namespace with prefix "xs".
  /// </summary>
  public static Altova.TypeInfo.NamespaceInfo[] namespaces;
  /// <summary>
  /// Indexed by the _altova_ti values, with length 49, equal to _altova_til_xs. Entries refer to
  /// their base by index, so a chain can be followed through the array: byte at 19 derives from
  /// short at 41, then int at 32, long at 35, integer at 33, decimal at 22 and anySimpleType at 14.
  /// Inserting a type shifts every later index, so the constants, the array position and
  /// _altova_til_xs must all change together.
  /// </summary>
  public static Altova.TypeInfo.TypeInfo[] types;
  /// <summary>
  /// Indexed by the _altova_mi values; its length is 6, equal to the last _altova_mil value, so
  /// every member range, including the empty ones at the end, stays within the array.
  /// </summary>
  public static Altova.TypeInfo.MemberInfo[] members;
  /// <summary>
  /// Runs once, before the first use of any static member of this class. The static field
  /// initialisers above run before its body, so every index constant used in the tables already
  /// holds its value.
  /// </summary>
  static
  GenericOutbound_TypeInfo ()
  {
    // Created first because every info object below takes it as an argument. The three arrays are
    // still null at this point, and the binder reads the static fields on each access, so it only
    // returns them once they have been assigned.
    binder	= new GenericOutbound_TypeInfo.InfoBinder ();
    // Each NamespaceInfo receives the binder, a URI, a prefix and the half-open type range it
    // owns: [0,3) for the local namespace and [3,49) for XML Schema, which together cover the
    // whole types array.
    namespaces	= new Altova.TypeInfo.NamespaceInfo[]
    {
      new Altova.TypeInfo.NamespaceInfo (binder, "", "", _altova_tif, _altova_til),
      new Altova.TypeInfo.NamespaceInfo (binder,  "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs),
    };
    // Each TypeInfo takes the binder, a namespace index, a local name, a base type index, its
    // member range, its facets, its whitespace handling and, for xs types, a formatter. Entries 1
    // and 2 have empty names and derive from anyType at 15. WhitespaceType matches the whitespace
    // facet where an entry lists one, and is Unknown otherwise, as for NCName. In the patterns, \i
    // is a name start character and \c a name character, so NCName's pattern excludes the colon.
    // float shares DoubleFormatter with double, and integer and its sign-restricted subtypes use
    // DecimalFormatter rather than IntegerFormatter.
    types	= new Altova.TypeInfo.TypeInfo[]
    {
      // 0
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni, "GenericOutbound", 0, _altova_mif_altova_GenericOutbound2, _altova_mil_altova_GenericOutbound2, null, Altova.TypeInfo.WhitespaceType.Unknown),
      // 1
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_GenericOutboundType, _altova_mil_altova_GenericOutboundType, null, Altova.TypeInfo.WhitespaceType.Unknown),
      // 2
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_ParameterType, _altova_mil_altova_ParameterType, null, Altova.TypeInfo.WhitespaceType.Unknown),
      // 3
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "ENTITIES", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_ENTITIES, _altova_mil_xs_altova_ENTITIES, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 4
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "ENTITY", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ENTITY, _altova_mil_xs_altova_ENTITY, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 5
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "ID", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ID, _altova_mil_xs_altova_ID, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 6
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "IDREF", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_IDREF, _altova_mil_xs_altova_IDREF, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 7
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "IDREFS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_IDREFS, _altova_mil_xs_altova_IDREFS, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 8
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "NCName", _altova_ti_xs_altova_Name, _altova_mif_xs_altova_NCName, _altova_mil_xs_altova_NCName, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\i-[:]][\\c-[:]]*", 0), }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 9
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "NMTOKEN", _altova_ti_xs_altova_token, _altova_mif_xs_altova_NMTOKEN, _altova_mil_xs_altova_NMTOKEN, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0), }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 10
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "NMTOKENS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NMTOKENS, _altova_mil_xs_altova_NMTOKENS, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1), new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 11
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "NOTATION", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NOTATION, _altova_mil_xs_altova_NOTATION, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 12
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "Name", _altova_ti_xs_altova_token, _altova_mif_xs_altova_Name, _altova_mil_xs_altova_Name, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "pattern", "\\i\\c*", 0), }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 13
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "QName", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_QName, _altova_mil_xs_altova_QName, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 14
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "anySimpleType", 0, _altova_mif_xs_altova_anySimpleType, _altova_mil_xs_altova_anySimpleType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 15
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "anyType", 0, _altova_mif_xs_altova_anyType, _altova_mil_xs_altova_anyType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 16
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "anyURI", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_anyURI, _altova_mil_xs_altova_anyURI, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 17
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "base64Binary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_base64Binary, _altova_mil_xs_altova_base64Binary, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 18
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "boolean", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_boolean, _altova_mil_xs_altova_boolean, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 19
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "byte", _altova_ti_xs_altova_short2, _altova_mif_xs_altova_byte2, _altova_mil_xs_altova_byte2, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-128", 0), new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "127", 0), }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
      // 20
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "date", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_date, _altova_mil_xs_altova_date, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DateFormatter),
      // 21
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "dateTime", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_dateTime, _altova_mil_xs_altova_dateTime, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DateTimeFormatter),
      // 22
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "decimal", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_decimal2, _altova_mil_xs_altova_decimal2, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter),
      // 23
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "double", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_double2, _altova_mil_xs_altova_double2, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter),
      // 24
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "duration", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_duration, _altova_mil_xs_altova_duration, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DurationFormatter),
      // 25
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "float", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_float2, _altova_mil_xs_altova_float2, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter),
      // 26
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "gDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gDay, _altova_mil_xs_altova_gDay, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GDayFormatter),
      // 27
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "gMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonth, _altova_mil_xs_altova_gMonth, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GMonthFormatter),
      // 28
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "gMonthDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonthDay, _altova_mil_xs_altova_gMonthDay, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GMonthDayFormatter),
      // 29
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "gYear", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYear, _altova_mil_xs_altova_gYear, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GYearFormatter),
      // 30
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "gYearMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYearMonth, _altova_mil_xs_altova_gYearMonth, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GYearMonthFormatter),
      // 31
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "hexBinary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_hexBinary, _altova_mil_xs_altova_hexBinary, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.HexBinaryFormatter),
      // 32
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "int", _altova_ti_xs_altova_long2, _altova_mif_xs_altova_int2, _altova_mil_xs_altova_int2, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-2147483648", 0), new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "2147483647", 0), }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
      // 33
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "integer", _altova_ti_xs_altova_decimal2, _altova_mif_xs_altova_integer, _altova_mil_xs_altova_integer, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0), }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
      // 34
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "language", _altova_ti_xs_altova_token, _altova_mif_xs_altova_language, _altova_mil_xs_altova_language, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "pattern", "[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*", 0), }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 35
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "long", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_long2, _altova_mil_xs_altova_long2, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-9223372036854775808", 0), new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "9223372036854775807", 0), }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
      // 36
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "negativeInteger", _altova_ti_xs_altova_nonPositiveInteger, _altova_mif_xs_altova_negativeInteger, _altova_mil_xs_altova_negativeInteger, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "-1", 0), }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
      // 37
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "nonNegativeInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonNegativeInteger, _altova_mil_xs_altova_nonNegativeInteger, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "minInclusive", "0", 0), }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
      // 38
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "nonPositiveInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonPositiveInteger, _altova_mil_xs_altova_nonPositiveInteger, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "0", 0), }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
      // 39
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "normalizedString", _altova_ti_xs_altova_string2, _altova_mif_xs_altova_normalizedString, _altova_mil_xs_altova_normalizedString, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "replace", 0), }, Altova.TypeInfo.WhitespaceType.Replace, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 40
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "positiveInteger", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_positiveInteger, _altova_mil_xs_altova_positiveInteger, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "minInclusive", "1", 0), }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
      // 41
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "short", _altova_ti_xs_altova_int2, _altova_mif_xs_altova_short2, _altova_mil_xs_altova_short2, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-32768", 0), new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "32767", 0), }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
      // 42
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "string", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_string2, _altova_mil_xs_altova_string2, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 43
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "time", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_time, _altova_mil_xs_altova_time, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.TimeFormatter),
      // 44
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "token", _altova_ti_xs_altova_normalizedString, _altova_mif_xs_altova_token, _altova_mil_xs_altova_token, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
      // 45
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "unsignedByte", _altova_ti_xs_altova_unsignedShort, _altova_mif_xs_altova_unsignedByte, _altova_mil_xs_altova_unsignedByte, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "255", 0), }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
      // 46
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "unsignedInt", _altova_ti_xs_altova_unsignedLong, _altova_mif_xs_altova_unsignedInt, _altova_mil_xs_altova_unsignedInt, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "4294967295", 0), }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
      // 47
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "unsignedLong", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_unsignedLong, _altova_mil_xs_altova_unsignedLong, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "18446744073709551615", 0), }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
      // 48
      new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "unsignedShort", _altova_ti_xs_altova_unsignedInt, _altova_mif_xs_altova_unsignedShort, _altova_mil_xs_altova_unsignedShort, new Altova.TypeInfo.FacetInfo [] { new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "65535", 0), }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
    };
    // Each MemberInfo takes the binder, an empty string, the local name, the index of the owning
    // type, the index of its value type, flags and two trailing numbers. Its position must fall
    // inside the owner's _altova_mi range. Entry 0 is the GenericOutbound element of
    // GenericOutboundType. Entries 1, 3 and 4 are xs:string attributes with trailing 1,1.
    // Parameter, at 2, is an element of ParameterType with trailing 0,-1. Entry 5 is the unnamed
    // anyType attribute of anySimpleType, also with trailing 0,-1.
    members	= new Altova.TypeInfo.MemberInfo []
    {
      // 0
      new Altova.TypeInfo.MemberInfo (binder, "", "GenericOutbound", _altova_ti_altova_GenericOutbound2, _altova_ti_altova_GenericOutboundType, Altova.TypeInfo.MemberFlags.None, 0, 1),
      // 1
      new Altova.TypeInfo.MemberInfo (binder, "", "Type", _altova_ti_altova_GenericOutboundType, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
      // 2
      new Altova.TypeInfo.MemberInfo (binder, "", "Parameter", _altova_ti_altova_GenericOutboundType, _altova_ti_altova_ParameterType, Altova.TypeInfo.MemberFlags.None, 0, -1),
      // 3
      new Altova.TypeInfo.MemberInfo (binder, "", "Name", _altova_ti_altova_ParameterType, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
      // 4
      new Altova.TypeInfo.MemberInfo (binder, "", "Value", _altova_ti_altova_ParameterType, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
      // 5
      new Altova.TypeInfo.MemberInfo (binder, "", "", _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anySimpleType, Altova.TypeInfo.MemberFlags.IsAttribute, 0, -1),
    };
  }
  /// <summary>
  /// Implements Altova.TypeInfo.InfoBinderInterface by exposing the outer class's static arrays. It
  /// keeps no state of its own, so every instance sees the same tables.
  /// </summary>
  public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
  {
    /// <summary>
    /// Gives the info objects access to the namespace table by index, so a NamespaceInfo slot
    /// number maps back to its entry.
    /// </summary>
    public Altova.TypeInfo.NamespaceInfo[] Namespaces
    {
      get {
        // Returns the shared array reference itself, so a write through it changes the table every
        // info object sees; it is null if read before the static constructor assigns namespaces.
        return namespaces;
      }
    }
    /// <summary>
    /// Gives the info objects access to the type table, where base type indices and the namespace
    /// type ranges resolve.
    /// </summary>
    public Altova.TypeInfo.TypeInfo[] Types
    {
      get {
        // Same shared reference as the static field; it is null if read before the types array is
        // assigned in the static constructor.
        return types;
      }
    }
    /// <summary>
    /// Gives the info objects access to the member table, where each type's _altova_mi range
    /// resolves.
    /// </summary>
    public Altova.TypeInfo.MemberInfo[] Members
    {
      get {
        // Same shared reference as the static field; it is null if read before members, the last
        // array the static constructor assigns.
        return members;
      }
    }
  }
}
}
