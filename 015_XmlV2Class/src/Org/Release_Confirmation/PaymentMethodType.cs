/*
 * Wraps an XML node of the payment-method simple type, whose eighteen enum members carry
 * numeric-looking names.
 */
using System;
using System.Xml;

namespace XmlV2Class.Release_Confirmation
{
#region Simple Type PaymentMethodType
 public class PaymentMethodType : Altova.Xml.TypeBase {
    public static new Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(Release_Confirmation.Release_Confirmation_TypeInfo.binder.Types[Release_Confirmation.Release_Confirmation_TypeInfo._altova_ti_altova_PaymentMethodType]);
      }
    }

    public PaymentMethodType (XmlNode init) : base(init) { instantiateMembers(); }

    private void instantiateMembers() {
    }

  /// <summary>
  /// Names skip digits, so numbers differ from names: e2 is 1, e18 is 15 and e20 is 17; Invalid
  /// stays -1.
  /// </summary>
  public enum EnumValues {
    e0,
    e2,
    e4,
    e5,
    e6,
    e7,
    e8,
    e9,
    e10,
    e11,
    e12,
    e13,
    e14,
    e15,
    e16,
    e18,
    e19,
    e20,
    Invalid = -1
  }
  }
#endregion // Simple Type PaymentMethodType
}
