/*
 * Simple schema type over an XML node with no child members; it exposes StaticInfo from the
 * binder's type table and an EnumValues list of eight indexes.
 */
using Altova.Xml;
using Altova.Types;


namespace XmlV2Class.WMS_Reception
{
  public class TypeEntity : Altova.Xml.TypeBase
  {
    public new static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_TypeEntity]);
      }
    }

    public TypeEntity(System.Xml.XmlNode init) : base(init)
    {
      instantiateMembers();
    }

    private void instantiateMembers()
    {
    }

    /// <summary>
    /// Valid indexes run 0 to 7; Invalid is -1, below every valid entry.
    /// </summary>
    public enum EnumValues
    {
      eCUSTOMS_BROKER = 0,
      eWAREHOUSE = 1,
      eSUPPLIER = 2,
      eCUSTOMER = 3,
      eCOMPANY = 4,
      eINSURANCE = 5,
      eCARRIER = 6,
      eSUPPLIER_CARRIER = 7,
      Invalid = -1
    }
  }
}
