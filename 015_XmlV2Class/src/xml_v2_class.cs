/*
 * Builds, once, the static schema tables for this namespace: integer slot numbers, a two-entry
 * namespace table, a 133-entry type table and a 64-entry member table, all sharing one InfoBinder.
 * Slot numbers are assigned first, local types at 0 through 84 and XML Schema built-ins at 85
 * through 132. Each type then gets a first and last member index, and each type's range starts
 * where the previous one ends. The TypeInfo and MemberInfo objects are built from those numbers,
 * so every index must be set before the arrays are filled, and members must appear in exactly the
 * order the ranges assume.
 */
namespace XmlV2Class.Part
{
  /// <summary>
  /// Type info class for element and type declarations of the owner namespace
  /// Namespace: "", USE: C#
  /// </summary>
  public partial class Part_TypeInfo
  {
    /// <summary>
    /// The static constructor runs once, before the first access to any static member of
    /// Part_TypeInfo. It fills the tables in a fixed order: namespace numbers, type slots, member
    /// ranges, the binder, the namespace table, the type table, then the member table. Each step
    /// reads numbers or the binder that an earlier step wrote, so moving a block above the one it
    /// depends on would pass default zeros or a null binder into the constructors. An exception
    /// thrown anywhere here surfaces as a TypeInitializationException, and the class stays unusable
    /// for the life of the application domain.
    /// </summary>
    static Part_TypeInfo()
    {
      // Namespace numbers are used as the NamespaceIndex argument of every TypeInfo. Here 0
      // selects the local namespace and 1 the XML Schema namespace. They match the positions where
      // the two NamespaceInfo objects are stored further down, namespaces[0] and namespaces[1].
      // Changing either value without also swapping those two entries would file every type under
      // the wrong namespace.
      _altova_ni = 0;
      // Every built-in entry from types[85] to types[132] passes this value, and every local entry
      // from types[0] to types[84] passes _altova_ni.
      _altova_ni_xs = 1;

      // Type slots are handed out as offsets from a per-namespace base. The local namespace starts
      // at 0, and each _altova_ti_ field below is that base plus a running offset, so its value is
      // also the position of its TypeInfo in the types array. Inserting a local type means
      // renumbering every later offset, moving the built-in base, and raising both limit fields
      // and the array length by one.
      _altova_tif = 0;
      // ActorType takes offset 0, so it is the TypeInfo written into types[0]. Because the local
      // base is 0, each local slot number below equals its offset: Agreement is 1, Description 7,
      // Log 20, Measure 22 and MeasureUnit 24.
      _altova_ti_altova_ActorType = _altova_tif + 0;
      _altova_ti_altova_Agreement = _altova_tif + 1;
      _altova_ti_altova_ChargeType = _altova_tif + 2;
      _altova_ti_altova_CompanyKind = _altova_tif + 3;
      _altova_ti_altova_CostMethod = _altova_tif + 4;
      _altova_ti_altova_CostType = _altova_tif + 5;
      _altova_ti_altova_CriteriaPreferential = _altova_tif + 6;
      _altova_ti_altova_Description = _altova_tif + 7;
      _altova_ti_altova_Dimension = _altova_tif + 8;
      _altova_ti_altova_DocumentType = _altova_tif + 9;
      _altova_ti_altova_EventType = _altova_tif + 10;
      _altova_ti_altova_FeesTypes = _altova_tif + 11;
      _altova_ti_altova_GoodsDestination = _altova_tif + 12;
      _altova_ti_altova_IdentifierType = _altova_tif + 13;
      _altova_ti_altova_Incoterm = _altova_tif + 14;
      _altova_ti_altova_InvoiceAuthorizationStatus = _altova_tif + 15;
      _altova_ti_altova_InvoiceStatus = _altova_tif + 16;
      _altova_ti_altova_InvoiceType = _altova_tif + 17;
      _altova_ti_altova_ItemType = _altova_tif + 18;
      _altova_ti_altova_LocationType = _altova_tif + 19;
      _altova_ti_altova_Log = _altova_tif + 20;
      _altova_ti_altova_LogMessage = _altova_tif + 21;
      _altova_ti_altova_Measure = _altova_tif + 22;
      _altova_ti_altova_MeasureType = _altova_tif + 23;
      _altova_ti_altova_MeasureUnit = _altova_tif + 24;
      _altova_ti_altova_MethodOfValuation = _altova_tif + 25;
      _altova_ti_altova_MinimumType = _altova_tif + 26;
      _altova_ti_altova_NotificationType = _altova_tif + 27;
      _altova_ti_altova_OperationType = _altova_tif + 28;
      _altova_ti_altova_OrderClassification = _altova_tif + 29;
      _altova_ti_altova_OrderType = _altova_tif + 30;
      _altova_ti_altova_OtherInstances = _altova_tif + 31;
      _altova_ti_altova_OwnType = _altova_tif + 32;
      _altova_ti_altova_PackageUseType = _altova_tif + 33;
      // PartModel lands on slot 34, which is why the TypeInfo recorded as PartModel is written
      // into types[34]. It is also why the member entries that refer to it, RelateToModel and the
      // PartModel member of slot 61, pass this field rather than a literal number.
      _altova_ti_altova_PartModel = _altova_tif + 34;
      _altova_ti_altova_PaymentMethodType = _altova_tif + 35;
      _altova_ti_altova_PaymentType = _altova_tif + 36;
      _altova_ti_altova_PedimentoCode = _altova_tif + 37;
      _altova_ti_altova_PedimentoStatusType = _altova_tif + 38;
      _altova_ti_altova_Produce = _altova_tif + 39;
      _altova_ti_altova_ReceptionCondition = _altova_tif + 40;
      _altova_ti_altova_RegimenType = _altova_tif + 41;
      _altova_ti_altova_RelatedEntityType = _altova_tif + 42;
      _altova_ti_altova_RelationType = _altova_tif + 43;
      _altova_ti_altova_ReleaseOrderType = _altova_tif + 44;
      _altova_ti_altova_Result = _altova_tif + 45;
      _altova_ti_altova_RouteType = _altova_tif + 46;
      _altova_ti_altova_ServiceClassification = _altova_tif + 47;
      _altova_ti_altova_ServiceType = _altova_tif + 48;
      _altova_ti_altova_TaxesType = _altova_tif + 49;
      _altova_ti_altova_TradeOperationType = _altova_tif + 50;
      _altova_ti_altova_TransportServiceType = _altova_tif + 51;
      _altova_ti_altova_TransportType = _altova_tif + 52;
      _altova_ti_altova_TransportTypeAnnex = _altova_tif + 53;
      _altova_ti_altova_TypeEntity = _altova_tif + 54;
      _altova_ti_altova_TypeOfMaterial = _altova_tif + 55;
      _altova_ti_altova_UpdateType = _altova_tif + 56;
      _altova_ti_altova_UsageType = _altova_tif + 57;
      _altova_ti_altova_VendorType = _altova_tif + 58;
      // The field name ends in 2, but the TypeInfo stored at its slot, 59, is recorded under the
      // name Part. The same split occurs in the built-in block, where byte2 at slot 101 is
      // recorded as byte and string2 at slot 124 as string. The name strings passed to TypeInfo,
      // not the field names, are the ones the table stores.
      _altova_ti_altova_Part2 = _altova_tif + 59;
      // Slots 60 to 84 hold TypeInfo entries that record an empty name, so within these tables
      // they are told apart only by slot number. Slot 60 is the type that the PartsModels member
      // entry points to, and slot 61 the one that the Company member entry points to.
      _altova_ti_altova_PartsModelsType = _altova_tif + 60;
      _altova_ti_altova_CompanyType = _altova_tif + 61;
      // From here most slots come in pairs. An outer type with base 0 owns one unnamed member, and
      // the next slot holds the string or decimal type that member points to. LogTextType at 62
      // points to LogTextType2 at 63. The same pattern repeats for company part number (64, 65),
      // ISO country (67, 68), HTS plant (69, 70), serial number (72, 73), project (74, 75), group
      // (76, 77), family (78, 79), critical level (80, 81) and tolerance (82, 83).
      _altova_ti_altova_LogTextType = _altova_tif + 62;
      _altova_ti_altova_LogTextType2 = _altova_tif + 63;
      _altova_ti_altova_CompanyPartNumberType = _altova_tif + 64;
      _altova_ti_altova_CompanyPartNumberType2 = _altova_tif + 65;
      // ItemTypeType at slot 66 has no partner slot after it: its one member points back to the
      // ItemType enumeration at slot 18. TypeOfMaterialType at slot 71 and LogMessageType at slot
      // 84 work the same way, reusing TypeOfMaterial at 55 and LogMessage at 21. So no types[]
      // entry between them sits between a wrapper and its target.
      _altova_ti_altova_ItemTypeType = _altova_tif + 66;
      _altova_ti_altova_ISOCountryType = _altova_tif + 67;
      _altova_ti_altova_ISOCountryType2 = _altova_tif + 68;
      _altova_ti_altova_HTSPlantType = _altova_tif + 69;
      _altova_ti_altova_HTSPlantType2 = _altova_tif + 70;
      _altova_ti_altova_TypeOfMaterialType = _altova_tif + 71;
      _altova_ti_altova_SerialNumberType = _altova_tif + 72;
      _altova_ti_altova_SerialNumberType2 = _altova_tif + 73;
      _altova_ti_altova_ProjectNameType = _altova_tif + 74;
      _altova_ti_altova_ProjectNameType2 = _altova_tif + 75;
      _altova_ti_altova_GroupNameType = _altova_tif + 76;
      _altova_ti_altova_GroupNameType2 = _altova_tif + 77;
      _altova_ti_altova_FamilyNameType = _altova_tif + 78;
      _altova_ti_altova_FamilyNameType2 = _altova_tif + 79;
      _altova_ti_altova_CriticalLevelType = _altova_tif + 80;
      _altova_ti_altova_CriticalLevelType2 = _altova_tif + 81;
      _altova_ti_altova_ToleranceType = _altova_tif + 82;
      _altova_ti_altova_ToleranceType2 = _altova_tif + 83;
      _altova_ti_altova_LogMessageType = _altova_tif + 84;
      // _altova_til is one past the last local slot: 0 + 85 = 85, matching the 85 local TypeInfo
      // objects in types[0] through types[84]. It is the exclusive upper bound given to the local
      // namespace entry and, on the next line, the start of the built-in block. That way the two
      // slot ranges meet with no gap and no overlap.
      _altova_til = _altova_tif + 85;
      // Built-in slots start where local ones end, at 85. Each _altova_ti_xs_ field is 85 plus its
      // offset: ENTITIES is 85, anySimpleType 85 + 11 = 96, anyType 85 + 12 = 97, boolean 85 + 15
      // = 100, integer 85 + 30 = 115 and string2 85 + 39 = 124. Each of these values is the index
      // of the matching types[] entry.
      _altova_tif_xs = _altova_til;
      _altova_ti_xs_altova_ENTITIES = _altova_tif_xs + 0;
      _altova_ti_xs_altova_ENTITY = _altova_tif_xs + 1;
      _altova_ti_xs_altova_ID = _altova_tif_xs + 2;
      _altova_ti_xs_altova_IDREF = _altova_tif_xs + 3;
      _altova_ti_xs_altova_IDREFS = _altova_tif_xs + 4;
      _altova_ti_xs_altova_NCName = _altova_tif_xs + 5;
      _altova_ti_xs_altova_NMTOKEN = _altova_tif_xs + 6;
      _altova_ti_xs_altova_NMTOKENS = _altova_tif_xs + 7;
      _altova_ti_xs_altova_NOTATION = _altova_tif_xs + 8;
      _altova_ti_xs_altova_Name = _altova_tif_xs + 9;
      _altova_ti_xs_altova_QName = _altova_tif_xs + 10;
      _altova_ti_xs_altova_anySimpleType = _altova_tif_xs + 11;
      _altova_ti_xs_altova_anyType = _altova_tif_xs + 12;
      _altova_ti_xs_altova_anyURI = _altova_tif_xs + 13;
      _altova_ti_xs_altova_base64Binary = _altova_tif_xs + 14;
      _altova_ti_xs_altova_boolean = _altova_tif_xs + 15;
      // byte2 is slot 85 + 16 = 101, and types[101] is recorded under the name byte. It heads the
      // chain of base slots 101, 123, 114, 117, 115, 104, 96, that is byte, short, int, long,
      // integer, decimal, anySimpleType.
      _altova_ti_xs_altova_byte2 = _altova_tif_xs + 16;
      _altova_ti_xs_altova_date = _altova_tif_xs + 17;
      _altova_ti_xs_altova_dateTime = _altova_tif_xs + 18;
      _altova_ti_xs_altova_decimal2 = _altova_tif_xs + 19;
      _altova_ti_xs_altova_double2 = _altova_tif_xs + 20;
      _altova_ti_xs_altova_duration = _altova_tif_xs + 21;
      _altova_ti_xs_altova_float2 = _altova_tif_xs + 22;
      _altova_ti_xs_altova_gDay = _altova_tif_xs + 23;
      _altova_ti_xs_altova_gMonth = _altova_tif_xs + 24;
      _altova_ti_xs_altova_gMonthDay = _altova_tif_xs + 25;
      _altova_ti_xs_altova_gYear = _altova_tif_xs + 26;
      _altova_ti_xs_altova_gYearMonth = _altova_tif_xs + 27;
      _altova_ti_xs_altova_hexBinary = _altova_tif_xs + 28;
      _altova_ti_xs_altova_int2 = _altova_tif_xs + 29;
      _altova_ti_xs_altova_integer = _altova_tif_xs + 30;
      _altova_ti_xs_altova_language = _altova_tif_xs + 31;
      _altova_ti_xs_altova_long2 = _altova_tif_xs + 32;
      _altova_ti_xs_altova_negativeInteger = _altova_tif_xs + 33;
      _altova_ti_xs_altova_nonNegativeInteger = _altova_tif_xs + 34;
      _altova_ti_xs_altova_nonPositiveInteger = _altova_tif_xs + 35;
      _altova_ti_xs_altova_normalizedString = _altova_tif_xs + 36;
      _altova_ti_xs_altova_positiveInteger = _altova_tif_xs + 37;
      _altova_ti_xs_altova_short2 = _altova_tif_xs + 38;
      // Slot 124 is the base of every string-derived local type in this table, from Agreement to
      // VendorType and each length-limited partner slot. A change here would touch more types[]
      // entries than any other single field.
      _altova_ti_xs_altova_string2 = _altova_tif_xs + 39;
      _altova_ti_xs_altova_time = _altova_tif_xs + 40;
      _altova_ti_xs_altova_token = _altova_tif_xs + 41;
      _altova_ti_xs_altova_unsignedByte = _altova_tif_xs + 42;
      _altova_ti_xs_altova_unsignedInt = _altova_tif_xs + 43;
      _altova_ti_xs_altova_unsignedLong = _altova_tif_xs + 44;
      _altova_ti_xs_altova_unsignedShort = _altova_tif_xs + 45;
      // The last two built-in slots, 131 and 132, hold types recorded with an empty name. Each
      // owns one member that points to the built-in string at 124 or boolean at 100. Several
      // PartModel members, such as ECCN and Active, point at these two slots rather than at string
      // or boolean directly.
      _altova_ti_xs_altova_stringType = _altova_tif_xs + 46;
      _altova_ti_xs_altova_booleanType = _altova_tif_xs + 47;
      // _altova_til_xs = 85 + 48 = 133, one past the last built-in slot. It must equal the length
      // given to the types array below, 133. Adding a built-in type therefore means changing this
      // offset, the array size and the new types[] entry together.
      _altova_til_xs = _altova_tif_xs + 48;

      // Member indices form consecutive half-open ranges into the members array. Each type gets a
      // first index (_altova_mif_) and a last index (_altova_mil_) equal to first plus its member
      // count. The next type's first index is then set to that last index. A type with no members,
      // like ActorType, gets first equal to last, an empty range that takes no entries.
      _altova_mif_altova_ActorType = 0;
      _altova_mil_altova_ActorType = _altova_mif_altova_ActorType + 0;
      // Agreement, like every enumeration and most simple types here, adds zero members. Its range
      // is 0 to 0, and the running index stays at 0 until Description.
      _altova_mif_altova_Agreement = _altova_mil_altova_ActorType;
      _altova_mil_altova_Agreement = _altova_mif_altova_Agreement + 0;
      _altova_mif_altova_ChargeType = _altova_mil_altova_Agreement;
      _altova_mil_altova_ChargeType = _altova_mif_altova_ChargeType + 0;
      _altova_mif_altova_CompanyKind = _altova_mil_altova_ChargeType;
      _altova_mil_altova_CompanyKind = _altova_mif_altova_CompanyKind + 0;
      _altova_mif_altova_CostMethod = _altova_mil_altova_CompanyKind;
      _altova_mil_altova_CostMethod = _altova_mif_altova_CostMethod + 0;
      _altova_mif_altova_CostType = _altova_mil_altova_CostMethod;
      _altova_mil_altova_CostType = _altova_mif_altova_CostType + 0;
      _altova_mif_altova_CriteriaPreferential = _altova_mil_altova_CostType;
      _altova_mil_altova_CriteriaPreferential = _altova_mif_altova_CriteriaPreferential + 0;
      // Description is the first type that owns members. Its range starts at 0, the point where
      // the empty ranges before it left the running index.
      _altova_mif_altova_Description = _altova_mil_altova_CriteriaPreferential;
      // DisplayDescription takes index 0 and Culture index 1. These are the first two entries of
      // the members array, both flagged IsAttribute and both naming Description's slot 7 as their
      // owner.
      _altova_mi_altova_Description_altova_DisplayDescription = _altova_mif_altova_Description + 0;
      _altova_mi_altova_Description_altova_Culture = _altova_mif_altova_Description + 1;
      // The last index, 0 + 2 = 2, closes Description's range. Its members are therefore indices 0
      // and 1, and index 2 belongs to the next type.
      _altova_mil_altova_Description = _altova_mif_altova_Description + 2;
      // Dimension runs from 2 to 5: Width at 2, Height at 3 and Length at 4. These are the three
      // entries that point to the Measure type at slot 22.
      _altova_mif_altova_Dimension = _altova_mil_altova_Description;
      _altova_mi_altova_Dimension_altova_Width = _altova_mif_altova_Dimension + 0;
      _altova_mi_altova_Dimension_altova_Height = _altova_mif_altova_Dimension + 1;
      _altova_mi_altova_Dimension_altova_Length = _altova_mif_altova_Dimension + 2;
      _altova_mil_altova_Dimension = _altova_mif_altova_Dimension + 3;
      // DocumentType through LocationType add nothing, so each of their ranges is the empty range
      // 5 to 5.
      _altova_mif_altova_DocumentType = _altova_mil_altova_Dimension;
      _altova_mil_altova_DocumentType = _altova_mif_altova_DocumentType + 0;
      _altova_mif_altova_EventType = _altova_mil_altova_DocumentType;
      _altova_mil_altova_EventType = _altova_mif_altova_EventType + 0;
      _altova_mif_altova_FeesTypes = _altova_mil_altova_EventType;
      _altova_mil_altova_FeesTypes = _altova_mif_altova_FeesTypes + 0;
      _altova_mif_altova_GoodsDestination = _altova_mil_altova_FeesTypes;
      _altova_mil_altova_GoodsDestination = _altova_mif_altova_GoodsDestination + 0;
      _altova_mif_altova_IdentifierType = _altova_mil_altova_GoodsDestination;
      _altova_mil_altova_IdentifierType = _altova_mif_altova_IdentifierType + 0;
      _altova_mif_altova_Incoterm = _altova_mil_altova_IdentifierType;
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
      // Log owns one member, LogText, at index 5, and closes at 6. That entry points to the
      // wrapper at slot 62 and is the only member of the Log type at slot 20.
      _altova_mif_altova_Log = _altova_mil_altova_LocationType;
      _altova_mi_altova_Log_altova_LogText = _altova_mif_altova_Log + 0;
      _altova_mil_altova_Log = _altova_mif_altova_Log + 1;
      _altova_mif_altova_LogMessage = _altova_mil_altova_Log;
      _altova_mil_altova_LogMessage = _altova_mif_altova_LogMessage + 0;
      // Measure spans 6 to 8. Quantity at 6 is an attribute whose type is decimal at slot 104, and
      // the entry at 7, recorded as MeasureUnit, points to the MeasureUnit type at slot 24. The
      // field name carries a 2 that the recorded name does not.
      _altova_mif_altova_Measure = _altova_mil_altova_LogMessage;
      _altova_mi_altova_Measure_altova_Quantity = _altova_mif_altova_Measure + 0;
      _altova_mi_altova_Measure_altova_MeasureUnit2 = _altova_mif_altova_Measure + 1;
      _altova_mil_altova_Measure = _altova_mif_altova_Measure + 2;
      _altova_mif_altova_MeasureType = _altova_mil_altova_Measure;
      _altova_mil_altova_MeasureType = _altova_mif_altova_MeasureType + 0;
      // MeasureUnit spans 8 to 12 with four attribute members. They are Name (string) at 8,
      // ISOCode (anySimpleType) at 9, Type at 10 pointing to the MeasureType enumeration at slot
      // 23, and CustomCode (int) at 11.
      _altova_mif_altova_MeasureUnit = _altova_mil_altova_MeasureType;
      _altova_mi_altova_MeasureUnit_altova_Name = _altova_mif_altova_MeasureUnit + 0;
      _altova_mi_altova_MeasureUnit_altova_ISOCode = _altova_mif_altova_MeasureUnit + 1;
      _altova_mi_altova_MeasureUnit_altova_Type2 = _altova_mif_altova_MeasureUnit + 2;
      _altova_mi_altova_MeasureUnit_altova_CustomCode = _altova_mif_altova_MeasureUnit + 3;
      _altova_mil_altova_MeasureUnit = _altova_mif_altova_MeasureUnit + 4;
      _altova_mif_altova_MethodOfValuation = _altova_mil_altova_MeasureUnit;
      _altova_mil_altova_MethodOfValuation = _altova_mif_altova_MethodOfValuation + 0;
      _altova_mif_altova_MinimumType = _altova_mil_altova_MethodOfValuation;
      _altova_mil_altova_MinimumType = _altova_mif_altova_MinimumType + 0;
      _altova_mif_altova_NotificationType = _altova_mil_altova_MinimumType;
      _altova_mil_altova_NotificationType = _altova_mif_altova_NotificationType + 0;
      _altova_mif_altova_OperationType = _altova_mil_altova_NotificationType;
      _altova_mil_altova_OperationType = _altova_mif_altova_OperationType + 0;
      _altova_mif_altova_OrderClassification = _altova_mil_altova_OperationType;
      _altova_mil_altova_OrderClassification = _altova_mif_altova_OrderClassification + 0;
      _altova_mif_altova_OrderType = _altova_mil_altova_OrderClassification;
      _altova_mil_altova_OrderType = _altova_mif_altova_OrderType + 0;
      _altova_mif_altova_OtherInstances = _altova_mil_altova_OrderType;
      _altova_mil_altova_OtherInstances = _altova_mif_altova_OtherInstances + 0;
      _altova_mif_altova_OwnType = _altova_mil_altova_OtherInstances;
      _altova_mil_altova_OwnType = _altova_mif_altova_OwnType + 0;
      _altova_mif_altova_PackageUseType = _altova_mil_altova_OwnType;
      _altova_mil_altova_PackageUseType = _altova_mif_altova_PackageUseType + 0;
      // PartModel has the largest range: 28 members from index 12 to 39, closed at 12 + 28 = 40.
      // Entries 12 to 39 of the members array must stay in the order of the offsets below, since
      // each _altova_mi_ field names one position in that block. Inserting a PartModel member
      // shifts every later range in both namespaces by one.
      _altova_mif_altova_PartModel = _altova_mil_altova_PackageUseType;
      _altova_mi_altova_PartModel_altova_CompanyPartNumber = _altova_mif_altova_PartModel + 0;
      // Offset 1, index 13, is the entry recorded as Description, which points to the Description
      // type at slot 7. Its trailing pair 1,-1 differs from the 1,1 of the entry before it.
      _altova_mi_altova_PartModel_altova_Description2 = _altova_mif_altova_PartModel + 1;
      _altova_mi_altova_PartModel_altova_Type2 = _altova_mif_altova_PartModel + 2;
      _altova_mi_altova_PartModel_altova_PUM = _altova_mif_altova_PartModel + 3;
      _altova_mi_altova_PartModel_altova_CUM = _altova_mif_altova_PartModel + 4;
      _altova_mi_altova_PartModel_altova_ISOCountry = _altova_mif_altova_PartModel + 5;
      _altova_mi_altova_PartModel_altova_HTSPlant = _altova_mif_altova_PartModel + 6;
      _altova_mi_altova_PartModel_altova_HTSPlantDescription = _altova_mif_altova_PartModel + 7;
      _altova_mi_altova_PartModel_altova_TUM = _altova_mif_altova_PartModel + 8;
      _altova_mi_altova_PartModel_altova_Dimension2 = _altova_mif_altova_PartModel + 9;
      _altova_mi_altova_PartModel_altova_Weight = _altova_mif_altova_PartModel + 10;
      _altova_mi_altova_PartModel_altova_TypeOfMaterial2 = _altova_mif_altova_PartModel + 11;
      _altova_mi_altova_PartModel_altova_SerialNumberMandatory = _altova_mif_altova_PartModel + 12;
      _altova_mi_altova_PartModel_altova_SerialNumber = _altova_mif_altova_PartModel + 13;
      _altova_mi_altova_PartModel_altova_Vehicle = _altova_mif_altova_PartModel + 14;
      _altova_mi_altova_PartModel_altova_ProjectName = _altova_mif_altova_PartModel + 15;
      _altova_mi_altova_PartModel_altova_Bulk = _altova_mif_altova_PartModel + 16;
      _altova_mi_altova_PartModel_altova_Commodity = _altova_mif_altova_PartModel + 17;
      _altova_mi_altova_PartModel_altova_LineStopper = _altova_mif_altova_PartModel + 18;
      _altova_mi_altova_PartModel_altova_EqualToModel = _altova_mif_altova_PartModel + 19;
      // RelateToModel at 12 + 20 = 32 points to PartModel's own slot 34. Following member types
      // from PartModel can therefore lead back to PartModel, so any recursive walk over these
      // indices meets a cycle.
      _altova_mi_altova_PartModel_altova_RelateToModel = _altova_mif_altova_PartModel + 20;
      _altova_mi_altova_PartModel_altova_Active = _altova_mif_altova_PartModel + 21;
      _altova_mi_altova_PartModel_altova_GroupName = _altova_mif_altova_PartModel + 22;
      _altova_mi_altova_PartModel_altova_FamilyName = _altova_mif_altova_PartModel + 23;
      _altova_mi_altova_PartModel_altova_CriticalLevel = _altova_mif_altova_PartModel + 24;
      _altova_mi_altova_PartModel_altova_Tolerance = _altova_mif_altova_PartModel + 25;
      _altova_mi_altova_PartModel_altova_ECCN = _altova_mif_altova_PartModel + 26;
      _altova_mi_altova_PartModel_altova_Sensitive = _altova_mif_altova_PartModel + 27;
      // 40 is both the end of PartModel and the start of PaymentMethodType. Its empty range begins
      // a run of empty ranges that lasts until Result.
      _altova_mil_altova_PartModel = _altova_mif_altova_PartModel + 28;
      _altova_mif_altova_PaymentMethodType = _altova_mil_altova_PartModel;
      _altova_mil_altova_PaymentMethodType = _altova_mif_altova_PaymentMethodType + 0;
      _altova_mif_altova_PaymentType = _altova_mil_altova_PaymentMethodType;
      _altova_mil_altova_PaymentType = _altova_mif_altova_PaymentType + 0;
      _altova_mif_altova_PedimentoCode = _altova_mil_altova_PaymentType;
      _altova_mil_altova_PedimentoCode = _altova_mif_altova_PedimentoCode + 0;
      _altova_mif_altova_PedimentoStatusType = _altova_mil_altova_PedimentoCode;
      _altova_mil_altova_PedimentoStatusType = _altova_mif_altova_PedimentoStatusType + 0;
      _altova_mif_altova_Produce = _altova_mil_altova_PedimentoStatusType;
      _altova_mil_altova_Produce = _altova_mif_altova_Produce + 0;
      _altova_mif_altova_ReceptionCondition = _altova_mil_altova_Produce;
      _altova_mil_altova_ReceptionCondition = _altova_mif_altova_ReceptionCondition + 0;
      _altova_mif_altova_RegimenType = _altova_mil_altova_ReceptionCondition;
      _altova_mil_altova_RegimenType = _altova_mif_altova_RegimenType + 0;
      _altova_mif_altova_RelatedEntityType = _altova_mil_altova_RegimenType;
      _altova_mil_altova_RelatedEntityType = _altova_mif_altova_RelatedEntityType + 0;
      _altova_mif_altova_RelationType = _altova_mil_altova_RelatedEntityType;
      _altova_mil_altova_RelationType = _altova_mif_altova_RelationType + 0;
      _altova_mif_altova_ReleaseOrderType = _altova_mil_altova_RelationType;
      _altova_mil_altova_ReleaseOrderType = _altova_mif_altova_ReleaseOrderType + 0;
      // Result spans 40 to 41. Its one member, Message, at index 40 points to LogMessageType at
      // slot 84, whose unnamed member in turn points to the LogMessage enumeration at slot 21.
      _altova_mif_altova_Result = _altova_mil_altova_ReleaseOrderType;
      _altova_mi_altova_Result_altova_Message = _altova_mif_altova_Result + 0;
      _altova_mil_altova_Result = _altova_mif_altova_Result + 1;
      _altova_mif_altova_RouteType = _altova_mil_altova_Result;
      _altova_mil_altova_RouteType = _altova_mif_altova_RouteType + 0;
      _altova_mif_altova_ServiceClassification = _altova_mil_altova_RouteType;
      _altova_mil_altova_ServiceClassification = _altova_mif_altova_ServiceClassification + 0;
      _altova_mif_altova_ServiceType = _altova_mil_altova_ServiceClassification;
      _altova_mil_altova_ServiceType = _altova_mif_altova_ServiceType + 0;
      _altova_mif_altova_TaxesType = _altova_mil_altova_ServiceType;
      _altova_mil_altova_TaxesType = _altova_mif_altova_TaxesType + 0;
      _altova_mif_altova_TradeOperationType = _altova_mil_altova_TaxesType;
      _altova_mil_altova_TradeOperationType = _altova_mif_altova_TradeOperationType + 0;
      _altova_mif_altova_TransportServiceType = _altova_mil_altova_TradeOperationType;
      _altova_mil_altova_TransportServiceType = _altova_mif_altova_TransportServiceType + 0;
      _altova_mif_altova_TransportType = _altova_mil_altova_TransportServiceType;
      _altova_mil_altova_TransportType = _altova_mif_altova_TransportType + 0;
      _altova_mif_altova_TransportTypeAnnex = _altova_mil_altova_TransportType;
      _altova_mil_altova_TransportTypeAnnex = _altova_mif_altova_TransportTypeAnnex + 0;
      _altova_mif_altova_TypeEntity = _altova_mil_altova_TransportTypeAnnex;
      _altova_mil_altova_TypeEntity = _altova_mif_altova_TypeEntity + 0;
      _altova_mif_altova_TypeOfMaterial = _altova_mil_altova_TypeEntity;
      _altova_mil_altova_TypeOfMaterial = _altova_mif_altova_TypeOfMaterial + 0;
      _altova_mif_altova_UpdateType = _altova_mil_altova_TypeOfMaterial;
      _altova_mil_altova_UpdateType = _altova_mif_altova_UpdateType + 0;
      _altova_mif_altova_UsageType = _altova_mil_altova_UpdateType;
      _altova_mil_altova_UsageType = _altova_mif_altova_UsageType + 0;
      _altova_mif_altova_VendorType = _altova_mil_altova_UsageType;
      _altova_mil_altova_VendorType = _altova_mif_altova_VendorType + 0;
      // The type at slot 59, recorded as Part, spans 41 to 43. PartsModels at 41 points to slot
      // 60, and the entry at 42, recorded as Result, points to the Result type at slot 45.
      _altova_mif_altova_Part2 = _altova_mil_altova_VendorType;
      _altova_mi_altova_Part2_altova_PartsModels = _altova_mif_altova_Part2 + 0;
      _altova_mi_altova_Part2_altova_Result2 = _altova_mif_altova_Part2 + 1;
      _altova_mil_altova_Part2 = _altova_mif_altova_Part2 + 2;
      // Slot 60 spans 43 to 45. Company at 43 points to slot 61, and Log at 44 points to the
      // built-in anyType at slot 97 rather than to the local Log type at slot 20.
      _altova_mif_altova_PartsModelsType = _altova_mil_altova_Part2;
      _altova_mi_altova_PartsModelsType_altova_Company = _altova_mif_altova_PartsModelsType + 0;
      _altova_mi_altova_PartsModelsType_altova_Log2 = _altova_mif_altova_PartsModelsType + 1;
      _altova_mil_altova_PartsModelsType = _altova_mif_altova_PartsModelsType + 2;
      // Slot 61 spans 45 to 48. CompanyNumber at 45 is a string attribute, PartModel at 46 points
      // to slot 34, and Log at 47 points to anyType at 97. With indices 41 and 43 this gives the
      // chain from the type recorded as Part to each PartModel: entry 41 leads to slot 60, entry
      // 43 to slot 61, and entry 46 to slot 34.
      _altova_mif_altova_CompanyType = _altova_mil_altova_PartsModelsType;
      _altova_mi_altova_CompanyType_altova_CompanyNumber = _altova_mif_altova_CompanyType + 0;
      _altova_mi_altova_CompanyType_altova_PartModel2 = _altova_mif_altova_CompanyType + 1;
      _altova_mi_altova_CompanyType_altova_Log2 = _altova_mif_altova_CompanyType + 2;
      _altova_mil_altova_CompanyType = _altova_mif_altova_CompanyType + 3;
      // From here each wrapper type owns exactly one unnamed member. LogTextType takes index 48
      // and closes at 49. Its partner LogTextType2 then gets the empty range 49 to 49, so the
      // wrapper's single entry is the only link between the two slots.
      _altova_mif_altova_LogTextType = _altova_mil_altova_CompanyType;
      _altova_mi_altova_LogTextType_altova_unnamed = _altova_mif_altova_LogTextType + 0;
      _altova_mil_altova_LogTextType = _altova_mif_altova_LogTextType + 1;
      _altova_mif_altova_LogTextType2 = _altova_mil_altova_LogTextType;
      _altova_mil_altova_LogTextType2 = _altova_mif_altova_LogTextType2 + 0;
      // The company part number wrapper's member is index 49, pointing to slot 65. That slot is a
      // string with a minimum length of 1 and a maximum of 50.
      _altova_mif_altova_CompanyPartNumberType = _altova_mil_altova_LogTextType2;
      _altova_mi_altova_CompanyPartNumberType_altova_unnamed = _altova_mif_altova_CompanyPartNumberType + 0;
      _altova_mil_altova_CompanyPartNumberType = _altova_mif_altova_CompanyPartNumberType + 1;
      _altova_mif_altova_CompanyPartNumberType2 = _altova_mil_altova_CompanyPartNumberType;
      _altova_mil_altova_CompanyPartNumberType2 = _altova_mif_altova_CompanyPartNumberType2 + 0;
      // ItemTypeType takes index 50. That entry points back to ItemType at slot 18 instead of to a
      // partner slot, so no empty partner range follows it.
      _altova_mif_altova_ItemTypeType = _altova_mil_altova_CompanyPartNumberType2;
      _altova_mi_altova_ItemTypeType_altova_unnamed = _altova_mif_altova_ItemTypeType + 0;
      _altova_mil_altova_ItemTypeType = _altova_mif_altova_ItemTypeType + 1;
      // Indices 51 through 59 follow the same step: each wrapper adds one entry, and its partner,
      // where there is one, adds none. ISOCountryType is at 51, HTSPlantType at 52,
      // TypeOfMaterialType at 53, SerialNumberType at 54, ProjectNameType at 55, GroupNameType at
      // 56, FamilyNameType at 57, CriticalLevelType at 58 and ToleranceType at 59.
      _altova_mif_altova_ISOCountryType = _altova_mil_altova_ItemTypeType;
      _altova_mi_altova_ISOCountryType_altova_unnamed = _altova_mif_altova_ISOCountryType + 0;
      _altova_mil_altova_ISOCountryType = _altova_mif_altova_ISOCountryType + 1;
      _altova_mif_altova_ISOCountryType2 = _altova_mil_altova_ISOCountryType;
      _altova_mil_altova_ISOCountryType2 = _altova_mif_altova_ISOCountryType2 + 0;
      _altova_mif_altova_HTSPlantType = _altova_mil_altova_ISOCountryType2;
      _altova_mi_altova_HTSPlantType_altova_unnamed = _altova_mif_altova_HTSPlantType + 0;
      _altova_mil_altova_HTSPlantType = _altova_mif_altova_HTSPlantType + 1;
      _altova_mif_altova_HTSPlantType2 = _altova_mil_altova_HTSPlantType;
      _altova_mil_altova_HTSPlantType2 = _altova_mif_altova_HTSPlantType2 + 0;
      _altova_mif_altova_TypeOfMaterialType = _altova_mil_altova_HTSPlantType2;
      _altova_mi_altova_TypeOfMaterialType_altova_unnamed = _altova_mif_altova_TypeOfMaterialType + 0;
      _altova_mil_altova_TypeOfMaterialType = _altova_mif_altova_TypeOfMaterialType + 1;
      _altova_mif_altova_SerialNumberType = _altova_mil_altova_TypeOfMaterialType;
      _altova_mi_altova_SerialNumberType_altova_unnamed = _altova_mif_altova_SerialNumberType + 0;
      _altova_mil_altova_SerialNumberType = _altova_mif_altova_SerialNumberType + 1;
      _altova_mif_altova_SerialNumberType2 = _altova_mil_altova_SerialNumberType;
      _altova_mil_altova_SerialNumberType2 = _altova_mif_altova_SerialNumberType2 + 0;
      _altova_mif_altova_ProjectNameType = _altova_mil_altova_SerialNumberType2;
      _altova_mi_altova_ProjectNameType_altova_unnamed = _altova_mif_altova_ProjectNameType + 0;
      _altova_mil_altova_ProjectNameType = _altova_mif_altova_ProjectNameType + 1;
      _altova_mif_altova_ProjectNameType2 = _altova_mil_altova_ProjectNameType;
      _altova_mil_altova_ProjectNameType2 = _altova_mif_altova_ProjectNameType2 + 0;
      _altova_mif_altova_GroupNameType = _altova_mil_altova_ProjectNameType2;
      _altova_mi_altova_GroupNameType_altova_unnamed = _altova_mif_altova_GroupNameType + 0;
      _altova_mil_altova_GroupNameType = _altova_mif_altova_GroupNameType + 1;
      _altova_mif_altova_GroupNameType2 = _altova_mil_altova_GroupNameType;
      _altova_mil_altova_GroupNameType2 = _altova_mif_altova_GroupNameType2 + 0;
      _altova_mif_altova_FamilyNameType = _altova_mil_altova_GroupNameType2;
      _altova_mi_altova_FamilyNameType_altova_unnamed = _altova_mif_altova_FamilyNameType + 0;
      _altova_mil_altova_FamilyNameType = _altova_mif_altova_FamilyNameType + 1;
      _altova_mif_altova_FamilyNameType2 = _altova_mil_altova_FamilyNameType;
      _altova_mil_altova_FamilyNameType2 = _altova_mif_altova_FamilyNameType2 + 0;
      _altova_mif_altova_CriticalLevelType = _altova_mil_altova_FamilyNameType2;
      _altova_mi_altova_CriticalLevelType_altova_unnamed = _altova_mif_altova_CriticalLevelType + 0;
      _altova_mil_altova_CriticalLevelType = _altova_mif_altova_CriticalLevelType + 1;
      _altova_mif_altova_CriticalLevelType2 = _altova_mil_altova_CriticalLevelType;
      _altova_mil_altova_CriticalLevelType2 = _altova_mif_altova_CriticalLevelType2 + 0;
      _altova_mif_altova_ToleranceType = _altova_mil_altova_CriticalLevelType2;
      _altova_mi_altova_ToleranceType_altova_unnamed = _altova_mif_altova_ToleranceType + 0;
      _altova_mil_altova_ToleranceType = _altova_mif_altova_ToleranceType + 1;
      _altova_mif_altova_ToleranceType2 = _altova_mil_altova_ToleranceType;
      _altova_mil_altova_ToleranceType2 = _altova_mif_altova_ToleranceType2 + 0;
      // LogMessageType takes index 60, the last local member, and closes the local block at 61.
      _altova_mif_altova_LogMessageType = _altova_mil_altova_ToleranceType2;
      _altova_mi_altova_LogMessageType_altova_unnamed = _altova_mif_altova_LogMessageType + 0;
      _altova_mil_altova_LogMessageType = _altova_mif_altova_LogMessageType + 1;

      // Member numbering has no per-namespace base, unlike the type slots. The built-in types keep
      // counting from 61, and the members array is one list shared by both namespaces.
      _altova_mif_xs_altova_ENTITIES = _altova_mil_altova_LogMessageType;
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
      // anyType is the only named built-in type that owns a member: index 61, closing at 62.
      _altova_mif_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType;
      // The entry at 61 points to anySimpleType at slot 96. Among the unnamed entries it is the
      // only one whose trailing pair is 0,-1; the others use 1,1.
      _altova_mi_xs_altova_anyType_altova_unnamed = _altova_mif_xs_altova_anyType + 0;
      _altova_mil_xs_altova_anyType = _altova_mif_xs_altova_anyType + 1;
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
      // The empty-named string wrapper at slot 131 takes index 62, and the boolean wrapper at slot
      // 132 takes index 63.
      _altova_mif_xs_altova_stringType = _altova_mil_xs_altova_unsignedShort;
      _altova_mi_xs_altova_stringType_altova_unnamed = _altova_mif_xs_altova_stringType + 0;
      _altova_mil_xs_altova_stringType = _altova_mif_xs_altova_stringType + 1;
      _altova_mif_xs_altova_booleanType = _altova_mil_xs_altova_stringType;
      _altova_mi_xs_altova_booleanType_altova_unnamed = _altova_mif_xs_altova_booleanType + 0;
      // The closing index 64 equals the number of entries in the members array. That equality is
      // what keeps the index ranges and the array in step, so a member added to one must be added
      // to the other at the same position.
      _altova_mil_xs_altova_booleanType = _altova_mif_xs_altova_booleanType + 1;

      // One InfoBinder is created and handed to every NamespaceInfo, TypeInfo and MemberInfo built
      // below, 2 + 133 + 64 = 199 objects in all. It is assigned before any of them because each
      // constructor receives it as its first argument.
      binder = new InfoBinder();

      // The two entries sit at positions equal to _altova_ni (0) and _altova_ni_xs (1), the values
      // the TypeInfo calls pass as NamespaceIndex.
      namespaces = new Altova.TypeInfo.NamespaceInfo[2];
      // The local namespace entry gets empty strings for its URI and prefix and the slot range 0
      // to 85, which covers types[0] through types[84].
      namespaces[0] = new Altova.TypeInfo.NamespaceInfo(binder, "", "", _altova_tif, _altova_til);
      // The built-in entry gets the XML Schema namespace URI, the prefix xs and the slot range 85
      // to 133, which covers types[85] through types[132].
      namespaces[1] = new Altova.TypeInfo.NamespaceInfo(binder, "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs);

      // The length 133 has to equal _altova_til_xs. Every slot from 0 to 132 is filled below
      // exactly once, in slot order.
      types = new Altova.TypeInfo.TypeInfo[133];

      // Each TypeInfo call takes the binder, a namespace index, the recorded name, a base slot,
      // the member range, an optional FacetInfo array, a whitespace mode and, for simple types, a
      // formatter. ActorType is slot 0 and derives from integer at slot 115, with the empty range
      // 0 to 0 and three enumeration values. Enumerations derived from integer or int pass null as
      // the facet check. Those on integer use DecimalFormatter, while those on int use
      // IntegerFormatter.
      types[0] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "ActorType", // Name
        _altova_ti_xs_altova_integer, // BaseTypeIndex
        _altova_mif_altova_ActorType, // MemberInfosFirstIndex
        _altova_mil_altova_ActorType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "1", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "2", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "3", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.DecimalFormatter
      );

      // Agreement, slot 1, derives from string at slot 124 and lists 13 values. Each value is
      // paired with facetCheck_string_enumeration and a trailing 0, and for every enumeration
      // facet in this table that last integer is 0. AnySimpleTypeFormatter is the formatter for
      // every string-based enumeration here.
      types[1] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "Agreement", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_Agreement, // MemberInfosFirstIndex
        _altova_mil_altova_Agreement, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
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
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NONE", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // ChargeType, slot 2, lists 20 string values. Some of them also appear in other lists, AIR
      // for example in TransportType at slot 52, but each FacetInfo array belongs only to the
      // TypeInfo it is passed to.
      types[2] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "ChargeType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_ChargeType, // MemberInfosFirstIndex
        _altova_mil_altova_ChargeType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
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
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FCR", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // CompanyKind, slot 3, lists four string values. Like every enumeration before Description,
      // its member range is 0 to 0, because the running member index doesn't move until slot 7.
      types[3] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "CompanyKind", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_CompanyKind, // MemberInfosFirstIndex
        _altova_mil_altova_CompanyKind, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PRODUCER", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SERVICES", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER_PRODUCER", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // CostMethod and CostType, slots 4 and 5, each list two string values and sit in the run of
      // empty ranges that keeps the member index at 0.
      types[4] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "CostMethod", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_CostMethod, // MemberInfosFirstIndex
        _altova_mil_altova_CostMethod, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NC", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      types[5] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "CostType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_CostType, // MemberInfosFirstIndex
        _altova_mil_altova_CostType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PER", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FLAT", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // CriteriaPreferential, slot 6, takes seven single-letter values. It is the last type before
      // the member index first moves.
      types[6] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "CriteriaPreferential", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_CriteriaPreferential, // MemberInfosFirstIndex
        _altova_mil_altova_CriteriaPreferential, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "A", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "B", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "D", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "F", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "G", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Description is the first complex type. Its base is anyType at slot 97, and it has no
      // facets and no formatter, which selects the eight-argument form of the constructor; its
      // range 0 to 2 holds its two attributes. Every other type built on anyType takes the same
      // form: Dimension, Log, Measure, MeasureUnit, PartModel, Result and slots 60 and 61.
      types[7] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "Description", // Name
        _altova_ti_xs_altova_anyType, // BaseTypeIndex
        _altova_mif_altova_Description, // MemberInfosFirstIndex
        _altova_mil_altova_Description, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown
      );

