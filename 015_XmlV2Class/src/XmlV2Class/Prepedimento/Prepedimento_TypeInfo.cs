using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace XmlV2Class.Prepedimento {
    public partial class Prepedimento_TypeInfo
    {

    }
}
