/*
 * Wraps an XML node as a simple type with four permitted values in EnumValues, and exposes schema
 * metadata fetched by index from the shared type table.
 */
namespace XmlV2Class.Packing_List_Item
{
  using System;

  public class CompanyKind : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new global::Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_CompanyKind]);
      }
    }

    [global::System.CLSCompliant(false)]
    public CompanyKind(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
    }

    void instantiateMembers() {
    }

    /// <summary>
    /// Enumeration constants for CompanyKind
    /// </summary>
    public enum EnumValues
    {
      ePRODUCER,

      eSERVICES,

      eTRADER,

      eTRADER_PRODUCER,

      /// <summary>
      /// The four named constants take values 0 to 3, which leaves -1 distinct from all of them.
      /// </summary>
      Invalid = -1,
    };

  }
}
