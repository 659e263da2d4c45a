/*
 * Wraps an XML node as a transport document container and exposes its four attributes and two
 * repeating child elements as typed accessor objects. The constructor lets the Altova base class
 * keep the node, then builds one accessor per member, each bound to this instance and to a
 * MemberInfo entry from Prepedimento_TypeInfo.binder. Accessors keep no values of their own: every
 * read, write, count or removal goes straight to owner.Node. Three of the attribute accessors also
 * translate between positions in the schema's enumeration facets and enum values.
 */
namespace XmlV2Class.Prepedimento
{
  public class TransportDocumentContainer : Altova.Xml.TypeBase
  {
    /// <summary>
    /// These six fields are null until instantiateMembers runs in the constructor; after that each
    /// one forwards its operations to this instance's node.
    /// </summary>
    public TransportDocumentContainer.MemberAttribute_EquipmentNumber EquipmentNumber;
    public TransportDocumentContainer.MemberAttribute_ChargeType2 ChargeType2;
    public TransportDocumentContainer.MemberAttribute_PaymentType2 PaymentType2;
    public TransportDocumentContainer.MemberAttribute_ServiceType2 ServiceType2;
    public TransportDocumentContainer.MemberElement_Container Container;
    public TransportDocumentContainer.MemberElement_Items Items;
    
