using System.Xml.Serialization;
using System.Xml.Schema;

namespace XmlV2Class.Sales_Invoice_Service_Item
{
    public partial class Sales_Invoice_Service_Item_TypeInfo
    {
        /// <summary>
        /// constructor for Sales_Invoice_Service_Item_TypeInfo class
        /// </summary>
        public Sales_Invoice_Service_Item_TypeInfo()
        {
        }
    }
}
