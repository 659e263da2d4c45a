/*
 * Holds process-wide integer slots and four reference fields typed with the Altova.TypeInfo
 * library. All of them are static, so every user of CertificateOfOriginDetail_TypeInfo reads the
 * same values. The int fields come in runs: a block of _ti_ fields framed by _altova_tif and
 * _altova_til, a matching _ti_xs_ block framed by _altova_tif_xs and _altova_til_xs, then one
 * group per name, opened by a _mif_ field, closed by a _mil_ field, with any _mi_ fields between.
 * As written, every int field is 0 and every reference field is null. There are no methods, so no
 * call order applies, and readonly values can change only while the type initializes.
 */
namespace XmlV2Class.CertificateOfOriginDetail {
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using Altova.Types;
	 public partial class CertificateOfOriginDetail_TypeInfo {
		/// <summary>
		/// _altova_ni is written = 0 while _altova_ni_xs has no initializer, yet in C# both read 0.
		/// An unassigned static int holds its default before any initializer runs, and this pattern
		/// of explicit and implicit zeros repeats throughout the class with no difference in value.
		/// </summary>
		public static readonly int _altova_ni = 0;
		public static readonly int _altova_ni_xs;
		
		/// <summary>
		/// _altova_tif opens a run of 80 _ti_ fields, Agreement through LogMessageType, which
		/// _altova_til closes. Only _altova_tif has an explicit 0 and the rest take the default, so
		/// tif, every _ti_ field and til are all equal as written.
		/// </summary>
		public static readonly int _altova_tif  = 0;
		/// <summary>
		/// Each _ti_ field is static readonly rather than const, so its value is loaded from the
		/// field at run time rather than copied into callers at compile time. For the same reason
		/// none of these fields can serve as a case label in a switch statement.
		/// </summary>
		public static readonly int _altova_ti_altova_Agreement;
		public static readonly int _altova_ti_altova_CertificateOfOriginDetail2;
		public static readonly int _altova_ti_altova_ChargeType;
		public static readonly int _altova_ti_altova_CompanyKind;
		public static readonly int _altova_ti_altova_CostMethod;
		public static readonly int _altova_ti_altova_CostType;
		public static readonly int _altova_ti_altova_CriteriaPreferential;
		public static readonly int _altova_ti_altova_Description;
		public static readonly int _altova_ti_altova_Dimension;
		public static readonly int _altova_ti_altova_DocumentType;
		public static readonly int _altova_ti_altova_EventType;
		public static readonly int _altova_ti_altova_Incoterm;
		public static readonly int _altova_ti_altova_InvoiceAuthorizationStatus;
		public static readonly int _altova_ti_altova_InvoiceStatus;
		public static readonly int _altova_ti_altova_InvoiceType;
		public static readonly int _altova_ti_altova_ItemType;
		public static readonly int _altova_ti_altova_LocationType;
		public static readonly int _altova_ti_altova_Log;
		public static readonly int _altova_ti_altova_LogMessage;
		public static readonly int _altova_ti_altova_Measure;
		public static readonly int _altova_ti_altova_MeasureType;
		public static readonly int _altova_ti_altova_MeasureUnit;
		public static readonly int _altova_ti_altova_MethodOfValuation;
		public static readonly int _altova_ti_altova_MinimumType;
		public static readonly int _altova_ti_altova_NotificationType;
		public static readonly int _altova_ti_altova_OperationType;
		public static readonly int _altova_ti_altova_OrderClassification;
		public static readonly int _altova_ti_altova_OrderType;
		public static readonly int _altova_ti_altova_OtherInstances;
		public static readonly int _altova_ti_altova_OwnType;
		public static readonly int _altova_ti_altova_PackageUseType;
		public static readonly int _altova_ti_altova_PartModel;
		public static readonly int _altova_ti_altova_PaymentType;
		public static readonly int _altova_ti_altova_Produce;
		public static readonly int _altova_ti_altova_ReceptionCondition;
		public static readonly int _altova_ti_altova_RelationType;
		public static readonly int _altova_ti_altova_ReleaseOrderType;
		public static readonly int _altova_ti_altova_Result;
		public static readonly int _altova_ti_altova_RouteType;
		public static readonly int _altova_ti_altova_ServiceClassification;
		public static readonly int _altova_ti_altova_ServiceType;
		public static readonly int _altova_ti_altova_TradeOperationType;
		public static readonly int _altova_ti_altova_TransportServiceType;
		public static readonly int _altova_ti_altova_TransportType;
		public static readonly int _altova_ti_altova_TypeEntity;
		public static readonly int _altova_ti_altova_TypeOfMaterial;
		public static readonly int _altova_ti_altova_UpdateType;
		public static readonly int _altova_ti_altova_UsageType;
		public static readonly int _altova_ti_altova_VendorType;
		/// <summary>
		/// From here the names move from single words to compound names such as
		/// CertificateOfOriginDetail3, CertificateOfOriginDetailsType and the paired XType and
		/// XType2 names. Every _ti_ name here has its own _mif_/_mil_ group further down, in this
		/// same order, so a name added to or removed from one list leaves the two out of step
		/// unless the other changes too.
		/// </summary>
		public static readonly int _altova_ti_altova_CertificateOfOriginDetail3;
		public static readonly int _altova_ti_altova_CertificateOfOriginDetailsType;
		public static readonly int _altova_ti_altova_PartsModelsType;
		public static readonly int _altova_ti_altova_CompanyType;
		public static readonly int _altova_ti_altova_CriteriaPreferentialType;
		public static readonly int _altova_ti_altova_ProduceType;
		public static readonly int _altova_ti_altova_CostMethodType;
		public static readonly int _altova_ti_altova_OtherInstancesType;
		public static readonly int _altova_ti_altova_LogTextType;
		public static readonly int _altova_ti_altova_LogTextType2;
		public static readonly int _altova_ti_altova_CompanyPartNumberType;
		public static readonly int _altova_ti_altova_CompanyPartNumberType2;
		public static readonly int _altova_ti_altova_ItemTypeType;
		public static readonly int _altova_ti_altova_ISOCountryType;
		public static readonly int _altova_ti_altova_ISOCountryType2;
		public static readonly int _altova_ti_altova_HTSPlantType;
		public static readonly int _altova_ti_altova_HTSPlantType2;
		public static readonly int _altova_ti_altova_TypeOfMaterialType;
		public static readonly int _altova_ti_altova_SerialNumberType;
		public static readonly int _altova_ti_altova_SerialNumberType2;
		public static readonly int _altova_ti_altova_ProjectNameType;
		public static readonly int _altova_ti_altova_ProjectNameType2;
		public static readonly int _altova_ti_altova_GroupNameType;
		public static readonly int _altova_ti_altova_GroupNameType2;
		public static readonly int _altova_ti_altova_FamilyNameType;
		public static readonly int _altova_ti_altova_FamilyNameType2;
		public static readonly int _altova_ti_altova_CriticalLevelType;
		public static readonly int _altova_ti_altova_CriticalLevelType2;
		public static readonly int _altova_ti_altova_ToleranceType;
		public static readonly int _altova_ti_altova_ToleranceType2;
		public static readonly int _altova_ti_altova_LogMessageType;
		
