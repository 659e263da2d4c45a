using System.Xml;
using Altova.Types;
using SchemaModel = Altova.Xml.Meta;

using SchemaInfo = Altova.TypeInfo;

namespace XmlV2Class.Part_by_Supplier
{
  /// <summary>
  /// Supported enumeration values for the enumeration MethodOfValuation
  /// </summary>

  /// <remarks>
  /// The StaticInfo instance holds the schema model that describes the simple type.
  /// </remarks>
    
  /// <summary>
  /// C# class for XML Schema simple type MethodOfValuation
  /// </summary> 
  /// <remarks>
  /// More about schema: &lt;xs:simpleType name="MethodOfValuation">
  /// </remarks>
  public class MethodOfValuation : Altova.Xml.TypeBase
  {
    public enum EnumValues {
      eTRANSACTION_VALUE_SIMILAR_GOODS, // 0
      eMERCHANTABILITY, // 1
      eTRANSACTION_VALUE_OF_GOODS, // 2
      eTRANSACTION_VALUE_OF_IDENTICAL_GOODS, // 3
      eVALUE_OF_SALES_PRICE, // 4
      eREBUILT_VALUE, // 5
      eTRANSACTION_VALUE_OF_LAST_RESORT, // 6
      eLAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL, // 7
      eLAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE, // 8
      eLAST_RESORT_UNIT_PRICE_VALUE_SALE, // 9
      eREBUILT_VALUE_LAST_RESORT, // 10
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
		return new SchemaModel.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_MethodOfValuation]);
      }
    }
    #endregion


    #region Constructors and helpers
    /// <summary>
    /// Constructor of this class.
    /// </summary>
    public MethodOfValuation(System.Xml.XmlNode init) : base(init)
    {
      instantiateMembers();
    }
    
    private void instantiateMembers()
    {
    }
    #endregion // Constructors and helpers
  }
}
