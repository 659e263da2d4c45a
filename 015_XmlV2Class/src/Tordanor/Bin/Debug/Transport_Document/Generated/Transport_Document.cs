/*
 * Wraps XML nodes of a transport document schema in typed classes built on Altova.Xml.TypeBase.
 * LocationPort exposes four string attributes through small nested accessor classes. Each accessor
 * holds the owning wrapper and a member descriptor taken from Transport_Document_TypeInfo.binder,
 * and reads and writes the wrapped node through XmlTreeOperations on every call, caching nothing.
 * LocationType and LogMessage wrap simple-type nodes and carry only an enum of values and static
 * type information. Accessor fields stay null until the constructor has run instantiateMembers.
 */
using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Altova.Types;
using Alt = Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Transport_Document
{

/// <summary>
/// Class for type "LocationPort".
/// </summary>
public class LocationPort : Altova.Xml.TypeBase
{
  #region Member infos
  
  /// <summary>
  /// Accessor for one attribute of the owner's node; it stores no value itself, so every Value read
  /// or write goes to whatever node the owner currently wraps.
  /// </summary>
  public class MemberAttribute_LOCODE
  {
    public string Value
    {
      get
      {
        // FindAttribute uses the descriptor to locate the attribute on the node, and CastToString
        // converts the result with that same descriptor.
        return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
      }
      set
      {
        Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
      }
    }
    /// <summary>
    /// Presence test through the owner rather than through Value, so an optional attribute can be
    /// checked before reading it.
    /// </summary>
    public bool Exists()
    {
      return owner.GetAttribute(info) != null;
    }
    public void Remove()
    {
      owner.RemoveAttribute(info);
    }
    public Altova.Xml.Meta.Attribute Info
    {
      get
      {
        // A fresh Meta.Attribute object is built on every access around the same descriptor.
        return new Altova.Xml.Meta.Attribute(info);
      }
    }
    private Altova.Xml.TypeBase owner;
    private Altova.TypeInfo.MemberInfo info;
    public MemberAttribute_LOCODE(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
    {
      this.owner = owner;
      this.info = info;
    }
  }
  /// <summary>
  /// Assigned in instantiateMembers; null before the constructor finishes.
  /// </summary>
  public MemberAttribute_LOCODE LOCODE;
  
  /// <summary>
  /// Same pattern as MemberAttribute_LOCODE; only the descriptor passed in differs.
  /// </summary>
  public class MemberAttribute_Name
  {
    public string Value
    {
      get
      {
        return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
      }
      set
      {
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
    public Altova.Xml.Meta.Attribute Info
    {
      get
      {
        return new Altova.Xml.Meta.Attribute(info);
      }
    }
    private Altova.Xml.TypeBase owner;
    private Altova.TypeInfo.MemberInfo info;
    public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
    {
      this.owner = owner;
      this.info = info;
    }
  }
  public MemberAttribute_Name Name;
  
  /// <summary>
  /// Same pattern as MemberAttribute_LOCODE; only the descriptor passed in differs.
  /// </summary>
  public class MemberAttribute_IATACode
  {
    public string Value
    {
      get
      {
        return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
      }
      set
      {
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
    public Altova.Xml.Meta.Attribute Info
    {
      get
      {
        return new Altova.Xml.Meta.Attribute(info);
      }
    }
    private Altova.Xml.TypeBase owner;
    private Altova.TypeInfo.MemberInfo info;
    public MemberAttribute_IATACode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
    {
      this.owner = owner;
      this.info = info;
    }
  }
  public MemberAttribute_IATACode IATACode;
  
  /// <summary>
  /// Same pattern as MemberAttribute_LOCODE; only the descriptor passed in differs.
  /// </summary>
  public class MemberAttribute_ZIPCode
  {
    public string Value
    {
      get
      {
        return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
      }
      set
      {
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
    public Altova.Xml.Meta.Attribute Info
    {
      get
      {
        return new Altova.Xml.Meta.Attribute(info);
      }
    }
    private Altova.Xml.TypeBase owner;
    private Altova.TypeInfo.MemberInfo info;
    public MemberAttribute_ZIPCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
    {
      this.owner = owner;
      this.info = info;
    }
  }
  public MemberAttribute_ZIPCode ZIPCode;

  #endregion
  #region Constructor (wrapping an XmlNode)

  /// <summary>
  /// Wraps an existing node, which the base class exposes as Node, then creates the four accessors
  /// over it.
  /// </summary>
  public LocationPort(System.Xml.XmlNode init) : base(init)
  {
    instantiateMembers();
  }
  private void instantiateMembers()
  {
    // Each index into binder.Members selects the descriptor for one attribute; pairing an accessor
    // with the wrong index would make it read and write a different attribute.
    LOCODE = new MemberAttribute_LOCODE(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_LocationPort_altova_LOCODE]);
    Name = new MemberAttribute_Name(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_LocationPort_altova_Name]);
    IATACode = new MemberAttribute_IATACode(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_LocationPort_altova_IATACode]);
    ZIPCode = new MemberAttribute_ZIPCode(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_LocationPort_altova_ZIPCode]);
  }

  #endregion
  #region StaticInfo

  /// <summary>
  /// Returns information about the type.
  /// For information on the information returned, please see the documentation of \link Altova.Xml.Meta Meta Information \endlink.
  /// </summary>
  public static Altova.Xml.Meta.ComplexType StaticInfo {
    get {
      // Builds a new ComplexType view on every call from the LocationPort entry in binder.Types.
      return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_LocationPort]);
    }
  }
  #endregion
  #region Operations
  
  /// <summary>
  /// Sets xsi:type in the XML Schema instance namespace to the unqualified name LocationPort,
  /// marking the element as this type for schema processing.
  /// </summary>
  public void SetXsiType()
  {
    Altova.Xml.XmlTreeOperations.SetAttribute(this.Node,
	  "xsi:type",
      "http://www.w3.org/2001/XMLSchema-instance",
      new System.Xml.XmlQualifiedName("LocationPort", ""));
  }
  #endregion

  #region Enumerator
  /// <summary>
  /// Adapts a raw node enumerator so callers receive typed wrappers instead of XmlNode objects.
  /// </summary>
  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner): base(inner)
    {
    }

    public override object Current
    {
      get
      {
        // Each read of Current casts the inner item to XmlNode and wraps it in a new LocationPort,
        // so two reads give distinct wrappers over the same node; a non-node item fails the cast.
        return new LocationPort((System.Xml.XmlNode)this.InnerCurrent);
      }
    }
  }
  #endregion
}

