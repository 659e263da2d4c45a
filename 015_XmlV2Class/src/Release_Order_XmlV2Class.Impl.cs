/*
 * Wraps XML nodes as typed views: Release_ItemReference offers four string attributes and two
 * repeating child-element lists, and RouteType wraps a simple-type node with an enum of value
 * names. Each attribute or list is exposed through a small accessor object that holds only the
 * owning wrapper and a member descriptor taken from Release_Order_TypeInfo.binder. Accessors keep
 * no data of their own; every read and write goes straight to owner.Node through XmlTreeOperations
 * or TypeBase calls, so changes show up at once in the underlying document. The constructor runs
 * instantiateMembers, and until it has done so the accessor fields are null.
 */
using System;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Release_Order
{
	#region Class definition Release_ItemReference

	/// <summary>
	/// Element Release_Order/Release_ItemReference
	/// </summary>
	public class Release_ItemReference : TypeBase
	{
		#region Static Meta Info

		/// <summary>
		/// A new meta wrapper is built on each get, from the binder's type table at the generated
		/// type index, so repeated calls give distinct objects over the same type entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_Release_ItemReference]); } }

		#endregion

		#region Members

		// Member CompanyNumber
		public MemberAttribute_CompanyNumber CompanyNumber;
		/// <summary>
		/// Accessor for one attribute; it stores no value, only the owner wrapper and the
		/// descriptor used to find the attribute on owner.Node.
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
	  		public string Value
			{
				get
				{
					// The attribute is looked up on the owner's node on every read and converted
					// to string with the descriptor; what comes back when the attribute is absent
					// is decided by CastToString.
					return XmlTreeOperations.CastToString(
						XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}

				set
				{
					// Writes through to the XML node, so the change is seen by every wrapper over
					// that same node.
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				// Exists goes through owner.GetAttribute rather than the FindAttribute lookup that
				// Value uses; both take the same descriptor.
				return !(owner.GetAttribute(info) == null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Each call wraps the descriptor in a new meta Attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info{ get { return new Altova.Xml.Meta.Attribute(info); } }

			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
		}

		// Member OrderNumber
		public MemberAttribute_OrderNumber OrderNumber;
		/// <summary>
		/// Same pattern as CompanyNumber, bound to the OrderNumber descriptor.
		/// </summary>
		public class MemberAttribute_OrderNumber
		{
			public MemberAttribute_OrderNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
	  		public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(
						XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}

				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info{ get { return new Altova.Xml.Meta.Attribute(info); } }

			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
		}

		// Member Item
		public MemberAttribute_Item Item;
		/// <summary>
		/// Same pattern as CompanyNumber, bound to the Item descriptor.
		/// </summary>
		public class MemberAttribute_Item
		{
			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
	  		public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(
						XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}

				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info{ get { return new Altova.Xml.Meta.Attribute(info); } }

			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
		}

		// Member ReleaseNumber
		public MemberAttribute_ReleaseNumber ReleaseNumber;
		/// <summary>
		/// Same pattern as CompanyNumber, bound to the ReleaseNumber descriptor.
		/// </summary>
		public class MemberAttribute_ReleaseNumber
		{
			public MemberAttribute_ReleaseNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
	  		public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(
						XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}

				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info{ get { return new Altova.Xml.Meta.Attribute(info); } }

			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
		}

		// Member Release_Item2
		public MemberElement_Release_Item2 Release_Item2;
		/// <summary>
		/// Accessor for a repeating child element; the indexer, First, Last and Append each build a
		/// fresh Release_Item over the node the owner returns, so these are views, not cached
		/// objects.
		/// </summary>
		public class MemberElement_Release_Item2 : System.Collections.IEnumerable
		{
			public MemberElement_Release_Item2 (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Release_Item this[int i] { get { return At(i); } }
			public Release_Item At(int index)
			{
				return new Release_Item(owner.GetElementAt(info, index));
			}

			public Release_Item First { get { return new Release_Item(owner.GetElementFirst(info)); } }
			public Release_Item Last { get { return new Release_Item(owner.GetElementLast(info)); } }
 
			public Release_Item Append()
			{
				return new Release_Item(owner.CreateElement(info));
			}

			/// <summary>
			/// Exists is derived from CountElement: with two matching children Count is 2 and
			/// Exists is true, with none Count is 0 and Exists is false.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <summary>
			/// RemoveAt takes a position counted the same way as At, while Remove passes only the
			/// descriptor.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// The matching child nodes come from GetElements, and Release_Item.Enumerator
				// wraps each node as it is reached.
				return new Release_Item .Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info{ get { return new Altova.Xml.Meta.Element(info); } }

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		// Member Log2
		public MemberElement_Log2 Log2;
		/// <summary>
		/// Same structure as Release_Item2, but every access yields Log wrappers over the matching
		/// children.
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			public MemberElement_Log2 (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Log this[int i] { get { return At(i); } }
			public Log At(int index)
			{
				return new Log(owner.GetElementAt(info, index));
			}

			public Log First { get { return new Log(owner.GetElementFirst(info)); } }
			public Log Last { get { return new Log(owner.GetElementLast(info)); } }
 
			public Log Append()
			{
				return new Log(owner.CreateElement(info));
			}

			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }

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
				return new Log .Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info{ get { return new Altova.Xml.Meta.Element(info); } }

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		#endregion

 		#region Construction

		/// <summary>
		/// The base constructor stores the node first, then instantiateMembers binds each accessor
		/// to this object; since all accessors read owner.Node, they share this one node.
		/// </summary>
		public Release_ItemReference(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Each descriptor is fetched from binder.Members at a generated index, and the accessor
		/// keeps only that reference.
		/// </summary>
		private void instantiateMembers()
		{
  			CompanyNumber = new MemberAttribute_CompanyNumber(this, Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]);
 			OrderNumber = new MemberAttribute_OrderNumber(this, Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]);
 			Item = new MemberAttribute_Item(this, Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]);
 			ReleaseNumber = new MemberAttribute_ReleaseNumber(this, Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]);
 			Release_Item2 = new MemberElement_Release_Item2(this, Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);
 			Log2 = new MemberElement_Log2(this, Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);
  		}

		#endregion

		#region SetXsiType

		public void SetXsiType()
		{
			// Sets xsi:type in the XML Schema instance namespace to the unqualified name
			// Release_ItemReference, recording the node's type explicitly in the document.
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Release_ItemReference", "")); 
		}

		#endregion

		#region Node enumerator

		// for          Release_ItemReference i in .../Release_ItemReference[...] {...}
		internal class Enumerator : EnumeratorBase
		{
			/// <summary>
			/// Passes the raw node enumerator to EnumeratorBase; only Current is overridden to wrap
			/// nodes.
			/// </summary>
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// The cast expects the inner sequence to yield XmlNode items, and a new wrapper is
				// built on every read of Current.
				get { return new Release_ItemReference ((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		#endregion
	}

	#endregion

	#region Class definition RouteType

	/// <summary>
	/// Simple type Release_Order/RouteType
	/// </summary>
	public class RouteType : TypeBase
	{
		#region Static Meta Info

		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_RouteType]); } }

		#endregion

		/// <summary>
		/// Invalid is pinned to -1, so the following members count up from 0: eDOOR_TO_DOOR is 0
		/// and ePORT_TO_PORT is 3.
		/// </summary>
		public enum EnumValues 
		{
			Invalid = -1,  // !altova! the value for an invalid enumeration value

			
			eDOOR_TO_DOOR,
		
			eDOOR_TO_PORT__O_,
		
			eDOOR_TO_PORT__D_,
		
			ePORT_TO_PORT,
		
			ePORT__O__TO_DOOR,
		
			ePORT__D__TO_DOOR,
		
		};

 		#region Construction

		/// <summary>
		/// RouteType has no members to bind, so instantiateMembers is empty and construction only
		/// hands the node to TypeBase.
		/// </summary>
		public RouteType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
  		}

		#endregion

	}

	#endregion
}
