/*
 * Wraps System.Xml nodes in typed classes derived from Altova.Xml.TypeBase, which read and write
 * the wrapped node on every access instead of copying data out. A complex type's constructor
 * passes the node to the base, then builds one accessor per attribute or child element, each
 * holding the owner and a MemberInfo taken from WMS_Reception_Item_TypeInfo.binder.Members at a
 * fixed index. Attribute accessors convert values to strings or enumeration indexes through
 * XmlTreeOperations. Element accessors count, index, append, remove and enumerate child nodes,
 * wrapping each one in a fresh typed object. The simple types expose only StaticInfo and an
 * EnumValues list.
 */
using System;
using Altova.Xml;
using Altova.Types;
using System.Collections;
using System.Xml;

namespace XmlV2Class.WMS_Reception_Item
{
	/// <summary>
	/// Complex type with four attributes and two repeatable child elements, all reached through the
	/// accessor fields below, which share this instance's Node.
	/// </summary>
	public class TransportDocumentContainer : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each accessor field is public and assigned once by instantiateMembers during
		/// construction; replacing one from outside detaches it from the binder's member info.
		/// </summary>
		public TransportDocumentContainer.MemberAttribute_EquipmentNumber EquipmentNumber;
		public TransportDocumentContainer.MemberAttribute_ChargeType2 ChargeType2;
		public TransportDocumentContainer.MemberElement_Container Container;
		public TransportDocumentContainer.MemberAttribute_PaymentType2 PaymentType2;
		public TransportDocumentContainer.MemberElement_Items Items;
		public TransportDocumentContainer.MemberAttribute_ServiceType2 ServiceType2;
        #region Static Information

