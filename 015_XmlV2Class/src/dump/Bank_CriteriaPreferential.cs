namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class CriteriaPreferential : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_CriteriaPreferential]);
    }
  }

  // CriteriaPreferential implementation for <xs:simpleType ... name='CriteriaPreferential' base='xs:string' ...
  public CriteriaPreferential(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    eA = 0,
    eB = 1,
    eC = 2,
    eD = 3,
    eE = 4,
    eF = 5,
    eG = 6,
    Invalid = -1
  }
  // End of CriteriaPreferential implementation for <xs:simpleType ... name='CriteriaPreferential' base='xs:string' ... End of CriteriaPreferential implementation.
}
// End of CriteriaPreferential with name CriteriaPreferential
}
