/*
 * Wraps an XML node of the Produce simple type and lists four allowed values as an enum.
 */
using System;
using System.Xml;

namespace XmlV2Class.Release_Confirmation
{
#region Simple Type Produce
 public class Produce : Altova.Xml.TypeBase {
    public static new Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(Release_Confirmation.Release_Confirmation_TypeInfo.binder.Types[Release_Confirmation.Release_Confirmation_TypeInfo._altova_ti_altova_Produce]);
      }
    }

    public Produce (XmlNode init) : base(init) { instantiateMembers(); }

    private void instantiateMembers() {
    }

  /// <summary>
  /// eNO_1_ through eNO_3_ take 0 to 2 and eYES takes 3; Invalid is -1.
  /// </summary>
  public enum EnumValues {
    eNO_1_,
    eNO_2_,
    eNO_3_,
    eYES,
    Invalid = -1
  }
  }
#endregion // Simple Type Produce
}
