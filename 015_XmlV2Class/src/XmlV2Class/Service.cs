/*
 * Wraps nodes of a System.Xml tree in typed objects: the first eight classes are simple types with
 * a fixed list of allowed values, and Service2 is a complex type with Result2 and Services child
 * elements. Every class takes an XmlNode in its constructor, passes it to TypeBase and then runs
 * instantiateMembers, which in Service2 builds one collection object per child element from the
 * shared Service_TypeInfo.binder tables. Those collection objects hold no elements of their own
 * and send each read, append or remove to the owning node. Service2 also loads, creates and saves
 * whole documents, but only when its node is an XmlDocument.
 */
namespace XmlV2Class {
namespace Service {

public class ServiceClassification : Altova.Xml.TypeBase
{

  /// <summary>
  /// A new SimpleType wrapper is built on every read, from the binder's Types entry at this class's
  /// index constant, so two reads never give the same instance.
  /// </summary>
  public static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_ServiceClassification]);
    }
  }


  /// <summary>
  /// The new modifier hides an inherited EnumValues. Schema values are numbered from 0 in the
  /// listed order, and Invalid is -1, outside that range.
  /// </summary>
  public new enum EnumValues
  {
    eTAXES = 0,
    eFEES = 1,
    eOTHER = 2,
    Invalid = -1,
  }

  /// <summary>
  /// The node is stored by the base class before instantiateMembers runs, so member setup can
  /// already use it.
  /// </summary>
  public ServiceClassification(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }

  /// <summary>
  /// Left empty because a simple type has no child elements to set up.
  /// </summary>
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
      return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_ServiceType]);
    }
  }


  /// <summary>
  /// Same layout as ServiceClassification: six values from 0 to 5, plus Invalid at -1.
  /// </summary>
  public new enum EnumValues
  {
    eTRANSPORT = 0,
    eCUSTOMS = 1,
    eSTORAGE = 2,
    eINSURANCE = 3,
    eFINANCIAL = 4,
    eOTHER = 5,
    Invalid = -1,
  }

  public ServiceType(System.Xml.XmlNode init)
    : base(init)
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
      return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_TransportServiceType]);
    }
  }


  /// <summary>
  /// Eight values from 0 to 7 plus Invalid at -1. Each constant is only a position in this list.
  /// </summary>
  public new enum EnumValues
  {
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

  public TransportServiceType(System.Xml.XmlNode init)
    : base(init)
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
      return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_TransportType]);
    }
  }


  /// <summary>
  /// The largest list in this file: thirteen values from 0 to 12, plus Invalid at -1.
  /// </summary>
  public new enum EnumValues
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
    Invalid = -1,
  }

  public TransportType(System.Xml.XmlNode init)
    : base(init)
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
      return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_TypeEntity]);
    }
  }


  public new enum EnumValues
  {
    eCUSTOM_BROKER = 0,
    eWAREHOUSE = 1,
    eSUPPLIER = 2,
    eCUSTOMER = 3,
    eCOMPANY = 4,
    eINSURANCE_COMPANY = 5,
    eCARRIER = 6,
    Invalid = -1,
  }

  public TypeEntity(System.Xml.XmlNode init)
    : base(init)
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
      return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_TypeOfMaterial]);
    }
  }


  public new enum EnumValues
  {
    eFERT = 0,
    eHALB = 1,
    eZERS = 2,
    eZFHM = 3,
    eZHIB = 4,
    eZROH = 5,
    Invalid = -1,
  }

  public TypeOfMaterial(System.Xml.XmlNode init)
    : base(init)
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
      return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_UpdateType]);
    }
  }


  public new enum EnumValues
  {
    eException = 0,
    eTransaction = 1,
    eCoworkers = 2,
    eBusiness_Network = 3,
    Invalid = -1,
  }

  public UpdateType(System.Xml.XmlNode init)
    : base(init)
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
      return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_UsageType]);
    }
  }


  public new enum EnumValues
  {
    eDISTANCE = 0,
    eWEIGHT = 1,
    eFULL_EQUIPMENT = 2,
    eCHARTER = 3,
    Invalid = -1,
  }

  public UsageType(System.Xml.XmlNode init)
    : base(init)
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
      return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_VendorType]);
    }
  }


  public new enum EnumValues
  {
    eNational = 0,
    eInternational = 1,
    Invalid = -1,
  }

  public VendorType(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }

  private void instantiateMembers()
  {
  }
}

