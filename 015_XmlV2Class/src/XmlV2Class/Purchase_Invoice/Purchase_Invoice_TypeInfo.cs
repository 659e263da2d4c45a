/*
 * Declares a partial class whose public parameterless constructor sets no state.
 */
namespace XmlV2Class.Purchase_Invoice
{
    public partial class Purchase_Invoice_TypeInfo
    {
        public Purchase_Invoice_TypeInfo()
        {
        }
    }
}
