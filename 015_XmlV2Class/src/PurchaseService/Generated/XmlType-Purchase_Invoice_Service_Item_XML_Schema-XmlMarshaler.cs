using System;
using System.Collections.Generic;
using Altova.Types;

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
    /// <summary>
    /// A TransportDocumentContainer complex type.
    /// </summary>
    public class TransportDocumentContainer : Altova.Xml.TypeBase
    {
        #region Members


        /// <summary>
        /// The Attribute EquipmentNumber.
        /// </summary>
        public TransportDocumentContainer.MemberAttribute_EquipmentNumber EquipmentNumber;

        /// <summary>
        /// The Attribute ChargeType2.
        /// </summary>
        public TransportDocumentContainer.MemberAttribute_ChargeType2 ChargeType2;

        /// <summary>
        /// The Attribute PaymentType2.
        /// </summary>
        public TransportDocumentContainer.MemberAttribute_PaymentType2 PaymentType2;

        /// <summary>
        /// The Attribute ServiceType2.
        /// </summary>
        public TransportDocumentContainer.MemberAttribute_ServiceType2 ServiceType2;

        /// <summary>
        /// The Element Container.
        /// </summary>
        public TransportDocumentContainer.MemberElement_Container Container;

        /// <summary>
        /// The Element Items.
        /// </summary>
        public TransportDocumentContainer.MemberElement_Items Items;

        #endregion
        #region Constructors and static properties/methods

        /// <summary>
        /// StaticInfo provides access to the complex type meta data.
        /// </summary>
        public static Altova.Xml.Meta.ComplexType StaticInfo
        {
            get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_TransportDocumentContainer]); }
        }

        /// <summary>
        /// Constructor to construct the object from an existing node.
        /// </summary>
        public TransportDocumentContainer(System.Xml.XmlNode init)
            : base(init)
        {
            instantiateMembers();

        }

        private void instantiateMembers()
        {
            EquipmentNumber = new TransportDocumentContainer.MemberAttribute_EquipmentNumber(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_EquipmentNumber]);
            ChargeType2 = new TransportDocumentContainer.MemberAttribute_ChargeType2(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_ChargeType2]);
            PaymentType2 = new TransportDocumentContainer.MemberAttribute_PaymentType2(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_PaymentType2]);
            ServiceType2 = new TransportDocumentContainer.MemberAttribute_ServiceType2(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_ServiceType2]);
            Container = new TransportDocumentContainer.MemberElement_Container(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_Container]);
            Items = new TransportDocumentContainer.MemberElement_Items(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_Items]);
        }

        #endregion
        #region Custom SetXsiType method

        /// <summary>
        /// Sets the xsi:type attribute of this element to the appropriate value
        /// depending on the language of the file.
        /// </summary>
        public void SetXsiType()
        {
            Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TransportDocumentContainer", ""));
        }

        #endregion

        internal class Enumerator : EnumeratorBase
        {
            public Enumerator(System.Collections.IEnumerator inner) : base (inner){}
            public override object Current { get { return new TransportDocumentContainer((System.Xml.XmlNode)InnerCurrent); } }
        }

        #region Attribute EquipmentNumber
        /// <summary>
        /// The Altova object representing the EquipmentNumber attribute.
        /// </summary>
        public class MemberAttribute_EquipmentNumber
        {
            Altova.Xml.TypeBase owner;
            Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_EquipmentNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// Sets/gets the value of the attribute. This attribute is of type "StringType".
            /// </summary>
            public string Value
            {
                get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }
            
            /// <summary>
            /// Returns true if the attribute exists, false otherwise.
            /// </summary>
            public bool Exists()
            {
                return owner.GetAttribute(info) != null;
            }
            
            /// <summary>
            /// Removes the attribute.
            /// </summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            /// <summary>
            /// Gets the meta info object representing the 'EquipmentNumber' attribute.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }
        }

        #endregion
        #region Attribute ChargeType2
        /// <summary>
        /// The Altova object representing the ChargeType2 attribute.
        /// </summary>
        public class MemberAttribute_ChargeType2
        {
            Altova.Xml.TypeBase owner;
            Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_ChargeType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// Sets/gets the value of the attribute. This attribute is of type "ChargeType2".
            /// </summary>
            public string Value
            {
                get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }
            
            /// <summary>
            /// Returns true if the attribute exists, false otherwise.
            /// </summary>
            public bool Exists()
            {
                return owner.GetAttribute(info) != null;
            }
            
            /// <summary>
            /// Removes the attribute.
            /// </summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            /// <summary>
            /// Gets the meta info object representing the 'ChargeType2' attribute.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }

            /// <summary>
            /// Returns the value as an Enum value. It will return ChargeType.Invalid if the attribute does not exists.
            /// </summary>
            public ChargeType.EnumValues EnumerationValue
            {
                get { return (ChargeType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 20); }
                set 
                { 
                    if(value >= 0 && value < (ChargeType.EnumValues) 20)
                        Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 1].stringValue);
                    else
                        throw new IndexOutOfRangeException();
                }
            }
        }

        #endregion
        #region Attribute PaymentType2
        /// <summary>
        /// The Altova object representing the PaymentType2 attribute.
        /// </summary>
        public class MemberAttribute_PaymentType2
        {
            Altova.Xml.TypeBase owner;
            Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_PaymentType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// Sets/gets the value of the attribute. This attribute is of type "PaymentType2".
            /// </summary>
            public string Value
            {
                get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }
            
            /// <summary>
            /// Returns true if the attribute exists, false otherwise.
            /// </summary>
            public bool Exists()
            {
                return owner.GetAttribute(info) != null;
            }
            
            /// <summary>
            /// Removes the attribute.
            /// </summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            /// <summary>
            /// Gets the meta info object representing the 'PaymentType2' attribute.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }

            /// <summary>
            /// Returns the value as an Enum value. It will return PaymentType.Invalid if the attribute does not exists.
            /// </summary>
            public PaymentType.EnumValues EnumerationValue
            {
                get { return (PaymentType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 2, 2); }
                set 
                { 
                    if(value >= 0 && value < (PaymentType.EnumValues) 2)
                        Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 2].stringValue);
                    else
                        throw new IndexOutOfRangeException();
                }
            }
        }

        #endregion
        #region Attribute ServiceType2
        /// <summary>
        /// The Altova object representing the ServiceType2 attribute.
        /// </summary>
        public class MemberAttribute_ServiceType2
        {
            Altova.Xml.TypeBase owner;
            Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_ServiceType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// Sets/gets the value of the attribute. This attribute is of type "TransportServiceType".
            /// </summary>
            public string Value
            {
                get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }
            
            /// <summary>
            /// Returns true if the attribute exists, false otherwise.
            /// </summary>
            public bool Exists()
            {
                return owner.GetAttribute(info) != null;
            }
            
            /// <summary>
            /// Removes the attribute.
            /// </summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            /// <summary>
            /// Gets the meta info object representing the 'ServiceType2' attribute.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }

            /// <summary>
            /// Returns the value as an Enum value. It will return TransportServiceType.Invalid if the attribute does not exists.
            /// </summary>
            public TransportServiceType.EnumValues EnumerationValue
            {
                get { return (TransportServiceType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 2, 8); }
                set 
                { 
                    if(value >= 0 && value < (TransportServiceType.EnumValues) 8)
                        Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 2].stringValue);
                    else
                        throw new IndexOutOfRangeException();
                }
            }
        }

        #endregion
        #region Element Container

        /// <summary>
        /// The Altova object representing the Container element.
        /// </summary>
        public class MemberElement_Container : System.Collections.IEnumerable
        {
            Altova.Xml.TypeBase owner;
            Altova.TypeInfo.MemberInfo info;
        
            public MemberElement_Container(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// Returns the element at the specified index.
            /// </summary>
            public ContainerType this[int i]
            {
                get { return At(i); }
            }

            /// <summary>
            /// Returns the element at the specified index.
            /// </summary>
            public ContainerType At(int index)
            {
                return new ContainerType(owner.GetElementAt(info, index));
            }
            
            /// <summary>
            /// Returns the first element.
            /// </summary>
            public ContainerType First
            {
                get { return new ContainerType(owner.GetElementFirst(info)); }
            }
            
            /// <summary>
            /// Returns the last element.
            /// </summary>
            public ContainerType Last
            {
                get { return new ContainerType(owner.GetElementLast(info)); }
            }
            
            /// <summary>
            /// Appends a new element to the end of the list of occurances.
            /// </summary>
            public ContainerType Append()
            {
                return new ContainerType(owner.CreateElement(info));
            }

            /// <summary>
            /// Returns true if at least one element with this name exists in the instance document.
            /// </summary>
            public bool Exists { get { return Count > 0; } }
            
            /// <summary>
            /// Gets the number of elements with this name, which exist in
            /// the instance document.
            /// </summary>
            public int Count
            {
                get { return owner.CountElement(info); }
            }

            #region Add functions

            #endregion
            #region Insert functions

            #endregion
            #region Remove functions

            /// <summary>
            /// Removes all elements with this name.
            /// </summary>
            public void Remove()
            {
                owner.RemoveElement(info);
            }
            
            /// <summary>
            /// Removes the element at the specified index.
            /// </summary>
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }

            #endregion
            
            /// <summary>
            /// Returns an enumerator to enumerate all elements with this name in the instance file.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return new ContainerType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            
            /// <summary>
            /// Gets the meta info object representing the 'Container' element.
            /// </summary>
            public Altova.Xml.Meta.Element Info
            {
                get { return new Altova.Xml.Meta.Element(info); }
            }
        }

        #endregion
        #region Element Items

        /// <summary>
        /// The Altova object representing the Items element.
        /// </summary>
        public class MemberElement_Items : System.Collections.IEnumerable
        {
            Altova.Xml.TypeBase owner;
            Altova.TypeInfo.MemberInfo info;
        
            public MemberElement_Items(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// Returns the element at the specified index.
            /// </summary>
            public ItemsType2 this[int i]
            {
                get { return At(i); }
            }

            /// <summary>
            /// Returns the element at the specified index.
            /// </summary>
            public ItemsType2 At(int index)
            {
                return new ItemsType2(owner.GetElementAt(info, index));
            }
            
            /// <summary>
            /// Returns the first element.
            /// </summary>
            public ItemsType2 First
            {
                get { return new ItemsType2(owner.GetElementFirst(info)); }
            }
            
            /// <summary>
            /// Returns the last element.
            /// </summary>
            public ItemsType2 Last
            {
                get { return new ItemsType2(owner.GetElementLast(info)); }
            }
            
            /// <summary>
            /// Appends a new element to the end of the list of occurances.
            /// </summary>
            public ItemsType2 Append()
            {
                return new ItemsType2(owner.CreateElement(info));
            }

            /// <summary>
            /// Returns true if at least one element with this name exists in the instance document.
            /// </summary>
            public bool Exists { get { return Count > 0; } }
            
            /// <summary>
            /// Gets the number of elements with this name, which exist in
            /// the instance document.
            /// </summary>
            public int Count
            {
                get { return owner.CountElement(info); }
            }

            #region Add functions

            #endregion
            #region Insert functions

            #endregion
            #region Remove functions

            /// <summary>
            /// Removes all elements with this name.
            /// </summary>
            public void Remove()
            {
                owner.RemoveElement(info);
            }
            
            /// <summary>
            /// Removes the element at the specified index.
            /// </summary>
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }

            #endregion
            
            /// <summary>
            /// Returns an enumerator to enumerate all elements with this name in the instance file.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return new ItemsType2.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            
            /// <summary>
            /// Gets the meta info object representing the 'Items' element.
            /// </summary>
            public Altova.Xml.Meta.Element Info
            {
                get { return new Altova.Xml.Meta.Element(info); }
            }
        }

        #endregion
    }

    /// <summary>
    /// A TransportServiceType simple type.
    /// </summary>
    public class TransportServiceType : Altova.Xml.TypeBase
    {
        public enum EnumValues
        {
            eCOA,
            eCOB,
            eREG,
            eNOR,
            eIAT,
            eFLA,
            eNOR2,
            eIMP,
            Invalid = -1,
        }

        /// <summary>
        /// StaticInfo provides access to the simple type meta data.
        /// </summary>
        public static Altova.Xml.Meta.SimpleType StaticInfo
        {
            get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_TransportServiceType]); }
        }
    
        /// <summary>
        /// Constructor to construct the object from an existing node.
        /// </summary>
        public TransportServiceType(System.Xml.XmlNode init) : base(init)
        {
            instantiateMembers();
            
        }

        private void instantiateMembers()
        {
        }
    }

    /// <summary>
    /// A TransportType simple type.
    /// </summary>
    public class TransportType : Altova.Xml.TypeBase
    {
        public enum EnumValues
        {
            eAIR,
            eSEA,
            eTRUCK,
            eRAILROADER,
            eRAILROADER_OF_DOUBLE_RAMMER,
            eOTHERS,
            eMAIL,
            eMULTIMODAL,
            eWAGON__RAILROADER,
            ePIPE,
            eCABLES,
            ePIPELINES,
            eUNDECLARED,
            Invalid = -1,
        }

        /// <summary>
        /// StaticInfo provides access to the simple type meta data.
        /// </summary>
        public static Altova.Xml.Meta.SimpleType StaticInfo
        {
            get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_TransportType]); }
        }
    
        /// <summary>
        /// Constructor to construct the object from an existing node.
        /// </summary>
        public TransportType(System.Xml.XmlNode init) : base(init)
        {
            instantiateMembers();
            
        }

        private void instantiateMembers()
        {
        }
    }

    /// <summary>
    /// A TypeEntity simple type.
    /// </summary>
    public class TypeEntity : Altova.Xml.TypeBase
    {
        public enum EnumValues
        {
            eCUSTOM_BROKER,
            eWAREHOUSE,
            eSUPPLIER,
            eCUSTOMER,
            eCOMPANY,
            eINSURANCE_COMPANY,
            eCARRIER,
            Invalid = -1,
        }

        /// <summary>
        /// StaticInfo provides access to the simple type meta data.
        /// </summary>
        public static Altova.Xml.Meta.SimpleType StaticInfo
        {
            get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_TypeEntity]); }
        }
    
        /// <summary>
        /// Constructor to construct the object from an existing node.
        /// </summary>
        public TypeEntity(System.Xml.XmlNode init) : base(init)
        {
            instantiateMembers();
            
        }

        private void instantiateMembers()
        {
        }
    }

    /// <summary>
    /// A TypeOfMaterial simple type.
    /// </summary>
    public class TypeOfMaterial : Altova.Xml.TypeBase
    {
        public enum EnumValues
        {
            eFERT,
            eHALB,
            eZERS,
            eZFHM,
            eZHIB,
            eZROH,
            Invalid = -1,
        }

        /// <summary>
        /// StaticInfo provides access to the simple type meta data.
        /// </summary>
        public static Altova.Xml.Meta.SimpleType StaticInfo
        {
            get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_TypeOfMaterial]); }
        }
    
        /// <summary>
        /// Constructor to construct the object from an existing node.
        /// </summary>
        public TypeOfMaterial(System.Xml.XmlNode init) : base(init)
        {
            instantiateMembers();
            
        }

        private void instantiateMembers()
        {
        }
    }

    /// <summary>
    /// A UpdateType simple type.
    /// </summary>
    public class UpdateType : Altova.Xml.TypeBase
    {
        public enum EnumValues
        {
            eException,
            eTransaction,
            eCoworkers,
            eBusiness_Network,
            Invalid = -1,
        }

        /// <summary>
        /// StaticInfo provides access to the simple type meta data.
        /// </summary>
        public static Altova.Xml.Meta.SimpleType StaticInfo
        {
            get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_UpdateType]); }
        }
    
        /// <summary>
        /// Constructor to construct the object from an existing node.
        /// </summary>
        public UpdateType(System.Xml.XmlNode init) : base(init)
        {
            instantiateMembers();
            
        }

        private void instantiateMembers()
        {
        }
    }

    /// <summary>
    /// A UsageType simple type.
    /// </summary>
    public class UsageType : Altova.Xml.TypeBase
    {
        public enum EnumValues
        {
            eDISTANCE,
            eWEIGHT,
            eFULL_EQUIPMENT,
            eCHARTER,
            Invalid = -1,
        }

        /// <summary>
        /// StaticInfo provides access to the simple type meta data.
        /// </summary>
        public static Altova.Xml.Meta.SimpleType StaticInfo
        {
            get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_UsageType]); }
        }
    
        /// <summary>
        /// Constructor to construct the object from an existing node.
        /// </summary>
        public UsageType(System.Xml.XmlNode init) : base(init)
        {
            instantiateMembers();
            
        }

        private void instantiateMembers()
        {
        }
    }

    /// <summary>
    /// A User complex type.
    /// </summary>
    public class User : Altova.Xml.TypeBase
    {
        #region Members


        /// <summary>
        /// The Attribute FirstName.
        /// </summary>
        public User.MemberAttribute_FirstName FirstName;

        /// <summary>
        /// The Attribute LastName.
        /// </summary>
        public User.MemberAttribute_LastName LastName;

        /// <summary>
        /// The Attribute eMail.
        /// </summary>
        public User.MemberAttribute_eMail eMail;

        #endregion
        #region Constructors and static properties/methods

        /// <summary>
        /// StaticInfo provides access to the complex type meta data.
        /// </summary>
        public static Altova.Xml.Meta.ComplexType StaticInfo
        {
            get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_User]); }
        }

        /// <summary>
        /// Constructor to construct the object from an existing node.
        /// </summary>
        public User(System.Xml.XmlNode init)
            : base(init)
        {
            instantiateMembers();

        }

        private void instantiateMembers()
        {
            FirstName = new User.MemberAttribute_FirstName(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_User_altova_FirstName]);
            LastName = new User.MemberAttribute_LastName(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_User_altova_LastName]);
            eMail = new User.MemberAttribute_eMail(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_User_altova_eMail]);
        }

        #endregion
        #region Custom SetXsiType method

        /// <summary>
        /// Sets the xsi:type attribute of this element to the appropriate value
        /// depending on the language of the file.
        /// </summary>
        public void SetXsiType()
        {
            Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("User", ""));
        }

        #endregion

        internal class Enumerator : EnumeratorBase
        {
            public Enumerator(System.Collections.IEnumerator inner) : base (inner){}
            public override object Current { get { return new User((System.Xml.XmlNode)InnerCurrent); } }
        }

        #region Attribute FirstName
        /// <summary>
        /// The Altova object representing the FirstName attribute.
        /// </summary>
        public class MemberAttribute_FirstName
        {
            Altova.Xml.TypeBase owner;
            Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_FirstName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// Sets/gets the value of the attribute. This attribute is of type "StringType".
            /// </summary>
            public string Value
            {
                get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }
            
            /// <summary>
            /// Returns true if the attribute exists, false otherwise.
            /// </summary>
            public bool Exists()
            {
                return owner.GetAttribute(info) != null;
            }
            
            /// <summary>
            /// Removes the attribute.
            /// </summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            /// <summary>
            /// Gets the meta info object representing the 'FirstName' attribute.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }
        }

        #endregion
        #region Attribute LastName
        /// <summary>
        /// The Altova object representing the LastName attribute.
        /// </summary>
        public class MemberAttribute_LastName
        {
            Altova.Xml.TypeBase owner;
            Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_LastName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// Sets/gets the value of the attribute. This attribute is of type "StringType".
            /// </summary>
            public string Value
            {
                get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }
            
            /// <summary>
            /// Returns true if the attribute exists, false otherwise.
            /// </summary>
            public bool Exists()
            {
                return owner.GetAttribute(info) != null;
            }
            
            /// <summary>
            /// Removes the attribute.
            /// </summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            /// <summary>
            /// Gets the meta info object representing the 'LastName' attribute.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }
        }

        #endregion
        #region Attribute eMail
        /// <summary>
        /// The Altova object representing the eMail attribute.
        /// </summary>
        public class MemberAttribute_eMail
        {
            Altova.Xml.TypeBase owner;
            Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_eMail(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// Sets/gets the value of the attribute. This attribute is of type "StringType".
            /// </summary>
            public string Value
            {
                get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
            }
            
            /// <summary>
            /// Returns true if the attribute exists, false otherwise.
            /// </summary>
            public bool Exists()
            {
                return owner.GetAttribute(info) != null;
            }
            
            /// <summary>
            /// Removes the attribute.
            /// </summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            /// <summary>
            /// Gets the meta info object representing the 'eMail' attribute.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get { return new Altova.Xml.Meta.Attribute(info); }
            }
        }

        #endregion
    }

    /// <summary>
    /// A VendorType simple type.
    /// </summary>
    public class VendorType : Altova.Xml.TypeBase
    {
        public enum EnumValues
        {
            eNational,
            eInternational,
            Invalid = -1,
        }

        /// <summary>
        /// StaticInfo provides access to the simple type meta data.
        /// </summary>
        public static Altova.Xml.Meta.SimpleType StaticInfo
        {
            get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_VendorType]); }
        }
    
        /// <summary>
        /// Constructor to construct the object from an existing node.
        /// </summary>
        public VendorType(System.Xml.XmlNode init) : base(init)
        {
            instantiateMembers();
            
        }

        private void instantiateMembers()
        {
        }
    }
}
