/*
 * Wraps an XML node of the pedimento status simple type, with two enum values and Invalid.
 */
using System;
using System.Xml;

namespace XmlV2Class.Release_Confirmation
{
#region Simple Type PedimentoStatusType
 public class PedimentoStatusType : Altova.Xml.TypeBase {
    public static new Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(Release_Confirmation.Release_Confirmation_TypeInfo.binder.Types[Release_Confirmation.Release_Confirmation_TypeInfo._altova_ti_altova_PedimentoStatusType]);
      }
    }

    public PedimentoStatusType (XmlNode init) : base(init) { instantiateMembers(); }

    private void instantiateMembers() {
    }

  /// <summary>
  /// The numbers invert the names: e1 is declared first and so equals 0, while e0 equals 1.
  /// </summary>
  public enum EnumValues {
    e1,
    e0,
    Invalid = -1
  }
  }
#endregion // Simple Type PedimentoStatusType
}
