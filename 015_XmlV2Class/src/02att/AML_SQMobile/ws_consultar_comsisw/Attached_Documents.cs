/*
 * Typed wrappers for one XML schema, built over System.Xml nodes with the Altova.Xml runtime. Most
 * classes wrap a single node holding a coded value and pair it with an EnumValues list that runs
 * from 0 in declaration order, with Invalid at -1. Attached_Documents2 wraps a whole XmlDocument.
 * The static loaders or CreateDocument produce that document, and the constructor binds two
 * child-element collections. Those collections read and edit the tree through the owning TypeBase,
 * and the save methods write it back out. Every type and member lookup goes through the shared
 * binder tables in Attached_Documents_TypeInfo, indexed by the constants named in each StaticInfo
 * or instantiateMembers.
 */
using System;
using System.Xml;

namespace XmlV2Class.Attached_Documents
{
	/// <summary>
	/// Wraps a node that holds one of seven codes; EnumValues numbers them 0 to 6 in declaration
	/// order and keeps -1 for Invalid, outside that range.
	/// </summary>
	public class MethodOfValuation : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eTVS = 0,
			eCV = 1,
			eTV = 2,
			eTVI = 3,
			eUPVS = 4,
			eRV = 5,
			eLR = 6,
			Invalid = -1,
		}
		/// <summary>
		/// Builds a new SimpleType descriptor on each read, from the binder's type table at this
		/// class's constant, so two reads never return the same object and reference comparison of
		/// the results fails.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_MethodOfValuation]); }
		}
		/// <summary>
		/// Hands the node to TypeBase first and only then binds members; every constructor in this
		/// document follows the same two steps.
		/// </summary>
		public MethodOfValuation(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		/// <summary>
		/// Empty: a simple type has no child members, so the constructor's call binds nothing.
		/// </summary>
		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// Two codes, 0 and 1, plus Invalid at -1.
	/// </summary>
	public class MinimumType : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eUM = 0,
			eCOST = 1,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_MinimumType]); }
		}
		public MinimumType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// Shares its first two names with UpdateType, but the two enums are separate types, so an
	/// EnumValues value from one does not convert implicitly to the other even where the numbers
	/// match (both start at 0 and 1).
	/// </summary>
	public class NotificationType : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eEXCEPTION = 0,
			eTRANSACTION = 1,
			eINVITATION = 2,
			eMESSAGE = 3,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_NotificationType]); }
		}
		public NotificationType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// Five codes numbered 0 to 4; adding one in the middle would renumber every code after it.
	/// </summary>
	public class OperationType : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eI = 0,
			eE = 1,
			eVN = 2,
			eCN = 3,
			eCU = 4,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_OperationType]); }
		}
		public OperationType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	public class OrderClassification : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eM = 0,
			eS = 1,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_OrderClassification]); }
		}
		public OrderClassification(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	public class OrderType : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eOPEN = 0,
			eCLOSED = 1,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_OrderType]); }
		}
		public OrderType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// Five codes, 0 to 4; eN_A is an ordinary value at 4, distinct from Invalid at -1.
	/// </summary>
	public class OtherInstances : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eACU = 0,
			eDMI = 1,
			eFGM = 2,
			eIM = 3,
			eN_A = 4,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_OtherInstances]); }
		}
		public OtherInstances(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	public class OwnType : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eOWN = 0,
			eTHIRD_PARTIES = 1,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_OwnType]); }
		}
		public OwnType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	public class PackageUseType : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eREUSABLE = 0,
			eDISPOSABLE = 1,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_PackageUseType]); }
		}
		public PackageUseType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	public class PaymentType : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eP = 0,
			eC = 1,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_PaymentType]); }
		}
		public PaymentType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// Four codes, 0 to 3, with eYES last at 3.
	/// </summary>
	public class Produce : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eNO_1_ = 0,
			eNO_2_ = 1,
			eNO_3_ = 2,
			eYES = 3,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_Produce]); }
		}
		public Produce(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	public class ReceptionCondition : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eGOOD = 0,
			eBAD = 1,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_ReceptionCondition]); }
		}
		public ReceptionCondition(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// eSUPPLIER here is 1, while TypeEntity.EnumValues.eSUPPLIER is 2, so stored integers must be
	/// read with the enum type they came from.
	/// </summary>
	public class RelationType : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eCLIENT = 0,
			eSUPPLIER = 1,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_RelationType]); }
		}
		public RelationType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// Three codes, 0 to 2.
	/// </summary>
	public class ReleaseOrderType : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			ePURCHASE = 0,
			eSALES = 1,
			eRESHIPMENT = 2,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_ReleaseOrderType]); }
		}
		public ReleaseOrderType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// Six codes numbered 0 to 5.
	/// </summary>
	public class RouteType : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eDTD = 0,
			eDTPO = 1,
			eDTPD = 2,
			ePTP = 3,
			ePOTD = 4,
			ePDTD = 5,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_RouteType]); }
		}
		public RouteType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	public class ServiceClassification : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eTAXES = 0,
			eFEES = 1,
			eOTHER = 2,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_ServiceClassification]); }
		}
		public ServiceClassification(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// Six codes, 0 to 5; eOTHER here is 5, but in ServiceClassification it is 2.
	/// </summary>
	public class ServiceType : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eTRANSPORT = 0,
			eCUSTOMS = 1,
			eSTORAGE = 2,
			eINSURANCE = 3,
			eFINANCIAL = 4,
			eOTHER = 5,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_ServiceType]); }
		}
		public ServiceType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	public class TradeOperationType : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eImp = 0,
			eExp = 1,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_TradeOperationType]); }
		}
		public TradeOperationType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// Eight codes, 0 to 7; eNOR (3) and eNOR2 (6) are separate values.
	/// </summary>
	public class TransportServiceType : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eCOA = 0,
			eCOB = 1,
			eREG = 2,
			eNOR = 3,
			eIAT = 4,
			eFLA = 5,
			eNOR2 = 6,
			eIMP = 7,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_TransportServiceType]); }
		}
		public TransportServiceType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// The longest list here: thirteen codes numbered 0 to 12, then Invalid at -1.
	/// </summary>
	public class TransportType : Altova.Xml.TypeBase {
		public enum EnumValues : int {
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
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_TransportType]); }
		}
		public TransportType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// Eight codes, 0 to 7; eINSURANCE is 5 here but 3 in ServiceType.
	/// </summary>
	public class TypeEntity : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eCUSTOMS_BROKER = 0,
			eWAREHOUSE = 1,
			eSUPPLIER = 2,
			eCUSTOMER = 3,
			eCOMPANY = 4,
			eINSURANCE = 5,
			eCARRIER = 6,
			eSUPPLIER_CARRIER = 7,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_TypeEntity]); }
		}
		public TypeEntity(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// Six codes, 0 to 5.
	/// </summary>
	public class TypeOfMaterial : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eFERT = 0,
			eHALB = 1,
			eZERS = 2,
			eZFHM = 3,
			eZHIB = 4,
			eZROH = 5,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_TypeOfMaterial]); }
		}
		public TypeOfMaterial(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// Four codes, 0 to 3.
	/// </summary>
	public class UpdateType : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eEXCEPTION = 0,
			eTRANSACTION = 1,
			eCOWORKERS = 2,
			eBUSINESS_NETWORK = 3,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_UpdateType]); }
		}
		public UpdateType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	public class UsageType : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eDISTANCE = 0,
			eWEIGHT = 1,
			eFULL_EQUIPMENT = 2,
			eCHARTER = 3,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_UsageType]); }
		}
		public UsageType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// Two codes, 0 and 1, plus Invalid at -1.
	/// </summary>
	public class VendorType : Altova.Xml.TypeBase {
		public enum EnumValues : int {
			eNational = 0,
			eInternational = 1,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_VendorType]); }
		}
		public VendorType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
	}
	/// <summary>
	/// The save, DTD and schema methods cast Node to XmlDocument, so they need an instance built on
	/// the document node; on any other node the cast throws InvalidCastException.
	/// </summary>
	public class Attached_Documents2 : Altova.Xml.TypeBase {
	
		/// <summary>
		/// Unlike the simple types, this returns a ComplexType descriptor, built anew from the
		/// binder table on each read.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_Attached_Documents2]); }
		}
	
		/// <summary>
		/// A live view of the AttachedDocuments child elements. It keeps only the owner and member
		/// info, never the nodes, so every call asks the owner again and sees earlier Append or
		/// Remove calls.
		/// </summary>
		public class MemberElement_AttachedDocuments : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	
			public MemberElement_AttachedDocuments(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
	
			/// <summary>
			/// The same as At(i).
			/// </summary>
			public AttachedDocumentsType this[int i] { get { return At(i); } }
			/// <summary>
			/// Each call wraps the node in a new AttachedDocumentsType object, so wrappers from
			/// separate calls are separate objects.
			/// </summary>
			public AttachedDocumentsType At(int index) { return new AttachedDocumentsType(owner.GetElementAt(info, index)); }
			public AttachedDocumentsType First { get { return new AttachedDocumentsType(owner.GetElementFirst(info)); } }
			public AttachedDocumentsType Last { get { return new AttachedDocumentsType(owner.GetElementLast(info)); } }
			/// <summary>
			/// Creates the element through the owner and returns a wrapper over it; after this,
			/// Count is one higher on its next read.
			/// </summary>
			public AttachedDocumentsType Append() { return new AttachedDocumentsType(owner.CreateElement(info)); }
			/// <summary>
			/// Derived from Count, so it counts again on every read: with no such elements Count is
			/// 0 and this is false.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			/// <summary>
			/// Lists the matching children of owner.Node, and the enumerator turns each node into
			/// an AttachedDocumentsType as it is read.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() { return new AttachedDocumentsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		/// <summary>
		/// Assigned by instantiateMembers during construction; being a public writable field, it
		/// can be replaced, after which it no longer reads this object's elements.
		/// </summary>
		public MemberElement_AttachedDocuments AttachedDocuments;
	
		/// <summary>
		/// The same live view as MemberElement_AttachedDocuments, for the Result2 member, handing
		/// out Result wrappers.
		/// </summary>
		public class MemberElement_Result2 : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	
			public MemberElement_Result2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
	
			public Result this[int i] { get { return At(i); } }
			public Result At(int index) { return new Result(owner.GetElementAt(info, index)); }
			public Result First { get { return new Result(owner.GetElementFirst(info)); } }
			public Result Last { get { return new Result(owner.GetElementLast(info)); } }
			public Result Append() { return new Result(owner.CreateElement(info)); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			/// <summary>
			/// Enumerates through Result.Enumerator, so each item comes out as a new Result over
			/// the underlying node.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() { return new Result.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		/// <summary>
		/// Bound in instantiateMembers along with AttachedDocuments.
		/// </summary>
		public MemberElement_Result2 Result2;
	
		/// <summary>
		/// Each loader builds the XmlDocument through XmlTreeOperations and wraps it, so the result
		/// meets the document-node precondition of the save methods.
		/// </summary>
		public static Attached_Documents2 LoadFromFile(string filename) { return new Attached_Documents2(Altova.Xml.XmlTreeOperations.LoadDocument(filename)); }
		public static Attached_Documents2 LoadFromString(string xmlstring) { return new Attached_Documents2(Altova.Xml.XmlTreeOperations.LoadXml(xmlstring)); }
		public static Attached_Documents2 LoadFromBinary(byte[] binary) { return new Attached_Documents2(Altova.Xml.XmlTreeOperations.LoadXmlBinary(binary)); }
		/// <summary>
		/// Picks the encoding from the XML declaration when it is the first child. For example,
		/// encoding="ISO-8859-1" is passed on as is, while an empty encoding or no declaration
		/// falls back to "UTF-8" with big-endian and BOM both false.
		/// </summary>
		public void SaveToFile(string filename, bool prettyPrint) {
			XmlDocument doc = (XmlDocument)Node;
			if (doc.FirstChild is XmlDeclaration) {
				string encoding = ((XmlDeclaration)doc.FirstChild).Encoding;
				if (encoding == string.Empty) Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
				else Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, prettyPrint, string.Empty);
			}
			else Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
		}
		/// <summary>
		/// Derives the two flags from the name, ignoring case. "UTF-16BE" gives big-endian true and
		/// BOM false, "utf-16" gives big-endian false and BOM true, and "UTF-8" gives both false.
		/// </summary>
		public void SaveToFile(string filename, bool prettyPrint, string encoding) { 
			SaveToFile(filename, prettyPrint, encoding, 0 == string.Compare(encoding, "UTF-16BE", true), 0 == string.Compare(encoding, "UTF-16", true));
		}
		/// <summary>
		/// Writes with exactly the given flags; nothing here checks them against the encoding name.
		/// </summary>
		public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM) {
			XmlDocument doc = (XmlDocument)Node;
			Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, bBigEndian, bBOM, prettyPrint, string.Empty); 
		}
	
		/// <summary>
		/// Takes no encoding, so the declaration is not consulted here as it is by the file and
		/// binary saves.
		/// </summary>
		public string SaveToString(bool prettyPrint) { 
			XmlDocument doc = (XmlDocument)Node;
			return Altova.Xml.XmlTreeOperations.SaveXml(doc, prettyPrint); 
		}
		/// <summary>
		/// Makes the same declaration-based choice as SaveToFile(filename, prettyPrint), returning
		/// bytes instead of writing a file.
		/// </summary>
		public byte[] SaveToBinary(bool prettyPrint) {
			XmlDocument doc = (XmlDocument)Node;
			if (doc.FirstChild is XmlDeclaration) {
				string encoding = ((XmlDeclaration)doc.FirstChild).Encoding;
				if (encoding == string.Empty) return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
				else return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, prettyPrint);
			}
			else return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
		}
		/// <summary>
		/// Derives the flags as SaveToFile(filename, prettyPrint, encoding) does: only "UTF-16BE"
		/// sets big-endian, and only "UTF-16" sets BOM.
		/// </summary>
		public byte[] SaveToBinary(bool prettyPrint, string encoding) { 
			return SaveToBinary(prettyPrint, encoding, 0 == string.Compare(encoding, "UTF-16BE", true), 0 == string.Compare(encoding, "UTF-16", true));
		}
		/// <summary>
		/// Passes the flags through unchanged.
		/// </summary>
		public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM) {
			XmlDocument doc = (XmlDocument)Node;
			return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, bBigEndian, bBOM, prettyPrint); }
		/// <summary>
		/// Declares "UTF-8", so a later SaveToFile(filename, prettyPrint) or
		/// SaveToBinary(prettyPrint) reads that name back from the declaration.
		/// </summary>
		public static Attached_Documents2 CreateDocument() { return CreateDocument("UTF-8"); }
		/// <summary>
		/// The new document holds only the declaration (version 1.0, no standalone) and no root
		/// element, so SetDTDLocation and SetSchemaLocation throw until a root is added.
		/// </summary>
		public static Attached_Documents2 CreateDocument(string encoding) {
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", encoding, null));
			return new Attached_Documents2(doc);
		}
		/// <summary>
		/// Replaces the document type's system identifier with dtdLocation, keeping any existing
		/// public id and internal subset, and names the doctype after the root element.
		/// </summary>
		public void SetDTDLocation(string dtdLocation) {
			XmlDocument doc = (XmlDocument)Node;
			string publicId = null;
			string internalSubset = null;
	
			// The doctype is named after the root element and must go before it, so neither can
			// happen without one.
			if (doc.DocumentElement == null)
				throw new System.InvalidOperationException("SetDTDLocation requires a root element.");
			// Copies the old values out before removing the old node, so the new doctype keeps
			// them and the document never holds two doctypes.
			if (doc.DocumentType != null) {
				publicId = doc.DocumentType.PublicId;
				internalSubset = doc.DocumentType.InternalSubset;
				doc.RemoveChild(doc.DocumentType);
			}
			// Inserted directly before the root, where a document type declaration belongs.
			doc.InsertBefore(
				doc.CreateDocumentType(doc.DocumentElement.Name, publicId, dtdLocation, internalSubset),
				doc.DocumentElement);
		}
	
		/// <summary>
		/// Adds the xsi attribute on the root that matches the root's namespace:
		/// noNamespaceSchemaLocation when it has none, otherwise schemaLocation.
		/// </summary>
		public void SetSchemaLocation(string schemaLocation) {
			XmlDocument doc = (XmlDocument)Node;
			XmlAttribute attr;
			if (doc.DocumentElement == null)
				throw new System.InvalidOperationException("SetSchemaLocation requires a root element.");
			// An empty NamespaceURI means the root is in no namespace, so a bare location is
			// written.
			if (doc.DocumentElement.NamespaceURI == "") {
				attr = doc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				attr.Value = schemaLocation;
			}
			else {
				// schemaLocation holds namespace and location as a space-separated pair: a root in
				// "urn:a" with location "a.xsd" gives "urn:a a.xsd".
				attr = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				attr.Value = doc.DocumentElement.NamespaceURI + " " + schemaLocation;
			}
			// XmlAttributeCollection.Append replaces an attribute that has the same name, so a
			// second call overwrites the earlier location instead of adding a duplicate.
			doc.DocumentElement.Attributes.Append(attr);
		}
	
		/// <summary>
		/// Accepts any XmlNode, but only a document node suits the save and DTD/schema methods.
		/// </summary>
		public Attached_Documents2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		/// <summary>
		/// Both collections receive this object as owner and their member info from the shared
		/// binder table, so they read and write this object's own node.
		/// </summary>
		private void instantiateMembers() {
			AttachedDocuments = new MemberElement_AttachedDocuments(this, Attached_Documents_TypeInfo.binder.Members[Attached_Documents_TypeInfo._altova_mi_altova_Attached_Documents2_altova_AttachedDocuments]);
			Result2 = new MemberElement_Result2(this, Attached_Documents_TypeInfo.binder.Members[Attached_Documents_TypeInfo._altova_mi_altova_Attached_Documents2_altova_Result2]);
		}
		/// <summary>
		/// Writes xsi:type on this node with the qualified name "Attached_Documents" in no
		/// namespace.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Attached_Documents", ""));
		}

		/// <summary>
		/// Turns each node from the inner enumerator into an Attached_Documents2.
		/// </summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Casts the inner item to XmlNode, so any other item type throws InvalidCastException
			/// here; each read of Current builds a new wrapper.
			/// </summary>
			public override object Current { get { return new Attached_Documents2((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
}
