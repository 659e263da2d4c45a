/*
 * Wraps one XML node as a yard reception item, with four attributes and three repeatable child
 * elements exposed as typed accessor objects tied to schema metadata. The constructor passes the
 * node to TypeBase and then builds one accessor per member. Each accessor keeps the owning item
 * and a MemberInfo taken from the shared binder table at a fixed index. Attribute accessors read
 * and write through XmlTreeOperations on owner.Node, converting to string, date-time or bool.
 * Element accessors count, index, append, remove and enumerate child nodes, wrapping each in
 * TransportDocumentContainerReference, YardLocation or User. No member value is held in the
 * accessors, so every read goes back to the node and sees changes made through any other wrapper
 * of it.
 */
namespace XmlV2Class.Purchase_Invoice_Service_Item {
    using System;
    using Altova.Xml;
    
    /// <summary>
    /// The node itself is kept by TypeBase, and every accessor below reaches it through owner.Node,
    /// so the wrapper holds nothing but that node and the seven accessor fields.
    /// </summary>
    public class YardReceptionItem : Altova.Xml.TypeBase {
        /// <summary>
        /// The seven public fields are assigned once, in instantiateMembers; they are plain fields,
        /// so code that overwrites one cuts that member off from this item's node.
        /// </summary>
        public MemberAttribute_SerialNumber SerialNumber;
        public MemberAttribute_Brand Brand;
        public MemberAttribute_Date Date;
        public MemberAttribute_IsEmpty IsEmpty;
        public MemberElement_PackingList PackingList;
        public MemberElement_YardLocation2 YardLocation2;
        public MemberElement_ReceivedBy ReceivedBy;
        
