/*
 * Wraps nodes of a System.Xml document in typed objects whose properties read and write content
 * through the Altova.Xml runtime. Every lookup of type or member metadata goes through the shared
 * Purchase_Invoice_Service_Item_TypeInfo.binder tables. Each wrapper keeps the XmlNode passed to
 * its constructor in TypeBase and uses that Node on every access, so no call order or setup is
 * needed beyond construction. Apart from TypeEntityType and CompanyKindType, classes come in
 * pairs: one yields a ComplexType from StaticInfo and offers a string Value plus an Enumerator
 * that turns each XmlNode of an inner sequence into a wrapper, and its numbered partner yields a
 * SimpleType and offers nothing beyond construction. TypeEntityType and CompanyKindType also map
 * their text to an enum through the member's facet list and can write an xsi:type attribute on
 * their node.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class
{
	namespace Purchase_Invoice_Service_Item
	{
		#region FaxType Class
		/// <summary>
		/// Typed view over one XmlNode whose content is read and written as text through Value;
		/// apart from what TypeBase keeps from the constructor argument, the class holds no state.
		/// </summary>
		public class FaxType : TypeBase
		{
			#region FaxType Type Information
			/// <summary>
			/// Builds a new ComplexType on every read from binder.Types at the
			/// _altova_ti_altova_FaxType index, so two reads return distinct objects and comparing
			/// them by reference is always false.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_FaxType]);
				}
			}
			#endregion
			/// <summary>
			/// Hands the node to TypeBase before running InstantiateMembers, which has no
			/// statements in this class, so construction does no more than the base constructor.
			/// </summary>
			public FaxType(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}

			#region Value accessor methods
			/// <summary>
			/// Both accessors look up the same MemberInfo, the unnamed member of FaxType, on every
			/// call instead of caching it; the getter turns the node content into text with
			/// CastToString and the setter leaves how the string is stored to SetValue.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			#endregion
			/// <summary>
			/// Adapts an untyped IEnumerator whose items are XmlNode objects so that Current yields
			/// FaxType wrappers; being internal, it can only be created from within this assembly.
			/// </summary>
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// A new wrapper is allocated on every read of Current, and the cast throws
						// InvalidCastException if the inner item is not an XmlNode.
						return new global::XmlV2Class.Purchase_Invoice_Service_Item.FaxType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
		#endregion
		#region FaxType2 Class
		/// <summary>
		/// Partner of FaxType that carries schema information only: StaticInfo yields a SimpleType,
		/// and with no Value or Enumerator the node content has to be reached through TypeBase
		/// members or a FaxType over the same node.
		/// </summary>
		public class FaxType2 : TypeBase
		{
			#region FaxType2 Type Information
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					// Same lookup pattern as FaxType.StaticInfo but at the
					// _altova_ti_altova_FaxType2 index and wrapped as a SimpleType, again newly
					// allocated on each read.
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_FaxType2]);
				}
			}
			#endregion
			public FaxType2(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}
		}
		#endregion
		#region TaxidType Class
		/// <summary>
		/// Differs from FaxType only in the type index and member index it reads from the binder
		/// tables and in the class its Enumerator produces.
		/// </summary>
		public class TaxidType : TypeBase
		{
			#region TaxidType Type Information
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_TaxidType]);
				}
			}
			#endregion
			public TaxidType(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}

			#region Value accessor methods
			public string Value
			{
				get
				{
					// The member index is the only link between this property and its metadata;
					// pointing it at another index would make CastToString read with another
					// member's MemberInfo.
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
					// No check in this class constrains the string before SetValue receives it.
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			#endregion
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Because each read allocates, two reads of Current give two different
						// wrapper objects; to test whether they refer to the same content, compare
						// their Node values rather than the wrappers.
						return new global::XmlV2Class.Purchase_Invoice_Service_Item.TaxidType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
		#endregion
		#region TaxidType2 Class
		/// <summary>
		/// SimpleType-only partner of TaxidType, looked up at the _altova_ti_altova_TaxidType2
		/// index.
		/// </summary>
		public class TaxidType2 : TypeBase
		{
			#region TaxidType2 Type Information
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_TaxidType2]);
				}
			}
			#endregion
			public TaxidType2(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}
		}
		#endregion
		#region UrlType Class
		/// <summary>
		/// Same shape as FaxType, reading the _altova_ti_altova_UrlType type index and the unnamed
		/// UrlType member.
		/// </summary>
		public class UrlType : TypeBase
		{
			#region UrlType Type Information
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_UrlType]);
				}
			}
			#endregion
			public UrlType(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}

			#region Value accessor methods
			public string Value
			{
				get
				{
					// Each get repeats the binder lookup, so a caller reading Value in a loop pays
					// one dictionary-style index per iteration as well as the cast.
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
					// Whatever string is given is handed to SetValue unchanged; nothing here
					// checks its form.
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			#endregion
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Casts the inner item and wraps it as UrlType; an item that is not an
						// XmlNode throws InvalidCastException at this point rather than when the
						// enumerator is built.
						return new global::XmlV2Class.Purchase_Invoice_Service_Item.UrlType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
		#endregion
		#region UrlType2 Class
		/// <summary>
		/// SimpleType-only partner of UrlType; it has no accessors, so it cannot read or change the
		/// node content by itself.
		/// </summary>
		public class UrlType2 : TypeBase
		{
			#region UrlType2 Type Information
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_UrlType2]);
				}
			}
			#endregion
			public UrlType2(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}
		}
		#endregion
		#region UrllogoType Class
		/// <summary>
		/// Same shape as FaxType, using the _altova_ti_altova_UrllogoType type index and its
		/// unnamed member for both reading and writing.
		/// </summary>
		public class UrllogoType : TypeBase
		{
			#region UrllogoType Type Information
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_UrllogoType]);
				}
			}
			#endregion
			public UrllogoType(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}

			#region Value accessor methods
			public string Value
			{
				get
				{
					// Reads through the member found at
					// _altova_mi_altova_UrllogoType_altova_unnamed; getter and setter must use the
					// same index, or a written value would not be the one read back.
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			#endregion
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Yields a fresh UrllogoType over the cast inner item on every access.
						return new global::XmlV2Class.Purchase_Invoice_Service_Item.UrllogoType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
		#endregion
		#region UrllogoType2 Class
		/// <summary>
		/// SimpleType-only partner of UrllogoType, looked up at the _altova_ti_altova_UrllogoType2
		/// index.
		/// </summary>
		public class UrllogoType2 : TypeBase
		{
			#region UrllogoType2 Type Information
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_UrllogoType2]);
				}
			}
			#endregion
			public UrllogoType2(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}
		}
		#endregion
		#region eMailType Class
		/// <summary>
		/// Same shape as FaxType, bound to the eMailType type index and its unnamed member.
		/// </summary>
		public class eMailType : TypeBase
		{
			#region eMailType Type Information
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_eMailType]);
				}
			}
			#endregion
			public eMailType(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}

			#region Value accessor methods
			public string Value
			{
				get
				{
					// Getter and setter resolve the same unnamed eMailType member, so a value
					// written here is read back through the same MemberInfo.
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			#endregion
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Wraps the current inner item as eMailType; the wrapper is not reused
						// between reads.
						return new global::XmlV2Class.Purchase_Invoice_Service_Item.eMailType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
		#endregion
		#region eMailType2 Class
		/// <summary>
		/// SimpleType-only partner of eMailType with no Value accessor or Enumerator.
		/// </summary>
		public class eMailType2 : TypeBase
		{
			#region eMailType2 Type Information
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_eMailType2]);
				}
			}
			#endregion
			public eMailType2(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}
		}
		#endregion
		#region ContactNameType Class
		/// <summary>
		/// Same shape as FaxType, reading the _altova_ti_altova_ContactNameType type index and its
		/// unnamed member.
		/// </summary>
		public class ContactNameType : TypeBase
		{
			#region ContactNameType Type Information
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ContactNameType]);
				}
			}
			#endregion
			public ContactNameType(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}

			#region Value accessor methods
			public string Value
			{
				get
				{
					// The string comes from CastToString on the wrapped Node together with the
					// looked-up member, so how missing or empty content comes back is decided by
					// that call.
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			#endregion
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Produces ContactNameType wrappers, one new object per read of Current.
						return new global::XmlV2Class.Purchase_Invoice_Service_Item.ContactNameType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
		#endregion
		#region ContactNameType2 Class
		/// <summary>
		/// SimpleType-only partner of ContactNameType.
		/// </summary>
		public class ContactNameType2 : TypeBase
		{
			#region ContactNameType2 Type Information
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ContactNameType2]);
				}
			}
			#endregion
			public ContactNameType2(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}
		}
		#endregion
		#region TypeEntityType Class
		/// <summary>
		/// Offers two views of the same content: Value as raw text and EnumerationValue as a
		/// position in the seven-entry EnumValues list, both using the one unnamed member;
		/// SetXsiType also lets the node name its type.
		/// </summary>
		public class TypeEntityType : TypeBase
		{
			#region TypeEntityType Type Information
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_TypeEntityType]);
				}
			}
			#endregion
			public TypeEntityType(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}

			#region EnumerationValue accessor methods
			/// <summary>
			/// Members 0 through 6 are positions into the member's facet list starting at facet 1,
			/// so reordering or inserting members changes which facet string each one writes;
			/// Invalid is -1 and lies outside the range the setter accepts.
			/// </summary>
			public enum EnumValues {
				eCUSTOM_BROKER=0,
				eWAREHOUSE=1,
				eSUPPLIER=2,
				eCUSTOMER=3,
				eCOMPANY=4,
				eINSURANCE_COMPANY=5,
				eCARRIER=6,
				Invalid=-1
			}
			public EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
					// Passes the current text, the start offset 1 and the count 7 to
					// GetEnumerationIndex and casts its int result straight to EnumValues with no
					// range check here; the 1 and 7 match the setter's value + 1 offset and upper
					// bound.
					return (EnumValues) GetEnumerationIndex(member, XmlTreeOperations.CastToString(Node, member), 1, 7);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
					// Accepts only 0 to 6: for example eSUPPLIER (2) writes facets[3].stringValue,
					// while Invalid (-1) or a cast value such as 7 throws IndexOutOfRangeException
					// before the node is changed.
					if((int) value >= 0 && (int) value < 7)
						XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int) value + 1].stringValue);
					else throw new IndexOutOfRangeException();
				}
			}
			#endregion
			#region Value accessor methods
			/// <summary>
			/// Writes through this property skip the enumeration range check, so any string can be
			/// stored, and a later EnumerationValue read then depends on how GetEnumerationIndex
			/// treats text that is not among the facets.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			#endregion
			#region SetXsiType Method
			/// <summary>
			/// Sets the node's xsi:type attribute, in the XML Schema instance namespace, to a
			/// qualified name with local part TypeEntity and an empty namespace; each call writes
			/// the same value.
			/// </summary>
			public void SetXsiType()
			{
				XmlQualifiedName _val = new XmlQualifiedName("TypeEntity", "");
				XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", _val);
			}
			#endregion
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Wraps each inner XmlNode as TypeEntityType, so enumerated items give
						// access to both Value and EnumerationValue.
						return new global::XmlV2Class.Purchase_Invoice_Service_Item.TypeEntityType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
		#endregion
		#region ShortNameType Class
		/// <summary>
		/// Same shape as FaxType, bound to the _altova_ti_altova_ShortNameType type index and its
		/// unnamed member.
		/// </summary>
		public class ShortNameType : TypeBase
		{
			#region ShortNameType Type Information
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ShortNameType]);
				}
			}
			#endregion
			public ShortNameType(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}

			#region Value accessor methods
			public string Value
			{
				get
				{
					// Looks the member up on every access; the returned string is whatever
					// CastToString produces for that member on the wrapped node.
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			#endregion
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Builds a new ShortNameType over the cast inner item on each read.
						return new global::XmlV2Class.Purchase_Invoice_Service_Item.ShortNameType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
		#endregion
		#region ShortNameType2 Class
		/// <summary>
		/// SimpleType-only partner of ShortNameType, looked up at the
		/// _altova_ti_altova_ShortNameType2 index.
		/// </summary>
		public class ShortNameType2 : TypeBase
		{
			#region ShortNameType2 Type Information
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ShortNameType2]);
				}
			}
			#endregion
			public ShortNameType2(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}
		}
		#endregion
		#region CompanyKindType Class
		/// <summary>
		/// Same structure as TypeEntityType, but its EnumerationValue covers a four-entry list and
		/// SetXsiType writes CompanyKind.
		/// </summary>
		public class CompanyKindType : TypeBase
		{
			#region CompanyKindType Type Information
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_CompanyKindType]);
				}
			}
			#endregion
			public CompanyKindType(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}

			#region EnumerationValue accessor methods
			/// <summary>
			/// Positions 0 to 3 map to facets 1 to 4 of the member's data type; Invalid (-1) is
			/// never accepted by the setter.
			/// </summary>
			public enum EnumValues {
				ePRODUCER=0,
				eSERVICES=1,
				eTRADER=2,
				eTRADER___PRODUCER=3,
				Invalid=-1
			}
			public EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
					// Uses start offset 1 and count 4, matching the four real members and the
					// setter's value + 1 offset.
					return (EnumValues) GetEnumerationIndex(member, XmlTreeOperations.CastToString(Node, member), 1, 4);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
					// For example eTRADER___PRODUCER (3) writes facets[4].stringValue; 4 or
					// Invalid (-1) throws IndexOutOfRangeException and leaves the node unchanged.
					if((int) value >= 0 && (int) value < 4)
						XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int) value + 1].stringValue);
					else throw new IndexOutOfRangeException();
				}
			}
			#endregion
			#region Value accessor methods
			/// <summary>
			/// Raw text access to the same member EnumerationValue uses; setting it does not pass
			/// through the 0 to 3 check.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			#endregion
			#region SetXsiType Method
			/// <summary>
			/// Writes xsi:type in the XML Schema instance namespace as the name CompanyKind with an
			/// empty namespace, replacing nothing else on the node.
			/// </summary>
			public void SetXsiType()
			{
				XmlQualifiedName _val = new XmlQualifiedName("CompanyKind", "");
				XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", _val);
			}
			#endregion
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Yields CompanyKindType wrappers, so each enumerated item exposes both
						// the enum and the text view.
						return new global::XmlV2Class.Purchase_Invoice_Service_Item.CompanyKindType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
		#endregion
		#region DescriptionType Class
		/// <summary>
		/// Same shape as FaxType, reading the _altova_ti_altova_DescriptionType type index and its
		/// unnamed member.
		/// </summary>
		public class DescriptionType : TypeBase
		{
			#region DescriptionType Type Information
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_DescriptionType]);
				}
			}
			#endregion
			public DescriptionType(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}

			#region Value accessor methods
			public string Value
			{
				get
				{
					// Resolves the unnamed DescriptionType member on each get and hands it, with
					// Node, to CastToString.
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			#endregion
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Creates a DescriptionType per read of Current from the inner item cast
						// to XmlNode.
						return new global::XmlV2Class.Purchase_Invoice_Service_Item.DescriptionType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
		#endregion
		#region DescriptionType2 Class
		/// <summary>
		/// SimpleType-only partner of DescriptionType.
		/// </summary>
		public class DescriptionType2 : TypeBase
		{
			#region DescriptionType2 Type Information
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_DescriptionType2]);
				}
			}
			#endregion
			public DescriptionType2(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}
		}
		#endregion
		#region AddressType3 Class
		/// <summary>
		/// Paired with AddressType4 instead of a class ending in 2, but the roles are the same:
		/// this one is the ComplexType wrapper with Value and Enumerator.
		/// </summary>
		public class AddressType3 : TypeBase
		{
			#region AddressType3 Type Information
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_AddressType3]);
				}
			}
			#endregion
			public AddressType3(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}

			#region Value accessor methods
			public string Value
			{
				get
				{
					// Uses the unnamed AddressType3 member for both directions, so text set here
					// is read back through the same metadata.
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			#endregion
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Wraps each inner item as AddressType3, allocating on every read.
						return new global::XmlV2Class.Purchase_Invoice_Service_Item.AddressType3((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
		#endregion
		#region AddressType4 Class
		/// <summary>
		/// SimpleType-only partner of AddressType3, looked up at the _altova_ti_altova_AddressType4
		/// index.
		/// </summary>
		public class AddressType4 : TypeBase
		{
			#region AddressType4 Type Information
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_AddressType4]);
				}
			}
			#endregion
			public AddressType4(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}
		}
		#endregion
		#region ISOCountryType3 Class
		/// <summary>
		/// ComplexType wrapper paired with ISOCountryType4, following the FaxType pattern with the
		/// ISOCountryType3 indexes.
		/// </summary>
		public class ISOCountryType3 : TypeBase
		{
			#region ISOCountryType3 Type Information
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ISOCountryType3]);
				}
			}
			#endregion
			public ISOCountryType3(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}

			#region Value accessor methods
			public string Value
			{
				get
				{
					// The getter performs no checks of its own; the returned text is exactly what
					// CastToString yields for the ISOCountryType3 member.
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
					// Any string is passed through to SetValue; this class does not restrict its
					// form.
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			#endregion
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						return new global::XmlV2Class.Purchase_Invoice_Service_Item.ISOCountryType3((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
		#endregion
		#region ISOCountryType4 Class
		/// <summary>
		/// SimpleType-only partner of ISOCountryType3.
		/// </summary>
		public class ISOCountryType4 : TypeBase
		{
			#region ISOCountryType4 Type Information
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ISOCountryType4]);
				}
			}
			#endregion
			public ISOCountryType4(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}
		}
		#endregion
		#region ISOStateType3 Class
		/// <summary>
		/// ComplexType wrapper paired with ISOStateType4, bound to the ISOStateType3 type and
		/// member indexes.
		/// </summary>
		public class ISOStateType3 : TypeBase
		{
			#region ISOStateType3 Type Information
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ISOStateType3]);
				}
			}
			#endregion
			public ISOStateType3(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}

			#region Value accessor methods
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
					// Sends the given text to SetValue with the unnamed ISOStateType3 member, the
					// same one the getter reads.
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			#endregion
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Produces a new ISOStateType3 from the cast inner item on every access.
						return new global::XmlV2Class.Purchase_Invoice_Service_Item.ISOStateType3((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
		#endregion
		#region ISOStateType4 Class
		/// <summary>
		/// SimpleType-only partner of ISOStateType3, looked up at the
		/// _altova_ti_altova_ISOStateType4 index.
		/// </summary>
		public class ISOStateType4 : TypeBase
		{
			#region ISOStateType4 Type Information
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ISOStateType4]);
				}
			}
			#endregion
			public ISOStateType4(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}
		}
		#endregion
		#region ISOCityType3 Class
		/// <summary>
		/// ComplexType wrapper paired with ISOCityType4, reading and writing through the unnamed
		/// ISOCityType3 member.
		/// </summary>
		public class ISOCityType3 : TypeBase
		{
			#region ISOCityType3 Type Information
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ISOCityType3]);
				}
			}
			#endregion
			public ISOCityType3(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}

			#region Value accessor methods
			public string Value
			{
				get
				{
					// Repeats the member lookup per call, then converts the node content with
					// CastToString.
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			#endregion
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Each read of Current wraps the cast inner item as a new ISOCityType3.
						return new global::XmlV2Class.Purchase_Invoice_Service_Item.ISOCityType3((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
		#endregion
		#region ISOCityType4 Class
		/// <summary>
		/// SimpleType-only partner of ISOCityType3.
		/// </summary>
		public class ISOCityType4 : TypeBase
		{
			#region ISOCityType4 Type Information
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ISOCityType4]);
				}
			}
			#endregion
			public ISOCityType4(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}
		}
		#endregion
		#region ZIPCodeType3 Class
		/// <summary>
		/// ComplexType wrapper paired with ZIPCodeType4, following the same Value and Enumerator
		/// pattern with the ZIPCodeType3 indexes.
		/// </summary>
		public class ZIPCodeType3 : TypeBase
		{
			#region ZIPCodeType3 Type Information
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ZIPCodeType3]);
				}
			}
			#endregion
			public ZIPCodeType3(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}

			#region Value accessor methods
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
					// Text is read as a string; any numeric meaning of the content is left to the
					// caller.
					return XmlTreeOperations.CastToString(Node, member);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
					// Stores the given string unchanged through SetValue, with no check in this
					// class on length or characters.
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			#endregion
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Wraps the cast inner item as ZIPCodeType3, a new object on each read.
						return new global::XmlV2Class.Purchase_Invoice_Service_Item.ZIPCodeType3((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
		#endregion
		#region ZIPCodeType4 Class
		/// <summary>
		/// SimpleType-only partner of ZIPCodeType3, looked up at the _altova_ti_altova_ZIPCodeType4
		/// index.
		/// </summary>
		public class ZIPCodeType4 : TypeBase
		{
			#region ZIPCodeType4 Type Information
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ZIPCodeType4]);
				}
			}
			#endregion
			public ZIPCodeType4(XmlNode init) : base(init)
			{
				InstantiateMembers();
			}

			private void InstantiateMembers()
			{
			}
		}
		#endregion
	}
}
