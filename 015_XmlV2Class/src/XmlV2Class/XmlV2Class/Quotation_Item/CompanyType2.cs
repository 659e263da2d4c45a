namespace XmlV2Class.Quotation_Item
{
    using System.Collections;
    
    public class CompanyType2 : Altova.Xml.TypeBase
    {
        #region Attributes / Elements

        public MemberAttribute_ParentCompanyNumber ParentCompanyNumber;

        public MemberAttribute_CompanyNumber CompanyNumber;

        public MemberElement_Location2 Location2;

        public MemberElement_Log2 Log2;

        #endregion // Attributes / Elements

        #region Static Info

        public static Altova.Xml.Meta.ComplexType StaticInfo
        {
            get
            {
                Altova.TypeInfo.ComplexTypeInfo info = (Altova.TypeInfo.ComplexTypeInfo)Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_CompanyType2];
                return new Altova.Xml.Meta.ComplexType(info);
            }
        }

        #endregion // Static Info

        #region Construction

        public CompanyType2(System.Xml.XmlNode init) : base(init)
        {
            instantiateMembers();
        }

        /// <summary>
        /// Instantiates all member collections (elements and attributes).
        ///
        /// This method is called by the internal API. Client code does
        /// not need to call this method.
        /// </summary>
        private void instantiateMembers()
        {
            this.ParentCompanyNumber = new MemberAttribute_ParentCompanyNumber(this, Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
            this.CompanyNumber = new MemberAttribute_CompanyNumber(this, Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
            this.Location2 = new MemberElement_Location2(this, Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
            this.Log2 = new MemberElement_Log2(this, Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
        }

        #endregion // Construction

        internal new class Enumerator : global::Altova.Xml.TypeBase.EnumeratorBase
        {
            public Enumerator(IEnumerator inner) : base(inner) {}
            public override object Current
            {
                get { return new XmlV2Class.Quotation_Item.CompanyType2((System.Xml.XmlNode)InnerCurrent); }
            }
        }

        #region Attribute Member

        public class MemberAttribute_ParentCompanyNumber {
            private global::Altova.Xml.TypeBase owner;
            private global::Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_ParentCompanyNumber(global::Altova.Xml.TypeBase owner, global::Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            /// <value>
            /// Gets or sets the attribute's value.
            /// </value>
            public string Value
            {
                get
                {
                    return global::Altova.Xml.XmlTreeOperations.CastToString(global::Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                        global::Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            /// <summary>
            /// Indicates whether the attribute exists.
            /// </summary>
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }

            /// <summary>
            /// Removes this attribute.
            /// </summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            /// <value>
            /// Retrieves the attribute's meta data.
            /// </value>
            public global::Altova.Xml.Meta.Attribute Info
            {
                get
                {
                    return new global::Altova.Xml.Meta.Attribute(info);
                }
            }
        }
        public class MemberAttribute_CompanyNumber {
            private global::Altova.Xml.TypeBase owner;
            private global::Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_CompanyNumber(global::Altova.Xml.TypeBase owner, global::Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            /// <value>
            /// Gets or sets the attribute's value.
            /// </value>
            public string Value
            {
                get
                {
                    return global::Altova.Xml.XmlTreeOperations.CastToString(global::Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                        global::Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            /// <summary>
            /// Indicates whether the attribute exists.
            /// </summary>
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }

            /// <summary>
            /// Removes this attribute.
            /// </summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            /// <value>
            /// Retrieves the attribute's meta data.
            /// </value>
            public global::Altova.Xml.Meta.Attribute Info
            {
                get
                {
                    return new global::Altova.Xml.Meta.Attribute(info);
                }
            }
        }

        #endregion // Attribute Member

        #region Element Member

        public class MemberElement_Location2 : IEnumerable
        {
            private global::Altova.Xml.TypeBase owner;
            private global::Altova.TypeInfo.MemberInfo info;

            public MemberElement_Location2(global::Altova.Xml.TypeBase owner, global::Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            /// <summary>
            /// Provides access to the i-th element of the owning collection.
            /// </summary>
            public XmlV2Class.Quotation_Item.Location this[int i] { get { return this.At(i); } }

            /// <summary>
            /// Provides access to the element at the given index of the owning collection.
            /// </summary>
            public XmlV2Class.Quotation_Item.Location At(int index)
            {
                return new XmlV2Class.Quotation_Item.Location(owner.GetElementAt(info, index));
            }

            /// <summary>
            /// Provides access to the first element in the owning collection.
            /// </summary>
            public XmlV2Class.Quotation_Item.Location First
            {
                get
                {
                    return new XmlV2Class.Quotation_Item.Location(owner.GetElementFirst(info));
                }
            }

            /// <summary>
            /// Provides access to the last element in the owning collection.
            /// </summary>
            public XmlV2Class.Quotation_Item.Location Last
            {
                get
                {
                    return new XmlV2Class.Quotation_Item.Location(owner.GetElementLast(info));
                }
            }

            /// <summary>
            /// Creates a new element in the owning collection. The new element is not
            /// automatically added to the owner element or document.
            /// </summary>
            public XmlV2Class.Quotation_Item.Location Append()
            {
                return new XmlV2Class.Quotation_Item.Location(owner.CreateElement(info));
            }

            /// <value>
            /// Indicates whether an element exists in the owning collection.
            /// </value>
            public bool Exists { get { return (this.Count > 0); } }

            /// <summary>
            /// Returns the number of elements in the owning collection.
            /// </summary>
            /// <value>
            /// Retrieves the number of elements in the owning collection.
            /// </value>
            public int Count { get { return owner.CountElement(info); } }

            /// <summary>
            /// Deletes all elements in the owning collection.
            /// </summary>
            public void Remove()
            {
                owner.RemoveElement(info);
            }

            /// <summary>
            /// Deletes the element at the given index from the owning collection.
            /// </summary>
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }

            /// <summary>
            /// Returns an Enumerator.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return new XmlV2Class.Quotation_Item.Location.Enumerator(global::Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }

            /// <value>
            /// Retrieves the element's meta data.
            /// </value>
            public global::Altova.Xml.Meta.Element Info
            {
                get
                {
                    return new global::Altova.Xml.Meta.Element(info);
                }
            }
        }

        public class MemberElement_Log2 : IEnumerable
        {
            private global::Altova.Xml.TypeBase owner;
            private global::Altova.TypeInfo.MemberInfo info;

            public MemberElement_Log2(global::Altova.Xml.TypeBase owner, global::Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            /// <summary>
            /// Provides access to the i-th element of the owning collection.
            /// </summary>
            public XmlV2Class.Quotation_Item.Log this[int i] { get { return this.At(i); } }

            /// <summary>
            /// Provides access to the element at the given index of the owning collection.
            /// </summary>
            public XmlV2Class.Quotation_Item.Log At(int index)
            {
                return new XmlV2Class.Quotation_Item.Log(owner.GetElementAt(info, index));
            }

            /// <summary>
            /// Provides access to the first element in the owning collection.
            /// </summary>
            public XmlV2Class.Quotation_Item.Log First
            {
                get
                {
                    return new XmlV2Class.Quotation_Item.Log(owner.GetElementFirst(info));
                }
            }

            /// <summary>
            /// Provides access to the last element in the owning collection.
            /// </summary>
            public XmlV2Class.Quotation_Item.Log Last
            {
                get
                {
                    return new XmlV2Class.Quotation_Item.Log(owner.GetElementLast(info));
                }
            }

            /// <summary>
            /// Creates a new element in the owning collection. The new element is not
            /// automatically added to the owner element or document.
            /// </summary>
            public XmlV2Class.Quotation_Item.Log Append()
            {
                return new XmlV2Class.Quotation_Item.Log(owner.CreateElement(info));
            }

            /// <value>
            /// Indicates whether an element exists in the owning collection.
            /// </value>
            public bool Exists { get { return (this.Count > 0); } }

            /// <summary>
            /// Returns the number of elements in the owning collection.
            /// </summary>
            /// <value>
            /// Retrieves the number of elements in the owning collection.
            /// </value>
            public int Count { get { return owner.CountElement(info); } }

            /// <summary>
            /// Deletes all elements in the owning collection.
            /// </summary>
            public void Remove()
            {
                owner.RemoveElement(info);
            }

            /// <summary>
            /// Deletes the element at the given index from the owning collection.
            /// </summary>
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }

            /// <summary>
            /// Returns an Enumerator.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return new XmlV2Class.Quotation_Item.Log.Enumerator(global::Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }

            /// <value>
            /// Retrieves the element's meta data.
            /// </value>
            public global::Altova.Xml.Meta.Element Info
            {
                get
                {
                    return new global::Altova.Xml.Meta.Element(info);
                }
            }
        }

        #endregion // Element Member
    }
}
