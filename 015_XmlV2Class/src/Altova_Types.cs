/*
 * Wraps a set of simple XML value types as classes that each derive from Altova.Xml.TypeBase and
 * carry a nested EnumValues enum listing the allowed values. Every class follows one pattern. A
 * static StaticInfo property looks up its type description in
 * Consumptions_Work_Order_TypeInfo.binder.Types by a per-class index constant. A constructor hands
 * an XmlNode to the base class and then runs an instantiateMembers method with an empty body.
 * Apart from what TypeBase holds for the node, the classes keep no state of their own, and each
 * enum numbers its members from 0 in declaration order with Invalid set to -1.
 */
using System;
using System.Xml;
namespace XmlV2Class.Consumptions_Work_Order
{
#pragma warning disable 1591

	/// <summary>
	/// Offers 18 named values plus Invalid. The names skip e1, e3 and e17, while the numbers run
	/// from 0 to 17 without a gap, so a name's digits are not its number.
	/// </summary>
	public class PaymentMethodType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Declared static and new, so it hides any StaticInfo on TypeBase. Which one is used
		/// depends on the type written before the dot: PaymentMethodType.StaticInfo reaches this
		/// one, and TypeBase.StaticInfo still names the base member.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				// Builds a fresh SimpleType wrapper on every read, around the entry at index
				// _altova_ti_altova_PaymentMethodType in the shared binder.Types table. Two reads
				// therefore give two distinct objects, and reference equality between them is
				// false.
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_PaymentMethodType]);
			}
		}
		#region Constructors

		/// <summary>
		/// The base constructor receives the node first, and instantiateMembers runs only after it
		/// returns, so anything placed there can rely on the base state being set up.
		/// </summary>
		public PaymentMethodType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		/// <summary>
		/// Each value is assigned explicitly, so moving a line does not renumber anything. The
		/// digits in a name are not its number: e2 is 1, e10 is 8 and e20 is 17.
		/// </summary>
		public enum EnumValues {
			e0 = 0,
			e2 = 1,
			e4 = 2,
			e5 = 3,
			e6 = 4,
			e7 = 5,
			e8 = 6,
			e9 = 7,
			e10 = 8,
			e11 = 9,
			e12 = 10,
			e13 = 11,
			e14 = 12,
			e15 = 13,
			e16 = 14,
			e18 = 15,
			e19 = 16,
			e20 = 17,
			/// <summary>
			/// Sits at -1, outside the 0 to 17 range of real values. default(EnumValues) is 0,
			/// which is e0 and not Invalid, so an uninitialised field of this enum reads as the
			/// first real value.
			/// </summary>
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		/// <summary>
		/// Has an empty body, so constructing an instance does nothing beyond the base
		/// constructor's work on the node.
		/// </summary>
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds just two real values: eP at 0 and eC at 1.
	/// </summary>
	public class PaymentType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				// Uses the same lookup as the other wrappers, differing only in the index constant
				// _altova_ti_altova_PaymentType. A fresh SimpleType is created on each read.
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_PaymentType]);
			}
		}
		#region Constructors

		public PaymentType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		/// <summary>
		/// Casting an int other than 0, 1 or -1 to this enum still succeeds in C#, but it yields an
		/// unnamed value rather than Invalid. Enum.IsDefined tells the two cases apart.
		/// </summary>
		public enum EnumValues {
			eP = 0,
			eC = 1,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds 77 real values, from eA1 at 0 through eRT at 76, plus Invalid.
	/// </summary>
	public class PedimentoCode : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_PedimentoCode]);
			}
		}
		#region Constructors

		public PedimentoCode(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		/// <summary>
		/// Numbers follow declaration order, not the alphabet. eA1 is 0 and eA3 is 1, but eA4 is 39
		/// and eA5 is 45, so sorting by value gives a different order than sorting by name.
		/// </summary>
		public enum EnumValues {
			eA1 = 0,
			eA3 = 1,
			eC1 = 2,
			eC2 = 3,
			eD1 = 4,
			eGC = 5,
			eK1 = 6,
			eL1 = 7,
			eP1 = 8,
			eS2 = 9,
			eT1 = 10,
			eVF = 11,
			eVU = 12,
			eV1 = 13,
			eV2 = 14,
			eV5 = 15,
			eV6 = 16,
			eV7 = 17,
			eV9 = 18,
			eVD = 19,
			eAD = 20,
			eAJ = 21,
			eBA = 22,
			eBB = 23,
			eBC = 24,
			eBD = 25,
			eBE = 26,
			eBF = 27,
			eBH = 28,
			eBI = 29,
			eBM = 30,
			eBO = 31,
			eBP = 32,
			eBR = 33,
			eH1 = 34,
			eH8 = 35,
			eI1 = 36,
			eF4 = 37,
			eF5 = 38,
			eA4 = 39,
			eE1 = 40,
			eE2 = 41,
			eG1 = 42,
			eC3 = 43,
			eK2 = 44,
			eA5 = 45,
			eE3 = 46,
			eE4 = 47,
			eG2 = 48,
			eK3 = 49,
			eF2 = 50,
			eF3 = 51,
			eV3 = 52,
			eV4 = 53,
			eF8 = 54,
			eF9 = 55,
			eG6 = 56,
			eG7 = 57,
			eV8 = 58,
			eM1 = 59,
			eM2 = 60,
			eJ3 = 61,
			eG8 = 62,
			eM3 = 63,
			eM4 = 64,
			eM5 = 65,
			eJ4 = 66,
			eT3 = 67,
			eT6 = 68,
			eT7 = 69,
			eT9 = 70,
			eR1 = 71,
			eCT = 72,
			eR3 = 73,
			eIN = 74,
			eAF = 75,
			eRT = 76,
			/// <summary>
			/// The real values fill 0 to 76 without a gap. Reusing a number for a new name would
			/// make two names compare equal, and ToString would then return only one of them for
			/// that value.
			/// </summary>
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Here the names match the numbers: e0 is 0 through e7 is 7, unlike PaymentMethodType.
	/// </summary>
	public class PedimentoStatusType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_PedimentoStatusType]);
			}
		}
		#region Constructors

		/// <summary>
		/// Builds on the given node in the same way as every other wrapper: base constructor first,
		/// then the empty instantiateMembers.
		/// </summary>
		public PedimentoStatusType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			e0 = 0,
			e1 = 1,
			e2 = 2,
			e3 = 3,
			e4 = 4,
			e5 = 5,
			e6 = 6,
			e7 = 7,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds four real values. eNO_1_, eNO_2_ and eNO_3_ are 0, 1 and 2, and eYES is 3.
	/// </summary>
	public class Produce : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_Produce]);
			}
		}
		#region Constructors

		public Produce(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			/// <summary>
			/// The underscores are part of the member names and are used exactly as written.
			/// </summary>
			eNO_1_ = 0,
			eNO_2_ = 1,
			eNO_3_ = 2,
			eYES = 3,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds two real values, and the default of the enum is eGOOD at 0, not Invalid.
	/// </summary>
	public class ReceptionCondition : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_ReceptionCondition]);
			}
		}
		#region Constructors

		public ReceptionCondition(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			eGOOD = 0,
			eBAD = 1,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds ten three-letter values numbered 0 to 9 in declaration order.
	/// </summary>
	public class RegimenType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_RegimenType]);
			}
		}
		#region Constructors

		public RegimenType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			eIMD = 0,
			eEXD = 1,
			eITR = 2,
			eITE = 3,
			eETR = 4,
			eETE = 5,
			eDFI = 6,
			eRFE = 7,
			eTRA = 8,
			eRFS = 9,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Names match numbers here: e0 is 0, e1 is 1 and e2 is 2.
	/// </summary>
	public class RelatedEntityType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_RelatedEntityType]);
			}
		}
		#region Constructors

		public RelatedEntityType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			e0 = 0,
			e1 = 1,
			e2 = 2,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// eSUPPLIER here is 1, while TypeEntity.EnumValues also has an eSUPPLIER at 2. These nested
	/// enums are separate types, so the two values neither compare nor convert without an explicit
	/// cast.
	/// </summary>
	public class RelationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_RelationType]);
			}
		}
		#region Constructors

		public RelationType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			eCLIENT = 0,
			eSUPPLIER = 1,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds three values: ePURCHASE 0, eSALES 1 and eRESHIPMENT 2.
	/// </summary>
	public class ReleaseOrderType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_ReleaseOrderType]);
			}
		}
		#region Constructors

		public ReleaseOrderType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			ePURCHASE = 0,
			eSALES = 1,
			eRESHIPMENT = 2,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds six route values numbered 0 to 5.
	/// </summary>
	public class RouteType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_RouteType]);
			}
		}
		#region Constructors

		public RouteType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			eDTD = 0,
			eDTPO = 1,
			eDTPD = 2,
			ePTP = 3,
			ePOTD = 4,
			ePDTD = 5,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds three values, with eOTHER at 2. ServiceType.EnumValues also has an eOTHER, at 5. A
	/// numeric cast from this enum to that one turns eOTHER (2) into eSTORAGE, so values must be
	/// mapped by name between the two.
	/// </summary>
	public class ServiceClassification : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}
		#region Constructors

		public ServiceClassification(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			eTAXES = 0,
			eFEES = 1,
			eOTHER = 2,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds six values numbered 0 to 5, with eOTHER as the last real value at 5.
	/// </summary>
	public class ServiceType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}
		#region Constructors

		public ServiceType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			eTRANSPORT = 0,
			eCUSTOMS = 1,
			eSTORAGE = 2,
			eINSURANCE = 3,
			eFINANCIAL = 4,
			eOTHER = 5,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Each name is one above its number: e1 is 0 and e8 is 7. Code that reads a digit from the
	/// name would be off by one.
	/// </summary>
	public class TaxesType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_TaxesType]);
			}
		}
		#region Constructors

		public TaxesType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			e1 = 0,
			e2 = 1,
			e3 = 2,
			e4 = 3,
			e5 = 4,
			e6 = 5,
			e7 = 6,
			e8 = 7,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds two mixed-case values, eImp at 0 and eExp at 1. The upper-case eIMP in
	/// TransportServiceType.EnumValues is a different member of a different enum.
	/// </summary>
	public class TradeOperationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_TradeOperationType]);
			}
		}
		#region Constructors

		public TradeOperationType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			eImp = 0,
			eExp = 1,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds eight values numbered 0 to 7. eNOR at 3 and eNOR2 at 6 are separate members with
	/// separate numbers.
	/// </summary>
	public class TransportServiceType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_TransportServiceType]);
			}
		}
		#region Constructors

		public TransportServiceType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			eCOA = 0,
			eCOB = 1,
			eREG = 2,
			eNOR = 3,
			eIAT = 4,
			eFLA = 5,
			eNOR2 = 6,
			eIMP = 7,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds thirteen values numbered 0 to 12, with eUNDECLARED as the highest real value.
	/// </summary>
	public class TransportType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_TransportType]);
			}
		}
		#region Constructors

		public TransportType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			eAIR = 0,
			eSEA = 1,
			eTRUCK = 2,
			eRAILROADER = 3,
			eRAILROADER_DBLR = 4,
			eOTHERS = 5,
			eMAIL = 6,
			eMULTIMODAL = 7,
			eWAGON_RAILROADER = 8,
			ePIPE = 9,
			eCABLES = 10,
			ePIPELINES = 11,
			eUNDECLARED = 12,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Has the same shape as TaxesType, with e1 at 0 through e8 at 7, but it is a distinct enum
	/// type, so values need a cast to move between them.
	/// </summary>
	public class TransportTypeAnnex : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_TransportTypeAnnex]);
			}
		}
		#region Constructors

		public TransportTypeAnnex(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			e1 = 0,
			e2 = 1,
			e3 = 2,
			e4 = 3,
			e5 = 4,
			e6 = 5,
			e7 = 6,
			e8 = 7,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds eight values numbered 0 to 7, from eCUSTOMS_BROKER through eSUPPLIER_CARRIER.
	/// </summary>
	public class TypeEntity : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_TypeEntity]);
			}
		}
		#region Constructors

		public TypeEntity(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			eCUSTOMS_BROKER = 0,
			eWAREHOUSE = 1,
			eSUPPLIER = 2,
			eCUSTOMER = 3,
			eCOMPANY = 4,
			eINSURANCE = 5,
			eCARRIER = 6,
			eSUPPLIER_CARRIER = 7,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds six values numbered 0 to 5, used exactly as written.
	/// </summary>
	public class TypeOfMaterial : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_TypeOfMaterial]);
			}
		}
		#region Constructors

		public TypeOfMaterial(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			eFERT = 0,
			eHALB = 1,
			eZERS = 2,
			eZFHM = 3,
			eZHIB = 4,
			eZROH = 5,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds four values numbered 0 to 3, with eEXCEPTION as the default at 0.
	/// </summary>
	public class UpdateType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_UpdateType]);
			}
		}
		#region Constructors

		public UpdateType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			eEXCEPTION = 0,
			eTRANSACTION = 1,
			eCOWORKERS = 2,
			eBUSINESS_NETWORK = 3,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds four values numbered 0 to 3, with eDISTANCE as the default at 0.
	/// </summary>
	public class UsageType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_UsageType]);
			}
		}
		#region Constructors

		public UsageType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			eDISTANCE = 0,
			eWEIGHT = 1,
			eFULL_EQUIPMENT = 2,
			eCHARTER = 3,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds two values, eNational at 0 and eInternational at 1. As with every enum here, Invalid
	/// is -1, outside the real range.
	/// </summary>
	public class VendorType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_VendorType]);
			}
		}
		#region Constructors

		public VendorType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		#endregion // Constructors

		#region Element Accessors

		#endregion // Element Accessors
	
		#region Attribute accessors
	
		#endregion // Attribute accessors

		#region Enumeration
		public enum EnumValues {
			eNational = 0,
			eInternational = 1,
			Invalid = -1, // Invalid value
		}
		#endregion // Enumeration
		void instantiateMembers()
		{
		}
	}
#pragma warning restore 1591
}
