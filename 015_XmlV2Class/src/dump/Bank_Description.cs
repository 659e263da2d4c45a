namespace XmlV2Class.Bank
{

/// <summary>The type accesses the attributes DisplayDescription and Culture of elements of type Description.</summary>
public class Description : Altova.Xml.TypeBase
{

  public MemberAttribute_DisplayDescription DisplayDescription;
  public MemberAttribute_Culture Culture;

  public new static Altova.Xml.Meta.ComplexType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.ComplexType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_Description]);
    }
  }

  // Description implementation for <xs:complexType ... name='Description' ...
  public Description(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
    DisplayDescription = new MemberAttribute_DisplayDescription(this, Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
    Culture = new MemberAttribute_Culture(this, Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_Description_altova_Culture]);
  }

  /// <summary>Assuming that this C# instance is newly created, the xsi:type attribute is set
  /// to type Description. Type Description must be an extension of, or the same as, the elements type</summary>
  public void SetXsiType()
  {
    Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Description", ""));
  }

  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
    public override object Current
    {
      get
      {
        return new Description((System.Xml.XmlNode)InnerCurrent);
      }
    }
  };

  /// <summary>MemberAttribute_DisplayDescription represents the member DisplayDescription.
  /// Definition location: schema element Description/DisplayDescription</summary>
  public class MemberAttribute_DisplayDescription
  {
    Altova.Xml.TypeBase owner;
    Altova.TypeInfo.MemberInfo info;
    public MemberAttribute_DisplayDescription(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }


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

    

  }; // MemberAttribute_DisplayDescription


  /// <summary>MemberAttribute_Culture represents the member Culture.
  /// Definition location: schema element Description/Culture</summary>
  public class MemberAttribute_Culture
  {
    Altova.Xml.TypeBase owner;
    Altova.TypeInfo.MemberInfo info;
    public MemberAttribute_Culture(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }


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

    

  }; // MemberAttribute_Culture

}
// End of Description with name Description
}
