/*
 * Builds, in one static constructor, the lookup tables that describe one XML schema to the
 * Altova.TypeInfo classes: a binder, two namespace descriptors, 113 type descriptors and 35 member
 * descriptors. Types and members refer to each other only through integer positions held in the
 * static readonly fields declared first. The slot of a type in the types array, or of a member in
 * the members array, must equal the value of its index field. Type indices form two back-to-back
 * ranges, one for the schema's own namespace and one for the XML Schema namespace. Member indices
 * form one running sequence in which each type owns a contiguous slice. The constructor relies on
 * every index field already holding its final value, which C# ensures because static field
 * initializers run in textual order before the static constructor body.
 */
using System;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;
using System.Xml.Schema;
using XmlV2Class.Release_Confirmation;

namespace XmlV2Class.Release_Confirmation
{
	   /// <summary>
	   ///	Contains the TypeInfo Object implementation of all the types in this W3C XML Schema 
	   /// </summary>
		public partial class Release_Confirmation_TypeInfo
		{
			#region Index constants
			/// <summary>
			/// Position in the namespaces array of the schema's own namespace. The constructor
			/// stores that descriptor, with an empty URI and an empty prefix, at namespaces[0].
			/// Every descriptor from types[0] through types[64] passes this value as its namespace
			/// argument, so changing it without moving the array slot would pair those types with
			/// the wrong namespace.
			/// </summary>
			private static readonly int _altova_ni = 0;
			/// <summary>
			/// Position of the XML Schema namespace descriptor, namespaces[1]. The built-in types
			/// from types[65] through types[112] pass it. The two values must stay 0 and 1, because
			/// the constructor sizes the namespaces array to exactly two slots.
			/// </summary>
			private static readonly int _altova_ni_xs = 1;
		
			// type indices for target namespace
			private static readonly int _altova_tif = 0;
			/// <summary>
			/// Target-namespace type indices form a chain in which each field adds 1 to the one
			/// before it, starting from _altova_tif, which is 0. ActorType is 0, Agreement 1,
			/// Authorization 2, and so on. Each value must equal the literal slot the constructor
			/// uses for that type, so inserting a type here shifts every later index and requires
			/// renumbering the literal slots below as well.
			/// </summary>
			private static readonly int _altova_ti_altova_ActorType = _altova_tif;
			/// <summary>
			/// Agreement resolves to 1 and is filled into types[1] as a string enumeration. Its
			/// member slice is empty, like those of the other enumeration types.
			/// </summary>
			private static readonly int _altova_ti_altova_Agreement = _altova_ti_altova_ActorType + 1;
			/// <summary>
			/// Authorization resolves to 2. It is one of the structured types. Two members name it
			/// as their owner, and the EventConfirmation members FirstAuthorization and
			/// FinalAuthorization use it as their type.
			/// </summary>
			private static readonly int _altova_ti_altova_Authorization = _altova_ti_altova_Agreement + 1;
			private static readonly int _altova_ti_altova_ChargeType = _altova_ti_altova_Authorization + 1;
			private static readonly int _altova_ti_altova_CompanyKind = _altova_ti_altova_ChargeType + 1;
			/// <summary>
			/// Confirmation resolves to 5, counting ActorType 0, Agreement 1, Authorization 2,
			/// ChargeType 3 and CompanyKind 4. types[5] holds its descriptor, and the three
			/// Confirmation members pass this value as their owner.
			/// </summary>
			private static readonly int _altova_ti_altova_Confirmation = _altova_ti_altova_CompanyKind + 1;
			private static readonly int _altova_ti_altova_CostMethod = _altova_ti_altova_Confirmation + 1;
			private static readonly int _altova_ti_altova_CostType = _altova_ti_altova_CostMethod + 1;
			private static readonly int _altova_ti_altova_CriteriaPreferential = _altova_ti_altova_CostType + 1;
			/// <summary>
			/// DocumentType resolves to 9. It is one of the target types that puts a length facet
			/// ahead of its enumeration values.
			/// </summary>
			private static readonly int _altova_ti_altova_DocumentType = _altova_ti_altova_CriteriaPreferential + 1;
			/// <summary>
			/// EventConfirmation resolves to 10. It owns five members, and
			/// EventReleaseConfirmationsType's EventReleaseConfirmation member uses it as its type.
			/// </summary>
			private static readonly int _altova_ti_altova_EventConfirmation = _altova_ti_altova_DocumentType + 1;
			/// <summary>
			/// EventType resolves to 11. It is not used directly by any member here: the unnamed
			/// member of EventTypeType points to it instead.
			/// </summary>
			private static readonly int _altova_ti_altova_EventType = _altova_ti_altova_EventConfirmation + 1;
			private static readonly int _altova_ti_altova_FeesTypes = _altova_ti_altova_EventType + 1;
			private static readonly int _altova_ti_altova_GoodsDestination = _altova_ti_altova_FeesTypes + 1;
			/// <summary>
			/// IdentifierType resolves to 14. Its slot holds the longest enumeration list in the
			/// table.
			/// </summary>
			private static readonly int _altova_ti_altova_IdentifierType = _altova_ti_altova_GoodsDestination + 1;
			private static readonly int _altova_ti_altova_Incoterm = _altova_ti_altova_IdentifierType + 1;
			private static readonly int _altova_ti_altova_InvoiceAuthorizationStatus = _altova_ti_altova_Incoterm + 1;
			private static readonly int _altova_ti_altova_InvoiceStatus = _altova_ti_altova_InvoiceAuthorizationStatus + 1;
			private static readonly int _altova_ti_altova_InvoiceType = _altova_ti_altova_InvoiceStatus + 1;
			private static readonly int _altova_ti_altova_ItemType = _altova_ti_altova_InvoiceType + 1;
			private static readonly int _altova_ti_altova_LocationType = _altova_ti_altova_ItemType + 1;
			/// <summary>
			/// Log resolves to 21. Two members named Log use it as their type: one owned by
			/// Release_ItemReference and one owned by EventReleaseConfirmationsType.
			/// </summary>
			private static readonly int _altova_ti_altova_Log = _altova_ti_altova_LocationType + 1;
			/// <summary>
			/// LogMessage resolves to 22. Its enumeration is reached through LogMessageType's
			/// unnamed member rather than directly.
			/// </summary>
			private static readonly int _altova_ti_altova_LogMessage = _altova_ti_altova_Log + 1;
			private static readonly int _altova_ti_altova_MeasureType = _altova_ti_altova_LogMessage + 1;
			private static readonly int _altova_ti_altova_MethodOfValuation = _altova_ti_altova_MeasureType + 1;
			private static readonly int _altova_ti_altova_MinimumType = _altova_ti_altova_MethodOfValuation + 1;
			private static readonly int _altova_ti_altova_NotificationType = _altova_ti_altova_MinimumType + 1;
			private static readonly int _altova_ti_altova_OperationType = _altova_ti_altova_NotificationType + 1;
			private static readonly int _altova_ti_altova_OrderClassification = _altova_ti_altova_OperationType + 1;
			private static readonly int _altova_ti_altova_OrderType = _altova_ti_altova_OrderClassification + 1;
			private static readonly int _altova_ti_altova_OtherInstances = _altova_ti_altova_OrderType + 1;
			private static readonly int _altova_ti_altova_OwnType = _altova_ti_altova_OtherInstances + 1;
			private static readonly int _altova_ti_altova_PackageUseType = _altova_ti_altova_OwnType + 1;
			private static readonly int _altova_ti_altova_PaymentMethodType = _altova_ti_altova_PackageUseType + 1;
			private static readonly int _altova_ti_altova_PaymentType = _altova_ti_altova_PaymentMethodType + 1;
			/// <summary>
			/// PedimentoCode resolves to 35. PedimentoStatusType follows at 36 and is the one
			/// target enumeration built on int instead of integer or string.
			/// </summary>
			private static readonly int _altova_ti_altova_PedimentoCode = _altova_ti_altova_PaymentType + 1;
			private static readonly int _altova_ti_altova_PedimentoStatusType = _altova_ti_altova_PedimentoCode + 1;
			private static readonly int _altova_ti_altova_Produce = _altova_ti_altova_PedimentoStatusType + 1;
			private static readonly int _altova_ti_altova_ReceptionCondition = _altova_ti_altova_Produce + 1;
			private static readonly int _altova_ti_altova_RegimenType = _altova_ti_altova_ReceptionCondition + 1;
			private static readonly int _altova_ti_altova_RelationType = _altova_ti_altova_RegimenType + 1;
			private static readonly int _altova_ti_altova_ReleaseOrderType = _altova_ti_altova_RelationType + 1;
			/// <summary>
			/// Release_Item resolves to 42 and Release_ItemReference to 43. The latter refers to
			/// the former through its Release_Item member, so both values must stay aligned with
			/// types[42] and types[43].
			/// </summary>
			private static readonly int _altova_ti_altova_Release_Item = _altova_ti_altova_ReleaseOrderType + 1;
			private static readonly int _altova_ti_altova_Release_ItemReference = _altova_ti_altova_Release_Item + 1;
			/// <summary>
			/// Result resolves to 44. Release_Confirmation's Result member points here, and Result
			/// itself owns the single Message member.
			/// </summary>
			private static readonly int _altova_ti_altova_Result = _altova_ti_altova_Release_ItemReference + 1;
			private static readonly int _altova_ti_altova_RouteType = _altova_ti_altova_Result + 1;
			private static readonly int _altova_ti_altova_ServiceClassification = _altova_ti_altova_RouteType + 1;
			private static readonly int _altova_ti_altova_ServiceType = _altova_ti_altova_ServiceClassification + 1;
			private static readonly int _altova_ti_altova_TaxesType = _altova_ti_altova_ServiceType + 1;
			private static readonly int _altova_ti_altova_TradeOperationType = _altova_ti_altova_TaxesType + 1;
			private static readonly int _altova_ti_altova_TransportServiceType = _altova_ti_altova_TradeOperationType + 1;
			private static readonly int _altova_ti_altova_TransportType = _altova_ti_altova_TransportServiceType + 1;
			private static readonly int _altova_ti_altova_TransportTypeAnnex = _altova_ti_altova_TransportType + 1;
			private static readonly int _altova_ti_altova_TypeEntity = _altova_ti_altova_TransportTypeAnnex + 1;
			private static readonly int _altova_ti_altova_TypeOfMaterial = _altova_ti_altova_TypeEntity + 1;
			private static readonly int _altova_ti_altova_UpdateType = _altova_ti_altova_TypeOfMaterial + 1;
			private static readonly int _altova_ti_altova_UsageType = _altova_ti_altova_UpdateType + 1;
			/// <summary>
			/// User resolves to 57. The UserAuthorization and UserConfirmation members use it as
			/// their type, and it owns the three string attributes FirstName, LastName and eMail.
			/// </summary>
			private static readonly int _altova_ti_altova_User = _altova_ti_altova_UsageType + 1;
			private static readonly int _altova_ti_altova_VendorType = _altova_ti_altova_User + 1;
			/// <summary>
			/// Resolves to 59. The field name carries a 2 suffix, but the descriptor in types[59]
			/// is registered under the name Release_Confirmation. It owns the
			/// EventReleaseConfirmations and Result members.
			/// </summary>
			private static readonly int _altova_ti_altova_Release_Confirmation2 = _altova_ti_altova_VendorType + 1;
			/// <summary>
			/// Indices 60 to 64 belong to descriptors registered with an empty name. In this table
			/// each is used only as the type of a member. For example,
			/// EventReleaseConfirmationsType (60) is the type of Release_Confirmation's
			/// EventReleaseConfirmations member.
			/// </summary>
			private static readonly int _altova_ti_altova_EventReleaseConfirmationsType = _altova_ti_altova_Release_Confirmation2 + 1;
			/// <summary>
			/// LogTextType (61) and LogTextType2 (62) form a two-step chain. Log's LogText member
			/// has type 61, whose single unnamed member has type 62, a string type limited by a
			/// maxLength facet of 50.
			/// </summary>
			private static readonly int _altova_ti_altova_LogTextType = _altova_ti_altova_EventReleaseConfirmationsType + 1;
			private static readonly int _altova_ti_altova_LogTextType2 = _altova_ti_altova_LogTextType + 1;
			/// <summary>
			/// EventTypeType (63) wraps the EventType enumeration. Release_Item's Type member
			/// points here, and its unnamed member points on to types[11] with the values DAILY,
			/// WEEKLY and MONTHLY.
			/// </summary>
			private static readonly int _altova_ti_altova_EventTypeType = _altova_ti_altova_LogTextType2 + 1;
			/// <summary>
			/// LogMessageType (64) plays the same role for Result's Message member. Its unnamed
			/// member leads to LogMessage (22) and that type's four enumeration values.
			/// </summary>
			private static readonly int _altova_ti_altova_LogMessageType = _altova_ti_altova_EventTypeType + 1;
			/// <summary>
			/// One past the last target type: 64 + 1 = 65. It closes the range given to
			/// namespaces[0] and opens the XML Schema range, so the two ranges meet with neither a
			/// gap nor an overlap.
			/// </summary>
			private static readonly int _altova_til = _altova_ti_altova_LogMessageType + 1;
		
