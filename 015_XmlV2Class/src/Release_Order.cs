namespace XmlV2Class.Release_Order
{
    public partial class Release_Order_TypeInfo {
    }
}
