namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class InvoiceType : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_InvoiceType]);
    }
  }

  // InvoiceType implementation for <xs:simpleType ... name='InvoiceType' base='xs:string' ...
  public InvoiceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    eINVOICE = 0,
    eSCM_INVOICE = 1,
    eDEBIT_MEMO = 2,
    eCREDIT_MEMO = 3,
    ePROFORMA = 4,
    ePARTIAL_DELIVERY = 5,
    eVIRTUAL_TRANSFERENCE = 6,
    eREWORK = 7,
    Invalid = -1
  }
  // End of InvoiceType implementation for <xs:simpleType ... name='InvoiceType' base='xs:string' ... End of InvoiceType implementation.
}
// End of InvoiceType with name InvoiceType
}