		/// <summary>
		/// _altova_til has no initializer and reads 0, the same as _altova_tif. As written, the two
		/// ends of the run do not differ even though 80 fields lie between them.
		/// </summary>
		public static readonly int _altova_til;

		/// <summary>
		/// _altova_tif_xs opens a second run of 49 _ti_xs_ fields whose names match XML Schema
		/// built-in type names (ENTITIES through unsignedShort), followed by dateTimeType,
		/// stringType and booleanType. The run is closed by _altova_til_xs, and the xs groups
		/// further down follow the same order.
		/// </summary>
		public static readonly int _altova_tif_xs = 0;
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
		/// <summary>
		/// byte2, decimal2, double2, float2, int2, long2, short2 and string2 carry a 2 suffix that
		/// their neighbours lack. Their _mif_/_mil_ groups below use exactly the same spelling, so
		/// a rename here has to be mirrored there to keep the names paired.
		/// </summary>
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
		/// <summary>
		/// dateTimeType, stringType and booleanType follow unsignedShort instead of sitting in
		/// alphabetical position. Their groups near the end of the class appear in the same place,
		/// which keeps this run and the xs groups in a single matching order.
		/// </summary>
		public static readonly int _altova_ti_xs_altova_dateTimeType;
		public static readonly int _altova_ti_xs_altova_stringType;
		public static readonly int _altova_ti_xs_altova_booleanType;

		/// <summary>
		/// _altova_til_xs has no initializer, so it reads 0, equal to _altova_tif_xs and to every
		/// field between them.
		/// </summary>
		public static readonly int _altova_til_xs;


		/// <summary>
		/// Agreement's group has no _mi_ field between its ends, and both its _mif_ and _mil_
		/// fields are written = 0. The groups after it keep the order of the _ti_ run, one group
		/// per _ti_ name, from Agreement to LogMessageType.
		/// </summary>
		public static readonly int _altova_mif_altova_Agreement  = 0;
		public static readonly int _altova_mil_altova_Agreement =  0;

