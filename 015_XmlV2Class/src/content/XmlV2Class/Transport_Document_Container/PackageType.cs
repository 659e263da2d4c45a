using System;
using System.Xml;
using System.Collections;
using Altova.Xml;
namespace XmlV2Class
{
namespace Transport_Document_Container
{
    public class PackageType : Altova.Xml.TypeBase
    {
        #region Attribute

        /// <summary>
        /// This is a member object that represents the Code attribute.
        /// </summary>
        public MemberAttribute_Code Code;

        /// <summary>
        /// This is a member object that represents the Active attribute.
        /// </summary>
        public MemberAttribute_Active Active;
        #endregion 
        #region Base Element Name

        /// <summary>
        /// This is an indexed member object that represents the Name element.
        /// This object contains methods that can be called to get the nth
        /// element (At method), the first element (First property), or the last element (Last property).
        /// </summary>
        public MemberElement_Name Name;
        #endregion 
        #region Static

        /// <summary>
        /// The StaticInfo property returns the generated type information. The information
        /// is filled in to be used in the constructor.
        /// </summary>
        public static Altova.Xml.Meta.ComplexType StaticInfo
        {
            get
            {
                return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_PackageType]);
            }
        }
        #endregion



        /// <summary>
        /// Construct an instance of this class using an existing XML node.
        /// </summary>
        public PackageType(System.Xml.XmlNode init) : base(init)
        {
            instantiateMembers();
        }


        #region InstantiateMembers


        /// <summary>
        /// Create instances of the C# class for each member in this XML object.
        /// </summary>
        private void instantiateMembers()
        {
            Code = new MemberAttribute_Code(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PackageType_altova_Code]);
            Active = new MemberAttribute_Active(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PackageType_altova_Active]);
            Name = new MemberElement_Name(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PackageType_altova_Name]);
        }




        #endregion




        public void SetXsiType()
        {
            Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PackageType", ""));
        }




        #region Iterator class for Base Type This Type May Be Extended By
        internal class Enumerator : EnumeratorBase
        {
            public Enumerator(System.Collections.IEnumerator inner) :
                base(inner)
            {
            }
            public override object Current
            {
                get
                {
                    return new PackageType((System.Xml.XmlNode)InnerCurrent);
                }
            }
        }
        #endregion


        #region Attribute member class: Code
        /// <summary>
        /// MemberAttribute_Code is a C# class the represents the Code attribute.
        /// This class is used as a member of PackageType class.
        /// <summary>
        public class MemberAttribute_Code
        {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;



            /// <summary>
            /// This constructor should not be called directly. The constructor require a reference
            /// to the object that owns it. The owner is the instance of the PackageType class that
            /// represents the parent element.
            /// </summary>
            public MemberAttribute_Code(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }


            /// <summary>
            /// This property gets and sets the value of the Code attribute.
            /// </summary>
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
            /// This function returns 'true' if the calling element has the Code attribute. 
            /// It returns 'false' if this attribute does not exist in the element.
            /// </summary>
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }

            /// <summary>
            /// This function will delete the Code attribute from the element.
            /// </summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }
            /// <summary>
            /// The Info property returns the generated type information. The information
            /// is filled in to be used in the constructor.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get
                {
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }

        }
        #endregion


        #region Attribute member class: Active
        /// <summary>
        /// MemberAttribute_Active is a C# class the represents the Active attribute.
        /// This class is used as a member of PackageType class.
        /// <summary>
        public class MemberAttribute_Active
        {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;



            /// <summary>
            /// This constructor should not be called directly. The constructor require a reference
            /// to the object that owns it. The owner is the instance of the PackageType class that
            /// represents the parent element.
            /// </summary>
            public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }


            /// <summary>
            /// This property gets and sets the value of the Active attribute.
            /// </summary>
            public bool Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }
            /// <summary>
            /// This function returns 'true' if the calling element has the Active attribute. 
            /// It returns 'false' if this attribute does not exist in the element.
            /// </summary>
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }

            /// <summary>
            /// This function will delete the Active attribute from the element.
            /// </summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }
            /// <summary>
            /// The Info property returns the generated type information. The information
            /// is filled in to be used in the constructor.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get
                {
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }

        }
        #endregion


        #region Base element member class: Name
        /// <summary>
        /// MemberElement_Name is an indexed member object that represents the Name element. The
        /// object contains methods that can be called to get the nth element (At method), the
        /// first element (First property), or the last element (Last property). The object also
        /// contains methods that can be used to append (Append method) and
        /// remove (Remove and RemoveAt methods) the element. This class is used as a member of PackageType class.
        /// <summary>
        public class MemberElement_Name : System.Collections.IEnumerable
        {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            /// <summary>
            /// This constructor should not be called directly. The constructor require a reference
            /// to the object that owns it. The owner is the instance of the PackageType class that
            /// represents the parent element.
            /// </summary>
            public MemberElement_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            /// <summary>
            /// This indexer returns the nth Name element in the collection.
            /// </summary>
            /// <param name="i">
            /// The index to the element.
            /// </param>
            public Description this[int i]
            {
                get
                {
                    return At(i);
                }
            }

            /// <summary>
            /// This function returns the nth element in the collection.
            /// </summary>
            /// <param name="index">
            /// The index to the element.
            /// </param>
            public Description At(int index)
            {
                return new Description(owner.GetElementAt(info, index));
            }

            /// <summary>
            /// This function returns the first element in the collection.
            /// </summary>
            public Description First
            {
                get
                {
                    return new Description(owner.GetElementFirst(info));
                }
            }

            /// <summary>
            /// This function returns the last element in the collection.
            /// </summary>
            public Description Last
            {
                get
                {
                    return new Description(owner.GetElementLast(info));
                }
            }


            /// <summary>
            /// This function creates a new element that is appended to the end of the collection.
            /// The return value is an object that represents the new element.
            /// <summary>
            /// <returns>
            /// The newly created object that can be filled with data.
            /// </returns>
            public Description Append()
            {
                return new Description(owner.CreateElement(info));
            }


            /// <summary>
            /// The function returns 'true' if there is at least one Name element in the parent element.
            /// The function returns 'false' if there isn't any Name element in the parent element.
            /// </summary>
            public bool Exists
            {
                get
                {
                    return Count > 0;
                }
            }



            /// <summary>
            /// Returns the number of "Name" elements, which is also the length of the MemberElement_Name.
            /// </summary>
            public int Count
            {
                get
                {
                    return owner.CountElement(info);
                }
            }


            /// <summary>
            /// This function removes all Name elements from the MemberElement_Name.
            /// </summary>
            public void Remove()
            {
                owner.RemoveElement(info);
            }

            /// <summary>
            /// This function removes the element at the position specified by index from the MemberElement_Name.
            /// </summary>
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }



            #region Iterator for MemberElement_Name
            /// <summary>
            /// GetEnumerator returns an enumerator that can iterate through all Name elements. The
            /// for-each syntax of C# uses this function to retrieve an enumerator in order to iterate
            /// through this object.
            /// </summary>
            /// <returns>
            /// An enumerator object that iterates through the Name elements.
            /// </returns>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return new Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            #endregion

            /// <summary>
            /// The Info property returns the generated type information. The information
            /// is filled in to be used in the constructor.
            /// </summary>
            public Altova.Xml.Meta.Element Info
            {
                get
                {
                    return new Altova.Xml.Meta.Element(info);
                }
            }
        }
        #endregion
    }
}
}
