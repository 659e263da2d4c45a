/*
 * Builds, once, the static schema model this class exposes for the transaction message: two
 * namespaces, 136 type slots and 154 member slots, all linked to one another by integer indices
 * rather than object references. The static constructor first works out every index as a running
 * offset, then creates one shared InfoBinder, then fills the namespaces, types and members arrays.
 * The position of each array entry must equal the index computed for it. A type descriptor points
 * at its base type by index and at its own members as a half-open range into the members array. A
 * member descriptor points back at its owning type and at its value type by index, so a change to
 * one list has to be mirrored in the others.
 */
using System;
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Transaction
{
	#region Forward declarations
	#endregion

	#region Schema Component Model: Message Type Declaration and Message Element Declaration

	public partial class Transaction_TypeInfo
	{
		/// <summary>
		/// C# runs this static constructor once, before the class is first used, so every index
		/// field and array below is in place before any other code can read them. The assignments
		/// run strictly top to bottom. A static int field read before its own assignment still
		/// holds its default 0 and raises no error, so moving a block out of order silently gives
		/// wrong ranges. For example, building the types array before the _altova_mif_ and
		/// _altova_mil_ fields are set would hand every type the empty member range [0, 0).
		/// </summary>
		static Transaction_TypeInfo()
		{
			// Namespace index 0 stands for the empty namespace. Every descriptor for the schema's
			// own types, from AttachedDocument through LOCODEDestinationType2, passes this value.
			// It is also the position of the first NamespaceInfo in the namespaces array built
			// further down, and that pairing is what lets an index reach its namespace entry.
			_altova_ni = 0;
			// The XML Schema built-in namespace takes the next index, 0 + 1 = 1, which matches the
			// second NamespaceInfo entry. Every built-in descriptor from ENTITIES through the
			// empty-named dateType wrapper passes this value, so the two groups of types differ
			// only by this index and their slot ranges.
			_altova_ni_xs = _altova_ni + 1;

			// Own type indices start at 0, so each _altova_ti_ field below equals its offset and
			// also its position in the types array. Inserting a type anywhere in this list shifts
			// every later index, including all built-in indices. Those are derived from
			// _altova_til, so they move with it once that offset is raised.
			_altova_tif = 0;
			// AttachedDocument takes index 0, the first types entry. Milestone's repeated File
			// member names it as its value type. Its six members occupy slots [0, 6), the first
			// run in the members array.
			_altova_ti_altova_AttachedDocument = _altova_tif + 0;
			// CargoRelease is index 1. It is a complex type based on anyType that owns no members,
			// because its member range computed below is empty. It still needs its own slot here,
			// since Transaction's CargoRelease member refers to it by this index.
			_altova_ti_altova_CargoRelease = _altova_tif + 1;
			// ChargeType, index 2, is the first of the string enumerations. Its base is string
			// (123), and its permitted values are the enumeration facets listed in its types
			// entry. It owns no members.
			_altova_ti_altova_ChargeType = _altova_tif + 2;
			// Company is index 3. The anonymous CompanyType2 (67) names it as its base type, and
			// Transaction's required Company member uses it as its value type. Its members
			// CompanyNumber and TAXID sit at slots 6 and 7.
			_altova_ti_altova_Company = _altova_tif + 3;
			_altova_ti_altova_CompanyKind = _altova_tif + 4;
			_altova_ti_altova_CostType = _altova_tif + 5;
			// DocumentType is index 6. Its types entry combines a length facet of 3 with an
			// enumeration list. Two other entries refer to it: the DocumentTypeType wrapper (68)
			// through one empty-named member, and DocumentType2's TypeDocument attribute.
			_altova_ti_altova_DocumentType = _altova_tif + 6;
			// EventMilestone is index 7. It owns slots [8, 10): the AdvancedPercentage attribute
			// and a Document element whose upper bound is -1. Transaction's EventMilestone member,
			// also with upper bound -1, points at this index.
			_altova_ti_altova_EventMilestone = _altova_tif + 7;
			_altova_ti_altova_EventType = _altova_tif + 8;
			_altova_ti_altova_ImportExportForm = _altova_tif + 9;
			// Incoterm is index 10, a string enumeration. IncotermType (76) wraps it through a
			// single empty-named member. PurchaseInvoice's and PurchaseOrder's members named
			// INCOTERM use that wrapper, not this index.
			_altova_ti_altova_Incoterm = _altova_tif + 10;
			_altova_ti_altova_InvoiceAuthorizationStatus = _altova_tif + 11;
			_altova_ti_altova_InvoiceStatus = _altova_tif + 12;
			_altova_ti_altova_InvoiceType = _altova_tif + 13;
			_altova_ti_altova_ItemType = _altova_tif + 14;
			// LocationType is index 15. Like DocumentType, its entry carries a length facet of 3
			// before its enumeration facets. DocumentType2's required LocationType attribute
			// points here.
			_altova_ti_altova_LocationType = _altova_tif + 15;
			// Log is index 16, owning the single slot 10, LogText. MilestonesType's Log member,
			// with bounds 0 and -1, uses this index as its value type.
			_altova_ti_altova_Log = _altova_tif + 16;
			// LogMessage is index 17, a string enumeration. Result's required Message member
			// reaches it only indirectly, through the LogMessageType wrapper (77).
			_altova_ti_altova_LogMessage = _altova_tif + 17;
			_altova_ti_altova_MeasureType = _altova_tif + 18;
			_altova_ti_altova_MethodOfValuation = _altova_tif + 19;
			// Milestone is index 20. It owns the largest element run in this part of the list,
			// slots [11, 26). MilestonesType's Milestone member, with bounds 1 and -1, points
			// here.
			_altova_ti_altova_Milestone = _altova_tif + 20;
			_altova_ti_altova_MinimumType = _altova_tif + 21;
			_altova_ti_altova_NotificationType = _altova_tif + 22;
			_altova_ti_altova_OperationType = _altova_tif + 23;
			_altova_ti_altova_OrderClassification = _altova_tif + 24;
			_altova_ti_altova_OrderType = _altova_tif + 25;
			_altova_ti_altova_OwnType = _altova_tif + 26;
			_altova_ti_altova_PackageUseType = _altova_tif + 27;
			// PaymentType is index 28. Its entry pairs a length facet of 1 with two one-character
			// enumeration values, so both facets constrain the same string.
			_altova_ti_altova_PaymentType = _altova_tif + 28;
			// PurchaseInvoice is index 29, owning slots [26, 40). Transaction's optional
			// PurchaseInvoice member uses it as its value type.
			_altova_ti_altova_PurchaseInvoice = _altova_tif + 29;
			_altova_ti_altova_PurchaseInvoiceItem = _altova_tif + 30;
			// PurchaseOrder is index 31, owning slots [43, 52). Its PurchaseOrderDetail member at
			// slot 51 points at PurchaseOrderItem (32), so an element name and its type name need
			// not match.
			_altova_ti_altova_PurchaseOrder = _altova_tif + 31;
			_altova_ti_altova_PurchaseOrderItem = _altova_tif + 32;
			_altova_ti_altova_ReceptionCondition = _altova_tif + 33;
			_altova_ti_altova_RelationType = _altova_tif + 34;
			// ReleaseOrder is index 35, owning slots [55, 68). The last of those slots points at
			// ReleaseOrderEvent (36).
			_altova_ti_altova_ReleaseOrder = _altova_tif + 35;
			_altova_ti_altova_ReleaseOrderEvent = _altova_tif + 36;
			_altova_ti_altova_ReleaseOrderType = _altova_tif + 37;
			// Result is index 38. It owns one member, slot 74, and Transaction3's optional Result
			// member points back at this index.
			_altova_ti_altova_Result = _altova_tif + 38;
			_altova_ti_altova_RouteType = _altova_tif + 39;
			_altova_ti_altova_ServiceClassification = _altova_tif + 40;
			_altova_ti_altova_ServiceType = _altova_tif + 41;
			// Transaction2 is index 42. Its types entry is named "Transaction" and owns the 13
			// slots [75, 88). TransactionsType's Transaction member, with bounds 1 and -1, points
			// here, so this is the repeated inner transaction record.
			_altova_ti_altova_Transaction2 = _altova_tif + 42;
			// TransportDocument is index 43, owning the 17 optional members in slots [88, 105). It
			// is the value type of Transaction's TransportDocument member.
			_altova_ti_altova_TransportDocument = _altova_tif + 43;
			_altova_ti_altova_TransportServiceType = _altova_tif + 44;
			// TransportType is index 45, a string enumeration. TransportTypeType (78) wraps it.
			// DocumentType2's attribute named "Type" also names this index directly as its value
			// type.
			_altova_ti_altova_TransportType = _altova_tif + 45;
			_altova_ti_altova_TypeEntity = _altova_tif + 46;
			_altova_ti_altova_TypeOfMaterial = _altova_tif + 47;
			_altova_ti_altova_UpdateType = _altova_tif + 48;
			_altova_ti_altova_UsageType = _altova_tif + 49;
			// User is index 50. Its three members, slots [105, 108), are all required attributes.
			// Milestone's required User element points here.
			_altova_ti_altova_User = _altova_tif + 50;
			_altova_ti_altova_VendorType = _altova_tif + 51;
			// WMS (52) and YMS (53) are complex types based on anyType with empty member ranges at
			// slot 108. Transaction refers to them through its optional YMS and WMS members.
			_altova_ti_altova_WMS = _altova_tif + 52;
			_altova_ti_altova_YMS = _altova_tif + 53;
			// Transaction3 is index 54, a second types entry that is also named "Transaction".
			// Because the two share a local name, they can be told apart only by index. This one
			// owns the four optional members [108, 112): Document, Milestones, Result and
			// Transactions.
			_altova_ti_altova_Transaction3 = _altova_tif + 54;
			// From DocumentType2, index 55, up to index 83, every types entry is created with an
			// empty name, so the index and not a name identifies them. DocumentType2 is the value
			// type of both Transaction3's Document and EventMilestone's repeated Document.
			_altova_ti_altova_DocumentType2 = _altova_tif + 55;
			_altova_ti_altova_StateType = _altova_tif + 56;
			// StateType through StatusType, indices 56 to 63, are empty-named simple types. Each
			// is based on string (123), except CreationDateType (60), which is based on dateTime
			// (102) and uses DateTimeFormatter. None has members. DocumentType2's attributes point
			// at them.
			_altova_ti_altova_CityType = _altova_tif + 57;
			_altova_ti_altova_CompanyType = _altova_tif + 58;
			_altova_ti_altova_CountryType = _altova_tif + 59;
			_altova_ti_altova_CreationDateType = _altova_tif + 60;
			_altova_ti_altova_DescriptionType = _altova_tif + 61;
			_altova_ti_altova_eMailType = _altova_tif + 62;
			_altova_ti_altova_StatusType = _altova_tif + 63;
			_altova_ti_altova_MilestonesType = _altova_tif + 64;
			// TransactionsType is index 65, owning slots [131, 133). Those are the repeated
			// Transaction member and the single required Companies member.
			_altova_ti_altova_TransactionsType = _altova_tif + 65;
			_altova_ti_altova_CompaniesType = _altova_tif + 66;
			// CompanyType2 is index 67. It is the only own type whose base is another own type,
			// Company (3). Its member run [134, 137) repeats CompanyNumber and TAXID and adds
			// SupplierNumber, each as a separate member slot.
			_altova_ti_altova_CompanyType2 = _altova_tif + 67;
			// DocumentTypeType is index 68. Its single empty-named member, slot 137, points at
			// DocumentType (6), so the length and enumeration facets of DocumentType govern its
			// value.
			_altova_ti_altova_DocumentTypeType = _altova_tif + 68;
			// AdvancedPercentageType is index 69. It is based on decimal (103) and formatted with
			// DecimalFormatter, and it has no members. EventMilestone's required
			// AdvancedPercentage attribute uses it.
			_altova_ti_altova_AdvancedPercentageType = _altova_tif + 69;
			// LogTextType (70) and LogTextType2 (71) work as a pair. The first owns one
			// empty-named member, slot 138, that points at the second. The second is a string
			// limited by a maxLength facet of 50.
			_altova_ti_altova_LogTextType = _altova_tif + 70;
			_altova_ti_altova_LogTextType2 = _altova_tif + 71;
			// MilestoneCodeType (72) points through slot 139 at MilestoneCodeType2 (73). That is a
			// string with minLength 1 and maxLength 10, so an empty code or one of 11 characters
			// breaks the facets.
			_altova_ti_altova_MilestoneCodeType = _altova_tif + 72;
			_altova_ti_altova_MilestoneCodeType2 = _altova_tif + 73;
			// LOCODEType (74) points through slot 140 at LOCODEType2 (75), a string whose length
			// facet requires exactly 5 characters.
			_altova_ti_altova_LOCODEType = _altova_tif + 74;
			_altova_ti_altova_LOCODEType2 = _altova_tif + 75;
			// IncotermType (76), LogMessageType (77), TransportTypeType (78) and OperationTypeType
			// (79) are single-member wrappers. Their members sit at slots 141 to 144 and point at
			// the enumerations Incoterm (10), LogMessage (17), TransportType (45) and
			// OperationType (23).
			_altova_ti_altova_IncotermType = _altova_tif + 76;
			_altova_ti_altova_LogMessageType = _altova_tif + 77;
			_altova_ti_altova_TransportTypeType = _altova_tif + 78;
			_altova_ti_altova_OperationTypeType = _altova_tif + 79;
			// The LOCODE origin and destination pairs, indices 80 to 83, repeat the LOCODEType
			// pattern. Each wrapper owns one slot (145 or 146) that points at a string with a
			// length-5 facet.
			_altova_ti_altova_LOCODEOriginType = _altova_tif + 80;
			_altova_ti_altova_LOCODEOriginType2 = _altova_tif + 81;
			_altova_ti_altova_LOCODEDestinationType = _altova_tif + 82;
			_altova_ti_altova_LOCODEDestinationType2 = _altova_tif + 83;
			// _altova_til = 0 + 84 = 84, one past the last own type. It serves as the exclusive
			// end of the first namespace's type range and as the start of the built-in types.
			// Adding an own type above without raising this offset would make two fields share one
			// index.
			_altova_til = _altova_tif + 84;

			// Built-in types continue from 84, so both groups share one index space and one types
			// array. For example, ENTITIES = 84 + 0 = 84 and NCName = 84 + 5 = 89.
			_altova_tif_xs = _altova_til;
			// ENTITIES (84), IDREFS (88) and NMTOKENS (91) are based on anySimpleType (95). Their
			// entries carry a collapse whitespace facet and a minLength facet of 1.
			_altova_ti_xs_altova_ENTITIES = _altova_tif_xs + 0;
			_altova_ti_xs_altova_ENTITY = _altova_tif_xs + 1;
			_altova_ti_xs_altova_ID = _altova_tif_xs + 2;
			_altova_ti_xs_altova_IDREF = _altova_tif_xs + 3;
			_altova_ti_xs_altova_IDREFS = _altova_tif_xs + 4;
			// NCName is 89. ENTITY (85), ID (86) and IDREF (87) all name it as their base. NCName
			// itself derives from Name (93), which derives from token (125).
			_altova_ti_xs_altova_NCName = _altova_tif_xs + 5;
			_altova_ti_xs_altova_NMTOKEN = _altova_tif_xs + 6;
			_altova_ti_xs_altova_NMTOKENS = _altova_tif_xs + 7;
			_altova_ti_xs_altova_NOTATION = _altova_tif_xs + 8;
			_altova_ti_xs_altova_Name = _altova_tif_xs + 9;
			_altova_ti_xs_altova_QName = _altova_tif_xs + 10;
			// anySimpleType is 84 + 11 = 95. Its entry passes the literal 0 in the base position.
			// Most built-in simple types, such as string, date, dateTime and decimal, name 95 as
			// their base.
			_altova_ti_xs_altova_anySimpleType = _altova_tif_xs + 11;
			// anyType is 84 + 12 = 96. Most of the schema's complex types name this index as their
			// base, for example AttachedDocument, Company, Milestone, both Transaction entries'
			// relatives, MilestonesType and CompaniesType. Its own entry owns one empty-named
			// member, slot 147, whose value type is anySimpleType, with bounds 0 and -1.
			_altova_ti_xs_altova_anyType = _altova_tif_xs + 12;
			_altova_ti_xs_altova_anyURI = _altova_tif_xs + 13;
			_altova_ti_xs_altova_base64Binary = _altova_tif_xs + 14;
			_altova_ti_xs_altova_boolean = _altova_tif_xs + 15;
			// The byte2 field (100) indexes the entry named "byte". Its base chain runs through
			// the indices byte → short → int → long → integer → decimal → anySimpleType, that is
			// 100 → 122 → 113 → 116 → 114 → 103 → 95. Bases are resolved by index, so an entry may
			// point at a later array position, as byte does at short.
			_altova_ti_xs_altova_byte2 = _altova_tif_xs + 16;
			_altova_ti_xs_altova_date = _altova_tif_xs + 17;
			// dateTime is 102. Its entry collapses whitespace and uses DateTimeFormatter. The
			// anonymous CreationDateType (60) and the dateTimeType wrapper (134) both build on it.
			_altova_ti_xs_altova_dateTime = _altova_tif_xs + 18;
			// decimal2 (103) indexes the entry named "decimal", formatted with DecimalFormatter.
			// integer (114) narrows it with a fractionDigits facet of 0 and a pattern that allows
			// an optional sign followed by digits.
			_altova_ti_xs_altova_decimal2 = _altova_tif_xs + 19;
			_altova_ti_xs_altova_double2 = _altova_tif_xs + 20;
			_altova_ti_xs_altova_duration = _altova_tif_xs + 21;
			// float2 (106) indexes "float". It shares DoubleFormatter with double (104).
			// DocumentType2's GeoLocationLongitude and GeoLocationLatitude attributes use it
			// directly, while Milestone's GeoLatitude and GeoLongitude elements go through the
			// floatType wrapper (132).
			_altova_ti_xs_altova_float2 = _altova_tif_xs + 22;
			_altova_ti_xs_altova_gDay = _altova_tif_xs + 23;
			_altova_ti_xs_altova_gMonth = _altova_tif_xs + 24;
			_altova_ti_xs_altova_gMonthDay = _altova_tif_xs + 25;
			_altova_ti_xs_altova_gYear = _altova_tif_xs + 26;
			_altova_ti_xs_altova_gYearMonth = _altova_tif_xs + 27;
			_altova_ti_xs_altova_hexBinary = _altova_tif_xs + 28;
			// int2 (113) indexes "int". Its entry bounds values between minInclusive -2147483648
			// and maxInclusive 2147483647, the range of a 32-bit signed integer, and it derives
			// from long (116).
			_altova_ti_xs_altova_int2 = _altova_tif_xs + 29;
			_altova_ti_xs_altova_integer = _altova_tif_xs + 30;
			_altova_ti_xs_altova_language = _altova_tif_xs + 31;
			_altova_ti_xs_altova_long2 = _altova_tif_xs + 32;
			_altova_ti_xs_altova_negativeInteger = _altova_tif_xs + 33;
			// nonNegativeInteger (118) has a minInclusive facet of 0. positiveInteger (121) raises
			// that minimum to 1, and unsignedLong (128) also derives from it.
			_altova_ti_xs_altova_nonNegativeInteger = _altova_tif_xs + 34;
			// nonPositiveInteger (119) has a maxInclusive facet of 0. negativeInteger (117)
			// derives from it and lowers the maximum to -1.
			_altova_ti_xs_altova_nonPositiveInteger = _altova_tif_xs + 35;
			// normalizedString (120) derives from string (123) with whitespace set to Replace.
			// token (125) derives from it with Collapse, so each step down the chain tightens
			// whitespace handling.
			_altova_ti_xs_altova_normalizedString = _altova_tif_xs + 36;
			_altova_ti_xs_altova_positiveInteger = _altova_tif_xs + 37;
			_altova_ti_xs_altova_short2 = _altova_tif_xs + 38;
			// string2 (123) indexes the entry named "string", whose whitespace mode is Preserve.
			// Every own string enumeration and string-length type names it as its base, so they
			// inherit Preserve. Their entries pass WhitespaceType.Unknown themselves.
			_altova_ti_xs_altova_string2 = _altova_tif_xs + 39;
			_altova_ti_xs_altova_time = _altova_tif_xs + 40;
			_altova_ti_xs_altova_token = _altova_tif_xs + 41;
			// unsignedByte (126) sits at the bottom of the unsigned chain unsignedByte →
			// unsignedShort → unsignedInt → unsignedLong → nonNegativeInteger, that is 126 → 129 →
			// 127 → 128 → 118. Each step's maxInclusive facet widens: 255, 65535, 4294967295,
			// 18446744073709551615.
			_altova_ti_xs_altova_unsignedByte = _altova_tif_xs + 42;
			_altova_ti_xs_altova_unsignedInt = _altova_tif_xs + 43;
			_altova_ti_xs_altova_unsignedLong = _altova_tif_xs + 44;
			_altova_ti_xs_altova_unsignedShort = _altova_tif_xs + 45;
			// stringType (130) is the first of six empty-named built-in wrappers running from 130
			// to 135. Each owns one empty-named member pointing at a primitive: string,
			// base64Binary, float, boolean, dateTime or date. Own element members such as
			// Milestone's URL or PurchaseOrder's Buyer use these wrappers rather than the
			// primitive index.
			_altova_ti_xs_altova_stringType = _altova_tif_xs + 46;
			// base64BinaryType (131) is used by AttachedDocument's required DocumentFile member.
			// Its single slot, 149, points at base64Binary (98).
			_altova_ti_xs_altova_base64BinaryType = _altova_tif_xs + 47;
			_altova_ti_xs_altova_floatType = _altova_tif_xs + 48;
			// booleanType (133) wraps boolean (99) through slot 151. Element members such as
			// Milestone's Exception and PurchaseInvoice's Active use the wrapper, while
			// DocumentType2's Exception attribute uses boolean (99) directly.
			_altova_ti_xs_altova_booleanType = _altova_tif_xs + 49;
			_altova_ti_xs_altova_dateTimeType = _altova_tif_xs + 50;
			_altova_ti_xs_altova_dateType = _altova_tif_xs + 51;
			// _altova_til_xs = 84 + 52 = 136. It is the exclusive end of the built-in range and
			// the total number of type slots, so the types array has to list exactly this many
			// entries, in the same order as the index assignments above.
			_altova_til_xs = _altova_tif_xs + 52;

			// Member slots start at 0 and each type claims one contiguous run, recorded as a first
			// index (_altova_mif_) and an exclusive last index (_altova_mil_). AttachedDocument
			// comes first, with six members in slots 0 to 5.
			_altova_mif_altova_AttachedDocument = 0;
			// Slot 0, FileName, is the first members entry. It is flagged IsAttribute, typed
			// string (123) and bounded 1 and 1, while the other five AttachedDocument members are
			// elements.
			_altova_mi_altova_AttachedDocument_altova_FileName = _altova_mif_altova_AttachedDocument + 0;
			_altova_mi_altova_AttachedDocument_altova_DocumentFile = _altova_mif_altova_AttachedDocument + 1;
			// The field named DocumentType3 is slot 2. Its members entry has the local name
			// "DocumentType" and value type DocumentTypeType (68), not DocumentType (6), so the
			// wrapper's facets come from its own empty-named member.
			_altova_mi_altova_AttachedDocument_altova_DocumentType3 = _altova_mif_altova_AttachedDocument + 2;
			_altova_mi_altova_AttachedDocument_altova_Description = _altova_mif_altova_AttachedDocument + 3;
			_altova_mi_altova_AttachedDocument_altova_DocumentNumber = _altova_mif_altova_AttachedDocument + 4;
			_altova_mi_altova_AttachedDocument_altova_DocumentFileExt = _altova_mif_altova_AttachedDocument + 5;
			// The last index is exclusive: 0 + 6 = 6. The next type's first index is set from it,
			// so the runs tile the members array with no gaps or overlaps. Each TypeInfo receives
			// this [first, last) pair.
			_altova_mil_altova_AttachedDocument = _altova_mif_altova_AttachedDocument + 6;

			// CargoRelease gets the empty range [6, 6) because adding 0 leaves the start
			// unchanged. Types with no members, including every enumeration, still pass the
			// running position on so that later ranges stay aligned.
			_altova_mif_altova_CargoRelease = _altova_mil_altova_AttachedDocument;
			_altova_mil_altova_CargoRelease = _altova_mif_altova_CargoRelease + 0;

			_altova_mif_altova_ChargeType = _altova_mil_altova_CargoRelease;
			_altova_mil_altova_ChargeType = _altova_mif_altova_ChargeType + 0;

			// Company begins at 6. CompanyNumber at slot 6 is required, with bounds 1 and 1, and
			// TAXID at slot 7 is optional, with bounds 0 and 1. Its range ends at 8.
			_altova_mif_altova_Company = _altova_mil_altova_ChargeType;
			_altova_mi_altova_Company_altova_CompanyNumber = _altova_mif_altova_Company + 0;
			_altova_mi_altova_Company_altova_TAXID = _altova_mif_altova_Company + 1;
			_altova_mil_altova_Company = _altova_mif_altova_Company + 2;

			_altova_mif_altova_CompanyKind = _altova_mil_altova_Company;
			_altova_mil_altova_CompanyKind = _altova_mif_altova_CompanyKind + 0;

			_altova_mif_altova_CostType = _altova_mil_altova_CompanyKind;
			_altova_mil_altova_CostType = _altova_mif_altova_CostType + 0;

			// DocumentType, like the other enumerations between Company and EventMilestone, keeps
			// the position at 8, because its rules live in facets rather than members.
			_altova_mif_altova_DocumentType = _altova_mil_altova_CostType;
			_altova_mil_altova_DocumentType = _altova_mif_altova_DocumentType + 0;

			// EventMilestone runs over [8, 10). Slot 8 is the required AdvancedPercentage
			// attribute and slot 9 is the Document element with bounds 1 and -1.
			_altova_mif_altova_EventMilestone = _altova_mil_altova_DocumentType;
			_altova_mi_altova_EventMilestone_altova_AdvancedPercentage = _altova_mif_altova_EventMilestone + 0;
			_altova_mi_altova_EventMilestone_altova_Document = _altova_mif_altova_EventMilestone + 1;
			_altova_mil_altova_EventMilestone = _altova_mif_altova_EventMilestone + 2;

			_altova_mif_altova_EventType = _altova_mil_altova_EventMilestone;
			_altova_mil_altova_EventType = _altova_mif_altova_EventType + 0;

			_altova_mif_altova_ImportExportForm = _altova_mil_altova_EventType;
			_altova_mil_altova_ImportExportForm = _altova_mif_altova_ImportExportForm + 0;

			_altova_mif_altova_Incoterm = _altova_mil_altova_ImportExportForm;
			_altova_mil_altova_Incoterm = _altova_mif_altova_Incoterm + 0;

			_altova_mif_altova_InvoiceAuthorizationStatus = _altova_mil_altova_Incoterm;
			_altova_mil_altova_InvoiceAuthorizationStatus = _altova_mif_altova_InvoiceAuthorizationStatus + 0;

			_altova_mif_altova_InvoiceStatus = _altova_mil_altova_InvoiceAuthorizationStatus;
			_altova_mil_altova_InvoiceStatus = _altova_mif_altova_InvoiceStatus + 0;

			_altova_mif_altova_InvoiceType = _altova_mil_altova_InvoiceStatus;
			_altova_mil_altova_InvoiceType = _altova_mif_altova_InvoiceType + 0;

			_altova_mif_altova_ItemType = _altova_mil_altova_InvoiceType;
			_altova_mil_altova_ItemType = _altova_mif_altova_ItemType + 0;

			_altova_mif_altova_LocationType = _altova_mil_altova_ItemType;
			_altova_mil_altova_LocationType = _altova_mif_altova_LocationType + 0;

			// Log runs over [10, 11). Its only member, LogText, has bounds 0 and -1 and points at
			// LogTextType (70).
			_altova_mif_altova_Log = _altova_mil_altova_LocationType;
			_altova_mi_altova_Log_altova_LogText = _altova_mif_altova_Log + 0;
			_altova_mil_altova_Log = _altova_mif_altova_Log + 1;

			_altova_mif_altova_LogMessage = _altova_mil_altova_Log;
			_altova_mil_altova_LogMessage = _altova_mif_altova_LogMessage + 0;

			_altova_mif_altova_MeasureType = _altova_mil_altova_LogMessage;
			_altova_mil_altova_MeasureType = _altova_mif_altova_MeasureType + 0;

			_altova_mif_altova_MethodOfValuation = _altova_mil_altova_MeasureType;
			_altova_mil_altova_MethodOfValuation = _altova_mif_altova_MethodOfValuation + 0;

			// Milestone starts at 11 and claims 15 slots, from 11 to 25. The offsets below must
			// stay in the same order as Milestone's entries in the members array.
			_altova_mif_altova_Milestone = _altova_mil_altova_MethodOfValuation;
			// The field named Company2 is slot 11, a required "Company" element typed stringType
			// (130). Transaction's member with the same local name is typed Company (3), so the
			// same name resolves differently depending on its owner index.
			_altova_mi_altova_Milestone_altova_Company2 = _altova_mif_altova_Milestone + 0;
			_altova_mi_altova_Milestone_altova_MilestoneCode = _altova_mif_altova_Milestone + 1;
			_altova_mi_altova_Milestone_altova_User2 = _altova_mif_altova_Milestone + 2;
			_altova_mi_altova_Milestone_altova_URL = _altova_mif_altova_Milestone + 3;
			_altova_mi_altova_Milestone_altova_URLDisplay = _altova_mif_altova_Milestone + 4;
			_altova_mi_altova_Milestone_altova_DocumentNumber = _altova_mif_altova_Milestone + 5;
			_altova_mi_altova_Milestone_altova_DocumentType3 = _altova_mif_altova_Milestone + 6;
			// Slot 18, LOCODE, is optional and typed LOCODEType (74). That wrapper's member in
			// turn points at LOCODEType2, a string with a length of exactly 5.
			_altova_mi_altova_Milestone_altova_LOCODE = _altova_mif_altova_Milestone + 7;
			_altova_mi_altova_Milestone_altova_GeoLatitude = _altova_mif_altova_Milestone + 8;
			_altova_mi_altova_Milestone_altova_GeoLongitude = _altova_mif_altova_Milestone + 9;
			_altova_mi_altova_Milestone_altova_Exception = _altova_mif_altova_Milestone + 10;
			_altova_mi_altova_Milestone_altova_Notes = _altova_mif_altova_Milestone + 11;
			// CreationDate (slot 23) and EventDate (slot 24) are both required elements typed
			// dateTimeType (134).
			_altova_mi_altova_Milestone_altova_CreationDate = _altova_mif_altova_Milestone + 12;
			_altova_mi_altova_Milestone_altova_EventDate = _altova_mif_altova_Milestone + 13;
			// Slot 25, File, is a repeated AttachedDocument member with bounds 0 and -1.
			_altova_mi_altova_Milestone_altova_File = _altova_mif_altova_Milestone + 14;
			// Milestone's run ends at 11 + 15 = 26.
			_altova_mil_altova_Milestone = _altova_mif_altova_Milestone + 15;

			// MinimumType through PaymentType have no members, so each range stays empty at 26
			// until PurchaseInvoice starts.
			_altova_mif_altova_MinimumType = _altova_mil_altova_Milestone;
			_altova_mil_altova_MinimumType = _altova_mif_altova_MinimumType + 0;

			_altova_mif_altova_NotificationType = _altova_mil_altova_MinimumType;
			_altova_mil_altova_NotificationType = _altova_mif_altova_NotificationType + 0;

			_altova_mif_altova_OperationType = _altova_mil_altova_NotificationType;
			_altova_mil_altova_OperationType = _altova_mif_altova_OperationType + 0;

			_altova_mif_altova_OrderClassification = _altova_mil_altova_OperationType;
			_altova_mil_altova_OrderClassification = _altova_mif_altova_OrderClassification + 0;

			_altova_mif_altova_OrderType = _altova_mil_altova_OrderClassification;
			_altova_mil_altova_OrderType = _altova_mif_altova_OrderType + 0;

			_altova_mif_altova_OwnType = _altova_mil_altova_OrderType;
			_altova_mil_altova_OwnType = _altova_mif_altova_OwnType + 0;

			_altova_mif_altova_PackageUseType = _altova_mil_altova_OwnType;
			_altova_mil_altova_PackageUseType = _altova_mif_altova_PackageUseType + 0;

			_altova_mif_altova_PaymentType = _altova_mil_altova_PackageUseType;
			_altova_mil_altova_PaymentType = _altova_mif_altova_PaymentType + 0;

			// PurchaseInvoice runs over [26, 40), 14 optional members.
			_altova_mif_altova_PurchaseInvoice = _altova_mil_altova_PaymentType;
			// The two members PurchaseInvoiceNumber and SerieNumber, slots 26 and 27, are typed
			// anyType (96) rather than a string wrapper.
			_altova_mi_altova_PurchaseInvoice_altova_PurchaseInvoiceNumber = _altova_mif_altova_PurchaseInvoice + 0;
			_altova_mi_altova_PurchaseInvoice_altova_SerieNumber = _altova_mif_altova_PurchaseInvoice + 1;
			_altova_mi_altova_PurchaseInvoice_altova_InvoiceDateIni = _altova_mif_altova_PurchaseInvoice + 2;
			_altova_mi_altova_PurchaseInvoice_altova_InvoiceDateEnd = _altova_mif_altova_PurchaseInvoice + 3;
			_altova_mi_altova_PurchaseInvoice_altova_Buyer = _altova_mif_altova_PurchaseInvoice + 4;
			// The field INCOTERM2 is slot 31, whose members entry has the local name "INCOTERM"
			// and value type IncotermType (76).
			_altova_mi_altova_PurchaseInvoice_altova_INCOTERM2 = _altova_mif_altova_PurchaseInvoice + 5;
			_altova_mi_altova_PurchaseInvoice_altova_PaymentTerm = _altova_mif_altova_PurchaseInvoice + 6;
			_altova_mi_altova_PurchaseInvoice_altova_SupplierNumber = _altova_mif_altova_PurchaseInvoice + 7;
			_altova_mi_altova_PurchaseInvoice_altova_SupplierName = _altova_mif_altova_PurchaseInvoice + 8;
			_altova_mi_altova_PurchaseInvoice_altova_CustomerLocationNumber = _altova_mif_altova_PurchaseInvoice + 9;
			_altova_mi_altova_PurchaseInvoice_altova_CustomerLocationName = _altova_mif_altova_PurchaseInvoice + 10;
			_altova_mi_altova_PurchaseInvoice_altova_Active = _altova_mif_altova_PurchaseInvoice + 11;
			_altova_mi_altova_PurchaseInvoice_altova_Authorized = _altova_mif_altova_PurchaseInvoice + 12;
			// The field PurchaseInvoiceItem2 is slot 39, an optional member whose value type is
			// PurchaseInvoiceItem (30).
			_altova_mi_altova_PurchaseInvoice_altova_PurchaseInvoiceItem2 = _altova_mif_altova_PurchaseInvoice + 13;
			_altova_mil_altova_PurchaseInvoice = _altova_mif_altova_PurchaseInvoice + 14;

			// PurchaseInvoiceItem runs over [40, 43): PartNumber, SupplierPartNumber and
			// PartDescription. The same three local names recur at PurchaseOrderItem [52, 55) and
			// at ReleaseOrder slots 56 to 58, told apart by owner index.
			_altova_mif_altova_PurchaseInvoiceItem = _altova_mil_altova_PurchaseInvoice;
			_altova_mi_altova_PurchaseInvoiceItem_altova_PartNumber = _altova_mif_altova_PurchaseInvoiceItem + 0;
			_altova_mi_altova_PurchaseInvoiceItem_altova_SupplierPartNumber = _altova_mif_altova_PurchaseInvoiceItem + 1;
			_altova_mi_altova_PurchaseInvoiceItem_altova_PartDescription = _altova_mif_altova_PurchaseInvoiceItem + 2;
			_altova_mil_altova_PurchaseInvoiceItem = _altova_mif_altova_PurchaseInvoiceItem + 3;

			// PurchaseOrder runs over [43, 52). Its invoice-like fields appear in a different
			// order from PurchaseInvoice's, with INCOTERM at 46 and Buyer at 48. The offsets and
			// the members array must follow this type's own order, not the invoice's.
			_altova_mif_altova_PurchaseOrder = _altova_mil_altova_PurchaseInvoiceItem;
			_altova_mi_altova_PurchaseOrder_altova_PurchaseOrderNumber = _altova_mif_altova_PurchaseOrder + 0;
			_altova_mi_altova_PurchaseOrder_altova_OrderDateIni = _altova_mif_altova_PurchaseOrder + 1;
			_altova_mi_altova_PurchaseOrder_altova_OrderDateEnd = _altova_mif_altova_PurchaseOrder + 2;
			_altova_mi_altova_PurchaseOrder_altova_INCOTERM2 = _altova_mif_altova_PurchaseOrder + 3;
			_altova_mi_altova_PurchaseOrder_altova_PaymentTerm = _altova_mif_altova_PurchaseOrder + 4;
			_altova_mi_altova_PurchaseOrder_altova_Buyer = _altova_mif_altova_PurchaseOrder + 5;
			_altova_mi_altova_PurchaseOrder_altova_SupplierNumber = _altova_mif_altova_PurchaseOrder + 6;
			_altova_mi_altova_PurchaseOrder_altova_SupplierName = _altova_mif_altova_PurchaseOrder + 7;
			// The field PurchaseOrderDetail is slot 51, whose value type is PurchaseOrderItem
			// (32).
			_altova_mi_altova_PurchaseOrder_altova_PurchaseOrderDetail = _altova_mif_altova_PurchaseOrder + 8;
			_altova_mil_altova_PurchaseOrder = _altova_mif_altova_PurchaseOrder + 9;

			_altova_mif_altova_PurchaseOrderItem = _altova_mil_altova_PurchaseOrder;
			_altova_mi_altova_PurchaseOrderItem_altova_PartNumber = _altova_mif_altova_PurchaseOrderItem + 0;
			_altova_mi_altova_PurchaseOrderItem_altova_SupplierPartNumber = _altova_mif_altova_PurchaseOrderItem + 1;
			_altova_mi_altova_PurchaseOrderItem_altova_PartDescription = _altova_mif_altova_PurchaseOrderItem + 2;
			_altova_mil_altova_PurchaseOrderItem = _altova_mif_altova_PurchaseOrderItem + 3;

			_altova_mif_altova_ReceptionCondition = _altova_mil_altova_PurchaseOrderItem;
			_altova_mil_altova_ReceptionCondition = _altova_mif_altova_ReceptionCondition + 0;

			_altova_mif_altova_RelationType = _altova_mil_altova_ReceptionCondition;
			_altova_mil_altova_RelationType = _altova_mif_altova_RelationType + 0;

			// ReleaseOrder runs over [55, 68), 13 optional members.
			_altova_mif_altova_ReleaseOrder = _altova_mil_altova_RelationType;
			_altova_mi_altova_ReleaseOrder_altova_ReleaseNumber = _altova_mif_altova_ReleaseOrder + 0;
			_altova_mi_altova_ReleaseOrder_altova_PartNumber = _altova_mif_altova_ReleaseOrder + 1;
			_altova_mi_altova_ReleaseOrder_altova_SupplierPartNumber = _altova_mif_altova_ReleaseOrder + 2;
			_altova_mi_altova_ReleaseOrder_altova_PartDescription = _altova_mif_altova_ReleaseOrder + 3;
			_altova_mi_altova_ReleaseOrder_altova_DateIni = _altova_mif_altova_ReleaseOrder + 4;
			_altova_mi_altova_ReleaseOrder_altova_DateEnd = _altova_mif_altova_ReleaseOrder + 5;
			_altova_mi_altova_ReleaseOrder_altova_ERPTransmisionNumber = _altova_mif_altova_ReleaseOrder + 6;
			_altova_mi_altova_ReleaseOrder_altova_SupplierNumber = _altova_mif_altova_ReleaseOrder + 7;
			_altova_mi_altova_ReleaseOrder_altova_SupplierName = _altova_mif_altova_ReleaseOrder + 8;
			_altova_mi_altova_ReleaseOrder_altova_CustomerNumber = _altova_mif_altova_ReleaseOrder + 9;
			_altova_mi_altova_ReleaseOrder_altova_CustomerLocationNumber = _altova_mif_altova_ReleaseOrder + 10;
			_altova_mi_altova_ReleaseOrder_altova_CustomerLocationName = _altova_mif_altova_ReleaseOrder + 11;
			// The field ReleaseOrderEvent2 is slot 67, an optional member whose value type is
			// ReleaseOrderEvent (36).
			_altova_mi_altova_ReleaseOrder_altova_ReleaseOrderEvent2 = _altova_mif_altova_ReleaseOrder + 12;
			_altova_mil_altova_ReleaseOrder = _altova_mif_altova_ReleaseOrder + 13;

			// ReleaseOrderEvent runs over [68, 74). Slots 68 and 69 are dates typed dateType
			// (135), and slots 70 to 73 are booleans typed booleanType (133).
			_altova_mif_altova_ReleaseOrderEvent = _altova_mil_altova_ReleaseOrder;
			_altova_mi_altova_ReleaseOrderEvent_altova_EventDateIni = _altova_mif_altova_ReleaseOrderEvent + 0;
			_altova_mi_altova_ReleaseOrderEvent_altova_EventDateEnd = _altova_mif_altova_ReleaseOrderEvent + 1;
			_altova_mi_altova_ReleaseOrderEvent_altova_OrderConfirmation = _altova_mif_altova_ReleaseOrderEvent + 2;
			_altova_mi_altova_ReleaseOrderEvent_altova_OrderAuthorization = _altova_mif_altova_ReleaseOrderEvent + 3;
			_altova_mi_altova_ReleaseOrderEvent_altova_ShipmentConfirmation = _altova_mif_altova_ReleaseOrderEvent + 4;
			_altova_mi_altova_ReleaseOrderEvent_altova_ShipmentAuthorization = _altova_mif_altova_ReleaseOrderEvent + 5;
			_altova_mil_altova_ReleaseOrderEvent = _altova_mif_altova_ReleaseOrderEvent + 6;

			_altova_mif_altova_ReleaseOrderType = _altova_mil_altova_ReleaseOrderEvent;
			_altova_mil_altova_ReleaseOrderType = _altova_mif_altova_ReleaseOrderType + 0;

			// Result runs over [74, 75). Its one member, Message, is required and typed
			// LogMessageType (77), which wraps the LogMessage enumeration.
			_altova_mif_altova_Result = _altova_mil_altova_ReleaseOrderType;
			_altova_mi_altova_Result_altova_Message = _altova_mif_altova_Result + 0;
			_altova_mil_altova_Result = _altova_mif_altova_Result + 1;

			_altova_mif_altova_RouteType = _altova_mil_altova_Result;
			_altova_mil_altova_RouteType = _altova_mif_altova_RouteType + 0;

			_altova_mif_altova_ServiceClassification = _altova_mil_altova_RouteType;
			_altova_mil_altova_ServiceClassification = _altova_mif_altova_ServiceClassification + 0;

			_altova_mif_altova_ServiceType = _altova_mil_altova_ServiceClassification;
			_altova_mil_altova_ServiceType = _altova_mif_altova_ServiceType + 0;

			// The Transaction2 type, named "Transaction", runs over [75, 88).
			_altova_mif_altova_Transaction2 = _altova_mil_altova_ServiceType;
			_altova_mi_altova_Transaction2_altova_GUIDItem = _altova_mif_altova_Transaction2 + 0;
			// The field Company2 is slot 76. It is the only required member of this type; all 12
			// others have a lower bound of 0.
			_altova_mi_altova_Transaction2_altova_Company2 = _altova_mif_altova_Transaction2 + 1;
			_altova_mi_altova_Transaction2_altova_Status = _altova_mif_altova_Transaction2 + 2;
			_altova_mi_altova_Transaction2_altova_MilestoneCode = _altova_mif_altova_Transaction2 + 3;
			_altova_mi_altova_Transaction2_altova_PurchaseOrder2 = _altova_mif_altova_Transaction2 + 4;
			_altova_mi_altova_Transaction2_altova_ReleaseOrder2 = _altova_mif_altova_Transaction2 + 5;
			_altova_mi_altova_Transaction2_altova_PurchaseInvoice2 = _altova_mif_altova_Transaction2 + 6;
			_altova_mi_altova_Transaction2_altova_TransportDocument2 = _altova_mif_altova_Transaction2 + 7;
			_altova_mi_altova_Transaction2_altova_CargoRelease2 = _altova_mif_altova_Transaction2 + 8;
			_altova_mi_altova_Transaction2_altova_YMS2 = _altova_mif_altova_Transaction2 + 9;
			_altova_mi_altova_Transaction2_altova_WMS2 = _altova_mif_altova_Transaction2 + 10;
			_altova_mi_altova_Transaction2_altova_ImportExportForm2 = _altova_mif_altova_Transaction2 + 11;
			// The field EventMilestone2 is slot 87, the one repeated member of this type, with
			// bounds 0 and -1.
			_altova_mi_altova_Transaction2_altova_EventMilestone2 = _altova_mif_altova_Transaction2 + 12;
			_altova_mil_altova_Transaction2 = _altova_mif_altova_Transaction2 + 13;

			// TransportDocument runs over [88, 105), 17 members that are all optional.
			_altova_mif_altova_TransportDocument = _altova_mil_altova_Transaction2;
			_altova_mi_altova_TransportDocument_altova_TypeOfTransport = _altova_mif_altova_TransportDocument + 0;
			_altova_mi_altova_TransportDocument_altova_TypeOperation = _altova_mif_altova_TransportDocument + 1;
			_altova_mi_altova_TransportDocument_altova_ShipperNumber = _altova_mif_altova_TransportDocument + 2;
			_altova_mi_altova_TransportDocument_altova_ShipperName = _altova_mif_altova_TransportDocument + 3;
			_altova_mi_altova_TransportDocument_altova_BLHouse = _altova_mif_altova_TransportDocument + 4;
			_altova_mi_altova_TransportDocument_altova_BLMaster = _altova_mif_altova_TransportDocument + 5;
			_altova_mi_altova_TransportDocument_altova_CarrierNumber = _altova_mif_altova_TransportDocument + 6;
			_altova_mi_altova_TransportDocument_altova_CarrierName = _altova_mif_altova_TransportDocument + 7;
			// The fields LOCODEOrigin and LOCODEDestination are slots 96 and 97. Each is typed by
			// its own wrapper, 80 or 82, whose inner string requires length 5.
			_altova_mi_altova_TransportDocument_altova_LOCODEOrigin = _altova_mif_altova_TransportDocument + 8;
			_altova_mi_altova_TransportDocument_altova_LOCODEDestination = _altova_mif_altova_TransportDocument + 9;
			_altova_mi_altova_TransportDocument_altova_CityOrigin = _altova_mif_altova_TransportDocument + 10;
			_altova_mi_altova_TransportDocument_altova_CityDestination = _altova_mif_altova_TransportDocument + 11;
			_altova_mi_altova_TransportDocument_altova_CountryOrigin = _altova_mif_altova_TransportDocument + 12;
			_altova_mi_altova_TransportDocument_altova_CountryDestination = _altova_mif_altova_TransportDocument + 13;
			_altova_mi_altova_TransportDocument_altova_ContainerType = _altova_mif_altova_TransportDocument + 14;
			_altova_mi_altova_TransportDocument_altova_DestinationNumber = _altova_mif_altova_TransportDocument + 15;
			_altova_mi_altova_TransportDocument_altova_DestinationLocationNumber = _altova_mif_altova_TransportDocument + 16;
			_altova_mil_altova_TransportDocument = _altova_mif_altova_TransportDocument + 17;

			// TransportServiceType through UsageType own no members, so their ranges stay empty at
			// 105.
			_altova_mif_altova_TransportServiceType = _altova_mil_altova_TransportDocument;
			_altova_mil_altova_TransportServiceType = _altova_mif_altova_TransportServiceType + 0;

			_altova_mif_altova_TransportType = _altova_mil_altova_TransportServiceType;
			_altova_mil_altova_TransportType = _altova_mif_altova_TransportType + 0;

			_altova_mif_altova_TypeEntity = _altova_mil_altova_TransportType;
			_altova_mil_altova_TypeEntity = _altova_mif_altova_TypeEntity + 0;

			_altova_mif_altova_TypeOfMaterial = _altova_mil_altova_TypeEntity;
			_altova_mil_altova_TypeOfMaterial = _altova_mif_altova_TypeOfMaterial + 0;

			_altova_mif_altova_UpdateType = _altova_mil_altova_TypeOfMaterial;
			_altova_mil_altova_UpdateType = _altova_mif_altova_UpdateType + 0;

			_altova_mif_altova_UsageType = _altova_mil_altova_UpdateType;
			_altova_mil_altova_UsageType = _altova_mif_altova_UsageType + 0;

			// User runs over [105, 108). FirstName, LastName and eMail are all required attributes
			// typed string (123).
			_altova_mif_altova_User = _altova_mil_altova_UsageType;
			_altova_mi_altova_User_altova_FirstName = _altova_mif_altova_User + 0;
			_altova_mi_altova_User_altova_LastName = _altova_mif_altova_User + 1;
			_altova_mi_altova_User_altova_eMail = _altova_mif_altova_User + 2;
			_altova_mil_altova_User = _altova_mif_altova_User + 3;

			// VendorType, WMS and YMS keep empty ranges at 108. WMS and YMS therefore have no
			// members even though they are complex types based on anyType.
			_altova_mif_altova_VendorType = _altova_mil_altova_User;
			_altova_mil_altova_VendorType = _altova_mif_altova_VendorType + 0;

			_altova_mif_altova_WMS = _altova_mil_altova_VendorType;
			_altova_mil_altova_WMS = _altova_mif_altova_WMS + 0;

			_altova_mif_altova_YMS = _altova_mil_altova_WMS;
			_altova_mil_altova_YMS = _altova_mif_altova_YMS + 0;

			// The Transaction3 type, also named "Transaction", runs over [108, 112). Document,
			// Milestones, Result and Transactions are each optional, with bounds 0 and 1.
			_altova_mif_altova_Transaction3 = _altova_mil_altova_YMS;
			_altova_mi_altova_Transaction3_altova_Document = _altova_mif_altova_Transaction3 + 0;
			_altova_mi_altova_Transaction3_altova_Milestones = _altova_mif_altova_Transaction3 + 1;
			_altova_mi_altova_Transaction3_altova_Result2 = _altova_mif_altova_Transaction3 + 2;
			_altova_mi_altova_Transaction3_altova_Transactions = _altova_mif_altova_Transaction3 + 3;
			_altova_mil_altova_Transaction3 = _altova_mif_altova_Transaction3 + 4;

			// DocumentType2 runs over [112, 129). All 17 of its members are attributes.
			_altova_mif_altova_DocumentType2 = _altova_mil_altova_Transaction3;
			_altova_mi_altova_DocumentType2_altova_Link = _altova_mif_altova_DocumentType2 + 0;
			// The field Type2 is slot 113, the attribute named "Type", whose value type is
			// TransportType (45).
			_altova_mi_altova_DocumentType2_altova_Type2 = _altova_mif_altova_DocumentType2 + 1;
			_altova_mi_altova_DocumentType2_altova_State = _altova_mif_altova_DocumentType2 + 2;
			_altova_mi_altova_DocumentType2_altova_City = _altova_mif_altova_DocumentType2 + 3;
			_altova_mi_altova_DocumentType2_altova_Number = _altova_mif_altova_DocumentType2 + 4;
			_altova_mi_altova_DocumentType2_altova_Company2 = _altova_mif_altova_DocumentType2 + 5;
			_altova_mi_altova_DocumentType2_altova_Country = _altova_mif_altova_DocumentType2 + 6;
			_altova_mi_altova_DocumentType2_altova_CreationDate = _altova_mif_altova_DocumentType2 + 7;
			_altova_mi_altova_DocumentType2_altova_TypeDocument = _altova_mif_altova_DocumentType2 + 8;
			// The field MilestoneCode is slot 121, the only optional attribute of DocumentType2,
			// with bounds 0 and 1. Its value type is anySimpleType (95).
			_altova_mi_altova_DocumentType2_altova_MilestoneCode = _altova_mif_altova_DocumentType2 + 9;
			_altova_mi_altova_DocumentType2_altova_Description = _altova_mif_altova_DocumentType2 + 10;
			_altova_mi_altova_DocumentType2_altova_GeoLocationLongitude = _altova_mif_altova_DocumentType2 + 11;
			_altova_mi_altova_DocumentType2_altova_GeoLocationLatitude = _altova_mif_altova_DocumentType2 + 12;
			_altova_mi_altova_DocumentType2_altova_eMail = _altova_mif_altova_DocumentType2 + 13;
			_altova_mi_altova_DocumentType2_altova_Status = _altova_mif_altova_DocumentType2 + 14;
			_altova_mi_altova_DocumentType2_altova_Exception = _altova_mif_altova_DocumentType2 + 15;
			_altova_mi_altova_DocumentType2_altova_LocationType2 = _altova_mif_altova_DocumentType2 + 16;
			_altova_mil_altova_DocumentType2 = _altova_mif_altova_DocumentType2 + 17;

			// StateType through StatusType own no members, so their ranges stay empty at 129.
			// Their value rules come entirely from their base types.
			_altova_mif_altova_StateType = _altova_mil_altova_DocumentType2;
			_altova_mil_altova_StateType = _altova_mif_altova_StateType + 0;

			_altova_mif_altova_CityType = _altova_mil_altova_StateType;
			_altova_mil_altova_CityType = _altova_mif_altova_CityType + 0;

			_altova_mif_altova_CompanyType = _altova_mil_altova_CityType;
			_altova_mil_altova_CompanyType = _altova_mif_altova_CompanyType + 0;

			_altova_mif_altova_CountryType = _altova_mil_altova_CompanyType;
			_altova_mil_altova_CountryType = _altova_mif_altova_CountryType + 0;

			_altova_mif_altova_CreationDateType = _altova_mil_altova_CountryType;
			_altova_mil_altova_CreationDateType = _altova_mif_altova_CreationDateType + 0;

			_altova_mif_altova_DescriptionType = _altova_mil_altova_CreationDateType;
			_altova_mil_altova_DescriptionType = _altova_mif_altova_DescriptionType + 0;

			_altova_mif_altova_eMailType = _altova_mil_altova_DescriptionType;
			_altova_mil_altova_eMailType = _altova_mif_altova_eMailType + 0;

			_altova_mif_altova_StatusType = _altova_mil_altova_eMailType;
			_altova_mil_altova_StatusType = _altova_mif_altova_StatusType + 0;

			// MilestonesType runs over [129, 131). Milestone needs at least one occurrence (bounds
			// 1 and -1), while Log may be absent (bounds 0 and -1).
			_altova_mif_altova_MilestonesType = _altova_mil_altova_StatusType;
			_altova_mi_altova_MilestonesType_altova_Milestone2 = _altova_mif_altova_MilestonesType + 0;
			_altova_mi_altova_MilestonesType_altova_Log2 = _altova_mif_altova_MilestonesType + 1;
			_altova_mil_altova_MilestonesType = _altova_mif_altova_MilestonesType + 2;

			// TransactionsType runs over [131, 133). Transaction is repeated with at least one
			// occurrence, and Companies is required exactly once.
			_altova_mif_altova_TransactionsType = _altova_mil_altova_MilestonesType;
			_altova_mi_altova_TransactionsType_altova_Transaction4 = _altova_mif_altova_TransactionsType + 0;
			_altova_mi_altova_TransactionsType_altova_Companies = _altova_mif_altova_TransactionsType + 1;
			_altova_mil_altova_TransactionsType = _altova_mif_altova_TransactionsType + 2;

			// CompaniesType runs over [133, 134). Its single member, Company, is typed
			// CompanyType2 (67) with bounds 0 and -1.
			_altova_mif_altova_CompaniesType = _altova_mil_altova_TransactionsType;
			_altova_mi_altova_CompaniesType_altova_Company2 = _altova_mif_altova_CompaniesType + 0;
			_altova_mil_altova_CompaniesType = _altova_mif_altova_CompaniesType + 1;

			// CompanyType2 runs over [134, 137). CompanyNumber is required, while TAXID and
			// SupplierNumber are optional.
			_altova_mif_altova_CompanyType2 = _altova_mil_altova_CompaniesType;
			_altova_mi_altova_CompanyType2_altova_CompanyNumber = _altova_mif_altova_CompanyType2 + 0;
			_altova_mi_altova_CompanyType2_altova_TAXID = _altova_mif_altova_CompanyType2 + 1;
			_altova_mi_altova_CompanyType2_altova_SupplierNumber = _altova_mif_altova_CompanyType2 + 2;
			_altova_mil_altova_CompanyType2 = _altova_mif_altova_CompanyType2 + 3;

			// DocumentTypeType runs over [137, 138). Its single member has an empty name, carries
			// the IsAttribute flag and points at DocumentType (6). Each wrapper from here through
			// LOCODEDestinationType follows this one-member pattern.
			_altova_mif_altova_DocumentTypeType = _altova_mil_altova_CompanyType2;
			_altova_mi_altova_DocumentTypeType_altova_unnamed = _altova_mif_altova_DocumentTypeType + 0;
			_altova_mil_altova_DocumentTypeType = _altova_mif_altova_DocumentTypeType + 1;

			// AdvancedPercentageType has no members, because its decimal base and formatter carry
			// its rules.
			_altova_mif_altova_AdvancedPercentageType = _altova_mil_altova_DocumentTypeType;
			_altova_mil_altova_AdvancedPercentageType = _altova_mif_altova_AdvancedPercentageType + 0;

			// LogTextType runs over [138, 139). Its single empty-named member points at
			// LogTextType2 (71).
			_altova_mif_altova_LogTextType = _altova_mil_altova_AdvancedPercentageType;
			_altova_mi_altova_LogTextType_altova_unnamed = _altova_mif_altova_LogTextType + 0;
			_altova_mil_altova_LogTextType = _altova_mif_altova_LogTextType + 1;

			_altova_mif_altova_LogTextType2 = _altova_mil_altova_LogTextType;
			_altova_mil_altova_LogTextType2 = _altova_mif_altova_LogTextType2 + 0;

			// MilestoneCodeType runs over [139, 140). Its single empty-named member points at
			// MilestoneCodeType2 (73), the type with the 1 to 10 length limits.
			_altova_mif_altova_MilestoneCodeType = _altova_mil_altova_LogTextType2;
			_altova_mi_altova_MilestoneCodeType_altova_unnamed = _altova_mif_altova_MilestoneCodeType + 0;
			_altova_mil_altova_MilestoneCodeType = _altova_mif_altova_MilestoneCodeType + 1;

			_altova_mif_altova_MilestoneCodeType2 = _altova_mil_altova_MilestoneCodeType;
			_altova_mil_altova_MilestoneCodeType2 = _altova_mif_altova_MilestoneCodeType2 + 0;

			// LOCODEType runs over [140, 141). The following type, LOCODEType2, adds no member of
			// its own.
			_altova_mif_altova_LOCODEType = _altova_mil_altova_MilestoneCodeType2;
			_altova_mi_altova_LOCODEType_altova_unnamed = _altova_mif_altova_LOCODEType + 0;
			_altova_mil_altova_LOCODEType = _altova_mif_altova_LOCODEType + 1;

			_altova_mif_altova_LOCODEType2 = _altova_mil_altova_LOCODEType;
			_altova_mil_altova_LOCODEType2 = _altova_mif_altova_LOCODEType2 + 0;

			// IncotermType runs over [141, 142), pointing at Incoterm (10).
			_altova_mif_altova_IncotermType = _altova_mil_altova_LOCODEType2;
			_altova_mi_altova_IncotermType_altova_unnamed = _altova_mif_altova_IncotermType + 0;
			_altova_mil_altova_IncotermType = _altova_mif_altova_IncotermType + 1;

			// LogMessageType runs over [142, 143), pointing at LogMessage (17).
			_altova_mif_altova_LogMessageType = _altova_mil_altova_IncotermType;
			_altova_mi_altova_LogMessageType_altova_unnamed = _altova_mif_altova_LogMessageType + 0;
			_altova_mil_altova_LogMessageType = _altova_mif_altova_LogMessageType + 1;

			// TransportTypeType runs over [143, 144), pointing at TransportType (45).
			// TransportDocument's TypeOfTransport member uses this wrapper.
			_altova_mif_altova_TransportTypeType = _altova_mil_altova_LogMessageType;
			_altova_mi_altova_TransportTypeType_altova_unnamed = _altova_mif_altova_TransportTypeType + 0;
			_altova_mil_altova_TransportTypeType = _altova_mif_altova_TransportTypeType + 1;

			// OperationTypeType runs over [144, 145), pointing at OperationType (23).
			// TransportDocument's TypeOperation member uses this wrapper.
			_altova_mif_altova_OperationTypeType = _altova_mil_altova_TransportTypeType;
			_altova_mi_altova_OperationTypeType_altova_unnamed = _altova_mif_altova_OperationTypeType + 0;
			_altova_mil_altova_OperationTypeType = _altova_mif_altova_OperationTypeType + 1;

			// LOCODEOriginType runs over [145, 146), pointing at LOCODEOriginType2 (81).
			_altova_mif_altova_LOCODEOriginType = _altova_mil_altova_OperationTypeType;
			_altova_mi_altova_LOCODEOriginType_altova_unnamed = _altova_mif_altova_LOCODEOriginType + 0;
			_altova_mil_altova_LOCODEOriginType = _altova_mif_altova_LOCODEOriginType + 1;

			_altova_mif_altova_LOCODEOriginType2 = _altova_mil_altova_LOCODEOriginType;
			_altova_mil_altova_LOCODEOriginType2 = _altova_mif_altova_LOCODEOriginType2 + 0;

			// LOCODEDestinationType runs over [146, 147), the last own-type member slot, pointing
			// at LOCODEDestinationType2 (83).
			_altova_mif_altova_LOCODEDestinationType = _altova_mil_altova_LOCODEOriginType2;
			_altova_mi_altova_LOCODEDestinationType_altova_unnamed = _altova_mif_altova_LOCODEDestinationType + 0;
			_altova_mil_altova_LOCODEDestinationType = _altova_mif_altova_LOCODEDestinationType + 1;

			_altova_mif_altova_LOCODEDestinationType2 = _altova_mil_altova_LOCODEDestinationType;
			_altova_mil_altova_LOCODEDestinationType2 = _altova_mif_altova_LOCODEDestinationType2 + 0;

			// Built-in types continue the same member run, starting at 147. Every one from
			// ENTITIES through anySimpleType keeps an empty range there.
			_altova_mif_xs_altova_ENTITIES = _altova_mil_altova_LOCODEDestinationType2;
			_altova_mil_xs_altova_ENTITIES = _altova_mif_xs_altova_ENTITIES + 0;

			_altova_mif_xs_altova_ENTITY = _altova_mil_xs_altova_ENTITIES;
			_altova_mil_xs_altova_ENTITY = _altova_mif_xs_altova_ENTITY + 0;

			_altova_mif_xs_altova_ID = _altova_mil_xs_altova_ENTITY;
			_altova_mil_xs_altova_ID = _altova_mif_xs_altova_ID + 0;

			_altova_mif_xs_altova_IDREF = _altova_mil_xs_altova_ID;
			_altova_mil_xs_altova_IDREF = _altova_mif_xs_altova_IDREF + 0;

			_altova_mif_xs_altova_IDREFS = _altova_mil_xs_altova_IDREF;
			_altova_mil_xs_altova_IDREFS = _altova_mif_xs_altova_IDREFS + 0;

			_altova_mif_xs_altova_NCName = _altova_mil_xs_altova_IDREFS;
			_altova_mil_xs_altova_NCName = _altova_mif_xs_altova_NCName + 0;

			_altova_mif_xs_altova_NMTOKEN = _altova_mil_xs_altova_NCName;
			_altova_mil_xs_altova_NMTOKEN = _altova_mif_xs_altova_NMTOKEN + 0;

			_altova_mif_xs_altova_NMTOKENS = _altova_mil_xs_altova_NMTOKEN;
			_altova_mil_xs_altova_NMTOKENS = _altova_mif_xs_altova_NMTOKENS + 0;

			_altova_mif_xs_altova_NOTATION = _altova_mil_xs_altova_NMTOKENS;
			_altova_mil_xs_altova_NOTATION = _altova_mif_xs_altova_NOTATION + 0;

			_altova_mif_xs_altova_Name = _altova_mil_xs_altova_NOTATION;
			_altova_mil_xs_altova_Name = _altova_mif_xs_altova_Name + 0;

			_altova_mif_xs_altova_QName = _altova_mil_xs_altova_Name;
			_altova_mil_xs_altova_QName = _altova_mif_xs_altova_QName + 0;

			_altova_mif_xs_altova_anySimpleType = _altova_mil_xs_altova_QName;
			_altova_mil_xs_altova_anySimpleType = _altova_mif_xs_altova_anySimpleType + 0;

			// anyType runs over [147, 148). Its one empty-named member is flagged IsAttribute,
			// typed anySimpleType (95) and bounded 0 and -1.
			_altova_mif_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType;
			_altova_mi_xs_altova_anyType_altova_unnamed = _altova_mif_xs_altova_anyType + 0;
			_altova_mil_xs_altova_anyType = _altova_mif_xs_altova_anyType + 1;

			// Every built-in type from anyURI through unsignedShort owns no members, so the
			// position stays at 148 until the stringType wrapper.
			_altova_mif_xs_altova_anyURI = _altova_mil_xs_altova_anyType;
			_altova_mil_xs_altova_anyURI = _altova_mif_xs_altova_anyURI + 0;

			_altova_mif_xs_altova_base64Binary = _altova_mil_xs_altova_anyURI;
			_altova_mil_xs_altova_base64Binary = _altova_mif_xs_altova_base64Binary + 0;

			_altova_mif_xs_altova_boolean = _altova_mil_xs_altova_base64Binary;
			_altova_mil_xs_altova_boolean = _altova_mif_xs_altova_boolean + 0;

			_altova_mif_xs_altova_byte2 = _altova_mil_xs_altova_boolean;
			_altova_mil_xs_altova_byte2 = _altova_mif_xs_altova_byte2 + 0;

			_altova_mif_xs_altova_date = _altova_mil_xs_altova_byte2;
			_altova_mil_xs_altova_date = _altova_mif_xs_altova_date + 0;

			_altova_mif_xs_altova_dateTime = _altova_mil_xs_altova_date;
			_altova_mil_xs_altova_dateTime = _altova_mif_xs_altova_dateTime + 0;

			_altova_mif_xs_altova_decimal2 = _altova_mil_xs_altova_dateTime;
			_altova_mil_xs_altova_decimal2 = _altova_mif_xs_altova_decimal2 + 0;

			_altova_mif_xs_altova_double2 = _altova_mil_xs_altova_decimal2;
			_altova_mil_xs_altova_double2 = _altova_mif_xs_altova_double2 + 0;

			_altova_mif_xs_altova_duration = _altova_mil_xs_altova_double2;
			_altova_mil_xs_altova_duration = _altova_mif_xs_altova_duration + 0;

			_altova_mif_xs_altova_float2 = _altova_mil_xs_altova_duration;
			_altova_mil_xs_altova_float2 = _altova_mif_xs_altova_float2 + 0;

			_altova_mif_xs_altova_gDay = _altova_mil_xs_altova_float2;
			_altova_mil_xs_altova_gDay = _altova_mif_xs_altova_gDay + 0;

			_altova_mif_xs_altova_gMonth = _altova_mil_xs_altova_gDay;
			_altova_mil_xs_altova_gMonth = _altova_mif_xs_altova_gMonth + 0;

			_altova_mif_xs_altova_gMonthDay = _altova_mil_xs_altova_gMonth;
			_altova_mil_xs_altova_gMonthDay = _altova_mif_xs_altova_gMonthDay + 0;

			_altova_mif_xs_altova_gYear = _altova_mil_xs_altova_gMonthDay;
			_altova_mil_xs_altova_gYear = _altova_mif_xs_altova_gYear + 0;

			_altova_mif_xs_altova_gYearMonth = _altova_mil_xs_altova_gYear;
			_altova_mil_xs_altova_gYearMonth = _altova_mif_xs_altova_gYearMonth + 0;

			_altova_mif_xs_altova_hexBinary = _altova_mil_xs_altova_gYearMonth;
			_altova_mil_xs_altova_hexBinary = _altova_mif_xs_altova_hexBinary + 0;

			_altova_mif_xs_altova_int2 = _altova_mil_xs_altova_hexBinary;
			_altova_mil_xs_altova_int2 = _altova_mif_xs_altova_int2 + 0;

			_altova_mif_xs_altova_integer = _altova_mil_xs_altova_int2;
			_altova_mil_xs_altova_integer = _altova_mif_xs_altova_integer + 0;

			_altova_mif_xs_altova_language = _altova_mil_xs_altova_integer;
			_altova_mil_xs_altova_language = _altova_mif_xs_altova_language + 0;

			_altova_mif_xs_altova_long2 = _altova_mil_xs_altova_language;
			_altova_mil_xs_altova_long2 = _altova_mif_xs_altova_long2 + 0;

			_altova_mif_xs_altova_negativeInteger = _altova_mil_xs_altova_long2;
			_altova_mil_xs_altova_negativeInteger = _altova_mif_xs_altova_negativeInteger + 0;

			_altova_mif_xs_altova_nonNegativeInteger = _altova_mil_xs_altova_negativeInteger;
			_altova_mil_xs_altova_nonNegativeInteger = _altova_mif_xs_altova_nonNegativeInteger + 0;

			_altova_mif_xs_altova_nonPositiveInteger = _altova_mil_xs_altova_nonNegativeInteger;
			_altova_mil_xs_altova_nonPositiveInteger = _altova_mif_xs_altova_nonPositiveInteger + 0;

			_altova_mif_xs_altova_normalizedString = _altova_mil_xs_altova_nonPositiveInteger;
			_altova_mil_xs_altova_normalizedString = _altova_mif_xs_altova_normalizedString + 0;

			_altova_mif_xs_altova_positiveInteger = _altova_mil_xs_altova_normalizedString;
			_altova_mil_xs_altova_positiveInteger = _altova_mif_xs_altova_positiveInteger + 0;

			_altova_mif_xs_altova_short2 = _altova_mil_xs_altova_positiveInteger;
			_altova_mil_xs_altova_short2 = _altova_mif_xs_altova_short2 + 0;

			_altova_mif_xs_altova_string2 = _altova_mil_xs_altova_short2;
			_altova_mil_xs_altova_string2 = _altova_mif_xs_altova_string2 + 0;

			_altova_mif_xs_altova_time = _altova_mil_xs_altova_string2;
			_altova_mil_xs_altova_time = _altova_mif_xs_altova_time + 0;

			_altova_mif_xs_altova_token = _altova_mil_xs_altova_time;
			_altova_mil_xs_altova_token = _altova_mif_xs_altova_token + 0;

			_altova_mif_xs_altova_unsignedByte = _altova_mil_xs_altova_token;
			_altova_mil_xs_altova_unsignedByte = _altova_mif_xs_altova_unsignedByte + 0;

			_altova_mif_xs_altova_unsignedInt = _altova_mil_xs_altova_unsignedByte;
			_altova_mil_xs_altova_unsignedInt = _altova_mif_xs_altova_unsignedInt + 0;

			_altova_mif_xs_altova_unsignedLong = _altova_mil_xs_altova_unsignedInt;
			_altova_mil_xs_altova_unsignedLong = _altova_mif_xs_altova_unsignedLong + 0;

			_altova_mif_xs_altova_unsignedShort = _altova_mil_xs_altova_unsignedLong;
			_altova_mil_xs_altova_unsignedShort = _altova_mif_xs_altova_unsignedShort + 0;

			// stringType runs over [148, 149). Its empty-named member points at string (123).
			_altova_mif_xs_altova_stringType = _altova_mil_xs_altova_unsignedShort;
			_altova_mi_xs_altova_stringType_altova_unnamed = _altova_mif_xs_altova_stringType + 0;
			_altova_mil_xs_altova_stringType = _altova_mif_xs_altova_stringType + 1;

			// base64BinaryType runs over [149, 150), pointing at base64Binary (98).
			_altova_mif_xs_altova_base64BinaryType = _altova_mil_xs_altova_stringType;
			_altova_mi_xs_altova_base64BinaryType_altova_unnamed = _altova_mif_xs_altova_base64BinaryType + 0;
			_altova_mil_xs_altova_base64BinaryType = _altova_mif_xs_altova_base64BinaryType + 1;

			// floatType runs over [150, 151), pointing at float (106). Its types entry uses
			// DoubleFormatter.
			_altova_mif_xs_altova_floatType = _altova_mil_xs_altova_base64BinaryType;
			_altova_mi_xs_altova_floatType_altova_unnamed = _altova_mif_xs_altova_floatType + 0;
			_altova_mil_xs_altova_floatType = _altova_mif_xs_altova_floatType + 1;

			// booleanType runs over [151, 152), pointing at boolean (99).
			_altova_mif_xs_altova_booleanType = _altova_mil_xs_altova_floatType;
			_altova_mi_xs_altova_booleanType_altova_unnamed = _altova_mif_xs_altova_booleanType + 0;
			_altova_mil_xs_altova_booleanType = _altova_mif_xs_altova_booleanType + 1;

			// dateTimeType runs over [152, 153), pointing at dateTime (102).
			_altova_mif_xs_altova_dateTimeType = _altova_mil_xs_altova_booleanType;
			_altova_mi_xs_altova_dateTimeType_altova_unnamed = _altova_mif_xs_altova_dateTimeType + 0;
			_altova_mil_xs_altova_dateTimeType = _altova_mif_xs_altova_dateTimeType + 1;

			// dateType runs over [153, 154), pointing at date (101). Its types entry uses
			// DateFormatter.
			_altova_mif_xs_altova_dateType = _altova_mil_xs_altova_dateTimeType;
			_altova_mi_xs_altova_dateType_altova_unnamed = _altova_mif_xs_altova_dateType + 0;
			// The final exclusive end is 153 + 1 = 154, the total number of member slots. The
			// members array must list exactly this many entries, in slot order.
			_altova_mil_xs_altova_dateType = _altova_mif_xs_altova_dateType + 1;

			// A single InfoBinder is created after all indices are known and before any
			// descriptor. Every NamespaceInfo, TypeInfo and MemberInfo constructed below receives
			// this same instance.
			binder = new InfoBinder();

			// Position 0 of this array, matching _altova_ni, carries an empty URI and prefix and
			// covers types [0, 84). Position 1, matching _altova_ni_xs, carries the XML Schema
			// namespace with prefix "xs" and covers [84, 136). The type ranges come from the
			// _altova_tif and _altova_til fields, so they stay in step with the index assignments.
			namespaces = new Altova.TypeInfo.NamespaceInfo[]{
				new Altova.TypeInfo.NamespaceInfo(binder, "", "", _altova_tif, _altova_til),
				new Altova.TypeInfo.NamespaceInfo(binder, "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs)
			};


			// Entry k describes type index k. Each passes the binder, a namespace index, a local
			// name ("" for anonymous types), a base type index, its member range, a facet array or
			// null, a whitespace mode and, for simple types, a formatter. Enumeration facets put
			// the value in the string argument and 0 in the integer one. Length facets carry the
			// same number in both, for example "3" and 3, or "50" and 50.
			types = new Altova.TypeInfo.TypeInfo[]{
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "AttachedDocument", _altova_ti_xs_altova_anyType, _altova_mif_altova_AttachedDocument, _altova_mil_altova_AttachedDocument, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "CargoRelease", _altova_ti_xs_altova_anyType, _altova_mif_altova_CargoRelease, _altova_mil_altova_CargoRelease, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ChargeType", _altova_ti_xs_altova_string2, _altova_mif_altova_ChargeType, _altova_mil_altova_ChargeType,
					new Altova.TypeInfo.FacetInfo[]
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
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FCR", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Company", _altova_ti_xs_altova_anyType, _altova_mif_altova_Company, _altova_mil_altova_Company, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "CompanyKind", _altova_ti_xs_altova_string2, _altova_mif_altova_CompanyKind, _altova_mil_altova_CompanyKind,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PRODUCER", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SERVICES", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER_PRODUCER", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "CostType", _altova_ti_xs_altova_string2, _altova_mif_altova_CostType, _altova_mil_altova_CostType,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PER", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FLAT", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "DocumentType", _altova_ti_xs_altova_string2, _altova_mif_altova_DocumentType, _altova_mil_altova_DocumentType,
					new Altova.TypeInfo.FacetInfo[]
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
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SER", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "EventMilestone", _altova_ti_xs_altova_anyType, _altova_mif_altova_EventMilestone, _altova_mil_altova_EventMilestone, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "EventType", _altova_ti_xs_altova_string2, _altova_mif_altova_EventType, _altova_mil_altova_EventType,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAILY", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEEKLY", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MONTHLY", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ImportExportForm", _altova_ti_xs_altova_anyType, _altova_mif_altova_ImportExportForm, _altova_mil_altova_ImportExportForm, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Incoterm", _altova_ti_xs_altova_string2, _altova_mif_altova_Incoterm, _altova_mil_altova_Incoterm,
					new Altova.TypeInfo.FacetInfo[]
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
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PPD", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "InvoiceAuthorizationStatus", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceAuthorizationStatus, _altova_mil_altova_InvoiceAuthorizationStatus,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AUTHORIZED", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REJECTED", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PENDING", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "InvoiceStatus", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceStatus, _altova_mil_altova_InvoiceStatus,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ACTIVE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CANCELED", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "InvoiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceType, _altova_mil_altova_InvoiceType,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INVOICE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SCM_INVOICE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DEBIT_MEMO", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CREDIT_MEMO", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PROFORMA", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PARTIAL_DELIVERY", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VIRTUAL_TRANSFERENCE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REWORK", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ItemType", _altova_ti_xs_altova_string2, _altova_mif_altova_ItemType, _altova_mil_altova_ItemType,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "LocationType", _altova_ti_xs_altova_string2, _altova_mif_altova_LocationType, _altova_mil_altova_LocationType,
					new Altova.TypeInfo.FacetInfo[]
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
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUS", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Log", _altova_ti_xs_altova_anyType, _altova_mif_altova_Log, _altova_mil_altova_Log, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "LogMessage", _altova_ti_xs_altova_string2, _altova_mif_altova_LogMessage, _altova_mil_altova_LogMessage,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ERROR", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OK", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "USER PASSWORD NOT AUTHORIZED", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "XML NOT VALID", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "MeasureType", _altova_ti_xs_altova_string2, _altova_mif_altova_MeasureType, _altova_mil_altova_MeasureType,
					new Altova.TypeInfo.FacetInfo[]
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
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "MethodOfValuation", _altova_ti_xs_altova_string2, _altova_mif_altova_MethodOfValuation, _altova_mil_altova_MethodOfValuation,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TVS", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CV", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TV", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TVI", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UPVS", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RV", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LR", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Milestone", _altova_ti_xs_altova_anyType, _altova_mif_altova_Milestone, _altova_mil_altova_Milestone, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "MinimumType", _altova_ti_xs_altova_string2, _altova_mif_altova_MinimumType, _altova_mil_altova_MinimumType,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UM", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COST", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "NotificationType", _altova_ti_xs_altova_string2, _altova_mif_altova_NotificationType, _altova_mil_altova_NotificationType,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INVITATION", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MESSAGE", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "OperationType", _altova_ti_xs_altova_string2, _altova_mif_altova_OperationType, _altova_mil_altova_OperationType,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "I", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "OrderClassification", _altova_ti_xs_altova_string2, _altova_mif_altova_OrderClassification, _altova_mil_altova_OrderClassification,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "S", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "OrderType", _altova_ti_xs_altova_string2, _altova_mif_altova_OrderType, _altova_mil_altova_OrderType,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OPEN", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "OwnType", _altova_ti_xs_altova_string2, _altova_mif_altova_OwnType, _altova_mil_altova_OwnType,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OWN", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "THIRD_PARTIES", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PackageUseType", _altova_ti_xs_altova_string2, _altova_mif_altova_PackageUseType, _altova_mil_altova_PackageUseType,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REUSABLE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISPOSABLE", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PaymentType", _altova_ti_xs_altova_string2, _altova_mif_altova_PaymentType, _altova_mil_altova_PaymentType,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "1", 1),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PurchaseInvoice", _altova_ti_xs_altova_anyType, _altova_mif_altova_PurchaseInvoice, _altova_mil_altova_PurchaseInvoice, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PurchaseInvoiceItem", _altova_ti_xs_altova_anyType, _altova_mif_altova_PurchaseInvoiceItem, _altova_mil_altova_PurchaseInvoiceItem, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PurchaseOrder", _altova_ti_xs_altova_anyType, _altova_mif_altova_PurchaseOrder, _altova_mil_altova_PurchaseOrder, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PurchaseOrderItem", _altova_ti_xs_altova_anyType, _altova_mif_altova_PurchaseOrderItem, _altova_mil_altova_PurchaseOrderItem, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ReceptionCondition", _altova_ti_xs_altova_string2, _altova_mif_altova_ReceptionCondition, _altova_mil_altova_ReceptionCondition,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "GOOD", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BAD", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "RelationType", _altova_ti_xs_altova_string2, _altova_mif_altova_RelationType, _altova_mil_altova_RelationType,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLIENT", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ReleaseOrder", _altova_ti_xs_altova_anyType, _altova_mif_altova_ReleaseOrder, _altova_mil_altova_ReleaseOrder, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ReleaseOrderEvent", _altova_ti_xs_altova_anyType, _altova_mif_altova_ReleaseOrderEvent, _altova_mil_altova_ReleaseOrderEvent, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ReleaseOrderType", _altova_ti_xs_altova_string2, _altova_mif_altova_ReleaseOrderType, _altova_mil_altova_ReleaseOrderType,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PURCHASE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SALES", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RESHIPMENT", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Result", _altova_ti_xs_altova_anyType, _altova_mif_altova_Result, _altova_mil_altova_Result, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "RouteType", _altova_ti_xs_altova_string2, _altova_mif_altova_RouteType, _altova_mil_altova_RouteType,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTD", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTPO", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTPD", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PTP", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "POTD", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PDTD", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ServiceClassification", _altova_ti_xs_altova_string2, _altova_mif_altova_ServiceClassification, _altova_mil_altova_ServiceClassification,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TAXES", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FEES", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ServiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_ServiceType, _altova_mil_altova_ServiceType,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSPORT", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "STORAGE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FINANCIAL", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Transaction", _altova_ti_xs_altova_anyType, _altova_mif_altova_Transaction2, _altova_mil_altova_Transaction2, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TransportDocument", _altova_ti_xs_altova_anyType, _altova_mif_altova_TransportDocument, _altova_mil_altova_TransportDocument, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TransportServiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_TransportServiceType, _altova_mil_altova_TransportServiceType,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "3", 3),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COA", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COB", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REG", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IAT", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FLA", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IMP", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TransportType", _altova_ti_xs_altova_string2, _altova_mif_altova_TransportType, _altova_mil_altova_TransportType,
					new Altova.TypeInfo.FacetInfo[]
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
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UNDECLARED", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TypeEntity", _altova_ti_xs_altova_string2, _altova_mif_altova_TypeEntity, _altova_mil_altova_TypeEntity,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS_BROKER", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WAREHOUSE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMER", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COMPANY", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CARRIER", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER_CARRIER", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TypeOfMaterial", _altova_ti_xs_altova_string2, _altova_mif_altova_TypeOfMaterial, _altova_mil_altova_TypeOfMaterial,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FERT", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "HALB", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZERS", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZFHM", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZHIB", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZROH", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "UpdateType", _altova_ti_xs_altova_string2, _altova_mif_altova_UpdateType, _altova_mil_altova_UpdateType,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COWORKERS", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BUSINESS_NETWORK", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "UsageType", _altova_ti_xs_altova_string2, _altova_mif_altova_UsageType, _altova_mil_altova_UsageType,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "User", _altova_ti_xs_altova_anyType, _altova_mif_altova_User, _altova_mil_altova_User, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "VendorType", _altova_ti_xs_altova_string2, _altova_mif_altova_VendorType, _altova_mil_altova_VendorType,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "National", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "International", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "WMS", _altova_ti_xs_altova_anyType, _altova_mif_altova_WMS, _altova_mil_altova_WMS, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "YMS", _altova_ti_xs_altova_anyType, _altova_mif_altova_YMS, _altova_mil_altova_YMS, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Transaction", 0, _altova_mif_altova_Transaction3, _altova_mil_altova_Transaction3, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_DocumentType2, _altova_mil_altova_DocumentType2, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_StateType, _altova_mil_altova_StateType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_CityType, _altova_mil_altova_CityType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_CompanyType, _altova_mil_altova_CompanyType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_CountryType, _altova_mil_altova_CountryType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_dateTime, _altova_mif_altova_CreationDateType, _altova_mil_altova_CreationDateType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DateTimeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_DescriptionType, _altova_mil_altova_DescriptionType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_eMailType, _altova_mil_altova_eMailType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_StatusType, _altova_mil_altova_StatusType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_MilestonesType, _altova_mil_altova_MilestonesType, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_TransactionsType, _altova_mil_altova_TransactionsType, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_CompaniesType, _altova_mil_altova_CompaniesType, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_altova_Company, _altova_mif_altova_CompanyType2, _altova_mil_altova_CompanyType2, null, Altova.TypeInfo.WhitespaceType.Unknown),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_DocumentTypeType, _altova_mil_altova_DocumentTypeType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_decimal2, _altova_mif_altova_AdvancedPercentageType, _altova_mil_altova_AdvancedPercentageType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_LogTextType, _altova_mil_altova_LogTextType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_LogTextType2, _altova_mil_altova_LogTextType2,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_MilestoneCodeType, _altova_mil_altova_MilestoneCodeType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_MilestoneCodeType2, _altova_mil_altova_MilestoneCodeType2,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_minLength, "minLength", "1", 1),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "10", 10),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_LOCODEType, _altova_mil_altova_LOCODEType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_LOCODEType2, _altova_mil_altova_LOCODEType2,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "5", 5),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_IncotermType, _altova_mil_altova_IncotermType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_LogMessageType, _altova_mil_altova_LogMessageType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_TransportTypeType, _altova_mil_altova_TransportTypeType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_OperationTypeType, _altova_mil_altova_OperationTypeType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_LOCODEOriginType, _altova_mil_altova_LOCODEOriginType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_LOCODEOriginType2, _altova_mil_altova_LOCODEOriginType2,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "5", 5),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_LOCODEDestinationType, _altova_mil_altova_LOCODEDestinationType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_LOCODEDestinationType2, _altova_mil_altova_LOCODEDestinationType2,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "5", 5),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ENTITIES", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_ENTITIES, _altova_mil_xs_altova_ENTITIES,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
						new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ENTITY", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ENTITY, _altova_mil_xs_altova_ENTITY, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ID", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ID, _altova_mil_xs_altova_ID, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "IDREF", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_IDREF, _altova_mil_xs_altova_IDREF, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "IDREFS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_IDREFS, _altova_mil_xs_altova_IDREFS,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
						new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NCName", _altova_ti_xs_altova_Name, _altova_mif_xs_altova_NCName, _altova_mil_xs_altova_NCName,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\i-[:]][\\c-[:]]*", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NMTOKEN", _altova_ti_xs_altova_token, _altova_mif_xs_altova_NMTOKEN, _altova_mil_xs_altova_NMTOKEN,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NMTOKENS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NMTOKENS, _altova_mil_xs_altova_NMTOKENS,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
						new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1),
						new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0),
						new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NOTATION", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NOTATION, _altova_mil_xs_altova_NOTATION,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "Name", _altova_ti_xs_altova_token, _altova_mif_xs_altova_Name, _altova_mil_xs_altova_Name,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "pattern", "\\i\\c*", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "QName", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_QName, _altova_mil_xs_altova_QName,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "anySimpleType", 0, _altova_mif_xs_altova_anySimpleType, _altova_mil_xs_altova_anySimpleType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "anyType", 0, _altova_mif_xs_altova_anyType, _altova_mil_xs_altova_anyType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "anyURI", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_anyURI, _altova_mil_xs_altova_anyURI,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "base64Binary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_base64Binary, _altova_mil_xs_altova_base64Binary,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "boolean", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_boolean, _altova_mil_xs_altova_boolean,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "byte", _altova_ti_xs_altova_short2, _altova_mif_xs_altova_byte2, _altova_mil_xs_altova_byte2,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-128", 0),
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "127", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "date", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_date, _altova_mil_xs_altova_date,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DateFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "dateTime", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_dateTime, _altova_mil_xs_altova_dateTime,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DateTimeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "decimal", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_decimal2, _altova_mil_xs_altova_decimal2,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "double", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_double2, _altova_mil_xs_altova_double2,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "duration", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_duration, _altova_mil_xs_altova_duration,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DurationFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "float", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_float2, _altova_mil_xs_altova_float2,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gDay, _altova_mil_xs_altova_gDay,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GDayFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonth, _altova_mil_xs_altova_gMonth,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GMonthFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gMonthDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonthDay, _altova_mil_xs_altova_gMonthDay,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GMonthDayFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gYear", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYear, _altova_mil_xs_altova_gYear,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GYearFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gYearMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYearMonth, _altova_mil_xs_altova_gYearMonth,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GYearMonthFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "hexBinary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_hexBinary, _altova_mil_xs_altova_hexBinary,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.HexBinaryFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "int", _altova_ti_xs_altova_long2, _altova_mif_xs_altova_int2, _altova_mil_xs_altova_int2,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-2147483648", 0),
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "2147483647", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "integer", _altova_ti_xs_altova_decimal2, _altova_mif_xs_altova_integer, _altova_mil_xs_altova_integer,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0),
						new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "language", _altova_ti_xs_altova_token, _altova_mif_xs_altova_language, _altova_mil_xs_altova_language,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "pattern", "[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "long", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_long2, _altova_mil_xs_altova_long2,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-9223372036854775808", 0),
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "9223372036854775807", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "negativeInteger", _altova_ti_xs_altova_nonPositiveInteger, _altova_mif_xs_altova_negativeInteger, _altova_mil_xs_altova_negativeInteger,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "-1", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "nonNegativeInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonNegativeInteger, _altova_mil_xs_altova_nonNegativeInteger,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "0", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "nonPositiveInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonPositiveInteger, _altova_mil_xs_altova_nonPositiveInteger,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "0", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "normalizedString", _altova_ti_xs_altova_string2, _altova_mif_xs_altova_normalizedString, _altova_mil_xs_altova_normalizedString,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "replace", 0),
					}, Altova.TypeInfo.WhitespaceType.Replace, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "positiveInteger", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_positiveInteger, _altova_mil_xs_altova_positiveInteger,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "1", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "short", _altova_ti_xs_altova_int2, _altova_mif_xs_altova_short2, _altova_mil_xs_altova_short2,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-32768", 0),
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "32767", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "string", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_string2, _altova_mil_xs_altova_string2,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0),
					}, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "time", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_time, _altova_mil_xs_altova_time,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.TimeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "token", _altova_ti_xs_altova_normalizedString, _altova_mif_xs_altova_token, _altova_mil_xs_altova_token,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedByte", _altova_ti_xs_altova_unsignedShort, _altova_mif_xs_altova_unsignedByte, _altova_mil_xs_altova_unsignedByte,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "255", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedInt", _altova_ti_xs_altova_unsignedLong, _altova_mif_xs_altova_unsignedInt, _altova_mil_xs_altova_unsignedInt,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "4294967295", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedLong", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_unsignedLong, _altova_mil_xs_altova_unsignedLong,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "18446744073709551615", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedShort", _altova_ti_xs_altova_unsignedInt, _altova_mif_xs_altova_unsignedShort, _altova_mil_xs_altova_unsignedShort,
					new Altova.TypeInfo.FacetInfo[]
					{
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "65535", 0),
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "", 0, _altova_mif_xs_altova_stringType, _altova_mil_xs_altova_stringType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "", 0, _altova_mif_xs_altova_base64BinaryType, _altova_mil_xs_altova_base64BinaryType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "", 0, _altova_mif_xs_altova_floatType, _altova_mil_xs_altova_floatType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DoubleFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "", 0, _altova_mif_xs_altova_booleanType, _altova_mil_xs_altova_booleanType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "", 0, _altova_mif_xs_altova_dateTimeType, _altova_mil_xs_altova_dateTimeType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DateTimeFormatter),
				new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "", 0, _altova_mif_xs_altova_dateType, _altova_mil_xs_altova_dateType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DateFormatter),
			};

			// Entry k describes member slot k and must line up with the _altova_mi_ offsets. Each
			// passes the binder, an empty namespace, a local name, the owning type index, the
			// value type index, IsAttribute or None, and two bounds, with -1 as the upper bound of
			// repeated members. For example, entry 0 is FileName: owner 0, value type 123,
			// attribute, bounds 1 and 1. Entry 9 is Document: owner 7, value type 55, bounds 1 and
			// -1.
			members = new Altova.TypeInfo.MemberInfo[]{
				new Altova.TypeInfo.MemberInfo(binder, "", "FileName", _altova_ti_altova_AttachedDocument, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "DocumentFile", _altova_ti_altova_AttachedDocument, _altova_ti_xs_altova_base64BinaryType, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "DocumentType", _altova_ti_altova_AttachedDocument, _altova_ti_altova_DocumentTypeType, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Description", _altova_ti_altova_AttachedDocument, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "DocumentNumber", _altova_ti_altova_AttachedDocument, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "DocumentFileExt", _altova_ti_altova_AttachedDocument, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "CompanyNumber", _altova_ti_altova_Company, _altova_ti_xs_altova_anyType, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "TAXID", _altova_ti_altova_Company, _altova_ti_xs_altova_anyType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "AdvancedPercentage", _altova_ti_altova_EventMilestone, _altova_ti_altova_AdvancedPercentageType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Document", _altova_ti_altova_EventMilestone, _altova_ti_altova_DocumentType2, Altova.TypeInfo.MemberFlags.None, 1, -1),
				new Altova.TypeInfo.MemberInfo(binder, "", "LogText", _altova_ti_altova_Log, _altova_ti_altova_LogTextType, Altova.TypeInfo.MemberFlags.None, 0, -1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Company", _altova_ti_altova_Milestone, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "MilestoneCode", _altova_ti_altova_Milestone, _altova_ti_altova_MilestoneCodeType, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "User", _altova_ti_altova_Milestone, _altova_ti_altova_User, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "URL", _altova_ti_altova_Milestone, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "URLDisplay", _altova_ti_altova_Milestone, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "DocumentNumber", _altova_ti_altova_Milestone, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "DocumentType", _altova_ti_altova_Milestone, _altova_ti_altova_DocumentTypeType, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "LOCODE", _altova_ti_altova_Milestone, _altova_ti_altova_LOCODEType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "GeoLatitude", _altova_ti_altova_Milestone, _altova_ti_xs_altova_floatType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "GeoLongitude", _altova_ti_altova_Milestone, _altova_ti_xs_altova_floatType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Exception", _altova_ti_altova_Milestone, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Notes", _altova_ti_altova_Milestone, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "CreationDate", _altova_ti_altova_Milestone, _altova_ti_xs_altova_dateTimeType, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "EventDate", _altova_ti_altova_Milestone, _altova_ti_xs_altova_dateTimeType, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "File", _altova_ti_altova_Milestone, _altova_ti_altova_AttachedDocument, Altova.TypeInfo.MemberFlags.None, 0, -1),
				new Altova.TypeInfo.MemberInfo(binder, "", "PurchaseInvoiceNumber", _altova_ti_altova_PurchaseInvoice, _altova_ti_xs_altova_anyType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "SerieNumber", _altova_ti_altova_PurchaseInvoice, _altova_ti_xs_altova_anyType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "InvoiceDateIni", _altova_ti_altova_PurchaseInvoice, _altova_ti_xs_altova_dateType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "InvoiceDateEnd", _altova_ti_altova_PurchaseInvoice, _altova_ti_xs_altova_dateType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Buyer", _altova_ti_altova_PurchaseInvoice, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "INCOTERM", _altova_ti_altova_PurchaseInvoice, _altova_ti_altova_IncotermType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "PaymentTerm", _altova_ti_altova_PurchaseInvoice, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "SupplierNumber", _altova_ti_altova_PurchaseInvoice, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "SupplierName", _altova_ti_altova_PurchaseInvoice, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "CustomerLocationNumber", _altova_ti_altova_PurchaseInvoice, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "CustomerLocationName", _altova_ti_altova_PurchaseInvoice, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Active", _altova_ti_altova_PurchaseInvoice, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Authorized", _altova_ti_altova_PurchaseInvoice, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "PurchaseInvoiceItem", _altova_ti_altova_PurchaseInvoice, _altova_ti_altova_PurchaseInvoiceItem, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "PartNumber", _altova_ti_altova_PurchaseInvoiceItem, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "SupplierPartNumber", _altova_ti_altova_PurchaseInvoiceItem, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "PartDescription", _altova_ti_altova_PurchaseInvoiceItem, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "PurchaseOrderNumber", _altova_ti_altova_PurchaseOrder, _altova_ti_xs_altova_anyType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "OrderDateIni", _altova_ti_altova_PurchaseOrder, _altova_ti_xs_altova_dateType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "OrderDateEnd", _altova_ti_altova_PurchaseOrder, _altova_ti_xs_altova_dateType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "INCOTERM", _altova_ti_altova_PurchaseOrder, _altova_ti_altova_IncotermType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "PaymentTerm", _altova_ti_altova_PurchaseOrder, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Buyer", _altova_ti_altova_PurchaseOrder, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "SupplierNumber", _altova_ti_altova_PurchaseOrder, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "SupplierName", _altova_ti_altova_PurchaseOrder, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "PurchaseOrderDetail", _altova_ti_altova_PurchaseOrder, _altova_ti_altova_PurchaseOrderItem, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "PartNumber", _altova_ti_altova_PurchaseOrderItem, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "SupplierPartNumber", _altova_ti_altova_PurchaseOrderItem, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "PartDescription", _altova_ti_altova_PurchaseOrderItem, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "ReleaseNumber", _altova_ti_altova_ReleaseOrder, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "PartNumber", _altova_ti_altova_ReleaseOrder, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "SupplierPartNumber", _altova_ti_altova_ReleaseOrder, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "PartDescription", _altova_ti_altova_ReleaseOrder, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "DateIni", _altova_ti_altova_ReleaseOrder, _altova_ti_xs_altova_dateType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "DateEnd", _altova_ti_altova_ReleaseOrder, _altova_ti_xs_altova_dateType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "ERPTransmisionNumber", _altova_ti_altova_ReleaseOrder, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "SupplierNumber", _altova_ti_altova_ReleaseOrder, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "SupplierName", _altova_ti_altova_ReleaseOrder, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "CustomerNumber", _altova_ti_altova_ReleaseOrder, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "CustomerLocationNumber", _altova_ti_altova_ReleaseOrder, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "CustomerLocationName", _altova_ti_altova_ReleaseOrder, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "ReleaseOrderEvent", _altova_ti_altova_ReleaseOrder, _altova_ti_altova_ReleaseOrderEvent, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "EventDateIni", _altova_ti_altova_ReleaseOrderEvent, _altova_ti_xs_altova_dateType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "EventDateEnd", _altova_ti_altova_ReleaseOrderEvent, _altova_ti_xs_altova_dateType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "OrderConfirmation", _altova_ti_altova_ReleaseOrderEvent, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "OrderAuthorization", _altova_ti_altova_ReleaseOrderEvent, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "ShipmentConfirmation", _altova_ti_altova_ReleaseOrderEvent, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "ShipmentAuthorization", _altova_ti_altova_ReleaseOrderEvent, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Message", _altova_ti_altova_Result, _altova_ti_altova_LogMessageType, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "GUIDItem", _altova_ti_altova_Transaction2, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Company", _altova_ti_altova_Transaction2, _altova_ti_altova_Company, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Status", _altova_ti_altova_Transaction2, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "MilestoneCode", _altova_ti_altova_Transaction2, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "PurchaseOrder", _altova_ti_altova_Transaction2, _altova_ti_altova_PurchaseOrder, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "ReleaseOrder", _altova_ti_altova_Transaction2, _altova_ti_altova_ReleaseOrder, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "PurchaseInvoice", _altova_ti_altova_Transaction2, _altova_ti_altova_PurchaseInvoice, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "TransportDocument", _altova_ti_altova_Transaction2, _altova_ti_altova_TransportDocument, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "CargoRelease", _altova_ti_altova_Transaction2, _altova_ti_altova_CargoRelease, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "YMS", _altova_ti_altova_Transaction2, _altova_ti_altova_YMS, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "WMS", _altova_ti_altova_Transaction2, _altova_ti_altova_WMS, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "ImportExportForm", _altova_ti_altova_Transaction2, _altova_ti_altova_ImportExportForm, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "EventMilestone", _altova_ti_altova_Transaction2, _altova_ti_altova_EventMilestone, Altova.TypeInfo.MemberFlags.None, 0, -1),
				new Altova.TypeInfo.MemberInfo(binder, "", "TypeOfTransport", _altova_ti_altova_TransportDocument, _altova_ti_altova_TransportTypeType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "TypeOperation", _altova_ti_altova_TransportDocument, _altova_ti_altova_OperationTypeType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "ShipperNumber", _altova_ti_altova_TransportDocument, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "ShipperName", _altova_ti_altova_TransportDocument, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "BLHouse", _altova_ti_altova_TransportDocument, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "BLMaster", _altova_ti_altova_TransportDocument, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "CarrierNumber", _altova_ti_altova_TransportDocument, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "CarrierName", _altova_ti_altova_TransportDocument, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "LOCODEOrigin", _altova_ti_altova_TransportDocument, _altova_ti_altova_LOCODEOriginType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "LOCODEDestination", _altova_ti_altova_TransportDocument, _altova_ti_altova_LOCODEDestinationType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "CityOrigin", _altova_ti_altova_TransportDocument, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "CityDestination", _altova_ti_altova_TransportDocument, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "CountryOrigin", _altova_ti_altova_TransportDocument, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "CountryDestination", _altova_ti_altova_TransportDocument, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "ContainerType", _altova_ti_altova_TransportDocument, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "DestinationNumber", _altova_ti_altova_TransportDocument, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "DestinationLocationNumber", _altova_ti_altova_TransportDocument, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "FirstName", _altova_ti_altova_User, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "LastName", _altova_ti_altova_User, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "eMail", _altova_ti_altova_User, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Document", _altova_ti_altova_Transaction3, _altova_ti_altova_DocumentType2, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Milestones", _altova_ti_altova_Transaction3, _altova_ti_altova_MilestonesType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Result", _altova_ti_altova_Transaction3, _altova_ti_altova_Result, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Transactions", _altova_ti_altova_Transaction3, _altova_ti_altova_TransactionsType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Link", _altova_ti_altova_DocumentType2, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Type", _altova_ti_altova_DocumentType2, _altova_ti_altova_TransportType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "State", _altova_ti_altova_DocumentType2, _altova_ti_altova_StateType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "City", _altova_ti_altova_DocumentType2, _altova_ti_altova_CityType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Number", _altova_ti_altova_DocumentType2, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Company", _altova_ti_altova_DocumentType2, _altova_ti_altova_CompanyType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Country", _altova_ti_altova_DocumentType2, _altova_ti_altova_CountryType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "CreationDate", _altova_ti_altova_DocumentType2, _altova_ti_altova_CreationDateType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "TypeDocument", _altova_ti_altova_DocumentType2, _altova_ti_altova_DocumentType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "MilestoneCode", _altova_ti_altova_DocumentType2, _altova_ti_xs_altova_anySimpleType, Altova.TypeInfo.MemberFlags.IsAttribute, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Description", _altova_ti_altova_DocumentType2, _altova_ti_altova_DescriptionType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "GeoLocationLongitude", _altova_ti_altova_DocumentType2, _altova_ti_xs_altova_float2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "GeoLocationLatitude", _altova_ti_altova_DocumentType2, _altova_ti_xs_altova_float2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "eMail", _altova_ti_altova_DocumentType2, _altova_ti_altova_eMailType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Status", _altova_ti_altova_DocumentType2, _altova_ti_altova_StatusType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Exception", _altova_ti_altova_DocumentType2, _altova_ti_xs_altova_boolean, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "LocationType", _altova_ti_altova_DocumentType2, _altova_ti_altova_LocationType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Milestone", _altova_ti_altova_MilestonesType, _altova_ti_altova_Milestone, Altova.TypeInfo.MemberFlags.None, 1, -1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Log", _altova_ti_altova_MilestonesType, _altova_ti_altova_Log, Altova.TypeInfo.MemberFlags.None, 0, -1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Transaction", _altova_ti_altova_TransactionsType, _altova_ti_altova_Transaction2, Altova.TypeInfo.MemberFlags.None, 1, -1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Companies", _altova_ti_altova_TransactionsType, _altova_ti_altova_CompaniesType, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Company", _altova_ti_altova_CompaniesType, _altova_ti_altova_CompanyType2, Altova.TypeInfo.MemberFlags.None, 0, -1),
				new Altova.TypeInfo.MemberInfo(binder, "", "CompanyNumber", _altova_ti_altova_CompanyType2, _altova_ti_xs_altova_anyType, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "TAXID", _altova_ti_altova_CompanyType2, _altova_ti_xs_altova_anyType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "SupplierNumber", _altova_ti_altova_CompanyType2, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_DocumentTypeType, _altova_ti_altova_DocumentType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_LogTextType, _altova_ti_altova_LogTextType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_MilestoneCodeType, _altova_ti_altova_MilestoneCodeType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_LOCODEType, _altova_ti_altova_LOCODEType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_IncotermType, _altova_ti_altova_Incoterm, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_LogMessageType, _altova_ti_altova_LogMessage, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_TransportTypeType, _altova_ti_altova_TransportType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_OperationTypeType, _altova_ti_altova_OperationType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_LOCODEOriginType, _altova_ti_altova_LOCODEOriginType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_LOCODEDestinationType, _altova_ti_altova_LOCODEDestinationType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anySimpleType, Altova.TypeInfo.MemberFlags.IsAttribute, 0, -1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_stringType, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_base64BinaryType, _altova_ti_xs_altova_base64Binary, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_floatType, _altova_ti_xs_altova_float2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_booleanType, _altova_ti_xs_altova_boolean, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_dateTimeType, _altova_ti_xs_altova_dateTime, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_dateType, _altova_ti_xs_altova_date, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
			};
		}
		
	}; // Transaction_TypeInfo

	#endregion Schema Component Model: Message Type Declaration and Message Element Declaration
}
