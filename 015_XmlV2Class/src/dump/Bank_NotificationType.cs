namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class NotificationType : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_NotificationType]);
    }
  }

  // NotificationType implementation for <xs:simpleType ... name='NotificationType' base='xs:string' ...
  public NotificationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    eEXCEPTION = 0,
    eTRANSACTION = 1,
    eINVITATION = 2,
    eMESSAGE = 3,
    Invalid = -1
  }
  // End of NotificationType implementation for <xs:simpleType ... name='NotificationType' base='xs:string' ... End of NotificationType implementation.
}
// End of NotificationType with name NotificationType
}