		/// <summary>
		/// CertificateOfOriginDetail2's group holds eight _mi_ fields, PartModel2 through
		/// OtherInstances2. Only the first is written = 0, and the others, like the _mif_ and _mil_
		/// ends, take the default, so all ten fields of the group read 0.
		/// </summary>
		public static readonly int _altova_mif_altova_CertificateOfOriginDetail2;
		public static readonly int _altova_mi_altova_CertificateOfOriginDetail2_altova_PartModel2 =0;
		public static readonly int _altova_mi_altova_CertificateOfOriginDetail2_altova_CriteriaPreferentialTreatment;
		public static readonly int _altova_mi_altova_CertificateOfOriginDetail2_altova_Producer;
		public static readonly int _altova_mi_altova_CertificateOfOriginDetail2_altova_CostMethod2;
		public static readonly int _altova_mi_altova_CertificateOfOriginDetail2_altova_StartDate;
		public static readonly int _altova_mi_altova_CertificateOfOriginDetail2_altova_EndDate;
		public static readonly int _altova_mi_altova_CertificateOfOriginDetail2_altova_OriginCountry;
		public static readonly int _altova_mi_altova_CertificateOfOriginDetail2_altova_OtherInstances2;
		public static readonly int _altova_mil_altova_CertificateOfOriginDetail2;

		/// <summary>
		/// ChargeType's group has only its two ends: the _mif_ field is left to the default while
		/// the _mil_ field is written = 0, which gives the same value. Every later group without
		/// _mi_ fields, through VendorType and the XType2 groups, repeats this layout.
		/// </summary>
		public static readonly int _altova_mif_altova_ChargeType;
		public static readonly int _altova_mil_altova_ChargeType =  0;

		public static readonly int _altova_mif_altova_CompanyKind;
		public static readonly int _altova_mil_altova_CompanyKind =  0;

		public static readonly int _altova_mif_altova_CostMethod;
		public static readonly int _altova_mil_altova_CostMethod =  0;

		public static readonly int _altova_mif_altova_CostType;
		public static readonly int _altova_mil_altova_CostType =  0;

		public static readonly int _altova_mif_altova_CriteriaPreferential;
		public static readonly int _altova_mil_altova_CriteriaPreferential =  0;

		/// <summary>
		/// Description's group lists DisplayDescription, then Culture. In every group that has _mi_
		/// fields, only the first _mi_ field is written = 0 and the _mil_ end has no initializer,
		/// the reverse of the two-field groups.
		/// </summary>
		public static readonly int _altova_mif_altova_Description;
		public static readonly int _altova_mi_altova_Description_altova_DisplayDescription =0;
		public static readonly int _altova_mi_altova_Description_altova_Culture;
		public static readonly int _altova_mil_altova_Description;

		/// <summary>
		/// Dimension's three _mi_ fields keep the order Width, Height, Length. Every initializer in
		/// the class is the constant 0, so declaration order decides which initializer runs first
		/// but never changes any resulting value.
		/// </summary>
		public static readonly int _altova_mif_altova_Dimension;
		public static readonly int _altova_mi_altova_Dimension_altova_Width =0;
		public static readonly int _altova_mi_altova_Dimension_altova_Height;
		public static readonly int _altova_mi_altova_Dimension_altova_Length;
		public static readonly int _altova_mil_altova_Dimension;

		public static readonly int _altova_mif_altova_DocumentType;
		public static readonly int _altova_mil_altova_DocumentType =  0;

		public static readonly int _altova_mif_altova_EventType;
		public static readonly int _altova_mil_altova_EventType =  0;

		public static readonly int _altova_mif_altova_Incoterm;
		public static readonly int _altova_mil_altova_Incoterm =  0;

		public static readonly int _altova_mif_altova_InvoiceAuthorizationStatus;
		public static readonly int _altova_mil_altova_InvoiceAuthorizationStatus =  0;

		public static readonly int _altova_mif_altova_InvoiceStatus;
		public static readonly int _altova_mil_altova_InvoiceStatus =  0;

		public static readonly int _altova_mif_altova_InvoiceType;
		public static readonly int _altova_mil_altova_InvoiceType =  0;

		public static readonly int _altova_mif_altova_ItemType;
		public static readonly int _altova_mil_altova_ItemType =  0;

		public static readonly int _altova_mif_altova_LocationType;
		public static readonly int _altova_mil_altova_LocationType =  0;

		public static readonly int _altova_mif_altova_Log;
		public static readonly int _altova_mi_altova_Log_altova_LogText =0;
		public static readonly int _altova_mil_altova_Log;

		public static readonly int _altova_mif_altova_LogMessage;
		public static readonly int _altova_mil_altova_LogMessage =  0;

		public static readonly int _altova_mif_altova_Measure;
		public static readonly int _altova_mi_altova_Measure_altova_Quantity =0;
		public static readonly int _altova_mi_altova_Measure_altova_MeasureUnit2;
		public static readonly int _altova_mil_altova_Measure;

