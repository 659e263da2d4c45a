/*
 * Gives string read and write access to an XmlNode of the FaxType schema type through Value.
 * Metadata for StaticInfo and for Value comes from the shared binder tables by fixed index. The
 * nested Enumerator wraps each XmlNode item of an inner IEnumerator in a new FaxType.
 */
namespace XmlV2Class.Purchase_Invoice_Material_Item
{
    using System.Collections;
    using System.Xml;
    using Altova.Types;
    using Altova.Xml;

    public class FaxType : Altova.Xml.TypeBase
    {
        #region Static informational methods
        /// <summary>
        /// A fresh ComplexType is built around the binder's Types entry on every access.
        /// </summary>
        public new static Altova.Xml.Meta.ComplexType StaticInfo 
        {
            get { 
                return new Altova.Xml.Meta.ComplexType(@Purchase_Invoice_Material_Item_TypeInfo.binder.Types[@Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_FaxType]);
            }
        }
        #endregion // Static informational methods

        #region Constructors
        public FaxType(XmlNode init) : base(init)
        {
            // Called only after the base constructor has taken the node; the method has nothing to
            // do here.
            instantiateMembers();
        }
        #endregion // Constructors

        private void instantiateMembers()
        {
        }

        public string Value
        {	
            get
            {
                // The same member index serves the getter and the setter, and it is resolved again
                // on each call.
                Altova.TypeInfo.MemberInfo memberInfo = @Purchase_Invoice_Material_Item_TypeInfo.binder.Members[@Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
                return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
            }
            set
            {
                Altova.TypeInfo.MemberInfo memberInfo = @Purchase_Invoice_Material_Item_TypeInfo.binder.Members[@Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
                Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
            }	
        }

        #region Helper class for collection accessors
        internal class Enumerator : Altova.Xml.EnumeratorBase
        {
            public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
            /// <summary>
            /// Each read of Current returns a new FaxType; an item that isn't an XmlNode fails this
            /// cast with InvalidCastException.
            /// </summary>
            public override object Current { get { return new @FaxType((System.Xml.XmlNode)InnerCurrent);}}
        }
        #endregion
    } // FaxType
} // Purchase_Invoice_Material_Item
