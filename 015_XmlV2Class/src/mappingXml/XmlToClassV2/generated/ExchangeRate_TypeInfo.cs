/*
 * Builds a static lookup table that describes an XML schema to the Altova.TypeInfo runtime: two
 * namespaces, 101 types and 35 members, each addressed by an integer position. The static
 * constructor first fixes every index in the readonly int fields, then creates one InfoBinder and
 * three arrays whose positions must match those indices exactly. The schema's own types, in the
 * empty namespace, take positions 0 to 53, and XML Schema built-in types take 54 to 100. Each type
 * points at a half-open range of entries in the members array. The nested InfoBinder hands the
 * three arrays out through its properties.
 */
namespace XmlV2Class.ExchangeRate {
	using System;
	using Altova.Xml;
	using Altova.Types;
	using Altova.TypeInfo;

	/// <summary>
	/// Holds only static state: index fields, the binder and three arrays, all filled by the static
	/// constructor. The runtime runs that constructor once, before any static member is first read.
	/// Changing the schema means keeping four things in step: the index literals, the order of the
	/// types array, the order of the members array and every member range bound. A mismatch
	/// compiles without complaint and only shows up as a wrong type or member at run time.
	/// </summary>
	public class ExchangeRate_TypeInfo
	{
		/// <summary>
		/// Set to 0, the position of the empty-URI entry in namespaces. Every TypeInfo for the
		/// schema's own types, positions 0 to 53, passes it as its namespace argument.
		/// </summary>
		public static readonly int _altova_ni;
		/// <summary>
		/// Set to 1, the position of the XML Schema namespace entry. Every built-in entry from
		/// types[54] to types[100] passes it as its namespace argument.
		/// </summary>
		public static readonly int _altova_ni_xs;
		/// <summary>
		/// Start of the empty-namespace type range, 0. The first NamespaceInfo receives it as its
		/// lower bound, and Agreement, the first type listed, copies its value.
		/// </summary>
		public static readonly int _altova_tif;
		/// <summary>
		/// Agreement is types[0]: a restriction of xs string (types[93]) with 13 enumeration
		/// facets, each checked with XsValidation.facetCheck_string_enumeration. It owns no
		/// members, so its member range is empty, from 0 to 0.
		/// </summary>
		public static readonly int _altova_ti_altova_Agreement;
		/// <summary>
		/// ChargeType is types[1] and lists 20 enumeration values. The string COM also appears in
		/// LocationType's list. Each TypeInfo keeps its own FacetInfo array, so the two lists never
		/// interact, and editing one leaves the other untouched.
		/// </summary>
		public static readonly int _altova_ti_altova_ChargeType;
		public static readonly int _altova_ti_altova_CompanyKind;
		public static readonly int _altova_ti_altova_CostMethod;
		public static readonly int _altova_ti_altova_CostType;
		public static readonly int _altova_ti_altova_CriteriaPreferential;
		/// <summary>
		/// Currency, types[6], is a complex entry: its base is xs anyType (types[66]) and it has no
		/// facets and no formatter. Its members 0 to 4 are the attributes Name, ISOCodeCountry,
		/// ISOCode and Active, plus a Description child typed as types[7]. ISOCodeCountry is the
		/// only one of the five whose lower count is 0 instead of 1.
		/// </summary>
		public static readonly int _altova_ti_altova_Currency;
		/// <summary>
		/// Description, types[7], carries two attribute members, DisplayDescription and Culture.
		/// Both are typed as xs string with counts 1 and 1. Currency reaches this type through its
		/// own Description member.
		/// </summary>
		public static readonly int _altova_ti_altova_Description;
		/// <summary>
		/// DocumentType, types[8], puts a length facet first in its facet array. That facet is
		/// checked with facetCheck_string_length and given both as the string "3" and the number 3.
		/// It is followed by 16 enumeration facets.
		/// </summary>
		public static readonly int _altova_ti_altova_DocumentType;
		public static readonly int _altova_ti_altova_EventType;
		/// <summary>
		/// Registered under the local name "ExchangeRate", the same name as types[46], so a lookup
		/// by name alone cannot tell the two apart; only the index fields do. Its seven members, 7
		/// to 13, are three attributes (CompanyNumber, StartDate, EndtDate) and four children:
		/// OriginCurrency and DestCurrency typed as Currency, Rate typed as types[100], and Log
		/// typed as LogType.
		/// </summary>
		public static readonly int _altova_ti_altova_ExchangeRate2;
		/// <summary>
		/// Incoterm, types[11], restricts xs string to 19 enumeration values. Like the other
		/// enumerations, it owns no members.
		/// </summary>
		public static readonly int _altova_ti_altova_Incoterm;
		public static readonly int _altova_ti_altova_InvoiceAuthorizationStatus;
		public static readonly int _altova_ti_altova_InvoiceStatus;
		public static readonly int _altova_ti_altova_InvoiceType;
		public static readonly int _altova_ti_altova_ItemType;
		/// <summary>
		/// LocationType, types[16], follows the DocumentType pattern: a length facet of 3 comes
		/// first, ahead of 9 enumeration values.
		/// </summary>
		public static readonly int _altova_ti_altova_LocationType;
		/// <summary>
		/// Log, types[17], derives from anyType and owns a single member, LogText (member 14),
		/// typed as LogTextType with counts 0 and -1. LogType (types[50]) names Log as its base and
		/// repeats that member under its own index, 30.
		/// </summary>
		public static readonly int _altova_ti_altova_Log;
		/// <summary>
		/// LogMessage, types[18], is an enumeration of four status strings and owns no members. It
		/// is reached as the value type of member 32, the empty-named member of LogMessageType.
		/// </summary>
		public static readonly int _altova_ti_altova_LogMessage;
		public static readonly int _altova_ti_altova_MeasureType;
		public static readonly int _altova_ti_altova_MethodOfValuation;
		public static readonly int _altova_ti_altova_MinimumType;
		public static readonly int _altova_ti_altova_NotificationType;
		public static readonly int _altova_ti_altova_OperationType;
		public static readonly int _altova_ti_altova_OrderClassification;
		public static readonly int _altova_ti_altova_OrderType;
		public static readonly int _altova_ti_altova_OtherInstances;
		public static readonly int _altova_ti_altova_OwnType;
		public static readonly int _altova_ti_altova_PackageUseType;
		/// <summary>
		/// PaymentType, types[29], has a length facet with bound 1 followed by two single-letter
		/// enumeration values.
		/// </summary>
		public static readonly int _altova_ti_altova_PaymentType;
		public static readonly int _altova_ti_altova_Produce;
		public static readonly int _altova_ti_altova_ReceptionCondition;
		public static readonly int _altova_ti_altova_RelationType;
		public static readonly int _altova_ti_altova_ReleaseOrderType;
		/// <summary>
		/// Result, types[34], owns one member, Message (member 15), typed as LogMessageType with
		/// counts 1 and 1. Through LogMessageType's empty-named member, it chains on to the
		/// LogMessage enumeration.
		/// </summary>
		public static readonly int _altova_ti_altova_Result;
		public static readonly int _altova_ti_altova_RouteType;
		public static readonly int _altova_ti_altova_ServiceClassification;
		public static readonly int _altova_ti_altova_ServiceType;
		public static readonly int _altova_ti_altova_TradeOperationType;
		/// <summary>
		/// TransportServiceType, types[39], is the third type that puts a length facet of 3 ahead
		/// of its enumeration facets, after DocumentType and LocationType.
		/// </summary>
		public static readonly int _altova_ti_altova_TransportServiceType;
		public static readonly int _altova_ti_altova_TransportType;
		public static readonly int _altova_ti_altova_TypeEntity;
		public static readonly int _altova_ti_altova_TypeOfMaterial;
		public static readonly int _altova_ti_altova_UpdateType;
		public static readonly int _altova_ti_altova_UsageType;
		public static readonly int _altova_ti_altova_VendorType;
		/// <summary>
		/// types[46] is the second entry named "ExchangeRate". Its base argument is the literal 0.
		/// Its members 16 to 18 are Currencies, ExchangeRates and Result, each with counts 0 and 1,
		/// so all three are optional single children in the member table.
		/// </summary>
		public static readonly int _altova_ti_altova_ExchangeRate3;
		/// <summary>
		/// CurrenciesType, types[47], is registered with an empty local name and is reached only
		/// through member 16. Member 19, Currency, is typed as types[6] with counts 1 and -1.
		/// Member 20, Log, is typed as types[17] with counts 0 and -1.
		/// </summary>
		public static readonly int _altova_ti_altova_CurrenciesType;
		/// <summary>
		/// ExchangeRatesType, types[48], also has an empty name. Member 21, ExchangeRate, is typed
		/// as ExchangeRateType (types[49]) with counts 1 and -1. Member 22, Log, has counts 0 and
		/// 1, whereas CurrenciesType's Log has -1 as its upper count.
		/// </summary>
		public static readonly int _altova_ti_altova_ExchangeRatesType;
		/// <summary>
		/// ExchangeRateType, types[49], names types[10] as its base and repeats that type's seven
		/// members under its own indices, 23 to 29, with the same names, value types and counts. A
		/// change to either list has to be copied into the other by hand if the two are to stay
		/// alike.
		/// </summary>
		public static readonly int _altova_ti_altova_ExchangeRateType;
		/// <summary>
		/// LogType, types[50], names Log (types[17]) as its base and owns member 30, LogText, typed
		/// as LogTextType with counts 0 and -1. The Log members of ExchangeRate2 and
		/// ExchangeRateType use this type.
		/// </summary>
		public static readonly int _altova_ti_altova_LogType;
		/// <summary>
		/// LogTextType, types[51], has base argument 0, uses Xs.AnySimpleTypeFormatter and owns one
		/// empty-named attribute member (31). That member is typed as LogTextType2, so the
		/// maxLength facet of 50 is reached through it.
		/// </summary>
		public static readonly int _altova_ti_altova_LogTextType;
		/// <summary>
		/// LogTextType2, types[52], is an xs string restriction with a single maxLength facet,
		/// given as the string "50" and the number 50 and checked by facetCheck_string_maxLength.
		/// Its member range is empty, from 32 to 32.
		/// </summary>
		public static readonly int _altova_ti_altova_LogTextType2;
		/// <summary>
		/// LogMessageType, types[53], is the last type of the empty namespace. It owns one
		/// empty-named attribute member (32) whose value type is the LogMessage enumeration.
		/// </summary>
		public static readonly int _altova_ti_altova_LogMessageType;
		/// <summary>
		/// Set to 54, one past the last empty-namespace type. It closes the first namespace's range
		/// and is reused as the start of the xs range, so the two ranges meet with no gap and no
		/// overlap. Adding a type to the first group means raising this value and every xs index
		/// literal after it by one.
		/// </summary>
		public static readonly int _altova_til;
		/// <summary>
		/// Copied from _altova_til, so the xs group begins exactly where the first group ends.
		/// ENTITIES, the first built-in listed, takes the same value, 54.
		/// </summary>
		public static readonly int _altova_tif_xs;
		public static readonly int _altova_ti_xs_altova_ENTITIES;
		public static readonly int _altova_ti_xs_altova_ENTITY;
		public static readonly int _altova_ti_xs_altova_ID;
		public static readonly int _altova_ti_xs_altova_IDREF;
		public static readonly int _altova_ti_xs_altova_IDREFS;
		public static readonly int _altova_ti_xs_altova_NCName;
		public static readonly int _altova_ti_xs_altova_NMTOKEN;
		public static readonly int _altova_ti_xs_altova_NMTOKENS;
		public static readonly int _altova_ti_xs_altova_NOTATION;
		public static readonly int _altova_ti_xs_altova_Name;
		public static readonly int _altova_ti_xs_altova_QName;
		/// <summary>
		/// anySimpleType, types[65], has base argument 0. It is the direct base named by string,
		/// boolean, decimal, double, float, duration, the date, time and g* types, the two binary
		/// types, anyURI, QName, NOTATION, ENTITIES, IDREFS and NMTOKENS.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_anySimpleType;
		/// <summary>
		/// xs anyType, types[66], is the base of the complex entries Currency, Description,
		/// ExchangeRate2, Log, Result, CurrenciesType and ExchangeRatesType. It owns one
		/// empty-named attribute member (33), typed as anySimpleType with counts 0 and -1.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_anyType;
		public static readonly int _altova_ti_xs_altova_anyURI;
		public static readonly int _altova_ti_xs_altova_base64Binary;
		public static readonly int _altova_ti_xs_altova_boolean;
		/// <summary>
		/// xs byte, types[70], derives from short (92), which derives from int (83), then long
		/// (86), integer (84) and decimal (73). Each level adds a minInclusive and a maxInclusive
		/// facet written as strings, such as -128 and 127 here. Those facets carry 0 in their
		/// numeric slot, so each bound is held only in its string.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_byte2;
		public static readonly int _altova_ti_xs_altova_date;
		public static readonly int _altova_ti_xs_altova_dateTime;
		/// <summary>
		/// xs decimal, types[73], has a collapse whitespace facet and uses Xs.DecimalFormatter.
		/// integer, nonNegativeInteger, nonPositiveInteger, positiveInteger and negativeInteger
		/// also use DecimalFormatter. byte, short, int, long and the four unsigned types use
		/// Xs.IntegerFormatter instead.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_decimal2;
		/// <summary>
		/// double (types[74]) and float (types[76]) both derive from anySimpleType, both collapse
		/// whitespace and both use Xs.DoubleFormatter.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_double2;
		public static readonly int _altova_ti_xs_altova_duration;
		public static readonly int _altova_ti_xs_altova_float2;
		public static readonly int _altova_ti_xs_altova_gDay;
		public static readonly int _altova_ti_xs_altova_gMonth;
		public static readonly int _altova_ti_xs_altova_gMonthDay;
		public static readonly int _altova_ti_xs_altova_gYear;
		public static readonly int _altova_ti_xs_altova_gYearMonth;
		public static readonly int _altova_ti_xs_altova_hexBinary;
		public static readonly int _altova_ti_xs_altova_int2;
		/// <summary>
		/// xs integer, types[84], derives from decimal and adds a fractionDigits facet of 0 and a
		/// pattern of an optional sign followed by digits. long, nonNegativeInteger and
		/// nonPositiveInteger name it as their base.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_integer;
		public static readonly int _altova_ti_xs_altova_language;
		public static readonly int _altova_ti_xs_altova_long2;
		public static readonly int _altova_ti_xs_altova_negativeInteger;
		/// <summary>
		/// nonNegativeInteger, types[88], adds minInclusive 0. The chain unsignedByte,
		/// unsignedShort, unsignedInt, unsignedLong leads back to it, each step adding only a
		/// maxInclusive of 255, 65535, 4294967295 or 18446744073709551615. positiveInteger also
		/// derives from it, with minInclusive 1.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_nonNegativeInteger;
		/// <summary>
		/// nonPositiveInteger, types[89], adds maxInclusive 0 on top of integer. negativeInteger
		/// derives from it and tightens the bound with maxInclusive -1.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_nonPositiveInteger;
		/// <summary>
		/// normalizedString, types[90], is the only entry with WhitespaceType.Replace. Its base,
		/// string, uses Preserve, and token, derived from it, switches to Collapse.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_normalizedString;
		public static readonly int _altova_ti_xs_altova_positiveInteger;
		public static readonly int _altova_ti_xs_altova_short2;
		/// <summary>
		/// xs string, types[93], has a preserve whitespace facet and WhitespaceType.Preserve. It is
		/// the base of every enumerated type in the first group, of LogTextType2 and of
		/// normalizedString.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_string2;
		public static readonly int _altova_ti_xs_altova_time;
		/// <summary>
		/// token, types[95], is the base of Name, NMTOKEN and language. Name in turn is the base of
		/// NCName, and NCName of ENTITY, ID and IDREF, which pass null instead of a FacetInfo
		/// array.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_token;
		public static readonly int _altova_ti_xs_altova_unsignedByte;
		public static readonly int _altova_ti_xs_altova_unsignedInt;
		public static readonly int _altova_ti_xs_altova_unsignedLong;
		public static readonly int _altova_ti_xs_altova_unsignedShort;
		/// <summary>
		/// decimalType, types[100], is the last entry. It sits in the xs namespace with an empty
		/// local name, base argument 0 and Xs.DecimalFormatter. Its one empty-named attribute
		/// member (34) is typed as xs decimal, and the Rate members of ExchangeRate2 and
		/// ExchangeRateType use decimalType as their value type.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_decimalType;
		/// <summary>
		/// Set to 101, one past the last type. It closes the second namespace's range and equals
		/// the number of entries the types array holds.
		/// </summary>
		public static readonly int _altova_til_xs;

