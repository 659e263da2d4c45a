/*
 * Wraps an XML element node as a typed view with one attribute accessor and two repeating
 * child-element accessors. Each accessor reads and writes the live node and keeps no copy of its
 * value. The constructor passes the node to TypeBase and then builds the three member wrappers,
 * each paired with a MemberInfo looked up in the shared PartUnitMeasureConversion_TypeInfo.binder
 * table. Element accessors return fresh PartModel or xs.anyType wrappers around child nodes found
 * through the owner, and the nested Enumerator lets a sequence of XmlNodes be read as CompanyType4
 * objects.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class.PartUnitMeasureConversion
{
	public class CompanyType4 : Altova.Xml.TypeBase
	{
		// Attributes
		public MemberAttribute_CompanyNumber CompanyNumber;

		// Elements
		public MemberElement_PartModel2 PartModel2;
		public MemberElement_Log2 Log2;

		// Static Info
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_CompanyType4]);
			}
		}

		// Constructors
		public CompanyType4(System.Xml.XmlNode init) : base(init)
		{
			// Must run after base(init) has stored the node, because until it runs the three
			// public member fields are still null and any use of them would throw
			// NullReferenceException.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each member is bound to a fixed entry of the binder's Members table by a generated
			// index constant, so exchanging two constants would make an accessor read or write a
			// different schema member.
			CompanyNumber = new MemberAttribute_CompanyNumber(this, PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_CompanyType4_altova_CompanyNumber]);
			PartModel2 = new MemberElement_PartModel2(this, PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_CompanyType4_altova_PartModel2]);
			Log2 = new MemberElement_Log2(this, PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_CompanyType4_altova_Log2]);
		}

		// Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }

			public override object Current
			{
				// Builds a new CompanyType4 around the current item on every read of Current, so
				// the cast throws InvalidCastException if the inner enumerator yields anything
				// that is not an XmlNode.
				get { return new CompanyType4((System.Xml.XmlNode)InnerCurrent); }
			}
		}

		#region Attribute wrappers
		// Attribute MemberAttribute_CompanyNumber 
		public class MemberAttribute_CompanyNumber
		{
			/// <summary>
			/// Holds only the owning TypeBase and the member metadata, never the attribute value,
			/// so every read goes back to owner.Node and sees later changes made through any
			/// wrapper.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public System.String Value
			{
				get
				{
					// Finds the attribute on the owner's node on each call and converts it to a
					// string according to the member's type info.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, this.info, value);
				}
			}
			public System.Boolean Exists()
			{
				// Presence is checked through the owner's GetAttribute, not through the
				// FindAttribute call that Value uses.
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#region Meta info getters
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			#endregion
		}
		#endregion Attribute wrappers
		#region Element wrappers
		// Element MemberElement_PartModel2 of element PartModel2 
		public class MemberElement_PartModel2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// A shorthand for At, so an index outside 0 to Count minus one is handled however
			/// GetElementAt handles it.
			/// </summary>
			public PartModel this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public PartModel At(int index)
			{
				// Returns a new PartModel wrapper on every call, so two calls with the same index
				// give separate objects over the same child node.
				return new PartModel(owner.GetElementAt(info, index));
			}
			public PartModel First
			{
				get
				{
					return new PartModel(owner.GetElementFirst(info));
				}
			}
			public PartModel Last
			{
				get
				{
					return new PartModel(owner.GetElementLast(info));
				}
			}
			public PartModel Append()
			{
				// Asks the owner to create a child for this member and wraps the node it returns,
				// so the caller can fill in the new PartModel at once.
				return new PartModel(owner.CreateElement(info));
			}
			public System.Boolean Exists
			{
				get
				{
					// True once Count is at least one: zero matching children gives false, two
					// give true.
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
			#region IEnumerable Members
			public System.Collections.IEnumerator GetEnumerator()
			{
	            // Gets the child nodes for this member from owner.Node and lets
	            // PartModel.Enumerator wrap each one only when it is reached.
	            return new PartModel.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			#region Meta info getters
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(this.info);
				}
			}
			#endregion
		}
		#endregion Element wrappers
		#region Element wrappers
		// Element MemberElement_Log2 of element Log2 
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// Follows the same access pattern as the PartModel2 wrapper, but its children come
			/// back as the generic xs.anyType wrapper instead of a dedicated class.
			/// </summary>
			public XmlV2Class.PartUnitMeasureConversion.xs.anyType this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public XmlV2Class.PartUnitMeasureConversion.xs.anyType At(int index)
			{
				return new XmlV2Class.PartUnitMeasureConversion.xs.anyType(owner.GetElementAt(info, index));
			}
			public XmlV2Class.PartUnitMeasureConversion.xs.anyType First
			{
				get
				{
					return new XmlV2Class.PartUnitMeasureConversion.xs.anyType(owner.GetElementFirst(info));
				}
			}
			public XmlV2Class.PartUnitMeasureConversion.xs.anyType Last
			{
				get
				{
					return new XmlV2Class.PartUnitMeasureConversion.xs.anyType(owner.GetElementLast(info));
				}
			}
			public XmlV2Class.PartUnitMeasureConversion.xs.anyType Append()
			{
				// Like the PartModel2 Append, it wraps the node the owner creates. Here the
				// wrapper is xs.anyType, so the new child's content has no typed members.
				return new XmlV2Class.PartUnitMeasureConversion.xs.anyType(owner.CreateElement(info));
			}
			public System.Boolean Exists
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
			#region IEnumerable Members
			public System.Collections.IEnumerator GetEnumerator()
			{
	            // Each child node is wrapped as xs.anyType lazily as the enumeration advances.
	            return new XmlV2Class.PartUnitMeasureConversion.xs.anyType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			#region Meta info getters
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(this.info);
				}
			}
			#endregion
		}
		#endregion Element wrappers
	}
}
