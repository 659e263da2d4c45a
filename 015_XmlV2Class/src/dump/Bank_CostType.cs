namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class CostType : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_CostType]);
    }
  }

  // CostType implementation for <xs:simpleType ... name='CostType' base='xs:string' ...
  public CostType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    ePER = 0,
    eFLAT = 1,
    Invalid = -1
  }
  // End of CostType implementation for <xs:simpleType ... name='CostType' base='xs:string' ... End of CostType implementation.
}
// End of CostType with name CostType
}
