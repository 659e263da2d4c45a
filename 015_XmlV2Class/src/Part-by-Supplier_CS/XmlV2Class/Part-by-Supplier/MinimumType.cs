using System.Xml;
using Altova.Types;
using SchemaModel = Altova.Xml.Meta;

using SchemaInfo = Altova.TypeInfo;

namespace XmlV2Class.Part_by_Supplier
{
  /// <summary>
  /// Supported enumeration values for the enumeration MinimumType
  /// </summary>
  /// <remarks>
  /// The StaticInfo instance holds the schema model that describes the simple type.
  /// </remarks>
    
  /// <summary>
  /// C# class for XML Schema simple type MinimumType
  /// </summary> 
  /// <remarks>
  /// More about schema: &lt;xs:simpleType name="MinimumType">
  /// </remarks>
  public class MinimumType : Altova.Xml.TypeBase
  {
    public enum EnumValues {
      eUM, // 0
      eCOST, // 1
      Invalid = -1,
    };



    #region StaticInfo - internal use only
    /// <summary>
    /// Information about this type (Altova internal).
    /// </summary>
    static public SchemaModel.SimpleType StaticInfo
    {
      get 
      {
		return new SchemaModel.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_MinimumType]);
      }
    }
    #endregion


    #region Constructors and helpers
    /// <summary>
    /// Constructor of this class.
    /// </summary>
    public MinimumType(System.Xml.XmlNode init) : base(init)
    {
      instantiateMembers();
    }
    
    private void instantiateMembers()
    {
    }
    #endregion // Constructors and helpers
  }
}
