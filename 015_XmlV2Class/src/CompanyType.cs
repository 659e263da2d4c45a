/*
 * Wraps an element of the schema's CompanyType and exposes one attribute and two repeating child
 * elements through nested accessor objects. The constructor gives the node to TypeBase, then
 * instantiateMembers builds each accessor from this wrapper and a MemberInfo taken from the shared
 * binder's member table. The accessors cache no values: every read, write, count or removal goes
 * back to the owner's node through that MemberInfo. Element accessors return new typed wrappers
 * (PartModel, xs.anyType) around the nodes they find.
 */
using System;
using System.Collections;
using Altova.TypeInfo;
using Altova.Xml;
using Altova.Xml.Meta;
using System.Xml;

namespace XmlV2Class.Consumptions_Work_Order {
    /// <summary>
    /// Element based on complex type {}CompanyType
    /// </summary>
    public class CompanyType : Altova.Xml.TypeBase {


        #region Static Members

        /// <summary>
        /// Each read builds a new ComplexType wrapper over binder.Types indexed by this type's
        /// constant.
        /// </summary>
        public static Altova.Xml.Meta.ComplexType StaticInfo {
            get {
                return new Altova.Xml.Meta.ComplexType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_CompanyType]);
            }
        }

        #endregion
        #region Constructors

        /// <summary>
        /// instantiateMembers runs after base(init), so the three accessor fields stay null until
        /// the base constructor has finished.
        /// </summary>
        public CompanyType(XmlNode init) : base(init) {
            instantiateMembers();
        }
        #endregion

        /// <summary>
        /// Each accessor gets this object as owner and its MemberInfo from binder.Members. That
        /// same info later locates the attribute or child elements under owner.Node.
        /// </summary>
        private void instantiateMembers() {
            CompanyNumber = new MemberAttribute_CompanyNumber(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_CompanyType_altova_CompanyNumber]);
            PartModel2 = new MemberElement_PartModel2(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_CompanyType_altova_PartModel2]);
            Log2 = new MemberElement_Log2(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_CompanyType_altova_Log2]);
        }
        
        /// <summary>
        /// Turns an enumerator over raw XmlNodes into one that yields CompanyType wrappers.
        /// </summary>
        internal class Enumerator : EnumeratorBase {
            public Enumerator(IEnumerator inner) : base(inner) {}
            public override object Current {
                get { 
                    // The cast throws InvalidCastException if the inner item is not an XmlNode.
                    // Each read of Current builds a new wrapper, so two reads return distinct
                    // objects over one node.
                    return new CompanyType((XmlNode)InnerCurrent); 
                }
            }
        }

        #region Attribute MemberAttribute_CompanyNumber
        /// <summary>
        /// Gives string access to the CompanyNumber attribute of the owner's node and holds only
        /// the owner and the MemberInfo.
        /// </summary>
        public class MemberAttribute_CompanyNumber {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public string Value {
                get {
                    // FindAttribute locates the attribute through info, and CastToString converts
                    // it using the same info. The value is read live from the tree on every get.
                    return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set {
                    // Writes through SetValue on the owner's node, keyed by the same info the
                    // getter uses.
                    XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            public bool Exists() {
                // The only false case is GetAttribute returning null.
                return (owner.GetAttribute(info) != null);
            }

            public void Remove() {
                owner.RemoveAttribute(info);
            }

            /// <summary>
            /// Each call returns a new metadata wrapper around the stored MemberInfo.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info {
                get {
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }
        }
        #endregion

        #region Element MemberElement_PartModel2
        /// <summary>
        /// Collection view over the PartModel children that info matches under the owner's node.
        /// Every member delegates to the owner, so Count and indexes reflect the tree at the moment
        /// of each call.
        /// </summary>
        public class MemberElement_PartModel2 :  System.Collections.IEnumerable {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }

            #region Member Access by Index
            /// <summary>
            /// Same as At(i). The index passes through unchecked, so range handling is left to
            /// GetElementAt.
            /// </summary>
            public PartModel this[int i] {
                get {
                    return this.At(i);
                }
            }

            public PartModel At(int index) {
                return new PartModel(owner.GetElementAt(info, index));
            }
            #endregion

            public PartModel First {
                get {
                    // Builds a new PartModel around whatever GetElementFirst returns. The same
                    // wrapping applies to Last.
                    return new PartModel(owner.GetElementFirst(info));
                }
            }

            public PartModel Last {
                get {
                    return new PartModel(owner.GetElementLast(info));
                }
            }

            public PartModel Append() {
                // CreateElement adds a child for info. The caller fills in the returned PartModel,
                // which wraps that new node.
                return new PartModel(owner.CreateElement(info));
            }
            
            /// <summary>
            /// Derived from Count, so it is true exactly when one or more children match. For
            /// example, Count 2 gives true and Count 0 gives false.
            /// </summary>
            public bool Exists {get {return Count > 0;}}

            public int Count {
                get {
                    return owner.CountElement(info);
                }
            }

            public void Remove() {
                // Removes through RemoveElement(info) without an index, unlike RemoveAt.
                owner.RemoveElement(info);
            }

            public void RemoveAt(int index) {
                owner.RemoveElementAt(info, index);
            }

            #region IEnumerable Member
            public System.Collections.IEnumerator GetEnumerator() {
                // Enumerates the nodes from GetElements through PartModel.Enumerator, which yields
                // PartModel objects instead of raw nodes.
                return new PartModel.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            #endregion

            public Altova.Xml.Meta.Element Info {
                get {
                    return new Altova.Xml.Meta.Element(info);
                }
            }
        }
        #endregion

        #region Element MemberElement_Log2
        /// <summary>
        /// Same pattern as MemberElement_PartModel2, but each child found through info is wrapped
        /// as xs.anyType.
        /// </summary>
        public class MemberElement_Log2 :  System.Collections.IEnumerable {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }

            #region Member Access by Index
            /// <summary>
            /// Forwards to At. The index is not checked here.
            /// </summary>
            public XmlV2Class.Consumptions_Work_Order.xs.anyType this[int i] {
                get {
                    return this.At(i);
                }
            }

            public XmlV2Class.Consumptions_Work_Order.xs.anyType At(int index) {
                return new XmlV2Class.Consumptions_Work_Order.xs.anyType(owner.GetElementAt(info, index));
            }
            #endregion

            public XmlV2Class.Consumptions_Work_Order.xs.anyType First {
                get {
                    return new XmlV2Class.Consumptions_Work_Order.xs.anyType(owner.GetElementFirst(info));
                }
            }

            public XmlV2Class.Consumptions_Work_Order.xs.anyType Last {
                get {
                    return new XmlV2Class.Consumptions_Work_Order.xs.anyType(owner.GetElementLast(info));
                }
            }

            public XmlV2Class.Consumptions_Work_Order.xs.anyType Append() {
                // Creates a new child node for info and returns it wrapped as xs.anyType.
                return new XmlV2Class.Consumptions_Work_Order.xs.anyType(owner.CreateElement(info));
            }
            
            /// <summary>
            /// True when Count is above zero: a count of 1 gives true.
            /// </summary>
            public bool Exists {get {return Count > 0;}}

            public int Count {
                get {
                    return owner.CountElement(info);
                }
            }

            public void Remove() {
                owner.RemoveElement(info);
            }

            public void RemoveAt(int index) {
                owner.RemoveElementAt(info, index);
            }

            #region IEnumerable Member
            public System.Collections.IEnumerator GetEnumerator() {
                // Items come out as xs.anyType wrappers through that type's Enumerator.
                return new XmlV2Class.Consumptions_Work_Order.xs.anyType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            #endregion

            public Altova.Xml.Meta.Element Info {
                get {
                    return new Altova.Xml.Meta.Element(info);
                }
            }
        }
        #endregion

        /// <summary>
        /// Assigned once in instantiateMembers. Each field points its accessor at this object as
        /// owner.
        /// </summary>
        public MemberAttribute_CompanyNumber CompanyNumber;
        public MemberElement_PartModel2 PartModel2;
        public MemberElement_Log2 Log2;
    }
}
