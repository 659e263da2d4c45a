/*
 * Describes one XML schema as three flat tables, joined by int indices and exposed through an
 * Altova.TypeInfo binder: namespaces, types and members. The static constructor runs in four
 * steps. First it fixes every index in readonly fields. Then it builds two namespace entries, each
 * owning a contiguous slice of the 88-entry type table. Next come the type entries, each naming
 * its namespace, its base type and a contiguous slice of the 15-entry member table. Last come the
 * member entries, each naming the type that owns it and its value type. The field values, the
 * array positions and the order of the member entries must agree.
 */
using System;
using Altova.Xml;

namespace XmlV2Class
{
	namespace Payment_Term
	{
		/// <summary>
		/// Holds the schema tables as public static state shared by every caller. The runtime fills
		/// it once, through the static constructor, the first time a static member is touched,
		/// including through the nested binder. Callers reach the tables either directly through
		/// namespaces, types and members, or through binder. They index them with the int fields
		/// declared below, so a slot number read from one of those fields is only meaningful
		/// against these same arrays.
		/// </summary>
		public class Payment_Term_TypeInfo
		{
			
			/// <summary>
			/// _altova_ni holds 0 and _altova_ni_xs holds 1, which are positions in the namespaces
			/// array. Each type entry passes one of them. t[0] to t[41] pass the first, whose URI
			/// is empty, and t[42] to t[87] pass the second, which is the XML Schema namespace.
			/// </summary>
			public static readonly int _altova_ni, _altova_ni_xs;
			/// <summary>
			/// Positions in the types array for the empty-URI schema types. Each _altova_ti_altova_
			/// field equals the slot the static constructor fills for that type, for example
			/// ChargeType 0, Payment_Term 22 and LogMessageType 41. _altova_tif and _altova_til
			/// bracket the block as 0 and 42, where the end is one past the last slot. Being
			/// readonly, none of these can change after the static constructor finishes.
			/// </summary>
			public static readonly int _altova_tif, _altova_ti_altova_ChargeType, _altova_ti_altova_CompanyKind, _altova_ti_altova_CostType, _altova_ti_altova_Description, _altova_ti_altova_EventType, _altova_ti_altova_Incoterm, _altova_ti_altova_InvoiceAuthorizationStatus, _altova_ti_altova_InvoiceStatus, _altova_ti_altova_InvoiceType, _altova_ti_altova_ItemType, _altova_ti_altova_Log, _altova_ti_altova_LogMessage, _altova_ti_altova_MeasureType, _altova_ti_altova_MethodOfValuation, _altova_ti_altova_MinimumType, _altova_ti_altova_NotificationType, _altova_ti_altova_OperationType, _altova_ti_altova_OrderClassification, _altova_ti_altova_OrderType, _altova_ti_altova_OwnType, _altova_ti_altova_PackageUseType, _altova_ti_altova_PaymentType, _altova_ti_altova_Payment_Term, _altova_ti_altova_ReceptionCondition, _altova_ti_altova_RelationType, _altova_ti_altova_ReleaseOrderType, _altova_ti_altova_Result, _altova_ti_altova_RouteType, _altova_ti_altova_ServiceClassification, _altova_ti_altova_ServiceType, _altova_ti_altova_TransportServiceType, _altova_ti_altova_TransportType, _altova_ti_altova_TypeEntity, _altova_ti_altova_TypeOfMaterial, _altova_ti_altova_UpdateType, _altova_ti_altova_UsageType, _altova_ti_altova_VendorType, _altova_ti_altova_Payment_Term2, _altova_ti_altova_Payment_TermsType, _altova_ti_altova_LogTextType, _altova_ti_altova_LogTextType2, _altova_ti_altova_LogMessageType, _altova_til;
			/// <summary>
			/// Same scheme for the XML Schema built-in types. _altova_tif_xs starts where the
			/// previous block ends (42), and each _altova_ti_xs_altova_ field is the slot of one
			/// built-in. _altova_til_xs is 88, which is also the length of the types array. Both
			/// blocks use these fields as base-type references; every enumeration type in the first
			/// block names _altova_ti_xs_altova_string2, which is 81.
			/// </summary>
			public static readonly int _altova_tif_xs, _altova_ti_xs_altova_ENTITIES, _altova_ti_xs_altova_ENTITY, _altova_ti_xs_altova_ID, _altova_ti_xs_altova_IDREF, _altova_ti_xs_altova_IDREFS, _altova_ti_xs_altova_NCName, _altova_ti_xs_altova_NMTOKEN, _altova_ti_xs_altova_NMTOKENS, _altova_ti_xs_altova_NOTATION, _altova_ti_xs_altova_Name, _altova_ti_xs_altova_QName, _altova_ti_xs_altova_anySimpleType, _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anyURI, _altova_ti_xs_altova_base64Binary, _altova_ti_xs_altova_boolean, _altova_ti_xs_altova_byte2, _altova_ti_xs_altova_date, _altova_ti_xs_altova_dateTime, _altova_ti_xs_altova_decimal2, _altova_ti_xs_altova_double2, _altova_ti_xs_altova_duration, _altova_ti_xs_altova_float2, _altova_ti_xs_altova_gDay, _altova_ti_xs_altova_gMonth, _altova_ti_xs_altova_gMonthDay, _altova_ti_xs_altova_gYear, _altova_ti_xs_altova_gYearMonth, _altova_ti_xs_altova_hexBinary, _altova_ti_xs_altova_int2, _altova_ti_xs_altova_integer, _altova_ti_xs_altova_language, _altova_ti_xs_altova_long2, _altova_ti_xs_altova_negativeInteger, _altova_ti_xs_altova_nonNegativeInteger, _altova_ti_xs_altova_nonPositiveInteger, _altova_ti_xs_altova_normalizedString, _altova_ti_xs_altova_positiveInteger, _altova_ti_xs_altova_short2, _altova_ti_xs_altova_string2, _altova_ti_xs_altova_time, _altova_ti_xs_altova_token, _altova_ti_xs_altova_unsignedByte, _altova_ti_xs_altova_unsignedInt, _altova_ti_xs_altova_unsignedLong, _altova_ti_xs_altova_unsignedShort, _altova_til_xs;
			/// <summary>
			/// Member ranges for the empty-URI types. For each type, the _altova_mif_ field is its
			/// first index into the members array and the _altova_mil_ field is one past its last,
			/// so a type without members has two equal values. The _altova_mi_ fields in between
			/// name single member slots. Ranges are laid end to end: Description covers 0 up to 2,
			/// and Log then starts at 2.
			/// </summary>
			public static readonly int _altova_mif_altova_ChargeType, _altova_mil_altova_ChargeType, _altova_mif_altova_CompanyKind, _altova_mil_altova_CompanyKind, _altova_mif_altova_CostType, _altova_mil_altova_CostType, _altova_mif_altova_Description, _altova_mi_altova_Description_altova_DisplayDescription, _altova_mi_altova_Description_altova_Culture, _altova_mil_altova_Description, _altova_mif_altova_EventType, _altova_mil_altova_EventType, _altova_mif_altova_Incoterm, _altova_mil_altova_Incoterm, _altova_mif_altova_InvoiceAuthorizationStatus, _altova_mil_altova_InvoiceAuthorizationStatus, _altova_mif_altova_InvoiceStatus, _altova_mil_altova_InvoiceStatus, _altova_mif_altova_InvoiceType, _altova_mil_altova_InvoiceType, _altova_mif_altova_ItemType, _altova_mil_altova_ItemType, _altova_mif_altova_Log, _altova_mi_altova_Log_altova_LogText, _altova_mil_altova_Log, _altova_mif_altova_LogMessage, _altova_mil_altova_LogMessage, _altova_mif_altova_MeasureType, _altova_mil_altova_MeasureType, _altova_mif_altova_MethodOfValuation, _altova_mil_altova_MethodOfValuation, _altova_mif_altova_MinimumType, _altova_mil_altova_MinimumType, _altova_mif_altova_NotificationType, _altova_mil_altova_NotificationType, _altova_mif_altova_OperationType, _altova_mil_altova_OperationType, _altova_mif_altova_OrderClassification, _altova_mil_altova_OrderClassification, _altova_mif_altova_OrderType, _altova_mil_altova_OrderType, _altova_mif_altova_OwnType, _altova_mil_altova_OwnType, _altova_mif_altova_PackageUseType, _altova_mil_altova_PackageUseType, _altova_mif_altova_PaymentType, _altova_mil_altova_PaymentType, _altova_mif_altova_Payment_Term, _altova_mi_altova_Payment_Term_altova_Name, _altova_mi_altova_Payment_Term_altova_Days, _altova_mi_altova_Payment_Term_altova_Active, _altova_mi_altova_Payment_Term_altova_Description2, _altova_mil_altova_Payment_Term, _altova_mif_altova_ReceptionCondition, _altova_mil_altova_ReceptionCondition, _altova_mif_altova_RelationType, _altova_mil_altova_RelationType, _altova_mif_altova_ReleaseOrderType, _altova_mil_altova_ReleaseOrderType, _altova_mif_altova_Result, _altova_mi_altova_Result_altova_Message, _altova_mil_altova_Result, _altova_mif_altova_RouteType, _altova_mil_altova_RouteType, _altova_mif_altova_ServiceClassification, _altova_mil_altova_ServiceClassification, _altova_mif_altova_ServiceType, _altova_mil_altova_ServiceType, _altova_mif_altova_TransportServiceType, _altova_mil_altova_TransportServiceType, _altova_mif_altova_TransportType, _altova_mil_altova_TransportType, _altova_mif_altova_TypeEntity, _altova_mil_altova_TypeEntity, _altova_mif_altova_TypeOfMaterial, _altova_mil_altova_TypeOfMaterial, _altova_mif_altova_UpdateType, _altova_mil_altova_UpdateType, _altova_mif_altova_UsageType, _altova_mil_altova_UsageType, _altova_mif_altova_VendorType, _altova_mil_altova_VendorType, _altova_mif_altova_Payment_Term2, _altova_mi_altova_Payment_Term2_altova_Payment_Terms, _altova_mi_altova_Payment_Term2_altova_Result2, _altova_mil_altova_Payment_Term2, _altova_mif_altova_Payment_TermsType, _altova_mi_altova_Payment_TermsType_altova_Payment_Term3, _altova_mi_altova_Payment_TermsType_altova_Log2, _altova_mil_altova_Payment_TermsType, _altova_mif_altova_LogTextType, _altova_mi_altova_LogTextType_altova_unnamed, _altova_mil_altova_LogTextType, _altova_mif_altova_LogTextType2, _altova_mil_altova_LogTextType2, _altova_mif_altova_LogMessageType, _altova_mi_altova_LogMessageType_altova_unnamed, _altova_mil_altova_LogMessageType;
			/// <summary>
			/// Member ranges for the XML Schema built-ins, using the same first and one-past-last
			/// convention. Only anyType gets a non-empty range, 14 up to 15, which holds the single
			/// entry at slot 14. The built-ins before it have both ends at 14, and those after it
			/// have both ends at 15.
			/// </summary>
			public static readonly int _altova_mif_xs_altova_ENTITIES, _altova_mil_xs_altova_ENTITIES, _altova_mif_xs_altova_ENTITY, _altova_mil_xs_altova_ENTITY, _altova_mif_xs_altova_ID, _altova_mil_xs_altova_ID, _altova_mif_xs_altova_IDREF, _altova_mil_xs_altova_IDREF, _altova_mif_xs_altova_IDREFS, _altova_mil_xs_altova_IDREFS, _altova_mif_xs_altova_NCName, _altova_mil_xs_altova_NCName, _altova_mif_xs_altova_NMTOKEN, _altova_mil_xs_altova_NMTOKEN, _altova_mif_xs_altova_NMTOKENS, _altova_mil_xs_altova_NMTOKENS, _altova_mif_xs_altova_NOTATION, _altova_mil_xs_altova_NOTATION, _altova_mif_xs_altova_Name, _altova_mil_xs_altova_Name, _altova_mif_xs_altova_QName, _altova_mil_xs_altova_QName, _altova_mif_xs_altova_anySimpleType, _altova_mil_xs_altova_anySimpleType, _altova_mif_xs_altova_anyType, _altova_mi_xs_altova_anyType_altova_unnamed, _altova_mil_xs_altova_anyType, _altova_mif_xs_altova_anyURI, _altova_mil_xs_altova_anyURI, _altova_mif_xs_altova_base64Binary, _altova_mil_xs_altova_base64Binary, _altova_mif_xs_altova_boolean, _altova_mil_xs_altova_boolean, _altova_mif_xs_altova_byte2, _altova_mil_xs_altova_byte2, _altova_mif_xs_altova_date, _altova_mil_xs_altova_date, _altova_mif_xs_altova_dateTime, _altova_mil_xs_altova_dateTime, _altova_mif_xs_altova_decimal2, _altova_mil_xs_altova_decimal2, _altova_mif_xs_altova_double2, _altova_mil_xs_altova_double2, _altova_mif_xs_altova_duration, _altova_mil_xs_altova_duration, _altova_mif_xs_altova_float2, _altova_mil_xs_altova_float2, _altova_mif_xs_altova_gDay, _altova_mil_xs_altova_gDay, _altova_mif_xs_altova_gMonth, _altova_mil_xs_altova_gMonth, _altova_mif_xs_altova_gMonthDay, _altova_mil_xs_altova_gMonthDay, _altova_mif_xs_altova_gYear, _altova_mil_xs_altova_gYear, _altova_mif_xs_altova_gYearMonth, _altova_mil_xs_altova_gYearMonth, _altova_mif_xs_altova_hexBinary, _altova_mil_xs_altova_hexBinary, _altova_mif_xs_altova_int2, _altova_mil_xs_altova_int2, _altova_mif_xs_altova_integer, _altova_mil_xs_altova_integer, _altova_mif_xs_altova_language, _altova_mil_xs_altova_language, _altova_mif_xs_altova_long2, _altova_mil_xs_altova_long2, _altova_mif_xs_altova_negativeInteger, _altova_mil_xs_altova_negativeInteger, _altova_mif_xs_altova_nonNegativeInteger, _altova_mil_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_nonPositiveInteger, _altova_mil_xs_altova_nonPositiveInteger, _altova_mif_xs_altova_normalizedString, _altova_mil_xs_altova_normalizedString, _altova_mif_xs_altova_positiveInteger, _altova_mil_xs_altova_positiveInteger, _altova_mif_xs_altova_short2, _altova_mil_xs_altova_short2, _altova_mif_xs_altova_string2, _altova_mil_xs_altova_string2, _altova_mif_xs_altova_time, _altova_mil_xs_altova_time, _altova_mif_xs_altova_token, _altova_mil_xs_altova_token, _altova_mif_xs_altova_unsignedByte, _altova_mil_xs_altova_unsignedByte, _altova_mif_xs_altova_unsignedInt, _altova_mil_xs_altova_unsignedInt, _altova_mif_xs_altova_unsignedLong, _altova_mil_xs_altova_unsignedLong, _altova_mif_xs_altova_unsignedShort, _altova_mil_xs_altova_unsignedShort;
			
