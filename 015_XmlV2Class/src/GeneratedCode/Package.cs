/*
 * Wraps the nodes of an XML document in typed classes: fourteen simple types that each pair a node
 * with a numbered enumeration and a schema type descriptor, and a root class Package3 that loads,
 * creates, saves and annotates whole documents. Every class hands its node to Altova.Xml.TypeBase
 * and then runs instantiateMembers, which is empty for the simple types and, for Package3, binds
 * five child-element accessors to entries of Package_TypeInfo.binder.Members. The accessors keep
 * no copy of the children: each call goes back to the owner with its member info and returns a new
 * wrapper over whatever node the owner hands back. Saving, encoding choice and DTD or schema
 * references all work on the XmlDocument behind a Package3, so those calls expect the wrapper to
 * sit on a document node.
 */
using System.Collections;

namespace XmlV2Class.Package{

public class PaymentType : Altova.Xml.TypeBase
{
	/// <summary>
	/// Builds a new SimpleType descriptor on every read, looked up in the shared binder's type
	/// table by this type's own index constant, so two reads give two distinct descriptor objects.
	/// </summary>
	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(
				Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_PaymentType]);
		}
	}

	/// <summary>
	/// Declared values are numbered from 0 in order, so eP is 0 and eC is 1; Invalid is pinned to
	/// -1 so it can never clash with a declared value.
	/// </summary>
	public enum EnumValues {
		eP,
		eC,
		Invalid = -1,
	}

	/// <summary>
	/// The node is handed to the base class first and instantiateMembers runs after; for this
	/// simple type that step sets nothing up, so the object is just the node plus the static type
	/// info.
	/// </summary>
	public PaymentType(System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

	/// <summary>
	/// Binds nothing, because the class exposes no child-element accessors.
	/// </summary>
	private void instantiateMembers() {
	}
}
}
namespace XmlV2Class.Package{

public class ReceptionCondition : Altova.Xml.TypeBase
{
	/// <summary>
	/// Same lookup as the other simple types, keyed by this class's own constant; passing another
	/// type's constant would return that type's descriptor instead.
	/// </summary>
	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(
				Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_ReceptionCondition]);
		}
	}

	/// <summary>
	/// eGOOD is 0 and eBAD is 1 by declaration order; Invalid stays at -1.
	/// </summary>
	public enum EnumValues {
		eGOOD,
		eBAD,
		Invalid = -1,
	}

	public ReceptionCondition(System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}
}
namespace XmlV2Class.Package{

public class RelationType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(
				Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_RelationType]);
		}
	}

	/// <summary>
	/// eCLIENT is 0 and eSUPPLIER is 1; the name eSUPPLIER also appears in TypeEntity, where it is
	/// 2, so values of the two enums cannot be swapped by number.
	/// </summary>
	public enum EnumValues {
		eCLIENT,
		eSUPPLIER,
		Invalid = -1,
	}

	public RelationType(System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}
}
namespace XmlV2Class.Package{

public class ReleaseOrderType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(
				Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_ReleaseOrderType]);
		}
	}

	/// <summary>
	/// ePURCHASE is 0, eSALES 1 and eRESHIPMENT 2; adding a member in the middle would shift the
	/// numbers of those after it.
	/// </summary>
	public enum EnumValues {
		ePURCHASE,
		eSALES,
		eRESHIPMENT,
		Invalid = -1,
	}

	public ReleaseOrderType(System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}
}
namespace XmlV2Class.Package{

public class RouteType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(
				Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_RouteType]);
		}
	}

	/// <summary>
	/// Six values numbered 0 to 5 in order, from eDTD at 0 to ePDTD at 5; Invalid at -1 lies
	/// outside that range.
	/// </summary>
	public enum EnumValues {
		eDTD,
		eDTPO,
		eDTPD,
		ePTP,
		ePOTD,
		ePDTD,
		Invalid = -1,
	}

	public RouteType(System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}
}
namespace XmlV2Class.Package{

public class ServiceClassification : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(
				Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_ServiceClassification]);
		}
	}

	/// <summary>
	/// eTAXES is 0, eFEES 1 and eOTHER 2; ServiceType's eOTHER is 5, so the two enums disagree for
	/// a shared name.
	/// </summary>
	public enum EnumValues {
		eTAXES,
		eFEES,
		eOTHER,
		Invalid = -1,
	}

	public ServiceClassification(System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}
}
namespace XmlV2Class.Package{

public class ServiceType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(
				Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_ServiceType]);
		}
	}

	/// <summary>
	/// eTRANSPORT is 0 through eOTHER at 5, with eINSURANCE at 3; TypeEntity has its own eINSURANCE
	/// at 5.
	/// </summary>
	public enum EnumValues {
		eTRANSPORT,
		eCUSTOMS,
		eSTORAGE,
		eINSURANCE,
		eFINANCIAL,
		eOTHER,
		Invalid = -1,
	}

	public ServiceType(System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}
}
namespace XmlV2Class.Package{

public class TransportServiceType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(
				Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_TransportServiceType]);
		}
	}

	/// <summary>
	/// Eight values from eCOA at 0 to eIMP at 7; eNOR2 is its own member at 6, separate from eNOR
	/// at 3.
	/// </summary>
	public enum EnumValues {
		eCOA,
		eCOB,
		eREG,
		eNOR,
		eIAT,
		eFLA,
		eNOR2,
		eIMP,
		Invalid = -1,
	}

	public TransportServiceType(System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}
}
namespace XmlV2Class.Package{

public class TransportType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(
				Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_TransportType]);
		}
	}

	/// <summary>
	/// Thirteen values, from eAIR at 0 to eUNDECLARED at 12, with ePIPE at 9 and ePIPELINES at 11
	/// as distinct members.
	/// </summary>
	public enum EnumValues {
		eAIR,
		eSEA,
		eTRUCK,
		eRAILROADER,
		eRAILROADER_DBLR,
		eOTHERS,
		eMAIL,
		eMULTIMODAL,
		eWAGON_RAILROADER,
		ePIPE,
		eCABLES,
		ePIPELINES,
		eUNDECLARED,
		Invalid = -1,
	}

	public TransportType(System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}
}
namespace XmlV2Class.Package{

public class TypeEntity : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(
				Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_TypeEntity]);
		}
	}

	/// <summary>
	/// eCUSTOMS_BROKER is 0 through eSUPPLIER_CARRIER at 7; eSUPPLIER at 2 and eSUPPLIER_CARRIER at
	/// 7 are separate values.
	/// </summary>
	public enum EnumValues {
		eCUSTOMS_BROKER,
		eWAREHOUSE,
		eSUPPLIER,
		eCUSTOMER,
		eCOMPANY,
		eINSURANCE,
		eCARRIER,
		eSUPPLIER_CARRIER,
		Invalid = -1,
	}

	public TypeEntity(System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}
}
namespace XmlV2Class.Package{

public class TypeOfMaterial : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(
				Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_TypeOfMaterial]);
		}
	}

	/// <summary>
	/// Six values numbered 0 to 5 in declaration order, eFERT first and eZROH last.
	/// </summary>
	public enum EnumValues {
		eFERT,
		eHALB,
		eZERS,
		eZFHM,
		eZHIB,
		eZROH,
		Invalid = -1,
	}

	public TypeOfMaterial(System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}
}
namespace XmlV2Class.Package{

public class UpdateType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(
				Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_UpdateType]);
		}
	}

	/// <summary>
	/// eEXCEPTION is 0, eTRANSACTION 1, eCOWORKERS 2 and eBUSINESS_NETWORK 3.
	/// </summary>
	public enum EnumValues {
		eEXCEPTION,
		eTRANSACTION,
		eCOWORKERS,
		eBUSINESS_NETWORK,
		Invalid = -1,
	}

	public UpdateType(System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}
}
namespace XmlV2Class.Package{

public class UsageType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(
				Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_UsageType]);
		}
	}

	/// <summary>
	/// eDISTANCE is 0, eWEIGHT 1, eFULL_EQUIPMENT 2 and eCHARTER 3.
	/// </summary>
	public enum EnumValues {
		eDISTANCE,
		eWEIGHT,
		eFULL_EQUIPMENT,
		eCHARTER,
		Invalid = -1,
	}

	public UsageType(System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}
}
namespace XmlV2Class.Package{

public class VendorType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(
				Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_VendorType]);
		}
	}

	/// <summary>
	/// eNational is 0 and eInternational is 1; Invalid remains -1.
	/// </summary>
	public enum EnumValues {
		eNational,
		eInternational,
		Invalid = -1,
	}

	public VendorType(System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}
}
namespace XmlV2Class.Package{

/// <summary>
/// Root wrapper: unlike the simple types its StaticInfo is a ComplexType, and it adds
/// whole-document load and save plus five child-element accessors.
/// </summary>
public class Package3 : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(
				Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_Package3]);
		}
	}

	/// <summary>
	/// Each loader parses its input into a document through XmlTreeOperations and wraps that
	/// document node, which is what lets the save and location methods cast Node back to
	/// XmlDocument.
	/// </summary>
	public static Package3 LoadFromFile(string filename) {
	return new Package3(Altova.Xml.XmlTreeOperations.LoadDocument(filename));
	}

	public static Package3 LoadFromString(string xmlstring) {
	return new Package3(Altova.Xml.XmlTreeOperations.LoadXml(xmlstring));
	}

	public static Package3 LoadFromBinary(byte[] binary) {
	return new Package3(Altova.Xml.XmlTreeOperations.LoadXmlBinary(binary));
	}

	/// <summary>
	/// The encoding comes from a leading XML declaration when there is one. With no declaration, or
	/// one whose encoding is empty, the file is written as UTF-8 with both byte-order flags false;
	/// otherwise the declared name goes to the shorter SaveDocument overload, which gets no flags
	/// from here. Example: a document from CreateDocument("ISO-8859-1") takes the second path with
	/// that name.
	/// </summary>
	public void SaveToFile(string filename, bool prettyPrint) {
	// The cast throws InvalidCastException when this wrapper does not sit on a document node, so
	// only a loaded or created root can be saved.
	System.Xml.XmlDocument xdocument = (System.Xml.XmlDocument)Node;
	if (xdocument.FirstChild is System.Xml.XmlDeclaration)
	{
		string encoding = ((System.Xml.XmlDeclaration)xdocument.FirstChild).Encoding;
		if (encoding == string.Empty)
		Altova.Xml.XmlTreeOperations.SaveDocument(xdocument, filename, "UTF-8", false, false, prettyPrint, string.Empty);
		else
		Altova.Xml.XmlTreeOperations.SaveDocument(xdocument, filename, encoding, prettyPrint, string.Empty);
	}
	else
		Altova.Xml.XmlTreeOperations.SaveDocument(xdocument, filename, "UTF-8", false, false, prettyPrint, string.Empty);
	}

	public void SaveToFile(string filename, bool prettyPrint, string encoding) {
	// Derives both flags by case-insensitive name comparison: "UTF-16BE" gives big-endian true and
	// BOM false, "utf-16" gives big-endian false and BOM true, and any other name, such as
	// "UTF-8", gives both false.
	SaveToFile(filename, prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true)==0);
	}

	/// <summary>
	/// Encoding and flags come only from the arguments; the document's own declaration is not read
	/// here.
	/// </summary>
	public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM) {
	System.Xml.XmlDocument xdocument = (System.Xml.XmlDocument)Node;
	Altova.Xml.XmlTreeOperations.SaveDocument(xdocument, filename, encoding, bBigEndian, bBOM, prettyPrint, string.Empty);
	}

	/// <summary>
	/// Returns the serialized text; no encoding is chosen here, unlike the file and binary paths.
	/// </summary>
	public string SaveToString(bool prettyPrint) {
	System.Xml.XmlDocument xdocument = (System.Xml.XmlDocument)Node;
	return Altova.Xml.XmlTreeOperations.SaveXml(xdocument, prettyPrint);
	}

	/// <summary>
	/// Uses the same choice as SaveToFile(filename, prettyPrint): the declared encoding if it is
	/// non-empty, otherwise UTF-8 with both flags false.
	/// </summary>
	public byte[] SaveToBinary(bool prettyPrint) {
	System.Xml.XmlDocument xdocument = (System.Xml.XmlDocument)Node;
	if (xdocument.FirstChild is System.Xml.XmlDeclaration)
	{
		string encoding = ((System.Xml.XmlDeclaration)xdocument.FirstChild).Encoding;
		if (encoding == string.Empty)
		return Altova.Xml.XmlTreeOperations.SaveXmlBinary(xdocument, "UTF-8", false, false, prettyPrint);
		else
		return Altova.Xml.XmlTreeOperations.SaveXmlBinary(xdocument, encoding, prettyPrint);
	}
	else
		return Altova.Xml.XmlTreeOperations.SaveXmlBinary(xdocument, "UTF-8", false, false, prettyPrint);
	}

	public byte[] SaveToBinary(bool prettyPrint, string encoding) {
	// Flags are derived as in the three-argument SaveToFile: only "UTF-16BE" sets big-endian and
	// only "UTF-16" sets the BOM, both ignoring case.
	return SaveToBinary(prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true)==0);
	}

	public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM) {
	System.Xml.XmlDocument xdocument = (System.Xml.XmlDocument)Node;
	return Altova.Xml.XmlTreeOperations.SaveXmlBinary(xdocument, encoding, bBigEndian, bBOM, prettyPrint);
	}

	/// <summary>
	/// Defaults the declaration's encoding to UTF-8.
	/// </summary>
	public static Package3 CreateDocument() {
		return CreateDocument("UTF-8");
	}

	/// <summary>
	/// The new document holds only a version 1.0 declaration with the given encoding and no
	/// standalone attribute; a root element still has to be added before SetDTDLocation or
	/// SetSchemaLocation, which throw without one.
	/// </summary>
	public static Package3 CreateDocument(string encoding) {
		System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
		doc.AppendChild(doc.CreateXmlDeclaration("1.0", encoding, null));
		return new Package3(doc);
	}

	/// <summary>
	/// Replaces the document type node while keeping its public ID and internal subset, so only the
	/// system location changes; the root element's name becomes the doctype name.
	/// </summary>
	public void SetDTDLocation(string dtdLocation) {
		System.Xml.XmlDocument xdocument = (System.Xml.XmlDocument)Node;
		string publicID = null, internalSubset = null;
		if (xdocument.DocumentElement == null)
			throw new System.InvalidOperationException("SetDTDLocation requires a root element.");
		// The old node is removed before the new one is inserted because an XmlDocument accepts
		// only one document type node.
		if (xdocument.DocumentType != null) {
			publicID = xdocument.DocumentType.PublicId;
			internalSubset = xdocument.DocumentType.InternalSubset;
			xdocument.RemoveChild(xdocument.DocumentType);
		}
		// Inserting before the root keeps the doctype ahead of the element it names.
		xdocument.InsertBefore(
			xdocument.CreateDocumentType(
				xdocument.DocumentElement.Name,
				publicID,
				dtdLocation,
				internalSubset),
			xdocument.DocumentElement
		);
	}

	/// <summary>
	/// Chooses the attribute by the root's namespace. Example: with no namespace and "pkg.xsd" it
	/// sets xsi:noNamespaceSchemaLocation to "pkg.xsd"; with root namespace "urn:a" it sets
	/// xsi:schemaLocation to "urn:a pkg.xsd", the namespace-then-location pair.
	/// </summary>
	public void SetSchemaLocation(string schemaLocation) {
	System.Xml.XmlDocument xdocument = (System.Xml.XmlDocument)Node;
	if (xdocument.DocumentElement == null)
	throw new System.InvalidOperationException("SetSchemaLocation requires a root element.");
	System.Xml.XmlAttribute attr;
	if (xdocument.DocumentElement.NamespaceURI == "")
	{
		attr = xdocument.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
		attr.Value = schemaLocation;
	}
	else
	{
		attr = xdocument.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
		attr.Value = xdocument.DocumentElement.NamespaceURI + " " + schemaLocation;
	}
	// Appending an attribute whose name is already on the root replaces the old one, so repeated
	// calls overwrite rather than duplicate it.
	xdocument.DocumentElement.Attributes.Append(attr);
	}

	/// <summary>
	/// Turns a raw node enumeration into Package3 objects; Current builds a new wrapper on every
	/// read, so two reads at one position give distinct objects over the same node.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{}

		public override object Current
		{
			get
			{
				return new Package3((System.Xml.XmlNode)this.InnerCurrent);
			}
		}
	}

	/// <summary>
	/// The node goes to the base class before instantiateMembers creates the five accessors, each
	/// of which keeps this object as its owner.
	/// </summary>
	public Package3(System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

	/// <summary>
	/// Each accessor is bound to its own entry in the shared member table; every later read, append
	/// or removal through it acts on the element that entry describes.
	/// </summary>
	private void instantiateMembers() {
		Entities = new MemberElement_Entities(this, Package_TypeInfo.binder.Members[Package_TypeInfo._altova_mi_altova_Package3_altova_Entities]);
		Locations = new MemberElement_Locations(this, Package_TypeInfo.binder.Members[Package_TypeInfo._altova_mi_altova_Package3_altova_Locations]);
		PackageSettings = new MemberElement_PackageSettings(this, Package_TypeInfo.binder.Members[Package_TypeInfo._altova_mi_altova_Package3_altova_PackageSettings]);
		PartsModels = new MemberElement_PartsModels(this, Package_TypeInfo.binder.Members[Package_TypeInfo._altova_mi_altova_Package3_altova_PartsModels]);
		Result2 = new MemberElement_Result2(this, Package_TypeInfo.binder.Members[Package_TypeInfo._altova_mi_altova_Package3_altova_Result2]);
	}

	public void SetXsiType() {
		// Writes xsi:type as the qualified name Package in the empty namespace onto this object's
		// node, whatever element that is.
		Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Package", ""));
	}

		/// <summary>
		/// Live view of the Entities children: it stores only the owner and member info and keeps
		/// no list of its own, so each call reads the owner's children at that moment.
		/// </summary>
		public MemberElement_Entities Entities;
		public class MemberElement_Entities : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Entities(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Shorthand for At with the same index.
			/// </summary>
			public EntitiesType this[int i]
			{
				get {
					return this.At((int)(i));
				}
			}

			/// <summary>
			/// Wraps the node the owner returns in a new EntitiesType on each call; handling of an
			/// out-of-range index is left to GetElementAt.
			/// </summary>
			public EntitiesType At(int index) {
				return new EntitiesType(owner.GetElementAt(info, index));
			}

			public EntitiesType First 
			{ 
				get { 
					return new EntitiesType(owner.GetElementFirst(info)); 
				} 
			}

			public EntitiesType Last 
			{ 
				get { 
					return new EntitiesType(owner.GetElementLast(info)); 
				} 
			}

			public EntitiesType Append() {
				// Creates a new child element through the owner and returns it wrapped.
				return new EntitiesType(owner.CreateElement(info));
			}

			/// <summary>
			/// True when at least one child exists; it is computed through Count, so each read
			/// performs a count.
			/// </summary>
			public bool Exists
			{
				get {
					return Count > 0;
				}
			}

			public int Count
			{
				get {
					return owner.CountElement(info);
				}
			}

			/// <summary>
			/// Takes no index and leaves the choice of what to delete to RemoveElement, whereas
			/// RemoveAt names the position.
			/// </summary>
			public void Remove() {
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Enumerates the owner node's children that match this member's info, each item
			/// wrapped by EntitiesType's own Enumerator.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new EntitiesType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Returns a new metadata wrapper over the member info on each read.
			/// </summary>
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		/// <summary>
		/// Same pattern as Entities, yielding LocationsType wrappers bound to the Locations member
		/// info.
		/// </summary>
		public MemberElement_Locations Locations;
		public class MemberElement_Locations : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Locations(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public LocationsType this[int i]
			{
				get {
					return this.At((int)(i));
				}
			}

			public LocationsType At(int index) {
				return new LocationsType(owner.GetElementAt(info, index));
			}

			public LocationsType First 
			{ 
				get { 
					return new LocationsType(owner.GetElementFirst(info)); 
				} 
			}

			public LocationsType Last 
			{ 
				get { 
					return new LocationsType(owner.GetElementLast(info)); 
				} 
			}

			/// <summary>
			/// Append adds a Locations child through the owner and returns it as a new
			/// LocationsType.
			/// </summary>
			public LocationsType Append() {
				return new LocationsType(owner.CreateElement(info));
			}

			public bool Exists
			{
				get {
					return Count > 0;
				}
			}

			public int Count
			{
				get {
					return owner.CountElement(info);
				}
			}

			public void Remove() {
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return new LocationsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		/// <summary>
		/// Same pattern again for PackageSettings, returning PackageSettingsType wrappers.
		/// </summary>
		public MemberElement_PackageSettings PackageSettings;
		public class MemberElement_PackageSettings : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_PackageSettings(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public PackageSettingsType this[int i]
			{
				get {
					return this.At((int)(i));
				}
			}

			public PackageSettingsType At(int index) {
				return new PackageSettingsType(owner.GetElementAt(info, index));
			}

			public PackageSettingsType First 
			{ 
				get { 
					return new PackageSettingsType(owner.GetElementFirst(info)); 
				} 
			}

			public PackageSettingsType Last 
			{ 
				get { 
					return new PackageSettingsType(owner.GetElementLast(info)); 
				} 
			}

			public PackageSettingsType Append() {
				return new PackageSettingsType(owner.CreateElement(info));
			}

			public bool Exists
			{
				get {
					return Count > 0;
				}
			}

			/// <summary>
			/// Count is asked of the owner on every read, so Exists and loops that test Count
			/// repeat the work each time.
			/// </summary>
			public int Count
			{
				get {
					return owner.CountElement(info);
				}
			}

			public void Remove() {
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return new PackageSettingsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		/// <summary>
		/// Same pattern for PartsModels, returning PartsModelsType wrappers.
		/// </summary>
		public MemberElement_PartsModels PartsModels;
		public class MemberElement_PartsModels : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_PartsModels(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public PartsModelsType this[int i]
			{
				get {
					return this.At((int)(i));
				}
			}

			public PartsModelsType At(int index) {
				return new PartsModelsType(owner.GetElementAt(info, index));
			}

			public PartsModelsType First 
			{ 
				get { 
					return new PartsModelsType(owner.GetElementFirst(info)); 
				} 
			}

			public PartsModelsType Last 
			{ 
				get { 
					return new PartsModelsType(owner.GetElementLast(info)); 
				} 
			}

			public PartsModelsType Append() {
				return new PartsModelsType(owner.CreateElement(info));
			}

			public bool Exists
			{
				get {
					return Count > 0;
				}
			}

			public int Count
			{
				get {
					return owner.CountElement(info);
				}
			}

			public void Remove() {
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes the child at the given index among PartsModels children only, as selected by
			/// this accessor's member info.
			/// </summary>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return new PartsModelsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		/// <summary>
		/// Accessor for the Result2 member; unlike the other four, its items are wrapped as Result
		/// rather than a class named after the member.
		/// </summary>
		public MemberElement_Result2 Result2;
		public class MemberElement_Result2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Result2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Indexer and At both return Result, so code looping over Result2 works with Result
			/// objects.
			/// </summary>
			public Result this[int i]
			{
				get {
					return this.At((int)(i));
				}
			}

			public Result At(int index) {
				return new Result(owner.GetElementAt(info, index));
			}

			public Result First 
			{ 
				get { 
					return new Result(owner.GetElementFirst(info)); 
				} 
			}

			public Result Last 
			{ 
				get { 
					return new Result(owner.GetElementLast(info)); 
				} 
			}

			public Result Append() {
				return new Result(owner.CreateElement(info));
			}

			public bool Exists
			{
				get {
					return Count > 0;
				}
			}

			public int Count
			{
				get {
					return owner.CountElement(info);
				}
			}

			public void Remove() {
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator() {
				// Items come out typed as object; each is a Result built by Result.Enumerator over
				// the matching child nodes.
				return new Result.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Like the other accessors, builds a new metadata wrapper each time it is read.
			/// </summary>
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
}
}
