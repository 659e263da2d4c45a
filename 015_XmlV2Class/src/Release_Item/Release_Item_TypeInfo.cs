/*
 * Builds the static schema tables for this XML binding: 108 type descriptions split over two
 * namespaces, the 19 member descriptions that give complex and wrapper types their content, and
 * the namespace records that own each range of types. The static constructor first walks two
 * counters to give every type and every member a fixed position, and stores each position in its
 * own static field. Only then does it create the NamespaceInfo, TypeInfo and MemberInfo objects,
 * which read those fields as base-type links, member ranges and owner references. All of these
 * objects share one InfoBinder, and the numbering phase has to finish before any of them is built.
 */
using System;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Release_Item
{
	public partial class Release_Item_TypeInfo
	{
		/// <summary>
		/// Runs once, the first time the class is touched, so the tables are complete before any
		/// static member is read. The steps run in this order: number the local types, number the
		/// XML Schema types, number the members type by type, create the binder and the namespaces,
		/// fill the ti array, publish it as types, and finally build the members array. Moving a
		/// construction step above the numbering it depends on would make that step read unassigned
		/// fields, and C# leaves those at 0.
		/// </summary>
		static Release_Item_TypeInfo()
		{
			// Neither counter resets at a namespace boundary. The value a counter holds when it is
			// copied into a field becomes that entry's position in the final array. So the copy
			// order here must match the order of the literal ti slots and of the MemberInfo
			// entries further down.
			int TypeFragmentIndex, MemberFragmentIndex;
			{
				// target namespace #0 - ""
				_altova_ni = 0;
				// Starting at 0 puts ActorType, the first type numbered, at ti[0].
				TypeFragmentIndex = 0;
				// This start marker and _altova_til, set after the last local type, give
				// namespaces[0] a half-open type range that works out to 0 up to but not including
				// 60.
				_altova_tif = TypeFragmentIndex;
				// type #0 - "ActorType" at _altova_types[0]
				_altova_ti_altova_ActorType = TypeFragmentIndex;
				// Each type copies the counter and then bumps it, so ActorType gets 0, the counter
				// becomes 1 and Agreement gets 1. The ti assignments below use literal slot
				// numbers, not these fields. Inserting a type here therefore also means
				// renumbering every later ti slot by hand, or the fields and the slots drift
				// apart.
				++TypeFragmentIndex;
				// type #1 - "Agreement" at _altova_types[1]
				_altova_ti_altova_Agreement = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #2 - "ChargeType" at _altova_types[2]
				_altova_ti_altova_ChargeType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #3 - "CompanyKind" at _altova_types[3]
				_altova_ti_altova_CompanyKind = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #4 - "CostMethod" at _altova_types[4]
				_altova_ti_altova_CostMethod = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #5 - "CostType" at _altova_types[5]
				_altova_ti_altova_CostType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #6 - "CriteriaPreferential" at _altova_types[6]
				_altova_ti_altova_CriteriaPreferential = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #7 - "DocumentType" at _altova_types[7]
				_altova_ti_altova_DocumentType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #8 - "EventType" at _altova_types[8]
				_altova_ti_altova_EventType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #9 - "FeesTypes" at _altova_types[9]
				_altova_ti_altova_FeesTypes = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #10 - "GoodsDestination" at _altova_types[10]
				_altova_ti_altova_GoodsDestination = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #11 - "IdentifierType" at _altova_types[11]
				_altova_ti_altova_IdentifierType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #12 - "Incoterm" at _altova_types[12]
				_altova_ti_altova_Incoterm = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #13 - "InvoiceAuthorizationStatus" at _altova_types[13]
				_altova_ti_altova_InvoiceAuthorizationStatus = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #14 - "InvoiceStatus" at _altova_types[14]
				_altova_ti_altova_InvoiceStatus = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #15 - "InvoiceType" at _altova_types[15]
				_altova_ti_altova_InvoiceType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #16 - "ItemType" at _altova_types[16]
				_altova_ti_altova_ItemType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #17 - "LocationType" at _altova_types[17]
				_altova_ti_altova_LocationType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #18 - "Log" at _altova_types[18]
				_altova_ti_altova_Log = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #19 - "LogMessage" at _altova_types[19]
				_altova_ti_altova_LogMessage = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #20 - "MeasureType" at _altova_types[20]
				_altova_ti_altova_MeasureType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #21 - "MethodOfValuation" at _altova_types[21]
				_altova_ti_altova_MethodOfValuation = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #22 - "MinimumType" at _altova_types[22]
				_altova_ti_altova_MinimumType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #23 - "NotificationType" at _altova_types[23]
				_altova_ti_altova_NotificationType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #24 - "OperationType" at _altova_types[24]
				_altova_ti_altova_OperationType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #25 - "OrderClassification" at _altova_types[25]
				_altova_ti_altova_OrderClassification = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #26 - "OrderType" at _altova_types[26]
				_altova_ti_altova_OrderType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #27 - "OtherInstances" at _altova_types[27]
				_altova_ti_altova_OtherInstances = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #28 - "OwnType" at _altova_types[28]
				_altova_ti_altova_OwnType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #29 - "PackageUseType" at _altova_types[29]
				_altova_ti_altova_PackageUseType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #30 - "PaymentMethodType" at _altova_types[30]
				_altova_ti_altova_PaymentMethodType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #31 - "PaymentType" at _altova_types[31]
				_altova_ti_altova_PaymentType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #32 - "PedimentoCode" at _altova_types[32]
				_altova_ti_altova_PedimentoCode = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #33 - "PedimentoStatusType" at _altova_types[33]
				_altova_ti_altova_PedimentoStatusType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #34 - "Produce" at _altova_types[34]
				_altova_ti_altova_Produce = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #35 - "ReceptionCondition" at _altova_types[35]
				_altova_ti_altova_ReceptionCondition = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #36 - "RegimenType" at _altova_types[36]
				_altova_ti_altova_RegimenType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #37 - "RelationType" at _altova_types[37]
				_altova_ti_altova_RelationType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #38 - "ReleaseOrderType" at _altova_types[38]
				_altova_ti_altova_ReleaseOrderType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #39 - "Release_Item2" at _altova_types[39]
				_altova_ti_altova_Release_Item2 = TypeFragmentIndex;
				// Position 39 is the type that Release_ItemReference holds under the member name
				// Release_Item. ti[39] is created with the display name Release_Item. The field
				// suffix 2 is what tells it apart from position 55, which is given the same
				// display name.
				++TypeFragmentIndex;
				// type #40 - "Release_ItemReference" at _altova_types[40]
				_altova_ti_altova_Release_ItemReference = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #41 - "Result" at _altova_types[41]
				_altova_ti_altova_Result = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #42 - "RouteType" at _altova_types[42]
				_altova_ti_altova_RouteType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #43 - "ServiceClassification" at _altova_types[43]
				_altova_ti_altova_ServiceClassification = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #44 - "ServiceType" at _altova_types[44]
				_altova_ti_altova_ServiceType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #45 - "TaxesType" at _altova_types[45]
				_altova_ti_altova_TaxesType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #46 - "TradeOperationType" at _altova_types[46]
				_altova_ti_altova_TradeOperationType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #47 - "TransportServiceType" at _altova_types[47]
				_altova_ti_altova_TransportServiceType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #48 - "TransportType" at _altova_types[48]
				_altova_ti_altova_TransportType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #49 - "TransportTypeAnnex" at _altova_types[49]
				_altova_ti_altova_TransportTypeAnnex = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #50 - "TypeEntity" at _altova_types[50]
				_altova_ti_altova_TypeEntity = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #51 - "TypeOfMaterial" at _altova_types[51]
				_altova_ti_altova_TypeOfMaterial = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #52 - "UpdateType" at _altova_types[52]
				_altova_ti_altova_UpdateType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #53 - "UsageType" at _altova_types[53]
				_altova_ti_altova_UsageType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #54 - "VendorType" at _altova_types[54]
				_altova_ti_altova_VendorType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #55 - "Release_Item3" at _altova_types[55]
				_altova_ti_altova_Release_Item3 = TypeFragmentIndex;
				// Position 55 is the second type with the display name Release_Item. Its one
				// member, Result, links it to the Result type at 41.
				++TypeFragmentIndex;
				// type #56 - "LogTextType" at _altova_types[56]
				_altova_ti_altova_LogTextType = TypeFragmentIndex;
				// LogTextType at 56 and LogTextType2 at 57 work as a pair: one nameless member
				// links 56 to 57, and 57 holds the maxLength facet of 50.
				++TypeFragmentIndex;
				// type #57 - "LogTextType2" at _altova_types[57]
				_altova_ti_altova_LogTextType2 = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #58 - "EventTypeType" at _altova_types[58]
				_altova_ti_altova_EventTypeType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #59 - "LogMessageType" at _altova_types[59]
				_altova_ti_altova_LogMessageType = TypeFragmentIndex;
				// After LogMessageType takes 59, the counter reads 60, one past the last local
				// type.
				++TypeFragmentIndex;
				// 60 becomes the exclusive end of namespace 0, so local types occupy slots 0
				// through 59 and nothing else.
				_altova_til = TypeFragmentIndex;
			}
			{
				// target namespace #1 - "http://www.w3.org/2001/XMLSchema"
				_altova_ni_xs = 1;
				// There is no reset here. The XML Schema types continue from 60, so both
				// namespaces share one ti array without overlapping, and _altova_tif_xs ends up
				// equal to _altova_til.
				_altova_tif_xs = TypeFragmentIndex;
				// type #60 - "ENTITIES" at _altova_types[60]
				_altova_ti_xs_altova_ENTITIES = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #61 - "ENTITY" at _altova_types[61]
				_altova_ti_xs_altova_ENTITY = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #62 - "ID" at _altova_types[62]
				_altova_ti_xs_altova_ID = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #63 - "IDREF" at _altova_types[63]
				_altova_ti_xs_altova_IDREF = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #64 - "IDREFS" at _altova_types[64]
				_altova_ti_xs_altova_IDREFS = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #65 - "NCName" at _altova_types[65]
				_altova_ti_xs_altova_NCName = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #66 - "NMTOKEN" at _altova_types[66]
				_altova_ti_xs_altova_NMTOKEN = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #67 - "NMTOKENS" at _altova_types[67]
				_altova_ti_xs_altova_NMTOKENS = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #68 - "NOTATION" at _altova_types[68]
				_altova_ti_xs_altova_NOTATION = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #69 - "Name" at _altova_types[69]
				_altova_ti_xs_altova_Name = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #70 - "QName" at _altova_types[70]
				_altova_ti_xs_altova_QName = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #71 - "anySimpleType" at _altova_types[71]
				_altova_ti_xs_altova_anySimpleType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #72 - "anyType" at _altova_types[72]
				_altova_ti_xs_altova_anyType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #73 - "anyURI" at _altova_types[73]
				_altova_ti_xs_altova_anyURI = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #74 - "base64Binary" at _altova_types[74]
				_altova_ti_xs_altova_base64Binary = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #75 - "boolean" at _altova_types[75]
				_altova_ti_xs_altova_boolean = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #76 - "byte" at _altova_types[76]
				_altova_ti_xs_altova_byte2 = TypeFragmentIndex;
				// The field name carries the suffix 2 while the display name given to ti[76] is
				// plain byte. The same split applies to decimal2, double2, float2, int2, long2,
				// short2 and string2; only the C# field name differs, and the display name passed
				// to TypeInfo stays unsuffixed.
				++TypeFragmentIndex;
				// type #77 - "date" at _altova_types[77]
				_altova_ti_xs_altova_date = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #78 - "dateTime" at _altova_types[78]
				_altova_ti_xs_altova_dateTime = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #79 - "decimal" at _altova_types[79]
				_altova_ti_xs_altova_decimal2 = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #80 - "double" at _altova_types[80]
				_altova_ti_xs_altova_double2 = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #81 - "duration" at _altova_types[81]
				_altova_ti_xs_altova_duration = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #82 - "float" at _altova_types[82]
				_altova_ti_xs_altova_float2 = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #83 - "gDay" at _altova_types[83]
				_altova_ti_xs_altova_gDay = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #84 - "gMonth" at _altova_types[84]
				_altova_ti_xs_altova_gMonth = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #85 - "gMonthDay" at _altova_types[85]
				_altova_ti_xs_altova_gMonthDay = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #86 - "gYear" at _altova_types[86]
				_altova_ti_xs_altova_gYear = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #87 - "gYearMonth" at _altova_types[87]
				_altova_ti_xs_altova_gYearMonth = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #88 - "hexBinary" at _altova_types[88]
				_altova_ti_xs_altova_hexBinary = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #89 - "int" at _altova_types[89]
				_altova_ti_xs_altova_int2 = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #90 - "integer" at _altova_types[90]
				_altova_ti_xs_altova_integer = TypeFragmentIndex;
				// Position 90 is passed as the base-type index of five local enumerations:
				// ActorType, FeesTypes, PaymentMethodType, TaxesType and TransportTypeAnnex. It is
				// also the base of xs long, nonNegativeInteger and nonPositiveInteger, so several
				// chains meet here.
				++TypeFragmentIndex;
				// type #91 - "language" at _altova_types[91]
				_altova_ti_xs_altova_language = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #92 - "long" at _altova_types[92]
				_altova_ti_xs_altova_long2 = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #93 - "negativeInteger" at _altova_types[93]
				_altova_ti_xs_altova_negativeInteger = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #94 - "nonNegativeInteger" at _altova_types[94]
				_altova_ti_xs_altova_nonNegativeInteger = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #95 - "nonPositiveInteger" at _altova_types[95]
				_altova_ti_xs_altova_nonPositiveInteger = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #96 - "normalizedString" at _altova_types[96]
				_altova_ti_xs_altova_normalizedString = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #97 - "positiveInteger" at _altova_types[97]
				_altova_ti_xs_altova_positiveInteger = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #98 - "short" at _altova_types[98]
				_altova_ti_xs_altova_short2 = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #99 - "string" at _altova_types[99]
				_altova_ti_xs_altova_string2 = TypeFragmentIndex;
				// Position 99 is named in several places. It is the base-type index of most local
				// enumerations, of LogTextType2 and of xs normalizedString. It is also the data
				// type of the four attribute members of Release_ItemReference.
				++TypeFragmentIndex;
				// type #100 - "time" at _altova_types[100]
				_altova_ti_xs_altova_time = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #101 - "token" at _altova_types[101]
				_altova_ti_xs_altova_token = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #102 - "unsignedByte" at _altova_types[102]
				_altova_ti_xs_altova_unsignedByte = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #103 - "unsignedInt" at _altova_types[103]
				_altova_ti_xs_altova_unsignedInt = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #104 - "unsignedLong" at _altova_types[104]
				_altova_ti_xs_altova_unsignedLong = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #105 - "unsignedShort" at _altova_types[105]
				_altova_ti_xs_altova_unsignedShort = TypeFragmentIndex;
				++TypeFragmentIndex;
				// type #106 - "dateTimeType" at _altova_types[106]
				_altova_ti_xs_altova_dateTimeType = TypeFragmentIndex;
				// dateTimeType at 106 and decimalType at 107 sit in the XML Schema range. Yet they
				// are the data types of local Release_Item members: Date uses 106, and Quantity
				// and Accumulated use 107.
				++TypeFragmentIndex;
				// type #107 - "decimalType" at _altova_types[107]
				_altova_ti_xs_altova_decimalType = TypeFragmentIndex;
				++TypeFragmentIndex;
				// The end marker becomes 108, the same number written as the length of the ti
				// array below; adding or removing a type must change both.
				_altova_til_xs = TypeFragmentIndex;
			}
			// namespace #0 - "" at _altova_namespaces[0]
			MemberFragmentIndex = 0;
			// #0 - "ActorType"
			_altova_mif_altova_ActorType = MemberFragmentIndex;
			// Members are numbered per type. _altova_mif_ takes the counter before the type's
			// members and _altova_mil_ takes it after. ActorType owns none, so both are 0 and its
			// member range is empty. The same holds for every type that has no bump between its
			// two lines.
			_altova_mil_altova_ActorType = MemberFragmentIndex;
			// #1 - "Agreement"
			_altova_mif_altova_Agreement = MemberFragmentIndex;
			_altova_mil_altova_Agreement = MemberFragmentIndex;
			// #2 - "ChargeType"
			_altova_mif_altova_ChargeType = MemberFragmentIndex;
			_altova_mil_altova_ChargeType = MemberFragmentIndex;
			// #3 - "CompanyKind"
			_altova_mif_altova_CompanyKind = MemberFragmentIndex;
			_altova_mil_altova_CompanyKind = MemberFragmentIndex;
			// #4 - "CostMethod"
			_altova_mif_altova_CostMethod = MemberFragmentIndex;
			_altova_mil_altova_CostMethod = MemberFragmentIndex;
			// #5 - "CostType"
			_altova_mif_altova_CostType = MemberFragmentIndex;
			_altova_mil_altova_CostType = MemberFragmentIndex;
			// #6 - "CriteriaPreferential"
			_altova_mif_altova_CriteriaPreferential = MemberFragmentIndex;
			_altova_mil_altova_CriteriaPreferential = MemberFragmentIndex;
			// #7 - "DocumentType"
			_altova_mif_altova_DocumentType = MemberFragmentIndex;
			_altova_mil_altova_DocumentType = MemberFragmentIndex;
			// #8 - "EventType"
			_altova_mif_altova_EventType = MemberFragmentIndex;
			_altova_mil_altova_EventType = MemberFragmentIndex;
			// #9 - "FeesTypes"
			_altova_mif_altova_FeesTypes = MemberFragmentIndex;
			_altova_mil_altova_FeesTypes = MemberFragmentIndex;
			// #10 - "GoodsDestination"
			_altova_mif_altova_GoodsDestination = MemberFragmentIndex;
			_altova_mil_altova_GoodsDestination = MemberFragmentIndex;
			// #11 - "IdentifierType"
			_altova_mif_altova_IdentifierType = MemberFragmentIndex;
			_altova_mil_altova_IdentifierType = MemberFragmentIndex;
			// #12 - "Incoterm"
			_altova_mif_altova_Incoterm = MemberFragmentIndex;
			_altova_mil_altova_Incoterm = MemberFragmentIndex;
			// #13 - "InvoiceAuthorizationStatus"
			_altova_mif_altova_InvoiceAuthorizationStatus = MemberFragmentIndex;
			_altova_mil_altova_InvoiceAuthorizationStatus = MemberFragmentIndex;
			// #14 - "InvoiceStatus"
			_altova_mif_altova_InvoiceStatus = MemberFragmentIndex;
			_altova_mil_altova_InvoiceStatus = MemberFragmentIndex;
			// #15 - "InvoiceType"
			_altova_mif_altova_InvoiceType = MemberFragmentIndex;
			_altova_mil_altova_InvoiceType = MemberFragmentIndex;
			// #16 - "ItemType"
			_altova_mif_altova_ItemType = MemberFragmentIndex;
			_altova_mil_altova_ItemType = MemberFragmentIndex;
			// #17 - "LocationType"
			_altova_mif_altova_LocationType = MemberFragmentIndex;
			_altova_mil_altova_LocationType = MemberFragmentIndex;
			// #18 - "Log"
			_altova_mif_altova_Log = MemberFragmentIndex;
			// Log's only member, LogText, takes 0, which is the position of the first MemberInfo
			// entry in the members array.
			_altova_mi_altova_Log_altova_LogText = MemberFragmentIndex;
			// Only types that own members bump the counter; this bump moves it from 0 to 1.
			++MemberFragmentIndex;
			// Log therefore spans member range 0 to 1, exactly one slot. Every type that follows,
			// up to Release_Item2, gets 1 for both markers.
			_altova_mil_altova_Log = MemberFragmentIndex;
			// #19 - "LogMessage"
			_altova_mif_altova_LogMessage = MemberFragmentIndex;
			// LogMessage is an enumeration with no members, so both of its markers are 1, the
			// value left by Log.
			_altova_mil_altova_LogMessage = MemberFragmentIndex;
			// #20 - "MeasureType"
			_altova_mif_altova_MeasureType = MemberFragmentIndex;
			_altova_mil_altova_MeasureType = MemberFragmentIndex;
			// #21 - "MethodOfValuation"
			_altova_mif_altova_MethodOfValuation = MemberFragmentIndex;
			_altova_mil_altova_MethodOfValuation = MemberFragmentIndex;
			// #22 - "MinimumType"
			_altova_mif_altova_MinimumType = MemberFragmentIndex;
			_altova_mil_altova_MinimumType = MemberFragmentIndex;
			// #23 - "NotificationType"
			_altova_mif_altova_NotificationType = MemberFragmentIndex;
			_altova_mil_altova_NotificationType = MemberFragmentIndex;
			// #24 - "OperationType"
			_altova_mif_altova_OperationType = MemberFragmentIndex;
			_altova_mil_altova_OperationType = MemberFragmentIndex;
			// #25 - "OrderClassification"
			_altova_mif_altova_OrderClassification = MemberFragmentIndex;
			_altova_mil_altova_OrderClassification = MemberFragmentIndex;
			// #26 - "OrderType"
			_altova_mif_altova_OrderType = MemberFragmentIndex;
			_altova_mil_altova_OrderType = MemberFragmentIndex;
			// #27 - "OtherInstances"
			_altova_mif_altova_OtherInstances = MemberFragmentIndex;
			_altova_mil_altova_OtherInstances = MemberFragmentIndex;
			// #28 - "OwnType"
			_altova_mif_altova_OwnType = MemberFragmentIndex;
			_altova_mil_altova_OwnType = MemberFragmentIndex;
			// #29 - "PackageUseType"
			_altova_mif_altova_PackageUseType = MemberFragmentIndex;
			_altova_mil_altova_PackageUseType = MemberFragmentIndex;
			// #30 - "PaymentMethodType"
			_altova_mif_altova_PaymentMethodType = MemberFragmentIndex;
			_altova_mil_altova_PaymentMethodType = MemberFragmentIndex;
			// #31 - "PaymentType"
			_altova_mif_altova_PaymentType = MemberFragmentIndex;
			_altova_mil_altova_PaymentType = MemberFragmentIndex;
			// #32 - "PedimentoCode"
			_altova_mif_altova_PedimentoCode = MemberFragmentIndex;
			_altova_mil_altova_PedimentoCode = MemberFragmentIndex;
			// #33 - "PedimentoStatusType"
			_altova_mif_altova_PedimentoStatusType = MemberFragmentIndex;
			_altova_mil_altova_PedimentoStatusType = MemberFragmentIndex;
			// #34 - "Produce"
			_altova_mif_altova_Produce = MemberFragmentIndex;
			_altova_mil_altova_Produce = MemberFragmentIndex;
			// #35 - "ReceptionCondition"
			_altova_mif_altova_ReceptionCondition = MemberFragmentIndex;
			_altova_mil_altova_ReceptionCondition = MemberFragmentIndex;
			// #36 - "RegimenType"
			_altova_mif_altova_RegimenType = MemberFragmentIndex;
			_altova_mil_altova_RegimenType = MemberFragmentIndex;
			// #37 - "RelationType"
			_altova_mif_altova_RelationType = MemberFragmentIndex;
			_altova_mil_altova_RelationType = MemberFragmentIndex;
			// #38 - "ReleaseOrderType"
			_altova_mif_altova_ReleaseOrderType = MemberFragmentIndex;
			_altova_mil_altova_ReleaseOrderType = MemberFragmentIndex;
			// #39 - "Release_Item2"
			_altova_mif_altova_Release_Item2 = MemberFragmentIndex;
			// Release_Item2's four members take 1 to 4 in the order Type, Date, Quantity,
			// Accumulated, the same order as their MemberInfo entries. Swapping two of these lines
			// without swapping the matching entries would point each field at the other member.
			_altova_mi_altova_Release_Item2_altova_Type2 = MemberFragmentIndex;
			++MemberFragmentIndex;
			_altova_mi_altova_Release_Item2_altova_Date = MemberFragmentIndex;
			++MemberFragmentIndex;
			_altova_mi_altova_Release_Item2_altova_Quantity = MemberFragmentIndex;
			++MemberFragmentIndex;
			_altova_mi_altova_Release_Item2_altova_Accumulated = MemberFragmentIndex;
			++MemberFragmentIndex;
			// The counter now reads 5, so Release_Item2's member range is 1 to 5.
			_altova_mil_altova_Release_Item2 = MemberFragmentIndex;
			// #40 - "Release_ItemReference"
			_altova_mif_altova_Release_ItemReference = MemberFragmentIndex;
			// Release_ItemReference owns six members, 5 to 10. The first four carry the attribute
			// flag: CompanyNumber, OrderNumber, Item and ReleaseNumber. Release_Item and Log
			// follow, and those two carry MemberFlags.None.
			_altova_mi_altova_Release_ItemReference_altova_CompanyNumber = MemberFragmentIndex;
			++MemberFragmentIndex;
			_altova_mi_altova_Release_ItemReference_altova_OrderNumber = MemberFragmentIndex;
			++MemberFragmentIndex;
			_altova_mi_altova_Release_ItemReference_altova_Item = MemberFragmentIndex;
			++MemberFragmentIndex;
			_altova_mi_altova_Release_ItemReference_altova_ReleaseNumber = MemberFragmentIndex;
			++MemberFragmentIndex;
			// Index 9 is the member whose data type is position 39. The suffix 4 on this field and
			// the suffix 2 on the type field are separate names for the two ends of that one link.
			_altova_mi_altova_Release_ItemReference_altova_Release_Item4 = MemberFragmentIndex;
			++MemberFragmentIndex;
			// Index 10 is the member whose data type is Log at 18, so the Log type appears here as
			// part of a Release_ItemReference's content.
			_altova_mi_altova_Release_ItemReference_altova_Log2 = MemberFragmentIndex;
			++MemberFragmentIndex;
			// 11 closes the six-member range that began at 5, and Result's start marker picks up
			// from this value.
			_altova_mil_altova_Release_ItemReference = MemberFragmentIndex;
			// #41 - "Result"
			_altova_mif_altova_Result = MemberFragmentIndex;
			// Result's Message member takes 11, and the counter moves to 12.
			_altova_mi_altova_Result_altova_Message = MemberFragmentIndex;
			++MemberFragmentIndex;
			_altova_mil_altova_Result = MemberFragmentIndex;
			// #42 - "RouteType"
			_altova_mif_altova_RouteType = MemberFragmentIndex;
			_altova_mil_altova_RouteType = MemberFragmentIndex;
			// #43 - "ServiceClassification"
			_altova_mif_altova_ServiceClassification = MemberFragmentIndex;
			_altova_mil_altova_ServiceClassification = MemberFragmentIndex;
			// #44 - "ServiceType"
			_altova_mif_altova_ServiceType = MemberFragmentIndex;
			_altova_mil_altova_ServiceType = MemberFragmentIndex;
			// #45 - "TaxesType"
			_altova_mif_altova_TaxesType = MemberFragmentIndex;
			_altova_mil_altova_TaxesType = MemberFragmentIndex;
			// #46 - "TradeOperationType"
			_altova_mif_altova_TradeOperationType = MemberFragmentIndex;
			_altova_mil_altova_TradeOperationType = MemberFragmentIndex;
			// #47 - "TransportServiceType"
			_altova_mif_altova_TransportServiceType = MemberFragmentIndex;
			_altova_mil_altova_TransportServiceType = MemberFragmentIndex;
			// #48 - "TransportType"
			_altova_mif_altova_TransportType = MemberFragmentIndex;
			_altova_mil_altova_TransportType = MemberFragmentIndex;
			// #49 - "TransportTypeAnnex"
			_altova_mif_altova_TransportTypeAnnex = MemberFragmentIndex;
			_altova_mil_altova_TransportTypeAnnex = MemberFragmentIndex;
			// #50 - "TypeEntity"
			_altova_mif_altova_TypeEntity = MemberFragmentIndex;
			_altova_mil_altova_TypeEntity = MemberFragmentIndex;
			// #51 - "TypeOfMaterial"
			_altova_mif_altova_TypeOfMaterial = MemberFragmentIndex;
			_altova_mil_altova_TypeOfMaterial = MemberFragmentIndex;
			// #52 - "UpdateType"
			_altova_mif_altova_UpdateType = MemberFragmentIndex;
			_altova_mil_altova_UpdateType = MemberFragmentIndex;
			// #53 - "UsageType"
			_altova_mif_altova_UsageType = MemberFragmentIndex;
			_altova_mil_altova_UsageType = MemberFragmentIndex;
			// #54 - "VendorType"
			_altova_mif_altova_VendorType = MemberFragmentIndex;
			_altova_mil_altova_VendorType = MemberFragmentIndex;
			// #55 - "Release_Item3"
			_altova_mif_altova_Release_Item3 = MemberFragmentIndex;
			// Release_Item3's Result member takes 12, and its MemberInfo links type 55 to type 41.
			_altova_mi_altova_Release_Item3_altova_Result2 = MemberFragmentIndex;
			++MemberFragmentIndex;
			// Markers 12 and 13 bracket that single Result member.
			_altova_mil_altova_Release_Item3 = MemberFragmentIndex;
			// #56 - "LogTextType"
			_altova_mif_altova_LogTextType = MemberFragmentIndex;
			// LogTextType's nameless member takes 13. Its MemberInfo has a blank local name, the
			// attribute flag, and LogTextType2 as its data type.
			_altova_mi_altova_LogTextType_altova_unnamed = MemberFragmentIndex;
			++MemberFragmentIndex;
			_altova_mil_altova_LogTextType = MemberFragmentIndex;
			// #57 - "LogTextType2"
			_altova_mif_altova_LogTextType2 = MemberFragmentIndex;
			// LogTextType2 owns no members, so both markers are 14; it appears only as the data
			// type of member 13.
			_altova_mil_altova_LogTextType2 = MemberFragmentIndex;
			// #58 - "EventTypeType"
			_altova_mif_altova_EventTypeType = MemberFragmentIndex;
			// EventTypeType's nameless member takes 14, and its data type is the EventType
			// enumeration at 8.
			_altova_mi_altova_EventTypeType_altova_unnamed = MemberFragmentIndex;
			++MemberFragmentIndex;
			_altova_mil_altova_EventTypeType = MemberFragmentIndex;
			// #59 - "LogMessageType"
			_altova_mif_altova_LogMessageType = MemberFragmentIndex;
			// LogMessageType's nameless member takes 15, and its data type is the LogMessage
			// enumeration at 19. The counter leaves the local namespace at 16.
			_altova_mi_altova_LogMessageType_altova_unnamed = MemberFragmentIndex;
			++MemberFragmentIndex;
			_altova_mil_altova_LogMessageType = MemberFragmentIndex;
			// namespace #1 - "http://www.w3.org/2001/XMLSchema" at _altova_namespaces[1]
			// #60 - "ENTITIES"
			_altova_mif_xs_altova_ENTITIES = MemberFragmentIndex;
			// The member counter also runs on into the XML Schema namespace, so members stays one
			// flat array. ENTITIES owns no members and gets 16 for both markers, as does every
			// built-in up to anyType.
			_altova_mil_xs_altova_ENTITIES = MemberFragmentIndex;
			// #61 - "ENTITY"
			_altova_mif_xs_altova_ENTITY = MemberFragmentIndex;
			_altova_mil_xs_altova_ENTITY = MemberFragmentIndex;
			// #62 - "ID"
			_altova_mif_xs_altova_ID = MemberFragmentIndex;
			_altova_mil_xs_altova_ID = MemberFragmentIndex;
			// #63 - "IDREF"
			_altova_mif_xs_altova_IDREF = MemberFragmentIndex;
			_altova_mil_xs_altova_IDREF = MemberFragmentIndex;
			// #64 - "IDREFS"
			_altova_mif_xs_altova_IDREFS = MemberFragmentIndex;
			_altova_mil_xs_altova_IDREFS = MemberFragmentIndex;
			// #65 - "NCName"
			_altova_mif_xs_altova_NCName = MemberFragmentIndex;
			_altova_mil_xs_altova_NCName = MemberFragmentIndex;
			// #66 - "NMTOKEN"
			_altova_mif_xs_altova_NMTOKEN = MemberFragmentIndex;
			_altova_mil_xs_altova_NMTOKEN = MemberFragmentIndex;
			// #67 - "NMTOKENS"
			_altova_mif_xs_altova_NMTOKENS = MemberFragmentIndex;
			_altova_mil_xs_altova_NMTOKENS = MemberFragmentIndex;
			// #68 - "NOTATION"
			_altova_mif_xs_altova_NOTATION = MemberFragmentIndex;
			_altova_mil_xs_altova_NOTATION = MemberFragmentIndex;
			// #69 - "Name"
			_altova_mif_xs_altova_Name = MemberFragmentIndex;
			_altova_mil_xs_altova_Name = MemberFragmentIndex;
			// #70 - "QName"
			_altova_mif_xs_altova_QName = MemberFragmentIndex;
			_altova_mil_xs_altova_QName = MemberFragmentIndex;
			// #71 - "anySimpleType"
			_altova_mif_xs_altova_anySimpleType = MemberFragmentIndex;
			_altova_mil_xs_altova_anySimpleType = MemberFragmentIndex;
			// #72 - "anyType"
			_altova_mif_xs_altova_anyType = MemberFragmentIndex;
			// anyType's nameless member takes 16 and has anySimpleType as its data type. Its
			// MemberInfo and Log's LogText are the two entries whose last two arguments are 0 and
			// -1. All the others use 1 and 1, or 0 and 1.
			_altova_mi_xs_altova_anyType_altova_unnamed = MemberFragmentIndex;
			++MemberFragmentIndex;
			// anyType's range is 16 to 17, and the built-ins after it keep 17 until dateTimeType.
			_altova_mil_xs_altova_anyType = MemberFragmentIndex;
			// #73 - "anyURI"
			_altova_mif_xs_altova_anyURI = MemberFragmentIndex;
			_altova_mil_xs_altova_anyURI = MemberFragmentIndex;
			// #74 - "base64Binary"
			_altova_mif_xs_altova_base64Binary = MemberFragmentIndex;
			_altova_mil_xs_altova_base64Binary = MemberFragmentIndex;
			// #75 - "boolean"
			_altova_mif_xs_altova_boolean = MemberFragmentIndex;
			_altova_mil_xs_altova_boolean = MemberFragmentIndex;
			// #76 - "byte"
			_altova_mif_xs_altova_byte2 = MemberFragmentIndex;
			_altova_mil_xs_altova_byte2 = MemberFragmentIndex;
			// #77 - "date"
			_altova_mif_xs_altova_date = MemberFragmentIndex;
			_altova_mil_xs_altova_date = MemberFragmentIndex;
			// #78 - "dateTime"
			_altova_mif_xs_altova_dateTime = MemberFragmentIndex;
			_altova_mil_xs_altova_dateTime = MemberFragmentIndex;
			// #79 - "decimal"
			_altova_mif_xs_altova_decimal2 = MemberFragmentIndex;
			_altova_mil_xs_altova_decimal2 = MemberFragmentIndex;
			// #80 - "double"
			_altova_mif_xs_altova_double2 = MemberFragmentIndex;
			_altova_mil_xs_altova_double2 = MemberFragmentIndex;
			// #81 - "duration"
			_altova_mif_xs_altova_duration = MemberFragmentIndex;
			_altova_mil_xs_altova_duration = MemberFragmentIndex;
			// #82 - "float"
			_altova_mif_xs_altova_float2 = MemberFragmentIndex;
			_altova_mil_xs_altova_float2 = MemberFragmentIndex;
			// #83 - "gDay"
			_altova_mif_xs_altova_gDay = MemberFragmentIndex;
			_altova_mil_xs_altova_gDay = MemberFragmentIndex;
			// #84 - "gMonth"
			_altova_mif_xs_altova_gMonth = MemberFragmentIndex;
			_altova_mil_xs_altova_gMonth = MemberFragmentIndex;
			// #85 - "gMonthDay"
			_altova_mif_xs_altova_gMonthDay = MemberFragmentIndex;
			_altova_mil_xs_altova_gMonthDay = MemberFragmentIndex;
			// #86 - "gYear"
			_altova_mif_xs_altova_gYear = MemberFragmentIndex;
			_altova_mil_xs_altova_gYear = MemberFragmentIndex;
			// #87 - "gYearMonth"
			_altova_mif_xs_altova_gYearMonth = MemberFragmentIndex;
			_altova_mil_xs_altova_gYearMonth = MemberFragmentIndex;
			// #88 - "hexBinary"
			_altova_mif_xs_altova_hexBinary = MemberFragmentIndex;
			_altova_mil_xs_altova_hexBinary = MemberFragmentIndex;
			// #89 - "int"
			_altova_mif_xs_altova_int2 = MemberFragmentIndex;
			_altova_mil_xs_altova_int2 = MemberFragmentIndex;
			// #90 - "integer"
			_altova_mif_xs_altova_integer = MemberFragmentIndex;
			_altova_mil_xs_altova_integer = MemberFragmentIndex;
			// #91 - "language"
			_altova_mif_xs_altova_language = MemberFragmentIndex;
			_altova_mil_xs_altova_language = MemberFragmentIndex;
			// #92 - "long"
			_altova_mif_xs_altova_long2 = MemberFragmentIndex;
			_altova_mil_xs_altova_long2 = MemberFragmentIndex;
			// #93 - "negativeInteger"
			_altova_mif_xs_altova_negativeInteger = MemberFragmentIndex;
			_altova_mil_xs_altova_negativeInteger = MemberFragmentIndex;
			// #94 - "nonNegativeInteger"
			_altova_mif_xs_altova_nonNegativeInteger = MemberFragmentIndex;
			_altova_mil_xs_altova_nonNegativeInteger = MemberFragmentIndex;
			// #95 - "nonPositiveInteger"
			_altova_mif_xs_altova_nonPositiveInteger = MemberFragmentIndex;
			_altova_mil_xs_altova_nonPositiveInteger = MemberFragmentIndex;
			// #96 - "normalizedString"
			_altova_mif_xs_altova_normalizedString = MemberFragmentIndex;
			_altova_mil_xs_altova_normalizedString = MemberFragmentIndex;
			// #97 - "positiveInteger"
			_altova_mif_xs_altova_positiveInteger = MemberFragmentIndex;
			_altova_mil_xs_altova_positiveInteger = MemberFragmentIndex;
			// #98 - "short"
			_altova_mif_xs_altova_short2 = MemberFragmentIndex;
			_altova_mil_xs_altova_short2 = MemberFragmentIndex;
			// #99 - "string"
			_altova_mif_xs_altova_string2 = MemberFragmentIndex;
			_altova_mil_xs_altova_string2 = MemberFragmentIndex;
			// #100 - "time"
			_altova_mif_xs_altova_time = MemberFragmentIndex;
			_altova_mil_xs_altova_time = MemberFragmentIndex;
			// #101 - "token"
			_altova_mif_xs_altova_token = MemberFragmentIndex;
			_altova_mil_xs_altova_token = MemberFragmentIndex;
			// #102 - "unsignedByte"
			_altova_mif_xs_altova_unsignedByte = MemberFragmentIndex;
			_altova_mil_xs_altova_unsignedByte = MemberFragmentIndex;
			// #103 - "unsignedInt"
			_altova_mif_xs_altova_unsignedInt = MemberFragmentIndex;
			_altova_mil_xs_altova_unsignedInt = MemberFragmentIndex;
			// #104 - "unsignedLong"
			_altova_mif_xs_altova_unsignedLong = MemberFragmentIndex;
			_altova_mil_xs_altova_unsignedLong = MemberFragmentIndex;
			// #105 - "unsignedShort"
			_altova_mif_xs_altova_unsignedShort = MemberFragmentIndex;
			_altova_mil_xs_altova_unsignedShort = MemberFragmentIndex;
			// #106 - "dateTimeType"
			_altova_mif_xs_altova_dateTimeType = MemberFragmentIndex;
			// dateTimeType's nameless member takes 17, and its data type is xs dateTime at 78. A
			// Release_Item Date therefore resolves from type 39 to member 2, to type 106, to
			// member 17, to type 78.
			_altova_mi_xs_altova_dateTimeType_altova_unnamed = MemberFragmentIndex;
			++MemberFragmentIndex;
			_altova_mil_xs_altova_dateTimeType = MemberFragmentIndex;
			// #107 - "decimalType"
			_altova_mif_xs_altova_decimalType = MemberFragmentIndex;
			// decimalType's nameless member takes 18, and its data type is xs decimal at 79.
			// Quantity (member 3) and Accumulated (member 4) both reach it through type 107.
			_altova_mi_xs_altova_decimalType_altova_unnamed = MemberFragmentIndex;
			++MemberFragmentIndex;
			// The counter finishes at 19, equal to the number of MemberInfo entries built at the
			// end. A member field whose value is off by one would resolve to its neighbour without
			// any error.
			_altova_mil_xs_altova_decimalType = MemberFragmentIndex;

			// One InfoBinder is shared by every namespace, type and member object. It is created
			// first because each of their constructors takes it as the first argument.
			binder = new InfoBinder();
			// The array has two slots, matching _altova_ni = 0 and _altova_ni_xs = 1. Each
			// TypeInfo passes one of those numbers to name its namespace by position.
			namespaces = new Altova.TypeInfo.NamespaceInfo[2];
			// Namespace 0 gets the type range _altova_tif to _altova_til, which is 0 to 60, so
			// ti[0] through ti[59] belong to it.
			namespaces[0] = new Altova.TypeInfo.NamespaceInfo(binder, "", "", _altova_tif, _altova_til);
			// The XML Schema namespace, with prefix xs, gets 60 to 108. That range covers the
			// built-in types plus the two wrappers at 106 and 107.
			namespaces[1] = new Altova.TypeInfo.NamespaceInfo(binder, "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs);
			// The length is a literal 108 that has to equal _altova_til_xs. If it were smaller, a
			// later ti assignment would throw IndexOutOfRangeException; if larger, the extra slots
			// would stay null in types.
			Altova.TypeInfo.TypeInfo[] ti = new Altova.TypeInfo.TypeInfo[108];
			{
				// types
				// target namespace #0 - ""
				ti[0] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ActorType", _altova_ti_xs_altova_integer, _altova_mif_altova_ActorType, _altova_mil_altova_ActorType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "1", 0),
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "2", 0),
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "3", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
				// The TypeInfo arguments are, in order: binder, namespace position, display name,
				// base-type position, the two member markers, facets, whitespace kind and
				// formatter. Agreement is a string enumeration of thirteen values; each facet
				// carries facetCheck_string_enumeration, the value text and 0 as its numeric
				// argument. ActorType in ti[0] above is integer-based instead, so its three facets
				// carry null and it uses DecimalFormatter.
				ti[1] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Agreement", _altova_ti_xs_altova_string2, _altova_mif_altova_Agreement, _altova_mil_altova_Agreement, new Altova.TypeInfo.FacetInfo[] {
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
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NONE", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// ChargeType has twenty values, all three characters long. AIR is also listed by
				// TransportType at 48, but each TypeInfo holds its own facet array, so editing one
				// list leaves the other unchanged.
				ti[2] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ChargeType", _altova_ti_xs_altova_string2, _altova_mif_altova_ChargeType, _altova_mil_altova_ChargeType, new Altova.TypeInfo.FacetInfo[] {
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
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FCR", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Four values on base xs string. Like the other local enumerations, it passes
				// WhitespaceType.Unknown, whereas the xs string entry it derives from passes
				// Preserve.
				ti[3] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "CompanyKind", _altova_ti_xs_altova_string2, _altova_mif_altova_CompanyKind, _altova_mil_altova_CompanyKind, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PRODUCER", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SERVICES", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER_PRODUCER", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Two values, NC and NO, under the string checker with AnySimpleTypeFormatter.
				ti[4] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "CostMethod", _altova_ti_xs_altova_string2, _altova_mif_altova_CostMethod, _altova_mil_altova_CostMethod, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NC", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Two values, PER and FLAT, set up the same way as CostMethod above.
				ti[5] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "CostType", _altova_ti_xs_altova_string2, _altova_mif_altova_CostType, _altova_mil_altova_CostType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PER", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FLAT", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Seven single-letter values, A through G, on base xs string.
				ti[6] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "CriteriaPreferential", _altova_ti_xs_altova_string2, _altova_mif_altova_CriteriaPreferential, _altova_mil_altova_CriteriaPreferential, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "A", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "B", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "D", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "F", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "G", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// DocumentType opens with a length facet made of facetCheck_string_length, the
				// text 3 and the number 3, so the numeric argument repeats the limit in parsed
				// form. Sixteen enumeration facets follow, each with 0 as its number.
				ti[7] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "DocumentType", _altova_ti_xs_altova_string2, _altova_mif_altova_DocumentType, _altova_mil_altova_DocumentType, new Altova.TypeInfo.FacetInfo[] {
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
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SER", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Three values. This is the data type of EventTypeType's nameless member (14),
				// which is how the Type member of the Release_Item type at 39 gets its allowed
				// values.
				ti[8] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "EventType", _altova_ti_xs_altova_string2, _altova_mif_altova_EventType, _altova_mil_altova_EventType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAILY", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEEKLY", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MONTHLY", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Twenty values on base xs integer. Integer enumerations here carry null where
				// string enumerations carry a checker, and they are formatted through
				// DecimalFormatter.
				ti[9] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "FeesTypes", _altova_ti_xs_altova_integer, _altova_mif_altova_FeesTypes, _altova_mil_altova_FeesTypes, new Altova.TypeInfo.FacetInfo[] {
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
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "50", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
				// The nine values are digits, yet GoodsDestination derives from xs string. So they
				// sit under the string checker with AnySimpleTypeFormatter, rather than the
				// null-checker and DecimalFormatter setup of FeesTypes above.
				ti[10] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "GoodsDestination", _altova_ti_xs_altova_string2, _altova_mif_altova_GoodsDestination, _altova_mil_altova_GoodsDestination, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "1", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "2", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "3", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "5", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "6", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "7", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "8", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "9", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "10", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// The longest list here: 146 enumeration facets on base xs string. Every value is
				// two characters except the last, MID, which has three.
				ti[11] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "IdentifierType", _altova_ti_xs_altova_string2, _altova_mif_altova_IdentifierType, _altova_mil_altova_IdentifierType, new Altova.TypeInfo.FacetInfo[] {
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
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MID", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Nineteen three-character values on base xs string, each with the string checker.
				ti[12] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Incoterm", _altova_ti_xs_altova_string2, _altova_mif_altova_Incoterm, _altova_mil_altova_Incoterm, new Altova.TypeInfo.FacetInfo[] {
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
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PPD", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Three values under the string checker with AnySimpleTypeFormatter.
				ti[13] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "InvoiceAuthorizationStatus", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceAuthorizationStatus, _altova_mil_altova_InvoiceAuthorizationStatus, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AUTHORIZED", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REJECTED", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PENDING", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Three values. CLOSED is also in OrderType at 26, but it is held in a separate
				// facet array.
				ti[14] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "InvoiceStatus", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceStatus, _altova_mil_altova_InvoiceStatus, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ACTIVE", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CANCELED", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Eight values, several of them joined by underscores, on base xs string.
				ti[15] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "InvoiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceType, _altova_mil_altova_InvoiceType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INVOICE", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SCM_INVOICE", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DEBIT_MEMO", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CREDIT_MEMO", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PROFORMA", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PARTIAL_DELIVERY", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VIRTUAL_TRANSFERENCE", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REWORK", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Two single-letter values, P and M. OrderClassification at 25 also lists M, in
				// its own array.
				ti[16] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ItemType", _altova_ti_xs_altova_string2, _altova_mif_altova_ItemType, _altova_mil_altova_ItemType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// LocationType leads with a length facet of 3, like DocumentType. Each of its nine
				// listed values has three characters, so any of them meets both the length and the
				// enumeration facets.
				ti[17] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "LocationType", _altova_ti_xs_altova_string2, _altova_mif_altova_LocationType, _altova_mil_altova_LocationType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "3", 3),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FOR", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COM", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WDC", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CBW", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MIX", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TCL", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLI", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUP", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUS", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Log uses the eight-argument constructor: base anyType (72), null facets and no
				// formatter. Its content is member range 0 to 1, the LogText member.
				ti[18] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Log", _altova_ti_xs_altova_anyType, _altova_mif_altova_Log, _altova_mil_altova_Log, null, Altova.TypeInfo.WhitespaceType.Unknown);
				// Four values, two of which contain inner spaces. This enumeration is the data
				// type of LogMessageType's nameless member (15), and so it supplies the values for
				// Result's Message.
				ti[19] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "LogMessage", _altova_ti_xs_altova_string2, _altova_mif_altova_LogMessage, _altova_mil_altova_LogMessage, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ERROR", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OK", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "USER PASSWORD NOT AUTHORIZED", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "XML NOT VALID", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Ten values. All four values of UsageType at 53 also appear here, though the two
				// types keep separate facet arrays.
				ti[20] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "MeasureType", _altova_ti_xs_altova_string2, _altova_mif_altova_MeasureType, _altova_mil_altova_MeasureType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VOLUME", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHERS", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LENGTH", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TIME", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CAPACITY", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SURFACE", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Seven values of two to four characters on base xs string.
				ti[21] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "MethodOfValuation", _altova_ti_xs_altova_string2, _altova_mif_altova_MethodOfValuation, _altova_mil_altova_MethodOfValuation, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TVS", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CV", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TV", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TVI", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UPVS", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RV", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LR", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Two values, UM and COST, under the string checker.
				ti[22] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "MinimumType", _altova_ti_xs_altova_string2, _altova_mif_altova_MinimumType, _altova_mil_altova_MinimumType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UM", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COST", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Four values. EXCEPTION and TRANSACTION are also listed by UpdateType at 52.
				ti[23] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "NotificationType", _altova_ti_xs_altova_string2, _altova_mif_altova_NotificationType, _altova_mil_altova_NotificationType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INVITATION", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MESSAGE", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Five values of one or two characters on base xs string.
				ti[24] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "OperationType", _altova_ti_xs_altova_string2, _altova_mif_altova_OperationType, _altova_mil_altova_OperationType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "I", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VN", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CN", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CU", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Two single-letter values, M and S.
				ti[25] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "OrderClassification", _altova_ti_xs_altova_string2, _altova_mif_altova_OrderClassification, _altova_mil_altova_OrderClassification, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "S", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Two values, OPEN and CLOSED.
				ti[26] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "OrderType", _altova_ti_xs_altova_string2, _altova_mif_altova_OrderType, _altova_mil_altova_OrderType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OPEN", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Five values. N/A contains a slash and is stored in the facet exactly as written.
				ti[27] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "OtherInstances", _altova_ti_xs_altova_string2, _altova_mif_altova_OtherInstances, _altova_mil_altova_OtherInstances, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ACU", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DMI", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FGM", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IM", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "N/A", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Two values, OWN and THIRD_PARTIES.
				ti[28] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "OwnType", _altova_ti_xs_altova_string2, _altova_mif_altova_OwnType, _altova_mil_altova_OwnType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OWN", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "THIRD_PARTIES", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Two values, REUSABLE and DISPOSABLE.
				ti[29] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PackageUseType", _altova_ti_xs_altova_string2, _altova_mif_altova_PackageUseType, _altova_mil_altova_PackageUseType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REUSABLE", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISPOSABLE", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Eighteen integer values between 0 and 20 on base xs integer, with null checkers
				// and DecimalFormatter like FeesTypes.
				ti[30] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PaymentMethodType", _altova_ti_xs_altova_integer, _altova_mif_altova_PaymentMethodType, _altova_mil_altova_PaymentMethodType, new Altova.TypeInfo.FacetInfo[] {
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
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "20", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
				// A length facet of 1 (text 1, number 1) comes before two one-letter values, P and
				// C, so each listed value meets the length facet.
				ti[31] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PaymentType", _altova_ti_xs_altova_string2, _altova_mif_altova_PaymentType, _altova_mil_altova_PaymentType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "1", 1),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Seventy-seven two-character values on base xs string. Several also occur in
				// IdentifierType, and each type keeps its own facet array.
				ti[32] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PedimentoCode", _altova_ti_xs_altova_string2, _altova_mif_altova_PedimentoCode, _altova_mil_altova_PedimentoCode, new Altova.TypeInfo.FacetInfo[] {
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
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RT", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Unlike the other integer enumerations, this one derives from xs int (89) rather
				// than xs integer and formats with IntegerFormatter. Its two values are listed as
				// 1 then 0.
				ti[33] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PedimentoStatusType", _altova_ti_xs_altova_int2, _altova_mif_altova_PedimentoStatusType, _altova_mil_altova_PedimentoStatusType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "1", 0),
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "0", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
				// Four values, three of which contain parentheses, on base xs string.
				ti[34] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Produce", _altova_ti_xs_altova_string2, _altova_mif_altova_Produce, _altova_mil_altova_Produce, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO(1)", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO(2)", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO(3)", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "YES", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Two values, GOOD and BAD.
				ti[35] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ReceptionCondition", _altova_ti_xs_altova_string2, _altova_mif_altova_ReceptionCondition, _altova_mil_altova_ReceptionCondition, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "GOOD", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BAD", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Ten three-character values on base xs string.
				ti[36] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "RegimenType", _altova_ti_xs_altova_string2, _altova_mif_altova_RegimenType, _altova_mil_altova_RegimenType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IMD", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXD", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ITR", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ITE", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ETR", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ETE", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DFI", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RFE", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRA", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RFS", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Two values, CLIENT and SUPPLIER. SUPPLIER also appears in TypeEntity at 50.
				ti[37] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "RelationType", _altova_ti_xs_altova_string2, _altova_mif_altova_RelationType, _altova_mil_altova_RelationType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLIENT", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Three values under the string checker.
				ti[38] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ReleaseOrderType", _altova_ti_xs_altova_string2, _altova_mif_altova_ReleaseOrderType, _altova_mil_altova_ReleaseOrderType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PURCHASE", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SALES", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RESHIPMENT", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// The first Release_Item type: base anyType, member range 1 to 5, no facets and no
				// formatter. Its members are Type (through EventTypeType), Date (through
				// dateTimeType), and Quantity and Accumulated (both through decimalType).
				ti[39] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Release_Item", _altova_ti_xs_altova_anyType, _altova_mif_altova_Release_Item2, _altova_mil_altova_Release_Item2, null, Altova.TypeInfo.WhitespaceType.Unknown);
				// Base anyType with member range 5 to 11: four string attributes, then the
				// Release_Item and Log members. Reading an instance therefore goes from 40 to
				// member 9 to type 39, and from 40 to member 10 to type 18.
				ti[40] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Release_ItemReference", _altova_ti_xs_altova_anyType, _altova_mif_altova_Release_ItemReference, _altova_mil_altova_Release_ItemReference, null, Altova.TypeInfo.WhitespaceType.Unknown);
				// Result holds member range 11 to 12, the single Message member, which is typed
				// LogMessageType at 59.
				ti[41] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Result", _altova_ti_xs_altova_anyType, _altova_mif_altova_Result, _altova_mil_altova_Result, null, Altova.TypeInfo.WhitespaceType.Unknown);
				// Six values of three or four characters on base xs string.
				ti[42] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "RouteType", _altova_ti_xs_altova_string2, _altova_mif_altova_RouteType, _altova_mil_altova_RouteType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTD", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTPO", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTPD", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PTP", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "POTD", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PDTD", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Three values. OTHER is also listed by ServiceType just below.
				ti[43] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ServiceClassification", _altova_ti_xs_altova_string2, _altova_mif_altova_ServiceClassification, _altova_mil_altova_ServiceClassification, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TAXES", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FEES", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Six values on base xs string, with the string checker.
				ti[44] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ServiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_ServiceType, _altova_mil_altova_ServiceType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSPORT", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "STORAGE", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FINANCIAL", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Eight integer values, 1 through 8, on base xs integer with DecimalFormatter.
				// TransportTypeAnnex at 49 lists the same eight numbers in a separate array.
				ti[45] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TaxesType", _altova_ti_xs_altova_integer, _altova_mif_altova_TaxesType, _altova_mil_altova_TaxesType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "1", 0),
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "2", 0),
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "3", 0),
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "4", 0),
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "5", 0),
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "6", 0),
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "7", 0),
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "8", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
				// Two mixed-case values, Imp and Exp, stored exactly as written.
				ti[46] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TradeOperationType", _altova_ti_xs_altova_string2, _altova_mif_altova_TradeOperationType, _altova_mil_altova_TradeOperationType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Imp", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Exp", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// A length facet of 3 and eight three-character enumeration facets, on base xs
				// string.
				ti[47] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TransportServiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_TransportServiceType, _altova_mil_altova_TransportServiceType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "3", 3),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COA", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COB", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REG", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IAT", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FLA", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IMP", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Thirteen values, two of them joined by underscores.
				ti[48] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TransportType", _altova_ti_xs_altova_string2, _altova_mif_altova_TransportType, _altova_mil_altova_TransportType, new Altova.TypeInfo.FacetInfo[] {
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
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UNDECLARED", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Eight integer values, 1 through 8, set up like TaxesType.
				ti[49] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TransportTypeAnnex", _altova_ti_xs_altova_integer, _altova_mif_altova_TransportTypeAnnex, _altova_mil_altova_TransportTypeAnnex, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "1", 0),
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "2", 0),
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "3", 0),
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "4", 0),
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "5", 0),
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "6", 0),
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "7", 0),
					new Altova.TypeInfo.FacetInfo(null, "enumeration", "8", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
				// Eight values. SUPPLIER_CARRIER is a single value of its own, separate from
				// SUPPLIER and CARRIER, which are also listed.
				ti[50] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TypeEntity", _altova_ti_xs_altova_string2, _altova_mif_altova_TypeEntity, _altova_mil_altova_TypeEntity, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS_BROKER", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WAREHOUSE", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMER", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COMPANY", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CARRIER", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER_CARRIER", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Six four-letter values on base xs string.
				ti[51] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TypeOfMaterial", _altova_ti_xs_altova_string2, _altova_mif_altova_TypeOfMaterial, _altova_mil_altova_TypeOfMaterial, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FERT", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "HALB", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZERS", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZFHM", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZHIB", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZROH", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Four values. EXCEPTION and TRANSACTION are shared with NotificationType at 23.
				ti[52] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "UpdateType", _altova_ti_xs_altova_string2, _altova_mif_altova_UpdateType, _altova_mil_altova_UpdateType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COWORKERS", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BUSINESS_NETWORK", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Four values, each also found in MeasureType at 20.
				ti[53] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "UsageType", _altova_ti_xs_altova_string2, _altova_mif_altova_UsageType, _altova_mil_altova_UsageType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Two values, National and International, in mixed case.
				ti[54] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "VendorType", _altova_ti_xs_altova_string2, _altova_mif_altova_VendorType, _altova_mil_altova_VendorType, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "National", 0),
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "International", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// The second Release_Item type passes literal 0 in the base-type slot instead of a
				// named index. It holds member range 12 to 13, the Result member, and has no
				// formatter.
				ti[55] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Release_Item", 0, _altova_mif_altova_Release_Item3, _altova_mil_altova_Release_Item3, null, Altova.TypeInfo.WhitespaceType.Unknown);
				// Blank display name, literal 0 as base, member range 13 to 14, and
				// AnySimpleTypeFormatter. Code reaches it through _altova_ti_altova_LogTextType,
				// which Log's LogText member uses as its data type.
				ti[56] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_LogTextType, _altova_mil_altova_LogTextType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// The value type behind LogText: xs string base with a single maxLength facet
				// carrying the text 50 and the number 50. It has no members.
				ti[57] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_LogTextType2, _altova_mil_altova_LogTextType2, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Set up like ti[56]: blank name, literal 0 as base, and member range 14 to 15,
				// whose member has EventType as its data type.
				ti[58] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_EventTypeType, _altova_mil_altova_EventTypeType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Also like ti[56], with member range 15 to 16, whose member has LogMessage as its
				// data type.
				ti[59] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_LogMessageType, _altova_mil_altova_LogMessageType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			}

			{
				// types
				// target namespace #1 - "http://www.w3.org/2001/XMLSchema"
				ti[60] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ENTITIES", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_ENTITIES, _altova_mil_xs_altova_ENTITIES, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// ti[60] ENTITIES above combines a collapse whitespace facet with minLength 1 and
				// passes WhitespaceType.Collapse to match. ENTITY, ID and IDREF here all take
				// NCName (65) as base, with no facets of their own.
				ti[61] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ENTITY", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ENTITY, _altova_mil_xs_altova_ENTITY, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				ti[62] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ID", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ID, _altova_mil_xs_altova_ID, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// IDREF is the third NCName-based type. IDREFS below is its counterpart on
				// anySimpleType, with collapse and minLength.
				ti[63] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "IDREF", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_IDREF, _altova_mil_xs_altova_IDREF, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Same facet pair as ENTITIES: whitespace collapse, then minLength with the text 1
				// and the number 1.
				ti[64] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "IDREFS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_IDREFS, _altova_mil_xs_altova_IDREFS, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// The pattern uses XML Schema regex syntax: a name-start character other than a
				// colon, followed by name characters other than a colon. ID, IDREF and ENTITY name
				// this entry as their base.
				ti[65] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NCName", _altova_ti_xs_altova_Name, _altova_mif_xs_altova_NCName, _altova_mil_xs_altova_NCName, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\i-[:]][\\c-[:]]*", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// NMTOKEN derives from token (101), so it falls under token's collapse rule. It
				// adds a pattern of one or more name characters.
				ti[66] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NMTOKEN", _altova_ti_xs_altova_token, _altova_mif_xs_altova_NMTOKEN, _altova_mil_xs_altova_NMTOKEN, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// NMTOKENS, on anySimpleType, lists collapse, minLength 1 and the one-or-more
				// name-character pattern that NMTOKEN uses.
				ti[67] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NMTOKENS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NMTOKENS, _altova_mil_xs_altova_NMTOKENS, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1),
					new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0),
					new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// NOTATION, and QName below, derive from anySimpleType with collapse as their only
				// facet.
				ti[68] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NOTATION", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NOTATION, _altova_mil_xs_altova_NOTATION, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Name derives from token and adds a pattern of one name-start character followed
				// by any number of name characters. NCName at 65 narrows it further by excluding
				// the colon.
				ti[69] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "Name", _altova_ti_xs_altova_token, _altova_mif_xs_altova_Name, _altova_mil_xs_altova_Name, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "pattern", "\\i\\c*", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				ti[70] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "QName", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_QName, _altova_mil_xs_altova_QName, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// anySimpleType is the root of the simple chain: literal 0 in the base slot, no
				// facets, whitespace Unknown, and AnySimpleTypeFormatter.
				ti[71] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "anySimpleType", 0, _altova_mif_xs_altova_anySimpleType, _altova_mil_xs_altova_anySimpleType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// anyType also passes literal 0 as base. It owns member range 16 to 17, whose
				// nameless attribute member is typed anySimpleType. Log, the Release_Item type at
				// 39, Release_ItemReference and Result all name 72 as their base.
				ti[72] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "anyType", 0, _altova_mif_xs_altova_anyType, _altova_mil_xs_altova_anyType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// anyURI, like most primitive entries here, pairs a collapse facet with
				// WhitespaceType.Collapse and AnySimpleTypeFormatter.
				ti[73] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "anyURI", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_anyURI, _altova_mil_xs_altova_anyURI, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// base64Binary uses AnySimpleTypeFormatter, while hexBinary at 88 has its own
				// HexBinaryFormatter.
				ti[74] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "base64Binary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_base64Binary, _altova_mil_xs_altova_base64Binary, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// boolean has collapse and AnySimpleTypeFormatter, with no value-space facets.
				ti[75] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "boolean", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_boolean, _altova_mil_xs_altova_boolean, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// byte holds the range -128 to 127 as minInclusive and maxInclusive text. Its base
				// chain runs byte 76, short 98, int 89, long 92, integer 90, decimal 79,
				// anySimpleType 71, with each step named by the base argument.
				ti[76] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "byte", _altova_ti_xs_altova_short2, _altova_mif_xs_altova_byte2, _altova_mil_xs_altova_byte2, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-128", 0),
					new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "127", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
				// date, dateTime below and time at 100 each get their own formatter
				// (DateFormatter, DateTimeFormatter, TimeFormatter) on top of the collapse rule.
				ti[77] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "date", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_date, _altova_mil_xs_altova_date, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DateFormatter);
				// dateTime is the data type reached through dateTimeType's member 17, so
				// Release_Item Date values resolve to this entry.
				ti[78] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "dateTime", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_dateTime, _altova_mil_xs_altova_dateTime, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DateTimeFormatter);
				// decimal is the base of integer. Through member 18 it is also the data type
				// behind decimalType, so Quantity and Accumulated values resolve here.
				ti[79] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "decimal", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_decimal2, _altova_mil_xs_altova_decimal2, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter);
				// double and float below share DoubleFormatter.
				ti[80] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "double", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_double2, _altova_mil_xs_altova_double2, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter);
				// duration gets DurationFormatter together with collapse.
				ti[81] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "duration", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_duration, _altova_mil_xs_altova_duration, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DurationFormatter);
				// float has the same setup as double; the two differ only by name and member
				// markers.
				ti[82] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "float", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_float2, _altova_mil_xs_altova_float2, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter);
				// Each of gDay, gMonth, gMonthDay, gYear and gYearMonth has a formatter of the
				// same name, all with collapse.
				ti[83] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gDay, _altova_mil_xs_altova_gDay, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GDayFormatter);
				ti[84] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonth, _altova_mil_xs_altova_gMonth, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GMonthFormatter);
				ti[85] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gMonthDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonthDay, _altova_mil_xs_altova_gMonthDay, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GMonthDayFormatter);
				ti[86] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gYear", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYear, _altova_mil_xs_altova_gYear, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GYearFormatter);
				ti[87] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gYearMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYearMonth, _altova_mil_xs_altova_gYearMonth, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GYearMonthFormatter);
				// hexBinary pairs collapse with HexBinaryFormatter.
				ti[88] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "hexBinary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_hexBinary, _altova_mil_xs_altova_hexBinary, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.HexBinaryFormatter);
				// The int bounds -2147483648 and 2147483647 are the 32-bit signed limits, written
				// as text. Its base is long at 92, and PedimentoStatusType names this entry as its
				// base.
				ti[89] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "int", _altova_ti_xs_altova_long2, _altova_mif_xs_altova_int2, _altova_mil_xs_altova_int2, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-2147483648", 0),
					new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "2147483647", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
				// integer carries fractionDigits 0 and a pattern of an optional sign followed by
				// digits. For example, +42 and -7 fit the pattern while 4.2 does not. It is given
				// DecimalFormatter, like decimal.
				ti[90] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "integer", _altova_ti_xs_altova_decimal2, _altova_mif_xs_altova_integer, _altova_mil_xs_altova_integer, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0),
					new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
				// The language pattern is one to eight letters, then any number of hyphen-led
				// groups of one to eight letters or digits, so en and en-US both match.
				ti[91] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "language", _altova_ti_xs_altova_token, _altova_mif_xs_altova_language, _altova_mil_xs_altova_language, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "pattern", "[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// long holds the 64-bit signed limits as text and is based on integer.
				ti[92] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "long", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_long2, _altova_mil_xs_altova_long2, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-9223372036854775808", 0),
					new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "9223372036854775807", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
				// negativeInteger narrows nonPositiveInteger (95) with maxInclusive -1.
				ti[93] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "negativeInteger", _altova_ti_xs_altova_nonPositiveInteger, _altova_mif_xs_altova_negativeInteger, _altova_mil_xs_altova_negativeInteger, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "-1", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
				// nonNegativeInteger sets minInclusive 0 on integer and is the base of
				// positiveInteger and unsignedLong.
				ti[94] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "nonNegativeInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonNegativeInteger, _altova_mil_xs_altova_nonNegativeInteger, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "minInclusive", "0", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
				// nonPositiveInteger sets maxInclusive 0 on integer and is the base of
				// negativeInteger.
				ti[95] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "nonPositiveInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonPositiveInteger, _altova_mil_xs_altova_nonPositiveInteger, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "0", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
				// normalizedString derives from string and uses replace; it is the only entry here
				// with WhitespaceType.Replace.
				ti[96] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "normalizedString", _altova_ti_xs_altova_string2, _altova_mif_xs_altova_normalizedString, _altova_mil_xs_altova_normalizedString, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "replace", 0) }, Altova.TypeInfo.WhitespaceType.Replace, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// positiveInteger adds minInclusive 1 to nonNegativeInteger.
				ti[97] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "positiveInteger", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_positiveInteger, _altova_mil_xs_altova_positiveInteger, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "minInclusive", "1", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
				// short holds -32768 to 32767, is based on int, and is the base of byte.
				ti[98] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "short", _altova_ti_xs_altova_int2, _altova_mif_xs_altova_short2, _altova_mil_xs_altova_short2, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-32768", 0),
					new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "32767", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
				// string is the only entry with Preserve in both its whitespace facet and its
				// whitespace argument. It is the base that most local enumerations name.
				ti[99] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "string", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_string2, _altova_mil_xs_altova_string2, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// time uses TimeFormatter together with collapse.
				ti[100] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "time", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_time, _altova_mil_xs_altova_time, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.TimeFormatter);
				// token moves from replace, the rule of its base normalizedString, to collapse.
				// NMTOKEN, Name and language derive from it.
				ti[101] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "token", _altova_ti_xs_altova_normalizedString, _altova_mif_xs_altova_token, _altova_mil_xs_altova_token, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// unsignedByte narrows unsignedShort (105) with maxInclusive 255 and formats with
				// IntegerFormatter.
				ti[102] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedByte", _altova_ti_xs_altova_unsignedShort, _altova_mif_xs_altova_unsignedByte, _altova_mil_xs_altova_unsignedByte, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "255", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
				// unsignedInt narrows unsignedLong (104) with maxInclusive 4294967295, the 32-bit
				// unsigned limit.
				ti[103] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedInt", _altova_ti_xs_altova_unsignedLong, _altova_mif_xs_altova_unsignedInt, _altova_mil_xs_altova_unsignedInt, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "4294967295", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
				// unsignedLong narrows nonNegativeInteger with maxInclusive 18446744073709551615,
				// the 64-bit unsigned limit. The bound is held only as text; the numeric argument
				// is 0, as for the other range facets.
				ti[104] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedLong", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_unsignedLong, _altova_mil_xs_altova_unsignedLong, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "18446744073709551615", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
				// unsignedShort narrows unsignedInt with maxInclusive 65535. The unsigned chain
				// runs 102, 105, 103, 104, then nonNegativeInteger 94 and integer 90.
				ti[105] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedShort", _altova_ti_xs_altova_unsignedInt, _altova_mif_xs_altova_unsignedShort, _altova_mil_xs_altova_unsignedShort, new Altova.TypeInfo.FacetInfo[] {
					new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "65535", 0) }, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
				// The dateTime wrapper: blank name, literal 0 as base, member range 17 to 18, and
				// DateTimeFormatter.
				ti[106] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "", 0, _altova_mif_xs_altova_dateTimeType, _altova_mil_xs_altova_dateTimeType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DateTimeFormatter);
				// The decimal wrapper: blank name, literal 0 as base, member range 18 to 19, and
				// DecimalFormatter.
				ti[107] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "", 0, _altova_mif_xs_altova_decimalType, _altova_mil_xs_altova_decimalType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
			}
			// types is published only after all 108 slots are filled. The members array that
			// follows must list its entries in exactly the order the member fields were numbered:
			// 0 LogText, 1 to 4 Release_Item, 5 to 10 Release_ItemReference, 11 Message, 12
			// Result, then the six nameless attribute members at 13 to 18. Each MemberInfo names
			// its owner type and its data type through the type fields; for instance, Message has
			// owner 41 and data type 59.
			types = ti;

			{
				// members
				// target namespace #0 - ""
				members = new Altova.TypeInfo.MemberInfo[] {
					// Typemap #0 - "Log"
					new Altova.TypeInfo.MemberInfo(binder, "", "LogText", _altova_ti_altova_Log, _altova_ti_altova_LogTextType, Altova.TypeInfo.MemberFlags.None, 0, -1),
					// Typemap #1 - "Release_Item2"
					new Altova.TypeInfo.MemberInfo(binder, "", "Type", _altova_ti_altova_Release_Item2, _altova_ti_altova_EventTypeType, Altova.TypeInfo.MemberFlags.None, 1, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "Date", _altova_ti_altova_Release_Item2, _altova_ti_xs_altova_dateTimeType, Altova.TypeInfo.MemberFlags.None, 1, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "Quantity", _altova_ti_altova_Release_Item2, _altova_ti_xs_altova_decimalType, Altova.TypeInfo.MemberFlags.None, 1, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "Accumulated", _altova_ti_altova_Release_Item2, _altova_ti_xs_altova_decimalType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					// Typemap #2 - "Release_ItemReference"
					new Altova.TypeInfo.MemberInfo(binder, "", "CompanyNumber", _altova_ti_altova_Release_ItemReference, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "OrderNumber", _altova_ti_altova_Release_ItemReference, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "Item", _altova_ti_altova_Release_ItemReference, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "ReleaseNumber", _altova_ti_altova_Release_ItemReference, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "Release_Item", _altova_ti_altova_Release_ItemReference, _altova_ti_altova_Release_Item2, Altova.TypeInfo.MemberFlags.None, 1, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "Log", _altova_ti_altova_Release_ItemReference, _altova_ti_altova_Log, Altova.TypeInfo.MemberFlags.None, 0, 1),
					// Typemap #3 - "Result"
					new Altova.TypeInfo.MemberInfo(binder, "", "Message", _altova_ti_altova_Result, _altova_ti_altova_LogMessageType, Altova.TypeInfo.MemberFlags.None, 1, 1),
					// Typemap #4 - "Release_Item3"
					new Altova.TypeInfo.MemberInfo(binder, "", "Result", _altova_ti_altova_Release_Item3, _altova_ti_altova_Result, Altova.TypeInfo.MemberFlags.None, 0, 1),
					// Typemap #5 - "LogTextType"
					new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_LogTextType, _altova_ti_altova_LogTextType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
					// Typemap #6 - "EventTypeType"
					new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_EventTypeType, _altova_ti_altova_EventType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
					// Typemap #7 - "LogMessageType"
					new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_LogMessageType, _altova_ti_altova_LogMessage, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
					// Typemap #8 - "anyType"
					new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anySimpleType, Altova.TypeInfo.MemberFlags.IsAttribute, 0, -1),
					// Typemap #9 - "dateTimeType"
					new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_dateTimeType, _altova_ti_xs_altova_dateTime, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
					// Typemap #10 - "decimalType"
					new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_decimalType, _altova_ti_xs_altova_decimal2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				};
			}

		}
	}
}