			// type indices for namespace http://www.w3.org/2001/XMLSchema
			private static readonly int _altova_tif_xs = _altova_til;
			/// <summary>
			/// XML Schema built-in indices continue the same counter from 65: ENTITIES is 65,
			/// ENTITY 66, ID 67, and so on. The constructor fills types[65] onward in this same
			/// order.
			/// </summary>
			private static readonly int _altova_ti_xs_altova_ENTITIES = _altova_tif_xs;
			private static readonly int _altova_ti_xs_altova_ENTITY = _altova_ti_xs_altova_ENTITIES + 1;
			private static readonly int _altova_ti_xs_altova_ID = _altova_ti_xs_altova_ENTITY + 1;
			private static readonly int _altova_ti_xs_altova_IDREF = _altova_ti_xs_altova_ID + 1;
			private static readonly int _altova_ti_xs_altova_IDREFS = _altova_ti_xs_altova_IDREF + 1;
			/// <summary>
			/// NCName resolves to 70. ENTITY, ID and IDREF pass it as their base argument, and
			/// NCName itself passes Name (74).
			/// </summary>
			private static readonly int _altova_ti_xs_altova_NCName = _altova_ti_xs_altova_IDREFS + 1;
			private static readonly int _altova_ti_xs_altova_NMTOKEN = _altova_ti_xs_altova_NCName + 1;
			private static readonly int _altova_ti_xs_altova_NMTOKENS = _altova_ti_xs_altova_NMTOKEN + 1;
			private static readonly int _altova_ti_xs_altova_NOTATION = _altova_ti_xs_altova_NMTOKENS + 1;
			private static readonly int _altova_ti_xs_altova_Name = _altova_ti_xs_altova_NOTATION + 1;
			private static readonly int _altova_ti_xs_altova_QName = _altova_ti_xs_altova_Name + 1;
			/// <summary>
			/// anySimpleType resolves to 76. The list-like built-ins and the primitive value types
			/// such as boolean, date and string pass it as their base argument.
			/// </summary>
			private static readonly int _altova_ti_xs_altova_anySimpleType = _altova_ti_xs_altova_QName + 1;
			/// <summary>
			/// anyType resolves to 77. The structured target types such as Authorization,
			/// Confirmation and Log pass it as their base argument, and it owns one unnamed member.
			/// </summary>
			private static readonly int _altova_ti_xs_altova_anyType = _altova_ti_xs_altova_anySimpleType + 1;
			private static readonly int _altova_ti_xs_altova_anyURI = _altova_ti_xs_altova_anyType + 1;
			private static readonly int _altova_ti_xs_altova_base64Binary = _altova_ti_xs_altova_anyURI + 1;
			private static readonly int _altova_ti_xs_altova_boolean = _altova_ti_xs_altova_base64Binary + 1;
			/// <summary>
			/// Fields with a 2 suffix (byte2, decimal2, double2, float2, int2, long2, short2,
			/// string2) register under the plain XML Schema name. byte2 resolves to 81 and is
			/// stored in types[81] under the name byte.
			/// </summary>
			private static readonly int _altova_ti_xs_altova_byte2 = _altova_ti_xs_altova_boolean + 1;
			private static readonly int _altova_ti_xs_altova_date = _altova_ti_xs_altova_byte2 + 1;
			private static readonly int _altova_ti_xs_altova_dateTime = _altova_ti_xs_altova_date + 1;
			/// <summary>
			/// decimal2 resolves to 84. It is the base of integer and the type of the unnamed
			/// member owned by the decimalType wrapper.
			/// </summary>
			private static readonly int _altova_ti_xs_altova_decimal2 = _altova_ti_xs_altova_dateTime + 1;
			private static readonly int _altova_ti_xs_altova_double2 = _altova_ti_xs_altova_decimal2 + 1;
			private static readonly int _altova_ti_xs_altova_duration = _altova_ti_xs_altova_double2 + 1;
			private static readonly int _altova_ti_xs_altova_float2 = _altova_ti_xs_altova_duration + 1;
			private static readonly int _altova_ti_xs_altova_gDay = _altova_ti_xs_altova_float2 + 1;
			private static readonly int _altova_ti_xs_altova_gMonth = _altova_ti_xs_altova_gDay + 1;
			private static readonly int _altova_ti_xs_altova_gMonthDay = _altova_ti_xs_altova_gMonth + 1;
			private static readonly int _altova_ti_xs_altova_gYear = _altova_ti_xs_altova_gMonthDay + 1;
			private static readonly int _altova_ti_xs_altova_gYearMonth = _altova_ti_xs_altova_gYear + 1;
			private static readonly int _altova_ti_xs_altova_hexBinary = _altova_ti_xs_altova_gYearMonth + 1;
			/// <summary>
			/// int2 resolves to 94. PedimentoStatusType is built on it and, like int, formats with
			/// IntegerFormatter.
			/// </summary>
			private static readonly int _altova_ti_xs_altova_int2 = _altova_ti_xs_altova_hexBinary + 1;
			/// <summary>
			/// integer resolves to 95. ActorType, FeesTypes, PaymentMethodType, TaxesType and
			/// TransportTypeAnnex use it as their base, and long, nonNegativeInteger and
			/// nonPositiveInteger derive from it.
			/// </summary>
			private static readonly int _altova_ti_xs_altova_integer = _altova_ti_xs_altova_int2 + 1;
			private static readonly int _altova_ti_xs_altova_language = _altova_ti_xs_altova_integer + 1;
			private static readonly int _altova_ti_xs_altova_long2 = _altova_ti_xs_altova_language + 1;
			private static readonly int _altova_ti_xs_altova_negativeInteger = _altova_ti_xs_altova_long2 + 1;
			private static readonly int _altova_ti_xs_altova_nonNegativeInteger = _altova_ti_xs_altova_negativeInteger + 1;
			private static readonly int _altova_ti_xs_altova_nonPositiveInteger = _altova_ti_xs_altova_nonNegativeInteger + 1;
			/// <summary>
			/// normalizedString resolves to 101. It is the step between string (104) and token
			/// (106) in the base chain.
			/// </summary>
			private static readonly int _altova_ti_xs_altova_normalizedString = _altova_ti_xs_altova_nonPositiveInteger + 1;
			private static readonly int _altova_ti_xs_altova_positiveInteger = _altova_ti_xs_altova_normalizedString + 1;
			private static readonly int _altova_ti_xs_altova_short2 = _altova_ti_xs_altova_positiveInteger + 1;
			/// <summary>
			/// string2 resolves to 104. Most target enumerations, and the string attributes such as
			/// CompanyNumber and FirstName, point to it.
			/// </summary>
			private static readonly int _altova_ti_xs_altova_string2 = _altova_ti_xs_altova_short2 + 1;
			private static readonly int _altova_ti_xs_altova_time = _altova_ti_xs_altova_string2 + 1;
			private static readonly int _altova_ti_xs_altova_token = _altova_ti_xs_altova_time + 1;
			private static readonly int _altova_ti_xs_altova_unsignedByte = _altova_ti_xs_altova_token + 1;
			private static readonly int _altova_ti_xs_altova_unsignedInt = _altova_ti_xs_altova_unsignedByte + 1;
			private static readonly int _altova_ti_xs_altova_unsignedLong = _altova_ti_xs_altova_unsignedInt + 1;
			private static readonly int _altova_ti_xs_altova_unsignedShort = _altova_ti_xs_altova_unsignedLong + 1;
			/// <summary>
			/// dateTimeType (111) and decimalType (112) are unnamed wrappers in the XML Schema
			/// range. Each holds one unnamed member of type dateTime (83) or decimal (84). The date
			/// and quantity members of the target types point at these wrappers rather than at the
			/// built-ins directly.
			/// </summary>
			private static readonly int _altova_ti_xs_altova_dateTimeType = _altova_ti_xs_altova_unsignedShort + 1;
			private static readonly int _altova_ti_xs_altova_decimalType = _altova_ti_xs_altova_dateTimeType + 1;
			/// <summary>
			/// Total number of types: decimalType is 112, so this is 113, the length the
			/// constructor gives the types array. Appending a type means raising that literal as
			/// well; otherwise the new slot assignment throws IndexOutOfRangeException.
			/// </summary>
			private static readonly int _altova_til_xs = _altova_ti_xs_altova_decimalType + 1;
		
