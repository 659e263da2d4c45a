/*
 * Wraps one XML element node so its four attributes and two repeating child elements can be read
 * and written through typed members. The constructor passes the node to the base class and then
 * builds one accessor object per member. Each accessor holds this instance as owner and a
 * MemberInfo looked up in WMS_Reception_TypeInfo.binder. Every read and write goes straight to
 * owner.Node, so accessors cache nothing and see the tree as it is at call time. Three attribute
 * accessors also map their text to enum indexes through the schema facets, with an offset and
 * count fixed per member, and child elements come back as new ContainerType or ItemsType2
 * wrappers.
 */
using System;
using System.Collections;
using Altova.Xml;
using Altova.Types;


namespace XmlV2Class.WMS_Reception
{
  public class TransportDocumentContainer : Altova.Xml.TypeBase
  {
    /// <summary>
    /// Each accessor field is set once in instantiateMembers and shares this instance as owner, so
    /// all six act on the same node.
    /// </summary>
    public TransportDocumentContainer.MemberAttribute_EquipmentNumber EquipmentNumber;
    public TransportDocumentContainer.MemberAttribute_ChargeType2 ChargeType2;
    public TransportDocumentContainer.MemberAttribute_PaymentType2 PaymentType2;
    public TransportDocumentContainer.MemberAttribute_ServiceType2 ServiceType2;
    public TransportDocumentContainer.MemberElement_Container Container;
    public TransportDocumentContainer.MemberElement_Items Items;

