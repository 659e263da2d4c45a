/*
 * Declares a partial class whose only shown member is an empty constructor.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
namespace XmlV2Class.Quotation
{
    public partial class Quotation_TypeInfo
    {
        /// <summary>
        /// Creating an instance sets no state and performs no work.
        /// </summary>
        public Quotation_TypeInfo()
        {
        }
    }
}
