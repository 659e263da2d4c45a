/*
 * Declares a partial class with an empty public parameterless constructor.
 */
using System.Xml.Serialization;

namespace XmlV2Class.ShippingNotice
{
    public partial class ShippingNotice_TypeInfo
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor on types it creates.
        /// </summary>
        public ShippingNotice_TypeInfo()
        {
        }
        
    }
}
