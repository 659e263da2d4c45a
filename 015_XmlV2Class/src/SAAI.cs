using System.Xml.Xsl;
using System.Xml.Schema;
using System.Xml.XPath;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class {
namespace SAAI {
public partial class SAAI_TypeInfo
	{

#region Support for complex types, etc.
		public static readonly int _altova_ni; // no info
		public static readonly int _altova_ni_xs; // no info -- XML Schema namespace

  // TypeInfo constants
		// ._altova_tif.. -- index for TypeInfo
		public static readonly int _altova_tif; // internal
		public static readonly int _altova_ti_altova_ActorType;
		public static readonly int _altova_ti_altova_Agreement;
		public static readonly int _altova_ti_altova_ChargeType;
		public static readonly int _altova_ti_altova_CompanyKind;
		public static readonly int _altova_ti_altova_CostMethod;
		public static readonly int _altova_ti_altova_CostType;
		public static readonly int _altova_ti_altova_CriteriaPreferential;
		public static readonly int _altova_ti_altova_DocumentType;
		public static readonly int _altova_ti_altova_EventType;
		public static readonly int _altova_ti_altova_FeesTypes;
		public static readonly int _altova_ti_altova_GoodsDestination;
		public static readonly int _altova_ti_altova_IdentifierType;
		public static readonly int _altova_ti_altova_Incoterm;
		public static readonly int _altova_ti_altova_InvoiceAuthorizationStatus;
		public static readonly int _altova_ti_altova_InvoiceStatus;
		public static readonly int _altova_ti_altova_InvoiceType;
		public static readonly int _altova_ti_altova_ItemType;
		public static readonly int _altova_ti_altova_LocationType;
		public static readonly int _altova_ti_altova_Log;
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
		public static readonly int _altova_ti_altova_PaymentMethodType;
		public static readonly int _altova_ti_altova_PaymentType;
		public static readonly int _altova_ti_altova_PedimentoCode;
		public static readonly int _altova_ti_altova_PedimentoStatusType;
		public static readonly int _altova_ti_altova_Produce;
		public static readonly int _altova_ti_altova_ReceptionCondition;
		public static readonly int _altova_ti_altova_RegimenType;
		public static readonly int _altova_ti_altova_RelatedEntityType;
		public static readonly int _altova_ti_altova_RelationType;
		public static readonly int _altova_ti_altova_ReleaseOrderType;
		public static readonly int _altova_ti_altova_Result;
		public static readonly int _altova_ti_altova_RouteType;
		public static readonly int _altova_ti_altova_SAAIValue;
		public static readonly int _altova_ti_altova_SAAIValuesType;
		public static readonly int _altova_ti_altova_ServiceClassification;
		public static readonly int _altova_ti_altova_ServiceType;
		public static readonly int _altova_ti_altova_TaxesType;
		public static readonly int _altova_ti_altova_TradeOperationType;
		public static readonly int _altova_ti_altova_TransportServiceType;
		public static readonly int _altova_ti_altova_TransportType;
		public static readonly int _altova_ti_altova_TransportTypeAnnex;
		public static readonly int _altova_ti_altova_TypeEntity;
		public static readonly int _altova_ti_altova_TypeOfMaterial;
		public static readonly int _altova_ti_altova_UpdateType;
		public static readonly int _altova_ti_altova_UsageType;
		public static readonly int _altova_ti_altova_VendorType;
		public static readonly int _altova_ti_altova_SAAI2;
		public static readonly int _altova_ti_altova_SAAIValuesType2;
		public static readonly int _altova_ti_altova_OperationTypeType;
		public static readonly int _altova_ti_altova_SAAIValuesType3;
		public static readonly int _altova_ti_altova_LogTextType;
		public static readonly int _altova_ti_altova_LogTextType2;
		public static readonly int _altova_ti_altova_LogMessageType;
		public static readonly int _altova_til; // total index length

		// ._altova_tif_xs.. -- index for TypeInfo
		public static readonly int _altova_tif_xs; // internal -- XMLSchema namespace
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
		public static readonly int _altova_ti_xs_altova_anySimpleType;
		public static readonly int _altova_ti_xs_altova_anyType;
		public static readonly int _altova_ti_xs_altova_anyURI;
		public static readonly int _altova_ti_xs_altova_base64Binary;
		public static readonly int _altova_ti_xs_altova_boolean;
		public static readonly int _altova_ti_xs_altova_byte2;
		public static readonly int _altova_ti_xs_altova_date;
		public static readonly int _altova_ti_xs_altova_dateTime;
		public static readonly int _altova_ti_xs_altova_decimal2;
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
		public static readonly int _altova_ti_xs_altova_integer;
		public static readonly int _altova_ti_xs_altova_language;
		public static readonly int _altova_ti_xs_altova_long2;
		public static readonly int _altova_ti_xs_altova_negativeInteger;
		public static readonly int _altova_ti_xs_altova_nonNegativeInteger;
		public static readonly int _altova_ti_xs_altova_nonPositiveInteger;
		public static readonly int _altova_ti_xs_altova_normalizedString;
		public static readonly int _altova_ti_xs_altova_positiveInteger;
		public static readonly int _altova_ti_xs_altova_short2;
		public static readonly int _altova_ti_xs_altova_string2;
		public static readonly int _altova_ti_xs_altova_time;
		public static readonly int _altova_ti_xs_altova_token;
		public static readonly int _altova_ti_xs_altova_unsignedByte;
		public static readonly int _altova_ti_xs_altova_unsignedInt;
		public static readonly int _altova_ti_xs_altova_unsignedLong;
		public static readonly int _altova_ti_xs_altova_unsignedShort;
		public static readonly int _altova_til_xs; // total index length

		// ._altova_mif_altova_ActorType -- MemberInfo for element
		public static readonly int _altova_mif_altova_ActorType; // internal

		// ._altova_mil_altova_ActorType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_ActorType;

		// ._altova_mif_altova_Agreement -- MemberInfo for element
		public static readonly int _altova_mif_altova_Agreement; // internal

		// ._altova_mil_altova_Agreement -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_Agreement;

		// ._altova_mif_altova_ChargeType -- MemberInfo for element
		public static readonly int _altova_mif_altova_ChargeType; // internal

		// ._altova_mil_altova_ChargeType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_ChargeType;

		// ._altova_mif_altova_CompanyKind -- MemberInfo for element
		public static readonly int _altova_mif_altova_CompanyKind; // internal

		// ._altova_mil_altova_CompanyKind -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_CompanyKind;

		// ._altova_mif_altova_CostMethod -- MemberInfo for element
		public static readonly int _altova_mif_altova_CostMethod; // internal

		// ._altova_mil_altova_CostMethod -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_CostMethod;

		// ._altova_mif_altova_CostType -- MemberInfo for element
		public static readonly int _altova_mif_altova_CostType; // internal

		// ._altova_mil_altova_CostType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_CostType;

		// ._altova_mif_altova_CriteriaPreferential -- MemberInfo for element
		public static readonly int _altova_mif_altova_CriteriaPreferential; // internal

		// ._altova_mil_altova_CriteriaPreferential -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_CriteriaPreferential;

		// ._altova_mif_altova_DocumentType -- MemberInfo for element
		public static readonly int _altova_mif_altova_DocumentType; // internal

		// ._altova_mil_altova_DocumentType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_DocumentType;

		// ._altova_mif_altova_EventType -- MemberInfo for element
		public static readonly int _altova_mif_altova_EventType; // internal

		// ._altova_mil_altova_EventType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_EventType;

		// ._altova_mif_altova_FeesTypes -- MemberInfo for element
		public static readonly int _altova_mif_altova_FeesTypes; // internal

		// ._altova_mil_altova_FeesTypes -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_FeesTypes;

		// ._altova_mif_altova_GoodsDestination -- MemberInfo for element
		public static readonly int _altova_mif_altova_GoodsDestination; // internal

		// ._altova_mil_altova_GoodsDestination -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_GoodsDestination;

		// ._altova_mif_altova_IdentifierType -- MemberInfo for element
		public static readonly int _altova_mif_altova_IdentifierType; // internal

		// ._altova_mil_altova_IdentifierType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_IdentifierType;

		// ._altova_mif_altova_Incoterm -- MemberInfo for element
		public static readonly int _altova_mif_altova_Incoterm; // internal

		// ._altova_mil_altova_Incoterm -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_Incoterm;

		// ._altova_mif_altova_InvoiceAuthorizationStatus -- MemberInfo for element
		public static readonly int _altova_mif_altova_InvoiceAuthorizationStatus; // internal

		// ._altova_mil_altova_InvoiceAuthorizationStatus -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_InvoiceAuthorizationStatus;

		// ._altova_mif_altova_InvoiceStatus -- MemberInfo for element
		public static readonly int _altova_mif_altova_InvoiceStatus; // internal

		// ._altova_mil_altova_InvoiceStatus -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_InvoiceStatus;

		// ._altova_mif_altova_InvoiceType -- MemberInfo for element
		public static readonly int _altova_mif_altova_InvoiceType; // internal

		// ._altova_mil_altova_InvoiceType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_InvoiceType;

		// ._altova_mif_altova_ItemType -- MemberInfo for element
		public static readonly int _altova_mif_altova_ItemType; // internal

		// ._altova_mil_altova_ItemType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_ItemType;

		// ._altova_mif_altova_LocationType -- MemberInfo for element
		public static readonly int _altova_mif_altova_LocationType; // internal

		// ._altova_mil_altova_LocationType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_LocationType;

		// ._altova_mif_altova_Log -- MemberInfo for element
		public static readonly int _altova_mif_altova_Log; // internal
		public static readonly int _altova_mi_altova_Log_altova_LogText;

		// ._altova_mil_altova_Log -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_Log;

		// ._altova_mif_altova_LogMessage -- MemberInfo for element
		public static readonly int _altova_mif_altova_LogMessage; // internal

		// ._altova_mil_altova_LogMessage -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_LogMessage;

		// ._altova_mif_altova_MeasureType -- MemberInfo for element
		public static readonly int _altova_mif_altova_MeasureType; // internal

		// ._altova_mil_altova_MeasureType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_MeasureType;

		// ._altova_mif_altova_MethodOfValuation -- MemberInfo for element
		public static readonly int _altova_mif_altova_MethodOfValuation; // internal

		// ._altova_mil_altova_MethodOfValuation -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_MethodOfValuation;

		// ._altova_mif_altova_MinimumType -- MemberInfo for element
		public static readonly int _altova_mif_altova_MinimumType; // internal

		// ._altova_mil_altova_MinimumType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_MinimumType;

		// ._altova_mif_altova_NotificationType -- MemberInfo for element
		public static readonly int _altova_mif_altova_NotificationType; // internal

		// ._altova_mil_altova_NotificationType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_NotificationType;

		// ._altova_mif_altova_OperationType -- MemberInfo for element
		public static readonly int _altova_mif_altova_OperationType; // internal

		// ._altova_mil_altova_OperationType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_OperationType;

		// ._altova_mif_altova_OrderClassification -- MemberInfo for element
		public static readonly int _altova_mif_altova_OrderClassification; // internal

		// ._altova_mil_altova_OrderClassification -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_OrderClassification;

		// ._altova_mif_altova_OrderType -- MemberInfo for element
		public static readonly int _altova_mif_altova_OrderType; // internal

		// ._altova_mil_altova_OrderType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_OrderType;

		// ._altova_mif_altova_OtherInstances -- MemberInfo for element
		public static readonly int _altova_mif_altova_OtherInstances; // internal

		// ._altova_mil_altova_OtherInstances -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_OtherInstances;

		// ._altova_mif_altova_OwnType -- MemberInfo for element
		public static readonly int _altova_mif_altova_OwnType; // internal

		// ._altova_mil_altova_OwnType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_OwnType;

		// ._altova_mif_altova_PackageUseType -- MemberInfo for element
		public static readonly int _altova_mif_altova_PackageUseType; // internal

		// ._altova_mil_altova_PackageUseType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_PackageUseType;

		// ._altova_mif_altova_PaymentMethodType -- MemberInfo for element
		public static readonly int _altova_mif_altova_PaymentMethodType; // internal

		// ._altova_mil_altova_PaymentMethodType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_PaymentMethodType;

		// ._altova_mif_altova_PaymentType -- MemberInfo for element
		public static readonly int _altova_mif_altova_PaymentType; // internal

		// ._altova_mil_altova_PaymentType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_PaymentType;

		// ._altova_mif_altova_PedimentoCode -- MemberInfo for element
		public static readonly int _altova_mif_altova_PedimentoCode; // internal

		// ._altova_mil_altova_PedimentoCode -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_PedimentoCode;

		// ._altova_mif_altova_PedimentoStatusType -- MemberInfo for element
		public static readonly int _altova_mif_altova_PedimentoStatusType; // internal

		// ._altova_mil_altova_PedimentoStatusType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_PedimentoStatusType;

		// ._altova_mif_altova_Produce -- MemberInfo for element
		public static readonly int _altova_mif_altova_Produce; // internal

		// ._altova_mil_altova_Produce -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_Produce;

		// ._altova_mif_altova_ReceptionCondition -- MemberInfo for element
		public static readonly int _altova_mif_altova_ReceptionCondition; // internal

		// ._altova_mil_altova_ReceptionCondition -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_ReceptionCondition;

		// ._altova_mif_altova_RegimenType -- MemberInfo for element
		public static readonly int _altova_mif_altova_RegimenType; // internal

		// ._altova_mil_altova_RegimenType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_RegimenType;

		// ._altova_mif_altova_RelatedEntityType -- MemberInfo for element
		public static readonly int _altova_mif_altova_RelatedEntityType; // internal

		// ._altova_mil_altova_RelatedEntityType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_RelatedEntityType;

		// ._altova_mif_altova_RelationType -- MemberInfo for element
		public static readonly int _altova_mif_altova_RelationType; // internal

		// ._altova_mil_altova_RelationType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_RelationType;

		// ._altova_mif_altova_ReleaseOrderType -- MemberInfo for element
		public static readonly int _altova_mif_altova_ReleaseOrderType; // internal

		// ._altova_mil_altova_ReleaseOrderType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_ReleaseOrderType;

		// ._altova_mif_altova_Result -- MemberInfo for element
		public static readonly int _altova_mif_altova_Result; // internal
		public static readonly int _altova_mi_altova_Result_altova_Message;

		// ._altova_mil_altova_Result -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_Result;

		// ._altova_mif_altova_RouteType -- MemberInfo for element
		public static readonly int _altova_mif_altova_RouteType; // internal

		// ._altova_mil_altova_RouteType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_RouteType;

		// ._altova_mif_altova_SAAIValue -- MemberInfo for element
		public static readonly int _altova_mif_altova_SAAIValue; // internal
		public static readonly int _altova_mi_altova_SAAIValue_altova_FieldNumber;
		public static readonly int _altova_mi_altova_SAAIValue_altova_Value2;

		// ._altova_mil_altova_SAAIValue -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_SAAIValue;

		// ._altova_mif_altova_SAAIValuesType -- MemberInfo for element
		public static readonly int _altova_mif_altova_SAAIValuesType; // internal
		public static readonly int _altova_mi_altova_SAAIValuesType_altova_SAAIValue2;

		// ._altova_mil_altova_SAAIValuesType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_SAAIValuesType;

		// ._altova_mif_altova_ServiceClassification -- MemberInfo for element
		public static readonly int _altova_mif_altova_ServiceClassification; // internal

		// ._altova_mil_altova_ServiceClassification -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_ServiceClassification;

		// ._altova_mif_altova_ServiceType -- MemberInfo for element
		public static readonly int _altova_mif_altova_ServiceType; // internal

		// ._altova_mil_altova_ServiceType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_ServiceType;

		// ._altova_mif_altova_TaxesType -- MemberInfo for element
		public static readonly int _altova_mif_altova_TaxesType; // internal

		// ._altova_mil_altova_TaxesType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_TaxesType;

		// ._altova_mif_altova_TradeOperationType -- MemberInfo for element
		public static readonly int _altova_mif_altova_TradeOperationType; // internal

		// ._altova_mil_altova_TradeOperationType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_TradeOperationType;

		// ._altova_mif_altova_TransportServiceType -- MemberInfo for element
		public static readonly int _altova_mif_altova_TransportServiceType; // internal

		// ._altova_mil_altova_TransportServiceType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_TransportServiceType;

		// ._altova_mif_altova_TransportType -- MemberInfo for element
		public static readonly int _altova_mif_altova_TransportType; // internal

		// ._altova_mil_altova_TransportType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_TransportType;

		// ._altova_mif_altova_TransportTypeAnnex -- MemberInfo for element
		public static readonly int _altova_mif_altova_TransportTypeAnnex; // internal

		// ._altova_mil_altova_TransportTypeAnnex -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_TransportTypeAnnex;

		// ._altova_mif_altova_TypeEntity -- MemberInfo for element
		public static readonly int _altova_mif_altova_TypeEntity; // internal

		// ._altova_mil_altova_TypeEntity -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_TypeEntity;

		// ._altova_mif_altova_TypeOfMaterial -- MemberInfo for element
		public static readonly int _altova_mif_altova_TypeOfMaterial; // internal

		// ._altova_mil_altova_TypeOfMaterial -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_TypeOfMaterial;

		// ._altova_mif_altova_UpdateType -- MemberInfo for element
		public static readonly int _altova_mif_altova_UpdateType; // internal

		// ._altova_mil_altova_UpdateType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_UpdateType;

		// ._altova_mif_altova_UsageType -- MemberInfo for element
		public static readonly int _altova_mif_altova_UsageType; // internal

		// ._altova_mil_altova_UsageType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_UsageType;

		// ._altova_mif_altova_VendorType -- MemberInfo for element
		public static readonly int _altova_mif_altova_VendorType; // internal

		// ._altova_mil_altova_VendorType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_VendorType;

		// ._altova_mif_altova_SAAI2 -- MemberInfo for element
		public static readonly int _altova_mif_altova_SAAI2; // internal
		public static readonly int _altova_mi_altova_SAAI2_altova_Result2;
		public static readonly int _altova_mi_altova_SAAI2_altova_SAAIValues;

		// ._altova_mil_altova_SAAI2 -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_SAAI2;

		// ._altova_mif_altova_SAAIValuesType2 -- MemberInfo for element
		public static readonly int _altova_mif_altova_SAAIValuesType2; // internal
		public static readonly int _altova_mi_altova_SAAIValuesType2_altova_Number;
		public static readonly int _altova_mi_altova_SAAIValuesType2_altova_Patent;
		public static readonly int _altova_mi_altova_SAAIValuesType2_altova_CustomsCode;
		public static readonly int _altova_mi_altova_SAAIValuesType2_altova_Section;
		public static readonly int _altova_mi_altova_SAAIValuesType2_altova_OperationType2;
		public static readonly int _altova_mi_altova_SAAIValuesType2_altova_Reference;
		public static readonly int _altova_mi_altova_SAAIValuesType2_altova_SAAIValues;
		public static readonly int _altova_mi_altova_SAAIValuesType2_altova_Log2;

		// ._altova_mil_altova_SAAIValuesType2 -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_SAAIValuesType2;

		// ._altova_mif_altova_OperationTypeType -- MemberInfo for element
		public static readonly int _altova_mif_altova_OperationTypeType; // internal

		// ._altova_mil_altova_OperationTypeType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_OperationTypeType;

		// ._altova_mif_altova_SAAIValuesType3 -- MemberInfo for element
		public static readonly int _altova_mif_altova_SAAIValuesType3; // internal
		public static readonly int _altova_mi_altova_SAAIValuesType3_altova_Type2;
		public static readonly int _altova_mi_altova_SAAIValuesType3_altova_SAAIValue2;

		// ._altova_mil_altova_SAAIValuesType3 -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_SAAIValuesType3;

		// ._altova_mif_altova_LogTextType -- MemberInfo for element
		public static readonly int _altova_mif_altova_LogTextType; // internal
		public static readonly int _altova_mi_altova_LogTextType_altova_unnamed;

		// ._altova_mil_altova_LogTextType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_LogTextType;

		// ._altova_mif_altova_LogTextType2 -- MemberInfo for element
		public static readonly int _altova_mif_altova_LogTextType2; // internal

		// ._altova_mil_altova_LogTextType2 -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_LogTextType2;

		// ._altova_mif_altova_LogMessageType -- MemberInfo for element
		public static readonly int _altova_mif_altova_LogMessageType; // internal
		public static readonly int _altova_mi_altova_LogMessageType_altova_unnamed;

		// ._altova_mil_altova_LogMessageType -- MemberInfo total count for element
		public static readonly int _altova_mil_altova_LogMessageType;

		// ._altova_mif_xs_altova_ENTITIES -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_ENTITIES; // internal

		// ._altova_mil_xs_altova_ENTITIES -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_ENTITIES;

		// ._altova_mif_xs_altova_ENTITY -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_ENTITY; // internal

		// ._altova_mil_xs_altova_ENTITY -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_ENTITY;

		// ._altova_mif_xs_altova_ID -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_ID; // internal

		// ._altova_mil_xs_altova_ID -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_ID;

		// ._altova_mif_xs_altova_IDREF -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_IDREF; // internal

		// ._altova_mil_xs_altova_IDREF -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_IDREF;

		// ._altova_mif_xs_altova_IDREFS -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_IDREFS; // internal

		// ._altova_mil_xs_altova_IDREFS -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_IDREFS;

		// ._altova_mif_xs_altova_NCName -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_NCName; // internal

		// ._altova_mil_xs_altova_NCName -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_NCName;

		// ._altova_mif_xs_altova_NMTOKEN -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_NMTOKEN; // internal

		// ._altova_mil_xs_altova_NMTOKEN -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_NMTOKEN;

		// ._altova_mif_xs_altova_NMTOKENS -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_NMTOKENS; // internal

		// ._altova_mil_xs_altova_NMTOKENS -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_NMTOKENS;

		// ._altova_mif_xs_altova_NOTATION -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_NOTATION; // internal

		// ._altova_mil_xs_altova_NOTATION -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_NOTATION;

		// ._altova_mif_xs_altova_Name -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_Name; // internal

		// ._altova_mil_xs_altova_Name -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_Name;

		// ._altova_mif_xs_altova_QName -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_QName; // internal

		// ._altova_mil_xs_altova_QName -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_QName;

		// ._altova_mif_xs_altova_anySimpleType -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_anySimpleType; // internal

		// ._altova_mil_xs_altova_anySimpleType -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_anySimpleType;

		// ._altova_mif_xs_altova_anyType -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_anyType; // internal
		public static readonly int _altova_mi_xs_altova_anyType_altova_unnamed;

		// ._altova_mil_xs_altova_anyType -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_anyType;

		// ._altova_mif_xs_altova_anyURI -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_anyURI; // internal

		// ._altova_mil_xs_altova_anyURI -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_anyURI;

		// ._altova_mif_xs_altova_base64Binary -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_base64Binary; // internal

		// ._altova_mil_xs_altova_base64Binary -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_base64Binary;

		// ._altova_mif_xs_altova_boolean -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_boolean; // internal

		// ._altova_mil_xs_altova_boolean -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_boolean;

		// ._altova_mif_xs_altova_byte2 -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_byte2; // internal

		// ._altova_mil_xs_altova_byte2 -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_byte2;

		// ._altova_mif_xs_altova_date -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_date; // internal

		// ._altova_mil_xs_altova_date -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_date;

		// ._altova_mif_xs_altova_dateTime -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_dateTime; // internal

		// ._altova_mil_xs_altova_dateTime -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_dateTime;

		// ._altova_mif_xs_altova_decimal2 -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_decimal2; // internal

		// ._altova_mil_xs_altova_decimal2 -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_decimal2;

		// ._altova_mif_xs_altova_double2 -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_double2; // internal

		// ._altova_mil_xs_altova_double2 -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_double2;

		// ._altova_mif_xs_altova_duration -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_duration; // internal

		// ._altova_mil_xs_altova_duration -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_duration;

		// ._altova_mif_xs_altova_float2 -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_float2; // internal

		// ._altova_mil_xs_altova_float2 -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_float2;

		// ._altova_mif_xs_altova_gDay -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_gDay; // internal

		// ._altova_mil_xs_altova_gDay -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_gDay;

		// ._altova_mif_xs_altova_gMonth -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_gMonth; // internal

		// ._altova_mil_xs_altova_gMonth -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_gMonth;

		// ._altova_mif_xs_altova_gMonthDay -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_gMonthDay; // internal

		// ._altova_mil_xs_altova_gMonthDay -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_gMonthDay;

		// ._altova_mif_xs_altova_gYear -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_gYear; // internal

		// ._altova_mil_xs_altova_gYear -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_gYear;

		// ._altova_mif_xs_altova_gYearMonth -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_gYearMonth; // internal

		// ._altova_mil_xs_altova_gYearMonth -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_gYearMonth;

		// ._altova_mif_xs_altova_hexBinary -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_hexBinary; // internal

		// ._altova_mil_xs_altova_hexBinary -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_hexBinary;

		// ._altova_mif_xs_altova_int2 -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_int2; // internal

		// ._altova_mil_xs_altova_int2 -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_int2;

		// ._altova_mif_xs_altova_integer -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_integer; // internal

		// ._altova_mil_xs_altova_integer -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_integer;

		// ._altova_mif_xs_altova_language -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_language; // internal

		// ._altova_mil_xs_altova_language -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_language;

		// ._altova_mif_xs_altova_long2 -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_long2; // internal

		// ._altova_mil_xs_altova_long2 -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_long2;

		// ._altova_mif_xs_altova_negativeInteger -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_negativeInteger; // internal

		// ._altova_mil_xs_altova_negativeInteger -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_negativeInteger;

		// ._altova_mif_xs_altova_nonNegativeInteger -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_nonNegativeInteger; // internal

		// ._altova_mil_xs_altova_nonNegativeInteger -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_nonNegativeInteger;

		// ._altova_mif_xs_altova_nonPositiveInteger -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_nonPositiveInteger; // internal

		// ._altova_mil_xs_altova_nonPositiveInteger -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_nonPositiveInteger;

		// ._altova_mif_xs_altova_normalizedString -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_normalizedString; // internal

		// ._altova_mil_xs_altova_normalizedString -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_normalizedString;

		// ._altova_mif_xs_altova_positiveInteger -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_positiveInteger; // internal

		// ._altova_mil_xs_altova_positiveInteger -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_positiveInteger;

		// ._altova_mif_xs_altova_short2 -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_short2; // internal

		// ._altova_mil_xs_altova_short2 -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_short2;

		// ._altova_mif_xs_altova_string2 -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_string2; // internal

		// ._altova_mil_xs_altova_string2 -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_string2;

		// ._altova_mif_xs_altova_time -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_time; // internal

		// ._altova_mil_xs_altova_time -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_time;

		// ._altova_mif_xs_altova_token -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_token; // internal

		// ._altova_mil_xs_altova_token -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_token;

		// ._altova_mif_xs_altova_unsignedByte -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_unsignedByte; // internal

		// ._altova_mil_xs_altova_unsignedByte -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_unsignedByte;

		// ._altova_mif_xs_altova_unsignedInt -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_unsignedInt; // internal

		// ._altova_mil_xs_altova_unsignedInt -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_unsignedInt;

		// ._altova_mif_xs_altova_unsignedLong -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_unsignedLong; // internal

		// ._altova_mil_xs_altova_unsignedLong -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_unsignedLong;

		// ._altova_mif_xs_altova_unsignedShort -- MemberInfo for element
		public static readonly int _altova_mif_xs_altova_unsignedShort; // internal

		// ._altova_mil_xs_altova_unsignedShort -- MemberInfo total count for element
		public static readonly int _altova_mil_xs_altova_unsignedShort;

		public static InfoBinderInterface binder;
		public static NamespaceInfo[] namespaces;
		public static TypeInfo[] types;
		public static MemberInfo[] members;
#endregion
	} // class SAAI_TypeInfo
}
}
