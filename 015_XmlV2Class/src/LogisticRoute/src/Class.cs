/*
 * Wraps XML nodes in typed accessors for a company type and for corporate number, company name and
 * address types. Each type and member is bound to a descriptor looked up by index in
 * Logistic_Route_TypeInfo.binder. A wrapper keeps the XmlNode given to its constructor, and the
 * constructor then calls instantiateMembers to build one accessor object per attribute or
 * repeating child element. Reads and writes go through those accessors to owner.Node on each call,
 * via XmlTreeOperations or TypeBase helpers, so no value is held between calls. Nested Enumerator
 * classes turn a sequence of nodes into a new wrapper for each item read.
 */
using Altova;
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Logistic_Route
{
	/// <summary>
	/// Exposes two string attributes and two repeating child elements, Location and Log, of one
	/// node through public accessor fields set once by the constructor.
	/// </summary>
	public class CompanyType2 : Altova.Xml.TypeBase
	{ 
		public MemberAttribute_ParentCompanyNumber ParentCompanyNumber;
		public MemberAttribute_CompanyNumber CompanyNumber;
		public MemberElement_Location2 Location2;
		public MemberElement_Log2 Log2;

		/// <summary>
		/// Builds a new ComplexType descriptor from the binder table on each read; new hides the
		/// base member, so CompanyType2.StaticInfo returns this type's entry.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_CompanyType2]); }
		}

		public CompanyType2(XmlNode init): base(init)
		{
			// The accessors keep a reference to this wrapper, not to its node, and read owner.Node
			// only when used.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// The binder index alone decides which attribute or element each accessor touches, so
			// each index must match the member it is stored in.
			ParentCompanyNumber = new MemberAttribute_ParentCompanyNumber( this, Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber] );
			CompanyNumber = new MemberAttribute_CompanyNumber( this, Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber] );
			Location2 = new MemberElement_Location2( this, Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2] );
			Log2 = new MemberElement_Log2( this, Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2] );
		}
		
		/// <summary>
		/// Reads, writes, tests and removes the ParentCompanyNumber attribute on the owner's node.
		/// </summary>
		public class MemberAttribute_ParentCompanyNumber // Property
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ParentCompanyNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{ 
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				// The getter finds the attribute by descriptor and converts it with the same
				// descriptor; what it yields for an absent attribute rests on CastToString, so
				// call Exists first where absence matters.
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				// Reports presence only: an attribute that exists with an empty value still
				// counts.
				return owner.GetAttribute(info)!=null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			/// <summary>
			/// Wraps the same descriptor in a fresh Meta.Attribute on every read.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute( info ); }
			}
		}

		/// <summary>
		/// Same shape as MemberAttribute_ParentCompanyNumber; the two differ only in the descriptor
		/// passed in.
		/// </summary>
		public class MemberAttribute_CompanyNumber // Property
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CompanyNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{ 
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info)!=null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute( info ); }
			}
		}
		
		/// <summary>
		/// Collection view over Location children that stores no elements: the indexer, First, Last
		/// and Append each wrap a node in a new Location, so two reads of one index give distinct
		/// wrappers over the same node.
		/// </summary>
		public class MemberElement_Location2 : IEnumerable // Property
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Location2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{ 
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Delegates to At, so both share the bounds behaviour of GetElementAt.
			/// </summary>
			public Location this[int i]
			{
				get { return At(i); }
			}
			
			public Location At(int index)
			{
				return new Location( owner.GetElementAt(info, index) );
			}

			public Location First
			{
				get { return new Location( owner.GetElementFirst(info) ); }
			}
			
			public Location Last
			{
				get { return new Location( owner.GetElementLast(info) ); }
			}
			
			/// <summary>
			/// Creates the child element through CreateElement and returns it wrapped so its own
			/// members can then be filled.
			/// </summary>
			public Location Append()
			{
				return new Location( owner.CreateElement(info) );
			}
			
			public bool Exists
			{
				// Derived from Count: with three Location children Count is 3 and Exists is true;
				// with none, Exists is false.
				get { return Count > 0; }
			}
			
			public int Count
			{
				get { return owner.CountElement(info); }
			}
			
			/// <summary>
			/// Passes only the descriptor, with no index; use RemoveAt to target a single element.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				// Location.Enumerator wraps each node from GetElements as a Location only when
				// Current is read.
				return new Location.Enumerator( XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
			}

			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element( info ); }
			}
		}
		
		/// <summary>
		/// Mirrors MemberElement_Location2 with Log as the item type and its own descriptor.
		/// </summary>
		public class MemberElement_Log2 : IEnumerable // Property
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Log2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{ 
				this.owner = owner;
				this.info = info;
			}
			
			public Log this[int i]
			{
				get { return At(i); }
			}
			
			public Log At(int index)
			{
				return new Log( owner.GetElementAt(info, index) );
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
				return new Log( owner.CreateElement(info) );
			}
			
			public bool Exists
			{
				get { return Count > 0; }
			}
			
			public int Count
			{
				get { return owner.CountElement(info); }
			}
			
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new Log.Enumerator( XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
			}

			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element( info ); }
			}
		}
		
		/// <summary>
		/// Builds a new CompanyType2 each time Current is read; an inner item that is not an
		/// XmlNode makes the cast throw InvalidCastException.
		/// </summary>
		internal new class Enumerator : EnumeratorBase, IEnumerator
		{
			public Enumerator(IEnumerator inner): base(inner)
			{
			}

			public override Object Current
			{
				get { return new CompanyType2( (XmlNode)InnerCurrent ); }
			}
		}
	}

	/// <summary>
	/// Treats the node's own content as its value; with no attribute or element accessors,
	/// instantiateMembers has nothing to build.
	/// </summary>
	public class CorporateNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_CorporateNumberType]); }
		}

		public CorporateNumberType(XmlNode init): base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		} // instantiateMembers
		
		public string Value
		{
			get 
			{
				// The value descriptor is looked up in the binder on every get and set rather than
				// kept in a field, and CastToString reads this.Node itself, not a child.
				Altova.TypeInfo.MemberInfo member = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				return  XmlTreeOperations.CastToString(this.Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, member, value);
			}
			
		}
		
		internal new class Enumerator : EnumeratorBase, IEnumerator
		{
			public Enumerator(IEnumerator inner): base(inner)
			{
			}

			public override Object Current
			{
				get { return new CorporateNumberType( (XmlNode)InnerCurrent ); }
			}
		}
	}

	/// <summary>
	/// Reports a SimpleType descriptor where CorporateNumberType reports a ComplexType, and has no
	/// Value accessor; only the wrapped node and StaticInfo are offered.
	/// </summary>
	public class CorporateNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_CorporateNumberType2]); }
		}

		public CorporateNumberType2(XmlNode init): base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		} // instantiateMembers
	}

	/// <summary>
	/// Same shape as CorporateNumberType, bound to the CompanyNameType descriptors.
	/// </summary>
	public class CompanyNameType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_CompanyNameType]); }
		}

		public CompanyNameType(XmlNode init): base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		} // instantiateMembers
		
		public string Value
		{
			get 
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
				return  XmlTreeOperations.CastToString(this.Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, member, value);
			}
			
		}
		
		internal new class Enumerator : EnumeratorBase, IEnumerator
		{
			public Enumerator(IEnumerator inner): base(inner)
			{
			}

			public override Object Current
			{
				get { return new CompanyNameType( (XmlNode)InnerCurrent ); }
			}
		}
	}

	/// <summary>
	/// Same shape as CorporateNumberType2: a SimpleType descriptor and no value accessor.
	/// </summary>
	public class CompanyNameType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_CompanyNameType2]); }
		}

		public CompanyNameType2(XmlNode init): base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		} // instantiateMembers
	}

	/// <summary>
	/// Same shape as CorporateNumberType, bound to the AddressType descriptors for both StaticInfo
	/// and Value.
	/// </summary>
	public class AddressType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_AddressType]); }
		}

		public AddressType(XmlNode init): base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		} // instantiateMembers
		
		public string Value
		{
			get 
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				return  XmlTreeOperations.CastToString(this.Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, member, value);
			}
			
		}
		/// <summary>
		/// Yields a new AddressType over each node read from the inner enumerator.
		/// </summary>
		internal new class Enumerator : EnumeratorBase, IEnumerator
		{
			public Enumerator(IEnumerator inner): base(inner)
			{
			}

			public override Object Current
			{
				get { return new AddressType( (XmlNode)InnerCurrent ); }
			}
		}
	}

	/// <summary>
	/// Same shape as CorporateNumberType2, bound to the AddressType2 descriptor.
	/// </summary>
	public class AddressType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_AddressType2]); }
		}

		public AddressType2(XmlNode init): base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		} // instantiateMembers
	}
} // namespace XmlV2Class.Logistic_Route
