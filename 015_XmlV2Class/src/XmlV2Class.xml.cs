namespace XmlV2Class.Purchase_Order_Item
{
    public partial class Purchase_Order_Item_TypeInfo
    {
    }
    
}
