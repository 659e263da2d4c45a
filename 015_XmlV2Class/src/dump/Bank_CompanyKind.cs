namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class CompanyKind : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_CompanyKind]);
    }
  }

  // CompanyKind implementation for <xs:simpleType ... name='CompanyKind' base='xs:string' ...
  public CompanyKind(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    ePRODUCER = 0,
    eSERVICES = 1,
    eTRADER = 2,
    eTRADER_PRODUCER = 3,
    Invalid = -1
  }
  // End of CompanyKind implementation for <xs:simpleType ... name='CompanyKind' base='xs:string' ... End of CompanyKind implementation.
}
// End of CompanyKind with name CompanyKind
}
