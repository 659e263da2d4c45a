using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;

namespace XmlV2Class.Part_by_Supplier
{
	/// <summary>
    /// Wrapper class for the complex type Release_ItemReference.
    /// </summary>
	public class Release_ItemReference: Altova.Xml.TypeBase
	{
		#region Meta
        public static new Altova.Xml.Meta.ComplexType StaticInfo
        {
            get
            {
                return new Altova.Xml.Meta.ComplexType(XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Types[XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_ti_altova_Release_ItemReference]);
            }
        }
        public class MemberAttribute_CompanyNumber
        {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
            public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
            public string Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToString(
                           Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);
                }
            }
            public bool Exists() { return (owner.GetAttribute(info) != null); }
            public void Remove() { owner.RemoveAttribute(info); }
            /// <summary>
            /// Returns Meta about the member attribute.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { 
            return new Altova.Xml.Meta.Attribute(info);
                    }
            }
        }
        public class MemberAttribute_OrderNumber
        {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
            public MemberAttribute_OrderNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
            public string Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToString(
                           Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);
                }
            }
            public bool Exists() { return (owner.GetAttribute(info) != null); }
            public void Remove() { owner.RemoveAttribute(info); }
            /// <summary>
            /// Returns Meta about the member attribute.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { 
            return new Altova.Xml.Meta.Attribute(info);
                    }
            }
        }
        public class MemberAttribute_Item
        {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
            public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
            public string Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToString(
                           Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);
                }
            }
            public bool Exists() { return (owner.GetAttribute(info) != null); }
            public void Remove() { owner.RemoveAttribute(info); }
            /// <summary>
            /// Returns Meta about the member attribute.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { 
            return new Altova.Xml.Meta.Attribute(info);
                    }
            }
        }
        public class MemberAttribute_ReleaseNumber
        {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
            public MemberAttribute_ReleaseNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
            public string Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToString(
                           Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);
                }
            }
            public bool Exists() { return (owner.GetAttribute(info) != null); }
            public void Remove() { owner.RemoveAttribute(info); }
            /// <summary>
            /// Returns Meta about the member attribute.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { 
            return new Altova.Xml.Meta.Attribute(info);
                    }
            }
        }
        public class MemberElement_Release_Item2 : IEnumerable
        {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
            public MemberElement_Release_Item2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
            /// <summary>
            /// Indexer of list.
            /// </summary>
            public Release_Item this[int i]
            {
                get { return At(i) ; }
            }
            /// <summary>
            /// Returns node at position i.
            /// </summary>
            public Release_Item At(int index) { return new Release_Item(owner.GetElementAt(info, index));}
            /// <summary>
            /// Returns first node in the list. Same as At(0).
            /// </summary>
            public Release_Item First { get { return new Release_Item(owner.GetElementFirst(info));} }
            /// <summary>
            /// Returns last node in the list. Same as At(Count - 1).
            /// </summary>
            public Release_Item Last { get { return new Release_Item(owner.GetElementLast(info));} }
            /// <summary>
            /// Creates a new node for the member element and appends it to the element list. Returns the newly created node.
            /// </summary>
            public Release_Item Append() { return new Release_Item(owner.CreateElement(info));}
            /// <summary>
            /// True if the list is not empty.
            /// </summary>
            public bool Exists { get { return Count > 0; } }
            /// <summary>
            /// Returns the number of elements in this list.
            /// </summary>
            public int Count { get { return owner.CountElement(info);} }
            /// <summary>
            /// Removes all elements in this member element list.
            /// </summary>
            public void Remove() { owner.RemoveElement(info);}
            /// <summary>
            /// Removes the node at position 'index'.
            /// </summary>
            public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
            /// <summary>
            /// Implementation of IEnumerable - returns an enumerator that enumerates all members of this list.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() { return new Release_Item.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
            /// <summary>
            /// Returns Meta about the member element.
            /// </summary>
            public Altova.Xml.Meta.Element Info
            {
                get { 
            return new Altova.Xml.Meta.Element(info);
                    }
            }
        }
        public class MemberElement_Log2 : IEnumerable
        {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
            public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
            /// <summary>
            /// Indexer of list.
            /// </summary>
            public Log this[int i]
            {
                get { return At(i) ; }
            }
            /// <summary>
            /// Returns node at position i.
            /// </summary>
            public Log At(int index) { return new Log(owner.GetElementAt(info, index));}
            /// <summary>
            /// Returns first node in the list. Same as At(0).
            /// </summary>
            public Log First { get { return new Log(owner.GetElementFirst(info));} }
            /// <summary>
            /// Returns last node in the list. Same as At(Count - 1).
            /// </summary>
            public Log Last { get { return new Log(owner.GetElementLast(info));} }
            /// <summary>
            /// Creates a new node for the member element and appends it to the element list. Returns the newly created node.
            /// </summary>
            public Log Append() { return new Log(owner.CreateElement(info));}
            /// <summary>
            /// True if the list is not empty.
            /// </summary>
            public bool Exists { get { return Count > 0; } }
            /// <summary>
            /// Returns the number of elements in this list.
            /// </summary>
            public int Count { get { return owner.CountElement(info);} }
            /// <summary>
            /// Removes all elements in this member element list.
            /// </summary>
            public void Remove() { owner.RemoveElement(info);}
            /// <summary>
            /// Removes the node at position 'index'.
            /// </summary>
            public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
            /// <summary>
            /// Implementation of IEnumerable - returns an enumerator that enumerates all members of this list.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() { return new Log.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
            /// <summary>
            /// Returns Meta about the member element.
            /// </summary>
            public Altova.Xml.Meta.Element Info
            {
                get { 
            return new Altova.Xml.Meta.Element(info);
                    }
            }
        }
		#endregion

		public Release_ItemReference(System.Xml.XmlNode init) : base(init) {instantiateMembers();}
		private void instantiateMembers()
		{
			CompanyNumber = new MemberAttribute_CompanyNumber(this, XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Members[XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]/*string:RT_Attribute*/);
			OrderNumber = new MemberAttribute_OrderNumber(this, XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Members[XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]/*string:RT_Attribute*/);
			Item = new MemberAttribute_Item(this, XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Members[XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]/*string:RT_Attribute*/);
			ReleaseNumber = new MemberAttribute_ReleaseNumber(this, XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Members[XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]/*string:RT_Attribute*/);
			Release_Item2 = new MemberElement_Release_Item2(this, XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Members[XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]/*Release_Item:RT_SequenceElement*/);
			Log2 = new MemberElement_Log2(this, XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Members[XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]/*Log:RT_SequenceElement*/);
		}
		public void SetXsiType() {
            Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Release_ItemReference", ""));
        }
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current {
				get { 
					return new Release_ItemReference((XmlNode)InnerCurrent);
				}
			}
		}

		public MemberAttribute_CompanyNumber CompanyNumber;
		public MemberAttribute_OrderNumber OrderNumber;
		public MemberAttribute_Item Item;
		public MemberAttribute_ReleaseNumber ReleaseNumber;
		public MemberElement_Release_Item2 Release_Item2;
		public MemberElement_Log2 Log2;
	}
}
