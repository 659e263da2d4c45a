/*
 * Simple schema type over an XML node with no child members; it exposes StaticInfo from the
 * binder's type table and EnumValues indexes for this type's thirteen values.
 */
using Altova.Xml;
using Altova.Types;


namespace XmlV2Class.WMS_Reception
{
  public class TransportType : Altova.Xml.TypeBase
  {
    public new static Altova.Xml.Meta.SimpleType StaticInfo {
      get {
        return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_TransportType]);
      }
    }

    public TransportType(System.Xml.XmlNode init) : base(init)
    {
      instantiateMembers();
    }

    private void instantiateMembers()
    {
    }

    /// <summary>
    /// Valid indexes run 0 to 12; Invalid sits at -1, outside that range.
    /// </summary>
    public enum EnumValues
    {
      eAIR = 0,
      eSEA = 1,
      eTRUCK = 2,
      eRAILROADER = 3,
      eRAILROADER_DBLR = 4,
      eOTHERS = 5,
      eMAIL = 6,
      eMULTIMODAL = 7,
      eWAGON_RAILROADER = 8,
      ePIPE = 9,
      eCABLES = 10,
      ePIPELINES = 11,
      eUNDECLARED = 12,
      Invalid = -1
    }
  }
}
