namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);
    }
  }

  // InvoiceAuthorizationStatus implementation for <xs:simpleType ... name='InvoiceAuthorizationStatus' base='xs:string' ...
  public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    eAUTHORIZED = 0,
    eREJECTED = 1,
    ePENDING = 2,
    Invalid = -1
  }
  // End of InvoiceAuthorizationStatus implementation for <xs:simpleType ... name='InvoiceAuthorizationStatus' base='xs:string' ... End of InvoiceAuthorizationStatus implementation.
}
// End of InvoiceAuthorizationStatus with name InvoiceAuthorizationStatus
}
