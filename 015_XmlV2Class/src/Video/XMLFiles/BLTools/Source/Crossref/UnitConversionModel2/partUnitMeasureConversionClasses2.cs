/*
 * Provides typed read and write access to one XML element's three attributes and two repeated
 * child elements, working on a live System.Xml node. The constructor stores the node through the
 * base class and then builds one small accessor object per member. Each accessor keeps only the
 * owner and a member descriptor from PartUnitMeasureConversion_TypeInfo.binder, and reaches the
 * XML through owner.Node on every call, so nothing is cached and edits made elsewhere in the same
 * tree are visible at once. Child elements are returned as Location and Log wrappers, and a nested
 * Enumerator turns raw nodes back into CompanyType2 objects.
 */
namespace XmlV2Class.PartUnitMeasureConversion {
    using System;
    
    /// <summary>
    /// The five public member fields are filled once by instantiateMembers during construction and
    /// are not reassigned by any code here.
    /// </summary>
    public class CompanyType2 : Altova.Xml.TypeBase {
        
        public CompanyType2.MemberAttribute_ParentCompanyNumber ParentCompanyNumber;
        
        public CompanyType2.MemberAttribute_CompanyNumber CompanyNumber;
        
        /// <summary>
        /// Unlike the other two attributes, this one also exposes an enumeration view backed by the
        /// schema facets of its data type.
        /// </summary>
        public CompanyType2.MemberAttribute_CompanyType7 CompanyType7;
        
        /// <summary>
        /// Location2 and Log2 stand for child elements that can repeat, so their accessors offer
        /// indexed, first and last access, appending, counting, removal and enumeration.
        /// </summary>
        public CompanyType2.MemberElement_Location2 Location2;
        
        public CompanyType2.MemberElement_Log2 Log2;
        
