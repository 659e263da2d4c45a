namespace XmlV2Class.Bank
{

/// <summary>The element accesses children of type LogTextType that can be located with
/// the location steps<ul><li>LogText[is &lt;xs:element ... name='LogText' ...& All involved mappings]</li></ul></summary>
public class Log : Altova.Xml.TypeBase
{

  public MemberElement_LogText LogText;

  public new static Altova.Xml.Meta.ComplexType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.ComplexType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_Log]);
    }
  }

  // Log implementation for <xs:complexType ... name='Log' ...
  public Log(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
    LogText = new MemberElement_LogText(this, Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_Log_altova_LogText]);
  }

  /// <summary>Assuming that this C# instance is newly created, the xsi:type attribute is set
  /// to type Log. Type Log must be an extension of, or the same as, the elements type</summary>
  public void SetXsiType()
  {
    Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Log", ""));
  }

  internal class Enumerator : EnumeratorBase
  {
    public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
    public override object Current
    {
      get
      {
        return new Log((System.Xml.XmlNode)InnerCurrent);
      }
    }
  };


  /// <summary>MemberElement_LogText represents the accessor for elements of type LogTextType being able to be referenced by location steps<ul><li>LogText</li></ul></summary>
  public class MemberElement_LogText : System.Collections.IEnumerable
  {
    Altova.Xml.TypeBase owner;
    Altova.TypeInfo.MemberInfo info;
    public MemberElement_LogText(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info){ this.owner = owner; this.info = info; }

    /// <summary>Provides access to the "LogText" instances as if they were sequential.</summary>
    public LogTextType this[int i]
    {
      get
      {
        return At(i);
      }
    }

    /// <summary>Provides position-based access to the "LogText" instances as if they were sequential.</summary>
    public LogTextType At(int index)
    {
      return new LogTextType(owner.GetElementAt(info, index));
    }


    /// <summary>Provides first instance of the "LogText" element instance.</summary>
    public LogTextType First
    {
      get
      {
        return new LogTextType(owner.GetElementFirst(info));
      }
    }


    /// <summary>Provides last instance of the "LogText" element instance.</summary>
    public LogTextType Last
    {
      get
      {
        return new LogTextType(owner.GetElementLast(info));
      }
    }


    /// <summary>Appends a new element instance at the end.
    /// If the element does not exist, creates it first.</summary>
    public LogTextType Append()
    {
      return new LogTextType(owner.CreateElement(info));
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


    /// <summary>Removes all instances of the "LogText" element instance.</summary>
    public void Remove()
    {
      owner.RemoveElement(info);
    }


    /// <summary>Removes a indexed instance of the "LogText" element instance.</summary>
    public void RemoveAt(int index)
    {
      owner.RemoveElementAt(info, index);
    }
    

    /// <summary>IEnumerator implementation to iterate over element children.</summary>
    public System.Collections.IEnumerator GetEnumerator()
    {
      return new LogTextType.Enumerator( Altova.Xml.XmlTreeOperations.GetElements( owner.Node, info).GetEnumerator() );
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

    
  }; // MemberElement_LogText

}
// End of Log with name Log
}
