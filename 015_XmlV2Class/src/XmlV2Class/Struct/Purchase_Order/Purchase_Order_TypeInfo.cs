/*
 * Gives the Purchase_Order_TypeInfo class a public parameterless constructor that does nothing.
 */
using System.Xml.Serialization;
using System.Xml.Schema;




namespace XmlV2Class.Purchase_Order
{
    public partial class Purchase_Order_TypeInfo
    {
        public Purchase_Order_TypeInfo()
        {
        }



    }
}
