namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class InvoiceStatus : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_InvoiceStatus]);
    }
  }

  // InvoiceStatus implementation for <xs:simpleType ... name='InvoiceStatus' base='xs:string' ...
  public InvoiceStatus(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    eACTIVE = 0,
    eCLOSED = 1,
    eCANCELED = 2,
    Invalid = -1
  }
  // End of InvoiceStatus implementation for <xs:simpleType ... name='InvoiceStatus' base='xs:string' ... End of InvoiceStatus implementation.
}
// End of InvoiceStatus with name InvoiceStatus
}