			// member indices for target namespace
			private static readonly int _altova_mif_altova_ActorType = 0;
			/// <summary>
			/// Member indices give each type two fields. The first holds the index of the type's
			/// first member and the second the index just past its last. Each type's first value
			/// equals the previous type's end value, so types without members get an empty slice.
			/// For example, ActorType and Agreement both run from 0 to 0.
			/// </summary>
			private static readonly int _altova_mil_altova_ActorType = _altova_mif_altova_ActorType + 0;
			private static readonly int _altova_mif_altova_Agreement = _altova_mil_altova_ActorType + 0;
			/// <summary>
			/// Agreement has no members. Its end value stays 0, which passes straight through to
			/// Authorization's first member.
			/// </summary>
			private static readonly int _altova_mil_altova_Agreement = _altova_mif_altova_Agreement + 0;
			private static readonly int _altova_mif_altova_Authorization = _altova_mil_altova_Agreement + 0;
			/// <summary>
			/// Authorization owns members 0 and 1: UserAuthorization is 0 and AuthorizationDate is
			/// 1. members[0] and members[1] pass Authorization's type index 2 as their owner, which
			/// keeps the slice and the owner in agreement.
			/// </summary>
			private static readonly int _altova_mi_altova_Authorization_altova_UserAuthorization = _altova_mif_altova_Authorization + 0;
			private static readonly int _altova_mi_altova_Authorization_altova_AuthorizationDate = _altova_mi_altova_Authorization_altova_UserAuthorization + 1;
			/// <summary>
			/// Authorization's slice ends at 2. ChargeType and CompanyKind add nothing, so 2 is
			/// also where Confirmation's members begin.
			/// </summary>
			private static readonly int _altova_mil_altova_Authorization = _altova_mi_altova_Authorization_altova_AuthorizationDate + 1;
			private static readonly int _altova_mif_altova_ChargeType = _altova_mil_altova_Authorization + 0;
			private static readonly int _altova_mil_altova_ChargeType = _altova_mif_altova_ChargeType + 0;
			private static readonly int _altova_mif_altova_CompanyKind = _altova_mil_altova_ChargeType + 0;
			private static readonly int _altova_mil_altova_CompanyKind = _altova_mif_altova_CompanyKind + 0;
			private static readonly int _altova_mif_altova_Confirmation = _altova_mil_altova_CompanyKind + 0;
			/// <summary>
			/// Confirmation owns members 2 to 4: UserConfirmation 2, ConfirmationDate 3 and
			/// ConfirmationQuantity 4. Its end value is 5.
			/// </summary>
			private static readonly int _altova_mi_altova_Confirmation_altova_UserConfirmation = _altova_mif_altova_Confirmation + 0;
			private static readonly int _altova_mi_altova_Confirmation_altova_ConfirmationDate = _altova_mi_altova_Confirmation_altova_UserConfirmation + 1;
			private static readonly int _altova_mi_altova_Confirmation_altova_ConfirmationQuantity = _altova_mi_altova_Confirmation_altova_ConfirmationDate + 1;
			/// <summary>
			/// The three enumeration types between Confirmation and EventConfirmation (CostMethod,
			/// CostType, CriteriaPreferential) and DocumentType all hold empty slices at 5.
			/// </summary>
			private static readonly int _altova_mil_altova_Confirmation = _altova_mi_altova_Confirmation_altova_ConfirmationQuantity + 1;
			private static readonly int _altova_mif_altova_CostMethod = _altova_mil_altova_Confirmation + 0;
			private static readonly int _altova_mil_altova_CostMethod = _altova_mif_altova_CostMethod + 0;
			private static readonly int _altova_mif_altova_CostType = _altova_mil_altova_CostMethod + 0;
			private static readonly int _altova_mil_altova_CostType = _altova_mif_altova_CostType + 0;
			private static readonly int _altova_mif_altova_CriteriaPreferential = _altova_mil_altova_CostType + 0;
			private static readonly int _altova_mil_altova_CriteriaPreferential = _altova_mif_altova_CriteriaPreferential + 0;
			private static readonly int _altova_mif_altova_DocumentType = _altova_mil_altova_CriteriaPreferential + 0;
			private static readonly int _altova_mil_altova_DocumentType = _altova_mif_altova_DocumentType + 0;
			private static readonly int _altova_mif_altova_EventConfirmation = _altova_mil_altova_DocumentType + 0;
			/// <summary>
			/// EventConfirmation owns members 5 to 9. ReleaseEvent is first and has count bounds 1
			/// and 1 in the members array, followed by four members whose bounds are 0 and 1.
			/// </summary>
			private static readonly int _altova_mi_altova_EventConfirmation_altova_ReleaseEvent = _altova_mif_altova_EventConfirmation + 0;
			private static readonly int _altova_mi_altova_EventConfirmation_altova_FirstConfirmation = _altova_mi_altova_EventConfirmation_altova_ReleaseEvent + 1;
			private static readonly int _altova_mi_altova_EventConfirmation_altova_FirstAuthorization = _altova_mi_altova_EventConfirmation_altova_FirstConfirmation + 1;
			private static readonly int _altova_mi_altova_EventConfirmation_altova_FinalConfirmation = _altova_mi_altova_EventConfirmation_altova_FirstAuthorization + 1;
			private static readonly int _altova_mi_altova_EventConfirmation_altova_FinalAuthorization = _altova_mi_altova_EventConfirmation_altova_FinalConfirmation + 1;
			/// <summary>
			/// EventConfirmation ends at 10. The enumerations from EventType through LocationType
			/// keep that value, so Log's first member is 10.
			/// </summary>
			private static readonly int _altova_mil_altova_EventConfirmation = _altova_mi_altova_EventConfirmation_altova_FinalAuthorization + 1;
			private static readonly int _altova_mif_altova_EventType = _altova_mil_altova_EventConfirmation + 0;
			private static readonly int _altova_mil_altova_EventType = _altova_mif_altova_EventType + 0;
			private static readonly int _altova_mif_altova_FeesTypes = _altova_mil_altova_EventType + 0;
			private static readonly int _altova_mil_altova_FeesTypes = _altova_mif_altova_FeesTypes + 0;
			private static readonly int _altova_mif_altova_GoodsDestination = _altova_mil_altova_FeesTypes + 0;
			private static readonly int _altova_mil_altova_GoodsDestination = _altova_mif_altova_GoodsDestination + 0;
			private static readonly int _altova_mif_altova_IdentifierType = _altova_mil_altova_GoodsDestination + 0;
			private static readonly int _altova_mil_altova_IdentifierType = _altova_mif_altova_IdentifierType + 0;
			private static readonly int _altova_mif_altova_Incoterm = _altova_mil_altova_IdentifierType + 0;
			private static readonly int _altova_mil_altova_Incoterm = _altova_mif_altova_Incoterm + 0;
			private static readonly int _altova_mif_altova_InvoiceAuthorizationStatus = _altova_mil_altova_Incoterm + 0;
			private static readonly int _altova_mil_altova_InvoiceAuthorizationStatus = _altova_mif_altova_InvoiceAuthorizationStatus + 0;
			private static readonly int _altova_mif_altova_InvoiceStatus = _altova_mil_altova_InvoiceAuthorizationStatus + 0;
			private static readonly int _altova_mil_altova_InvoiceStatus = _altova_mif_altova_InvoiceStatus + 0;
			private static readonly int _altova_mif_altova_InvoiceType = _altova_mil_altova_InvoiceStatus + 0;
			private static readonly int _altova_mil_altova_InvoiceType = _altova_mif_altova_InvoiceType + 0;
			private static readonly int _altova_mif_altova_ItemType = _altova_mil_altova_InvoiceType + 0;
			private static readonly int _altova_mil_altova_ItemType = _altova_mif_altova_ItemType + 0;
			private static readonly int _altova_mif_altova_LocationType = _altova_mil_altova_ItemType + 0;
			private static readonly int _altova_mil_altova_LocationType = _altova_mif_altova_LocationType + 0;
			private static readonly int _altova_mif_altova_Log = _altova_mil_altova_LocationType + 0;
			/// <summary>
			/// LogText is member 10 and is Log's only member. Its entry passes 0 and -1 as its
			/// count bounds.
			/// </summary>
			private static readonly int _altova_mi_altova_Log_altova_LogText = _altova_mif_altova_Log + 0;
			/// <summary>
			/// Log ends at 11. The enumerations from LogMessage to ReleaseOrderType add nothing, so
			/// Release_Item begins at 11.
			/// </summary>
			private static readonly int _altova_mil_altova_Log = _altova_mi_altova_Log_altova_LogText + 1;
			private static readonly int _altova_mif_altova_LogMessage = _altova_mil_altova_Log + 0;
			private static readonly int _altova_mil_altova_LogMessage = _altova_mif_altova_LogMessage + 0;
			private static readonly int _altova_mif_altova_MeasureType = _altova_mil_altova_LogMessage + 0;
			private static readonly int _altova_mil_altova_MeasureType = _altova_mif_altova_MeasureType + 0;
			private static readonly int _altova_mif_altova_MethodOfValuation = _altova_mil_altova_MeasureType + 0;
			private static readonly int _altova_mil_altova_MethodOfValuation = _altova_mif_altova_MethodOfValuation + 0;
			private static readonly int _altova_mif_altova_MinimumType = _altova_mil_altova_MethodOfValuation + 0;
			private static readonly int _altova_mil_altova_MinimumType = _altova_mif_altova_MinimumType + 0;
			private static readonly int _altova_mif_altova_NotificationType = _altova_mil_altova_MinimumType + 0;
			private static readonly int _altova_mil_altova_NotificationType = _altova_mif_altova_NotificationType + 0;
			private static readonly int _altova_mif_altova_OperationType = _altova_mil_altova_NotificationType + 0;
			private static readonly int _altova_mil_altova_OperationType = _altova_mif_altova_OperationType + 0;
			private static readonly int _altova_mif_altova_OrderClassification = _altova_mil_altova_OperationType + 0;
			private static readonly int _altova_mil_altova_OrderClassification = _altova_mif_altova_OrderClassification + 0;
			private static readonly int _altova_mif_altova_OrderType = _altova_mil_altova_OrderClassification + 0;
			private static readonly int _altova_mil_altova_OrderType = _altova_mif_altova_OrderType + 0;
			private static readonly int _altova_mif_altova_OtherInstances = _altova_mil_altova_OrderType + 0;
			private static readonly int _altova_mil_altova_OtherInstances = _altova_mif_altova_OtherInstances + 0;
			private static readonly int _altova_mif_altova_OwnType = _altova_mil_altova_OtherInstances + 0;
			private static readonly int _altova_mil_altova_OwnType = _altova_mif_altova_OwnType + 0;
			private static readonly int _altova_mif_altova_PackageUseType = _altova_mil_altova_OwnType + 0;
			private static readonly int _altova_mil_altova_PackageUseType = _altova_mif_altova_PackageUseType + 0;
			private static readonly int _altova_mif_altova_PaymentMethodType = _altova_mil_altova_PackageUseType + 0;
			private static readonly int _altova_mil_altova_PaymentMethodType = _altova_mif_altova_PaymentMethodType + 0;
			private static readonly int _altova_mif_altova_PaymentType = _altova_mil_altova_PaymentMethodType + 0;
			private static readonly int _altova_mil_altova_PaymentType = _altova_mif_altova_PaymentType + 0;
			private static readonly int _altova_mif_altova_PedimentoCode = _altova_mil_altova_PaymentType + 0;
			private static readonly int _altova_mil_altova_PedimentoCode = _altova_mif_altova_PedimentoCode + 0;
			private static readonly int _altova_mif_altova_PedimentoStatusType = _altova_mil_altova_PedimentoCode + 0;
			private static readonly int _altova_mil_altova_PedimentoStatusType = _altova_mif_altova_PedimentoStatusType + 0;
			private static readonly int _altova_mif_altova_Produce = _altova_mil_altova_PedimentoStatusType + 0;
			private static readonly int _altova_mil_altova_Produce = _altova_mif_altova_Produce + 0;
			private static readonly int _altova_mif_altova_ReceptionCondition = _altova_mil_altova_Produce + 0;
			private static readonly int _altova_mil_altova_ReceptionCondition = _altova_mif_altova_ReceptionCondition + 0;
			private static readonly int _altova_mif_altova_RegimenType = _altova_mil_altova_ReceptionCondition + 0;
			private static readonly int _altova_mil_altova_RegimenType = _altova_mif_altova_RegimenType + 0;
			private static readonly int _altova_mif_altova_RelationType = _altova_mil_altova_RegimenType + 0;
			private static readonly int _altova_mil_altova_RelationType = _altova_mif_altova_RelationType + 0;
			private static readonly int _altova_mif_altova_ReleaseOrderType = _altova_mil_altova_RelationType + 0;
			private static readonly int _altova_mil_altova_ReleaseOrderType = _altova_mif_altova_ReleaseOrderType + 0;
			private static readonly int _altova_mif_altova_Release_Item = _altova_mil_altova_ReleaseOrderType + 0;
			/// <summary>
			/// Release_Item owns members 11 to 14: Type2 is 11, Date 12, Quantity 13 and
			/// Accumulated 14. The field is named Type2, yet members[11] is registered with the
			/// name Type.
			/// </summary>
			private static readonly int _altova_mi_altova_Release_Item_altova_Type2 = _altova_mif_altova_Release_Item + 0;
			private static readonly int _altova_mi_altova_Release_Item_altova_Date = _altova_mi_altova_Release_Item_altova_Type2 + 1;
			private static readonly int _altova_mi_altova_Release_Item_altova_Quantity = _altova_mi_altova_Release_Item_altova_Date + 1;
			private static readonly int _altova_mi_altova_Release_Item_altova_Accumulated = _altova_mi_altova_Release_Item_altova_Quantity + 1;
			/// <summary>
			/// Release_Item ends at 15, which is Release_ItemReference's first member.
			/// </summary>
			private static readonly int _altova_mil_altova_Release_Item = _altova_mi_altova_Release_Item_altova_Accumulated + 1;
			private static readonly int _altova_mif_altova_Release_ItemReference = _altova_mil_altova_Release_Item + 0;
			/// <summary>
			/// Release_ItemReference owns members 15 to 20. Members 15 to 18 are string members
			/// flagged IsAttribute. Release_Item2 (19) and Log2 (20) are unflagged members
			/// registered as Release_Item and Log.
			/// </summary>
			private static readonly int _altova_mi_altova_Release_ItemReference_altova_CompanyNumber = _altova_mif_altova_Release_ItemReference + 0;
			private static readonly int _altova_mi_altova_Release_ItemReference_altova_OrderNumber = _altova_mi_altova_Release_ItemReference_altova_CompanyNumber + 1;
			private static readonly int _altova_mi_altova_Release_ItemReference_altova_Item = _altova_mi_altova_Release_ItemReference_altova_OrderNumber + 1;
			private static readonly int _altova_mi_altova_Release_ItemReference_altova_ReleaseNumber = _altova_mi_altova_Release_ItemReference_altova_Item + 1;
			/// <summary>
			/// Release_Item2 resolves to 19. Its entry points back to the Release_Item type (42)
			/// with bounds 1 and 1.
			/// </summary>
			private static readonly int _altova_mi_altova_Release_ItemReference_altova_Release_Item2 = _altova_mi_altova_Release_ItemReference_altova_ReleaseNumber + 1;
			/// <summary>
			/// Log2 resolves to 20. Its entry uses the Log type (21) with bounds 0 and 1.
			/// </summary>
			private static readonly int _altova_mi_altova_Release_ItemReference_altova_Log2 = _altova_mi_altova_Release_ItemReference_altova_Release_Item2 + 1;
			/// <summary>
			/// Release_ItemReference ends at 21, where Result's single Message member sits.
			/// </summary>
			private static readonly int _altova_mil_altova_Release_ItemReference = _altova_mi_altova_Release_ItemReference_altova_Log2 + 1;
			private static readonly int _altova_mif_altova_Result = _altova_mil_altova_Release_ItemReference + 0;
			private static readonly int _altova_mi_altova_Result_altova_Message = _altova_mif_altova_Result + 0;
			/// <summary>
			/// Result ends at 22. The enumerations from RouteType to UsageType add nothing, so User
			/// begins at 22.
			/// </summary>
			private static readonly int _altova_mil_altova_Result = _altova_mi_altova_Result_altova_Message + 1;
			private static readonly int _altova_mif_altova_RouteType = _altova_mil_altova_Result + 0;
			private static readonly int _altova_mil_altova_RouteType = _altova_mif_altova_RouteType + 0;
			private static readonly int _altova_mif_altova_ServiceClassification = _altova_mil_altova_RouteType + 0;
			private static readonly int _altova_mil_altova_ServiceClassification = _altova_mif_altova_ServiceClassification + 0;
			private static readonly int _altova_mif_altova_ServiceType = _altova_mil_altova_ServiceClassification + 0;
			private static readonly int _altova_mil_altova_ServiceType = _altova_mif_altova_ServiceType + 0;
			private static readonly int _altova_mif_altova_TaxesType = _altova_mil_altova_ServiceType + 0;
			private static readonly int _altova_mil_altova_TaxesType = _altova_mif_altova_TaxesType + 0;
			private static readonly int _altova_mif_altova_TradeOperationType = _altova_mil_altova_TaxesType + 0;
			private static readonly int _altova_mil_altova_TradeOperationType = _altova_mif_altova_TradeOperationType + 0;
			private static readonly int _altova_mif_altova_TransportServiceType = _altova_mil_altova_TradeOperationType + 0;
			private static readonly int _altova_mil_altova_TransportServiceType = _altova_mif_altova_TransportServiceType + 0;
			private static readonly int _altova_mif_altova_TransportType = _altova_mil_altova_TransportServiceType + 0;
			private static readonly int _altova_mil_altova_TransportType = _altova_mif_altova_TransportType + 0;
			private static readonly int _altova_mif_altova_TransportTypeAnnex = _altova_mil_altova_TransportType + 0;
			private static readonly int _altova_mil_altova_TransportTypeAnnex = _altova_mif_altova_TransportTypeAnnex + 0;
			private static readonly int _altova_mif_altova_TypeEntity = _altova_mil_altova_TransportTypeAnnex + 0;
			private static readonly int _altova_mil_altova_TypeEntity = _altova_mif_altova_TypeEntity + 0;
			private static readonly int _altova_mif_altova_TypeOfMaterial = _altova_mil_altova_TypeEntity + 0;
			private static readonly int _altova_mil_altova_TypeOfMaterial = _altova_mif_altova_TypeOfMaterial + 0;
			private static readonly int _altova_mif_altova_UpdateType = _altova_mil_altova_TypeOfMaterial + 0;
			private static readonly int _altova_mil_altova_UpdateType = _altova_mif_altova_UpdateType + 0;
			private static readonly int _altova_mif_altova_UsageType = _altova_mil_altova_UpdateType + 0;
			private static readonly int _altova_mil_altova_UsageType = _altova_mif_altova_UsageType + 0;
			private static readonly int _altova_mif_altova_User = _altova_mil_altova_UsageType + 0;
			/// <summary>
			/// User owns members 22 to 24: FirstName, LastName and eMail. All three are string
			/// members flagged IsAttribute with bounds 1 and 1.
			/// </summary>
			private static readonly int _altova_mi_altova_User_altova_FirstName = _altova_mif_altova_User + 0;
			private static readonly int _altova_mi_altova_User_altova_LastName = _altova_mi_altova_User_altova_FirstName + 1;
			private static readonly int _altova_mi_altova_User_altova_eMail = _altova_mi_altova_User_altova_LastName + 1;
			/// <summary>
			/// User ends at 25. VendorType adds nothing, so Release_Confirmation2's members start
			/// at 25.
			/// </summary>
			private static readonly int _altova_mil_altova_User = _altova_mi_altova_User_altova_eMail + 1;
			private static readonly int _altova_mif_altova_VendorType = _altova_mil_altova_User + 0;
			private static readonly int _altova_mil_altova_VendorType = _altova_mif_altova_VendorType + 0;
			private static readonly int _altova_mif_altova_Release_Confirmation2 = _altova_mil_altova_VendorType + 0;
			/// <summary>
			/// Release_Confirmation2 owns EventReleaseConfirmations (25) and Result2 (26). Both
			/// have bounds 0 and 1, and members[26] is registered under the name Result.
			/// </summary>
			private static readonly int _altova_mi_altova_Release_Confirmation2_altova_EventReleaseConfirmations = _altova_mif_altova_Release_Confirmation2 + 0;
			private static readonly int _altova_mi_altova_Release_Confirmation2_altova_Result2 = _altova_mi_altova_Release_Confirmation2_altova_EventReleaseConfirmations + 1;
			private static readonly int _altova_mil_altova_Release_Confirmation2 = _altova_mi_altova_Release_Confirmation2_altova_Result2 + 1;
			private static readonly int _altova_mif_altova_EventReleaseConfirmationsType = _altova_mil_altova_Release_Confirmation2 + 0;
			/// <summary>
			/// EventReleaseConfirmationsType owns members 27 and 28. EventReleaseConfirmation has
			/// bounds 1 and -1, and Log2 is registered as Log with bounds 0 and -1.
			/// </summary>
			private static readonly int _altova_mi_altova_EventReleaseConfirmationsType_altova_EventReleaseConfirmation = _altova_mif_altova_EventReleaseConfirmationsType + 0;
			private static readonly int _altova_mi_altova_EventReleaseConfirmationsType_altova_Log2 = _altova_mi_altova_EventReleaseConfirmationsType_altova_EventReleaseConfirmation + 1;
			private static readonly int _altova_mil_altova_EventReleaseConfirmationsType = _altova_mi_altova_EventReleaseConfirmationsType_altova_Log2 + 1;
			private static readonly int _altova_mif_altova_LogTextType = _altova_mil_altova_EventReleaseConfirmationsType + 0;
			/// <summary>
			/// LogTextType's single unnamed member is 29. Its entry has an empty name, the
			/// IsAttribute flag and type LogTextType2.
			/// </summary>
			private static readonly int _altova_mi_altova_LogTextType_altova_unnamed = _altova_mif_altova_LogTextType + 0;
			private static readonly int _altova_mil_altova_LogTextType = _altova_mi_altova_LogTextType_altova_unnamed + 1;
			/// <summary>
			/// LogTextType2 is a simple string type with no members. Its slice is empty at 30..30,
			/// so EventTypeType's unnamed member takes index 30.
			/// </summary>
			private static readonly int _altova_mif_altova_LogTextType2 = _altova_mil_altova_LogTextType + 0;
			private static readonly int _altova_mil_altova_LogTextType2 = _altova_mif_altova_LogTextType2 + 0;
			private static readonly int _altova_mif_altova_EventTypeType = _altova_mil_altova_LogTextType2 + 0;
			/// <summary>
			/// EventTypeType's unnamed member is 30, with type EventType (11) and the IsAttribute
			/// flag.
			/// </summary>
			private static readonly int _altova_mi_altova_EventTypeType_altova_unnamed = _altova_mif_altova_EventTypeType + 0;
			private static readonly int _altova_mil_altova_EventTypeType = _altova_mi_altova_EventTypeType_altova_unnamed + 1;
			private static readonly int _altova_mif_altova_LogMessageType = _altova_mil_altova_EventTypeType + 0;
			/// <summary>
			/// LogMessageType's unnamed member is 31, with type LogMessage (22). The
			/// target-namespace sequence ends at 32.
			/// </summary>
			private static readonly int _altova_mi_altova_LogMessageType_altova_unnamed = _altova_mif_altova_LogMessageType + 0;
			private static readonly int _altova_mil_altova_LogMessageType = _altova_mi_altova_LogMessageType_altova_unnamed + 1;
		
