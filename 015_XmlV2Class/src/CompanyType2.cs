/*
 * Wraps an XML DOM node as a typed company record with two string attributes and two repeatable
 * child elements. The constructor builds one accessor object per member, and each holds the owning
 * wrapper plus that member's metadata taken from Package_TypeInfo.binder. Every read and write
 * goes through the owner's Node, so the accessors hold no data of their own. Element accessors
 * return fresh Location or Log wrappers over child nodes, and the nested Enumerator turns raw
 * nodes into CompanyType2 wrappers during iteration.
 */
using System;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Package{
	public class CompanyType2 : Altova.Xml.TypeBase{

		/// <summary>
		/// Each accessor is assigned by instantiateMembers during construction, so none is null
		/// once the constructor has returned.
		/// </summary>
		public MemberAttribute_ParentCompanyNumber ParentCompanyNumber;
		public MemberAttribute_CompanyNumber CompanyNumber;
		public MemberElement_Location2 Location2;
		public MemberElement_Log2 Log2;

		/// <summary>
		/// Builds a new metadata wrapper on every get, indexing the binder's type table with this
		/// type's generated constant.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_CompanyType2]); }
		}

		public CompanyType2(XmlNode init) : base(init)
		{
			// instantiate non-optional data members
			instantiateMembers();
		}
		/// <summary>
		/// Only creates accessor objects and adds nothing to the XML, because the accessor
		/// constructors just store owner and info. Attributes and children appear in the DOM only
		/// when a Value setter or Append is called.
		/// </summary>
		private void instantiateMembers()
		{
			ParentCompanyNumber = new MemberAttribute_ParentCompanyNumber(this, Package_TypeInfo.binder.Members[Package_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
			CompanyNumber = new MemberAttribute_CompanyNumber(this, Package_TypeInfo.binder.Members[Package_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
			Location2 = new MemberElement_Location2(this, Package_TypeInfo.binder.Members[Package_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
			Log2 = new MemberElement_Log2(this, Package_TypeInfo.binder.Members[Package_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
		}



		/// <summary>
		/// an Enumerator that uses a static type to return the contained items;
		///	overrides the parent Enumerator's Current to return the correct Altova type
		/// </summary>
		internal class Enumerator: EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Each read wraps the inner enumerator's current item in a new CompanyType2, so two
			/// reads return distinct wrappers over the same node. An item that is not an XmlNode
			/// throws InvalidCastException at the cast.
			/// </summary>
			public override object Current
			{
				get
				{
					return new CompanyType2((XmlNode) InnerCurrent);
				}
			}
		}

		/// <summary>
		/// encapsulates an attribute's data in a type-safe way, while 
		///	hiding that the underlying data is stored in a DOM tree
		///	
		/// provides a num of typical set/get accessors
		/// </summary>
		public class MemberAttribute_ParentCompanyNumber
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ParentCompanyNumber( TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// The setter writes through XmlTreeOperations.SetValue on the owner's node. The getter
			/// first locates the attribute node and then converts it to a string using the same
			/// member info.
			/// </summary>
			public string  Value
			{
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				get { return XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			}
			/// <summary>
			/// Checks presence through owner.GetAttribute without converting any value, so it can
			/// be called before reading Value.
			/// </summary>
			public bool  Exists()
			{
				return ( owner.GetAttribute(info) != null );
			}
			public void  Remove()
			{
				owner.RemoveAttribute(info);
			}
			/// <summary>
			/// A new metadata wrapper is created on each get. Callers comparing results should not
			/// rely on reference identity.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// <summary>
		/// Follows the same pattern as the ParentCompanyNumber accessor, bound to the CompanyNumber
		/// member info.
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CompanyNumber( TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
			public string  Value
			{
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				get { return XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			}
			public bool  Exists()
			{
				return ( owner.GetAttribute(info) != null );
			}
			public void  Remove()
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
		/// encapsulates a complex element's data in a type-safe way, while 
		///	hiding that the underlying data is stored in a DOM tree
		///	
		///	provides List-like functionality for listing the elements;
		///	provides access to child items in a type-safe way;
		///	provides accessors for creating and deleting child elements
		/// </summary>
		public class MemberElement_Location2 : System.Collections.IEnumerable
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Location2( TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
			public Location this [int i]
			{
				get { return At(i); }
			}
			/// <summary>
			/// Wraps the child at the given position in a new Location. Range handling for a bad
			/// index is left to owner.GetElementAt.
			/// </summary>
			public Location  At(int index)
			{
				return new Location(owner.GetElementAt(info, index));
			}
			public Location  First
			{
				get { return new Location(owner.GetElementFirst(info)); }
			}
			public Location  Last
			{
				get { return new Location(owner.GetElementLast(info)); }
			}
			/// <summary>
			/// Creates a new child element under the owner's node and returns a wrapper over it.
			/// This is the way to add a Location, since construction creates none.
			/// </summary>
			public Location  Append()
			{
				return new Location(owner.CreateElement(info));
			}
			/// <summary>
			/// Runs a full CountElement on each call, because it is defined as Count greater than
			/// zero.
			/// </summary>
			public bool  Exists
			{
				get { return ( Count > 0 ); }
			}
			public int  Count
			{
				get { return owner.CountElement(info); }
			}
			public void  Remove()
			{
				owner.RemoveElement(info);
			}
			public void  RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Enumerates the children that XmlTreeOperations.GetElements finds for this member.
			/// Location.Enumerator yields each child as a new Location.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Location.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		/// <summary>
		/// Mirrors the Location2 accessor, but for the Log member, and it produces Log wrappers.
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Log2( TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
			public Log this [int i]
			{
				get { return At(i); }
			}
			public Log  At(int index)
			{
				return new Log(owner.GetElementAt(info, index));
			}
			public Log  First
			{
				get { return new Log(owner.GetElementFirst(info)); }
			}
			public Log  Last
			{
				get { return new Log(owner.GetElementLast(info)); }
			}
			/// <summary>
			/// Each call adds one more Log child. For example, calling it twice on a company with
			/// no logs makes Count return 2.
			/// </summary>
			public Log  Append()
			{
				return new Log(owner.CreateElement(info));
			}
			public bool  Exists
			{
				get { return ( Count > 0 ); }
			}
			public int  Count
			{
				get { return owner.CountElement(info); }
			}
			public void  Remove()
			{
				owner.RemoveElement(info);
			}
			public void  RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Log.Enumerator wraps each node from GetElements as a Log, in the order
				// GetElements returns them.
				return new Log.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
	}
}
