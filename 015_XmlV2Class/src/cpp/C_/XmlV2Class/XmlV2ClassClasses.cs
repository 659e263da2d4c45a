/*
 * Wraps XML DOM nodes in typed classes for one schema: several enumerated simple types and one
 * complex type, User, with three string attributes. Each class hands its XmlNode to TypeBase and
 * looks up schema metadata in the shared Part_by_Supplier_TypeInfo.binder tables by fixed index
 * constants: type entries through StaticInfo, and in User member entries through
 * instantiateMembers. The simple-type classes expose only an EnumValues list and a node-wrapping
 * constructor. User's constructor must run instantiateMembers before FirstName, LastName or eMail
 * are used, because each accessor reads and writes the owner's Node on every call rather than
 * holding a value.
 */
namespace XmlV2Class.Part_by_Supplier
{
	using System;
	using System.Xml;
	using System.Xml.Schema;
	using System.Collections;
	using Altova.Types;

	// Class that models the simple type 'TransportServiceType' in Schema '../../../XSD/Part_by_Supplier_v1.0.xsd'
	public class TransportServiceType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each read builds a new SimpleType wrapper around the binder.Types entry at this class's
		/// index constant, so two reads give two distinct objects over the same metadata.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_ti_altova_TransportServiceType]); } }
		
