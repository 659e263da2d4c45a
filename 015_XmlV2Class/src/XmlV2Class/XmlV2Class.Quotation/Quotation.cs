/*
 * Wraps XML nodes of a quotation schema in typed classes: seven enumeration-backed simple types
 * with no members of their own, and a User complex type whose three attribute accessors read and
 * write attributes on the wrapped node. Every class passes an XmlNode to the base constructor and
 * then builds its member accessors. Type and member metadata come from index constants looked up
 * in the shared Quotation_TypeInfo.binder tables. A User attribute is read through its accessor's
 * Value property, which finds the attribute on the owner's node and converts it to a string;
 * writes go back through the same member info.
 */
using System;
using System.Xml;
using Altova.Types;
using System.Collections;
using System.Xml.Schema;
using Altova.Xml;

namespace XmlV2Class.Quotation
{


	public class TransportServiceType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Members without an explicit value are numbered from 0 in declaration order, so eCOA is 0
		/// and eIMP is 7. Invalid is fixed at -1, outside that range. Inserting or reordering
		/// members changes every later value.
		/// </summary>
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
		};
		
		/// <summary>
		/// Builds a new metadata wrapper on every read by looking up this type's entry in the
		/// shared binder Types table by its index constant; nothing is cached.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_TransportServiceType]);
			}
		}
		
		/// <summary>
		/// instantiateMembers runs only after the base constructor has taken the node; for this
		/// type it has nothing to build.
		/// </summary>
		public TransportServiceType(XmlNode init) : base(init)
		{
			instantiateMembers();

		}
		
		private void instantiateMembers()
		{
		}
	}

	public class TransportType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The same numbering rule applies: eAIR is 0 and eUNDECLARED is 12, with Invalid fixed at
		/// -1.
		/// </summary>
		public enum EnumValues
		{
			eAIR,
			eSEA,
			eTRUCK,
			eRAILROADER,
			eRAILROADER_DBLR,
			eOTHERS,
			eMAIL,
			eMULTIMODAL,
			eWAGON_RAILROADER,
			ePIPE,
			eCABLES,
			ePIPELINES,
			eUNDECLARED,
			Invalid = -1,
		};
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_TransportType]);
			}
		}
		
		public TransportType(XmlNode init) : base(init)
		{
			instantiateMembers();

		}
		
		private void instantiateMembers()
		{
		}
	}

	public class TypeEntity : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Declaration order gives eCUSTOMS_BROKER 0 and eSUPPLIER_CARRIER 7; Invalid stays -1.
		/// </summary>
		public enum EnumValues
		{
			eCUSTOMS_BROKER,
			eWAREHOUSE,
			eSUPPLIER,
			eCUSTOMER,
			eCOMPANY,
			eINSURANCE,
			eCARRIER,
			eSUPPLIER_CARRIER,
			Invalid = -1,
		};
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_TypeEntity]);
			}
		}
		
		public TypeEntity(XmlNode init) : base(init)
		{
			instantiateMembers();

		}
		
		private void instantiateMembers()
		{
		}
	}

	public class TypeOfMaterial : Altova.Xml.TypeBase
	{
		/// <summary>
		/// eFERT is 0 and eZROH is 5 by declaration order.
		/// </summary>
		public enum EnumValues
		{
			eFERT,
			eHALB,
			eZERS,
			eZFHM,
			eZHIB,
			eZROH,
			Invalid = -1,
		};
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_TypeOfMaterial]);
			}
		}
		
		public TypeOfMaterial(XmlNode init) : base(init)
		{
			instantiateMembers();

		}
		
		private void instantiateMembers()
		{
		}
	}

	public class UpdateType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// eEXCEPTION is 0 and eBUSINESS_NETWORK is 3; Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eEXCEPTION,
			eTRANSACTION,
			eCOWORKERS,
			eBUSINESS_NETWORK,
			Invalid = -1,
		};
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_UpdateType]);
			}
		}
		
		public UpdateType(XmlNode init) : base(init)
		{
			instantiateMembers();

		}
		
		private void instantiateMembers()
		{
		}
	}

	public class UsageType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eDISTANCE,
			eWEIGHT,
			eFULL_EQUIPMENT,
			eCHARTER,
			Invalid = -1,
		};
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_UsageType]);
			}
		}
		
		public UsageType(XmlNode init) : base(init)
		{
			instantiateMembers();

		}
		
		private void instantiateMembers()
		{
		}
	}

	public class User : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Per-instance accessors for the three attributes, assigned in instantiateMembers; they
		/// are null until the constructor reaches that call.
		/// </summary>
		public User.MemberAttribute_FirstName FirstName;
		public User.MemberAttribute_LastName LastName;
		public User.MemberAttribute_eMail eMail;


		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_User]);
			}
		}
		
		public User(XmlNode init) : base(init)
		{
			instantiateMembers();

		}
		
		/// <summary>
		/// Binds each accessor to this instance and to its entry in the binder Members table, so
		/// all three read and write the node this User wraps.
		/// </summary>
		private void instantiateMembers()
		{
			FirstName = new User.MemberAttribute_FirstName(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_User_altova_FirstName]);
			LastName = new User.MemberAttribute_LastName(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_User_altova_LastName]);
			eMail = new User.MemberAttribute_eMail(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_User_altova_eMail]);
		}

		public void SetXsiType()
		{
			// Writes an xsi:type attribute in the XML Schema instance namespace naming User; the
			// qualified name has an empty namespace, so the value carries no schema namespace.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("User", ""));
		}

		/// <summary>
		/// Adapts an enumerator of XmlNode items into User wrappers; the new modifier hides the
		/// base type's Enumerator.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override Object Current
			{
				get
				{
					// Creates a fresh User on each read, so two reads of Current give different
					// objects over the same node. An item that is not an XmlNode throws
					// InvalidCastException at the cast.
					return new User((XmlNode) InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Accessor for one attribute of the owning element. Owner and member info are fixed at
		/// construction, and every operation goes through them.
		/// </summary>
		public class MemberAttribute_FirstName
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_FirstName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					// Finds the attribute on the owner's current node by member info, then
					// converts it to a string using the same info.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Asks the owner for the attribute instead of reading Value, so an absent attribute
			/// gives false without any conversion.
			/// </summary>
			public bool Exists()
			{
			    return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get 
				{
					// Wraps the member info in a new metadata object on each read.
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		/// <summary>
		/// The same pattern as the FirstName accessor, bound to the LastName member info.
		/// </summary>
		public class MemberAttribute_LastName
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_LastName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
			    return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get 
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		/// <summary>
		/// The same pattern again, bound to the eMail member info.
		/// </summary>
		public class MemberAttribute_eMail
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_eMail(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
			    return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get 
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
	}

	public class VendorType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// eNational is 0 and eInternational is 1; Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eNational,
			eInternational,
			Invalid = -1,
		};
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_VendorType]);
			}
		}
		
		public VendorType(XmlNode init) : base(init)
		{
			instantiateMembers();

		}
		
		private void instantiateMembers()
		{
		}
	}

} // end namespace
