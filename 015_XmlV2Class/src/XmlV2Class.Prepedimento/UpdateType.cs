namespace XmlV2Class.Prepedimento
{
  public class UpdateType : Altova.Xml.TypeBase
  {
    
    // Returns a Altova.Xml.Meta.SimpleType object that holds compiled-in information about this type
    public static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_UpdateType]);
      }
    }
    
    public UpdateType(System.Xml.XmlNode init) :base(init)
    {
      instantiateMembers();
    }
    
    private void instantiateMembers()
    {
    }

    // Enumeration values for enumerated type
    public enum EnumValues
    {
      eEXCEPTION,  // restriction/enumeration "EXCEPTION"
      eTRANSACTION,  // restriction/enumeration "TRANSACTION"
      eCOWORKERS,  // restriction/enumeration "COWORKERS"
      eBUSINESS_NETWORK,  // restriction/enumeration "BUSINESS_NETWORK"
      Invalid = -1
    }
    
  }
}