		public static readonly int _altova_mif_altova_MeasureType;
		public static readonly int _altova_mil_altova_MeasureType =  0;

		/// <summary>
		/// MeasureUnit's group holds Name, ISOCode and Type2, and Type2 also appears in the
		/// PartModel group. Likewise PartModel2 and Log2 occur in more than one group, so the same
		/// member name is repeated across groups and only the group part of each field name tells
		/// them apart.
		/// </summary>
		public static readonly int _altova_mif_altova_MeasureUnit;
		public static readonly int _altova_mi_altova_MeasureUnit_altova_Name =0;
		public static readonly int _altova_mi_altova_MeasureUnit_altova_ISOCode;
		public static readonly int _altova_mi_altova_MeasureUnit_altova_Type2;
		public static readonly int _altova_mil_altova_MeasureUnit;

		public static readonly int _altova_mif_altova_MethodOfValuation;
		public static readonly int _altova_mil_altova_MethodOfValuation =  0;

		public static readonly int _altova_mif_altova_MinimumType;
		public static readonly int _altova_mil_altova_MinimumType =  0;

		public static readonly int _altova_mif_altova_NotificationType;
		public static readonly int _altova_mil_altova_NotificationType =  0;

		public static readonly int _altova_mif_altova_OperationType;
		public static readonly int _altova_mil_altova_OperationType =  0;

		public static readonly int _altova_mif_altova_OrderClassification;
		public static readonly int _altova_mil_altova_OrderClassification =  0;

		public static readonly int _altova_mif_altova_OrderType;
		public static readonly int _altova_mil_altova_OrderType =  0;

		public static readonly int _altova_mif_altova_OtherInstances;
		public static readonly int _altova_mil_altova_OtherInstances =  0;

		public static readonly int _altova_mif_altova_OwnType;
		public static readonly int _altova_mil_altova_OwnType =  0;

		public static readonly int _altova_mif_altova_PackageUseType;
		public static readonly int _altova_mil_altova_PackageUseType =  0;

		/// <summary>
		/// PartModel has the largest group in the class: 27 _mi_ fields from CompanyPartNumber to
		/// Sensitive, framed by its _mif_ and _mil_ ends. All 29 fields read 0 as written.
		/// </summary>
		public static readonly int _altova_mif_altova_PartModel;
		public static readonly int _altova_mi_altova_PartModel_altova_CompanyPartNumber =0;
		public static readonly int _altova_mi_altova_PartModel_altova_Description2;
		public static readonly int _altova_mi_altova_PartModel_altova_Type2;
		public static readonly int _altova_mi_altova_PartModel_altova_PUM;
		public static readonly int _altova_mi_altova_PartModel_altova_CUM;
		public static readonly int _altova_mi_altova_PartModel_altova_ISOCountry;
		public static readonly int _altova_mi_altova_PartModel_altova_HTSPlant;
		public static readonly int _altova_mi_altova_PartModel_altova_TUM;
		public static readonly int _altova_mi_altova_PartModel_altova_Dimension2;
		public static readonly int _altova_mi_altova_PartModel_altova_Weight;
		public static readonly int _altova_mi_altova_PartModel_altova_TypeOfMaterial2;
		public static readonly int _altova_mi_altova_PartModel_altova_SerialNumberMandatory;
		public static readonly int _altova_mi_altova_PartModel_altova_SerialNumber;
		public static readonly int _altova_mi_altova_PartModel_altova_Vehicle;
		public static readonly int _altova_mi_altova_PartModel_altova_ProjectName;
		public static readonly int _altova_mi_altova_PartModel_altova_Bulk;
		public static readonly int _altova_mi_altova_PartModel_altova_Commodity;
		public static readonly int _altova_mi_altova_PartModel_altova_LineStopper;
		public static readonly int _altova_mi_altova_PartModel_altova_EqualToModel;
		public static readonly int _altova_mi_altova_PartModel_altova_RelateToModel;
		public static readonly int _altova_mi_altova_PartModel_altova_Active;
		public static readonly int _altova_mi_altova_PartModel_altova_GroupName;
		public static readonly int _altova_mi_altova_PartModel_altova_FamilyName;
		public static readonly int _altova_mi_altova_PartModel_altova_CriticalLevel;
		public static readonly int _altova_mi_altova_PartModel_altova_Tolerance;
		public static readonly int _altova_mi_altova_PartModel_altova_ECCN;
		public static readonly int _altova_mi_altova_PartModel_altova_Sensitive;
		/// <summary>
		/// _altova_mil_altova_PartModel has no initializer and so matches the group's first _mi_
		/// field at 0. Being readonly, it can take a different value only during type
		/// initialization, after which it is fixed for the life of the process.
		/// </summary>
		public static readonly int _altova_mil_altova_PartModel;

