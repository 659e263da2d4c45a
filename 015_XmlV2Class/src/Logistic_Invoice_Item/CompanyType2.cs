using Altova.TypeInfo;
using Altova.Xml;
using System;

namespace XmlV2Class.Logistic_Invoice_Item
{
    /// <summary>
    /// Represents a complex type in an XML Schema.
    /// </summary>
    public class CompanyType2 : Altova.Xml.TypeBase
    {
        // Altova component model

        /// <summary>
        /// Returns a meta object that describes the component type.
        /// </summary>
        public static Altova.Xml.Meta.ComplexType StaticInfo
        {
            get
            {
                return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_CompanyType2]);
            }
        }

        public CompanyType2(System.Xml.XmlNode init) : base(init)
        {
            instantiateMembers();
        }

        /// <summary>
        /// Encapsulates a member of the component.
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
                    return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            /// <summary>
            /// Returns true if the attribute is present.
            /// </summary>
            public bool Exists()
            {
                return owner.GetAttribute(info) != null;
            }

            /// <summary>
            /// Removes the attribute from the owning component.
            /// </summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            /// <summary>
            /// Gets the meta information of the attribute.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get
                {
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }
        }

        /// <summary>
        /// Encapsulates a member of the component.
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

            /// <summary>
            /// Returns true if the attribute is present.
            /// </summary>
            public bool Exists()
            {
                return owner.GetAttribute(info) != null;
            }

            /// <summary>
            /// Removes the attribute from the owning component.
            /// </summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            /// <summary>
            /// Gets the meta information of the attribute.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get
                {
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }
        }

        /// <summary>
        /// Encapsulates a member of the component.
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

            public Location this[int i]
            {
                get
                {
                    return At(i);
                }
            }

            public Location At(int index)
            {
                return new Location(owner.GetElementAt(info, index));
            }

            /// <summary>
            /// Returns the first element in the owner.
            /// </summary>
            public Location First
            {
                get
                {
                    return new Location(owner.GetElementFirst(info));
                }
            }

            /// <summary>
            /// Returns the last element in the owner.
            /// </summary>
            public Location Last
            {
                get
                {
                    return new Location(owner.GetElementLast(info));
                }
            }

            /// <summary>
            /// Appends a new element to the end of the element list.
            /// </summary>
            public Location Append()
            {
                return new Location(owner.CreateElement(info));
            }

            /// <summary>
            /// Returns true if at least one element is present.
            /// </summary>
            public bool Exists
            {
                get
                {
                    return this.Count > 0;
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
            /// Removes all elements in the element list from the owner.
            /// </summary>
            public void Remove()
            {
                owner.RemoveElement(info);
            }

            /// <summary>
            /// Removes the element at the specified position from the owner.
            /// </summary>
            /// <param name="index">The position in the list.</param>
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return new Location.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }

            /// <summary>
            /// Gets the meta information of the element.
            /// </summary>
            public Altova.Xml.Meta.Element Info
            {
                get
                {
                    return new Altova.Xml.Meta.Element(info);
                }
            }
        }

        /// <summary>
        /// Encapsulates a member of the component.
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

            public Log this[int i]
            {
                get
                {
                    return At(i);
                }
            }

            public Log At(int index)
            {
                return new Log(owner.GetElementAt(info, index));
            }

            /// <summary>
            /// Returns the first element in the owner.
            /// </summary>
            public Log First
            {
                get
                {
                    return new Log(owner.GetElementFirst(info));
                }
            }

            /// <summary>
            /// Returns the last element in the owner.
            /// </summary>
            public Log Last
            {
                get
                {
                    return new Log(owner.GetElementLast(info));
                }
            }

            /// <summary>
            /// Appends a new element to the end of the element list.
            /// </summary>
            public Log Append()
            {
                return new Log(owner.CreateElement(info));
            }

            /// <summary>
            /// Returns true if at least one element is present.
            /// </summary>
            public bool Exists
            {
                get
                {
                    return this.Count > 0;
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
            /// Removes all elements in the element list from the owner.
            /// </summary>
            public void Remove()
            {
                owner.RemoveElement(info);
            }

            /// <summary>
            /// Removes the element at the specified position from the owner.
            /// </summary>
            /// <param name="index">The position in the list.</param>
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return new Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }

            /// <summary>
            /// Gets the meta information of the element.
            /// </summary>
            public Altova.Xml.Meta.Element Info
            {
                get
                {
                    return new Altova.Xml.Meta.Element(info);
                }
            }
        }

        public MemberAttribute_ParentCompanyNumber ParentCompanyNumber;
        public MemberAttribute_CompanyNumber CompanyNumber;
        public MemberElement_Location2 Location2;
        public MemberElement_Log2 Log2;


        private void instantiateMembers()
        {
            ParentCompanyNumber = new MemberAttribute_ParentCompanyNumber(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
            CompanyNumber = new MemberAttribute_CompanyNumber(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
            Location2 = new MemberElement_Location2(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
            Log2 = new MemberElement_Log2(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
        }

        internal class Enumerator : Altova.Xml.EnumeratorBase
        {
            public Enumerator(System.Collections.IEnumerator inner) : base(inner)
            {
            }

            public override object Current
            {
                get
                {
                    return new CompanyType2((System.Xml.XmlNode)InnerCurrent);
                }
            }
        }

    }
}
