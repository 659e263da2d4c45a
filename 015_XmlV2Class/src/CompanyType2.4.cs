/*
 * Wraps one XML node as a company entry in the Sales_Invoice binding, exposing three attributes
 * and two repeatable child elements through small accessor objects. The constructor passes the
 * node to the base class and then builds one accessor per member, each holding this wrapper as
 * owner plus a MemberInfo fetched by index from Sales_Invoice_TypeInfo.binder. Every read or write
 * goes through owner.Node when it is called, so changes land directly in the XML tree. The element
 * accessors wrap child nodes as Location or Log objects, and the nested Enumerator turns raw nodes
 * into CompanyType2 wrappers during iteration.
 */
namespace XmlV2Class.Sales_Invoice
{
    /// <summary>
    /// The TypeBase base class supplies Node and the attribute and element helpers (GetAttribute,
    /// GetElementAt, CountElement and the rest) that every accessor below calls on its owner.
    /// </summary>
    public class CompanyType2 : Altova.Xml.TypeBase
    {

        /// <summary>
        /// Assigned only in instantiateMembers, so this and the other four member fields are null
        /// until the constructor has finished.
        /// </summary>
        public CompanyType2.MemberAttribute_ParentCompanyNumber ParentCompanyNumber;

        public CompanyType2.MemberAttribute_CompanyNumber CompanyNumber;

        public CompanyType2.MemberAttribute_CompanyType8 CompanyType8;

        public CompanyType2.MemberElement_Location2 Location2;

        public CompanyType2.MemberElement_Log2 Log2;

