namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class GoodsDestination : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_GoodsDestination]);
    }
  }

  // GoodsDestination implementation for <xs:simpleType ... name='GoodsDestination' base='xs:string' ...
  public GoodsDestination(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    e1 = 0,
    e2 = 1,
    e3 = 2,
    e5 = 3,
    e6 = 4,
    e7 = 5,
    e8 = 6,
    e9 = 7,
    e10 = 8,
    Invalid = -1
  }
  // End of GoodsDestination implementation for <xs:simpleType ... name='GoodsDestination' base='xs:string' ... End of GoodsDestination implementation.
}
// End of GoodsDestination with name GoodsDestination
}
