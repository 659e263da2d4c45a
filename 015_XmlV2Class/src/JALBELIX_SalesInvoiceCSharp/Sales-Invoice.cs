using System.Xml;

#if ALTOVAXML_CANONBASE_EXISTS
using Altova.CanonBase;
#endif
using Altova.Xml;
using Altova.Types;

#pragma warning disable 1591

namespace XmlV2Class {
#region XML Schema 'Sales_Invoice' Namespace Infrastructure
namespace Sales_Invoice
{
  /// <summary>
  /// Represents the ServiceClassification simple type.
  /// </summary>
  public class ServiceClassification : TypeBase
  {
    public enum EnumValues
    {
      /// <summary>
      /// Represents the 'TAXES' XML Schema fixed value.
      /// </summary>
      eTAXES,
      /// <summary>
      /// Represents the 'FEES' XML Schema fixed value.
      /// </summary>
      eFEES,
      /// <summary>
      /// Represents the 'OTHER' XML Schema fixed value.
      /// </summary>
      eOTHER,
      /// <summary>
      /// Represents an invalid enumerated value.
      /// </summary>
      Invalid = -1,
    }

    public static new Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ServiceClassification]);
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ServiceClassification"/> class.
    /// </summary>
    /// <param name="init">Init data for initializing the object.</param>
    public ServiceClassification(System.Xml.XmlNode init)
      : base(init)
    {
      instantiateMembers();
    }

    private void instantiateMembers()
    {
    }
  }

  /// <summary>
  /// Represents the ServiceType simple type.
  /// </summary>
  public class ServiceType : TypeBase
  {
    public enum EnumValues
    {
      /// <summary>
      /// Represents the 'TRANSPORT' XML Schema fixed value.
      /// </summary>
      eTRANSPORT,
      /// <summary>
      /// Represents the 'CUSTOMS' XML Schema fixed value.
      /// </summary>
      eCUSTOMS,
      /// <summary>
      /// Represents the 'STORAGE' XML Schema fixed value.
      /// </summary>
      eSTORAGE,
      /// <summary>
      /// Represents the 'INSURANCE' XML Schema fixed value.
      /// </summary>
      eINSURANCE,
      /// <summary>
      /// Represents the 'FINANCIAL' XML Schema fixed value.
      /// </summary>
      eFINANCIAL,
      /// <summary>
      /// Represents the 'OTHER' XML Schema fixed value.
      /// </summary>
      eOTHER,
      /// <summary>
      /// Represents an invalid enumerated value.
      /// </summary>
      Invalid = -1,
    }

    public static new Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ServiceType]);
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ServiceType"/> class.
    /// </summary>
    /// <param name="init">Init data for initializing the object.</param>
    public ServiceType(System.Xml.XmlNode init)
      : base(init)
    {
      instantiateMembers();
    }

    private void instantiateMembers()
    {
    }
  }
}
#endregion
}
#pragma warning restore 1591
