namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class OperationType : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_OperationType]);
    }
  }

  // OperationType implementation for <xs:simpleType ... name='OperationType' base='xs:string' ...
  public OperationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    eI = 0,
    eE = 1,
    eVN = 2,
    eCN = 3,
    eCU = 4,
    Invalid = -1
  }
  // End of OperationType implementation for <xs:simpleType ... name='OperationType' base='xs:string' ... End of OperationType implementation.
}
// End of OperationType with name OperationType
}
