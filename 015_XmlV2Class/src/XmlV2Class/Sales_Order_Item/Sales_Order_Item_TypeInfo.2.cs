/*
 * Gives the partial class an explicit public parameterless constructor that performs no work.
 */
namespace XmlV2Class.Sales_Order_Item {
    public partial class Sales_Order_Item_TypeInfo {
        public Sales_Order_Item_TypeInfo() {

        }
    }
}