			/// <summary>
			/// Adapter that hands the enclosing class's static tables to the Altova.TypeInfo
			/// library through InfoBinderInterface. It stores no state of its own: each getter
			/// reads the outer class's static field. Every instance therefore sees the same data,
			/// and the first read runs the enclosing class's static constructor if it has not run
			/// yet.
			/// </summary>
			public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
			{
				/// <summary>
				/// Returns the namespaces field itself, not a copy. Arrays are reference types, so
				/// all callers share one array, and a write into one of its slots is seen by every
				/// other user.
				/// </summary>
				public Altova.TypeInfo.NamespaceInfo[] Namespaces
				{
					get
					{
						return namespaces;
					}
				}
				
				/// <summary>
				/// Returns the shared types array, indexed by the _altova_ti_ fields. Lookups
				/// through this binder land on the right entry only while each slot's position
				/// matches the field that names that type.
				/// </summary>
				public Altova.TypeInfo.TypeInfo[] Types
				{
					get
					{
						return types;
					}
				}
				
				/// <summary>
				/// Returns the shared members array. A type's members are the slots from its
				/// _altova_mif_ value up to, but not including, its _altova_mil_ value. For
				/// example, the Payment_Term type at index 22 owns slots 3, 4, 5 and 6.
				/// </summary>
				public Altova.TypeInfo.MemberInfo[] Members
				{
					get
					{
						return members;
					}
				}
			} 
			
