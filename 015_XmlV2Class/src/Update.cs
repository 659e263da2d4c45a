/*
 * Wraps an XML document of the Update schema in typed C# objects built on the Altova.Xml runtime.
 * The enumerated simple types each pair an EnumValues enum with a StaticInfo looked up in the
 * shared Update_TypeInfo.binder.Types table. The complex types Result, User and Update get their
 * member accessors from binder.Members entries inside instantiateMembers, which every constructor
 * calls right after base(init). Each accessor keeps only its owner and member info and reads or
 * writes the owner's node on every call, so nothing is cached. Update is the entry point: load or
 * create a document, edit it through Result2 and Update2, then save it.
 */
using System;
using System.Xml;
using Altova.Xml;

namespace XmlV2Class
{
	namespace Update
	{
		/// <summary>
		/// Wraps a node of a two-valued enumerated simple type; it has no child members, so
		/// instantiateMembers is empty and only StaticInfo and the enum add anything to TypeBase.
		/// </summary>
		public class OrderClassification : Altova.Xml.TypeBase
		{
			#region Enumeration
			/// <summary>
			/// Real values are numbered from 0 in declaration order (eM is 0, eS is 1), and Invalid
			/// = -1 lies outside that range so it cannot collide with one of them.
			/// </summary>
			public enum EnumValues
			{
			    eM = 0,
			    eS = 1,
			    Invalid = -1
			}
			#endregion

			#region Static properties
			/// <summary>
			/// Builds a new SimpleType on every get from the shared binder table, indexed by this
			/// type's constant, so two reads never return the same reference.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_OrderClassification]);
				}
			}
			#endregion

