/*
 * Wraps an XML node of the other-instances simple type and enumerates its five allowed values.
 */
using System;
using System.Xml;

namespace XmlV2Class.Release_Confirmation
{
#region Simple Type OtherInstances
 public class OtherInstances : Altova.Xml.TypeBase {
    public static new Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(Release_Confirmation.Release_Confirmation_TypeInfo.binder.Types[Release_Confirmation.Release_Confirmation_TypeInfo._altova_ti_altova_OtherInstances]);
      }
    }

    public OtherInstances (XmlNode init) : base(init) { instantiateMembers(); }

    private void instantiateMembers() {
    }

  /// <summary>
  /// eACU through eN_A take 0 to 4 in the order listed, while Invalid is held at -1.
  /// </summary>
  public enum EnumValues {
    eACU,
    eDMI,
    eFGM,
    eIM,
    eN_A,
    Invalid = -1
  }
  }
#endregion // Simple Type OtherInstances
}
