namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class OrderClassification : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_OrderClassification]);
    }
  }

  // OrderClassification implementation for <xs:simpleType ... name='OrderClassification' base='xs:string' ...
  public OrderClassification(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    eM = 0,
    eS = 1,
    Invalid = -1
  }
  // End of OrderClassification implementation for <xs:simpleType ... name='OrderClassification' base='xs:string' ... End of OrderClassification implementation.
}
// End of OrderClassification with name OrderClassification
}
