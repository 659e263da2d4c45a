namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class EventType : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_EventType]);
    }
  }

  // EventType implementation for <xs:simpleType ... name='EventType' base='xs:string' ...
  public EventType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    eDAILY = 0,
    eWEEKLY = 1,
    eMONTHLY = 2,
    Invalid = -1
  }
  // End of EventType implementation for <xs:simpleType ... name='EventType' base='xs:string' ... End of EventType implementation.
}
// End of EventType with name EventType
}
