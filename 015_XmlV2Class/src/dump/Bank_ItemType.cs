namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class ItemType : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_ItemType]);
    }
  }

  // ItemType implementation for <xs:simpleType ... name='ItemType' base='xs:string' ...
  public ItemType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    eP = 0,
    eM = 1,
    Invalid = -1
  }
  // End of ItemType implementation for <xs:simpleType ... name='ItemType' base='xs:string' ... End of ItemType implementation.
}
// End of ItemType with name ItemType
}