        /// <summary>
        /// Hides the base StaticInfo with new, and builds a fresh ComplexType from the binder's
        /// type table on every get rather than caching one.
        /// </summary>
        public static new Altova.Xml.Meta.ComplexType StaticInfo
        {
            get
            {
                return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CompanyType2]);
            }
        }

        /// <summary>
        /// instantiateMembers runs after base(init) has stored the node, because each accessor
        /// captures this as its owner and reads owner.Node later.
        /// </summary>
        public CompanyType2(System.Xml.XmlNode init)
            : base(init)
        {
            instantiateMembers();
        }

        /// <summary>
        /// Each index constant must match its member: pairing an accessor with the wrong MemberInfo
        /// would make it read and write a different attribute or element.
        /// </summary>
        void instantiateMembers()
        {
            ParentCompanyNumber = new XmlV2Class.Sales_Invoice.CompanyType2.MemberAttribute_ParentCompanyNumber(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
            CompanyNumber = new XmlV2Class.Sales_Invoice.CompanyType2.MemberAttribute_CompanyNumber(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
            CompanyType8 = new XmlV2Class.Sales_Invoice.CompanyType2.MemberAttribute_CompanyType8(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyType8]);
            Location2 = new XmlV2Class.Sales_Invoice.CompanyType2.MemberElement_Location2(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
            Log2 = new XmlV2Class.Sales_Invoice.CompanyType2.MemberElement_Log2(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
        }




        /// <summary>
        /// Adapts an enumerator over raw nodes. The cast in Current throws InvalidCastException if
        /// the inner sequence yields anything that is not an XmlNode.
        /// </summary>
        internal new class Enumerator : Altova.Xml.EnumeratorBase
        {
            public Enumerator(System.Collections.IEnumerator inner)
                : base(inner)
            {
            }

            public override object Current
            {
                get
                {
                    // A new wrapper is built on every read of Current, so two reads give distinct
                    // objects over the same node.
                    return new XmlV2Class.Sales_Invoice.CompanyType2((System.Xml.XmlNode)InnerCurrent);
                }
            }
        }

        /// <summary>
        /// Holds no value of its own: it only pairs the owner with the attribute's MemberInfo, and
        /// each call resolves the attribute again.
        /// </summary>
        public class MemberAttribute_ParentCompanyNumber
        {
            Altova.Xml.TypeBase owner;
            Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_ParentCompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            public string Value
            {
                get
                {
                    // Looks up the attribute on the owner's current node via info, then converts
                    // it to text with the same info.
                    return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            /// <summary>
            /// Tests only whether the attribute node is present. Use it to tell a missing attribute
            /// apart from whatever Value returns.
            /// </summary>
            public bool Exists()
            {
                return owner.GetAttribute(info) != null;
            }

            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            public Altova.Xml.Meta.Attribute Info
            {
                get
                {
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }
        }

        /// <summary>
        /// Same pattern as MemberAttribute_ParentCompanyNumber, bound to the CompanyNumber
        /// MemberInfo.
        /// </summary>
        public class MemberAttribute_CompanyNumber
        {
            Altova.Xml.TypeBase owner;
            Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            public string Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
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

            public Altova.Xml.Meta.Attribute Info
            {
                get
                {
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }
        }

        /// <summary>
        /// Same attribute pattern, with an extra EnumerationValue property that maps the text to
        /// and from the TypeEntity.EnumValues enumeration.
        /// </summary>
        public class MemberAttribute_CompanyType8
        {
            Altova.Xml.TypeBase owner;
            Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_CompanyType8(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            public string Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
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

            public Altova.Xml.Meta.Attribute Info
            {
                get
                {
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }

            public TypeEntity.EnumValues EnumerationValue
            {
                get
                {
                    // Reads the attribute text and passes it to GetEnumerationIndex with the range
                    // 0 to 8, then casts the resulting index to TypeEntity.EnumValues.
                    return (TypeEntity.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 8);
                }
                set
                {
                    // Only indices 0 to 7 are accepted. For example, 3 writes
                    // facets[3].stringValue. Both 8 and -1 throw IndexOutOfRangeException before
                    // the node is touched. The bound of 8 must stay in step with the facet list
                    // and the enum.
                    if ((int)value >= 0 && (int)value < 8)
                        Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
                    else
                        throw new System.IndexOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Treats every child element that matches info as one list, addressed by position. Each
        /// accessor method builds a new Location wrapper over the node it finds.
        /// </summary>
        public class MemberElement_Location2 : System.Collections.IEnumerable
        {
            Altova.Xml.TypeBase owner;
            Altova.TypeInfo.MemberInfo info;

            public MemberElement_Location2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            /// <summary>
            /// Delegates to At, so indexing and At behave the same for any index.
            /// </summary>
            public XmlV2Class.Sales_Invoice.Location this[int i]
            {
                get
                {
                    return this.At(i);
                }
            }

            public XmlV2Class.Sales_Invoice.Location At(int index)
            {
                return new XmlV2Class.Sales_Invoice.Location(owner.GetElementAt(info, index));
            }

            public XmlV2Class.Sales_Invoice.Location First
            {
                get
                {
                    return new XmlV2Class.Sales_Invoice.Location(owner.GetElementFirst(info));
                }
            }

            public XmlV2Class.Sales_Invoice.Location Last
            {
                get
                {
                    return new XmlV2Class.Sales_Invoice.Location(owner.GetElementLast(info));
                }
            }

            /// <summary>
            /// Creates a new child element through the owner and returns it already wrapped, ready
            /// for filling in.
            /// </summary>
            public XmlV2Class.Sales_Invoice.Location Append()
            {
                return new XmlV2Class.Sales_Invoice.Location(owner.CreateElement(info));
            }

            /// <summary>
            /// Derived from Count, so it counts every matching child instead of stopping at the
            /// first one.
            /// </summary>
            public bool Exists
            {
                get
                {
                    return Count > 0;
                }
            }

            public int Count
            {
                get
                {
                    return owner.CountElement(info);
                }
            }

            /// <summary>
            /// Remove works on the whole member through RemoveElement, while RemoveAt deletes the
            /// single child at the given position.
            /// </summary>
            public void Remove()
            {
                owner.RemoveElement(info);
            }

            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }

            /// <summary>
            /// Gets the matching child nodes from the owner's node and hands their enumerator to
            /// Location.Enumerator, so a foreach loop yields Location wrappers.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return new XmlV2Class.Sales_Invoice.Location.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }

            public Altova.Xml.Meta.Element Info
            {
                get
                {
                    return new Altova.Xml.Meta.Element(info);
                }
            }
        }

        /// <summary>
        /// Mirrors MemberElement_Location2 exactly, but bound to the Log2 MemberInfo and wrapping
        /// each child as a Log.
        /// </summary>
        public class MemberElement_Log2 : System.Collections.IEnumerable
        {
            Altova.Xml.TypeBase owner;
            Altova.TypeInfo.MemberInfo info;

            public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            public XmlV2Class.Sales_Invoice.Log this[int i]
            {
                get
                {
                    return this.At(i);
                }
            }

            public XmlV2Class.Sales_Invoice.Log At(int index)
            {
                return new XmlV2Class.Sales_Invoice.Log(owner.GetElementAt(info, index));
            }

            public XmlV2Class.Sales_Invoice.Log First
            {
                get
                {
                    return new XmlV2Class.Sales_Invoice.Log(owner.GetElementFirst(info));
                }
            }

            public XmlV2Class.Sales_Invoice.Log Last
            {
                get
                {
                    return new XmlV2Class.Sales_Invoice.Log(owner.GetElementLast(info));
                }
            }

            public XmlV2Class.Sales_Invoice.Log Append()
            {
                // The new child comes from owner.CreateElement, and the Log wrapper around it is
                // returned for the caller to fill in.
                return new XmlV2Class.Sales_Invoice.Log(owner.CreateElement(info));
            }

            public bool Exists
            {
                get
                {
                    // Counts all matching Log children and compares the total with zero.
                    return Count > 0;
                }
            }

            public int Count
            {
                get
                {
                    return owner.CountElement(info);
                }
            }

            public void Remove()
            {
                owner.RemoveElement(info);
            }

            /// <summary>
            /// The index is passed straight to RemoveElementAt without any range check here.
            /// </summary>
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                // Iteration yields Log wrappers built by Log.Enumerator over the nodes that
                // GetElements returns for this member.
                return new XmlV2Class.Sales_Invoice.Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }

            public Altova.Xml.Meta.Element Info
            {
                get
                {
                    return new Altova.Xml.Meta.Element(info);
                }
            }
        }
    }
}
