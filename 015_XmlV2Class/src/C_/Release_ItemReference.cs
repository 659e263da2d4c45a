/*
 * Wraps one XML element and exposes its four string attributes and two repeatable child elements
 * through small accessor objects. Each accessor holds the same owner and a schema member
 * descriptor. Every read and write goes straight to owner.Node, so nothing is cached. Child nodes
 * come back as fresh Release_Item or Log wrappers.
 */
using System;
using System.Xml;
using Altova;
using Altova.Xml;
using Meta = Altova.Xml.Meta;
using Altova.Types;
using Altova.TypeInfo;

using RT = Altova.Xml.ReflectionTools;

namespace XmlV2Class.WMS_Reception
{
public class Release_ItemReference : TypeBase
{
	/// <summary>
	/// Builds a new complex-type descriptor from the shared binder's type table on each get.
	/// </summary>
	public static Meta.ComplexType StaticInfo
	{
		get { return new Meta.ComplexType( WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_Release_ItemReference] ); }
	}

	public Release_ItemReference( XmlNode init )
		: base( init )
	{
		// Fills the six public accessor fields. Until this runs they are null, so any member
		// access would throw NullReferenceException.
		instantiateMembers();
	}


	/// <summary>
	/// Accessor for one attribute: owner supplies the node and info names the attribute.
	/// OrderNumber, Item and ReleaseNumber below repeat this same shape.
	/// </summary>
	public class MemberAttribute_CompanyNumber
	{
		public MemberAttribute_CompanyNumber(TypeBase owner, MemberInfo info)
		{
			this.owner = owner; this.info = info;
		}
		public string Value
		{
			get
			{
				// Looks up the attribute on the owner's current node and converts it to a string
				// using the member's descriptor.
				return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				// Writes through SetValue on the owner's node, so the change lands in the XML tree
				// at once.
				XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}
		public bool Exists()
		{
			// Tests presence through GetAttribute rather than reading Value.
			return owner.GetAttribute(info) != null;
		}
		public void Remove()
		{
			owner.RemoveAttribute(info);
		}
			
		public Meta.Attribute Info
		{
			get { return new Meta.Attribute(info); }
		}

		private TypeBase  owner;
		private MemberInfo info;
	}
	public MemberAttribute_CompanyNumber CompanyNumber;

	public class MemberAttribute_OrderNumber
	{
		public MemberAttribute_OrderNumber(TypeBase owner, MemberInfo info)
		{
			this.owner = owner; this.info = info;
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
			return owner.GetAttribute(info) != null;
		}
		public void Remove()
		{
			owner.RemoveAttribute(info);
		}
			
		public Meta.Attribute Info
		{
			get { return new Meta.Attribute(info); }
		}

		private TypeBase  owner;
		private MemberInfo info;
	}
	public MemberAttribute_OrderNumber OrderNumber;

	public class MemberAttribute_Item
	{
		public MemberAttribute_Item(TypeBase owner, MemberInfo info)
		{
			this.owner = owner; this.info = info;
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
			return owner.GetAttribute(info) != null;
		}
		public void Remove()
		{
			owner.RemoveAttribute(info);
		}
			
		public Meta.Attribute Info
		{
			get { return new Meta.Attribute(info); }
		}

		private TypeBase  owner;
		private MemberInfo info;
	}
	public MemberAttribute_Item Item;

	public class MemberAttribute_ReleaseNumber
	{
		public MemberAttribute_ReleaseNumber(TypeBase owner, MemberInfo info)
		{
			this.owner = owner; this.info = info;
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
			return owner.GetAttribute(info) != null;
		}
		public void Remove()
		{
			owner.RemoveAttribute(info);
		}
			
		public Meta.Attribute Info
		{
			get { return new Meta.Attribute(info); }
		}

		private TypeBase  owner;
		private MemberInfo info;
	}
	public MemberAttribute_ReleaseNumber ReleaseNumber;

