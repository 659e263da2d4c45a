using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.GoodsTransferProof
{
    /// <summary>
    /// Class represention schema type PackageType
    /// </summary>
    public class PackageType : Altova.Xml.TypeBase
    {
        public PackageType.MemberAttribute_Code Code;
        public PackageType.MemberAttribute_Active Active;
        public PackageType.MemberElement_Name Name;
        static public Altova.Xml.Meta.ComplexType StaticInfo
        {
            get { return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_PackageType]); }
        }
        /// <summary>
        /// Creation and initialization of member variables (sub-elements and attributes)
        /// </summary>
        private void instantiateMembers()
        {
            Code = new MemberAttribute_Code(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PackageType_altova_Code]);
            Active = new MemberAttribute_Active(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PackageType_altova_Active]);
            Name = new MemberElement_Name(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PackageType_altova_Name]);
        }

        /// <summary>
        /// Init constructor from XmlNode. This is used internally.
        /// </summary>
        public PackageType(System.Xml.XmlNode init) : base(init)
        {
            instantiateMembers();
        }

        #pragma warning disable 1591

        public void SetXsiType()
        {
            Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PackageType", ""));
        }

        internal class Enumerator : EnumeratorBase
        {
            public Enumerator(IEnumerator inner) : base(inner)
            {
            }
            public override object Current
            {
                get
                {
                    return new PackageType((System.Xml.XmlNode) InnerCurrent);
                }
            }
        }

        /// <summary>
        /// An auxiliary class to represent the member or the collection of members named 'Code'
        /// </summary>
        public class MemberAttribute_Code
        {
            TypeBase owner;
            Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_Code(TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
                return owner.GetAttribute(info) != null;
            }

            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            public Altova.Xml.Meta.Attribute Info
            {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }
        }

        /// <summary>
        /// An auxiliary class to represent the member or the collection of members named 'Active'
        /// </summary>
        public class MemberAttribute_Active
        {
            TypeBase owner;
            Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_Active(TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
                return owner.GetAttribute(info) != null;
            }

            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            public Altova.Xml.Meta.Attribute Info
            {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }
        }

        /// <summary>
        /// An auxiliary class to represent the member or the collection of members named 'Name'
        /// </summary>
        public class MemberElement_Name : IEnumerable
        {
            TypeBase owner;
            Altova.TypeInfo.MemberInfo info;

            public MemberElement_Name(TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            /// <summary>
            /// Property to get the member with index 'i'.
            /// </summary>
            public Description this [int i]
            {
                get { return At(i); }
            }

            /// <summary>
            /// Function to get the member with index 'index'.
            /// </summary>
            public Description At(int index)
            {
                return new Description(owner.GetElementAt(info, index));
            }

            /// <summary>
            /// Property to get the first (index = 0) member.
            /// </summary>
            public Description First
            {
                get { return new Description(owner.GetElementFirst(info)); }
            }

            /// <summary>
            /// Property to get the last (index = Count-1) member.
            /// </summary>
            public Description Last
            {
                get { return new Description(owner.GetElementLast(info)); }
            }

            /// <summary>
            /// Function to add a new member.
            /// </summary>
            public Description Append()
            {
                return new Description(owner.CreateElement(info));
            }

            /// <summary>
            /// Property checks whether the member exists in the parent.
            /// </summary>
            public bool Exists
            {
                get { return Count > 0; }
            }

            /// <summary>
            /// Property returns the number of members - as defined by minOccurs and maxOccurs facets.
            /// </summary>
            public int Count
            {
                get { return owner.CountElement(info); }
            }

            /// <summary>
            /// Function to remove all members - as defined by minOccurs and maxOccurs facets.
            /// </summary>
            public void Remove()
            {
                owner.RemoveElement(info);
            }

            /// <summary>
            /// Function to remove the member with 'index' - as defined by minOccurs and maxOccurs facets.
            /// </summary>
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }

            public IEnumerator GetEnumerator()
            {
                return new Description.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
            }

            public Altova.Xml.Meta.Element Info
            {
                get { return new Altova.Xml.Meta.Element(info); }
            }
        }
        #pragma warning restore 1591

    }
}
