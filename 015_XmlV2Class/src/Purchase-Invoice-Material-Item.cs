/*
 * Typed views over XML nodes for a purchase-invoice schema: each class wraps an XmlNode passed to
 * its base and reads and writes through it, so no value is kept in fields. The simple-type classes
 * pair an enum of allowed values with a StaticInfo that looks up schema metadata in the shared
 * binder by a generated index. User binds three attribute accessors to itself in
 * instantiateMembers, which its constructor runs right after the base constructor. Those accessors
 * are unset until that call has run.
 */
using Altova.Types;

namespace XmlV2Class.Purchase_Invoice_Material_Item
{
	public class TransportServiceType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			/// <summary>
			/// Enum members count up from 0 in declaration order, so eCOA is 0 and eIMP is 7;
			/// Invalid is pinned at -1, outside that range.
			/// </summary>
			@eCOA,
			@eCOB,
			@eREG,
			@eNOR,
			@eIAT,
			@eFLA,
			@eNOR2,
			@eIMP,
			Invalid = -1
		}
	
		public TransportServiceType(System.Xml.XmlNode init) : base(init)
		{
			// There are no members to bind, so this call does nothing, but it keeps construction
			// in the same order as User's.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Builds a new SimpleType on every get from binder.Types at this class's index, so
				// two reads return distinct wrapper objects.
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_TransportServiceType]);
			}
		}
	}

	public class TransportType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			/// <summary>
			/// Thirteen values numbered 0 to 12, with eUNDECLARED at 12; Invalid stays at -1.
			/// </summary>
			@eAIR,
			@eSEA,
			@eTRUCK,
			@eRAILROADER,
			@eRAILROADER_OF_DOUBLE_RAMMER,
			@eOTHERS,
			@eMAIL,
			@eMULTIMODAL,
			@eWAGON__RAILROADER,
			@ePIPE,
			@eCABLES,
			@ePIPELINES,
			@eUNDECLARED,
			Invalid = -1
		}
	
		public TransportType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_TransportType]);
			}
		}
	}

	public class TypeEntity : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			/// <summary>
			/// Values run 0 to 6, ending with eCARRIER at 6; Invalid is -1.
			/// </summary>
			@eCUSTOM_BROKER,
			@eWAREHOUSE,
			@eSUPPLIER,
			@eCUSTOMER,
			@eCOMPANY,
			@eINSURANCE_COMPANY,
			@eCARRIER,
			Invalid = -1
		}
	
		public TypeEntity(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_TypeEntity]);
			}
		}
	}

	public class TypeOfMaterial : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			/// <summary>
			/// Six values numbered 0 to 5; Invalid is -1.
			/// </summary>
			@eFERT,
			@eHALB,
			@eZERS,
			@eZFHM,
			@eZHIB,
			@eZROH,
			Invalid = -1
		}
	
		public TypeOfMaterial(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_TypeOfMaterial]);
			}
		}
	}

	public class UpdateType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			/// <summary>
			/// Values run 0 to 3, with eBusiness_Network at 3.
			/// </summary>
			@eException,
			@eTransaction,
			@eCoworkers,
			@eBusiness_Network,
			Invalid = -1
		}
	
		public UpdateType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_UpdateType]);
			}
		}
	}

	public class UsageType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			/// <summary>
			/// Four values numbered 0 to 3 in declaration order; Invalid is -1.
			/// </summary>
			@eDISTANCE,
			@eWEIGHT,
			@eFULL_EQUIPMENT,
			@eCHARTER,
			Invalid = -1
		}
	
		public UsageType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_UsageType]);
			}
		}
	}

	public class User : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Holds only the owning wrapper and the attribute's member metadata, so every read and
		/// write reaches the owner's current Node rather than a cached copy.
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
				// FindAttribute locates the attribute on the owner's node using info, and
				// CastToString converts it per the same metadata; call Exists first to learn
				// whether the attribute is present.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				// Writes straight into the owner's XML node through SetValue, keyed by the same
				// member metadata as the getter.
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				// Presence is tested through the owner's GetAttribute, a separate path from the
				// FindAttribute lookup the getter uses.
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
		
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
	
		/// <summary>
		/// Same pattern as MemberAttribute_FirstName, bound to the LastName member metadata.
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
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// Same pattern as MemberAttribute_FirstName, bound to the eMail member metadata.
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
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// Null until instantiateMembers runs in the constructor.
		/// </summary>
		public User.MemberAttribute_FirstName FirstName;
		public User.MemberAttribute_LastName LastName;
		public User.MemberAttribute_eMail eMail;
	
		public User(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each accessor gets this instance as owner plus its entry from binder.Members at a
			// generated index; pairing an accessor with the wrong index would make it read and
			// write a different attribute.
			FirstName = new User.MemberAttribute_FirstName(this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_User_altova_FirstName]);
			LastName = new User.MemberAttribute_LastName(this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_User_altova_LastName]);
			eMail = new User.MemberAttribute_eMail(this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_User_altova_eMail]);
		}

		/// <summary>
		/// Adapts an inner enumerator of XmlNodes into User wrappers; each read of Current builds a
		/// new User, and an item that is not an XmlNode fails the cast with InvalidCastException.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current { get { return new User((System.Xml.XmlNode)this.InnerCurrent); } }
		}		
		
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Like the simple types, returns a new ComplexType wrapper on each get, here built
				// from the User entry in binder.Types.
				return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_User]);
			}
		}
		
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace with the qualified
		/// name User in the empty namespace, naming this element's type explicitly in the document.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("User", ""));
		}
	}

	public class VendorType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			/// <summary>
			/// eNational is 0 and eInternational is 1; Invalid is -1.
			/// </summary>
			@eNational,
			@eInternational,
			Invalid = -1
		}
	
		public VendorType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_VendorType]);
			}
		}
	}
}
