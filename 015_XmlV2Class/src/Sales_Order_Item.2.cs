/*
 * Wraps nodes of an XML document as typed objects for the sales-order-item schema. The simple
 * types expose only static metadata and an enumeration of allowed codes. Release_ItemReference
 * gets its behaviour from member accessor objects built in instantiateMembers. Each accessor pairs
 * the owning wrapper with a member descriptor taken from Sales_Order_Item_TypeInfo.binder.Members.
 * All reads and writes go straight to owner.Node through XmlTreeOperations or TypeBase methods, so
 * no value is cached and edits to the DOM show up at once. The constructor must run
 * instantiateMembers before any accessor field can be used.
 */
using System;
using Altova.Types;
using Altova.TypeInfo;
using System.Xml;
using System.Collections;
using System.Reflection;
using Altova.Xml;

namespace XmlV2Class.Sales_Order_Item
{
	/// <summary>
	/// An object representation of the 'ReceptionCondition' type.
	/// </summary>
	public class ReceptionCondition : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new SimpleType wrapper on every read by indexing binder.Types with this type's
		/// index constant, so two reads give two distinct objects.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ReceptionCondition]);
			}
		}

		/// <summary>
		/// Members without an explicit value are numbered from 0 in declared order, so eGOOD is 0
		/// and eBAD is 1; Invalid, at -1, falls outside that range.
		/// </summary>
		public enum EnumValues
		{
			eGOOD,
			eBAD,
			Invalid = -1
		}
			

		/// <summary>
		/// The base constructor stores the node first, and only then does instantiateMembers run.
		/// </summary>
		public ReceptionCondition(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Has an empty body because this simple type declares no attribute or element members to
		/// bind.
		/// </summary>
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// An object representation of the 'RegimenType' type.
	/// </summary>
	public class RegimenType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_RegimenType]);
			}
		}

		/// <summary>
		/// Implicit numbering gives the ten codes values 0 to 9, from eIMD = 0 to eRFS = 9, with
		/// Invalid at -1.
		/// </summary>
		public enum EnumValues
		{
			eIMD,
			eEXD,
			eITR,
			eITE,
			eETR,
			eETE,
			eDFI,
			eRFE,
			eTRA,
			eRFS,
			Invalid = -1
		}
			

		public RegimenType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// An object representation of the 'RelationType' type.
	/// </summary>
	public class RelationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_RelationType]);
			}
		}

		/// <summary>
		/// eCLIENT is 0 and eSUPPLIER is 1.
		/// </summary>
		public enum EnumValues
		{
			eCLIENT,
			eSUPPLIER,
			Invalid = -1
		}
			

		public RelationType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// An object representation of the 'ReleaseOrderType' type.
	/// </summary>
	public class ReleaseOrderType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ReleaseOrderType]);
			}
		}

		/// <summary>
		/// ePURCHASE is 0, eSALES is 1 and eRESHIPMENT is 2.
		/// </summary>
		public enum EnumValues
		{
			ePURCHASE,
			eSALES,
			eRESHIPMENT,
			Invalid = -1
		}
			

		public ReleaseOrderType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// An object representation of the 'Release_ItemReference' type.
	/// </summary>
	public class Release_ItemReference : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a ComplexType rather than a SimpleType, because this type carries attributes and
		/// child elements.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_Release_ItemReference]);
			}
		}

		/// <summary>
		/// The six public accessor fields stay null until instantiateMembers assigns them, so it
		/// has to run here, inside the constructor.
		/// </summary>
		public Release_ItemReference(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		/// <summary>
		/// Holds no value of its own, only the owner wrapper and the member descriptor, so each
		/// access reads the current state of owner.Node.
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					// Looks up the attribute described by info on the owner's node, then converts
					// it to a string with CastToString using the same descriptor.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					// Writes the new value through SetValue on the owner's node, keyed by the same
					// descriptor used for reading.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);		
				}
			}
			
			public bool Exists()
			{
				// Reports presence by checking whether the owner's GetAttribute lookup returns
				// null.
				return owner.GetAttribute(info) != null;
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
		} // CompanyNumber

		/// <summary>
		/// Assigned in instantiateMembers; it is null for any code that runs before that call.
		/// </summary>
		public MemberAttribute_CompanyNumber CompanyNumber;
		
		/// <summary>
		/// Has the same shape as MemberAttribute_CompanyNumber and differs only in the descriptor
		/// it is given.
		/// </summary>
		public class MemberAttribute_OrderNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_OrderNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);		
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
			
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		} // OrderNumber

		public MemberAttribute_OrderNumber OrderNumber;
		
		/// <summary>
		/// Has the same shape as the other attribute accessors; the member it binds to is set by
		/// the descriptor passed in instantiateMembers.
		/// </summary>
		public class MemberAttribute_Item
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);		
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
			
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		} // Item

		public MemberAttribute_Item Item;
		
		/// <summary>
		/// Has the same shape as the other attribute accessors and is bound to the ReleaseNumber
		/// descriptor.
		/// </summary>
		public class MemberAttribute_ReleaseNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ReleaseNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);		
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
			
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		} // ReleaseNumber

		public MemberAttribute_ReleaseNumber ReleaseNumber;
		
		/// <summary>
		/// Treats repeated child elements as a collection, where each accessor call wraps the node
		/// it finds in a new Release_Item, and no wrapper is kept.
		/// </summary>
		public class MemberElement_Release_Item2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Release_Item2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Release_Item this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			/// <summary>
			/// Passes the index unchanged to GetElementAt; the indexer above forwards to this
			/// method, so both behave the same.
			/// </summary>
			public Release_Item At(int index)
			{
				return new Release_Item(owner.GetElementAt(info, index));
			}

			
			public Release_Item First
			{
				get
				{
					return new Release_Item(owner.GetElementFirst(info));
				}
			}

			
			public Release_Item Last
			{
				get
				{
					return new Release_Item(owner.GetElementLast(info));
				}
			}

			
			/// <summary>
			/// Creates a new child element through the owner's CreateElement and returns it already
			/// wrapped as a Release_Item.
			/// </summary>
			public Release_Item Append()
			{
				return new Release_Item(owner.CreateElement(info));
			}

			/// <summary>
			/// Derived from Count, so each check counts the matching children again.
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			
			/// <summary>
			/// Removes through the descriptor as a whole, while RemoveAt below targets a single
			/// index.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			/// <summary>
			/// Enumerates the matching child nodes from GetElements, and Release_Item.Enumerator
			/// wraps each node as it is reached.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		} // Release_Item2

		public MemberElement_Release_Item2 Release_Item2;
		
		/// <summary>
		/// Mirrors MemberElement_Release_Item2 but wraps each node as a Log.
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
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
				return new Log(owner.GetElementAt(info, index));
			}

			
			public Log First
			{
				get
				{
					return new Log(owner.GetElementFirst(info));
				}
			}

			
			public Log Last
			{
				get
				{
					return new Log(owner.GetElementLast(info));
				}
			}

			
			public Log Append()
			{
				return new Log(owner.CreateElement(info));
			}

			public bool Exists
			{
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
				owner.RemoveElementAt(info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		} // Log2

		public MemberElement_Log2 Log2;
		
		/// <summary>
		/// Each accessor receives this object and one descriptor from binder.Members, chosen by an
		/// index constant. Pairing a field with the wrong constant would bind it to a different
		/// schema member.
		/// </summary>
		private void instantiateMembers()
		{
			CompanyNumber = new MemberAttribute_CompanyNumber(this, Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]);
			OrderNumber = new MemberAttribute_OrderNumber(this, Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]);
			Item = new MemberAttribute_Item(this, Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]);
			ReleaseNumber = new MemberAttribute_ReleaseNumber(this, Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]);
			Release_Item2 = new MemberElement_Release_Item2(this, Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);
			Log2 = new MemberElement_Log2(this, Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);
		}

		/// <summary>
		/// Sets xsi:type in the XML Schema instance namespace to the qualified name
		/// Release_ItemReference with an empty namespace, marking the node's type explicitly.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Release_ItemReference", ""));
		}

		/// <summary>
		/// The new modifier hides any Enumerator inherited from the base, so that enumeration
		/// yields Release_ItemReference wrappers.
		/// </summary>
		internal new class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Casts the inner item to XmlNode, so a non-node item throws
					// InvalidCastException. Each read of Current builds a new wrapper.
					return new Release_ItemReference((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// An object representation of the 'RouteType' type.
	/// </summary>
	public class RouteType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_RouteType]);
			}
		}

		/// <summary>
		/// The six route codes take values 0 to 5, from eDTD = 0 to ePDTD = 5, with Invalid at -1.
		/// </summary>
		public enum EnumValues
		{
			eDTD,
			eDTPO,
			eDTPD,
			ePTP,
			ePOTD,
			ePDTD,
			Invalid = -1
		}
			

		/// <summary>
		/// As with the other simple types, the constructor only hands the node to the base and runs
		/// the empty member setup.
		/// </summary>
		public RouteType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
} // Sales_Order_Item
