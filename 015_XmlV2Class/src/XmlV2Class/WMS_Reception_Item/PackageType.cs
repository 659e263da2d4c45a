/*
 * Wraps an XmlNode and exposes two attributes and one repeated child element through small
 * accessor objects. Code holds a string and Active holds a boolean. Name gives list-style access
 * to child elements, each wrapped as a Description. Every accessor keeps a reference to the owning
 * PackageType and a MemberInfo taken from the binder's member table. It reads and writes
 * owner.Node on each call rather than storing values. The constructor creates all three accessors,
 * so they are usable as soon as construction returns.
 */
using System;
using System.Xml;

namespace XmlV2Class.WMS_Reception_Item
{
	public class PackageType : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// Set only by instantiateMembers, so it is null until the constructor has run.
		/// </summary>
		public PackageType.MemberAttribute_Code Code;

		public class MemberAttribute_Code
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
						
			public MemberAttribute_Code(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{	
				this.owner = owner;
				this.info = info;
			}

			public System.String Value
			{
				// Each read searches the owner's current node again, so it reflects any change
				// made to the node after this accessor was created.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				// Tests for the attribute's presence with GetAttribute instead of reading Value,
				// so the string cast is not involved.
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		public PackageType.MemberAttribute_Active Active;

		public class MemberAttribute_Active
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
						
			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{	
				this.owner = owner;
				this.info = info;
			}

			public System.Boolean Value
			{
				// The attribute text is looked up and cast to a boolean on every read, not cached.
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				// Same presence test as Code.Exists, applied to this accessor's own MemberInfo.
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		public PackageType.MemberElement_Name Name;

		/// <summary>
		/// The wrapped children are Description objects, not PackageType, even though the member is
		/// called Name.
		/// </summary>
		public class MemberElement_Name : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
						
			public MemberElement_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{	
				this.owner = owner;
				this.info = info;
			}

			// Indexer	
			public XmlV2Class.WMS_Reception_Item.Description this[ int i ]
			{
				get { return At(i); }
			}
			
			// Methods
			/// Return the element at the given (zero-based) index.
			public XmlV2Class.WMS_Reception_Item.Description At( int index )
			{
				// Builds a fresh Description wrapper on each call, so two calls with the same
				// index return different objects over one node.
				return new XmlV2Class.WMS_Reception_Item.Description(owner.GetElementAt( info, index ));
			}
			
			/// Return the first element.
			public XmlV2Class.WMS_Reception_Item.Description First { get { return new XmlV2Class.WMS_Reception_Item.Description(owner.GetElementFirst( info )); } }
			
			/// Return the last element.
			public XmlV2Class.WMS_Reception_Item.Description Last { get { return new XmlV2Class.WMS_Reception_Item.Description(owner.GetElementLast( info)); } }
			
			/// Create a new element and append at the end.
			public XmlV2Class.WMS_Reception_Item.Description Append()
			{
				return new XmlV2Class.WMS_Reception_Item.Description(owner.CreateElement( info ));
			}
			
			/// Test whether there is at least one element.
			public bool Exists { get { return Count > 0; } }
			
			/// The number of existing elements.
			public int Count { get { return owner.CountElement( info ); } }
				
			/// Remove all elements.
			public void Remove()
			{
				owner.RemoveElement( info );
			}
			
			/// Remove the element at the given (zero-based) index.
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt( info, index );
			}

			/// Meta information about the "Name" element.
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
	
			/// For enumerating the elements.
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Enumerates the element nodes under owner.Node through Description.Enumerator, so
				// each item comes back as a Description.
				return new XmlV2Class.WMS_Reception_Item.Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
		}

		/// <summary>
		/// The base constructor receives the node first; the accessors built next rely on
		/// owner.Node being available.
		/// </summary>
		public PackageType( XmlNode init ) : base( init )
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each accessor is bound to its own generated member index, so swapping these
			// constants would map properties to the wrong XML items.
			Code = new PackageType.MemberAttribute_Code(this,WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_PackageType_altova_Code]);
			Active = new PackageType.MemberAttribute_Active(this,WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_PackageType_altova_Active]);
			Name = new PackageType.MemberElement_Name(this,WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_PackageType_altova_Name]);
		}

		// Methods
		
		public void SetXsiType()
		{
			// Writes an xsi:type attribute in the XML Schema instance namespace, whose value names
			// PackageType with an empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type",
				"http://www.w3.org/2001/XMLSchema-instance",
				new XmlQualifiedName("PackageType", "")
			);
		}
		// Static
		
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Builds a new ComplexType from the binder's type table on every access.
			get { return new Altova.Xml.Meta.ComplexType( WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_ti_altova_PackageType] ); }
		}
		
		// Collection

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override Object Current
			{
				get { return new XmlV2Class.WMS_Reception_Item.PackageType((XmlNode)InnerCurrent); }
			}
		}
	}
}
