/*
 * Wraps one XML element that has six attributes and two repeatable child elements. The constructor
 * builds one accessor object per member, and each accessor holds this wrapper plus its MemberInfo
 * from SAAI_TypeInfo.binder. Every read and write goes straight to owner.Node with nothing cached,
 * so several wrappers over the same node see the same data. Child elements come back as new
 * SAAIValuesType3 or Log wrappers, which are built from the node found for each index, first, last
 * or append call.
 */
using System;
using System.Xml;
using Altova.Xml;
using Altova.TypeInfo;


namespace XmlV2Class.SAAI
{
	public class SAAIValuesType2  :  Altova.Xml.TypeBase 
	{
		/// <summary>
		/// Public, writable fields set once by instantiateMembers; each one stays null until the
		/// constructor has run.
		/// </summary>
		public SAAIValuesType2.MemberAttribute_Number Number;
		public SAAIValuesType2.MemberAttribute_Patent Patent;
		public SAAIValuesType2.MemberAttribute_CustomsCode CustomsCode;
		public SAAIValuesType2.MemberAttribute_Section Section;
		public SAAIValuesType2.MemberAttribute_OperationType2 OperationType2;
		public SAAIValuesType2.MemberAttribute_Reference Reference;
		public SAAIValuesType2.MemberElement_SAAIValues SAAIValues;
		public SAAIValuesType2.MemberElement_Log2 Log2;

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_SAAIValuesType2]);
			}
		}

		public SAAIValuesType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each accessor is bound to its member by the index constant into binder.Members, so a
			// wrong constant binds a field to another attribute or element.
			Number = new SAAIValuesType2.MemberAttribute_Number(this, SAAI_TypeInfo.binder.Members[SAAI_TypeInfo._altova_mi_altova_SAAIValuesType2_altova_Number]);
			Patent = new SAAIValuesType2.MemberAttribute_Patent(this, SAAI_TypeInfo.binder.Members[SAAI_TypeInfo._altova_mi_altova_SAAIValuesType2_altova_Patent]);
			CustomsCode = new SAAIValuesType2.MemberAttribute_CustomsCode(this, SAAI_TypeInfo.binder.Members[SAAI_TypeInfo._altova_mi_altova_SAAIValuesType2_altova_CustomsCode]);
			Section = new SAAIValuesType2.MemberAttribute_Section(this, SAAI_TypeInfo.binder.Members[SAAI_TypeInfo._altova_mi_altova_SAAIValuesType2_altova_Section]);
			OperationType2 = new SAAIValuesType2.MemberAttribute_OperationType2(this, SAAI_TypeInfo.binder.Members[SAAI_TypeInfo._altova_mi_altova_SAAIValuesType2_altova_OperationType2]);
			Reference = new SAAIValuesType2.MemberAttribute_Reference(this, SAAI_TypeInfo.binder.Members[SAAI_TypeInfo._altova_mi_altova_SAAIValuesType2_altova_Reference]);
			SAAIValues = new SAAIValuesType2.MemberElement_SAAIValues(this, SAAI_TypeInfo.binder.Members[SAAI_TypeInfo._altova_mi_altova_SAAIValuesType2_altova_SAAIValues]);
			Log2 = new SAAIValuesType2.MemberElement_Log2(this, SAAI_TypeInfo.binder.Members[SAAI_TypeInfo._altova_mi_altova_SAAIValuesType2_altova_Log2]);
		}
		internal class Enumerator : EnumeratorBase
		{ 
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{ 
			}

			public override Object Current
			{ 
				get
				{ 
					// Current builds a fresh SAAIValuesType2 for each read, so object identity is
					// not kept between reads.
					return new SAAIValuesType2((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Accessor for one attribute; the other string attribute accessors below repeat this
		/// pattern with their own MemberInfo.
		/// </summary>
		public class MemberAttribute_Number
		{
			private TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_Number(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{ 
					// Looks up the attribute node first and then converts it using the member's
					// type info; call Exists() first if an absent attribute must be told apart
					// from an empty value.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{ 
					// Writes through the owner node and member info rather than the found
					// attribute, so this also works when the attribute is not present yet.
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists()
			{ 
				// Presence is decided by whether GetAttribute returns a node, not by the
				// attribute's text, so an empty attribute still counts as existing.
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
					// A new metadata object is built on each read.
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		}

		/// <summary>
		/// Same get, set, Exists and Remove pattern as MemberAttribute_Number, bound to the Patent
		/// member.
		/// </summary>
		public class MemberAttribute_Patent
		{
			private TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_Patent(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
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

			public Altova.Xml.Meta.Attribute Info
			{ 
				get
				{ 
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		}

		/// <summary>
		/// Same pattern as MemberAttribute_Number, bound to the CustomsCode member.
		/// </summary>
		public class MemberAttribute_CustomsCode
		{
			private TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_CustomsCode(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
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

			public Altova.Xml.Meta.Attribute Info
			{ 
				get
				{ 
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		}

		/// <summary>
		/// Same pattern as MemberAttribute_Number, bound to the Section member.
		/// </summary>
		public class MemberAttribute_Section
		{
			private TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_Section(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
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

			public Altova.Xml.Meta.Attribute Info
			{ 
				get
				{ 
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		}

		/// <summary>
		/// The one numeric attribute: Value reads and writes it as a Decimal, and EnumerationValue
		/// gives the same attribute as OperationTypeType.EnumValues.
		/// </summary>
		public class MemberAttribute_OperationType2
		{
			private TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_OperationType2(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Decimal Value
			{
				get
				{ 
					// Converts the found attribute with CastToDecimal instead of CastToString;
					// otherwise this behaves like the string accessors.
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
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

			public Altova.Xml.Meta.Attribute Info
			{ 
				get
				{ 
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

			public OperationTypeType.EnumValues EnumerationValue
			{ 
				get
				{ 
					// Reads the attribute as text and matches it against facets 0 to 1; the
					// returned index is cast straight to EnumValues, so e1 is facet 0 and e2 is
					// facet 1.
					return (OperationTypeType.EnumValues) TypeBase.GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info),0,2);
				}
				set
				{ 
					 // Only 0 and 1 are accepted: e2 writes facets[1].stringValue, while Invalid
					 // (-1) throws IndexOutOfRangeException and leaves the node unchanged.
					 if ((int) value >= 0 && (int) value < 2) XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[ (int) value ].stringValue);
					else throw new IndexOutOfRangeException();
				}
			}

		}

		/// <summary>
		/// Same pattern as MemberAttribute_Number, bound to the Reference member.
		/// </summary>
		public class MemberAttribute_Reference
		{
			private TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_Reference(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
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

			public Altova.Xml.Meta.Attribute Info
			{ 
				get
				{ 
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		}

		/// <summary>
		/// Collection view over the repeated SAAIValues child elements, each wrapped as
		/// SAAIValuesType3. Nothing is held besides the owner and member info, so every call
		/// queries the current node.
		/// </summary>
		public class MemberElement_SAAIValues : System.Collections.IEnumerable
		{
			private TypeBase owner;
			private MemberInfo info;
			public MemberElement_SAAIValues(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public SAAIValuesType3 this[ int i ]
			{ 
				get
				{ 
					return At(i);
				}
			}

			/// <summary>
			/// Wraps whatever node GetElementAt returns for the index; the indexer above is only
			/// shorthand for this call.
			/// </summary>
			public SAAIValuesType3 At(int index)
			{ 
				return new SAAIValuesType3(owner.GetElementAt(info, index));
			}

			public SAAIValuesType3 First
			{ 
				get
				{ 
					return new SAAIValuesType3(owner.GetElementFirst(info));
				}
			}

			public SAAIValuesType3 Last
			{ 
				get
				{ 
					return new SAAIValuesType3(owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// Each call creates one more child element and returns a wrapper over it, so calling
			/// it twice adds two elements.
			/// </summary>
			public SAAIValuesType3 Append()
			{ 
				return new SAAIValuesType3(owner.CreateElement(info));
			}

			public bool Exists { 
				get 
				{ 
					// Derived from Count, so each check counts the child elements again.
					return Count > 0;
				}
			}

			public int Count{ 
				get
				{ 
					return owner.CountElement(info);
				}
			}
				

			/// <summary>
			/// Remove takes no index and RemoveAt targets one position; both go through the owner
			/// with this member's info.
			/// </summary>
			public void Remove(){ 
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index){ 
				owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator()
			{
				// The collection is the non-generic IEnumerable, so a foreach over it must name
				// SAAIValuesType3 as its loop type to get typed items; each item is a new wrapper.
				return new SAAIValuesType3.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{ 
				get
				{ 
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}

		/// <summary>
		/// Same collection pattern as MemberElement_SAAIValues, over the repeated Log2 child
		/// elements, with each item wrapped as Log.
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			private TypeBase owner;
			private MemberInfo info;
			public MemberElement_Log2(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public Log this[ int i ]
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

			public bool Exists { 
				get 
				{ 
					return Count > 0;
				}
			}

			public int Count{ 
				get
				{ 
					return owner.CountElement(info);
				}
			}
				

			public void Remove(){ 
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index){ 
				owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Yields new Log wrappers as objects, so a foreach over it should declare Log as
				// its loop type.
				return new Log.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{ 
				get
				{ 
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
	}

}