	/// <summary>
	/// Accessor for a repeatable child element. It keeps no list, so each call queries the owner's
	/// node afresh.
	/// </summary>
	public class MemberElement_Release_Item2 : System.Collections.IEnumerable
	{
		public MemberElement_Release_Item2(TypeBase owner, MemberInfo info)
		{
			this.owner = owner; this.info = info;
		}
		public Release_Item this[int i]
		{
			get
			{
				return At(i);
			}
		}
		
		public Release_Item At(int index)
		{
			// Each call wraps the node in a new Release_Item, so two calls with the same index
			// return distinct wrappers over one node.
			return new Release_Item( owner.GetElementAt(info, index) );
		}
		public Release_Item First
		{
			get
			{
				return new Release_Item( owner.GetElementFirst(info) );
			}
		}
		public Release_Item Last
		{
			get
			{
				return new Release_Item( owner.GetElementLast(info) );
			}
		}
		
		public Release_Item Append()
		{
			// Returns a wrapper around the node that CreateElement made, ready for its own members
			// to be set.
			return new Release_Item( owner.CreateElement(info) );
		}
		
		public bool Exists
		{
			get
			{
				// Exists is derived from Count, so every check counts the children again. Here
				// Exists is a property, whereas the attribute accessors use an Exists() method.
				return Count > 0;
			}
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
			owner.RemoveElementAt(info, index);
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			// Wraps the raw node enumerator so that foreach yields Release_Item objects instead of
			// XmlNode values.
			return new Release_Item.Enumerator( XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
		}

		public Meta.Element Info
		{
			get { return new Meta.Element(info); }
		}

		
		private TypeBase  owner;
		private MemberInfo info;
	}
	public MemberElement_Release_Item2 Release_Item2;

	/// <summary>
	/// Same shape as MemberElement_Release_Item2, except that each node is wrapped as a Log.
	/// </summary>
	public class MemberElement_Log2 : System.Collections.IEnumerable
	{
		public MemberElement_Log2(TypeBase owner, MemberInfo info)
		{
			this.owner = owner; this.info = info;
		}
		public Log this[int i]
		{
			get
			{
				return At(i);
			}
		}
		
		public Log At(int index)
		{
			return new Log( owner.GetElementAt(info, index) );
		}
		public Log First
		{
			get
			{
				return new Log( owner.GetElementFirst(info) );
			}
		}
		public Log Last
		{
			get
			{
				return new Log( owner.GetElementLast(info) );
			}
		}
		
		public Log Append()
		{
			return new Log( owner.CreateElement(info) );
		}
		
		public bool Exists
		{
			get
			{
				return Count > 0;
			}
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
			owner.RemoveElementAt(info, index);
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			// Log.Enumerator turns each child node into a new Log as the iteration advances.
			return new Log.Enumerator( XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
		}

		public Meta.Element Info
		{
			get { return new Meta.Element(info); }
		}

		
		private TypeBase  owner;
		private MemberInfo info;
	}
	public MemberElement_Log2 Log2;

	// @type of the current element
	public void SetXsiType()
	{
		// Writes xsi:type in the XML Schema instance namespace with the unqualified name
		// Release_ItemReference, naming the element's type for readers that honour it.
		XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName( "Release_ItemReference", "" ));
	}

	/// <summary>
	/// Current builds a new Release_ItemReference on every read by casting the inner item to
	/// XmlNode.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner)
				: base(inner) 
			{}
		public override object Current
		{
			get { return new Release_ItemReference( (XmlNode)InnerCurrent ); }
		}
	}

	private void instantiateMembers()
	{
		// Each accessor gets this object as owner and its own descriptor from the binder's member
		// table, keyed by that member's constant. Pairing an accessor with the wrong constant
		// would make it read or write another member's node.
		CompanyNumber = new MemberAttribute_CompanyNumber(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]);
		OrderNumber = new MemberAttribute_OrderNumber(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]);
		Item = new MemberAttribute_Item(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]);
		ReleaseNumber = new MemberAttribute_ReleaseNumber(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]);
		Release_Item2 = new MemberElement_Release_Item2(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);
		Log2 = new MemberElement_Log2(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);
	}
}
}