		public static readonly int _altova_mif_altova_PaymentType;
		public static readonly int _altova_mil_altova_PaymentType =  0;

		public static readonly int _altova_mif_altova_Produce;
		public static readonly int _altova_mil_altova_Produce =  0;

		public static readonly int _altova_mif_altova_ReceptionCondition;
		public static readonly int _altova_mil_altova_ReceptionCondition =  0;

		public static readonly int _altova_mif_altova_RelationType;
		public static readonly int _altova_mil_altova_RelationType =  0;

		public static readonly int _altova_mif_altova_ReleaseOrderType;
		public static readonly int _altova_mil_altova_ReleaseOrderType =  0;

		/// <summary>
		/// Result's group, like Log's, holds a single _mi_ field, Message, making a three-field
		/// group whose members all read 0.
		/// </summary>
		public static readonly int _altova_mif_altova_Result;
		public static readonly int _altova_mi_altova_Result_altova_Message =0;
		public static readonly int _altova_mil_altova_Result;

		public static readonly int _altova_mif_altova_RouteType;
		public static readonly int _altova_mil_altova_RouteType =  0;

		public static readonly int _altova_mif_altova_ServiceClassification;
		public static readonly int _altova_mil_altova_ServiceClassification =  0;

		public static readonly int _altova_mif_altova_ServiceType;
		public static readonly int _altova_mil_altova_ServiceType =  0;

		public static readonly int _altova_mif_altova_TradeOperationType;
		public static readonly int _altova_mil_altova_TradeOperationType =  0;

		public static readonly int _altova_mif_altova_TransportServiceType;
		public static readonly int _altova_mil_altova_TransportServiceType =  0;

		public static readonly int _altova_mif_altova_TransportType;
		public static readonly int _altova_mil_altova_TransportType =  0;

		public static readonly int _altova_mif_altova_TypeEntity;
		public static readonly int _altova_mil_altova_TypeEntity =  0;

		public static readonly int _altova_mif_altova_TypeOfMaterial;
		public static readonly int _altova_mil_altova_TypeOfMaterial =  0;

		public static readonly int _altova_mif_altova_UpdateType;
		public static readonly int _altova_mil_altova_UpdateType =  0;

		public static readonly int _altova_mif_altova_UsageType;
		public static readonly int _altova_mil_altova_UsageType =  0;

		public static readonly int _altova_mif_altova_VendorType;
		public static readonly int _altova_mil_altova_VendorType =  0;

		/// <summary>
		/// CertificateOfOriginDetail3's group holds CertificateOfOriginDetails, PartsModels and
		/// Result2. The three groups after it, CertificateOfOriginDetailsType, PartsModelsType and
		/// CompanyType, each end their _mi_ list with Log2.
		/// </summary>
		public static readonly int _altova_mif_altova_CertificateOfOriginDetail3;
		public static readonly int _altova_mi_altova_CertificateOfOriginDetail3_altova_CertificateOfOriginDetails=0;
		public static readonly int _altova_mi_altova_CertificateOfOriginDetail3_altova_PartsModels;
		public static readonly int _altova_mi_altova_CertificateOfOriginDetail3_altova_Result2;
		public static readonly int _altova_mil_altova_CertificateOfOriginDetail3;

		public static readonly int _altova_mif_altova_CertificateOfOriginDetailsType;
		public static readonly int _altova_mi_altova_CertificateOfOriginDetailsType_altova_CertificateOfOriginDetail4 =0;
		public static readonly int _altova_mi_altova_CertificateOfOriginDetailsType_altova_Log2;
		public static readonly int _altova_mil_altova_CertificateOfOriginDetailsType;

		public static readonly int _altova_mif_altova_PartsModelsType;
		public static readonly int _altova_mi_altova_PartsModelsType_altova_Company=0;
		public static readonly int _altova_mi_altova_PartsModelsType_altova_Log2;
		public static readonly int _altova_mil_altova_PartsModelsType;

		public static readonly int _altova_mif_altova_CompanyType;
		public static readonly int _altova_mi_altova_CompanyType_altova_CompanyNumber=0;
		public static readonly int _altova_mi_altova_CompanyType_altova_PartModel2;
		public static readonly int _altova_mi_altova_CompanyType_altova_Log2;
		public static readonly int _altova_mil_altova_CompanyType;

		/// <summary>
		/// From CriteriaPreferentialType through LogMessageType, every group that has an _mi_ field
		/// has exactly one. That field is named _altova_unnamed and written = 0, and the group's
		/// _mil_ end is left to the default.
		/// </summary>
		public static readonly int _altova_mif_altova_CriteriaPreferentialType;
		public static readonly int _altova_mi_altova_CriteriaPreferentialType_altova_unnamed =0;
		public static readonly int _altova_mil_altova_CriteriaPreferentialType;

