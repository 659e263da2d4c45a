namespace XmlV2Class.Prepedimento
{
  public class TypeOfMaterial : Altova.Xml.TypeBase
  {
    
    // Returns a Altova.Xml.Meta.SimpleType object that holds compiled-in information about this type
    public static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_TypeOfMaterial]);
      }
    }
    
    public TypeOfMaterial(System.Xml.XmlNode init) :base(init)
    {
      instantiateMembers();
    }
    
    private void instantiateMembers()
    {
    }

    // Enumeration values for enumerated type
    public enum EnumValues
    {
      eFERT,  // restriction/enumeration "FERT"
      eHALB,  // restriction/enumeration "HALB"
      eZERS,  // restriction/enumeration "ZERS"
      eZFHM,  // restriction/enumeration "ZFHM"
      eZHIB,  // restriction/enumeration "ZHIB"
      eZROH,  // restriction/enumeration "ZROH"
      Invalid = -1
    }
    
  }
}
