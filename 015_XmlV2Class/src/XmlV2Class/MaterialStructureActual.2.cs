#pragma warning disable 1591

namespace XmlV2Class.MaterialStructureActual {
using System.Xml.Serialization;

    public partial class MaterialStructureActual_TypeInfo {
        
    }
}
