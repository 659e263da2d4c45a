using System.Xml;
using Altova.Types;
using SchemaModel = Altova.Xml.Meta;

using SchemaInfo = Altova.TypeInfo;

namespace XmlV2Class.Part_by_Supplier
{
  /// <summary>
  /// Supported enumeration values for the enumeration OrderType
  /// </summary>
  /// <remarks>
  /// The StaticInfo instance holds the schema model that describes the simple type.
  /// </remarks>
    
  /// <summary>
  /// C# class for XML Schema simple type OrderType
  /// </summary> 
  /// <remarks>
  /// More about schema: &lt;xs:simpleType name="OrderType">
  /// </remarks>
  public class OrderType : Altova.Xml.TypeBase
  {
    public enum EnumValues {
      eOpen, // 0
      eClosed, // 1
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
		return new SchemaModel.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_OrderType]);
      }
    }
    #endregion


    #region Constructors and helpers
    /// <summary>
    /// Constructor of this class.
    /// </summary>
    public OrderType(System.Xml.XmlNode init) : base(init)
    {
      instantiateMembers();
    }
    
    private void instantiateMembers()
    {
    }
    #endregion // Constructors and helpers
  }
}
