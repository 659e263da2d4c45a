/*
 * Simple schema type over an XML node with no child members; it exposes StaticInfo from the binder
 * and an EnumValues list of two indexes.
 */
using Altova.Xml;
using Altova.Types;


namespace XmlV2Class.WMS_Reception
{
  public class VendorType : Altova.Xml.TypeBase
  {
    public new static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_VendorType]);
      }
    }

    public VendorType(System.Xml.XmlNode init) : base(init)
    {
      instantiateMembers();
    }

    private void instantiateMembers()
    {
    }

    /// <summary>
    /// Valid indexes are 0 and 1; Invalid is -1.
    /// </summary>
    public enum EnumValues
    {
      eNational = 0,
      eInternational = 1,
      Invalid = -1
    }
  }
}
