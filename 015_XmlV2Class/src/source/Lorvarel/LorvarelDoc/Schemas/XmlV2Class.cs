/*
 * Wraps XML nodes of the Quotation_Item schema in typed classes built on Altova.Xml.TypeBase. Each
 * simple type pairs an EnumValues list with a StaticInfo property that looks up its schema
 * metadata in Quotation_Item_TypeInfo.binder by a fixed index, and its constructor only passes the
 * node to the base class. User is the one complex type: its constructor creates three attribute
 * accessors, each holding the User object and a member descriptor from the binder. Every accessor
 * read or write goes straight to the wrapped node through XmlTreeOperations, so no attribute value
 * is kept in the object. The accessor fields are filled during construction, so they can be used
 * as soon as the constructor returns.
 */
using Altova;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class
{
	namespace Quotation_Item
	{
		#region TransportServiceType

		/// <summary>
		/// Wraps one node whose content is limited to the codes listed in EnumValues.
		/// </summary>
		public class TransportServiceType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Named members count up from 0 in declaration order, so eCOA is 0 and eIMP is 7;
			/// Invalid is -1, outside that range.
			/// </summary>
			public enum EnumValues
			{
				eCOA = 0,
				eCOB = 1,
				eREG = 2,
				eNOR = 3,
				eIAT = 4,
				eFLA = 5,
				/// <summary>
				/// eNOR2 has its own value, 6, distinct from eNOR at 3.
				/// </summary>
				eNOR2 = 6,
				eIMP = 7,
				Invalid = -1,
			}
			#region Static members
			/// <summary>
			/// Each read builds a new SimpleType around the binder's entry for this type, so two
			/// reads return different wrapper objects over the same metadata.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_TransportServiceType]);
				}
			}
			#endregion
			/// <summary>
			/// The node is handed to the base class first; instantiateMembers then runs on an
			/// object whose base state is already set.
			/// </summary>
			public TransportServiceType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#region Member variables
			#endregion

			#region Constructor Helpers
			/// <summary>
			/// Empty because this type declares no attributes or child elements to bind.
			/// </summary>
			private void instantiateMembers()
			{
			}
			#endregion

		}
		#endregion

		#region TransportType

		public class TransportType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Members run from 0 for eAIR to 12 for eUNDECLARED, with Invalid fixed at -1.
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
			#region Static members
			/// <summary>
			/// Builds a fresh wrapper on each get, indexing the binder with the TransportType
			/// constant.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_TransportType]);
				}
			}
			#endregion
			public TransportType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#region Member variables
			#endregion

			#region Constructor Helpers
			private void instantiateMembers()
			{
			}
			#endregion

		}
		#endregion

		#region TypeEntity

		public class TypeEntity : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Seven named members take 0 through 6; Invalid stays at -1.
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
			#region Static members
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_TypeEntity]);
				}
			}
			#endregion
			public TypeEntity(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#region Member variables
			#endregion

			#region Constructor Helpers
			private void instantiateMembers()
			{
			}
			#endregion

		}
		#endregion

		#region TypeOfMaterial

		public class TypeOfMaterial : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Six named members take 0 through 5; Invalid stays at -1.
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
			#region Static members
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_TypeOfMaterial]);
				}
			}
			#endregion
			public TypeOfMaterial(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#region Member variables
			#endregion

			#region Constructor Helpers
			private void instantiateMembers()
			{
			}
			#endregion

		}
		#endregion

		#region UpdateType

		public class UpdateType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Four named members take 0 through 3; Invalid stays at -1.
			/// </summary>
			public enum EnumValues
			{
				eException = 0,
				eTransaction = 1,
				eCoworkers = 2,
				eBusiness_Network = 3,
				Invalid = -1,
			}
			#region Static members
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_UpdateType]);
				}
			}
			#endregion
			public UpdateType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#region Member variables
			#endregion

			#region Constructor Helpers
			private void instantiateMembers()
			{
			}
			#endregion

		}
		#endregion

		#region UsageType

		public class UsageType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Four named members take 0 through 3; Invalid stays at -1.
			/// </summary>
			public enum EnumValues
			{
				eDISTANCE = 0,
				eWEIGHT = 1,
				eFULL_EQUIPMENT = 2,
				eCHARTER = 3,
				Invalid = -1,
			}
			#region Static members
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_UsageType]);
				}
			}
			#endregion
			public UsageType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#region Member variables
			#endregion

			#region Constructor Helpers
			private void instantiateMembers()
			{
			}
			#endregion

		}
		#endregion

		#region User

		public class User : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Adapts a plain enumerator over XML nodes so each item comes back as a User.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				/// <summary>
				/// Builds a new User on every read of Current; an item that is not an XmlNode makes
				/// the cast throw InvalidCastException.
				/// </summary>
				public override object Current { get { return new User((System.Xml.XmlNode)(InnerCurrent)); } }
			}
			#region Static members
			/// <summary>
			/// Returns ComplexType instead of SimpleType because User carries attributes.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_User]);
				}
			}
			#endregion
			/// <summary>
			/// Gives typed access to one attribute of the owner's node, chosen by the MemberInfo
			/// passed in.
			/// </summary>
			public class MemberAttribute_FirstName
			{
				public string Value
				{
					// Looks the attribute up on the owner's current node on every read, then
					// converts it to a string as the descriptor directs.
					get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					// Writes through to the node at once, so the change shows in the XML tree with
					// no separate save step.
					set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				public bool Exists()
				{
					// Asks the owner for the attribute and reports whether a value came back.
					return owner.GetAttribute(info) != null;
				}
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}
				public Altova.Xml.Meta.Attribute Info
				{
					// Wraps the descriptor in a new Meta.Attribute on each call.
					get { return new Altova.Xml.Meta.Attribute(info); }
				}
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				/// <summary>
				/// Keeps the owner instead of its node, so each access reads owner.Node at that
				/// time.
				/// </summary>
				public MemberAttribute_FirstName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
			}
			/// <summary>
			/// Works like MemberAttribute_FirstName, but the instance is bound to the LastName
			/// descriptor.
			/// </summary>
			public class MemberAttribute_LastName
			{
				public string Value
				{
					get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { XmlTreeOperations.SetValue(owner.Node, info, value); }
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
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_LastName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
			}
			/// <summary>
			/// Works like MemberAttribute_FirstName, but the instance is bound to the eMail
			/// descriptor.
			/// </summary>
			public class MemberAttribute_eMail
			{
				public string Value
				{
					get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { XmlTreeOperations.SetValue(owner.Node, info, value); }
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
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_eMail(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
			}

			/// <summary>
			/// Assigned in instantiateMembers, so they are non-null once the constructor has
			/// returned.
			/// </summary>
			public MemberAttribute_FirstName FirstName;
			public MemberAttribute_LastName LastName;
			public MemberAttribute_eMail eMail;
			public User(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#region Member variables
			#endregion

			#region Constructor Helpers
			/// <summary>
			/// Indexes binder.Members with one constant per attribute and passes this as the owner
			/// of every accessor.
			/// </summary>
			private void instantiateMembers()
			{
				FirstName = new MemberAttribute_FirstName(this, Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_User_altova_FirstName]);
				LastName = new MemberAttribute_LastName(this, Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_User_altova_LastName]);
				eMail = new MemberAttribute_eMail(this, Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_User_altova_eMail]);
			}
			/// <summary>
			/// Marks the node explicitly as the schema type User.
			/// </summary>
			public void SetXsiType()
			{
				// Writes an xsi:type attribute in the XML Schema instance namespace whose value is
				// the name User with an empty namespace.
				XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("User", ""));
			}
			#endregion

		}
		#endregion

		#region VendorType

		public class VendorType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Only two named members, 0 and 1; Invalid stays at -1.
			/// </summary>
			public enum EnumValues
			{
				eNational = 0,
				eInternational = 1,
				Invalid = -1,
			}
			#region Static members
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_VendorType]);
				}
			}
			#endregion
			public VendorType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#region Member variables
			#endregion

			#region Constructor Helpers
			private void instantiateMembers()
			{
			}
			#endregion

		}
		#endregion

	}
}
