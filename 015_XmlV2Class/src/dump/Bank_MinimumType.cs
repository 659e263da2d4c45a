namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class MinimumType : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_MinimumType]);
    }
  }

  // MinimumType implementation for <xs:simpleType ... name='MinimumType' base='xs:string' ...
  public MinimumType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    eUM = 0,
    eCOST = 1,
    Invalid = -1
  }
  // End of MinimumType implementation for <xs:simpleType ... name='MinimumType' base='xs:string' ... End of MinimumType implementation.
}
// End of MinimumType with name MinimumType
}
