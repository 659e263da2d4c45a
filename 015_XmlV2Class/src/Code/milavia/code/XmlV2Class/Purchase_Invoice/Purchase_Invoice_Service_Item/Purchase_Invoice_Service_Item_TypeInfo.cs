/*
 * Declares a partial class whose only member shown is an empty constructor.
 */
namespace XmlV2Class.Purchase_Invoice_Service_Item
{
    public partial class Purchase_Invoice_Service_Item_TypeInfo
    {
        /// <summary>
        /// Construction sets no state here.
        /// </summary>
        public Purchase_Invoice_Service_Item_TypeInfo()
        {
        }
    }
}
