namespace XmlV2Class.Prepedimento
{
  public class TransportType : Altova.Xml.TypeBase
  {
    
    // Returns a Altova.Xml.Meta.SimpleType object that holds compiled-in information about this type
    public static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_TransportType]);
      }
    }
    
    public TransportType(System.Xml.XmlNode init) :base(init)
    {
      instantiateMembers();
    }
    
    private void instantiateMembers()
    {
    }

    // Enumeration values for enumerated type
    public enum EnumValues
    {
      eAIR,  // restriction/enumeration "AIR"
      eSEA,  // restriction/enumeration "SEA"
      eTRUCK,  // restriction/enumeration "TRUCK"
      eRAILROADER,  // restriction/enumeration "RAILROADER"
      eRAILROADER_DBLR,  // restriction/enumeration "RAILROADER_DBLR"
      eOTHERS,  // restriction/enumeration "OTHERS"
      eMAIL,  // restriction/enumeration "MAIL"
      eMULTIMODAL,  // restriction/enumeration "MULTIMODAL"
      eWAGON_RAILROADER,  // restriction/enumeration "WAGON_RAILROADER"
      ePIPE,  // restriction/enumeration "PIPE"
      eCABLES,  // restriction/enumeration "CABLES"
      ePIPELINES,  // restriction/enumeration "PIPELINES"
      eUNDECLARED,  // restriction/enumeration "UNDECLARED"
      Invalid = -1
    }
    
  }
}
