/*
 * Wraps one XML node of the WMSReceptionHeader schema type and gives typed access to its six
 * attributes and four repeatable child elements through small accessor objects. The constructor
 * takes an existing XmlNode and creates one accessor per member. Each accessor holds the owning
 * wrapper and a MemberInfo looked up by fixed index in the shared Purchase_Invoice_TypeInfo
 * binder. Attribute accessors locate the attribute on owner.Node and cast it to string or
 * Altova.Types.DateTime, and they write through XmlTreeOperations.SetValue. Element accessors pass
 * counting, lookup, creation and removal to the owner and wrap each resulting node in its element
 * type, so every read and write acts on the live XML tree.
 */
using System;

using Altova.Types;


using Altova.Xml;
using Meta = Altova.Xml.Meta;

namespace XmlV2Class.Purchase_Invoice
{
// WMSReceptionHeader
    public class WMSReceptionHeader : Altova.Xml.TypeBase
    {
        /// <summary>
        /// Each public field is assigned once, in instantiateMembers during construction. The
        /// accessor objects hold no member value themselves and go to the wrapped node on each
        /// call.
        /// </summary>
        public WMSReceptionHeader.MemberAttribute_WMSReceptionNumber WMSReceptionNumber;
        public WMSReceptionHeader.MemberAttribute_Date Date;
        public WMSReceptionHeader.MemberAttribute_CustomsBroker CustomsBroker;
        public WMSReceptionHeader.MemberAttribute_ImportExportNumber ImportExportNumber;
        public WMSReceptionHeader.MemberAttribute_PaymentDate PaymentDate;
        public WMSReceptionHeader.MemberAttribute_Comments Comments;
        /// <summary>
        /// The four element members behave as collections: a header can hold any number of Company,
        /// ReceptionLocation, Items or File children, reached by index, First/Last or enumeration.
        /// </summary>
        public WMSReceptionHeader.MemberElement_Company Company;
        public WMSReceptionHeader.MemberElement_ReceptionLocation ReceptionLocation;
        public WMSReceptionHeader.MemberElement_Items Items;
        public WMSReceptionHeader.MemberElement_File File;

