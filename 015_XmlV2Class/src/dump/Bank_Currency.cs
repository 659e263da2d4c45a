namespace XmlV2Class.Bank
{

/// <summary>The element accesses children of type Description that can be located with
/// the location steps<ul><li>Description[is &lt;xs:element ... name='Description' ...& All involved mappings]</li></ul></summary>
public class Currency : Altova.Xml.TypeBase
{

  public MemberAttribute_Name Name;
  public MemberAttribute_ISOCodeCountry ISOCodeCountry;
  public MemberAttribute_ISOCode ISOCode;
  public MemberAttribute_Active Active;
  public MemberElement_Description2 Description2;

  public new static Altova.Xml.Meta.ComplexType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.ComplexType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_Currency]);
    }
  }

  // Currency implementation for <xs:complexType ... name='Currency' ...
  public Currency(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
    Name = new MemberAttribute_Name(this, Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_Currency_altova_Name]);
    ISOCodeCountry = new MemberAttribute_ISOCodeCountry(this, Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_Currency_altova_ISOCodeCountry]);
    ISOCode = new MemberAttribute_ISOCode(this, Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_Currency_altova_ISOCode]);
    Active = new MemberAttribute_Active(this, Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_Currency_altova_Active]);
    Description2 = new MemberElement_Description2(this, Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_Currency_altova_Description2]);
  }

  /// <summary>Assuming that this C# instance is newly created, the xsi:type attribute is set
  /// to type Currency. Type Currency must be an extension of, or the same as, the elements type</summary>
  public void SetXsiType()
  {
    Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Currency", ""));
  }

  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
    public override object Current
    {
      get
      {
        return new Currency((System.Xml.XmlNode)InnerCurrent);
      }
    }
  };

  /// <summary>MemberAttribute_Name represents the member Name.
  /// Definition location: schema element Currency/Name</summary>
  public class MemberAttribute_Name
  {
    Altova.Xml.TypeBase owner;
    Altova.TypeInfo.MemberInfo info;
    public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }


    /// <summary>Sets the value of the attribute.
    /// Attributes can only be set using this method. Attributes cannot be
    /// accessed themselves.</summary>
    public string Value
    {
      set
      {
        Altova.Xml.XmlTreeOperations.SetValue(
          owner.Node, info, value );

      }
      get
      {
        return Altova.Xml.XmlTreeOperations.CastToString(
          Altova.Xml.XmlTreeOperations.FindAttribute(
            owner.Node, info), info );
      }
    }

    /// <summary>Checks whether the nillable attribute exists.</summary>
    /// <returns>Returns true if the attribute exists.</returns>
    public bool Exists()
    {
      return (owner.GetAttribute(info) != null);
    }

    /// <summary>Deletes the attribute.</summary>
    public void Remove()
    {
      owner.RemoveAttribute(info);
    }

    /// <summary>Provides access to the Altova.Xml.Meta.Attribute instance that
    /// models meta information available about this attribute. Cannot be accessed itself.</summary>
    public Altova.Xml.Meta.Attribute Info
    {
      get
      {
        return new Altova.Xml.Meta.Attribute( info );

      }
    }

    

  }; // MemberAttribute_Name


  /// <summary>MemberAttribute_ISOCodeCountry represents the member ISOCodeCountry.
  /// Definition location: schema element Currency/ISOCodeCountry</summary>
  public class MemberAttribute_ISOCodeCountry
  {
    Altova.Xml.TypeBase owner;
    Altova.TypeInfo.MemberInfo info;
    public MemberAttribute_ISOCodeCountry(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }


    /// <summary>Sets the value of the attribute.
    /// Attributes can only be set using this method. Attributes cannot be
    /// accessed themselves.</summary>
    public string Value
    {
      set
      {
        Altova.Xml.XmlTreeOperations.SetValue(
          owner.Node, info, value );

      }
      get
      {
        return Altova.Xml.XmlTreeOperations.CastToString(
          Altova.Xml.XmlTreeOperations.FindAttribute(
            owner.Node, info), info );
      }
    }

    /// <summary>Checks whether the nillable attribute exists.</summary>
    /// <returns>Returns true if the attribute exists.</returns>
    public bool Exists()
    {
      return (owner.GetAttribute(info) != null);
    }

    /// <summary>Deletes the attribute.</summary>
    public void Remove()
    {
      owner.RemoveAttribute(info);
    }

    /// <summary>Provides access to the Altova.Xml.Meta.Attribute instance that
    /// models meta information available about this attribute. Cannot be accessed itself.</summary>
    public Altova.Xml.Meta.Attribute Info
    {
      get
      {
        return new Altova.Xml.Meta.Attribute( info );

      }
    }

    

  }; // MemberAttribute_ISOCodeCountry


  /// <summary>MemberAttribute_ISOCode represents the member ISOCode.
  /// Definition location: schema element Currency/ISOCode</summary>
  public class MemberAttribute_ISOCode
  {
    Altova.Xml.TypeBase owner;
    Altova.TypeInfo.MemberInfo info;
    public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }


    /// <summary>Sets the value of the attribute.
    /// Attributes can only be set using this method. Attributes cannot be
    /// accessed themselves.</summary>
    public string Value
    {
      set
      {
        Altova.Xml.XmlTreeOperations.SetValue(
          owner.Node, info, value );

      }
      get
      {
        return Altova.Xml.XmlTreeOperations.CastToString(
          Altova.Xml.XmlTreeOperations.FindAttribute(
            owner.Node, info), info );
      }
    }

    /// <summary>Checks whether the nillable attribute exists.</summary>
    /// <returns>Returns true if the attribute exists.</returns>
    public bool Exists()
    {
      return (owner.GetAttribute(info) != null);
    }

    /// <summary>Deletes the attribute.</summary>
    public void Remove()
    {
      owner.RemoveAttribute(info);
    }

    /// <summary>Provides access to the Altova.Xml.Meta.Attribute instance that
    /// models meta information available about this attribute. Cannot be accessed itself.</summary>
    public Altova.Xml.Meta.Attribute Info
    {
      get
      {
        return new Altova.Xml.Meta.Attribute( info );

      }
    }

    

  }; // MemberAttribute_ISOCode


  /// <summary>MemberAttribute_Active represents the member Active.
  /// Definition location: schema element Currency/Active</summary>
  public class MemberAttribute_Active
  {
    Altova.Xml.TypeBase owner;
    Altova.TypeInfo.MemberInfo info;
    public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }


    /// <summary>Sets the value of the attribute.
    /// Attributes can only be set using this method. Attributes cannot be
    /// accessed themselves.</summary>
    public bool Value
    {
      set
      {
        Altova.Xml.XmlTreeOperations.SetValue(
          owner.Node, info, value );

      }
      get
      {
        return Altova.Xml.XmlTreeOperations.CastToBool(
          Altova.Xml.XmlTreeOperations.FindAttribute(
            owner.Node, info), info );
      }
    }

    /// <summary>Checks whether the nillable attribute exists.</summary>
    /// <returns>Returns true if the attribute exists.</returns>
    public bool Exists()
    {
      return (owner.GetAttribute(info) != null);
    }

    /// <summary>Deletes the attribute.</summary>
    public void Remove()
    {
      owner.RemoveAttribute(info);
    }

    /// <summary>Provides access to the Altova.Xml.Meta.Attribute instance that
    /// models meta information available about this attribute. Cannot be accessed itself.</summary>
    public Altova.Xml.Meta.Attribute Info
    {
      get
      {
        return new Altova.Xml.Meta.Attribute( info );

      }
    }

    

  }; // MemberAttribute_Active


  /// <summary>MemberElement_Description2 represents the accessor for elements of type Description being able to be referenced by location steps<ul><li>Description</li></ul></summary>
  public class MemberElement_Description2 : System.Collections.IEnumerable
  {
    Altova.Xml.TypeBase owner;
    Altova.TypeInfo.MemberInfo info;
    public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info){ this.owner = owner; this.info = info; }

    /// <summary>Provides access to the "Description" instances as if they were sequential.</summary>
    public Description this[int i]
    {
      get
      {
        return At(i);
      }
    }

    /// <summary>Provides position-based access to the "Description" instances as if they were sequential.</summary>
    public Description At(int index)
    {
      return new Description(owner.GetElementAt(info, index));
    }


    /// <summary>Provides first instance of the "Description" element instance.</summary>
    public Description First
    {
      get
      {
        return new Description(owner.GetElementFirst(info));
      }
    }


    /// <summary>Provides last instance of the "Description" element instance.</summary>
    public Description Last
    {
      get
      {
        return new Description(owner.GetElementLast(info));
      }
    }


    /// <summary>Appends a new element instance at the end.
    /// If the element does not exist, creates it first.</summary>
    public Description Append()
    {
      return new Description(owner.CreateElement(info));
    }


    /// <summary>Checks whether at least one element of the type represented by
    /// this instance exists.</summary>
    /// <returns>True if such an element instance exists, false otherwise.</returns>
    public bool Exists 
    {
      get
      {
        return Count > 0;
      }
    }

    /// <summary>Provides element count.
    /// Answers how many elements of the represented type exist.
    /// Consider accessing members of this type directly to avoid the need for counting first.</summary>
    /// <returns>The number of elements of the type represented by this instance.</returns>
    public int Count 
    {
      get
      {
        return owner.CountElement(info);
      }
    }


    /// <summary>Removes all instances of the "Description" element instance.</summary>
    public void Remove()
    {
      owner.RemoveElement(info);
    }


    /// <summary>Removes a indexed instance of the "Description" element instance.</summary>
    public void RemoveAt(int index)
    {
      owner.RemoveElementAt(info, index);
    }
    

    /// <summary>IEnumerator implementation to iterate over element children.</summary>
    public System.Collections.IEnumerator GetEnumerator()
    {
      return new Description.Enumerator( Altova.Xml.XmlTreeOperations.GetElements( owner.Node, info).GetEnumerator() );
    }

    /// <summary>Provides access to the Altova.Xml.Meta.Element instance that
    /// models meta information available about this element.</summary>
    public Altova.Xml.Meta.Element Info
    {
      get
      {
        return new Altova.Xml.Meta.Element( info );
      }
    }

    
  }; // MemberElement_Description2

}
// End of Currency with name Currency
}
