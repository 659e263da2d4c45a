/*
 * Declares an empty serializable partial class, whose other partial declarations may add members.
 */
namespace XmlV2Class.PartUnitMeasureConversion {
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    
    
    [System.SerializableAttribute()]
    public partial class PartUnitMeasureConversion_TypeInfo {
        public PartUnitMeasureConversion_TypeInfo() {
        }
    }
}