        /// <summary>
        /// A new ComplexType is built on every read from the binder's type table. The `new`
        /// modifier hides the base class's static member of the same name, so the result depends on
        /// the static type used to access it.
        /// </summary>
        public static new Altova.Xml.Meta.ComplexType StaticInfo {
            get {
                return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_CompanyType2]);
            }
        }
        
        /// <summary>
        /// The base constructor runs first and sets the node, so it is in place before the
        /// accessors are created and later read through owner.Node.
        /// </summary>
        public CompanyType2(System.Xml.XmlNode init) : 
                base(init) {
            instantiateMembers();
        }
        
        /// <summary>
        /// Each accessor gets this object as owner plus the binder entry for its own member;
        /// passing the wrong index would quietly point an accessor at another member's XML name.
        /// </summary>
        private void instantiateMembers() {
            this.ParentCompanyNumber = new CompanyType2.MemberAttribute_ParentCompanyNumber(this, PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
            this.CompanyNumber = new CompanyType2.MemberAttribute_CompanyNumber(this, PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
            this.CompanyType7 = new CompanyType2.MemberAttribute_CompanyType7(this, PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyType7]);
            this.Location2 = new CompanyType2.MemberElement_Location2(this, PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
            this.Log2 = new CompanyType2.MemberElement_Log2(this, PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
        }
        
        /// <summary>
        /// Adapts an enumerator over raw XML nodes so that callers get CompanyType2 wrappers
        /// instead.
        /// </summary>
        internal class Enumerator : EnumeratorBase {
            
            public Enumerator(System.Collections.IEnumerator inner) : 
                    base(inner) {
            }
            
            /// <summary>
            /// A new wrapper is created each time Current is read, so two reads of the same
            /// position give equal content but different objects; a non-node item would fail the
            /// cast.
            /// </summary>
            public override object Current {
                get {
                    return new CompanyType2(((System.Xml.XmlNode)(this.InnerCurrent)));
                }
            }
        }
        
        /// <summary>
        /// Reads and writes one attribute of the owner's node as a string; the other attribute
        /// accessors follow the same pattern.
        /// </summary>
        public class MemberAttribute_ParentCompanyNumber {
            
            private Altova.Xml.TypeBase owner;
            
            private Altova.TypeInfo.MemberInfo info;
            
            public MemberAttribute_ParentCompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// The getter looks the attribute up again on every read and converts it using the
            /// member descriptor; the setter writes the value through the same descriptor onto the
            /// owner's node.
            /// </summary>
            public string Value {
                get {
                    return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }
            
            /// <summary>
            /// True only when the owner returns a non-null attribute for this descriptor, so
            /// presence can be checked without reading the value.
            /// </summary>
            public bool Exists() {
                return !(this.owner.GetAttribute(this.info) == null);
            }
            
            /// <summary>
            /// Removal goes through the owner, so later Exists calls on this accessor report false.
            /// </summary>
            public void Remove() {
                this.owner.RemoveAttribute(this.info);
            }
            
            /// <summary>
            /// Metadata view of the attribute, wrapped again on every read.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info {
                get {
                    return new Altova.Xml.Meta.Attribute(this.info);
                }
            }
        }
        
        public class MemberAttribute_CompanyNumber {
            
            private Altova.Xml.TypeBase owner;
            
            private Altova.TypeInfo.MemberInfo info;
            
            public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public string Value {
                get {
                    return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }
            
            public bool Exists() {
                return !(this.owner.GetAttribute(this.info) == null);
            }
            
            public void Remove() {
                this.owner.RemoveAttribute(this.info);
            }
            
            public Altova.Xml.Meta.Attribute Info {
                get {
                    return new Altova.Xml.Meta.Attribute(this.info);
                }
            }
        }
        
        /// <summary>
        /// Besides plain string access, this attribute maps to TypeEntity.EnumValues through the
        /// eight facets of its data type.
        /// </summary>
        public class MemberAttribute_CompanyType7 {
            
            private Altova.Xml.TypeBase owner;
            
            private Altova.TypeInfo.MemberInfo info;
            
            public MemberAttribute_CompanyType7(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public string Value {
                get {
                    return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }
            
            public bool Exists() {
                return !(this.owner.GetAttribute(this.info) == null);
            }
            
            public void Remove() {
                this.owner.RemoveAttribute(this.info);
            }
            
            public Altova.Xml.Meta.Attribute Info {
                get {
                    return new Altova.Xml.Meta.Attribute(this.info);
                }
            }
            
            /// <summary>
            /// The current string is matched against facets 0 to 8 of the data type, and the index
            /// found is cast to the enum, so enum values line up with facet positions.
            /// </summary>
            public TypeEntity.EnumValues EnumerationValue {
                get {
                    return ((TypeEntity.EnumValues)(Altova.Xml.TypeBase.GetEnumerationIndex(this.info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info), 0, 8)));
                }
                // Only indices 0 to 7 are accepted; for example, a value of 3 writes the string of
                // facet 3 into the attribute.
                set {
                    if ((((int)(value)) >= 0) 
                                && (((int)(value)) < 8)) {
                        Altova.Xml.XmlTreeOperations.SetValue(this.owner.Node, this.info, this.info.DataType.facets[((int)(value))].stringValue);
                    }
                    else {
                        // A value of 8 or -1 lands here, and the node is left unchanged.
                        throw new System.IndexOutOfRangeException();
                    }
                }
            }
        }
        
        /// <summary>
        /// Gives collection-style access to the repeated Location child elements, always through
        /// the owner's live node.
        /// </summary>
        public class MemberElement_Location2 : System.Collections.IEnumerable {
            
            private Altova.Xml.TypeBase owner;
            
            private Altova.TypeInfo.MemberInfo info;
            
            public MemberElement_Location2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// The indexer and At share one path, so both give the same result for the same index.
            /// </summary>
            public Location this[int i] {
                get {
                    return At(i);
                }
            }
            
            /// <summary>
            /// Wraps whatever node the owner returns for this position; range handling is left to
            /// GetElementAt.
            /// </summary>
            public Location At(int index) {
                return new Location(this.owner.GetElementAt(this.info, index));
            }
            
            /// <summary>
            /// First and Last each ask the owner again on every read and return a fresh Location
            /// wrapper.
            /// </summary>
            public Location First {
                get {
                    return new Location(this.owner.GetElementFirst(this.info));
                }
            }
            
            public Location Last {
                get {
                    return new Location(this.owner.GetElementLast(this.info));
                }
            }
            
            /// <summary>
            /// Creates a new child element under the owner and returns its wrapper so the caller
            /// can fill it in.
            /// </summary>
            public Location Append() {
                return new Location(this.owner.CreateElement(this.info));
            }
            
            /// <summary>
            /// Defined as Count greater than zero, so each check counts the matching elements
            /// again.
            /// </summary>
            public bool Exists {
                get {
                    return (this.Count > 0);
                }
            }
            
            public int Count {
                get {
                    return this.owner.CountElement(this.info);
                }
            }
            
            /// <summary>
            /// Remove goes through RemoveElement on the whole member, while RemoveAt targets one
            /// index; after RemoveAt, later elements shift down.
            /// </summary>
            public void Remove() {
                this.owner.RemoveElement(this.info);
            }
            
            public void RemoveAt(int index) {
                this.owner.RemoveElementAt(this.info, index);
            }
            
            /// <summary>
            /// Makes foreach work by wrapping the owner's matching child nodes in
            /// Location.Enumerator.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() {
                return new Location.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator());
            }
            
            public Altova.Xml.Meta.Element Info {
                get {
                    return new Altova.Xml.Meta.Element(this.info);
                }
            }
        }
        
        /// <summary>
        /// Same shape as the Location2 accessor, but it wraps the repeated Log child elements in
        /// Log objects.
        /// </summary>
        public class MemberElement_Log2 : System.Collections.IEnumerable {
            
            private Altova.Xml.TypeBase owner;
            
            private Altova.TypeInfo.MemberInfo info;
            
            public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public Log this[int i] {
                get {
                    return At(i);
                }
            }
            
            /// <summary>
            /// Positions are resolved by the owner against the current tree, so an index taken
            /// before an Append or RemoveAt may then point to another element.
            /// </summary>
            public Log At(int index) {
                return new Log(this.owner.GetElementAt(this.info, index));
            }
            
            public Log First {
                get {
                    return new Log(this.owner.GetElementFirst(this.info));
                }
            }
            
            public Log Last {
                get {
                    return new Log(this.owner.GetElementLast(this.info));
                }
            }
            
            /// <summary>
            /// Appending creates the element at once in the owner's node and returns it wrapped as
            /// a Log.
            /// </summary>
            public Log Append() {
                return new Log(this.owner.CreateElement(this.info));
            }
            
            public bool Exists {
                get {
                    return (this.Count > 0);
                }
            }
            
            public int Count {
                get {
                    return this.owner.CountElement(this.info);
                }
            }
            
            public void Remove() {
                this.owner.RemoveElement(this.info);
            }
            
            public void RemoveAt(int index) {
                this.owner.RemoveElementAt(this.info, index);
            }
            
            /// <summary>
            /// The sequence comes from XmlTreeOperations.GetElements at call time; every item is
            /// wrapped by Log.Enumerator.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() {
                return new Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator());
            }
            
            public Altova.Xml.Meta.Element Info {
                get {
                    return new Altova.Xml.Meta.Element(this.info);
                }
            }
        }
    }
}
