using System;
using Altova.Types;

namespace XmlV2Class.Prepedimento
{
	#region PurchaseInvoiceMaterialItem Type

    /// <summary>
    /// An XML structure modeling a material line item of a purchase invoice
    /// </summary>
    public class PurchaseInvoiceMaterialItem : PurchaseInvoiceItemType
    {
        #region Constructor
        #region System.Xml constructor
        public PurchaseInvoiceMaterialItem(System.Xml.XmlNode init) : base(init)
        {
            instantiateMembers();
        }
        #endregion // System.Xml constructor

        #endregion // Constructor

        #region Members
        /// <summary>
        /// Represents the DocumentType's attribute "Item"
        /// </summary>
        public MemberAttribute_Item Item;
        ///<summary>Represents the DocumentType's attribute "Item"</summary>
        public class MemberAttribute_Item
        {
            ///<summary>Retrieves the attribute's string value</summary>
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

            ///<summary>Checks if the attribute exists</summary>
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }

            ///<summary>Removes this instance of the attribute from its parent element</summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            ///<summary>Returns an instance object that holds info on this XML Schema attribute</summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }

            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
        }

        /// <summary>
        /// Represents the DocumentType's attribute "InvoiceNumber"
        /// </summary>
        public MemberAttribute_InvoiceNumber InvoiceNumber;
        ///<summary>Represents the DocumentType's attribute "InvoiceNumber"</summary>
        public class MemberAttribute_InvoiceNumber
        {
            ///<summary>Retrieves the attribute's string value</summary>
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

            ///<summary>Checks if the attribute exists</summary>
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }

