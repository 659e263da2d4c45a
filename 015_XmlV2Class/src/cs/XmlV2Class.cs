/*
 * Builds the static tables that describe one XML schema's types and their members: two namespaces,
 * 129 TypeInfo entries and 78 MemberInfo entries, all sharing one InfoBinder. It first assigns a
 * chain of integer index fields, then builds the arrays, and every constructor call copies those
 * integers as arguments. Each type's slot follows the previous type's slot, and each type's member
 * range starts where the previous range ended. Types refer to base types by slot, and members
 * refer to an owning type and a value type by slot. Adding or removing any entry shifts every
 * later index and every count that follows it.
 */
using System;
using System.Xml.Schema;

namespace XmlV2Class
{
	namespace CertificateOfOriginDetail
	{
		public partial class CertificateOfOriginDetail_TypeInfo
		{
			/// <summary>
			/// The runtime runs this static constructor once, before the class's static members are
			/// first used. Statement order matters throughout because the index fields are plain
			/// integers whose current values are copied into the NamespaceInfo, TypeInfo and
			/// MemberInfo arguments. Moving a constructor call above an assignment it reads would
			/// pass whatever the field held before, not the intended index.
			/// </summary>
			static CertificateOfOriginDetail_TypeInfo()
			{
				// _altova_ni and _altova_ni_xs are positions in the namespaces array built further
				// down: 0 selects the first NamespaceInfo and 1 the XML Schema one. Every TypeInfo
				// passes one of the two. Slots 0 to 79 pass _altova_ni and slots 80 to 128 pass
				// _altova_ni_xs, which matches the type range each namespace is given.
				_altova_ni = 0;
				_altova_ni_xs = 1;

				// Type slots for the first namespace start at _altova_tif, which is 0 here, and
				// each _altova_ti_ field is that start plus a fixed offset. The offset is the slot
				// in types_local where the matching TypeInfo is stored, so
				// _altova_ti_altova_PartModel is 31 and types_local[31] is the TypeInfo named
				// PartModel. Reordering these lines without reordering the array would point every
				// base and member reference at the wrong entry.
				_altova_tif = 0;
				_altova_ti_altova_Agreement = _altova_tif + 0;
				// Slot 1 and slot 49 both hold a TypeInfo named CertificateOfOriginDetail, and
				// this constructor tells them apart only by index. Slot 1 owns the eight members
				// starting at member index 0. Slot 49 owns the three members
				// CertificateOfOriginDetails, PartsModels and Result.
				_altova_ti_altova_CertificateOfOriginDetail2 = _altova_tif + 1;
				_altova_ti_altova_ChargeType = _altova_tif + 2;
				_altova_ti_altova_CompanyKind = _altova_tif + 3;
				_altova_ti_altova_CostMethod = _altova_tif + 4;
				_altova_ti_altova_CostType = _altova_tif + 5;
				_altova_ti_altova_CriteriaPreferential = _altova_tif + 6;
				// Description at slot 7 is one of the few first-block types that own members: two
				// attributes. It is also the value type of PartModel's Description member.
				_altova_ti_altova_Description = _altova_tif + 7;
				_altova_ti_altova_Dimension = _altova_tif + 8;
				_altova_ti_altova_DocumentType = _altova_tif + 9;
				_altova_ti_altova_EventType = _altova_tif + 10;
				_altova_ti_altova_Incoterm = _altova_tif + 11;
				_altova_ti_altova_InvoiceAuthorizationStatus = _altova_tif + 12;
				_altova_ti_altova_InvoiceStatus = _altova_tif + 13;
				_altova_ti_altova_InvoiceType = _altova_tif + 14;
				_altova_ti_altova_ItemType = _altova_tif + 15;
				_altova_ti_altova_LocationType = _altova_tif + 16;
				// Log at slot 17 is the value type of the Log member of
				// CertificateOfOriginDetailsType. The Log members of PartsModelsType and
				// CompanyType point at anyType (slot 92) instead. LogMessage at slot 18 is an
				// enumeration reached through LogMessageType at slot 79.
				_altova_ti_altova_Log = _altova_tif + 17;
				_altova_ti_altova_LogMessage = _altova_tif + 18;
				// Measure at slot 19 is the value type of Dimension's Width, Height and Length
				// members and of PartModel's Weight member.
				_altova_ti_altova_Measure = _altova_tif + 19;
				_altova_ti_altova_MeasureType = _altova_tif + 20;
				// MeasureUnit at slot 21 is the value type of Measure's MeasureUnit member and of
				// PartModel's PUM, CUM and TUM members.
				_altova_ti_altova_MeasureUnit = _altova_tif + 21;
				_altova_ti_altova_MethodOfValuation = _altova_tif + 22;
				_altova_ti_altova_MinimumType = _altova_tif + 23;
				_altova_ti_altova_NotificationType = _altova_tif + 24;
				_altova_ti_altova_OperationType = _altova_tif + 25;
				_altova_ti_altova_OrderClassification = _altova_tif + 26;
				_altova_ti_altova_OrderType = _altova_tif + 27;
				_altova_ti_altova_OtherInstances = _altova_tif + 28;
				_altova_ti_altova_OwnType = _altova_tif + 29;
				_altova_ti_altova_PackageUseType = _altova_tif + 30;
				// PartModel at slot 31 owns 27 members. It is also the value type of one of them,
				// RelateToModel, so the type graph described here refers back to itself.
				_altova_ti_altova_PartModel = _altova_tif + 31;
				_altova_ti_altova_PaymentType = _altova_tif + 32;
				_altova_ti_altova_Produce = _altova_tif + 33;
				_altova_ti_altova_ReceptionCondition = _altova_tif + 34;
				_altova_ti_altova_RelationType = _altova_tif + 35;
				_altova_ti_altova_ReleaseOrderType = _altova_tif + 36;
				_altova_ti_altova_Result = _altova_tif + 37;
				_altova_ti_altova_RouteType = _altova_tif + 38;
				_altova_ti_altova_ServiceClassification = _altova_tif + 39;
				_altova_ti_altova_ServiceType = _altova_tif + 40;
				_altova_ti_altova_TradeOperationType = _altova_tif + 41;
				_altova_ti_altova_TransportServiceType = _altova_tif + 42;
				_altova_ti_altova_TransportType = _altova_tif + 43;
				_altova_ti_altova_TypeEntity = _altova_tif + 44;
				_altova_ti_altova_TypeOfMaterial = _altova_tif + 45;
				_altova_ti_altova_UpdateType = _altova_tif + 46;
				_altova_ti_altova_UsageType = _altova_tif + 47;
				_altova_ti_altova_VendorType = _altova_tif + 48;
				// Offsets 49 to 79 cover the second CertificateOfOriginDetail, its three container
				// types and CompanyType. They also cover a run of entries that each own one
				// member. That member's value type is either a first-block enumeration, such as
				// CriteriaPreferentialType at 53 pointing to CriteriaPreferential at 6, or the
				// next entry, such as LogTextType at 57 pointing to LogTextType2 at 58.
				_altova_ti_altova_CertificateOfOriginDetail3 = _altova_tif + 49;
				_altova_ti_altova_CertificateOfOriginDetailsType = _altova_tif + 50;
				_altova_ti_altova_PartsModelsType = _altova_tif + 51;
				_altova_ti_altova_CompanyType = _altova_tif + 52;
				_altova_ti_altova_CriteriaPreferentialType = _altova_tif + 53;
				_altova_ti_altova_ProduceType = _altova_tif + 54;
				_altova_ti_altova_CostMethodType = _altova_tif + 55;
				_altova_ti_altova_OtherInstancesType = _altova_tif + 56;
				_altova_ti_altova_LogTextType = _altova_tif + 57;
				_altova_ti_altova_LogTextType2 = _altova_tif + 58;
				_altova_ti_altova_CompanyPartNumberType = _altova_tif + 59;
				_altova_ti_altova_CompanyPartNumberType2 = _altova_tif + 60;
				_altova_ti_altova_ItemTypeType = _altova_tif + 61;
				_altova_ti_altova_ISOCountryType = _altova_tif + 62;
				_altova_ti_altova_ISOCountryType2 = _altova_tif + 63;
				_altova_ti_altova_HTSPlantType = _altova_tif + 64;
				_altova_ti_altova_HTSPlantType2 = _altova_tif + 65;
				_altova_ti_altova_TypeOfMaterialType = _altova_tif + 66;
				_altova_ti_altova_SerialNumberType = _altova_tif + 67;
				_altova_ti_altova_SerialNumberType2 = _altova_tif + 68;
				_altova_ti_altova_ProjectNameType = _altova_tif + 69;
				_altova_ti_altova_ProjectNameType2 = _altova_tif + 70;
				_altova_ti_altova_GroupNameType = _altova_tif + 71;
				_altova_ti_altova_GroupNameType2 = _altova_tif + 72;
				_altova_ti_altova_FamilyNameType = _altova_tif + 73;
				_altova_ti_altova_FamilyNameType2 = _altova_tif + 74;
				_altova_ti_altova_CriticalLevelType = _altova_tif + 75;
				_altova_ti_altova_CriticalLevelType2 = _altova_tif + 76;
				// ToleranceType at 77 and ToleranceType2 at 78 are the only such pair whose second
				// entry derives from decimal. The other pairs derive from string.
				_altova_ti_altova_ToleranceType = _altova_tif + 77;
				_altova_ti_altova_ToleranceType2 = _altova_tif + 78;
				_altova_ti_altova_LogMessageType = _altova_tif + 79;
				// _altova_til is one past the last slot of the first namespace: 0 + 80 = 80. That
				// is both the number of types in the block and the first slot of the next block.
				// The first NamespaceInfo receives the range _altova_tif to _altova_til, so adding
				// a type to this block means raising this offset as well.
				_altova_til = _altova_tif + 80;

				// The XML Schema block continues the same numbering rather than restarting, so
				// every _altova_ti_xs_ field is 80 plus its offset. For example, ENTITIES is 80,
				// string2 is 80 + 39 = 119 and booleanType is 80 + 48 = 128. Types in either
				// namespace can therefore name slots in the other directly as base or value types.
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
				// anySimpleType is slot 80 + 11 = 91, the base of most built-in simple types
				// below. anyType is slot 92, the base of every first-block type that owns element
				// members.
				_altova_ti_xs_altova_anySimpleType = _altova_tif_xs + 11;
				_altova_ti_xs_altova_anyType = _altova_tif_xs + 12;
				_altova_ti_xs_altova_anyURI = _altova_tif_xs + 13;
				_altova_ti_xs_altova_base64Binary = _altova_tif_xs + 14;
				_altova_ti_xs_altova_boolean = _altova_tif_xs + 15;
				// This field, 96, indexes the TypeInfo whose name is "byte". In the same way
				// decimal2 (99), double2 (100), float2 (102), int2 (109), long2 (112), short2
				// (118) and string2 (119) index the types named decimal, double, float, int, long,
				// short and string.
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
				// Slot 119 is the base passed by every enumeration type in the first block, by the
				// length-limited partner types such as LogTextType2, and by normalizedString.
				_altova_ti_xs_altova_string2 = _altova_tif_xs + 39;
				_altova_ti_xs_altova_time = _altova_tif_xs + 40;
				_altova_ti_xs_altova_token = _altova_tif_xs + 41;
				_altova_ti_xs_altova_unsignedByte = _altova_tif_xs + 42;
				_altova_ti_xs_altova_unsignedInt = _altova_tif_xs + 43;
				_altova_ti_xs_altova_unsignedLong = _altova_tif_xs + 44;
				_altova_ti_xs_altova_unsignedShort = _altova_tif_xs + 45;
				// dateTimeType (126), stringType (127) and booleanType (128) each own one member
				// whose value type is dateTime, string or boolean. The member table uses them for
				// StartDate, EndDate, OriginCountry, ECCN and the boolean PartModel flags instead
				// of pointing at the built-ins themselves.
				_altova_ti_xs_altova_dateTimeType = _altova_tif_xs + 46;
				_altova_ti_xs_altova_stringType = _altova_tif_xs + 47;
				_altova_ti_xs_altova_booleanType = _altova_tif_xs + 48;

				// 80 + 49 = 129, one past booleanType at 128. This is the second namespace's end
				// and also the length given to types_local. The block sizes, this sum and that
				// array length must change together whenever a type is added or removed.
				_altova_til_xs = _altova_til + 49;

				// Member indices form one running counter across all types. Each _altova_mif_
				// value copies the previous type's _altova_mil_ value, and each _altova_mil_ value
				// adds the number of members that type owns. The pair is a half-open range into
				// the members array, so a type with no members, like Agreement at 0 to 0, gets an
				// empty range and passes the counter on unchanged.
				_altova_mif_altova_Agreement = 0;
				_altova_mil_altova_Agreement = _altova_mif_altova_Agreement + 0;
				_altova_mif_altova_CertificateOfOriginDetail2 = _altova_mil_altova_Agreement;
				// The eight members take indices 0 to 7 in the order they appear in the members
				// array: PartModel, CriteriaPreferentialTreatment, Producer, CostMethod,
				// StartDate, EndDate, OriginCountry and OtherInstances.
				_altova_mi_altova_CertificateOfOriginDetail2_altova_PartModel2 = _altova_mif_altova_CertificateOfOriginDetail2 + 0;
				_altova_mi_altova_CertificateOfOriginDetail2_altova_CriteriaPreferentialTreatment = _altova_mif_altova_CertificateOfOriginDetail2 + 1;
				_altova_mi_altova_CertificateOfOriginDetail2_altova_Producer = _altova_mif_altova_CertificateOfOriginDetail2 + 2;
				_altova_mi_altova_CertificateOfOriginDetail2_altova_CostMethod2 = _altova_mif_altova_CertificateOfOriginDetail2 + 3;
				_altova_mi_altova_CertificateOfOriginDetail2_altova_StartDate = _altova_mif_altova_CertificateOfOriginDetail2 + 4;
				_altova_mi_altova_CertificateOfOriginDetail2_altova_EndDate = _altova_mif_altova_CertificateOfOriginDetail2 + 5;
				_altova_mi_altova_CertificateOfOriginDetail2_altova_OriginCountry = _altova_mif_altova_CertificateOfOriginDetail2 + 6;
				_altova_mi_altova_CertificateOfOriginDetail2_altova_OtherInstances2 = _altova_mif_altova_CertificateOfOriginDetail2 + 7;
				// 0 + 8 = 8 closes the range, and that 8 becomes the start of ChargeType.
				_altova_mil_altova_CertificateOfOriginDetail2 = _altova_mif_altova_CertificateOfOriginDetail2 + 8;
				// ChargeType, CompanyKind, CostMethod, CostType and CriteriaPreferential are
				// enumerations with no members. Each gets the empty range 8 to 8, and the counter
				// is still 8 when Description starts.
				_altova_mif_altova_ChargeType = _altova_mil_altova_CertificateOfOriginDetail2;
				_altova_mil_altova_ChargeType = _altova_mif_altova_ChargeType + 0;
				_altova_mif_altova_CompanyKind = _altova_mil_altova_ChargeType;
				_altova_mil_altova_CompanyKind = _altova_mif_altova_CompanyKind + 0;
				_altova_mif_altova_CostMethod = _altova_mil_altova_CompanyKind;
				_altova_mil_altova_CostMethod = _altova_mif_altova_CostMethod + 0;
				_altova_mif_altova_CostType = _altova_mil_altova_CostMethod;
				_altova_mil_altova_CostType = _altova_mif_altova_CostType + 0;
				_altova_mif_altova_CriteriaPreferential = _altova_mil_altova_CostType;
				_altova_mil_altova_CriteriaPreferential = _altova_mif_altova_CriteriaPreferential + 0;
				_altova_mif_altova_Description = _altova_mil_altova_CriteriaPreferential;
				// Description's DisplayDescription takes index 8 and Culture takes 9, so its range
				// ends at 8 + 2 = 10.
				_altova_mi_altova_Description_altova_DisplayDescription = _altova_mif_altova_Description + 0;
				_altova_mi_altova_Description_altova_Culture = _altova_mif_altova_Description + 1;
				_altova_mil_altova_Description = _altova_mif_altova_Description + 2;
				_altova_mif_altova_Dimension = _altova_mil_altova_Description;
				// Width, Height and Length take 10, 11 and 12, closing Dimension at 13.
				_altova_mi_altova_Dimension_altova_Width = _altova_mif_altova_Dimension + 0;
				_altova_mi_altova_Dimension_altova_Height = _altova_mif_altova_Dimension + 1;
				_altova_mi_altova_Dimension_altova_Length = _altova_mif_altova_Dimension + 2;
				_altova_mil_altova_Dimension = _altova_mif_altova_Dimension + 3;
				// DocumentType, EventType, Incoterm, InvoiceAuthorizationStatus, InvoiceStatus,
				// InvoiceType, ItemType and LocationType are eight memberless enumerations that
				// all sit at the empty range 13 to 13.
				_altova_mif_altova_DocumentType = _altova_mil_altova_Dimension;
				_altova_mil_altova_DocumentType = _altova_mif_altova_DocumentType + 0;
				_altova_mif_altova_EventType = _altova_mil_altova_DocumentType;
				_altova_mil_altova_EventType = _altova_mif_altova_EventType + 0;
				_altova_mif_altova_Incoterm = _altova_mil_altova_EventType;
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
				_altova_mif_altova_Log = _altova_mil_altova_LocationType;
				// Log's only member, LogText, takes 13, so Log ends at 14. LogMessage then gets
				// the empty range 14 to 14.
				_altova_mi_altova_Log_altova_LogText = _altova_mif_altova_Log + 0;
				_altova_mil_altova_Log = _altova_mif_altova_Log + 1;
				_altova_mif_altova_LogMessage = _altova_mil_altova_Log;
				_altova_mil_altova_LogMessage = _altova_mif_altova_LogMessage + 0;
				_altova_mif_altova_Measure = _altova_mil_altova_LogMessage;
				// Quantity takes 14 and MeasureUnit2 takes 15, closing Measure at 16. The
				// MemberInfo stored at index 15 carries the name "MeasureUnit".
				_altova_mi_altova_Measure_altova_Quantity = _altova_mif_altova_Measure + 0;
				_altova_mi_altova_Measure_altova_MeasureUnit2 = _altova_mif_altova_Measure + 1;
				_altova_mil_altova_Measure = _altova_mif_altova_Measure + 2;
				_altova_mif_altova_MeasureType = _altova_mil_altova_Measure;
				_altova_mil_altova_MeasureType = _altova_mif_altova_MeasureType + 0;
				_altova_mif_altova_MeasureUnit = _altova_mil_altova_MeasureType;
				// Name, ISOCode and Type2 take 16, 17 and 18, closing MeasureUnit at 19. The entry
				// at 18 carries the name "Type".
				_altova_mi_altova_MeasureUnit_altova_Name = _altova_mif_altova_MeasureUnit + 0;
				_altova_mi_altova_MeasureUnit_altova_ISOCode = _altova_mif_altova_MeasureUnit + 1;
				_altova_mi_altova_MeasureUnit_altova_Type2 = _altova_mif_altova_MeasureUnit + 2;
				_altova_mil_altova_MeasureUnit = _altova_mif_altova_MeasureUnit + 3;
				// MethodOfValuation, MinimumType, NotificationType, OperationType,
				// OrderClassification, OrderType, OtherInstances, OwnType and PackageUseType own
				// nothing, so all nine sit at 19 to 19.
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
				_altova_mif_altova_PartModel = _altova_mil_altova_PackageUseType;
				// PartModel starts at 19, so offsets 0 to 26 map to indices 19 to 45.
				// CompanyPartNumber is therefore entry 19 in the members array and Sensitive is
				// entry 45.
				_altova_mi_altova_PartModel_altova_CompanyPartNumber = _altova_mif_altova_PartModel + 0;
				_altova_mi_altova_PartModel_altova_Description2 = _altova_mif_altova_PartModel + 1;
				_altova_mi_altova_PartModel_altova_Type2 = _altova_mif_altova_PartModel + 2;
				_altova_mi_altova_PartModel_altova_PUM = _altova_mif_altova_PartModel + 3;
				_altova_mi_altova_PartModel_altova_CUM = _altova_mif_altova_PartModel + 4;
				_altova_mi_altova_PartModel_altova_ISOCountry = _altova_mif_altova_PartModel + 5;
				_altova_mi_altova_PartModel_altova_HTSPlant = _altova_mif_altova_PartModel + 6;
				_altova_mi_altova_PartModel_altova_TUM = _altova_mif_altova_PartModel + 7;
				_altova_mi_altova_PartModel_altova_Dimension2 = _altova_mif_altova_PartModel + 8;
				_altova_mi_altova_PartModel_altova_Weight = _altova_mif_altova_PartModel + 9;
				_altova_mi_altova_PartModel_altova_TypeOfMaterial2 = _altova_mif_altova_PartModel + 10;
				_altova_mi_altova_PartModel_altova_SerialNumberMandatory = _altova_mif_altova_PartModel + 11;
				_altova_mi_altova_PartModel_altova_SerialNumber = _altova_mif_altova_PartModel + 12;
				// Vehicle is 19 + 13 = 32. Counting 32 entries into the members array lands on the
				// Vehicle MemberInfo, which is a quick check that this list and the array agree.
				_altova_mi_altova_PartModel_altova_Vehicle = _altova_mif_altova_PartModel + 13;
				_altova_mi_altova_PartModel_altova_ProjectName = _altova_mif_altova_PartModel + 14;
				_altova_mi_altova_PartModel_altova_Bulk = _altova_mif_altova_PartModel + 15;
				_altova_mi_altova_PartModel_altova_Commodity = _altova_mif_altova_PartModel + 16;
				_altova_mi_altova_PartModel_altova_LineStopper = _altova_mif_altova_PartModel + 17;
				_altova_mi_altova_PartModel_altova_EqualToModel = _altova_mif_altova_PartModel + 18;
				_altova_mi_altova_PartModel_altova_RelateToModel = _altova_mif_altova_PartModel + 19;
				_altova_mi_altova_PartModel_altova_Active = _altova_mif_altova_PartModel + 20;
				_altova_mi_altova_PartModel_altova_GroupName = _altova_mif_altova_PartModel + 21;
				_altova_mi_altova_PartModel_altova_FamilyName = _altova_mif_altova_PartModel + 22;
				_altova_mi_altova_PartModel_altova_CriticalLevel = _altova_mif_altova_PartModel + 23;
				_altova_mi_altova_PartModel_altova_Tolerance = _altova_mif_altova_PartModel + 24;
				_altova_mi_altova_PartModel_altova_ECCN = _altova_mif_altova_PartModel + 25;
				_altova_mi_altova_PartModel_altova_Sensitive = _altova_mif_altova_PartModel + 26;
				// 19 + 27 = 46 closes PartModel's range.
				_altova_mil_altova_PartModel = _altova_mif_altova_PartModel + 27;
				// PaymentType, Produce, ReceptionCondition, RelationType and ReleaseOrderType own
				// nothing and stay at 46.
				_altova_mif_altova_PaymentType = _altova_mil_altova_PartModel;
				_altova_mil_altova_PaymentType = _altova_mif_altova_PaymentType + 0;
				_altova_mif_altova_Produce = _altova_mil_altova_PaymentType;
				_altova_mil_altova_Produce = _altova_mif_altova_Produce + 0;
				_altova_mif_altova_ReceptionCondition = _altova_mil_altova_Produce;
				_altova_mil_altova_ReceptionCondition = _altova_mif_altova_ReceptionCondition + 0;
				_altova_mif_altova_RelationType = _altova_mil_altova_ReceptionCondition;
				_altova_mil_altova_RelationType = _altova_mif_altova_RelationType + 0;
				_altova_mif_altova_ReleaseOrderType = _altova_mil_altova_RelationType;
				_altova_mil_altova_ReleaseOrderType = _altova_mif_altova_ReleaseOrderType + 0;
				_altova_mif_altova_Result = _altova_mil_altova_ReleaseOrderType;
				// Result's single member, Message, takes 46, so Result ends at 47.
				_altova_mi_altova_Result_altova_Message = _altova_mif_altova_Result + 0;
				_altova_mil_altova_Result = _altova_mif_altova_Result + 1;
				// RouteType through VendorType are eleven memberless enumerations that pass 47
				// along unchanged.
				_altova_mif_altova_RouteType = _altova_mil_altova_Result;
				_altova_mil_altova_RouteType = _altova_mif_altova_RouteType + 0;
				_altova_mif_altova_ServiceClassification = _altova_mil_altova_RouteType;
				_altova_mil_altova_ServiceClassification = _altova_mif_altova_ServiceClassification + 0;
				_altova_mif_altova_ServiceType = _altova_mil_altova_ServiceClassification;
				_altova_mil_altova_ServiceType = _altova_mif_altova_ServiceType + 0;
				_altova_mif_altova_TradeOperationType = _altova_mil_altova_ServiceType;
				_altova_mil_altova_TradeOperationType = _altova_mif_altova_TradeOperationType + 0;
				_altova_mif_altova_TransportServiceType = _altova_mil_altova_TradeOperationType;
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
				_altova_mif_altova_VendorType = _altova_mil_altova_UsageType;
				_altova_mil_altova_VendorType = _altova_mif_altova_VendorType + 0;
				_altova_mif_altova_CertificateOfOriginDetail3 = _altova_mil_altova_VendorType;
				// The second CertificateOfOriginDetail owns CertificateOfOriginDetails (47),
				// PartsModels (48) and Result2 (49), ending at 50. The entry at 49 carries the
				// name "Result".
				_altova_mi_altova_CertificateOfOriginDetail3_altova_CertificateOfOriginDetails = _altova_mif_altova_CertificateOfOriginDetail3 + 0;
				_altova_mi_altova_CertificateOfOriginDetail3_altova_PartsModels = _altova_mif_altova_CertificateOfOriginDetail3 + 1;
				_altova_mi_altova_CertificateOfOriginDetail3_altova_Result2 = _altova_mif_altova_CertificateOfOriginDetail3 + 2;
				_altova_mil_altova_CertificateOfOriginDetail3 = _altova_mif_altova_CertificateOfOriginDetail3 + 3;
				_altova_mif_altova_CertificateOfOriginDetailsType = _altova_mil_altova_CertificateOfOriginDetail3;
				// CertificateOfOriginDetailsType owns indices 50 and 51 and ends at 52. Log2
				// fields appear under three types, each at its own index: 51 here, 53 for
				// PartsModelsType and 56 for CompanyType.
				_altova_mi_altova_CertificateOfOriginDetailsType_altova_CertificateOfOriginDetail4 = _altova_mif_altova_CertificateOfOriginDetailsType + 0;
				_altova_mi_altova_CertificateOfOriginDetailsType_altova_Log2 = _altova_mif_altova_CertificateOfOriginDetailsType + 1;
				_altova_mil_altova_CertificateOfOriginDetailsType = _altova_mif_altova_CertificateOfOriginDetailsType + 2;
				_altova_mif_altova_PartsModelsType = _altova_mil_altova_CertificateOfOriginDetailsType;
				// PartsModelsType owns Company at 52 and Log2 at 53, ending at 54.
				_altova_mi_altova_PartsModelsType_altova_Company = _altova_mif_altova_PartsModelsType + 0;
				_altova_mi_altova_PartsModelsType_altova_Log2 = _altova_mif_altova_PartsModelsType + 1;
				_altova_mil_altova_PartsModelsType = _altova_mif_altova_PartsModelsType + 2;
				_altova_mif_altova_CompanyType = _altova_mil_altova_PartsModelsType;
				// CompanyType owns CompanyNumber at 54, PartModel2 at 55 and Log2 at 56, ending at
				// 57.
				_altova_mi_altova_CompanyType_altova_CompanyNumber = _altova_mif_altova_CompanyType + 0;
				_altova_mi_altova_CompanyType_altova_PartModel2 = _altova_mif_altova_CompanyType + 1;
				_altova_mi_altova_CompanyType_altova_Log2 = _altova_mif_altova_CompanyType + 2;
				_altova_mil_altova_CompanyType = _altova_mif_altova_CompanyType + 3;
				_altova_mif_altova_CriteriaPreferentialType = _altova_mil_altova_CompanyType;
				// From here types own either one member or none. CriteriaPreferentialType,
				// ProduceType, CostMethodType, OtherInstancesType and LogTextType take 57 to 61,
				// LogTextType2 adds nothing, and the pattern continues until LogMessageType takes
				// 73 and ends at 74.
				_altova_mi_altova_CriteriaPreferentialType_altova_unnamed = _altova_mif_altova_CriteriaPreferentialType + 0;
				_altova_mil_altova_CriteriaPreferentialType = _altova_mif_altova_CriteriaPreferentialType + 1;
				_altova_mif_altova_ProduceType = _altova_mil_altova_CriteriaPreferentialType;
				_altova_mi_altova_ProduceType_altova_unnamed = _altova_mif_altova_ProduceType + 0;
				_altova_mil_altova_ProduceType = _altova_mif_altova_ProduceType + 1;
				_altova_mif_altova_CostMethodType = _altova_mil_altova_ProduceType;
				_altova_mi_altova_CostMethodType_altova_unnamed = _altova_mif_altova_CostMethodType + 0;
				_altova_mil_altova_CostMethodType = _altova_mif_altova_CostMethodType + 1;
				_altova_mif_altova_OtherInstancesType = _altova_mil_altova_CostMethodType;
				_altova_mi_altova_OtherInstancesType_altova_unnamed = _altova_mif_altova_OtherInstancesType + 0;
				_altova_mil_altova_OtherInstancesType = _altova_mif_altova_OtherInstancesType + 1;
				_altova_mif_altova_LogTextType = _altova_mil_altova_OtherInstancesType;
				_altova_mi_altova_LogTextType_altova_unnamed = _altova_mif_altova_LogTextType + 0;
				_altova_mil_altova_LogTextType = _altova_mif_altova_LogTextType + 1;
				// LogTextType2 gets the empty range 62 to 62. Partner entries of this shape carry
				// facets but own no members; the others are CompanyPartNumberType2,
				// ISOCountryType2, HTSPlantType2, SerialNumberType2, ProjectNameType2,
				// GroupNameType2, FamilyNameType2, CriticalLevelType2 and ToleranceType2.
				_altova_mif_altova_LogTextType2 = _altova_mil_altova_LogTextType;
				_altova_mil_altova_LogTextType2 = _altova_mif_altova_LogTextType2 + 0;
				_altova_mif_altova_CompanyPartNumberType = _altova_mil_altova_LogTextType2;
				_altova_mi_altova_CompanyPartNumberType_altova_unnamed = _altova_mif_altova_CompanyPartNumberType + 0;
				_altova_mil_altova_CompanyPartNumberType = _altova_mif_altova_CompanyPartNumberType + 1;
				_altova_mif_altova_CompanyPartNumberType2 = _altova_mil_altova_CompanyPartNumberType;
				_altova_mil_altova_CompanyPartNumberType2 = _altova_mif_altova_CompanyPartNumberType2 + 0;
				_altova_mif_altova_ItemTypeType = _altova_mil_altova_CompanyPartNumberType2;
				_altova_mi_altova_ItemTypeType_altova_unnamed = _altova_mif_altova_ItemTypeType + 0;
				_altova_mil_altova_ItemTypeType = _altova_mif_altova_ItemTypeType + 1;
				_altova_mif_altova_ISOCountryType = _altova_mil_altova_ItemTypeType;
				// ISOCountryType's single member is index 64. HTSPlantType follows at 65 because
				// ISOCountryType2 adds nothing in between.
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
				// ToleranceType's single member is index 72, and it points at ToleranceType2.
				_altova_mi_altova_ToleranceType_altova_unnamed = _altova_mif_altova_ToleranceType + 0;
				_altova_mil_altova_ToleranceType = _altova_mif_altova_ToleranceType + 1;
				_altova_mif_altova_ToleranceType2 = _altova_mil_altova_ToleranceType;
				_altova_mil_altova_ToleranceType2 = _altova_mif_altova_ToleranceType2 + 0;
				_altova_mif_altova_LogMessageType = _altova_mil_altova_ToleranceType2;
				// LogMessageType takes 73 and ends at 74, the last member index of the first
				// namespace.
				_altova_mi_altova_LogMessageType_altova_unnamed = _altova_mif_altova_LogMessageType + 0;
				_altova_mil_altova_LogMessageType = _altova_mif_altova_LogMessageType + 1;
				// The XML Schema types continue the same counter from 74. ENTITIES through
				// anySimpleType own nothing, so the counter stays at 74 until anyType.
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
				_altova_mif_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType;
				// anyType owns one member at 74 and ends at 75. That member's value type is
				// anySimpleType.
				_altova_mi_xs_altova_anyType_altova_unnamed = _altova_mif_xs_altova_anyType + 0;
				_altova_mil_xs_altova_anyType = _altova_mif_xs_altova_anyType + 1;
				// anyURI through unsignedShort own nothing, so every one of them sits at the empty
				// range 75 to 75.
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
				_altova_mif_xs_altova_dateTimeType = _altova_mil_xs_altova_unsignedShort;
				// dateTimeType's single member is 75. stringType's member follows at 76 and
				// booleanType's at 77.
				_altova_mi_xs_altova_dateTimeType_altova_unnamed = _altova_mif_xs_altova_dateTimeType + 0;
				_altova_mil_xs_altova_dateTimeType = _altova_mif_xs_altova_dateTimeType + 1;
				_altova_mif_xs_altova_stringType = _altova_mil_xs_altova_dateTimeType;
				_altova_mi_xs_altova_stringType_altova_unnamed = _altova_mif_xs_altova_stringType + 0;
				_altova_mil_xs_altova_stringType = _altova_mif_xs_altova_stringType + 1;
				_altova_mif_xs_altova_booleanType = _altova_mil_xs_altova_stringType;
				_altova_mi_xs_altova_booleanType_altova_unnamed = _altova_mif_xs_altova_booleanType + 0;
				// 77 + 1 = 78, which equals the number of entries in the members array below. Any
				// member added to or removed from the array must change this chain by the same
				// amount.
				_altova_mil_xs_altova_booleanType = _altova_mif_xs_altova_booleanType + 1;

				// One InfoBinder is created before any info object, and every NamespaceInfo,
				// TypeInfo and MemberInfo below receives this same instance.
				binder = new InfoBinder();

				// Position 0 pairs with _altova_ni and the type range 0 to 80. Position 1 is the
				// XML Schema namespace with prefix "xs" and the range 80 to 129. The two ranges
				// split the types array with no gap and no overlap.
				namespaces = new Altova.TypeInfo.NamespaceInfo[2] {
					new Altova.TypeInfo.NamespaceInfo(binder, "", "", _altova_tif, _altova_til),
					new Altova.TypeInfo.NamespaceInfo(binder, "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs)
				};

				// A local array is filled first and the field is assigned only at the end. Its
				// length, 129, equals _altova_til_xs, and slot i must hold the type whose
				// _altova_ti_ field equals i.
				Altova.TypeInfo.TypeInfo[] types_local = new Altova.TypeInfo.TypeInfo[129];
				// Each TypeInfo receives the binder, a namespace position, a name, its base type's
				// slot, its member range, its facets, a whitespace mode and, in most calls, a
				// formatter. Agreement derives from slot 119, the type named string, and owns the
				// empty member range 0 to 0. It lists thirteen enumeration facets checked by
				// facetCheck_string_enumeration, and each passes 0 as its trailing integer,
				// whereas length facets repeat their number there.
				types_local[0] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"Agreement",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_Agreement,
					_altova_mil_altova_Agreement,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "G3", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "TLCUEM", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "TLCAN", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "M-CR", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "M-B", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "M-CH", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "TN", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "M-U", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "M-I", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "M-N", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "AAE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "AELC", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "NONE", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// The first CertificateOfOriginDetail derives from anyType (slot 92) and owns
				// member range 0 to 8. Like Description, Dimension, Log, Measure, MeasureUnit,
				// PartModel and Result, it passes null facets and calls the constructor form that
				// takes no formatter.
				types_local[1] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"CertificateOfOriginDetail",
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_CertificateOfOriginDetail2,
					_altova_mil_altova_CertificateOfOriginDetail2,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown
				);
				// ChargeType accepts twenty three-letter codes. Under XML Schema string
				// enumeration a value must equal one of the listed strings exactly, so lower-case
				// "air" matches none of them, even though "AIR" does.
				types_local[2] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"ChargeType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ChargeType,
					_altova_mil_altova_ChargeType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "AIR", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "BLK", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "BBK", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "LSE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "ULD", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "LQD", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "MAI", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "OBC", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "UNA", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "OTH", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CHA", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "FTL", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "LTL", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "FER", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CON", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "COM", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "FCL", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "LCL", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CLR", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "FCR", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// CompanyKind has four values. "TRADER_PRODUCER" is a value in its own right, not
				// a combination of "TRADER" and "PRODUCER".
				types_local[3] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"CompanyKind",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_CompanyKind,
					_altova_mil_altova_CompanyKind,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "PRODUCER", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "SERVICES", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "TRADER", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "TRADER_PRODUCER", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// CostMethod's two values are reached through CostMethodType at slot 55, which is
				// the value type of the first CertificateOfOriginDetail's CostMethod member.
				types_local[4] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"CostMethod",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_CostMethod,
					_altova_mil_altova_CostMethod,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "NC", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "NO", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// CostType has two values, and like most enumerations here it has no length facet,
				// so "PER" and "FLAT" differ in length without conflict.
				types_local[5] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"CostType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_CostType,
					_altova_mil_altova_CostType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "PER", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "FLAT", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// CriteriaPreferential accepts the seven single letters A to G.
				// CriteriaPreferentialType at slot 53 wraps it, and that slot is the value type of
				// the CriteriaPreferentialTreatment member.
				types_local[6] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"CriteriaPreferential",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_CriteriaPreferential,
					_altova_mil_altova_CriteriaPreferential,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "A", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "B", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "C", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "D", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "E", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "F", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "G", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Description owns two attribute members, DisplayDescription and Culture, both
				// string-typed with the trailing pair 1 and 1. PartModel's Description member
				// refers to this slot with the pair 1 and -1, as TUM refers to MeasureUnit with 0
				// and -1.
				types_local[7] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"Description",
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_Description,
					_altova_mil_altova_Description,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown
				);
				// Width, Height and Length all use Measure (slot 19). A Dimension therefore
				// expands into three Measure values, each with a decimal Quantity attribute and a
				// MeasureUnit.
				types_local[8] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"Dimension",
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_Dimension,
					_altova_mil_altova_Dimension,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown
				);
				// DocumentType puts a length facet first, with text "3" and integer 3, checked by
				// facetCheck_string_length. Sixteen enumeration facets follow it in the same
				// array.
				types_local[9] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"DocumentType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_DocumentType,
					_altova_mil_altova_DocumentType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, @"length", "3", 3),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "PQU", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "LPO", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "POR", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "PRE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "MMI", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "PIN", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "TDO", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CRE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "YRE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "WRE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "LBI", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "GALDARIO", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "COR", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "SOR", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "SEI", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "SER", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// EventType has three values, all in upper case, so "Daily" matches none of them.
				types_local[10] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"EventType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_EventType,
					_altova_mil_altova_EventType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "DAILY", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "WEEKLY", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "MONTHLY", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Incoterm lists nineteen codes. "N_A" is spelled with an underscore here, while
				// OtherInstances at slot 28 lists "N/A" with a slash; each list belongs to its own
				// TypeInfo, so the two spellings are not interchangeable.
				types_local[11] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"Incoterm",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_Incoterm,
					_altova_mil_altova_Incoterm,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CFR", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CIF", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CIP", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "COL", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CPT", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "DAF", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "DAP", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "DAT", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "DDP", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "DDU", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "DEQ", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "DES", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "EXW", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "FAS", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "FCA", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "FOB", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "N_A", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "PPA", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "PPD", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// InvoiceAuthorizationStatus has three values. They are attached only to this
				// slot, even where other lists use similar words.
				types_local[12] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"InvoiceAuthorizationStatus",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_InvoiceAuthorizationStatus,
					_altova_mil_altova_InvoiceAuthorizationStatus,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "AUTHORIZED", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "REJECTED", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "PENDING", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// "CLOSED" appears both here and in OrderType at slot 27. Each TypeInfo builds its
				// own facet array, so the two lists share no objects and can change independently.
				types_local[13] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"InvoiceStatus",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_InvoiceStatus,
					_altova_mil_altova_InvoiceStatus,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "ACTIVE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CLOSED", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CANCELED", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// InvoiceType has eight values, several with underscores. Enumeration matching
				// compares the whole string, so "CREDIT_MEMO" and "CREDIT MEMO" are different
				// values.
				types_local[14] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"InvoiceType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_InvoiceType,
					_altova_mil_altova_InvoiceType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "INVOICE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "SCM_INVOICE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "DEBIT_MEMO", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CREDIT_MEMO", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "PROFORMA", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "PARTIAL_DELIVERY", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "VIRTUAL_TRANSFERENCE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "REWORK", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// ItemType accepts "P" or "M". ItemTypeType at slot 61 wraps it, and that slot is
				// the value type of PartModel's Type member.
				types_local[15] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"ItemType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ItemType,
					_altova_mil_altova_ItemType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "P", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "M", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// LocationType combines a length-3 facet with nine three-letter values. "COM" also
				// appears in ChargeType's list, but that list is attached to a different slot.
				types_local[16] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"LocationType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_LocationType,
					_altova_mil_altova_LocationType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, @"length", "3", 3),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "FOR", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "COM", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "WDC", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CBW", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "MIX", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "TCL", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CLI", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "SUP", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CUS", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Log's single member LogText uses LogTextType (57), which wraps LogTextType2
				// (58), the entry carrying a maxLength of 50. LogText's trailing pair is 0 and -1.
				types_local[17] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"Log",
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_Log,
					_altova_mil_altova_Log,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown
				);
				// Two LogMessage values contain inner spaces, such as "XML NOT VALID", and exact
				// enumeration matching means the spaces are part of the value. LogMessageType at
				// slot 79 wraps this list for Result's Message member.
				types_local[18] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"LogMessage",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_LogMessage,
					_altova_mil_altova_LogMessage,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "ERROR", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "OK", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "USER PASSWORD NOT AUTHORIZED", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "XML NOT VALID", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Measure pairs a Quantity attribute typed decimal (slot 99) with a MeasureUnit
				// element (slot 21). Both members have the trailing pair 1 and 1.
				types_local[19] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"Measure",
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_Measure,
					_altova_mil_altova_Measure,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown
				);
				// MeasureType has ten values and is the type of MeasureUnit's Type attribute.
				// UsageType at slot 47 lists four of these same strings in its own separate facet
				// array.
				types_local[20] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"MeasureType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_MeasureType,
					_altova_mil_altova_MeasureType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "DISTANCE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "WEIGHT", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "VOLUME", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "OTHERS", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "LENGTH", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "TIME", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CAPACITY", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "SURFACE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "FULL_EQUIPMENT", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CHARTER", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// MeasureUnit owns a string Name attribute, an ISOCode attribute typed
				// anySimpleType, and a Type attribute typed MeasureType. ISOCode is the only one
				// whose leading trailing integer is 0 rather than 1.
				types_local[21] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"MeasureUnit",
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_MeasureUnit,
					_altova_mil_altova_MeasureUnit,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown
				);
				// MethodOfValuation lists seven codes of two to four letters. There is no length
				// facet, so those mixed lengths do not conflict.
				types_local[22] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"MethodOfValuation",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_MethodOfValuation,
					_altova_mil_altova_MethodOfValuation,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "TVS", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CV", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "TV", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "TVI", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "UPVS", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "RV", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "LR", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// MinimumType has two values of different lengths, "UM" and "COST".
				types_local[23] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"MinimumType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_MinimumType,
					_altova_mil_altova_MinimumType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "UM", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "COST", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// NotificationType has four values. UpdateType at slot 46 repeats "EXCEPTION" and
				// "TRANSACTION" in its own facet array.
				types_local[24] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"NotificationType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_NotificationType,
					_altova_mil_altova_NotificationType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "EXCEPTION", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "TRANSACTION", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "INVITATION", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "MESSAGE", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// OperationType has five codes of one or two letters. "E" also appears in
				// CriteriaPreferential, but each list is attached to its own slot.
				types_local[25] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"OperationType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_OperationType,
					_altova_mil_altova_OperationType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "I", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "E", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "VN", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CN", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CU", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// OrderClassification accepts "M" or "S". The same "M" belongs separately to
				// ItemType.
				types_local[26] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"OrderClassification",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_OrderClassification,
					_altova_mil_altova_OrderClassification,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "M", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "S", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// OrderType accepts "OPEN" or "CLOSED".
				types_local[27] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"OrderType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_OrderType,
					_altova_mil_altova_OrderType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "OPEN", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CLOSED", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// OtherInstances lists five values, including "N/A" with a slash. It is reached
				// through OtherInstancesType at slot 56, the value type of the first
				// CertificateOfOriginDetail's OtherInstances member.
				types_local[28] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"OtherInstances",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_OtherInstances,
					_altova_mil_altova_OtherInstances,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "ACU", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "DMI", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "FGM", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "IM", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "N/A", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// OwnType has two values; "THIRD_PARTIES" uses an underscore and must be matched
				// as written.
				types_local[29] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"OwnType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_OwnType,
					_altova_mil_altova_OwnType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "OWN", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "THIRD_PARTIES", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// PackageUseType accepts "REUSABLE" or "DISPOSABLE".
				types_local[30] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"PackageUseType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_PackageUseType,
					_altova_mil_altova_PackageUseType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "REUSABLE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "DISPOSABLE", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// PartModel derives from anyType and owns members 19 to 45. Eleven of its 27
				// members have a leading trailing integer of 1: CompanyPartNumber, Description,
				// Type, PUM, ISOCountry, HTSPlant, Dimension, Weight, SerialNumberMandatory,
				// EqualToModel and Active. The other sixteen have 0.
				types_local[31] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"PartModel",
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_PartModel,
					_altova_mil_altova_PartModel,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown
				);
				// PaymentType pairs a length-1 facet with the single-letter values "P" and "C".
				types_local[32] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"PaymentType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_PaymentType,
					_altova_mil_altova_PaymentType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, @"length", "1", 1),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "P", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "C", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Produce's values include parentheses, such as "NO(1)". They are compared as
				// literal text. ProduceType at slot 54 wraps them for the Producer member.
				types_local[33] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"Produce",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_Produce,
					_altova_mil_altova_Produce,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "NO(1)", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "NO(2)", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "NO(3)", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "YES", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// ReceptionCondition accepts "GOOD" or "BAD".
				types_local[34] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"ReceptionCondition",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ReceptionCondition,
					_altova_mil_altova_ReceptionCondition,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "GOOD", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "BAD", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// RelationType accepts "CLIENT" or "SUPPLIER". "SUPPLIER" appears separately in
				// TypeEntity's list.
				types_local[35] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"RelationType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_RelationType,
					_altova_mil_altova_RelationType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CLIENT", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "SUPPLIER", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// ReleaseOrderType has three values.
				types_local[36] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"ReleaseOrderType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ReleaseOrderType,
					_altova_mil_altova_ReleaseOrderType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "PURCHASE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "SALES", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "RESHIPMENT", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Result owns one member, Message, typed LogMessageType (79) with the pair 1 and
				// 1. Result itself is the value type of the Result member of slot 49, so a result
				// message resolves through 49 to 37, then 79, then the enumeration at 18.
				types_local[37] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"Result",
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_Result,
					_altova_mil_altova_Result,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown
				);
				// RouteType lists six codes of three or four letters, with no length facet.
				types_local[38] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"RouteType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_RouteType,
					_altova_mil_altova_RouteType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "DTD", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "DTPO", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "DTPD", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "PTP", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "POTD", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "PDTD", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// ServiceClassification has three values. "OTHER" also appears in ServiceType's
				// separate list.
				types_local[39] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"ServiceClassification",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ServiceClassification,
					_altova_mil_altova_ServiceClassification,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "TAXES", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "FEES", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "OTHER", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// ServiceType has six values, and "INSURANCE" is shared by name with TypeEntity.
				types_local[40] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"ServiceType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ServiceType,
					_altova_mil_altova_ServiceType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "TRANSPORT", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CUSTOMS", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "STORAGE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "INSURANCE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "FINANCIAL", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "OTHER", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// TradeOperationType uses mixed case, "Imp" and "Exp". Exact matching keeps them
				// distinct from the upper-case "IMP" listed for TransportServiceType.
				types_local[41] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"TradeOperationType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_TradeOperationType,
					_altova_mil_altova_TradeOperationType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "Imp", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "Exp", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// TransportServiceType is the third type here that puts a length-3 facet ahead of
				// its enumeration facets.
				types_local[42] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"TransportServiceType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_TransportServiceType,
					_altova_mil_altova_TransportServiceType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, @"length", "3", 3),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "COA", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "COB", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "REG", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "NOR", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "IAT", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "FLA", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "NOR", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "IMP", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// TransportType lists thirteen values without a length facet. Their lengths run
				// from 3 ("AIR") to 16 ("WAGON_RAILROADER").
				types_local[43] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"TransportType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_TransportType,
					_altova_mil_altova_TransportType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "AIR", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "SEA", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "TRUCK", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "RAILROADER", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "RAILROADER_DBLR", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "OTHERS", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "MAIL", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "MULTIMODAL", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "WAGON_RAILROADER", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "PIPE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CABLES", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "PIPELINES", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "UNDECLARED", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// TypeEntity has eight values. "SUPPLIER_CARRIER" is a separate value, not a
				// combination of "SUPPLIER" and "CARRIER".
				types_local[44] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"TypeEntity",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_TypeEntity,
					_altova_mil_altova_TypeEntity,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CUSTOMS_BROKER", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "WAREHOUSE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "SUPPLIER", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CUSTOMER", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "COMPANY", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "INSURANCE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CARRIER", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "SUPPLIER_CARRIER", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// TypeOfMaterial lists six four-letter codes. TypeOfMaterialType at slot 66 wraps
				// it for PartModel's TypeOfMaterial member.
				types_local[45] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"TypeOfMaterial",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_TypeOfMaterial,
					_altova_mil_altova_TypeOfMaterial,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "FERT", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "HALB", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "ZERS", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "ZFHM", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "ZHIB", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "ZROH", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// UpdateType has four values, two of which are spelled like NotificationType's but
				// live in this slot's own facet array.
				types_local[46] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"UpdateType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_UpdateType,
					_altova_mil_altova_UpdateType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "EXCEPTION", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "TRANSACTION", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "COWORKERS", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "BUSINESS_NETWORK", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// UsageType has four values, each also spelled in MeasureType's list.
				types_local[47] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"UsageType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_UsageType,
					_altova_mil_altova_UsageType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "DISTANCE", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "WEIGHT", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "FULL_EQUIPMENT", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "CHARTER", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// VendorType uses capitalised words, "National" and "International". Exact
				// matching means "NATIONAL" matches neither.
				types_local[48] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"VendorType",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_VendorType,
					_altova_mil_altova_VendorType,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "National", 0),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, @"enumeration", "International", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 49 is the second CertificateOfOriginDetail. It passes 0 as its base slot
				// and owns member range 47 to 50, whose members point to slots 50, 51 and 37.
				types_local[49] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"CertificateOfOriginDetail",
					0,
					_altova_mif_altova_CertificateOfOriginDetail3,
					_altova_mil_altova_CertificateOfOriginDetail3,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown
				);
				// Slot 50 owns CertificateOfOriginDetail, pointing to slot 1 with the pair 1 and
				// -1, and Log, pointing to slot 17 with the pair 0 and -1.
				types_local[50] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_CertificateOfOriginDetailsType,
					_altova_mil_altova_CertificateOfOriginDetailsType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown
				);
				// Slot 51 owns Company, pointing to slot 52 with the pair 1 and -1, and Log,
				// pointing to anyType.
				types_local[51] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_PartsModelsType,
					_altova_mil_altova_PartsModelsType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown
				);
				// Slot 52 owns a CompanyNumber string attribute, PartModel entries pointing to
				// slot 31 with the pair 1 and -1, and Log pointing to anyType.
				types_local[52] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_anyType,
					_altova_mif_altova_CompanyType,
					_altova_mil_altova_CompanyType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown
				);
				// Slot 53 begins the single-member entries. It passes 0 as base, null facets and
				// AnySimpleTypeFormatter, and its one member points to the CriteriaPreferential
				// enumeration at slot 6.
				types_local[53] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0,
					_altova_mif_altova_CriteriaPreferentialType,
					_altova_mil_altova_CriteriaPreferentialType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 54's member points to the Produce enumeration at slot 33.
				types_local[54] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0,
					_altova_mif_altova_ProduceType,
					_altova_mil_altova_ProduceType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 55's member points to the CostMethod enumeration at slot 4.
				types_local[55] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0,
					_altova_mif_altova_CostMethodType,
					_altova_mil_altova_CostMethodType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 56's member points to the OtherInstances enumeration at slot 28.
				types_local[56] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0,
					_altova_mif_altova_OtherInstancesType,
					_altova_mil_altova_OtherInstancesType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 57's member points to slot 58, the next entry, rather than to an
				// enumeration.
				types_local[57] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0,
					_altova_mif_altova_LogTextType,
					_altova_mil_altova_LogTextType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 58 derives from string and carries a single maxLength facet of 50, checked
				// by facetCheck_string_maxLength. A 51-character value is one over that limit.
				types_local[58] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_LogTextType2,
					_altova_mil_altova_LogTextType2,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, @"maxLength", "50", 50)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 59's member points to slot 60, which holds the length limits.
				types_local[59] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0,
					_altova_mif_altova_CompanyPartNumberType,
					_altova_mil_altova_CompanyPartNumberType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 60 bounds values between a minLength of 1 and a maxLength of 50. A
				// 50-character part number fits, and a 51-character one does not.
				types_local[60] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_CompanyPartNumberType2,
					_altova_mil_altova_CompanyPartNumberType2,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_minLength, @"minLength", "1", 1),
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, @"maxLength", "50", 50)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 61's member points to the ItemType enumeration at slot 15.
				types_local[61] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0,
					_altova_mif_altova_ItemTypeType,
					_altova_mil_altova_ItemTypeType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 62's member points to slot 63, which carries the length facet.
				types_local[62] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0,
					_altova_mif_altova_ISOCountryType,
					_altova_mil_altova_ISOCountryType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 63 requires a length of exactly 2, so a two-letter value fits and a
				// three-letter one does not.
				types_local[63] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ISOCountryType2,
					_altova_mil_altova_ISOCountryType2,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, @"length", "2", 2)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 64's member points to slot 65.
				types_local[64] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0,
					_altova_mif_altova_HTSPlantType,
					_altova_mil_altova_HTSPlantType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 65 caps values at 10 characters.
				types_local[65] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_HTSPlantType2,
					_altova_mil_altova_HTSPlantType2,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, @"maxLength", "10", 10)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 66's member points to the TypeOfMaterial enumeration at slot 45.
				types_local[66] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0,
					_altova_mif_altova_TypeOfMaterialType,
					_altova_mil_altova_TypeOfMaterialType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 67's member points to slot 68.
				types_local[67] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0,
					_altova_mif_altova_SerialNumberType,
					_altova_mil_altova_SerialNumberType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 68 caps values at 50 characters, the same limit as slot 58.
				types_local[68] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_SerialNumberType2,
					_altova_mil_altova_SerialNumberType2,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, @"maxLength", "50", 50)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 69's member points to slot 70.
				types_local[69] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0,
					_altova_mif_altova_ProjectNameType,
					_altova_mil_altova_ProjectNameType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 70 caps values at 255 characters. Slots 72, 74 and 76 repeat the same limit
				// for GroupName, FamilyName and CriticalLevel.
				types_local[70] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_ProjectNameType2,
					_altova_mil_altova_ProjectNameType2,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, @"maxLength", "255", 255)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 71's member points to slot 72.
				types_local[71] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0,
					_altova_mif_altova_GroupNameType,
					_altova_mil_altova_GroupNameType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 72 uses the same 255-character maxLength as slot 70.
				types_local[72] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_GroupNameType2,
					_altova_mil_altova_GroupNameType2,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, @"maxLength", "255", 255)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 73's member points to slot 74.
				types_local[73] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0,
					_altova_mif_altova_FamilyNameType,
					_altova_mil_altova_FamilyNameType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 74 uses the same 255-character maxLength as slot 70.
				types_local[74] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_FamilyNameType2,
					_altova_mil_altova_FamilyNameType2,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, @"maxLength", "255", 255)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 75's member points to slot 76.
				types_local[75] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0,
					_altova_mif_altova_CriticalLevelType,
					_altova_mil_altova_CriticalLevelType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 76 uses the same 255-character maxLength as slot 70.
				types_local[76] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_string2,
					_altova_mif_altova_CriticalLevelType2,
					_altova_mil_altova_CriticalLevelType2,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, @"maxLength", "255", 255)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 77 is the only single-member entry that passes DecimalFormatter instead of
				// AnySimpleTypeFormatter, matching the decimal-based slot 78 its member points to.
				types_local[77] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0,
					_altova_mif_altova_ToleranceType,
					_altova_mil_altova_ToleranceType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.DecimalFormatter
				);
				// These four facets pass null where earlier facets pass a facetCheck_ delegate,
				// and the range facets keep their bound only in the text. Their values state at
				// most five digits, two after the point, from 0 to 100. For example, 100.00 has
				// five digits and two decimals, while 12.345 has three decimals.
				types_local[78] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					_altova_ti_xs_altova_decimal2,
					_altova_mif_altova_ToleranceType2,
					_altova_mil_altova_ToleranceType2,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"totalDigits", "5", 5),
						new Altova.TypeInfo.FacetInfo(null, @"fractionDigits", "2", 2),
						new Altova.TypeInfo.FacetInfo(null, @"minInclusive", "0", 0),
						new Altova.TypeInfo.FacetInfo(null, @"maxInclusive", "100", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.DecimalFormatter
				);
				// Slot 79's member points to the LogMessage enumeration at slot 18, closing the
				// first namespace's block at 80 entries.
				types_local[79] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni,
					"",
					0,
					_altova_mif_altova_LogMessageType,
					_altova_mil_altova_LogMessageType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);

				// The XML Schema block starts here and passes _altova_ni_xs. ENTITIES states its
				// whitespace rule twice, as a facet text "collapse" and as
				// WhitespaceType.Collapse. Under XML Schema, collapse turns tabs and line breaks
				// into spaces, merges runs of spaces and trims both ends.
				types_local[80] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"ENTITIES",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_ENTITIES,
					_altova_mil_xs_altova_ENTITIES,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0),
						new Altova.TypeInfo.FacetInfo(null, @"minLength", "1", 1)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// ENTITY derives from NCName at slot 85 and adds no facets of its own. ID and
				// IDREF, just below, have the same shape.
				types_local[81] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"ENTITY",
					_altova_ti_xs_altova_NCName,
					_altova_mif_xs_altova_ENTITY,
					_altova_mil_xs_altova_ENTITY,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// ID derives from NCName (slot 85) with null facets.
				types_local[82] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"ID",
					_altova_ti_xs_altova_NCName,
					_altova_mif_xs_altova_ID,
					_altova_mil_xs_altova_ID,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// IDREF derives from NCName (slot 85) with null facets.
				types_local[83] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"IDREF",
					_altova_ti_xs_altova_NCName,
					_altova_mif_xs_altova_IDREF,
					_altova_mil_xs_altova_IDREF,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// IDREFS repeats ENTITIES's facets: collapse plus a minLength of 1.
				types_local[84] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"IDREFS",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_IDREFS,
					_altova_mil_xs_altova_IDREFS,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0),
						new Altova.TypeInfo.FacetInfo(null, @"minLength", "1", 1)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// In XML Schema regular expressions \i is a name-start character and \c a name
				// character. The subtraction -[:] removes the colon, so "item1" matches and "a:b"
				// does not.
				types_local[85] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"NCName",
					_altova_ti_xs_altova_Name,
					_altova_mif_xs_altova_NCName,
					_altova_mil_xs_altova_NCName,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"pattern", "[\\i-[:]][\\c-[:]]*", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// NMTOKEN derives from token (slot 121) and requires one or more name characters,
				// so "2024-x" matches while a value with a space does not.
				types_local[86] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"NMTOKEN",
					_altova_ti_xs_altova_token,
					_altova_mif_xs_altova_NMTOKEN,
					_altova_mil_xs_altova_NMTOKEN,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"pattern", "\\c+", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// NMTOKENS combines collapse, minLength 1 and the \c+ pattern facets in one array.
				types_local[87] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"NMTOKENS",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_NMTOKENS,
					_altova_mil_xs_altova_NMTOKENS,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0),
						new Altova.TypeInfo.FacetInfo(null, @"minLength", "1", 1),
						new Altova.TypeInfo.FacetInfo(null, @"pattern", "\\c+", 0),
						new Altova.TypeInfo.FacetInfo(null, @"pattern", "\\c+", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// NOTATION derives from anySimpleType with only the collapse facet.
				types_local[88] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"NOTATION",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_NOTATION,
					_altova_mil_xs_altova_NOTATION,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Name derives from token and uses the pattern \i\c*, so it must start with a
				// name-start character: "x1" matches and "1x" does not.
				types_local[89] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"Name",
					_altova_ti_xs_altova_token,
					_altova_mif_xs_altova_Name,
					_altova_mil_xs_altova_Name,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"pattern", "\\i\\c*", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// QName derives from anySimpleType with only the collapse facet.
				types_local[90] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"QName",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_QName,
					_altova_mil_xs_altova_QName,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// anySimpleType passes 0 as its base slot and null facets. It sits at the top of
				// the simple-type chains, such as byte, short, int, long, integer, decimal,
				// anySimpleType.
				types_local[91] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"anySimpleType",
					0,
					_altova_mif_xs_altova_anySimpleType,
					_altova_mil_xs_altova_anySimpleType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// anyType likewise passes 0 as its base slot. It owns member 74, whose value type
				// is anySimpleType with the pair 0 and -1.
				types_local[92] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"anyType",
					0,
					_altova_mif_xs_altova_anyType,
					_altova_mil_xs_altova_anyType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// anyURI, base64Binary and boolean share the same collapse-only facet shape and
				// differ only in name and member range.
				types_local[93] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"anyURI",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_anyURI,
					_altova_mil_xs_altova_anyURI,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// base64Binary derives from anySimpleType with only the collapse facet and
				// AnySimpleTypeFormatter.
				types_local[94] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"base64Binary",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_base64Binary,
					_altova_mil_xs_altova_base64Binary,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// boolean is the value type behind booleanType at slot 128, which the PartModel
				// flags use.
				types_local[95] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"boolean",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_boolean,
					_altova_mil_xs_altova_boolean,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// byte derives from short (slot 118) and adds the range -128 to 127.
				// IntegerFormatter is used here, as for short, int, long and the unsigned types.
				types_local[96] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"byte",
					_altova_ti_xs_altova_short2,
					_altova_mif_xs_altova_byte2,
					_altova_mil_xs_altova_byte2,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"minInclusive", "-128", 0),
						new Altova.TypeInfo.FacetInfo(null, @"maxInclusive", "127", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.IntegerFormatter
				);
				// From date through hexBinary each type pairs the collapse facet with its own
				// formatter, here DateFormatter.
				types_local[97] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"date",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_date,
					_altova_mil_xs_altova_date,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.DateFormatter
				);
				// dateTime's DateTimeFormatter is also passed by dateTimeType at slot 126, whose
				// member points back here.
				types_local[98] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"dateTime",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_dateTime,
					_altova_mil_xs_altova_dateTime,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.DateTimeFormatter
				);
				// decimal uses DecimalFormatter, as do integer and the signed integer types below
				// that keep their bounds as text.
				types_local[99] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"decimal",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_decimal2,
					_altova_mil_xs_altova_decimal2,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.DecimalFormatter
				);
				// double uses DoubleFormatter.
				types_local[100] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"double",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_double2,
					_altova_mil_xs_altova_double2,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.DoubleFormatter
				);
				// duration uses DurationFormatter.
				types_local[101] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"duration",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_duration,
					_altova_mil_xs_altova_duration,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.DurationFormatter
				);
				// float also uses DoubleFormatter rather than a formatter of its own.
				types_local[102] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"float",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_float2,
					_altova_mil_xs_altova_float2,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.DoubleFormatter
				);
				// gDay, gMonth, gMonthDay, gYear and gYearMonth each get a matching G-prefixed
				// formatter.
				types_local[103] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"gDay",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_gDay,
					_altova_mil_xs_altova_gDay,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.GDayFormatter
				);
				// gMonth is collapsed and formatted with GMonthFormatter.
				types_local[104] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"gMonth",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_gMonth,
					_altova_mil_xs_altova_gMonth,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.GMonthFormatter
				);
				// gMonthDay is collapsed and formatted with GMonthDayFormatter.
				types_local[105] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"gMonthDay",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_gMonthDay,
					_altova_mil_xs_altova_gMonthDay,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.GMonthDayFormatter
				);
				// gYear is collapsed and formatted with GYearFormatter.
				types_local[106] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"gYear",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_gYear,
					_altova_mil_xs_altova_gYear,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.GYearFormatter
				);
				// gYearMonth is collapsed and formatted with GYearMonthFormatter.
				types_local[107] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"gYearMonth",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_gYearMonth,
					_altova_mil_xs_altova_gYearMonth,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.GYearMonthFormatter
				);
				// hexBinary uses HexBinaryFormatter.
				types_local[108] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"hexBinary",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_hexBinary,
					_altova_mil_xs_altova_hexBinary,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.HexBinaryFormatter
				);
				// int derives from long (slot 112) and states the 32-bit signed range -2147483648
				// to 2147483647 in text.
				types_local[109] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"int",
					_altova_ti_xs_altova_long2,
					_altova_mif_xs_altova_int2,
					_altova_mil_xs_altova_int2,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"minInclusive", "-2147483648", 0),
						new Altova.TypeInfo.FacetInfo(null, @"maxInclusive", "2147483647", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.IntegerFormatter
				);
				// integer derives from decimal with zero fraction digits and the pattern
				// [\-+]?[0-9]+. For example, "+42" and "-7" match, while "4.0" does not.
				types_local[110] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"integer",
					_altova_ti_xs_altova_decimal2,
					_altova_mif_xs_altova_integer,
					_altova_mil_xs_altova_integer,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"fractionDigits", "0", 0),
						new Altova.TypeInfo.FacetInfo(null, @"pattern", "[\\-+]?[0-9]+", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.DecimalFormatter
				);
				// The language pattern takes one alphabetic run of 1 to 8 letters, then optional
				// hyphenated alphanumeric runs of 1 to 8. "en-US" matches, and "english-language"
				// fails because "language" is fine but "english" is 7 letters, so it passes;
				// "verylongword" fails at 12 letters.
				types_local[111] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"language",
					_altova_ti_xs_altova_token,
					_altova_mif_xs_altova_language,
					_altova_mil_xs_altova_language,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"pattern", "[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// long derives from integer (slot 110) and states the 64-bit signed range in text.
				types_local[112] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"long",
					_altova_ti_xs_altova_integer,
					_altova_mif_xs_altova_long2,
					_altova_mil_xs_altova_long2,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"minInclusive", "-9223372036854775808", 0),
						new Altova.TypeInfo.FacetInfo(null, @"maxInclusive", "9223372036854775807", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.IntegerFormatter
				);
				// negativeInteger derives from nonPositiveInteger (slot 115) and narrows its top
				// bound from 0 to -1.
				types_local[113] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"negativeInteger",
					_altova_ti_xs_altova_nonPositiveInteger,
					_altova_mif_xs_altova_negativeInteger,
					_altova_mil_xs_altova_negativeInteger,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"maxInclusive", "-1", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.DecimalFormatter
				);
				// nonNegativeInteger derives from integer with a lower bound of 0. unsignedLong
				// and positiveInteger build on it.
				types_local[114] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"nonNegativeInteger",
					_altova_ti_xs_altova_integer,
					_altova_mif_xs_altova_nonNegativeInteger,
					_altova_mil_xs_altova_nonNegativeInteger,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"minInclusive", "0", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.DecimalFormatter
				);
				// nonPositiveInteger derives from integer with an upper bound of 0.
				types_local[115] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"nonPositiveInteger",
					_altova_ti_xs_altova_integer,
					_altova_mif_xs_altova_nonPositiveInteger,
					_altova_mil_xs_altova_nonPositiveInteger,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"maxInclusive", "0", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.DecimalFormatter
				);
				// normalizedString derives from string and uses Replace: per XML Schema, tabs and
				// line breaks become spaces but runs are not merged.
				types_local[116] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"normalizedString",
					_altova_ti_xs_altova_string2,
					_altova_mif_xs_altova_normalizedString,
					_altova_mil_xs_altova_normalizedString,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "replace", 0)
					},
					Altova.TypeInfo.WhitespaceType.Replace,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// positiveInteger derives from nonNegativeInteger and raises the lower bound to 1.
				types_local[117] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"positiveInteger",
					_altova_ti_xs_altova_nonNegativeInteger,
					_altova_mif_xs_altova_positiveInteger,
					_altova_mil_xs_altova_positiveInteger,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"minInclusive", "1", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.DecimalFormatter
				);
				// short derives from int (slot 109) with the range -32768 to 32767.
				types_local[118] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"short",
					_altova_ti_xs_altova_int2,
					_altova_mif_xs_altova_short2,
					_altova_mil_xs_altova_short2,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"minInclusive", "-32768", 0),
						new Altova.TypeInfo.FacetInfo(null, @"maxInclusive", "32767", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.IntegerFormatter
				);
				// string keeps whitespace as written (Preserve). It is the base of every
				// first-block enumeration, so those values are compared with their spaces intact.
				types_local[119] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"string",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_string2,
					_altova_mil_xs_altova_string2,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "preserve", 0)
					},
					Altova.TypeInfo.WhitespaceType.Preserve,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// time is collapsed and formatted with TimeFormatter.
				types_local[120] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"time",
					_altova_ti_xs_altova_anySimpleType,
					_altova_mif_xs_altova_time,
					_altova_mil_xs_altova_time,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.TimeFormatter
				);
				// token derives from normalizedString and tightens Replace to Collapse.
				types_local[121] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"token",
					_altova_ti_xs_altova_normalizedString,
					_altova_mif_xs_altova_token,
					_altova_mil_xs_altova_token,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"whitespace", "collapse", 0)
					},
					Altova.TypeInfo.WhitespaceType.Collapse,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// unsignedByte states only an upper bound of 255. Its lower bound of 0 comes from
				// the chain unsignedShort, unsignedInt, unsignedLong, nonNegativeInteger.
				types_local[122] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"unsignedByte",
					_altova_ti_xs_altova_unsignedShort,
					_altova_mif_xs_altova_unsignedByte,
					_altova_mil_xs_altova_unsignedByte,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"maxInclusive", "255", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.IntegerFormatter
				);
				// unsignedInt derives from unsignedLong and caps at 4294967295.
				types_local[123] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"unsignedInt",
					_altova_ti_xs_altova_unsignedLong,
					_altova_mif_xs_altova_unsignedInt,
					_altova_mil_xs_altova_unsignedInt,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"maxInclusive", "4294967295", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.IntegerFormatter
				);
				// unsignedLong derives from nonNegativeInteger and caps at the 64-bit unsigned
				// maximum.
				types_local[124] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"unsignedLong",
					_altova_ti_xs_altova_nonNegativeInteger,
					_altova_mif_xs_altova_unsignedLong,
					_altova_mil_xs_altova_unsignedLong,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"maxInclusive", "18446744073709551615", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.IntegerFormatter
				);
				// unsignedShort derives from unsignedInt and caps at 65535.
				types_local[125] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"unsignedShort",
					_altova_ti_xs_altova_unsignedInt,
					_altova_mif_xs_altova_unsignedShort,
					_altova_mil_xs_altova_unsignedShort,
					new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, @"maxInclusive", "65535", 0)
					},
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.IntegerFormatter
				);
				// Slot 126 owns one member whose value type is dateTime (slot 98). The StartDate
				// and EndDate members point here.
				types_local[126] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"",
					0,
					_altova_mif_xs_altova_dateTimeType,
					_altova_mil_xs_altova_dateTimeType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.DateTimeFormatter
				);
				// Slot 127 owns one member whose value type is string (slot 119). The
				// OriginCountry and ECCN members point here.
				types_local[127] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"",
					0,
					_altova_mif_xs_altova_stringType,
					_altova_mil_xs_altova_stringType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);
				// Slot 128 owns one member whose value type is boolean (slot 95).
				// SerialNumberMandatory, Vehicle, Bulk, Commodity, LineStopper, EqualToModel,
				// Active and Sensitive point here.
				types_local[128] = new Altova.TypeInfo.TypeInfo(
					binder,
					_altova_ni_xs,
					"",
					0,
					_altova_mif_xs_altova_booleanType,
					_altova_mil_xs_altova_booleanType,
					null,
					Altova.TypeInfo.WhitespaceType.Unknown,
					Altova.Xml.Xs.AnySimpleTypeFormatter
				);

				// The field receives the array only after all 129 slots have been filled.
				types = types_local;

				// Each MemberInfo takes the binder, a namespace text, a name, the slot of its
				// owning type, the slot of its value type, flags and a trailing integer pair.
				// Position in this array is the member index, so entry 19 must be
				// CompanyPartNumber because _altova_mi_altova_PartModel_altova_CompanyPartNumber
				// is 19, and entry 77 is booleanType's member. Inserting an entry anywhere shifts
				// every later index and breaks the ranges assigned above.
				members = new Altova.TypeInfo.MemberInfo[] {
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"PartModel",
						_altova_ti_altova_CertificateOfOriginDetail2,
						_altova_ti_altova_PartModel,
						Altova.TypeInfo.MemberFlags.None,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"CriteriaPreferentialTreatment",
						_altova_ti_altova_CertificateOfOriginDetail2,
						_altova_ti_altova_CriteriaPreferentialType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Producer",
						_altova_ti_altova_CertificateOfOriginDetail2,
						_altova_ti_altova_ProduceType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"CostMethod",
						_altova_ti_altova_CertificateOfOriginDetail2,
						_altova_ti_altova_CostMethodType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"StartDate",
						_altova_ti_altova_CertificateOfOriginDetail2,
						_altova_ti_xs_altova_dateTimeType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"EndDate",
						_altova_ti_altova_CertificateOfOriginDetail2,
						_altova_ti_xs_altova_dateTimeType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"OriginCountry",
						_altova_ti_altova_CertificateOfOriginDetail2,
						_altova_ti_xs_altova_stringType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"OtherInstances",
						_altova_ti_altova_CertificateOfOriginDetail2,
						_altova_ti_altova_OtherInstancesType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"DisplayDescription",
						_altova_ti_altova_Description,
						_altova_ti_xs_altova_string2,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Culture",
						_altova_ti_altova_Description,
						_altova_ti_xs_altova_string2,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Width",
						_altova_ti_altova_Dimension,
						_altova_ti_altova_Measure,
						Altova.TypeInfo.MemberFlags.None,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Height",
						_altova_ti_altova_Dimension,
						_altova_ti_altova_Measure,
						Altova.TypeInfo.MemberFlags.None,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Length",
						_altova_ti_altova_Dimension,
						_altova_ti_altova_Measure,
						Altova.TypeInfo.MemberFlags.None,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"LogText",
						_altova_ti_altova_Log,
						_altova_ti_altova_LogTextType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						-1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Quantity",
						_altova_ti_altova_Measure,
						_altova_ti_xs_altova_decimal2,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"MeasureUnit",
						_altova_ti_altova_Measure,
						_altova_ti_altova_MeasureUnit,
						Altova.TypeInfo.MemberFlags.None,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Name",
						_altova_ti_altova_MeasureUnit,
						_altova_ti_xs_altova_string2,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"ISOCode",
						_altova_ti_altova_MeasureUnit,
						_altova_ti_xs_altova_anySimpleType,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Type",
						_altova_ti_altova_MeasureUnit,
						_altova_ti_altova_MeasureType,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"CompanyPartNumber",
						_altova_ti_altova_PartModel,
						_altova_ti_altova_CompanyPartNumberType,
						Altova.TypeInfo.MemberFlags.None,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Description",
						_altova_ti_altova_PartModel,
						_altova_ti_altova_Description,
						Altova.TypeInfo.MemberFlags.None,
						1,
						-1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Type",
						_altova_ti_altova_PartModel,
						_altova_ti_altova_ItemTypeType,
						Altova.TypeInfo.MemberFlags.None,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"PUM",
						_altova_ti_altova_PartModel,
						_altova_ti_altova_MeasureUnit,
						Altova.TypeInfo.MemberFlags.None,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"CUM",
						_altova_ti_altova_PartModel,
						_altova_ti_altova_MeasureUnit,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"ISOCountry",
						_altova_ti_altova_PartModel,
						_altova_ti_altova_ISOCountryType,
						Altova.TypeInfo.MemberFlags.None,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"HTSPlant",
						_altova_ti_altova_PartModel,
						_altova_ti_altova_HTSPlantType,
						Altova.TypeInfo.MemberFlags.None,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"TUM",
						_altova_ti_altova_PartModel,
						_altova_ti_altova_MeasureUnit,
						Altova.TypeInfo.MemberFlags.None,
						0,
						-1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Dimension",
						_altova_ti_altova_PartModel,
						_altova_ti_altova_Dimension,
						Altova.TypeInfo.MemberFlags.None,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Weight",
						_altova_ti_altova_PartModel,
						_altova_ti_altova_Measure,
						Altova.TypeInfo.MemberFlags.None,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"TypeOfMaterial",
						_altova_ti_altova_PartModel,
						_altova_ti_altova_TypeOfMaterialType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"SerialNumberMandatory",
						_altova_ti_altova_PartModel,
						_altova_ti_xs_altova_booleanType,
						Altova.TypeInfo.MemberFlags.None,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"SerialNumber",
						_altova_ti_altova_PartModel,
						_altova_ti_altova_SerialNumberType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Vehicle",
						_altova_ti_altova_PartModel,
						_altova_ti_xs_altova_booleanType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"ProjectName",
						_altova_ti_altova_PartModel,
						_altova_ti_altova_ProjectNameType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Bulk",
						_altova_ti_altova_PartModel,
						_altova_ti_xs_altova_booleanType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Commodity",
						_altova_ti_altova_PartModel,
						_altova_ti_xs_altova_booleanType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"LineStopper",
						_altova_ti_altova_PartModel,
						_altova_ti_xs_altova_booleanType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"EqualToModel",
						_altova_ti_altova_PartModel,
						_altova_ti_xs_altova_booleanType,
						Altova.TypeInfo.MemberFlags.None,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"RelateToModel",
						_altova_ti_altova_PartModel,
						_altova_ti_altova_PartModel,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Active",
						_altova_ti_altova_PartModel,
						_altova_ti_xs_altova_booleanType,
						Altova.TypeInfo.MemberFlags.None,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"GroupName",
						_altova_ti_altova_PartModel,
						_altova_ti_altova_GroupNameType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"FamilyName",
						_altova_ti_altova_PartModel,
						_altova_ti_altova_FamilyNameType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"CriticalLevel",
						_altova_ti_altova_PartModel,
						_altova_ti_altova_CriticalLevelType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Tolerance",
						_altova_ti_altova_PartModel,
						_altova_ti_altova_ToleranceType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"ECCN",
						_altova_ti_altova_PartModel,
						_altova_ti_xs_altova_stringType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Sensitive",
						_altova_ti_altova_PartModel,
						_altova_ti_xs_altova_booleanType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Message",
						_altova_ti_altova_Result,
						_altova_ti_altova_LogMessageType,
						Altova.TypeInfo.MemberFlags.None,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"CertificateOfOriginDetails",
						_altova_ti_altova_CertificateOfOriginDetail3,
						_altova_ti_altova_CertificateOfOriginDetailsType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"PartsModels",
						_altova_ti_altova_CertificateOfOriginDetail3,
						_altova_ti_altova_PartsModelsType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Result",
						_altova_ti_altova_CertificateOfOriginDetail3,
						_altova_ti_altova_Result,
						Altova.TypeInfo.MemberFlags.None,
						0,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"CertificateOfOriginDetail",
						_altova_ti_altova_CertificateOfOriginDetailsType,
						_altova_ti_altova_CertificateOfOriginDetail2,
						Altova.TypeInfo.MemberFlags.None,
						1,
						-1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Log",
						_altova_ti_altova_CertificateOfOriginDetailsType,
						_altova_ti_altova_Log,
						Altova.TypeInfo.MemberFlags.None,
						0,
						-1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Company",
						_altova_ti_altova_PartsModelsType,
						_altova_ti_altova_CompanyType,
						Altova.TypeInfo.MemberFlags.None,
						1,
						-1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Log",
						_altova_ti_altova_PartsModelsType,
						_altova_ti_xs_altova_anyType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						-1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"CompanyNumber",
						_altova_ti_altova_CompanyType,
						_altova_ti_xs_altova_string2,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"PartModel",
						_altova_ti_altova_CompanyType,
						_altova_ti_altova_PartModel,
						Altova.TypeInfo.MemberFlags.None,
						1,
						-1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"Log",
						_altova_ti_altova_CompanyType,
						_altova_ti_xs_altova_anyType,
						Altova.TypeInfo.MemberFlags.None,
						0,
						-1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_altova_CriteriaPreferentialType,
						_altova_ti_altova_CriteriaPreferential,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_altova_ProduceType,
						_altova_ti_altova_Produce,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_altova_CostMethodType,
						_altova_ti_altova_CostMethod,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_altova_OtherInstancesType,
						_altova_ti_altova_OtherInstances,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_altova_LogTextType,
						_altova_ti_altova_LogTextType2,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_altova_CompanyPartNumberType,
						_altova_ti_altova_CompanyPartNumberType2,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_altova_ItemTypeType,
						_altova_ti_altova_ItemType,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_altova_ISOCountryType,
						_altova_ti_altova_ISOCountryType2,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_altova_HTSPlantType,
						_altova_ti_altova_HTSPlantType2,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_altova_TypeOfMaterialType,
						_altova_ti_altova_TypeOfMaterial,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_altova_SerialNumberType,
						_altova_ti_altova_SerialNumberType2,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_altova_ProjectNameType,
						_altova_ti_altova_ProjectNameType2,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_altova_GroupNameType,
						_altova_ti_altova_GroupNameType2,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_altova_FamilyNameType,
						_altova_ti_altova_FamilyNameType2,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_altova_CriticalLevelType,
						_altova_ti_altova_CriticalLevelType2,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_altova_ToleranceType,
						_altova_ti_altova_ToleranceType2,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_altova_LogMessageType,
						_altova_ti_altova_LogMessage,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_xs_altova_anyType,
						_altova_ti_xs_altova_anySimpleType,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						0,
						-1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_xs_altova_dateTimeType,
						_altova_ti_xs_altova_dateTime,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_xs_altova_stringType,
						_altova_ti_xs_altova_string2,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					),
					new Altova.TypeInfo.MemberInfo(
						binder,
						"",
						"",
						_altova_ti_xs_altova_booleanType,
						_altova_ti_xs_altova_boolean,
						Altova.TypeInfo.MemberFlags.IsAttribute,
						1,
						1
					)
				};
			} // static

		} // CertificateOfOriginDetail_TypeInfo

	} // namespace CertificateOfOriginDetail

} // namespace XmlV2Class
