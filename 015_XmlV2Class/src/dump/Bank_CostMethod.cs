namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class CostMethod : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_CostMethod]);
    }
  }

  // CostMethod implementation for <xs:simpleType ... name='CostMethod' base='xs:string' ...
  public CostMethod(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    eNC = 0,
    eNO = 1,
    Invalid = -1
  }
  // End of CostMethod implementation for <xs:simpleType ... name='CostMethod' base='xs:string' ... End of CostMethod implementation.
}
// End of CostMethod with name CostMethod
}
