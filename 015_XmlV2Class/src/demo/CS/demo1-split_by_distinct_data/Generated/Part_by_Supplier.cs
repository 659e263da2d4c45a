/*
 * Wraps System.Xml nodes in typed objects for three schema types: CostType, a simple type whose
 * allowed codes appear as an enum, and Currency and Description, complex types whose XML
 * attributes are reached through accessor objects. Each wrapper takes an XmlNode in its
 * constructor and then calls InstantiateMembers. That method builds one accessor per attribute,
 * pairing the wrapper with a member descriptor fetched by index from
 * Part_by_Supplier_TypeInfo.binder.Members. Accessors keep no attribute value of their own: every
 * read and write goes through the owner's Node, so changes land directly in the XML tree. The
 * nested Enumerator classes turn a plain enumerator over nodes into a sequence of wrappers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;

using Altova.Types;

using Altova.Xml;

namespace XmlV2Class.Part_by_Supplier
{
	#region CostType Class

	public class CostType : TypeBase
	{
		#region Static

		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get  {
				// The type descriptor is looked up by index in binder.Types, and a new metadata
				// object is built on every read, so two reads never return the same instance.
				return new Altova.Xml.Meta.SimpleType( Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_CostType ] );
			}
		}

		#endregion

		#region Construction

		public CostType (System.Xml.XmlNode init) : base (init)
		{
			// CostType declares no attribute members, so this call creates nothing.
			InstantiateMembers ();
		}

		#endregion

		#region Members

		private void InstantiateMembers ()
		{
		}		

		#endregion
		
		#region Value Type Definition

		
		/// <summary>
		/// The two named codes use 0 and 1. Invalid is -1, which lies outside that range and can be
		/// told apart from either code.
		/// </summary>
		public enum EnumValues
		{
			@ePER = 0, 
			@eFLAT = 1,
			Invalid = -1		}
            
        #endregion
    }
	#endregion
}

namespace XmlV2Class.Part_by_Supplier
{
	#region Currency Class

	public class Currency : TypeBase
	{
		#region Static

		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get  {
				return new Altova.Xml.Meta.ComplexType( Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_Currency ] );
			}
		}

		#endregion

		#region Construction

		public Currency (System.Xml.XmlNode init) : base (init)
		{
			// The public member fields stay null until this call assigns them, so it has to run
			// before a caller touches Name, ISOCode or the other accessors.
			InstantiateMembers ();
		}

		#endregion

		#region XsiType

		public void SetXsiType ()
		{
			// Writes xsi:type in the XML Schema instance namespace with the qualified name
			// Currency in no namespace; under XSD rules this tells a validator to treat the
			// element as Currency.
			Altova.Xml.XmlTreeOperations.SetAttribute (Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName ("Currency", ""));
		}

		#endregion

	/// <summary>
	/// Each read of Current casts the inner item to XmlNode and wraps it in a new Currency. Two
	/// reads of the same position therefore give distinct objects, and an item that is not an
	/// XmlNode causes an InvalidCastException.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator (System.Collections.IEnumerator inner) : base (inner)
		{
		}

		public override object Current
		{
			get
			{
				return new Currency ((XmlNode) InnerCurrent);
			}
		}
	}

		#region Members

		private void InstantiateMembers ()
		{
			// Each accessor gets this wrapper as its owner plus its own descriptor. The four
			// assignments are independent of one another, so their order does not matter.
			Name = new MemberAttribute_Name (this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_Currency_altova_Name]);		
			ISOCodeCountry = new MemberAttribute_ISOCodeCountry (this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_Currency_altova_ISOCodeCountry]);		
			ISOCode = new MemberAttribute_ISOCode (this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_Currency_altova_ISOCode]);		
			Active = new MemberAttribute_Active (this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_Currency_altova_Active]);		
		}		

		#endregion
		
		#region Name Member
		
		public MemberAttribute_Name Name;
        
		/// <summary>
		/// Carries only an owner and a descriptor. Every member reads the owner's current Node, so
		/// the accessor reflects later edits to the tree.
		/// </summary>
		public class MemberAttribute_Name
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Name (TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get {
					// FindAttribute locates the attribute on the owner's node using the
					// descriptor, and CastToString turns what it finds into text according to the
					// same descriptor.
					return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info);
				} 
				set {
					// The write goes through the descriptor, so the attribute name used for
					// setting matches the one used for reading.
					XmlTreeOperations.SetValue (owner.Node, info, value);
				}
			}
	
			public bool Exists ()
			{
				// Exists is true only when the owner's GetAttribute lookup for this descriptor
				// returns non-null.
				return(owner.GetAttribute (info) != null);
			}

			public void Remove ()
			{
				// Removal is handed to the owner, so this accessor stays usable afterwards and
				// Exists simply reports false.
				owner.RemoveAttribute (info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					// Like StaticInfo, this builds a new metadata wrapper on every read.
					return new Altova.Xml.Meta.Attribute (info);
				}
			}
		}		
	
		#endregion
	
		#region ISOCodeCountry Member
		
		public MemberAttribute_ISOCodeCountry ISOCodeCountry;
        
		public class MemberAttribute_ISOCodeCountry
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ISOCodeCountry (TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get {
					return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info);
				} 
				set {
					XmlTreeOperations.SetValue (owner.Node, info, value);
				}
			}
	
			public bool Exists ()
			{
				return(owner.GetAttribute (info) != null);
			}

			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute (info);
				}
			}
		}		
	
		#endregion
	
		#region ISOCode Member
		
		public MemberAttribute_ISOCode ISOCode;
        
		public class MemberAttribute_ISOCode
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ISOCode (TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get {
					return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info);
				} 
				set {
					XmlTreeOperations.SetValue (owner.Node, info, value);
				}
			}
	
			public bool Exists ()
			{
				return(owner.GetAttribute (info) != null);
			}

			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute (info);
				}
			}
		}		
	
		#endregion
	
		#region Active Member
		
		public MemberAttribute_Active Active;
        
		public class MemberAttribute_Active
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Active (TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Unlike the string attributes, Active is typed bool. Reads go through CastToBool, and
			/// the setter passes a bool to SetValue.
			/// </summary>
			public bool Value
			{
				get {
					return XmlTreeOperations.CastToBool (XmlTreeOperations.FindAttribute (owner.Node, info), info);
				} 
				set {
					XmlTreeOperations.SetValue (owner.Node, info, value);
				}
			}
	
			public bool Exists ()
			{
				return(owner.GetAttribute (info) != null);
			}

			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute (info);
				}
			}
		}		
	
		#endregion
    }
	#endregion
}

namespace XmlV2Class.Part_by_Supplier
{
	#region Description Class

	public class Description : TypeBase
	{
		#region Static

		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get  {
				// Built the same way as Currency.StaticInfo, using the index for Description.
				return new Altova.Xml.Meta.ComplexType( Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_Description ] );
			}
		}

		#endregion

		#region Construction

		public Description (System.Xml.XmlNode init) : base (init)
		{
			// Assigns DisplayDescription and Culture; until this runs both fields are null.
			InstantiateMembers ();
		}

		#endregion

		#region XsiType

		public void SetXsiType ()
		{
			// Marks the element with xsi:type Description in no namespace, in the same way as
			// Currency.SetXsiType.
			Altova.Xml.XmlTreeOperations.SetAttribute (Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName ("Description", ""));
		}

		#endregion

	internal class Enumerator : EnumeratorBase
	{
		public Enumerator (System.Collections.IEnumerator inner) : base (inner)
		{
		}

		public override object Current
		{
			get
			{
				// Returns a new Description around each node, with the same casting rule as the
				// Currency enumerator.
				return new Description ((XmlNode) InnerCurrent);
			}
		}
	}

		#region Members

		private void InstantiateMembers ()
		{
			// Both descriptors come from the Description entries in binder.Members, so these
			// accessors cannot be used for Currency attributes.
			DisplayDescription = new MemberAttribute_DisplayDescription (this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);		
			Culture = new MemberAttribute_Culture (this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_Description_altova_Culture]);		
		}		

		#endregion
		
		#region DisplayDescription Member
		
		public MemberAttribute_DisplayDescription DisplayDescription;
        
		public class MemberAttribute_DisplayDescription
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_DisplayDescription (TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get {
					// Reads through FindAttribute and CastToString, like the Currency string
					// attributes.
					return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info);
				} 
				set {
					XmlTreeOperations.SetValue (owner.Node, info, value);
				}
			}
	
			public bool Exists ()
			{
				// Presence is checked through the owner, exactly as for the Currency attributes.
				return(owner.GetAttribute (info) != null);
			}

			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute (info);
				}
			}
		}		
	
		#endregion
	
		#region Culture Member
		
		public MemberAttribute_Culture Culture;
        
		public class MemberAttribute_Culture
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Culture (TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get {
					// Culture is read and written as plain text; nothing here checks its format.
					return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info);
				} 
				set {
					XmlTreeOperations.SetValue (owner.Node, info, value);
				}
			}
	
			public bool Exists ()
			{
				return(owner.GetAttribute (info) != null);
			}

			public void Remove ()
			{
				// Deletes only the Culture attribute and leaves DisplayDescription untouched.
				owner.RemoveAttribute (info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute (info);
				}
			}
		}		
	
		#endregion
    }
	#endregion
}