		/// <summary>
		/// Each type has a pair of fields. The one beginning _altova_mif_ gives the first position
		/// of its members in the members array, and the matching _altova_mil_ gives one past the
		/// last, so a type without members has both set to the same value. For example, CostType's
		/// pair is 0 and 0, while Currency's is 0 and 5 and covers five entries.
		/// </summary>
		public static readonly int _altova_mif_altova_Agreement;
		public static readonly int _altova_mil_altova_Agreement;
		public static readonly int _altova_mif_altova_ChargeType;
		public static readonly int _altova_mil_altova_ChargeType;
		public static readonly int _altova_mif_altova_CompanyKind;
		public static readonly int _altova_mil_altova_CompanyKind;
		public static readonly int _altova_mif_altova_CostMethod;
		public static readonly int _altova_mil_altova_CostMethod;
		public static readonly int _altova_mif_altova_CostType;
		public static readonly int _altova_mil_altova_CostType;
		public static readonly int _altova_mif_altova_CriteriaPreferential;
		public static readonly int _altova_mil_altova_CriteriaPreferential;
		/// <summary>
		/// Currency's fields _altova_mi_altova_Currency_* number 0 to 4, in the same order as the
		/// first five members entries: Name, ISOCodeCountry, ISOCode, Active and Description.
		/// </summary>
		public static readonly int _altova_mif_altova_Currency;
		public static readonly int _altova_mi_altova_Currency_altova_Name;
		public static readonly int _altova_mi_altova_Currency_altova_ISOCodeCountry;
		public static readonly int _altova_mi_altova_Currency_altova_ISOCode;
		public static readonly int _altova_mi_altova_Currency_altova_Active;
		public static readonly int _altova_mi_altova_Currency_altova_Description2;
		public static readonly int _altova_mil_altova_Currency;
		/// <summary>
		/// Description's range picks up at Currency's end bound, 5. DisplayDescription is member 5,
		/// Culture is member 6, and the range closes at 7.
		/// </summary>
		public static readonly int _altova_mif_altova_Description;
		public static readonly int _altova_mi_altova_Description_altova_DisplayDescription;
		public static readonly int _altova_mi_altova_Description_altova_Culture;
		public static readonly int _altova_mil_altova_Description;
		public static readonly int _altova_mif_altova_DocumentType;
		public static readonly int _altova_mil_altova_DocumentType;
		public static readonly int _altova_mif_altova_EventType;
		public static readonly int _altova_mil_altova_EventType;
		/// <summary>
		/// ExchangeRate2's range runs from 7 to 14. CompanyNumber is 7, StartDate 8, EndtDate 9,
		/// OriginCurrency 10, DestCurrency 11, Rate 12 and Log2 13, matching the members entries
		/// named CompanyNumber through Log.
		/// </summary>
		public static readonly int _altova_mif_altova_ExchangeRate2;
		public static readonly int _altova_mi_altova_ExchangeRate2_altova_CompanyNumber;
		public static readonly int _altova_mi_altova_ExchangeRate2_altova_StartDate;
		public static readonly int _altova_mi_altova_ExchangeRate2_altova_EndtDate;
		public static readonly int _altova_mi_altova_ExchangeRate2_altova_OriginCurrency;
		public static readonly int _altova_mi_altova_ExchangeRate2_altova_DestCurrency;
		public static readonly int _altova_mi_altova_ExchangeRate2_altova_Rate;
		public static readonly int _altova_mi_altova_ExchangeRate2_altova_Log2;
		public static readonly int _altova_mil_altova_ExchangeRate2;
		public static readonly int _altova_mif_altova_Incoterm;
		public static readonly int _altova_mil_altova_Incoterm;
		public static readonly int _altova_mif_altova_InvoiceAuthorizationStatus;
		public static readonly int _altova_mil_altova_InvoiceAuthorizationStatus;
		public static readonly int _altova_mif_altova_InvoiceStatus;
		public static readonly int _altova_mil_altova_InvoiceStatus;
		public static readonly int _altova_mif_altova_InvoiceType;
		public static readonly int _altova_mil_altova_InvoiceType;
		public static readonly int _altova_mif_altova_ItemType;
		public static readonly int _altova_mil_altova_ItemType;
		public static readonly int _altova_mif_altova_LocationType;
		public static readonly int _altova_mil_altova_LocationType;
		/// <summary>
		/// Log's range is 14 to 15, holding only LogText at member 14.
		/// </summary>
		public static readonly int _altova_mif_altova_Log;
		public static readonly int _altova_mi_altova_Log_altova_LogText;
		public static readonly int _altova_mil_altova_Log;
		public static readonly int _altova_mif_altova_LogMessage;
		public static readonly int _altova_mil_altova_LogMessage;
		public static readonly int _altova_mif_altova_MeasureType;
		public static readonly int _altova_mil_altova_MeasureType;
		public static readonly int _altova_mif_altova_MethodOfValuation;
		public static readonly int _altova_mil_altova_MethodOfValuation;
		public static readonly int _altova_mif_altova_MinimumType;
		public static readonly int _altova_mil_altova_MinimumType;
		public static readonly int _altova_mif_altova_NotificationType;
		public static readonly int _altova_mil_altova_NotificationType;
		public static readonly int _altova_mif_altova_OperationType;
		public static readonly int _altova_mil_altova_OperationType;
		public static readonly int _altova_mif_altova_OrderClassification;
		public static readonly int _altova_mil_altova_OrderClassification;
		public static readonly int _altova_mif_altova_OrderType;
		public static readonly int _altova_mil_altova_OrderType;
		public static readonly int _altova_mif_altova_OtherInstances;
		public static readonly int _altova_mil_altova_OtherInstances;
		public static readonly int _altova_mif_altova_OwnType;
		public static readonly int _altova_mil_altova_OwnType;
		public static readonly int _altova_mif_altova_PackageUseType;
		public static readonly int _altova_mil_altova_PackageUseType;
		public static readonly int _altova_mif_altova_PaymentType;
		public static readonly int _altova_mil_altova_PaymentType;
		public static readonly int _altova_mif_altova_Produce;
		public static readonly int _altova_mil_altova_Produce;
		public static readonly int _altova_mif_altova_ReceptionCondition;
		public static readonly int _altova_mil_altova_ReceptionCondition;
		public static readonly int _altova_mif_altova_RelationType;
		public static readonly int _altova_mil_altova_RelationType;
		public static readonly int _altova_mif_altova_ReleaseOrderType;
		public static readonly int _altova_mil_altova_ReleaseOrderType;
		/// <summary>
		/// Result's range is 15 to 16, holding only Message at member 15.
		/// </summary>
		public static readonly int _altova_mif_altova_Result;
		public static readonly int _altova_mi_altova_Result_altova_Message;
		public static readonly int _altova_mil_altova_Result;
		public static readonly int _altova_mif_altova_RouteType;
		public static readonly int _altova_mil_altova_RouteType;
		public static readonly int _altova_mif_altova_ServiceClassification;
		public static readonly int _altova_mil_altova_ServiceClassification;
		public static readonly int _altova_mif_altova_ServiceType;
		public static readonly int _altova_mil_altova_ServiceType;
		public static readonly int _altova_mif_altova_TradeOperationType;
		public static readonly int _altova_mil_altova_TradeOperationType;
		public static readonly int _altova_mif_altova_TransportServiceType;
		public static readonly int _altova_mil_altova_TransportServiceType;
		public static readonly int _altova_mif_altova_TransportType;
		public static readonly int _altova_mil_altova_TransportType;
		public static readonly int _altova_mif_altova_TypeEntity;
		public static readonly int _altova_mil_altova_TypeEntity;
		public static readonly int _altova_mif_altova_TypeOfMaterial;
		public static readonly int _altova_mil_altova_TypeOfMaterial;
		public static readonly int _altova_mif_altova_UpdateType;
		public static readonly int _altova_mil_altova_UpdateType;
		public static readonly int _altova_mif_altova_UsageType;
		public static readonly int _altova_mil_altova_UsageType;
		public static readonly int _altova_mif_altova_VendorType;
		public static readonly int _altova_mil_altova_VendorType;
		/// <summary>
		/// The root ExchangeRate3 range is 16 to 19: Currencies at 16, ExchangeRates at 17 and
		/// Result2 at 18, the entry named Result.
		/// </summary>
		public static readonly int _altova_mif_altova_ExchangeRate3;
		public static readonly int _altova_mi_altova_ExchangeRate3_altova_Currencies;
		public static readonly int _altova_mi_altova_ExchangeRate3_altova_ExchangeRates;
		public static readonly int _altova_mi_altova_ExchangeRate3_altova_Result2;
		public static readonly int _altova_mil_altova_ExchangeRate3;
		/// <summary>
		/// CurrenciesType's range is 19 to 21: Currency2 is member 19, the entry named Currency,
		/// and Log2 is member 20, the entry named Log.
		/// </summary>
		public static readonly int _altova_mif_altova_CurrenciesType;
		public static readonly int _altova_mi_altova_CurrenciesType_altova_Currency2;
		public static readonly int _altova_mi_altova_CurrenciesType_altova_Log2;
		public static readonly int _altova_mil_altova_CurrenciesType;
		/// <summary>
		/// ExchangeRatesType's range is 21 to 23: ExchangeRate4 is member 21, the entry named
		/// ExchangeRate, and Log2 is member 22.
		/// </summary>
		public static readonly int _altova_mif_altova_ExchangeRatesType;
		public static readonly int _altova_mi_altova_ExchangeRatesType_altova_ExchangeRate4;
		public static readonly int _altova_mi_altova_ExchangeRatesType_altova_Log2;
		public static readonly int _altova_mil_altova_ExchangeRatesType;
		/// <summary>
		/// ExchangeRateType's range is 23 to 30. Its seven member fields follow the same order as
		/// ExchangeRate2's, shifted up by 16.
		/// </summary>
		public static readonly int _altova_mif_altova_ExchangeRateType;
		public static readonly int _altova_mi_altova_ExchangeRateType_altova_CompanyNumber;
		public static readonly int _altova_mi_altova_ExchangeRateType_altova_StartDate;
		public static readonly int _altova_mi_altova_ExchangeRateType_altova_EndtDate;
		public static readonly int _altova_mi_altova_ExchangeRateType_altova_OriginCurrency;
		public static readonly int _altova_mi_altova_ExchangeRateType_altova_DestCurrency;
		public static readonly int _altova_mi_altova_ExchangeRateType_altova_Rate;
		public static readonly int _altova_mi_altova_ExchangeRateType_altova_Log2;
		public static readonly int _altova_mil_altova_ExchangeRateType;
		/// <summary>
		/// LogType's range is 30 to 31, holding only LogText at member 30.
		/// </summary>
		public static readonly int _altova_mif_altova_LogType;
		public static readonly int _altova_mi_altova_LogType_altova_LogText;
		public static readonly int _altova_mil_altova_LogType;
		/// <summary>
		/// LogTextType's range is 31 to 32. Its field ending in unnamed is member 31, the
		/// empty-named entry typed as LogTextType2.
		/// </summary>
		public static readonly int _altova_mif_altova_LogTextType;
		public static readonly int _altova_mi_altova_LogTextType_altova_unnamed;
		public static readonly int _altova_mil_altova_LogTextType;
		/// <summary>
		/// LogTextType2 has no members, so both bounds are 32.
		/// </summary>
		public static readonly int _altova_mif_altova_LogTextType2;
		public static readonly int _altova_mil_altova_LogTextType2;
		/// <summary>
		/// LogMessageType's range is 32 to 33. Its field ending in unnamed is member 32, the
		/// empty-named entry typed as LogMessage.
		/// </summary>
		public static readonly int _altova_mif_altova_LogMessageType;
		public static readonly int _altova_mi_altova_LogMessageType_altova_unnamed;
		public static readonly int _altova_mil_altova_LogMessageType;

