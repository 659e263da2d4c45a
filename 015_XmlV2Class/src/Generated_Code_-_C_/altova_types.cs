/*
 * Wraps XML nodes of a purchase-order item schema in typed C# objects. The simple types
 * ReceptionCondition, RegimenType, RelationType, ReleaseOrderType and RouteType each hold a node,
 * an EnumValues list with Invalid = -1, and a StaticInfo lookup into the shared
 * Purchase_Order_Item_TypeInfo.binder. Release_ItemReference adds four string attributes and two
 * repeatable child elements, each reached through a nested member class that pairs the owning
 * TypeBase with a MemberInfo taken from binder.Members. Every read and write goes straight to
 * owner.Node through XmlTreeOperations or TypeBase helpers, so the wrappers cache no values and
 * several wrappers of one node see the same data.
 */
using Altova.Xml;
using Meta = Altova.Xml.Meta;
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using System.Collections.Generic;
using System.Xml.XPath;
 
using Altova.Types; 
 
using XmlV2Class.Purchase_Order_Item;


namespace XmlV2Class.Purchase_Order_Item
{ 
	#region SimpleType ReceptionCondition
	public class ReceptionCondition : TypeBase
	{
		public static Meta.SimpleType StaticInfo
		{
			// Builds a new Meta.SimpleType on every get by indexing binder.Types with the
			// generated type index, so two reads return distinct metadata objects over the same
			// type entry.
			get { return new Meta.SimpleType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_ReceptionCondition]); }
		}
		
		/// <summary>
		/// Schema values are numbered from 0 in declaration order, and Invalid = -1 stands for a
		/// value outside the list.
		/// </summary>
		public enum EnumValues
		{
			eGOOD = 0,
			eBAD = 1, 
			Invalid = -1
		}

		public ReceptionCondition(XmlNode init) : base(init)
		{
			// A simple type has no attributes or child elements to bind, so instantiateMembers has
			// an empty body and this call does nothing.
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
			
		}
	}
	#endregion
	#region SimpleType RegimenType
	public class RegimenType : TypeBase
	{
		public static Meta.SimpleType StaticInfo
		{
			get { return new Meta.SimpleType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_RegimenType]); }
		}
		
		public enum EnumValues
		{
			/// <summary>
			/// The ten regimen codes take 0 through 9, with eIMD = 0 and eRFS = 9.
			/// </summary>
			eIMD = 0,
			eEXD = 1,
			eITR = 2,
			eITE = 3,
			eETR = 4,
			eETE = 5,
			eDFI = 6,
			eRFE = 7,
			eTRA = 8,
			eRFS = 9, 
			Invalid = -1
		}

		public RegimenType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
			
		}
	}
	#endregion
	#region SimpleType RelationType
	public class RelationType : TypeBase
	{
		public static Meta.SimpleType StaticInfo
		{
			get { return new Meta.SimpleType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_RelationType]); }
		}
		
		public enum EnumValues
		{
			eCLIENT = 0,
			eSUPPLIER = 1, 
			Invalid = -1
		}

		public RelationType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
			
		}
	}
	#endregion
	#region SimpleType ReleaseOrderType
	public class ReleaseOrderType : TypeBase
	{
		public static Meta.SimpleType StaticInfo
		{
			get { return new Meta.SimpleType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_ReleaseOrderType]); }
		}
		
		public enum EnumValues
		{
			ePURCHASE = 0,
			eSALES = 1,
			eRESHIPMENT = 2, 
			Invalid = -1
		}

		public ReleaseOrderType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
			
		}
	}
	#endregion
	#region ComplexType Release_ItemReference
	public class Release_ItemReference : TypeBase
	{
		/// <summary>
		/// Each member field is assigned once by the constructor and keeps a reference to this
		/// object, so its accessors act on this object's Node.
		/// </summary>
		public MemberAttribute_CompanyNumber CompanyNumber;
		public MemberAttribute_OrderNumber OrderNumber;
		public MemberAttribute_Item Item;
		public MemberAttribute_ReleaseNumber ReleaseNumber;
		public MemberElement_Release_Item2 Release_Item2;
		public MemberElement_Log2 Log2;

		public static Meta.ComplexType StaticInfo
		{
			get { return new Meta.ComplexType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_Release_ItemReference]); }
		}
		
		public Release_ItemReference(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
			// Every member gets this as its owner plus its own MemberInfo from binder.Members,
			// which picks the attribute or element name it reads and writes.
			CompanyNumber = new MemberAttribute_CompanyNumber(this, Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]);
			OrderNumber = new MemberAttribute_OrderNumber(this, Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]);
			Item = new MemberAttribute_Item(this, Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]);
			ReleaseNumber = new MemberAttribute_ReleaseNumber(this, Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]);
			Release_Item2 = new MemberElement_Release_Item2(this, Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);
			Log2 = new MemberElement_Log2(this, Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);
		}
		
		public void SetXsiType()
		{
			// Writes an xsi:type attribute in the XML Schema instance namespace whose qualified
			// name is Release_ItemReference with no namespace, so the element is labelled with
			// this type by name.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Release_ItemReference"));
		}
		
		/// <summary>
		/// Adapts an enumerator of XmlNode values into one that yields Release_ItemReference
		/// wrappers.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				// Builds a new wrapper on each read of Current, so two reads give two objects over
				// the same node; the cast throws if the inner enumerator yields something other
				// than an XmlNode.
				get { return new Release_ItemReference((XmlNode)InnerCurrent); }
			}
		}

		public class MemberAttribute_CompanyNumber
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_CompanyNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public String Value
			{
				// FindAttribute locates this attribute on the owner node and CastToString turns it
				// into a string using the member info.
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set
				{
					// Assigning a value hands it to XmlTreeOperations.SetValue, which writes it
					// into the owner node under this member's name.
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists()
			{
				// Returns true only when TypeBase.GetAttribute finds the attribute, that is when
				// the result is not null.
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				// Removes the attribute through the owner; after this, Exists returns false.
				owner.RemoveAttribute(info);
			}
			
			public Meta.Attribute Info
			{
				// Each read wraps the member info in a new Meta.Attribute.
				get { return new Meta.Attribute(info); }
			}			
		}

		public class MemberAttribute_OrderNumber
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_OrderNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public String Value
			{
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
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
		}

		public class MemberAttribute_Item
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Item(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public String Value
			{
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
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
		}

		public class MemberAttribute_ReleaseNumber
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_ReleaseNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public String Value
			{
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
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
		}

		public class MemberElement_Release_Item2 : IEnumerable
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Release_Item2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// The indexer only forwards to At, so m[2] and m.At(2) return wrappers of the same
			/// third Release_Item child.
			/// </summary>
			public Release_Item this[int i] { get { return At(i); } }

			public Release_Item At(int index)
			{
				// The index goes straight to GetElementAt, so range handling is whatever TypeBase
				// does for that call.
				return new Release_Item(owner.GetElementAt(info, index));
			}

			public Release_Item First
			{
				// First and Last wrap whatever node GetElementFirst or GetElementLast returns,
				// without checking it first.
				get { return new Release_Item(owner.GetElementFirst(info)); }
			}
			
			public Release_Item Last
			{
				get { return new Release_Item(owner.GetElementLast(info)); }
			}

			public Release_Item Append()
			{
				// Creates a new Release_Item child element under the owner and returns a wrapper
				// over it for filling in.
				return new Release_Item(owner.CreateElement(info));
			}
			
			/// <summary>
			/// Exists is derived from Count: with three Release_Item children Count is 3 and Exists
			/// is true, and with none it is false.
			/// </summary>
			public bool Exists { get { return Count > 0; } }

			public int Count
			{
			    get { return owner.CountElement(info); }
			}
			
			public void Remove()
			{
				// Remove passes only the member info to RemoveElement, while RemoveAt also passes
				// the position of a single child.
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator() 
			{
				// Enumerates the nodes from XmlTreeOperations.GetElements through
				// Release_Item.Enumerator. Since IEnumerable here is non-generic, foreach needs an
				// explicit Release_Item loop variable.
				return new Release_Item.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Meta.Element Info { get { return new Meta.Element(info); } }
		}

		public class MemberElement_Log2 : IEnumerable
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Log2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Log this[int i] { get { return At(i); } }

			public Log At(int index)
			{
				// Mirrors MemberElement_Release_Item2 for Log children, wrapping each node found
				// for this member in a new Log.
				return new Log(owner.GetElementAt(info, index));
			}

			public Log First
			{
				get { return new Log(owner.GetElementFirst(info)); }
			}
			
			public Log Last
			{
				get { return new Log(owner.GetElementLast(info)); }
			}

			public Log Append()
			{
				return new Log(owner.CreateElement(info));
			}
			
			public bool Exists { get { return Count > 0; } }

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
			
			public System.Collections.IEnumerator GetEnumerator() 
			{
				// Yields Log wrappers through Log.Enumerator over the same element lookup used by
				// Count and At.
				return new Log.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Meta.Element Info { get { return new Meta.Element(info); } }
		}
	}
	#endregion
	#region SimpleType RouteType
	public class RouteType : TypeBase
	{
		public static Meta.SimpleType StaticInfo
		{
			// Looks up the RouteType entry in binder.Types the same way as the other simple types.
			get { return new Meta.SimpleType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_RouteType]); }
		}
		
		public enum EnumValues
		{
			/// <summary>
			/// The six route codes take 0 through 5, and Invalid = -1 lies outside them.
			/// </summary>
			eDTD = 0,
			eDTPO = 1,
			eDTPD = 2,
			ePTP = 3,
			ePOTD = 4,
			ePDTD = 5, 
			Invalid = -1
		}

		public RouteType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
			
		}
	}
	#endregion
}
