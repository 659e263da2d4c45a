namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class MeasureType : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_MeasureType]);
    }
  }

  // MeasureType implementation for <xs:simpleType ... name='MeasureType' base='xs:string' ...
  public MeasureType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    eDISTANCE = 0,
    eWEIGHT = 1,
    eVOLUME = 2,
    eOTHERS = 3,
    eLENGTH = 4,
    eTIME = 5,
    eCAPACITY = 6,
    eSURFACE = 7,
    eFULL_EQUIPMENT = 8,
    eCHARTER = 9,
    Invalid = -1
  }
  // End of MeasureType implementation for <xs:simpleType ... name='MeasureType' base='xs:string' ... End of MeasureType implementation.
}
// End of MeasureType with name MeasureType
}