		/// <summary>
		/// The xs ranges begin at 33, where LogMessageType ends, and stay empty until anyType, the
		/// first built-in type that owns a member.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_ENTITIES;
		public static readonly int _altova_mil_xs_altova_ENTITIES;
		public static readonly int _altova_mif_xs_altova_ENTITY;
		public static readonly int _altova_mil_xs_altova_ENTITY;
		public static readonly int _altova_mif_xs_altova_ID;
		public static readonly int _altova_mil_xs_altova_ID;
		public static readonly int _altova_mif_xs_altova_IDREF;
		public static readonly int _altova_mil_xs_altova_IDREF;
		public static readonly int _altova_mif_xs_altova_IDREFS;
		public static readonly int _altova_mil_xs_altova_IDREFS;
		public static readonly int _altova_mif_xs_altova_NCName;
		public static readonly int _altova_mil_xs_altova_NCName;
		public static readonly int _altova_mif_xs_altova_NMTOKEN;
		public static readonly int _altova_mil_xs_altova_NMTOKEN;
		public static readonly int _altova_mif_xs_altova_NMTOKENS;
		public static readonly int _altova_mil_xs_altova_NMTOKENS;
		public static readonly int _altova_mif_xs_altova_NOTATION;
		public static readonly int _altova_mil_xs_altova_NOTATION;
		public static readonly int _altova_mif_xs_altova_Name;
		public static readonly int _altova_mil_xs_altova_Name;
		public static readonly int _altova_mif_xs_altova_QName;
		public static readonly int _altova_mil_xs_altova_QName;
		public static readonly int _altova_mif_xs_altova_anySimpleType;
		public static readonly int _altova_mil_xs_altova_anySimpleType;
		/// <summary>
		/// anyType's range is 33 to 34. Its single member is the empty-named entry typed as
		/// anySimpleType.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_anyType;
		public static readonly int _altova_mi_xs_altova_anyType_altova_unnamed;
		public static readonly int _altova_mil_xs_altova_anyType;
		public static readonly int _altova_mif_xs_altova_anyURI;
		public static readonly int _altova_mil_xs_altova_anyURI;
		public static readonly int _altova_mif_xs_altova_base64Binary;
		public static readonly int _altova_mil_xs_altova_base64Binary;
		public static readonly int _altova_mif_xs_altova_boolean;
		public static readonly int _altova_mil_xs_altova_boolean;
		public static readonly int _altova_mif_xs_altova_byte2;
		public static readonly int _altova_mil_xs_altova_byte2;
		public static readonly int _altova_mif_xs_altova_date;
		public static readonly int _altova_mil_xs_altova_date;
		public static readonly int _altova_mif_xs_altova_dateTime;
		public static readonly int _altova_mil_xs_altova_dateTime;
		public static readonly int _altova_mif_xs_altova_decimal2;
		public static readonly int _altova_mil_xs_altova_decimal2;
		public static readonly int _altova_mif_xs_altova_double2;
		public static readonly int _altova_mil_xs_altova_double2;
		public static readonly int _altova_mif_xs_altova_duration;
		public static readonly int _altova_mil_xs_altova_duration;
		public static readonly int _altova_mif_xs_altova_float2;
		public static readonly int _altova_mil_xs_altova_float2;
		public static readonly int _altova_mif_xs_altova_gDay;
		public static readonly int _altova_mil_xs_altova_gDay;
		public static readonly int _altova_mif_xs_altova_gMonth;
		public static readonly int _altova_mil_xs_altova_gMonth;
		public static readonly int _altova_mif_xs_altova_gMonthDay;
		public static readonly int _altova_mil_xs_altova_gMonthDay;
		public static readonly int _altova_mif_xs_altova_gYear;
		public static readonly int _altova_mil_xs_altova_gYear;
		public static readonly int _altova_mif_xs_altova_gYearMonth;
		public static readonly int _altova_mil_xs_altova_gYearMonth;
		public static readonly int _altova_mif_xs_altova_hexBinary;
		public static readonly int _altova_mil_xs_altova_hexBinary;
		public static readonly int _altova_mif_xs_altova_int2;
		public static readonly int _altova_mil_xs_altova_int2;
		public static readonly int _altova_mif_xs_altova_integer;
		public static readonly int _altova_mil_xs_altova_integer;
		public static readonly int _altova_mif_xs_altova_language;
		public static readonly int _altova_mil_xs_altova_language;
		public static readonly int _altova_mif_xs_altova_long2;
		public static readonly int _altova_mil_xs_altova_long2;
		public static readonly int _altova_mif_xs_altova_negativeInteger;
		public static readonly int _altova_mil_xs_altova_negativeInteger;
		public static readonly int _altova_mif_xs_altova_nonNegativeInteger;
		public static readonly int _altova_mil_xs_altova_nonNegativeInteger;
		public static readonly int _altova_mif_xs_altova_nonPositiveInteger;
		public static readonly int _altova_mil_xs_altova_nonPositiveInteger;
		public static readonly int _altova_mif_xs_altova_normalizedString;
		public static readonly int _altova_mil_xs_altova_normalizedString;
		public static readonly int _altova_mif_xs_altova_positiveInteger;
		public static readonly int _altova_mil_xs_altova_positiveInteger;
		public static readonly int _altova_mif_xs_altova_short2;
		public static readonly int _altova_mil_xs_altova_short2;
		public static readonly int _altova_mif_xs_altova_string2;
		public static readonly int _altova_mil_xs_altova_string2;
		public static readonly int _altova_mif_xs_altova_time;
		public static readonly int _altova_mil_xs_altova_time;
		public static readonly int _altova_mif_xs_altova_token;
		public static readonly int _altova_mil_xs_altova_token;
		public static readonly int _altova_mif_xs_altova_unsignedByte;
		public static readonly int _altova_mil_xs_altova_unsignedByte;
		public static readonly int _altova_mif_xs_altova_unsignedInt;
		public static readonly int _altova_mil_xs_altova_unsignedInt;
		public static readonly int _altova_mif_xs_altova_unsignedLong;
		public static readonly int _altova_mil_xs_altova_unsignedLong;
		public static readonly int _altova_mif_xs_altova_unsignedShort;
		public static readonly int _altova_mil_xs_altova_unsignedShort;
		/// <summary>
		/// decimalType's range is 34 to 35, and 35 is also the length of the members array. Tracing
		/// Rate: members[12] names value type 100, types[100] owns member 34, and members[34] names
		/// type 73, xs decimal, which carries Xs.DecimalFormatter.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_decimalType;
		public static readonly int _altova_mi_xs_altova_decimalType_altova_unnamed;
		public static readonly int _altova_mil_xs_altova_decimalType;

