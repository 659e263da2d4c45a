/*
 * Wraps an XML node of the minimum simple type, whose enum offers two values and Invalid.
 */
using System;
using System.Xml;

namespace XmlV2Class.Release_Confirmation
{
#region Simple Type MinimumType
 public class MinimumType : Altova.Xml.TypeBase {
    public static new Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(Release_Confirmation.Release_Confirmation_TypeInfo.binder.Types[Release_Confirmation.Release_Confirmation_TypeInfo._altova_ti_altova_MinimumType]);
      }
    }

    /// <summary>
    /// The node goes to the base constructor first; instantiateMembers then runs but has no body.
    /// </summary>
    public MinimumType (XmlNode init) : base(init) { instantiateMembers(); }

    private void instantiateMembers() {
    }

  public enum EnumValues {
    eUM,
    eCOST,
    Invalid = -1
  }
  }
#endregion // Simple Type MinimumType
}
