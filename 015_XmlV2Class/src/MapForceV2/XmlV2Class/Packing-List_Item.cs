/*
 * Wraps XmlNode instances in per-schema-type classes for the Packing_List_Item namespace. Each
 * constructor hands the node to TypeBase, and every metadata lookup indexes the shared
 * Packing_List_Item_TypeInfo.binder tables with a cast constant. Classes whose StaticInfo is a
 * ComplexType also expose Value, which reads and writes content through XmlTreeOperations, and a
 * nested Enumerator that turns each item of a node sequence into a fresh wrapper. Classes whose
 * StaticInfo is a SimpleType carry only metadata and a constructor. TypeEntityType and
 * CompanyKindType add EnumerationValue, which maps an enum to facet strings by position, and
 * SetXsiType, which stamps an xsi:type attribute.
 */
using System;
using System.Xml;
using System.Collections;
using Altova.Xml;
using Altova;
using Altova.TypeInfo;
using Altova.Xml.XPath;
using Altova.Xml.XSLT;

namespace XmlV2Class
{
	namespace Packing_List_Item
	{
		#region ZIP-CodeType Class
		/// <summary>
		/// Declares no fields of its own, so all data lives in the node held by TypeBase. Two
		/// wrappers built on the same XmlNode therefore read and write the same content through
		/// Value.
		/// </summary>
		public class ZIPCodeType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Hides TypeBase's StaticInfo with new, so which property runs depends on the static
			/// type of the reference: through a TypeBase-typed variable the base member is used.
			/// Each get constructs a new ComplexType, so the returned objects are distinct
			/// instances on every call.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					// The enum constant is cast to int to index binder.Types. If it names another
					// slot, the metadata of a different type comes back without any error here.
					return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_ZIPCodeType]);
				}
			}

			/// <summary>
			/// By C# constructor order, base(init) completes before instantiateMembers runs.
			/// Anything later added to that method can rely on TypeBase already having the node.
			/// </summary>
			public ZIPCodeType(XmlNode init) : base(init)
			{ instantiateMembers(); }
			/// <summary>
			/// The body is empty, so construction does nothing beyond what TypeBase(init) does.
			/// </summary>
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// String view of the node's content, tied to the member entry named by the
			/// _altova_unnamed constant for this type.
			/// </summary>
			public string Value
			{
				get
				{
					// The MemberInfo is fetched again on every get and every set rather than
					// cached, at the cost of one array index into binder.Members per access.
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
					return XmlTreeOperations.CastToString( Node, mi) ;
				}
				set
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
					// Uses the same member index as the getter, so a value set here is read back
					// through the same metadata entry.
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			/// <summary>
			/// Adapts a plain IEnumerator so that each item comes out as a typed wrapper. Being
			/// internal and declared with new, it hides TypeBase's Enumerator only for code inside
			/// this assembly.
			/// </summary>
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
				get
				{
					// Builds a new wrapper on every read of Current, so two reads at the same
					// position yield distinct objects over one node. An item that is not an
					// XmlNode makes the cast throw InvalidCastException.
					return new ZIPCodeType((XmlNode) InnerCurrent );
				}
				}
			}
		}
		#endregion

		#region ZIP-CodeType2 Class
		/// <summary>
		/// Besides StaticInfo, this class only accepts a node. It has no Value and no Enumerator,
		/// unlike its ComplexType partner above.
		/// </summary>
		public class ZIPCodeType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns a SimpleType rather than a ComplexType, built fresh on each get from the
			/// ZIPCodeType2 slot of binder.Types.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_ZIPCodeType2]);
				}
			}

			/// <summary>
			/// The constructor follows the same order as ZIPCodeType's: base first, then the empty
			/// instantiateMembers.
			/// </summary>
			public ZIPCodeType2(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

		}
		#endregion

		#region PhoneNumber-1Type Class
		/// <summary>
		/// Same shape as ZIPCodeType; only the type and member index constants differ. A change to
		/// the shared pattern has to be repeated in every such class.
		/// </summary>
		public class PhoneNumber1Type : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_PhoneNumber1Type]);
				}
			}

			public PhoneNumber1Type(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Reads and writes through the PhoneNumber1Type member slot. Pointing it at
			/// PhoneNumber2Type's constant would silently use the other type's metadata.
			/// </summary>
			public string Value
			{
				get
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
					return XmlTreeOperations.CastToString( Node, mi) ;
				}
				set
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
				get
				{
					// Each item is cast to XmlNode and wrapped anew, exactly as in
					// ZIPCodeType.Enumerator.
					return new PhoneNumber1Type((XmlNode) InnerCurrent );
				}
				}
			}
		}
		#endregion

		#region PhoneNumber-1Type2 Class
		/// <summary>
		/// SimpleType-only partner of PhoneNumber1Type. Its StaticInfo reads a separate slot,
		/// _altova_ti_altova_PhoneNumber1Type2.
		/// </summary>
		public class PhoneNumber1Type2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_PhoneNumber1Type2]);
				}
			}

			public PhoneNumber1Type2(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

		}
		#endregion

		#region PhoneNumber-2Type Class
		/// <summary>
		/// ComplexType wrapper for PhoneNumber2Type. Its StaticInfo, Value and Enumerator all index
		/// PhoneNumber2Type constants only.
		/// </summary>
		public class PhoneNumber2Type : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_PhoneNumber2Type]);
				}
			}

			public PhoneNumber2Type(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
					return XmlTreeOperations.CastToString( Node, mi) ;
				}
				set
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
					// The setter passes the string to SetValue unchanged; this class adds no
					// checks of its own.
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
				get
				{
					return new PhoneNumber2Type((XmlNode) InnerCurrent );
				}
				}
			}
		}
		#endregion

		#region PhoneNumber-2Type2 Class
		/// <summary>
		/// Metadata-only partner of PhoneNumber2Type, with no content accessors.
		/// </summary>
		public class PhoneNumber2Type2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_PhoneNumber2Type2]);
				}
			}

			public PhoneNumber2Type2(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

		}
		#endregion

		#region FaxType Class
		/// <summary>
		/// ComplexType wrapper whose Value and Enumerator follow the ZIPCodeType pattern, keyed on
		/// the FaxType constants.
		/// </summary>
		public class FaxType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_FaxType]);
				}
			}

			public FaxType(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					// Looks up the FaxType unnamed member on every get, so the value always comes
					// from the node as it is now.
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
					return XmlTreeOperations.CastToString( Node, mi) ;
				}
				set
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
				get
				{
					return new FaxType((XmlNode) InnerCurrent );
				}
				}
			}
		}
		#endregion

		#region FaxType2 Class
		/// <summary>
		/// SimpleType-only partner of FaxType.
		/// </summary>
		public class FaxType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_FaxType2]);
				}
			}

			public FaxType2(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

		}
		#endregion

		#region TaxidType Class
		/// <summary>
		/// ComplexType wrapper keyed on the TaxidType type and member constants.
		/// </summary>
		public class TaxidType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_TaxidType]);
				}
			}

			public TaxidType(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
					return XmlTreeOperations.CastToString( Node, mi) ;
				}
				set
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
					// Writes into the TaxidType member entry; the getter above reads back through
					// the same entry.
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
				get
				{
					return new TaxidType((XmlNode) InnerCurrent );
				}
				}
			}
		}
		#endregion

		#region TaxidType2 Class
		/// <summary>
		/// SimpleType-only partner of TaxidType; apart from its StaticInfo slot, it offers nothing
		/// beyond the TypeBase constructor.
		/// </summary>
		public class TaxidType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_TaxidType2]);
				}
			}

			public TaxidType2(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

		}
		#endregion

		#region UrlType Class
		/// <summary>
		/// ComplexType wrapper keyed on the UrlType constants. Value is a plain string, with no
		/// parsing beyond what XmlTreeOperations does.
		/// </summary>
		public class UrlType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_UrlType]);
				}
			}

			public UrlType(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
					return XmlTreeOperations.CastToString( Node, mi) ;
				}
				set
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
				get
				{
					// Produces UrlType wrappers. A caller holding UrlType2 items would need a
					// different adapter, because UrlType2 has no Enumerator.
					return new UrlType((XmlNode) InnerCurrent );
				}
				}
			}
		}
		#endregion

		#region UrlType2 Class
		/// <summary>
		/// SimpleType-only partner of UrlType.
		/// </summary>
		public class UrlType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_UrlType2]);
				}
			}

			public UrlType2(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

		}
		#endregion

		#region UrllogoType Class
		/// <summary>
		/// ComplexType wrapper keyed on the UrllogoType constants, which are distinct from
		/// UrlType's even though the shape is the same.
		/// </summary>
		public class UrllogoType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_UrllogoType]);
				}
			}

			public UrllogoType(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					// Reads through the UrllogoType unnamed member, not UrlType's.
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
					return XmlTreeOperations.CastToString( Node, mi) ;
				}
				set
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
				get
				{
					return new UrllogoType((XmlNode) InnerCurrent );
				}
				}
			}
		}
		#endregion

		#region UrllogoType2 Class
		/// <summary>
		/// SimpleType-only partner of UrllogoType.
		/// </summary>
		public class UrllogoType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_UrllogoType2]);
				}
			}

			public UrllogoType2(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

		}
		#endregion

		#region eMailType Class
		/// <summary>
		/// ComplexType wrapper keyed on the eMailType constants. Value returns whatever text
		/// CastToString yields, with no format check here.
		/// </summary>
		public class eMailType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_eMailType]);
				}
			}

			public eMailType(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
					return XmlTreeOperations.CastToString( Node, mi) ;
				}
				set
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
				get
				{
					// Produces eMailType wrappers, one new object per read of Current.
					return new eMailType((XmlNode) InnerCurrent );
				}
				}
			}
		}
		#endregion

		#region eMailType2 Class
		/// <summary>
		/// SimpleType-only partner of eMailType.
		/// </summary>
		public class eMailType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_eMailType2]);
				}
			}

			public eMailType2(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

		}
		#endregion

		#region ContactNameType Class
		/// <summary>
		/// ComplexType wrapper keyed on the ContactNameType constants.
		/// </summary>
		public class ContactNameType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_ContactNameType]);
				}
			}

			public ContactNameType(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
					return XmlTreeOperations.CastToString( Node, mi) ;
				}
				set
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
					// Assigning Value writes straight to the node through SetValue; there is no
					// local copy to keep in sync.
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
				get
				{
					return new ContactNameType((XmlNode) InnerCurrent );
				}
				}
			}
		}
		#endregion

		#region ContactNameType2 Class
		/// <summary>
		/// SimpleType-only partner of ContactNameType.
		/// </summary>
		public class ContactNameType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_ContactNameType2]);
				}
			}

			public ContactNameType2(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

		}
		#endregion

		#region TypeEntityType Class
		/// <summary>
		/// ComplexType wrapper that, besides string access, maps the content to a closed set of
		/// EnumValues. It has no SimpleType partner class in this namespace.
		/// </summary>
		public class TypeEntityType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_TypeEntityType]);
				}
			}

			public TypeEntityType(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Treats the member data type's facets as a lookup table: enum position n pairs with
			/// facets[n]. Both directions go through the same unnamed member entry.
			/// </summary>
			public EnumValues EnumerationValue
			{
				get
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
					// Passes 0 and 8, the same limits the setter enforces, matching the eight
					// named values. Changing the facet count means updating this 8, the setter's
					// check and EnumValues together.
					return (EnumValues)(TypeBase.GetEnumerationIndex(mi, XmlTreeOperations.CastToString( Node, mi), 0, 8));
				}
				set
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
					// Only 0 to 7 pass the check. Invalid (-1) or any other out-of-range cast int
					// throws IndexOutOfRangeException before the node is touched. Example:
					// eCUSTOMER is 3, so 0 <= 3 < 8 holds and the node receives
					// facets[3].stringValue.
					if ((int)value >= 0 && (int)value < 8)
						XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
					else throw new IndexOutOfRangeException();
				}
			}
			/// <summary>
			/// Raw string access to the same member. Unlike EnumerationValue, its setter performs
			/// no range or facet check of its own before calling SetValue.
			/// </summary>
			public string Value
			{
				get
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
					return XmlTreeOperations.CastToString( Node, mi) ;
				}
				set
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			/// <summary>
			/// Writes an xsi:type attribute in the XML Schema instance namespace. Its value is the
			/// qualified name TypeEntity with an empty namespace, so the element names its type
			/// explicitly.
			/// </summary>
			public void SetXsiType ()
			{
				Altova.Xml.XmlTreeOperations.SetAttribute (Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName ("TypeEntity", ""));
			}

			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
				get
				{
					// Wraps each item as TypeEntityType. EnumerationValue and SetXsiType are then
					// available on every enumerated item.
					return new TypeEntityType((XmlNode) InnerCurrent );
				}
				}
			}
		  /// <summary>
		  /// Declaration order fixes the numbers 0 to 7 used as facet indexes, so reordering
		  /// members changes which string is written. Invalid sits at -1, outside that range.
		  /// </summary>
		  public enum EnumValues
		  {
			eCUSTOMS_BROKER, // value = 0
			eWAREHOUSE, // value = 1
			eSUPPLIER, // value = 2
			eCUSTOMER, // value = 3
			eCOMPANY, // value = 4
			eINSURANCE, // value = 5
			eCARRIER, // value = 6
			eSUPPLIER_CARRIER, // value = 7
			Invalid = -1
		  }

	  }
		#endregion

		#region Short-NameType Class
		/// <summary>
		/// ComplexType wrapper keyed on the ShortNameType constants. It follows the ZIPCodeType
		/// pattern without enumeration support.
		/// </summary>
		public class ShortNameType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_ShortNameType]);
				}
			}

			public ShortNameType(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
					return XmlTreeOperations.CastToString( Node, mi) ;
				}
				set
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
				get
				{
					// Each read of Current casts the item and builds a ShortNameType around it.
					return new ShortNameType((XmlNode) InnerCurrent );
				}
				}
			}
		}
		#endregion

		#region Short-NameType2 Class
		/// <summary>
		/// SimpleType-only partner of ShortNameType.
		/// </summary>
		public class ShortNameType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_ShortNameType2]);
				}
			}

			public ShortNameType2(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

		}
		#endregion

		#region CompanyKindType Class
		/// <summary>
		/// Same enumeration design as TypeEntityType, but with a four-value set. The limits below
		/// must therefore stay at 4, not 8.
		/// </summary>
		public class CompanyKindType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_CompanyKindType]);
				}
			}

			public CompanyKindType(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Position n of EnumValues pairs with facets[n] of the CompanyKindType member's data
			/// type.
			/// </summary>
			public EnumValues EnumerationValue
			{
				get
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
					// Passes 0 and 4, the same limits the setter checks. If a fifth facet is added
					// without raising both numbers and the enum, it cannot be set through
					// EnumerationValue.
					return (EnumValues)(TypeBase.GetEnumerationIndex(mi, XmlTreeOperations.CastToString( Node, mi), 0, 4));
				}
				set
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
					// Accepts 0 to 3 only. Example: eTRADER_PRODUCER is 3, so 3 < 4 holds and
					// facets[3].stringValue is written, while Invalid (-1) throws
					// IndexOutOfRangeException.
					if ((int)value >= 0 && (int)value < 4)
						XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
					else throw new IndexOutOfRangeException();
				}
			}
			/// <summary>
			/// Unchecked string path to the same member, for text that EnumerationValue does not
			/// cover.
			/// </summary>
			public string Value
			{
				get
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
					return XmlTreeOperations.CastToString( Node, mi) ;
				}
				set
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			public void SetXsiType ()
			{
				// Stamps xsi:type with the qualified name CompanyKind in an empty namespace, using
				// the same attribute name and namespace as TypeEntityType.SetXsiType.
				Altova.Xml.XmlTreeOperations.SetAttribute (Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName ("CompanyKind", ""));
			}

			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
				get
				{
					return new CompanyKindType((XmlNode) InnerCurrent );
				}
				}
			}
		  /// <summary>
		  /// Member order defines the values 0 to 3 used as facet indexes; Invalid = -1 lies
		  /// outside them.
		  /// </summary>
		  public enum EnumValues
		  {
			ePRODUCER, // value = 0
			eSERVICES, // value = 1
			eTRADER, // value = 2
			eTRADER_PRODUCER, // value = 3
			Invalid = -1
		  }

	  }
		#endregion

		#region DescriptionType Class
		/// <summary>
		/// ComplexType wrapper keyed on the DescriptionType constants.
		/// </summary>
		public class DescriptionType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_DescriptionType]);
				}
			}

			public DescriptionType(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
					return XmlTreeOperations.CastToString( Node, mi) ;
				}
				set
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
					// Sends the string to the DescriptionType member entry unchanged.
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
				get
				{
					return new DescriptionType((XmlNode) InnerCurrent );
				}
				}
			}
		}
		#endregion

		#region DescriptionType2 Class
		/// <summary>
		/// SimpleType-only partner of DescriptionType.
		/// </summary>
		public class DescriptionType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_DescriptionType2]);
				}
			}

			public DescriptionType2(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

		}
		#endregion

		#region AddressType3 Class
		/// <summary>
		/// ComplexType wrapper keyed on the AddressType3 constants. Its SimpleType partner is
		/// AddressType4, not AddressType3's own name plus 2.
		/// </summary>
		public class AddressType3 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_AddressType3]);
				}
			}

			public AddressType3(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
					return XmlTreeOperations.CastToString( Node, mi) ;
				}
				set
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
					// Writes through the AddressType3 member slot; AddressType4 has no such
					// accessor.
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
				get
				{
					return new AddressType3((XmlNode) InnerCurrent );
				}
				}
			}
		}
		#endregion

		#region AddressType4 Class
		/// <summary>
		/// SimpleType-only partner of AddressType3, reading the AddressType4 slot of binder.Types.
		/// </summary>
		public class AddressType4 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_AddressType4]);
				}
			}

			public AddressType4(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

		}
		#endregion

		#region ISO-CountryType3 Class
		/// <summary>
		/// ComplexType wrapper keyed on the ISOCountryType3 constants.
		/// </summary>
		public class ISOCountryType3 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_ISOCountryType3]);
				}
			}

			public ISOCountryType3(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
					return XmlTreeOperations.CastToString( Node, mi) ;
				}
				set
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
				get
				{
					// Produces ISOCountryType3 wrappers, casting each item to XmlNode first.
					return new ISOCountryType3((XmlNode) InnerCurrent );
				}
				}
			}
		}
		#endregion

		#region ISO-CountryType4 Class
		/// <summary>
		/// SimpleType-only partner of ISOCountryType3.
		/// </summary>
		public class ISOCountryType4 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_ISOCountryType4]);
				}
			}

			public ISOCountryType4(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

		}
		#endregion

		#region ISO-StateType3 Class
		/// <summary>
		/// ComplexType wrapper keyed on the ISOStateType3 constants.
		/// </summary>
		public class ISOStateType3 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_ISOStateType3]);
				}
			}

			public ISOStateType3(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
					return XmlTreeOperations.CastToString( Node, mi) ;
				}
				set
				{
					MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[(int) Packing_List_Item_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
					// Writes through the ISOStateType3 member slot; the getter above reads the
					// same slot.
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
				get
				{
					return new ISOStateType3((XmlNode) InnerCurrent );
				}
				}
			}
		}
		#endregion

		#region ISO-StateType4 Class
		/// <summary>
		/// SimpleType-only partner of ISOStateType3.
		/// </summary>
		public class ISOStateType4 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					// Builds a new SimpleType on each get from the ISOStateType4 slot.
					return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[(int) Packing_List_Item_TypeInfo._altova_ti_altova_ISOStateType4]);
				}
			}

			public ISOStateType4(XmlNode init) : base(init)
			{ instantiateMembers(); }
			private void instantiateMembers()
			{
			}

		}
		#endregion

	} // End of namespace Packing_List_Item
} // End of namespace XmlV2Class