			/// <summary>
			/// The one binder instance passed as the first argument to every NamespaceInfo,
			/// TypeInfo and MemberInfo built below. As a static field initializer it runs before
			/// the static constructor body, so it is already non-null when those constructors
			/// receive it. Assigning it after the table-building code instead would hand them null.
			/// </summary>
			public static Altova.TypeInfo.InfoBinderInterface binder = new InfoBinder();


			/// <summary>
			/// Two entries, one per namespace, each carrying the start and the one-past-end of its
			/// slice of the types array. It is assigned in the static constructor before types and
			/// members.
			/// </summary>
			public static Altova.TypeInfo.NamespaceInfo[] namespaces;
			/// <summary>
			/// 88 entries: slots 0 to 41 for the empty-URI schema types and 42 to 87 for the XML
			/// Schema built-ins. Each slot's position is fixed by the matching _altova_ti_ field.
			/// </summary>
			public static Altova.TypeInfo.TypeInfo[] types;
			/// <summary>
			/// 15 entries, grouped by owning type in the order given by the _altova_mif_ and
			/// _altova_mil_ ranges. It is the last table assigned, so it stays null until the final
			/// statement of the static constructor.
			/// </summary>
			public static Altova.TypeInfo.MemberInfo[] members;

			/// <summary>
			/// Runs once before first use and fills everything in a fixed order: namespace indices,
			/// type indices, member ranges, then the namespace, type and member tables. The order
			/// matters because each table constructor reads the index fields by value. A field read
			/// before its assignment still holds the default 0, so it would silently point at slot
			/// 0 instead of the intended entry.
			/// </summary>
			static Payment_Term_TypeInfo()
			{
		
				// Must match the order of the namespaces array built further down, where the
				// empty-URI entry comes first and the XML Schema entry second.
				_altova_ni = 0;
				_altova_ni_xs = 1;
			
				// Slot 0 is the first slot of the empty-URI namespace. The same value is later
				// passed to that namespace's entry as the start of its type range.
				_altova_tif = 0;
				// ChargeType takes its index from the block start. From CompanyKind on, the
				// indices are literals 1 to 41, so moving the block would also mean renumbering
				// every one of them.
				_altova_ti_altova_ChargeType = _altova_tif;
				_altova_ti_altova_CompanyKind = 1;
				_altova_ti_altova_CostType = 2;
				// Description is the first type here that later owns members; its slot 3 is the
				// owner index written into member entries 0 and 1.
				_altova_ti_altova_Description = 3;
				_altova_ti_altova_EventType = 4;
				_altova_ti_altova_Incoterm = 5;
				_altova_ti_altova_InvoiceAuthorizationStatus = 6;
				_altova_ti_altova_InvoiceStatus = 7;
				_altova_ti_altova_InvoiceType = 8;
				_altova_ti_altova_ItemType = 9;
				// Slot 10 is Log, the owner of member slot 2 and the value type of member slot 11.
				_altova_ti_altova_Log = 10;
				_altova_ti_altova_LogMessage = 11;
				_altova_ti_altova_MeasureType = 12;
				_altova_ti_altova_MethodOfValuation = 13;
				_altova_ti_altova_MinimumType = 14;
				_altova_ti_altova_NotificationType = 15;
				_altova_ti_altova_OperationType = 16;
				_altova_ti_altova_OrderClassification = 17;
				_altova_ti_altova_OrderType = 18;
				_altova_ti_altova_OwnType = 19;
				_altova_ti_altova_PackageUseType = 20;
				_altova_ti_altova_PaymentType = 21;
				// Index 22 is the Payment_Term type whose members Name, Days and Active are
				// flagged as attributes, plus the unflagged member Description. It is distinct
				// from _altova_ti_altova_Payment_Term2 at 37, whose type entry also carries the
				// name Payment_Term.
				_altova_ti_altova_Payment_Term = 22;
				_altova_ti_altova_ReceptionCondition = 23;
				_altova_ti_altova_RelationType = 24;
				_altova_ti_altova_ReleaseOrderType = 25;
				// Slot 26 is Result, the owner of member slot 7 and the value type of member slot
				// 9.
				_altova_ti_altova_Result = 26;
				_altova_ti_altova_RouteType = 27;
				_altova_ti_altova_ServiceClassification = 28;
				_altova_ti_altova_ServiceType = 29;
				_altova_ti_altova_TransportServiceType = 30;
				_altova_ti_altova_TransportType = 31;
				_altova_ti_altova_TypeEntity = 32;
				_altova_ti_altova_TypeOfMaterial = 33;
				_altova_ti_altova_UpdateType = 34;
				_altova_ti_altova_UsageType = 35;
				_altova_ti_altova_VendorType = 36;
				// Indices 37 to 41 follow the named schema types. Index 37 is the one whose
				// members are Payment_Terms and Result, while the entries at 38 to 41 pass an
				// empty name to their TypeInfo.
				_altova_ti_altova_Payment_Term2 = 37;
				_altova_ti_altova_Payment_TermsType = 38;
				_altova_ti_altova_LogTextType = 39;
				_altova_ti_altova_LogTextType2 = 40;
				_altova_ti_altova_LogMessageType = 41;
				// 42 is one past the last empty-URI slot (41). It ends that namespace's range and
				// is reused as the start of the XML Schema block, so the ranges 0 up to 42 and 42
				// up to 88 meet with no gap or overlap.
				_altova_til = 42;
			
				// Starting the XML Schema block from _altova_til ties the two blocks together.
				// ENTITIES takes 42 through this chain, and the remaining built-ins continue with
				// the literals 43 to 87.
				_altova_tif_xs = _altova_til;
				_altova_ti_xs_altova_ENTITIES = _altova_tif_xs;
				_altova_ti_xs_altova_ENTITY = 43;
				_altova_ti_xs_altova_ID = 44;
				_altova_ti_xs_altova_IDREF = 45;
				_altova_ti_xs_altova_IDREFS = 46;
				_altova_ti_xs_altova_NCName = 47;
				_altova_ti_xs_altova_NMTOKEN = 48;
				_altova_ti_xs_altova_NMTOKENS = 49;
				_altova_ti_xs_altova_NOTATION = 50;
				_altova_ti_xs_altova_Name = 51;
				_altova_ti_xs_altova_QName = 52;
				_altova_ti_xs_altova_anySimpleType = 53;
				// Slot 54, anyType, is the base named by the complex types and the only built-in
				// that owns a member.
				_altova_ti_xs_altova_anyType = 54;
				_altova_ti_xs_altova_anyURI = 55;
				_altova_ti_xs_altova_base64Binary = 56;
				_altova_ti_xs_altova_boolean = 57;
				_altova_ti_xs_altova_byte2 = 58;
				_altova_ti_xs_altova_date = 59;
				_altova_ti_xs_altova_dateTime = 60;
				_altova_ti_xs_altova_decimal2 = 61;
				_altova_ti_xs_altova_double2 = 62;
				_altova_ti_xs_altova_duration = 63;
				_altova_ti_xs_altova_float2 = 64;
				_altova_ti_xs_altova_gDay = 65;
				_altova_ti_xs_altova_gMonth = 66;
				_altova_ti_xs_altova_gMonthDay = 67;
				_altova_ti_xs_altova_gYear = 68;
				_altova_ti_xs_altova_gYearMonth = 69;
				_altova_ti_xs_altova_hexBinary = 70;
				_altova_ti_xs_altova_int2 = 71;
				_altova_ti_xs_altova_integer = 72;
				_altova_ti_xs_altova_language = 73;
				_altova_ti_xs_altova_long2 = 74;
				_altova_ti_xs_altova_negativeInteger = 75;
				_altova_ti_xs_altova_nonNegativeInteger = 76;
				_altova_ti_xs_altova_nonPositiveInteger = 77;
				_altova_ti_xs_altova_normalizedString = 78;
				_altova_ti_xs_altova_positiveInteger = 79;
				_altova_ti_xs_altova_short2 = 80;
				// Slot 81, string, is the base named by every enumeration type in the first block
				// and by index 40.
				_altova_ti_xs_altova_string2 = 81;
				_altova_ti_xs_altova_time = 82;
				_altova_ti_xs_altova_token = 83;
				_altova_ti_xs_altova_unsignedByte = 84;
				_altova_ti_xs_altova_unsignedInt = 85;
				_altova_ti_xs_altova_unsignedLong = 86;
				_altova_ti_xs_altova_unsignedShort = 87;
				// 88 is one past unsignedShort at 87. It closes the XML Schema range and equals
				// the length used when the types array is allocated, so an added type needs both
				// this value and that length raised.
				_altova_til_xs = 88;
			
				// Member ranges are assigned as a running cursor. Each type's start is the
				// previous type's end, and its end is copied from its start unless the type owns
				// members. Only member-owning types break the chain, with the literals 1 to 15.
				// Those literals are exactly the positions in the members array, so adding,
				// removing or reordering a member entry means updating every literal after it.
				_altova_mif_altova_ChargeType = 0;
				// ChargeType owns no members, so its end equals its start and its range, 0 up to
				// 0, is empty. The same two-line pattern repeats for each enumeration type and
				// built-in without members.
				_altova_mil_altova_ChargeType = _altova_mif_altova_ChargeType;
				_altova_mif_altova_CompanyKind = _altova_mil_altova_ChargeType;
				_altova_mil_altova_CompanyKind = _altova_mif_altova_CompanyKind;
				_altova_mif_altova_CostType = _altova_mil_altova_CompanyKind;
				_altova_mil_altova_CostType = _altova_mif_altova_CostType;
				_altova_mif_altova_Description = _altova_mil_altova_CostType;
				// Description owns slots 0 and 1. DisplayDescription reuses the start 0, Culture
				// is 1, and the end 2 is where Log's range begins after the empty ranges of
				// EventType through ItemType.
				_altova_mi_altova_Description_altova_DisplayDescription = _altova_mif_altova_Description;
				_altova_mi_altova_Description_altova_Culture = 1;
				_altova_mil_altova_Description = 2;
				_altova_mif_altova_EventType = _altova_mil_altova_Description;
				_altova_mil_altova_EventType = _altova_mif_altova_EventType;
				_altova_mif_altova_Incoterm = _altova_mil_altova_EventType;
				_altova_mil_altova_Incoterm = _altova_mif_altova_Incoterm;
				_altova_mif_altova_InvoiceAuthorizationStatus = _altova_mil_altova_Incoterm;
				_altova_mil_altova_InvoiceAuthorizationStatus = _altova_mif_altova_InvoiceAuthorizationStatus;
				_altova_mif_altova_InvoiceStatus = _altova_mil_altova_InvoiceAuthorizationStatus;
				_altova_mil_altova_InvoiceStatus = _altova_mif_altova_InvoiceStatus;
				_altova_mif_altova_InvoiceType = _altova_mil_altova_InvoiceStatus;
				_altova_mil_altova_InvoiceType = _altova_mif_altova_InvoiceType;
				_altova_mif_altova_ItemType = _altova_mil_altova_InvoiceType;
				_altova_mil_altova_ItemType = _altova_mif_altova_ItemType;
				_altova_mif_altova_Log = _altova_mil_altova_ItemType;
				// Log's single member, LogText, takes slot 2, carried over from ItemType's end.
				// The literal 3 closes the range, so LogMessage through PaymentType all sit at 3
				// with empty ranges.
				_altova_mi_altova_Log_altova_LogText = _altova_mif_altova_Log;
				_altova_mil_altova_Log = 3;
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
				_altova_mif_altova_OwnType = _altova_mil_altova_OrderType;
				_altova_mil_altova_OwnType = _altova_mif_altova_OwnType;
				_altova_mif_altova_PackageUseType = _altova_mil_altova_OwnType;
				_altova_mil_altova_PackageUseType = _altova_mif_altova_PackageUseType;
				_altova_mif_altova_PaymentType = _altova_mil_altova_PackageUseType;
				_altova_mil_altova_PaymentType = _altova_mif_altova_PaymentType;
				_altova_mif_altova_Payment_Term = _altova_mil_altova_PaymentType;
				// Payment_Term's start inherits 3 from the empty ranges before it. Name is
				// therefore slot 3, and Days, Active and Description2 are the literals 4, 5 and 6.
				// The end, 7, is one past the fourth member, and the four slots match member
				// entries 3 to 6, whose owner index is 22.
				_altova_mi_altova_Payment_Term_altova_Name = _altova_mif_altova_Payment_Term;
				_altova_mi_altova_Payment_Term_altova_Days = 4;
				_altova_mi_altova_Payment_Term_altova_Active = 5;
				_altova_mi_altova_Payment_Term_altova_Description2 = 6;
				_altova_mil_altova_Payment_Term = 7;
				_altova_mif_altova_ReceptionCondition = _altova_mil_altova_Payment_Term;
				_altova_mil_altova_ReceptionCondition = _altova_mif_altova_ReceptionCondition;
				_altova_mif_altova_RelationType = _altova_mil_altova_ReceptionCondition;
				_altova_mil_altova_RelationType = _altova_mif_altova_RelationType;
				_altova_mif_altova_ReleaseOrderType = _altova_mil_altova_RelationType;
				_altova_mil_altova_ReleaseOrderType = _altova_mif_altova_ReleaseOrderType;
				_altova_mif_altova_Result = _altova_mil_altova_ReleaseOrderType;
				// Result owns only Message, at slot 7; the literal 8 ends its range, and RouteType
				// through VendorType then carry 8 forward with empty ranges.
				_altova_mi_altova_Result_altova_Message = _altova_mif_altova_Result;
				_altova_mil_altova_Result = 8;
				_altova_mif_altova_RouteType = _altova_mil_altova_Result;
				_altova_mil_altova_RouteType = _altova_mif_altova_RouteType;
				_altova_mif_altova_ServiceClassification = _altova_mil_altova_RouteType;
				_altova_mil_altova_ServiceClassification = _altova_mif_altova_ServiceClassification;
				_altova_mif_altova_ServiceType = _altova_mil_altova_ServiceClassification;
				_altova_mil_altova_ServiceType = _altova_mif_altova_ServiceType;
				_altova_mif_altova_TransportServiceType = _altova_mil_altova_ServiceType;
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
				_altova_mif_altova_Payment_Term2 = _altova_mil_altova_VendorType;
				// Payment_Term2 starts at 8 after those empty ranges. Payment_Terms is 8, Result2
				// is 9, and the range ends at 10.
				_altova_mi_altova_Payment_Term2_altova_Payment_Terms = _altova_mif_altova_Payment_Term2;
				_altova_mi_altova_Payment_Term2_altova_Result2 = 9;
				_altova_mil_altova_Payment_Term2 = 10;
				_altova_mif_altova_Payment_TermsType = _altova_mil_altova_Payment_Term2;
				// Payment_TermsType owns Payment_Term3 at 10 and Log2 at 11, and its range ends at
				// 12.
				_altova_mi_altova_Payment_TermsType_altova_Payment_Term3 = _altova_mif_altova_Payment_TermsType;
				_altova_mi_altova_Payment_TermsType_altova_Log2 = 11;
				_altova_mil_altova_Payment_TermsType = 12;
				_altova_mif_altova_LogTextType = _altova_mil_altova_Payment_TermsType;
				// LogTextType owns one unnamed member at 12, ending at 13. LogTextType2 then gets
				// an empty range at 13. LogMessageType's unnamed member takes 13 and closes at 14,
				// which is where the XML Schema block starts.
				_altova_mi_altova_LogTextType_altova_unnamed = _altova_mif_altova_LogTextType;
				_altova_mil_altova_LogTextType = 13;
				_altova_mif_altova_LogTextType2 = _altova_mil_altova_LogTextType;
				_altova_mil_altova_LogTextType2 = _altova_mif_altova_LogTextType2;
				_altova_mif_altova_LogMessageType = _altova_mil_altova_LogTextType2;
				_altova_mi_altova_LogMessageType_altova_unnamed = _altova_mif_altova_LogMessageType;
				_altova_mil_altova_LogMessageType = 14;
				
				// The XML Schema chain starts from 14, the end of LogMessageType's range, and
				// carries it through the empty ranges of ENTITIES up to anySimpleType.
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
				_altova_mif_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType;
				// anyType is the only built-in with a member. Its unnamed member takes slot 14,
				// and the literal 15 ends the range, matching the fifteenth and last entry of the
				// members array.
				_altova_mi_xs_altova_anyType_altova_unnamed = _altova_mif_xs_altova_anyType;
				_altova_mil_xs_altova_anyType = 15;
				// From anyURI on, each remaining built-in copies 15 forward, so all their ranges
				// are empty and none of them indexes the members array.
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
				// The last assignment leaves unsignedShort with start and end both 15, equal to
				// the length of the members array.
				_altova_mil_xs_altova_unsignedShort = _altova_mif_xs_altova_unsignedShort;

				// Each namespace entry passes the binder, a URI, a second string and its type
				// range. The first has both strings empty and covers slots 0 up to 42. The second
				// is the XML Schema namespace, carries xs, and covers 42 up to 88. The two entries
				// must stay in this order because type entries name their namespace by position.
				namespaces = new Altova.TypeInfo.NamespaceInfo[] {
					new Altova.TypeInfo.NamespaceInfo(binder, "", "", _altova_tif, _altova_til),  
					new Altova.TypeInfo.NamespaceInfo(binder, "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs)
				};
				// Allocates 88 slots, the value of _altova_til_xs, and points both types and the
				// local t at the same array, so entries written through t are visible through
				// types at once. Each TypeInfo passes binder, a namespace position, a local name,
				// a base index, a member range, facets and a whitespace mode. 82 of the 88 entries
				// also pass a value formatter.
				Altova.TypeInfo.TypeInfo[] t = types = new Altova.TypeInfo.TypeInfo[88];
				// ChargeType is a string enumeration: base 81, an empty member range, a preserve
				// whitespace facet and 20 enumeration facets. Each facet passes a check or null,
				// the facet name, its text and an integer; for enumerations the integer is 0.
				// Under preserve, XML Schema keeps surrounding spaces, so a value with a leading
				// space does not equal AIR.
				t[0] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* ChargeType */ "ChargeType", _altova_ti_xs_altova_string2, _altova_mif_altova_ChargeType, _altova_mil_altova_ChargeType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AIR", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BLK", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BBK", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LSE", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ULD", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LQD", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MAI", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OBC", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UNA", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTH", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHA", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FTL", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LTL", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FER", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CON", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COM", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FCL", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LCL", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLR", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FCR", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Same layout as ChargeType with four allowed values; the entry passes the empty
				// CompanyKind range because the type owns no members.
				t[1] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* CompanyKind */ "CompanyKind", _altova_ti_xs_altova_string2, _altova_mif_altova_CompanyKind, _altova_mil_altova_CompanyKind, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PRODUCER", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SERVICES", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRADER_PRODUCER", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Two allowed values, PER and FLAT, over the same string base and preserve facet.
				t[2] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* CostType */ "CostType", _altova_ti_xs_altova_string2, _altova_mif_altova_CostType, _altova_mil_altova_CostType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PER", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FLAT", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Description is a complex type: base anyType (54), null facets, Unknown
				// whitespace and no formatter argument. Its member range, 0 up to 2, gives it
				// DisplayDescription and Culture, both flagged as attributes with the counts 1 and
				// 1.
				t[3] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* Description */ "Description", _altova_ti_xs_altova_anyType, _altova_mif_altova_Description, _altova_mil_altova_Description, null, Altova.TypeInfo.WhitespaceType.Unknown);
				// Three allowed values over string, each with its own enumeration facet.
				t[4] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* EventType */ "EventType", _altova_ti_xs_altova_string2, _altova_mif_altova_EventType, _altova_mil_altova_EventType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAILY", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEEKLY", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MONTHLY", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// 19 allowed values, one of which, N_A, contains an underscore. Under XML Schema
				// enumeration rules a value is accepted only if it equals one of the listed
				// strings.
				t[5] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* Incoterm */ "Incoterm", _altova_ti_xs_altova_string2, _altova_mif_altova_Incoterm, _altova_mil_altova_Incoterm, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CFR", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CIF", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CIP", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COL", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CPT", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAF", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAP", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DAT", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DDP", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DDU", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DEQ", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DES", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXW", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FAS", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FCA", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FOB", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "N_A", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PPA", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PPD", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Three allowed values, with the whitespace facet listed first as in every
				// enumeration type here.
				t[6] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* InvoiceAuthorizationStatus */ "InvoiceAuthorizationStatus", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceAuthorizationStatus, _altova_mil_altova_InvoiceAuthorizationStatus, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AUTHORIZED", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REJECTED", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PENDING", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Three allowed values. CLOSED also appears in OrderType at 18, but each type
				// builds its own facet array, so editing one list leaves the other unchanged.
				t[7] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* InvoiceStatus */ "InvoiceStatus", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceStatus, _altova_mil_altova_InvoiceStatus, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ACTIVE", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CANCELED", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Eight allowed values, several of which join words with underscores.
				t[8] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* InvoiceType */ "InvoiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceType, _altova_mil_altova_InvoiceType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INVOICE", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SCM_INVOICE", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DEBIT_MEMO", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CREDIT_MEMO", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PROFORMA", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PARTIAL_DELIVERY", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VIRTUAL_TRANSFERENCE", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REWORK", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Two single-letter values. M also appears in OrderClassification at 17, in a
				// separate facet array.
				t[9] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* ItemType */ "ItemType", _altova_ti_xs_altova_string2, _altova_mif_altova_ItemType, _altova_mil_altova_ItemType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Log is complex, based on anyType. It has one member, LogText at slot 2, typed by
				// index 39 with the counts 0 and -1.
				t[10] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* Log */ "Log", _altova_ti_xs_altova_anyType, _altova_mif_altova_Log, _altova_mil_altova_Log, null, Altova.TypeInfo.WhitespaceType.Unknown);
				// Four allowed values, two of which contain inner spaces. Since whitespace is
				// preserve rather than collapse, those spaces are part of the value; under XML
				// Schema rules, a double space between words would not match.
				t[11] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* LogMessage */ "LogMessage", _altova_ti_xs_altova_string2, _altova_mif_altova_LogMessage, _altova_mil_altova_LogMessage, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ERROR", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OK", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "USER PASSWORD NOT AUTHORIZED", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "XML NOT VALID", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Ten allowed values. DISTANCE, WEIGHT, FULL_EQUIPMENT and CHARTER reappear in
				// UsageType at 35, as separate facet objects.
				t[12] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* MeasureType */ "MeasureType", _altova_ti_xs_altova_string2, _altova_mif_altova_MeasureType, _altova_mil_altova_MeasureType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "VOLUME", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHERS", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LENGTH", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TIME", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CAPACITY", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SURFACE", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Seven short code values over string.
				t[13] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* MethodOfValuation */ "MethodOfValuation", _altova_ti_xs_altova_string2, _altova_mif_altova_MethodOfValuation, _altova_mil_altova_MethodOfValuation, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TVS", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CV", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TV", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TVI", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UPVS", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RV", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "LR", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Two allowed values.
				t[14] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* MinimumType */ "MinimumType", _altova_ti_xs_altova_string2, _altova_mif_altova_MinimumType, _altova_mil_altova_MinimumType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UM", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COST", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Four allowed values; EXCEPTION and TRANSACTION reappear in UpdateType at 34.
				t[15] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* NotificationType */ "NotificationType", _altova_ti_xs_altova_string2, _altova_mif_altova_NotificationType, _altova_mil_altova_NotificationType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INVITATION", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MESSAGE", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				t[16] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* OperationType */ "OperationType", _altova_ti_xs_altova_string2, _altova_mif_altova_OperationType, _altova_mil_altova_OperationType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "I", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "E", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Two single-letter values, M and S.
				t[17] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* OrderClassification */ "OrderClassification", _altova_ti_xs_altova_string2, _altova_mif_altova_OrderClassification, _altova_mil_altova_OrderClassification, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "M", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "S", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Two allowed values, OPEN and CLOSED.
				t[18] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* OrderType */ "OrderType", _altova_ti_xs_altova_string2, _altova_mif_altova_OrderType, _altova_mil_altova_OrderType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OPEN", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLOSED", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Two allowed values.
				t[19] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* OwnType */ "OwnType", _altova_ti_xs_altova_string2, _altova_mif_altova_OwnType, _altova_mil_altova_OwnType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OWN", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "THIRD_PARTIES", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Two allowed values, matched as written.
				t[20] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* PackageUseType */ "PackageUseType", _altova_ti_xs_altova_string2, _altova_mif_altova_PackageUseType, _altova_mil_altova_PackageUseType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RESUABLE", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISPOSABLE", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// PaymentType puts a length facet before its enumerations. It is paired with the
				// length check and carries the text "1" and the integer 1, so here the integer
				// holds the number the check needs. Under XML Schema rules a value must be one
				// character long and equal P or C, so PC fails.
				t[21] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* PaymentType */ "PaymentType", _altova_ti_xs_altova_string2, _altova_mif_altova_PaymentType, _altova_mil_altova_PaymentType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "1", 1), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "P", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "C", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// The complex Payment_Term type: base anyType, members 3 up to 7, no facets or
				// formatter. Name and Active have the counts 1 and 1, Days has 0 and 1, and the
				// Description member, typed by index 3, has 1 and 1.
				t[22] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* Payment_Term */ "Payment_Term", _altova_ti_xs_altova_anyType, _altova_mif_altova_Payment_Term, _altova_mil_altova_Payment_Term, null, Altova.TypeInfo.WhitespaceType.Unknown);
				// Two allowed values, GOOD and BAD.
				t[23] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* ReceptionCondition */ "ReceptionCondition", _altova_ti_xs_altova_string2, _altova_mif_altova_ReceptionCondition, _altova_mil_altova_ReceptionCondition, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "GOOD", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BAD", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Two allowed values. SUPPLIER also appears in TypeEntity at 32, as a separate
				// facet.
				t[24] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* RelationType */ "RelationType", _altova_ti_xs_altova_string2, _altova_mif_altova_RelationType, _altova_mil_altova_RelationType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CLIENT", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Three allowed values.
				t[25] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* ReleaseOrderType */ "ReleaseOrderType", _altova_ti_xs_altova_string2, _altova_mif_altova_ReleaseOrderType, _altova_mil_altova_ReleaseOrderType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PURCHASE", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SALES", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RESHIPMENT", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Result is complex, with one member: Message at slot 7, typed LogMessageType
				// (41).
				t[26] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* Result */ "Result", _altova_ti_xs_altova_anyType, _altova_mif_altova_Result, _altova_mil_altova_Result, null, Altova.TypeInfo.WhitespaceType.Unknown);
				// Six allowed values.
				t[27] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* RouteType */ "RouteType", _altova_ti_xs_altova_string2, _altova_mif_altova_RouteType, _altova_mil_altova_RouteType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTD", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTPO", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DTPD", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PTP", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "POTD", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PDTD", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Three allowed values. OTHER also appears in ServiceType at 29.
				t[28] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* ServiceClassification */ "ServiceClassification", _altova_ti_xs_altova_string2, _altova_mif_altova_ServiceClassification, _altova_mil_altova_ServiceClassification, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TAXES", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FEES", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Six allowed values over string.
				t[29] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* ServiceType */ "ServiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_ServiceType, _altova_mil_altova_ServiceType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSPORT", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "STORAGE", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FINANCIAL", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHER", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// TransportServiceType fixes the length at three, with the text "3" and the
				// integer 3. Each listed value is three letters long, so the length facet and the
				// list agree.
				t[30] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* TransportServiceType */ "TransportServiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_TransportServiceType, _altova_mil_altova_TransportServiceType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_length, "length", "3", 3), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COA", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COB", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "REG", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IAT", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FLA", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "NOR", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "IMP", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// 13 allowed values over string, with preserve whitespace.
				t[31] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* TransportType */ "TransportType", _altova_ti_xs_altova_string2, _altova_mif_altova_TransportType, _altova_mil_altova_TransportType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "AIR", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SEA", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRUCK", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RAILROADER", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "RAILROADER_DBLR", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "OTHERS", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MAIL", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "MULTIMODAL", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WAGON_RAILROADER", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PIPE", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CABLES", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "PIPELINES", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "UNDECLARED", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Seven allowed values.
				t[32] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* TypeEntity */ "TypeEntity", _altova_ti_xs_altova_string2, _altova_mif_altova_TypeEntity, _altova_mil_altova_TypeEntity, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMS_BROKER", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WAREHOUSE", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "SUPPLIER", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CUSTOMER", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COMPANY", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "INSURANCE", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CARRIER", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Six four-letter values.
				t[33] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* TypeOfMaterial */ "TypeOfMaterial", _altova_ti_xs_altova_string2, _altova_mif_altova_TypeOfMaterial, _altova_mil_altova_TypeOfMaterial, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FERT", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "HALB", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZERS", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZFHM", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZHIB", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "ZROH", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Four allowed values.
				t[34] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* UpdateType */ "UpdateType", _altova_ti_xs_altova_string2, _altova_mif_altova_UpdateType, _altova_mil_altova_UpdateType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "EXCEPTION", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "TRANSACTION", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "COWORKERS", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "BUSINESS_NETWORK", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Four allowed values.
				t[35] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* UsageType */ "UsageType", _altova_ti_xs_altova_string2, _altova_mif_altova_UsageType, _altova_mil_altova_UsageType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "DISTANCE", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "WEIGHT", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "FULL_EQUIPMENT", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "CHARTER", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// The two allowed values are in mixed case, unlike the upper-case values
				// elsewhere. XML Schema enumeration compares strings as written, so NATIONAL would
				// not match.
				t[36] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* VendorType */ "VendorType", _altova_ti_xs_altova_string2, _altova_mif_altova_VendorType, _altova_mil_altova_VendorType, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "National", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", "International", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// The second type named Payment_Term, at index 37. Its members 8 and 9 are
				// Payment_Terms, typed 38, and Result, typed 26, both with the counts 0 and 1. It
				// passes no facets, Unknown whitespace and no formatter.
				t[37] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* Payment_Term */ "Payment_Term", 0, _altova_mif_altova_Payment_Term2, _altova_mil_altova_Payment_Term2, null, Altova.TypeInfo.WhitespaceType.Unknown);
				// Index 38 passes an empty name and base anyType. Its members 10 and 11 are
				// Payment_Term, typed 22, with the counts 1 and -1, and Log, typed 10, with the
				// counts 0 and -1. It is the value type of the Payment_Terms member of index 37.
				t[38] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* Payment_TermsType */ "", _altova_ti_xs_altova_anyType, _altova_mif_altova_Payment_TermsType, _altova_mil_altova_Payment_TermsType, null, Altova.TypeInfo.WhitespaceType.Unknown);
				// Index 39 has an empty name, null facets and Unknown whitespace, yet passes
				// AnySimpleTypeFormatter. Its one member, slot 12, is flagged as an attribute and
				// typed by index 40. The LogText member of Log (slot 2) points here.
				t[39] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* LogTextType */ "", 0, _altova_mif_altova_LogTextType, _altova_mil_altova_LogTextType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Index 40 is the value type of slot 12: base string, preserve whitespace and a
				// maxLength facet carrying "50" and 50. Under XML Schema rules a 50-character text
				// passes and a 51-character one is too long.
				t[40] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* LogTextType */ "", _altova_ti_xs_altova_string2, _altova_mif_altova_LogTextType2, _altova_mil_altova_LogTextType2, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0), new Altova.TypeInfo.FacetInfo(Altova.Xml.XsValidation.facetCheck_string_maxLength, "maxLength", "50", 50) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Index 41 has the same shape as 39 for messages. Its one member, slot 13, is
				// flagged as an attribute and typed LogMessage (11), so a Result's Message
				// resolves to the four values of index 11.
				t[41] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni, /* LogMessageType */ "", 0, _altova_mif_altova_LogMessageType, _altova_mil_altova_LogMessageType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// The first XML Schema built-in, at 42, under namespace position 1. ENTITIES,
				// IDREFS and NMTOKENS all derive from anySimpleType with collapse whitespace and
				// minLength, carried as "1" and 1. Every built-in facet, here and below, passes
				// null as its check.
				t[42] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* ENTITIES */ "ENTITIES", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_ENTITIES, _altova_mil_xs_altova_ENTITIES, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// ENTITY, ID and IDREF derive from NCName (47) and repeat its pattern. In XML
				// Schema regex, \i and \c are name-start and name characters and -[:] removes the
				// colon, so ab1 fits and a:b does not. The backslashes are doubled only because
				// this is a regular C# string literal.
				t[43] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* ENTITY */ "ENTITY", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ENTITY, _altova_mil_xs_altova_ENTITY, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\i-[:]][\\c-[:]]*", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// ID takes the same base, pattern and collapse facet as ENTITY; only its slot and
				// member range differ.
				t[44] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* ID */ "ID", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ID, _altova_mil_xs_altova_ID, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\i-[:]][\\c-[:]]*", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// IDREF repeats ENTITY's base and pattern at slot 45.
				t[45] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* IDREF */ "IDREF", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_IDREF, _altova_mil_xs_altova_IDREF, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\i-[:]][\\c-[:]]*", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// IDREFS repeats ENTITIES' facets, with the minLength text and integer both 1.
				t[46] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* IDREFS */ "IDREFS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_IDREFS, _altova_mil_xs_altova_IDREFS, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// NCName derives from Name (51). Following base indices from ENTITY gives 43, 47,
				// 51, 83, 78, 81 and finally 53.
				t[47] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* NCName */ "NCName", _altova_ti_xs_altova_Name, _altova_mif_xs_altova_NCName, _altova_mil_xs_altova_NCName, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\i-[:]][\\c-[:]]*", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// NMTOKEN's pattern \c+ allows one or more name characters. Unlike Name, it may
				// therefore start with a digit, so 9a fits.
				t[48] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* NMTOKEN */ "NMTOKEN", _altova_ti_xs_altova_token, _altova_mif_xs_altova_NMTOKEN, _altova_mil_xs_altova_NMTOKEN, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// NMTOKENS has the same collapse and minLength facets as ENTITIES.
				t[49] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* NMTOKENS */ "NMTOKENS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NMTOKENS, _altova_mil_xs_altova_NMTOKENS, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// NOTATION carries only the collapse facet.
				t[50] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* NOTATION */ "NOTATION", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NOTATION, _altova_mil_xs_altova_NOTATION, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// Name's pattern \i\c* requires a name-start character first, so 9a fails and a9
				// passes. Colons are allowed here, unlike in NCName.
				t[51] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* Name */ "Name", _altova_ti_xs_altova_token, _altova_mif_xs_altova_Name, _altova_mil_xs_altova_Name, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "\\i\\c*", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// QName carries only the collapse facet and the general formatter.
				t[52] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* QName */ "QName", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_QName, _altova_mil_xs_altova_QName, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// anySimpleType (53) is the base named directly by 22 of the 46 built-ins and by
				// none of the empty-URI types. It passes null facets and Unknown whitespace.
				t[53] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* anySimpleType */ "anySimpleType", 0, _altova_mif_xs_altova_anySimpleType, _altova_mil_xs_altova_anySimpleType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// anyType (54) is the base of Description, Log, Payment_Term, Result and index 38.
				// It owns member slot 14, which has an empty name, is flagged as an attribute, is
				// typed anySimpleType and has the counts 0 and -1.
				t[54] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* anyType */ "anyType", 0, _altova_mif_xs_altova_anyType, _altova_mil_xs_altova_anyType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// anyURI carries only collapse and uses the general formatter.
				t[55] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* anyURI */ "anyURI", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_anyURI, _altova_mil_xs_altova_anyURI, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// base64Binary has its own collapse facet and the general formatter, unlike
				// hexBinary at 70.
				t[56] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* base64Binary */ "base64Binary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_base64Binary, _altova_mil_xs_altova_base64Binary, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// boolean is the value type of the Active member at slot 5.
				t[57] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* boolean */ "boolean", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_boolean, _altova_mil_xs_altova_boolean, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// byte keeps its bounds only as text, "-128" and "127", with 0 as the integer.
				// Following base indices gives byte 58, short 80, int 71, long 74, integer 72,
				// decimal 61 and anySimpleType 53, each step widening the range. Fixed-width types
				// use IntegerFormatter.
				t[58] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* byte */ "byte", _altova_ti_xs_altova_short2, _altova_mif_xs_altova_byte2, _altova_mil_xs_altova_byte2, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0), new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-128", 0), new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "127", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.IntegerFormatter);
				// date gets DateFormatter; each of the date and time types from here to gYearMonth
				// has its own formatter but only a collapse facet.
				t[59] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* date */ "date", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_date, _altova_mil_xs_altova_date, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DateFormatter);
				// dateTime uses DateTimeFormatter.
				t[60] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* dateTime */ "dateTime", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_dateTime, _altova_mil_xs_altova_dateTime, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DateTimeFormatter);
				// decimal uses DecimalFormatter and is the base of integer at 72.
				t[61] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* decimal */ "decimal", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_decimal2, _altova_mil_xs_altova_decimal2, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter);
				// double uses DoubleFormatter.
				t[62] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* double */ "double", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_double2, _altova_mil_xs_altova_double2, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter);
				// duration uses DurationFormatter.
				t[63] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* duration */ "duration", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_duration, _altova_mil_xs_altova_duration, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DurationFormatter);
				// float reuses DoubleFormatter rather than a formatter of its own.
				t[64] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* float */ "float", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_float2, _altova_mil_xs_altova_float2, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter);
				// gDay uses GDayFormatter.
				t[65] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* gDay */ "gDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gDay, _altova_mil_xs_altova_gDay, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GDayFormatter);
				// gMonth uses GMonthFormatter.
				t[66] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* gMonth */ "gMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonth, _altova_mil_xs_altova_gMonth, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GMonthFormatter);
				// gMonthDay uses GMonthDayFormatter.
				t[67] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* gMonthDay */ "gMonthDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonthDay, _altova_mil_xs_altova_gMonthDay, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GMonthDayFormatter);
				// gYear uses GYearFormatter.
				t[68] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* gYear */ "gYear", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYear, _altova_mil_xs_altova_gYear, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GYearFormatter);
				// gYearMonth uses GYearMonthFormatter.
				t[69] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* gYearMonth */ "gYearMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYearMonth, _altova_mil_xs_altova_gYearMonth, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GYearMonthFormatter);
				// hexBinary uses HexBinaryFormatter, with a single collapse facet.
				t[70] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* hexBinary */ "hexBinary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_hexBinary, _altova_mil_xs_altova_hexBinary, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.HexBinaryFormatter);
				// int's bounds, -2147483648 to 2147483647, equal the C# int range; its base is
				// long (74).
				t[71] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* int */ "int", _altova_ti_xs_altova_long2, _altova_mif_xs_altova_int2, _altova_mil_xs_altova_int2, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0), new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-2147483648", 0), new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "2147483647", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.IntegerFormatter);
				// integer keeps fractionDigits 0 and the digit pattern but has no range facets,
				// and it uses DecimalFormatter. Under XML Schema rules, 9223372036854775808, one
				// past the long maximum, is still an integer. integer is the value type of the
				// Days member at slot 4.
				t[72] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* integer */ "integer", _altova_ti_xs_altova_decimal2, _altova_mif_xs_altova_integer, _altova_mil_xs_altova_integer, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter);
				// language pattern: one to eight letters, then any number of hyphen-led groups of
				// one to eight letters or digits. So en-US fits, while a first part of nine
				// letters does not.
				t[73] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* language */ "language", _altova_ti_xs_altova_token, _altova_mif_xs_altova_language, _altova_mil_xs_altova_language, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// long's bounds equal the C# long range; its base is integer (72).
				t[74] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* long */ "long", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_long2, _altova_mil_xs_altova_long2, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0), new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-9223372036854775808", 0), new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "9223372036854775807", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.IntegerFormatter);
				// negativeInteger caps at -1 with maxInclusive, and its base is nonPositiveInteger
				// (77). So -1 fits and 0 does not.
				t[75] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* negativeInteger */ "negativeInteger", _altova_ti_xs_altova_nonPositiveInteger, _altova_mif_xs_altova_negativeInteger, _altova_mil_xs_altova_negativeInteger, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0), new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "-1", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter);
				// nonNegativeInteger starts at 0 and is the base of both positiveInteger and
				// unsignedLong.
				t[76] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* nonNegativeInteger */ "nonNegativeInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonNegativeInteger, _altova_mil_xs_altova_nonNegativeInteger, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0), new Altova.TypeInfo.FacetInfo(null, "minInclusive", "0", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter);
				// nonPositiveInteger caps at 0, so 0 is valid here and for nonNegativeInteger, but
				// not for positiveInteger or negativeInteger.
				t[77] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* nonPositiveInteger */ "nonPositiveInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonPositiveInteger, _altova_mil_xs_altova_nonPositiveInteger, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0), new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "0", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter);
				// normalizedString is the only built-in using replace. Under XML Schema, replace
				// turns each tab, line feed or carriage return into a space without trimming or
				// merging runs, which sits between string's preserve and token's collapse.
				t[78] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* normalizedString */ "normalizedString", _altova_ti_xs_altova_string2, _altova_mif_xs_altova_normalizedString, _altova_mil_xs_altova_normalizedString, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "replace", 0) }, Altova.TypeInfo.WhitespaceType.Replace, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// positiveInteger starts at 1, uses DecimalFormatter, and has nonNegativeInteger
				// (76) as its base.
				t[79] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* positiveInteger */ "positiveInteger", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_positiveInteger, _altova_mil_xs_altova_positiveInteger, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0), new Altova.TypeInfo.FacetInfo(null, "minInclusive", "1", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter);
				// short spans -32768 to 32767, with base int (71) and IntegerFormatter.
				t[80] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* short */ "short", _altova_ti_xs_altova_int2, _altova_mif_xs_altova_short2, _altova_mil_xs_altova_short2, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0), new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-32768", 0), new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "32767", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.IntegerFormatter);
				// string keeps preserve whitespace and the general formatter. It is the value type
				// of the Name, DisplayDescription and Culture members.
				t[81] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* string */ "string", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_string2, _altova_mil_xs_altova_string2, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve", 0) }, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// time uses TimeFormatter.
				t[82] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* time */ "time", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_time, _altova_mil_xs_altova_time, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.TimeFormatter);
				// token collapses whitespace and derives from normalizedString (78). It is the
				// base of Name, NMTOKEN and language.
				t[83] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* token */ "token", _altova_ti_xs_altova_normalizedString, _altova_mif_xs_altova_token, _altova_mil_xs_altova_token, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter);
				// unsignedByte spans 0 to 255 with base unsignedShort (87). Its chain runs 84, 87,
				// 85, 86, 76, 72, so slot order does not follow derivation order.
				t[84] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* unsignedByte */ "unsignedByte", _altova_ti_xs_altova_unsignedShort, _altova_mif_xs_altova_unsignedByte, _altova_mil_xs_altova_unsignedByte, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0), new Altova.TypeInfo.FacetInfo(null, "minInclusive", "0", 0), new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "255", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.IntegerFormatter);
				// unsignedInt's upper bound, 4294967295, exceeds the C# int maximum and is kept
				// only as text; its base is unsignedLong (86).
				t[85] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* unsignedInt */ "unsignedInt", _altova_ti_xs_altova_unsignedLong, _altova_mif_xs_altova_unsignedInt, _altova_mil_xs_altova_unsignedInt, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0), new Altova.TypeInfo.FacetInfo(null, "minInclusive", "0", 0), new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "4294967295", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.IntegerFormatter);
				// unsignedLong's upper bound, 18446744073709551615, exceeds both int and long.
				// Like every range bound here, it is stored as text with 0 as the integer. Its
				// base is nonNegativeInteger.
				t[86] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* unsignedLong */ "unsignedLong", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_unsignedLong, _altova_mil_xs_altova_unsignedLong, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0), new Altova.TypeInfo.FacetInfo(null, "minInclusive", "0", 0), new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "18446744073709551615", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.IntegerFormatter);
				// unsignedShort spans 0 to 65535, with base unsignedInt (85). It fills slot 87,
				// the last before the end value 88.
				t[87] = new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, /* unsignedShort */ "unsignedShort", _altova_ti_xs_altova_unsignedInt, _altova_mif_xs_altova_unsignedShort, _altova_mil_xs_altova_unsignedShort, new Altova.TypeInfo.FacetInfo[] { new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse", 0), new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0", 0), new Altova.TypeInfo.FacetInfo(null, "minInclusive", "0", 0), new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "65535", 0), new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+", 0) }, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.IntegerFormatter);				
				types = t;
			
				// Each MemberInfo passes binder, an empty namespace URI, a local name, the index
				// of the type whose range holds it, its value type index, flags and two counts.
				// The counts are lower then upper, with -1 where no upper bound is set. Entries
				// must stay in slot order: 0-1 Description, 2 Log, 3-6 Payment_Term, 7 Result, 8-9
				// index 37, 10-11 index 38, then one each for 39, 41 and anyType.
				members = new Altova.TypeInfo.MemberInfo[] {
					new Altova.TypeInfo.MemberInfo(binder, "", /* DisplayDescription */ "DisplayDescription", _altova_ti_altova_Description, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
					new Altova.TypeInfo.MemberInfo(binder, "", /* Culture */ "Culture", _altova_ti_altova_Description, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
					new Altova.TypeInfo.MemberInfo(binder, "", /* LogText */ "LogText", _altova_ti_altova_Log, _altova_ti_altova_LogTextType, Altova.TypeInfo.MemberFlags.None, 0, -1), 
					new Altova.TypeInfo.MemberInfo(binder, "", /* Name */ "Name", _altova_ti_altova_Payment_Term, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
					new Altova.TypeInfo.MemberInfo(binder, "", /* Days */ "Days", _altova_ti_altova_Payment_Term, _altova_ti_xs_altova_integer, Altova.TypeInfo.MemberFlags.IsAttribute, 0, 1), 
					new Altova.TypeInfo.MemberInfo(binder, "", /* Active */ "Active", _altova_ti_altova_Payment_Term, _altova_ti_xs_altova_boolean, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
					new Altova.TypeInfo.MemberInfo(binder, "", /* Description */ "Description", _altova_ti_altova_Payment_Term, _altova_ti_altova_Description, Altova.TypeInfo.MemberFlags.None, 1, 1), 
					new Altova.TypeInfo.MemberInfo(binder, "", /* Message */ "Message", _altova_ti_altova_Result, _altova_ti_altova_LogMessageType, Altova.TypeInfo.MemberFlags.None, 1, 1), 
					new Altova.TypeInfo.MemberInfo(binder, "", /* Payment_Terms */ "Payment_Terms", _altova_ti_altova_Payment_Term2, _altova_ti_altova_Payment_TermsType, Altova.TypeInfo.MemberFlags.None, 0, 1), 
					new Altova.TypeInfo.MemberInfo(binder, "", /* Result */ "Result", _altova_ti_altova_Payment_Term2, _altova_ti_altova_Result, Altova.TypeInfo.MemberFlags.None, 0, 1), 
					new Altova.TypeInfo.MemberInfo(binder, "", /* Payment_Term */ "Payment_Term", _altova_ti_altova_Payment_TermsType, _altova_ti_altova_Payment_Term, Altova.TypeInfo.MemberFlags.None, 1, -1), 
					new Altova.TypeInfo.MemberInfo(binder, "", /* Log */ "Log", _altova_ti_altova_Payment_TermsType, _altova_ti_altova_Log, Altova.TypeInfo.MemberFlags.None, 0, -1), 
					new Altova.TypeInfo.MemberInfo(binder, "", /* LogText */ "", _altova_ti_altova_LogTextType, _altova_ti_altova_LogTextType2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
					new Altova.TypeInfo.MemberInfo(binder, "", /* LogMessage */ "", _altova_ti_altova_LogMessageType, _altova_ti_altova_LogMessage, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1), 
					new Altova.TypeInfo.MemberInfo(binder, "", /* anyAttribute */ "", _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anySimpleType, Altova.TypeInfo.MemberFlags.IsAttribute, 0, -1)
				};
			
			}

		}
		
		
		
	}
}