		/// <summary>
		/// The one InfoBinder shared by every NamespaceInfo, TypeInfo and MemberInfo built here.
		/// Unlike the index fields, this field and the three arrays below are not readonly.
		/// </summary>
		public static InfoBinderInterface binder;
		/// <summary>
		/// Two entries, each giving a URI, a prefix and a half-open type range. Their positions
		/// must agree with _altova_ni and _altova_ni_xs.
		/// </summary>
		public static NamespaceInfo[] namespaces;
		/// <summary>
		/// Position i describes the type whose _altova_ti_ field holds i. Entries cannot be
		/// reordered, inserted or removed without renumbering those fields, the namespace bounds
		/// and the later literals.
		/// </summary>
		public static Altova.TypeInfo.TypeInfo[] types;
		/// <summary>
		/// Ordered so that each type's members sit between its two range bounds. Each entry also
		/// names its owning type index, which has to agree with the range that contains it.
		/// </summary>
		public static MemberInfo[] members;

		/// <summary>
		/// Runs once, before the first use of any static member, and is the only place the readonly
		/// index fields can be assigned. The order of the steps matters: the array initializers
		/// below read the index fields, and static int fields are 0 until assigned. An array built
		/// before its indices were set would record 0 without any error.
		/// </summary>
		static ExchangeRate_TypeInfo()
		{
			// The two namespace positions come first. They match the two NamespaceInfo entries
			// built later.
			_altova_ni = 0;
			_altova_ni_xs = 1;

			// The first namespace's type indices are consecutive literals starting at 0. Agreement
			// copies _altova_tif instead of repeating the 0.
			_altova_tif = 0;
			_altova_ti_altova_Agreement = _altova_tif;
			_altova_ti_altova_ChargeType = 1;
			_altova_ti_altova_CompanyKind = 2;
			_altova_ti_altova_CostMethod = 3;
			_altova_ti_altova_CostType = 4;
			_altova_ti_altova_CriteriaPreferential = 5;
			_altova_ti_altova_Currency = 6;
			_altova_ti_altova_Description = 7;
			_altova_ti_altova_DocumentType = 8;
			_altova_ti_altova_EventType = 9;
			_altova_ti_altova_ExchangeRate2 = 10;
			_altova_ti_altova_Incoterm = 11;
			_altova_ti_altova_InvoiceAuthorizationStatus = 12;
			_altova_ti_altova_InvoiceStatus = 13;
			_altova_ti_altova_InvoiceType = 14;
			_altova_ti_altova_ItemType = 15;
			_altova_ti_altova_LocationType = 16;
			_altova_ti_altova_Log = 17;
			_altova_ti_altova_LogMessage = 18;
			_altova_ti_altova_MeasureType = 19;
			_altova_ti_altova_MethodOfValuation = 20;
			_altova_ti_altova_MinimumType = 21;
			_altova_ti_altova_NotificationType = 22;
			_altova_ti_altova_OperationType = 23;
			_altova_ti_altova_OrderClassification = 24;
			_altova_ti_altova_OrderType = 25;
			_altova_ti_altova_OtherInstances = 26;
			_altova_ti_altova_OwnType = 27;
			_altova_ti_altova_PackageUseType = 28;
			_altova_ti_altova_PaymentType = 29;
			_altova_ti_altova_Produce = 30;
			_altova_ti_altova_ReceptionCondition = 31;
			_altova_ti_altova_RelationType = 32;
			_altova_ti_altova_ReleaseOrderType = 33;
			_altova_ti_altova_Result = 34;
			_altova_ti_altova_RouteType = 35;
			_altova_ti_altova_ServiceClassification = 36;
			_altova_ti_altova_ServiceType = 37;
			_altova_ti_altova_TradeOperationType = 38;
			_altova_ti_altova_TransportServiceType = 39;
			_altova_ti_altova_TransportType = 40;
			_altova_ti_altova_TypeEntity = 41;
			_altova_ti_altova_TypeOfMaterial = 42;
			_altova_ti_altova_UpdateType = 43;
			_altova_ti_altova_UsageType = 44;
			_altova_ti_altova_VendorType = 45;
			// Positions 46 to 53 hold the root ExchangeRate entry and the empty-named helper
			// types. They come after the enumerations, in the same order as their types entries.
			_altova_ti_altova_ExchangeRate3 = 46;
			_altova_ti_altova_CurrenciesType = 47;
			_altova_ti_altova_ExchangeRatesType = 48;
			_altova_ti_altova_ExchangeRateType = 49;
			_altova_ti_altova_LogType = 50;
			_altova_ti_altova_LogTextType = 51;
			_altova_ti_altova_LogTextType2 = 52;
			_altova_ti_altova_LogMessageType = 53;
			// 54 is both the end of the first range and, through _altova_tif_xs, the start of the
			// second.
			_altova_til = 54;

			// The xs group starts from _altova_til, but the literals from 55 on assume that value
			// is 54. Changing the size of the first group means rewriting each of the literals
			// below.
			_altova_tif_xs = _altova_til;
			_altova_ti_xs_altova_ENTITIES = _altova_tif_xs;
			_altova_ti_xs_altova_ENTITY = 55;
			_altova_ti_xs_altova_ID = 56;
			_altova_ti_xs_altova_IDREF = 57;
			_altova_ti_xs_altova_IDREFS = 58;
			_altova_ti_xs_altova_NCName = 59;
			_altova_ti_xs_altova_NMTOKEN = 60;
			_altova_ti_xs_altova_NMTOKENS = 61;
			_altova_ti_xs_altova_NOTATION = 62;
			_altova_ti_xs_altova_Name = 63;
			_altova_ti_xs_altova_QName = 64;
			_altova_ti_xs_altova_anySimpleType = 65;
			_altova_ti_xs_altova_anyType = 66;
			_altova_ti_xs_altova_anyURI = 67;
			_altova_ti_xs_altova_base64Binary = 68;
			_altova_ti_xs_altova_boolean = 69;
			_altova_ti_xs_altova_byte2 = 70;
			_altova_ti_xs_altova_date = 71;
			_altova_ti_xs_altova_dateTime = 72;
			_altova_ti_xs_altova_decimal2 = 73;
			_altova_ti_xs_altova_double2 = 74;
			_altova_ti_xs_altova_duration = 75;
			_altova_ti_xs_altova_float2 = 76;
			_altova_ti_xs_altova_gDay = 77;
			_altova_ti_xs_altova_gMonth = 78;
			_altova_ti_xs_altova_gMonthDay = 79;
			_altova_ti_xs_altova_gYear = 80;
			_altova_ti_xs_altova_gYearMonth = 81;
			_altova_ti_xs_altova_hexBinary = 82;
			_altova_ti_xs_altova_int2 = 83;
			_altova_ti_xs_altova_integer = 84;
			_altova_ti_xs_altova_language = 85;
			_altova_ti_xs_altova_long2 = 86;
			_altova_ti_xs_altova_negativeInteger = 87;
			_altova_ti_xs_altova_nonNegativeInteger = 88;
			_altova_ti_xs_altova_nonPositiveInteger = 89;
			_altova_ti_xs_altova_normalizedString = 90;
			_altova_ti_xs_altova_positiveInteger = 91;
			_altova_ti_xs_altova_short2 = 92;
			_altova_ti_xs_altova_string2 = 93;
			_altova_ti_xs_altova_time = 94;
			_altova_ti_xs_altova_token = 95;
			_altova_ti_xs_altova_unsignedByte = 96;
			_altova_ti_xs_altova_unsignedInt = 97;
			_altova_ti_xs_altova_unsignedLong = 98;
			_altova_ti_xs_altova_unsignedShort = 99;
			_altova_ti_xs_altova_decimalType = 100;
			// 101 closes the xs range. The types array must hold exactly this many entries, or the
			// second NamespaceInfo's range would run past its end.
			_altova_til_xs = 101;

			// Member bounds are built as a chain. Each type's first bound copies the previous
			// type's end bound, and a type without members copies its own first bound into its
			// end, so only types that own members need literals. This is also why each line has to
			// stay after the line it copies from.
			_altova_mif_altova_Agreement = 0;
			_altova_mil_altova_Agreement = _altova_mif_altova_Agreement;
			_altova_mif_altova_ChargeType = _altova_mil_altova_Agreement;
			_altova_mil_altova_ChargeType = _altova_mif_altova_ChargeType;
			_altova_mif_altova_CompanyKind = _altova_mil_altova_ChargeType;
			_altova_mil_altova_CompanyKind = _altova_mif_altova_CompanyKind;
			_altova_mif_altova_CostMethod = _altova_mil_altova_CompanyKind;
			_altova_mil_altova_CostMethod = _altova_mif_altova_CostMethod;
			_altova_mif_altova_CostType = _altova_mil_altova_CostMethod;
			_altova_mil_altova_CostType = _altova_mif_altova_CostType;
			_altova_mif_altova_CriteriaPreferential = _altova_mil_altova_CostType;
			_altova_mil_altova_CriteriaPreferential = _altova_mif_altova_CriteriaPreferential;
			// Currency's first bound is still 0 after six empty ranges, and Name copies it.
			// ISOCodeCountry through Description2 then take the literals 1 to 4, and the range
			// ends at 5.
			_altova_mif_altova_Currency = _altova_mil_altova_CriteriaPreferential;
			_altova_mi_altova_Currency_altova_Name = _altova_mif_altova_Currency;
			_altova_mi_altova_Currency_altova_ISOCodeCountry = 1;
			_altova_mi_altova_Currency_altova_ISOCode = 2;
			_altova_mi_altova_Currency_altova_Active = 3;
			_altova_mi_altova_Currency_altova_Description2 = 4;
			_altova_mil_altova_Currency = 5;
			// Description's first bound copies Currency's end bound, 5, and DisplayDescription
			// copies that in turn. Only Culture (6) and the end bound (7) need literals.
			_altova_mif_altova_Description = _altova_mil_altova_Currency;
			_altova_mi_altova_Description_altova_DisplayDescription = _altova_mif_altova_Description;
			_altova_mi_altova_Description_altova_Culture = 6;
			_altova_mil_altova_Description = 7;
			_altova_mif_altova_DocumentType = _altova_mil_altova_Description;
			_altova_mil_altova_DocumentType = _altova_mif_altova_DocumentType;
			_altova_mif_altova_EventType = _altova_mil_altova_DocumentType;
			_altova_mil_altova_EventType = _altova_mif_altova_EventType;
			// ExchangeRate2's first bound reaches 7 by copying EventType's end bound, which copied
			// DocumentType's, which copied Description's end bound of 7. CompanyNumber copies the
			// 7, and the remaining members take the literals 8 to 13.
			_altova_mif_altova_ExchangeRate2 = _altova_mil_altova_EventType;
			_altova_mi_altova_ExchangeRate2_altova_CompanyNumber = _altova_mif_altova_ExchangeRate2;
			_altova_mi_altova_ExchangeRate2_altova_StartDate = 8;
			_altova_mi_altova_ExchangeRate2_altova_EndtDate = 9;
			_altova_mi_altova_ExchangeRate2_altova_OriginCurrency = 10;
			_altova_mi_altova_ExchangeRate2_altova_DestCurrency = 11;
			_altova_mi_altova_ExchangeRate2_altova_Rate = 12;
			_altova_mi_altova_ExchangeRate2_altova_Log2 = 13;
			_altova_mil_altova_ExchangeRate2 = 14;
			// Incoterm through LocationType add no members, so the 14 is passed down the chain
			// until Log's first bound picks it up.
			_altova_mif_altova_Incoterm = _altova_mil_altova_ExchangeRate2;
			_altova_mil_altova_Incoterm = _altova_mif_altova_Incoterm;
			_altova_mif_altova_InvoiceAuthorizationStatus = _altova_mil_altova_Incoterm;
			_altova_mil_altova_InvoiceAuthorizationStatus = _altova_mif_altova_InvoiceAuthorizationStatus;
			_altova_mif_altova_InvoiceStatus = _altova_mil_altova_InvoiceAuthorizationStatus;
			_altova_mil_altova_InvoiceStatus = _altova_mif_altova_InvoiceStatus;
			_altova_mif_altova_InvoiceType = _altova_mil_altova_InvoiceStatus;
			_altova_mil_altova_InvoiceType = _altova_mif_altova_InvoiceType;
			_altova_mif_altova_ItemType = _altova_mil_altova_InvoiceType;
			_altova_mil_altova_ItemType = _altova_mif_altova_ItemType;
			_altova_mif_altova_LocationType = _altova_mil_altova_ItemType;
			_altova_mil_altova_LocationType = _altova_mif_altova_LocationType;
			// Log's first bound is 14, copied from LocationType's end bound. LogText copies it,
			// and the literal 15 closes the range.
			_altova_mif_altova_Log = _altova_mil_altova_LocationType;
			_altova_mi_altova_Log_altova_LogText = _altova_mif_altova_Log;
			_altova_mil_altova_Log = 15;
			// LogMessage and the enumerations after it, through ReleaseOrderType, stay empty at
			// 15, so Result's first bound is 15.
			_altova_mif_altova_LogMessage = _altova_mil_altova_Log;
			_altova_mil_altova_LogMessage = _altova_mif_altova_LogMessage;
			_altova_mif_altova_MeasureType = _altova_mil_altova_LogMessage;
			_altova_mil_altova_MeasureType = _altova_mif_altova_MeasureType;
			_altova_mif_altova_MethodOfValuation = _altova_mil_altova_MeasureType;
			_altova_mil_altova_MethodOfValuation = _altova_mif_altova_MethodOfValuation;
			_altova_mif_altova_MinimumType = _altova_mil_altova_MethodOfValuation;
			_altova_mil_altova_MinimumType = _altova_mif_altova_MinimumType;
			_altova_mif_altova_NotificationType = _altova_mil_altova_MinimumType;
			_altova_mil_altova_NotificationType = _altova_mif_altova_NotificationType;
			_altova_mif_altova_OperationType = _altova_mil_altova_NotificationType;
			_altova_mil_altova_OperationType = _altova_mif_altova_OperationType;
			_altova_mif_altova_OrderClassification = _altova_mil_altova_OperationType;
			_altova_mil_altova_OrderClassification = _altova_mif_altova_OrderClassification;
			_altova_mif_altova_OrderType = _altova_mil_altova_OrderClassification;
			_altova_mil_altova_OrderType = _altova_mif_altova_OrderType;
			_altova_mif_altova_OtherInstances = _altova_mil_altova_OrderType;
			_altova_mil_altova_OtherInstances = _altova_mif_altova_OtherInstances;
			_altova_mif_altova_OwnType = _altova_mil_altova_OtherInstances;
			_altova_mil_altova_OwnType = _altova_mif_altova_OwnType;
			_altova_mif_altova_PackageUseType = _altova_mil_altova_OwnType;
			_altova_mil_altova_PackageUseType = _altova_mif_altova_PackageUseType;
			_altova_mif_altova_PaymentType = _altova_mil_altova_PackageUseType;
			_altova_mil_altova_PaymentType = _altova_mif_altova_PaymentType;
			_altova_mif_altova_Produce = _altova_mil_altova_PaymentType;
			_altova_mil_altova_Produce = _altova_mif_altova_Produce;
			_altova_mif_altova_ReceptionCondition = _altova_mil_altova_Produce;
			_altova_mil_altova_ReceptionCondition = _altova_mif_altova_ReceptionCondition;
			_altova_mif_altova_RelationType = _altova_mil_altova_ReceptionCondition;
			_altova_mil_altova_RelationType = _altova_mif_altova_RelationType;
			_altova_mif_altova_ReleaseOrderType = _altova_mil_altova_RelationType;
			_altova_mil_altova_ReleaseOrderType = _altova_mif_altova_ReleaseOrderType;
			// Result's only member, Message, copies the first bound of 15, and the literal 16
			// closes the range.
			_altova_mif_altova_Result = _altova_mil_altova_ReleaseOrderType;
			_altova_mi_altova_Result_altova_Message = _altova_mif_altova_Result;
			_altova_mil_altova_Result = 16;
			_altova_mif_altova_RouteType = _altova_mil_altova_Result;
			_altova_mil_altova_RouteType = _altova_mif_altova_RouteType;
			_altova_mif_altova_ServiceClassification = _altova_mil_altova_RouteType;
			_altova_mil_altova_ServiceClassification = _altova_mif_altova_ServiceClassification;
			_altova_mif_altova_ServiceType = _altova_mil_altova_ServiceClassification;
			_altova_mil_altova_ServiceType = _altova_mif_altova_ServiceType;
			_altova_mif_altova_TradeOperationType = _altova_mil_altova_ServiceType;
			_altova_mil_altova_TradeOperationType = _altova_mif_altova_TradeOperationType;
			_altova_mif_altova_TransportServiceType = _altova_mil_altova_TradeOperationType;
			_altova_mil_altova_TransportServiceType = _altova_mif_altova_TransportServiceType;
			_altova_mif_altova_TransportType = _altova_mil_altova_TransportServiceType;
			_altova_mil_altova_TransportType = _altova_mif_altova_TransportType;
			_altova_mif_altova_TypeEntity = _altova_mil_altova_TransportType;
			_altova_mil_altova_TypeEntity = _altova_mif_altova_TypeEntity;
			_altova_mif_altova_TypeOfMaterial = _altova_mil_altova_TypeEntity;
			_altova_mil_altova_TypeOfMaterial = _altova_mif_altova_TypeOfMaterial;
			_altova_mif_altova_UpdateType = _altova_mil_altova_TypeOfMaterial;
			_altova_mil_altova_UpdateType = _altova_mif_altova_UpdateType;
			_altova_mif_altova_UsageType = _altova_mil_altova_UpdateType;
			_altova_mil_altova_UsageType = _altova_mif_altova_UsageType;
			_altova_mif_altova_VendorType = _altova_mil_altova_UsageType;
			_altova_mil_altova_VendorType = _altova_mif_altova_VendorType;
			// The root ExchangeRate3 starts at 16, copied through the empty ranges from RouteType
			// to VendorType. The literals 17, 18 and 19 follow.
			_altova_mif_altova_ExchangeRate3 = _altova_mil_altova_VendorType;
			_altova_mi_altova_ExchangeRate3_altova_Currencies = _altova_mif_altova_ExchangeRate3;
			_altova_mi_altova_ExchangeRate3_altova_ExchangeRates = 17;
			_altova_mi_altova_ExchangeRate3_altova_Result2 = 18;
			_altova_mil_altova_ExchangeRate3 = 19;
			// CurrenciesType starts at the root's end bound, 19. Log2 is the literal 20 and the
			// range closes at 21.
			_altova_mif_altova_CurrenciesType = _altova_mil_altova_ExchangeRate3;
			_altova_mi_altova_CurrenciesType_altova_Currency2 = _altova_mif_altova_CurrenciesType;
			_altova_mi_altova_CurrenciesType_altova_Log2 = 20;
			_altova_mil_altova_CurrenciesType = 21;
			// ExchangeRatesType starts at 21, its ExchangeRate4 member copies that value, Log2 is
			// 22 and the range closes at 23.
			_altova_mif_altova_ExchangeRatesType = _altova_mil_altova_CurrenciesType;
			_altova_mi_altova_ExchangeRatesType_altova_ExchangeRate4 = _altova_mif_altova_ExchangeRatesType;
			_altova_mi_altova_ExchangeRatesType_altova_Log2 = 22;
			_altova_mil_altova_ExchangeRatesType = 23;
			// ExchangeRateType starts at 23 and uses the literals 24 to 29 for the six members
			// after CompanyNumber, closing at 30.
			_altova_mif_altova_ExchangeRateType = _altova_mil_altova_ExchangeRatesType;
			_altova_mi_altova_ExchangeRateType_altova_CompanyNumber = _altova_mif_altova_ExchangeRateType;
			_altova_mi_altova_ExchangeRateType_altova_StartDate = 24;
			_altova_mi_altova_ExchangeRateType_altova_EndtDate = 25;
			_altova_mi_altova_ExchangeRateType_altova_OriginCurrency = 26;
			_altova_mi_altova_ExchangeRateType_altova_DestCurrency = 27;
			_altova_mi_altova_ExchangeRateType_altova_Rate = 28;
			_altova_mi_altova_ExchangeRateType_altova_Log2 = 29;
			_altova_mil_altova_ExchangeRateType = 30;
			// LogType starts at 30, its LogText copies that value, and the range closes at 31.
			_altova_mif_altova_LogType = _altova_mil_altova_ExchangeRateType;
			_altova_mi_altova_LogType_altova_LogText = _altova_mif_altova_LogType;
			_altova_mil_altova_LogType = 31;
			// LogTextType starts at 31, its empty-named member copies that value, and the range
			// closes at 32.
			_altova_mif_altova_LogTextType = _altova_mil_altova_LogType;
			_altova_mi_altova_LogTextType_altova_unnamed = _altova_mif_altova_LogTextType;
			_altova_mil_altova_LogTextType = 32;
			// LogTextType2 copies 32 into both bounds, giving an empty range.
			_altova_mif_altova_LogTextType2 = _altova_mil_altova_LogTextType;
			_altova_mil_altova_LogTextType2 = _altova_mif_altova_LogTextType2;
			// LogMessageType starts at 32, its empty-named member copies that value, and the
			// literal 33 ends both this type's range and the first group's members.
			_altova_mif_altova_LogMessageType = _altova_mil_altova_LogTextType2;
			_altova_mi_altova_LogMessageType_altova_unnamed = _altova_mif_altova_LogMessageType;
			_altova_mil_altova_LogMessageType = 33;

			// The xs bounds carry on the same chain from 33. ENTITIES through anySimpleType all
			// copy 33 and stay empty.
			_altova_mif_xs_altova_ENTITIES = _altova_mil_altova_LogMessageType;
			_altova_mil_xs_altova_ENTITIES = _altova_mif_xs_altova_ENTITIES;
			_altova_mif_xs_altova_ENTITY = _altova_mil_xs_altova_ENTITIES;
			_altova_mil_xs_altova_ENTITY = _altova_mif_xs_altova_ENTITY;
			_altova_mif_xs_altova_ID = _altova_mil_xs_altova_ENTITY;
			_altova_mil_xs_altova_ID = _altova_mif_xs_altova_ID;
			_altova_mif_xs_altova_IDREF = _altova_mil_xs_altova_ID;
			_altova_mil_xs_altova_IDREF = _altova_mif_xs_altova_IDREF;
			_altova_mif_xs_altova_IDREFS = _altova_mil_xs_altova_IDREF;
			_altova_mil_xs_altova_IDREFS = _altova_mif_xs_altova_IDREFS;
			_altova_mif_xs_altova_NCName = _altova_mil_xs_altova_IDREFS;
			_altova_mil_xs_altova_NCName = _altova_mif_xs_altova_NCName;
			_altova_mif_xs_altova_NMTOKEN = _altova_mil_xs_altova_NCName;
			_altova_mil_xs_altova_NMTOKEN = _altova_mif_xs_altova_NMTOKEN;
			_altova_mif_xs_altova_NMTOKENS = _altova_mil_xs_altova_NMTOKEN;
			_altova_mil_xs_altova_NMTOKENS = _altova_mif_xs_altova_NMTOKENS;
			_altova_mif_xs_altova_NOTATION = _altova_mil_xs_altova_NMTOKENS;
			_altova_mil_xs_altova_NOTATION = _altova_mif_xs_altova_NOTATION;
			_altova_mif_xs_altova_Name = _altova_mil_xs_altova_NOTATION;
			_altova_mil_xs_altova_Name = _altova_mif_xs_altova_Name;
			_altova_mif_xs_altova_QName = _altova_mil_xs_altova_Name;
			_altova_mil_xs_altova_QName = _altova_mif_xs_altova_QName;
			_altova_mif_xs_altova_anySimpleType = _altova_mil_xs_altova_QName;
			_altova_mil_xs_altova_anySimpleType = _altova_mif_xs_altova_anySimpleType;
			// anyType starts at 33, its empty-named member copies that value, and the literal 34
			// closes the range.
			_altova_mif_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType;
			_altova_mi_xs_altova_anyType_altova_unnamed = _altova_mif_xs_altova_anyType;
			_altova_mil_xs_altova_anyType = 34;
			// anyURI through unsignedShort keep empty ranges at 34, so decimalType starts there.
			_altova_mif_xs_altova_anyURI = _altova_mil_xs_altova_anyType;
			_altova_mil_xs_altova_anyURI = _altova_mif_xs_altova_anyURI;
			_altova_mif_xs_altova_base64Binary = _altova_mil_xs_altova_anyURI;
			_altova_mil_xs_altova_base64Binary = _altova_mif_xs_altova_base64Binary;
			_altova_mif_xs_altova_boolean = _altova_mil_xs_altova_base64Binary;
			_altova_mil_xs_altova_boolean = _altova_mif_xs_altova_boolean;
			_altova_mif_xs_altova_byte2 = _altova_mil_xs_altova_boolean;
			_altova_mil_xs_altova_byte2 = _altova_mif_xs_altova_byte2;
			_altova_mif_xs_altova_date = _altova_mil_xs_altova_byte2;
			_altova_mil_xs_altova_date = _altova_mif_xs_altova_date;
			_altova_mif_xs_altova_dateTime = _altova_mil_xs_altova_date;
			_altova_mil_xs_altova_dateTime = _altova_mif_xs_altova_dateTime;
			_altova_mif_xs_altova_decimal2 = _altova_mil_xs_altova_dateTime;
			_altova_mil_xs_altova_decimal2 = _altova_mif_xs_altova_decimal2;
			_altova_mif_xs_altova_double2 = _altova_mil_xs_altova_decimal2;
			_altova_mil_xs_altova_double2 = _altova_mif_xs_altova_double2;
			_altova_mif_xs_altova_duration = _altova_mil_xs_altova_double2;
			_altova_mil_xs_altova_duration = _altova_mif_xs_altova_duration;
			_altova_mif_xs_altova_float2 = _altova_mil_xs_altova_duration;
			_altova_mil_xs_altova_float2 = _altova_mif_xs_altova_float2;
			_altova_mif_xs_altova_gDay = _altova_mil_xs_altova_float2;
			_altova_mil_xs_altova_gDay = _altova_mif_xs_altova_gDay;
			_altova_mif_xs_altova_gMonth = _altova_mil_xs_altova_gDay;
			_altova_mil_xs_altova_gMonth = _altova_mif_xs_altova_gMonth;
			_altova_mif_xs_altova_gMonthDay = _altova_mil_xs_altova_gMonth;
			_altova_mil_xs_altova_gMonthDay = _altova_mif_xs_altova_gMonthDay;
			_altova_mif_xs_altova_gYear = _altova_mil_xs_altova_gMonthDay;
			_altova_mil_xs_altova_gYear = _altova_mif_xs_altova_gYear;
			_altova_mif_xs_altova_gYearMonth = _altova_mil_xs_altova_gYear;
			_altova_mil_xs_altova_gYearMonth = _altova_mif_xs_altova_gYearMonth;
			_altova_mif_xs_altova_hexBinary = _altova_mil_xs_altova_gYearMonth;
			_altova_mil_xs_altova_hexBinary = _altova_mif_xs_altova_hexBinary;
			_altova_mif_xs_altova_int2 = _altova_mil_xs_altova_hexBinary;
			_altova_mil_xs_altova_int2 = _altova_mif_xs_altova_int2;
			_altova_mif_xs_altova_integer = _altova_mil_xs_altova_int2;
			_altova_mil_xs_altova_integer = _altova_mif_xs_altova_integer;
			_altova_mif_xs_altova_language = _altova_mil_xs_altova_integer;
			_altova_mil_xs_altova_language = _altova_mif_xs_altova_language;
			_altova_mif_xs_altova_long2 = _altova_mil_xs_altova_language;
			_altova_mil_xs_altova_long2 = _altova_mif_xs_altova_long2;
			_altova_mif_xs_altova_negativeInteger = _altova_mil_xs_altova_long2;
			_altova_mil_xs_altova_negativeInteger = _altova_mif_xs_altova_negativeInteger;
			_altova_mif_xs_altova_nonNegativeInteger = _altova_mil_xs_altova_negativeInteger;
			_altova_mil_xs_altova_nonNegativeInteger = _altova_mif_xs_altova_nonNegativeInteger;
			_altova_mif_xs_altova_nonPositiveInteger = _altova_mil_xs_altova_nonNegativeInteger;
			_altova_mil_xs_altova_nonPositiveInteger = _altova_mif_xs_altova_nonPositiveInteger;
			_altova_mif_xs_altova_normalizedString = _altova_mil_xs_altova_nonPositiveInteger;
			_altova_mil_xs_altova_normalizedString = _altova_mif_xs_altova_normalizedString;
			_altova_mif_xs_altova_positiveInteger = _altova_mil_xs_altova_normalizedString;
			_altova_mil_xs_altova_positiveInteger = _altova_mif_xs_altova_positiveInteger;
			_altova_mif_xs_altova_short2 = _altova_mil_xs_altova_positiveInteger;
			_altova_mil_xs_altova_short2 = _altova_mif_xs_altova_short2;
			_altova_mif_xs_altova_string2 = _altova_mil_xs_altova_short2;
			_altova_mil_xs_altova_string2 = _altova_mif_xs_altova_string2;
			_altova_mif_xs_altova_time = _altova_mil_xs_altova_string2;
			_altova_mil_xs_altova_time = _altova_mif_xs_altova_time;
			_altova_mif_xs_altova_token = _altova_mil_xs_altova_time;
			_altova_mil_xs_altova_token = _altova_mif_xs_altova_token;
			_altova_mif_xs_altova_unsignedByte = _altova_mil_xs_altova_token;
			_altova_mil_xs_altova_unsignedByte = _altova_mif_xs_altova_unsignedByte;
			_altova_mif_xs_altova_unsignedInt = _altova_mil_xs_altova_unsignedByte;
			_altova_mil_xs_altova_unsignedInt = _altova_mif_xs_altova_unsignedInt;
			_altova_mif_xs_altova_unsignedLong = _altova_mil_xs_altova_unsignedInt;
			_altova_mil_xs_altova_unsignedLong = _altova_mif_xs_altova_unsignedLong;
			_altova_mif_xs_altova_unsignedShort = _altova_mil_xs_altova_unsignedLong;
			_altova_mil_xs_altova_unsignedShort = _altova_mif_xs_altova_unsignedShort;
			// decimalType starts at 34, copied from unsignedShort's end bound, and its empty-named
			// member copies that value.
			_altova_mif_xs_altova_decimalType = _altova_mil_xs_altova_unsignedShort;
			_altova_mi_xs_altova_decimalType_altova_unnamed = _altova_mif_xs_altova_decimalType;
			// 35 is the last member bound and equals the number of entries in the members array.
			_altova_mil_xs_altova_decimalType = 35;

			// Created before the arrays because every NamespaceInfo, TypeInfo and MemberInfo
			// constructor below takes it. If it were created after them, each entry would receive
			// null.
			binder = new InfoBinder();

			// Entry 0 has an empty URI and prefix and covers types 0 to 53. Entry 1 is the XML
			// Schema namespace with prefix xs and covers types 54 to 100. Both ranges come from
			// the bound fields rather than literals.
			namespaces = new NamespaceInfo[]
			{
				new NamespaceInfo(binder, "", "", _altova_tif, _altova_til),
				new NamespaceInfo(binder, "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs)
			};

			types = new Altova.TypeInfo.TypeInfo[]
			{
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"Agreement",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_Agreement,
					_altova_mil_altova_Agreement,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "G3", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TLCUEM", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TLCAN", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M-CR", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M-B", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M-CH", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TN", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M-U", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M-I", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M-N", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AAE", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AELC", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NONE", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"ChargeType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ChargeType,
					_altova_mil_altova_ChargeType,
					new FacetInfo[]
					{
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
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FCR", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"CompanyKind",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_CompanyKind,
					_altova_mil_altova_CompanyKind,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PRODUCER", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SERVICES", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER_PRODUCER", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"CostMethod",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_CostMethod,
					_altova_mil_altova_CostMethod,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NC", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NO", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"CostType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_CostType,
					_altova_mil_altova_CostType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PER", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FLAT", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"CriteriaPreferential",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_CriteriaPreferential,
					_altova_mil_altova_CriteriaPreferential,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "A", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "B", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "C", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "D", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "E", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "F", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "G", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo (binder, _altova_ni, "Currency", _altova_ti_xs_altova_anyType, _altova_mif_altova_Currency, _altova_mil_altova_Currency, (FacetInfo[])null, WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo (binder, _altova_ni, "Description", _altova_ti_xs_altova_anyType, _altova_mif_altova_Description, _altova_mil_altova_Description, (FacetInfo[])null, WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"DocumentType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_DocumentType,
					_altova_mil_altova_DocumentType,
					new FacetInfo[]
					{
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
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SER", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"EventType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_EventType,
					_altova_mil_altova_EventType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DAILY", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WEEKLY", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MONTHLY", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo (binder, _altova_ni, "ExchangeRate", _altova_ti_xs_altova_anyType, _altova_mif_altova_ExchangeRate2, _altova_mil_altova_ExchangeRate2, (FacetInfo[])null, WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"Incoterm",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_Incoterm,
					_altova_mil_altova_Incoterm,
					new FacetInfo[]
					{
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
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PPD", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"InvoiceAuthorizationStatus",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_InvoiceAuthorizationStatus,
					_altova_mil_altova_InvoiceAuthorizationStatus,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AUTHORIZED", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "REJECTED", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PENDING", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"InvoiceStatus",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_InvoiceStatus,
					_altova_mil_altova_InvoiceStatus,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ACTIVE", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CANCELED", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"InvoiceType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_InvoiceType,
					_altova_mil_altova_InvoiceType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "INVOICE", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SCM_INVOICE", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DEBIT_MEMO", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CREDIT_MEMO", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PROFORMA", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PARTIAL_DELIVERY", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "VIRTUAL_TRANSFERENCE", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "REWORK", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"ItemType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ItemType,
					_altova_mil_altova_ItemType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"LocationType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_LocationType,
					_altova_mil_altova_LocationType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_length, "length", "3", 3),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FOR", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COM", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WDC", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CBW", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MIX", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TCL", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CLI", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SUP", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CUS", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo (binder, _altova_ni, "Log", _altova_ti_xs_altova_anyType, _altova_mif_altova_Log, _altova_mil_altova_Log, (FacetInfo[])null, WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"LogMessage",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_LogMessage,
					_altova_mil_altova_LogMessage,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ERROR", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OK", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "USER PASSWORD NOT AUTHORIZED", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "XML NOT VALID", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"MeasureType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_MeasureType,
					_altova_mil_altova_MeasureType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "VOLUME", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OTHERS", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LENGTH", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TIME", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CAPACITY", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SURFACE", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"MethodOfValuation",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_MethodOfValuation,
					_altova_mil_altova_MethodOfValuation,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TVS", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CV", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TV", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TVI", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "UPVS", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RV", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LR", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"MinimumType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_MinimumType,
					_altova_mil_altova_MinimumType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "UM", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COST", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"NotificationType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_NotificationType,
					_altova_mil_altova_NotificationType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "INVITATION", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MESSAGE", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"OperationType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_OperationType,
					_altova_mil_altova_OperationType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "I", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "E", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "VN", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CN", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CU", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"OrderClassification",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_OrderClassification,
					_altova_mil_altova_OrderClassification,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "S", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"OrderType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_OrderType,
					_altova_mil_altova_OrderType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OPEN", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"OtherInstances",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_OtherInstances,
					_altova_mil_altova_OtherInstances,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ACU", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DMI", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FGM", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IM", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "N/A", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"OwnType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_OwnType,
					_altova_mil_altova_OwnType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OWN", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "THIRD_PARTIES", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"PackageUseType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_PackageUseType,
					_altova_mil_altova_PackageUseType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "REUSABLE", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DISPOSABLE", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"PaymentType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_PaymentType,
					_altova_mil_altova_PaymentType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_length, "length", "1", 1),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "C", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"Produce",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_Produce,
					_altova_mil_altova_Produce,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NO(1)", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NO(2)", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NO(3)", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "YES", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"ReceptionCondition",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ReceptionCondition,
					_altova_mil_altova_ReceptionCondition,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "GOOD", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BAD", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"RelationType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_RelationType,
					_altova_mil_altova_RelationType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CLIENT", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"ReleaseOrderType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ReleaseOrderType,
					_altova_mil_altova_ReleaseOrderType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PURCHASE", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SALES", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RESHIPMENT", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo (binder, _altova_ni, "Result", _altova_ti_xs_altova_anyType, _altova_mif_altova_Result, _altova_mil_altova_Result, (FacetInfo[])null, WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"RouteType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_RouteType,
					_altova_mil_altova_RouteType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DTD", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DTPO", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DTPD", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PTP", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "POTD", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PDTD", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"ServiceClassification",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ServiceClassification,
					_altova_mil_altova_ServiceClassification,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TAXES", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FEES", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"ServiceType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ServiceType,
					_altova_mil_altova_ServiceType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSPORT", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "STORAGE", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FINANCIAL", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"TradeOperationType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_TradeOperationType,
					_altova_mil_altova_TradeOperationType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "Imp", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "Exp", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"TransportServiceType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_TransportServiceType,
					_altova_mil_altova_TransportServiceType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_length, "length", "3", 3),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COA", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COB", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "REG", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IAT", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FLA", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IMP", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"TransportType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_TransportType,
					_altova_mil_altova_TransportType,
					new FacetInfo[]
					{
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
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "UNDECLARED", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"TypeEntity",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_TypeEntity,
					_altova_mil_altova_TypeEntity,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS_BROKER", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WAREHOUSE", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMER", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COMPANY", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CARRIER", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER_CARRIER", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"TypeOfMaterial",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_TypeOfMaterial,
					_altova_mil_altova_TypeOfMaterial,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FERT", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "HALB", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ZERS", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ZFHM", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ZHIB", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ZROH", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"UpdateType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_UpdateType,
					_altova_mil_altova_UpdateType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COWORKERS", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BUSINESS_NETWORK", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"UsageType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_UsageType,
					_altova_mil_altova_UsageType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"VendorType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_VendorType,
					_altova_mil_altova_VendorType,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "National", 0),
						new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "International", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo (binder, _altova_ni, "ExchangeRate", 0, _altova_mif_altova_ExchangeRate3, _altova_mil_altova_ExchangeRate3, (FacetInfo[])null, WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo (binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_CurrenciesType, _altova_mil_altova_CurrenciesType, (FacetInfo[])null, WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo (binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_ExchangeRatesType, _altova_mil_altova_ExchangeRatesType, (FacetInfo[])null, WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo (binder, _altova_ni, "", _altova_ti_altova_ExchangeRate2, _altova_mif_altova_ExchangeRateType, _altova_mil_altova_ExchangeRateType, (FacetInfo[])null, WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo (binder, _altova_ni, "", _altova_ti_altova_Log, _altova_mif_altova_LogType, _altova_mil_altova_LogType, (FacetInfo[])null, WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo (binder, _altova_ni, "", 0, _altova_mif_altova_LogTextType, _altova_mil_altova_LogTextType, (FacetInfo[])null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_LogTextType2,
					_altova_mil_altova_LogTextType2,
					new FacetInfo[]
					{
						new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo (binder, _altova_ni, "", 0, _altova_mif_altova_LogMessageType, _altova_mil_altova_LogMessageType, (FacetInfo[])null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"ENTITIES",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_ENTITIES,
					_altova_mil_xs_altova_ENTITIES,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0),
						new FacetInfo(null, "minLength", "1", 1)
					},
					WhitespaceType.Collapse,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "ENTITY", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ENTITY, _altova_mil_xs_altova_ENTITY, (FacetInfo[])null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "ID", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ID, _altova_mil_xs_altova_ID, (FacetInfo[])null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "IDREF", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_IDREF, _altova_mil_xs_altova_IDREF, (FacetInfo[])null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"IDREFS",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_IDREFS,
					_altova_mil_xs_altova_IDREFS,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0),
						new FacetInfo(null, "minLength", "1", 1)
					},
					WhitespaceType.Collapse,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"NCName",
					_altova_ti_xs_altova_Name,
					_altova_mif_xs_altova_NCName,
					_altova_mil_xs_altova_NCName,
					new FacetInfo[]
					{
						new FacetInfo(null, "pattern", "[\\i-[:]][\\c-[:]]*", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"NMTOKEN",
					_altova_ti_xs_altova_token,
					_altova_mif_xs_altova_NMTOKEN,
					_altova_mil_xs_altova_NMTOKEN,
					new FacetInfo[]
					{
						new FacetInfo(null, "pattern", "\\c+", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"NMTOKENS",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_NMTOKENS,
					_altova_mil_xs_altova_NMTOKENS,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0),
						new FacetInfo(null, "minLength", "1", 1),
						new FacetInfo(null, "pattern", "\\c+", 0),
						new FacetInfo(null, "pattern", "\\c+", 0)
					},
					WhitespaceType.Collapse,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"NOTATION",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_NOTATION,
					_altova_mil_xs_altova_NOTATION,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0)
					},
					WhitespaceType.Collapse,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"Name",
					_altova_ti_xs_altova_token,
					_altova_mif_xs_altova_Name,
					_altova_mil_xs_altova_Name,
					new FacetInfo[]
					{
						new FacetInfo(null, "pattern", "\\i\\c*", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"QName",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_QName,
					_altova_mil_xs_altova_QName,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0)
					},
					WhitespaceType.Collapse,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "anySimpleType", 0, _altova_mif_xs_altova_anySimpleType, _altova_mil_xs_altova_anySimpleType, (FacetInfo[])null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "anyType", 0, _altova_mif_xs_altova_anyType, _altova_mil_xs_altova_anyType, (FacetInfo[])null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"anyURI",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_anyURI,
					_altova_mil_xs_altova_anyURI,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0)
					},
					WhitespaceType.Collapse,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"base64Binary",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_base64Binary,
					_altova_mil_xs_altova_base64Binary,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0)
					},
					WhitespaceType.Collapse,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"boolean",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_boolean,
					_altova_mil_xs_altova_boolean,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0)
					},
					WhitespaceType.Collapse,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"byte",
					_altova_ti_xs_altova_short2,
					_altova_mif_xs_altova_byte2,
					_altova_mil_xs_altova_byte2,
					new FacetInfo[]
					{
						new FacetInfo(null, "minInclusive", "-128", 0),
						new FacetInfo(null, "maxInclusive", "127", 0)
					},
					WhitespaceType.Unknown,
					Xs.IntegerFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"date",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_date,
					_altova_mil_xs_altova_date,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0)
					},
					WhitespaceType.Collapse,
					Xs.DateFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"dateTime",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_dateTime,
					_altova_mil_xs_altova_dateTime,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0)
					},
					WhitespaceType.Collapse,
					Xs.DateTimeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"decimal",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_decimal2,
					_altova_mil_xs_altova_decimal2,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0)
					},
					WhitespaceType.Collapse,
					Xs.DecimalFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"double",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_double2,
					_altova_mil_xs_altova_double2,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0)
					},
					WhitespaceType.Collapse,
					Xs.DoubleFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"duration",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_duration,
					_altova_mil_xs_altova_duration,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0)
					},
					WhitespaceType.Collapse,
					Xs.DurationFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"float",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_float2,
					_altova_mil_xs_altova_float2,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0)
					},
					WhitespaceType.Collapse,
					Xs.DoubleFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"gDay",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_gDay,
					_altova_mil_xs_altova_gDay,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0)
					},
					WhitespaceType.Collapse,
					Xs.GDayFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"gMonth",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_gMonth,
					_altova_mil_xs_altova_gMonth,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0)
					},
					WhitespaceType.Collapse,
					Xs.GMonthFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"gMonthDay",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_gMonthDay,
					_altova_mil_xs_altova_gMonthDay,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0)
					},
					WhitespaceType.Collapse,
					Xs.GMonthDayFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"gYear",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_gYear,
					_altova_mil_xs_altova_gYear,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0)
					},
					WhitespaceType.Collapse,
					Xs.GYearFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"gYearMonth",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_gYearMonth,
					_altova_mil_xs_altova_gYearMonth,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0)
					},
					WhitespaceType.Collapse,
					Xs.GYearMonthFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"hexBinary",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_hexBinary,
					_altova_mil_xs_altova_hexBinary,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0)
					},
					WhitespaceType.Collapse,
					Xs.HexBinaryFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"int",
					_altova_ti_xs_altova_long2,
					_altova_mif_xs_altova_int2,
					_altova_mil_xs_altova_int2,
					new FacetInfo[]
					{
						new FacetInfo(null, "minInclusive", "-2147483648", 0),
						new FacetInfo(null, "maxInclusive", "2147483647", 0)
					},
					WhitespaceType.Unknown,
					Xs.IntegerFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"integer",
					_altova_ti_xs_altova_decimal2,
					_altova_mif_xs_altova_integer,
					_altova_mil_xs_altova_integer,
					new FacetInfo[]
					{
						new FacetInfo(null, "fractionDigits", "0", 0),
						new FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0)
					},
					WhitespaceType.Unknown,
					Xs.DecimalFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"language",
					_altova_ti_xs_altova_token,
					_altova_mif_xs_altova_language,
					_altova_mil_xs_altova_language,
					new FacetInfo[]
					{
						new FacetInfo(null, "pattern", "[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*", 0)
					},
					WhitespaceType.Unknown,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"long",
					_altova_ti_xs_altova_integer,
					_altova_mif_xs_altova_long2,
					_altova_mil_xs_altova_long2,
					new FacetInfo[]
					{
						new FacetInfo(null, "minInclusive", "-9223372036854775808", 0),
						new FacetInfo(null, "maxInclusive", "9223372036854775807", 0)
					},
					WhitespaceType.Unknown,
					Xs.IntegerFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"negativeInteger",
					_altova_ti_xs_altova_nonPositiveInteger,
					_altova_mif_xs_altova_negativeInteger,
					_altova_mil_xs_altova_negativeInteger,
					new FacetInfo[]
					{
						new FacetInfo(null, "maxInclusive", "-1", 0)
					},
					WhitespaceType.Unknown,
					Xs.DecimalFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"nonNegativeInteger",
					_altova_ti_xs_altova_integer,
					_altova_mif_xs_altova_nonNegativeInteger,
					_altova_mil_xs_altova_nonNegativeInteger,
					new FacetInfo[]
					{
						new FacetInfo(null, "minInclusive", "0", 0)
					},
					WhitespaceType.Unknown,
					Xs.DecimalFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"nonPositiveInteger",
					_altova_ti_xs_altova_integer,
					_altova_mif_xs_altova_nonPositiveInteger,
					_altova_mil_xs_altova_nonPositiveInteger,
					new FacetInfo[]
					{
						new FacetInfo(null, "maxInclusive", "0", 0)
					},
					WhitespaceType.Unknown,
					Xs.DecimalFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"normalizedString",
					_altova_ti_xs_altova_string2,
					_altova_mif_xs_altova_normalizedString,
					_altova_mil_xs_altova_normalizedString,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "replace", 0)
					},
					WhitespaceType.Replace,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"positiveInteger",
					_altova_ti_xs_altova_nonNegativeInteger,
					_altova_mif_xs_altova_positiveInteger,
					_altova_mil_xs_altova_positiveInteger,
					new FacetInfo[]
					{
						new FacetInfo(null, "minInclusive", "1", 0)
					},
					WhitespaceType.Unknown,
					Xs.DecimalFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"short",
					_altova_ti_xs_altova_int2,
					_altova_mif_xs_altova_short2,
					_altova_mil_xs_altova_short2,
					new FacetInfo[]
					{
						new FacetInfo(null, "minInclusive", "-32768", 0),
						new FacetInfo(null, "maxInclusive", "32767", 0)
					},
					WhitespaceType.Unknown,
					Xs.IntegerFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"string",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_string2,
					_altova_mil_xs_altova_string2,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "preserve", 0)
					},
					WhitespaceType.Preserve,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"time",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_time,
					_altova_mil_xs_altova_time,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0)
					},
					WhitespaceType.Collapse,
					Xs.TimeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"token",
					_altova_ti_xs_altova_normalizedString,
					_altova_mif_xs_altova_token,
					_altova_mil_xs_altova_token,
					new FacetInfo[]
					{
						new FacetInfo(null, "whitespace", "collapse", 0)
					},
					WhitespaceType.Collapse,
					Xs.AnySimpleTypeFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"unsignedByte",
					_altova_ti_xs_altova_unsignedShort,
					_altova_mif_xs_altova_unsignedByte,
					_altova_mil_xs_altova_unsignedByte,
					new FacetInfo[]
					{
						new FacetInfo(null, "maxInclusive", "255", 0)
					},
					WhitespaceType.Unknown,
					Xs.IntegerFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"unsignedInt",
					_altova_ti_xs_altova_unsignedLong,
					_altova_mif_xs_altova_unsignedInt,
					_altova_mil_xs_altova_unsignedInt,
					new FacetInfo[]
					{
						new FacetInfo(null, "maxInclusive", "4294967295", 0)
					},
					WhitespaceType.Unknown,
					Xs.IntegerFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"unsignedLong",
					_altova_ti_xs_altova_nonNegativeInteger,
					_altova_mif_xs_altova_unsignedLong,
					_altova_mil_xs_altova_unsignedLong,
					new FacetInfo[]
					{
						new FacetInfo(null, "maxInclusive", "18446744073709551615", 0)
					},
					WhitespaceType.Unknown,
					Xs.IntegerFormatter
				),
				new Altova.TypeInfo.TypeInfo
				(
					binder,
					_altova_ni_xs,
					"unsignedShort",
					_altova_ti_xs_altova_unsignedInt,
					_altova_mif_xs_altova_unsignedShort,
					_altova_mil_xs_altova_unsignedShort,
					new FacetInfo[]
					{
						new FacetInfo(null, "maxInclusive", "65535", 0)
					},
					WhitespaceType.Unknown,
					Xs.IntegerFormatter
				),
				new Altova.TypeInfo.TypeInfo (binder, _altova_ni_xs, "", 0, _altova_mif_xs_altova_decimalType, _altova_mil_xs_altova_decimalType, (FacetInfo[])null, WhitespaceType.Unknown, Xs.DecimalFormatter)
			};

			// Each entry passes the binder, an empty namespace string, a local name, the owning
			// type index, the value type index, flags and a pair of counts. The IsAttribute
			// entries include the named attributes and the four empty-named entries owned by
			// LogTextType, LogMessageType, anyType and decimalType. Entries flagged None link one
			// type to another; for example, ExchangeRates, member 17, links the root to
			// ExchangeRatesType. The count pairs are 1 and 1, 0 and 1, 0 and -1, and 1 and -1.
			members = new MemberInfo[]
			{
				new MemberInfo(binder, "", "Name", _altova_ti_altova_Currency, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "ISOCodeCountry", _altova_ti_altova_Currency, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 0, 1),
				new MemberInfo(binder, "", "ISOCode", _altova_ti_altova_Currency, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "Active", _altova_ti_altova_Currency, _altova_ti_xs_altova_boolean, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "Description", _altova_ti_altova_Currency, _altova_ti_altova_Description, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "DisplayDescription", _altova_ti_altova_Description, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "Culture", _altova_ti_altova_Description, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "CompanyNumber", _altova_ti_altova_ExchangeRate2, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "StartDate", _altova_ti_altova_ExchangeRate2, _altova_ti_xs_altova_date, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "EndtDate", _altova_ti_altova_ExchangeRate2, _altova_ti_xs_altova_date, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "OriginCurrency", _altova_ti_altova_ExchangeRate2, _altova_ti_altova_Currency, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "DestCurrency", _altova_ti_altova_ExchangeRate2, _altova_ti_altova_Currency, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Rate", _altova_ti_altova_ExchangeRate2, _altova_ti_xs_altova_decimalType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Log", _altova_ti_altova_ExchangeRate2, _altova_ti_altova_LogType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "LogText", _altova_ti_altova_Log, _altova_ti_altova_LogTextType, MemberFlags.None, 0, -1),
				new MemberInfo(binder, "", "Message", _altova_ti_altova_Result, _altova_ti_altova_LogMessageType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Currencies", _altova_ti_altova_ExchangeRate3, _altova_ti_altova_CurrenciesType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "ExchangeRates", _altova_ti_altova_ExchangeRate3, _altova_ti_altova_ExchangeRatesType, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "Result", _altova_ti_altova_ExchangeRate3, _altova_ti_altova_Result, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "Currency", _altova_ti_altova_CurrenciesType, _altova_ti_altova_Currency, MemberFlags.None, 1, -1),
				new MemberInfo(binder, "", "Log", _altova_ti_altova_CurrenciesType, _altova_ti_altova_Log, MemberFlags.None, 0, -1),
				new MemberInfo(binder, "", "ExchangeRate", _altova_ti_altova_ExchangeRatesType, _altova_ti_altova_ExchangeRateType, MemberFlags.None, 1, -1),
				new MemberInfo(binder, "", "Log", _altova_ti_altova_ExchangeRatesType, _altova_ti_altova_Log, MemberFlags.None, 0, 1),
				new MemberInfo(binder, "", "CompanyNumber", _altova_ti_altova_ExchangeRateType, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "StartDate", _altova_ti_altova_ExchangeRateType, _altova_ti_xs_altova_date, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "EndtDate", _altova_ti_altova_ExchangeRateType, _altova_ti_xs_altova_date, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "OriginCurrency", _altova_ti_altova_ExchangeRateType, _altova_ti_altova_Currency, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "DestCurrency", _altova_ti_altova_ExchangeRateType, _altova_ti_altova_Currency, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Rate", _altova_ti_altova_ExchangeRateType, _altova_ti_xs_altova_decimalType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "Log", _altova_ti_altova_ExchangeRateType, _altova_ti_altova_LogType, MemberFlags.None, 1, 1),
				new MemberInfo(binder, "", "LogText", _altova_ti_altova_LogType, _altova_ti_altova_LogTextType, MemberFlags.None, 0, -1),
				new MemberInfo(binder, "", "", _altova_ti_altova_LogTextType, _altova_ti_altova_LogTextType2, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_altova_LogMessageType, _altova_ti_altova_LogMessage, MemberFlags.IsAttribute, 1, 1),
				new MemberInfo(binder, "", "", _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 0, -1),
				new MemberInfo(binder, "", "", _altova_ti_xs_altova_decimalType, _altova_ti_xs_altova_decimal2, MemberFlags.IsAttribute, 1, 1)
			};
		}

		/// <summary>
		/// Implements InfoBinderInterface by returning the static arrays of the enclosing class. It
		/// holds no fields, so every instance reports the same table. Each getter reads its static
		/// field when called, so the single instance created before the arrays exist still returns
		/// them afterwards.
		/// </summary>
		public class InfoBinder : InfoBinderInterface
		{
			/// <summary>
			/// Returns the array itself, not a copy, so any write into it changes the table for
			/// every other reader of this property.
			/// </summary>
			public NamespaceInfo[] Namespaces { get { return namespaces; } }
			/// <summary>
			/// Indexed with the _altova_ti_ fields. Its length of 101 equals _altova_til_xs, so
			/// every index those fields hold is in range.
			/// </summary>
			public Altova.TypeInfo.TypeInfo[] Types { get { return types; } }
			/// <summary>
			/// A type's members are the entries from its _altova_mif_ value up to, but not
			/// including, its _altova_mil_ value. For example, decimalType reads only members[34],
			/// and LogTextType2 reads none.
			/// </summary>
			public MemberInfo[] Members { get { return members; } }
		}
	}
}