		public static readonly int _altova_mif_altova_ProduceType;
		public static readonly int _altova_mi_altova_ProduceType_altova_unnamed =0;
		public static readonly int _altova_mil_altova_ProduceType;

		public static readonly int _altova_mif_altova_CostMethodType;
		public static readonly int _altova_mi_altova_CostMethodType_altova_unnamed =0;
		public static readonly int _altova_mil_altova_CostMethodType;

		public static readonly int _altova_mif_altova_OtherInstancesType;
		public static readonly int _altova_mi_altova_OtherInstancesType_altova_unnamed =0;
		public static readonly int _altova_mil_altova_OtherInstancesType;

		public static readonly int _altova_mif_altova_LogTextType;
		public static readonly int _altova_mi_altova_LogTextType_altova_unnamed =0;
		public static readonly int _altova_mil_altova_LogTextType;

		/// <summary>
		/// Each XType2 group, such as LogTextType2, has no _mi_ field, while its XType partner just
		/// above has one _altova_unnamed field. The pairs sit next to each other here just as they
		/// do in the _ti_ run.
		/// </summary>
		public static readonly int _altova_mif_altova_LogTextType2;
		public static readonly int _altova_mil_altova_LogTextType2 =  0;

		public static readonly int _altova_mif_altova_CompanyPartNumberType;
		public static readonly int _altova_mi_altova_CompanyPartNumberType_altova_unnamed =0;
		public static readonly int _altova_mil_altova_CompanyPartNumberType;

		public static readonly int _altova_mif_altova_CompanyPartNumberType2;
		public static readonly int _altova_mil_altova_CompanyPartNumberType2 =  0;

		public static readonly int _altova_mif_altova_ItemTypeType;
		public static readonly int _altova_mi_altova_ItemTypeType_altova_unnamed =0;
		public static readonly int _altova_mil_altova_ItemTypeType;

		public static readonly int _altova_mif_altova_ISOCountryType;
		public static readonly int _altova_mi_altova_ISOCountryType_altova_unnamed =0;
		public static readonly int _altova_mil_altova_ISOCountryType;

		public static readonly int _altova_mif_altova_ISOCountryType2;
		public static readonly int _altova_mil_altova_ISOCountryType2 =  0;

		public static readonly int _altova_mif_altova_HTSPlantType;
		public static readonly int _altova_mi_altova_HTSPlantType_altova_unnamed =0;
		public static readonly int _altova_mil_altova_HTSPlantType;

		public static readonly int _altova_mif_altova_HTSPlantType2;
		public static readonly int _altova_mil_altova_HTSPlantType2 =  0;

		public static readonly int _altova_mif_altova_TypeOfMaterialType;
		public static readonly int _altova_mi_altova_TypeOfMaterialType_altova_unnamed =0;
		public static readonly int _altova_mil_altova_TypeOfMaterialType;

		public static readonly int _altova_mif_altova_SerialNumberType;
		public static readonly int _altova_mi_altova_SerialNumberType_altova_unnamed =0;
		public static readonly int _altova_mil_altova_SerialNumberType;

		public static readonly int _altova_mif_altova_SerialNumberType2;
		public static readonly int _altova_mil_altova_SerialNumberType2 =  0;

		public static readonly int _altova_mif_altova_ProjectNameType;
		public static readonly int _altova_mi_altova_ProjectNameType_altova_unnamed =0;
		public static readonly int _altova_mil_altova_ProjectNameType;

		public static readonly int _altova_mif_altova_ProjectNameType2;
		public static readonly int _altova_mil_altova_ProjectNameType2 =  0;

		public static readonly int _altova_mif_altova_GroupNameType;
		public static readonly int _altova_mi_altova_GroupNameType_altova_unnamed =0;
		public static readonly int _altova_mil_altova_GroupNameType;

		public static readonly int _altova_mif_altova_GroupNameType2;
		public static readonly int _altova_mil_altova_GroupNameType2 =  0;

		public static readonly int _altova_mif_altova_FamilyNameType;
		public static readonly int _altova_mi_altova_FamilyNameType_altova_unnamed =0;
		public static readonly int _altova_mil_altova_FamilyNameType;

		public static readonly int _altova_mif_altova_FamilyNameType2;
		public static readonly int _altova_mil_altova_FamilyNameType2 =  0;

		public static readonly int _altova_mif_altova_CriticalLevelType;
		public static readonly int _altova_mi_altova_CriticalLevelType_altova_unnamed =0;
		public static readonly int _altova_mil_altova_CriticalLevelType;

		public static readonly int _altova_mif_altova_CriticalLevelType2;
		public static readonly int _altova_mil_altova_CriticalLevelType2 =  0;

