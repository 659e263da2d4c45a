/*
 * Wraps XML DOM nodes in typed objects for two schema types. CompanyType4 reaches its
 * CompanyNumber attribute and its repeated PartModel2 and Log2 child elements through per-member
 * accessor objects. TransportTypeType is a text-valued node limited to 13 enumerated strings. Each
 * wrapper's constructor passes the node to the base class and then builds its accessors, each
 * holding the owner and a member descriptor looked up by index in the shared
 * Purchase_Order_TypeInfo.binder tables. Accessors keep no copies: every read, count or removal
 * goes to the owner's live node, and the nested Enumerator classes wrap each visited XmlNode in a
 * fresh typed object.
 */
namespace XmlV2Class.Purchase_Order
{
	using System;
	using System.Xml;
	using System.Collections;
	using Altova.Types;
	
	/// <summary>
	/// Complex type "CompanyType4"
	/// </summary>
	public class CompanyType4 : Altova.Xml.TypeBase
	{
		// Attribute "CompanyNumber"
		public MemberAttribute_CompanyNumber CompanyNumber;
		// Element "PartModel2"
		public MemberElement_PartModel2 PartModel2;
		// Element "Log2"
		public MemberElement_Log2 Log2;
#region Static Methods
		/// <summary>
		/// Retrieve the meta information of this type in the form of a Altova.Xml.Meta.ComplexType object
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Builds a new metadata object on every call from the binder's type table; the index
			// constant selects this type's entry.
			get { return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_CompanyType4]); }
		}
#endregion
		public CompanyType4(XmlNode init) : base(init)
		{
			// Runs after the base constructor has taken the node, so the accessors created here
			// work on that node through this owner.
			instantiateMembers();
		}
		/// <summary>
		/// Each accessor gets this object plus a member descriptor. The descriptor alone decides
		/// which attribute or child element the accessor addresses, so each index constant must
		/// stay paired with its matching field.
		/// </summary>
		private void instantiateMembers()
		{
			CompanyNumber = new MemberAttribute_CompanyNumber(this, Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_CompanyType4_altova_CompanyNumber]);
			PartModel2 = new MemberElement_PartModel2(this, Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_CompanyType4_altova_PartModel2]);
			Log2 = new MemberElement_Log2(this, Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_CompanyType4_altova_Log2]);
		}

		// Enumerator type for CompanyType4
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// A new wrapper is created each time Current is read, so two reads at the same
					// position give distinct objects over the same node.
					return new CompanyType4(((XmlNode)this.InnerCurrent));
				}
			}
		}

		// Attribute Accessors for CompanyNumber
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
					// Looks the attribute up on the owner's node at each read and converts it to
					// text using the descriptor; nothing is cached, so changes made directly in
					// the DOM show at once.
					return ((string)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists()
			{
				// Presence depends only on whether the owner returns an attribute for this
				// descriptor, not on its text.
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		// Element Accessor for PartModel2
		public class MemberElement_PartModel2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public PartModel this [int i] { get { return At(i); } }
			public PartModel At(int index)
			{
				// The index counts only this member's children; the wrapper is built around
				// whatever node the owner returns for that position.
				return new PartModel(owner.GetElementAt(info, index));
			}
			public PartModel First { get { return new PartModel(owner.GetElementFirst(info)); } }
			public PartModel Last { get { return new PartModel(owner.GetElementLast(info)); } }
			public PartModel Append()
			{
				// Creates a new child element for this member on the owner and returns it wrapped,
				// so callers fill it in afterwards.
				return new PartModel(owner.CreateElement(info));
			}
			/// <summary>
			/// Derived from Count, which asks the owner afresh on every call.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			/// <summary>
			/// Takes no index and hands the whole member to the owner, unlike RemoveAt.
			/// </summary>
			public void Remove() {  owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			// Returns an enumerator for iteration over all "PartModel2" element children
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Wraps the owner's matching children as PartModel objects one by one while
				// iterating.
				return new PartModel.Enumerator((Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info)).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}

		// Element Accessor for Log2
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public XmlV2Class.Purchase_Order.xs.anyType this [int i] { get { return At(i); } }
			public XmlV2Class.Purchase_Order.xs.anyType At(int index)
			{
				// Log2 children are exposed through the generic anyType wrapper, so no typed
				// members are offered for their contents here.
				return new XmlV2Class.Purchase_Order.xs.anyType(owner.GetElementAt(info, index));
			}
			public XmlV2Class.Purchase_Order.xs.anyType First { get { return new XmlV2Class.Purchase_Order.xs.anyType(owner.GetElementFirst(info)); } }
			public XmlV2Class.Purchase_Order.xs.anyType Last { get { return new XmlV2Class.Purchase_Order.xs.anyType(owner.GetElementLast(info)); } }
			public XmlV2Class.Purchase_Order.xs.anyType Append()
			{
				return new XmlV2Class.Purchase_Order.xs.anyType(owner.CreateElement(info));
			}
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() {  owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			// Returns an enumerator for iteration over all "Log2" element children
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.Purchase_Order.xs.anyType.Enumerator((Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info)).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
	}
	/// <summary>
	/// Complex type "TransportTypeType"
	/// </summary>
	public class TransportTypeType : Altova.Xml.TypeBase
	{
#region Static Methods
		/// <summary>
		/// Retrieve the meta information of this type in the form of a Altova.Xml.Meta.ComplexType object
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_TransportTypeType]); }
		}
#endregion
		public TransportTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		// Enumerated values for Member Unnamed
		public enum EnumValues
		{
			/// <summary>
			/// Order matters: each value's number is the index into the member's enumeration
			/// facets, so eAIR reads and writes facets[0].
			/// </summary>
			eAIR,
			eSEA,
			eTRUCK,
			eRAILROADER,
			eRAILROADER_DBLR,
			eOTHERS,
			eMAIL,
			eMULTIMODAL,
			eWAGON_RAILROADER,
			ePIPE,
			eCABLES,
			ePIPELINES,
			eUNDECLARED,
			/// <summary>
			/// Lies outside the 0 to 12 range that the setter accepts.
			/// </summary>
			Invalid = -1
		}

		public TransportTypeType.EnumValues EnumerationValue
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// Passes the node's text with bounds 0 and 13 to the base helper and casts the
				// returned index straight to EnumValues.
				return (TransportTypeType.EnumValues)GetEnumerationIndex(memberInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo), 0, 13);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// Only indexes 0 through 12 are written. For example, eSEA (1) stores
				// facets[1].stringValue as the node text, while Invalid (-1) or any cast value of
				// 13 or more throws.
				if ((int)value >= 0 && (int)value < 13)
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		// Untyped accessor
		public string Value
		{
			// Raw text access with no check against the enumeration, so a string outside the list
			// can be stored here and EnumerationValue must then map it.
			get { Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo); }
			set { Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value); }
		}

		public void SetXsiType()
		{
			// Adds an xsi:type attribute in the XML Schema instance namespace naming
			// TransportType, which marks the node's type for readers that resolve xsi:type.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TransportType"));
		}
		// Enumerator type for unnamed anonymous data type
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// As in CompanyType4, each read of Current builds a new wrapper around the
					// underlying node.
					return new TransportTypeType(((XmlNode)this.InnerCurrent));
				}
			}
		}
	}
}