/// <summary>
/// Class for type "LocationType".
/// </summary>
public class LocationType : Altova.Xml.TypeBase
{
  #region Enumeration
  /// <summary>
  /// Implicit numbering starts at zero, so eFOR is 0 and eCUS is 8; Invalid is pinned to -1,
  /// outside that range.
  /// </summary>
  public enum EnumValues
  {
    eFOR,
    eCOM,
    eWDC,
    eCBW,
    eMIX,
    eTCL,
    eCLI,
    eSUP,
    eCUS,
    Invalid = -1,
  }
  
  #endregion
  #region Constructor (wrapping an XmlNode)

  /// <summary>
  /// A simple-type wrapper; it has no attribute members, so instantiateMembers creates nothing.
  /// </summary>
  public LocationType(System.Xml.XmlNode init) : base(init)
  {
    instantiateMembers();
  }
  private void instantiateMembers()
  {
  }

  #endregion
  #region StaticInfo

  /// <summary>
  /// Returns information about the type.
  /// For information on the information returned, please see the documentation of \link Altova.Xml.Meta Meta Information \endlink.
  /// </summary>
  public static Altova.Xml.Meta.SimpleType StaticInfo {
    get {
      // Builds a new SimpleType view on every call from the LocationType entry in binder.Types.
      return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_LocationType]);
    }
  }
  #endregion
}

/// <summary>
/// Class for type "LogMessage".
/// </summary>
public class LogMessage : Altova.Xml.TypeBase
{
  #region Enumeration
  /// <summary>
  /// Implicit numbering gives eERROR 0, eOK 1, eUSER_PASSWORD_NOT_AUTHORIZED 2 and eXML_NOT_VALID
  /// 3; Invalid is -1.
  /// </summary>
  public enum EnumValues
  {
    eERROR,
    eOK,
    eUSER_PASSWORD_NOT_AUTHORIZED,
    eXML_NOT_VALID,
    Invalid = -1,
  }
  
  #endregion
  #region Constructor (wrapping an XmlNode)

  /// <summary>
  /// Wraps a simple-type node in the same way as LocationType, with no member accessors to create.
  /// </summary>
  public LogMessage(System.Xml.XmlNode init) : base(init)
  {
    instantiateMembers();
  }
  private void instantiateMembers()
  {
  }

  #endregion
  #region StaticInfo

  /// <summary>
  /// Returns information about the type.
  /// For information on the information returned, please see the documentation of \link Altova.Xml.Meta Meta Information \endlink.
  /// </summary>
  public static Altova.Xml.Meta.SimpleType StaticInfo {
    get {
      // Builds a new SimpleType view on every call from the LogMessage entry in binder.Types.
      return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_LogMessage]);
    }
  }
  #endregion
}

} // namespace XmlV2Class.Transport_Document
