/*
 * Gives the partial Package_TypeInfo class an empty public parameterless constructor.
 */
using System.Xml.Serialization;

namespace XmlV2Class.Package
{
    public partial class Package_TypeInfo
    {
        /// <summary>
        /// The body is empty, so construction adds no setup here.
        /// </summary>
        public Package_TypeInfo()
        { }
    }
}
