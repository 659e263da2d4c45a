namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class LogMessage : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_LogMessage]);
    }
  }

  // LogMessage implementation for <xs:simpleType ... name='LogMessage' base='xs:string' ...
  public LogMessage(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    eERROR = 0,
    eOK = 1,
    eUSER_PASSWORD_NOT_AUTHORIZED = 2,
    eXML_NOT_VALID = 3,
    Invalid = -1
  }
  // End of LogMessage implementation for <xs:simpleType ... name='LogMessage' base='xs:string' ... End of LogMessage implementation.
}
// End of LogMessage with name LogMessage
}
