/*
 * Gives this partial class a public parameterless constructor whose body is empty.
 */
namespace XmlV2Class.Part_by_Supplier
{
   public partial class Part_by_Supplier_TypeInfo
   {
      public Part_by_Supplier_TypeInfo ()
      {
      }
   }
}
