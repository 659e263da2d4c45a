/*
 * Declares one part of a partial class with an empty public parameterless constructor.
 */
using System.CodeDom;
using System.CodeDom.Compiler;

namespace XmlV2Class.Yard_Reception_Item {
    public partial class Yard_Reception_Item_TypeInfo {
        public Yard_Reception_Item_TypeInfo() {
        }
    }
}
