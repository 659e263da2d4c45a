/*
 * Declares part of a partial class, adding only an empty public parameterless constructor.
 */
namespace XmlV2Class.Purchase_Invoice_Material_Item
{
    public partial class Purchase_Invoice_Material_Item_TypeInfo
    {
       
        public Purchase_Invoice_Material_Item_TypeInfo()
        { }
    }
}
