/*
 * Declares part of a partial class and gives it an explicit, empty, public parameterless
 * constructor.
 */
using System.Xml.Serialization;

namespace XmlV2Class.Yard_Reception
{
    public partial class Yard_Reception_TypeInfo
    {
        public Yard_Reception_TypeInfo()
        { }
    }
}
