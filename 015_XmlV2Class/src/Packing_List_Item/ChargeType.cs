/*
 * Wraps an XML node as a simple type whose permitted values are listed in EnumValues; StaticInfo
 * looks up its schema metadata by index in the shared type table.
 */
namespace XmlV2Class.Packing_List_Item
{
  using System;

  public class ChargeType : Altova.Xml.TypeBase
  {
    public static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new global::Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_ChargeType]);
      }
    }

    [global::System.CLSCompliant(false)]
    public ChargeType(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
    }

    void instantiateMembers() {
    }

    /// <summary>
    /// Enumeration constants for ChargeType
    /// </summary>
    public enum EnumValues
    {
      eAIR,

      eBLK,

      eBBK,

      eLSE2,

      eULD,

      eLQD,

      eMAI,

      eOBC,

      eUNA,

      eOTH,

      eCHA,

      eFTL,

      eLTL,

      eFER,

      eCON,

      eCOM,

      eFCL,

      eLCL,

      eCLR,

      eFCR,

      /// <summary>
      /// The named constants take implicit values 0 (eAIR) through 19 (eFCR), so -1 never clashes
      /// with any of them.
      /// </summary>
      Invalid = -1,
    };

  }
}
