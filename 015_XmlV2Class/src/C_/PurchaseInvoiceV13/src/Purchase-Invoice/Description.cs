// Definition of element Description.
using System;
using System.Collections;
using System.Xml;

using Altova.Xml;
using Altova.Xml.Meta;
using Altova.Types;
using Altova.TypeInfo;
using XsdTypes = Altova.Types;

namespace XmlV2Class.Purchase_Invoice
{
// Definition of ComplexType Description
public class Description : Altova.Xml.TypeBase
{
  /// <summary>
  /// Accessors for the two attributes; both are created in instantiateMembers and are null until
  /// the constructor has run it.
  /// </summary>
  public MemberAttribute_DisplayDescription DisplayDescription;
  public MemberAttribute_Culture Culture;

  /// <summary>
  /// Looks up the Description entry in the binder's type table and wraps it in a new ComplexType on
  /// each read.
  /// </summary>
  public static Altova.Xml.Meta.ComplexType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.ComplexType( Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_Description] );
    }
  }

  /// <summary>
  /// Currency's Description2 accessor builds these from child nodes; the base constructor stores
  /// the node before the two accessors are created.
  /// </summary>
  public Description( System.Xml.XmlNode init ) : base( init ) 
  {
  instantiateMembers();
  }

  private void instantiateMembers()
  {
    DisplayDescription = new MemberAttribute_DisplayDescription( this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription] );
    Culture = new MemberAttribute_Culture( this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_Description_altova_Culture] );
  }


  /// <summary>
  /// Writes xsi:type in the XMLSchema-instance namespace with the unqualified name Description as
  /// its value.
  /// </summary>
  public void SetXsiType()
  {
    XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Description", "") );
  }	


  /// <summary>
  /// Used by Currency's Description2 accessor to turn each iterated node into a new Description
  /// when Current is read.
  /// </summary>
  internal class Enumerator : EnumeratorBase
  {
    public Enumerator( IEnumerator inner ) : base( inner ) { }
    
    public override object Current
    {
      get
      {
        return new Description( (System.Xml.XmlNode) InnerCurrent );
      }
    }
  }


  /// <summary>
  /// Reads and writes the attribute on the owner's node at call time through its member entry,
  /// converting with CastToString on the way out.
  /// </summary>
  public class MemberAttribute_DisplayDescription
  {
    private Altova.Xml.TypeBase owner;
    private Altova.TypeInfo.MemberInfo info;

    public MemberAttribute_DisplayDescription( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
    {
      this.owner = owner;
      this.info = info;
    }

    public string Value
    {
      get
      {
        return XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info ), info );
      }
      set
      {
        XmlTreeOperations.SetValue( owner.Node, info, value );
      }
    }

    /// <summary>
    /// True only when owner.GetAttribute finds a non-null result for this member entry.
    /// </summary>
    public bool Exists()
    {
      return owner.GetAttribute(info) != null;
    }

    public void Remove()
    {
      owner.RemoveAttribute(info);
    }

    /// <summary>
    /// A new Attribute meta wrapper is built on each read.
    /// </summary>
    public Altova.Xml.Meta.Attribute Info
    {
      get
      {
        return new Altova.Xml.Meta.Attribute( info );
      }
    }
  }

  /// <summary>
  /// Same pattern as MemberAttribute_DisplayDescription, bound to the Culture member entry.
  /// </summary>
  public class MemberAttribute_Culture
  {
    private Altova.Xml.TypeBase owner;
    private Altova.TypeInfo.MemberInfo info;

    public MemberAttribute_Culture( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
    {
      this.owner = owner;
      this.info = info;
    }

    public string Value
    {
      get
      {
        return XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info ), info );
      }
      set
      {
        XmlTreeOperations.SetValue( owner.Node, info, value );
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
        return new Altova.Xml.Meta.Attribute( info );
      }
    }
  }
}


} // namespace XmlV2Class.Purchase_Invoice