			/// <summary>
			/// Runs base(init) first so the node is attached before instantiateMembers runs; this
			/// same order is kept by every class in the namespace.
			/// </summary>
			public OrderClassification(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// Same layout as OrderClassification, with eOPEN = 0 and eCLOSED = 1.
		/// </summary>
		public class OrderType : Altova.Xml.TypeBase
		{
			#region Enumeration
			public enum EnumValues
			{
			    eOPEN = 0,
			    eCLOSED = 1,
			    Invalid = -1
			}
			#endregion

			#region Static properties
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_OrderType]);
				}
			}
			#endregion

			public OrderType(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// Same layout, with eOWN = 0 and eTHIRD_PARTIES = 1; only the binder index in StaticInfo
		/// differs.
		/// </summary>
		public class OwnType : Altova.Xml.TypeBase
		{
			#region Enumeration
			public enum EnumValues
			{
			    eOWN = 0,
			    eTHIRD_PARTIES = 1,
			    Invalid = -1
			}
			#endregion

			#region Static properties
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_OwnType]);
				}
			}
			#endregion

			public OwnType(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}
		public class PackageUseType : Altova.Xml.TypeBase
		{
			#region Enumeration
			public enum EnumValues
			{
			    /// <summary>
			    /// The spelling eRESUABLE is used as written wherever this value is referenced.
			    /// </summary>
			    eRESUABLE = 0,
			    eDISPOSABLE = 1,
			    Invalid = -1
			}
			#endregion

			#region Static properties
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_PackageUseType]);
				}
			}
			#endregion

			public PackageUseType(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}
		public class PaymentType : Altova.Xml.TypeBase
		{
			#region Enumeration
			public enum EnumValues
			{
			    eP = 0,
			    eC = 1,
			    Invalid = -1
			}
			#endregion

			#region Static properties
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_PaymentType]);
				}
			}
			#endregion

			public PaymentType(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}
		public class ReceptionCondition : Altova.Xml.TypeBase
		{
			#region Enumeration
			public enum EnumValues
			{
			    eGOOD = 0,
			    eBAD = 1,
			    Invalid = -1
			}
			#endregion

			#region Static properties
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_ReceptionCondition]);
				}
			}
			#endregion

			public ReceptionCondition(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}
		public class RelationType : Altova.Xml.TypeBase
		{
			#region Enumeration
			public enum EnumValues
			{
			    eCLIENT = 0,
			    eSUPPLIER = 1,
			    Invalid = -1
			}
			#endregion

			#region Static properties
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_RelationType]);
				}
			}
			#endregion

			public RelationType(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// Three values instead of two: ePURCHASE = 0, eSALES = 1, eRESHIPMENT = 2, with Invalid
		/// still -1.
		/// </summary>
		public class ReleaseOrderType : Altova.Xml.TypeBase
		{
			#region Enumeration
			public enum EnumValues
			{
			    ePURCHASE = 0,
			    eSALES = 1,
			    eRESHIPMENT = 2,
			    Invalid = -1
			}
			#endregion

			#region Static properties
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_ReleaseOrderType]);
				}
			}
			#endregion

			public ReleaseOrderType(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// A complex type whose only member is the repeating Message element; its content is
		/// reached through the Message accessor rather than through the node directly.
		/// </summary>
		public class Result : Altova.Xml.TypeBase
		{
			#region Static properties
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_Result]);
				}
			}
			#endregion

			#region Inner classes
			/// <summary>
			/// Wraps each raw node from the inner enumerator in a fresh Result when Current is
			/// read, so each read returns a different object for the same node.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{}
				public override object Current{ get{ return new Result((System.Xml.XmlNode) InnerCurrent); } }
			}

			/// <summary>
			/// A live view of the Message children of the owner's node: every member calls the
			/// owner with the stored info, so Count, First or At reflect the tree at the time of
			/// the call.
			/// </summary>
			public class MemberElement_Message : System.Collections.IEnumerable
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberElement_Message(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
				/// <summary>
				/// The indexer only forwards to At, so both index forms behave the same.
				/// </summary>
				public LogMessageType this[int i] { get { return At(i); } }
				public LogMessageType At(int index) { return new LogMessageType(owner.GetElementAt(info, index)); }
				public LogMessageType First { get { return new LogMessageType(owner.GetElementFirst(info)); } }
				public LogMessageType Last { get { return new LogMessageType(owner.GetElementLast(info)); } }
				/// <summary>
				/// Creates a new child element through the owner and returns it already wrapped, so
				/// callers can fill it in directly.
				/// </summary>
				public LogMessageType Append() { return new LogMessageType(owner.CreateElement(info)); }
				/// <summary>
				/// Derived from Count on every read; for example, after the only Message is
				/// removed, Count is 0 and Exists becomes false.
				/// </summary>
				public bool Exists { get { return Count>0; } }
				public int Count { get { return owner.CountElement(info); } }
				public void Remove() { owner.RemoveElement(info); }
				public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
                /// <summary>
                /// Gets the matching child elements from the owner's node and lets
                /// LogMessageType.Enumerator wrap each one as it is reached.
                /// </summary>
                public System.Collections.IEnumerator GetEnumerator() { return new LogMessageType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
                public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
			}
			#endregion

			#region Members
			/// <summary>
			/// Assigned in instantiateMembers, so it is non-null once the constructor returns.
			/// </summary>
			public MemberElement_Message Message;
			#endregion

			public Result(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
				// The member constant selects which element this accessor targets; a different
				// index would point the accessor at another member's elements.
				Message = new MemberElement_Message(this, Update_TypeInfo.binder.Members[Update_TypeInfo._altova_mi_altova_Result_altova_Message]);
			}

			/// <summary>
			/// Stamps an xsi:type attribute in the XML Schema instance namespace with the
			/// unqualified name Result, using an empty namespace for the type name.
			/// </summary>
			public void SetXsiType()
			{
                Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Result", ""));
			}
		}
		/// <summary>
		/// Six values numbered 0 through 5 (eDTD to ePDTD), with Invalid = -1.
		/// </summary>
		public class RouteType : Altova.Xml.TypeBase
		{
			#region Enumeration
			public enum EnumValues
			{
			    eDTD = 0,
			    eDTPO = 1,
			    eDTPD = 2,
			    ePTP = 3,
			    ePOTD = 4,
			    ePDTD = 5,
			    Invalid = -1
			}
			#endregion

			#region Static properties
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_RouteType]);
				}
			}
			#endregion

			public RouteType(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// Several enum names repeat across classes, but each EnumValues is nested, so
		/// ServiceClassification.EnumValues.eOTHER is 2 while ServiceType.EnumValues.eOTHER is 5.
		/// </summary>
		public class ServiceClassification : Altova.Xml.TypeBase
		{
			#region Enumeration
			public enum EnumValues
			{
			    eTAXES = 0,
			    eFEES = 1,
			    eOTHER = 2,
			    Invalid = -1
			}
			#endregion

			#region Static properties
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_ServiceClassification]);
				}
			}
			#endregion

			public ServiceClassification(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}
		public class ServiceType : Altova.Xml.TypeBase
		{
			#region Enumeration
			public enum EnumValues
			{
			    eTRANSPORT = 0,
			    eCUSTOMS = 1,
			    eSTORAGE = 2,
			    eINSURANCE = 3,
			    eFINANCIAL = 4,
			    eOTHER = 5,
			    Invalid = -1
			}
			#endregion

			#region Static properties
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_ServiceType]);
				}
			}
			#endregion

			public ServiceType(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// eNOR = 3 and eNOR2 = 6 are separate values even though their names differ only by the
		/// suffix.
		/// </summary>
		public class TransportServiceType : Altova.Xml.TypeBase
		{
			#region Enumeration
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
			    Invalid = -1
			}
			#endregion

			#region Static properties
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_TransportServiceType]);
				}
			}
			#endregion

			public TransportServiceType(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// The largest enumeration here: thirteen values from eAIR = 0 to eUNDECLARED = 12, plus
		/// Invalid = -1.
		/// </summary>
		public class TransportType : Altova.Xml.TypeBase
		{
			#region Enumeration
			public enum EnumValues
			{
			    eAIR = 0,
			    eSEA = 1,
			    eTRUCK = 2,
			    eRAILROADER = 3,
			    eRAILROADER_DBLR = 4,
			    eOTHERS = 5,
			    eMAIL = 6,
			    eMULTIMODAL = 7,
			    eWAGON_RAILROADER = 8,
			    ePIPE = 9,
			    eCABLES = 10,
			    ePIPELINES = 11,
			    eUNDECLARED = 12,
			    Invalid = -1
			}
			#endregion

			#region Static properties
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_TransportType]);
				}
			}
			#endregion

			public TransportType(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// eSUPPLIER = 2, eCARRIER = 6 and eSUPPLIER_CARRIER = 7 are three distinct values, and
		/// RelationType has its own unrelated eSUPPLIER = 1.
		/// </summary>
		public class TypeEntity : Altova.Xml.TypeBase
		{
			#region Enumeration
			public enum EnumValues
			{
			    eCUSTOMS_BROKER = 0,
			    eWAREHOUSE = 1,
			    eSUPPLIER = 2,
			    eCUSTOMER = 3,
			    eCOMPANY = 4,
			    eINSURANCE = 5,
			    eCARRIER = 6,
			    eSUPPLIER_CARRIER = 7,
			    Invalid = -1
			}
			#endregion

			#region Static properties
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_TypeEntity]);
				}
			}
			#endregion

			public TypeEntity(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}
		public class TypeOfMaterial : Altova.Xml.TypeBase
		{
			#region Enumeration
			public enum EnumValues
			{
			    eFERT = 0,
			    eHALB = 1,
			    eZERS = 2,
			    eZFHM = 3,
			    eZHIB = 4,
			    eZROH = 5,
			    Invalid = -1
			}
			#endregion

			#region Static properties
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_TypeOfMaterial]);
				}
			}
			#endregion

			public TypeOfMaterial(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// This enumeration class is separate from UpdateType2, which is the element type used by
		/// Update.Update2.
		/// </summary>
		public class UpdateType : Altova.Xml.TypeBase
		{
			#region Enumeration
			public enum EnumValues
			{
			    eEXCEPTION = 0,
			    eTRANSACTION = 1,
			    eCOWORKERS = 2,
			    eBUSINESS_NETWORK = 3,
			    Invalid = -1
			}
			#endregion

			#region Static properties
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_UpdateType]);
				}
			}
			#endregion

			public UpdateType(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}
		public class UsageType : Altova.Xml.TypeBase
		{
			#region Enumeration
			public enum EnumValues
			{
			    eDISTANCE = 0,
			    eWEIGHT = 1,
			    eFULL_EQUIPMENT = 2,
			    eCHARTER = 3,
			    Invalid = -1
			}
			#endregion

			#region Static properties
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_UsageType]);
				}
			}
			#endregion

			public UsageType(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// A complex type carrying three string attributes, each exposed through its own accessor
		/// object.
		/// </summary>
		public class User : Altova.Xml.TypeBase
		{
			#region Static properties
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_User]);
				}
			}
			#endregion

			#region Inner classes
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{}
				public override object Current{ get{ return new User((System.Xml.XmlNode) InnerCurrent); } }
			}

			/// <summary>
			/// Gives get, set, test and remove access to one attribute of the owner's node; it
			/// stores no value, so every call goes back to the node.
			/// </summary>
			public class MemberAttribute_FirstName
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_FirstName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
				public string Value
				{
					// Finds the attribute described by info and converts it to a string, using the
					// same info for the conversion.
					get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                    // Writes through the owner's node with the member info, so the caller never
                    // builds the attribute itself.
                    set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
                /// <summary>
                /// Presence depends only on whether the owner finds an attribute for info, not on
                /// its value, so an attribute set to an empty string still counts as existing.
                /// </summary>
                public bool Exists() { return owner.GetAttribute(info) != null; }
                public void Remove() { owner.RemoveAttribute(info); }
                public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			}
			/// <summary>
			/// Same as MemberAttribute_FirstName apart from the info passed in; a change to one of
			/// these three accessors must be copied into the other two.
			/// </summary>
			public class MemberAttribute_LastName
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_LastName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
				public string Value
				{
					get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                    set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
                public bool Exists() { return owner.GetAttribute(info) != null; }
                public void Remove() { owner.RemoveAttribute(info); }
                public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			}
			public class MemberAttribute_eMail
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_eMail(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
				public string Value
				{
					get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
                    set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
                public bool Exists() { return owner.GetAttribute(info) != null; }
                public void Remove() { owner.RemoveAttribute(info); }
                public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			}
			#endregion

			#region Members
			public MemberAttribute_FirstName FirstName;
			public MemberAttribute_LastName LastName;
			public MemberAttribute_eMail eMail;
			#endregion

			public User(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
				// Each accessor gets its own member constant; swapping two of these would make
				// FirstName read and write the last-name attribute, for example.
				FirstName = new MemberAttribute_FirstName(this, Update_TypeInfo.binder.Members[Update_TypeInfo._altova_mi_altova_User_altova_FirstName]);
				LastName = new MemberAttribute_LastName(this, Update_TypeInfo.binder.Members[Update_TypeInfo._altova_mi_altova_User_altova_LastName]);
				eMail = new MemberAttribute_eMail(this, Update_TypeInfo.binder.Members[Update_TypeInfo._altova_mi_altova_User_altova_eMail]);
			}

			public void SetXsiType()
			{
                Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("User", ""));
			}
		}
		public class VendorType : Altova.Xml.TypeBase
		{
			#region Enumeration
			public enum EnumValues
			{
			    eNational = 0,
			    eInternational = 1,
			    Invalid = -1
			}
			#endregion

			#region Static properties
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_VendorType]);
				}
			}
			#endregion

			public VendorType(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// The document-level wrapper: the factory methods produce it from a file, string or bytes,
		/// or from an empty document, and the save and location methods expect Node to be the
		/// XmlDocument itself.
		/// </summary>
		public class Update : Altova.Xml.TypeBase
		{
			#region Static properties
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Update_TypeInfo.binder.Types[Update_TypeInfo._altova_ti_altova_Update]);
				}
			}
			#endregion

			#region Inner classes
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{}
				public override object Current{ get{ return new Update((System.Xml.XmlNode) InnerCurrent); } }
			}

			/// <summary>
			/// A live collection of Result children whose members forward to the owner in the same
			/// way as Result.MemberElement_Message.
			/// </summary>
			public class MemberElement_Result2 : System.Collections.IEnumerable
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberElement_Result2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
				public Result this[int i] { get { return At(i); } }
				public Result At(int index) { return new Result(owner.GetElementAt(info, index)); }
				public Result First { get { return new Result(owner.GetElementFirst(info)); } }
				public Result Last { get { return new Result(owner.GetElementLast(info)); } }
				/// <summary>
				/// Returns the new element already wrapped as a Result, so its Message accessor can
				/// be used at once.
				/// </summary>
				public Result Append() { return new Result(owner.CreateElement(info)); }
				public bool Exists { get { return Count>0; } }
				public int Count { get { return owner.CountElement(info); } }
				public void Remove() { owner.RemoveElement(info); }
				public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
                public System.Collections.IEnumerator GetEnumerator() { return new Result.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
                public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
			}

			/// <summary>
			/// Same collection pattern, but each element is wrapped as UpdateType2.
			/// </summary>
			public class MemberElement_Update2 : System.Collections.IEnumerable
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberElement_Update2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
				public UpdateType2 this[int i] { get { return At(i); } }
				public UpdateType2 At(int index) { return new UpdateType2(owner.GetElementAt(info, index)); }
				public UpdateType2 First { get { return new UpdateType2(owner.GetElementFirst(info)); } }
				public UpdateType2 Last { get { return new UpdateType2(owner.GetElementLast(info)); } }
				public UpdateType2 Append() { return new UpdateType2(owner.CreateElement(info)); }
				public bool Exists { get { return Count>0; } }
				public int Count { get { return owner.CountElement(info); } }
				public void Remove() { owner.RemoveElement(info); }
				public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
                public System.Collections.IEnumerator GetEnumerator() { return new UpdateType2.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
                public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
			}
			#endregion

			#region Members
			/// <summary>
			/// Both fields are set by instantiateMembers during construction.
			/// </summary>
			public MemberElement_Result2 Result2;
			public MemberElement_Update2 Update2;
			#endregion

			#region Factory Methods

			/// <summary>
			/// The loaded node is passed straight to the constructor, so Result2 and Update2 are
			/// ready as soon as this returns.
			/// </summary>
			public static Update LoadFromFile(string filename)
			{
				return new Update(Altova.Xml.XmlTreeOperations.LoadDocument(filename));
			}

			public static Update LoadFromString(string xmlstring)
			{
				return new Update(Altova.Xml.XmlTreeOperations.LoadXml(xmlstring));
			}

			public static Update LoadFromBinary(byte[] binary)
			{
				return new Update(Altova.Xml.XmlTreeOperations.LoadXmlBinary(binary));
			}
			#endregion

			#region Save Methods

		    /// <summary>
		    /// Takes the encoding from an existing XML declaration so the file is written in the
		    /// encoding the document declares.
		    /// </summary>
		    public void SaveToFile(string filename, bool prettyPrint)
		    {
				System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
				// Without a leading declaration node the document falls back to UTF-8, big-endian
				// off and no byte-order mark.
				if (doc.FirstChild is System.Xml.XmlDeclaration)
				{
					string encoding = ((XmlDeclaration)doc.FirstChild).Encoding;
					// A declaration with no encoding also falls back to UTF-8; a named encoding
					// such as the UTF-8 written by CreateDocument goes to the shorter SaveDocument
					// overload, which decides endianness and byte-order mark itself.
					if (encoding == String.Empty)
                        Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, String.Empty);
					else
                        Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, prettyPrint, String.Empty);
				}
				else
					Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, String.Empty);
			}
		    /// <summary>
		    /// Works out the two byte flags from the encoding name and forwards to the full
		    /// overload.
		    /// </summary>
		    public void SaveToFile(string filename, bool prettyPrint, string encoding)
		    {
                // Both tests ignore case: "UTF-16BE" gives bBigEndian true and bBOM false,
                // "utf-16" gives bBigEndian false and bBOM true, and "UTF-8" gives both false.
                SaveToFile(filename, prettyPrint, encoding, String.Compare(encoding, "UTF-16BE", true) == 0, String.Compare(encoding, "UTF-16", true) == 0);
			}
		    public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		    {
				// The explicit cast throws InvalidCastException if this instance wraps a node that
				// is not an XmlDocument.
				System.Xml.XmlDocument doc = (System.Xml.XmlDocument) Node;
                Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, bBigEndian, bBOM, prettyPrint, String.Empty);
			}
		    public string SaveToString(bool prettyPrint)
		    {
				// Produces the XML text with no encoding choice, unlike the binary and file paths.
				System.Xml.XmlDocument doc = (System.Xml.XmlDocument) Node;
                return Altova.Xml.XmlTreeOperations.SaveXml(doc, prettyPrint);
			}
		    /// <summary>
		    /// Uses the same fallback rules as SaveToFile(filename, prettyPrint): the declared
		    /// encoding if there is one, otherwise UTF-8 with no byte-order mark.
		    /// </summary>
		    public byte[] SaveToBinary(bool prettyPrint)
		    {
				System.Xml.XmlDocument doc = (System.Xml.XmlDocument) Node;
				if (doc.FirstChild is System.Xml.XmlDeclaration)
				{
					string encoding = ((System.Xml.XmlDeclaration)doc.FirstChild).Encoding;
					if (encoding == string.Empty)
                        return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
					else
                        return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, prettyPrint);
				}
                else return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
			}
		    public byte[] SaveToBinary(bool prettyPrint, string encoding)
		    {
                // Same case-insensitive flag rules as the matching SaveToFile overload, e.g.
                // "UTF-16" gives a byte-order mark and no big-endian.
                return SaveToBinary(prettyPrint, encoding, String.Compare(encoding, "UTF-16BE", true) == 0, String.Compare(encoding, "UTF-16", true) == 0);
			}
		    public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		    {
				System.Xml.XmlDocument doc = (System.Xml.XmlDocument) Node;
                return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, bBigEndian, bBOM, prettyPrint);
			}
		    #endregion

		    #region Create Methods
			/// <summary>
			/// Defaults to UTF-8, so a later SaveToFile(filename, prettyPrint) finds a declared
			/// encoding and passes it on.
			/// </summary>
			public static Update CreateDocument()
			{
				return CreateDocument("UTF-8");
			}

			/// <summary>
			/// The new document holds only an XML declaration and no root element, so
			/// SetDTDLocation and SetSchemaLocation throw until a root is appended.
			/// </summary>
			public static Update CreateDocument(string encoding)
			{
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				// Passing null for standalone leaves that attribute out of the declaration.
				doc.AppendChild(doc.CreateXmlDeclaration("1.0", encoding, null));
				return new Update(doc);
			}
		    #endregion

		    #region SchemaLocation Methods
			/// <summary>
			/// Replaces or adds the DOCTYPE so that it names the root element and points at
			/// dtdLocation as its system id.
			/// </summary>
			public void SetDTDLocation(string dtdLocation)
			{
				System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
				string publicId = null;
				string internalSubset = null;
				// A DOCTYPE must name the root element and come before it, so neither step is
				// possible without a root.
				if (doc.DocumentElement == null)
					throw new System.InvalidOperationException("SetDTDLocation requires a root element.");
				// Keeps the old public id and internal subset, then removes the old node so the
				// document ends up with a single DOCTYPE.
				if (doc.DocumentType != null)
				{
					publicId = doc.DocumentType.PublicId;
					internalSubset = doc.DocumentType.InternalSubset;
					doc.RemoveChild(doc.DocumentType);
				}
				// Inserting before DocumentElement keeps the DOCTYPE ahead of the root, as XML
				// requires.
				doc.InsertBefore(doc.CreateDocumentType(doc.DocumentElement.Name, publicId, dtdLocation, internalSubset), doc.DocumentElement);
			}
			/// <summary>
			/// Adds the xsi location attribute that matches the root's namespace to the root
			/// element.
			/// </summary>
			public void SetSchemaLocation(string schemaLocation)
			{
				System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
				if (doc.DocumentElement == null)
					throw new System.InvalidOperationException("SetSchemaLocation requires a root element.");
				XmlAttribute xsiLocation;
				// A root with no namespace uses noNamespaceSchemaLocation, whose value is the
				// location alone.
				if (doc.DocumentElement.NamespaceURI == "")
				{
					xsiLocation = doc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
					xsiLocation.Value = schemaLocation;
				}
				else
				{
					xsiLocation = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
					// schemaLocation holds namespace and location pairs separated by a space; for
					// a root in "urn:x" and location "a.xsd" the value is "urn:x a.xsd".
					xsiLocation.Value = doc.DocumentElement.NamespaceURI + " " + schemaLocation;
				}
				// Goes on the root element because that is where the schema location is read from.
				doc.DocumentElement.Attributes.Append(xsiLocation);
			}


			#endregion

			public Update(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
				// The two member constants decide which child elements Result2 and Update2 reach;
				// each accessor shares this instance as its owner.
				Result2 = new MemberElement_Result2(this, Update_TypeInfo.binder.Members[Update_TypeInfo._altova_mi_altova_Update_altova_Result2]);
				Update2 = new MemberElement_Update2(this, Update_TypeInfo.binder.Members[Update_TypeInfo._altova_mi_altova_Update_altova_Update2]);
			}

			/// <summary>
			/// Same as Result.SetXsiType, but it writes the type name Update.
			/// </summary>
			public void SetXsiType()
			{
                Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Update", ""));
			}
		}
	}
}
