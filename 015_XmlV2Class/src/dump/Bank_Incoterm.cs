namespace XmlV2Class.Bank
{

/// <summary>The enumeration is the type for the PredefinedValues for all attributes that are used for &lt;xs:simpleType&gt; types during schema validation. Not for public use.</summary>
public class Incoterm : Altova.Xml.TypeBase
{
  public new static Altova.Xml.Meta.SimpleType StaticInfo
  {
    get
    {
      return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_Incoterm]);
    }
  }

  // Incoterm implementation for <xs:simpleType ... name='Incoterm' base='xs:string' ...
  public Incoterm(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

  // Internals
  private void instantiateMembers()
  {
  }
  public enum EnumValues
  {
    eCFR = 0,
    eCIF = 1,
    eCIP = 2,
    eCOL = 3,
    eCPT = 4,
    eDAF = 5,
    eDAP = 6,
    eDAT = 7,
    eDDP = 8,
    eDDU = 9,
    eDEQ = 10,
    eDES = 11,
    eEXW = 12,
    eFAS = 13,
    eFCA = 14,
    eFOB = 15,
    eN_A = 16,
    ePPA = 17,
    ePPD = 18,
    Invalid = -1
  }
  // End of Incoterm implementation for <xs:simpleType ... name='Incoterm' base='xs:string' ... End of Incoterm implementation.
}
// End of Incoterm with name Incoterm
}
