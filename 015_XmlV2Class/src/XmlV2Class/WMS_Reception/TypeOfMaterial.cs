/*
 * Simple schema type over an XML node with no child members; it exposes StaticInfo from the binder
 * and an EnumValues list of six indexes.
 */
using Altova.Xml;
using Altova.Types;


namespace XmlV2Class.WMS_Reception
{
  public class TypeOfMaterial : Altova.Xml.TypeBase
  {
    public new static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_TypeOfMaterial]);
      }
    }

    public TypeOfMaterial(System.Xml.XmlNode init) : base(init)
    {
      instantiateMembers();
    }

    private void instantiateMembers()
    {
    }

    /// <summary>
    /// Valid indexes run 0 to 5; Invalid is -1.
    /// </summary>
    public enum EnumValues
    {
      eFERT = 0,
      eHALB = 1,
      eZERS = 2,
      eZFHM = 3,
      eZHIB = 4,
      eZROH = 5,
      Invalid = -1
    }
  }
}