		public static readonly int _altova_mif_altova_ToleranceType;
		public static readonly int _altova_mi_altova_ToleranceType_altova_unnamed =0;
		public static readonly int _altova_mil_altova_ToleranceType;

		public static readonly int _altova_mif_altova_ToleranceType2;
		public static readonly int _altova_mil_altova_ToleranceType2 =  0;

		/// <summary>
		/// LogMessageType's group is the last of the non-xs groups, matching the last field of the
		/// _ti_ run.
		/// </summary>
		public static readonly int _altova_mif_altova_LogMessageType;
		public static readonly int _altova_mi_altova_LogMessageType_altova_unnamed =0;
		public static readonly int _altova_mil_altova_LogMessageType;


		/// <summary>
		/// The xs groups begin with ENTITIES, the only xs group whose _mif_ end is written = 0.
		/// After it, every xs group without _mi_ fields leaves _mif_ to the default and writes
		/// _mil_ = 0.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_ENTITIES = 0;
		public static readonly int _altova_mil_xs_altova_ENTITIES = 0;

		public static readonly int _altova_mif_xs_altova_ENTITY;
		public static readonly int _altova_mil_xs_altova_ENTITY = 0;

		public static readonly int _altova_mif_xs_altova_ID;
		public static readonly int _altova_mil_xs_altova_ID = 0;

		public static readonly int _altova_mif_xs_altova_IDREF;
		public static readonly int _altova_mil_xs_altova_IDREF = 0;

		public static readonly int _altova_mif_xs_altova_IDREFS;
		public static readonly int _altova_mil_xs_altova_IDREFS = 0;

		public static readonly int _altova_mif_xs_altova_NCName;
		public static readonly int _altova_mil_xs_altova_NCName = 0;

		public static readonly int _altova_mif_xs_altova_NMTOKEN;
		public static readonly int _altova_mil_xs_altova_NMTOKEN = 0;

		public static readonly int _altova_mif_xs_altova_NMTOKENS;
		public static readonly int _altova_mil_xs_altova_NMTOKENS = 0;

		public static readonly int _altova_mif_xs_altova_NOTATION;
		public static readonly int _altova_mil_xs_altova_NOTATION = 0;

		public static readonly int _altova_mif_xs_altova_Name;
		public static readonly int _altova_mil_xs_altova_Name = 0;

		public static readonly int _altova_mif_xs_altova_QName;
		public static readonly int _altova_mil_xs_altova_QName = 0;

		public static readonly int _altova_mif_xs_altova_anySimpleType;
		public static readonly int _altova_mil_xs_altova_anySimpleType = 0;

		/// <summary>
		/// anyType is one of four xs groups with an _mi_ field, the others being dateTimeType,
		/// stringType and booleanType. Each has a single _altova_unnamed field written = 0,
		/// followed by a _mil_ end without an initializer.
		/// </summary>
		public static readonly int _altova_mif_xs_altova_anyType;
		public static readonly int _altova_mi_xs_altova_anyType_altova_unnamed = 0;
		public static readonly int _altova_mil_xs_altova_anyType;

		public static readonly int _altova_mif_xs_altova_anyURI;
		public static readonly int _altova_mil_xs_altova_anyURI = 0;

		public static readonly int _altova_mif_xs_altova_base64Binary;
		public static readonly int _altova_mil_xs_altova_base64Binary = 0;

		public static readonly int _altova_mif_xs_altova_boolean;
		public static readonly int _altova_mil_xs_altova_boolean = 0;

		public static readonly int _altova_mif_xs_altova_byte2;
		public static readonly int _altova_mil_xs_altova_byte2 = 0;

		public static readonly int _altova_mif_xs_altova_date;
		public static readonly int _altova_mil_xs_altova_date = 0;

		public static readonly int _altova_mif_xs_altova_dateTime;
		public static readonly int _altova_mil_xs_altova_dateTime = 0;

		public static readonly int _altova_mif_xs_altova_decimal2;
		public static readonly int _altova_mil_xs_altova_decimal2 = 0;

		public static readonly int _altova_mif_xs_altova_double2;
		public static readonly int _altova_mil_xs_altova_double2 = 0;

		public static readonly int _altova_mif_xs_altova_duration;
		public static readonly int _altova_mil_xs_altova_duration = 0;

		public static readonly int _altova_mif_xs_altova_float2;
		public static readonly int _altova_mil_xs_altova_float2 = 0;

		public static readonly int _altova_mif_xs_altova_gDay;
		public static readonly int _altova_mil_xs_altova_gDay = 0;

		public static readonly int _altova_mif_xs_altova_gMonth;
		public static readonly int _altova_mil_xs_altova_gMonth = 0;

		public static readonly int _altova_mif_xs_altova_gMonthDay;
		public static readonly int _altova_mil_xs_altova_gMonthDay = 0;

