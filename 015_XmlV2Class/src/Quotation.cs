/*
 * Wraps XML nodes of two enumerated simple types. Each class hands its node to TypeBase and gets
 * its schema metadata by indexing Quotation_TypeInfo.binder.Types, and each nested EnumValues
 * numbers its members from zero.
 */
using System.Xml;

namespace XmlV2Class.Quotation
{
public class LogMessage : Altova.Xml.TypeBase{
   public static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
         // Each read of StaticInfo builds a new SimpleType wrapper.
         return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_LogMessage]);
      }
   }

	public LogMessage(XmlNode init) : base(init)
	{
        // instantiateMembers has an empty body, so construction does only what the base
        // constructor does.
        instantiateMembers();
	}

   private void instantiateMembers() {
   }



  public enum EnumValues {
    eERROR = 0,
eOK = 1,
eUSER_PASSWORD_NOT_AUTHORIZED = 2,
eXML_NOT_VALID = 3,
    /// <summary>
    /// Invalid is -1, outside the zero-based member range.
    /// </summary>
    Invalid = -1,
  }
}
}

namespace XmlV2Class.Quotation
{
public class MeasureType : Altova.Xml.TypeBase{
   public static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
         return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_MeasureType]);
      }
   }

	public MeasureType(XmlNode init) : base(init)
	{
        instantiateMembers();
	}

   private void instantiateMembers() {
   }



  public enum EnumValues {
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
    Invalid = -1,
  }
}
}
