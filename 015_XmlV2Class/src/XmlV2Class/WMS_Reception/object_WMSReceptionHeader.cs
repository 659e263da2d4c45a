/*
 * Gives this partial class a public parameterless constructor, which XmlSerializer requires.
 */
using System.Xml.Serialization;


using XmlV2Class.WMS_Reception;

namespace XmlV2Class.WMS_Reception
{
    public partial class WMS_Reception_TypeInfo
    {
        /// <summary>
        /// The empty body adds no setup of its own.
        /// </summary>
        public WMS_Reception_TypeInfo() { }

    }

}