			// member indices for namespace http://www.w3.org/2001/XMLSchema
			private static readonly int _altova_mif_xs_altova_ENTITIES = _altova_mil_altova_LogMessageType + 0;
			/// <summary>
			/// XML Schema member indices continue from 32. Among the built-ins only anyType,
			/// dateTimeType and decimalType own a member; each other type gets an empty slice at
			/// the running value.
			/// </summary>
			private static readonly int _altova_mil_xs_altova_ENTITIES = _altova_mif_xs_altova_ENTITIES + 0;
			private static readonly int _altova_mif_xs_altova_ENTITY = _altova_mil_xs_altova_ENTITIES + 0;
			private static readonly int _altova_mil_xs_altova_ENTITY = _altova_mif_xs_altova_ENTITY + 0;
			private static readonly int _altova_mif_xs_altova_ID = _altova_mil_xs_altova_ENTITY + 0;
			private static readonly int _altova_mil_xs_altova_ID = _altova_mif_xs_altova_ID + 0;
			private static readonly int _altova_mif_xs_altova_IDREF = _altova_mil_xs_altova_ID + 0;
			private static readonly int _altova_mil_xs_altova_IDREF = _altova_mif_xs_altova_IDREF + 0;
			private static readonly int _altova_mif_xs_altova_IDREFS = _altova_mil_xs_altova_IDREF + 0;
			private static readonly int _altova_mil_xs_altova_IDREFS = _altova_mif_xs_altova_IDREFS + 0;
			private static readonly int _altova_mif_xs_altova_NCName = _altova_mil_xs_altova_IDREFS + 0;
			private static readonly int _altova_mil_xs_altova_NCName = _altova_mif_xs_altova_NCName + 0;
			private static readonly int _altova_mif_xs_altova_NMTOKEN = _altova_mil_xs_altova_NCName + 0;
			private static readonly int _altova_mil_xs_altova_NMTOKEN = _altova_mif_xs_altova_NMTOKEN + 0;
			private static readonly int _altova_mif_xs_altova_NMTOKENS = _altova_mil_xs_altova_NMTOKEN + 0;
			private static readonly int _altova_mil_xs_altova_NMTOKENS = _altova_mif_xs_altova_NMTOKENS + 0;
			private static readonly int _altova_mif_xs_altova_NOTATION = _altova_mil_xs_altova_NMTOKENS + 0;
			private static readonly int _altova_mil_xs_altova_NOTATION = _altova_mif_xs_altova_NOTATION + 0;
			private static readonly int _altova_mif_xs_altova_Name = _altova_mil_xs_altova_NOTATION + 0;
			private static readonly int _altova_mil_xs_altova_Name = _altova_mif_xs_altova_Name + 0;
			private static readonly int _altova_mif_xs_altova_QName = _altova_mil_xs_altova_Name + 0;
			private static readonly int _altova_mil_xs_altova_QName = _altova_mif_xs_altova_QName + 0;
			private static readonly int _altova_mif_xs_altova_anySimpleType = _altova_mil_xs_altova_QName + 0;
			private static readonly int _altova_mil_xs_altova_anySimpleType = _altova_mif_xs_altova_anySimpleType + 0;
			private static readonly int _altova_mif_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType + 0;
			/// <summary>
			/// anyType's unnamed member is 32. members[32] names anySimpleType as its type and
			/// passes 0 and -1 as its bounds.
			/// </summary>
			private static readonly int _altova_mi_xs_altova_anyType_altova_unnamed = _altova_mif_xs_altova_anyType + 0;
			/// <summary>
			/// anyType ends at 33. All built-ins from anyURI through unsignedShort keep 33, so
			/// dateTimeType's member is 33.
			/// </summary>
			private static readonly int _altova_mil_xs_altova_anyType = _altova_mi_xs_altova_anyType_altova_unnamed + 1;
			private static readonly int _altova_mif_xs_altova_anyURI = _altova_mil_xs_altova_anyType + 0;
			private static readonly int _altova_mil_xs_altova_anyURI = _altova_mif_xs_altova_anyURI + 0;
			private static readonly int _altova_mif_xs_altova_base64Binary = _altova_mil_xs_altova_anyURI + 0;
			private static readonly int _altova_mil_xs_altova_base64Binary = _altova_mif_xs_altova_base64Binary + 0;
			private static readonly int _altova_mif_xs_altova_boolean = _altova_mil_xs_altova_base64Binary + 0;
			private static readonly int _altova_mil_xs_altova_boolean = _altova_mif_xs_altova_boolean + 0;
			private static readonly int _altova_mif_xs_altova_byte2 = _altova_mil_xs_altova_boolean + 0;
			private static readonly int _altova_mil_xs_altova_byte2 = _altova_mif_xs_altova_byte2 + 0;
			private static readonly int _altova_mif_xs_altova_date = _altova_mil_xs_altova_byte2 + 0;
			private static readonly int _altova_mil_xs_altova_date = _altova_mif_xs_altova_date + 0;
			private static readonly int _altova_mif_xs_altova_dateTime = _altova_mil_xs_altova_date + 0;
			private static readonly int _altova_mil_xs_altova_dateTime = _altova_mif_xs_altova_dateTime + 0;
			private static readonly int _altova_mif_xs_altova_decimal2 = _altova_mil_xs_altova_dateTime + 0;
			private static readonly int _altova_mil_xs_altova_decimal2 = _altova_mif_xs_altova_decimal2 + 0;
			private static readonly int _altova_mif_xs_altova_double2 = _altova_mil_xs_altova_decimal2 + 0;
			private static readonly int _altova_mil_xs_altova_double2 = _altova_mif_xs_altova_double2 + 0;
			private static readonly int _altova_mif_xs_altova_duration = _altova_mil_xs_altova_double2 + 0;
			private static readonly int _altova_mil_xs_altova_duration = _altova_mif_xs_altova_duration + 0;
			private static readonly int _altova_mif_xs_altova_float2 = _altova_mil_xs_altova_duration + 0;
			private static readonly int _altova_mil_xs_altova_float2 = _altova_mif_xs_altova_float2 + 0;
			private static readonly int _altova_mif_xs_altova_gDay = _altova_mil_xs_altova_float2 + 0;
			private static readonly int _altova_mil_xs_altova_gDay = _altova_mif_xs_altova_gDay + 0;
			private static readonly int _altova_mif_xs_altova_gMonth = _altova_mil_xs_altova_gDay + 0;
			private static readonly int _altova_mil_xs_altova_gMonth = _altova_mif_xs_altova_gMonth + 0;
			private static readonly int _altova_mif_xs_altova_gMonthDay = _altova_mil_xs_altova_gMonth + 0;
			private static readonly int _altova_mil_xs_altova_gMonthDay = _altova_mif_xs_altova_gMonthDay + 0;
			private static readonly int _altova_mif_xs_altova_gYear = _altova_mil_xs_altova_gMonthDay + 0;
			private static readonly int _altova_mil_xs_altova_gYear = _altova_mif_xs_altova_gYear + 0;
			private static readonly int _altova_mif_xs_altova_gYearMonth = _altova_mil_xs_altova_gYear + 0;
			private static readonly int _altova_mil_xs_altova_gYearMonth = _altova_mif_xs_altova_gYearMonth + 0;
			private static readonly int _altova_mif_xs_altova_hexBinary = _altova_mil_xs_altova_gYearMonth + 0;
			private static readonly int _altova_mil_xs_altova_hexBinary = _altova_mif_xs_altova_hexBinary + 0;
			private static readonly int _altova_mif_xs_altova_int2 = _altova_mil_xs_altova_hexBinary + 0;
			private static readonly int _altova_mil_xs_altova_int2 = _altova_mif_xs_altova_int2 + 0;
			private static readonly int _altova_mif_xs_altova_integer = _altova_mil_xs_altova_int2 + 0;
			private static readonly int _altova_mil_xs_altova_integer = _altova_mif_xs_altova_integer + 0;
			private static readonly int _altova_mif_xs_altova_language = _altova_mil_xs_altova_integer + 0;
			private static readonly int _altova_mil_xs_altova_language = _altova_mif_xs_altova_language + 0;
			private static readonly int _altova_mif_xs_altova_long2 = _altova_mil_xs_altova_language + 0;
			private static readonly int _altova_mil_xs_altova_long2 = _altova_mif_xs_altova_long2 + 0;
			private static readonly int _altova_mif_xs_altova_negativeInteger = _altova_mil_xs_altova_long2 + 0;
			private static readonly int _altova_mil_xs_altova_negativeInteger = _altova_mif_xs_altova_negativeInteger + 0;
			private static readonly int _altova_mif_xs_altova_nonNegativeInteger = _altova_mil_xs_altova_negativeInteger + 0;
			private static readonly int _altova_mil_xs_altova_nonNegativeInteger = _altova_mif_xs_altova_nonNegativeInteger + 0;
			private static readonly int _altova_mif_xs_altova_nonPositiveInteger = _altova_mil_xs_altova_nonNegativeInteger + 0;
			private static readonly int _altova_mil_xs_altova_nonPositiveInteger = _altova_mif_xs_altova_nonPositiveInteger + 0;
			private static readonly int _altova_mif_xs_altova_normalizedString = _altova_mil_xs_altova_nonPositiveInteger + 0;
			private static readonly int _altova_mil_xs_altova_normalizedString = _altova_mif_xs_altova_normalizedString + 0;
			private static readonly int _altova_mif_xs_altova_positiveInteger = _altova_mil_xs_altova_normalizedString + 0;
			private static readonly int _altova_mil_xs_altova_positiveInteger = _altova_mif_xs_altova_positiveInteger + 0;
			private static readonly int _altova_mif_xs_altova_short2 = _altova_mil_xs_altova_positiveInteger + 0;
			private static readonly int _altova_mil_xs_altova_short2 = _altova_mif_xs_altova_short2 + 0;
			private static readonly int _altova_mif_xs_altova_string2 = _altova_mil_xs_altova_short2 + 0;
			private static readonly int _altova_mil_xs_altova_string2 = _altova_mif_xs_altova_string2 + 0;
			private static readonly int _altova_mif_xs_altova_time = _altova_mil_xs_altova_string2 + 0;
			private static readonly int _altova_mil_xs_altova_time = _altova_mif_xs_altova_time + 0;
			private static readonly int _altova_mif_xs_altova_token = _altova_mil_xs_altova_time + 0;
			private static readonly int _altova_mil_xs_altova_token = _altova_mif_xs_altova_token + 0;
			private static readonly int _altova_mif_xs_altova_unsignedByte = _altova_mil_xs_altova_token + 0;
			private static readonly int _altova_mil_xs_altova_unsignedByte = _altova_mif_xs_altova_unsignedByte + 0;
			private static readonly int _altova_mif_xs_altova_unsignedInt = _altova_mil_xs_altova_unsignedByte + 0;
			private static readonly int _altova_mil_xs_altova_unsignedInt = _altova_mif_xs_altova_unsignedInt + 0;
			private static readonly int _altova_mif_xs_altova_unsignedLong = _altova_mil_xs_altova_unsignedInt + 0;
			private static readonly int _altova_mil_xs_altova_unsignedLong = _altova_mif_xs_altova_unsignedLong + 0;
			private static readonly int _altova_mif_xs_altova_unsignedShort = _altova_mil_xs_altova_unsignedLong + 0;
			private static readonly int _altova_mil_xs_altova_unsignedShort = _altova_mif_xs_altova_unsignedShort + 0;
			private static readonly int _altova_mif_xs_altova_dateTimeType = _altova_mil_xs_altova_unsignedShort + 0;
			/// <summary>
			/// dateTimeType's unnamed member is 33 and points to dateTime (83).
			/// </summary>
			private static readonly int _altova_mi_xs_altova_dateTimeType_altova_unnamed = _altova_mif_xs_altova_dateTimeType + 0;
			private static readonly int _altova_mil_xs_altova_dateTimeType = _altova_mi_xs_altova_dateTimeType_altova_unnamed + 1;
			private static readonly int _altova_mif_xs_altova_decimalType = _altova_mil_xs_altova_dateTimeType + 0;
			/// <summary>
			/// decimalType's unnamed member is 34 and points to decimal (84).
			/// </summary>
			private static readonly int _altova_mi_xs_altova_decimalType_altova_unnamed = _altova_mif_xs_altova_decimalType + 0;
			/// <summary>
			/// Final member count: 34 + 1 = 35. The members array initializer holds exactly 35
			/// entries, from members[0] to members[34], so adding a member means inserting both an
			/// index field here and an entry at the same position in the array.
			/// </summary>
			private static readonly int _altova_mil_xs_altova_decimalType = _altova_mi_xs_altova_decimalType_altova_unnamed + 1;
			#endregion
		
