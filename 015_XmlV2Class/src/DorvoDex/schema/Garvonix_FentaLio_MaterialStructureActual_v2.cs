/*
 * Builds, in a static constructor that C# runs once before any static member of the class is first
 * used, the lookup tables for a material-structure XML vocabulary and the XML Schema built-in
 * types it relies on. All integer indices are assigned first, because every later NamespaceInfo,
 * TypeInfo and MemberInfo call reads them. Each type records its base type and a half-open slice
 * of the member table as these integers, and each member records its owner and value type the same
 * way. Documents nest from the MaterialStructureActualGrouped root through BOM_Actual,
 * Material_StructureActual and BOMIdentifier down to Component entries, each with a UOM unit.
 */
namespace XmlV2Class.MaterialStructureActualGrouped
{
	/// <summary>
	/// Information about a types of an XML document.
	/// </summary>
	public partial class MaterialStructureActualGrouped_TypeInfo
	{
		/// <summary>
		/// Initializes all static fields of the type information object.
		/// </summary>
		static MaterialStructureActualGrouped_TypeInfo()
		{
			// Initialize indices for namespaces
			_altova_ni = 0;
			// Initialize indices for namespaces of built-in schema types
			_altova_ni_xs = 1;
			// Initialize indices for simple types
			_altova_tif = 0;
			// Initialize indices for simple types
			_altova_ti_altova_ActorType = _altova_tif;
			// The local indices are dense, running 0 through 64. Each one is also the position its
			// TypeInfo takes in the tis array built further down, so tis[1] has to be the
			// Agreement entry and tis[2] the ChargeType entry. If an entry moved in tis without
			// its index changing here, or the reverse, every lookup by that number would return
			// another type's name, base, facets and formatter. The namespace range [0, 65) would
			// then describe the wrong entries.
			_altova_ti_altova_Agreement = 1;
			// ChargeType takes index 2 and tis[2] holds its twenty codes. The numbers from here to
			// 56 follow the type names in alphabetical order. The element-specific types come
			// after them, from 57 to 64.
			_altova_ti_altova_ChargeType = 2;
			_altova_ti_altova_CompanyKind = 3;
			_altova_ti_altova_CostMethod = 4;
			_altova_ti_altova_CostType = 5;
			_altova_ti_altova_CriteriaPreferential = 6;
			_altova_ti_altova_Dimension = 7;
			// DocumentType at 8 is the first local type given a length facet as well as
			// enumerations. The only other local types with a length facet are LocationType at 18,
			// PaymentType at 35 and TransportServiceType at 49.
			_altova_ti_altova_DocumentType = 8;
			_altova_ti_altova_EventType = 9;
			_altova_ti_altova_FeesTypes = 10;
			_altova_ti_altova_GoodsDestination = 11;
			_altova_ti_altova_IdentifierType = 12;
			_altova_ti_altova_Incoterm = 13;
			_altova_ti_altova_InvoiceAuthorizationStatus = 14;
			_altova_ti_altova_InvoiceStatus = 15;
			_altova_ti_altova_InvoiceType = 16;
			_altova_ti_altova_ItemType = 17;
			_altova_ti_altova_LocationType = 18;
			// LogMessage at 19 is an enumerated simple type. No member in this file uses it as a
			// value type, because every Log member is typed anyType instead.
			_altova_ti_altova_LogMessage = 19;
			// Index 20 is the value type of BOMIdentifierType's Component member, so every
			// component entry in a document is described by this type's seven members. They are
			// six attributes, of which DateStart, DateEnd and Subassembly may be left out, plus
			// the required UOM child element.
			_altova_ti_altova_Material_StructureActualDetail = 20;
			// Index 21 is used twice: as the owner of the five header attributes, and in tis[60]
			// as the base type of BOMIdentifierType. The member table still lists those five
			// attributes again under BOMIdentifierType at their own positions. An edit to one list
			// therefore leaves the other list as it was.
			_altova_ti_altova_Material_StructureActualHeader = 21;
			// Measure at 22 is the value type of Dimension's Width, Height and Length members. Its
			// own members are a required decimal Quantity attribute and a required MeasureUnit
			// child.
			_altova_ti_altova_Measure = 22;
			// MeasureType at 23 is the value type of MeasureUnit's required Type attribute. This
			// links each unit description to the closed list of measurement kinds given in
			// tis[23].
			_altova_ti_altova_MeasureType = 23;
			// MeasureUnit at 24 is referenced from two places: Measure's MeasureUnit member and
			// the Detail type's UOM member. A change to its four members affects units written in
			// both places.
			_altova_ti_altova_MeasureUnit = 24;
			_altova_ti_altova_MethodOfValuation = 25;
			_altova_ti_altova_MinimumType = 26;
			_altova_ti_altova_NotificationType = 27;
			_altova_ti_altova_OperationType = 28;
			_altova_ti_altova_OrderClassification = 29;
			_altova_ti_altova_OrderType = 30;
			_altova_ti_altova_OtherInstances = 31;
			_altova_ti_altova_OwnType = 32;
			_altova_ti_altova_PackageUseType = 33;
			_altova_ti_altova_PaymentMethodType = 34;
			_altova_ti_altova_PaymentType = 35;
			// PedimentoCode at 36 and PedimentoStatusType at 37 sit next to each other but have
			// different bases. The first restricts string and the second restricts int.
			_altova_ti_altova_PedimentoCode = 36;
			_altova_ti_altova_PedimentoStatusType = 37;
			_altova_ti_altova_Produce = 38;
			_altova_ti_altova_ReceptionCondition = 39;
			_altova_ti_altova_RegimenType = 40;
			_altova_ti_altova_RelatedEntityType = 41;
			_altova_ti_altova_RelationType = 42;
			_altova_ti_altova_ReleaseOrderType = 43;
			_altova_ti_altova_RouteType = 44;
			// ServiceClassification at 45 and ServiceType at 46 are both string enumerations that
			// include the value OTHER. They remain separate types with separate facet arrays.
			_altova_ti_altova_ServiceClassification = 45;
			_altova_ti_altova_ServiceType = 46;
			_altova_ti_altova_TaxesType = 47;
			_altova_ti_altova_TradeOperationType = 48;
			_altova_ti_altova_TransportServiceType = 49;
			_altova_ti_altova_TransportType = 50;
			_altova_ti_altova_TransportTypeAnnex = 51;
			_altova_ti_altova_TypeEntity = 52;
			_altova_ti_altova_TypeOfMaterial = 53;
			_altova_ti_altova_UpdateType = 54;
			_altova_ti_altova_UsageType = 55;
			_altova_ti_altova_VendorType = 56;
			// The root type gets index 57 even though its field name ends in 2. The TypeInfo in
			// tis[57] registers it under the plain name MaterialStructureActualGrouped, so the
			// suffix exists only on the C# field.
			_altova_ti_altova_MaterialStructureActualGrouped2 = 57;
			// BOM_ActualType at 58 is the value type of the root's single BOM_Actual member. It
			// holds one or more Material_StructureActual children and any number of Log entries.
			_altova_ti_altova_BOM_ActualType = 58;
			// Material_StructureActualType at 59 carries a required CompanyNumber attribute, the
			// repeating BOMIdentifier children and its own repeating Log entries.
			_altova_ti_altova_Material_StructureActualType = 59;
			// BOMIdentifierType at 60 is the one local complex type whose base is not anyType:
			// tis[60] names Material_StructureActualHeader as its base.
			_altova_ti_altova_BOMIdentifierType = 60;
			// REVType, FlexField1Type, RequiredQuantityType and ScrapType, at 61 through 64, are
			// the value types of single attributes. They restrict string or decimal and have no
			// members of their own.
			_altova_ti_altova_REVType = 61;
			_altova_ti_altova_FlexField1Type = 62;
			_altova_ti_altova_RequiredQuantityType = 63;
			// ScrapType takes 64, the last local index. The built-in block below therefore starts
			// at 65, the value stored in _altova_til.
			_altova_ti_altova_ScrapType = 64;
			// Initialize indices for simple types of built-in schema types
			_altova_til = 65;
			// The built-in block begins exactly where the local block ends, so tif_xs equals til
			// equals 65. NamespaceInfo receives the ranges [0, 65) and [65, 111), and they must
			// touch without a gap or an overlap for every type index to belong to exactly one
			// namespace.
			_altova_tif_xs = _altova_til;
			// The built-in types are numbered in the same sorted order as their tis entries, from
			// 65 for ENTITIES up to 110 for unsignedShort. The chain of member ranges further down
			// follows this same order.
			_altova_ti_xs_altova_ENTITIES = _altova_tif_xs;
			_altova_ti_xs_altova_ENTITY = 66;
			_altova_ti_xs_altova_ID = 67;
			_altova_ti_xs_altova_IDREF = 68;
			_altova_ti_xs_altova_IDREFS = 69;
			// NCName at 70 is the base named by ENTITY, ID and IDREF. NCName itself restricts Name
			// at 74, which restricts token at 106.
			_altova_ti_xs_altova_NCName = 70;
			_altova_ti_xs_altova_NMTOKEN = 71;
			_altova_ti_xs_altova_NMTOKENS = 72;
			_altova_ti_xs_altova_NOTATION = 73;
			_altova_ti_xs_altova_Name = 74;
			_altova_ti_xs_altova_QName = 75;
			// anySimpleType at 76 is the base of most built-in primitives here, such as date,
			// decimal, string and boolean. It is also the value type of MeasureUnit's optional
			// ISOCode attribute and of the unnamed attribute member at the end of the member
			// table.
			_altova_ti_xs_altova_anySimpleType = 76;
			// anyType at 77 is the base of every local complex type except BOMIdentifierType and
			// the root. It is also the value type of every Log member, and the owner of the final
			// member entry.
			_altova_ti_xs_altova_anyType = 77;
			_altova_ti_xs_altova_anyURI = 78;
			_altova_ti_xs_altova_base64Binary = 79;
			// boolean at 80 is the value type of the Detail type's optional Subassembly attribute.
			// Its TypeInfo collapses whitespace and formats with AnySimpleTypeFormatter.
			_altova_ti_xs_altova_boolean = 80;
			_altova_ti_xs_altova_byte2 = 81;
			// date at 82 types both DateStart and DateEnd on component entries, and its TypeInfo
			// is the entry that receives DateFormatter.
			_altova_ti_xs_altova_date = 82;
			_altova_ti_xs_altova_dateTime = 83;
			// decimal at 84 is the base of xs:integer, RequiredQuantityType and ScrapType. It is
			// also the direct value type of the LineNumber attributes on the header and on
			// BOMIdentifierType, and of Measure's Quantity attribute.
			_altova_ti_xs_altova_decimal2 = 84;
			_altova_ti_xs_altova_double2 = 85;
			_altova_ti_xs_altova_duration = 86;
			_altova_ti_xs_altova_float2 = 87;
			_altova_ti_xs_altova_gDay = 88;
			_altova_ti_xs_altova_gMonth = 89;
			_altova_ti_xs_altova_gMonthDay = 90;
			_altova_ti_xs_altova_gYear = 91;
			_altova_ti_xs_altova_gYearMonth = 92;
			_altova_ti_xs_altova_hexBinary = 93;
			// int at 94 is the base of short and of the local PedimentoStatusType and
			// RelatedEntityType. It is also the value type of MeasureUnit's optional CustomCode
			// attribute.
			_altova_ti_xs_altova_int2 = 94;
			// integer at 95 is the base of the local ActorType, FeesTypes, PaymentMethodType,
			// TaxesType and TransportTypeAnnex. It is also the base of long, nonNegativeInteger
			// and nonPositiveInteger.
			_altova_ti_xs_altova_integer = 95;
			_altova_ti_xs_altova_language = 96;
			_altova_ti_xs_altova_long2 = 97;
			_altova_ti_xs_altova_negativeInteger = 98;
			_altova_ti_xs_altova_nonNegativeInteger = 99;
			_altova_ti_xs_altova_nonPositiveInteger = 100;
			_altova_ti_xs_altova_normalizedString = 101;
			_altova_ti_xs_altova_positiveInteger = 102;
			_altova_ti_xs_altova_short2 = 103;
			// string at 104 is the base of most local enumerations, of REVType and FlexField1Type,
			// and of normalizedString. It is also the value type of the plain text attributes
			// PartNumber, SalesOrderNumber, ModelNumber, Name and CompanyNumber.
			_altova_ti_xs_altova_string2 = 104;
			_altova_ti_xs_altova_time = 105;
			_altova_ti_xs_altova_token = 106;
			_altova_ti_xs_altova_unsignedByte = 107;
			_altova_ti_xs_altova_unsignedInt = 108;
			_altova_ti_xs_altova_unsignedLong = 109;
			_altova_ti_xs_altova_unsignedShort = 110;
			// til_xs is one past the last built-in index: 110 + 1 = 111. It is both the end of the
			// xs namespace range and the length of the tis array allocated below.
			_altova_til_xs = 111;
			// Index root and member indices for complex types
			//    xs_anyType
			_altova_mif_altova_ActorType = 0;
			// Each type gets a half-open range [mif, mil) into the members array, and each type's
			// range starts where the previous type's range ended. A type without members gets mif
			// equal to mil, an empty range, so ActorType's range is [0, 0) and Agreement's also
			// starts at 0. These assignments must stay in the same order as the types. Otherwise a
			// later range would start from a stale value.
			_altova_mil_altova_ActorType = _altova_mif_altova_ActorType;
			// Copying each mif from the previous mil, rather than writing a literal, keeps every
			// empty range anchored at the current position. From ActorType through
			// CriteriaPreferential, all seven ranges stay at [0, 0).
			_altova_mif_altova_Agreement = _altova_mil_altova_ActorType;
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
			_altova_mif_altova_Dimension = _altova_mil_altova_CriteriaPreferential;
			// Dimension is the first type with members. Width takes slot 0 through mif, Height
			// takes 1 and Length takes 2, and mil 3 closes the range [0, 3). These numbers must
			// equal the positions of the first three entries of the members array, which are
			// listed under the Dimension heading there.
			_altova_mi_altova_Dimension_altova_Width = _altova_mif_altova_Dimension;
			_altova_mi_altova_Dimension_altova_Height = 1;
			_altova_mi_altova_Dimension_altova_Length = 2;
			// Setting mil to 3 also fixes where DocumentType and every following range start.
			// Adding a fourth Dimension member would mean raising every later literal by one and
			// inserting a MemberInfo at position 3.
			_altova_mil_altova_Dimension = 3;
			// DocumentType through LogMessage all have empty ranges at [3, 3), because each mif
			// copies the previous mil and none of these types adds a member.
			_altova_mif_altova_DocumentType = _altova_mil_altova_Dimension;
			_altova_mil_altova_DocumentType = _altova_mif_altova_DocumentType;
			_altova_mif_altova_EventType = _altova_mil_altova_DocumentType;
			_altova_mil_altova_EventType = _altova_mif_altova_EventType;
			_altova_mif_altova_FeesTypes = _altova_mil_altova_EventType;
			_altova_mil_altova_FeesTypes = _altova_mif_altova_FeesTypes;
			_altova_mif_altova_GoodsDestination = _altova_mil_altova_FeesTypes;
			_altova_mil_altova_GoodsDestination = _altova_mif_altova_GoodsDestination;
			_altova_mif_altova_IdentifierType = _altova_mil_altova_GoodsDestination;
			_altova_mil_altova_IdentifierType = _altova_mif_altova_IdentifierType;
			_altova_mif_altova_Incoterm = _altova_mil_altova_IdentifierType;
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
			_altova_mif_altova_LogMessage = _altova_mil_altova_LocationType;
			_altova_mil_altova_LogMessage = _altova_mif_altova_LogMessage;
			_altova_mif_altova_Material_StructureActualDetail = _altova_mil_altova_LogMessage;
			// Material_StructureActualDetail starts at 3, where Dimension stopped. PartNumber is
			// 3, RequiredQuantity 4, Scrap 5, DateStart 6, DateEnd 7, Subassembly 8 and UOM 9.
			// With mil at 10 that gives seven members, the same seven listed under its heading in
			// the members array.
			_altova_mi_altova_Material_StructureActualDetail_altova_PartNumber = _altova_mif_altova_Material_StructureActualDetail;
			_altova_mi_altova_Material_StructureActualDetail_altova_RequiredQuantity = 4;
			_altova_mi_altova_Material_StructureActualDetail_altova_Scrap = 5;
			_altova_mi_altova_Material_StructureActualDetail_altova_DateStart = 6;
			_altova_mi_altova_Material_StructureActualDetail_altova_DateEnd = 7;
			_altova_mi_altova_Material_StructureActualDetail_altova_Subassembly = 8;
			_altova_mi_altova_Material_StructureActualDetail_altova_UOM = 9;
			// mil 10 is where the header's range begins. The literals that follow continue this
			// running count rather than starting again from zero.
			_altova_mil_altova_Material_StructureActualDetail = 10;
			_altova_mif_altova_Material_StructureActualHeader = _altova_mil_altova_Material_StructureActualDetail;
			// Material_StructureActualHeader covers [10, 15). SalesOrderNumber is 10, LineNumber
			// 11, REV 12, ModelNumber 13 and FlexField1 14.
			_altova_mi_altova_Material_StructureActualHeader_altova_SalesOrderNumber = _altova_mif_altova_Material_StructureActualHeader;
			_altova_mi_altova_Material_StructureActualHeader_altova_LineNumber = 11;
			_altova_mi_altova_Material_StructureActualHeader_altova_REV = 12;
			_altova_mi_altova_Material_StructureActualHeader_altova_ModelNumber = 13;
			_altova_mi_altova_Material_StructureActualHeader_altova_FlexField1 = 14;
			_altova_mil_altova_Material_StructureActualHeader = 15;
			_altova_mif_altova_Measure = _altova_mil_altova_Material_StructureActualHeader;
			// Measure covers [15, 17), with Quantity at 15 and MeasureUnit at 16. The field for
			// the second member ends in 2, but the MemberInfo at index 16 registers it under the
			// name MeasureUnit.
			_altova_mi_altova_Measure_altova_Quantity = _altova_mif_altova_Measure;
			_altova_mi_altova_Measure_altova_MeasureUnit2 = 16;
			_altova_mil_altova_Measure = 17;
			// MeasureType has no members, so its range is the empty [17, 17) and MeasureUnit
			// starts at 17.
			_altova_mif_altova_MeasureType = _altova_mil_altova_Measure;
			_altova_mil_altova_MeasureType = _altova_mif_altova_MeasureType;
			_altova_mif_altova_MeasureUnit = _altova_mil_altova_MeasureType;
			// MeasureUnit covers [17, 21): Name at 17, ISOCode at 18, Type at 19 and CustomCode at
			// 20. As with Measure, the field ending in Type2 maps to a member registered simply as
			// Type.
			_altova_mi_altova_MeasureUnit_altova_Name = _altova_mif_altova_MeasureUnit;
			_altova_mi_altova_MeasureUnit_altova_ISOCode = 18;
			_altova_mi_altova_MeasureUnit_altova_Type2 = 19;
			_altova_mi_altova_MeasureUnit_altova_CustomCode = 20;
			_altova_mil_altova_MeasureUnit = 21;
			// From MethodOfValuation through VendorType every range is empty at [21, 21). Only
			// enumerated simple types sit in this stretch.
			_altova_mif_altova_MethodOfValuation = _altova_mil_altova_MeasureUnit;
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
			_altova_mif_altova_PaymentMethodType = _altova_mil_altova_PackageUseType;
			_altova_mil_altova_PaymentMethodType = _altova_mif_altova_PaymentMethodType;
			_altova_mif_altova_PaymentType = _altova_mil_altova_PaymentMethodType;
			_altova_mil_altova_PaymentType = _altova_mif_altova_PaymentType;
			_altova_mif_altova_PedimentoCode = _altova_mil_altova_PaymentType;
			_altova_mil_altova_PedimentoCode = _altova_mif_altova_PedimentoCode;
			_altova_mif_altova_PedimentoStatusType = _altova_mil_altova_PedimentoCode;
			_altova_mil_altova_PedimentoStatusType = _altova_mif_altova_PedimentoStatusType;
			_altova_mif_altova_Produce = _altova_mil_altova_PedimentoStatusType;
			_altova_mil_altova_Produce = _altova_mif_altova_Produce;
			_altova_mif_altova_ReceptionCondition = _altova_mil_altova_Produce;
			_altova_mil_altova_ReceptionCondition = _altova_mif_altova_ReceptionCondition;
			_altova_mif_altova_RegimenType = _altova_mil_altova_ReceptionCondition;
			_altova_mil_altova_RegimenType = _altova_mif_altova_RegimenType;
			_altova_mif_altova_RelatedEntityType = _altova_mil_altova_RegimenType;
			_altova_mil_altova_RelatedEntityType = _altova_mif_altova_RelatedEntityType;
			_altova_mif_altova_RelationType = _altova_mil_altova_RelatedEntityType;
			_altova_mil_altova_RelationType = _altova_mif_altova_RelationType;
			_altova_mif_altova_ReleaseOrderType = _altova_mil_altova_RelationType;
			_altova_mil_altova_ReleaseOrderType = _altova_mif_altova_ReleaseOrderType;
			_altova_mif_altova_RouteType = _altova_mil_altova_ReleaseOrderType;
			_altova_mil_altova_RouteType = _altova_mif_altova_RouteType;
			_altova_mif_altova_ServiceClassification = _altova_mil_altova_RouteType;
			_altova_mil_altova_ServiceClassification = _altova_mif_altova_ServiceClassification;
			_altova_mif_altova_ServiceType = _altova_mil_altova_ServiceClassification;
			_altova_mil_altova_ServiceType = _altova_mif_altova_ServiceType;
			_altova_mif_altova_TaxesType = _altova_mil_altova_ServiceType;
			_altova_mil_altova_TaxesType = _altova_mif_altova_TaxesType;
			_altova_mif_altova_TradeOperationType = _altova_mil_altova_TaxesType;
			_altova_mil_altova_TradeOperationType = _altova_mif_altova_TradeOperationType;
			_altova_mif_altova_TransportServiceType = _altova_mil_altova_TradeOperationType;
			_altova_mil_altova_TransportServiceType = _altova_mif_altova_TransportServiceType;
			_altova_mif_altova_TransportType = _altova_mil_altova_TransportServiceType;
			_altova_mil_altova_TransportType = _altova_mif_altova_TransportType;
			_altova_mif_altova_TransportTypeAnnex = _altova_mil_altova_TransportType;
			_altova_mil_altova_TransportTypeAnnex = _altova_mif_altova_TransportTypeAnnex;
			_altova_mif_altova_TypeEntity = _altova_mil_altova_TransportTypeAnnex;
			_altova_mil_altova_TypeEntity = _altova_mif_altova_TypeEntity;
			_altova_mif_altova_TypeOfMaterial = _altova_mil_altova_TypeEntity;
			_altova_mil_altova_TypeOfMaterial = _altova_mif_altova_TypeOfMaterial;
			_altova_mif_altova_UpdateType = _altova_mil_altova_TypeOfMaterial;
			_altova_mil_altova_UpdateType = _altova_mif_altova_UpdateType;
			_altova_mif_altova_UsageType = _altova_mil_altova_UpdateType;
			_altova_mil_altova_UsageType = _altova_mif_altova_UsageType;
			_altova_mif_altova_VendorType = _altova_mil_altova_UsageType;
			_altova_mil_altova_VendorType = _altova_mif_altova_VendorType;
			_altova_mif_altova_MaterialStructureActualGrouped2 = _altova_mil_altova_VendorType;
			// The root type covers [21, 22), a single BOM_Actual member at 21. Its mil is the
			// literal 22 rather than a copied value, as for every type that adds members.
			_altova_mi_altova_MaterialStructureActualGrouped2_altova_BOM_Actual = _altova_mif_altova_MaterialStructureActualGrouped2;
			_altova_mil_altova_MaterialStructureActualGrouped2 = 22;
			_altova_mif_altova_BOM_ActualType = _altova_mil_altova_MaterialStructureActualGrouped2;
			// BOM_ActualType covers [22, 24), with Material_StructureActual at 22 and Log at 23.
			_altova_mi_altova_BOM_ActualType_altova_Material_StructureActual = _altova_mif_altova_BOM_ActualType;
			_altova_mi_altova_BOM_ActualType_altova_Log = 23;
			_altova_mil_altova_BOM_ActualType = 24;
			_altova_mif_altova_Material_StructureActualType = _altova_mil_altova_BOM_ActualType;
			// Material_StructureActualType covers [24, 27): CompanyNumber at 24, BOMIdentifier at
			// 25 and Log at 26.
			_altova_mi_altova_Material_StructureActualType_altova_CompanyNumber = _altova_mif_altova_Material_StructureActualType;
			_altova_mi_altova_Material_StructureActualType_altova_BOMIdentifier = 25;
			_altova_mi_altova_Material_StructureActualType_altova_Log = 26;
			_altova_mil_altova_Material_StructureActualType = 27;
			_altova_mif_altova_BOMIdentifierType = _altova_mil_altova_Material_StructureActualType;
			// BOMIdentifierType covers [27, 33). The five attributes it shares by name with the
			// header sit at 27 to 31, and Component sits at 32. The member table lists these as
			// entries separate from the header's 10 to 14.
			_altova_mi_altova_BOMIdentifierType_altova_SalesOrderNumber = _altova_mif_altova_BOMIdentifierType;
			_altova_mi_altova_BOMIdentifierType_altova_LineNumber = 28;
			_altova_mi_altova_BOMIdentifierType_altova_REV = 29;
			_altova_mi_altova_BOMIdentifierType_altova_ModelNumber = 30;
			_altova_mi_altova_BOMIdentifierType_altova_FlexField1 = 31;
			_altova_mi_altova_BOMIdentifierType_altova_Component = 32;
			// mil 33 is where the remaining local ranges and most built-in ranges sit. Only
			// anyType adds a member after this point.
			_altova_mil_altova_BOMIdentifierType = 33;
			// REVType, FlexField1Type, RequiredQuantityType and ScrapType are simple types, so
			// each of their ranges is the empty [33, 33).
			_altova_mif_altova_REVType = _altova_mil_altova_BOMIdentifierType;
			_altova_mil_altova_REVType = _altova_mif_altova_REVType;
			_altova_mif_altova_FlexField1Type = _altova_mil_altova_REVType;
			_altova_mil_altova_FlexField1Type = _altova_mif_altova_FlexField1Type;
			_altova_mif_altova_RequiredQuantityType = _altova_mil_altova_FlexField1Type;
			_altova_mil_altova_RequiredQuantityType = _altova_mif_altova_RequiredQuantityType;
			_altova_mif_altova_ScrapType = _altova_mil_altova_RequiredQuantityType;
			_altova_mil_altova_ScrapType = _altova_mif_altova_ScrapType;
			// Index root and member indices for complex types of schema built-in types
			//    xs_anySimpleType
			_altova_mif_xs_altova_ENTITIES = _altova_mil_altova_ScrapType;
			// The built-in ranges continue the same chain from ScrapType's end, so ENTITIES
			// through anySimpleType all sit at [33, 33).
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
			_altova_mif_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType;
			// anyType is the only built-in type with a member: the unnamed entry at 33. It is the
			// last element of the members array, an attribute typed anySimpleType with occurrence
			// bounds 0 and -1.
			_altova_mi_xs_altova_anyType_altova_unnamed = _altova_mif_xs_altova_anyType;
			// 34 is one past the final member index and equals the number of MemberInfo entries
			// created at the end of this constructor: 3 + 7 + 5 + 2 + 4 + 1 + 2 + 3 + 6 + 1 = 34.
			_altova_mil_xs_altova_anyType = 34;
			// Every built-in type after anyType, from anyURI to unsignedShort, has the empty range
			// [34, 34).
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
			// unsignedShort closes the chain. Its range is empty at [34, 34), like every built-in
			// simple type after anyType.
			_altova_mil_xs_altova_unsignedShort = _altova_mif_xs_altova_unsignedShort;
			// Initialize type information array
			binder = new InfoBinder();
			// The binder created just before is handed to every NamespaceInfo, TypeInfo and
			// MemberInfo, so it must exist before these arrays are filled. The positions in the
			// namespace array are the namespace indices. Slot 0 is _altova_ni, with an empty URI
			// and prefix, covering types [0, 65). Slot 1 is _altova_ni_xs, the XML Schema
			// namespace with prefix xs, covering types [65, 111).
			namespaces = new Altova.TypeInfo.NamespaceInfo[]
			{
				new Altova.TypeInfo.NamespaceInfo(binder, "", "", _altova_tif, _altova_til),
				new Altova.TypeInfo.NamespaceInfo(binder, "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs)
			};

			// The array length 111 equals _altova_til_xs. Each TypeInfo call takes the binder, a
			// namespace index, the registered name, the base type's index, the [first, last)
			// member range, an optional facet array, a whitespace mode and, for simple types, a
			// formatter. Each tis[n] must hold the type whose index constant is n.
			Altova.TypeInfo.TypeInfo[] tis = new Altova.TypeInfo.TypeInfo[111];
			// ActorType restricts xs:integer to the values 1, 2 and 3. Its enumeration facets pass
			// null in the check slot, as do the other integer- and int-based enumerations here,
			// while the string-based ones pass facetCheck_string_enumeration. Its formatter is
			// DecimalFormatter, the same one tis[95] gives xs:integer.
			tis[0] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ActorType", _altova_ti_xs_altova_integer, _altova_mif_altova_ActorType, _altova_mil_altova_ActorType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"1"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"2"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"3")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.DecimalFormatter);
			// Agreement restricts xs:string to a closed list of codes. The base is string, whose
			// whitespace mode in tis[104] is Preserve, so XML Schema compares enumeration values
			// as exact text. TLCAN matches, while tlcan or TLCAN with a trailing space does not.
			tis[1] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Agreement", _altova_ti_xs_altova_string2, _altova_mif_altova_Agreement, _altova_mil_altova_Agreement, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"G3"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TLCUEM"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TLCAN"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"M-CR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"M-B"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"M-CH"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TN"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"M-U"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"M-I"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"M-N"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"AAE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"AELC"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"NONE")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// ChargeType is a string enumeration of twenty three-letter codes. It sets no length
			// facet, so the three-letter shape comes only from the listed values.
			tis[2] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ChargeType", _altova_ti_xs_altova_string2, _altova_mif_altova_ChargeType, _altova_mil_altova_ChargeType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"AIR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"BLK"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"BBK"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"LSE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ULD"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"LQD"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"MAI"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"OBC"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"UNA"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"OTH"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CHA"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FTL"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"LTL"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FER"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CON"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"COM"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FCL"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"LCL"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CLR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FCR")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// CompanyKind allows four values. TRADER and TRADER_PRODUCER are separate entries,
			// because enumeration matching covers the whole string, not a prefix.
			tis[3] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "CompanyKind", _altova_ti_xs_altova_string2, _altova_mif_altova_CompanyKind, _altova_mil_altova_CompanyKind, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PRODUCER"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"SERVICES"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TRADER"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TRADER_PRODUCER")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// CostMethod allows exactly two string values, NC and NO. Any other text in an element
			// or attribute of this type fails the enumeration facet.
			tis[4] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "CostMethod", _altova_ti_xs_altova_string2, _altova_mif_altova_CostMethod, _altova_mil_altova_CostMethod, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"NC"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"NO")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// CostType allows PER and FLAT only. These are compared as exact text under the string
			// rules of its base.
			tis[5] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "CostType", _altova_ti_xs_altova_string2, _altova_mif_altova_CostType, _altova_mil_altova_CostType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PER"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FLAT")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// CriteriaPreferential accepts the single capital letters A through G, seven values in
			// all.
			tis[6] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "CriteriaPreferential", _altova_ti_xs_altova_string2, _altova_mif_altova_CriteriaPreferential, _altova_mil_altova_CriteriaPreferential, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"A"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"B"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"C"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"D"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"E"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"F"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"G")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// Dimension is a complex type with base anyType, member range [0, 3) for Width, Height
			// and Length, null facets and no formatter argument. Every complex-type entry in this
			// table has the same shape.
			tis[7] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Dimension", _altova_ti_xs_altova_anyType, _altova_mif_altova_Dimension, _altova_mil_altova_Dimension, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// DocumentType lists a length facet before its enumerations. That facet carries the
			// limit twice: as the text 3 and as the long 3 that facetCheck_string_length receives.
			// PQU, for example, has three characters and is one of the listed values.
			tis[8] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "DocumentType", _altova_ti_xs_altova_string2, _altova_mif_altova_DocumentType, _altova_mil_altova_DocumentType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", @"3", (long)3),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PQU"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"LPO"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"POR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PRE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"MMI"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PIN"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TDO"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CRE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"YRE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"WRE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"LBI"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"GALDARIO"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"COR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"SOR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"SEI"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"SER")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// EventType allows DAILY, WEEKLY or MONTHLY, as exact uppercase strings.
			tis[9] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "EventType", _altova_ti_xs_altova_string2, _altova_mif_altova_EventType, _altova_mil_altova_EventType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DAILY"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"WEEKLY"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"MONTHLY")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// FeesTypes restricts xs:integer to a list with gaps: 1 to 7, 9, 11 to 21, and 50,
			// twenty values in all, with 8 and 10 not listed. Like ActorType, it uses
			// DecimalFormatter and passes null enumeration checks.
			tis[10] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "FeesTypes", _altova_ti_xs_altova_integer, _altova_mif_altova_FeesTypes, _altova_mil_altova_FeesTypes, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"1"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"2"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"3"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"4"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"5"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"6"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"7"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"9"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"11"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"12"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"13"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"14"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"15"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"16"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"17"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"18"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"19"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"20"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"21"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"50")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.DecimalFormatter);
			// GoodsDestination lists digit strings, but its base is xs:string, not integer. Under
			// XML Schema string comparison, 01 is therefore not the listed 1. The value 4 is
			// missing from its nine values.
			tis[11] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "GoodsDestination", _altova_ti_xs_altova_string2, _altova_mif_altova_GoodsDestination, _altova_mil_altova_GoodsDestination, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"1"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"2"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"3"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"5"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"6"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"7"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"8"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"9"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"10")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// IdentifierType is the longest enumeration here, mostly two-character codes over
			// xs:string, ending with the three-character MID. It has no length facet, so MID is
			// not held to the two-character shape of the rest. Each value is checked through
			// facetCheck_string_enumeration like the other string lists.
			tis[12] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "IdentifierType", _altova_ti_xs_altova_string2, _altova_mif_altova_IdentifierType, _altova_mil_altova_IdentifierType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"AE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"AF"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"X3"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"AG"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"AI"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"AL"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"AP"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"AR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"AT"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CC"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CF"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CI"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CS"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"C5"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"C9"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DD"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DN"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DT"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"NE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DU"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"NC"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"EA"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"EB"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ED"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TL"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"EM"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TI"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TF"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"NA"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TC"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"EN"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"M7"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"EP"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"SU"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ES"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"M3"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ST"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"NS"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"RI"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PX"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PS"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PP"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PC"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PD"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"RC"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PF"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PM"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PT"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PZ"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"RA"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"RD"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"RE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"RF"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"RM"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"RO"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"RS"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"RT"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"SF"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"SH"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TP"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"UM"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"UP"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"VD"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"VN"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"V1"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"V4"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"V5"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"XP"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"X1"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"X2"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ZC"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"EV"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"EX"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FI"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FV"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"GA"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"HO"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"IC"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ID"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"IF"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"IM"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"IN"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"IR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"IS"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"LD"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"LR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"MD"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ME"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"MI"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"MJ"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"MQ"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"MS"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"MV"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"NT"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"NZ"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PA"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PB"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"AC"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CS"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"EB"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"EX"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ID"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"IR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"IT"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"MI"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"MP"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"NE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"NS"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PD"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"UM"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"VP"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"V1"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"C2"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DT"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"HO"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"IN"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"MA"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"MI"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"MV"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PF"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"SB"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ST"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"VU"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"AI"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"IP"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"RQ"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TD"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"NS"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"A3"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DP"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DS"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"SM"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"NR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"VF"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"V6"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"V7"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"V8"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"V9"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PI"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"MID")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// Incoterm allows nineteen three-character strings. One of them is N_A, written with
			// an underscore, while OtherInstances at tis[31] lists N/A with a slash. The two are
			// distinct strings, and neither type accepts the other's spelling.
			tis[13] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Incoterm", _altova_ti_xs_altova_string2, _altova_mif_altova_Incoterm, _altova_mil_altova_Incoterm, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CFR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CIF"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CIP"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"COL"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CPT"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DAF"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DAP"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DAT"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DDP"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DDU"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DEQ"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DES"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"EXW"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FAS"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FCA"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FOB"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"N_A"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PPA"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PPD")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// InvoiceAuthorizationStatus allows AUTHORIZED, REJECTED and PENDING.
			tis[14] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "InvoiceAuthorizationStatus", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceAuthorizationStatus, _altova_mil_altova_InvoiceAuthorizationStatus, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"AUTHORIZED"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"REJECTED"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PENDING")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// InvoiceStatus and OrderType at tis[30] both list CLOSED, but each is a separate type
			// with its own facet array and index.
			tis[15] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "InvoiceStatus", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceStatus, _altova_mil_altova_InvoiceStatus, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ACTIVE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CLOSED"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CANCELED")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// InvoiceType has eight allowed values, several containing underscores. Each is
			// matched as a whole string, so INVOICE and SCM_INVOICE are unrelated for matching.
			tis[16] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "InvoiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceType, _altova_mil_altova_InvoiceType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"INVOICE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"SCM_INVOICE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DEBIT_MEMO"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CREDIT_MEMO"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PROFORMA"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PARTIAL_DELIVERY"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"VIRTUAL_TRANSFERENCE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"REWORK")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// ItemType accepts only the single letters P or M. OrderClassification at tis[29] also
			// lists M, as a distinct type.
			tis[17] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ItemType", _altova_ti_xs_altova_string2, _altova_mif_altova_ItemType, _altova_mil_altova_ItemType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"P"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"M")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// LocationType pairs a length facet of 3 with nine three-letter values, so every
			// listed value also meets the length limit.
			tis[18] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "LocationType", _altova_ti_xs_altova_string2, _altova_mif_altova_LocationType, _altova_mil_altova_LocationType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", @"3", (long)3),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FOR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"COM"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"WDC"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CBW"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"MIX"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TCL"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CLI"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"SUP"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CUS")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// Some LogMessage values contain spaces, such as XML NOT VALID. The base string keeps
			// whitespace as is, so the spaces are part of the compared text. A value with doubled
			// or trailing spaces does not match.
			tis[19] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "LogMessage", _altova_ti_xs_altova_string2, _altova_mif_altova_LogMessage, _altova_mil_altova_LogMessage, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ERROR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"OK"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"USER PASSWORD NOT AUTHORIZED"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"XML NOT VALID")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// Material_StructureActualDetail points at the member range [3, 10) assigned earlier.
			// Like the other complex types, it passes null facets and no formatter.
			tis[20] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Material_StructureActualDetail", _altova_ti_xs_altova_anyType, _altova_mif_altova_Material_StructureActualDetail, _altova_mil_altova_Material_StructureActualDetail, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// The header's range [10, 15) holds only attributes. tis[60] reuses this entry's index
			// 21 as BOMIdentifierType's base.
			tis[21] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Material_StructureActualHeader", _altova_ti_xs_altova_anyType, _altova_mif_altova_Material_StructureActualHeader, _altova_mil_altova_Material_StructureActualHeader, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// Measure's range [15, 17) pairs a Quantity attribute with a MeasureUnit child.
			// Measure is the value type of each of Dimension's three members.
			tis[22] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Measure", _altova_ti_xs_altova_anyType, _altova_mif_altova_Measure, _altova_mil_altova_Measure, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// MeasureType lists ten kinds of measurement. UsageType at tis[55] repeats four of
			// them, DISTANCE, WEIGHT, FULL_EQUIPMENT and CHARTER, in its own separate list.
			tis[23] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "MeasureType", _altova_ti_xs_altova_string2, _altova_mif_altova_MeasureType, _altova_mil_altova_MeasureType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DISTANCE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"WEIGHT"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"VOLUME"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"OTHERS"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"LENGTH"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TIME"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CAPACITY"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"SURFACE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FULL_EQUIPMENT"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CHARTER")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// MeasureUnit's range [17, 21) gives it Name, ISOCode, Type and CustomCode. Its Type
			// attribute is typed by the MeasureType list just above.
			tis[24] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "MeasureUnit", _altova_ti_xs_altova_anyType, _altova_mif_altova_MeasureUnit, _altova_mil_altova_MeasureUnit, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// MethodOfValuation allows seven codes of two to four letters.
			tis[25] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "MethodOfValuation", _altova_ti_xs_altova_string2, _altova_mif_altova_MethodOfValuation, _altova_mil_altova_MethodOfValuation, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TVS"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CV"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TV"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TVI"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"UPVS"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"RV"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"LR")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// MinimumType allows UM or COST.
			tis[26] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "MinimumType", _altova_ti_xs_altova_string2, _altova_mif_altova_MinimumType, _altova_mil_altova_MinimumType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"UM"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"COST")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// NotificationType shares EXCEPTION and TRANSACTION with UpdateType at tis[54], but
			// each type keeps its own facet array.
			tis[27] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "NotificationType", _altova_ti_xs_altova_string2, _altova_mif_altova_NotificationType, _altova_mil_altova_NotificationType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"EXCEPTION"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TRANSACTION"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"INVITATION"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"MESSAGE")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// OperationType mixes one- and two-letter values: I, E, VN, CN and CU.
			tis[28] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "OperationType", _altova_ti_xs_altova_string2, _altova_mif_altova_OperationType, _altova_mil_altova_OperationType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"I"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"E"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"VN"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CN"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CU")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// OrderClassification allows M or S.
			tis[29] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "OrderClassification", _altova_ti_xs_altova_string2, _altova_mif_altova_OrderClassification, _altova_mil_altova_OrderClassification, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"M"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"S")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// OrderType allows OPEN or CLOSED.
			tis[30] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "OrderType", _altova_ti_xs_altova_string2, _altova_mif_altova_OrderType, _altova_mil_altova_OrderType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"OPEN"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CLOSED")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// OtherInstances lists N/A with a slash. Because the base is string, this is compared
			// literally, so the N_A spelling from Incoterm does not match here.
			tis[31] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "OtherInstances", _altova_ti_xs_altova_string2, _altova_mif_altova_OtherInstances, _altova_mil_altova_OtherInstances, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ACU"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DMI"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FGM"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"IM"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"N/A")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// OwnType allows OWN or THIRD_PARTIES.
			tis[32] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "OwnType", _altova_ti_xs_altova_string2, _altova_mif_altova_OwnType, _altova_mil_altova_OwnType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"OWN"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"THIRD_PARTIES")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// PackageUseType allows REUSABLE or DISPOSABLE.
			tis[33] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PackageUseType", _altova_ti_xs_altova_string2, _altova_mif_altova_PackageUseType, _altova_mil_altova_PackageUseType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"REUSABLE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DISPOSABLE")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// PaymentMethodType restricts xs:integer to 0, 2, 4 through 16, and 18 through 21, so
			// 1, 3 and 17 are not listed. It formats with DecimalFormatter, like the other
			// integer-based lists.
			tis[34] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PaymentMethodType", _altova_ti_xs_altova_integer, _altova_mif_altova_PaymentMethodType, _altova_mil_altova_PaymentMethodType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"0"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"2"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"4"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"5"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"6"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"7"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"8"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"9"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"10"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"11"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"12"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"13"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"14"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"15"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"16"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"18"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"19"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"20"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"21")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.DecimalFormatter);
			// PaymentType combines a length of 1 with the values P and C, so both facets describe
			// a single character.
			tis[35] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PaymentType", _altova_ti_xs_altova_string2, _altova_mif_altova_PaymentType, _altova_mil_altova_PaymentType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", @"1", (long)1),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"P"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"C")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// PedimentoCode is a long list of two-character string codes and has no length facet.
			tis[36] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PedimentoCode", _altova_ti_xs_altova_string2, _altova_mif_altova_PedimentoCode, _altova_mil_altova_PedimentoCode, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"A1"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"A3"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"C1"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"C2"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"D1"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"GC"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"K1"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"L1"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"P1"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"S2"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"T1"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"VF"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"VU"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"V1"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"V2"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"V5"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"V6"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"V7"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"V9"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"VD"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"AD"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"AJ"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"BA"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"BB"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"BC"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"BD"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"BE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"BF"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"BH"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"BI"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"BM"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"BO"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"BP"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"BR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"H1"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"H8"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"I1"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"F4"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"F5"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"A4"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"E1"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"E2"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"G1"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"C3"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"K2"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"A5"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"E3"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"E4"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"G2"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"K3"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"F2"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"F3"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"V3"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"V4"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"F8"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"F9"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"G6"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"G7"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"V8"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"M1"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"M2"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"J3"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"G8"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"M3"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"M4"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"M5"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"J4"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"T3"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"T6"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"T7"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"T9"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"R1"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CT"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"R3"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"IN"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"AF"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"RT")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// PedimentoStatusType restricts xs:int rather than xs:integer. It therefore takes
			// IntegerFormatter, the formatter tis[94] gives int, and it allows 0 through 7.
			tis[37] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "PedimentoStatusType", _altova_ti_xs_altova_int2, _altova_mif_altova_PedimentoStatusType, _altova_mil_altova_PedimentoStatusType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"0"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"1"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"2"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"3"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"4"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"5"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"6"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"7")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.IntegerFormatter);
			// Produce values contain parentheses, as in NO(1). These are plain text in an
			// enumeration facet, not part of a pattern, so they are compared literally with no
			// escaping.
			tis[38] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "Produce", _altova_ti_xs_altova_string2, _altova_mif_altova_Produce, _altova_mil_altova_Produce, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"NO(1)"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"NO(2)"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"NO(3)"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"YES")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// ReceptionCondition allows GOOD or BAD.
			tis[39] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ReceptionCondition", _altova_ti_xs_altova_string2, _altova_mif_altova_ReceptionCondition, _altova_mil_altova_ReceptionCondition, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"GOOD"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"BAD")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// RegimenType allows ten three-letter codes.
			tis[40] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "RegimenType", _altova_ti_xs_altova_string2, _altova_mif_altova_RegimenType, _altova_mil_altova_RegimenType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"IMD"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"EXD"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ITR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ITE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ETR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ETE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DFI"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"RFE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TRA"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"RFS")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// RelatedEntityType is int-based like PedimentoStatusType. It allows 0, 1 and 2 and
			// formats with IntegerFormatter.
			tis[41] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "RelatedEntityType", _altova_ti_xs_altova_int2, _altova_mif_altova_RelatedEntityType, _altova_mil_altova_RelatedEntityType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"0"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"1"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"2")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.IntegerFormatter);
			// RelationType allows CLIENT or SUPPLIER. TypeEntity at tis[52] also lists SUPPLIER,
			// as part of a separate type.
			tis[42] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "RelationType", _altova_ti_xs_altova_string2, _altova_mif_altova_RelationType, _altova_mil_altova_RelationType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CLIENT"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"SUPPLIER")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// ReleaseOrderType allows PURCHASE, SALES or RESHIPMENT.
			tis[43] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ReleaseOrderType", _altova_ti_xs_altova_string2, _altova_mif_altova_ReleaseOrderType, _altova_mil_altova_ReleaseOrderType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PURCHASE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"SALES"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"RESHIPMENT")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// RouteType allows six codes of three or four letters, each matched as a whole string.
			tis[44] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "RouteType", _altova_ti_xs_altova_string2, _altova_mif_altova_RouteType, _altova_mil_altova_RouteType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DTD"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DTPO"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DTPD"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PTP"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"POTD"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PDTD")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// ServiceClassification and ServiceType at tis[46] both include OTHER, each in its own
			// list.
			tis[45] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ServiceClassification", _altova_ti_xs_altova_string2, _altova_mif_altova_ServiceClassification, _altova_mil_altova_ServiceClassification, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TAXES"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FEES"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"OTHER")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// ServiceType allows six categories, among them INSURANCE, which TypeEntity at tis[52]
			// also lists in its own array.
			tis[46] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ServiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_ServiceType, _altova_mil_altova_ServiceType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TRANSPORT"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CUSTOMS"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"STORAGE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"INSURANCE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FINANCIAL"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"OTHER")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// TaxesType restricts xs:integer to 1 through 8 and formats with DecimalFormatter.
			// TransportTypeAnnex at tis[51] allows the same values but is a separate type.
			tis[47] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TaxesType", _altova_ti_xs_altova_integer, _altova_mif_altova_TaxesType, _altova_mil_altova_TaxesType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"1"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"2"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"3"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"4"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"5"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"6"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"7"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"8")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.DecimalFormatter);
			// TradeOperationType uses mixed case, Imp and Exp. String enumeration compares exact
			// text, so IMP or imp would not match, and the IMP listed in TransportServiceType
			// belongs to a different type.
			tis[48] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TradeOperationType", _altova_ti_xs_altova_string2, _altova_mif_altova_TradeOperationType, _altova_mil_altova_TradeOperationType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"Imp"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"Exp")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// TransportServiceType combines a length facet of 3 with its three-letter codes.
			tis[49] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TransportServiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_TransportServiceType, _altova_mil_altova_TransportServiceType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", @"3", (long)3),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"COA"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"COB"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"REG"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"NOR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"IAT"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FLA"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"NOR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"IMP")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// TransportType lists thirteen modes, two of them with underscores. PIPE and PIPELINES
			// are distinct values under whole-string matching.
			tis[50] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TransportType", _altova_ti_xs_altova_string2, _altova_mif_altova_TransportType, _altova_mil_altova_TransportType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"AIR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"SEA"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TRUCK"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"RAILROADER"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"RAILROADER_DBLR"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"OTHERS"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"MAIL"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"MULTIMODAL"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"WAGON_RAILROADER"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PIPE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CABLES"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"PIPELINES"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"UNDECLARED")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// TransportTypeAnnex is integer-based, allowing 1 through 8, with null enumeration
			// checks and DecimalFormatter.
			tis[51] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TransportTypeAnnex", _altova_ti_xs_altova_integer, _altova_mif_altova_TransportTypeAnnex, _altova_mil_altova_TransportTypeAnnex, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"1"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"2"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"3"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"4"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"5"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"6"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"7"),
				new Altova.TypeInfo.FacetInfo(null, "enumeration", @"8")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.DecimalFormatter);
			// TypeEntity allows eight entity kinds. SUPPLIER and SUPPLIER_CARRIER are distinct
			// values.
			tis[52] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TypeEntity", _altova_ti_xs_altova_string2, _altova_mif_altova_TypeEntity, _altova_mil_altova_TypeEntity, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CUSTOMS_BROKER"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"WAREHOUSE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"SUPPLIER"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CUSTOMER"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"COMPANY"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"INSURANCE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CARRIER"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"SUPPLIER_CARRIER")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// TypeOfMaterial allows six four-letter codes.
			tis[53] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "TypeOfMaterial", _altova_ti_xs_altova_string2, _altova_mif_altova_TypeOfMaterial, _altova_mil_altova_TypeOfMaterial, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FERT"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"HALB"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ZERS"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ZFHM"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ZHIB"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"ZROH")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// UpdateType allows four values, two of which also appear in NotificationType.
			tis[54] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "UpdateType", _altova_ti_xs_altova_string2, _altova_mif_altova_UpdateType, _altova_mil_altova_UpdateType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"EXCEPTION"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"TRANSACTION"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"COWORKERS"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"BUSINESS_NETWORK")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// UsageType allows four of MeasureType's values, kept in its own facet array.
			tis[55] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "UsageType", _altova_ti_xs_altova_string2, _altova_mif_altova_UsageType, _altova_mil_altova_UsageType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"DISTANCE"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"WEIGHT"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"FULL_EQUIPMENT"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"CHARTER")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// VendorType uses capitalised words, National and International, which are matched
			// exactly as written.
			tis[56] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "VendorType", _altova_ti_xs_altova_string2, _altova_mif_altova_VendorType, _altova_mil_altova_VendorType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"National"),
				new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", @"International")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// The root entry passes the literal 0 in the base slot instead of a named index. It
			// covers the member range [21, 22), which holds the single BOM_Actual child.
			tis[57] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "MaterialStructureActualGrouped", 0, _altova_mif_altova_MaterialStructureActualGrouped2, _altova_mil_altova_MaterialStructureActualGrouped2, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// BOM_ActualType is registered with an empty name and is referred to from the member
			// table by index, as the value type of BOM_Actual. Its range is [22, 24).
			tis[58] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_BOM_ActualType, _altova_mil_altova_BOM_ActualType, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// Material_StructureActualType, with range [24, 27), is the value type of
			// BOM_ActualType's Material_StructureActual member.
			tis[59] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_Material_StructureActualType, _altova_mil_altova_Material_StructureActualType, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// BOMIdentifierType gives _altova_ti_altova_Material_StructureActualHeader as its
			// base. Its member range [27, 33) adds Component after the five header-style
			// attributes.
			tis[60] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_altova_Material_StructureActualHeader, _altova_mif_altova_BOMIdentifierType, _altova_mil_altova_BOMIdentifierType, null, Altova.TypeInfo.WhitespaceType.Unknown);
			// REVType restricts xs:string to a length of 1 to 10 characters. A passes, an empty
			// value fails minLength, and an eleven-character value fails maxLength. Both facets
			// carry their limit as text and as a long.
			tis[61] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_REVType, _altova_mil_altova_REVType, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (Altova.Xml.XsValidation.facetCheck_string_minLength, "minLength", @"1", (long) 1),
				new Altova.TypeInfo.FacetInfo (Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", @"10", (long) 10)
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// FlexField1Type uses the same two checks with a range of 1 to 50. It types the
			// optional FlexField1 attribute on the header and on BOMIdentifierType.
			tis[62] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_FlexField1Type, _altova_mil_altova_FlexField1Type, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (Altova.Xml.XsValidation.facetCheck_string_minLength, "minLength", @"1", (long) 1),
				new Altova.TypeInfo.FacetInfo (Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", @"50", (long) 50)
			},
			Altova.TypeInfo.WhitespaceType.Unknown, (Altova.Xml.Xs.Formatter)Altova.Xml.Xs.AnySimpleTypeFormatter);
			// RequiredQuantityType restricts xs:decimal with no facets of its own. It passes
			// DecimalFormatter directly, without the Formatter cast used in the enumeration
			// entries.
			tis[63] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_decimal2, _altova_mif_altova_RequiredQuantityType, _altova_mil_altova_RequiredQuantityType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
			// ScrapType matches RequiredQuantityType in base, facets and formatter, but has its
			// own index 64, which the Scrap attribute uses.
			tis[64] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_decimal2, _altova_mif_altova_ScrapType, _altova_mil_altova_ScrapType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
			// The built-in entries use namespace index _altova_ni_xs. ENTITIES sets collapse both
			// in its facet list and in its WhitespaceType argument. Under XML Schema, collapse
			// trims the value and reduces each run of spaces inside it to one, and here it is
			// paired with a minLength of 1.
			tis[65] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ENTITIES", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_ENTITIES, _altova_mil_xs_altova_ENTITIES, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse"),
				new Altova.TypeInfo.FacetInfo (null, "minLength", @"1", (long) 1)
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// ENTITY, ID and IDREF each restrict NCName at 70 with no facets of their own. Under
			// XML Schema, they take NCName's constraints through that base.
			tis[66] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ENTITY", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ENTITY, _altova_mil_xs_altova_ENTITY, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			tis[67] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ID", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ID, _altova_mil_xs_altova_ID, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			tis[68] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "IDREF", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_IDREF, _altova_mil_xs_altova_IDREF, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// IDREFS, like ENTITIES and NMTOKENS, collapses whitespace and has a minLength of 1.
			tis[69] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "IDREFS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_IDREFS, _altova_mil_xs_altova_IDREFS, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse"),
				new Altova.TypeInfo.FacetInfo (null, "minLength", @"1", (long) 1)
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// The NCName pattern uses XML Schema character-class subtraction. [\i-[:]] is any
			// name-start character except a colon, and [\c-[:]]* is any run of name characters
			// except a colon. So a:b is refused while a_b is accepted.
			tis[70] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NCName", _altova_ti_xs_altova_Name, _altova_mif_xs_altova_NCName, _altova_mil_xs_altova_NCName, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "pattern", @"[\i-[:]][\c-[:]]*")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// \c+ requires one or more XML name characters. An NMTOKEN such as 9abc is therefore
			// allowed, while Name's \i\c* would refuse it because a digit cannot start a name.
			tis[71] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NMTOKEN", _altova_ti_xs_altova_token, _altova_mif_xs_altova_NMTOKEN, _altova_mil_xs_altova_NMTOKEN, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "pattern", @"\c+")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// NMTOKENS combines collapse, a minLength of 1 and the \c+ pattern.
			tis[72] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NMTOKENS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NMTOKENS, _altova_mil_xs_altova_NMTOKENS, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse"),
				new Altova.TypeInfo.FacetInfo (null, "minLength", @"1", (long) 1),
				new Altova.TypeInfo.FacetInfo (null, "pattern", @"\c+"),
				new Altova.TypeInfo.FacetInfo (null, "pattern", @"\c+")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// NOTATION adds only the collapse facet, as do QName, anyURI and the date-like
			// primitives.
			tis[73] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NOTATION", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NOTATION, _altova_mil_xs_altova_NOTATION, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// Name requires \i\c*: one name-start character followed by any number of name
			// characters. NCName at 70 narrows this by removing the colon.
			tis[74] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "Name", _altova_ti_xs_altova_token, _altova_mif_xs_altova_Name, _altova_mil_xs_altova_Name, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "pattern", @"\i\c*")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			tis[75] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "QName", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_QName, _altova_mil_xs_altova_QName, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// anySimpleType passes 0 in the base slot and has no facets. Its member range is empty
			// at [33, 33).
			tis[76] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "anySimpleType", 0, _altova_mif_xs_altova_anySimpleType, _altova_mil_xs_altova_anySimpleType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// anyType also passes 0 as its base. Its range [33, 34) covers the one unnamed
			// attribute member.
			tis[77] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "anyType", 0, _altova_mif_xs_altova_anyType, _altova_mil_xs_altova_anyType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// anyURI is a direct restriction of anySimpleType that only adds collapse and formats
			// with AnySimpleTypeFormatter.
			tis[78] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "anyURI", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_anyURI, _altova_mil_xs_altova_anyURI, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// base64Binary also collapses whitespace, so under XML Schema a line-wrapped value is
			// read as one collapsed string before it is decoded.
			tis[79] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "base64Binary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_base64Binary, _altova_mil_xs_altova_base64Binary, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// boolean collapses whitespace, so a Subassembly value with surrounding spaces is
			// trimmed first.
			tis[80] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "boolean", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_boolean, _altova_mil_xs_altova_boolean, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// byte derives from short and bounds values to -128 through 127, the signed 8-bit
			// range. The chain continues upward through short, int, long, integer and decimal.
			tis[81] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "byte", _altova_ti_xs_altova_short2, _altova_mif_xs_altova_byte2, _altova_mil_xs_altova_byte2, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "minInclusive", @"-128"),
				new Altova.TypeInfo.FacetInfo (null, "maxInclusive", @"127")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
			// date collapses whitespace and takes DateFormatter, which the DateStart and DateEnd
			// attributes use through index 82.
			tis[82] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "date", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_date, _altova_mil_xs_altova_date, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DateFormatter);
			// dateTime pairs collapse with DateTimeFormatter and is not the type of any member
			// here.
			tis[83] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "dateTime", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_dateTime, _altova_mil_xs_altova_dateTime, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DateTimeFormatter);
			// decimal collapses whitespace, so an attribute value of ' 1.5 ' is read as 1.5. It
			// formats with DecimalFormatter, which its integer subtypes and the quantity types
			// also use.
			tis[84] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "decimal", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_decimal2, _altova_mil_xs_altova_decimal2, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter);
			// double and float both use DoubleFormatter.
			tis[85] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "double", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_double2, _altova_mil_xs_altova_double2, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter);
			// duration collapses whitespace and uses DurationFormatter.
			tis[86] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "duration", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_duration, _altova_mil_xs_altova_duration, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DurationFormatter);
			tis[87] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "float", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_float2, _altova_mil_xs_altova_float2, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter);
			// gDay, gMonth, gMonthDay, gYear and gYearMonth each pair collapse with the formatter
			// of matching name.
			tis[88] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gDay, _altova_mil_xs_altova_gDay, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GDayFormatter);
			tis[89] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonth, _altova_mil_xs_altova_gMonth, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GMonthFormatter);
			tis[90] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gMonthDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonthDay, _altova_mil_xs_altova_gMonthDay, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GMonthDayFormatter);
			tis[91] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gYear", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYear, _altova_mil_xs_altova_gYear, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GYearFormatter);
			tis[92] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gYearMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYearMonth, _altova_mil_xs_altova_gYearMonth, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GYearMonthFormatter);
			// hexBinary collapses whitespace and uses HexBinaryFormatter.
			tis[93] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "hexBinary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_hexBinary, _altova_mil_xs_altova_hexBinary, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.HexBinaryFormatter);
			// int derives from long and bounds values to -2147483648 through 2147483647, the
			// signed 32-bit range. This range applies to CustomCode and to the int-based
			// enumerations.
			tis[94] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "int", _altova_ti_xs_altova_long2, _altova_mif_xs_altova_int2, _altova_mil_xs_altova_int2, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "minInclusive", @"-2147483648"),
				new Altova.TypeInfo.FacetInfo (null, "maxInclusive", @"2147483647")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
			// integer restricts decimal with fractionDigits 0 and the pattern [\-+]?[0-9]+, an
			// optional sign followed by at least one digit. So -42 and +7 match, while 1.0 does
			// not match the pattern.
			tis[95] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "integer", _altova_ti_xs_altova_decimal2, _altova_mif_xs_altova_integer, _altova_mil_xs_altova_integer, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "fractionDigits", @"0"),
				new Altova.TypeInfo.FacetInfo (null, "pattern", @"[\-+]?[0-9]+")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
			// language requires one to eight letters, followed by any number of groups made of a
			// hyphen and one to eight letters or digits. So en and en-US match, while a group
			// longer than eight characters does not.
			tis[96] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "language", _altova_ti_xs_altova_token, _altova_mif_xs_altova_language, _altova_mil_xs_altova_language, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "pattern", @"[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// long is bounded by the signed 64-bit limits and uses IntegerFormatter, like the
			// other bounded integer types.
			tis[97] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "long", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_long2, _altova_mil_xs_altova_long2, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "minInclusive", @"-9223372036854775808"),
				new Altova.TypeInfo.FacetInfo (null, "maxInclusive", @"9223372036854775807")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
			// negativeInteger narrows nonPositiveInteger's maximum of 0 down to -1, so 0 falls
			// outside it although its base allows 0.
			tis[98] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "negativeInteger", _altova_ti_xs_altova_nonPositiveInteger, _altova_mif_xs_altova_negativeInteger, _altova_mil_xs_altova_negativeInteger, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "maxInclusive", @"-1")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
			// nonNegativeInteger sets a minimum of 0 and is the base of both positiveInteger and
			// unsignedLong.
			tis[99] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "nonNegativeInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonNegativeInteger, _altova_mil_xs_altova_nonNegativeInteger, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "minInclusive", @"0")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
			// nonPositiveInteger sets a maximum of 0 and is the base of negativeInteger.
			tis[100] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "nonPositiveInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonPositiveInteger, _altova_mil_xs_altova_nonPositiveInteger, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "maxInclusive", @"0")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
			// normalizedString uses Replace, which under XML Schema turns each tab, line feed and
			// carriage return into a space without trimming. token at 106 builds on it by adding
			// collapse.
			tis[101] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "normalizedString", _altova_ti_xs_altova_string2, _altova_mif_xs_altova_normalizedString, _altova_mil_xs_altova_normalizedString, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"replace")
			},
			Altova.TypeInfo.WhitespaceType.Replace, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// positiveInteger raises nonNegativeInteger's minimum from 0 to 1.
			tis[102] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "positiveInteger", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_positiveInteger, _altova_mil_xs_altova_positiveInteger, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "minInclusive", @"1")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter);
			// short derives from int and is bounded by -32768 and 32767, and byte builds on it.
			tis[103] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "short", _altova_ti_xs_altova_int2, _altova_mif_xs_altova_short2, _altova_mil_xs_altova_short2, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "minInclusive", @"-32768"),
				new Altova.TypeInfo.FacetInfo (null, "maxInclusive", @"32767")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
			// string preserves whitespace exactly. Every local string-based enumeration takes this
			// index as its base, and so does normalizedString.
			tis[104] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "string", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_string2, _altova_mil_xs_altova_string2, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"preserve")
			},
			Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// time collapses whitespace and uses TimeFormatter.
			tis[105] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "time", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_time, _altova_mil_xs_altova_time, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.TimeFormatter);
			// token restricts normalizedString by adding collapse, and is the base of Name,
			// NMTOKEN and language.
			tis[106] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "token", _altova_ti_xs_altova_normalizedString, _altova_mif_xs_altova_token, _altova_mil_xs_altova_token, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "whitespace", @"collapse")
			},
			Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
			// The unsigned types form the chain unsignedByte, unsignedShort, unsignedInt,
			// unsignedLong, nonNegativeInteger, with each step adding only a maxInclusive. Here
			// the cap is 255.
			tis[107] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedByte", _altova_ti_xs_altova_unsignedShort, _altova_mif_xs_altova_unsignedByte, _altova_mil_xs_altova_unsignedByte, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "maxInclusive", @"255")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
			// unsignedInt caps values at 4294967295, the unsigned 32-bit maximum.
			tis[108] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedInt", _altova_ti_xs_altova_unsignedLong, _altova_mif_xs_altova_unsignedInt, _altova_mil_xs_altova_unsignedInt, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "maxInclusive", @"4294967295")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
			// unsignedLong caps values at 18446744073709551615, the unsigned 64-bit maximum, and
			// is the unsigned type that rests on nonNegativeInteger.
			tis[109] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedLong", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_unsignedLong, _altova_mil_xs_altova_unsignedLong, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "maxInclusive", @"18446744073709551615")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
			// unsignedShort caps values at 65535 and fills tis[110], the last slot of the array.
			tis[110] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedShort", _altova_ti_xs_altova_unsignedInt, _altova_mif_xs_altova_unsignedShort, _altova_mil_xs_altova_unsignedShort, new Altova.TypeInfo.FacetInfo[]{
				new Altova.TypeInfo.FacetInfo (null, "maxInclusive", @"65535")
			},
			Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter);
			// The local array is published to the types field only after all 111 slots have been
			// assigned.
			types = tis;
			
			// The members array is read by position through the [mif, mil) ranges, so its entries
			// must stay grouped by owner in the order of the index constants, from Width at 0 to
			// the unnamed member at 33. Each MemberInfo takes the binder, an empty namespace, the
			// member name, the owner's and value's type indices, and a flag: IsAttribute for
			// attributes, None for child elements. The trailing occurrence pair is 1,1 for
			// required, 0,1 for optional, and uses -1 as the upper bound of repeating children.
			members = new Altova.TypeInfo.MemberInfo[]{
				// Dimension
				new Altova.TypeInfo.MemberInfo(binder, "", "Width", _altova_ti_altova_Dimension, _altova_ti_altova_Measure, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Height", _altova_ti_altova_Dimension, _altova_ti_altova_Measure, Altova.TypeInfo.MemberFlags.None, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Length", _altova_ti_altova_Dimension, _altova_ti_altova_Measure, Altova.TypeInfo.MemberFlags.None, 1, 1),
				// Material_StructureActualDetail
				new Altova.TypeInfo.MemberInfo(binder, "", "PartNumber", _altova_ti_altova_Material_StructureActualDetail, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "RequiredQuantity", _altova_ti_altova_Material_StructureActualDetail, _altova_ti_altova_RequiredQuantityType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Scrap", _altova_ti_altova_Material_StructureActualDetail, _altova_ti_altova_ScrapType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "DateStart", _altova_ti_altova_Material_StructureActualDetail, _altova_ti_xs_altova_date, Altova.TypeInfo.MemberFlags.IsAttribute, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "DateEnd", _altova_ti_altova_Material_StructureActualDetail, _altova_ti_xs_altova_date, Altova.TypeInfo.MemberFlags.IsAttribute, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Subassembly", _altova_ti_altova_Material_StructureActualDetail, _altova_ti_xs_altova_boolean, Altova.TypeInfo.MemberFlags.IsAttribute, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "UOM", _altova_ti_altova_Material_StructureActualDetail, _altova_ti_altova_MeasureUnit, Altova.TypeInfo.MemberFlags.None, 1, 1),
				// Material_StructureActualHeader
				new Altova.TypeInfo.MemberInfo(binder, "", "SalesOrderNumber", _altova_ti_altova_Material_StructureActualHeader, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "LineNumber", _altova_ti_altova_Material_StructureActualHeader, _altova_ti_xs_altova_decimal2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "REV", _altova_ti_altova_Material_StructureActualHeader, _altova_ti_altova_REVType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "ModelNumber", _altova_ti_altova_Material_StructureActualHeader, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "FlexField1", _altova_ti_altova_Material_StructureActualHeader, _altova_ti_altova_FlexField1Type, Altova.TypeInfo.MemberFlags.IsAttribute, 0, 1),
				// Measure
				new Altova.TypeInfo.MemberInfo(binder, "", "Quantity", _altova_ti_altova_Measure, _altova_ti_xs_altova_decimal2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "MeasureUnit", _altova_ti_altova_Measure, _altova_ti_altova_MeasureUnit, Altova.TypeInfo.MemberFlags.None, 1, 1),
				// MeasureUnit
				new Altova.TypeInfo.MemberInfo(binder, "", "Name", _altova_ti_altova_MeasureUnit, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "ISOCode", _altova_ti_altova_MeasureUnit, _altova_ti_xs_altova_anySimpleType, Altova.TypeInfo.MemberFlags.IsAttribute, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Type", _altova_ti_altova_MeasureUnit, _altova_ti_altova_MeasureType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "CustomCode", _altova_ti_altova_MeasureUnit, _altova_ti_xs_altova_int2, Altova.TypeInfo.MemberFlags.IsAttribute, 0, 1),
				// MaterialStructureActualGrouped
				new Altova.TypeInfo.MemberInfo(binder, "", "BOM_Actual", _altova_ti_altova_MaterialStructureActualGrouped2, _altova_ti_altova_BOM_ActualType, Altova.TypeInfo.MemberFlags.None, 0, 1),
				// BOM_ActualType
				new Altova.TypeInfo.MemberInfo(binder, "", "Material_StructureActual", _altova_ti_altova_BOM_ActualType, _altova_ti_altova_Material_StructureActualType, Altova.TypeInfo.MemberFlags.None, 1, -1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Log", _altova_ti_altova_BOM_ActualType, _altova_ti_xs_altova_anyType, Altova.TypeInfo.MemberFlags.None, 0, -1),
				// Material_StructureActualType
				new Altova.TypeInfo.MemberInfo(binder, "", "CompanyNumber", _altova_ti_altova_Material_StructureActualType, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "BOMIdentifier", _altova_ti_altova_Material_StructureActualType, _altova_ti_altova_BOMIdentifierType, Altova.TypeInfo.MemberFlags.None, 1, -1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Log", _altova_ti_altova_Material_StructureActualType, _altova_ti_xs_altova_anyType, Altova.TypeInfo.MemberFlags.None, 0, -1),
				// BOMIdentifierType
				new Altova.TypeInfo.MemberInfo(binder, "", "SalesOrderNumber", _altova_ti_altova_BOMIdentifierType, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "LineNumber", _altova_ti_altova_BOMIdentifierType, _altova_ti_xs_altova_decimal2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "REV", _altova_ti_altova_BOMIdentifierType, _altova_ti_altova_REVType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "ModelNumber", _altova_ti_altova_BOMIdentifierType, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "FlexField1", _altova_ti_altova_BOMIdentifierType, _altova_ti_altova_FlexField1Type, Altova.TypeInfo.MemberFlags.IsAttribute, 0, 1),
				new Altova.TypeInfo.MemberInfo(binder, "", "Component", _altova_ti_altova_BOMIdentifierType, _altova_ti_altova_Material_StructureActualDetail, Altova.TypeInfo.MemberFlags.None, 1, -1),
				new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anySimpleType, Altova.TypeInfo.MemberFlags.IsAttribute, 0, -1)
			};
		}
	}
}
