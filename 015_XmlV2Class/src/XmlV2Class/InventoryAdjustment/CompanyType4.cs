/*
 * Wraps an XmlNode as a CompanyType element and gives typed access to its CompanyNumber attribute
 * and its repeating PartModel and Log children. The constructor passes the node to TypeBase and
 * then builds three member accessors. Each accessor pairs this instance with a MemberInfo taken
 * from InventoryAdjustment_TypeInfo.binder. The accessors keep no copy of the XML: every read,
 * write, count and removal goes back through the owner's Node and the Altova tree operations. Each
 * enumerator turns the raw child nodes into typed wrappers one at a time.
 */
#pragma warning disable 1591

namespace XmlV2Class.InventoryAdjustment
{

	// XmlSpyConsole.EXE.8
	using System;
	using System.Xml;

	/// <summary>
	/// Provides strongly typed access to an element of type 'CompanyType'.
	/// The XML schema fragment that defines CompanyType.
	/// <xs:complexType name="CompanyType">
	///   <xs:annotation>
	///     <xs:documentation>Company Code. Format: ##########::::</xs:documentation>
	///   </xs:annotation>
	///   <xs:sequence>
	///     <xs:element name="PartModel" type="PartType" minOccurs="0" maxOccurs="unbounded"/>
	///     <xs:element name="Log" type="xs:anyType" minOccurs="0" maxOccurs="unbounded"/>
	///   </xs:sequence>
	///   <xs:attribute name="CompanyNumber" type="xs:string" default="SEI001" use="optional"/>
	/// </xs:complexType>
	/// </summary>
	public class CompanyType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Set by instantiateMembers during construction, and reads the attribute from the owner's
		/// Node on every use.
		/// </summary>
		public CompanyType4.MemberAttribute_CompanyNumber CompanyNumber;

		/// <summary>
		/// Contains a 'PartType' element. <xs:element name="PartModel" type="PartType" minOccurs="0"
		/// maxOccurs="unbounded"/>
		/// </summary>
		public CompanyType4.MemberElement_PartModel2 PartModel2;

		/// <summary>
		/// Contains a 'xs:anyType' element. <xs:element name="Log" type="xs:anyType" minOccurs="0"
		/// maxOccurs="unbounded"/>
		/// </summary>
		public CompanyType4.MemberElement_Log2 Log2;

		/// <summary>
		/// Builds a new metadata wrapper from the binder's type table on every access. Because
		/// 'new' hides TypeBase's static member, which StaticInfo you get depends on the type name
		/// used in the call.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CompanyType4]);
			}
		}

		#region Constructors and Destructors


		/// <summary>
		/// The accessors keep a reference to this instance and read its Node at call time, so they
		/// act on the node that base stored.
		/// </summary>
		public CompanyType4(System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}

		#endregion // Constructors and Destructors

		/// <summary>
		/// Each MemberInfo is picked by a fixed index into binder.Members. These indexes must line
		/// up with the binder's tables, or an accessor would address the wrong attribute or
		/// element.
		/// </summary>
		private void instantiateMembers()
		{
			CompanyNumber = new CompanyType4.MemberAttribute_CompanyNumber(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CompanyType4_altova_CompanyNumber]);
			PartModel2 = new CompanyType4.MemberElement_PartModel2(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CompanyType4_altova_PartModel2]);
			Log2 = new CompanyType4.MemberElement_Log2(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CompanyType4_altova_Log2]);
		}

		#region Classes to support typed element access

		/// <summary>
		/// Each read of Current builds a fresh CompanyType4 around the inner item. The cast throws
		/// InvalidCastException if the inner sequence yields anything that is not an XmlNode.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}

			public override object Current
			{
				get
				{
					return new CompanyType4((XmlNode) InnerCurrent);
				}
			}
		}

		#endregion // Classes to support typed element access
		#region Member classes

		/// <summary>
		/// Represents the attribute 'CompanyNumber'.
		/// <xs:attribute name="CompanyNumber" type="xs:string" default="SEI001" use="optional"/>
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			/// <summary>
			/// owner supplies the live Node, and info tells the tree operations which attribute to
			/// address.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// The getter finds the attribute on the owner's node and converts it with CastToString
			/// using this member's info. The setter passes the string to SetValue for the same
			/// member.
			/// </summary>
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

			/// <summary>
			/// Tests only for an attribute node. An absent attribute gives false even though the
			/// schema declares a default value.
			/// </summary>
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
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		/// <summary>
		/// Represents the child element 'PartModel'.
		/// <xs:element name="PartModel" type="PartType" minOccurs="0" maxOccurs="unbounded"/>
		/// </summary>
		public class MemberElement_PartModel2 : System.Collections.IEnumerable
		{
			/// <summary>
			/// Holds no list of its own; every member below delegates to the owner with this
			/// element's MemberInfo.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Shorthand for At, so out-of-range handling is whatever GetElementAt does.
			/// </summary>
			public PartModel this [int i]
			{
				get { return At(i); }
			}

			public PartModel At(int index)
			{
				// Wraps the matching child in a new PartModel on every call, so two calls for the
				// same index give two separate wrapper objects.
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

			/// <summary>
			/// Adds the child through CreateElement and returns it wrapped, so the caller fills in
			/// the new element after it is already in the tree.
			/// </summary>
			public PartModel Append()
			{
				return new PartModel(owner.CreateElement(info));
			}

			/// <summary>
			/// Derived from Count, so each check calls CountElement again; a count of 0 gives
			/// false.
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}

			public int Count
			{
				get { return owner.CountElement(info); }
			}

			/// <summary>
			/// Calls RemoveElement with no index. RemoveAt below targets one child by position
			/// instead.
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
			/// Feeds the owner's matching child nodes to PartModel.Enumerator, which wraps each one
			/// as a PartModel when it is read.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new PartModel.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

		/// <summary>
		/// Represents the child element 'Log'.
		/// <xs:element name="Log" type="xs:anyType" minOccurs="0" maxOccurs="unbounded"/>
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			/// <summary>
			/// Same owner and MemberInfo pairing as PartModel2, but bound to the Log member.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Log accepts any content, so children are exposed as the generic xs.anyType wrapper
			/// instead of a schema-specific class.
			/// </summary>
			public XmlV2Class.InventoryAdjustment.xs.anyType this [int i]
			{
				get { return At(i); }
			}

			public XmlV2Class.InventoryAdjustment.xs.anyType At(int index)
			{
				return new XmlV2Class.InventoryAdjustment.xs.anyType(owner.GetElementAt(info, index));
			}

			public XmlV2Class.InventoryAdjustment.xs.anyType First
			{
				get { return new XmlV2Class.InventoryAdjustment.xs.anyType(owner.GetElementFirst(info)); }
			}

			public XmlV2Class.InventoryAdjustment.xs.anyType Last
			{
				get { return new XmlV2Class.InventoryAdjustment.xs.anyType(owner.GetElementLast(info)); }
			}

			/// <summary>
			/// Creates a new Log child and returns it as an anyType, leaving its content for the
			/// caller to fill in.
			/// </summary>
			public XmlV2Class.InventoryAdjustment.xs.anyType Append()
			{
				return new XmlV2Class.InventoryAdjustment.xs.anyType(owner.CreateElement(info));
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

			/// <summary>
			/// Wraps each matching Log node through anyType's own enumerator.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.InventoryAdjustment.xs.anyType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

		#endregion
	}
}
#pragma warning restore 1591
