/*
 * Wraps an XML node of the package-use simple type and lists its two allowed values.
 */
using System;
using System.Xml;

namespace XmlV2Class.Release_Confirmation
{
#region Simple Type PackageUseType
 public class PackageUseType : Altova.Xml.TypeBase {
    /// <summary>
    /// Reads this type's entry from binder.Types by its index constant and returns it wrapped in a
    /// new SimpleType.
    /// </summary>
    public static new Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(Release_Confirmation.Release_Confirmation_TypeInfo.binder.Types[Release_Confirmation.Release_Confirmation_TypeInfo._altova_ti_altova_PackageUseType]);
      }
    }

    public PackageUseType (XmlNode init) : base(init) { instantiateMembers(); }

    private void instantiateMembers() {
    }

  public enum EnumValues {
    eREUSABLE,
    eDISPOSABLE,
    Invalid = -1
  }
  }
#endregion // Simple Type PackageUseType
}
