namespace XmlV2Class.Prepedimento
{
  public class TransportServiceType : Altova.Xml.TypeBase
  {
    
    // Returns a Altova.Xml.Meta.SimpleType object that holds compiled-in information about this type
    public static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_TransportServiceType]);
      }
    }
    
    public TransportServiceType(System.Xml.XmlNode init) :base(init)
    {
      instantiateMembers();
    }
    
    private void instantiateMembers()
    {
    }

    // Enumeration values for enumerated type
    public enum EnumValues
    {
      eCOA,  // restriction/enumeration "COA"
      eCOB,  // restriction/enumeration "COB"
      eREG,  // restriction/enumeration "REG"
      eNOR,  // restriction/enumeration "NOR"
      eIAT,  // restriction/enumeration "IAT"
      eFLA,  // restriction/enumeration "FLA"
      eNOR2,  // restriction/enumeration "NOR2"
      eIMP,  // restriction/enumeration "IMP"
      Invalid = -1
    }
    
  }
}
