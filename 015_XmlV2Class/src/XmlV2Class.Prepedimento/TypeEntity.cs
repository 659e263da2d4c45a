namespace XmlV2Class.Prepedimento
{
  public class TypeEntity : Altova.Xml.TypeBase
  {
    
    // Returns a Altova.Xml.Meta.SimpleType object that holds compiled-in information about this type
    public static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_TypeEntity]);
      }
    }
    
    public TypeEntity(System.Xml.XmlNode init) :base(init)
    {
      instantiateMembers();
    }
    
    private void instantiateMembers()
    {
    }

    // Enumeration values for enumerated type
    public enum EnumValues
    {
      eCUSTOMS_BROKER,  // restriction/enumeration "CUSTOMS_BROKER"
      eWAREHOUSE,  // restriction/enumeration "WAREHOUSE"
      eSUPPLIER,  // restriction/enumeration "SUPPLIER"
      eCUSTOMER,  // restriction/enumeration "CUSTOMER"
      eCOMPANY,  // restriction/enumeration "COMPANY"
      eINSURANCE,  // restriction/enumeration "INSURANCE"
      eCARRIER,  // restriction/enumeration "CARRIER"
      eSUPPLIER_CARRIER,  // restriction/enumeration "SUPPLIER_CARRIER"
      Invalid = -1
    }
    
  }
}
