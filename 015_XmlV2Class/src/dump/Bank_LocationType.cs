namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class LocationType : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_LocationType]);
    }
  }

  // LocationType implementation for <xs:simpleType ... name='LocationType' base='xs:string' ...
  public LocationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    eFOR = 0,
    eCOM = 1,
    eWDC = 2,
    eCBW = 3,
    eMIX = 4,
    eTCL = 5,
    eCLI = 6,
    eSUP = 7,
    eCUS = 8,
    Invalid = -1
  }
  // End of LocationType implementation for <xs:simpleType ... name='LocationType' base='xs:string' ... End of LocationType implementation.
}
// End of LocationType with name LocationType
}