        /// <summary>
        /// A new ComplexType descriptor is built on every get from this type's entry in the
        /// binder's type table, so two reads return separate objects describing the same type.
        /// </summary>
        public static Altova.Xml.Meta.ComplexType StaticInfo
        {
            get
            {
                return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_WMSReceptionHeader]);
            }
        }

        /// <summary>
        /// The node goes to the TypeBase constructor, whose Node property every accessor reads
        /// later. instantiateMembers runs after the base constructor, so each accessor is bound to
        /// a wrapper that already holds its node.
        /// </summary>
        public WMSReceptionHeader(System.Xml.XmlNode init) : base(init)
        {
            instantiateMembers();
        }

        /// <summary>
        /// Each accessor is paired with the MemberInfo at a fixed index in the binder's member
        /// table. That info is the only thing telling the shared XmlTreeOperations helpers which
        /// attribute or element name to touch, so a wrong index would send reads and writes to a
        /// different member.
        /// </summary>
        private void instantiateMembers()
        {
            WMSReceptionNumber = new WMSReceptionHeader.MemberAttribute_WMSReceptionNumber(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_WMSReceptionNumber]);
            Date = new WMSReceptionHeader.MemberAttribute_Date(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_Date]);
            CustomsBroker = new WMSReceptionHeader.MemberAttribute_CustomsBroker(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_CustomsBroker]);
            ImportExportNumber = new WMSReceptionHeader.MemberAttribute_ImportExportNumber(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_ImportExportNumber]);
            PaymentDate = new WMSReceptionHeader.MemberAttribute_PaymentDate(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_PaymentDate]);
            Comments = new WMSReceptionHeader.MemberAttribute_Comments(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_Comments]);
            Company = new WMSReceptionHeader.MemberElement_Company(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_Company]);
            ReceptionLocation = new WMSReceptionHeader.MemberElement_ReceptionLocation(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_ReceptionLocation]);
            Items = new WMSReceptionHeader.MemberElement_Items(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_Items]);
            File = new WMSReceptionHeader.MemberElement_File(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_File]);
        }

        /// <summary>
        /// Writes xsi:type in the XML Schema instance namespace with the name WMSReceptionHeader in
        /// the empty namespace. A schema-aware reader can then identify this node's type even where
        /// the surrounding schema declares a different or base type.
        /// </summary>
        public void SetXsiType()
        {
            XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("WMSReceptionHeader", ""));
        }

        /// <summary>
        /// Turns a raw enumerator of XML nodes into WMSReceptionHeader wrappers, for any collection
        /// accessor that enumerates nodes of this type.
        /// </summary>
        internal class Enumerator : EnumeratorBase
        {
            public Enumerator(System.Collections.IEnumerator inner) : base(inner)
            {
            }

            public override object Current
            {
                get
                {
                    // A fresh wrapper is built on each read of Current, so two reads at the same
                    // position give distinct objects over one node. The cast throws
                    // InvalidCastException if the inner enumerator yields anything other than an
                    // XmlNode.
                    return new WMSReceptionHeader ((System.Xml.XmlNode) InnerCurrent);
                }
            }
        }


    // WMSReceptionNumber attribute
        public class MemberAttribute_WMSReceptionNumber
        {
            /// <summary>
            /// The owning wrapper; its Node is read again on every call rather than stored here.
            /// </summary>
            private Altova.Xml.TypeBase owner;
            /// <summary>
            /// Describes the WMSReceptionNumber attribute and is passed unchanged to each
            /// XmlTreeOperations and owner call.
            /// </summary>
            private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_WMSReceptionNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            public string Value
            {
                get
                {
                    // FindAttribute looks up the attribute on the owner's node, and CastToString
                    // converts the result using info. What an absent attribute yields is decided
                    // by those helpers, so call Exists first when absence must be told apart from
                    // a value.
                    return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    // SetValue stores the string in the attribute that info describes, on the
                    // owner's current node.
                    XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            public bool Exists()
            {
                // A pure presence test: an attribute present with an empty value still returns
                // true.
                return owner.GetAttribute(info) != null;
            }

            public void Remove()
            {
                // Deletes the attribute from the owner's node, after which Exists returns false.
                owner.RemoveAttribute(info);
            }

            public Meta.Attribute Info
            {
                get
                {
                    // Builds a new Meta.Attribute over the same info on each get, for callers that
                    // need the member's schema description rather than its value.
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }
        }


    // Date attribute
        public class MemberAttribute_Date
        {
            /// <summary>
            /// The header wrapper whose node holds the Date attribute.
            /// </summary>
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_Date(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            /// <summary>
            /// Uses Altova.Types.DateTime, not System.DateTime, so callers working with framework
            /// dates must convert explicitly.
            /// </summary>
            public Altova.Types.DateTime Value
            {
                get
                {
                    // Same lookup as the string attributes, but CastToDateTime parses the
                    // attribute text into a date value as info directs.
                    return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    // SetValue picks the text form written for the date from info; this setter
                    // does no formatting of its own.
                    XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            public bool Exists()
            {
                // True whenever the attribute is present, whatever its text.
                return owner.GetAttribute(info) != null;
            }

            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            public Meta.Attribute Info
            {
                get
                {
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }
        }


    // CustomsBroker attribute
        public class MemberAttribute_CustomsBroker
        {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_CustomsBroker(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            /// <summary>
            /// A plain string attribute; the getter and setter pair works the same as
            /// WMSReceptionNumber's, differing only in the info passed in.
            /// </summary>
            public string Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    // Overwrites any existing CustomsBroker text on the owner's node.
                    XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            public bool Exists()
            {
                return owner.GetAttribute(info) != null;
            }

            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            public Meta.Attribute Info
            {
                get
                {
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }
        }


    // ImportExportNumber attribute
        public class MemberAttribute_ImportExportNumber
        {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_ImportExportNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            /// <summary>
            /// Held as a string, so leading zeros or separators in the number stay exactly as
            /// written.
            /// </summary>
            public string Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            public bool Exists()
            {
                // Exists and Remove both go through the owner's attribute helpers with this
                // member's info.
                return owner.GetAttribute(info) != null;
            }

            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            public Meta.Attribute Info
            {
                get
                {
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }
        }


    // PaymentDate attribute
        public class MemberAttribute_PaymentDate
        {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_PaymentDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            /// <summary>
            /// A second date-typed attribute; it reads and writes through CastToDateTime and
            /// SetValue just like Date, only with its own info.
            /// </summary>
            public Altova.Types.DateTime Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            public bool Exists()
            {
                // Check this before reading Value when the payment date is optional in the
                // document.
                return owner.GetAttribute(info) != null;
            }

            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            public Meta.Attribute Info
            {
                get
                {
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }
        }


    // Comments attribute
        public class MemberAttribute_Comments
        {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_Comments(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            /// <summary>
            /// Free-text attribute stored as a string, read and written through the same helpers as
            /// the other string attributes.
            /// </summary>
            public string Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            public bool Exists()
            {
                return owner.GetAttribute(info) != null;
            }

            public void Remove()
            {
                // Removes only the Comments attribute; the header node and its other members stay
                // in place.
                owner.RemoveAttribute(info);
            }

            public Meta.Attribute Info
            {
                get
                {
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }
        }


    // Company element
        public class MemberElement_Company : System.Collections.IEnumerable
        {
            /// <summary>
            /// The header wrapper whose child Company elements this accessor manages.
            /// </summary>
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberElement_Company(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            /// <summary>
            /// The indexer is shorthand for At(i).
            /// </summary>
            public Entity this[int i]
            {
                get
                {
                    return At(i);
                }
            }

            ///<summary>Returns the element at the specified index</summary>
            public Entity At(int index)
            {
                // GetElementAt picks the child at that index, counted only among children matching
                // info, and the node is wrapped in a new Entity. Company children are therefore
                // handled as the Entity type.
                return new Entity(owner.GetElementAt(info, index));
            }

            ///<summary>Returns the first element</summary>
            public Entity First
            {
                get
                {
                    // Each get wraps the first matching child in a new Entity; calls on two such
                    // wrappers change the same node.
                    return new Entity(owner.GetElementFirst(info));
                }
            }

            ///<summary>Returns the last element</summary>
            public Entity Last
            {
                get
                {
                    return new Entity(owner.GetElementLast(info));
                }
            }

            ///<summary>Creates a new element and appends it to the end</summary>
            public Entity Append()
            {
                // CreateElement adds a new Company child to the owner node and returns it wrapped.
                // Each call adds one more child, so Count goes from 0 to 1 after the first call
                // and to 2 after the second.
                return new Entity(owner.CreateElement(info));
            }

            /// <summary>Checks if it [the element] exists</summary>
            public bool Exists
            {
                get
                {
                    // Exists is derived from Count, so it counts all matching children rather than
                    // stopping at the first.
                    return Count > 0;
                }
            }

            /// <summary>Returns the number of elements</summary>
            public int Count
            {
                get
                {
                    // Counts only children that match this member's info; other child elements of
                    // the header are not included.
                    return owner.CountElement(info);
                }
            }

            /// <summary>Removes this element from its parent</summary>
            public void Remove()
            {
                // Removal is handed to the owner with the member info and no index; use RemoveAt
                // when one particular child must go.
                owner.RemoveElement(info);
            }

            /// <summary>Removes this element at specified index</summary>
            /// <param name="index">Int</param>
            public void RemoveAt(int index)
            {
                // The index has the same meaning as in At: it counts among the matching children
                // only.
                owner.RemoveElementAt(info, index);
            }

            /// <summary>IEnumerable interface</summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                // GetElements yields the matching child nodes of owner.Node, and Entity.Enumerator
                // wraps each one as it is visited.
                return new Entity.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }

            public Meta.Element Info
            {
                get
                {
                    // Builds a new Meta.Element over info on each get.
                    return new Altova.Xml.Meta.Element(info);
                }
            }
        }


    // ReceptionLocation element
        public class MemberElement_ReceptionLocation : System.Collections.IEnumerable
        {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberElement_ReceptionLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            /// <summary>
            /// ReceptionLocation children are handled as the CompanyLocation type; the indexer
            /// calls At.
            /// </summary>
            public CompanyLocation this[int i]
            {
                get
                {
                    return At(i);
                }
            }

            ///<summary>Returns the element at the specified index</summary>
            public CompanyLocation At(int index)
            {
                // Wraps the node found by GetElementAt for this member's info in a new
                // CompanyLocation.
                return new CompanyLocation(owner.GetElementAt(info, index));
            }

            ///<summary>Returns the first element</summary>
            public CompanyLocation First
            {
                get
                {
                    return new CompanyLocation(owner.GetElementFirst(info));
                }
            }

            ///<summary>Returns the last element</summary>
            public CompanyLocation Last
            {
                get
                {
                    return new CompanyLocation(owner.GetElementLast(info));
                }
            }

            ///<summary>Creates a new element and appends it to the end</summary>
            public CompanyLocation Append()
            {
                // Appends a new ReceptionLocation child and returns its wrapper, ready for its own
                // members to be filled in.
                return new CompanyLocation(owner.CreateElement(info));
            }

            /// <summary>Checks if it [the element] exists</summary>
            public bool Exists
            {
                get
                {
                    // False when no ReceptionLocation child is present; First and Last are only
                    // meaningful when this is true.
                    return Count > 0;
                }
            }

            /// <summary>Returns the number of elements</summary>
            public int Count
            {
                get
                {
                    return owner.CountElement(info);
                }
            }

            /// <summary>Removes this element from its parent</summary>
            public void Remove()
            {
                owner.RemoveElement(info);
            }

            /// <summary>Removes this element at specified index</summary>
            /// <param name="index">Int</param>
            public void RemoveAt(int index)
            {
                // Removes the ReceptionLocation child at the given position among matching
                // children.
                owner.RemoveElementAt(info, index);
            }

            /// <summary>IEnumerable interface</summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                // Each node visited is wrapped by CompanyLocation.Enumerator as a new
                // CompanyLocation.
                return new CompanyLocation.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }

            public Meta.Element Info
            {
                get
                {
                    return new Altova.Xml.Meta.Element(info);
                }
            }
        }


    // Items element
        public class MemberElement_Items : System.Collections.IEnumerable
        {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberElement_Items(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            /// <summary>
            /// Items children are handled as the ItemsType3 type, reached by position through At.
            /// </summary>
            public ItemsType3 this[int i]
            {
                get
                {
                    return At(i);
                }
            }

            ///<summary>Returns the element at the specified index</summary>
            public ItemsType3 At(int index)
            {
                // GetElementAt counts only Items children, so index 0 is the first Items element
                // even when other children come before it.
                return new ItemsType3(owner.GetElementAt(info, index));
            }

            ///<summary>Returns the first element</summary>
            public ItemsType3 First
            {
                get
                {
                    return new ItemsType3(owner.GetElementFirst(info));
                }
            }

            ///<summary>Returns the last element</summary>
            public ItemsType3 Last
            {
                get
                {
                    return new ItemsType3(owner.GetElementLast(info));
                }
            }

            ///<summary>Creates a new element and appends it to the end</summary>
            public ItemsType3 Append()
            {
                // Each call adds a further Items child, so calling it three times leaves Count at
                // least three higher than before.
                return new ItemsType3(owner.CreateElement(info));
            }

            /// <summary>Checks if it [the element] exists</summary>
            public bool Exists
            {
                get
                {
                    return Count > 0;
                }
            }

            /// <summary>Returns the number of elements</summary>
            public int Count
            {
                get
                {
                    // The count comes from the owner on each read and reflects any children added
                    // or removed since the last read.
                    return owner.CountElement(info);
                }
            }

            /// <summary>Removes this element from its parent</summary>
            public void Remove()
            {
                // As with Company, removal goes through the owner with the info alone; RemoveAt
                // targets a single position.
                owner.RemoveElement(info);
            }

            /// <summary>Removes this element at specified index</summary>
            /// <param name="index">Int</param>
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }

            /// <summary>IEnumerable interface</summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                // The enumerator wraps each Items node as an ItemsType3 while the loop runs.
                return new ItemsType3.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }

            public Meta.Element Info
            {
                get
                {
                    return new Altova.Xml.Meta.Element(info);
                }
            }
        }


    // File element
        public class MemberElement_File : System.Collections.IEnumerable
        {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberElement_File(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            /// <summary>
            /// File children are handled as the AttachedDocument type; the indexer forwards to At.
            /// </summary>
            public AttachedDocument this[int i]
            {
                get
                {
                    return At(i);
                }
            }

            ///<summary>Returns the element at the specified index</summary>
            public AttachedDocument At(int index)
            {
                // Wraps the File child found at that index among matching children in a new
                // AttachedDocument.
                return new AttachedDocument(owner.GetElementAt(info, index));
            }

            ///<summary>Returns the first element</summary>
            public AttachedDocument First
            {
                get
                {
                    return new AttachedDocument(owner.GetElementFirst(info));
                }
            }

            ///<summary>Returns the last element</summary>
            public AttachedDocument Last
            {
                get
                {
                    return new AttachedDocument(owner.GetElementLast(info));
                }
            }

            ///<summary>Creates a new element and appends it to the end</summary>
            public AttachedDocument Append()
            {
                // Creates a new File child on the owner's node and returns it as an
                // AttachedDocument for filling in.
                return new AttachedDocument(owner.CreateElement(info));
            }

            /// <summary>Checks if it [the element] exists</summary>
            public bool Exists
            {
                get
                {
                    // True once at least one File child is present.
                    return Count > 0;
                }
            }

            /// <summary>Returns the number of elements</summary>
            public int Count
            {
                get
                {
                    return owner.CountElement(info);
                }
            }

            /// <summary>Removes this element from its parent</summary>
            public void Remove()
            {
                owner.RemoveElement(info);
            }

            /// <summary>Removes this element at specified index</summary>
            /// <param name="index">Int</param>
            public void RemoveAt(int index)
            {
                // Takes away one File child, chosen by its position among the File children.
                owner.RemoveElementAt(info, index);
            }

            /// <summary>IEnumerable interface</summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                // AttachedDocument.Enumerator turns each matching node into an AttachedDocument as
                // it is reached.
                return new AttachedDocument.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }

            public Meta.Element Info
            {
                get
                {
                    // Gives the schema description of the File member, built over the same info
                    // used by the other calls in this accessor.
                    return new Altova.Xml.Meta.Element(info);
                }
            }
        }

    }
}