            ///<summary>Removes this instance of the attribute from its parent element</summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            ///<summary>Returns an instance object that holds info on this XML Schema attribute</summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }

            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_InvoiceNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
        }

        /// <summary>
        /// Represents the DocumentType's attribute "Description2"
        /// </summary>
        public MemberAttribute_Description2 Description2;
        ///<summary>Represents the DocumentType's attribute "Description2"</summary>
        public class MemberAttribute_Description2
        {
            ///<summary>Retrieves the attribute's string value</summary>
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

            ///<summary>Checks if the attribute exists</summary>
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }

            ///<summary>Removes this instance of the attribute from its parent element</summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            ///<summary>Returns an instance object that holds info on this XML Schema attribute</summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }

            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
        }

        /// <summary>
        /// Represents the DocumentType's attribute "PUMQuantity"
        /// </summary>
        public MemberAttribute_PUMQuantity PUMQuantity;
        ///<summary>Represents the DocumentType's attribute "PUMQuantity"</summary>
        public class MemberAttribute_PUMQuantity
        {
            ///<summary>Retrieves the attribute's decimal value</summary>
            public decimal Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            ///<summary>Checks if the attribute exists</summary>
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }

            ///<summary>Removes this instance of the attribute from its parent element</summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            ///<summary>Returns an instance object that holds info on this XML Schema attribute</summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }

            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_PUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
        }

        /// <summary>
        /// Represents the DocumentType's attribute "CUMQuantity"
        /// </summary>
        public MemberAttribute_CUMQuantity CUMQuantity;
        ///<summary>Represents the DocumentType's attribute "CUMQuantity"</summary>
        public class MemberAttribute_CUMQuantity
        {
            ///<summary>Retrieves the attribute's decimal value</summary>
            public decimal Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            ///<summary>Checks if the attribute exists</summary>
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }

            ///<summary>Removes this instance of the attribute from its parent element</summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            ///<summary>Returns an instance object that holds info on this XML Schema attribute</summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }

            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_CUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
        }

        /// <summary>
        /// Represents the DocumentType's attribute "UnitaryPrice"
        /// </summary>
        public MemberAttribute_UnitaryPrice UnitaryPrice;
        ///<summary>Represents the DocumentType's attribute "UnitaryPrice"</summary>
        public class MemberAttribute_UnitaryPrice
        {
            ///<summary>Retrieves the attribute's decimal value</summary>
            public decimal Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            ///<summary>Checks if the attribute exists</summary>
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }

            ///<summary>Removes this instance of the attribute from its parent element</summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            ///<summary>Returns an instance object that holds info on this XML Schema attribute</summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }

            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_UnitaryPrice(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
        }

        /// <summary>
        /// Represents the DocumentType's attribute "Amount"
        /// </summary>
        public MemberAttribute_Amount Amount;
        ///<summary>Represents the DocumentType's attribute "Amount"</summary>
        public class MemberAttribute_Amount
        {
            ///<summary>Retrieves the attribute's decimal value</summary>
            public decimal Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            ///<summary>Checks if the attribute exists</summary>
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }

            ///<summary>Removes this instance of the attribute from its parent element</summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            ///<summary>Returns an instance object that holds info on this XML Schema attribute</summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }

            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_Amount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
        }

        /// <summary>
        /// Represents the DocumentType's attribute "Taxes"
        /// </summary>
        public MemberAttribute_Taxes Taxes;
        ///<summary>Represents the DocumentType's attribute "Taxes"</summary>
        public class MemberAttribute_Taxes
        {
            ///<summary>Retrieves the attribute's decimal value</summary>
            public decimal Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            ///<summary>Checks if the attribute exists</summary>
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }

            ///<summary>Removes this instance of the attribute from its parent element</summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            ///<summary>Returns an instance object that holds info on this XML Schema attribute</summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }

            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_Taxes(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
        }

        /// <summary>
        /// Represents the DocumentType's attribute "Total"
        /// </summary>
        public MemberAttribute_Total Total;
        ///<summary>Represents the DocumentType's attribute "Total"</summary>
        public class MemberAttribute_Total
        {
            ///<summary>Retrieves the attribute's decimal value</summary>
            public decimal Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            ///<summary>Checks if the attribute exists</summary>
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }

            ///<summary>Removes this instance of the attribute from its parent element</summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            ///<summary>Returns an instance object that holds info on this XML Schema attribute</summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }

            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_Total(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
        }

        /// <summary>
        /// Represents the DocumentType's attribute "ReleaseReference"
        /// </summary>
        public MemberAttribute_ReleaseReference ReleaseReference;
        ///<summary>Represents the DocumentType's attribute "ReleaseReference"</summary>
        public class MemberAttribute_ReleaseReference
        {
            ///<summary>Retrieves the attribute's string value</summary>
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

            ///<summary>Checks if the attribute exists</summary>
            public bool Exists()
            {
                return (owner.GetAttribute(info) != null);
            }

            ///<summary>Removes this instance of the attribute from its parent element</summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            ///<summary>Returns an instance object that holds info on this XML Schema attribute</summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }

            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_ReleaseReference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
        }

        /// <summary>
        /// Represents the DocumentType's element "CUM"
        /// </summary>
        public MemberElement_CUM CUM;
        ///<summary>Represents the DocumentType's element "CUM"</summary>
        public class MemberElement_CUM : System.Collections.IEnumerable
        {
            /// <summary>
            /// Array-style read access to existing elements
            /// </summary>
            public MeasureUnit this[int i]
            {
                get { return At(i); }
            }

            /// <summary>
            /// Read access to existing elements based on their numeric index.
            /// Caution: XPath and XQuery expressions start indexing at 1,
            /// while .NET collections start at 0.
            /// Thus, Item[1] refers to the first item (i.e. At(0))
            /// </summary>
            /// <param name="index">Zero-based element index</param>
            public MeasureUnit At(int index)
            {
                return new MeasureUnit(owner.GetElementAt(info, index));
            }

            ///<summary>Read access to the first existing element</summary>
            public MeasureUnit First
            {
                get { return new MeasureUnit(owner.GetElementFirst(info)); }
            }

            ///<summary>Read access to the last existing element</summary>
            public MeasureUnit Last
            {
                get { return new MeasureUnit(owner.GetElementLast(info)); }
            }

            /// <summary>
            /// Appends a new element at the end of the sequence
            /// </summary>
            /// <returns>The new element instance</returns>
            public MeasureUnit Append()
            {
                return new MeasureUnit(owner.CreateElement(info));
            }

            ///<summary>Determines if one or more elements exist</summary>
            public bool Exists
            {
                get { return Count > 0; }
            }

            ///<summary>The number of elements in this sequence</summary>
            public int Count
            {
                get { return owner.CountElement(info); }
            }

            ///<summary>Removes all elements in the sequence</summary>
            public void Remove()
            {
                owner.RemoveElement(info);
            }

            /// <summary>
            /// Removes a specific element from the sequence
            /// </summary>
            /// <param name="index">Zero-based element index</param>
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }

            ///<summary>Returns an enumerator for iterating over the element of this sequence</summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return new MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }

            ///<summary>Returns an instance object that holds info on this XML Schema element</summary>
            public Altova.Xml.Meta.Element Info
            {
                get { return new Altova.Xml.Meta.Element(info); }
            }

            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberElement_CUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
        }

        /// <summary>
        /// Represents the DocumentType's element "PUM"
        /// </summary>
        public MemberElement_PUM PUM;
        ///<summary>Represents the DocumentType's element "PUM"</summary>
        public class MemberElement_PUM : System.Collections.IEnumerable
        {
            /// <summary>
            /// Array-style read access to existing elements
            /// </summary>
            public MeasureUnit this[int i]
            {
                get { return At(i); }
            }

            /// <summary>
            /// Read access to existing elements based on their numeric index.
            /// Caution: XPath and XQuery expressions start indexing at 1,
            /// while .NET collections start at 0.
            /// Thus, Item[1] refers to the first item (i.e. At(0))
            /// </summary>
            /// <param name="index">Zero-based element index</param>
            public MeasureUnit At(int index)
            {
                return new MeasureUnit(owner.GetElementAt(info, index));
            }

            ///<summary>Read access to the first existing element</summary>
            public MeasureUnit First
            {
                get { return new MeasureUnit(owner.GetElementFirst(info)); }
            }

            ///<summary>Read access to the last existing element</summary>
            public MeasureUnit Last
            {
                get { return new MeasureUnit(owner.GetElementLast(info)); }
            }

            /// <summary>
            /// Appends a new element at the end of the sequence
            /// </summary>
            /// <returns>The new element instance</returns>
            public MeasureUnit Append()
            {
                return new MeasureUnit(owner.CreateElement(info));
            }

            ///<summary>Determines if one or more elements exist</summary>
            public bool Exists
            {
                get { return Count > 0; }
            }

            ///<summary>The number of elements in this sequence</summary>
            public int Count
            {
                get { return owner.CountElement(info); }
            }

            ///<summary>Removes all elements in the sequence</summary>
            public void Remove()
            {
                owner.RemoveElement(info);
            }

            /// <summary>
            /// Removes a specific element from the sequence
            /// </summary>
            /// <param name="index">Zero-based element index</param>
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }

            ///<summary>Returns an enumerator for iterating over the element of this sequence</summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return new MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }

            ///<summary>Returns an instance object that holds info on this XML Schema element</summary>
            public Altova.Xml.Meta.Element Info
            {
                get { return new Altova.Xml.Meta.Element(info); }
            }

            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberElement_PUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
        }

        /// <summary>
        /// Represents the DocumentType's element "PartModel2"
        /// </summary>
        public MemberElement_PartModel2 PartModel2;
        ///<summary>Represents the DocumentType's element "PartModel2"</summary>
        public class MemberElement_PartModel2 : System.Collections.IEnumerable
        {
            /// <summary>
            /// Array-style read access to existing elements
            /// </summary>
            public PartModel this[int i]
            {
                get { return At(i); }
            }

            /// <summary>
            /// Read access to existing elements based on their numeric index.
            /// Caution: XPath and XQuery expressions start indexing at 1,
            /// while .NET collections start at 0.
            /// Thus, Item[1] refers to the first item (i.e. At(0))
            /// </summary>
            /// <param name="index">Zero-based element index</param>
            public PartModel At(int index)
            {
                return new PartModel(owner.GetElementAt(info, index));
            }

            ///<summary>Read access to the first existing element</summary>
            public PartModel First
            {
                get { return new PartModel(owner.GetElementFirst(info)); }
            }

            ///<summary>Read access to the last existing element</summary>
            public PartModel Last
            {
                get { return new PartModel(owner.GetElementLast(info)); }
            }

            /// <summary>
            /// Appends a new element at the end of the sequence
            /// </summary>
            /// <returns>The new element instance</returns>
            public PartModel Append()
            {
                return new PartModel(owner.CreateElement(info));
            }

            ///<summary>Determines if one or more elements exist</summary>
            public bool Exists
            {
                get { return Count > 0; }
            }

            ///<summary>The number of elements in this sequence</summary>
            public int Count
            {
                get { return owner.CountElement(info); }
            }

            ///<summary>Removes all elements in the sequence</summary>
            public void Remove()
            {
                owner.RemoveElement(info);
            }

            /// <summary>
            /// Removes a specific element from the sequence
            /// </summary>
            /// <param name="index">Zero-based element index</param>
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }

            ///<summary>Returns an enumerator for iterating over the element of this sequence</summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return new PartModel.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }

            ///<summary>Returns an instance object that holds info on this XML Schema element</summary>
            public Altova.Xml.Meta.Element Info
            {
                get { return new Altova.Xml.Meta.Element(info); }
            }

            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
        }

        /// <summary>
        /// Represents the DocumentType's element "PartBySupplier2"
        /// </summary>
        public MemberElement_PartBySupplier2 PartBySupplier2;
        ///<summary>Represents the DocumentType's element "PartBySupplier2"</summary>
        public class MemberElement_PartBySupplier2 : System.Collections.IEnumerable
        {
            /// <summary>
            /// Array-style read access to existing elements
            /// </summary>
            public PartBySupplier this[int i]
            {
                get { return At(i); }
            }

            /// <summary>
            /// Read access to existing elements based on their numeric index.
            /// Caution: XPath and XQuery expressions start indexing at 1,
            /// while .NET collections start at 0.
            /// Thus, Item[1] refers to the first item (i.e. At(0))
            /// </summary>
            /// <param name="index">Zero-based element index</param>
            public PartBySupplier At(int index)
            {
                return new PartBySupplier(owner.GetElementAt(info, index));
            }

            ///<summary>Read access to the first existing element</summary>
            public PartBySupplier First
            {
                get { return new PartBySupplier(owner.GetElementFirst(info)); }
            }

            ///<summary>Read access to the last existing element</summary>
            public PartBySupplier Last
            {
                get { return new PartBySupplier(owner.GetElementLast(info)); }
            }

            /// <summary>
            /// Appends a new element at the end of the sequence
            /// </summary>
            /// <returns>The new element instance</returns>
            public PartBySupplier Append()
            {
                return new PartBySupplier(owner.CreateElement(info));
            }

            ///<summary>Determines if one or more elements exist</summary>
            public bool Exists
            {
                get { return Count > 0; }
            }

            ///<summary>The number of elements in this sequence</summary>
            public int Count
            {
                get { return owner.CountElement(info); }
            }

            ///<summary>Removes all elements in the sequence</summary>
            public void Remove()
            {
                owner.RemoveElement(info);
            }

            /// <summary>
            /// Removes a specific element from the sequence
            /// </summary>
            /// <param name="index">Zero-based element index</param>
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }

            ///<summary>Returns an enumerator for iterating over the element of this sequence</summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return new PartBySupplier.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }

            ///<summary>Returns an instance object that holds info on this XML Schema element</summary>
            public Altova.Xml.Meta.Element Info
            {
                get { return new Altova.Xml.Meta.Element(info); }
            }

            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberElement_PartBySupplier2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
        }

        /// <summary>
        /// Represents the DocumentType's element "OrderItem"
        /// </summary>
        public MemberElement_OrderItem OrderItem;
        ///<summary>Represents the DocumentType's element "OrderItem"</summary>
        public class MemberElement_OrderItem : System.Collections.IEnumerable
        {
            /// <summary>
            /// Array-style read access to existing elements
            /// </summary>
            public Purchase_Order_Item this[int i]
            {
                get { return At(i); }
            }

            /// <summary>
            /// Read access to existing elements based on their numeric index.
            /// Caution: XPath and XQuery expressions start indexing at 1,
            /// while .NET collections start at 0.
            /// Thus, Item[1] refers to the first item (i.e. At(0))
            /// </summary>
            /// <param name="index">Zero-based element index</param>
            public Purchase_Order_Item At(int index)
            {
                return new Purchase_Order_Item(owner.GetElementAt(info, index));
            }

            ///<summary>Read access to the first existing element</summary>
            public Purchase_Order_Item First
            {
                get { return new Purchase_Order_Item(owner.GetElementFirst(info)); }
            }

            ///<summary>Read access to the last existing element</summary>
            public Purchase_Order_Item Last
            {
                get { return new Purchase_Order_Item(owner.GetElementLast(info)); }
            }

            /// <summary>
            /// Appends a new element at the end of the sequence
            /// </summary>
            /// <returns>The new element instance</returns>
            public Purchase_Order_Item Append()
            {
                return new Purchase_Order_Item(owner.CreateElement(info));
            }

            ///<summary>Determines if one or more elements exist</summary>
            public bool Exists
            {
                get { return Count > 0; }
            }

            ///<summary>The number of elements in this sequence</summary>
            public int Count
            {
                get { return owner.CountElement(info); }
            }

            ///<summary>Removes all elements in the sequence</summary>
            public void Remove()
            {
                owner.RemoveElement(info);
            }

            /// <summary>
            /// Removes a specific element from the sequence
            /// </summary>
            /// <param name="index">Zero-based element index</param>
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }

            ///<summary>Returns an enumerator for iterating over the element of this sequence</summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return new Purchase_Order_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }

            ///<summary>Returns an instance object that holds info on this XML Schema element</summary>
            public Altova.Xml.Meta.Element Info
            {
                get { return new Altova.Xml.Meta.Element(info); }
            }

            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberElement_OrderItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
        }

        /// <summary>
        /// Represents the DocumentType's element "ReleaseItem"
        /// </summary>
        public MemberElement_ReleaseItem ReleaseItem;
        ///<summary>Represents the DocumentType's element "ReleaseItem"</summary>
        public class MemberElement_ReleaseItem : System.Collections.IEnumerable
        {
            /// <summary>
            /// Array-style read access to existing elements
            /// </summary>
            public Release_Item this[int i]
            {
                get { return At(i); }
            }

            /// <summary>
            /// Read access to existing elements based on their numeric index.
            /// Caution: XPath and XQuery expressions start indexing at 1,
            /// while .NET collections start at 0.
            /// Thus, Item[1] refers to the first item (i.e. At(0))
            /// </summary>
            /// <param name="index">Zero-based element index</param>
            public Release_Item At(int index)
            {
                return new Release_Item(owner.GetElementAt(info, index));
            }

            ///<summary>Read access to the first existing element</summary>
            public Release_Item First
            {
                get { return new Release_Item(owner.GetElementFirst(info)); }
            }

            ///<summary>Read access to the last existing element</summary>
            public Release_Item Last
            {
                get { return new Release_Item(owner.GetElementLast(info)); }
            }

            /// <summary>
            /// Appends a new element at the end of the sequence
            /// </summary>
            /// <returns>The new element instance</returns>
            public Release_Item Append()
            {
                return new Release_Item(owner.CreateElement(info));
            }

            ///<summary>Determines if one or more elements exist</summary>
            public bool Exists
            {
                get { return Count > 0; }
            }

            ///<summary>The number of elements in this sequence</summary>
            public int Count
            {
                get { return owner.CountElement(info); }
            }

            ///<summary>Removes all elements in the sequence</summary>
            public void Remove()
            {
                owner.RemoveElement(info);
            }

            /// <summary>
            /// Removes a specific element from the sequence
            /// </summary>
            /// <param name="index">Zero-based element index</param>
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }

            ///<summary>Returns an enumerator for iterating over the element of this sequence</summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return new Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }

            ///<summary>Returns an instance object that holds info on this XML Schema element</summary>
            public Altova.Xml.Meta.Element Info
            {
                get { return new Altova.Xml.Meta.Element(info); }
            }

            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;

            public MemberElement_ReleaseItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
        }
        #endregion // Members

        #region TypeInfo
        ///<summary>Returns metadata information for this document</summary>
        public static Altova.Xml.Meta.ComplexType StaticInfo
        {
            get
            {
                return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_PurchaseInvoiceMaterialItem]);
            }

        }
        #endregion //TypeInfo
        #region InstantiateMembers
        private void instantiateMembers()
        {
            Item = new MemberAttribute_Item(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Item]);
            InvoiceNumber = new MemberAttribute_InvoiceNumber(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_InvoiceNumber]);
            Description2 = new MemberAttribute_Description2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Description2]);
            PUMQuantity = new MemberAttribute_PUMQuantity(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUMQuantity]);
            CUMQuantity = new MemberAttribute_CUMQuantity(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUMQuantity]);
            UnitaryPrice = new MemberAttribute_UnitaryPrice(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_UnitaryPrice]);
            Amount = new MemberAttribute_Amount(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Amount]);
            Taxes = new MemberAttribute_Taxes(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Taxes]);
            Total = new MemberAttribute_Total(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Total]);
            ReleaseReference = new MemberAttribute_ReleaseReference(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseReference]);
            CUM = new MemberElement_CUM(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUM]);
            PUM = new MemberElement_PUM(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUM]);
            PartModel2 = new MemberElement_PartModel2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartModel2]);
            PartBySupplier2 = new MemberElement_PartBySupplier2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartBySupplier2]);
            OrderItem = new MemberElement_OrderItem(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_OrderItem]);
            ReleaseItem = new MemberElement_ReleaseItem(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseItem]);
        }
        #endregion // InstantiateMembers
        #region XsiType
        public void SetXsiType()
        {
            Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PurchaseInvoiceMaterialItem", ""));
        }
        #endregion // XsiType

        internal class Enumerator : EnumeratorBase
        {
            public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
            public override object Current
            {
                get { return new PurchaseInvoiceMaterialItem((System.Xml.XmlNode)(InnerCurrent)); }
            }
        }
    }
	#endregion // PurchaseInvoiceMaterialItem Type
}
