/*
 * Wraps XML nodes in typed objects: a set of simple types that each list allowed values as an enum
 * and fetch their schema metadata by index from CertificateOfOriginDetail_TypeInfo.binder, plus a
 * root wrapper, CertificateOfOriginDetail3, that loads, creates and saves a whole XmlDocument.
 * Constructing the root builds three member accessors, each holding only the owner and a
 * MemberInfo and forwarding every read, append, count and removal to the owner's TypeBase element
 * methods, so no child data is cached. Loading parses through XmlTreeOperations into a document
 * that the wrapper's Node holds, saving pulls that document back out of Node and picks an
 * encoding, and the schema-location helpers edit the doctype or root attributes in place. A root
 * element must exist before SetDTDLocation or SetSchemaLocation is called, and CreateDocument adds
 * only an XML declaration.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Xml;
using Altova;
using Altova.Xml;
using Altova.Types;
using Altova.Xsd;
namespace XmlV2Class.CertificateOfOriginDetail
{
	///<summary>Represents the PaymentType simple type.</summary>
	public class PaymentType : Altova.Xml.TypeBase
	{
		#region Public Interface
		#region Enum
		/// <summary>
		/// Named values count up from 0 in declaration order, and Invalid is -1, outside that
		/// range, so it never shares a number with a listed value.
		/// </summary>
		public enum EnumValues {
			eP = 0,
			eC = 1,
			Invalid = -1,
		}
		#endregion // Value Enum
		/// <summary>
		/// Each read builds a new SimpleType over the entry that binder.Types holds at this type's
		/// index, so two reads return distinct objects describing the same schema type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_PaymentType]); }
		}
		#endregion // Public Interface

		#region XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		/// <summary>
		/// Hands the node to TypeBase and then runs instantiateMembers, which has nothing to set up
		/// for a simple type with no child members.
		/// </summary>
		public PaymentType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// initialize the members
		private void instantiateMembers()
		{
		}
		#endregion // XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		}

	///<summary>Represents the ProduceType simple type.</summary>
	public class Produce : Altova.Xml.TypeBase
	{
		#region Public Interface
		#region Enum
		/// <summary>
		/// Four named values, 0 through 3, with Invalid at -1 kept apart from them.
		/// </summary>
		public enum EnumValues {
			eNO_1_ = 0,
			eNO_2_ = 1,
			eNO_3_ = 2,
			eYES = 3,
			Invalid = -1,
		}
		#endregion // Value Enum
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// The index constant selects this type's own entry in binder.Types, and a wrong
			// constant would hand back another type's metadata without any error here.
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_Produce]); }
		}
		#endregion // Public Interface

		#region XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		/// <summary>
		/// Same pattern as the other simple types: the node goes to TypeBase and the empty member
		/// setup follows.
		/// </summary>
		public Produce(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// initialize the members
		private void instantiateMembers()
		{
		}
		#endregion // XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		}

	///<summary>Represents the ReceptionConditionType simple type.</summary>
	public class ReceptionCondition : Altova.Xml.TypeBase
	{
		#region Public Interface
		#region Enum
		/// <summary>
		/// Two named values, 0 and 1, plus Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eGOOD = 0,
			eBAD = 1,
			Invalid = -1,
		}
		#endregion // Value Enum
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// A new SimpleType wrapper is created on every access.
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_ReceptionCondition]); }
		}
		#endregion // Public Interface

		#region XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		public ReceptionCondition(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// initialize the members
		private void instantiateMembers()
		{
		}
		#endregion // XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		}

	///<summary>Represents the RelationTypeType simple type.</summary>
	public class RelationType : Altova.Xml.TypeBase
	{
		#region Public Interface
		#region Enum
		/// <summary>
		/// Two named values, 0 and 1, plus Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eCLIENT = 0,
			eSUPPLIER = 1,
			Invalid = -1,
		}
		#endregion // Value Enum
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_RelationType]); }
		}
		#endregion // Public Interface

		#region XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		/// <summary>
		/// The node goes to TypeBase and the empty member setup follows.
		/// </summary>
		public RelationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// initialize the members
		private void instantiateMembers()
		{
		}
		#endregion // XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		}

	///<summary>Represents the ReleaseOrderType simple type.</summary>
	public class ReleaseOrderType : Altova.Xml.TypeBase
	{
		#region Public Interface
		#region Enum
		/// <summary>
		/// Three named values, 0 through 2, plus Invalid at -1.
		/// </summary>
		public enum EnumValues {
			ePURCHASE = 0,
			eSALES = 1,
			eRESHIPMENT = 2,
			Invalid = -1,
		}
		#endregion // Value Enum
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_ReleaseOrderType]); }
		}
		#endregion // Public Interface

		#region XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		public ReleaseOrderType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// initialize the members
		private void instantiateMembers()
		{
		}
		#endregion // XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		}

	///<summary>Represents the RouteType simple type.</summary>
	public class RouteType : Altova.Xml.TypeBase
	{
		#region Public Interface
		#region Enum
		/// <summary>
		/// Six named values, 0 through 5, plus Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eDTD = 0,
			eDTPO = 1,
			eDTPD = 2,
			ePTP = 3,
			ePOTD = 4,
			ePDTD = 5,
			Invalid = -1,
		}
		#endregion // Value Enum
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_RouteType]); }
		}
		#endregion // Public Interface

		#region XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		public RouteType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// initialize the members
		private void instantiateMembers()
		{
		}
		#endregion // XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		}

	///<summary>Represents the ServiceClassificationType simple type.</summary>
	public class ServiceClassification : Altova.Xml.TypeBase
	{
		#region Public Interface
		#region Enum
		/// <summary>
		/// Three named values, 0 through 2, plus Invalid at -1; the name eOTHER also appears in
		/// ServiceType, which is legal because each enum is nested in its own class.
		/// </summary>
		public enum EnumValues {
			eTAXES = 0,
			eFEES = 1,
			eOTHER = 2,
			Invalid = -1,
		}
		#endregion // Value Enum
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_ServiceClassification]); }
		}
		#endregion // Public Interface

		#region XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		public ServiceClassification(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// initialize the members
		private void instantiateMembers()
		{
		}
		#endregion // XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		}

	///<summary>Represents the ServiceTypeType simple type.</summary>
	public class ServiceType : Altova.Xml.TypeBase
	{
		#region Public Interface
		#region Enum
		/// <summary>
		/// Six named values, 0 through 5, plus Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eTRANSPORT = 0,
			eCUSTOMS = 1,
			eSTORAGE = 2,
			eINSURANCE = 3,
			eFINANCIAL = 4,
			eOTHER = 5,
			Invalid = -1,
		}
		#endregion // Value Enum
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_ServiceType]); }
		}
		#endregion // Public Interface

		#region XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		public ServiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// initialize the members
		private void instantiateMembers()
		{
		}
		#endregion // XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		}

	///<summary>Represents the TradeOperationTypeType simple type.</summary>
	public class TradeOperationType : Altova.Xml.TypeBase
	{
		#region Public Interface
		#region Enum
		/// <summary>
		/// Two named values, 0 and 1, plus Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eImp = 0,
			eExp = 1,
			Invalid = -1,
		}
		#endregion // Value Enum
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_TradeOperationType]); }
		}
		#endregion // Public Interface

		#region XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		public TradeOperationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// initialize the members
		private void instantiateMembers()
		{
		}
		#endregion // XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		}

	///<summary>Represents the TransportServiceTypeType simple type.</summary>
	public class TransportServiceType : Altova.Xml.TypeBase
	{
		#region Public Interface
		#region Enum
		/// <summary>
		/// Eight named values, 0 through 7, plus Invalid at -1; eNOR and eNOR2 are separate entries
		/// with different numbers.
		/// </summary>
		public enum EnumValues {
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
		#endregion // Value Enum
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_TransportServiceType]); }
		}
		#endregion // Public Interface

		#region XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		public TransportServiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// initialize the members
		private void instantiateMembers()
		{
		}
		#endregion // XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		}

	///<summary>Represents the TransportTypeType simple type.</summary>
	public class TransportType : Altova.Xml.TypeBase
	{
		#region Public Interface
		#region Enum
		/// <summary>
		/// Thirteen named values, 0 through 12, plus Invalid at -1.
		/// </summary>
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
			Invalid = -1,
		}
		#endregion // Value Enum
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_TransportType]); }
		}
		#endregion // Public Interface

		#region XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		public TransportType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// initialize the members
		private void instantiateMembers()
		{
		}
		#endregion // XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		}

	///<summary>Represents the TypeEntityType simple type.</summary>
	public class TypeEntity : Altova.Xml.TypeBase
	{
		#region Public Interface
		#region Enum
		/// <summary>
		/// Eight named values, 0 through 7, plus Invalid at -1.
		/// </summary>
		public enum EnumValues {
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
		#endregion // Value Enum
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_TypeEntity]); }
		}
		#endregion // Public Interface

		#region XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		public TypeEntity(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// initialize the members
		private void instantiateMembers()
		{
		}
		#endregion // XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		}

	///<summary>Represents the TypeOfMaterialType simple type.</summary>
	public class TypeOfMaterial : Altova.Xml.TypeBase
	{
		#region Public Interface
		#region Enum
		/// <summary>
		/// Six named values, 0 through 5, plus Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eFERT = 0,
			eHALB = 1,
			eZERS = 2,
			eZFHM = 3,
			eZHIB = 4,
			eZROH = 5,
			Invalid = -1,
		}
		#endregion // Value Enum
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_TypeOfMaterial]); }
		}
		#endregion // Public Interface

		#region XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		public TypeOfMaterial(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// initialize the members
		private void instantiateMembers()
		{
		}
		#endregion // XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		}

	///<summary>Represents the UpdateTypeType simple type.</summary>
	public class UpdateType : Altova.Xml.TypeBase
	{
		#region Public Interface
		#region Enum
		/// <summary>
		/// Four named values, 0 through 3, plus Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eEXCEPTION = 0,
			eTRANSACTION = 1,
			eCOWORKERS = 2,
			eBUSINESS_NETWORK = 3,
			Invalid = -1,
		}
		#endregion // Value Enum
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_UpdateType]); }
		}
		#endregion // Public Interface

		#region XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		public UpdateType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// initialize the members
		private void instantiateMembers()
		{
		}
		#endregion // XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		}

	///<summary>Represents the UsageTypeType simple type.</summary>
	public class UsageType : Altova.Xml.TypeBase
	{
		#region Public Interface
		#region Enum
		/// <summary>
		/// Four named values, 0 through 3, plus Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eDISTANCE = 0,
			eWEIGHT = 1,
			eFULL_EQUIPMENT = 2,
			eCHARTER = 3,
			Invalid = -1,
		}
		#endregion // Value Enum
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_UsageType]); }
		}
		#endregion // Public Interface

		#region XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		public UsageType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// initialize the members
		private void instantiateMembers()
		{
		}
		#endregion // XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		}

	///<summary>Represents the VendorTypeType simple type.</summary>
	public class VendorType : Altova.Xml.TypeBase
	{
		#region Public Interface
		#region Enum
		/// <summary>
		/// Two named values, 0 and 1, plus Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eNational = 0,
			eInternational = 1,
			Invalid = -1,
		}
		#endregion // Value Enum
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_VendorType]); }
		}
		#endregion // Public Interface

		#region XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		/// <summary>
		/// The node goes to TypeBase and the empty member setup follows, as in every simple type in
		/// this namespace.
		/// </summary>
		public VendorType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// initialize the members
		private void instantiateMembers()
		{
		}
		#endregion // XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		}

	///<summary>Represents the <CertificateOfOriginDetail> element.</summary>
	public class CertificateOfOriginDetail3 : Altova.Xml.TypeBase
	{
		#region Public Interface
		/// <summary>
		/// The three accessor fields are public and are assigned once in instantiateMembers during
		/// construction; each is a live view over this node's children, so reassigning one detaches
		/// it from the member metadata it was built with.
		/// </summary>
		public MemberElement_CertificateOfOriginDetails CertificateOfOriginDetails;
		public MemberElement_PartsModels PartsModels;
		public MemberElement_Result2 Result2;
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_CertificateOfOriginDetail3]); }
		}
		#endregion // Public Interface

		#region XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		#region Constructors

		/// <summary>
		/// Parses the file through XmlTreeOperations.LoadDocument and wraps the resulting node, so
		/// Node is the document itself, which every Save method needs.
		/// </summary>
		public static CertificateOfOriginDetail3 LoadFromFile(string filename)
		{
			return new CertificateOfOriginDetail3(Altova.Xml.XmlTreeOperations.LoadDocument(filename));
		}
		/// <summary>
		/// Same as LoadFromFile but parses XML text held in memory.
		/// </summary>
		public static CertificateOfOriginDetail3 LoadFromString(string xmlstring)
		{
			return new CertificateOfOriginDetail3(Altova.Xml.XmlTreeOperations.LoadXml(xmlstring));
		}
		/// <summary>
		/// Same as LoadFromFile but parses a byte array, leaving the encoding to LoadXmlBinary.
		/// </summary>
		public static CertificateOfOriginDetail3 LoadFromBinary(byte[] binary)
		{
			return new CertificateOfOriginDetail3(Altova.Xml.XmlTreeOperations.LoadXmlBinary(binary));
		}

		#endregion // Constructors

		#region Load and Save
		/// <summary>
		/// Takes the encoding from a leading XML declaration: with no declaration first, or one
		/// whose encoding is empty, it writes UTF-8 with big-endian and BOM flags false; otherwise
		/// it passes the declared name to the shorter SaveDocument overload, which takes no
		/// endianness or BOM flags. A document from CreateDocument() therefore saves through that
		/// shorter overload with "UTF-8".
		/// </summary>
		public void SaveToFile(string filename, bool prettyPrint)
		{
			// The cast requires that this wrapper hold the XmlDocument itself, as instances from
			// the LoadFrom methods and CreateDocument do; a wrapper built over an element node,
			// such as one from Enumerator, would throw InvalidCastException here.
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument) this.Node;
			if (doc.FirstChild is XmlDeclaration) {
				string encoding = ((XmlDeclaration) doc.FirstChild).Encoding;
				if (encoding == string.Empty)
					Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
				else
					Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, prettyPrint, string.Empty);
			}
			else
				Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
		} // SaveToFile

		public void SaveToFile(string filename, bool prettyPrint, string encoding)
		{ 
			// Derives both flags from the name with a case-insensitive compare: "utf-16be" gives
			// big-endian true and BOM false, "UTF-16" gives big-endian false and BOM true, and
			// "UTF-8" or any other name gives both false.
			SaveToFile(filename, prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
		}
		/// <summary>
		/// Passes every choice straight through, so here the caller alone decides endianness and
		/// BOM whatever the encoding name says.
		/// </summary>
		public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		{
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument) this.Node;
			Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, bBigEndian, bBOM, prettyPrint, string.Empty);
		} // SaveToFile

		/// <summary>
		/// Returns the document as a .NET string through SaveXml, so no encoding or BOM is chosen
		/// on this path.
		/// </summary>
		public string SaveToString(bool prettyPrint)
		{
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument) this.Node;
			return Altova.Xml.XmlTreeOperations.SaveXml(doc, prettyPrint);
		} // SaveToString

		/// <summary>
		/// Picks the encoding by the same rule as the two-argument SaveToFile, with UTF-8 and both
		/// flags false when the declaration is absent or empty, but returns the bytes instead of
		/// writing a file.
		/// </summary>
		public byte[] SaveToBinary(bool prettyPrint)
		{
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument) this.Node;
			if (doc.FirstChild is XmlDeclaration) {
				string encoding = ((XmlDeclaration) doc.FirstChild).Encoding;
				if (encoding == string.Empty)
					return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
				else
					return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, prettyPrint);
			}
			else
				return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
		} // SaveToBinary

		/// <summary>
		/// Same flag rule as the three-argument SaveToFile: "UTF-16BE" sets only big-endian,
		/// "UTF-16" sets only the BOM, both compared without regard to case.
		/// </summary>
		public byte[] SaveToBinary(bool prettyPrint, string encoding)
		{
			return SaveToBinary(prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
		}
		/// <summary>
		/// Hands the caller's encoding and flags to SaveXmlBinary unchanged.
		/// </summary>
		public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		{
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument) this.Node;
			return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, bBigEndian, bBOM, prettyPrint);
		} // SaveToBinary
		#endregion // Load and Save

		#region Document Creation
		/// <summary>
		/// Delegates with "UTF-8", so the new document's declaration names that encoding and the
		/// one-encoding Save methods later reuse it.
		/// </summary>
		public static CertificateOfOriginDetail3 CreateDocument()
		{
			return CreateDocument("UTF-8");
		}
		
		
		/// <summary>
		/// Builds an XmlDocument holding only a version 1.0 declaration with the given encoding and
		/// no standalone attribute; no root element is added, so SetDTDLocation and
		/// SetSchemaLocation throw until the caller appends one.
		/// </summary>
		public static CertificateOfOriginDetail3 CreateDocument(string encoding)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.AppendChild((System.Xml.XmlNode) doc.CreateXmlDeclaration("1.0", encoding, null));
		
			return new CertificateOfOriginDetail3(doc);
		}

		#endregion // Document Creation

		#region Document Schema Location
		/// <summary>
		/// Replaces any doctype with one named after the root element and pointing its system id at
		/// dtdLocation, carrying over the old public id and internal subset; with no earlier
		/// doctype both stay null.
		/// </summary>
		public void SetDTDLocation(string dtdLocation)
		{
		  System.Xml.XmlDocument doc = (System.Xml.XmlDocument) this.Node;
		  string publicId = null;
		  string internalSubset = null;
		
		  // The new doctype takes its name from the root and is inserted before it, so neither
		  // step can run without a root.
		  if (doc.DocumentElement == null)
			  throw new System.InvalidOperationException("SetDTDLocation requires a root element.");
		
		  // if there is an existing doc type, save our public id and internalsubset
		  if (doc.DocumentType != null)
		  {
			  // Both values must be read before RemoveChild, since the old node is gone
			  // afterwards.
			  publicId = doc.DocumentType.PublicId;
			  internalSubset = doc.DocumentType.InternalSubset;
			  // Removing first keeps the document at one doctype, since XmlDocument allows only
			  // one.
			  doc.RemoveChild(doc.DocumentType);
		  }
		  
		  // Inserting before the root places the doctype after the declaration and ahead of the
		  // content, where XML requires it.
		  doc.InsertBefore(doc.CreateDocumentType(doc.DocumentElement.Name, publicId, dtdLocation, internalSubset), doc.DocumentElement);
		
		}
		
		
		/// <summary>
		/// Writes an xsi schema-location hint on the root element, choosing the attribute by
		/// whether the root has a namespace.
		/// </summary>
		public void SetSchemaLocation(string schemaLocation)
		{
		  System.Xml.XmlDocument doc = (System.Xml.XmlDocument) this.Node;
		
		  if (doc.DocumentElement == null)
			  throw new System.InvalidOperationException("SetSchemaLocation requires a root element.");
		
		  XmlAttribute attr;
		  // A root with no namespace gets xsi:noNamespaceSchemaLocation holding the location
		  // alone.
		  if (doc.DocumentElement.NamespaceURI == "")
		  {
			  attr = doc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
			  attr.Value = schemaLocation;
		  }
		  else
		  {
			  attr = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
			  // The schemaLocation value is a namespace and location pair separated by a space: a
			  // root in "urn:x" with location "a.xsd" gets "urn:x a.xsd".
			  attr.Value = doc.DocumentElement.NamespaceURI + " " + schemaLocation;
		  }
		  // Appending an attribute whose name the root already has replaces the old one, so
		  // calling again updates the hint; a change from no namespace to a namespace leaves the
		  // first attribute in place beside the new one.
		  doc.DocumentElement.Attributes.Append(attr);
		}
		
		#endregion // Document Schema Location
		#endregion // XmlV2Class.CertificateOfOriginDetail.CertificateOfOriginDetail Framework
		/// <summary>
		/// Runs instantiateMembers after the base constructor so the three accessor fields are
		/// ready before the caller can touch them.
		/// </summary>
		public CertificateOfOriginDetail3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// initialize the members
		private void instantiateMembers()
		{
			// Each accessor gets this object as owner and the MemberInfo that binder.Members holds
			// at its index, which identifies which child elements it reads and writes.
			CertificateOfOriginDetails = new MemberElement_CertificateOfOriginDetails(this, CertificateOfOriginDetail_TypeInfo.binder.Members[CertificateOfOriginDetail_TypeInfo._altova_mi_altova_CertificateOfOriginDetail3_altova_CertificateOfOriginDetails]);
			PartsModels = new MemberElement_PartsModels(this, CertificateOfOriginDetail_TypeInfo.binder.Members[CertificateOfOriginDetail_TypeInfo._altova_mi_altova_CertificateOfOriginDetail3_altova_PartsModels]);
			Result2 = new MemberElement_Result2(this, CertificateOfOriginDetail_TypeInfo.binder.Members[CertificateOfOriginDetail_TypeInfo._altova_mi_altova_CertificateOfOriginDetail3_altova_Result2]);
		}

		/// <summary>
		/// Marks this node with xsi:type set to the qualified name CertificateOfOriginDetail in the
		/// empty namespace, the literal name here rather than the class name.
		/// </summary>
		public void SetXsiType()
		{
		  Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance",
		    new System.Xml.XmlQualifiedName("CertificateOfOriginDetail", ""));
		}

		/// <summary>
		/// Adapts a raw node enumerator so that foreach yields CertificateOfOriginDetail3 wrappers
		/// instead of XmlNode objects.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{ }
			public override object Current
			{
				// Each read of Current builds a new wrapper over the inner node, so two reads give
				// distinct objects over the same node; these wrap element nodes, not the document,
				// so the Save methods cannot be used on them.
				get { return new CertificateOfOriginDetail3((System.Xml.XmlNode) this.InnerCurrent); }
			}
		}


		///<summary> Represents the <CertificateOfOriginDetails> element.</summary>
		public class MemberElement_CertificateOfOriginDetails : System.Collections.IEnumerable
		{
			/// <summary>
			/// The owner whose node holds the child elements; every operation below goes through
			/// it.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Metadata that tells the owner which child elements belong to this member.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_CertificateOfOriginDetails(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// The indexer is a shorthand for At and adds no range check of its own.
			/// </summary>
			public CertificateOfOriginDetailsType this[int i]		
			{
				get { return this.At(i); }
			}
			public CertificateOfOriginDetailsType At(int index)
			{
				// Whatever GetElementAt returns for the index is wrapped as is, so behaviour on an
				// index past Count comes from TypeBase.
				return new CertificateOfOriginDetailsType(this.owner.GetElementAt(this.info, index));
			}
			public CertificateOfOriginDetailsType First
			{
				// First and Last each query the owner again on every read and return a new
				// wrapper.
				get { return new CertificateOfOriginDetailsType(this.owner.GetElementFirst(this.info)); }
			}
			public CertificateOfOriginDetailsType Last
			{
				get { return new CertificateOfOriginDetailsType(this.owner.GetElementLast(this.info)); }
			}
			public CertificateOfOriginDetailsType Append()
			{
				// Creates a new child element through the owner and returns a wrapper over it, so
				// values are set on the returned object after the call.
				return new CertificateOfOriginDetailsType(owner.CreateElement(this.info));
			}
			public bool Exists
			{
				// Computed from Count on every read, so it reflects the current document rather
				// than a stored state.
				get { return this.Count > 0; }
			}
			public int Count
			{
				// Counts live through the owner, so the number changes as soon as Append or Remove
				// runs.
				get { return this.owner.CountElement(this.info); }
			}
			public void Remove()
			{
				// Remove takes no index and leaves the choice of element to RemoveElement, while
				// RemoveAt names the index.
				this.owner.RemoveElement(this.info);
			}
			public void RemoveAt(int index)
			{
				this.owner.RemoveElementAt(this.info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// Collects this member's child elements of the owner's node through GetElements
				// and wraps the enumerator so each item comes out as a
				// CertificateOfOriginDetailsType.
				return new CertificateOfOriginDetailsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator());
			}

		// member component
			public Altova.Xml.Meta.Element Info
			{
				// A new Meta.Element over the stored member info is built on every read.
				get { return new Altova.Xml.Meta.Element(this.info); }
			}
		}
		///<summary> Represents the <PartsModels> element.</summary>
		public class MemberElement_PartsModels : System.Collections.IEnumerable
		{
			/// <summary>
			/// Owner and member metadata play the same part as in
			/// MemberElement_CertificateOfOriginDetails, with PartsModelsType as the item type.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_PartsModels(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public PartsModelsType this[int i]		
			{
				get { return this.At(i); }
			}
			public PartsModelsType At(int index)
			{
				// Wraps the node GetElementAt returns, with any out-of-range handling left to
				// TypeBase.
				return new PartsModelsType(this.owner.GetElementAt(this.info, index));
			}
			public PartsModelsType First
			{
				get { return new PartsModelsType(this.owner.GetElementFirst(this.info)); }
			}
			public PartsModelsType Last
			{
				get { return new PartsModelsType(this.owner.GetElementLast(this.info)); }
			}
			public PartsModelsType Append()
			{
				// The new child element is created through the owner and returned wrapped, ready
				// for its own members to be filled.
				return new PartsModelsType(owner.CreateElement(this.info));
			}
			public bool Exists
			{
				// True only while Count is above zero, with the count taken fresh each time.
				get { return this.Count > 0; }
			}
			public int Count
			{
				get { return this.owner.CountElement(this.info); }
			}
			public void Remove()
			{
				// Removal goes through the owner, so the change is in the document itself and
				// every accessor over the same owner sees it.
				this.owner.RemoveElement(this.info);
			}
			public void RemoveAt(int index)
			{
				this.owner.RemoveElementAt(this.info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// Items come out of foreach as PartsModelsType wrappers built by that type's
				// Enumerator.
				return new PartsModelsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator());
			}

		// member component
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(this.info); }
			}
		}
		///<summary> Represents the <Result> element.</summary>
		public class MemberElement_Result2 : System.Collections.IEnumerable
		{
			/// <summary>
			/// Owner and member metadata again, here with Result as the item type.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Result2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Result this[int i]		
			{
				get { return this.At(i); }
			}
			public Result At(int index)
			{
				// Wraps the node GetElementAt returns as a Result, with no check of its own on the
				// index.
				return new Result(this.owner.GetElementAt(this.info, index));
			}
			public Result First
			{
				get { return new Result(this.owner.GetElementFirst(this.info)); }
			}
			public Result Last
			{
				get { return new Result(this.owner.GetElementLast(this.info)); }
			}
			public Result Append()
			{
				// Appends a new child element through the owner and hands back a Result wrapper
				// over it.
				return new Result(owner.CreateElement(this.info));
			}
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			public int Count
			{
				// A live count through the owner, recomputed on every read, with Exists built on
				// it.
				get { return this.owner.CountElement(this.info); }
			}
			public void Remove()
			{
				this.owner.RemoveElement(this.info);
			}
			public void RemoveAt(int index)
			{
				// Removes by position through the owner, so later indexes shift down by one if an
				// element before them goes.
				this.owner.RemoveElementAt(this.info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// Items come out of foreach as Result wrappers built by Result.Enumerator over the
				// owner's matching child elements.
				return new Result.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator());
			}

		// member component
			public Altova.Xml.Meta.Element Info
			{
				// Returns a fresh Meta.Element over the stored member info on every access.
				get { return new Altova.Xml.Meta.Element(this.info); }
			}
		}


	}

}
