/*
 * Gives typed access to an XML element through a wrapped XmlNode, exposing one attribute
 * (CompanyNumber) and two repeatable child elements (PartModel2 and Log2). The constructor hands
 * the node to the base class, then builds one accessor object per member. Each accessor is paired
 * with a MemberInfo picked by index from the shared Pre_Packing_List_TypeInfo.binder tables.
 * Accessors hold only the owner and that MemberInfo, so every read, write, count or removal goes
 * straight to owner.Node and always reflects the live tree. Child and enumerated items are
 * returned as new wrapper objects around their XmlNodes on each access.
 */
using System;
using System.Xml;
using System.Collections;

using Altova.Types;
using Altova.Xml;


namespace XmlV2Class.Pre_Packing_List
{
	public class CompanyType4 : Altova.Xml.TypeBase
	{
		#region Attributes
		/// <summary>
		/// Stays null until instantiateMembers runs in the constructor.
		/// </summary>
		public MemberAttribute_CompanyNumber CompanyNumber;

		/// <summary>
		/// Keeps no copy of the attribute value; each call resolves the attribute again on the
		/// owner's current node.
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
				// The getter finds the attribute node for this member and converts it to a string
				// using the member's type info; the setter writes the value back through SetValue
				// on the same node.
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			/// <summary>
			/// Exists is true only when the owner returns a non-null attribute for this member.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }

			/// <summary>
			/// Builds a new meta Attribute wrapper on every call, so two reads give distinct
			/// objects.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }

		}
		#endregion // Attributes

		#region Child Elements
		public MemberElement_PartModel2 PartModel2;
		public MemberElement_Log2 Log2;
		#endregion // Child Elements

		#region Extension Properties
		#endregion // Extension Properties

		#region Extension Methods
		#endregion // Extension Methods

		#region Construction
		public CompanyType4(System.Xml.XmlNode init) : base(init)
		{
			// Without this call every accessor field would stay null, and the first member access
			// would throw NullReferenceException.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			#region Instantiate attribute members
			// Each index into binder.Members selects the MemberInfo for one schema member; pairing
			// an accessor with the wrong index would make it read and write a different attribute
			// or element.
			CompanyNumber = new MemberAttribute_CompanyNumber(this, Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_CompanyType4_altova_CompanyNumber]);
			#endregion // Instantiate attribute members
			#region Instantiate child element members
			PartModel2 = new MemberElement_PartModel2(this, Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_CompanyType4_altova_PartModel2]);
			Log2 = new MemberElement_Log2(this, Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_CompanyType4_altova_Log2]);
			#endregion // Instantiate child element members
		}
		#endregion // Construction

		#region Static Factory Methods
		#endregion // Static Factory Methods

		#region ComplexType Interface
		/// <summary>
		/// The new modifier hides the base StaticInfo, so the type info returned depends on the
		/// static type the call is made through.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get {
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_CompanyType4]);
			}
		}
		#endregion // ComplexType Interface

		#region Element Iterator
		/// <summary>
		/// Each getter wraps the node it finds in a fresh PartModel, so calling First twice yields
		/// two wrappers over one node.
		/// </summary>
		public class MemberElement_PartModel2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public PartModel this[int i]
			{
				get { return At(i); }
			}
			public PartModel At(int index)
			{
				return new PartModel(owner.GetElementAt(info, index));
			}
			public PartModel First
			{
				get { return new PartModel(owner.GetElementFirst(info)); }
			}
			public PartModel Last
			{
				get { return new PartModel(owner.GetElementLast(info)); }
			}

			public PartModel Append() { return new PartModel(owner.CreateElement(info)); }

			/// <summary>
			/// Exists asks for the full count rather than stopping at the first match.
			/// </summary>
			public bool Exists { get { return this.Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }

			/// <summary>
			/// Remove passes only the member info, while RemoveAt also passes a position among the
			/// matching children.
			/// </summary>
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

			public System.Collections.IEnumerator GetEnumerator()
			{
				// Items are wrapped as PartModel one at a time, as the enumerator advances.
				return new PartModel.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }

		}
		/// <summary>
		/// Mirrors the PartModel2 accessor, but wraps each child as xs.anyType.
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
			public XmlV2Class.Pre_Packing_List.xs.anyType this[int i]
			{
				get { return At(i); }
			}
			public XmlV2Class.Pre_Packing_List.xs.anyType At(int index)
			{
				return new XmlV2Class.Pre_Packing_List.xs.anyType(owner.GetElementAt(info, index));
			}
			public XmlV2Class.Pre_Packing_List.xs.anyType First
			{
				get { return new XmlV2Class.Pre_Packing_List.xs.anyType(owner.GetElementFirst(info)); }
			}
			public XmlV2Class.Pre_Packing_List.xs.anyType Last
			{
				get { return new XmlV2Class.Pre_Packing_List.xs.anyType(owner.GetElementLast(info)); }
			}

			public XmlV2Class.Pre_Packing_List.xs.anyType Append() { return new XmlV2Class.Pre_Packing_List.xs.anyType(owner.CreateElement(info)); }

			public bool Exists { get { return this.Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }

			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.Pre_Packing_List.xs.anyType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }

		}
		#endregion // Element Iterators

		#region Enumerator
		/// <summary>
		/// Each item from the inner enumerator is cast to XmlNode and wrapped in a new
		/// CompanyType4; an item that is not an XmlNode makes Current throw InvalidCastException.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new CompanyType4((System.Xml.XmlNode)this.InnerCurrent); }
			}
		}
		#endregion // Enumerator
	}
}
