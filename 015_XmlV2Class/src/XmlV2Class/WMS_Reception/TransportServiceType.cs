/*
 * Simple schema type over an XML node with no members of its own; it supplies StaticInfo from the
 * binder and the EnumValues that ServiceType2 in TransportDocumentContainer reads and writes.
 */
using Altova.Xml;
using Altova.Types;


namespace XmlV2Class.WMS_Reception
{
  public class TransportServiceType : Altova.Xml.TypeBase
  {
    public new static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_TransportServiceType]);
      }
    }

    public TransportServiceType(System.Xml.XmlNode init) : base(init)
    {
      instantiateMembers();
    }

    private void instantiateMembers()
    {
    }

    /// <summary>
    /// ServiceType2 shifts these indexes 0 to 7 by one into the facet list; Invalid (-1) is
    /// rejected there.
    /// </summary>
    public enum EnumValues
    {
      eCOA = 0,
      eCOB = 1,
      eREG = 2,
      eNOR = 3,
      eIAT = 4,
      eFLA = 5,
      eNOR2 = 6,
      eIMP = 7,
      Invalid = -1
    }
  }
}
