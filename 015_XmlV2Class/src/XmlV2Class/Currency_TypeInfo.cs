/*
 * Builds a read-only table of XML Schema type metadata for the Altova runtime, filled once by the
 * static constructor before any static member is first used. The table holds two namespace
 * descriptors, 108 type descriptors and 17 member descriptors, and all of them are tied to one
 * shared binder object. The constructor first computes index fields as running counters. Each type
 * gets a fixed position in the types array and a half-open slice of the members array, and the
 * descriptor arrays are then built from those numbers. Facet lists carry enumeration values,
 * length limits, patterns and numeric bounds as text. Order inside the constructor matters: every
 * index must be assigned before a descriptor reads it, because an unassigned static int reads as
 * 0.
 */
using System;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Schema;
using Altova;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Currency
{
	// ================= Begin Type Info ================= 

	public partial class Currency_TypeInfo
	{
		/// <summary>
		/// Set to 0 in the static constructor. It is the position of the schema's own namespace
		/// descriptor in the namespaces array, and type entries 0 through 61 pass it as their
		/// namespace argument. Those 62 types therefore point at the first NamespaceInfo, which is
		/// built with an empty URI and an empty prefix.
		/// </summary>
		readonly static int _altova_ni; // Namespace index for this schema
		/// <summary>
		/// Set to 1, the position of the XML Schema namespace descriptor in the namespaces array.
		/// Type entries 62 through 107 pass it, which places all 46 built-in types under the
		/// descriptor with prefix xs.
		/// </summary>
		readonly static int _altova_ni_xs; // Namespace index for http://www.w3.org/2001/XMLSchema

		/// <summary>
		/// First type index of the schema's own namespace, set to 0. It seeds the running counter
		/// that numbers ActorType through LogMessageType, and it is passed to the first
		/// NamespaceInfo as the start of that namespace's range of types.
		/// </summary>
		readonly static int _altova_tif; // Type index
		/// <summary>
		/// Resolves to 0, the same value as _altova_tif, because the type counter starts here. It
		/// marks slot 0 of the types array, which holds an integer-based enumeration with three
		/// values.
		/// </summary>
		readonly static int _altova_ti_altova_ActorType; // ActorType Type index
		readonly static int _altova_ti_altova_Agreement; // Agreement Type index
		readonly static int _altova_ti_altova_ChargeType; // ChargeType Type index
		readonly static int _altova_ti_altova_CompanyKind; // CompanyKind Type index
		readonly static int _altova_ti_altova_CostMethod; // CostMethod Type index
		readonly static int _altova_ti_altova_CostType; // CostType Type index
		/// <summary>
		/// Resolves to 6. Entries 0 to 6 all restrict xs:integer or xs:string with enumeration
		/// facets, and all of them own an empty member range.
		/// </summary>
		readonly static int _altova_ti_altova_CriteriaPreferential; // CriteriaPreferential Type index
		/// <summary>
		/// Resolves to 7. Type entry 7 is named "Currency" and owns members 0 to 5: Name,
		/// ISOCodeCountry, ISOCode, Active, CustomCode and Description. Member 12 uses this index
		/// as its member type, so each Currency child of CurrenciesType is described by entry 7.
		/// </summary>
		readonly static int _altova_ti_altova_Currency2; // Currency2 Type index
		/// <summary>
		/// Resolves to 8. Entry 8 owns the DisplayDescription and Culture attributes, members 6 and
		/// 7. Member 5 points its member type here, so the Description child of a Currency is
		/// described through this entry.
		/// </summary>
		readonly static int _altova_ti_altova_Description; // Description Type index
		/// <summary>
		/// Resolves to 9. Entry 9 combines a length facet with sixteen enumeration facets, with the
		/// length facet placed first in its facet array.
		/// </summary>
		readonly static int _altova_ti_altova_DocumentType; // DocumentType Type index
		readonly static int _altova_ti_altova_EventType; // EventType Type index
		readonly static int _altova_ti_altova_FeesTypes; // FeesTypes Type index
		readonly static int _altova_ti_altova_GoodsDestination; // GoodsDestination Type index
		/// <summary>
		/// Resolves to 13. Entry 13 carries the longest facet list in the table, and every facet in
		/// it is a string enumeration of a short code.
		/// </summary>
		readonly static int _altova_ti_altova_IdentifierType; // IdentifierType Type index
		readonly static int _altova_ti_altova_Incoterm; // Incoterm Type index
		readonly static int _altova_ti_altova_InvoiceAuthorizationStatus; // InvoiceAuthorizationStatus Type index
		readonly static int _altova_ti_altova_InvoiceStatus; // InvoiceStatus Type index
		readonly static int _altova_ti_altova_InvoiceType; // InvoiceType Type index
		readonly static int _altova_ti_altova_ItemType; // ItemType Type index
		readonly static int _altova_ti_altova_LocationType; // LocationType Type index
		/// <summary>
		/// Resolves to 20. Entry 20 owns member 8, LogText, and is itself the member type of member
		/// 13, the Log child of CurrenciesType. This links the currency list to its log entries.
		/// </summary>
		readonly static int _altova_ti_altova_Log; // Log Type index
		/// <summary>
		/// Resolves to 21. Member 15, the unnamed attribute-flagged member of LogMessageType, uses
		/// this index as its member type. The four enumeration strings of entry 21 therefore govern
		/// the text of a result message.
		/// </summary>
		readonly static int _altova_ti_altova_LogMessage; // LogMessage Type index
		readonly static int _altova_ti_altova_MeasureType; // MeasureType Type index
		readonly static int _altova_ti_altova_MethodOfValuation; // MethodOfValuation Type index
		readonly static int _altova_ti_altova_MinimumType; // MinimumType Type index
		readonly static int _altova_ti_altova_NotificationType; // NotificationType Type index
		readonly static int _altova_ti_altova_OperationType; // OperationType Type index
		readonly static int _altova_ti_altova_OrderClassification; // OrderClassification Type index
		readonly static int _altova_ti_altova_OrderType; // OrderType Type index
		readonly static int _altova_ti_altova_OtherInstances; // OtherInstances Type index
		readonly static int _altova_ti_altova_OwnType; // OwnType Type index
		readonly static int _altova_ti_altova_PackageUseType; // PackageUseType Type index
		readonly static int _altova_ti_altova_PaymentMethodType; // PaymentMethodType Type index
		readonly static int _altova_ti_altova_PaymentType; // PaymentType Type index
		readonly static int _altova_ti_altova_PedimentoCode; // PedimentoCode Type index
		readonly static int _altova_ti_altova_PedimentoStatusType; // PedimentoStatusType Type index
		readonly static int _altova_ti_altova_Produce; // Produce Type index
		readonly static int _altova_ti_altova_ReceptionCondition; // ReceptionCondition Type index
		readonly static int _altova_ti_altova_RegimenType; // RegimenType Type index
		readonly static int _altova_ti_altova_RelatedEntityType; // RelatedEntityType Type index
		readonly static int _altova_ti_altova_RelationType; // RelationType Type index
		readonly static int _altova_ti_altova_ReleaseOrderType; // ReleaseOrderType Type index
		/// <summary>
		/// Resolves to 42. Entry 42 owns member 9, Message, and is the member type of member 11,
		/// the Result child of the second type named Currency (entry 56).
		/// </summary>
		readonly static int _altova_ti_altova_Result; // Result Type index
		readonly static int _altova_ti_altova_RouteType; // RouteType Type index
		readonly static int _altova_ti_altova_ServiceClassification; // ServiceClassification Type index
		readonly static int _altova_ti_altova_ServiceType; // ServiceType Type index
		readonly static int _altova_ti_altova_TaxesType; // TaxesType Type index
		readonly static int _altova_ti_altova_TradeOperationType; // TradeOperationType Type index
		readonly static int _altova_ti_altova_TransportServiceType; // TransportServiceType Type index
		readonly static int _altova_ti_altova_TransportType; // TransportType Type index
		readonly static int _altova_ti_altova_TransportTypeAnnex; // TransportTypeAnnex Type index
		readonly static int _altova_ti_altova_TypeEntity; // TypeEntity Type index
		readonly static int _altova_ti_altova_TypeOfMaterial; // TypeOfMaterial Type index
		readonly static int _altova_ti_altova_UpdateType; // UpdateType Type index
		readonly static int _altova_ti_altova_UsageType; // UsageType Type index
		readonly static int _altova_ti_altova_VendorType; // VendorType Type index
		/// <summary>
		/// Resolves to 56. This is the second type entry whose name is "Currency". It owns members
		/// 10 and 11, Currencies and Result. Unlike entry 7, no member in the table uses it as a
		/// member type.
		/// </summary>
		readonly static int _altova_ti_altova_Currency3; // Currency3 Type index
		/// <summary>
		/// Resolves to 57. It owns members 12 and 13, Currency and Log. It is the member type of
		/// member 10, which links the outer Currency entry to its list of Currency children.
		/// </summary>
		readonly static int _altova_ti_altova_CurrenciesType; // CurrenciesType Type index
		/// <summary>
		/// Resolves to 58. Member 4, the CustomCode attribute of entry 7, takes its type from here,
		/// so that attribute is described by a string type whose only facet is a length facet of 3.
		/// </summary>
		readonly static int _altova_ti_altova_CustomCodeType; // CustomCodeType Type index
		/// <summary>
		/// Resolves to 59. Member 8, LogText, uses it as its member type. Entry 59 in turn owns
		/// member 14, whose member type is LogTextType2.
		/// </summary>
		readonly static int _altova_ti_altova_LogTextType; // LogTextType Type index
		/// <summary>
		/// Resolves to 60. Only member 14 names it as a member type, and it applies a maxLength
		/// facet of 50 to that member's text.
		/// </summary>
		readonly static int _altova_ti_altova_LogTextType2; // LogTextType2 Type index
		/// <summary>
		/// Resolves to 61. Member 9, Message, uses it as its member type. It owns member 15, which
		/// points at LogMessage, giving a two-step chain from Result to the enumerated message
		/// text.
		/// </summary>
		readonly static int _altova_ti_altova_LogMessageType; // LogMessageType Type index
		/// <summary>
		/// Resolves to 62. Although the comment calls it a length, it works as an exclusive end:
		/// the first namespace covers indices 0 up to but not including 62. The same value becomes
		/// _altova_tif_xs, so the two namespace ranges touch without overlapping.
		/// </summary>
		readonly static int _altova_til; // Type index length

		/// <summary>
		/// Equal to _altova_til, which is 62. The built-in XML Schema types are numbered from here,
		/// so adding one more schema-local type shifts all 46 built-in indices up by one.
		/// </summary>
		readonly static int _altova_tif_xs; // Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_ENTITIES; // ENTITIES Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_ENTITY; // ENTITY Type index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 64. ENTITY, ID and IDREF sit at 63, 64 and 65, and all three derive from
		/// NCName without facets of their own.
		/// </summary>
		readonly static int _altova_ti_xs_altova_ID; // ID Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_IDREF; // IDREF Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_IDREFS; // IDREFS Type index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 67. ENTITY, ID and IDREF name this index as the type they derive from, and
		/// NCName itself derives from Name at 71.
		/// </summary>
		readonly static int _altova_ti_xs_altova_NCName; // NCName Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_NMTOKEN; // NMTOKEN Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_NMTOKENS; // NMTOKENS Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_NOTATION; // NOTATION Type index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 71. NCName derives from it and it derives from token. Together with the
		/// entries for token and normalizedString this forms the chain NCName, Name, token,
		/// normalizedString, string, anySimpleType.
		/// </summary>
		readonly static int _altova_ti_xs_altova_Name; // Name Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_QName; // QName Type index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 73. Most built-in simple types name it as the type they derive from. Member
		/// 16, the unnamed member owned by anyType, uses it as its member type.
		/// </summary>
		readonly static int _altova_ti_xs_altova_anySimpleType; // anySimpleType Type index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 74. Entries 7, 8, 20, 42 and 57 (Currency, Description, Log, Result and the
		/// unnamed CurrenciesType entry) name this index as the type they derive from. Entry 74
		/// owns member 16.
		/// </summary>
		readonly static int _altova_ti_xs_altova_anyType; // anyType Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_anyURI; // anyURI Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_base64Binary; // base64Binary Type index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 77. Member 3, the Active attribute of entry 7, is the only member typed with
		/// it.
		/// </summary>
		readonly static int _altova_ti_xs_altova_boolean; // boolean Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_byte2; // byte Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_date; // date Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_dateTime; // dateTime Type index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 81. integer derives from it, so ActorType and the other integer-based
		/// enumerations reach decimal through integer.
		/// </summary>
		readonly static int _altova_ti_xs_altova_decimal2; // decimal Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_double2; // double Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_duration; // duration Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_float2; // float Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_gDay; // gDay Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_gMonth; // gMonth Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_gMonthDay; // gMonthDay Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_gYear; // gYear Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_gYearMonth; // gYearMonth Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_hexBinary; // hexBinary Type index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 91. PedimentoStatusType and RelatedEntityType derive from it directly. short
		/// also derives from it, giving the chain short, int, long.
		/// </summary>
		readonly static int _altova_ti_xs_altova_int2; // int Type index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 92. ActorType, FeesTypes, PaymentMethodType, TaxesType and
		/// TransportTypeAnnex derive from it, as do the built-ins long, nonNegativeInteger and
		/// nonPositiveInteger.
		/// </summary>
		readonly static int _altova_ti_xs_altova_integer; // integer Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_language; // language Type index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 94. int derives from it, it derives from integer, and its range facets carry
		/// the signed 64-bit limits as text.
		/// </summary>
		readonly static int _altova_ti_xs_altova_long2; // long Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_negativeInteger; // negativeInteger Type index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 96. positiveInteger and unsignedLong both derive from it, so the lower bound
		/// of 0 applies along both chains.
		/// </summary>
		readonly static int _altova_ti_xs_altova_nonNegativeInteger; // nonNegativeInteger Type index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 97. negativeInteger derives from it and adds the tighter upper bound of -1.
		/// </summary>
		readonly static int _altova_ti_xs_altova_nonPositiveInteger; // nonPositiveInteger Type index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 98. token derives from it and it derives from string, so the whitespace mode
		/// moves from preserve to replace to collapse along that chain.
		/// </summary>
		readonly static int _altova_ti_xs_altova_normalizedString; // normalizedString Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_positiveInteger; // positiveInteger Type index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 100. byte derives from it and narrows the range to -128 through 127.
		/// </summary>
		readonly static int _altova_ti_xs_altova_short2; // short Type index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 101. Most schema-local simple types derive from it, and the members Name,
		/// ISOCodeCountry, ISOCode, DisplayDescription and Culture use it as their member type.
		/// </summary>
		readonly static int _altova_ti_xs_altova_string2; // string Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_time; // time Type index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 103. Name, NMTOKEN and language derive from it, and it derives from
		/// normalizedString.
		/// </summary>
		readonly static int _altova_ti_xs_altova_token; // token Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_unsignedByte; // unsignedByte Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_unsignedInt; // unsignedInt Type index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_ti_xs_altova_unsignedLong; // unsignedLong Type index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 107, the last slot of the types array. The unsigned chain runs unsignedByte,
		/// unsignedShort, unsignedInt, unsignedLong, nonNegativeInteger, with each step narrowing
		/// the maxInclusive bound.
		/// </summary>
		readonly static int _altova_ti_xs_altova_unsignedShort; // unsignedShort Type index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 108, which equals the length of altova_types. Like _altova_til it is an
		/// exclusive end, so the second namespace covers indices 62 through 107.
		/// </summary>
		readonly static int _altova_til_xs; // Type index length for http://www.w3.org/2001/XMLSchema

		/// <summary>
		/// Member ranges are stored as a first index (mif) and an exclusive end (mil). ActorType
		/// gets 0 for both, an empty range. Every type without members in this table marks itself
		/// the same way, by setting its end equal to its start.
		/// </summary>
		readonly static int _altova_mif_altova_ActorType; // ActorType member index for ActorType
		/// <summary>
		/// The next type's first index copies this end, so empty types pass the member counter
		/// along unchanged. All seven types from ActorType to CriteriaPreferential hold 0 in both
		/// fields.
		/// </summary>
		readonly static int _altova_mil_altova_ActorType; // ActorType member length for ActorType
		readonly static int _altova_mif_altova_Agreement; // Agreement member index for Agreement
		readonly static int _altova_mil_altova_Agreement; // Agreement member length for Agreement
		readonly static int _altova_mif_altova_ChargeType; // ChargeType member index for ChargeType
		readonly static int _altova_mil_altova_ChargeType; // ChargeType member length for ChargeType
		readonly static int _altova_mif_altova_CompanyKind; // CompanyKind member index for CompanyKind
		readonly static int _altova_mil_altova_CompanyKind; // CompanyKind member length for CompanyKind
		readonly static int _altova_mif_altova_CostMethod; // CostMethod member index for CostMethod
		readonly static int _altova_mil_altova_CostMethod; // CostMethod member length for CostMethod
		readonly static int _altova_mif_altova_CostType; // CostType member index for CostType
		readonly static int _altova_mil_altova_CostType; // CostType member length for CostType
		readonly static int _altova_mif_altova_CriteriaPreferential; // CriteriaPreferential member index for CriteriaPreferential
		readonly static int _altova_mil_altova_CriteriaPreferential; // CriteriaPreferential member length for CriteriaPreferential
		/// <summary>
		/// Resolves to 0. No earlier type owns members, so the Currency element's attributes start
		/// at the front of the members array.
		/// </summary>
		readonly static int _altova_mif_altova_Currency2; // Currency2 member index for Currency2
		/// <summary>
		/// Resolves to 0. altova_members[0] is built with name "Name" and owner
		/// _altova_ti_altova_Currency2, matching this slot.
		/// </summary>
		readonly static int _altova_mi_altova_Currency2_altova_Name; // @Name member for Currency2
		/// <summary>
		/// Resolves to 1. The matching member entry is ISOCodeCountry, whose two trailing integers
		/// are 0 and 1, while Name's are 1 and 1.
		/// </summary>
		readonly static int _altova_mi_altova_Currency2_altova_ISOCodeCountry; // @ISOCodeCountry member for Currency2
		/// <summary>
		/// Resolves to 2. Its member entry, ISOCode, uses xs:string and the attribute flag with the
		/// trailing pair 1 and 1, exactly like Name.
		/// </summary>
		readonly static int _altova_mi_altova_Currency2_altova_ISOCode; // @ISOCode member for Currency2
		/// <summary>
		/// Resolves to 3. The Active member entry is typed with xs:boolean rather than xs:string.
		/// </summary>
		readonly static int _altova_mi_altova_Currency2_altova_Active; // @Active member for Currency2
		/// <summary>
		/// Resolves to 4. CustomCode takes its member type from the schema's own CustomCodeType
		/// entry, which adds a length facet. Like ISOCodeCountry, it has 0 as its first trailing
		/// integer.
		/// </summary>
		readonly static int _altova_mi_altova_Currency2_altova_CustomCode; // @CustomCode member for Currency2
		/// <summary>
		/// Resolves to 5. Its member entry passes MemberFlags.None, which makes it the only member
		/// of the Currency type at index 7 without the attribute flag.
		/// </summary>
		readonly static int _altova_mi_altova_Currency2_altova_Description2; // Description member for Currency2
		/// <summary>
		/// Resolves to 6, one past the Description member at 5. The Currency type at index 7
		/// therefore owns members 0 through 5, and the Description type's range starts at 6.
		/// </summary>
		readonly static int _altova_mil_altova_Currency2; // Currency2 member length for Currency2
		/// <summary>
		/// Resolves to 6, copied from the Currency type's end so the two slices stay contiguous.
		/// </summary>
		readonly static int _altova_mif_altova_Description; // Description member index for Description
		/// <summary>
		/// Resolves to 6. The DisplayDescription member entry carries the attribute flag and the
		/// xs:string member type.
		/// </summary>
		readonly static int _altova_mi_altova_Description_altova_DisplayDescription; // @DisplayDescription member for Description
		/// <summary>
		/// Resolves to 7. The Culture member entry has the same shape as DisplayDescription,
		/// including the trailing pair 1 and 1.
		/// </summary>
		readonly static int _altova_mi_altova_Description_altova_Culture; // @Culture member for Description
		/// <summary>
		/// Resolves to 8. Description owns members 6 and 7, and every type from DocumentType to
		/// LocationType then carries 8 as both its start and its end.
		/// </summary>
		readonly static int _altova_mil_altova_Description; // Description member length for Description
		readonly static int _altova_mif_altova_DocumentType; // DocumentType member index for DocumentType
		readonly static int _altova_mil_altova_DocumentType; // DocumentType member length for DocumentType
		readonly static int _altova_mif_altova_EventType; // EventType member index for EventType
		readonly static int _altova_mil_altova_EventType; // EventType member length for EventType
		readonly static int _altova_mif_altova_FeesTypes; // FeesTypes member index for FeesTypes
		readonly static int _altova_mil_altova_FeesTypes; // FeesTypes member length for FeesTypes
		readonly static int _altova_mif_altova_GoodsDestination; // GoodsDestination member index for GoodsDestination
		readonly static int _altova_mil_altova_GoodsDestination; // GoodsDestination member length for GoodsDestination
		readonly static int _altova_mif_altova_IdentifierType; // IdentifierType member index for IdentifierType
		readonly static int _altova_mil_altova_IdentifierType; // IdentifierType member length for IdentifierType
		readonly static int _altova_mif_altova_Incoterm; // Incoterm member index for Incoterm
		readonly static int _altova_mil_altova_Incoterm; // Incoterm member length for Incoterm
		readonly static int _altova_mif_altova_InvoiceAuthorizationStatus; // InvoiceAuthorizationStatus member index for InvoiceAuthorizationStatus
		readonly static int _altova_mil_altova_InvoiceAuthorizationStatus; // InvoiceAuthorizationStatus member length for InvoiceAuthorizationStatus
		readonly static int _altova_mif_altova_InvoiceStatus; // InvoiceStatus member index for InvoiceStatus
		readonly static int _altova_mil_altova_InvoiceStatus; // InvoiceStatus member length for InvoiceStatus
		readonly static int _altova_mif_altova_InvoiceType; // InvoiceType member index for InvoiceType
		readonly static int _altova_mil_altova_InvoiceType; // InvoiceType member length for InvoiceType
		readonly static int _altova_mif_altova_ItemType; // ItemType member index for ItemType
		readonly static int _altova_mil_altova_ItemType; // ItemType member length for ItemType
		readonly static int _altova_mif_altova_LocationType; // LocationType member index for LocationType
		readonly static int _altova_mil_altova_LocationType; // LocationType member length for LocationType
		/// <summary>
		/// Resolves to 8. Log is the first type after Description that owns a member.
		/// </summary>
		readonly static int _altova_mif_altova_Log; // Log member index for Log
		/// <summary>
		/// Resolves to 8. The LogText member entry passes MemberFlags.None and uses -1 as its
		/// second trailing integer where most members use 1.
		/// </summary>
		readonly static int _altova_mi_altova_Log_altova_LogText; // LogText member for Log
		/// <summary>
		/// Resolves to 9, so Log's range holds exactly one member.
		/// </summary>
		readonly static int _altova_mil_altova_Log; // Log member length for Log
		readonly static int _altova_mif_altova_LogMessage; // LogMessage member index for LogMessage
		readonly static int _altova_mil_altova_LogMessage; // LogMessage member length for LogMessage
		readonly static int _altova_mif_altova_MeasureType; // MeasureType member index for MeasureType
		readonly static int _altova_mil_altova_MeasureType; // MeasureType member length for MeasureType
		readonly static int _altova_mif_altova_MethodOfValuation; // MethodOfValuation member index for MethodOfValuation
		readonly static int _altova_mil_altova_MethodOfValuation; // MethodOfValuation member length for MethodOfValuation
		readonly static int _altova_mif_altova_MinimumType; // MinimumType member index for MinimumType
		readonly static int _altova_mil_altova_MinimumType; // MinimumType member length for MinimumType
		readonly static int _altova_mif_altova_NotificationType; // NotificationType member index for NotificationType
		readonly static int _altova_mil_altova_NotificationType; // NotificationType member length for NotificationType
		readonly static int _altova_mif_altova_OperationType; // OperationType member index for OperationType
		readonly static int _altova_mil_altova_OperationType; // OperationType member length for OperationType
		readonly static int _altova_mif_altova_OrderClassification; // OrderClassification member index for OrderClassification
		readonly static int _altova_mil_altova_OrderClassification; // OrderClassification member length for OrderClassification
		readonly static int _altova_mif_altova_OrderType; // OrderType member index for OrderType
		readonly static int _altova_mil_altova_OrderType; // OrderType member length for OrderType
		readonly static int _altova_mif_altova_OtherInstances; // OtherInstances member index for OtherInstances
		readonly static int _altova_mil_altova_OtherInstances; // OtherInstances member length for OtherInstances
		readonly static int _altova_mif_altova_OwnType; // OwnType member index for OwnType
		readonly static int _altova_mil_altova_OwnType; // OwnType member length for OwnType
		readonly static int _altova_mif_altova_PackageUseType; // PackageUseType member index for PackageUseType
		readonly static int _altova_mil_altova_PackageUseType; // PackageUseType member length for PackageUseType
		readonly static int _altova_mif_altova_PaymentMethodType; // PaymentMethodType member index for PaymentMethodType
		readonly static int _altova_mil_altova_PaymentMethodType; // PaymentMethodType member length for PaymentMethodType
		readonly static int _altova_mif_altova_PaymentType; // PaymentType member index for PaymentType
		readonly static int _altova_mil_altova_PaymentType; // PaymentType member length for PaymentType
		readonly static int _altova_mif_altova_PedimentoCode; // PedimentoCode member index for PedimentoCode
		readonly static int _altova_mil_altova_PedimentoCode; // PedimentoCode member length for PedimentoCode
		readonly static int _altova_mif_altova_PedimentoStatusType; // PedimentoStatusType member index for PedimentoStatusType
		readonly static int _altova_mil_altova_PedimentoStatusType; // PedimentoStatusType member length for PedimentoStatusType
		readonly static int _altova_mif_altova_Produce; // Produce member index for Produce
		readonly static int _altova_mil_altova_Produce; // Produce member length for Produce
		readonly static int _altova_mif_altova_ReceptionCondition; // ReceptionCondition member index for ReceptionCondition
		readonly static int _altova_mil_altova_ReceptionCondition; // ReceptionCondition member length for ReceptionCondition
		readonly static int _altova_mif_altova_RegimenType; // RegimenType member index for RegimenType
		readonly static int _altova_mil_altova_RegimenType; // RegimenType member length for RegimenType
		readonly static int _altova_mif_altova_RelatedEntityType; // RelatedEntityType member index for RelatedEntityType
		readonly static int _altova_mil_altova_RelatedEntityType; // RelatedEntityType member length for RelatedEntityType
		readonly static int _altova_mif_altova_RelationType; // RelationType member index for RelationType
		readonly static int _altova_mil_altova_RelationType; // RelationType member length for RelationType
		readonly static int _altova_mif_altova_ReleaseOrderType; // ReleaseOrderType member index for ReleaseOrderType
		readonly static int _altova_mil_altova_ReleaseOrderType; // ReleaseOrderType member length for ReleaseOrderType
		/// <summary>
		/// Resolves to 9, unchanged since Log because the types from LogMessage to ReleaseOrderType
		/// own no members.
		/// </summary>
		readonly static int _altova_mif_altova_Result; // Result member index for Result
		/// <summary>
		/// Resolves to 9. The Message member entry uses LogMessageType as its member type.
		/// </summary>
		readonly static int _altova_mi_altova_Result_altova_Message; // Message member for Result
		/// <summary>
		/// Resolves to 10, giving Result a one-member range.
		/// </summary>
		readonly static int _altova_mil_altova_Result; // Result member length for Result
		readonly static int _altova_mif_altova_RouteType; // RouteType member index for RouteType
		readonly static int _altova_mil_altova_RouteType; // RouteType member length for RouteType
		readonly static int _altova_mif_altova_ServiceClassification; // ServiceClassification member index for ServiceClassification
		readonly static int _altova_mil_altova_ServiceClassification; // ServiceClassification member length for ServiceClassification
		readonly static int _altova_mif_altova_ServiceType; // ServiceType member index for ServiceType
		readonly static int _altova_mil_altova_ServiceType; // ServiceType member length for ServiceType
		readonly static int _altova_mif_altova_TaxesType; // TaxesType member index for TaxesType
		readonly static int _altova_mil_altova_TaxesType; // TaxesType member length for TaxesType
		readonly static int _altova_mif_altova_TradeOperationType; // TradeOperationType member index for TradeOperationType
		readonly static int _altova_mil_altova_TradeOperationType; // TradeOperationType member length for TradeOperationType
		readonly static int _altova_mif_altova_TransportServiceType; // TransportServiceType member index for TransportServiceType
		readonly static int _altova_mil_altova_TransportServiceType; // TransportServiceType member length for TransportServiceType
		readonly static int _altova_mif_altova_TransportType; // TransportType member index for TransportType
		readonly static int _altova_mil_altova_TransportType; // TransportType member length for TransportType
		readonly static int _altova_mif_altova_TransportTypeAnnex; // TransportTypeAnnex member index for TransportTypeAnnex
		readonly static int _altova_mil_altova_TransportTypeAnnex; // TransportTypeAnnex member length for TransportTypeAnnex
		readonly static int _altova_mif_altova_TypeEntity; // TypeEntity member index for TypeEntity
		readonly static int _altova_mil_altova_TypeEntity; // TypeEntity member length for TypeEntity
		readonly static int _altova_mif_altova_TypeOfMaterial; // TypeOfMaterial member index for TypeOfMaterial
		readonly static int _altova_mil_altova_TypeOfMaterial; // TypeOfMaterial member length for TypeOfMaterial
		readonly static int _altova_mif_altova_UpdateType; // UpdateType member index for UpdateType
		readonly static int _altova_mil_altova_UpdateType; // UpdateType member length for UpdateType
		readonly static int _altova_mif_altova_UsageType; // UsageType member index for UsageType
		readonly static int _altova_mil_altova_UsageType; // UsageType member length for UsageType
		readonly static int _altova_mif_altova_VendorType; // VendorType member index for VendorType
		readonly static int _altova_mil_altova_VendorType; // VendorType member length for VendorType
		/// <summary>
		/// Resolves to 10. The types from RouteType to VendorType own no members and left the
		/// counter at 10.
		/// </summary>
		readonly static int _altova_mif_altova_Currency3; // Currency3 member index for Currency3
		/// <summary>
		/// Resolves to 10. The Currencies member entry uses CurrenciesType as its member type, and
		/// its trailing pair is 0 and 1.
		/// </summary>
		readonly static int _altova_mi_altova_Currency3_altova_Currencies; // Currencies member for Currency3
		/// <summary>
		/// Resolves to 11. The field name carries a 2, and the matching member entry is named
		/// "Result" and points at the Result type at 42.
		/// </summary>
		readonly static int _altova_mi_altova_Currency3_altova_Result2; // Result member for Currency3
		/// <summary>
		/// Resolves to 12. The second Currency type owns members 10 and 11.
		/// </summary>
		readonly static int _altova_mil_altova_Currency3; // Currency3 member length for Currency3
		/// <summary>
		/// Resolves to 12, the start of the slice for the unnamed CurrenciesType entry.
		/// </summary>
		readonly static int _altova_mif_altova_CurrenciesType; // CurrenciesType member index for CurrenciesType
		/// <summary>
		/// Resolves to 12. The member entry is named "Currency" and points at type 7. Its trailing
		/// pair is 1 and -1.
		/// </summary>
		readonly static int _altova_mi_altova_CurrenciesType_altova_Currency4; // Currency member for CurrenciesType
		/// <summary>
		/// Resolves to 13. The member entry is named "Log" and points at type 20. Its trailing pair
		/// is 0 and -1.
		/// </summary>
		readonly static int _altova_mi_altova_CurrenciesType_altova_Log2; // Log member for CurrenciesType
		/// <summary>
		/// Resolves to 14, so CurrenciesType owns members 12 and 13.
		/// </summary>
		readonly static int _altova_mil_altova_CurrenciesType; // CurrenciesType member length for CurrenciesType
		/// <summary>
		/// Resolves to 14. CustomCodeType has a facet but no members, so its range is empty.
		/// </summary>
		readonly static int _altova_mif_altova_CustomCodeType; // CustomCodeType member index for CustomCodeType
		readonly static int _altova_mil_altova_CustomCodeType; // CustomCodeType member length for CustomCodeType
		/// <summary>
		/// Resolves to 14, where LogTextType's single member begins.
		/// </summary>
		readonly static int _altova_mif_altova_LogTextType; // LogTextType member index for LogTextType
		/// <summary>
		/// Resolves to 14. The member entry has an empty name, the attribute flag, and LogTextType2
		/// as its member type.
		/// </summary>
		readonly static int _altova_mi_altova_LogTextType_altova_unnamed; // anonymous member for LogTextType
		/// <summary>
		/// Resolves to 15.
		/// </summary>
		readonly static int _altova_mil_altova_LogTextType; // LogTextType member length for LogTextType
		/// <summary>
		/// Resolves to 15. LogTextType2 owns nothing, so its start and end are equal.
		/// </summary>
		readonly static int _altova_mif_altova_LogTextType2; // LogTextType2 member index for LogTextType2
		readonly static int _altova_mil_altova_LogTextType2; // LogTextType2 member length for LogTextType2
		/// <summary>
		/// Resolves to 15, where LogMessageType's single member begins.
		/// </summary>
		readonly static int _altova_mif_altova_LogMessageType; // LogMessageType member index for LogMessageType
		/// <summary>
		/// Resolves to 15. The member entry has an empty name, the attribute flag, and LogMessage
		/// as its member type.
		/// </summary>
		readonly static int _altova_mi_altova_LogMessageType_altova_unnamed; // anonymous member for LogMessageType
		/// <summary>
		/// Resolves to 16, the point where the built-in types take over the member counter.
		/// </summary>
		readonly static int _altova_mil_altova_LogMessageType; // LogMessageType member length for LogMessageType
		/// <summary>
		/// Resolves to 16. The built-in types continue the same member counter, so their slices
		/// follow every schema-local member; ENTITIES itself owns none.
		/// </summary>
		readonly static int _altova_mif_xs_altova_ENTITIES; // ENTITIES member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_ENTITIES; // ENTITIES member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_ENTITY; // ENTITY member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_ENTITY; // ENTITY member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_ID; // ID member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_ID; // ID member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_IDREF; // IDREF member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_IDREF; // IDREF member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_IDREFS; // IDREFS member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_IDREFS; // IDREFS member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_NCName; // NCName member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_NCName; // NCName member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_NMTOKEN; // NMTOKEN member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_NMTOKEN; // NMTOKEN member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_NMTOKENS; // NMTOKENS member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_NMTOKENS; // NMTOKENS member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_NOTATION; // NOTATION member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_NOTATION; // NOTATION member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_Name; // Name member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_Name; // Name member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_QName; // QName member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_QName; // QName member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_anySimpleType; // anySimpleType member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_anySimpleType; // anySimpleType member length for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 16. anyType is the only built-in type in this table that owns a member.
		/// </summary>
		readonly static int _altova_mif_xs_altova_anyType; // anyType member index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 16. The member entry has an empty name, the attribute flag, owner anyType
		/// and member type anySimpleType, with trailing pair 0 and -1.
		/// </summary>
		readonly static int _altova_mi_xs_altova_anyType_altova_unnamed; // anonymous member for anyType
		/// <summary>
		/// Resolves to 17.
		/// </summary>
		readonly static int _altova_mil_xs_altova_anyType; // anyType member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_anyURI; // anyURI member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_anyURI; // anyURI member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_base64Binary; // base64Binary member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_base64Binary; // base64Binary member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_boolean; // boolean member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_boolean; // boolean member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_byte2; // byte member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_byte2; // byte member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_date; // date member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_date; // date member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_dateTime; // dateTime member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_dateTime; // dateTime member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_decimal2; // decimal member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_decimal2; // decimal member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_double2; // double member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_double2; // double member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_duration; // duration member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_duration; // duration member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_float2; // float member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_float2; // float member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_gDay; // gDay member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_gDay; // gDay member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_gMonth; // gMonth member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_gMonth; // gMonth member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_gMonthDay; // gMonthDay member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_gMonthDay; // gMonthDay member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_gYear; // gYear member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_gYear; // gYear member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_gYearMonth; // gYearMonth member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_gYearMonth; // gYearMonth member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_hexBinary; // hexBinary member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_hexBinary; // hexBinary member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_int2; // int member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_int2; // int member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_integer; // integer member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_integer; // integer member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_language; // language member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_language; // language member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_long2; // long member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_long2; // long member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_negativeInteger; // negativeInteger member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_negativeInteger; // negativeInteger member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_nonNegativeInteger; // nonNegativeInteger member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_nonNegativeInteger; // nonNegativeInteger member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_nonPositiveInteger; // nonPositiveInteger member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_nonPositiveInteger; // nonPositiveInteger member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_normalizedString; // normalizedString member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_normalizedString; // normalizedString member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_positiveInteger; // positiveInteger member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_positiveInteger; // positiveInteger member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_short2; // short member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_short2; // short member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_string2; // string member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_string2; // string member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_time; // time member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_time; // time member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_token; // token member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_token; // token member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_unsignedByte; // unsignedByte member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_unsignedByte; // unsignedByte member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_unsignedInt; // unsignedInt member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_unsignedInt; // unsignedInt member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_unsignedLong; // unsignedLong member index for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mil_xs_altova_unsignedLong; // unsignedLong member length for http://www.w3.org/2001/XMLSchema
		readonly static int _altova_mif_xs_altova_unsignedShort; // unsignedShort member index for http://www.w3.org/2001/XMLSchema
		/// <summary>
		/// Resolves to 17, the final value of the member counter. 17 is also the size of
		/// altova_members, so index 16 is the last slot.
		/// </summary>
		readonly static int _altova_mil_xs_altova_unsignedShort; // unsignedShort member length for http://www.w3.org/2001/XMLSchema

		/// <summary>
		/// One instance is shared by every NamespaceInfo, TypeInfo and MemberInfo built in the
		/// static constructor. Each descriptor receives this same object as its first constructor
		/// argument.
		/// </summary>
		readonly static Altova.TypeInfo.InfoBinderInterface binder;
		/// <summary>
		/// Holds two entries. Index _altova_ni (0) describes the schema's own types and index
		/// _altova_ni_xs (1) describes the XML Schema built-ins. The array order must match those
		/// two field values, because type entries refer to namespaces only by these numbers.
		/// </summary>
		readonly static Altova.TypeInfo.NamespaceInfo[] namespaces;
		/// <summary>
		/// Holds 108 descriptors whose array positions equal the _altova_ti_* values. Entries refer
		/// to one another by those values, both as the type they derive from and as member types.
		/// Inserting or removing an entry without renumbering the fields would therefore shift
		/// every later reference onto the wrong type.
		/// </summary>
		readonly static Altova.TypeInfo.TypeInfo[] types;
		/// <summary>
		/// Holds 17 descriptors whose positions equal the _altova_mi_* values. Each type's mif and
		/// mil pair selects a contiguous slice of this array as that type's members.
		/// </summary>
		readonly static Altova.TypeInfo.MemberInfo[] members;

		/// <summary>
		/// The runtime runs a static constructor once, before any static member is first accessed,
		/// so the indices and arrays are filled before any caller sees them. The body keeps a
		/// strict order: namespace indices, type indices, member indices, the binder, and only then
		/// the descriptor arrays that use all of these.
		/// </summary>
		static Currency_TypeInfo()
		{
			// The literals 0 and 1 must agree with the order of the two NamespaceInfo entries
			// built later in this constructor.
			_altova_ni = 0; // Namespace index for Currency
			_altova_ni_xs = 1; // Namespace index for http://www.w3.org/2001/XMLSchema

			// Starting the schema's own types at 0 places them ahead of the built-ins. Each
			// following index is the previous one plus 1, so the order of these lines is also the
			// order of the slots in altova_types.
			_altova_tif = 0; // ActorType type index
			_altova_ti_altova_ActorType = _altova_tif;
			// Each index adds 1 to the one before. If a line were moved above its predecessor, it
			// would read a field still holding 0, because unassigned static int fields default to
			// 0. The type would then silently share slot 1 with Agreement's neighbour chain
			// instead of getting its own.
			_altova_ti_altova_Agreement = _altova_ti_altova_ActorType + 1; // Agreement type index
			_altova_ti_altova_ChargeType = _altova_ti_altova_Agreement + 1; // ChargeType type index
			_altova_ti_altova_CompanyKind = _altova_ti_altova_ChargeType + 1; // CompanyKind type index
			_altova_ti_altova_CostMethod = _altova_ti_altova_CompanyKind + 1; // CostMethod type index
			_altova_ti_altova_CostType = _altova_ti_altova_CostMethod + 1; // CostType type index
			_altova_ti_altova_CriteriaPreferential = _altova_ti_altova_CostType + 1; // CriteriaPreferential type index
			_altova_ti_altova_Currency2 = _altova_ti_altova_CriteriaPreferential + 1; // Currency2 type index
			_altova_ti_altova_Description = _altova_ti_altova_Currency2 + 1; // Description type index
			_altova_ti_altova_DocumentType = _altova_ti_altova_Description + 1; // DocumentType type index
			_altova_ti_altova_EventType = _altova_ti_altova_DocumentType + 1; // EventType type index
			_altova_ti_altova_FeesTypes = _altova_ti_altova_EventType + 1; // FeesTypes type index
			_altova_ti_altova_GoodsDestination = _altova_ti_altova_FeesTypes + 1; // GoodsDestination type index
			_altova_ti_altova_IdentifierType = _altova_ti_altova_GoodsDestination + 1; // IdentifierType type index
			_altova_ti_altova_Incoterm = _altova_ti_altova_IdentifierType + 1; // Incoterm type index
			_altova_ti_altova_InvoiceAuthorizationStatus = _altova_ti_altova_Incoterm + 1; // InvoiceAuthorizationStatus type index
			_altova_ti_altova_InvoiceStatus = _altova_ti_altova_InvoiceAuthorizationStatus + 1; // InvoiceStatus type index
			_altova_ti_altova_InvoiceType = _altova_ti_altova_InvoiceStatus + 1; // InvoiceType type index
			_altova_ti_altova_ItemType = _altova_ti_altova_InvoiceType + 1; // ItemType type index
			_altova_ti_altova_LocationType = _altova_ti_altova_ItemType + 1; // LocationType type index
			_altova_ti_altova_Log = _altova_ti_altova_LocationType + 1; // Log type index
			_altova_ti_altova_LogMessage = _altova_ti_altova_Log + 1; // LogMessage type index
			_altova_ti_altova_MeasureType = _altova_ti_altova_LogMessage + 1; // MeasureType type index
			_altova_ti_altova_MethodOfValuation = _altova_ti_altova_MeasureType + 1; // MethodOfValuation type index
			_altova_ti_altova_MinimumType = _altova_ti_altova_MethodOfValuation + 1; // MinimumType type index
			_altova_ti_altova_NotificationType = _altova_ti_altova_MinimumType + 1; // NotificationType type index
			_altova_ti_altova_OperationType = _altova_ti_altova_NotificationType + 1; // OperationType type index
			_altova_ti_altova_OrderClassification = _altova_ti_altova_OperationType + 1; // OrderClassification type index
			_altova_ti_altova_OrderType = _altova_ti_altova_OrderClassification + 1; // OrderType type index
			_altova_ti_altova_OtherInstances = _altova_ti_altova_OrderType + 1; // OtherInstances type index
			_altova_ti_altova_OwnType = _altova_ti_altova_OtherInstances + 1; // OwnType type index
			_altova_ti_altova_PackageUseType = _altova_ti_altova_OwnType + 1; // PackageUseType type index
			_altova_ti_altova_PaymentMethodType = _altova_ti_altova_PackageUseType + 1; // PaymentMethodType type index
			_altova_ti_altova_PaymentType = _altova_ti_altova_PaymentMethodType + 1; // PaymentType type index
			_altova_ti_altova_PedimentoCode = _altova_ti_altova_PaymentType + 1; // PedimentoCode type index
			_altova_ti_altova_PedimentoStatusType = _altova_ti_altova_PedimentoCode + 1; // PedimentoStatusType type index
			_altova_ti_altova_Produce = _altova_ti_altova_PedimentoStatusType + 1; // Produce type index
			_altova_ti_altova_ReceptionCondition = _altova_ti_altova_Produce + 1; // ReceptionCondition type index
			_altova_ti_altova_RegimenType = _altova_ti_altova_ReceptionCondition + 1; // RegimenType type index
			_altova_ti_altova_RelatedEntityType = _altova_ti_altova_RegimenType + 1; // RelatedEntityType type index
			_altova_ti_altova_RelationType = _altova_ti_altova_RelatedEntityType + 1; // RelationType type index
			_altova_ti_altova_ReleaseOrderType = _altova_ti_altova_RelationType + 1; // ReleaseOrderType type index
			_altova_ti_altova_Result = _altova_ti_altova_ReleaseOrderType + 1; // Result type index
			_altova_ti_altova_RouteType = _altova_ti_altova_Result + 1; // RouteType type index
			_altova_ti_altova_ServiceClassification = _altova_ti_altova_RouteType + 1; // ServiceClassification type index
			_altova_ti_altova_ServiceType = _altova_ti_altova_ServiceClassification + 1; // ServiceType type index
			_altova_ti_altova_TaxesType = _altova_ti_altova_ServiceType + 1; // TaxesType type index
			_altova_ti_altova_TradeOperationType = _altova_ti_altova_TaxesType + 1; // TradeOperationType type index
			_altova_ti_altova_TransportServiceType = _altova_ti_altova_TradeOperationType + 1; // TransportServiceType type index
			_altova_ti_altova_TransportType = _altova_ti_altova_TransportServiceType + 1; // TransportType type index
			_altova_ti_altova_TransportTypeAnnex = _altova_ti_altova_TransportType + 1; // TransportTypeAnnex type index
			_altova_ti_altova_TypeEntity = _altova_ti_altova_TransportTypeAnnex + 1; // TypeEntity type index
			_altova_ti_altova_TypeOfMaterial = _altova_ti_altova_TypeEntity + 1; // TypeOfMaterial type index
			_altova_ti_altova_UpdateType = _altova_ti_altova_TypeOfMaterial + 1; // UpdateType type index
			_altova_ti_altova_UsageType = _altova_ti_altova_UpdateType + 1; // UsageType type index
			_altova_ti_altova_VendorType = _altova_ti_altova_UsageType + 1; // VendorType type index
			_altova_ti_altova_Currency3 = _altova_ti_altova_VendorType + 1; // Currency3 type index
			_altova_ti_altova_CurrenciesType = _altova_ti_altova_Currency3 + 1; // CurrenciesType type index
			_altova_ti_altova_CustomCodeType = _altova_ti_altova_CurrenciesType + 1; // CustomCodeType type index
			_altova_ti_altova_LogTextType = _altova_ti_altova_CustomCodeType + 1; // LogTextType type index
			_altova_ti_altova_LogTextType2 = _altova_ti_altova_LogTextType + 1; // LogTextType2 type index
			_altova_ti_altova_LogMessageType = _altova_ti_altova_LogTextType2 + 1; // LogMessageType type index
			// One past LogMessageType's 61, giving 62. This is both the number of schema-local
			// types and the exclusive end of their range.
			_altova_til = _altova_ti_altova_LogMessageType + 1; // Type index length

			// The built-in types continue from 62 instead of restarting at 0, so both namespaces
			// share one flat types array.
			_altova_tif_xs = _altova_til; // type index for http://www.w3.org/2001/XMLSchema
			// ENTITIES takes 62. The next 45 lines each add 1, ending with unsignedShort at 107.
			_altova_ti_xs_altova_ENTITIES = _altova_tif_xs; // ENTITIES type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_ENTITY = _altova_ti_xs_altova_ENTITIES + 1; // ENTITY type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_ID = _altova_ti_xs_altova_ENTITY + 1; // ID type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_IDREF = _altova_ti_xs_altova_ID + 1; // IDREF type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_IDREFS = _altova_ti_xs_altova_IDREF + 1; // IDREFS type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_NCName = _altova_ti_xs_altova_IDREFS + 1; // NCName type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_NMTOKEN = _altova_ti_xs_altova_NCName + 1; // NMTOKEN type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_NMTOKENS = _altova_ti_xs_altova_NMTOKEN + 1; // NMTOKENS type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_NOTATION = _altova_ti_xs_altova_NMTOKENS + 1; // NOTATION type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_Name = _altova_ti_xs_altova_NOTATION + 1; // Name type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_QName = _altova_ti_xs_altova_Name + 1; // QName type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_anySimpleType = _altova_ti_xs_altova_QName + 1; // anySimpleType type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_anyType = _altova_ti_xs_altova_anySimpleType + 1; // anyType type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_anyURI = _altova_ti_xs_altova_anyType + 1; // anyURI type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_base64Binary = _altova_ti_xs_altova_anyURI + 1; // base64Binary type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_boolean = _altova_ti_xs_altova_base64Binary + 1; // boolean type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_byte2 = _altova_ti_xs_altova_boolean + 1; // byte type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_date = _altova_ti_xs_altova_byte2 + 1; // date type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_dateTime = _altova_ti_xs_altova_date + 1; // dateTime type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_decimal2 = _altova_ti_xs_altova_dateTime + 1; // decimal type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_double2 = _altova_ti_xs_altova_decimal2 + 1; // double type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_duration = _altova_ti_xs_altova_double2 + 1; // duration type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_float2 = _altova_ti_xs_altova_duration + 1; // float type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_gDay = _altova_ti_xs_altova_float2 + 1; // gDay type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_gMonth = _altova_ti_xs_altova_gDay + 1; // gMonth type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_gMonthDay = _altova_ti_xs_altova_gMonth + 1; // gMonthDay type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_gYear = _altova_ti_xs_altova_gMonthDay + 1; // gYear type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_gYearMonth = _altova_ti_xs_altova_gYear + 1; // gYearMonth type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_hexBinary = _altova_ti_xs_altova_gYearMonth + 1; // hexBinary type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_int2 = _altova_ti_xs_altova_hexBinary + 1; // int type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_integer = _altova_ti_xs_altova_int2 + 1; // integer type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_language = _altova_ti_xs_altova_integer + 1; // language type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_long2 = _altova_ti_xs_altova_language + 1; // long type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_negativeInteger = _altova_ti_xs_altova_long2 + 1; // negativeInteger type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_nonNegativeInteger = _altova_ti_xs_altova_negativeInteger + 1; // nonNegativeInteger type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_nonPositiveInteger = _altova_ti_xs_altova_nonNegativeInteger + 1; // nonPositiveInteger type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_normalizedString = _altova_ti_xs_altova_nonPositiveInteger + 1; // normalizedString type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_positiveInteger = _altova_ti_xs_altova_normalizedString + 1; // positiveInteger type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_short2 = _altova_ti_xs_altova_positiveInteger + 1; // short type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_string2 = _altova_ti_xs_altova_short2 + 1; // string type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_time = _altova_ti_xs_altova_string2 + 1; // time type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_token = _altova_ti_xs_altova_time + 1; // token type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_unsignedByte = _altova_ti_xs_altova_token + 1; // unsignedByte type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_unsignedInt = _altova_ti_xs_altova_unsignedByte + 1; // unsignedInt type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_unsignedLong = _altova_ti_xs_altova_unsignedInt + 1; // unsignedLong type index for http://www.w3.org/2001/XMLSchema
			_altova_ti_xs_altova_unsignedShort = _altova_ti_xs_altova_unsignedLong + 1; // unsignedShort type index for http://www.w3.org/2001/XMLSchema
			// 107 + 1 = 108, the total number of type descriptors and the literal size given to
			// altova_types.
			_altova_til_xs = _altova_ti_xs_altova_unsignedShort + 1; // Type index length for http://www.w3.org/2001/XMLSchema

			// The member counter starts at 0 on its own, separate from the type counter. It
			// advances only where a type declares members.
			_altova_mif_altova_ActorType = 0; // ActorType member index for ActorType
			// An end equal to its start means an empty range; for ActorType both are 0.
			_altova_mil_altova_ActorType = _altova_mif_altova_ActorType; // ActorType member length for ActorType
			// Each type's first member index is the previous type's end, so the slices are
			// contiguous and follow the type order exactly.
			_altova_mif_altova_Agreement = _altova_mil_altova_ActorType; // Agreement member index for Agreement
			_altova_mil_altova_Agreement = _altova_mif_altova_Agreement; // Agreement member length for Agreement
			_altova_mif_altova_ChargeType = _altova_mil_altova_Agreement; // ChargeType member index for ChargeType
			_altova_mil_altova_ChargeType = _altova_mif_altova_ChargeType; // ChargeType member length for ChargeType
			_altova_mif_altova_CompanyKind = _altova_mil_altova_ChargeType; // CompanyKind member index for CompanyKind
			_altova_mil_altova_CompanyKind = _altova_mif_altova_CompanyKind; // CompanyKind member length for CompanyKind
			_altova_mif_altova_CostMethod = _altova_mil_altova_CompanyKind; // CostMethod member index for CostMethod
			_altova_mil_altova_CostMethod = _altova_mif_altova_CostMethod; // CostMethod member length for CostMethod
			_altova_mif_altova_CostType = _altova_mil_altova_CostMethod; // CostType member index for CostType
			_altova_mil_altova_CostType = _altova_mif_altova_CostType; // CostType member length for CostType
			_altova_mif_altova_CriteriaPreferential = _altova_mil_altova_CostType; // CriteriaPreferential member index for CriteriaPreferential
			_altova_mil_altova_CriteriaPreferential = _altova_mif_altova_CriteriaPreferential; // CriteriaPreferential member length for CriteriaPreferential
			// Still 0 after seven types with empty ranges.
			_altova_mif_altova_Currency2 = _altova_mil_altova_CriteriaPreferential; // Currency2 member index for Currency2
			// A type's first member shares its value with the type's first index, and later
			// members count up by 1.
			_altova_mi_altova_Currency2_altova_Name = _altova_mif_altova_Currency2; // @Name member for Currency2
			_altova_mi_altova_Currency2_altova_ISOCodeCountry = _altova_mi_altova_Currency2_altova_Name + 1; // @ISOCodeCountry member for Currency2
			_altova_mi_altova_Currency2_altova_ISOCode = _altova_mi_altova_Currency2_altova_ISOCodeCountry + 1; // @ISOCode member for Currency2
			_altova_mi_altova_Currency2_altova_Active = _altova_mi_altova_Currency2_altova_ISOCode + 1; // @Active member for Currency2
			_altova_mi_altova_Currency2_altova_CustomCode = _altova_mi_altova_Currency2_altova_Active + 1; // @CustomCode member for Currency2
			_altova_mi_altova_Currency2_altova_Description2 = _altova_mi_altova_Currency2_altova_CustomCode + 1; // Description member for Currency2
			// 5 + 1 = 6. The end is one past the last member, which gives the Currency type at 7
			// the slice from 0 to 5, six entries.
			_altova_mil_altova_Currency2 = _altova_mi_altova_Currency2_altova_Description2 + 1; // Currency2 member length for Currency2
			// Description starts where Currency ended, at 6.
			_altova_mif_altova_Description = _altova_mil_altova_Currency2; // Description member index for Description
			_altova_mi_altova_Description_altova_DisplayDescription = _altova_mif_altova_Description; // @DisplayDescription member for Description
			_altova_mi_altova_Description_altova_Culture = _altova_mi_altova_Description_altova_DisplayDescription + 1; // @Culture member for Description
			// 7 + 1 = 8, so Description owns members 6 and 7.
			_altova_mil_altova_Description = _altova_mi_altova_Description_altova_Culture + 1; // Description member length for Description
			// DocumentType and the ten types after it, up to LocationType, are empty and carry 8
			// forward.
			_altova_mif_altova_DocumentType = _altova_mil_altova_Description; // DocumentType member index for DocumentType
			_altova_mil_altova_DocumentType = _altova_mif_altova_DocumentType; // DocumentType member length for DocumentType
			_altova_mif_altova_EventType = _altova_mil_altova_DocumentType; // EventType member index for EventType
			_altova_mil_altova_EventType = _altova_mif_altova_EventType; // EventType member length for EventType
			_altova_mif_altova_FeesTypes = _altova_mil_altova_EventType; // FeesTypes member index for FeesTypes
			_altova_mil_altova_FeesTypes = _altova_mif_altova_FeesTypes; // FeesTypes member length for FeesTypes
			_altova_mif_altova_GoodsDestination = _altova_mil_altova_FeesTypes; // GoodsDestination member index for GoodsDestination
			_altova_mil_altova_GoodsDestination = _altova_mif_altova_GoodsDestination; // GoodsDestination member length for GoodsDestination
			_altova_mif_altova_IdentifierType = _altova_mil_altova_GoodsDestination; // IdentifierType member index for IdentifierType
			_altova_mil_altova_IdentifierType = _altova_mif_altova_IdentifierType; // IdentifierType member length for IdentifierType
			_altova_mif_altova_Incoterm = _altova_mil_altova_IdentifierType; // Incoterm member index for Incoterm
			_altova_mil_altova_Incoterm = _altova_mif_altova_Incoterm; // Incoterm member length for Incoterm
			_altova_mif_altova_InvoiceAuthorizationStatus = _altova_mil_altova_Incoterm; // InvoiceAuthorizationStatus member index for InvoiceAuthorizationStatus
			_altova_mil_altova_InvoiceAuthorizationStatus = _altova_mif_altova_InvoiceAuthorizationStatus; // InvoiceAuthorizationStatus member length for InvoiceAuthorizationStatus
			_altova_mif_altova_InvoiceStatus = _altova_mil_altova_InvoiceAuthorizationStatus; // InvoiceStatus member index for InvoiceStatus
			_altova_mil_altova_InvoiceStatus = _altova_mif_altova_InvoiceStatus; // InvoiceStatus member length for InvoiceStatus
			_altova_mif_altova_InvoiceType = _altova_mil_altova_InvoiceStatus; // InvoiceType member index for InvoiceType
			_altova_mil_altova_InvoiceType = _altova_mif_altova_InvoiceType; // InvoiceType member length for InvoiceType
			_altova_mif_altova_ItemType = _altova_mil_altova_InvoiceType; // ItemType member index for ItemType
			_altova_mil_altova_ItemType = _altova_mif_altova_ItemType; // ItemType member length for ItemType
			_altova_mif_altova_LocationType = _altova_mil_altova_ItemType; // LocationType member index for LocationType
			_altova_mil_altova_LocationType = _altova_mif_altova_LocationType; // LocationType member length for LocationType
			// Log starts at 8, and its single member LogText takes that slot.
			_altova_mif_altova_Log = _altova_mil_altova_LocationType; // Log member index for Log
			_altova_mi_altova_Log_altova_LogText = _altova_mif_altova_Log; // LogText member for Log
			// 8 + 1 = 9, so Log's range holds exactly one member.
			_altova_mil_altova_Log = _altova_mi_altova_Log_altova_LogText + 1; // Log member length for Log
			_altova_mif_altova_LogMessage = _altova_mil_altova_Log; // LogMessage member index for LogMessage
			_altova_mil_altova_LogMessage = _altova_mif_altova_LogMessage; // LogMessage member length for LogMessage
			_altova_mif_altova_MeasureType = _altova_mil_altova_LogMessage; // MeasureType member index for MeasureType
			_altova_mil_altova_MeasureType = _altova_mif_altova_MeasureType; // MeasureType member length for MeasureType
			_altova_mif_altova_MethodOfValuation = _altova_mil_altova_MeasureType; // MethodOfValuation member index for MethodOfValuation
			_altova_mil_altova_MethodOfValuation = _altova_mif_altova_MethodOfValuation; // MethodOfValuation member length for MethodOfValuation
			_altova_mif_altova_MinimumType = _altova_mil_altova_MethodOfValuation; // MinimumType member index for MinimumType
			_altova_mil_altova_MinimumType = _altova_mif_altova_MinimumType; // MinimumType member length for MinimumType
			_altova_mif_altova_NotificationType = _altova_mil_altova_MinimumType; // NotificationType member index for NotificationType
			_altova_mil_altova_NotificationType = _altova_mif_altova_NotificationType; // NotificationType member length for NotificationType
			_altova_mif_altova_OperationType = _altova_mil_altova_NotificationType; // OperationType member index for OperationType
			_altova_mil_altova_OperationType = _altova_mif_altova_OperationType; // OperationType member length for OperationType
			_altova_mif_altova_OrderClassification = _altova_mil_altova_OperationType; // OrderClassification member index for OrderClassification
			_altova_mil_altova_OrderClassification = _altova_mif_altova_OrderClassification; // OrderClassification member length for OrderClassification
			_altova_mif_altova_OrderType = _altova_mil_altova_OrderClassification; // OrderType member index for OrderType
			_altova_mil_altova_OrderType = _altova_mif_altova_OrderType; // OrderType member length for OrderType
			_altova_mif_altova_OtherInstances = _altova_mil_altova_OrderType; // OtherInstances member index for OtherInstances
			_altova_mil_altova_OtherInstances = _altova_mif_altova_OtherInstances; // OtherInstances member length for OtherInstances
			_altova_mif_altova_OwnType = _altova_mil_altova_OtherInstances; // OwnType member index for OwnType
			_altova_mil_altova_OwnType = _altova_mif_altova_OwnType; // OwnType member length for OwnType
			_altova_mif_altova_PackageUseType = _altova_mil_altova_OwnType; // PackageUseType member index for PackageUseType
			_altova_mil_altova_PackageUseType = _altova_mif_altova_PackageUseType; // PackageUseType member length for PackageUseType
			_altova_mif_altova_PaymentMethodType = _altova_mil_altova_PackageUseType; // PaymentMethodType member index for PaymentMethodType
			_altova_mil_altova_PaymentMethodType = _altova_mif_altova_PaymentMethodType; // PaymentMethodType member length for PaymentMethodType
			_altova_mif_altova_PaymentType = _altova_mil_altova_PaymentMethodType; // PaymentType member index for PaymentType
			_altova_mil_altova_PaymentType = _altova_mif_altova_PaymentType; // PaymentType member length for PaymentType
			_altova_mif_altova_PedimentoCode = _altova_mil_altova_PaymentType; // PedimentoCode member index for PedimentoCode
			_altova_mil_altova_PedimentoCode = _altova_mif_altova_PedimentoCode; // PedimentoCode member length for PedimentoCode
			_altova_mif_altova_PedimentoStatusType = _altova_mil_altova_PedimentoCode; // PedimentoStatusType member index for PedimentoStatusType
			_altova_mil_altova_PedimentoStatusType = _altova_mif_altova_PedimentoStatusType; // PedimentoStatusType member length for PedimentoStatusType
			_altova_mif_altova_Produce = _altova_mil_altova_PedimentoStatusType; // Produce member index for Produce
			_altova_mil_altova_Produce = _altova_mif_altova_Produce; // Produce member length for Produce
			_altova_mif_altova_ReceptionCondition = _altova_mil_altova_Produce; // ReceptionCondition member index for ReceptionCondition
			_altova_mil_altova_ReceptionCondition = _altova_mif_altova_ReceptionCondition; // ReceptionCondition member length for ReceptionCondition
			_altova_mif_altova_RegimenType = _altova_mil_altova_ReceptionCondition; // RegimenType member index for RegimenType
			_altova_mil_altova_RegimenType = _altova_mif_altova_RegimenType; // RegimenType member length for RegimenType
			_altova_mif_altova_RelatedEntityType = _altova_mil_altova_RegimenType; // RelatedEntityType member index for RelatedEntityType
			_altova_mil_altova_RelatedEntityType = _altova_mif_altova_RelatedEntityType; // RelatedEntityType member length for RelatedEntityType
			_altova_mif_altova_RelationType = _altova_mil_altova_RelatedEntityType; // RelationType member index for RelationType
			_altova_mil_altova_RelationType = _altova_mif_altova_RelationType; // RelationType member length for RelationType
			_altova_mif_altova_ReleaseOrderType = _altova_mil_altova_RelationType; // ReleaseOrderType member index for ReleaseOrderType
			_altova_mil_altova_ReleaseOrderType = _altova_mif_altova_ReleaseOrderType; // ReleaseOrderType member length for ReleaseOrderType
			// Result starts at 9. The empty types from LogMessage to ReleaseOrderType left the
			// counter where Log put it.
			_altova_mif_altova_Result = _altova_mil_altova_ReleaseOrderType; // Result member index for Result
			_altova_mi_altova_Result_altova_Message = _altova_mif_altova_Result; // Message member for Result
			// 9 + 1 = 10.
			_altova_mil_altova_Result = _altova_mi_altova_Result_altova_Message + 1; // Result member length for Result
			_altova_mif_altova_RouteType = _altova_mil_altova_Result; // RouteType member index for RouteType
			_altova_mil_altova_RouteType = _altova_mif_altova_RouteType; // RouteType member length for RouteType
			_altova_mif_altova_ServiceClassification = _altova_mil_altova_RouteType; // ServiceClassification member index for ServiceClassification
			_altova_mil_altova_ServiceClassification = _altova_mif_altova_ServiceClassification; // ServiceClassification member length for ServiceClassification
			_altova_mif_altova_ServiceType = _altova_mil_altova_ServiceClassification; // ServiceType member index for ServiceType
			_altova_mil_altova_ServiceType = _altova_mif_altova_ServiceType; // ServiceType member length for ServiceType
			_altova_mif_altova_TaxesType = _altova_mil_altova_ServiceType; // TaxesType member index for TaxesType
			_altova_mil_altova_TaxesType = _altova_mif_altova_TaxesType; // TaxesType member length for TaxesType
			_altova_mif_altova_TradeOperationType = _altova_mil_altova_TaxesType; // TradeOperationType member index for TradeOperationType
			_altova_mil_altova_TradeOperationType = _altova_mif_altova_TradeOperationType; // TradeOperationType member length for TradeOperationType
			_altova_mif_altova_TransportServiceType = _altova_mil_altova_TradeOperationType; // TransportServiceType member index for TransportServiceType
			_altova_mil_altova_TransportServiceType = _altova_mif_altova_TransportServiceType; // TransportServiceType member length for TransportServiceType
			_altova_mif_altova_TransportType = _altova_mil_altova_TransportServiceType; // TransportType member index for TransportType
			_altova_mil_altova_TransportType = _altova_mif_altova_TransportType; // TransportType member length for TransportType
			_altova_mif_altova_TransportTypeAnnex = _altova_mil_altova_TransportType; // TransportTypeAnnex member index for TransportTypeAnnex
			_altova_mil_altova_TransportTypeAnnex = _altova_mif_altova_TransportTypeAnnex; // TransportTypeAnnex member length for TransportTypeAnnex
			_altova_mif_altova_TypeEntity = _altova_mil_altova_TransportTypeAnnex; // TypeEntity member index for TypeEntity
			_altova_mil_altova_TypeEntity = _altova_mif_altova_TypeEntity; // TypeEntity member length for TypeEntity
			_altova_mif_altova_TypeOfMaterial = _altova_mil_altova_TypeEntity; // TypeOfMaterial member index for TypeOfMaterial
			_altova_mil_altova_TypeOfMaterial = _altova_mif_altova_TypeOfMaterial; // TypeOfMaterial member length for TypeOfMaterial
			_altova_mif_altova_UpdateType = _altova_mil_altova_TypeOfMaterial; // UpdateType member index for UpdateType
			_altova_mil_altova_UpdateType = _altova_mif_altova_UpdateType; // UpdateType member length for UpdateType
			_altova_mif_altova_UsageType = _altova_mil_altova_UpdateType; // UsageType member index for UsageType
			_altova_mil_altova_UsageType = _altova_mif_altova_UsageType; // UsageType member length for UsageType
			_altova_mif_altova_VendorType = _altova_mil_altova_UsageType; // VendorType member index for VendorType
			_altova_mil_altova_VendorType = _altova_mif_altova_VendorType; // VendorType member length for VendorType
			// Currency3 starts at 10, after the empty types from RouteType to VendorType.
			_altova_mif_altova_Currency3 = _altova_mil_altova_VendorType; // Currency3 member index for Currency3
			_altova_mi_altova_Currency3_altova_Currencies = _altova_mif_altova_Currency3; // Currencies member for Currency3
			_altova_mi_altova_Currency3_altova_Result2 = _altova_mi_altova_Currency3_altova_Currencies + 1; // Result member for Currency3
			// 11 + 1 = 12. The second Currency type owns Currencies at 10 and Result at 11.
			_altova_mil_altova_Currency3 = _altova_mi_altova_Currency3_altova_Result2 + 1; // Currency3 member length for Currency3
			// CurrenciesType starts at 12, directly after the outer Currency type's slice.
			_altova_mif_altova_CurrenciesType = _altova_mil_altova_Currency3; // CurrenciesType member index for CurrenciesType
			_altova_mi_altova_CurrenciesType_altova_Currency4 = _altova_mif_altova_CurrenciesType; // Currency member for CurrenciesType
			// The Log member follows the Currency member at 12, so it takes 13.
			_altova_mi_altova_CurrenciesType_altova_Log2 = _altova_mi_altova_CurrenciesType_altova_Currency4 + 1; // Log member for CurrenciesType
			// 13 + 1 = 14.
			_altova_mil_altova_CurrenciesType = _altova_mi_altova_CurrenciesType_altova_Log2 + 1; // CurrenciesType member length for CurrenciesType
			// CustomCodeType has a facet but no members, so its range is empty at 14.
			_altova_mif_altova_CustomCodeType = _altova_mil_altova_CurrenciesType; // CustomCodeType member index for CustomCodeType
			_altova_mil_altova_CustomCodeType = _altova_mif_altova_CustomCodeType; // CustomCodeType member length for CustomCodeType
			// LogTextType starts at 14.
			_altova_mif_altova_LogTextType = _altova_mil_altova_CustomCodeType; // LogTextType member index for LogTextType
			_altova_mi_altova_LogTextType_altova_unnamed = _altova_mif_altova_LogTextType; // anonymous member for LogTextType
			// 14 + 1 = 15. LogTextType's only member is the unnamed one at 14.
			_altova_mil_altova_LogTextType = _altova_mi_altova_LogTextType_altova_unnamed + 1; // LogTextType member length for LogTextType
			// Empty range at 15.
			_altova_mif_altova_LogTextType2 = _altova_mil_altova_LogTextType; // LogTextType2 member index for LogTextType2
			_altova_mil_altova_LogTextType2 = _altova_mif_altova_LogTextType2; // LogTextType2 member length for LogTextType2
			// LogMessageType starts at 15.
			_altova_mif_altova_LogMessageType = _altova_mil_altova_LogTextType2; // LogMessageType member index for LogMessageType
			_altova_mi_altova_LogMessageType_altova_unnamed = _altova_mif_altova_LogMessageType; // anonymous member for LogMessageType
			// 15 + 1 = 16.
			_altova_mil_altova_LogMessageType = _altova_mi_altova_LogMessageType_altova_unnamed + 1; // LogMessageType member length for LogMessageType
			// The built-in types keep using the same member counter, so their ranges come after
			// all schema-local members; ENTITIES starts empty at 16.
			_altova_mif_xs_altova_ENTITIES = _altova_mil_altova_LogMessageType; // ENTITIES member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_ENTITIES = _altova_mif_xs_altova_ENTITIES; // ENTITIES member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_ENTITY = _altova_mil_xs_altova_ENTITIES; // ENTITY member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_ENTITY = _altova_mif_xs_altova_ENTITY; // ENTITY member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_ID = _altova_mil_xs_altova_ENTITY; // ID member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_ID = _altova_mif_xs_altova_ID; // ID member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_IDREF = _altova_mil_xs_altova_ID; // IDREF member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_IDREF = _altova_mif_xs_altova_IDREF; // IDREF member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_IDREFS = _altova_mil_xs_altova_IDREF; // IDREFS member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_IDREFS = _altova_mif_xs_altova_IDREFS; // IDREFS member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_NCName = _altova_mil_xs_altova_IDREFS; // NCName member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_NCName = _altova_mif_xs_altova_NCName; // NCName member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_NMTOKEN = _altova_mil_xs_altova_NCName; // NMTOKEN member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_NMTOKEN = _altova_mif_xs_altova_NMTOKEN; // NMTOKEN member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_NMTOKENS = _altova_mil_xs_altova_NMTOKEN; // NMTOKENS member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_NMTOKENS = _altova_mif_xs_altova_NMTOKENS; // NMTOKENS member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_NOTATION = _altova_mil_xs_altova_NMTOKENS; // NOTATION member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_NOTATION = _altova_mif_xs_altova_NOTATION; // NOTATION member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_Name = _altova_mil_xs_altova_NOTATION; // Name member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_Name = _altova_mif_xs_altova_Name; // Name member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_QName = _altova_mil_xs_altova_Name; // QName member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_QName = _altova_mif_xs_altova_QName; // QName member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_anySimpleType = _altova_mil_xs_altova_QName; // anySimpleType member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_anySimpleType = _altova_mif_xs_altova_anySimpleType; // anySimpleType member length for http://www.w3.org/2001/XMLSchema
			// anyType starts at 16 and owns the one built-in member.
			_altova_mif_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType; // anyType member index for http://www.w3.org/2001/XMLSchema
			_altova_mi_xs_altova_anyType_altova_unnamed = _altova_mif_xs_altova_anyType; // anonymous member for anyType
			// 16 + 1 = 17.
			_altova_mil_xs_altova_anyType = _altova_mi_xs_altova_anyType_altova_unnamed + 1; // anyType member length for http://www.w3.org/2001/XMLSchema
			// From here to unsignedShort every range is empty at 17.
			_altova_mif_xs_altova_anyURI = _altova_mil_xs_altova_anyType; // anyURI member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_anyURI = _altova_mif_xs_altova_anyURI; // anyURI member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_base64Binary = _altova_mil_xs_altova_anyURI; // base64Binary member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_base64Binary = _altova_mif_xs_altova_base64Binary; // base64Binary member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_boolean = _altova_mil_xs_altova_base64Binary; // boolean member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_boolean = _altova_mif_xs_altova_boolean; // boolean member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_byte2 = _altova_mil_xs_altova_boolean; // byte member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_byte2 = _altova_mif_xs_altova_byte2; // byte member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_date = _altova_mil_xs_altova_byte2; // date member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_date = _altova_mif_xs_altova_date; // date member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_dateTime = _altova_mil_xs_altova_date; // dateTime member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_dateTime = _altova_mif_xs_altova_dateTime; // dateTime member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_decimal2 = _altova_mil_xs_altova_dateTime; // decimal member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_decimal2 = _altova_mif_xs_altova_decimal2; // decimal member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_double2 = _altova_mil_xs_altova_decimal2; // double member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_double2 = _altova_mif_xs_altova_double2; // double member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_duration = _altova_mil_xs_altova_double2; // duration member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_duration = _altova_mif_xs_altova_duration; // duration member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_float2 = _altova_mil_xs_altova_duration; // float member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_float2 = _altova_mif_xs_altova_float2; // float member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_gDay = _altova_mil_xs_altova_float2; // gDay member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_gDay = _altova_mif_xs_altova_gDay; // gDay member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_gMonth = _altova_mil_xs_altova_gDay; // gMonth member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_gMonth = _altova_mif_xs_altova_gMonth; // gMonth member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_gMonthDay = _altova_mil_xs_altova_gMonth; // gMonthDay member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_gMonthDay = _altova_mif_xs_altova_gMonthDay; // gMonthDay member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_gYear = _altova_mil_xs_altova_gMonthDay; // gYear member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_gYear = _altova_mif_xs_altova_gYear; // gYear member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_gYearMonth = _altova_mil_xs_altova_gYear; // gYearMonth member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_gYearMonth = _altova_mif_xs_altova_gYearMonth; // gYearMonth member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_hexBinary = _altova_mil_xs_altova_gYearMonth; // hexBinary member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_hexBinary = _altova_mif_xs_altova_hexBinary; // hexBinary member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_int2 = _altova_mil_xs_altova_hexBinary; // int member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_int2 = _altova_mif_xs_altova_int2; // int member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_integer = _altova_mil_xs_altova_int2; // integer member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_integer = _altova_mif_xs_altova_integer; // integer member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_language = _altova_mil_xs_altova_integer; // language member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_language = _altova_mif_xs_altova_language; // language member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_long2 = _altova_mil_xs_altova_language; // long member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_long2 = _altova_mif_xs_altova_long2; // long member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_negativeInteger = _altova_mil_xs_altova_long2; // negativeInteger member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_negativeInteger = _altova_mif_xs_altova_negativeInteger; // negativeInteger member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_nonNegativeInteger = _altova_mil_xs_altova_negativeInteger; // nonNegativeInteger member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_nonNegativeInteger = _altova_mif_xs_altova_nonNegativeInteger; // nonNegativeInteger member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_nonPositiveInteger = _altova_mil_xs_altova_nonNegativeInteger; // nonPositiveInteger member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_nonPositiveInteger = _altova_mif_xs_altova_nonPositiveInteger; // nonPositiveInteger member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_normalizedString = _altova_mil_xs_altova_nonPositiveInteger; // normalizedString member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_normalizedString = _altova_mif_xs_altova_normalizedString; // normalizedString member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_positiveInteger = _altova_mil_xs_altova_normalizedString; // positiveInteger member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_positiveInteger = _altova_mif_xs_altova_positiveInteger; // positiveInteger member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_short2 = _altova_mil_xs_altova_positiveInteger; // short member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_short2 = _altova_mif_xs_altova_short2; // short member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_string2 = _altova_mil_xs_altova_short2; // string member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_string2 = _altova_mif_xs_altova_string2; // string member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_time = _altova_mil_xs_altova_string2; // time member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_time = _altova_mif_xs_altova_time; // time member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_token = _altova_mil_xs_altova_time; // token member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_token = _altova_mif_xs_altova_token; // token member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_unsignedByte = _altova_mil_xs_altova_token; // unsignedByte member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_unsignedByte = _altova_mif_xs_altova_unsignedByte; // unsignedByte member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_unsignedInt = _altova_mil_xs_altova_unsignedByte; // unsignedInt member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_unsignedInt = _altova_mif_xs_altova_unsignedInt; // unsignedInt member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_unsignedLong = _altova_mil_xs_altova_unsignedInt; // unsignedLong member index for http://www.w3.org/2001/XMLSchema
			_altova_mil_xs_altova_unsignedLong = _altova_mif_xs_altova_unsignedLong; // unsignedLong member length for http://www.w3.org/2001/XMLSchema
			_altova_mif_xs_altova_unsignedShort = _altova_mil_xs_altova_unsignedLong; // unsignedShort member index for http://www.w3.org/2001/XMLSchema
			// The final value, 17, matches the literal size of altova_members.
			_altova_mil_xs_altova_unsignedShort = _altova_mif_xs_altova_unsignedShort; // unsignedShort member length for http://www.w3.org/2001/XMLSchema

			// Created before any descriptor because every NamespaceInfo, TypeInfo and MemberInfo
			// below takes it as its first argument. Building a descriptor earlier would pass null,
			// the default of an unassigned static reference field.
			binder = new InfoBinder();
			// Each NamespaceInfo gets the binder, a URI, a prefix, and a start and end type index.
			// The first receives 0 and 62 with an empty URI and prefix. The second receives 62 and
			// 108 with the XML Schema URI and prefix xs.
			namespaces = new Altova.TypeInfo.NamespaceInfo[]
			{
				new Altova.TypeInfo.NamespaceInfo(binder, "", "", _altova_tif, _altova_til),
				new Altova.TypeInfo.NamespaceInfo(binder, "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs)
			};

			// Sized with the literal 108, which has to equal _altova_til_xs. If a type were added
			// to the index chain without raising this number, writing to the new top index would
			// throw IndexOutOfRangeException.
			Altova.TypeInfo.TypeInfo[] altova_types = new Altova.TypeInfo.TypeInfo[108];
			// Every TypeInfo call has the same shape: binder, namespace index, local name, index
			// of the type it derives from, member range start and end, a facet array or null, a
			// whitespace mode and, for simple types, a formatter. ActorType derives from
			// xs:integer and lists three enumeration values. Each of its facets passes null where
			// string enumerations pass facetCheck_string_enumeration.
			altova_types[0] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ActorType", _altova_ti_xs_altova_integer, _altova_mif_altova_ActorType, _altova_mil_altova_ActorType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "1", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "2", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "3", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
			// Agreement restricts xs:string to thirteen enumeration values, each paired with
			// facetCheck_string_enumeration. The trailing 0 on every enumeration facet is a
			// numeric slot that is nonzero in this table only on length, minLength and maxLength
			// facets.
			altova_types[1] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Agreement", _altova_ti_xs_altova_string2, _altova_mif_altova_Agreement, _altova_mil_altova_Agreement, new Altova.TypeInfo.FacetInfo[]
			{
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
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NONE", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// ChargeType allows twenty three-letter string values. Under XML Schema enumeration
			// rules a value must match one entry exactly, so case and length both matter.
			altova_types[2] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ChargeType", _altova_ti_xs_altova_string2, _altova_mif_altova_ChargeType, _altova_mil_altova_ChargeType, new Altova.TypeInfo.FacetInfo[]
			{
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
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FCR", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// CompanyKind allows four values. TRADER_PRODUCER is a separate entry and is not
			// assembled from TRADER and PRODUCER.
			altova_types[3] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "CompanyKind", _altova_ti_xs_altova_string2, _altova_mif_altova_CompanyKind, _altova_mil_altova_CompanyKind, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PRODUCER", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SERVICES", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER_PRODUCER", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// CostMethod allows only the two values NC and NO.
			altova_types[4] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "CostMethod", _altova_ti_xs_altova_string2, _altova_mif_altova_CostMethod, _altova_mil_altova_CostMethod, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NC", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// CostType allows only PER and FLAT, both derived from xs:string.
			altova_types[5] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "CostType", _altova_ti_xs_altova_string2, _altova_mif_altova_CostType, _altova_mil_altova_CostType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PER", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FLAT", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// CriteriaPreferential allows the seven single letters A through G and nothing longer.
			altova_types[6] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "CriteriaPreferential", _altova_ti_xs_altova_string2, _altova_mif_altova_CriteriaPreferential, _altova_mil_altova_CriteriaPreferential, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "A", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "B", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "D", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "F", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "G", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// The Currency element type at index 7 derives from xs:anyType, has no facets, and
			// passes seven arguments with no formatter, unlike the simple-type entries. Its
			// content is described entirely by members 0 to 5.
			altova_types[7] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Currency", _altova_ti_xs_altova_anyType, _altova_mif_altova_Currency2, _altova_mil_altova_Currency2, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// Description has the same complex shape as entry 7: anyType as the type it derives
			// from, no facets and no formatter. Its two attributes are members 6 and 7.
			altova_types[8] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Description", _altova_ti_xs_altova_anyType, _altova_mif_altova_Description, _altova_mil_altova_Description, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// DocumentType pairs a length facet, whose last argument is the number 3, with sixteen
			// enumeration values. The length facet comes first in the array, ahead of the
			// enumerations.
			altova_types[9] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "DocumentType", _altova_ti_xs_altova_string2, _altova_mif_altova_DocumentType, _altova_mil_altova_DocumentType, new Altova.TypeInfo.FacetInfo[]
			{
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
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SER", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// EventType allows DAILY, WEEKLY and MONTHLY.
			altova_types[10] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "EventType", _altova_ti_xs_altova_string2, _altova_mif_altova_EventType, _altova_mil_altova_EventType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAILY", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEEKLY", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MONTHLY", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// FeesTypes derives from xs:integer and lists twenty values as text, skipping 8 and
			// 10. Like the other integer-based enumerations, its facets pass null as the check
			// function and it uses DecimalFormatter.
			altova_types[11] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "FeesTypes", _altova_ti_xs_altova_integer, _altova_mif_altova_FeesTypes, _altova_mil_altova_FeesTypes, new Altova.TypeInfo.FacetInfo[]
			{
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
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "50", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
			// GoodsDestination holds digit strings but derives from xs:string, so the values are
			// compared as strings; "01" is a different value from "1". The list skips 4 and stops
			// at 10.
			altova_types[12] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "GoodsDestination", _altova_ti_xs_altova_string2, _altova_mif_altova_GoodsDestination, _altova_mil_altova_GoodsDestination, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "1", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "2", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "3", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "5", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "6", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "7", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "8", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "9", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "10", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// IdentifierType lists two-letter codes plus one three-letter code at the end. Values
			// such as CS, MI and NS appear more than once. Under XML Schema enumeration rules a
			// repeated value does not enlarge the accepted set, so removing a duplicate would not
			// change which inputs are allowed.
			altova_types[13] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "IdentifierType", _altova_ti_xs_altova_string2, _altova_mif_altova_IdentifierType, _altova_mil_altova_IdentifierType, new Altova.TypeInfo.FacetInfo[]
			{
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
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MID", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// Incoterm allows nineteen three-letter values in alphabetical order. N_A uses an
			// underscore, while OtherInstances spells its equivalent entry with a slash.
			altova_types[14] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Incoterm", _altova_ti_xs_altova_string2, _altova_mif_altova_Incoterm, _altova_mil_altova_Incoterm, new Altova.TypeInfo.FacetInfo[]
			{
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
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PPD", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// InvoiceAuthorizationStatus allows AUTHORIZED, REJECTED and PENDING.
			altova_types[15] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "InvoiceAuthorizationStatus", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceAuthorizationStatus, _altova_mil_altova_InvoiceAuthorizationStatus, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AUTHORIZED", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REJECTED", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PENDING", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// InvoiceStatus allows three values. CLOSED also appears in OrderType, but each type
			// keeps its own facet list, so changing one does not affect the other.
			altova_types[16] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "InvoiceStatus", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceStatus, _altova_mil_altova_InvoiceStatus, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ACTIVE", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CANCELED", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// InvoiceType allows eight upper-case values, several joined by underscores.
			altova_types[17] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "InvoiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceType, _altova_mil_altova_InvoiceType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INVOICE", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SCM_INVOICE", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DEBIT_MEMO", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CREDIT_MEMO", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PROFORMA", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PARTIAL_DELIVERY", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VIRTUAL_TRANSFERENCE", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REWORK", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// ItemType allows the single letters P and M.
			altova_types[18] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ItemType", _altova_ti_xs_altova_string2, _altova_mif_altova_ItemType, _altova_mil_altova_ItemType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// LocationType combines a length facet of 3 with nine three-letter enumeration values,
			// so each listed value fits that length.
			altova_types[19] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "LocationType", _altova_ti_xs_altova_string2, _altova_mif_altova_LocationType, _altova_mil_altova_LocationType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "3", 3),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FOR", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COM", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WDC", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CBW", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MIX", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TCL", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLI", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUP", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUS", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// Log is a complex entry deriving from anyType with no facets and no formatter. Its
			// only member is LogText at index 8.
			altova_types[20] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Log", _altova_ti_xs_altova_anyType, _altova_mif_altova_Log, _altova_mil_altova_Log, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// LogMessage allows four values, two of which contain spaces. An enumeration compares
			// the whole string, so a message must match a full phrase to be accepted.
			altova_types[21] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "LogMessage", _altova_ti_xs_altova_string2, _altova_mif_altova_LogMessage, _altova_mil_altova_LogMessage, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ERROR", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OK", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "USER PASSWORD NOT AUTHORIZED", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "XML NOT VALID", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// MeasureType allows ten values. UsageType reuses four of them (DISTANCE, WEIGHT,
			// FULL_EQUIPMENT, CHARTER) in its own separate list.
			altova_types[22] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "MeasureType", _altova_ti_xs_altova_string2, _altova_mif_altova_MeasureType, _altova_mil_altova_MeasureType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VOLUME", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHERS", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LENGTH", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TIME", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CAPACITY", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SURFACE", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// MethodOfValuation allows seven codes of two to four letters.
			altova_types[23] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "MethodOfValuation", _altova_ti_xs_altova_string2, _altova_mif_altova_MethodOfValuation, _altova_mil_altova_MethodOfValuation, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TVS", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CV", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TV", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TVI", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UPVS", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RV", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LR", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// MinimumType allows UM and COST.
			altova_types[24] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "MinimumType", _altova_ti_xs_altova_string2, _altova_mif_altova_MinimumType, _altova_mil_altova_MinimumType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UM", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COST", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// NotificationType allows four values. EXCEPTION and TRANSACTION also appear in
			// UpdateType's separate list.
			altova_types[25] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "NotificationType", _altova_ti_xs_altova_string2, _altova_mif_altova_NotificationType, _altova_mil_altova_NotificationType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INVITATION", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MESSAGE", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// OperationType allows five short codes: two single letters and three two-letter
			// codes.
			altova_types[26] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "OperationType", _altova_ti_xs_altova_string2, _altova_mif_altova_OperationType, _altova_mil_altova_OperationType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "I", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VN", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CN", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CU", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// OrderClassification allows M and S.
			altova_types[27] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "OrderClassification", _altova_ti_xs_altova_string2, _altova_mif_altova_OrderClassification, _altova_mil_altova_OrderClassification, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "S", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// OrderType allows OPEN and CLOSED.
			altova_types[28] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "OrderType", _altova_ti_xs_altova_string2, _altova_mif_altova_OrderType, _altova_mil_altova_OrderType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OPEN", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// OtherInstances allows five values, including N/A written with a slash.
			altova_types[29] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "OtherInstances", _altova_ti_xs_altova_string2, _altova_mif_altova_OtherInstances, _altova_mil_altova_OtherInstances, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ACU", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DMI", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FGM", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IM", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "N/A", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// OwnType allows OWN and THIRD_PARTIES.
			altova_types[30] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "OwnType", _altova_ti_xs_altova_string2, _altova_mif_altova_OwnType, _altova_mil_altova_OwnType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OWN", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "THIRD_PARTIES", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// PackageUseType allows REUSABLE and DISPOSABLE.
			altova_types[31] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PackageUseType", _altova_ti_xs_altova_string2, _altova_mif_altova_PackageUseType, _altova_mil_altova_PackageUseType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REUSABLE", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISPOSABLE", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// PaymentMethodType derives from xs:integer and lists eighteen values from 0 to 20,
			// skipping 1, 3 and 17. Its facets pass null as the check function, and it uses
			// DecimalFormatter.
			altova_types[32] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PaymentMethodType", _altova_ti_xs_altova_integer, _altova_mif_altova_PaymentMethodType, _altova_mil_altova_PaymentMethodType, new Altova.TypeInfo.FacetInfo[]
			{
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
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "20", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
			// PaymentType adds a length facet of 1 ahead of the enumerations P and C, whose
			// lengths agree with it.
			altova_types[33] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PaymentType", _altova_ti_xs_altova_string2, _altova_mif_altova_PaymentType, _altova_mil_altova_PaymentType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "1", 1),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// PedimentoCode lists 77 two-character codes with no length facet. Every listed value
			// is two characters long, but that length is not enforced separately from the
			// enumeration.
			altova_types[34] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PedimentoCode", _altova_ti_xs_altova_string2, _altova_mif_altova_PedimentoCode, _altova_mil_altova_PedimentoCode, new Altova.TypeInfo.FacetInfo[]
			{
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
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RT", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// PedimentoStatusType derives from xs:int instead of xs:integer and uses
			// IntegerFormatter. The integer-based enumerations use DecimalFormatter. Its values
			// run from 0 to 6 without gaps.
			altova_types[35] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PedimentoStatusType", _altova_ti_xs_altova_int2, _altova_mif_altova_PedimentoStatusType, _altova_mil_altova_PedimentoStatusType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "0", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "1", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "2", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "3", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "4", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "5", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "6", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
			// Produce allows four values; three contain parentheses and digits, and these must
			// match literally.
			altova_types[36] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Produce", _altova_ti_xs_altova_string2, _altova_mif_altova_Produce, _altova_mil_altova_Produce, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO(1)", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO(2)", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO(3)", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "YES", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// ReceptionCondition allows GOOD and BAD.
			altova_types[37] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ReceptionCondition", _altova_ti_xs_altova_string2, _altova_mif_altova_ReceptionCondition, _altova_mil_altova_ReceptionCondition, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "GOOD", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BAD", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// RegimenType allows ten three-letter codes but has no length facet.
			altova_types[38] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "RegimenType", _altova_ti_xs_altova_string2, _altova_mif_altova_RegimenType, _altova_mil_altova_RegimenType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IMD", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXD", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ITR", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ITE", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ETR", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ETE", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DFI", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RFE", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRA", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RFS", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// RelatedEntityType derives from xs:int, allows 0, 1 and 2, and uses IntegerFormatter
			// like PedimentoStatusType.
			altova_types[39] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "RelatedEntityType", _altova_ti_xs_altova_int2, _altova_mif_altova_RelatedEntityType, _altova_mil_altova_RelatedEntityType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "0", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "1", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "2", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
			// RelationType allows CLIENT and SUPPLIER.
			altova_types[40] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "RelationType", _altova_ti_xs_altova_string2, _altova_mif_altova_RelationType, _altova_mil_altova_RelationType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLIENT", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// ReleaseOrderType allows PURCHASE, SALES and RESHIPMENT.
			altova_types[41] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ReleaseOrderType", _altova_ti_xs_altova_string2, _altova_mif_altova_ReleaseOrderType, _altova_mil_altova_ReleaseOrderType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PURCHASE", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SALES", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RESHIPMENT", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// Result is a complex entry deriving from anyType. Its one member, Message at index 9,
			// carries the result text.
			altova_types[42] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Result", _altova_ti_xs_altova_anyType, _altova_mif_altova_Result, _altova_mil_altova_Result, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// RouteType allows six codes of three or four letters.
			altova_types[43] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "RouteType", _altova_ti_xs_altova_string2, _altova_mif_altova_RouteType, _altova_mil_altova_RouteType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTD", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTPO", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTPD", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PTP", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "POTD", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PDTD", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// ServiceClassification allows TAXES, FEES and OTHER. OTHER also appears in
			// ServiceType's separate list.
			altova_types[44] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ServiceClassification", _altova_ti_xs_altova_string2, _altova_mif_altova_ServiceClassification, _altova_mil_altova_ServiceClassification, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TAXES", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FEES", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// ServiceType allows six values.
			altova_types[45] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ServiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_ServiceType, _altova_mil_altova_ServiceType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSPORT", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "STORAGE", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FINANCIAL", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// TaxesType derives from xs:integer and allows 1 through 8 without gaps.
			altova_types[46] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TaxesType", _altova_ti_xs_altova_integer, _altova_mif_altova_TaxesType, _altova_mil_altova_TaxesType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "1", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "2", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "3", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "4", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "5", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "6", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "7", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "8", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
			// TradeOperationType allows Imp and Exp in mixed case. Enumeration matching is
			// case-sensitive, so IMP, which TransportServiceType lists, would not match here.
			altova_types[47] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TradeOperationType", _altova_ti_xs_altova_string2, _altova_mif_altova_TradeOperationType, _altova_mil_altova_TradeOperationType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Imp", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Exp", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// TransportServiceType combines a length facet of 3 with eight enumeration entries.
			// NOR appears twice, so only seven distinct values are accepted.
			altova_types[48] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TransportServiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_TransportServiceType, _altova_mil_altova_TransportServiceType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "3", 3),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COA", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COB", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REG", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IAT", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FLA", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IMP", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// TransportType allows thirteen values, from AIR to UNDECLARED.
			altova_types[49] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TransportType", _altova_ti_xs_altova_string2, _altova_mif_altova_TransportType, _altova_mil_altova_TransportType, new Altova.TypeInfo.FacetInfo[]
			{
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
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UNDECLARED", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// TransportTypeAnnex derives from xs:integer and allows 1 through 8, the same list as
			// TaxesType but kept separately.
			altova_types[50] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TransportTypeAnnex", _altova_ti_xs_altova_integer, _altova_mif_altova_TransportTypeAnnex, _altova_mil_altova_TransportTypeAnnex, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "1", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "2", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "3", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "4", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "5", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "6", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "7", 0),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", "8", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
			// TypeEntity allows eight values. SUPPLIER_CARRIER is its own entry alongside SUPPLIER
			// and CARRIER.
			altova_types[51] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TypeEntity", _altova_ti_xs_altova_string2, _altova_mif_altova_TypeEntity, _altova_mil_altova_TypeEntity, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS_BROKER", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WAREHOUSE", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMER", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COMPANY", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CARRIER", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER_CARRIER", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// TypeOfMaterial allows six four-letter codes.
			altova_types[52] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TypeOfMaterial", _altova_ti_xs_altova_string2, _altova_mif_altova_TypeOfMaterial, _altova_mil_altova_TypeOfMaterial, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FERT", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "HALB", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZERS", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZFHM", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZHIB", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZROH", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// UpdateType allows four values, two of them shared in spelling with NotificationType.
			altova_types[53] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "UpdateType", _altova_ti_xs_altova_string2, _altova_mif_altova_UpdateType, _altova_mil_altova_UpdateType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COWORKERS", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BUSINESS_NETWORK", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// UsageType allows four values, each also present in MeasureType.
			altova_types[54] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "UsageType", _altova_ti_xs_altova_string2, _altova_mif_altova_UsageType, _altova_mil_altova_UsageType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// VendorType allows National and International in mixed case.
			altova_types[55] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "VendorType", _altova_ti_xs_altova_string2, _altova_mif_altova_VendorType, _altova_mil_altova_VendorType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "National", 0),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "International", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// The second entry named "Currency" passes the literal 0 in the derived-from slot
			// where entry 7 passes anyType's index. It has no facets and no formatter, and its
			// members are Currencies and Result at 10 and 11.
			altova_types[56] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Currency", 0, _altova_mif_altova_Currency3, _altova_mil_altova_Currency3, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// This entry has an empty name, derives from anyType, and owns members 12 and 13, the
			// Currency list and the Log list.
			altova_types[57] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_CurrenciesType, _altova_mil_altova_CurrenciesType, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// CustomCodeType has an empty name and derives from xs:string. Its only facet is a
			// length of 3, given both as text and as the number 3.
			altova_types[58] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_CustomCodeType, _altova_mil_altova_CustomCodeType, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "3", 3)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// LogTextType has an empty name, passes a literal 0 in the derived-from slot, has no
			// facets, and still passes AnySimpleTypeFormatter. It owns member 14.
			altova_types[59] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_LogTextType, _altova_mil_altova_LogTextType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// LogTextType2 limits text to a maxLength of 50, with 50 given both as text and as the
			// numeric slot.
			altova_types[60] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_LogTextType2, _altova_mil_altova_LogTextType2, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// LogMessageType follows the same shape as LogTextType: empty name, literal 0 in the
			// derived-from slot, no facets, a formatter, and one owned member at 15.
			altova_types[61] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_LogMessageType, _altova_mil_altova_LogMessageType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// ENTITIES has a whitespace facet of collapse matching WhitespaceType.Collapse, plus a
			// minLength of 1 whose numeric slot also holds 1. The whitespace facet and the mode
			// argument agree in every built-in entry that has both.
			altova_types[62] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ENTITIES", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_ENTITIES, _altova_mil_xs_altova_ENTITIES, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
				new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// ENTITY derives from NCName and adds no facets, so its constraints come from NCName's
			// pattern.
			altova_types[63] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ENTITY", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ENTITY, _altova_mil_xs_altova_ENTITY, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// ID has the same shape as ENTITY: it derives from NCName and has no facets of its
			// own.
			altova_types[64] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ID", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ID, _altova_mil_xs_altova_ID, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// IDREF has the same shape as ENTITY and ID.
			altova_types[65] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "IDREF", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_IDREF, _altova_mil_xs_altova_IDREF, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// IDREFS mirrors ENTITIES: collapse whitespace and minLength 1 on top of
			// anySimpleType.
			altova_types[66] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "IDREFS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_IDREFS, _altova_mil_xs_altova_IDREFS, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
				new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// NCName adds a pattern that, in XML Schema regular-expression syntax, excludes the
			// colon from the name start and name characters.
			altova_types[67] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NCName", _altova_ti_xs_altova_Name, _altova_mif_xs_altova_NCName, _altova_mil_xs_altova_NCName, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\i-[:]][\\c-[:]]*", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// NMTOKEN requires one or more XML name characters through the pattern shown, on top
			// of token.
			altova_types[68] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NMTOKEN", _altova_ti_xs_altova_token, _altova_mif_xs_altova_NMTOKEN, _altova_mil_xs_altova_NMTOKEN, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// NMTOKENS combines collapse whitespace, minLength 1, and the same pattern string
			// listed twice.
			altova_types[69] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NMTOKENS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NMTOKENS, _altova_mil_xs_altova_NMTOKENS, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
				new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1),
				new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0),
				new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// NOTATION carries only the collapse whitespace facet.
			altova_types[70] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NOTATION", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NOTATION, _altova_mil_xs_altova_NOTATION, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// Name requires a name-start character followed by name characters, on top of token.
			altova_types[71] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "Name", _altova_ti_xs_altova_token, _altova_mif_xs_altova_Name, _altova_mil_xs_altova_Name, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "pattern", "\\i\\c*", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// QName carries only the collapse whitespace facet.
			altova_types[72] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "QName", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_QName, _altova_mil_xs_altova_QName, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// anySimpleType passes a literal 0 in the derived-from slot, has no facets, and owns
			// an empty range at 16.
			altova_types[73] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "anySimpleType", 0, _altova_mif_xs_altova_anySimpleType, _altova_mil_xs_altova_anySimpleType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// anyType also passes a literal 0 in the derived-from slot and owns member 16, the
			// only built-in type here with a non-empty member range.
			altova_types[74] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "anyType", 0, _altova_mif_xs_altova_anyType, _altova_mil_xs_altova_anyType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// anyURI has collapse whitespace and AnySimpleTypeFormatter.
			altova_types[75] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "anyURI", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_anyURI, _altova_mil_xs_altova_anyURI, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// base64Binary has the same facet shape as anyURI.
			altova_types[76] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "base64Binary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_base64Binary, _altova_mil_xs_altova_base64Binary, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// boolean has collapse whitespace. It is the member type of the Active attribute.
			altova_types[77] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "boolean", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_boolean, _altova_mil_xs_altova_boolean, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// byte derives from short and narrows the range to -128 through 127. The bounds are
			// stored only as text, with 0 in the numeric slot, and it uses IntegerFormatter.
			altova_types[78] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "byte", _altova_ti_xs_altova_short2, _altova_mif_xs_altova_byte2, _altova_mil_xs_altova_byte2, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-128", 0),
				new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "127", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
			// date has collapse whitespace and its own DateFormatter.
			altova_types[79] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "date", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_date, _altova_mil_xs_altova_date, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DateFormatter);
			// dateTime has collapse whitespace and DateTimeFormatter.
			altova_types[80] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "dateTime", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_dateTime, _altova_mil_xs_altova_dateTime, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DateTimeFormatter);
			// decimal sits at the top of the integer chain and uses DecimalFormatter, which the
			// integer-based enumerations share.
			altova_types[81] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "decimal", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_decimal2, _altova_mil_xs_altova_decimal2, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter);
			// double uses DoubleFormatter.
			altova_types[82] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "double", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_double2, _altova_mil_xs_altova_double2, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter);
			// duration uses DurationFormatter.
			altova_types[83] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "duration", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_duration, _altova_mil_xs_altova_duration, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DurationFormatter);
			// float reuses DoubleFormatter rather than a formatter of its own.
			altova_types[84] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "float", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_float2, _altova_mil_xs_altova_float2, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter);
			// gDay uses GDayFormatter. Each Gregorian partial-date type from here to gYearMonth
			// has its own formatter.
			altova_types[85] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gDay, _altova_mil_xs_altova_gDay, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GDayFormatter);
			// gMonth uses GMonthFormatter.
			altova_types[86] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonth, _altova_mil_xs_altova_gMonth, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GMonthFormatter);
			// gMonthDay uses GMonthDayFormatter.
			altova_types[87] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gMonthDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonthDay, _altova_mil_xs_altova_gMonthDay, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GMonthDayFormatter);
			// gYear uses GYearFormatter.
			altova_types[88] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gYear", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYear, _altova_mil_xs_altova_gYear, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GYearFormatter);
			// gYearMonth uses GYearMonthFormatter.
			altova_types[89] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gYearMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYearMonth, _altova_mil_xs_altova_gYearMonth, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GYearMonthFormatter);
			// hexBinary uses HexBinaryFormatter.
			altova_types[90] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "hexBinary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_hexBinary, _altova_mil_xs_altova_hexBinary, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.HexBinaryFormatter);
			// int derives from long and carries the signed 32-bit limits as text.
			altova_types[91] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "int", _altova_ti_xs_altova_long2, _altova_mif_xs_altova_int2, _altova_mil_xs_altova_int2, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-2147483648", 0),
				new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "2147483647", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
			// integer derives from decimal and adds fractionDigits 0 and a pattern allowing an
			// optional sign followed by digits.
			altova_types[92] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "integer", _altova_ti_xs_altova_decimal2, _altova_mif_xs_altova_integer, _altova_mil_xs_altova_integer, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0),
				new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
			// language allows one to eight letters followed by optional hyphenated parts of one to
			// eight letters or digits.
			altova_types[93] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "language", _altova_ti_xs_altova_token, _altova_mif_xs_altova_language, _altova_mil_xs_altova_language, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "pattern", "[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// long carries the signed 64-bit limits as text.
			altova_types[94] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "long", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_long2, _altova_mil_xs_altova_long2, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-9223372036854775808", 0),
				new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "9223372036854775807", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
			// negativeInteger derives from nonPositiveInteger and tightens the upper bound from 0
			// to -1.
			altova_types[95] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "negativeInteger", _altova_ti_xs_altova_nonPositiveInteger, _altova_mif_xs_altova_negativeInteger, _altova_mil_xs_altova_negativeInteger, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "-1", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
			// nonNegativeInteger sets a lower bound of 0; positiveInteger and unsignedLong inherit
			// it.
			altova_types[96] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "nonNegativeInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonNegativeInteger, _altova_mil_xs_altova_nonNegativeInteger, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "minInclusive", "0", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
			// nonPositiveInteger sets an upper bound of 0.
			altova_types[97] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "nonPositiveInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonPositiveInteger, _altova_mil_xs_altova_nonPositiveInteger, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "0", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
			// normalizedString uses replace whitespace, the step between string's preserve and
			// token's collapse.
			altova_types[98] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "normalizedString", _altova_ti_xs_altova_string2, _altova_mif_xs_altova_normalizedString, _altova_mil_xs_altova_normalizedString, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "replace", 0)
			}, Altova.TypeInfo.WhitespaceType.Replace, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// positiveInteger derives from nonNegativeInteger and raises the lower bound from 0 to
			// 1.
			altova_types[99] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "positiveInteger", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_positiveInteger, _altova_mil_xs_altova_positiveInteger, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "minInclusive", "1", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
			// short carries the signed 16-bit limits and uses IntegerFormatter.
			altova_types[100] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "short", _altova_ti_xs_altova_int2, _altova_mif_xs_altova_short2, _altova_mil_xs_altova_short2, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-32768", 0),
				new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "32767", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
			// string preserves whitespace. It is the base of most schema-local simple types.
			altova_types[101] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "string", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_string2, _altova_mil_xs_altova_string2, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0)
			}, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// time uses TimeFormatter.
			altova_types[102] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "time", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_time, _altova_mil_xs_altova_time, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.TimeFormatter);
			// token collapses whitespace and derives from normalizedString.
			altova_types[103] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "token", _altova_ti_xs_altova_normalizedString, _altova_mif_xs_altova_token, _altova_mil_xs_altova_token, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)
			}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// unsignedByte sets only an upper bound of 255. Its lower bound of 0 comes from
			// nonNegativeInteger at the end of its chain.
			altova_types[104] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedByte", _altova_ti_xs_altova_unsignedShort, _altova_mif_xs_altova_unsignedByte, _altova_mil_xs_altova_unsignedByte, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "255", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
			// unsignedInt sets an upper bound of 4294967295 and derives from unsignedLong.
			altova_types[105] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedInt", _altova_ti_xs_altova_unsignedLong, _altova_mif_xs_altova_unsignedInt, _altova_mil_xs_altova_unsignedInt, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "4294967295", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
			// unsignedLong's upper bound exceeds the signed 64-bit range, so it is kept only as
			// text with 0 in the numeric slot.
			altova_types[106] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedLong", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_unsignedLong, _altova_mil_xs_altova_unsignedLong, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "18446744073709551615", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
			// unsignedShort sets an upper bound of 65535 and derives from unsignedInt.
			altova_types[107] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedShort", _altova_ti_xs_altova_unsignedInt, _altova_mif_xs_altova_unsignedShort, _altova_mil_xs_altova_unsignedShort, new Altova.TypeInfo.FacetInfo[]
			{
				new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "65535", 0)
			}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
			// The local array is stored only after every slot is filled, so the static field goes
			// from null straight to the complete table of 108 entries.
			types = altova_types;

			// Sized with the literal 17, which must equal the final member counter held in
			// _altova_mil_xs_altova_unsignedShort.
			Altova.TypeInfo.MemberInfo[] altova_members = new Altova.TypeInfo.MemberInfo[17];
			// Every MemberInfo call has the same shape: binder, an empty namespace string, local
			// name, owner type index, member type index, flags, and two trailing integers. Name is
			// an attribute of type 7 typed xs:string, with trailing pair 1 and 1.
			altova_members[0] = new Altova.TypeInfo.MemberInfo(binder, "", "Name", _altova_ti_altova_Currency2, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1);
			// ISOCodeCountry differs from Name only in its first trailing integer, which is 0
			// instead of 1.
			altova_members[1] = new Altova.TypeInfo.MemberInfo(binder, "", "ISOCodeCountry", _altova_ti_altova_Currency2, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 0, 1);
			// ISOCode matches Name exactly apart from the local name.
			altova_members[2] = new Altova.TypeInfo.MemberInfo(binder, "", "ISOCode", _altova_ti_altova_Currency2, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1);
			// Active is the boolean attribute, using type 77 as its member type.
			altova_members[3] = new Altova.TypeInfo.MemberInfo(binder, "", "Active", _altova_ti_altova_Currency2, _altova_ti_xs_altova_boolean, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1);
			// CustomCode points at type 58, so the length facet of 3 applies to this attribute;
			// its first trailing integer is 0.
			altova_members[4] = new Altova.TypeInfo.MemberInfo(binder, "", "CustomCode", _altova_ti_altova_Currency2, _altova_ti_altova_CustomCodeType, Altova.TypeInfo.MemberFlags.IsAttribute, 0, 1);
			// Description is the only member of type 7 passed MemberFlags.None, and its member
			// type is the complex type at 8.
			altova_members[5] = new Altova.TypeInfo.MemberInfo(binder, "", "Description", _altova_ti_altova_Currency2, _altova_ti_altova_Description, Altova.TypeInfo.MemberFlags.None, 1, 1);
			// DisplayDescription belongs to type 8 and has the same attribute shape as Name.
			altova_members[6] = new Altova.TypeInfo.MemberInfo(binder, "", "DisplayDescription", _altova_ti_altova_Description, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1);
			// Culture belongs to type 8 and has the same shape as DisplayDescription.
			altova_members[7] = new Altova.TypeInfo.MemberInfo(binder, "", "Culture", _altova_ti_altova_Description, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1);
			// LogText belongs to Log at 20, is typed by LogTextType at 59, and has trailing pair 0
			// and -1.
			altova_members[8] = new Altova.TypeInfo.MemberInfo(binder, "", "LogText", _altova_ti_altova_Log, _altova_ti_altova_LogTextType, Altova.TypeInfo.MemberFlags.None, 0, -1);
			// Message belongs to Result at 42, is typed by LogMessageType at 61, and has trailing
			// pair 1 and 1.
			altova_members[9] = new Altova.TypeInfo.MemberInfo(binder, "", "Message", _altova_ti_altova_Result, _altova_ti_altova_LogMessageType, Altova.TypeInfo.MemberFlags.None, 1, 1);
			// Currencies belongs to the second Currency type at 56 and points at CurrenciesType at
			// 57.
			altova_members[10] = new Altova.TypeInfo.MemberInfo(binder, "", "Currencies", _altova_ti_altova_Currency3, _altova_ti_altova_CurrenciesType, Altova.TypeInfo.MemberFlags.None, 0, 1);
			// Result belongs to type 56 and points at the Result type at 42, with trailing pair 0
			// and 1.
			altova_members[11] = new Altova.TypeInfo.MemberInfo(binder, "", "Result", _altova_ti_altova_Currency3, _altova_ti_altova_Result, Altova.TypeInfo.MemberFlags.None, 0, 1);
			// Currency belongs to type 57 and points at the Currency type at 7, with trailing pair
			// 1 and -1.
			altova_members[12] = new Altova.TypeInfo.MemberInfo(binder, "", "Currency", _altova_ti_altova_CurrenciesType, _altova_ti_altova_Currency2, Altova.TypeInfo.MemberFlags.None, 1, -1);
			// Log belongs to type 57 and points at Log at 20, with trailing pair 0 and -1.
			altova_members[13] = new Altova.TypeInfo.MemberInfo(binder, "", "Log", _altova_ti_altova_CurrenciesType, _altova_ti_altova_Log, Altova.TypeInfo.MemberFlags.None, 0, -1);
			// This member has an empty name and the attribute flag. It belongs to LogTextType at
			// 59 and uses LogTextType2 at 60, which applies the maxLength of 50.
			altova_members[14] = new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_LogTextType, _altova_ti_altova_LogTextType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1);
			// This member has an empty name and the attribute flag. It belongs to LogMessageType
			// at 61 and uses LogMessage at 21, which applies the four enumeration values.
			altova_members[15] = new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_LogMessageType, _altova_ti_altova_LogMessage, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1);
			// This member has an empty name and belongs to anyType at 74. Its member type is
			// anySimpleType at 73, and its trailing pair is 0 and -1.
			altova_members[16] = new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anySimpleType, Altova.TypeInfo.MemberFlags.IsAttribute, 0, -1);
			// As with types, the member array is stored only once all 17 slots are built.
			members = altova_members;
		}
	}
}