		public static readonly int _altova_mif_xs_altova_gYear;
		public static readonly int _altova_mil_xs_altova_gYear = 0;

		public static readonly int _altova_mif_xs_altova_gYearMonth;
		public static readonly int _altova_mil_xs_altova_gYearMonth = 0;

		public static readonly int _altova_mif_xs_altova_hexBinary;
		public static readonly int _altova_mil_xs_altova_hexBinary = 0;

		public static readonly int _altova_mif_xs_altova_int2;
		public static readonly int _altova_mil_xs_altova_int2 = 0;

		public static readonly int _altova_mif_xs_altova_integer;
		public static readonly int _altova_mil_xs_altova_integer = 0;

		public static readonly int _altova_mif_xs_altova_language;
		public static readonly int _altova_mil_xs_altova_language = 0;

		public static readonly int _altova_mif_xs_altova_long2;
		public static readonly int _altova_mil_xs_altova_long2 = 0;

		public static readonly int _altova_mif_xs_altova_negativeInteger;
		public static readonly int _altova_mil_xs_altova_negativeInteger = 0;

		public static readonly int _altova_mif_xs_altova_nonNegativeInteger;
		public static readonly int _altova_mil_xs_altova_nonNegativeInteger = 0;

		public static readonly int _altova_mif_xs_altova_nonPositiveInteger;
		public static readonly int _altova_mil_xs_altova_nonPositiveInteger = 0;

		public static readonly int _altova_mif_xs_altova_normalizedString;
		public static readonly int _altova_mil_xs_altova_normalizedString = 0;

		public static readonly int _altova_mif_xs_altova_positiveInteger;
		public static readonly int _altova_mil_xs_altova_positiveInteger = 0;

		public static readonly int _altova_mif_xs_altova_short2;
		public static readonly int _altova_mil_xs_altova_short2 = 0;

		public static readonly int _altova_mif_xs_altova_string2;
		public static readonly int _altova_mil_xs_altova_string2 = 0;

		public static readonly int _altova_mif_xs_altova_time;
		public static readonly int _altova_mil_xs_altova_time = 0;

		public static readonly int _altova_mif_xs_altova_token;
		public static readonly int _altova_mil_xs_altova_token = 0;

		public static readonly int _altova_mif_xs_altova_unsignedByte;
		public static readonly int _altova_mil_xs_altova_unsignedByte = 0;

		public static readonly int _altova_mif_xs_altova_unsignedInt;
		public static readonly int _altova_mil_xs_altova_unsignedInt = 0;

		public static readonly int _altova_mif_xs_altova_unsignedLong;
		public static readonly int _altova_mil_xs_altova_unsignedLong = 0;

		public static readonly int _altova_mif_xs_altova_unsignedShort;
		public static readonly int _altova_mil_xs_altova_unsignedShort = 0;

		public static readonly int _altova_mif_xs_altova_dateTimeType;
		public static readonly int _altova_mi_xs_altova_dateTimeType_altova_unnamed = 0;
		public static readonly int _altova_mil_xs_altova_dateTimeType;

		public static readonly int _altova_mif_xs_altova_stringType;
		public static readonly int _altova_mi_xs_altova_stringType_altova_unnamed = 0;
		public static readonly int _altova_mil_xs_altova_stringType;

		public static readonly int _altova_mif_xs_altova_booleanType;
		public static readonly int _altova_mi_xs_altova_booleanType_altova_unnamed = 0;
		/// <summary>
		/// _altova_mil_xs_altova_booleanType is the last int field in the class and, like all the
		/// others, reads 0.
		/// </summary>
		public static readonly int _altova_mil_xs_altova_booleanType;


		/// <summary>
		/// binder is the only reference field with an explicit null initializer. It is static but
		/// not readonly, so any code that can see this public class may replace it at any time, and
		/// reads return null until something assigns an InfoBinderInterface.
		/// </summary>
		public static Altova.TypeInfo.InfoBinderInterface binder = null;
		/// <summary>
		/// namespaces, like types and members, has no initializer and so starts as null. Indexing
		/// it or reading its Length before an array is assigned throws NullReferenceException.
		/// </summary>
		public static Altova.TypeInfo.NamespaceInfo[] namespaces;
		
		/// <summary>
		/// types has element type Altova.TypeInfo.TypeInfo. Only the int fields are readonly, so
		/// any code may replace both this array reference and, once an array exists, each of its
		/// slots.
		/// </summary>
		public static Altova.TypeInfo.TypeInfo[] types;
		
		/// <summary>
		/// members holds Altova.TypeInfo.MemberInfo entries and starts as null. Because it is a
		/// single static field, assigning a new array is seen at once by every reader of the class.
		/// </summary>
		public static  Altova.TypeInfo.MemberInfo[] members;
	}
}
