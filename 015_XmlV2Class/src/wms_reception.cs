/*
 * Wraps XML nodes of two schema types, YardLocation and YardReception, so callers read and change
 * their attributes and repeated child elements through typed members instead of raw XmlNode calls.
 * Each wrapper's constructor hands the node to TypeBase and then builds one accessor per schema
 * member, each accessor holding the wrapper as owner plus a MemberInfo taken by index from
 * WMS_Reception_TypeInfo.binder. Attribute accessors go to owner.Node on every get and set and
 * cache nothing, so several wrappers over one node always see each other's changes. Element
 * accessors count, fetch, append and remove matching children, wrapping each node on the fly. The
 * nested Enumerator classes turn the raw node sequence into typed wrappers during foreach.
 */
using Altova;
using Altova.Xml;
using Altova.Types;
using System;
using System.Collections;
using System.Xml;
using System.Reflection;

namespace XmlV2Class.WMS_Reception
{
    #region Class YardLocation
    public class YardLocation : Altova.Xml.TypeBase
    {
        /// <summary>
        /// Accessor for the Code attribute of the owning node, holding only the owner and the
        /// member's binder entry; the attribute text itself stays in the XML tree.
        /// </summary>
        public class MemberAttribute_Code
        {
            public MemberAttribute_Code(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            public string Value
            {
                // Looks the attribute up again on each read and converts its text with
                // CastToString, which also receives info for the member's type rules; what comes
                // back for a missing attribute is decided by CastToString, so call Exists first
                // when absence matters.
                get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                // Writes through SetValue with the same info, so the attribute's name and type
                // come from the binder entry and not from this class.
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }
            public bool Exists()
            {
                // Presence is tested through owner.GetAttribute, a different route from the
                // getter's FindAttribute; a null result means the attribute is not on the node.
                return (owner.GetAttribute(info) != null);
            }
            public void Remove()
            {
                // Removal is delegated to the owner, and Exists reports the result through the
                // same GetAttribute lookup.
                owner.RemoveAttribute(info);
            }
            /// <summary>
            /// A new Meta.Attribute is built on every access, so two reads return distinct objects
            /// that describe the same member.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
            /// <summary>
            /// Both fields are set only by the constructor; every member of this accessor reads
            /// them but none reassigns them.
            /// </summary>
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
        }
        /// <summary>
        /// Accessor for the CanReceive attribute; same shape as the Code accessor, but its Value is
        /// a bool.
        /// </summary>
        public class MemberAttribute_CanReceive
        {
            public MemberAttribute_CanReceive(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            public bool Value
            {
                // CastToBool turns the attribute text into a bool; for an xs:boolean value the
                // lexical forms are true, false, 1 and 0.
                get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }
            public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
        }
        /// <summary>
        /// Accessor for the ERPCode attribute, with string Value and the same lookup, write and
        /// removal path as Code.
        /// </summary>
        public class MemberAttribute_ERPCode
        {
            public MemberAttribute_ERPCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            public string Value
            {
                get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }
            public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
        }
        /// <summary>
        /// List-like view over the child elements bound to info, each one handed out as a
        /// CompanyLocation; positions count only those matching children, not every child of the
        /// node.
        /// </summary>
        public class MemberElement_Location2 : System.Collections.IEnumerable
        {
            public MemberElement_Location2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            /// <summary>
            /// The indexer simply forwards to At, so both behave the same for any index.
            /// </summary>
            public CompanyLocation this[int i] { get { return At(i); } }
            public CompanyLocation At(int index)
            {
                // Each call wraps the found node in a new CompanyLocation, so At(0) called twice
                // gives two different objects over the same element; compare their nodes, not the
                // wrappers.
                return new CompanyLocation(owner.GetElementAt(info, index));
            }
            /// <summary>
            /// First and Last also build fresh wrappers per read, from the owner's first and last
            /// matching child.
            /// </summary>
            public CompanyLocation First { get { return new CompanyLocation(owner.GetElementFirst(info)); } }
            public CompanyLocation Last { get { return new CompanyLocation(owner.GetElementLast(info)); } }
            /// <summary>
            /// CreateElement adds a new matching child to the owner's node and the result is
            /// wrapped for immediate filling; where it is placed among siblings is up to
            /// CreateElement.
            /// </summary>
            public CompanyLocation Append()
            {
                return new CompanyLocation(owner.CreateElement(info));
            }
            /// <summary>
            /// Exists is derived from Count, so each read recounts the children.
            /// </summary>
            public bool Exists { get { return (Count > 0); } }
            /// <summary>
            /// The count is taken from the tree on every read; in a loop that also removes
            /// children, read it again after each removal.
            /// </summary>
            public int Count { get { return owner.CountElement(info); } }
            /// <summary>
            /// Remove clears the element member as a whole through the owner, while RemoveAt drops
            /// one position.
            /// </summary>
            public void Remove()
            {
                owner.RemoveElement(info);
            }
            /// <summary>
            /// Removing by position shifts later positions down: with three children, after
            /// RemoveAt(0) the former At(1) becomes At(0) and Count reads 2.
            /// </summary>
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }
            /// <summary>
            /// Enumerates the matching nodes from GetElements and wraps the enumerator in
            /// CompanyLocation.Enumerator, so foreach yields CompanyLocation objects instead of
            /// XmlNode.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return new CompanyLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
        }
        /// <summary>
        /// View over the Description2 child elements, each handed out as xs.stringType, with the
        /// same positional rules as the other element views.
        /// </summary>
        public class MemberElement_Description2 : System.Collections.IEnumerable
        {
            public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            public XmlV2Class.WMS_Reception.xs.stringType this[int i] { get { return At(i); } }
            public XmlV2Class.WMS_Reception.xs.stringType At(int index)
            {
                // Wraps the node at that position among the Description2 children in a new
                // xs.stringType.
                return new XmlV2Class.WMS_Reception.xs.stringType(owner.GetElementAt(info, index));
            }
            public XmlV2Class.WMS_Reception.xs.stringType First { get { return new XmlV2Class.WMS_Reception.xs.stringType(owner.GetElementFirst(info)); } }
            public XmlV2Class.WMS_Reception.xs.stringType Last { get { return new XmlV2Class.WMS_Reception.xs.stringType(owner.GetElementLast(info)); } }
            public XmlV2Class.WMS_Reception.xs.stringType Append()
            {
                return new XmlV2Class.WMS_Reception.xs.stringType(owner.CreateElement(info));
            }
            public bool Exists { get { return (Count > 0); } }
            public int Count { get { return owner.CountElement(info); } }
            public void Remove()
            {
                owner.RemoveElement(info);
            }
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                // Uses the stringType enumerator so foreach over this view yields xs.stringType
                // objects.
                return new XmlV2Class.WMS_Reception.xs.stringType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
        }
        /// <summary>
        /// View over ParentYardLocation children, each wrapped as YardLocation itself, so a
        /// location can carry nested parent locations, each with its own accessors.
        /// </summary>
        public class MemberElement_ParentYardLocation : System.Collections.IEnumerable
        {
            public MemberElement_ParentYardLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            public YardLocation this[int i] { get { return At(i); } }
            public YardLocation At(int index)
            {
                // Wrapping the child as YardLocation runs that class's constructor and builds its
                // full set of accessors for the child node.
                return new YardLocation(owner.GetElementAt(info, index));
            }
            public YardLocation First { get { return new YardLocation(owner.GetElementFirst(info)); } }
            public YardLocation Last { get { return new YardLocation(owner.GetElementLast(info)); } }
            public YardLocation Append()
            {
                return new YardLocation(owner.CreateElement(info));
            }
            public bool Exists { get { return (Count > 0); } }
            public int Count { get { return owner.CountElement(info); } }
            public void Remove()
            {
                owner.RemoveElement(info);
            }
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                // Refers to YardLocation's own nested Enumerator without qualification, since this
                // view is declared inside YardLocation.
                return new Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
        }
        /// <summary>
        /// Static type metadata, needing no instance: a new ComplexType is built on each read from
        /// the binder's Types table at the YardLocation index.
        /// </summary>
        public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_YardLocation]); } }
        /// <summary>
        /// The six member fields are filled by instantiateMembers during construction, each bound
        /// to this object as owner.
        /// </summary>
        public YardLocation.MemberAttribute_Code Code;
        public YardLocation.MemberAttribute_CanReceive CanReceive;
        public YardLocation.MemberAttribute_ERPCode ERPCode;
        public YardLocation.MemberElement_Location2 Location2;
        public YardLocation.MemberElement_Description2 Description2;
        public YardLocation.MemberElement_ParentYardLocation ParentYardLocation;
        /// <summary>
        /// The base constructor keeps the node; the accessors then capture this and read Node only
        /// when used, so creating them does not touch the XML.
        /// </summary>
        public YardLocation(System.Xml.XmlNode init) : base(init)
        {
            instantiateMembers();
        }
        /// <summary>
        /// Each binder index constant picks one entry in binder.Members; a constant pointing at the
        /// wrong entry would bind the accessor to another member's name and type.
        /// </summary>
        private void instantiateMembers()
        {
            // The Code accessor gets the binder entry for YardLocation's Code attribute, which its
            // getter, setter and Exists all use.
            Code = new MemberAttribute_Code(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardLocation_altova_Code]);
            CanReceive = new MemberAttribute_CanReceive(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardLocation_altova_CanReceive]);
            ERPCode = new MemberAttribute_ERPCode(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardLocation_altova_ERPCode]);
            // Element views are bound the same way as attributes; only the accessor class decides
            // whether the entry is treated as an attribute or a repeated element.
            Location2 = new MemberElement_Location2(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardLocation_altova_Location2]);
            Description2 = new MemberElement_Description2(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardLocation_altova_Description2]);
            ParentYardLocation = new MemberElement_ParentYardLocation(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardLocation_altova_ParentYardLocation]);
        }
        /// <summary>
        /// Writes an xsi:type attribute in the XML Schema instance namespace, naming YardLocation
        /// with no namespace, so a schema-aware reader takes the element as this type even where
        /// its declared type differs.
        /// </summary>
        public void SetXsiType()
        {
            Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("YardLocation", ""));
        }
        /// <summary>
        /// Adapter over an enumerator of XmlNode that hands out YardLocation wrappers.
        /// </summary>
        internal class Enumerator : Altova.Xml.EnumeratorBase
        {
            public Enumerator(System.Collections.IEnumerator inner)
                : base(inner)
            {
            }
            /// <summary>
            /// Current builds a new wrapper on each read, so reading Current twice in one step
            /// gives two objects over the same node.
            /// </summary>
            public override object Current
            {
                get
                {
                    // The cast expects the inner enumerator to yield XmlNode; any other object
                    // makes it throw InvalidCastException.
                    return new YardLocation((System.Xml.XmlNode)this.InnerCurrent);
                }
            }
        }
    }
    #endregion // Class YardLocation
    #region Class YardReception
    /// <summary>
    /// Wrapper for a reception node: six attribute accessors and seven repeated element views, all
    /// built the same way as YardLocation's.
    /// </summary>
    public class YardReception : Altova.Xml.TypeBase
    {
        /// <summary>
        /// Accessor for the Date attribute, typed as Altova.Types.DateTime rather than
        /// System.DateTime.
        /// </summary>
        public class MemberAttribute_Date
        {
            public MemberAttribute_Date(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            public Altova.Types.DateTime Value
            {
                // CastToDateTime parses the attribute text into the library's date-time type,
                // using info for the member's data type.
                get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }
            public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
        }
        /// <summary>
        /// Accessor for the ReceivedBy attribute, read and written as plain string.
        /// </summary>
        public class MemberAttribute_ReceivedBy
        {
            public MemberAttribute_ReceivedBy(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            public string Value
            {
                get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }
            public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
        }
        /// <summary>
        /// Accessor for the Condition attribute, exposed both as raw text through Value and as a
        /// ReceptionCondition.EnumValues through EnumerationValue.
        /// </summary>
        public class MemberAttribute_Condition
        {
            public MemberAttribute_Condition(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            public string Value
            {
                get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }
            public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
            /// <summary>
            /// Maps the attribute text to a position among the member's enumeration facets through
            /// GetEnumerationIndex, passing 0 and 2 as bounds, which match the two positions the
            /// setter accepts; the int result is cast to EnumValues.
            /// </summary>
            public ReceptionCondition.EnumValues EnumerationValue
            {
                get { return (ReceptionCondition.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 2); }
                // Only 0 and 1 are accepted; the stored text is the facet's schema literal at that
                // position, not the enum name, so setting value 1 writes facets[1].stringValue.
                // Any other value, such as -1 or 2, throws IndexOutOfRangeException before the
                // tree is touched.
                set { if((int)value >= 0 && (int)value < 2) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); }
            }
        }
        /// <summary>
        /// Accessor for the DriverName attribute, string-valued, with the same read, write and
        /// removal path as the other string attributes.
        /// </summary>
        public class MemberAttribute_DriverName
        {
            public MemberAttribute_DriverName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            public string Value
            {
                get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }
            public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
        }
        /// <summary>
        /// Accessor for the SendTo attribute, string-valued.
        /// </summary>
        public class MemberAttribute_SendTo
        {
            public MemberAttribute_SendTo(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            public string Value
            {
                get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }
            public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
        }
        /// <summary>
        /// Accessor for the ReceptionWithPackingList attribute, converted with CastToBool like
        /// CanReceive.
        /// </summary>
        public class MemberAttribute_ReceptionWithPackingList
        {
            public MemberAttribute_ReceptionWithPackingList(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            public bool Value
            {
                get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }
            public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
        }
        /// <summary>
        /// View over Guardhouse2 children, each wrapped as Guardhouse; positions, Count and removal
        /// follow the same rules as the other element views.
        /// </summary>
        public class MemberElement_Guardhouse2 : System.Collections.IEnumerable
        {
            public MemberElement_Guardhouse2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            public Guardhouse this[int i] { get { return At(i); } }
            public Guardhouse At(int index)
            {
                return new Guardhouse(owner.GetElementAt(info, index));
            }
            public Guardhouse First { get { return new Guardhouse(owner.GetElementFirst(info)); } }
            public Guardhouse Last { get { return new Guardhouse(owner.GetElementLast(info)); } }
            public Guardhouse Append()
            {
                return new Guardhouse(owner.CreateElement(info));
            }
            public bool Exists { get { return (Count > 0); } }
            public int Count { get { return owner.CountElement(info); } }
            public void Remove()
            {
                owner.RemoveElement(info);
            }
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                // Guardhouse.Enumerator makes foreach over this view yield Guardhouse objects.
                return new Guardhouse.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
        }
        /// <summary>
        /// Same shape as YardLocation's Location2 view but a separate nested class, bound to
        /// YardReception's Location2 entry, so the two cannot be used in place of each other.
        /// </summary>
        public class MemberElement_Location2 : System.Collections.IEnumerable
        {
            public MemberElement_Location2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            public CompanyLocation this[int i] { get { return At(i); } }
            public CompanyLocation At(int index)
            {
                return new CompanyLocation(owner.GetElementAt(info, index));
            }
            public CompanyLocation First { get { return new CompanyLocation(owner.GetElementFirst(info)); } }
            public CompanyLocation Last { get { return new CompanyLocation(owner.GetElementLast(info)); } }
            public CompanyLocation Append()
            {
                return new CompanyLocation(owner.CreateElement(info));
            }
            public bool Exists { get { return (Count > 0); } }
            public int Count { get { return owner.CountElement(info); } }
            public void Remove()
            {
                owner.RemoveElement(info);
            }
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                return new CompanyLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
        }
        /// <summary>
        /// View over Company children; each one is wrapped as Entity, so the member name and the
        /// wrapper type differ.
        /// </summary>
        public class MemberElement_Company : System.Collections.IEnumerable
        {
            public MemberElement_Company(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            public Entity this[int i] { get { return At(i); } }
            public Entity At(int index)
            {
                // Wraps the Company child at that position in a new Entity.
                return new Entity(owner.GetElementAt(info, index));
            }
            public Entity First { get { return new Entity(owner.GetElementFirst(info)); } }
            public Entity Last { get { return new Entity(owner.GetElementLast(info)); } }
            public Entity Append()
            {
                return new Entity(owner.CreateElement(info));
            }
            public bool Exists { get { return (Count > 0); } }
            public int Count { get { return owner.CountElement(info); } }
            public void Remove()
            {
                owner.RemoveElement(info);
            }
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                return new Entity.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
        }
        /// <summary>
        /// View over InOuts children, each wrapped as InOutsType.
        /// </summary>
        public class MemberElement_InOuts : System.Collections.IEnumerable
        {
            public MemberElement_InOuts(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            public InOutsType this[int i] { get { return At(i); } }
            public InOutsType At(int index)
            {
                return new InOutsType(owner.GetElementAt(info, index));
            }
            public InOutsType First { get { return new InOutsType(owner.GetElementFirst(info)); } }
            public InOutsType Last { get { return new InOutsType(owner.GetElementLast(info)); } }
            public InOutsType Append()
            {
                return new InOutsType(owner.CreateElement(info));
            }
            public bool Exists { get { return (Count > 0); } }
            public int Count { get { return owner.CountElement(info); } }
            public void Remove()
            {
                owner.RemoveElement(info);
            }
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                return new InOutsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
        }
        /// <summary>
        /// View over Items children, each wrapped as ItemsType4.
        /// </summary>
        public class MemberElement_Items : System.Collections.IEnumerable
        {
            public MemberElement_Items(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            public ItemsType4 this[int i] { get { return At(i); } }
            public ItemsType4 At(int index)
            {
                return new ItemsType4(owner.GetElementAt(info, index));
            }
            public ItemsType4 First { get { return new ItemsType4(owner.GetElementFirst(info)); } }
            public ItemsType4 Last { get { return new ItemsType4(owner.GetElementLast(info)); } }
            public ItemsType4 Append()
            {
                return new ItemsType4(owner.CreateElement(info));
            }
            public bool Exists { get { return (Count > 0); } }
            public int Count { get { return owner.CountElement(info); } }
            public void Remove()
            {
                owner.RemoveElement(info);
            }
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                return new ItemsType4.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
        }
        /// <summary>
        /// View over Comments children, each handed out as xs.stringType, the same wrapper
        /// Description2 uses.
        /// </summary>
        public class MemberElement_Comments : System.Collections.IEnumerable
        {
            public MemberElement_Comments(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            public XmlV2Class.WMS_Reception.xs.stringType this[int i] { get { return At(i); } }
            public XmlV2Class.WMS_Reception.xs.stringType At(int index)
            {
                return new XmlV2Class.WMS_Reception.xs.stringType(owner.GetElementAt(info, index));
            }
            public XmlV2Class.WMS_Reception.xs.stringType First { get { return new XmlV2Class.WMS_Reception.xs.stringType(owner.GetElementFirst(info)); } }
            public XmlV2Class.WMS_Reception.xs.stringType Last { get { return new XmlV2Class.WMS_Reception.xs.stringType(owner.GetElementLast(info)); } }
            public XmlV2Class.WMS_Reception.xs.stringType Append()
            {
                return new XmlV2Class.WMS_Reception.xs.stringType(owner.CreateElement(info));
            }
            public bool Exists { get { return (Count > 0); } }
            public int Count { get { return owner.CountElement(info); } }
            public void Remove()
            {
                owner.RemoveElement(info);
            }
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                return new XmlV2Class.WMS_Reception.xs.stringType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
        }
        /// <summary>
        /// View over File children, each wrapped as AttachedDocument.
        /// </summary>
        public class MemberElement_File : System.Collections.IEnumerable
        {
            public MemberElement_File(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            public AttachedDocument this[int i] { get { return At(i); } }
            public AttachedDocument At(int index)
            {
                return new AttachedDocument(owner.GetElementAt(info, index));
            }
            public AttachedDocument First { get { return new AttachedDocument(owner.GetElementFirst(info)); } }
            public AttachedDocument Last { get { return new AttachedDocument(owner.GetElementLast(info)); } }
            public AttachedDocument Append()
            {
                return new AttachedDocument(owner.CreateElement(info));
            }
            public bool Exists { get { return (Count > 0); } }
            public int Count { get { return owner.CountElement(info); } }
            public void Remove()
            {
                owner.RemoveElement(info);
            }
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                // AttachedDocument.Enumerator makes foreach over this view yield AttachedDocument
                // objects.
                return new AttachedDocument.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
        }
        /// <summary>
        /// Static metadata for YardReception, built anew on each read from the binder's Types table
        /// at this type's index.
        /// </summary>
        public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_YardReception]); } }
        /// <summary>
        /// The thirteen member fields are filled by instantiateMembers, each bound to this object
        /// as owner.
        /// </summary>
        public YardReception.MemberAttribute_Date Date;
        public YardReception.MemberAttribute_ReceivedBy ReceivedBy;
        public YardReception.MemberAttribute_Condition Condition;
        public YardReception.MemberAttribute_DriverName DriverName;
        public YardReception.MemberAttribute_SendTo SendTo;
        public YardReception.MemberAttribute_ReceptionWithPackingList ReceptionWithPackingList;
        public YardReception.MemberElement_Guardhouse2 Guardhouse2;
        public YardReception.MemberElement_Location2 Location2;
        public YardReception.MemberElement_Company Company;
        public YardReception.MemberElement_InOuts InOuts;
        public YardReception.MemberElement_Items Items;
        public YardReception.MemberElement_Comments Comments;
        public YardReception.MemberElement_File File;
        /// <summary>
        /// As with YardLocation, the node goes to TypeBase first and the accessors are created
        /// afterwards, reading the node only when they are used.
        /// </summary>
        public YardReception(System.Xml.XmlNode init) : base(init)
        {
            instantiateMembers();
        }
        /// <summary>
        /// Each accessor gets its own binder entry; the index constants must point at
        /// YardReception's members, or the accessor would read and write another member's name and
        /// type.
        /// </summary>
        private void instantiateMembers()
        {
            Date = new MemberAttribute_Date(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReception_altova_Date]);
            ReceivedBy = new MemberAttribute_ReceivedBy(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReception_altova_ReceivedBy]);
            // Condition is bound like the other attributes; its enumeration facets come from this
            // same binder entry's DataType.
            Condition = new MemberAttribute_Condition(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReception_altova_Condition]);
            DriverName = new MemberAttribute_DriverName(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReception_altova_DriverName]);
            SendTo = new MemberAttribute_SendTo(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReception_altova_SendTo]);
            ReceptionWithPackingList = new MemberAttribute_ReceptionWithPackingList(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReception_altova_ReceptionWithPackingList]);
            Guardhouse2 = new MemberElement_Guardhouse2(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReception_altova_Guardhouse2]);
            Location2 = new MemberElement_Location2(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReception_altova_Location2]);
            Company = new MemberElement_Company(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReception_altova_Company]);
            InOuts = new MemberElement_InOuts(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReception_altova_InOuts]);
            Items = new MemberElement_Items(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReception_altova_Items]);
            Comments = new MemberElement_Comments(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReception_altova_Comments]);
            File = new MemberElement_File(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReception_altova_File]);
        }
        /// <summary>
        /// Marks the element with xsi:type naming YardReception with no namespace, in the XML
        /// Schema instance namespace.
        /// </summary>
        public void SetXsiType()
        {
            Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("YardReception", ""));
        }
        /// <summary>
        /// Adapter that turns each XmlNode from the inner enumerator into a new YardReception
        /// wrapper.
        /// </summary>
        internal class Enumerator : Altova.Xml.EnumeratorBase
        {
            public Enumerator(System.Collections.IEnumerator inner)
                : base(inner)
            {
            }
            public override object Current
            {
                get
                {
                    // Like YardLocation's enumerator, each read of Current builds a fresh wrapper
                    // and expects the inner item to be an XmlNode.
                    return new YardReception((System.Xml.XmlNode)this.InnerCurrent);
                }
            }
        }
    }
    #endregion // Class YardReception
}