			/// <summary>
			/// Runs once, before the class is first used, and fills the binder, namespace, type and
			/// member tables in that order. Every descriptor takes the same binder, so the binder
			/// is created first. The index fields read here already hold their chained values,
			/// because static field initializers complete before this body runs.
			/// </summary>
			static Release_Confirmation_TypeInfo()
			{
				// One binder instance is shared by every NamespaceInfo, TypeInfo and MemberInfo
				// created below; each receives it as its first argument.
				binder = new InfoBinder();
				// Two slots, addressed by _altova_ni (0) and _altova_ni_xs (1).
				namespaces = new NamespaceInfo[2];
				// Schema's own namespace, with an empty URI and an empty prefix. Its type range
				// runs from 0 to 65, the value just past the last target type, so it covers
				// types[0] through types[64].
				namespaces[0] = new NamespaceInfo(binder, "", "", _altova_tif, _altova_til);
				// XML Schema namespace with the prefix xs. Its type range runs from 65 to 113,
				// covering types[65] through types[112].
				namespaces[1] = new NamespaceInfo(binder, "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs);
				// The literal 113 must equal _altova_til_xs. The assignments below fill each slot
				// once by literal index from 0 to 112, in the same order as the type index fields.
				types = new TypeInfo[113];
				// ActorType: namespace 0, base integer (95), an empty member slice at 0, and three
				// enumeration facets 1, 2 and 3. Integer-based enumerations pass null as the facet
				// check delegate, unlike the string enumerations, and use DecimalFormatter, the
				// same formatter xs:integer is given in types[95].
				types[0] = new TypeInfo(binder, _altova_ni, "ActorType", _altova_ti_xs_altova_integer, _altova_mif_altova_ActorType, _altova_mil_altova_ActorType, new FacetInfo[] {
					new FacetInfo(null, "enumeration", "1", 0),
					new FacetInfo(null, "enumeration", "2", 0),
					new FacetInfo(null, "enumeration", "3", 0)
				}, WhitespaceType.Unknown, Xs.DecimalFormatter);
				// Agreement is a string2-based enumeration. Each facet passes
				// XsValidation.facetCheck_string_enumeration, the permitted value as text, and 0
				// as the integer argument. In this table only length, minLength and maxLength
				// facets give that integer a nonzero value.
				types[1] = new TypeInfo(binder, _altova_ni, "Agreement", _altova_ti_xs_altova_string2, _altova_mif_altova_Agreement, _altova_mil_altova_Agreement, new FacetInfo[] {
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
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// Authorization is structured: base anyType (77), members 0 to 1 from its index
				// fields, and no facets. It uses the shorter constructor call without a formatter,
				// as the other anyType-based target types do.
				types[2] = new TypeInfo(binder, _altova_ni, "Authorization", _altova_ti_xs_altova_anyType, _altova_mif_altova_Authorization, _altova_mil_altova_Authorization, null, WhitespaceType.Unknown);
				// ChargeType lists twenty string values. Like every target string enumeration it
				// passes WhitespaceType.Unknown and AnySimpleTypeFormatter.
				types[3] = new TypeInfo(binder, _altova_ni, "ChargeType", _altova_ti_xs_altova_string2, _altova_mif_altova_ChargeType, _altova_mil_altova_ChargeType, new FacetInfo[] {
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
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// CompanyKind admits four values, including the compound TRADER_PRODUCER.
				types[4] = new TypeInfo(binder, _altova_ni, "CompanyKind", _altova_ti_xs_altova_string2, _altova_mif_altova_CompanyKind, _altova_mil_altova_CompanyKind, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PRODUCER", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SERVICES", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER_PRODUCER", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// Confirmation is structured, with base anyType and member slice 2 to 4, covering
				// user, date and quantity.
				types[5] = new TypeInfo(binder, _altova_ni, "Confirmation", _altova_ti_xs_altova_anyType, _altova_mif_altova_Confirmation, _altova_mil_altova_Confirmation, null, WhitespaceType.Unknown);
				// CostMethod and CostType each admit two values and own no members.
				types[6] = new TypeInfo(binder, _altova_ni, "CostMethod", _altova_ti_xs_altova_string2, _altova_mif_altova_CostMethod, _altova_mil_altova_CostMethod, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NC", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NO", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				types[7] = new TypeInfo(binder, _altova_ni, "CostType", _altova_ti_xs_altova_string2, _altova_mif_altova_CostType, _altova_mil_altova_CostType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PER", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FLAT", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// CriteriaPreferential admits the single letters A through G.
				types[8] = new TypeInfo(binder, _altova_ni, "CriteriaPreferential", _altova_ti_xs_altova_string2, _altova_mif_altova_CriteriaPreferential, _altova_mil_altova_CriteriaPreferential, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "A", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "B", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "C", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "D", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "E", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "F", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "G", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// DocumentType puts a length facet ahead of its enumeration values. The length
				// appears both as the text 3 and as the integer 3, and both facets are given
				// string checks from XsValidation.
				types[9] = new TypeInfo(binder, _altova_ni, "DocumentType", _altova_ti_xs_altova_string2, _altova_mif_altova_DocumentType, _altova_mil_altova_DocumentType, new FacetInfo[] {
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
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// EventConfirmation is structured: base anyType and members 5 to 9.
				types[10] = new TypeInfo(binder, _altova_ni, "EventConfirmation", _altova_ti_xs_altova_anyType, _altova_mif_altova_EventConfirmation, _altova_mil_altova_EventConfirmation, null, WhitespaceType.Unknown);
				// EventType holds the three values reached from Release_Item's Type member through
				// the EventTypeType wrapper.
				types[11] = new TypeInfo(binder, _altova_ni, "EventType", _altova_ti_xs_altova_string2, _altova_mif_altova_EventType, _altova_mil_altova_EventType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DAILY", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WEEKLY", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MONTHLY", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// FeesTypes is an integer enumeration whose values are not contiguous: 8 and 10
				// are absent and the list jumps from 21 to 50. A number inside that span is
				// therefore not automatically one of the listed values.
				types[12] = new TypeInfo(binder, _altova_ni, "FeesTypes", _altova_ti_xs_altova_integer, _altova_mif_altova_FeesTypes, _altova_mil_altova_FeesTypes, new FacetInfo[] {
					new FacetInfo(null, "enumeration", "1", 0),
					new FacetInfo(null, "enumeration", "2", 0),
					new FacetInfo(null, "enumeration", "3", 0),
					new FacetInfo(null, "enumeration", "4", 0),
					new FacetInfo(null, "enumeration", "5", 0),
					new FacetInfo(null, "enumeration", "6", 0),
					new FacetInfo(null, "enumeration", "7", 0),
					new FacetInfo(null, "enumeration", "9", 0),
					new FacetInfo(null, "enumeration", "11", 0),
					new FacetInfo(null, "enumeration", "12", 0),
					new FacetInfo(null, "enumeration", "13", 0),
					new FacetInfo(null, "enumeration", "14", 0),
					new FacetInfo(null, "enumeration", "15", 0),
					new FacetInfo(null, "enumeration", "16", 0),
					new FacetInfo(null, "enumeration", "17", 0),
					new FacetInfo(null, "enumeration", "18", 0),
					new FacetInfo(null, "enumeration", "19", 0),
					new FacetInfo(null, "enumeration", "20", 0),
					new FacetInfo(null, "enumeration", "21", 0),
					new FacetInfo(null, "enumeration", "50", 0)
				}, WhitespaceType.Unknown, Xs.DecimalFormatter);
				// GoodsDestination holds digit strings but is built on string2, not integer. It
				// carries the string enumeration check and AnySimpleTypeFormatter, unlike
				// FeesTypes. The value 4 is not in the list.
				types[13] = new TypeInfo(binder, _altova_ni, "GoodsDestination", _altova_ti_xs_altova_string2, _altova_mif_altova_GoodsDestination, _altova_mil_altova_GoodsDestination, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "1", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "2", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "3", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "5", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "6", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "7", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "8", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "9", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "10", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// IdentifierType is a string enumeration of mostly two-character codes, with MID
				// as a three-character value at the end. It has no length facet, so the list alone
				// constrains the text.
				types[14] = new TypeInfo(binder, _altova_ni, "IdentifierType", _altova_ti_xs_altova_string2, _altova_mif_altova_IdentifierType, _altova_mil_altova_IdentifierType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AF", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "X3", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AG", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AI", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AL", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AP", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CC", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CF", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "C5", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "C9", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DN", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DU", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NC", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EA", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EB", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TL", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EM", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TI", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TF", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NA", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TC", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EN", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M7", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EP", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SU", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ES", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M3", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ST", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RI", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PX", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PP", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PC", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RC", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PF", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PM", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PZ", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RA", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RF", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RM", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RO", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SF", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SH", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TP", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "UM", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "UP", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "VD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "VN", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "V1", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "V4", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "V5", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "XP", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "X1", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "X2", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ZC", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EV", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EX", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FI", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FV", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "GA", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "HO", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IC", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ID", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IF", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IM", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IN", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ME", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MI", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MJ", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MQ", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MV", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NZ", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PA", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PB", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AC", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EB", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EX", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ID", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MI", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MP", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "UM", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "VP", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "V1", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "C2", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "HO", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IN", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MA", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MI", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MV", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PF", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SB", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ST", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "VU", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AI", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IP", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RQ", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "A3", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DP", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SM", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "VF", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "V6", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "V7", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "V8", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "V9", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PI", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MID", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// Incoterm admits three-letter codes plus N_A, all checked as string enumerations.
				types[15] = new TypeInfo(binder, _altova_ni, "Incoterm", _altova_ti_xs_altova_string2, _altova_mif_altova_Incoterm, _altova_mil_altova_Incoterm, new FacetInfo[] {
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
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// InvoiceAuthorizationStatus and InvoiceStatus each admit three upper-case words.
				types[16] = new TypeInfo(binder, _altova_ni, "InvoiceAuthorizationStatus", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceAuthorizationStatus, _altova_mil_altova_InvoiceAuthorizationStatus, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AUTHORIZED", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "REJECTED", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PENDING", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				types[17] = new TypeInfo(binder, _altova_ni, "InvoiceStatus", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceStatus, _altova_mil_altova_InvoiceStatus, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ACTIVE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CANCELED", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// InvoiceType admits eight values, several of them underscore-joined such as
				// VIRTUAL_TRANSFERENCE.
				types[18] = new TypeInfo(binder, _altova_ni, "InvoiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceType, _altova_mil_altova_InvoiceType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "INVOICE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SCM_INVOICE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DEBIT_MEMO", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CREDIT_MEMO", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PROFORMA", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PARTIAL_DELIVERY", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "VIRTUAL_TRANSFERENCE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "REWORK", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// ItemType admits the single letters P and M.
				types[19] = new TypeInfo(binder, _altova_ni, "ItemType", _altova_ti_xs_altova_string2, _altova_mif_altova_ItemType, _altova_mil_altova_ItemType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// LocationType, like DocumentType, pairs a length facet of 3 (text and integer)
				// with its enumeration. Every listed value is three characters long.
				types[20] = new TypeInfo(binder, _altova_ni, "LocationType", _altova_ti_xs_altova_string2, _altova_mif_altova_LocationType, _altova_mil_altova_LocationType, new FacetInfo[] {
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
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// Log is structured: base anyType and a one-member slice at 10 holding LogText.
				types[21] = new TypeInfo(binder, _altova_ni, "Log", _altova_ti_xs_altova_anyType, _altova_mif_altova_Log, _altova_mil_altova_Log, null, WhitespaceType.Unknown);
				// LogMessage admits four values, two of which contain spaces, such as XML NOT
				// VALID. It passes WhitespaceType.Unknown like the other target enumerations.
				types[22] = new TypeInfo(binder, _altova_ni, "LogMessage", _altova_ti_xs_altova_string2, _altova_mif_altova_LogMessage, _altova_mil_altova_LogMessage, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ERROR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OK", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "USER PASSWORD NOT AUTHORIZED", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "XML NOT VALID", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// MeasureType admits ten upper-case values. UsageType further down reuses four of
				// them: DISTANCE, WEIGHT, FULL_EQUIPMENT and CHARTER.
				types[23] = new TypeInfo(binder, _altova_ni, "MeasureType", _altova_ti_xs_altova_string2, _altova_mif_altova_MeasureType, _altova_mil_altova_MeasureType, new FacetInfo[] {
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
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// MethodOfValuation admits seven short codes, from two to four letters.
				types[24] = new TypeInfo(binder, _altova_ni, "MethodOfValuation", _altova_ti_xs_altova_string2, _altova_mif_altova_MethodOfValuation, _altova_mil_altova_MethodOfValuation, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TVS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CV", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TV", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TVI", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "UPVS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RV", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "LR", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				types[25] = new TypeInfo(binder, _altova_ni, "MinimumType", _altova_ti_xs_altova_string2, _altova_mif_altova_MinimumType, _altova_mil_altova_MinimumType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "UM", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COST", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// NotificationType shares EXCEPTION and TRANSACTION with UpdateType, but each type
				// keeps its own facet list.
				types[26] = new TypeInfo(binder, _altova_ni, "NotificationType", _altova_ti_xs_altova_string2, _altova_mif_altova_NotificationType, _altova_mil_altova_NotificationType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "INVITATION", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "MESSAGE", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// OperationType admits I, E, VN, CN and CU as string values.
				types[27] = new TypeInfo(binder, _altova_ni, "OperationType", _altova_ti_xs_altova_string2, _altova_mif_altova_OperationType, _altova_mil_altova_OperationType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "I", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "E", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "VN", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CN", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CU", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				types[28] = new TypeInfo(binder, _altova_ni, "OrderClassification", _altova_ti_xs_altova_string2, _altova_mif_altova_OrderClassification, _altova_mil_altova_OrderClassification, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "S", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				types[29] = new TypeInfo(binder, _altova_ni, "OrderType", _altova_ti_xs_altova_string2, _altova_mif_altova_OrderType, _altova_mil_altova_OrderType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OPEN", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// OtherInstances includes N/A, which contains a slash, among its five values.
				types[30] = new TypeInfo(binder, _altova_ni, "OtherInstances", _altova_ti_xs_altova_string2, _altova_mif_altova_OtherInstances, _altova_mil_altova_OtherInstances, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ACU", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DMI", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FGM", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IM", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "N/A", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				types[31] = new TypeInfo(binder, _altova_ni, "OwnType", _altova_ti_xs_altova_string2, _altova_mif_altova_OwnType, _altova_mil_altova_OwnType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OWN", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "THIRD_PARTIES", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				types[32] = new TypeInfo(binder, _altova_ni, "PackageUseType", _altova_ti_xs_altova_string2, _altova_mif_altova_PackageUseType, _altova_mil_altova_PackageUseType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "REUSABLE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DISPOSABLE", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// PaymentMethodType is an integer enumeration from 0 to 20 with gaps: 1, 3 and 17
				// are absent. Like the other integer enumerations it passes null check delegates
				// and DecimalFormatter.
				types[33] = new TypeInfo(binder, _altova_ni, "PaymentMethodType", _altova_ti_xs_altova_integer, _altova_mif_altova_PaymentMethodType, _altova_mil_altova_PaymentMethodType, new FacetInfo[] {
					new FacetInfo(null, "enumeration", "0", 0),
					new FacetInfo(null, "enumeration", "2", 0),
					new FacetInfo(null, "enumeration", "4", 0),
					new FacetInfo(null, "enumeration", "5", 0),
					new FacetInfo(null, "enumeration", "6", 0),
					new FacetInfo(null, "enumeration", "7", 0),
					new FacetInfo(null, "enumeration", "8", 0),
					new FacetInfo(null, "enumeration", "9", 0),
					new FacetInfo(null, "enumeration", "10", 0),
					new FacetInfo(null, "enumeration", "11", 0),
					new FacetInfo(null, "enumeration", "12", 0),
					new FacetInfo(null, "enumeration", "13", 0),
					new FacetInfo(null, "enumeration", "14", 0),
					new FacetInfo(null, "enumeration", "15", 0),
					new FacetInfo(null, "enumeration", "16", 0),
					new FacetInfo(null, "enumeration", "18", 0),
					new FacetInfo(null, "enumeration", "19", 0),
					new FacetInfo(null, "enumeration", "20", 0)
				}, WhitespaceType.Unknown, Xs.DecimalFormatter);
				// PaymentType has a length facet of 1 (text 1, integer 1) followed by the values P
				// and C.
				types[34] = new TypeInfo(binder, _altova_ni, "PaymentType", _altova_ti_xs_altova_string2, _altova_mif_altova_PaymentType, _altova_mil_altova_PaymentType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_length, "length", "1", 1),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "C", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// PedimentoCode is a string enumeration of two-character codes that mix letters
				// and digits. It has no length facet.
				types[35] = new TypeInfo(binder, _altova_ni, "PedimentoCode", _altova_ti_xs_altova_string2, _altova_mif_altova_PedimentoCode, _altova_mil_altova_PedimentoCode, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "A1", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "A3", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "C1", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "C2", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "D1", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "GC", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "K1", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "L1", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "P1", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "S2", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "T1", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "VF", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "VU", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "V1", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "V2", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "V5", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "V6", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "V7", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "V9", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "VD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AJ", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BA", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BB", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BC", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BF", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BH", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BI", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BM", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BO", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BP", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "H1", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "H8", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "I1", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "F4", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "F5", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "A4", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "E1", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "E2", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "G1", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "C3", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "K2", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "A5", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "E3", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "E4", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "G2", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "K3", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "F2", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "F3", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "V3", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "V4", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "F8", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "F9", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "G6", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "G7", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "V8", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M1", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M2", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "J3", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "G8", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M3", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M4", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "M5", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "J4", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "T3", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "T6", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "T7", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "T9", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "R1", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "R3", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IN", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "AF", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RT", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// PedimentoStatusType is built on int (94) rather than integer. It therefore uses
				// IntegerFormatter, matching the formatter int has in types[94], and admits 1 and
				// 0.
				types[36] = new TypeInfo(binder, _altova_ni, "PedimentoStatusType", _altova_ti_xs_altova_int2, _altova_mif_altova_PedimentoStatusType, _altova_mil_altova_PedimentoStatusType, new FacetInfo[] {
					new FacetInfo(null, "enumeration", "1", 0),
					new FacetInfo(null, "enumeration", "0", 0)
				}, WhitespaceType.Unknown, Xs.IntegerFormatter);
				// Produce admits values containing parentheses, such as NO(1). They are matched as
				// plain enumeration text.
				types[37] = new TypeInfo(binder, _altova_ni, "Produce", _altova_ti_xs_altova_string2, _altova_mif_altova_Produce, _altova_mil_altova_Produce, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NO(1)", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NO(2)", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NO(3)", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "YES", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				types[38] = new TypeInfo(binder, _altova_ni, "ReceptionCondition", _altova_ti_xs_altova_string2, _altova_mif_altova_ReceptionCondition, _altova_mil_altova_ReceptionCondition, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "GOOD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BAD", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// RegimenType admits ten three-letter codes.
				types[39] = new TypeInfo(binder, _altova_ni, "RegimenType", _altova_ti_xs_altova_string2, _altova_mif_altova_RegimenType, _altova_mil_altova_RegimenType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IMD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EXD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ITR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ITE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ETR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ETE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DFI", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RFE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRA", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RFS", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				types[40] = new TypeInfo(binder, _altova_ni, "RelationType", _altova_ti_xs_altova_string2, _altova_mif_altova_RelationType, _altova_mil_altova_RelationType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CLIENT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// ReleaseOrderType admits PURCHASE, SALES and RESHIPMENT.
				types[41] = new TypeInfo(binder, _altova_ni, "ReleaseOrderType", _altova_ti_xs_altova_string2, _altova_mif_altova_ReleaseOrderType, _altova_mil_altova_ReleaseOrderType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PURCHASE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SALES", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "RESHIPMENT", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// Release_Item is structured: base anyType and members 11 to 14.
				types[42] = new TypeInfo(binder, _altova_ni, "Release_Item", _altova_ti_xs_altova_anyType, _altova_mif_altova_Release_Item, _altova_mil_altova_Release_Item, null, WhitespaceType.Unknown);
				// Release_ItemReference is structured: base anyType and members 15 to 20, four of
				// them flagged as attributes.
				types[43] = new TypeInfo(binder, _altova_ni, "Release_ItemReference", _altova_ti_xs_altova_anyType, _altova_mif_altova_Release_ItemReference, _altova_mil_altova_Release_ItemReference, null, WhitespaceType.Unknown);
				// Result is structured: base anyType and a single-member slice at 21.
				types[44] = new TypeInfo(binder, _altova_ni, "Result", _altova_ti_xs_altova_anyType, _altova_mif_altova_Result, _altova_mil_altova_Result, null, WhitespaceType.Unknown);
				// RouteType admits six three- or four-letter codes.
				types[45] = new TypeInfo(binder, _altova_ni, "RouteType", _altova_ti_xs_altova_string2, _altova_mif_altova_RouteType, _altova_mil_altova_RouteType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DTD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DTPO", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DTPD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PTP", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "POTD", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "PDTD", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				types[46] = new TypeInfo(binder, _altova_ni, "ServiceClassification", _altova_ti_xs_altova_string2, _altova_mif_altova_ServiceClassification, _altova_mil_altova_ServiceClassification, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TAXES", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FEES", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// ServiceType admits six values and shares OTHER with ServiceClassification.
				types[47] = new TypeInfo(binder, _altova_ni, "ServiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_ServiceType, _altova_mil_altova_ServiceType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSPORT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "STORAGE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FINANCIAL", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// TaxesType is an integer enumeration of 1 through 8 with no gaps, formatted with
				// DecimalFormatter.
				types[48] = new TypeInfo(binder, _altova_ni, "TaxesType", _altova_ti_xs_altova_integer, _altova_mif_altova_TaxesType, _altova_mil_altova_TaxesType, new FacetInfo[] {
					new FacetInfo(null, "enumeration", "1", 0),
					new FacetInfo(null, "enumeration", "2", 0),
					new FacetInfo(null, "enumeration", "3", 0),
					new FacetInfo(null, "enumeration", "4", 0),
					new FacetInfo(null, "enumeration", "5", 0),
					new FacetInfo(null, "enumeration", "6", 0),
					new FacetInfo(null, "enumeration", "7", 0),
					new FacetInfo(null, "enumeration", "8", 0)
				}, WhitespaceType.Unknown, Xs.DecimalFormatter);
				types[49] = new TypeInfo(binder, _altova_ni, "TradeOperationType", _altova_ti_xs_altova_string2, _altova_mif_altova_TradeOperationType, _altova_mil_altova_TradeOperationType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "Imp", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "Exp", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// TransportServiceType pairs a length facet of 3 with its three-letter values, in
				// the same layout as DocumentType and LocationType.
				types[50] = new TypeInfo(binder, _altova_ni, "TransportServiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_TransportServiceType, _altova_mil_altova_TransportServiceType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_length, "length", "3", 3),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COA", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COB", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "REG", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IAT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FLA", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "IMP", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// TransportType admits thirteen upper-case values, some underscore-joined such as
				// RAILROADER_DBLR.
				types[51] = new TypeInfo(binder, _altova_ni, "TransportType", _altova_ti_xs_altova_string2, _altova_mif_altova_TransportType, _altova_mil_altova_TransportType, new FacetInfo[] {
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
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// TransportTypeAnnex is an integer enumeration of 1 through 8, laid out the same
				// way as TaxesType.
				types[52] = new TypeInfo(binder, _altova_ni, "TransportTypeAnnex", _altova_ti_xs_altova_integer, _altova_mif_altova_TransportTypeAnnex, _altova_mil_altova_TransportTypeAnnex, new FacetInfo[] {
					new FacetInfo(null, "enumeration", "1", 0),
					new FacetInfo(null, "enumeration", "2", 0),
					new FacetInfo(null, "enumeration", "3", 0),
					new FacetInfo(null, "enumeration", "4", 0),
					new FacetInfo(null, "enumeration", "5", 0),
					new FacetInfo(null, "enumeration", "6", 0),
					new FacetInfo(null, "enumeration", "7", 0),
					new FacetInfo(null, "enumeration", "8", 0)
				}, WhitespaceType.Unknown, Xs.DecimalFormatter);
				// TypeEntity admits eight values, including the compound SUPPLIER_CARRIER.
				types[53] = new TypeInfo(binder, _altova_ni, "TypeEntity", _altova_ti_xs_altova_string2, _altova_mif_altova_TypeEntity, _altova_mil_altova_TypeEntity, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS_BROKER", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WAREHOUSE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMER", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COMPANY", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CARRIER", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER_CARRIER", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// TypeOfMaterial admits six four-letter codes.
				types[54] = new TypeInfo(binder, _altova_ni, "TypeOfMaterial", _altova_ti_xs_altova_string2, _altova_mif_altova_TypeOfMaterial, _altova_mil_altova_TypeOfMaterial, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FERT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "HALB", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ZERS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ZFHM", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ZHIB", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "ZROH", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				types[55] = new TypeInfo(binder, _altova_ni, "UpdateType", _altova_ti_xs_altova_string2, _altova_mif_altova_UpdateType, _altova_mil_altova_UpdateType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "COWORKERS", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "BUSINESS_NETWORK", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				types[56] = new TypeInfo(binder, _altova_ni, "UsageType", _altova_ti_xs_altova_string2, _altova_mif_altova_UsageType, _altova_mil_altova_UsageType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// User is structured: base anyType and members 22 to 24, all three flagged
				// IsAttribute.
				types[57] = new TypeInfo(binder, _altova_ni, "User", _altova_ti_xs_altova_anyType, _altova_mif_altova_User, _altova_mil_altova_User, null, WhitespaceType.Unknown);
				// VendorType admits National and International in mixed case, matched as written.
				types[58] = new TypeInfo(binder, _altova_ni, "VendorType", _altova_ti_xs_altova_string2, _altova_mif_altova_VendorType, _altova_mil_altova_VendorType, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "National", 0),
					new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", "International", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// Release_Confirmation is registered by name with the member slice 25 to 26. Its
				// base argument is 0, where the other named structured types pass anyType (77).
				types[59] = new TypeInfo(binder, _altova_ni, "Release_Confirmation", 0, _altova_mif_altova_Release_Confirmation2, _altova_mil_altova_Release_Confirmation2, null, WhitespaceType.Unknown);
				// Unnamed descriptor for EventReleaseConfirmationsType: base anyType and members
				// 27 to 28. It is reached only through Release_Confirmation's
				// EventReleaseConfirmations member in this table.
				types[60] = new TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_EventReleaseConfirmationsType, _altova_mil_altova_EventReleaseConfirmationsType, null, WhitespaceType.Unknown);
				// Unnamed LogTextType: base argument 0, a single-member slice at 29, and
				// AnySimpleTypeFormatter.
				types[61] = new TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_LogTextType, _altova_mil_altova_LogTextType, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// Unnamed LogTextType2: built on string with a maxLength facet whose text is 50
				// and whose integer argument is also 50. This is the leaf that Log's LogText
				// member reaches through LogTextType.
				types[62] = new TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_LogTextType2, _altova_mil_altova_LogTextType2, new FacetInfo[] {
					new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// Unnamed EventTypeType (slice 30) and LogMessageType (slice 31) follow the same
				// layout as LogTextType: base argument 0, no facets, and AnySimpleTypeFormatter.
				types[63] = new TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_EventTypeType, _altova_mil_altova_EventTypeType, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				types[64] = new TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_LogMessageType, _altova_mil_altova_LogMessageType, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// ENTITIES, like IDREFS and NMTOKENS, is built directly on anySimpleType with a
				// collapse whitespace facet and minLength 1. The WhitespaceType.Collapse argument
				// mirrors that whitespace facet, as it does for each built-in with a collapse
				// facet.
				types[65] = new TypeInfo(binder, _altova_ni_xs, "ENTITIES", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_ENTITIES, _altova_mil_xs_altova_ENTITIES, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0),
					new FacetInfo(null, "minLength", "1", 1)
				}, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter);
				// ENTITY, ID and IDREF all name NCName (70) as their base and carry no facets of
				// their own.
				types[66] = new TypeInfo(binder, _altova_ni_xs, "ENTITY", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ENTITY, _altova_mil_xs_altova_ENTITY, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				types[67] = new TypeInfo(binder, _altova_ni_xs, "ID", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ID, _altova_mil_xs_altova_ID, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				types[68] = new TypeInfo(binder, _altova_ni_xs, "IDREF", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_IDREF, _altova_mil_xs_altova_IDREF, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				types[69] = new TypeInfo(binder, _altova_ni_xs, "IDREFS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_IDREFS, _altova_mil_xs_altova_IDREFS, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0),
					new FacetInfo(null, "minLength", "1", 1)
				}, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter);
				// NCName's base chain runs NCName to Name (74) to token (106) to normalizedString
				// (101) to string (104) to anySimpleType (76). Each step adds either a pattern or
				// a whitespace facet.
				types[70] = new TypeInfo(binder, _altova_ni_xs, "NCName", _altova_ti_xs_altova_Name, _altova_mif_xs_altova_NCName, _altova_mil_xs_altova_NCName, new FacetInfo[] {
					new FacetInfo(null, "pattern", "[\\i-[:]][\\c-[:]]*", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// NMTOKEN is built on token with a single pattern facet.
				types[71] = new TypeInfo(binder, _altova_ni_xs, "NMTOKEN", _altova_ti_xs_altova_token, _altova_mif_xs_altova_NMTOKEN, _altova_mil_xs_altova_NMTOKEN, new FacetInfo[] {
					new FacetInfo(null, "pattern", "\\c+", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// NMTOKENS is built on anySimpleType and combines the collapse whitespace and
				// minLength 1 facets with two pattern facets.
				types[72] = new TypeInfo(binder, _altova_ni_xs, "NMTOKENS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NMTOKENS, _altova_mil_xs_altova_NMTOKENS, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0),
					new FacetInfo(null, "minLength", "1", 1),
					new FacetInfo(null, "pattern", "\\c+", 0),
					new FacetInfo(null, "pattern", "\\c+", 0)
				}, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter);
				// NOTATION and QName carry only a collapse whitespace facet over anySimpleType.
				types[73] = new TypeInfo(binder, _altova_ni_xs, "NOTATION", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NOTATION, _altova_mil_xs_altova_NOTATION, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0)
				}, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter);
				// Name adds its pattern on top of token.
				types[74] = new TypeInfo(binder, _altova_ni_xs, "Name", _altova_ti_xs_altova_token, _altova_mif_xs_altova_Name, _altova_mil_xs_altova_Name, new FacetInfo[] {
					new FacetInfo(null, "pattern", "\\i\\c*", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				types[75] = new TypeInfo(binder, _altova_ni_xs, "QName", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_QName, _altova_mil_xs_altova_QName, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0)
				}, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter);
				// anySimpleType and anyType both pass 0 as their base argument and have no facets.
				// anySimpleType's member slice is empty at 32, while anyType owns member 32.
				types[76] = new TypeInfo(binder, _altova_ni_xs, "anySimpleType", 0, _altova_mif_xs_altova_anySimpleType, _altova_mil_xs_altova_anySimpleType, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				types[77] = new TypeInfo(binder, _altova_ni_xs, "anyType", 0, _altova_mif_xs_altova_anyType, _altova_mil_xs_altova_anyType, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// anyURI, base64Binary and boolean carry a collapse whitespace facet over
				// anySimpleType and use AnySimpleTypeFormatter.
				types[78] = new TypeInfo(binder, _altova_ni_xs, "anyURI", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_anyURI, _altova_mil_xs_altova_anyURI, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0)
				}, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter);
				types[79] = new TypeInfo(binder, _altova_ni_xs, "base64Binary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_base64Binary, _altova_mil_xs_altova_base64Binary, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0)
				}, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter);
				types[80] = new TypeInfo(binder, _altova_ni_xs, "boolean", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_boolean, _altova_mil_xs_altova_boolean, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0)
				}, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter);
				// byte sits at the bottom of a chain: byte, short (103), int (94), long (97),
				// integer (95), decimal (84), anySimpleType (76). Each fixed-width step adds its
				// own minInclusive and maxInclusive pair, for byte -128 and 127, and all of them
				// use IntegerFormatter.
				types[81] = new TypeInfo(binder, _altova_ni_xs, "byte", _altova_ti_xs_altova_short2, _altova_mif_xs_altova_byte2, _altova_mil_xs_altova_byte2, new FacetInfo[] {
					new FacetInfo(null, "minInclusive", "-128", 0),
					new FacetInfo(null, "maxInclusive", "127", 0)
				}, WhitespaceType.Unknown, Xs.IntegerFormatter);
				types[82] = new TypeInfo(binder, _altova_ni_xs, "date", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_date, _altova_mil_xs_altova_date, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0)
				}, WhitespaceType.Collapse, Xs.DateFormatter);
				types[83] = new TypeInfo(binder, _altova_ni_xs, "dateTime", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_dateTime, _altova_mil_xs_altova_dateTime, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0)
				}, WhitespaceType.Collapse, Xs.DateTimeFormatter);
				// decimal uses DecimalFormatter. The integer types from integer downward keep
				// DecimalFormatter until the fixed-width types switch to IntegerFormatter.
				types[84] = new TypeInfo(binder, _altova_ni_xs, "decimal", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_decimal2, _altova_mil_xs_altova_decimal2, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0)
				}, WhitespaceType.Collapse, Xs.DecimalFormatter);
				// double and float both use DoubleFormatter.
				types[85] = new TypeInfo(binder, _altova_ni_xs, "double", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_double2, _altova_mil_xs_altova_double2, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0)
				}, WhitespaceType.Collapse, Xs.DoubleFormatter);
				types[86] = new TypeInfo(binder, _altova_ni_xs, "duration", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_duration, _altova_mil_xs_altova_duration, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0)
				}, WhitespaceType.Collapse, Xs.DurationFormatter);
				types[87] = new TypeInfo(binder, _altova_ni_xs, "float", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_float2, _altova_mil_xs_altova_float2, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0)
				}, WhitespaceType.Collapse, Xs.DoubleFormatter);
				types[88] = new TypeInfo(binder, _altova_ni_xs, "gDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gDay, _altova_mil_xs_altova_gDay, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0)
				}, WhitespaceType.Collapse, Xs.GDayFormatter);
				types[89] = new TypeInfo(binder, _altova_ni_xs, "gMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonth, _altova_mil_xs_altova_gMonth, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0)
				}, WhitespaceType.Collapse, Xs.GMonthFormatter);
				types[90] = new TypeInfo(binder, _altova_ni_xs, "gMonthDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonthDay, _altova_mil_xs_altova_gMonthDay, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0)
				}, WhitespaceType.Collapse, Xs.GMonthDayFormatter);
				types[91] = new TypeInfo(binder, _altova_ni_xs, "gYear", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYear, _altova_mil_xs_altova_gYear, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0)
				}, WhitespaceType.Collapse, Xs.GYearFormatter);
				types[92] = new TypeInfo(binder, _altova_ni_xs, "gYearMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYearMonth, _altova_mil_xs_altova_gYearMonth, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0)
				}, WhitespaceType.Collapse, Xs.GYearMonthFormatter);
				// hexBinary carries a collapse whitespace facet and uses HexBinaryFormatter.
				types[93] = new TypeInfo(binder, _altova_ni_xs, "hexBinary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_hexBinary, _altova_mil_xs_altova_hexBinary, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0)
				}, WhitespaceType.Collapse, Xs.HexBinaryFormatter);
				// int bounds are -2147483648 and 2147483647, the range of a 32-bit signed integer.
				// Its base argument is long (97).
				types[94] = new TypeInfo(binder, _altova_ni_xs, "int", _altova_ti_xs_altova_long2, _altova_mif_xs_altova_int2, _altova_mil_xs_altova_int2, new FacetInfo[] {
					new FacetInfo(null, "minInclusive", "-2147483648", 0),
					new FacetInfo(null, "maxInclusive", "2147483647", 0)
				}, WhitespaceType.Unknown, Xs.IntegerFormatter);
				// integer restricts decimal with fractionDigits 0 and a pattern of an optional
				// sign followed by digits. It keeps DecimalFormatter.
				types[95] = new TypeInfo(binder, _altova_ni_xs, "integer", _altova_ti_xs_altova_decimal2, _altova_mif_xs_altova_integer, _altova_mil_xs_altova_integer, new FacetInfo[] {
					new FacetInfo(null, "fractionDigits", "0", 0),
					new FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0)
				}, WhitespaceType.Unknown, Xs.DecimalFormatter);
				types[96] = new TypeInfo(binder, _altova_ni_xs, "language", _altova_ti_xs_altova_token, _altova_mif_xs_altova_language, _altova_mil_xs_altova_language, new FacetInfo[] {
					new FacetInfo(null, "pattern", "[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*", 0)
				}, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter);
				// long carries the 64-bit signed bounds and sits directly on integer.
				types[97] = new TypeInfo(binder, _altova_ni_xs, "long", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_long2, _altova_mil_xs_altova_long2, new FacetInfo[] {
					new FacetInfo(null, "minInclusive", "-9223372036854775808", 0),
					new FacetInfo(null, "maxInclusive", "9223372036854775807", 0)
				}, WhitespaceType.Unknown, Xs.IntegerFormatter);
				// negativeInteger adds maxInclusive -1 on top of nonPositiveInteger (100), which
				// itself adds maxInclusive 0 on integer.
				types[98] = new TypeInfo(binder, _altova_ni_xs, "negativeInteger", _altova_ti_xs_altova_nonPositiveInteger, _altova_mif_xs_altova_negativeInteger, _altova_mil_xs_altova_negativeInteger, new FacetInfo[] {
					new FacetInfo(null, "maxInclusive", "-1", 0)
				}, WhitespaceType.Unknown, Xs.DecimalFormatter);
				// nonNegativeInteger adds minInclusive 0 on integer. Both positiveInteger and
				// unsignedLong name it as their base.
				types[99] = new TypeInfo(binder, _altova_ni_xs, "nonNegativeInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonNegativeInteger, _altova_mil_xs_altova_nonNegativeInteger, new FacetInfo[] {
					new FacetInfo(null, "minInclusive", "0", 0)
				}, WhitespaceType.Unknown, Xs.DecimalFormatter);
				types[100] = new TypeInfo(binder, _altova_ni_xs, "nonPositiveInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonPositiveInteger, _altova_mil_xs_altova_nonPositiveInteger, new FacetInfo[] {
					new FacetInfo(null, "maxInclusive", "0", 0)
				}, WhitespaceType.Unknown, Xs.DecimalFormatter);
				// normalizedString uses WhitespaceType.Replace, matching its replace facet. It is
				// the only built-in here with that setting.
				types[101] = new TypeInfo(binder, _altova_ni_xs, "normalizedString", _altova_ti_xs_altova_string2, _altova_mif_xs_altova_normalizedString, _altova_mil_xs_altova_normalizedString, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "replace", 0)
				}, WhitespaceType.Replace, Xs.AnySimpleTypeFormatter);
				// positiveInteger adds minInclusive 1 on nonNegativeInteger. Its integer argument
				// stays 0, like every inclusive-bound facet.
				types[102] = new TypeInfo(binder, _altova_ni_xs, "positiveInteger", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_positiveInteger, _altova_mil_xs_altova_positiveInteger, new FacetInfo[] {
					new FacetInfo(null, "minInclusive", "1", 0)
				}, WhitespaceType.Unknown, Xs.DecimalFormatter);
				// short carries -32768 and 32767 on top of int.
				types[103] = new TypeInfo(binder, _altova_ni_xs, "short", _altova_ti_xs_altova_int2, _altova_mif_xs_altova_short2, _altova_mil_xs_altova_short2, new FacetInfo[] {
					new FacetInfo(null, "minInclusive", "-32768", 0),
					new FacetInfo(null, "maxInclusive", "32767", 0)
				}, WhitespaceType.Unknown, Xs.IntegerFormatter);
				// string uses WhitespaceType.Preserve, matching its preserve facet. It is the base
				// of most target enumerations and of normalizedString.
				types[104] = new TypeInfo(binder, _altova_ni_xs, "string", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_string2, _altova_mil_xs_altova_string2, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "preserve", 0)
				}, WhitespaceType.Preserve, Xs.AnySimpleTypeFormatter);
				// time carries a collapse whitespace facet and uses TimeFormatter.
				types[105] = new TypeInfo(binder, _altova_ni_xs, "time", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_time, _altova_mil_xs_altova_time, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0)
				}, WhitespaceType.Collapse, Xs.TimeFormatter);
				// token collapses whitespace and sits on normalizedString. Name, NMTOKEN and
				// language derive from it.
				types[106] = new TypeInfo(binder, _altova_ni_xs, "token", _altova_ti_xs_altova_normalizedString, _altova_mif_xs_altova_token, _altova_mil_xs_altova_token, new FacetInfo[] {
					new FacetInfo(null, "whitespace", "collapse", 0)
				}, WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter);
				// The unsigned chain runs unsignedByte, unsignedShort (110), unsignedInt (108),
				// unsignedLong (109), nonNegativeInteger (99), integer. Each unsigned type adds
				// only a maxInclusive; the only lower bound along that chain is
				// nonNegativeInteger's minInclusive 0.
				types[107] = new TypeInfo(binder, _altova_ni_xs, "unsignedByte", _altova_ti_xs_altova_unsignedShort, _altova_mif_xs_altova_unsignedByte, _altova_mil_xs_altova_unsignedByte, new FacetInfo[] {
					new FacetInfo(null, "maxInclusive", "255", 0)
				}, WhitespaceType.Unknown, Xs.IntegerFormatter);
				// unsignedInt's upper bound 4294967295 is the 32-bit unsigned maximum, and
				// unsignedLong's below is the 64-bit one.
				types[108] = new TypeInfo(binder, _altova_ni_xs, "unsignedInt", _altova_ti_xs_altova_unsignedLong, _altova_mif_xs_altova_unsignedInt, _altova_mil_xs_altova_unsignedInt, new FacetInfo[] {
					new FacetInfo(null, "maxInclusive", "4294967295", 0)
				}, WhitespaceType.Unknown, Xs.IntegerFormatter);
				types[109] = new TypeInfo(binder, _altova_ni_xs, "unsignedLong", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_unsignedLong, _altova_mil_xs_altova_unsignedLong, new FacetInfo[] {
					new FacetInfo(null, "maxInclusive", "18446744073709551615", 0)
				}, WhitespaceType.Unknown, Xs.IntegerFormatter);
				types[110] = new TypeInfo(binder, _altova_ni_xs, "unsignedShort", _altova_ti_xs_altova_unsignedInt, _altova_mif_xs_altova_unsignedShort, _altova_mil_xs_altova_unsignedShort, new FacetInfo[] {
					new FacetInfo(null, "maxInclusive", "65535", 0)
				}, WhitespaceType.Unknown, Xs.IntegerFormatter);
				// Unnamed dateTimeType in the XML Schema namespace: base argument 0, member slice
				// 33, and DateTimeFormatter. Date and AuthorizationDate style members point here
				// and reach dateTime through member 33.
				types[111] = new TypeInfo(binder, _altova_ni_xs, "", 0, _altova_mif_xs_altova_dateTimeType, _altova_mil_xs_altova_dateTimeType, null, WhitespaceType.Unknown, Xs.DateTimeFormatter);
				// Unnamed decimalType: base argument 0, member slice 34, and DecimalFormatter.
				// ConfirmationQuantity, Quantity and Accumulated reach decimal through its member.
				types[112] = new TypeInfo(binder, _altova_ni_xs, "", 0, _altova_mif_xs_altova_decimalType, _altova_mil_xs_altova_decimalType, null, WhitespaceType.Unknown, Xs.DecimalFormatter);
				// Entries must appear in member-index order, because their position is their
				// index: members[0] is UserAuthorization and members[34] is the decimalType
				// wrapper's member. Each entry passes an empty namespace, a name, the owning type
				// index, the member type index, flags, and two count bounds. 1,1 appears on
				// required members, 0,1 on optional ones, and -1 only as the upper bound. The
				// owner index of each entry must match the type whose slice contains that
				// position.
				members = new MemberInfo[] {
					new MemberInfo(binder, "", "UserAuthorization", _altova_ti_altova_Authorization, _altova_ti_altova_User, MemberFlags.None, 1, 1),
					new MemberInfo(binder, "", "AuthorizationDate", _altova_ti_altova_Authorization, _altova_ti_xs_altova_dateTimeType, MemberFlags.None, 1, 1),
					new MemberInfo(binder, "", "UserConfirmation", _altova_ti_altova_Confirmation, _altova_ti_altova_User, MemberFlags.None, 1, 1),
					new MemberInfo(binder, "", "ConfirmationDate", _altova_ti_altova_Confirmation, _altova_ti_xs_altova_dateTimeType, MemberFlags.None, 1, 1),
					new MemberInfo(binder, "", "ConfirmationQuantity", _altova_ti_altova_Confirmation, _altova_ti_xs_altova_decimalType, MemberFlags.None, 1, 1),
					new MemberInfo(binder, "", "ReleaseEvent", _altova_ti_altova_EventConfirmation, _altova_ti_altova_Release_ItemReference, MemberFlags.None, 1, 1),
					new MemberInfo(binder, "", "FirstConfirmation", _altova_ti_altova_EventConfirmation, _altova_ti_altova_Confirmation, MemberFlags.None, 0, 1),
					new MemberInfo(binder, "", "FirstAuthorization", _altova_ti_altova_EventConfirmation, _altova_ti_altova_Authorization, MemberFlags.None, 0, 1),
					new MemberInfo(binder, "", "FinalConfirmation", _altova_ti_altova_EventConfirmation, _altova_ti_altova_Confirmation, MemberFlags.None, 0, 1),
					new MemberInfo(binder, "", "FinalAuthorization", _altova_ti_altova_EventConfirmation, _altova_ti_altova_Authorization, MemberFlags.None, 0, 1),
					new MemberInfo(binder, "", "LogText", _altova_ti_altova_Log, _altova_ti_altova_LogTextType, MemberFlags.None, 0, -1),
					new MemberInfo(binder, "", "Type", _altova_ti_altova_Release_Item, _altova_ti_altova_EventTypeType, MemberFlags.None, 1, 1),
					new MemberInfo(binder, "", "Date", _altova_ti_altova_Release_Item, _altova_ti_xs_altova_dateTimeType, MemberFlags.None, 1, 1),
					new MemberInfo(binder, "", "Quantity", _altova_ti_altova_Release_Item, _altova_ti_xs_altova_decimalType, MemberFlags.None, 1, 1),
					new MemberInfo(binder, "", "Accumulated", _altova_ti_altova_Release_Item, _altova_ti_xs_altova_decimalType, MemberFlags.None, 1, 1),
					new MemberInfo(binder, "", "CompanyNumber", _altova_ti_altova_Release_ItemReference, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
					new MemberInfo(binder, "", "OrderNumber", _altova_ti_altova_Release_ItemReference, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
					new MemberInfo(binder, "", "Item", _altova_ti_altova_Release_ItemReference, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
					new MemberInfo(binder, "", "ReleaseNumber", _altova_ti_altova_Release_ItemReference, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
					new MemberInfo(binder, "", "Release_Item", _altova_ti_altova_Release_ItemReference, _altova_ti_altova_Release_Item, MemberFlags.None, 1, 1),
					new MemberInfo(binder, "", "Log", _altova_ti_altova_Release_ItemReference, _altova_ti_altova_Log, MemberFlags.None, 0, 1),
					new MemberInfo(binder, "", "Message", _altova_ti_altova_Result, _altova_ti_altova_LogMessageType, MemberFlags.None, 1, 1),
					new MemberInfo(binder, "", "FirstName", _altova_ti_altova_User, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
					new MemberInfo(binder, "", "LastName", _altova_ti_altova_User, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
					new MemberInfo(binder, "", "eMail", _altova_ti_altova_User, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
					new MemberInfo(binder, "", "EventReleaseConfirmations", _altova_ti_altova_Release_Confirmation2, _altova_ti_altova_EventReleaseConfirmationsType, MemberFlags.None, 0, 1),
					new MemberInfo(binder, "", "Result", _altova_ti_altova_Release_Confirmation2, _altova_ti_altova_Result, MemberFlags.None, 0, 1),
					new MemberInfo(binder, "", "EventReleaseConfirmation", _altova_ti_altova_EventReleaseConfirmationsType, _altova_ti_altova_EventConfirmation, MemberFlags.None, 1, -1),
					new MemberInfo(binder, "", "Log", _altova_ti_altova_EventReleaseConfirmationsType, _altova_ti_altova_Log, MemberFlags.None, 0, -1),
					new MemberInfo(binder, "", "", _altova_ti_altova_LogTextType, _altova_ti_altova_LogTextType2, MemberFlags.IsAttribute, 1, 1),
					new MemberInfo(binder, "", "", _altova_ti_altova_EventTypeType, _altova_ti_altova_EventType, MemberFlags.IsAttribute, 1, 1),
					new MemberInfo(binder, "", "", _altova_ti_altova_LogMessageType, _altova_ti_altova_LogMessage, MemberFlags.IsAttribute, 1, 1),
					new MemberInfo(binder, "", "", _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 0, -1),
					new MemberInfo(binder, "", "", _altova_ti_xs_altova_dateTimeType, _altova_ti_xs_altova_dateTime, MemberFlags.IsAttribute, 1, 1),
					new MemberInfo(binder, "", "", _altova_ti_xs_altova_decimalType, _altova_ti_xs_altova_decimal2, MemberFlags.IsAttribute, 1, 1)
				};
			}
		}
	}
