namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class OrderType : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_OrderType]);
    }
  }

  // OrderType implementation for <xs:simpleType ... name='OrderType' base='xs:string' ...
  public OrderType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    eOPEN = 0,
    eCLOSED = 1,
    Invalid = -1
  }
  // End of OrderType implementation for <xs:simpleType ... name='OrderType' base='xs:string' ... End of OrderType implementation.
}
// End of OrderType with name OrderType
}
