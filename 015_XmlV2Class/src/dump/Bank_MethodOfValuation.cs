namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class MethodOfValuation : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_MethodOfValuation]);
    }
  }

  // MethodOfValuation implementation for <xs:simpleType ... name='MethodOfValuation' base='xs:string' ...
  public MethodOfValuation(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    eTVS = 0,
    eCV = 1,
    eTV = 2,
    eTVI = 3,
    eUPVS = 4,
    eRV = 5,
    eLR = 6,
    Invalid = -1
  }
  // End of MethodOfValuation implementation for <xs:simpleType ... name='MethodOfValuation' base='xs:string' ... End of MethodOfValuation implementation.
}
// End of MethodOfValuation with name MethodOfValuation
}
