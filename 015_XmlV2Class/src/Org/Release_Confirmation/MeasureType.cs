/*
 * Wraps an XML node of the measure simple type and lists its ten allowed values as an enum.
 */
using System;
using System.Xml;

namespace XmlV2Class.Release_Confirmation
{
#region Simple Type MeasureType
 public class MeasureType : Altova.Xml.TypeBase {
    /// <summary>
    /// Builds a fresh SimpleType on every read from the binder's Types table entry at this type's
    /// index; `new` hides the base class's StaticInfo.
    /// </summary>
    public static new Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(Release_Confirmation.Release_Confirmation_TypeInfo.binder.Types[Release_Confirmation.Release_Confirmation_TypeInfo._altova_ti_altova_MeasureType]);
      }
    }

    public MeasureType (XmlNode init) : base(init) { instantiateMembers(); }

    private void instantiateMembers() {
    }

  public enum EnumValues {
    eDISTANCE,
    eWEIGHT,
    eVOLUME,
    eOTHERS,
    eLENGTH,
    eTIME,
    eCAPACITY,
    eSURFACE,
    eFULL_EQUIPMENT,
    eCHARTER,
    Invalid = -1
  }
  }
#endregion // Simple Type MeasureType
}
