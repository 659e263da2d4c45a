/*
 * Wraps one XML node as the schema's CompanyNumberType simple type and adds no members. The
 * constructor passes the node to TypeBase, and StaticInfo reads the type's metadata from the
 * shared binder.
 */
using Altova.TypeInfo;
using Altova.Xml;
using Altova.Xml.Meta;
using System.Xml;

namespace XmlV2Class.Consumptions_Work_Order {
    /// <summary>
    /// Element based on simple type {}CompanyNumberType
    /// </summary>
    public class CompanyNumberType : Altova.Xml.TypeBase {

        #region Static Members

        /// <summary>
        /// Each read indexes binder.Types with this type's constant and returns a new SimpleType
        /// wrapper.
        /// </summary>
        public static Altova.Xml.Meta.SimpleType StaticInfo {
            get {
                return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_CompanyNumberType]);
            }
        }

        #endregion
        #region Constructors
        public CompanyNumberType(XmlNode init) : base(init) {
            instantiateMembers();
        }
        #endregion

        /// <summary>
        /// Empty because there are no attribute or element members to bind for this type.
        /// </summary>
        private void instantiateMembers() {
        }
}
}
