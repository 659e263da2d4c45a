/*
 * Wraps one XML node and exposes two of its attributes and two kinds of repeatable child element
 * through public member objects. The constructor hands the node to the base class and then builds
 * one member object per attribute or element. Each member object holds this instance as its owner
 * and that member's schema metadata, looked up in the shared binder. Member objects keep no values
 * of their own: every read, write, count or removal goes to the owner's node when it is called.
 * Element members and the nested Enumerator wrap each node they find in a new typed object.
 */
using System;

namespace XmlV2Class.Container_Type
{
  /// <summary>
  /// Represents the XML element's type (<xsd:complexType>).
  /// </summary>
  public class CompanyType2 : Altova.Xml.TypeBase
  {
  #region Attribute declarations
    /// <summary>
    /// Stays null until instantiateMembers assigns it during construction.
    /// </summary>
    public MemberAttribute_ParentCompanyNumber ParentCompanyNumber;

    public class MemberAttribute_ParentCompanyNumber
    {
      private Altova.Xml.TypeBase owner;
      private Altova.TypeInfo.MemberInfo info;

      public MemberAttribute_ParentCompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }
      public string Value
      {
        get
        {
          // Looks the attribute up on the owner's node at each read and converts it using the
          // member metadata, so edits made elsewhere to the same node are seen at once.
          System.Xml.XmlAttribute attr = Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info);
          return Altova.Xml.XmlTreeOperations.CastToString(attr, info);
        }
        set
        {
          // Writes straight to the owner's node through the metadata; nothing is held in this
          // object.
          Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
        }
      }
      public bool Exists()
      {
        // Presence is tested through the owner's GetAttribute, not the lookup the Value getter
        // uses; any non-null result counts as present.
        return ( owner.GetAttribute(info) != null );
      }
      public void Remove()
      {
        owner.RemoveAttribute(info);
      }
      public Altova.Xml.Meta.Attribute Info
      {
        get
        {
          // Builds a new metadata wrapper on every access, so two reads give distinct objects over
          // the same info.
          return new Altova.Xml.Meta.Attribute(info);
        }
      }
    }

    /// <summary>
    /// Same pattern as ParentCompanyNumber; only the metadata passed in at construction tells the
    /// two apart.
    /// </summary>
    public MemberAttribute_CompanyNumber CompanyNumber;

    public class MemberAttribute_CompanyNumber
    {
      private Altova.Xml.TypeBase owner;
      private Altova.TypeInfo.MemberInfo info;

      public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }
      public string Value
      {
        get
        {
          System.Xml.XmlAttribute attr = Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info);
          return Altova.Xml.XmlTreeOperations.CastToString(attr, info);
        }
        set
        {
          Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
        }
      }
      public bool Exists()
      {
        return ( owner.GetAttribute(info) != null );
      }
      public void Remove()
      {
        owner.RemoveAttribute(info);
      }
      public Altova.Xml.Meta.Attribute Info
      {
        get
        {
          return new Altova.Xml.Meta.Attribute(info);
        }
      }
    }

  #endregion // Attribute declarations

  #region Element declarations
    public MemberElement_Location2 Location2;

    /// <summary>
    /// Acts as a live view over the owner's child elements that match info; the indexer, At, First
    /// and Last each wrap the node they find in a new Location, with no caching between calls.
    /// </summary>
    public class MemberElement_Location2 : System.Collections.IEnumerable
    {
      private Altova.Xml.TypeBase owner;
      private Altova.TypeInfo.MemberInfo info;

      public MemberElement_Location2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }
      public Location this[int i]
      {
        get { return At(i); }
      }

      public Location At(int index)
      {
        System.Xml.XmlNode n = owner.GetElementAt(info, index);
        return new Location(n);
      }
      public Location First
      {
        get 
        {
          System.Xml.XmlNode n = owner.GetElementFirst(info);
          return new Location(n);
        }
      }
      public Location Last
      {
        get 
        {
          System.Xml.XmlNode n = owner.GetElementLast(info);
          return new Location(n);
        }
      }
      public Location Append()
      {
        // Creates the child element through the owner and returns a wrapper over that new node.
        System.Xml.XmlNode n = owner.CreateElement(info);
        return new Location(n);
       }

      public bool Exists
      {
        // Derived from Count, so a node with zero matching children reports false.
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
          // Removes one child by position, whereas Remove above passes only info to the owner.
          owner.RemoveElementAt( info, index );
        }

      public System.Collections.IEnumerator GetEnumerator()
      {
        // Takes the matching elements from the tree at call time and wraps the sequence so each
        // step yields a Location instead of a raw node.
        return new Location.Enumerator(
            Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info) .GetEnumerator() );
      }

      public Altova.Xml.Meta.Element Info
      {
        get
        {
          return new Altova.Xml.Meta.Element(info);
        }
      }
    }

    public MemberElement_Log2 Log2;

    /// <summary>
    /// Mirrors Location2, but wraps the nodes it finds in Log objects.
    /// </summary>
    public class MemberElement_Log2 : System.Collections.IEnumerable
    {
      private Altova.Xml.TypeBase owner;
      private Altova.TypeInfo.MemberInfo info;

      public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
      {
        this.owner = owner;
        this.info = info;
      }
      public Log this[int i]
      {
        get { return At(i); }
      }

      public Log At(int index)
      {
        System.Xml.XmlNode n = owner.GetElementAt(info, index);
        return new Log(n);
      }
      public Log First
      {
        get 
        {
          System.Xml.XmlNode n = owner.GetElementFirst(info);
          return new Log(n);
        }
      }
      public Log Last
      {
        get 
        {
          System.Xml.XmlNode n = owner.GetElementLast(info);
          return new Log(n);
        }
      }
      public Log Append()
      {
        System.Xml.XmlNode n = owner.CreateElement(info);
        return new Log(n);
       }

      public bool Exists
      {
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
          owner.RemoveElementAt( info, index );
        }

      public System.Collections.IEnumerator GetEnumerator()
      {
        return new Log.Enumerator(
            Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info) .GetEnumerator() );
      }

      public Altova.Xml.Meta.Element Info
      {
        get
        {
          return new Altova.Xml.Meta.Element(info);
        }
      }
    }

  #endregion // Element declarations

  ///<summary>Implements the <see cref="Altova.Xml.Meta.ComplexType">Meta information</see> for the corresponding schema's complex type.</summary>
    public static Altova.Xml.Meta.ComplexType StaticInfo
    {
      get
      {
        // Builds a new ComplexType on each access from the binder's type table, at this type's
        // generated index.
        return new Altova.Xml.Meta.ComplexType( XmlV2Class.Container_Type.Container_Type_TypeInfo.binder.Types[ XmlV2Class.Container_Type.Container_Type_TypeInfo._altova_ti_altova_CompanyType2] );
      }
    }
  #region constructor
    /// <summary>
    /// The base constructor stores the node first; instantiateMembers must then run, because every
    /// member object reads owner.Node when it is used, and without it the public member fields stay
    /// null.
    /// </summary>
    public CompanyType2(System.Xml.XmlNode init) : base(init)
    {
      instantiateMembers();
    }

    private void instantiateMembers()
    {
        // Each member's metadata comes from binder.Members at its own generated index, so field
        // and index must stay paired or reads and writes would go to the wrong attribute or
        // element.
        ParentCompanyNumber = new MemberAttribute_ParentCompanyNumber( this, XmlV2Class.Container_Type.Container_Type_TypeInfo.binder.Members[XmlV2Class.Container_Type.Container_Type_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber] );
        CompanyNumber = new MemberAttribute_CompanyNumber( this, XmlV2Class.Container_Type.Container_Type_TypeInfo.binder.Members[XmlV2Class.Container_Type.Container_Type_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber] );
        Location2 = new MemberElement_Location2( this, XmlV2Class.Container_Type.Container_Type_TypeInfo.binder.Members[XmlV2Class.Container_Type.Container_Type_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2] );
        Log2 = new MemberElement_Log2( this, XmlV2Class.Container_Type.Container_Type_TypeInfo.binder.Members[XmlV2Class.Container_Type.Container_Type_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2] );
    }
  #endregion // constructor

  #region Extended Enumerator
    /// <summary>
    /// Extended <see cref="System.Collections.IEnumerator">Enumerator</see> for <see cref="CompanyType2"/>.
    /// </summary>
    internal class Enumerator : Altova.Xml.EnumeratorBase
    {
      public Enumerator(System.Collections.IEnumerator inner) : base(inner)
      {
      }

      /// <summary>
      /// Type-safe version of <see cref="System.Collections.IEnumerator.Current">IEnumerator.Current</see>.
      /// </summary>
      public override object Current
      {
        get
        {
          // Casts the inner item to XmlNode and wraps it in a new CompanyType2, so each read of
          // Current returns a fresh wrapper; an item that is not an XmlNode makes the cast throw
          // InvalidCastException.
          return new CompanyType2((System.Xml.XmlNode) InnerCurrent);
        }
      }
    }
    #endregion // Extended Enumerator
  }
}
