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
	public class ServiceType : Altova.Xml.TypeBase
	{
        public enum EnumValues {
            eTRANSPORT,
            eCUSTOMS,
            eSTORAGE,
            eINSURANCE,
            eFINANCIAL,
            eOTHER,
            /// <summary>
            /// Invalid is -1, below the listed values, which run from eTRANSPORT at 0 to eOTHER at
            /// 5.
            /// </summary>
            Invalid = -1
        }
		
        public static Altova.Xml.Meta.SimpleType StaticInfo {
            get {
                // Each get builds a new SimpleType object rather than returning a stored one.
                return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_ServiceType]);
            }
        }
        
        #region Constructors and Destructors

        public ServiceType(XmlNode init) : base(init) {
            // instantiateMembers has an empty body, so construction adds nothing beyond what the
            // base constructor does with init.
            instantiateMembers();
        }  
        
        private void instantiateMembers()
        {
        }
        #endregion // Constructors and Destructors
	}
}
