/*
 * Gives this partial class an empty public parameterless constructor, which XmlSerializer requires
 * to create instances.
 */
using System.Xml.Serialization;

namespace XmlV2Class.Sales_Invoice_Material_Item
{
    public partial class Sales_Invoice_Material_Item_TypeInfo
    {
        public Sales_Invoice_Material_Item_TypeInfo()
        {

        }
    }
}