      // Dimension, slot 8, owns the range 2 to 5: three entries that each point to Measure at slot
      // 22. PartModel's Dimension entry at index 21 points here.
      types[8] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "Dimension", // Name
        _altova_ti_xs_altova_anyType, // BaseTypeIndex
        _altova_mif_altova_Dimension, // MemberInfosFirstIndex
        _altova_mil_altova_Dimension, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown
      );

      // DocumentType, slot 9, puts a length facet ahead of its 16 enumeration values. A length
      // facet passes its value both as the string 3 and as the integer 3, whereas enumeration
      // facets pass 0. LocationType at slot 19 and TransportServiceType at slot 51 use the same
      // length 3 form, and PaymentType at slot 36 uses length 1.
      types[9] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "DocumentType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_DocumentType, // MemberInfosFirstIndex
        _altova_mil_altova_DocumentType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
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
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SER", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // EventType, slot 10, lists three string values, with the empty range 5 to 5.
      types[10] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "EventType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_EventType, // MemberInfosFirstIndex
        _altova_mil_altova_EventType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAILY", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEEKLY", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MONTHLY", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // FeesTypes, slot 11, derives from integer like ActorType. It lists 20 numeric strings that
      // skip 8, 10 and everything from 22 to 49 before ending at 50. Each entry passes null as its
      // check, and the type uses DecimalFormatter.
      types[11] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "FeesTypes", // Name
        _altova_ti_xs_altova_integer, // BaseTypeIndex
        _altova_mif_altova_FeesTypes, // MemberInfosFirstIndex
        _altova_mil_altova_FeesTypes, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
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
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "50", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.DecimalFormatter
      );

      // GoodsDestination, slot 12, also has numeric-looking values, 1 to 10 without 4. Unlike
      // FeesTypes, it derives from string at slot 124, pairs each value with
      // facetCheck_string_enumeration and uses AnySimpleTypeFormatter.
      types[12] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "GoodsDestination", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_GoodsDestination, // MemberInfosFirstIndex
        _altova_mil_altova_GoodsDestination, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "1", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "2", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "3", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "5", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "6", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "7", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "8", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "9", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "10", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // IdentifierType, slot 13, has by far the longest value list in the table. All of its
      // entries are string enumeration facets on a string base with AnySimpleTypeFormatter, and
      // its member range is the empty 5 to 5.
      types[13] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "IdentifierType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_IdentifierType, // MemberInfosFirstIndex
        _altova_mil_altova_IdentifierType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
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
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CI", 0),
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
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MID", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Incoterm, slot 14, lists 19 string values, all of them three characters long.
      types[14] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "Incoterm", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_Incoterm, // MemberInfosFirstIndex
        _altova_mil_altova_Incoterm, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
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
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PPD", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // InvoiceAuthorizationStatus, slot 15, lists three string values.
      types[15] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "InvoiceAuthorizationStatus", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_InvoiceAuthorizationStatus, // MemberInfosFirstIndex
        _altova_mil_altova_InvoiceAuthorizationStatus, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AUTHORIZED", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REJECTED", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PENDING", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // InvoiceStatus, slot 16, lists three string values; CLOSED also appears in OrderType at
      // slot 30, in a separate list.
      types[16] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "InvoiceStatus", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_InvoiceStatus, // MemberInfosFirstIndex
        _altova_mil_altova_InvoiceStatus, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ACTIVE", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CANCELED", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // InvoiceType, slot 17, lists eight string values, several of them joined with underscores.
      types[17] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "InvoiceType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_InvoiceType, // MemberInfosFirstIndex
        _altova_mil_altova_InvoiceType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INVOICE", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SCM_INVOICE", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DEBIT_MEMO", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CREDIT_MEMO", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PROFORMA", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PARTIAL_DELIVERY", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VIRTUAL_TRANSFERENCE", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REWORK", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // ItemType, slot 18, lists two single-letter values. Entry 50, the unnamed member of slot
      // 66, points here, and PartModel's Type entry at index 14 points to slot 66, so a
      // PartModel's Type reaches this list in two steps.
      types[18] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "ItemType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_ItemType, // MemberInfosFirstIndex
        _altova_mil_altova_ItemType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // LocationType, slot 19, has a length 3 facet followed by nine values, each three characters
      // long, so the two kinds of facet agree for every listed value.
      types[19] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "LocationType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_LocationType, // MemberInfosFirstIndex
        _altova_mil_altova_LocationType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "3", 3),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FOR", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COM", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WDC", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CBW", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MIX", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TCL", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLI", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUP", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUS", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Log, slot 20, is a complex type on anyType. Its single member, entry 5, points to the
      // LogTextType wrapper at slot 62.
      types[20] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "Log", // Name
        _altova_ti_xs_altova_anyType, // BaseTypeIndex
        _altova_mif_altova_Log, // MemberInfosFirstIndex
        _altova_mil_altova_Log, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown
      );

      // LogMessage, slot 21, lists four string values, two of which contain spaces. Every local
      // type passes WhitespaceType.Unknown, while the built-in string at slot 124 records
      // preserve. Entry 60 of slot 84 points here.
      types[21] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "LogMessage", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_LogMessage, // MemberInfosFirstIndex
        _altova_mil_altova_LogMessage, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ERROR", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OK", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "USER PASSWORD NOT AUTHORIZED", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "XML NOT VALID", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Measure, slot 22, owns entries 6 and 7: a decimal Quantity attribute and a MeasureUnit
      // child. Width, Height and Length of Dimension point here, and so does PartModel's Weight
      // entry at index 22.
      types[22] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "Measure", // Name
        _altova_ti_xs_altova_anyType, // BaseTypeIndex
        _altova_mif_altova_Measure, // MemberInfosFirstIndex
        _altova_mil_altova_Measure, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown
      );

      // MeasureType, slot 23, lists ten string values, and MeasureUnit's Type attribute, entry 10,
      // points here. UsageType at slot 57 lists four of these same ten values in its own array.
      types[23] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "MeasureType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_MeasureType, // MemberInfosFirstIndex
        _altova_mil_altova_MeasureType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VOLUME", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHERS", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LENGTH", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TIME", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CAPACITY", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SURFACE", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // MeasureUnit, slot 24, owns entries 8 to 11. PartModel's PUM, CUM and TUM entries, at
      // indices 15, 16 and 20, point here, as does Measure's entry at index 7.
      types[24] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "MeasureUnit", // Name
        _altova_ti_xs_altova_anyType, // BaseTypeIndex
        _altova_mif_altova_MeasureUnit, // MemberInfosFirstIndex
        _altova_mil_altova_MeasureUnit, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown
      );

      // MethodOfValuation, slot 25, lists seven string values with the empty range 12 to 12 that
      // follows MeasureUnit.
      types[25] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "MethodOfValuation", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_MethodOfValuation, // MemberInfosFirstIndex
        _altova_mil_altova_MethodOfValuation, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TVS", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CV", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TV", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TVI", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UPVS", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RV", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LR", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // MinimumType, slot 26, lists two string values.
      types[26] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "MinimumType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_MinimumType, // MemberInfosFirstIndex
        _altova_mil_altova_MinimumType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UM", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COST", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // NotificationType, slot 27, lists four values. Its first two also open UpdateType's list at
      // slot 56, but the two arrays are separate objects.
      types[27] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "NotificationType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_NotificationType, // MemberInfosFirstIndex
        _altova_mil_altova_NotificationType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INVITATION", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MESSAGE", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // OperationType, slot 28, lists five short string values.
      types[28] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "OperationType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_OperationType, // MemberInfosFirstIndex
        _altova_mil_altova_OperationType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "I", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VN", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CN", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CU", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // OrderClassification, slot 29, and OrderType, slot 30, list two values each.
      types[29] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "OrderClassification", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_OrderClassification, // MemberInfosFirstIndex
        _altova_mil_altova_OrderClassification, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "S", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      types[30] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "OrderType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_OrderType, // MemberInfosFirstIndex
        _altova_mil_altova_OrderType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OPEN", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // OtherInstances, slot 31, lists five string values, one of which contains a slash.
      types[31] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "OtherInstances", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_OtherInstances, // MemberInfosFirstIndex
        _altova_mil_altova_OtherInstances, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ACU", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DMI", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FGM", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IM", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "N/A", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // OwnType, slot 32, lists two string values.
      types[32] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "OwnType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_OwnType, // MemberInfosFirstIndex
        _altova_mil_altova_OwnType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OWN", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "THIRD_PARTIES", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // PackageUseType, slot 33, lists two string values and is the last empty range before
      // PartModel, at index 12.
      types[33] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "PackageUseType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_PackageUseType, // MemberInfosFirstIndex
        _altova_mil_altova_PackageUseType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REUSABLE", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISPOSABLE", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // PartModel, slot 34, holds the 28 entries 12 to 39. Its base is anyType, and like the other
      // complex types it passes no facets and no formatter. Entry 46 of slot 61 points here, and
      // its own entry 32 points back here too.
      types[34] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "PartModel", // Name
        _altova_ti_xs_altova_anyType, // BaseTypeIndex
        _altova_mif_altova_PartModel, // MemberInfosFirstIndex
        _altova_mil_altova_PartModel, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown
      );

      // PaymentMethodType, slot 35, derives from integer and lists 19 numeric values from 0 to 21,
      // with 1, 3 and 17 absent. It uses null checks and DecimalFormatter, as the other
      // integer-based lists do.
      types[35] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "PaymentMethodType", // Name
        _altova_ti_xs_altova_integer, // BaseTypeIndex
        _altova_mif_altova_PaymentMethodType, // MemberInfosFirstIndex
        _altova_mil_altova_PaymentMethodType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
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
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "20", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "21", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.DecimalFormatter
      );

      // PaymentType, slot 36, pairs a length 1 facet with two single-letter values, so both facets
      // hold for each listed value.
      types[36] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "PaymentType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_PaymentType, // MemberInfosFirstIndex
        _altova_mil_altova_PaymentType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "1", 1),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // PedimentoCode, slot 37, lists many two-character string values; only IdentifierType has a
      // longer list.
      types[37] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "PedimentoCode", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_PedimentoCode, // MemberInfosFirstIndex
        _altova_mil_altova_PedimentoCode, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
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
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RT", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // PedimentoStatusType, slot 38, derives from int at slot 114 rather than integer, so it
      // passes IntegerFormatter. Its eight values run from 0 to 7 with null checks. Its base chain
      // is int, long, integer, decimal, anySimpleType, that is slots 114, 117, 115, 104, 96.
      types[38] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "PedimentoStatusType", // Name
        _altova_ti_xs_altova_int2, // BaseTypeIndex
        _altova_mif_altova_PedimentoStatusType, // MemberInfosFirstIndex
        _altova_mil_altova_PedimentoStatusType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "0", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "1", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "2", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "3", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "4", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "5", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "6", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "7", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.IntegerFormatter
      );

      // Produce, slot 39, lists four string values, three of them containing parentheses.
      types[39] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "Produce", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_Produce, // MemberInfosFirstIndex
        _altova_mil_altova_Produce, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO(1)", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO(2)", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NO(3)", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "YES", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // ReceptionCondition, slot 40, lists two string values.
      types[40] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "ReceptionCondition", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_ReceptionCondition, // MemberInfosFirstIndex
        _altova_mil_altova_ReceptionCondition, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "GOOD", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BAD", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // RegimenType, slot 41, lists ten three-letter string values.
      types[41] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "RegimenType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_RegimenType, // MemberInfosFirstIndex
        _altova_mil_altova_RegimenType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IMD", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXD", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ITR", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ITE", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ETR", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ETE", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DFI", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RFE", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRA", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RFS", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // RelatedEntityType, slot 42, is the second int-based enumeration. It lists the values 0, 1
      // and 2 with null checks and IntegerFormatter.
      types[42] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "RelatedEntityType", // Name
        _altova_ti_xs_altova_int2, // BaseTypeIndex
        _altova_mif_altova_RelatedEntityType, // MemberInfosFirstIndex
        _altova_mil_altova_RelatedEntityType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "0", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "1", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "2", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.IntegerFormatter
      );

      // RelationType, slot 43, lists two values and ReleaseOrderType, slot 44, three.
      types[43] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "RelationType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_RelationType, // MemberInfosFirstIndex
        _altova_mil_altova_RelationType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLIENT", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      types[44] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "ReleaseOrderType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_ReleaseOrderType, // MemberInfosFirstIndex
        _altova_mil_altova_ReleaseOrderType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PURCHASE", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SALES", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RESHIPMENT", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Result, slot 45, owns entry 40 and is the type that entry 42 of slot 59 points to.
      types[45] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "Result", // Name
        _altova_ti_xs_altova_anyType, // BaseTypeIndex
        _altova_mif_altova_Result, // MemberInfosFirstIndex
        _altova_mil_altova_Result, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown
      );

      // RouteType, slot 46, lists six string values.
      types[46] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "RouteType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_RouteType, // MemberInfosFirstIndex
        _altova_mil_altova_RouteType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTD", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTPO", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTPD", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PTP", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "POTD", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PDTD", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // ServiceClassification, slot 47, lists three values. OTHER also appears in ServiceType at
      // slot 48, in a separate array.
      types[47] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "ServiceClassification", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_ServiceClassification, // MemberInfosFirstIndex
        _altova_mil_altova_ServiceClassification, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TAXES", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FEES", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // ServiceType, slot 48, lists six string values.
      types[48] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "ServiceType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_ServiceType, // MemberInfosFirstIndex
        _altova_mil_altova_ServiceType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSPORT", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "STORAGE", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FINANCIAL", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // TaxesType, slot 49, derives from integer and lists 1 to 8 with null checks and
      // DecimalFormatter.
      types[49] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "TaxesType", // Name
        _altova_ti_xs_altova_integer, // BaseTypeIndex
        _altova_mif_altova_TaxesType, // MemberInfosFirstIndex
        _altova_mil_altova_TaxesType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "1", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "2", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "3", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "4", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "5", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "6", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "7", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "8", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.DecimalFormatter
      );

      // TradeOperationType, slot 50, lists two values written in mixed case.
      types[50] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "TradeOperationType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_TradeOperationType, // MemberInfosFirstIndex
        _altova_mil_altova_TradeOperationType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Imp", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "Exp", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // TransportServiceType, slot 51, puts a length 3 facet ahead of its enumeration values, each
      // of them three characters long.
      types[51] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "TransportServiceType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_TransportServiceType, // MemberInfosFirstIndex
        _altova_mil_altova_TransportServiceType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "3", 3),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COA", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COB", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REG", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IAT", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FLA", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IMP", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // TransportType, slot 52, lists 13 string values.
      types[52] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "TransportType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_TransportType, // MemberInfosFirstIndex
        _altova_mil_altova_TransportType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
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
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UNDECLARED", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // TransportTypeAnnex, slot 53, derives from integer and lists 1 to 8 with null checks and
      // DecimalFormatter, like TaxesType.
      types[53] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "TransportTypeAnnex", // Name
        _altova_ti_xs_altova_integer, // BaseTypeIndex
        _altova_mif_altova_TransportTypeAnnex, // MemberInfosFirstIndex
        _altova_mil_altova_TransportTypeAnnex, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "1", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "2", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "3", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "4", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "5", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "6", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "7", 0),
          new Altova.TypeInfo.FacetInfo(null, "enumeration", "8", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.DecimalFormatter
      );

      // TypeEntity, slot 54, lists eight string values.
      types[54] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "TypeEntity", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_TypeEntity, // MemberInfosFirstIndex
        _altova_mil_altova_TypeEntity, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS_BROKER", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WAREHOUSE", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMER", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COMPANY", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CARRIER", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER_CARRIER", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // TypeOfMaterial, slot 55, lists six four-letter values. Entry 53 of slot 71 points here,
      // and PartModel's TypeOfMaterial entry at index 23 points to slot 71.
      types[55] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "TypeOfMaterial", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_TypeOfMaterial, // MemberInfosFirstIndex
        _altova_mil_altova_TypeOfMaterial, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FERT", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "HALB", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZERS", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZFHM", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZHIB", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZROH", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // UpdateType, slot 56, lists four string values.
      types[56] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "UpdateType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_UpdateType, // MemberInfosFirstIndex
        _altova_mil_altova_UpdateType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COWORKERS", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BUSINESS_NETWORK", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // UsageType, slot 57, lists four string values.
      types[57] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "UsageType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_UsageType, // MemberInfosFirstIndex
        _altova_mil_altova_UsageType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // VendorType, slot 58, lists two mixed-case values and is the last local enumeration. Its
      // empty range 41 to 41 is where slot 59's members begin.
      types[58] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "VendorType", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_VendorType, // MemberInfosFirstIndex
        _altova_mil_altova_VendorType, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "National", 0),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "International", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 59 is recorded as Part. It passes a literal 0 as its base rather than a named slot
      // field, with no facets and no formatter. It owns entries 41 and 42, the two children
      // through which the rest of the member graph is reached.
      types[59] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "Part", // Name
        0, // BaseTypeIndex
        _altova_mif_altova_Part2, // MemberInfosFirstIndex
        _altova_mil_altova_Part2, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown
      );

      // Slot 60 has an empty name and an anyType base, and owns entries 43 and 44, Company and
      // Log. PartsModels, entry 41, points here.
      types[60] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        _altova_ti_xs_altova_anyType, // BaseTypeIndex
        _altova_mif_altova_PartsModelsType, // MemberInfosFirstIndex
        _altova_mil_altova_PartsModelsType, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown
      );

      // Slot 61 has an empty name and an anyType base, and owns entries 45 to 47. Company, entry
      // 43, points here.
      types[61] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        _altova_ti_xs_altova_anyType, // BaseTypeIndex
        _altova_mif_altova_CompanyType, // MemberInfosFirstIndex
        _altova_mil_altova_CompanyType, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown
      );

      // Slot 62 is the first wrapper: base 0, no facets, AnySimpleTypeFormatter and the single
      // entry 48, which points to slot 63. The Log type's LogText entry points here, so a LogText
      // value reaches its length limit in two steps.
      types[62] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        0, // BaseTypeIndex
        _altova_mif_altova_LogTextType, // MemberInfosFirstIndex
        _altova_mil_altova_LogTextType, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 63 is a string with a single maxLength facet of 50, passed as the string and as the
      // integer 50 and checked by facetCheck_string_maxLength. Under the XML Schema meaning of
      // maxLength, a 50-character value meets the limit and a 51-character one exceeds it.
      types[63] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_LogTextType2, // MemberInfosFirstIndex
        _altova_mil_altova_LogTextType2, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 64 wraps slot 65 through entry 49, and PartModel's CompanyPartNumber entry at index
      // 12 points here.
      types[64] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        0, // BaseTypeIndex
        _altova_mif_altova_CompanyPartNumberType, // MemberInfosFirstIndex
        _altova_mil_altova_CompanyPartNumberType, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 65 carries both minLength 1 and maxLength 50, each with its own string check. A
      // zero-length value falls below the minimum, while lengths 1 to 50 fit both facets.
      types[65] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_CompanyPartNumberType2, // MemberInfosFirstIndex
        _altova_mil_altova_CompanyPartNumberType2, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_minLength, "minLength", "1", 1),
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 66 wraps ItemType at slot 18 through entry 50, and PartModel's Type entry at index 14
      // points here.
      types[66] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        0, // BaseTypeIndex
        _altova_mif_altova_ItemTypeType, // MemberInfosFirstIndex
        _altova_mil_altova_ItemTypeType, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 67 wraps slot 68 through entry 51, and PartModel's ISOCountry entry at index 17
      // points here.
      types[67] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        0, // BaseTypeIndex
        _altova_mif_altova_ISOCountryType, // MemberInfosFirstIndex
        _altova_mil_altova_ISOCountryType, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 68 is a string with a length facet of 2, so only values of exactly two characters
      // fit.
      types[68] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_ISOCountryType2, // MemberInfosFirstIndex
        _altova_mil_altova_ISOCountryType2, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "2", 2)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 69 wraps slot 70 through entry 52, and PartModel's HTSPlant entry at index 18 points
      // here.
      types[69] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        0, // BaseTypeIndex
        _altova_mif_altova_HTSPlantType, // MemberInfosFirstIndex
        _altova_mil_altova_HTSPlantType, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 70 is a string with maxLength 10, the shortest maximum among the partner slots.
      types[70] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_HTSPlantType2, // MemberInfosFirstIndex
        _altova_mil_altova_HTSPlantType2, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "10", 10)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 71 wraps TypeOfMaterial at slot 55 through entry 53, and PartModel's TypeOfMaterial
      // entry at index 23 points here.
      types[71] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        0, // BaseTypeIndex
        _altova_mif_altova_TypeOfMaterialType, // MemberInfosFirstIndex
        _altova_mil_altova_TypeOfMaterialType, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 72 wraps slot 73 through entry 54, and PartModel's SerialNumber entry at index 25
      // points here.
      types[72] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        0, // BaseTypeIndex
        _altova_mif_altova_SerialNumberType, // MemberInfosFirstIndex
        _altova_mil_altova_SerialNumberType, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 73 is a string with maxLength 50, the same limit as slot 63.
      types[73] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_SerialNumberType2, // MemberInfosFirstIndex
        _altova_mil_altova_SerialNumberType2, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 74 wraps slot 75 through entry 55, and PartModel's ProjectName entry at index 27
      // points here.
      types[74] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        0, // BaseTypeIndex
        _altova_mif_altova_ProjectNameType, // MemberInfosFirstIndex
        _altova_mil_altova_ProjectNameType, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 75 is a string with maxLength 255. Slots 77, 79 and 81 use the same limit.
      types[75] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_ProjectNameType2, // MemberInfosFirstIndex
        _altova_mil_altova_ProjectNameType2, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "255", 255)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 76 wraps slot 77 through entry 56, and PartModel's GroupName entry at index 34 points
      // here.
      types[76] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        0, // BaseTypeIndex
        _altova_mif_altova_GroupNameType, // MemberInfosFirstIndex
        _altova_mil_altova_GroupNameType, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 77 is a string with maxLength 255.
      types[77] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_GroupNameType2, // MemberInfosFirstIndex
        _altova_mil_altova_GroupNameType2, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "255", 255)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 78 wraps slot 79 through entry 57, and PartModel's FamilyName entry at index 35
      // points here.
      types[78] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        0, // BaseTypeIndex
        _altova_mif_altova_FamilyNameType, // MemberInfosFirstIndex
        _altova_mil_altova_FamilyNameType, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 79 is a string with maxLength 255.
      types[79] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_FamilyNameType2, // MemberInfosFirstIndex
        _altova_mil_altova_FamilyNameType2, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "255", 255)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 80 wraps slot 81 through entry 58, and PartModel's CriticalLevel entry at index 36
      // points here.
      types[80] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        0, // BaseTypeIndex
        _altova_mif_altova_CriticalLevelType, // MemberInfosFirstIndex
        _altova_mil_altova_CriticalLevelType, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 81 is a string with maxLength 255.
      types[81] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_altova_CriticalLevelType2, // MemberInfosFirstIndex
        _altova_mil_altova_CriticalLevelType2, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "255", 255)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 82 wraps slot 83 through entry 59 and, unlike the string wrappers, passes
      // DecimalFormatter. PartModel's Tolerance entry at index 37 points here.
      types[82] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        0, // BaseTypeIndex
        _altova_mif_altova_ToleranceType, // MemberInfosFirstIndex
        _altova_mil_altova_ToleranceType, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.DecimalFormatter
      );

      // Slot 83 derives from decimal at slot 104 and records four numeric facets with null checks:
      // totalDigits 5, fractionDigits 2 and the inclusive range 0 to 100. Under XML Schema rules
      // 99.5 and 100 fit. 100.01 is above the maximum, and 12.345 has three fraction digits where
      // two are allowed.
      types[83] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        _altova_ti_xs_altova_decimal2, // BaseTypeIndex
        _altova_mif_altova_ToleranceType2, // MemberInfosFirstIndex
        _altova_mil_altova_ToleranceType2, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "totalDigits", "5", 5),
          new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "2", 2),
          new Altova.TypeInfo.FacetInfo(null, "minInclusive", "0", 0),
          new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "100", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.DecimalFormatter
      );

      // Slot 84 wraps LogMessage at slot 21 through entry 60, and Result's Message entry at index
      // 40 points here.
      types[84] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni, // NamespaceIndex
        "", // Name
        0, // BaseTypeIndex
        _altova_mif_altova_LogMessageType, // MemberInfosFirstIndex
        _altova_mil_altova_LogMessageType, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // ENTITIES, slot 85, is the first built-in type and the first to pass _altova_ni_xs. Its
      // whitespace rule appears twice, as a collapse facet and as WhitespaceType.Collapse, and it
      // adds minLength 1. IDREFS at slot 89 and NMTOKENS at slot 92 follow the same pattern.
      types[85] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "ENTITIES", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_ENTITIES, // MemberInfosFirstIndex
        _altova_mil_xs_altova_ENTITIES, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
          new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // ENTITY, slot 86, derives from NCName at slot 90 and adds no facets of its own. ID and
      // IDREF at slots 87 and 88 are built the same way.
      types[86] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "ENTITY", // Name
        _altova_ti_xs_altova_NCName, // BaseTypeIndex
        _altova_mif_xs_altova_ENTITY, // MemberInfosFirstIndex
        _altova_mil_xs_altova_ENTITY, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      types[87] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "ID", // Name
        _altova_ti_xs_altova_NCName, // BaseTypeIndex
        _altova_mif_xs_altova_ID, // MemberInfosFirstIndex
        _altova_mil_xs_altova_ID, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      types[88] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "IDREF", // Name
        _altova_ti_xs_altova_NCName, // BaseTypeIndex
        _altova_mif_xs_altova_IDREF, // MemberInfosFirstIndex
        _altova_mil_xs_altova_IDREF, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      types[89] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "IDREFS", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_IDREFS, // MemberInfosFirstIndex
        _altova_mil_xs_altova_IDREFS, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
          new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // NCName, slot 90, derives from Name at slot 94. Its pattern is Name's pattern with the
      // colon removed from both character classes, where the XML Schema escapes stand for
      // name-start and name characters. Its base chain runs NCName, Name, token, normalizedString,
      // string, anySimpleType.
      types[90] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "NCName", // Name
        _altova_ti_xs_altova_Name, // BaseTypeIndex
        _altova_mif_xs_altova_NCName, // MemberInfosFirstIndex
        _altova_mil_xs_altova_NCName, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\i-[:]][\\c-[:]]*", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // NMTOKEN, slot 91, derives from token at slot 126, and its pattern requires one or more
      // name characters.
      types[91] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "NMTOKEN", // Name
        _altova_ti_xs_altova_token, // BaseTypeIndex
        _altova_mif_xs_altova_NMTOKEN, // MemberInfosFirstIndex
        _altova_mil_xs_altova_NMTOKEN, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // NMTOKENS, slot 92, collapses whitespace, requires a minimum length of 1 and records
      // pattern facets.
      types[92] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "NMTOKENS", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_NMTOKENS, // MemberInfosFirstIndex
        _altova_mil_xs_altova_NMTOKENS, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0),
          new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1),
          new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0),
          new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // NOTATION, slot 93, records only the collapse rule on an anySimpleType base. QName, anyURI
      // and base64Binary are built the same way.
      types[93] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "NOTATION", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_NOTATION, // MemberInfosFirstIndex
        _altova_mil_xs_altova_NOTATION, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Name, slot 94, derives from token and requires a name-start character followed by any
      // number of name characters.
      types[94] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "Name", // Name
        _altova_ti_xs_altova_token, // BaseTypeIndex
        _altova_mif_xs_altova_Name, // MemberInfosFirstIndex
        _altova_mil_xs_altova_Name, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "pattern", "\\i\\c*", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      types[95] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "QName", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_QName, // MemberInfosFirstIndex
        _altova_mil_xs_altova_QName, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // anySimpleType, slot 96, passes a literal 0 as its base and the empty range 61 to 61. The
      // built-in base chains in this table end here.
      types[96] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "anySimpleType", // Name
        0, // BaseTypeIndex
        _altova_mif_xs_altova_anySimpleType, // MemberInfosFirstIndex
        _altova_mil_xs_altova_anySimpleType, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // anyType, slot 97, also passes a literal 0 as its base and owns entry 61. Every local
      // complex type names slot 97 as its base, and the Log entries at 44 and 47 point here.
      types[97] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "anyType", // Name
        0, // BaseTypeIndex
        _altova_mif_xs_altova_anyType, // MemberInfosFirstIndex
        _altova_mil_xs_altova_anyType, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      types[98] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "anyURI", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_anyURI, // MemberInfosFirstIndex
        _altova_mil_xs_altova_anyURI, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      types[99] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "base64Binary", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_base64Binary, // MemberInfosFirstIndex
        _altova_mil_xs_altova_base64Binary, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // boolean, slot 100, records the collapse rule. The empty-named wrapper at slot 132 points
      // here through entry 63.
      types[100] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "boolean", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_boolean, // MemberInfosFirstIndex
        _altova_mil_xs_altova_boolean, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // byte, slot 101, derives from short at slot 123 and narrows the range to -128 through 127.
      // Each step of its chain narrows the range again: short to 16 bits, int to 32, long to 64,
      // with integer removing fractions.
      types[101] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "byte", // Name
        _altova_ti_xs_altova_short2, // BaseTypeIndex
        _altova_mif_xs_altova_byte2, // MemberInfosFirstIndex
        _altova_mil_xs_altova_byte2, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-128", 0),
          new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "127", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.IntegerFormatter
      );

      // date and dateTime, slots 102 and 103, each collapse whitespace and pass their own
      // formatter, DateFormatter and DateTimeFormatter.
      types[102] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "date", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_date, // MemberInfosFirstIndex
        _altova_mil_xs_altova_date, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.DateFormatter
      );

      types[103] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "dateTime", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_dateTime, // MemberInfosFirstIndex
        _altova_mil_xs_altova_dateTime, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.DateTimeFormatter
      );

      // decimal, slot 104, collapses whitespace and uses DecimalFormatter. Quantity at entry 6,
      // integer at slot 115 and slot 83 all derive from or point to it.
      types[104] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "decimal", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_decimal2, // MemberInfosFirstIndex
        _altova_mil_xs_altova_decimal2, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.DecimalFormatter
      );

      // double, slot 105, uses DoubleFormatter. float at slot 107 passes that same formatter.
      types[105] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "double", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_double2, // MemberInfosFirstIndex
        _altova_mil_xs_altova_double2, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.DoubleFormatter
      );

      // duration, slot 106, collapses whitespace and uses DurationFormatter.
      types[106] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "duration", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_duration, // MemberInfosFirstIndex
        _altova_mil_xs_altova_duration, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.DurationFormatter
      );

      types[107] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "float", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_float2, // MemberInfosFirstIndex
        _altova_mil_xs_altova_float2, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.DoubleFormatter
      );

      // The five partial-date types at slots 108 to 112 each collapse whitespace and pass a
      // formatter of their own.
      types[108] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "gDay", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_gDay, // MemberInfosFirstIndex
        _altova_mil_xs_altova_gDay, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.GDayFormatter
      );

      types[109] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "gMonth", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_gMonth, // MemberInfosFirstIndex
        _altova_mil_xs_altova_gMonth, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.GMonthFormatter
      );

      types[110] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "gMonthDay", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_gMonthDay, // MemberInfosFirstIndex
        _altova_mil_xs_altova_gMonthDay, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.GMonthDayFormatter
      );

      types[111] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "gYear", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_gYear, // MemberInfosFirstIndex
        _altova_mil_xs_altova_gYear, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.GYearFormatter
      );

      types[112] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "gYearMonth", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_gYearMonth, // MemberInfosFirstIndex
        _altova_mil_xs_altova_gYearMonth, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.GYearMonthFormatter
      );

      // hexBinary, slot 113, collapses whitespace and uses HexBinaryFormatter.
      types[113] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "hexBinary", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_hexBinary, // MemberInfosFirstIndex
        _altova_mil_xs_altova_hexBinary, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.HexBinaryFormatter
      );

      // int, slot 114, derives from long and narrows the range to the signed 32-bit bounds. It is
      // the base of CustomCode at entry 11 and of the two int-based local enumerations.
      types[114] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "int", // Name
        _altova_ti_xs_altova_long2, // BaseTypeIndex
        _altova_mif_xs_altova_int2, // MemberInfosFirstIndex
        _altova_mil_xs_altova_int2, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-2147483648", 0),
          new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "2147483647", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.IntegerFormatter
      );

      // integer, slot 115, derives from decimal and adds fractionDigits 0 and a pattern that
      // allows an optional sign followed by digits. For example, +42 matches and 4.2 does not.
      // ActorType, FeesTypes, PaymentMethodType, TaxesType and TransportTypeAnnex all name it as
      // their base.
      types[115] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "integer", // Name
        _altova_ti_xs_altova_decimal2, // BaseTypeIndex
        _altova_mif_xs_altova_integer, // MemberInfosFirstIndex
        _altova_mil_xs_altova_integer, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0),
          new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.DecimalFormatter
      );

      // language, slot 116, derives from token, and its pattern accepts one to eight letters
      // followed by hyphen-led groups of one to eight letters or digits. For example, en-US
      // matches.
      types[116] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "language", // Name
        _altova_ti_xs_altova_token, // BaseTypeIndex
        _altova_mif_xs_altova_language, // MemberInfosFirstIndex
        _altova_mil_xs_altova_language, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "pattern", "[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // long, slot 117, derives from integer and carries the signed 64-bit bounds, formatted with
      // IntegerFormatter.
      types[117] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "long", // Name
        _altova_ti_xs_altova_integer, // BaseTypeIndex
        _altova_mif_xs_altova_long2, // MemberInfosFirstIndex
        _altova_mil_xs_altova_long2, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-9223372036854775808", 0),
          new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "9223372036854775807", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.IntegerFormatter
      );

      // negativeInteger, slot 118, derives from nonPositiveInteger, so it inherits the maximum 0
      // and tightens it to -1.
      types[118] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "negativeInteger", // Name
        _altova_ti_xs_altova_nonPositiveInteger, // BaseTypeIndex
        _altova_mif_xs_altova_negativeInteger, // MemberInfosFirstIndex
        _altova_mil_xs_altova_negativeInteger, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "-1", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.DecimalFormatter
      );

      // nonNegativeInteger, slot 119, sets a minimum of 0. positiveInteger and the unsigned chain
      // build on it.
      types[119] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "nonNegativeInteger", // Name
        _altova_ti_xs_altova_integer, // BaseTypeIndex
        _altova_mif_xs_altova_nonNegativeInteger, // MemberInfosFirstIndex
        _altova_mil_xs_altova_nonNegativeInteger, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "minInclusive", "0", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.DecimalFormatter
      );

      // nonPositiveInteger, slot 120, sets a maximum of 0 on the integer base.
      types[120] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "nonPositiveInteger", // Name
        _altova_ti_xs_altova_integer, // BaseTypeIndex
        _altova_mif_xs_altova_nonPositiveInteger, // MemberInfosFirstIndex
        _altova_mil_xs_altova_nonPositiveInteger, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "0", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.DecimalFormatter
      );

      // normalizedString, slot 121, derives from string and records replace both as a facet and as
      // WhitespaceType.Replace.
      types[121] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "normalizedString", // Name
        _altova_ti_xs_altova_string2, // BaseTypeIndex
        _altova_mif_xs_altova_normalizedString, // MemberInfosFirstIndex
        _altova_mil_xs_altova_normalizedString, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "replace", 0)},
        Altova.TypeInfo.WhitespaceType.Replace,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // positiveInteger, slot 122, derives from nonNegativeInteger and raises the minimum to 1.
      types[122] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "positiveInteger", // Name
        _altova_ti_xs_altova_nonNegativeInteger, // BaseTypeIndex
        _altova_mif_xs_altova_positiveInteger, // MemberInfosFirstIndex
        _altova_mil_xs_altova_positiveInteger, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "minInclusive", "1", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.DecimalFormatter
      );

      // short, slot 123, derives from int and carries the signed 16-bit bounds.
      types[123] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "short", // Name
        _altova_ti_xs_altova_int2, // BaseTypeIndex
        _altova_mif_xs_altova_short2, // MemberInfosFirstIndex
        _altova_mil_xs_altova_short2, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-32768", 0),
          new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "32767", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.IntegerFormatter
      );

      // string, slot 124, is the base of every string-derived local type here. Its preserve rule
      // is recorded both as a facet and as WhitespaceType.Preserve.
      types[124] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "string", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_string2, // MemberInfosFirstIndex
        _altova_mil_xs_altova_string2, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0)},
        Altova.TypeInfo.WhitespaceType.Preserve,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // time, slot 125, collapses whitespace and uses TimeFormatter.
      types[125] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "time", // Name
        _altova_ti_xs_altova_anySimpleType, // BaseTypeIndex
        _altova_mif_xs_altova_time, // MemberInfosFirstIndex
        _altova_mil_xs_altova_time, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.TimeFormatter
      );

      // token, slot 126, derives from normalizedString and collapses whitespace; Name, NMTOKEN and
      // language build on it.
      types[126] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "token", // Name
        _altova_ti_xs_altova_normalizedString, // BaseTypeIndex
        _altova_mif_xs_altova_token, // MemberInfosFirstIndex
        _altova_mil_xs_altova_token, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0)},
        Altova.TypeInfo.WhitespaceType.Collapse,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // unsignedByte, slot 127, records only a maximum of 255. Its lower bound of 0 comes up the
      // chain unsignedShort, unsignedInt, unsignedLong, nonNegativeInteger, where slot 119 sets
      // the minimum.
      types[127] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "unsignedByte", // Name
        _altova_ti_xs_altova_unsignedShort, // BaseTypeIndex
        _altova_mif_xs_altova_unsignedByte, // MemberInfosFirstIndex
        _altova_mil_xs_altova_unsignedByte, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "255", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.IntegerFormatter
      );

      // unsignedInt, slot 128, derives from unsignedLong and records the unsigned 32-bit maximum.
      types[128] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "unsignedInt", // Name
        _altova_ti_xs_altova_unsignedLong, // BaseTypeIndex
        _altova_mif_xs_altova_unsignedInt, // MemberInfosFirstIndex
        _altova_mil_xs_altova_unsignedInt, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "4294967295", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.IntegerFormatter
      );

      // unsignedLong, slot 129, derives from nonNegativeInteger and records the unsigned 64-bit
      // maximum.
      types[129] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "unsignedLong", // Name
        _altova_ti_xs_altova_nonNegativeInteger, // BaseTypeIndex
        _altova_mif_xs_altova_unsignedLong, // MemberInfosFirstIndex
        _altova_mil_xs_altova_unsignedLong, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "18446744073709551615", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.IntegerFormatter
      );

      // unsignedShort, slot 130, derives from unsignedInt and records the unsigned 16-bit maximum.
      types[130] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "unsignedShort", // Name
        _altova_ti_xs_altova_unsignedInt, // BaseTypeIndex
        _altova_mif_xs_altova_unsignedShort, // MemberInfosFirstIndex
        _altova_mil_xs_altova_unsignedShort, // MemberInfosLastIndex
        new Altova.TypeInfo.FacetInfo[] { // FacetInfo[]
          new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "65535", 0)},
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.IntegerFormatter
      );

      // Slot 131 is an empty-named wrapper in the built-in namespace. Entry 62 leads from it to
      // string at slot 124, and PartModel's HTSPlantDescription and ECCN entries, indices 19 and
      // 38, point here.
      types[131] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "", // Name
        0, // BaseTypeIndex
        _altova_mif_xs_altova_stringType, // MemberInfosFirstIndex
        _altova_mil_xs_altova_stringType, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Slot 132 is the matching boolean wrapper, with entry 63 leading to slot 100. The PartModel
      // entries at indices 24, 26, 28, 29, 30, 31, 33 and 39 point here.
      types[132] = new Altova.TypeInfo.TypeInfo(
        binder, // InfoBinder
        _altova_ni_xs, // NamespaceIndex
        "", // Name
        0, // BaseTypeIndex
        _altova_mif_xs_altova_booleanType, // MemberInfosFirstIndex
        _altova_mil_xs_altova_booleanType, // MemberInfosLastIndex
        null, // FacetInfo[]
        Altova.TypeInfo.WhitespaceType.Unknown,
        Altova.Xml.Xs.AnySimpleTypeFormatter
      );

      // Each MemberInfo takes the binder, an empty namespace string, the member name, the slot of
      // the owning type, a second slot that the entry points to, flags and two trailing integers.
      // Entry k's owner is the type whose first index is at most k and whose last index is above
      // k. The trailing pairs seen are 1,1, 0,1, 1,-1 and 0,-1. The array holds 64 entries,
      // matching the closing index 64.
      members = new Altova.TypeInfo.MemberInfo[] {
        new Altova.TypeInfo.MemberInfo(binder, "", "DisplayDescription", _altova_ti_altova_Description, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Culture", _altova_ti_altova_Description, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Width", _altova_ti_altova_Dimension, _altova_ti_altova_Measure, Altova.TypeInfo.MemberFlags.None, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Height", _altova_ti_altova_Dimension, _altova_ti_altova_Measure, Altova.TypeInfo.MemberFlags.None, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Length", _altova_ti_altova_Dimension, _altova_ti_altova_Measure, Altova.TypeInfo.MemberFlags.None, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "LogText", _altova_ti_altova_Log, _altova_ti_altova_LogTextType, Altova.TypeInfo.MemberFlags.None, 0, -1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Quantity", _altova_ti_altova_Measure, _altova_ti_xs_altova_decimal2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "MeasureUnit", _altova_ti_altova_Measure, _altova_ti_altova_MeasureUnit, Altova.TypeInfo.MemberFlags.None, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Name", _altova_ti_altova_MeasureUnit, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "ISOCode", _altova_ti_altova_MeasureUnit, _altova_ti_xs_altova_anySimpleType, Altova.TypeInfo.MemberFlags.IsAttribute, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Type", _altova_ti_altova_MeasureUnit, _altova_ti_altova_MeasureType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "CustomCode", _altova_ti_altova_MeasureUnit, _altova_ti_xs_altova_int2, Altova.TypeInfo.MemberFlags.IsAttribute, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "CompanyPartNumber", _altova_ti_altova_PartModel, _altova_ti_altova_CompanyPartNumberType, Altova.TypeInfo.MemberFlags.None, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Description", _altova_ti_altova_PartModel, _altova_ti_altova_Description, Altova.TypeInfo.MemberFlags.None, 1, -1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Type", _altova_ti_altova_PartModel, _altova_ti_altova_ItemTypeType, Altova.TypeInfo.MemberFlags.None, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "PUM", _altova_ti_altova_PartModel, _altova_ti_altova_MeasureUnit, Altova.TypeInfo.MemberFlags.None, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "CUM", _altova_ti_altova_PartModel, _altova_ti_altova_MeasureUnit, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "ISOCountry", _altova_ti_altova_PartModel, _altova_ti_altova_ISOCountryType, Altova.TypeInfo.MemberFlags.None, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "HTSPlant", _altova_ti_altova_PartModel, _altova_ti_altova_HTSPlantType, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "HTSPlantDescription", _altova_ti_altova_PartModel, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "TUM", _altova_ti_altova_PartModel, _altova_ti_altova_MeasureUnit, Altova.TypeInfo.MemberFlags.None, 0, -1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Dimension", _altova_ti_altova_PartModel, _altova_ti_altova_Dimension, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Weight", _altova_ti_altova_PartModel, _altova_ti_altova_Measure, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "TypeOfMaterial", _altova_ti_altova_PartModel, _altova_ti_altova_TypeOfMaterialType, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "SerialNumberMandatory", _altova_ti_altova_PartModel, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "SerialNumber", _altova_ti_altova_PartModel, _altova_ti_altova_SerialNumberType, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Vehicle", _altova_ti_altova_PartModel, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "ProjectName", _altova_ti_altova_PartModel, _altova_ti_altova_ProjectNameType, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Bulk", _altova_ti_altova_PartModel, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Commodity", _altova_ti_altova_PartModel, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "LineStopper", _altova_ti_altova_PartModel, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "EqualToModel", _altova_ti_altova_PartModel, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "RelateToModel", _altova_ti_altova_PartModel, _altova_ti_altova_PartModel, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Active", _altova_ti_altova_PartModel, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "GroupName", _altova_ti_altova_PartModel, _altova_ti_altova_GroupNameType, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "FamilyName", _altova_ti_altova_PartModel, _altova_ti_altova_FamilyNameType, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "CriticalLevel", _altova_ti_altova_PartModel, _altova_ti_altova_CriticalLevelType, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Tolerance", _altova_ti_altova_PartModel, _altova_ti_altova_ToleranceType, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "ECCN", _altova_ti_altova_PartModel, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Sensitive", _altova_ti_altova_PartModel, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Message", _altova_ti_altova_Result, _altova_ti_altova_LogMessageType, Altova.TypeInfo.MemberFlags.None, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "PartsModels", _altova_ti_altova_Part2, _altova_ti_altova_PartsModelsType, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Result", _altova_ti_altova_Part2, _altova_ti_altova_Result, Altova.TypeInfo.MemberFlags.None, 0, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Company", _altova_ti_altova_PartsModelsType, _altova_ti_altova_CompanyType, Altova.TypeInfo.MemberFlags.None, 1, -1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Log", _altova_ti_altova_PartsModelsType, _altova_ti_xs_altova_anyType, Altova.TypeInfo.MemberFlags.None, 0, -1),
        new Altova.TypeInfo.MemberInfo(binder, "", "CompanyNumber", _altova_ti_altova_CompanyType, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "PartModel", _altova_ti_altova_CompanyType, _altova_ti_altova_PartModel, Altova.TypeInfo.MemberFlags.None, 1, -1),
        new Altova.TypeInfo.MemberInfo(binder, "", "Log", _altova_ti_altova_CompanyType, _altova_ti_xs_altova_anyType, Altova.TypeInfo.MemberFlags.None, 0, -1),
        new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_LogTextType, _altova_ti_altova_LogTextType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_CompanyPartNumberType, _altova_ti_altova_CompanyPartNumberType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_ItemTypeType, _altova_ti_altova_ItemType, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_ISOCountryType, _altova_ti_altova_ISOCountryType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_HTSPlantType, _altova_ti_altova_HTSPlantType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_TypeOfMaterialType, _altova_ti_altova_TypeOfMaterial, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_SerialNumberType, _altova_ti_altova_SerialNumberType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_ProjectNameType, _altova_ti_altova_ProjectNameType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_GroupNameType, _altova_ti_altova_GroupNameType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_FamilyNameType, _altova_ti_altova_FamilyNameType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_CriticalLevelType, _altova_ti_altova_CriticalLevelType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_ToleranceType, _altova_ti_altova_ToleranceType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_LogMessageType, _altova_ti_altova_LogMessage, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anySimpleType, Altova.TypeInfo.MemberFlags.IsAttribute, 0, -1),
        new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_stringType, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
        new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_booleanType, _altova_ti_xs_altova_boolean, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1)
      };
    }
  }
}
