/*
 * Wraps nodes of a loaded XML document in typed classes, each built on TypeBase around one
 * XmlNode, with schema metadata looked up by fixed index in Prepedimento_TypeInfo.binder. The
 * simple-type classes only expose that metadata and do no setup of their own. CompanyType2 adds
 * three attribute accessors and two repeating child-element accessors, created once per instance
 * in its constructor. Each accessor keeps the owning wrapper and its member info, and every read
 * or write goes back to owner.Node through XmlTreeOperations or TypeBase, so an accessor holds no
 * copy of any value. The base constructor runs before instantiateMembers, so the wrapped node is
 * already set when the accessors are bound.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Altova.Xml;

#pragma warning disable

namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// Wrapper for a simple schema type; StaticInfo builds a new SimpleType object on every read
	/// from the binder's type table at this class's fixed index, so two reads never return the same
	/// object.
	/// </summary>
	public  class RegisterTypeType : TypeBase {
	
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_RegisterTypeType]);;
			}
		}
	
		/// <summary>
		/// The base constructor stores the node first; instantiateMembers then runs but binds
		/// nothing here, since a simple type has no attributes or child elements.
		/// </summary>
		public RegisterTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}

	/// <summary>
	/// Same pattern as RegisterTypeType, keyed by its own index in the type table.
	/// </summary>
	public  class CustomsType : TypeBase {
	
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CustomsType]);;
			}
		}
	
		public CustomsType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}

	/// <summary>
	/// Same pattern, differing only in the type-table index used by StaticInfo.
	/// </summary>
	public  class PatenteType : TypeBase {
	
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_PatenteType]);;
			}
		}
	
		public PatenteType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}

	public  class DocumentNumberType : TypeBase {
	
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_DocumentNumberType]);;
			}
		}
	
		public DocumentNumberType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}

	/// <summary>
	/// Same pattern; the wrapper adds no checking of the node's text beyond what TypeBase does.
	/// </summary>
	public  class TAXIDType : TypeBase {
	
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_TAXIDType]);;
			}
		}
	
		public TAXIDType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}

	public  class OriginType : TypeBase {
	
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_OriginType]);;
			}
		}
	
		public OriginType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}

	/// <summary>
	/// Same pattern, bound to its own type-table entry.
	/// </summary>
	public  class BankTransactionType : TypeBase {
	
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_BankTransactionType]);;
			}
		}
	
		public BankTransactionType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}

	public  class ElectronicSignType : TypeBase {
	
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ElectronicSignType]);;
			}
		}
	
		public ElectronicSignType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}

	/// <summary>
	/// Same pattern, bound to its own type-table entry.
	/// </summary>
	public  class PaymentHourType : TypeBase {
	
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_PaymentHourType]);;
			}
		}
	
		public PaymentHourType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}

	public  class ShiftType : TypeBase {
	
		/// <summary>
		/// By position eM is 0 and eV is 1, while Invalid is pinned to -1 so it can never collide
		/// with a real index.
		/// </summary>
		public enum EnumValues {
			eM,
			eV,
			Invalid = -1
		};
	
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ShiftType]);;
			}
		}
	
		public ShiftType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}

	/// <summary>
	/// Complex schema type, so StaticInfo returns a ComplexType object describing attributes and
	/// child elements rather than a SimpleType.
	/// </summary>
	public  class CompanyType2 : TypeBase {
	
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get
			{
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CompanyType2]);
			}	
		}
	
		/// <summary>
		/// Lets a sequence of nodes be walked as CompanyType2 wrappers, for use by element
		/// accessors of a parent type.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Each read of Current casts the inner item to XmlNode and builds a fresh wrapper, so
			/// reading it twice gives two distinct objects over one node.
			/// </summary>
			public override object Current { get { return new CompanyType2((XmlNode) InnerCurrent); } }
		}
	
		public CompanyType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	// Attribute Member MemberAttribute_ParentCompanyNumber
		public class MemberAttribute_ParentCompanyNumber
		{
			/// <summary>
			/// The owner is stored rather than its node, so Value always works on whatever
			/// owner.Node is at the time of the call.
			/// </summary>
			public MemberAttribute_ParentCompanyNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		
			public string Value {
				get {
					// Finds the attribute matching this member's info on the owner node and
					// converts it to a string using the same info.
					return XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info ), info );
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		
			public bool Exists()
			{
				// Presence is tested by a null check on the attribute lookup, independent of the
				// Value getter.
				return ( owner.GetAttribute(info) != null );;
			}
			public void Remove()
			{
				// Deletes the attribute from the owner's node; later Exists calls return false
				// until Value is set again.
				owner.RemoveAttribute(info);
			}
		
			public Altova.Xml.Meta.Attribute Info {
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		
		}	// End of Attribute MemberAttribute_ParentCompanyNumber
		/// <summary>
		/// Bound in instantiateMembers, so it is null only if that method did not run.
		/// </summary>
		public MemberAttribute_ParentCompanyNumber ParentCompanyNumber;
	
	// Attribute Member MemberAttribute_CompanyNumber
		public class MemberAttribute_CompanyNumber
		{
			public MemberAttribute_CompanyNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		
			public string Value {
				get {
					// Same lookup as ParentCompanyNumber, using this attribute's own member info.
					return XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info ), info );
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		
			public bool Exists()
			{
				// Same null test as ParentCompanyNumber.Exists, for this attribute.
				return ( owner.GetAttribute(info) != null );;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
		
			public Altova.Xml.Meta.Attribute Info {
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		
		}	// End of Attribute MemberAttribute_CompanyNumber
		public MemberAttribute_CompanyNumber CompanyNumber;
	
	// Attribute Member MemberAttribute_CompanyType8
		public class MemberAttribute_CompanyType8
		{
			public MemberAttribute_CompanyType8(TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		
			public string Value {
				get {
					// Plain string view of the attribute; EnumerationValue below gives the same
					// data as an index.
					return XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info ), info );
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
		
			public bool Exists()
			{
				return ( owner.GetAttribute(info) != null );;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
		
			public Altova.Xml.Meta.Attribute Info {
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		
		
			public TypeEntity.EnumValues EnumerationValue {
				// Maps the attribute text to its position among the type's enumeration facets,
				// searching indexes 0 to 7, and casts that position to TypeEntity.EnumValues.
				get { return (TypeEntity.EnumValues) GetEnumerationIndex(info, XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info ), info), 0, 8); }
				// Only 0 to 7 are accepted; for example 3 writes the text of facets[3], while a
				// negative value or 8 or more throws IndexOutOfRangeException and leaves the node
				// unchanged.
				set { if( (int) value >= 0 && (int) value < 8 ) XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value].stringValue); else throw new System.IndexOutOfRangeException(); }
			}
		}	// End of Attribute MemberAttribute_CompanyType8
		public MemberAttribute_CompanyType8 CompanyType8;
	
	// Element Member MemberElement_Location2
		public class MemberElement_Location2 : System.Collections.IEnumerable
		{
			/// <summary>
			/// Gives list-style access to every Location child element matching this member's info
			/// under the owner's node.
			/// </summary>
			public MemberElement_Location2(TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		
			public Location this[ int i ]
			{
				get { return At(i); }
			}
			public Location At( int index )
			{
				// Wraps the element at the given position in a new Location; the indexer and this
				// method share that path.
				return new Location( owner.GetElementAt(info, index ) );
			}
			public Location First
			{
				get { return new Location( owner.GetElementFirst(info) ); }
			}
			public Location Last
			{
				get { return new Location( owner.GetElementLast(info) ); }
			}
			public Location Append()
			{
				// Creates a new child element on the owner node and returns a wrapper over it,
				// ready for filling in.
				return new Location( owner.CreateElement(info) );
			}
		
			// Helper properties and functions for class Element
			public bool Exists
			{
				// Derived from Count, so each call counts the matching elements anew.
				get { return Count > 0; }
			}
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				// Index-based removal; Remove above takes out matching elements without an index.
				owner.RemoveElementAt(info, index);
			}
			
			// NodeListEnumerator for MemberElement_Location2
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Lists the matching child elements and wraps each one as a Location while
				// enumerating.
				return new Location.Enumerator( XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
			}
		
			public Altova.Xml.Meta.Element Info {
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		public MemberElement_Location2 Location2;
	
	// Element Member MemberElement_Log2
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			/// <summary>
			/// Same accessor shape as Location2, but yields Log wrappers for the Log2 child
			/// elements.
			/// </summary>
			public MemberElement_Log2(TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		
			public Log this[ int i ]
			{
				get { return At(i); }
			}
			public Log At( int index )
			{
				return new Log( owner.GetElementAt(info, index ) );
			}
			public Log First
			{
				get { return new Log( owner.GetElementFirst(info) ); }
			}
			public Log Last
			{
				get { return new Log( owner.GetElementLast(info) ); }
			}
			public Log Append()
			{
				// Adds a Log child element and returns it wrapped for immediate use.
				return new Log( owner.CreateElement(info) );
			}
		
			// Helper properties and functions for class Element
			public bool Exists
			{
				get { return Count > 0; }
			}
			public int Count
			{
				get
				{
					// Count is read fresh from the node on every call, so it reflects earlier
					// Append and Remove calls.
					return owner.CountElement(info);
				}
			}
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			// NodeListEnumerator for MemberElement_Log2
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Wraps each matching element as a Log while the caller enumerates.
				return new Log.Enumerator( XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
			}
		
			public Altova.Xml.Meta.Element Info {
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		public MemberElement_Log2 Log2;

		/// <summary>
		/// Binds each accessor to its member info by fixed index into binder.Members; called from
		/// the constructor after base(init), so every accessor points at this instance.
		/// </summary>
		private void instantiateMembers()
		{
			ParentCompanyNumber = new MemberAttribute_ParentCompanyNumber (this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
			CompanyNumber = new MemberAttribute_CompanyNumber (this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
			CompanyType8 = new MemberAttribute_CompanyType8 (this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyType8]);
			Location2 = new MemberElement_Location2 (this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
			// Last binding; any new attribute or element accessor on CompanyType2 needs its own
			// line here, or its field stays null.
			Log2 = new MemberElement_Log2 (this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
		}
	
	}

}
