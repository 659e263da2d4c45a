/*
 * Wraps an XML node as the package-use simple type, exposing its schema metadata and permitted
 * values.
 */
using System.Xml;
using System.Xml.Schema;

namespace XmlV2Class.Pre_Packing_List
{
#region Typedefs
    public class PackageUseType : Altova.Xml.TypeBase {
        #region restriction
        public static Altova.Xml.Meta.SimpleType StaticInfo {
            // Each read builds a new SimpleType around this type's entry in the binder's table.
            get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_PackageUseType]); }
        }
        #endregion // StaticInfo

        #region "enum" facet
        public enum EnumValues {
            eRESUABLE,
            eDISPOSABLE,
            /// <summary>
            /// At -1 it lies outside the 0 and 1 taken by the named values.
            /// </summary>
            Invalid = -1     // value could not be mapped onto enumeration values 
        }
        #endregion // "enum" facet 
        #region Conversion functions
        public PackageUseType (System.Xml.XmlNode init)
            : base(init) {
            // Runs after the base constructor receives the node; its body is empty.
            instantiateMembers();
        }
        #endregion // Conversion Functions
        void instantiateMembers() {
        }
    }
#endregion // Typedefs
}