    // Returns a Altova.Xml.Meta.ComplexType object that holds compiled-in information about this type
    public static Altova.Xml.Meta.ComplexType StaticInfo {
      get {
        // A new ComplexType wrapper is built on every read from the shared binder type table, so
        // two reads are separate objects by reference.
        return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_TransportDocumentContainer]);
      }
    }
    
    /// <summary>
    /// instantiateMembers has to run after the base constructor has stored init, because every
    /// accessor it builds takes this as owner and later reads owner.Node.
    /// </summary>
    public TransportDocumentContainer(System.Xml.XmlNode init) : base(init)
    {
      instantiateMembers();
    }
    
    private void instantiateMembers()
    {
      // Each index constant selects this member's schema description from the binder's Members
      // table; that MemberInfo is what FindAttribute, SetValue and the element operations below
      // use to find the attribute or child.
      EquipmentNumber = new TransportDocumentContainer.MemberAttribute_EquipmentNumber(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_EquipmentNumber]);
      ChargeType2 = new TransportDocumentContainer.MemberAttribute_ChargeType2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_ChargeType2]);
      PaymentType2 = new TransportDocumentContainer.MemberAttribute_PaymentType2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_PaymentType2]);
      ServiceType2 = new TransportDocumentContainer.MemberAttribute_ServiceType2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_ServiceType2]);
      Container = new TransportDocumentContainer.MemberElement_Container(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_Container]);
      Items = new TransportDocumentContainer.MemberElement_Items(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_Items]);
    }

    public void SetXsiType() {
      // Writes an xsi:type attribute in the XML Schema instance namespace whose value is the name
      // TransportDocumentContainer with an empty namespace, marking the node explicitly with this
      // type.
      Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TransportDocumentContainer", ""));
    }
    
    /// <summary>
    /// Adapts a raw node enumerator so that iterating over container nodes yields
    /// TransportDocumentContainer wrappers instead of XmlNode objects.
    /// </summary>
    internal class Enumerator : EnumeratorBase
    {
      public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
      public override object Current {
        get {
          // A fresh wrapper is built each time Current is read, and the cast throws
          // InvalidCastException if the inner enumerator yields something that is not an XmlNode.
          return new TransportDocumentContainer((System.Xml.XmlNode)InnerCurrent);
        }
      }
    }
    
    /// <summary>
    /// Accessor for one attribute of the owning node; it holds only the owner and the MemberInfo,
    /// so there is no cached value to fall out of step with the XML.
    /// </summary>
    public class MemberAttribute_EquipmentNumber
    {
      private Altova.Xml.TypeBase owner;    // In C#, we cannot reserve a field called "parent"
      private Altova.TypeInfo.MemberInfo info;
      
      public MemberAttribute_EquipmentNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }
      
      public string Value {
        get {
          // Finds the attribute on the owner's current node by its MemberInfo, then converts it to
          // a string using that same MemberInfo.
          return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
        }
        set {
          // Writes through SetValue on the owner's node, with info naming the attribute to set.
          Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
        }
      }
      
      public bool Exists()
      {
        // Compares the base-class lookup with null instead of reading Value, so the presence test
        // does not go through the string conversion.
        return owner.GetAttribute(info) != null;
      }
      
      public void Remove()
      {
        owner.RemoveAttribute(info);
      }
      
      public Altova.Xml.Meta.Attribute Info {
        get {
          // Builds a new metadata wrapper around the same MemberInfo on each read.
          return new Altova.Xml.Meta.Attribute(info);
        }
      }
    }
    
    /// <summary>
    /// Same attribute access as EquipmentNumber, plus EnumerationValue, which maps the attribute's
    /// text to ChargeType.EnumValues.
    /// </summary>
    public class MemberAttribute_ChargeType2
    {
      private Altova.Xml.TypeBase owner;    // In C#, we cannot reserve a field called "parent"
      private Altova.TypeInfo.MemberInfo info;
      
      public MemberAttribute_ChargeType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }
      
      public string Value {
        get {
          return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
        }
        set {
          Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
        }
      }
      
      public bool Exists()
      {
        return owner.GetAttribute(info) != null;
      }
      
      public void Remove()
      {
        owner.RemoveAttribute(info);
      }
      
      public Altova.Xml.Meta.Attribute Info {
        get {
          return new Altova.Xml.Meta.Attribute(info);
        }
      }
      
      public ChargeType.EnumValues EnumerationValue {
        get {
          // Passes the same offset 0 and count 20 that the setter uses, so enum value v
          // corresponds to facets[v] of the attribute's data type in both directions.
          return (ChargeType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(
            info,
            Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info),
            0,
            20);
        }
        set {
          // Only values 0 to 19 are written; for example, value 3 writes facets[3].stringValue,
          // while any value below 0 or above 19 throws IndexOutOfRangeException before SetValue
          // runs, leaving the node unchanged.
          if ((int) value >= 0 && (int) value < 20)
            Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value].stringValue);
          else
            throw new System.IndexOutOfRangeException();
        }
      }
    }
    
    public class MemberAttribute_PaymentType2
    {
      private Altova.Xml.TypeBase owner;    // In C#, we cannot reserve a field called "parent"
      private Altova.TypeInfo.MemberInfo info;
      
      public MemberAttribute_PaymentType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }
      
      public string Value {
        get {
          return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
        }
        set {
          Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
        }
      }
      
      public bool Exists()
      {
        return owner.GetAttribute(info) != null;
      }
      
      public void Remove()
      {
        owner.RemoveAttribute(info);
      }
      
      public Altova.Xml.Meta.Attribute Info {
        get {
          return new Altova.Xml.Meta.Attribute(info);
        }
      }
      
      public PaymentType.EnumValues EnumerationValue {
        get {
          // Uses offset 1 and count 2, the same window of facets that the setter writes from.
          return (PaymentType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(
            info,
            Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info),
            1,
            2);
        }
        set {
          // Accepts 0 or 1 and shifts by one into the facet table: value 0 writes facets[1] and
          // value 1 writes facets[2], so facets[0] is never written through this property.
          if ((int) value >= 0 && (int) value < 2)
            Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value + 1].stringValue);
          else
            throw new System.IndexOutOfRangeException();
        }
      }
    }
    
    public class MemberAttribute_ServiceType2
    {
      private Altova.Xml.TypeBase owner;    // In C#, we cannot reserve a field called "parent"
      private Altova.TypeInfo.MemberInfo info;
      
      public MemberAttribute_ServiceType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }
      
      public string Value {
        get {
          return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
        }
        set {
          Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
        }
      }
      
      public bool Exists()
      {
        return owner.GetAttribute(info) != null;
      }
      
      public void Remove()
      {
        owner.RemoveAttribute(info);
      }
      
      public Altova.Xml.Meta.Attribute Info {
        get {
          return new Altova.Xml.Meta.Attribute(info);
        }
      }
      
      public TransportServiceType.EnumValues EnumerationValue {
        get {
          // Offset 1 and count 8 line up with the eight named TransportServiceType.EnumValues,
          // eCOA through eIMP.
          return (TransportServiceType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(
            info,
            Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info),
            1,
            8);
        }
        set {
          // TransportServiceType.EnumValues.Invalid (-1) fails the range check and throws; any
          // other value is shifted by one, so eCOA (0) writes facets[1] and eIMP (7) writes
          // facets[8].
          if ((int) value >= 0 && (int) value < 8)
            Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value + 1].stringValue);
          else
            throw new System.IndexOutOfRangeException();
        }
      }
    }
    
    /// <summary>
    /// Live view of the owner's Container children: Count, indexing and enumeration each query the
    /// node again, so the results reflect elements added or removed after this object was created.
    /// </summary>
    public class MemberElement_Container : System.Collections.IEnumerable
    {
      private Altova.Xml.TypeBase owner;    // In C#, we cannot reserve a field called "parent"
      private Altova.TypeInfo.MemberInfo info;
      
      public MemberElement_Container(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }
      
      public XmlV2Class.Prepedimento.ContainerType this[int i]
      {
        get {
          return At(i);
        }
      }
      
      public XmlV2Class.Prepedimento.ContainerType At(int index)
      {
          // Wraps the node that GetElementAt returns for the index in a new ContainerType, so two
          // calls with the same index give separate wrapper objects.
          return new ContainerType(owner.GetElementAt(info, index));
      }
      
      public XmlV2Class.Prepedimento.ContainerType First
      {
        get {
          return new ContainerType(owner.GetElementFirst(info));
        }
      }
      
      public XmlV2Class.Prepedimento.ContainerType Last
      {
        get {
          return new ContainerType(owner.GetElementLast(info));
        }
      }
      
      public XmlV2Class.Prepedimento.ContainerType Append()
      {
          // Creates a new Container child through the owner and returns it wrapped, so the caller
          // can fill in its members.
          return new ContainerType(owner.CreateElement(info));
      }
      
      public bool Exists {
        // Derived from Count, so each check calls CountElement on the owner.
        get { return Count > 0; }
      }
      
      public int Count {
        get {
          return owner.CountElement(info);
        }
      }
      
      public void Remove()
      {
        // Passes only the MemberInfo to RemoveElement, unlike RemoveAt, which names a single
        // index.
        owner.RemoveElement(info);
      }
      
      public void RemoveAt(int index)
      {
        owner.RemoveElementAt(info, index);
      }

      public System.Collections.IEnumerator GetEnumerator()
      {
          // Gets the matching child nodes, then has ContainerType.Enumerator wrap each one as it
          // is yielded.
          return new ContainerType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
      }
      
      public Altova.Xml.Meta.Element Info {
        get {
          return new Altova.Xml.Meta.Element(info);
        }
      }
    }
    
    /// <summary>
    /// Same live view as MemberElement_Container, but over the Items children and yielding
    /// ItemsType3 wrappers.
    /// </summary>
    public class MemberElement_Items : System.Collections.IEnumerable
    {
      private Altova.Xml.TypeBase owner;    // In C#, we cannot reserve a field called "parent"
      private Altova.TypeInfo.MemberInfo info;
      
      public MemberElement_Items(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }
      
      public XmlV2Class.Prepedimento.ItemsType3 this[int i]
      {
        get {
          return At(i);
        }
      }
      
      public XmlV2Class.Prepedimento.ItemsType3 At(int index)
      {
          return new ItemsType3(owner.GetElementAt(info, index));
      }
      
      public XmlV2Class.Prepedimento.ItemsType3 First
      {
        get {
          return new ItemsType3(owner.GetElementFirst(info));
        }
      }
      
      public XmlV2Class.Prepedimento.ItemsType3 Last
      {
        get {
          return new ItemsType3(owner.GetElementLast(info));
        }
      }
      
      public XmlV2Class.Prepedimento.ItemsType3 Append()
      {
          return new ItemsType3(owner.CreateElement(info));
      }
      
      public bool Exists {
        get { return Count > 0; }
      }
      
      public int Count {
        get {
          return owner.CountElement(info);
        }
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
          // Uses ItemsType3.Enumerator so that iteration yields ItemsType3 objects rather than raw
          // nodes.
          return new ItemsType3.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
      }
      
      public Altova.Xml.Meta.Element Info {
        get {
          return new Altova.Xml.Meta.Element(info);
        }
      }
    }
  }
}
