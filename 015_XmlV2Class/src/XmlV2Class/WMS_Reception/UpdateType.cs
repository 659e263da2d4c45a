/*
 * Simple schema type over an XML node with no child members; it exposes StaticInfo from the binder
 * and an EnumValues list of four indexes.
 */
using Altova.Xml;
using Altova.Types;


namespace XmlV2Class.WMS_Reception
{
  public class UpdateType : Altova.Xml.TypeBase
  {
    public new static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_UpdateType]);
      }
    }

    public UpdateType(System.Xml.XmlNode init) : base(init)
    {
      instantiateMembers();
    }

    private void instantiateMembers()
    {
    }

    /// <summary>
    /// Valid indexes run 0 to 3; Invalid is -1.
    /// </summary>
    public enum EnumValues
    {
      eEXCEPTION = 0,
      eTRANSACTION = 1,
      eCOWORKERS = 2,
      eBUSINESS_NETWORK = 3,
      Invalid = -1
    }
  }
}
