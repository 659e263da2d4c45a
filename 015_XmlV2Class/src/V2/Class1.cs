/*
 * Defines five classes that wrap XML nodes, each deriving from TypeBase and differing only in
 * which schema type entry it reports. Each class has a static StaticInfo property that looks up
 * its own entry in MaterialStructureActual_TypeInfo.binder.Types by a per-class index and wraps it
 * in a new Altova.Xml.Meta.SimpleType. Each constructor passes the node to TypeBase first and then
 * calls instantiateMembers, which is empty in every class here.
 */
using XmlV2Class.MaterialStructureActual;

namespace XmlV2Class
{
    using Altova.Xml;

    namespace MaterialStructureActual
    {
        public class RequiredQuantityType : TypeBase
        {
            public static Altova.Xml.Meta.SimpleType StaticInfo
            {
                get
                {
                    // A new SimpleType is built on every read, so two reads give separate objects
                    // over the same Types entry; the index constant must name this class, or the
                    // wrong type metadata comes back.
                    return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_RequiredQuantityType]);
                }
            }

            public RequiredQuantityType(System.Xml.XmlNode init)
                : base(init)
            {
                // The base constructor has already run here, so instantiateMembers sees the node
                // after it was handed to TypeBase.
                instantiateMembers();
            }

            /// <summary>
            /// This class has no child members to set up, so wrapping a node adds nothing beyond
            /// the base constructor.
            /// </summary>
            private void instantiateMembers()
            {
            }

        }
        
        public class ScrapType : TypeBase
        {
            public static Altova.Xml.Meta.SimpleType StaticInfo
            {
                get
                {
                    // This is the same lookup as RequiredQuantityType, keyed by the ScrapType
                    // index.
                    return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ScrapType]);
                }
            }

            public ScrapType(System.Xml.XmlNode init)
                : base(init)
            {
                instantiateMembers();
            }

            private void instantiateMembers()
            {
            }

        }
        
        public class REVType : TypeBase
        {
            public static Altova.Xml.Meta.SimpleType StaticInfo
            {
                get
                {
                    // This lookup is keyed by the REVType index.
                    return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_REVType]);
                }
            }

            public REVType(System.Xml.XmlNode init)
                : base(init)
            {
                instantiateMembers();
            }

            private void instantiateMembers()
            {
            }

        }
        
        public class IdentifierType2 : TypeBase
        {
            public static Altova.Xml.Meta.SimpleType StaticInfo
            {
                get
                {
                    // This lookup is keyed by the IdentifierType2 index.
                    return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_IdentifierType2]);
                }
            }

            public IdentifierType2(System.Xml.XmlNode init)
                : base(init)
            {
                instantiateMembers();
            }

            private void instantiateMembers()
            {
            }

        }
        
        public class FlexField1Type : TypeBase
        {
            public static Altova.Xml.Meta.SimpleType StaticInfo
            {
                get
                {
                    // This lookup is keyed by the FlexField1Type index.
                    return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_FlexField1Type]);
                }
            }

            public FlexField1Type(System.Xml.XmlNode init)
                : base(init)
            {
                instantiateMembers();
            }

            private void instantiateMembers()
            {
            }

        }
    }
}