        /// <summary>
        /// Builds a new ComplexType wrapper on every read, so comparing two results by reference is
        /// not meaningful; the type entry comes from the shared binder table.
        /// </summary>
        public static Altova.Xml.Meta.ComplexType StaticInfo
        {
            get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_TransportDocumentContainer]); }
        }

        #endregion

		
        #region Constructors

		/// <summary>
		/// The base constructor must store the node first, because every accessor created next
		/// reads owner.Node each time it is used.
		/// </summary>
		public  TransportDocumentContainer(System.Xml.XmlNode init) : base(init) 
		{
		    instantiateMembers();
		}
        #endregion

        #region Member Instantiation
	    /// <summary>
	    /// Each accessor receives this instance as owner, so it follows whatever node the owner
	    /// holds rather than a snapshot; the binder indexes must match the member each field stands
	    /// for.
	    /// </summary>
	    private void instantiateMembers()
	    {
			EquipmentNumber = new TransportDocumentContainer.MemberAttribute_EquipmentNumber(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_EquipmentNumber]);
			ChargeType2 = new TransportDocumentContainer.MemberAttribute_ChargeType2(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_ChargeType2]);
			Container = new TransportDocumentContainer.MemberElement_Container(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_Container]);
			PaymentType2 = new TransportDocumentContainer.MemberAttribute_PaymentType2(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_PaymentType2]);
			Items = new TransportDocumentContainer.MemberElement_Items(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_Items]);
			ServiceType2 = new TransportDocumentContainer.MemberAttribute_ServiceType2(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_ServiceType2]);

		}
        #endregion

        /// <summary>
        /// Writes xsi:type in the XML Schema instance namespace with the unqualified name
        /// TransportDocumentContainer, marking the node's runtime type explicitly, for example when
        /// it sits where a base or different type is declared.
        /// </summary>
        public void SetXsiType()
        {
            Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TransportDocumentContainer", ""));
        }

        /// <summary>
        /// Adapts a plain node enumerator so that foreach over a member collection yields typed
        /// objects instead of raw XmlNode values.
        /// </summary>
        internal class Enumerator : Altova.Xml.EnumeratorBase
        {
            public Enumerator(IEnumerator inner) : base(inner) { }

            /// <summary>
            /// A new wrapper is built on every read of Current, so two reads give distinct objects
            /// over the same node; the cast fails if the inner item is not an XmlNode.
            /// </summary>
            public override object Current { get { return new TransportDocumentContainer((XmlNode)InnerCurrent); } }

        }

		/// <summary>
		/// Accessor for a plain string attribute; it keeps no value of its own and forwards every
		/// call to the owner's node.
		/// </summary>
		public class MemberAttribute_EquipmentNumber
		{
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
            public MemberAttribute_EquipmentNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner; this.info = info;
            }
            /// <summary>
            /// Reads through FindAttribute plus CastToString and writes through SetValue, both
            /// guided by the member info, so the attribute name and conversion come from the
            /// binder, not from this class.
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
            /// Presence test alone, through the owner's GetAttribute; use it before Value when a
            /// missing attribute must be told apart from a present one.
            /// </summary>
            public bool Exists()
            {
                return owner.GetAttribute(info) != null;
            }
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }
            /// <summary>
            /// Returns schema metadata for this attribute, wrapped anew on each read.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// Same string access as the other attributes, plus EnumerationValue, which maps the text
		/// to and from ChargeType.EnumValues.
		/// </summary>
		public class MemberAttribute_ChargeType2
		{
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
            public MemberAttribute_ChargeType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner; this.info = info;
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
            public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
            /// <summary>
            /// The enum index and the facet table are offset: enum value n corresponds to facets[n
            /// + 1], and only 20 values, 0 to 19, are accepted.
            /// </summary>
            public ChargeType.EnumValues EnumerationValue
            {
				// The current text is passed to GetEnumerationIndex together with the facet start
				// 1 and the count 20, so the lookup covers the same facet range the setter writes
				// from.
				get{ return (ChargeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info),1,20);}
                set {
					// The bounds check runs before indexing facets, so an out-of-range value,
					// including a cast integer, throws IndexOutOfRangeException and leaves the
					// attribute unchanged; for example, 0 writes facets[1].stringValue and 19
					// writes facets[20].stringValue.
					if ((int)value >= 0 && (int)value < 20 )
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 1].stringValue);
					else
						throw new IndexOutOfRangeException();
					}
			}
		}
		/// <summary>
		/// String attribute with an EnumerationValue view over PaymentType.EnumValues.
		/// </summary>
		public class MemberAttribute_PaymentType2
		{
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
            public MemberAttribute_PaymentType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner; this.info = info;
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
            public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
            /// <summary>
            /// Here the facet offset is 2 and the range has two values, so the enum value maps to
            /// facets[n + 2].
            /// </summary>
            public PaymentType.EnumValues EnumerationValue
            {
				// GetEnumerationIndex gets start 2 and count 2, matching the setter's offset and
				// bound below.
				get{ return (PaymentType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info),2,2);}
                set {
					// Example: value 1 passes the check 1 < 2 and writes facets[3].stringValue;
					// value 2 or -1 throws before any write.
					if ((int)value >= 0 && (int)value < 2 )
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 2].stringValue);
					else
						throw new IndexOutOfRangeException();
					}
			}
		}
		/// <summary>
		/// String attribute with an EnumerationValue view over TransportServiceType.EnumValues.
		/// </summary>
		public class MemberAttribute_ServiceType2
		{
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
            public MemberAttribute_ServiceType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner; this.info = info;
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
            public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
            /// <summary>
            /// Facets start at offset 2 with eight entries, matching the eight named members of
            /// TransportServiceType.EnumValues.
            /// </summary>
            public TransportServiceType.EnumValues EnumerationValue
            {
				// The lookup uses start 2 and count 8, the same offset and range the setter writes
				// with.
				get{ return (TransportServiceType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info),2,8);}
                set {
					// Example: eNOR is 3, so the check passes and facets[5].stringValue is
					// written; Invalid is -1 and throws IndexOutOfRangeException.
					if ((int)value >= 0 && (int)value < 8 )
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 2].stringValue);
					else
						throw new IndexOutOfRangeException();
					}
			}
		}
		/// <summary>
		/// View over every Container child element of the owner; it caches nothing, so each call
		/// queries the current XML tree.
		/// </summary>
		public class MemberElement_Container : System.Collections.IEnumerable
		{
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
            public MemberElement_Container(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner; this.info = info;
            }
            /// <summary>
            /// The indexer is only shorthand for At, so both behave the same for any index.
            /// </summary>
            public ContainerType this[int i] { get { return this.At(i); } }
            /// <summary>
            /// The owner finds the child at this position among elements matching the member info,
            /// and the result is wrapped in a new ContainerType.
            /// </summary>
            public ContainerType At(int index)
            {
                return new ContainerType(owner.GetElementAt(info, index));
            }
            public ContainerType First { get { return new ContainerType(owner.GetElementFirst(info)); } }
            public ContainerType Last { get { return new ContainerType(owner.GetElementLast(info)); } }
            /// <summary>
            /// Creates a new child element through the owner and returns it already wrapped, ready
            /// for its own members to be filled in.
            /// </summary>
            public ContainerType Append()
            {
                return new ContainerType(owner.CreateElement(info));
            }
            /// <summary>
            /// Exists counts the matching children on every call, so on a long list an explicit
            /// Count read once is cheaper than calling both.
            /// </summary>
            public bool Exists { get { return Count > 0; } }
            public int Count { get { return owner.CountElement(info); } }
            /// <summary>
            /// Remove drops the Container children as the owner's RemoveElement defines it, while
            /// RemoveAt drops only the child at the given position; indexes of later children shift
            /// after RemoveAt.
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
            /// Enumeration walks the nodes returned by GetElements and yields a ContainerType per
            /// node through ContainerType.Enumerator.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return new ContainerType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }

		}
		/// <summary>
		/// Collection view over the Items children with the same operations as Container, yielding
		/// ItemsType2 wrappers.
		/// </summary>
		public class MemberElement_Items : System.Collections.IEnumerable
		{
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
            public MemberElement_Items(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner; this.info = info;
            }
            /// <summary>
            /// The indexer and At share one path through the owner's GetElementAt, so they agree
            /// for every index.
            /// </summary>
            public ItemsType2 this[int i] { get { return this.At(i); } }
            public ItemsType2 At(int index)
            {
                return new ItemsType2(owner.GetElementAt(info, index));
            }
            public ItemsType2 First { get { return new ItemsType2(owner.GetElementFirst(info)); } }
            public ItemsType2 Last { get { return new ItemsType2(owner.GetElementLast(info)); } }
            /// <summary>
            /// New child elements are created through the owner and wrapped as ItemsType2, so
            /// callers fill them through that type's accessors.
            /// </summary>
            public ItemsType2 Append()
            {
                return new ItemsType2(owner.CreateElement(info));
            }
            /// <summary>
            /// Exists counts the Items children anew on each call.
            /// </summary>
            public bool Exists { get { return Count > 0; } }
            public int Count { get { return owner.CountElement(info); } }
            public void Remove()
            {
                owner.RemoveElement(info);
            }
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }
            /// <summary>
            /// Enumerating wraps each Items node from GetElements in an ItemsType2 on demand.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return new ItemsType2.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }

		}
	}
	
	/// <summary>
	/// Simple type holding no members; it exposes only schema metadata and the named values used by
	/// ServiceType2.EnumerationValue.
	/// </summary>
	public class TransportServiceType : Altova.Xml.TypeBase
    {
        #region Static Information

        public static Altova.Xml.Meta.SimpleType StaticInfo
        {
            get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_TransportServiceType]); }
        }

        #endregion

		
        #region Constructors

		/// <summary>
		/// Same construction order as the complex types, although instantiateMembers has nothing to
		/// create here.
		/// </summary>
		public  TransportServiceType(System.Xml.XmlNode init) : base(init) 
		{
		    instantiateMembers();
		}
        #endregion

        #region Member Instantiation
	    private void instantiateMembers()
	    {

		}
        #endregion

        /// <summary>
        /// Invalid = -1 sits outside the range 0 to 7 that the ServiceType2 setter accepts, so
        /// assigning it throws.
        /// </summary>
        public enum EnumValues
        {
            eCOA = 0,
            eCOB = 1,
            eREG = 2,
            eNOR = 3,
            eIAT = 4,
            eFLA = 5,
            eNOR2 = 6,
            eIMP = 7,
            Invalid =-1
        }

    }
	
	/// <summary>
	/// Simple type offering its metadata and a list of named transport values.
	/// </summary>
	public class TransportType : Altova.Xml.TypeBase
    {
        #region Static Information

        public static Altova.Xml.Meta.SimpleType StaticInfo
        {
            get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_TransportType]); }
        }

        #endregion

		
        #region Constructors

		public  TransportType(System.Xml.XmlNode init) : base(init) 
		{
		    instantiateMembers();
		}
        #endregion

        #region Member Instantiation
	    private void instantiateMembers()
	    {

		}
        #endregion

        /// <summary>
        /// Values run from 0 to 12 with Invalid at -1; no accessor in this document reads or writes
        /// them.
        /// </summary>
        public enum EnumValues
        {
            eAIR = 0,
            eSEA = 1,
            eTRUCK = 2,
            eRAILROADER = 3,
            eRAILROADER_OF_DOUBLE_RAMMER = 4,
            eOTHERS = 5,
            eMAIL = 6,
            eMULTIMODAL = 7,
            eWAGON__RAILROADER = 8,
            ePIPE = 9,
            eCABLES = 10,
            ePIPELINES = 11,
            eUNDECLARED = 12,
            Invalid =-1
        }

    }
	
	/// <summary>
	/// Simple type offering its metadata and a list of named entity kinds.
	/// </summary>
	public class TypeEntity : Altova.Xml.TypeBase
    {
        #region Static Information

        public static Altova.Xml.Meta.SimpleType StaticInfo
        {
            get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_TypeEntity]); }
        }

        #endregion

		
        #region Constructors

		public  TypeEntity(System.Xml.XmlNode init) : base(init) 
		{
		    instantiateMembers();
		}
        #endregion

        #region Member Instantiation
	    private void instantiateMembers()
	    {

		}
        #endregion

        /// <summary>
        /// Seven named values, 0 to 6, plus Invalid at -1.
        /// </summary>
        public enum EnumValues
        {
            eCUSTOM_BROKER = 0,
            eWAREHOUSE = 1,
            eSUPPLIER = 2,
            eCUSTOMER = 3,
            eCOMPANY = 4,
            eINSURANCE_COMPANY = 5,
            eCARRIER = 6,
            Invalid =-1
        }

    }
	
	/// <summary>
	/// Simple type offering its metadata and a list of named material codes.
	/// </summary>
	public class TypeOfMaterial : Altova.Xml.TypeBase
    {
        #region Static Information

        public static Altova.Xml.Meta.SimpleType StaticInfo
        {
            get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_TypeOfMaterial]); }
        }

        #endregion

		
        #region Constructors

		public  TypeOfMaterial(System.Xml.XmlNode init) : base(init) 
		{
		    instantiateMembers();
		}
        #endregion

        #region Member Instantiation
	    private void instantiateMembers()
	    {

		}
        #endregion

        /// <summary>
        /// Six named values, 0 to 5, plus Invalid at -1.
        /// </summary>
        public enum EnumValues
        {
            eFERT = 0,
            eHALB = 1,
            eZERS = 2,
            eZFHM = 3,
            eZHIB = 4,
            eZROH = 5,
            Invalid =-1
        }

    }
	
	/// <summary>
	/// Simple type offering its metadata and a list of named update kinds.
	/// </summary>
	public class UpdateType : Altova.Xml.TypeBase
    {
        #region Static Information

        public static Altova.Xml.Meta.SimpleType StaticInfo
        {
            get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_UpdateType]); }
        }

        #endregion

		
        #region Constructors

		public  UpdateType(System.Xml.XmlNode init) : base(init) 
		{
		    instantiateMembers();
		}
        #endregion

        #region Member Instantiation
	    private void instantiateMembers()
	    {

		}
        #endregion

        public enum EnumValues
        {
            eException = 0,
            eTransaction = 1,
            eCoworkers = 2,
            eBusiness_Network = 3,
            Invalid =-1
        }

    }
	
	/// <summary>
	/// Simple type offering its metadata and a list of named usage kinds.
	/// </summary>
	public class UsageType : Altova.Xml.TypeBase
    {
        #region Static Information

        public static Altova.Xml.Meta.SimpleType StaticInfo
        {
            get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_UsageType]); }
        }

        #endregion

		
        #region Constructors

		public  UsageType(System.Xml.XmlNode init) : base(init) 
		{
		    instantiateMembers();
		}
        #endregion

        #region Member Instantiation
	    private void instantiateMembers()
	    {

		}
        #endregion

        public enum EnumValues
        {
            eDISTANCE = 0,
            eWEIGHT = 1,
            eFULL_EQUIPMENT = 2,
            eCHARTER = 3,
            Invalid =-1
        }

    }
	
	/// <summary>
	/// Complex type with three string attributes and no child elements; each attribute is read and
	/// written on the wrapped node.
	/// </summary>
	public class User : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Assigned once in instantiateMembers and shared by callers; every read through them
		/// reaches the live node.
		/// </summary>
		public User.MemberAttribute_FirstName FirstName;
		public User.MemberAttribute_LastName LastName;
		public User.MemberAttribute_eMail eMail;
        #region Static Information

        public static Altova.Xml.Meta.ComplexType StaticInfo
        {
            get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_User]); }
        }

        #endregion

		
        #region Constructors

		public  User(System.Xml.XmlNode init) : base(init) 
		{
		    instantiateMembers();
		}
        #endregion

        #region Member Instantiation
	    /// <summary>
	    /// Each accessor gets this owner and its binder entry, so changing an index here would make
	    /// a field address a different attribute.
	    /// </summary>
	    private void instantiateMembers()
	    {
			FirstName = new User.MemberAttribute_FirstName(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_User_altova_FirstName]);
			LastName = new User.MemberAttribute_LastName(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_User_altova_LastName]);
			eMail = new User.MemberAttribute_eMail(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_User_altova_eMail]);

		}
        #endregion

        /// <summary>
        /// Marks the node's type as the unqualified name User in the XML Schema instance namespace.
        /// </summary>
        public void SetXsiType()
        {
            Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("User", ""));
        }

        /// <summary>
        /// Yields a new User wrapper for each node when a collection of User elements is
        /// enumerated.
        /// </summary>
        internal class Enumerator : Altova.Xml.EnumeratorBase
        {
            public Enumerator(IEnumerator inner) : base(inner) { }

            public override object Current { get { return new User((XmlNode)InnerCurrent); } }

        }

		/// <summary>
		/// Plain string accessor; Exists checks presence, and Remove deletes the attribute through
		/// the owner.
		/// </summary>
		public class MemberAttribute_FirstName
		{
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
            public MemberAttribute_FirstName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner; this.info = info;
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
            public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// Plain string accessor for the second name attribute, using the same lookup and
		/// conversion as FirstName.
		/// </summary>
		public class MemberAttribute_LastName
		{
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
            public MemberAttribute_LastName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner; this.info = info;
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
            public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// Plain string accessor; values pass through SetValue unchanged by this class, and any
		/// checks come from the member info.
		/// </summary>
		public class MemberAttribute_eMail
		{
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
            public MemberAttribute_eMail(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner; this.info = info;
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
            public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
	}
	
	/// <summary>
	/// Simple type offering its metadata and a two-value list.
	/// </summary>
	public class VendorType : Altova.Xml.TypeBase
    {
        #region Static Information

        public static Altova.Xml.Meta.SimpleType StaticInfo
        {
            get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_VendorType]); }
        }

        #endregion

		
        #region Constructors

		public  VendorType(System.Xml.XmlNode init) : base(init) 
		{
		    instantiateMembers();
		}
        #endregion

        #region Member Instantiation
	    private void instantiateMembers()
	    {

		}
        #endregion

        /// <summary>
        /// Two named values, 0 and 1, plus Invalid at -1.
        /// </summary>
        public enum EnumValues
        {
            eNational = 0,
            eInternational = 1,
            Invalid =-1
        }

    }
	
}