public class Service2 : Altova.Xml.TypeBase
{
  /// <summary>
  /// Turns a plain enumerator over XmlNodes into one that yields Service2 objects.
  /// </summary>
  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner)
      : base(inner)
    { }
    /// <summary>
    /// Each read of Current wraps InnerCurrent in a new Service2, so two reads at the same position
    /// give different wrappers around the same node.
    /// </summary>
    public override object Current
    {
      get
      {
        return new Service2((System.Xml.XmlNode)InnerCurrent);
      }
    }
  }
  /// <summary>
  /// Pairs the owning node with the member info for Result2 elements. It stores nothing else, so
  /// Count and the items always reflect the XML tree as it is at the time of the call.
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
    public Result this[int i]
    {
      get { return At(i); }
    }
    public Result At(int index)
    {
      // A new Result wraps the node returned by GetElementAt for the given index. Index checks are
      // left to that method.
      return new Result(owner.GetElementAt(info, index));
    }
    public Result First
    {
      get { return new Result(owner.GetElementFirst(info)); }
    }
    public Result Last
    {
      get { return new Result(owner.GetElementLast(info)); }
    }
    /// <summary>
    /// CreateElement adds a new Result2 element under the owner, and the returned Result wraps that
    /// new node.
    /// </summary>
    public Result Append()
    {
      return new Result(owner.CreateElement(info));
    }
    public bool Exists
    {
      // Exists is derived from Count, so it asks the owner for a full count of matching elements.
      get { return (Count > 0); }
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
      // Wrapping the node enumerator in Result.Enumerator makes a foreach over this collection
      // yield Result objects, not raw XmlNodes.
      return new Result.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
    }
    public Altova.Xml.Meta.Element Info
    {
      get { return new Altova.Xml.Meta.Element(info); }
    }
  }
  /// <summary>
  /// Has the same shape as MemberElement_Result2, but for the Services member, and it wraps each
  /// node in ServicesType.
  /// </summary>
  public class MemberElement_Services : System.Collections.IEnumerable
  {
    private Altova.Xml.TypeBase owner;
    private Altova.TypeInfo.MemberInfo info;
    public MemberElement_Services(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
    {
      this.owner = owner;
      this.info = info;
    }
    public ServicesType this[int i]
    {
      get { return At(i); }
    }
    public ServicesType At(int index)
    {
      return new ServicesType(owner.GetElementAt(info, index));
    }
    public ServicesType First
    {
      get { return new ServicesType(owner.GetElementFirst(info)); }
    }
    public ServicesType Last
    {
      get { return new ServicesType(owner.GetElementLast(info)); }
    }
    public ServicesType Append()
    {
      return new ServicesType(owner.CreateElement(info));
    }
    public bool Exists
    {
      get { return (Count > 0); }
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
      return new ServicesType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
    }
    public Altova.Xml.Meta.Element Info
    {
      get { return new Altova.Xml.Meta.Element(info); }
    }
  }
  /// <summary>
  /// Public fields that instantiateMembers fills in the constructor. Reassigning them only replaces
  /// the accessor; the XML is left as it is.
  /// </summary>
  public MemberElement_Result2 Result2;
  public MemberElement_Services Services;
  public static Altova.Xml.Meta.ComplexType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.ComplexType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_Service2]);
    }
  }

  /// <summary>
  /// The Load methods wrap the node that XmlTreeOperations returns, so the result can be used with
  /// the Save methods below.
  /// </summary>
  public static Service2 LoadFromFile(string filename)
  {
    return new Service2(Altova.Xml.XmlTreeOperations.LoadDocument(filename));
  }

  public static Service2 LoadFromString(string xmlstring)
  {
    return new Service2(Altova.Xml.XmlTreeOperations.LoadXml(xmlstring));
  }

  public static Service2 LoadFromBinary(byte[] binary)
  {
    return new Service2(Altova.Xml.XmlTreeOperations.LoadXmlBinary(binary));
  }

  public void SaveToFile(string filename, bool prettyPrint)
  {
    // Uses CRLF as the line end.
    SaveToFileWithLineEnd(filename, prettyPrint, "\r\n");
  }

  public void SaveToFileWithLineEnd(string filename, bool prettyPrint, string lineend)
  {
    // The cast throws InvalidCastException when this Service2 wraps a node that is not an
    // XmlDocument, for example a single element.
    System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
    if (doc.FirstChild is System.Xml.XmlDeclaration)
    {
      string encoding = ((System.Xml.XmlDeclaration)doc.FirstChild).Encoding;
      // If there is no declaration, or its encoding is empty, the file is written as UTF-8 with
      // both flags false. Otherwise the declared encoding name is passed on, and the overload that
      // takes no byte-order or BOM flags is used.
      if (encoding == string.Empty)
        Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, lineend);
      else
        Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, prettyPrint, lineend);
    }
    else
      Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, lineend);
  }

  public void SaveToFile(string filename, bool prettyPrint, string encoding)
  {
    SaveToFile(filename, prettyPrint, encoding, "\r\n");
  }

  public void SaveToFile(string filename, bool prettyPrint, string encoding, string lineend)
  {
    // The flags come from the encoding name, ignoring case. "UTF-16BE" gives big-endian true and
    // BOM false, "utf-16" gives BOM true and big-endian false, and "UTF-8" gives both false.
    SaveToFile(filename, prettyPrint, encoding, (string.Compare(encoding, "UTF-16BE", true) == 0), (string.Compare(encoding, "UTF-16", true) == 0), lineend);
  }

  /// <summary>
  /// Sends all choices straight to SaveDocument with no check against the document's own
  /// declaration.
  /// </summary>
  public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM, string lineend)
  {
    System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
    Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, bBigEndian, bBOM, prettyPrint, lineend);
  }

  /// <summary>
  /// Does not look at the declaration and passes no encoding, unlike the file and binary save
  /// methods.
  /// </summary>
  public string SaveToString(bool prettyPrint)
  {
    System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
    return Altova.Xml.XmlTreeOperations.SaveXml(doc, prettyPrint);
  }

  /// <summary>
  /// Chooses the encoding the same way as SaveToFileWithLineEnd, but returns bytes and takes no
  /// line-end setting.
  /// </summary>
  public byte[] SaveToBinary(bool prettyPrint)
  {
    System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
    if (doc.FirstChild is System.Xml.XmlDeclaration)
    {
      string encoding = ((System.Xml.XmlDeclaration)doc.FirstChild).Encoding;
      if (encoding == string.Empty)
        return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
      else
        return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, prettyPrint);
    }
    else
      return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
  }

  public byte[] SaveToBinary(bool prettyPrint, string encoding)
  {
    // Derives the big-endian and BOM flags from the encoding name in the same way as the file
    // overload.
    return SaveToBinary(prettyPrint, encoding, (string.Compare(encoding, "UTF-16BE", true) == 0), (string.Compare(encoding, "UTF-16", true) == 0));
  }

  public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
  {
    System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
    return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, bBigEndian, bBOM, prettyPrint);
  }

  public static Service2 CreateDocument()
  {
    return CreateDocument("UTF-8");
  }

  /// <summary>
  /// The new document has only a declaration and no root element, so SetDTDLocation and
  /// SetSchemaLocation throw until a root has been added.
  /// </summary>
  public static Service2 CreateDocument(string encoding)
  {
    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
    // Version is "1.0", the given encoding is written into the declaration, and standalone is
    // null, so it is left out.
    doc.AppendChild(doc.CreateXmlDeclaration("1.0", encoding, null));
    return new Service2(doc);
  }

  public void SetDTDLocation(string dtdLocation)
  {
    System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
    // A DOCTYPE must be named after the root element and placed in front of it, so a root is
    // required.
    if (doc.DocumentElement == null)
      throw new System.InvalidOperationException("SetDTDLocation requires a root element.");

    string publicId = null;
    string internalSubset = null;

    // Keeps the public id and internal subset of any existing DOCTYPE, then removes that DOCTYPE
    // so only one remains.
    if (doc.DocumentType != null)
    {
      publicId = doc.DocumentType.PublicId;
      internalSubset = doc.DocumentType.InternalSubset;
      doc.RemoveChild(doc.DocumentType);
    }

    // Only the system id is replaced. For example, with root "Service" and location "svc.dtd", the
    // document gets a DOCTYPE named Service with system id "svc.dtd", in front of the root.
    doc.InsertBefore(doc.CreateDocumentType(doc.DocumentElement.Name, publicId, dtdLocation, internalSubset), doc.DocumentElement);
  }

  public void SetSchemaLocation(string schemaLocation)
  {
    System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
    if (doc.DocumentElement == null)
      throw new System.InvalidOperationException("SetSchemaLocation requires a root element.");

    System.Xml.XmlAttribute attr;
    // A root with no namespace gets xsi:noNamespaceSchemaLocation set to the location alone.
    if (doc.DocumentElement.NamespaceURI == "")
    {
      attr = doc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
      attr.Value = schemaLocation;
    }
    else
    {
      attr = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
      // schemaLocation holds a namespace and location pair separated by a space. For example,
      // namespace "urn:a" and location "s.xsd" give "urn:a s.xsd".
      attr.Value = doc.DocumentElement.NamespaceURI + " " + schemaLocation;
    }

    doc.DocumentElement.Attributes.Append(attr);
  }


  public Service2(System.Xml.XmlNode init)
    : base(init)
  {
    instantiateMembers();
  }

  /// <summary>
  /// Each member info is looked up by index in the binder's Members table. These two accessors are
  /// the only state that Service2 adds to the base class.
  /// </summary>
  private void instantiateMembers()
  {
    Result2 = new MemberElement_Result2(this, Service_TypeInfo.binder.Members[Service_TypeInfo._altova_mi_altova_Service2_altova_Result2]);
    Services = new MemberElement_Services(this, Service_TypeInfo.binder.Members[Service_TypeInfo._altova_mi_altova_Service2_altova_Services]);
  }

  public void SetXsiType()
  {
    // Sets xsi:type on this node to the name Service with an empty namespace.
    Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Service", ""));
  }

}

} // namespace Service
} // namespace XmlV2Class