    /// <summary>
    /// Builds a new ComplexType descriptor on every read from the binder's type table, indexed by
    /// this type's constant; 'new' hides the base StaticInfo.
    /// </summary>
    public new static Altova.Xml.Meta.ComplexType StaticInfo {
      get {
        return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_TransportDocumentContainer]);
      }
    }

    /// <summary>
    /// Members are built only after the base constructor has taken init, because every accessor
    /// works through this instance's Node.
    /// </summary>
    public TransportDocumentContainer(System.Xml.XmlNode init) : base(init)
    {
      instantiateMembers();
    }

    /// <summary>
    /// Pairs each accessor with the MemberInfo at its binder index; an index that pointed at
    /// another member's entry would make that accessor read or write the wrong attribute or
    /// element.
    /// </summary>
    private void instantiateMembers()
    {
      EquipmentNumber = new TransportDocumentContainer.MemberAttribute_EquipmentNumber(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_EquipmentNumber]);
      ChargeType2 = new TransportDocumentContainer.MemberAttribute_ChargeType2(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_ChargeType2]);
      PaymentType2 = new TransportDocumentContainer.MemberAttribute_PaymentType2(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_PaymentType2]);
      ServiceType2 = new TransportDocumentContainer.MemberAttribute_ServiceType2(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_ServiceType2]);
      Container = new TransportDocumentContainer.MemberElement_Container(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_Container]);
      Items = new TransportDocumentContainer.MemberElement_Items(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_Items]);
    }

    /// <summary>
    /// Sets xsi:type, in the XML Schema instance namespace, to the name TransportDocumentContainer
    /// with an empty namespace URI; 'new' hides the base SetXsiType.
    /// </summary>
    public new void SetXsiType() {
      XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TransportDocumentContainer", ""));
    }

    /// <summary>
    /// Adapts a raw node enumerator: each read of Current wraps InnerCurrent in a new
    /// TransportDocumentContainer, so two reads give distinct objects over the same node.
    /// </summary>
    internal class Enumerator : EnumeratorBase
    {
      public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
      public override object Current { get { return new TransportDocumentContainer((System.Xml.XmlNode)InnerCurrent); } }
    }

    /// <summary>
    /// Accessor for the EquipmentNumber attribute; it stores only owner and MemberInfo, and every
    /// call goes back to owner.Node.
    /// </summary>
    public class MemberAttribute_EquipmentNumber
    {
      private Altova.Xml.TypeBase owner;
      private Altova.TypeInfo.MemberInfo info;

      public MemberAttribute_EquipmentNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }

      /// <summary>
      /// Get finds the attribute described by info and casts it to string according to info; set
      /// hands the string to SetValue on the owner's node.
      /// </summary>
      public string Value
      {
        get
        {
          return Altova.Xml.XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
        }
        set
        {
          XmlTreeOperations.SetValue(owner.Node, info, value);
        }
      }

      /// <summary>
      /// Tests presence through the owner's GetAttribute lookup, apart from the cast that Value
      /// performs.
      /// </summary>
      public bool Exists()
      {
        return owner.GetAttribute(info) != null;
      }

      public void Remove()
      {
        owner.RemoveAttribute(info);
      }

      public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
    }

    /// <summary>
    /// Same read and write path as EquipmentNumber, plus EnumerationValue mapping the text to
    /// ChargeType.EnumValues.
    /// </summary>
    public class MemberAttribute_ChargeType2
    {
      private Altova.Xml.TypeBase owner;
      private Altova.TypeInfo.MemberInfo info;

      public MemberAttribute_ChargeType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }

      public string Value
      {
        get
        {
          return Altova.Xml.XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
        }
        set
        {
          XmlTreeOperations.SetValue(owner.Node, info, value);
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

      public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }

      /// <summary>
      /// Getter passes facet offset 0 and count 20 to GetEnumerationIndex; setter accepts 0 to 19
      /// and writes facets[value] directly, so 5 writes facets[5].stringValue, while any other
      /// value, including a cast of -1, throws IndexOutOfRangeException before the node is touched.
      /// </summary>
      public ChargeType.EnumValues EnumerationValue {
        get { return (ChargeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 20); }
        set { if ((int)value >= 0 && (int)value < 20) XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); }
      }
    }

    /// <summary>
    /// Same accessor shape as ChargeType2, but its enum mapping starts one facet in.
    /// </summary>
    public class MemberAttribute_PaymentType2
    {
      private Altova.Xml.TypeBase owner;
      private Altova.TypeInfo.MemberInfo info;

      public MemberAttribute_PaymentType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }

      public string Value
      {
        get
        {
          return Altova.Xml.XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
        }
        set
        {
          XmlTreeOperations.SetValue(owner.Node, info, value);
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

      public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }

      /// <summary>
      /// Uses facet offset 1 and count 2: the setter accepts only 0 or 1 and writes
      /// facets[value+1], so 0 writes facets[1] and 1 writes facets[2]; any other value throws
      /// IndexOutOfRangeException and leaves the node unchanged.
      /// </summary>
      public PaymentType.EnumValues EnumerationValue {
        get { return (PaymentType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 2); }
        set { if ((int)value >= 0 && (int)value < 2) XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value+1].stringValue); else throw new System.IndexOutOfRangeException(); }
      }
    }

    public class MemberAttribute_ServiceType2
    {
      private Altova.Xml.TypeBase owner;
      private Altova.TypeInfo.MemberInfo info;

      public MemberAttribute_ServiceType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }

      public string Value
      {
        get
        {
          return Altova.Xml.XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
        }
        set
        {
          XmlTreeOperations.SetValue(owner.Node, info, value);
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

      public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }

      /// <summary>
      /// Offset 1 and count 8 match the eight indexes 0 to 7 of TransportServiceType.EnumValues;
      /// eREG (2) writes facets[3].stringValue, while Invalid (-1) fails the range check and throws
      /// IndexOutOfRangeException.
      /// </summary>
      public TransportServiceType.EnumValues EnumerationValue {
        get { return (TransportServiceType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 8); }
        set { if ((int)value >= 0 && (int)value < 8) XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value+1].stringValue); else throw new System.IndexOutOfRangeException(); }
      }
    }

    /// <summary>
    /// Collection view over the Container child elements of the owner node; it keeps no list, so
    /// Count, indexing and enumeration query the tree again on every call.
    /// </summary>
    public class MemberElement_Container : System.Collections.IEnumerable
    {
      private Altova.Xml.TypeBase owner;
      private Altova.TypeInfo.MemberInfo info;

      public MemberElement_Container(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }

      /// <summary>
      /// Indexer and At share one path: GetElementAt on the owner, wrapped in a new ContainerType.
      /// </summary>
      public ContainerType this[int i] { get { return this.At(i); } }

      public ContainerType At(int index)
      {
        return new ContainerType(owner.GetElementAt(info, index));
      }

      /// <summary>
      /// First and Last each wrap whatever node the owner's lookup returns in a new ContainerType.
      /// </summary>
      public ContainerType First {
        get { return new ContainerType(owner.GetElementFirst(info)); }
      }

      public ContainerType Last {
        get { return new ContainerType(owner.GetElementLast(info)); }
      }

      /// <summary>
      /// Adds a child through the owner's CreateElement and returns that new node wrapped as
      /// ContainerType.
      /// </summary>
      public ContainerType Append()
      {
        return new ContainerType(owner.CreateElement(info));
      }

      /// <summary>
      /// Derived from Count, so each check goes through CountElement on the owner.
      /// </summary>
      public bool Exists { get { return Count > 0; } }

      public int Count
      {
        get
        {
          return owner.CountElement(info);
        }
      }

      /// <summary>
      /// Remove goes through RemoveElement for the member as a whole, while RemoveAt targets one
      /// position through RemoveElementAt.
      /// </summary>
      public void Remove()
      {
        owner.RemoveElement(info);
      }

      public void RemoveAt(int index)
      {
        owner.RemoveElementAt(info, index);
      }

      /// <summary>
      /// Enumerates the elements GetElements finds on the owner's node, each yielded as
      /// ContainerType by that type's Enumerator.
      /// </summary>
      public System.Collections.IEnumerator GetEnumerator()
      {
        return new ContainerType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
      }

      public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
    }

    /// <summary>
    /// Same pattern as MemberElement_Container, but every returned node is wrapped as ItemsType2.
    /// </summary>
    public class MemberElement_Items : System.Collections.IEnumerable
    {
      private Altova.Xml.TypeBase owner;
      private Altova.TypeInfo.MemberInfo info;

      public MemberElement_Items(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }

      public ItemsType2 this[int i] { get { return this.At(i); } }

      public ItemsType2 At(int index)
      {
        return new ItemsType2(owner.GetElementAt(info, index));
      }

      public ItemsType2 First {
        get { return new ItemsType2(owner.GetElementFirst(info)); }
      }

      public ItemsType2 Last {
        get { return new ItemsType2(owner.GetElementLast(info)); }
      }

      public ItemsType2 Append()
      {
        return new ItemsType2(owner.CreateElement(info));
      }

      public bool Exists { get { return Count > 0; } }

      public int Count
      {
        get
        {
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

      /// <summary>
      /// Each yielded node is wrapped by ItemsType2.Enumerator, so callers receive ItemsType2
      /// objects rather than raw nodes.
      /// </summary>
      public System.Collections.IEnumerator GetEnumerator()
      {
        return new ItemsType2.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
      }

      public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
    }
  }
}