        /// <summary>
        /// Each get builds a new ComplexType over the binder's entry for this type, so two reads
        /// give two distinct wrapper objects around the same type entry.
        /// </summary>
        public static Altova.Xml.Meta.ComplexType StaticInfo {
            get {
                return (new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_YardReceptionItem]));
            }
        }
        
        /// <summary>
        /// The node must reach the base constructor before instantiateMembers runs, because the
        /// accessors capture this and later read owner.Node from it.
        /// </summary>
        public YardReceptionItem(System.Xml.XmlNode init) : 
                base(init) {
            this.instantiateMembers();
        }
        
        /// <summary>
        /// Each accessor only stores owner and info, so the order of these assignments does not
        /// matter; what matters is that each index constant selects this type's own entry in
        /// binder.Members, since a wrong index would bind the accessor to another member's name and
        /// type.
        /// </summary>
        private void instantiateMembers() {
            this.SerialNumber = new MemberAttribute_SerialNumber(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReceptionItem_altova_SerialNumber]);
            this.Brand = new MemberAttribute_Brand(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReceptionItem_altova_Brand]);
            this.Date = new MemberAttribute_Date(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReceptionItem_altova_Date]);
            this.IsEmpty = new MemberAttribute_IsEmpty(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReceptionItem_altova_IsEmpty]);
            this.PackingList = new MemberElement_PackingList(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReceptionItem_altova_PackingList]);
            this.YardLocation2 = new MemberElement_YardLocation2(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReceptionItem_altova_YardLocation2]);
            this.ReceivedBy = new MemberElement_ReceivedBy(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReceptionItem_altova_ReceivedBy]);
        }
        
        /// <summary>
        /// Writes an xsi:type attribute in the XMLSchema-instance namespace, with a qualified name
        /// of YardReceptionItem in the empty namespace, so a schema-aware reader can resolve the
        /// element to this type even when its declared type differs.
        /// </summary>
        public void SetXsiType() {
            Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("YardReceptionItem", ""));
        }
        
        /// <summary>
        /// Lets a collection of these items be enumerated: it wraps an enumerator over raw nodes
        /// and converts each node on demand.
        /// </summary>
        internal class Enumerator : EnumeratorBase {
            
            public Enumerator(System.Collections.IEnumerator inner) : 
                    base(inner) {
            }
            
            /// <summary>
            /// Each read of Current creates a new YardReceptionItem over the same node, so reading
            /// Current twice gives two wrappers sharing one node; a non-XmlNode item from the inner
            /// enumerator makes the cast throw InvalidCastException.
            /// </summary>
            public override object Current {
                get {
                    return (new YardReceptionItem(((System.Xml.XmlNode)(this.InnerCurrent))));
                }
            }
        }
        
        /// <summary>
        /// Accessor for the SerialNumber attribute; the four attribute accessors share this shape
        /// and differ only in the value type they convert to.
        /// </summary>
        public class MemberAttribute_SerialNumber {
            
            private Altova.Xml.TypeBase owner;
            
            private Altova.TypeInfo.MemberInfo info;
            
            public MemberAttribute_SerialNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// The getter locates the attribute by info and converts it with CastToString; the
            /// setter hands the value to SetValue, which uses the same info to place it on the
            /// node.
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
            /// Presence is checked through owner.GetAttribute, a different call from the
            /// FindAttribute used by Value, so test Exists before reading when the attribute may be
            /// missing.
            /// </summary>
            public bool Exists() {
                return ((owner.GetAttribute(info) != null));
            }
            
            /// <summary>
            /// Deletes the attribute from the owner node; later calls to Exists then return false.
            /// </summary>
            public void Remove() {
                owner.RemoveAttribute(info);
            }
            
            /// <summary>
            /// A new Attribute metadata wrapper is built from info on every read.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info {
                get {
                    return new Altova.Xml.Meta.Attribute(this.info);
                }
            }
        }
        
        /// <summary>
        /// Accessor for the Brand attribute, read and written as a string in the same way as
        /// SerialNumber.
        /// </summary>
        public class MemberAttribute_Brand {
            
            private Altova.Xml.TypeBase owner;
            
            private Altova.TypeInfo.MemberInfo info;
            
            public MemberAttribute_Brand(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// Conversion on read goes through CastToString with this member's info; writes go
            /// through SetValue.
            /// </summary>
            public string Value {
                get {
                    return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }
            
            public bool Exists() {
                return ((owner.GetAttribute(info) != null));
            }
            
            public void Remove() {
                owner.RemoveAttribute(info);
            }
            
            public Altova.Xml.Meta.Attribute Info {
                get {
                    return new Altova.Xml.Meta.Attribute(this.info);
                }
            }
        }
        
        /// <summary>
        /// Accessor for the Date attribute, typed as Altova.Types.DateTime rather than
        /// System.DateTime, so callers convert if they need the framework type.
        /// </summary>
        public class MemberAttribute_Date {
            
            private Altova.Xml.TypeBase owner;
            
            private Altova.TypeInfo.MemberInfo info;
            
            public MemberAttribute_Date(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// Reads convert the found attribute with CastToDateTime; writes pass the
            /// Altova.Types.DateTime value to SetValue.
            /// </summary>
            public Altova.Types.DateTime Value {
                get {
                    return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }
            
            public bool Exists() {
                return ((owner.GetAttribute(info) != null));
            }
            
            public void Remove() {
                owner.RemoveAttribute(info);
            }
            
            public Altova.Xml.Meta.Attribute Info {
                get {
                    return new Altova.Xml.Meta.Attribute(this.info);
                }
            }
        }
        
        /// <summary>
        /// Accessor for the IsEmpty attribute, exposed as a bool.
        /// </summary>
        public class MemberAttribute_IsEmpty {
            
            private Altova.Xml.TypeBase owner;
            
            private Altova.TypeInfo.MemberInfo info;
            
            public MemberAttribute_IsEmpty(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// Value only ever yields a bool, so it cannot show whether the attribute is present;
            /// use Exists for that.
            /// </summary>
            public bool Value {
                get {
                    return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }
            
            public bool Exists() {
                return ((owner.GetAttribute(info) != null));
            }
            
            public void Remove() {
                owner.RemoveAttribute(info);
            }
            
            public Altova.Xml.Meta.Attribute Info {
                get {
                    return new Altova.Xml.Meta.Attribute(this.info);
                }
            }
        }
        
        /// <summary>
        /// Collection view over the PackingList child elements of the owner node, each wrapped as a
        /// TransportDocumentContainerReference; the three element accessors in this class share
        /// this shape.
        /// </summary>
        public class MemberElement_PackingList : System.Collections.IEnumerable {
            
            private Altova.Xml.TypeBase owner;
            
            private Altova.TypeInfo.MemberInfo info;
            
            public MemberElement_PackingList(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// The indexer is a shorthand for At, so both follow the same index rules.
            /// </summary>
            public global::XmlV2Class.Purchase_Invoice_Service_Item.TransportDocumentContainerReference this[int i] {
                get {
                    return this.At(i);
                }
            }
            
            /// <summary>
            /// Index handling, including any out-of-range behaviour, is left to owner.GetElementAt;
            /// this method only wraps the node it returns.
            /// </summary>
            public XmlV2Class.Purchase_Invoice_Service_Item.TransportDocumentContainerReference At(int index) {
                return (new XmlV2Class.Purchase_Invoice_Service_Item.TransportDocumentContainerReference(this.owner.GetElementAt(info, index)));
            }
            
            /// <summary>
            /// First and Last each wrap a newly fetched node on every read, so they reflect the
            /// current children rather than a stored snapshot.
            /// </summary>
            public XmlV2Class.Purchase_Invoice_Service_Item.TransportDocumentContainerReference First {
                get {
                    return (new XmlV2Class.Purchase_Invoice_Service_Item.TransportDocumentContainerReference(this.owner.GetElementFirst(info)));
                }
            }
            
            public XmlV2Class.Purchase_Invoice_Service_Item.TransportDocumentContainerReference Last {
                get {
                    return (new XmlV2Class.Purchase_Invoice_Service_Item.TransportDocumentContainerReference(this.owner.GetElementLast(info)));
                }
            }
            
            /// <summary>
            /// CreateElement adds a new child for this member to the owner node, and the returned
            /// wrapper is the way to fill in its content.
            /// </summary>
            public XmlV2Class.Purchase_Invoice_Service_Item.TransportDocumentContainerReference Append() {
                return (new XmlV2Class.Purchase_Invoice_Service_Item.TransportDocumentContainerReference(this.owner.CreateElement(info)));
            }
            
            /// <summary>
            /// Derived from Count, so each check counts the matching children; with three
            /// PackingList children Count is 3 and Exists is true, and with none it is false.
            /// </summary>
            public bool Exists {
                get {
                    return (this.Count > 0);
                }
            }
            
            public int Count {
                get {
                    return this.owner.CountElement(info);
                }
            }
            
            /// <summary>
            /// Remove goes through owner.RemoveElement with no index, while RemoveAt targets one
            /// position through RemoveElementAt.
            /// </summary>
            public void Remove() {
                owner.RemoveElement(info);
            }
            
            public void RemoveAt(int index) {
                this.owner.RemoveElementAt(info, index);
            }
            
            /// <summary>
            /// Gets the member's child nodes from owner.Node by info and hands their enumerator to
            /// TransportDocumentContainerReference.Enumerator, which supplies the typed items to
            /// foreach.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() {
                return (new XmlV2Class.Purchase_Invoice_Service_Item.TransportDocumentContainerReference.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator()));
            }
            
            /// <summary>
            /// A new Element metadata wrapper is built from info on every read.
            /// </summary>
            public Altova.Xml.Meta.Element Info {
                get {
                    return new Altova.Xml.Meta.Element(this.info);
                }
            }
        }
        
        /// <summary>
        /// Collection view over the YardLocation2 child elements, each wrapped as a YardLocation;
        /// apart from the item type it behaves like the PackingList accessor above.
        /// </summary>
        public class MemberElement_YardLocation2 : System.Collections.IEnumerable {
            
            private Altova.Xml.TypeBase owner;
            
            private Altova.TypeInfo.MemberInfo info;
            
            public MemberElement_YardLocation2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public global::XmlV2Class.Purchase_Invoice_Service_Item.YardLocation this[int i] {
                get {
                    return this.At(i);
                }
            }
            
            /// <summary>
            /// Wraps the node returned by owner.GetElementAt at the given index in a new
            /// YardLocation.
            /// </summary>
            public XmlV2Class.Purchase_Invoice_Service_Item.YardLocation At(int index) {
                return (new XmlV2Class.Purchase_Invoice_Service_Item.YardLocation(this.owner.GetElementAt(info, index)));
            }
            
            public XmlV2Class.Purchase_Invoice_Service_Item.YardLocation First {
                get {
                    return (new XmlV2Class.Purchase_Invoice_Service_Item.YardLocation(this.owner.GetElementFirst(info)));
                }
            }
            
            public XmlV2Class.Purchase_Invoice_Service_Item.YardLocation Last {
                get {
                    return (new XmlV2Class.Purchase_Invoice_Service_Item.YardLocation(this.owner.GetElementLast(info)));
                }
            }
            
            /// <summary>
            /// Adds a new YardLocation2 child through CreateElement and returns it wrapped as a
            /// YardLocation.
            /// </summary>
            public XmlV2Class.Purchase_Invoice_Service_Item.YardLocation Append() {
                return (new XmlV2Class.Purchase_Invoice_Service_Item.YardLocation(this.owner.CreateElement(info)));
            }
            
            /// <summary>
            /// Counts the children on each call; true once at least one YardLocation2 child is
            /// present.
            /// </summary>
            public bool Exists {
                get {
                    return (this.Count > 0);
                }
            }
            
            public int Count {
                get {
                    return this.owner.CountElement(info);
                }
            }
            
            public void Remove() {
                owner.RemoveElement(info);
            }
            
            public void RemoveAt(int index) {
                this.owner.RemoveElementAt(info, index);
            }
            
            /// <summary>
            /// Enumerates the matching child nodes through YardLocation.Enumerator, so foreach
            /// yields YardLocation items.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() {
                return (new XmlV2Class.Purchase_Invoice_Service_Item.YardLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator()));
            }
            
            public Altova.Xml.Meta.Element Info {
                get {
                    return new Altova.Xml.Meta.Element(this.info);
                }
            }
        }
        
        /// <summary>
        /// Collection view over the ReceivedBy child elements, each wrapped as a User, following
        /// the same pattern as the other two element accessors.
        /// </summary>
        public class MemberElement_ReceivedBy : System.Collections.IEnumerable {
            
            private Altova.Xml.TypeBase owner;
            
            private Altova.TypeInfo.MemberInfo info;
            
            public MemberElement_ReceivedBy(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public global::XmlV2Class.Purchase_Invoice_Service_Item.User this[int i] {
                get {
                    return this.At(i);
                }
            }
            
            /// <summary>
            /// Wraps the node returned by owner.GetElementAt at the given index in a new User.
            /// </summary>
            public XmlV2Class.Purchase_Invoice_Service_Item.User At(int index) {
                return (new XmlV2Class.Purchase_Invoice_Service_Item.User(this.owner.GetElementAt(info, index)));
            }
            
            public XmlV2Class.Purchase_Invoice_Service_Item.User First {
                get {
                    return (new XmlV2Class.Purchase_Invoice_Service_Item.User(this.owner.GetElementFirst(info)));
                }
            }
            
            public XmlV2Class.Purchase_Invoice_Service_Item.User Last {
                get {
                    return (new XmlV2Class.Purchase_Invoice_Service_Item.User(this.owner.GetElementLast(info)));
                }
            }
            
            /// <summary>
            /// Creates a new ReceivedBy child on the owner node and returns it wrapped as a User
            /// for filling in.
            /// </summary>
            public XmlV2Class.Purchase_Invoice_Service_Item.User Append() {
                return (new XmlV2Class.Purchase_Invoice_Service_Item.User(this.owner.CreateElement(info)));
            }
            
            /// <summary>
            /// Counts the children on each call; true only while at least one ReceivedBy child
            /// remains, so it turns false after Remove clears them.
            /// </summary>
            public bool Exists {
                get {
                    return (this.Count > 0);
                }
            }
            
            public int Count {
                get {
                    return this.owner.CountElement(info);
                }
            }
            
            public void Remove() {
                owner.RemoveElement(info);
            }
            
            /// <summary>
            /// Removes only the child at the given position; later children then move down one
            /// index, so loops that remove by index should run from the end.
            /// </summary>
            public void RemoveAt(int index) {
                this.owner.RemoveElementAt(info, index);
            }
            
            /// <summary>
            /// Enumerates the matching child nodes through User.Enumerator, so foreach yields User
            /// items.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() {
                return (new XmlV2Class.Purchase_Invoice_Service_Item.User.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator()));
            }
            
            public Altova.Xml.Meta.Element Info {
                get {
                    return new Altova.Xml.Meta.Element(this.info);
                }
            }
        }
    }
}
