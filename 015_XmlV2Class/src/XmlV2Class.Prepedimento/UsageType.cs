namespace XmlV2Class.Prepedimento
{
  public class UsageType : Altova.Xml.TypeBase
  {
    
    // Returns a Altova.Xml.Meta.SimpleType object that holds compiled-in information about this type
    public static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_UsageType]);
      }
    }
    
    public UsageType(System.Xml.XmlNode init) :base(init)
    {
      instantiateMembers();
    }
    
    private void instantiateMembers()
    {
    }

    // Enumeration values for enumerated type
    public enum EnumValues
    {
      eDISTANCE,  // restriction/enumeration "DISTANCE"
      eWEIGHT,  // restriction/enumeration "WEIGHT"
      eFULL_EQUIPMENT,  // restriction/enumeration "FULL_EQUIPMENT"
      eCHARTER,  // restriction/enumeration "CHARTER"
      Invalid = -1
    }
    
  }
}
