/*
 * Typed wrappers over System.Xml DOM nodes for a log-result XML vocabulary, built on the TypeBase
 * classes of the Altova.Xml library. Every class keeps the node it was constructed with and reads
 * or writes that node directly, so changes show up in the underlying XmlDocument at once. Type and
 * member metadata is looked up in the LogResult_TypeInfo.binder tables by fixed index constants
 * whenever a StaticInfo property, member accessor or value property needs it. LogResult is the
 * entry point: load or create a document, reach repeated Result children through Result2, then
 * save the same document back to a file, string or byte array.
 */
namespace XmlV2Class.LogResult
{
  using System;
  using Altova.Xml;
  
  /// <summary>
  /// Wraps a node whose text is restricted to a fixed set of codes; like the other simple-type
  /// classes that follow, it only declares the codes as EnumValues and offers no conversion between
  /// them and the node text.
  /// </summary>
  public class OperationType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        // A new metadata wrapper is built around the binder's type entry on every read, so two
        // reads return distinct objects.
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_OperationType]);
      }
    }
    
    /// <summary>
    /// Real codes are numbered from 0 in declaration order, and Invalid = -1 lies outside that
    /// range.
    /// </summary>
    public enum EnumValues
    {
      eI = 0, 
      eE = 1, 
      Invalid = -1
    }
    
    /// <summary>
    /// The node is handed to TypeBase unchanged, then instantiateMembers runs; this type has no
    /// child members, so its body is empty.
    /// </summary>
    public OperationType(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  public class OrderClassification : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_OrderClassification]);
      }
    }
    
    public enum EnumValues
    {
      eM = 0, 
      eS = 1, 
      Invalid = -1
    }
    
    public OrderClassification(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  public class OrderType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_OrderType]);
      }
    }
    
    public enum EnumValues
    {
      eOpen = 0, 
      eClosed = 1, 
      Invalid = -1
    }
    
    public OrderType(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  public class OwnType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_OwnType]);
      }
    }
    
    public enum EnumValues
    {
      eOwn = 0, 
      eThird_Parties = 1, 
      Invalid = -1
    }
    
    public OwnType(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  public class PackageUseType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_PackageUseType]);
      }
    }
    
    public enum EnumValues
    {
      eRESUABLE = 0, 
      eDISPOSABLE = 1, 
      Invalid = -1
    }
    
    public PackageUseType(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  public class PaymentType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_PaymentType]);
      }
    }
    
    public enum EnumValues
    {
      eP = 0, 
      eC = 1, 
      Invalid = -1
    }
    
    public PaymentType(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  public class ReceptionCondition : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_ReceptionCondition]);
      }
    }
    
    public enum EnumValues
    {
      eGOOD = 0, 
      eBAD = 1, 
      Invalid = -1
    }
    
    public ReceptionCondition(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  public class RelationType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_RelationType]);
      }
    }
    
    public enum EnumValues
    {
      eCLIENT = 0, 
      eSUPPLIER = 1, 
      Invalid = -1
    }
    
    public RelationType(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  public class ReleaseOrderType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_ReleaseOrderType]);
      }
    }
    
    public enum EnumValues
    {
      ePurchase_Release = 0, 
      eSales_Release = 1, 
      eReshipment_Release = 2, 
      Invalid = -1
    }
    
    public ReleaseOrderType(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  public class RouteType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_RouteType]);
      }
    }
    
    public enum EnumValues
    {
      eDOOR_TO_DOOR = 0, 
      eDOOR_TO_PORT__O_ = 1, 
      eDOOR_TO_PORT__D_ = 2, 
      ePORT_TO_PORT = 3, 
      ePORT__O__TO_DOOR = 4, 
      ePORT__D__TO_DOOR = 5, 
      Invalid = -1
    }
    
    public RouteType(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  public class ServiceClassification : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_ServiceClassification]);
      }
    }
    
    public enum EnumValues
    {
      eTAXES = 0, 
      eFEES = 1, 
      eOTHER = 2, 
      Invalid = -1
    }
    
    public ServiceClassification(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  public class ServiceType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_ServiceType]);
      }
    }
    
    public enum EnumValues
    {
      eTRANSPORT = 0, 
      eCUSTOMS = 1, 
      eSTORAGE = 2, 
      eINSURANCE = 3, 
      eFINANCIAL = 4, 
      eOTHER = 5, 
      Invalid = -1
    }
    
    public ServiceType(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  public class TransportServiceType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_TransportServiceType]);
      }
    }
    
    public enum EnumValues
    {
      eCOA = 0, 
      eCOB = 1, 
      eREG = 2, 
      eNOR = 3, 
      eIAT = 4, 
      eFLA = 5, 
      eNOR2 = 6, 
      eIMP = 7, 
      Invalid = -1
    }
    
    public TransportServiceType(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  public class TransportType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_TransportType]);
      }
    }
    
    public enum EnumValues
    {
      eAIR = 0, 
      eSEA = 1, 
      eTRUCK = 2, 
      eRAILROADER = 3, 
      eRAILROADER_OF_DOUBLE_RAMMER = 4, 
      eOTHERS = 5, 
      eMAIL = 6, 
      eMULTIMODAL = 7, 
      eWAGON__RAILROADER = 8, 
      ePIPE = 9, 
      eCABLES = 10, 
      ePIPELINES = 11, 
      eUNDECLARED = 12, 
      Invalid = -1
    }
    
    public TransportType(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  public class TypeEntity : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_TypeEntity]);
      }
    }
    
    public enum EnumValues
    {
      eCUSTOM_BROKER = 0, 
      eWAREHOUSE = 1, 
      eSUPPLIER = 2, 
      eCUSTOMER = 3, 
      eCOMPANY = 4, 
      eINSURANCE_COMPANY = 5, 
      eCARRIER = 6, 
      Invalid = -1
    }
    
    public TypeEntity(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  public class TypeOfMaterial : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_TypeOfMaterial]);
      }
    }
    
    public enum EnumValues
    {
      eFERT = 0, 
      eHALB = 1, 
      eZERS = 2, 
      eZFHM = 3, 
      eZHIB = 4, 
      eZROH = 5, 
      Invalid = -1
    }
    
    public TypeOfMaterial(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  public class UpdateType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_UpdateType]);
      }
    }
    
    public enum EnumValues
    {
      eException = 0, 
      eTransaction = 1, 
      eCoworkers = 2, 
      eBusiness_Network = 3, 
      Invalid = -1
    }
    
    public UpdateType(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  public class UsageType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_UsageType]);
      }
    }
    
    public enum EnumValues
    {
      eDISTANCE = 0, 
      eWEIGHT = 1, 
      eFULL_EQUIPMENT = 2, 
      eCHARTER = 3, 
      Invalid = -1
    }
    
    public UsageType(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  public class VendorType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_VendorType]);
      }
    }
    
    public enum EnumValues
    {
      eNational = 0, 
      eInternational = 1, 
      Invalid = -1
    }
    
    public VendorType(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  /// <summary>
  /// Root wrapper for a whole log-result document. Its save and location methods cast Node to
  /// XmlDocument, so they succeed only when this instance wraps the document node itself; a
  /// LogResult built around any other node throws InvalidCastException there.
  /// </summary>
  public class LogResult : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.ComplexType StaticInfo
    {
      get
      { 
        // Same per-read construction as the simple types, but yields ComplexType metadata.
        return new Altova.Xml.Meta.ComplexType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_LogResult]);
      }
    }
    /// <summary>
    /// Wraps whatever node LoadDocument returns; the save and location methods later require it to
    /// be an XmlDocument.
    /// </summary>
    public static LogResult LoadFromFile(string filename)
    { 
      return new LogResult(Altova.Xml.XmlTreeOperations.LoadDocument(filename));
    }
    /// <summary>
    /// Same path as LoadFromFile, but parses XML text held in memory.
    /// </summary>
    public static LogResult LoadFromString(string xmlstring)
    { 
      return new LogResult(Altova.Xml.XmlTreeOperations.LoadXml(xmlstring));
    }
    /// <summary>
    /// Same path for a byte array, for example one produced earlier by SaveToBinary.
    /// </summary>
    public static LogResult LoadFromBinary(byte[] binary)
    {
      return new LogResult(Altova.Xml.XmlTreeOperations.LoadXmlBinary(binary));
    }
    /// <summary>
    /// Uses CRLF line ends; the encoding comes from the document's own XML declaration through
    /// SaveToFileWithLineEnd.
    /// </summary>
    public void SaveToFile(string filename, bool prettyPrint)
    {
      SaveToFileWithLineEnd(filename, prettyPrint, "\r\n");
    }
    /// <summary>
    /// Takes the output encoding from the document: if the first child is an XML declaration with a
    /// non-empty encoding, that name is passed on and the library picks byte order and BOM; with no
    /// declaration, or an empty encoding, the file is written as UTF-8 with the big-endian and BOM
    /// flags both false. Example: a document from CreateDocument("UTF-16") is saved as UTF-16,
    /// while one parsed from text without a declaration goes out as UTF-8 without BOM.
    /// </summary>
    public void SaveToFileWithLineEnd(string filename, bool prettyPrint, string lineend)
    {
      System.Xml.XmlDocument doc = (System.Xml.XmlDocument) Node;
      // Only the very first child is checked, since XML allows the declaration only at the start
      // of the document.
      if (doc.FirstChild is System.Xml.XmlDeclaration)
      {
        string encoding = ((System.Xml.XmlDeclaration) doc.FirstChild).Encoding;
        // XmlDeclaration.Encoding is empty when the declaration has no encoding attribute, and
        // UTF-8 is then used.
        if (encoding == string.Empty)
          Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, lineend);
        else
          Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, prettyPrint, lineend);
      }
      else
        Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, lineend);
    }
    /// <summary>
    /// Explicit encoding with CRLF line ends; byte order and BOM are derived from the name in the
    /// next overload.
    /// </summary>
    public void SaveToFile(string filename, bool prettyPrint, string encoding)
    {
      SaveToFile(filename, prettyPrint, encoding, "\r\n");
    }
    /// <summary>
    /// Derives both flags from the encoding name, ignoring case: big-endian only for exactly
    /// UTF-16BE, BOM only for exactly UTF-16. Examples: "utf-16" gives little-endian with BOM,
    /// "UTF-16BE" gives big-endian without BOM, and "UTF-8" or "UTF-16LE" get neither flag.
    /// </summary>
    public void SaveToFile(string filename, bool prettyPrint, string encoding, string lineend)
    {
      SaveToFile(filename, prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0, lineend);
    }
    /// <summary>
    /// Passes every choice through unchanged; the flags are not checked against the encoding name,
    /// so a caller can request combinations the name-based overload never produces.
    /// </summary>
    public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM, string lineend)
    {
      System.Xml.XmlDocument doc = (System.Xml.XmlDocument) Node;
      Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, bBigEndian, bBOM, prettyPrint, lineend);
    }
    /// <summary>
    /// Serializes to a .NET string; no encoding or BOM is chosen here because the result is
    /// characters, not bytes.
    /// </summary>
    public string SaveToString(bool prettyPrint)
    {
      System.Xml.XmlDocument doc = (System.Xml.XmlDocument) Node;
      return Altova.Xml.XmlTreeOperations.SaveXml(doc, prettyPrint);
    }         
    /// <summary>
    /// Byte-array counterpart of SaveToFileWithLineEnd with the same declaration rule: the declared
    /// encoding when present and non-empty, otherwise UTF-8 with neither big-endian nor BOM. No
    /// line-end argument is passed on this path.
    /// </summary>
    public byte[] SaveToBinary(bool prettyPrint)
    {
      System.Xml.XmlDocument doc = (System.Xml.XmlDocument) Node;
      if (doc.FirstChild is System.Xml.XmlDeclaration)
      {
        string encoding = ((System.Xml.XmlDeclaration) doc.FirstChild).Encoding;
        if (encoding == string.Empty)
          return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
        else
          return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, prettyPrint);
      }
      else
        return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
    }
    /// <summary>
    /// Same name-based rule as the file overload: only UTF-16BE sets big-endian and only UTF-16
    /// sets BOM, compared without regard to case.
    /// </summary>
    public byte[] SaveToBinary(bool prettyPrint, string encoding)
    {
      return SaveToBinary(prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
    }
    /// <summary>
    /// The two-argument SaveToBinary ends here, with flags already derived from the name.
    /// </summary>
    public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
    {
      System.Xml.XmlDocument doc = (System.Xml.XmlDocument) Node;
      return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, bBigEndian, bBOM, prettyPrint);
    }

    /// <summary>
    /// Defaults the declared encoding to UTF-8.
    /// </summary>
    public static LogResult CreateDocument()
    {
      return CreateDocument("UTF-8");
    }

    /// <summary>
    /// Produces a document holding only an XML declaration (version 1.0, the given encoding, no
    /// standalone attribute) and no root element. The declared encoding is what
    /// SaveToFile(filename, prettyPrint) and SaveToBinary(prettyPrint) later pick up, and until a
    /// root element is added SetDTDLocation and SetSchemaLocation throw.
    /// </summary>
    public static LogResult CreateDocument(string encoding)
    { 
      System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
      doc.AppendChild(doc.CreateXmlDeclaration("1.0", encoding, null));
      return new LogResult(doc);
    }

    /// <summary>
    /// Replaces the document type's system identifier while keeping the rest: the root element
    /// name, any existing public identifier and any internal subset are carried into the new
    /// document type. Example: with root element Log and no prior document type, passing "log.dtd"
    /// inserts a document type named Log whose only identifier is that system identifier.
    /// </summary>
    public void SetDTDLocation(string dtdLocation)
    {
      System.Xml.XmlDocument doc = (System.Xml.XmlDocument) Node;
      string publicID = null;
      string subset = null;
      // A document type is named after the root element, so without one there is nothing to build
      // it from.
      if (doc.DocumentElement == null)
        throw new System.InvalidOperationException("SetDTDLocation requires a root element.");
      // The old node is removed before the new one is inserted because an XmlDocument holds at
      // most one document type.
      if(doc.DocumentType != null)
      {
        publicID = doc.DocumentType.PublicId;
        subset = doc.DocumentType.InternalSubset;
        doc.RemoveChild(doc.DocumentType);
      }          
      // Inserting directly before the root element places the document type after the XML
      // declaration and ahead of the content, where XML requires it.
      doc.InsertBefore(doc.CreateDocumentType(doc.DocumentElement.Name, publicID, dtdLocation, subset), 
        doc.DocumentElement);
    }

    /// <summary>
    /// Adds an xsi schema hint to the root element, choosing the attribute form by whether the root
    /// element is in a namespace.
    /// </summary>
    public void SetSchemaLocation(string schemaLocation)
    {
      System.Xml.XmlDocument doc = (System.Xml.XmlDocument) Node;
      if (doc.DocumentElement == null)
        throw new System.InvalidOperationException("SetSchemaLocation requires a root element.");

      System.Xml.XmlAttribute attrNSI;
      // No namespace: the value is the location alone, for example "log.xsd".
      if (doc.DocumentElement.NamespaceURI == "")
      {
        attrNSI = doc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
        attrNSI.Value = schemaLocation;
      }
      else
      {
        // With a namespace the value is a namespace and location pair separated by one space;
        // namespace ns and location log.xsd give "ns log.xsd".
        attrNSI = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
        attrNSI.Value = doc.DocumentElement.NamespaceURI + " " + schemaLocation;
      }

      // Appending an attribute whose name is already present replaces the old one, so repeated
      // calls with the same form leave a single hint.
      doc.DocumentElement.Attributes.Append(attrNSI);
    }

    /// <summary>
    /// Adapts an enumerator over raw nodes so each item comes out as a new LogResult; every read of
    /// Current builds a fresh wrapper, and the cast throws if an item is not an XmlNode.
    /// </summary>
    internal class Enumerator : Altova.Xml.EnumeratorBase
    {
      public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
      public override object Current { get { return new XmlV2Class.LogResult.LogResult((System.Xml.XmlNode) InnerCurrent); } }
    }

    /// <summary>
    /// Assigned in instantiateMembers during construction, so it is non-null on every constructed
    /// LogResult.
    /// </summary>
    public MemberElement_Result2 Result2;
    /// <summary>
    /// Live view over the owner's repeated child elements described by the member info. It stores
    /// no nodes, so every property and method goes back to the owner's current children, and each
    /// access returns a new Result wrapper.
    /// </summary>
    public class MemberElement_Result2 : System.Collections.IEnumerable
    {
      private Altova.Xml.TypeBase owner;
      private Altova.TypeInfo.MemberInfo info;
      public MemberElement_Result2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }
      public XmlV2Class.LogResult.Result this[int i]
      {
        // Same lookup as At.
        get { return At(i); }
      }
      public XmlV2Class.LogResult.Result At(int index)
      {
        return new XmlV2Class.LogResult.Result(owner.GetElementAt(info, index));
      }
      public XmlV2Class.LogResult.Result First
      {
        get { return new XmlV2Class.LogResult.Result(owner.GetElementFirst(info)); }
      }
      public XmlV2Class.LogResult.Result Last
      {
        get { return new XmlV2Class.LogResult.Result(owner.GetElementLast(info)); }
      }
      /// <summary>
      /// Creates a new child element for this member and returns it wrapped; its position among
      /// siblings is decided by CreateElement.
      /// </summary>
      public XmlV2Class.LogResult.Result Append()
      {
        return new XmlV2Class.LogResult.Result(owner.CreateElement(info));
      }
      public bool Exists
      {
        // Computed from Count on every read, which counts the children again each time.
        get { return Count > 0; }
      }
      public int Count
      {
        get { return owner.CountElement(info); }
      }
      public void Remove()
      {
        owner.RemoveElement(info);
      }
      public void RemoveAt(int index)
      {
        owner.RemoveElementAt(info, index);
      }
      public System.Collections.IEnumerator GetEnumerator()
      {
        // Collects this member's elements under the owner node at call time and wraps each one as
        // a Result through Result's own enumerator adapter.
        return new XmlV2Class.LogResult.Result.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
      }
      public Altova.Xml.Meta.Element Info
      {
        get { return new Altova.Xml.Meta.Element(info); }
      }
    }

    public LogResult(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    /// <summary>
    /// Binds the Result2 accessor to this instance and to the binder's member entry; the
    /// constructor runs it so Result2 is ready before any caller can use it.
    /// </summary>
    private void instantiateMembers()
    {
      Result2 = new MemberElement_Result2(this, LogResult_TypeInfo.binder.Members[LogResult_TypeInfo._altova_mi_altova_LogResult_altova_Result2]);
    }

    public void SetXsiType()
    {
      // Sets xsi:type to the type name LogResult with an empty namespace for that name.
      Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogResult", ""));
    }
  }

  /// <summary>
  /// Complex type whose only data is its own text content, read and written as a string.
  /// </summary>
  public class LogTextType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.ComplexType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.ComplexType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_LogTextType]);
      }
    }

    public string Value
    {
      get
      {
        // Getter and setter use the same binder member entry, so a value written through the
        // setter is read back through the same entry.
        Altova.TypeInfo.MemberInfo memInfo = LogResult_TypeInfo.binder.Members[LogResult_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
        return Altova.Xml.XmlTreeOperations.CastToString(Node, memInfo);
      }
      set
      {
        Altova.TypeInfo.MemberInfo memInfo = LogResult_TypeInfo.binder.Members[LogResult_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
        Altova.Xml.XmlTreeOperations.SetValue(Node, memInfo, value);
      }
    }

    internal class Enumerator : Altova.Xml.EnumeratorBase
    {
      public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
      /// <summary>
      /// Wraps each enumerated node as a new LogTextType on every read of Current.
      /// </summary>
      public override object Current { get { return new LogTextType((System.Xml.XmlNode) InnerCurrent); } }
    }

    public LogTextType(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  /// <summary>
  /// Exposes neither codes nor a value accessor; only its metadata and the wrapped node are
  /// available.
  /// </summary>
  public class LogTextType2 : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.SimpleType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_LogTextType2]);
      }
    }

    public LogTextType2(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

  }

  /// <summary>
  /// Text-content type whose value is one of four listed codes, offered both as the raw string
  /// through Value and in coded form through EnumerationValue, both backed by the same node text.
  /// </summary>
  public class LogMessageType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.ComplexType StaticInfo
    {
      get
      { 
        return new Altova.Xml.Meta.ComplexType(LogResult_TypeInfo.binder.Types[LogResult_TypeInfo._altova_ti_altova_LogMessageType]);
      }
    }

    /// <summary>
    /// The allowed strings sit in the member's data-type facets starting at index 1, so enum
    /// ordinal n maps to facets[n + 1].
    /// </summary>
    public LogMessageType.EnumValues EnumerationValue
    {
      get
      {
        Altova.TypeInfo.MemberInfo memInfo = LogResult_TypeInfo.binder.Members[LogResult_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
        // The text is matched against the four facets starting at index 1, the same slots the
        // setter writes.
        return (LogMessageType.EnumValues) GetEnumerationIndex(memInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, memInfo), 1, 4);
      }
      set
      {
        Altova.TypeInfo.MemberInfo memInfo = LogResult_TypeInfo.binder.Members[LogResult_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
        // Only ordinals 0 to 3 are accepted; Invalid (-1) or any other integer cast to the enum
        // throws IndexOutOfRangeException before the node is touched. Example: eXML_NOT_VALID is
        // 3, so facets[4] is written.
        if ((int) value >= 0 && (int) value < 4)
          Altova.Xml.XmlTreeOperations.SetValue(Node, memInfo, memInfo.DataType.facets[(int) (value + 1)].stringValue);
        else
          throw new System.IndexOutOfRangeException();
      }
    }
    /// <summary>
    /// Raw access to the same text; a string written here bypasses the range check that the
    /// EnumerationValue setter performs.
    /// </summary>
    public string Value
    {
      get
      {
        Altova.TypeInfo.MemberInfo memInfo = LogResult_TypeInfo.binder.Members[LogResult_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
        return Altova.Xml.XmlTreeOperations.CastToString(Node, memInfo);
      }
      set
      {
        Altova.TypeInfo.MemberInfo memInfo = LogResult_TypeInfo.binder.Members[LogResult_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
        Altova.Xml.XmlTreeOperations.SetValue(Node, memInfo, value);
      }
    }
    
    public enum EnumValues
    {
      eERROR = 0, 
      eOK = 1, 
      eUSER_PASSWORD_NOT_AUTHORIZED = 2, 
      eXML_NOT_VALID = 3, 
      Invalid = -1
    }

    internal class Enumerator : Altova.Xml.EnumeratorBase
    {
      public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
      /// <summary>
      /// Wraps each enumerated node as a new LogMessageType on every read of Current.
      /// </summary>
      public override object Current { get { return new LogMessageType((System.Xml.XmlNode) InnerCurrent); } }
    }

    public LogMessageType(System.Xml.XmlNode init) : base(init) 
    { 
      instantiateMembers();
    }
    private void instantiateMembers()
    {
    }

    public void SetXsiType()
    {
      // Sets xsi:type to the unqualified name LogMessage with an empty namespace for that name.
      Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage", ""));
    }
  }
}
