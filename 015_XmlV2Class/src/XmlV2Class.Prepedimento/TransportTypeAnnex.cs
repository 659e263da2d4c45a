namespace XmlV2Class.Prepedimento
{
  public class TransportTypeAnnex : Altova.Xml.TypeBase
  {
    
    // Returns a Altova.Xml.Meta.SimpleType object that holds compiled-in information about this type
    public static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_TransportTypeAnnex]);
      }
    }
    
    public TransportTypeAnnex(System.Xml.XmlNode init) :base(init)
    {
      instantiateMembers();
    }
    
    private void instantiateMembers()
    {
    }

    // Enumeration values for enumerated type
    public enum EnumValues
    {
      e1,  // restriction/enumeration "1"
      e2,  // restriction/enumeration "2"
      e3,  // restriction/enumeration "3"
      e4,  // restriction/enumeration "4"
      e5,  // restriction/enumeration "5"
      e6,  // restriction/enumeration "6"
      e7,  // restriction/enumeration "7"
      e8,  // restriction/enumeration "8"
      Invalid = -1
    }
    
  }
}
