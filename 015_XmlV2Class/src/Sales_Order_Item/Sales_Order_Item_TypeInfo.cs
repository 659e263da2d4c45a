/*
 * Wraps XML nodes for two enumerated simple types of a sales order item. Each class gets its
 * schema metadata by index from the shared Sales_Order_Item_TypeInfo binder and lists its allowed
 * strings as an enum.
 */
namespace XmlV2Class.Sales_Order_Item {
    using System.Xml;
    using Altova.Xml;
    using Altova.Types;
    
    #region Simple Types XmlV2Class.Sales_Order_Item.ServiceClassification
    public class ServiceClassification : TypeBase {
        // StaticInfo
        public static Altova.Xml.Meta.SimpleType StaticInfo {
            get {
                // Builds a new SimpleType from the binder's Types entry at this type's index on
                // every read; nothing is cached.
                return  new Altova.Xml.Meta.SimpleType(Sales_Order_Item.Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item.Sales_Order_Item_TypeInfo._altova_ti_altova_ServiceClassification]);
            }
        }
        /// <summary>
        /// The node is handed to TypeBase before instantiateMembers runs, which is empty because
        /// this type has no child members.
        /// </summary>
        public ServiceClassification(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
        private void instantiateMembers() {
        }
        
        public enum EnumValues {
            eTAXES, // "TAXES"
            eFEES, // "FEES"
            eOTHER, // "OTHER"
            /// <summary>
            /// Pinned to -1 so it can't collide with the listed members, which count up from 0.
            /// </summary>
            Invalid = -1,
        }
    } // ServiceClassification
    #endregion //Simple Types XmlV2Class.Sales_Order_Item.ServiceClassification
    
    #region Simple Types XmlV2Class.Sales_Order_Item.ServiceType
    public class ServiceType : TypeBase {
        // StaticInfo
        public static Altova.Xml.Meta.SimpleType StaticInfo {
            get {
                // Same lookup as ServiceClassification, but at the ServiceType index.
                return  new Altova.Xml.Meta.SimpleType(Sales_Order_Item.Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item.Sales_Order_Item_TypeInfo._altova_ti_altova_ServiceType]);
            }
        }
        public ServiceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
        private void instantiateMembers() {
        }
        
        public enum EnumValues {
            eTRANSPORT, // "TRANSPORT"
            eCUSTOMS, // "CUSTOMS"
            eSTORAGE, // "STORAGE"
            eINSURANCE, // "INSURANCE"
            eFINANCIAL, // "FINANCIAL"
            /// <summary>
            /// eOTHER here is 5, while ServiceClassification's eOTHER is 2; the two enums are
            /// separate types, so their values don't match.
            /// </summary>
            eOTHER, // "OTHER"
            Invalid = -1,
        }
    } // ServiceType
    #endregion //Simple Types XmlV2Class.Sales_Order_Item.ServiceType
}