		/// <summary>
		/// Members run from 0 to 7 in declaration order, and Invalid = -1 sits below that run.
		/// eNOR2 is its own member with value 6, not a second name for eNOR (3).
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
			Invalid = -1,
		}
		#region Constructors and cast operators

		/// <summary>
		/// The base constructor stores the node, and instantiateMembers runs after it.
		/// </summary>
		public TransportServiceType(XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		#endregion // Constructors and cast operators

		#region Factory methods
		#endregion // Factory methods
		#region Attributes & Elements
		/// <summary>
		/// The body is empty because this simple type has no attribute or element accessors to
		/// bind.
		/// </summary>
		private void instantiateMembers() {
		}
		#endregion // Attributes & Elements
	}


	// Class that models the simple type 'TransportType' in Schema '../../../XSD/Part_by_Supplier_v1.0.xsd'
	public class TransportType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_ti_altova_TransportType]); } }
		
		/// <summary>
		/// Values run from 0 (eAIR) to 12 (eUNDECLARED) with no gaps. Invalid = -1 falls outside
		/// that range.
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
			Invalid = -1,
		}
		#region Constructors and cast operators

		/// <summary>
		/// Construction only stores the node through the base, since instantiateMembers below does
		/// nothing.
		/// </summary>
		public TransportType(XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		#endregion // Constructors and cast operators

		#region Factory methods
		#endregion // Factory methods
		#region Attributes & Elements
		private void instantiateMembers() {
		}
		#endregion // Attributes & Elements
	}


	// Class that models the simple type 'TypeEntity' in Schema '../../../XSD/Part_by_Supplier_v1.0.xsd'
	public class TypeEntity : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_ti_altova_TypeEntity]); } }
		
		/// <summary>
		/// Seven members, 0 through 6, plus Invalid = -1.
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
			Invalid = -1,
		}
		#region Constructors and cast operators

		public TypeEntity(XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		#endregion // Constructors and cast operators

		#region Factory methods
		#endregion // Factory methods
		#region Attributes & Elements
		private void instantiateMembers() {
		}
		#endregion // Attributes & Elements
	}


	// Class that models the simple type 'TypeOfMaterial' in Schema '../../../XSD/Part_by_Supplier_v1.0.xsd'
	public class TypeOfMaterial : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_ti_altova_TypeOfMaterial]); } }
		
		/// <summary>
		/// Six members, 0 through 5, plus Invalid = -1.
		/// </summary>
		public enum EnumValues
		{
			eFERT = 0,
			eHALB = 1,
			eZERS = 2,
			eZFHM = 3,
			eZHIB = 4,
			eZROH = 5,
			Invalid = -1,
		}
		#region Constructors and cast operators

		public TypeOfMaterial(XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		#endregion // Constructors and cast operators

		#region Factory methods
		#endregion // Factory methods
		#region Attributes & Elements
		private void instantiateMembers() {
		}
		#endregion // Attributes & Elements
	}


	// Class that models the simple type 'UpdateType' in Schema '../../../XSD/Part_by_Supplier_v1.0.xsd'
	public class UpdateType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_ti_altova_UpdateType]); } }
		
		/// <summary>
		/// Four members, 0 through 3, plus Invalid = -1.
		/// </summary>
		public enum EnumValues
		{
			eException = 0,
			eTransaction = 1,
			eCoworkers = 2,
			eBusiness_Network = 3,
			Invalid = -1,
		}
		#region Constructors and cast operators

		public UpdateType(XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		#endregion // Constructors and cast operators

		#region Factory methods
		#endregion // Factory methods
		#region Attributes & Elements
		private void instantiateMembers() {
		}
		#endregion // Attributes & Elements
	}


	// Class that models the simple type 'UsageType' in Schema '../../../XSD/Part_by_Supplier_v1.0.xsd'
	public class UsageType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_ti_altova_UsageType]); } }
		
		public enum EnumValues
		{
			/// <summary>
			/// Four members, 0 through 3, plus Invalid = -1.
			/// </summary>
			eDISTANCE = 0,
			eWEIGHT = 1,
			eFULL_EQUIPMENT = 2,
			eCHARTER = 3,
			Invalid = -1,
		}
		#region Constructors and cast operators

		public UsageType(XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		#endregion // Constructors and cast operators

		#region Factory methods
		#endregion // Factory methods
		#region Attributes & Elements
		private void instantiateMembers() {
		}
		#endregion // Attributes & Elements
	}


	// Class that models the complex type 'User' in Schema '../../../XSD/Part_by_Supplier_v1.0.xsd'
	public class User : Altova.Xml.TypeBase
	{
		#region Constructors and cast operators

		/// <summary>
		/// Same pattern as the simple types, but it wraps the binder entry as a ComplexType, and a
		/// new wrapper is created on each read.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_ti_altova_User]); } }
		/// <summary>
		/// Adapts an IEnumerator over XML nodes so that callers see User objects instead of raw
		/// nodes.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Every read of Current casts the inner item to XmlNode and wraps it in a new User. An
			/// item that is not an XmlNode throws InvalidCastException.
			/// </summary>
			public override object Current { get { return new User((System.Xml.XmlNode) InnerCurrent); } }
		}
		/// <summary>
		/// instantiateMembers must run here, or the three accessor fields below stay null.
		/// </summary>
		public User(XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		#endregion // Constructors and cast operators

		#region Factory methods
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace onto this node, with
		/// the qualified name User and no namespace given for it. Any value already stored there is
		/// overwritten.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("User"));
		}
		#endregion // Factory methods
		#region Attributes & Elements
		/// <summary>
		/// The field is public and non-readonly, so reassigning it replaces the accessor that
		/// instantiateMembers set up.
		/// </summary>
		public MemberAttribute_FirstName FirstName;
		/// <summary>
		/// Binds one attribute of the owner's node to its MemberInfo. It holds no value of its own,
		/// so every call goes to the live DOM.
		/// </summary>
		public class MemberAttribute_FirstName
		{
			Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_FirstName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				// Looks up the attribute named by info on the owner's node and converts it to a
				// string with the same metadata.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				// SetValue writes the string through info, so the attribute name and conversion
				// come from the binder entry.
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			public bool Exists()
			{
				// Presence test only: an attribute with an empty value still returns true.
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove()
			{
				// After removal, Exists returns false until Value is set again.
				owner.RemoveAttribute(this.info);
			}
			/// <summary>
			/// A new metadata wrapper is built on each read.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}


		/// <summary>
		/// Same read/write pattern as FirstName, bound to the LastName member entry.
		/// </summary>
		public MemberAttribute_LastName LastName;
		public class MemberAttribute_LastName
		{
			Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_LastName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}


		/// <summary>
		/// Same read/write pattern as FirstName, bound to the eMail member entry.
		/// </summary>
		public MemberAttribute_eMail eMail;
		public class MemberAttribute_eMail
		{
			Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_eMail(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		/// <summary>
		/// Each accessor gets this object as owner and its own binder.Members entry. A wrong index
		/// constant would quietly bind an accessor to another member's name.
		/// </summary>
		private void instantiateMembers() {
			// Indexes binder.Members with the User FirstName constant.
			FirstName = new MemberAttribute_FirstName(this, Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_mi_altova_User_altova_FirstName]);
			LastName = new MemberAttribute_LastName(this, Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_mi_altova_User_altova_LastName]);
			eMail = new MemberAttribute_eMail(this, Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_mi_altova_User_altova_eMail]);
		}
		#endregion // Attributes & Elements
	}


	// Class that models the simple type 'VendorType' in Schema '../../../XSD/Part_by_Supplier_v1.0.xsd'
	public class VendorType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_ti_altova_VendorType]); } }
		
		public enum EnumValues
		{
			eNational = 0,
			eInternational = 1,
			Invalid = -1,
		}
		#region Constructors and cast operators

		/// <summary>
		/// As in the other simple types, construction only stores the node, since
		/// instantiateMembers is empty.
		/// </summary>
		public VendorType(XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		#endregion // Constructors and cast operators

		#region Factory methods
		#endregion // Factory methods
		#region Attributes & Elements
		private void instantiateMembers() {
		}
		#endregion // Attributes & Elements
	}


} // namespace XmlV2Class.Part_by_Supplier
