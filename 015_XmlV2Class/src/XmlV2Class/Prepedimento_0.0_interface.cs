/*
 * Typed wrappers over System.Xml.XmlNode for the Prepedimento schema types SAAIValuesType2,
 * OperationTypeType2 and SAAIValuesType3, built on Altova.Xml.TypeBase. Each wrapper's constructor
 * calls instantiateMembers, which builds one accessor object per attribute or child element from
 * the MemberInfo entries in Prepedimento_TypeInfo.binder. The accessors keep only their owner and
 * MemberInfo, so every read and write goes straight to owner.Node through XmlTreeOperations or
 * TypeBase helpers. Element accessors and the nested Enumerator classes return a new wrapper
 * around each child node they reach, so the XML tree is the only shared state.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace XmlV2Class.Prepedimento
{
	// Interface classes

	public class SAAIValuesType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Adapts an IEnumerator over XML nodes so that each item is handed out as a
		/// SAAIValuesType2 wrapper.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			/// <summary>
			/// Builds a new wrapper on every read, so two reads of Current give two distinct
			/// objects over the same node.
			/// </summary>
			public override object Current
			{
				get {
					return new SAAIValuesType2((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>
		/// The base constructor stores the node, then instantiateMembers fills the public member
		/// fields; until it runs, those fields are null.
		/// </summary>
		public SAAIValuesType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Builds a new ComplexType descriptor on each access from the binder's type table; 'new'
		/// hides the base TypeBase.StaticInfo.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get {
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_SAAIValuesType2]);
			}
		}
		/// <summary>
		/// Each accessor is paired with its member-table entry by index constant; pairing an
		/// accessor with the wrong constant would make it read and write a different attribute or
		/// element.
		/// </summary>
		private void instantiateMembers()
		{
			Number              = new MemberAttribute_Number             (this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SAAIValuesType2_altova_Number]);
			Patent              = new MemberAttribute_Patent             (this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SAAIValuesType2_altova_Patent]);
			CustomsCode         = new MemberAttribute_CustomsCode        (this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SAAIValuesType2_altova_CustomsCode]);
			Section             = new MemberAttribute_Section            (this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SAAIValuesType2_altova_Section]);
			OperationType2      = new MemberAttribute_OperationType2     (this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SAAIValuesType2_altova_OperationType2]);
			Reference           = new MemberAttribute_Reference          (this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SAAIValuesType2_altova_Reference]);
			SAAIValues          = new MemberElement_SAAIValues           (this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SAAIValuesType2_altova_SAAIValues]);
			Log2                = new MemberElement_Log2                 (this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SAAIValuesType2_altova_Log2]);
		}

		public MemberAttribute_Number              Number;
		/// <summary>
		/// Stateless view of one attribute: Value finds the attribute on owner.Node and casts it to
		/// string, the setter writes through SetValue, and Exists tests GetAttribute against null.
		/// </summary>
		public class MemberAttribute_Number
		{
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(
						Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

			public MemberAttribute_Number(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner; this.info = info;
			}

			private Altova.Xml.TypeBase owner; private Altova.TypeInfo.MemberInfo info;
		}

		public MemberAttribute_Patent              Patent;
		/// <summary>
		/// Same attribute-access pattern as MemberAttribute_Number, bound to the Patent member
		/// entry.
		/// </summary>
		public class MemberAttribute_Patent
		{
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(
						Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

			public MemberAttribute_Patent(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner; this.info = info;
			}

			private Altova.Xml.TypeBase owner; private Altova.TypeInfo.MemberInfo info;
		}

		public MemberAttribute_CustomsCode         CustomsCode;
		/// <summary>
		/// Same attribute-access pattern as MemberAttribute_Number, bound to the CustomsCode member
		/// entry.
		/// </summary>
		public class MemberAttribute_CustomsCode
		{
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(
						Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

			public MemberAttribute_CustomsCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner; this.info = info;
			}

			private Altova.Xml.TypeBase owner; private Altova.TypeInfo.MemberInfo info;
		}

		public MemberAttribute_Section             Section;
		/// <summary>
		/// Same attribute-access pattern as MemberAttribute_Number, bound to the Section member
		/// entry.
		/// </summary>
		public class MemberAttribute_Section
		{
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(
						Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

			public MemberAttribute_Section(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner; this.info = info;
			}

			private Altova.Xml.TypeBase owner; private Altova.TypeInfo.MemberInfo info;
		}

		public MemberAttribute_OperationType2      OperationType2;
		/// <summary>
		/// Like the string attributes, but Value is read through CastToDecimal, and
		/// EnumerationValue offers the same attribute as an OperationTypeType2.EnumValues.
		/// </summary>
		public class MemberAttribute_OperationType2
		{
			public decimal Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToDecimal(
						Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

			/// <summary>
			/// Both directions use the facet list of the member's data type, whose positions line
			/// up with the EnumValues order (e1 is 0, e2 is 1).
			/// </summary>
			public OperationTypeType2.EnumValues EnumerationValue
			{
				get {
					// The attribute text is matched against the enumeration facets in the index
					// range given by 0 and 2, and that index is cast to EnumValues.
					return (OperationTypeType2.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(
						info, 
						Altova.Xml.XmlTreeOperations.CastToString(
							Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 2);
				}
				set {
					// Only 0 and 1 are accepted; for example e2 writes facets[1].stringValue.
					// Invalid (-1) or any other value throws IndexOutOfRangeException before the
					// node is changed.
					if ((int) value >= 0 && (int) value < 2)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value].stringValue);
					else throw new IndexOutOfRangeException();
				}
			}

			public MemberAttribute_OperationType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner; this.info = info;
			}

			private Altova.Xml.TypeBase owner; private Altova.TypeInfo.MemberInfo info;
		}

		public MemberAttribute_Reference           Reference;
		/// <summary>
		/// Same attribute-access pattern as MemberAttribute_Number, bound to the Reference member
		/// entry.
		/// </summary>
		public class MemberAttribute_Reference
		{
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(
						Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

			public MemberAttribute_Reference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner; this.info = info;
			}

			private Altova.Xml.TypeBase owner; private Altova.TypeInfo.MemberInfo info;
		}

		public MemberElement_SAAIValues            SAAIValues;
		/// <summary>
		/// Collection view over the SAAIValues child elements of owner.Node; nothing is cached, so
		/// Count and the lookups query the tree on each call.
		/// </summary>
		public class MemberElement_SAAIValues : IEnumerable
		{
			/// <summary>
			/// Delegates to At, so indexer and At behave the same for any index.
			/// </summary>
			public SAAIValuesType3 this[int i]
			{
				get {	return At(i); }
			}

			public SAAIValuesType3 At(int index)
			{
				return new SAAIValuesType3(owner.GetElementAt(info, index));
			}

			public SAAIValuesType3 First
			{
				get {
					return new SAAIValuesType3(owner.GetElementFirst(info));
				}
			}

			public SAAIValuesType3 Last
			{
				get {
					return new SAAIValuesType3(owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// Creates a new child element through the owner and returns it already wrapped, ready
			/// for its members to be set.
			/// </summary>
			public SAAIValuesType3 Append()
			{
				return new SAAIValuesType3(owner.CreateElement(info));
			}

			/// <summary>
			/// Derived from Count, so each check counts the matching children again.
			/// </summary>
			public bool Exists
			{
				get {
					return (Count > 0);
				}
			}

			public int Count
			{
				get {	return owner.CountElement(info); }
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public Altova.Xml.Meta.Element Info
			{
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}

			/// <summary>
			/// GetElements yields the matching child nodes, and SAAIValuesType3.Enumerator wraps
			/// each as it is reached.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return new SAAIValuesType3.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public MemberElement_SAAIValues(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner; this.info = info;
			}

			private Altova.Xml.TypeBase owner; private Altova.TypeInfo.MemberInfo info;
		}

		public MemberElement_Log2                  Log2;
		/// <summary>
		/// Same collection pattern as MemberElement_SAAIValues, but each child node is wrapped as
		/// Log.
		/// </summary>
		public class MemberElement_Log2 : IEnumerable
		{
			public Log this[int i]
			{
				get {	return At(i); }
			}

			public Log At(int index)
			{
				return new Log(owner.GetElementAt(info, index));
			}

			public Log First
			{
				get {
					return new Log(owner.GetElementFirst(info));
				}
			}

			public Log Last
			{
				get {
					return new Log(owner.GetElementLast(info));
				}
			}

			public Log Append()
			{
				return new Log(owner.CreateElement(info));
			}

			public bool Exists
			{
				get {
					return (Count > 0);
				}
			}

			public int Count
			{
				get {	return owner.CountElement(info); }
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public Altova.Xml.Meta.Element Info
			{
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}

			/// <summary>
			/// Log.Enumerator turns each node from GetElements into a Log wrapper as it is reached.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return new Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner; this.info = info;
			}

			private Altova.Xml.TypeBase owner; private Altova.TypeInfo.MemberInfo info;
		}
}

	/// <summary>
	/// Simple type with no attribute or element members, so instantiateMembers is empty; its use
	/// here is the EnumValues list that EnumerationValue casts to and from.
	/// </summary>
	public class OperationTypeType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_OperationTypeType2]);
			}
		}

		public OperationTypeType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Declaration order sets the values (e1 = 0, e2 = 1) and must match the facet order;
		/// Invalid is -1, outside the range the EnumerationValue setter accepts.
		/// </summary>
		public enum EnumValues
		{
			e1, e2, 
			Invalid = -1
		}
	}

	/// <summary>
	/// Extends SAAIValuesType with the Type2 attribute; the SAAIValues member of SAAIValuesType2
	/// hands out this type.
	/// </summary>
	public class SAAIValuesType3 : SAAIValuesType
	{
		/// <summary>
		/// 'new' hides the Enumerator inherited from SAAIValuesType, so
		/// MemberElement_SAAIValues.GetEnumerator yields SAAIValuesType3 objects rather than
		/// base-type wrappers.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get {
					return new SAAIValuesType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Runs the SAAIValuesType constructor first, then binds Type2 through this class's own
		/// private instantiateMembers.
		/// </summary>
		public SAAIValuesType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get {
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_SAAIValuesType3]);
			}
		}
		private void instantiateMembers()
		{
			Type2               = new MemberAttribute_Type2              (this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SAAIValuesType3_altova_Type2]);
		}

		public MemberAttribute_Type2               Type2;
		/// <summary>
		/// Same attribute-access pattern as MemberAttribute_Number, bound to the Type2 member entry
		/// of SAAIValuesType3.
		/// </summary>
		public class MemberAttribute_Type2
		{
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(
						Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

			public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner; this.info = info;
			}

			private Altova.Xml.TypeBase owner; private Altova.TypeInfo.MemberInfo info;
		}
}

}
