namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class DocumentType : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_DocumentType]);
    }
  }

  // DocumentType implementation for <xs:simpleType ... name='DocumentType' base='xs:string' ...
  public DocumentType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    ePQU = 0,
    eLPO = 1,
    ePOR = 2,
    ePRE = 3,
    eMMI = 4,
    ePIN = 5,
    eTDO = 6,
    eCRE = 7,
    eYRE = 8,
    eWRE = 9,
    eLBI = 10,
    eGALDARIO = 11,
    eCOR = 12,
    eSOR = 13,
    eSEI = 14,
    eSER = 15,
    Invalid = -1
  }
  // End of DocumentType implementation for <xs:simpleType ... name='DocumentType' base='xs:string' ... End of DocumentType implementation.
}
// End of DocumentType with name DocumentType
}
