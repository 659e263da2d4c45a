/*
 * Declares one half of a partial class, adding only an empty public parameterless constructor.
 */
using System.Xml.Serialization;
using XmlV2Class;

namespace XmlV2Class.Container_Type
{
    public partial class Container_Type_TypeInfo
    {
        public Container_Type_TypeInfo()
        {
        }
    }
}
