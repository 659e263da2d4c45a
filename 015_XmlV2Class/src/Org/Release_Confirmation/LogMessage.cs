 /*
  * Wraps an XML node holding a log message value and names its four allowed values as a zero-based
  * enum plus an Invalid marker.
  */
 using System;
using System.Xml;

namespace XmlV2Class.Release_Confirmation
{
#region Simple Type LogMessage
 public class LogMessage : Altova.Xml.TypeBase {
    public static new Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(Release_Confirmation.Release_Confirmation_TypeInfo.binder.Types[Release_Confirmation.Release_Confirmation_TypeInfo._altova_ti_altova_LogMessage]);
      }
    }

    public LogMessage (XmlNode init) : base(init) { instantiateMembers(); }

    private void instantiateMembers() {
    }

  /// <summary>
  /// Members take 0 to 3 in declaration order, so eOK is 1 and eXML_NOT_VALID is 3.
  /// </summary>
  public enum EnumValues {
    eERROR,
    eOK,
    eUSER_PASSWORD_NOT_AUTHORIZED,
    eXML_NOT_VALID,
    Invalid = -1
  }
  }
#endregion // Simple Type LogMessage
}
