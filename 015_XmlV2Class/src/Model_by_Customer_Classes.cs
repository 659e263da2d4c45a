/*
 * Wraps an XML node as a schema simple type whose allowed values are named in EnumValues, and
 * exposes that type's schema metadata through StaticInfo.
 */
namespace XmlV2Class.Model_by_Customer
{
    using System.Xml;
    using System.Xml.Schema;
    using System.ComponentModel.Design.Serialization;
    using Altova.Xml;
    using Altova.Types;

    public class ServiceClassification : Altova.Xml.TypeBase
    {
        public enum EnumValues {
            eTAXES,
            eFEES,
            eOTHER,
            /// <summary>
            /// Invalid is -1, outside the values of the listed members, which run from eTAXES at 0
            /// to eOTHER at 2.
            /// </summary>
            Invalid = -1
        }

        public static Altova.Xml.Meta.SimpleType StaticInfo {
            get {
                // Each get builds a new SimpleType from the binder's type table entry at this
                // type's index.
                return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_ServiceClassification]);
            }
        }
        
        #region Constructors and Destructors

        public ServiceClassification(XmlNode init) : base(init) {
            instantiateMembers();
        }  
        
        private void instantiateMembers()
        {
        }
        #endregion // Constructors and Destructors
    }
}
