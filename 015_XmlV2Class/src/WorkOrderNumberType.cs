/*
 * Wraps one XML node as the schema's WorkOrderNumberType simple type and adds no members. The
 * constructor passes the node to TypeBase, and StaticInfo returns the type's metadata from the
 * shared binder.
 */
using Altova.TypeInfo;
using Altova.Xml;
using Altova.Xml.Meta;
using System.Xml;

namespace XmlV2Class.Consumptions_Work_Order {
    /// <summary>
    /// Element based on simple type {}WorkOrderNumberType
    /// </summary>
    public class WorkOrderNumberType : Altova.Xml.TypeBase {

        #region Static Members

        /// <summary>
        /// Each read returns a new SimpleType wrapper, so callers never receive a shared metadata
        /// object.
        /// </summary>
        public static Altova.Xml.Meta.SimpleType StaticInfo {
            get {
                return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_WorkOrderNumberType]);
            }
        }

        #endregion
        #region Constructors
        public WorkOrderNumberType(XmlNode init) : base(init) {
            instantiateMembers();
        }
        #endregion

        /// <summary>
        /// Left empty because no attribute or child element accessors belong to this type.
        /// </summary>
        private void instantiateMembers() {
        }
}
}
