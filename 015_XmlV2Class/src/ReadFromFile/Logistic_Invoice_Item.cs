#pragma warning disable 1591

namespace XmlV2Class
{
	namespace Logistic_Invoice_Item
	{
		/// <summary>
		/// Complex-type wrapper whose only content is the node's text, reached through Value; the
		/// node is supplied by the caller and is never created here.
		/// </summary>
		public class PhoneNumber2Type : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a new ComplexType wrapper on every get from the binder's type table at this
			/// class's fixed index, so two reads give two distinct objects over the same entry;
			/// 'new' hides the base class's StaticInfo rather than overriding it.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_PhoneNumber2Type]);
				}
			}


			
			/// <summary>
			/// The base constructor receives the node and exposes it as Node, which every accessor
			/// below reads; instantiateMembers runs only after that, so it can already use Node.
			/// </summary>
			public PhoneNumber2Type(System.Xml.XmlNode init) : base(init)
			{
				
				
				
				instantiateMembers();
			}

			
			/// <summary>
			/// Has no child elements or attributes to set up, so it does nothing; it is kept so
			/// that every wrapper's constructor follows the same two-step shape.
			/// </summary>
			private void instantiateMembers() {
				
				
				
			}
			
			
			
			
			public string Value {
				
				// Fetches the member metadata for the unnamed text content on each call and lets
				// CastToString turn the node's content into a string according to that metadata.
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}

				// Writes through the same member metadata as the getter, so a value set here is
				// what the getter returns next; the conversion and any checks are left to
				// SetValue.
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			
		
			/// <summary>
			/// Hides the base EnumeratorBase type with a version whose Current is typed to this
			/// wrapper; it only changes what Current returns, not how the enumerator moves.
			/// </summary>
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) :
					base(inner)
				{
				}

				public override object Current { 
					get {
							// Wraps the raw item in a new object on every read of Current; an item
							// that isn't an XmlNode makes the cast throw InvalidCastException, and
							// a null item is passed on as null.
							return new PhoneNumber2Type((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Simple-type partner of PhoneNumber2Type: it reports SimpleType metadata and has no Value
		/// accessor or Enumerator, so any use of its content goes through the base class.
		/// </summary>
		public class PhoneNumber2Type2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Same lookup pattern as the complex type, but wraps the binder entry as a SimpleType,
			/// matching a schema type that has no element structure.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_PhoneNumber2Type2]);
				}
			}


			
			public PhoneNumber2Type2(System.Xml.XmlNode init) : base(init)
			{
				
				
				// Calls the empty member setup purely for symmetry with the complex wrappers; the
				// node itself is held by the base constructor.
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
			}
			
			

		}

		/// <summary>
		/// Fax wrapper with the same shape as PhoneNumber2Type; only the type and member indices
		/// into the binder differ.
		/// </summary>
		public class FaxType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					// The type index must name FaxType's entry; pointing it at another entry would
					// give callers the wrong schema metadata with no error here.
					return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_FaxType]);
				}
			}


			
			public FaxType(System.Xml.XmlNode init) : base(init)
			{
				
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
				
				
			}
			
			
			
			
			public string Value {
				
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
					// Reads through the FaxType member index; copying this accessor to a new class
					// without changing the index would read the other type's member description.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}

				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			
		
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) :
					base(inner)
				{
				}

				public override object Current { 
					get {
							// Each node yielded by the inner enumerator becomes a fresh FaxType,
							// so identity comparisons between two reads of Current are false.
							return new FaxType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Simple-type partner of FaxType, carrying metadata only.
		/// </summary>
		public class FaxType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_FaxType2]);
				}
			}


			
			public FaxType2(System.Xml.XmlNode init) : base(init)
			{
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
			}
			
			

		}

		/// <summary>
		/// Tax-id wrapper: text-only content read and written as a string through Value.
		/// </summary>
		public class TaxidType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_TaxidType]);
				}
			}


			
			public TaxidType(System.Xml.XmlNode init) : base(init)
			{
				
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
				
				
			}
			
			
			
			
			public string Value {
				
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
					// Returns the text as a string whatever the schema type's lexical form; no
					// parsing into numbers happens in this class.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}

				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
					// The string is handed to SetValue unchanged, so any format rule on tax ids is
					// applied there or not at all.
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			
		
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) :
					base(inner)
				{
				}

				public override object Current { 
					get {
							// Turns each raw node into a TaxidType wrapper on read.
							return new TaxidType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Simple-type partner of TaxidType with no members of its own.
		/// </summary>
		public class TaxidType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_TaxidType2]);
				}
			}


			
			public TaxidType2(System.Xml.XmlNode init) : base(init)
			{
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
			}
			
			

		}

		/// <summary>
		/// URL wrapper; Value is a plain string, so the text is not parsed or validated as a URI in
		/// this class.
		/// </summary>
		public class UrlType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_UrlType]);
				}
			}


			
			public UrlType(System.Xml.XmlNode init) : base(init)
			{
				
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
				
				
			}
			
			
			
			
			public string Value {
				
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
					// Reads the text through the UrlType member index in the shared binder.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}

				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
					// Writes the text back through the same member index the getter uses.
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			
		
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) :
					base(inner)
				{
				}

				public override object Current { 
					get {
							return new UrlType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Simple-type partner of UrlType, carrying metadata only.
		/// </summary>
		public class UrlType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_UrlType2]);
				}
			}


			
			public UrlType2(System.Xml.XmlNode init) : base(init)
			{
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
			}
			
			

		}

		/// <summary>
		/// Logo-URL wrapper with the same string Value pattern as UrlType, but its own binder
		/// indices.
		/// </summary>
		public class UrllogoType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_UrllogoType]);
				}
			}


			
			public UrllogoType(System.Xml.XmlNode init) : base(init)
			{
				
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
				
				
			}
			
			
			
			
			public string Value {
				
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
					// Reads via the UrllogoType member entry, separate from UrlType's, so the two
					// types can carry different schema metadata.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}

				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			
		
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) :
					base(inner)
				{
				}

				public override object Current { 
					get {
							return new UrllogoType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Simple-type partner of UrllogoType.
		/// </summary>
		public class UrllogoType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_UrllogoType2]);
				}
			}


			
			public UrllogoType2(System.Xml.XmlNode init) : base(init)
			{
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
			}
			
			

		}

		/// <summary>
		/// E-mail wrapper; the text passes through Value as a string with no address checks in this
		/// class.
		/// </summary>
		public class eMailType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_eMailType]);
				}
			}


			
			public eMailType(System.Xml.XmlNode init) : base(init)
			{
				
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
				
				
			}
			
			
			
			
			public string Value {
				
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}

				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
					// Writes the given string through SetValue using this type's member entry.
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			
		
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) :
					base(inner)
				{
				}

				public override object Current { 
					get {
							return new eMailType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Simple-type partner of eMailType.
		/// </summary>
		public class eMailType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_eMailType2]);
				}
			}


			
			public eMailType2(System.Xml.XmlNode init) : base(init)
			{
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
			}
			
			

		}

		/// <summary>
		/// Contact-name wrapper exposing the node's text as a string.
		/// </summary>
		public class ContactNameType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ContactNameType]);
				}
			}


			
			public ContactNameType(System.Xml.XmlNode init) : base(init)
			{
				
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
				
				
			}
			
			
			
			
			public string Value {
				
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}

				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			
		
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) :
					base(inner)
				{
				}

				public override object Current { 
					get {
							// Each raw node becomes a new ContactNameType when Current is read.
							return new ContactNameType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Simple-type partner of ContactNameType, with no simple-type counterpart of its members.
		/// </summary>
		public class ContactNameType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ContactNameType2]);
				}
			}


			
			public ContactNameType2(System.Xml.XmlNode init) : base(init)
			{
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
			}
			
			

		}

		/// <summary>
		/// Complex-type wrapper whose text is drawn from a fixed list of schema enumeration facets;
		/// it offers both an enum view (EnumerationValue) and the raw string (Value). Unlike most
		/// types here it has no '2' partner class.
		/// </summary>
		public class TypeEntityType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_TypeEntityType]);
				}
			}


			
			public TypeEntityType(System.Xml.XmlNode init) : base(init)
			{
				
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
				
				
			}
			
			
			
			
			/// <summary>
			/// Enum view of the same text that Value reads; both go through the same member entry,
			/// so setting one changes what the other returns.
			/// </summary>
			public EnumValues EnumerationValue {
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
					// Passes the current text and the index range 0 to 8 to GetEnumerationIndex
					// and casts the resulting int to EnumValues; because Invalid is declared as
					// -1, a returned -1 casts to Invalid, and any other out-of-range int would
					// cast to an unnamed enum value.
					return (EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 8);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
					// Accepts only the eight named members: for eSUPPLIER (2) it writes
					// facets[2].stringValue as the node text, while Invalid (-1) or any int cast
					// to 8 or more throws IndexOutOfRangeException before the tree is touched.
					if ((int)value >= 0 && (int)value < 8)
						Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
			/// <summary>
			/// Raw string access to the same text; unlike the enum setter, this setter does not
			/// check the string against the facet list in this class.
			/// </summary>
			public string Value {
				
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}

				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			
			/// <summary>
			/// Marks the node with an xsi:type attribute in the XML Schema instance namespace,
			/// naming TypeEntity with no namespace, so that a reader picks this type instead of the
			/// element's declared one.
			/// </summary>
			public void SetXsiType()
			{
				// The attribute value is a qualified name, TypeEntity with an empty namespace URI,
				// so it only resolves to a type declared with no target namespace.
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "TypeEntity", "" ) );
			}
			
			
		
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) :
					base(inner)
				{
				}

				public override object Current { 
					get {
							// Each raw node becomes a new TypeEntityType wrapper when Current is
							// read.
							return new TypeEntityType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}

			
			/// <summary>
			/// The position of each member must match the order of the facets in the schema
			/// metadata, because both the getter and the setter use that position as the facet
			/// index; reordering or inserting members would map values to the wrong strings.
			/// </summary>
			public enum EnumValues
			{
				eCUSTOMS_BROKER,
				eWAREHOUSE,
				eSUPPLIER,
				eCUSTOMER,
				eCOMPANY,
				eINSURANCE,
				eCARRIER,
				eSUPPLIER_CARRIER,
				/// <summary>
				/// Sentinel for text that matches no facet; the setter rejects it, so it can be
				/// read but never written.
				/// </summary>
				Invalid = -1
			}
		

		}

		/// <summary>
		/// Short-name wrapper exposing the node's text as a string through Value.
		/// </summary>
		public class ShortNameType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ShortNameType]);
				}
			}


			
			public ShortNameType(System.Xml.XmlNode init) : base(init)
			{
				
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
				
				
			}
			
			
			
			
			public string Value {
				
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
					// Reads through the ShortNameType member entry in the binder.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}

				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			
		
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) :
					base(inner)
				{
				}

				public override object Current { 
					get {
							// Each raw node becomes a new ShortNameType wrapper on read.
							return new ShortNameType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Simple-type partner of ShortNameType.
		/// </summary>
		public class ShortNameType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ShortNameType2]);
				}
			}


			
			public ShortNameType2(System.Xml.XmlNode init) : base(init)
			{
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
			}
			
			

		}

		/// <summary>
		/// Enumerated complex type like TypeEntityType, but with four facets; it too has no '2'
		/// partner class.
		/// </summary>
		public class CompanyKindType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_CompanyKindType]);
				}
			}


			
			public CompanyKindType(System.Xml.XmlNode init) : base(init)
			{
				
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
				
				
			}
			
			
			
			
			public EnumValues EnumerationValue {
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
					// Same lookup as TypeEntityType with the range 0 to 4; a returned -1 casts to
					// Invalid.
					return (EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 4);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
					// Only members 0 to 3 are accepted: eTRADER (2) writes facets[2].stringValue,
					// while Invalid (-1) or 4 and above throws IndexOutOfRangeException and leaves
					// the node unchanged.
					if ((int)value >= 0 && (int)value < 4)
						Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
			/// <summary>
			/// Raw string view of the same text the enum view reads, with no facet check in this
			/// class.
			/// </summary>
			public string Value {
				
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}

				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			
			/// <summary>
			/// Writes xsi:type naming CompanyKind with no namespace, so readers treat the node as
			/// this type.
			/// </summary>
			public void SetXsiType()
			{
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "CompanyKind", "" ) );
			}
			
			
		
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) :
					base(inner)
				{
				}

				public override object Current { 
					get {
							return new CompanyKindType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}

			
			/// <summary>
			/// Member order must follow facet order, since each member's position is its facet
			/// index in both accessors.
			/// </summary>
			public enum EnumValues
			{
				ePRODUCER,
				eSERVICES,
				eTRADER,
				eTRADER_PRODUCER,
				/// <summary>
				/// Result for text that matches none of the four facets; writing it throws.
				/// </summary>
				Invalid = -1
			}
		

		}

		/// <summary>
		/// Description wrapper exposing the node's text as a string.
		/// </summary>
		public class DescriptionType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_DescriptionType]);
				}
			}


			
			public DescriptionType(System.Xml.XmlNode init) : base(init)
			{
				
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
				
				
			}
			
			
			
			
			public string Value {
				
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
					// Reads the text via the DescriptionType member entry.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}

				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
					// Writes the text via the same member entry the getter uses.
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			
		
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) :
					base(inner)
				{
				}

				public override object Current { 
					get {
							return new DescriptionType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Simple-type partner of DescriptionType.
		/// </summary>
		public class DescriptionType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_DescriptionType2]);
				}
			}


			
			public DescriptionType2(System.Xml.XmlNode init) : base(init)
			{
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
			}
			
			

		}

		/// <summary>
		/// Address wrapper numbered 3, with its partner numbered 4; the text is handled as a single
		/// string, not split into parts.
		/// </summary>
		public class AddressType3 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_AddressType3]);
				}
			}


			
			public AddressType3(System.Xml.XmlNode init) : base(init)
			{
				
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
				
				
			}
			
			
			
			
			public string Value {
				
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
					// Reads the whole text as one string through the AddressType3 member entry.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}

				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
					// Replaces the whole text through the same member entry.
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			
		
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) :
					base(inner)
				{
				}

				public override object Current { 
					get {
							// Each raw node becomes a new AddressType3 wrapper on read.
							return new AddressType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Simple-type partner of AddressType3, carrying metadata only.
		/// </summary>
		public class AddressType4 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_AddressType4]);
				}
			}


			
			public AddressType4(System.Xml.XmlNode init) : base(init)
			{
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
			}
			
			

		}

		/// <summary>
		/// Country wrapper; the code is kept as a plain string, with no check against any code list
		/// in this class.
		/// </summary>
		public class ISOCountryType3 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ISOCountryType3]);
				}
			}


			
			public ISOCountryType3(System.Xml.XmlNode init) : base(init)
			{
				
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
				
				
			}
			
			
			
			
			public string Value {
				
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
					// Reads through the ISOCountryType3 member entry.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}

				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
					// Writes the given string through SetValue with no length or format check
					// here.
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			
		
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) :
					base(inner)
				{
				}

				public override object Current { 
					get {
							return new ISOCountryType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Simple-type partner of ISOCountryType3.
		/// </summary>
		public class ISOCountryType4 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ISOCountryType4]);
				}
			}


			
			public ISOCountryType4(System.Xml.XmlNode init) : base(init)
			{
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
			}
			
			

		}

		/// <summary>
		/// State wrapper following the same string Value pattern.
		/// </summary>
		public class ISOStateType3 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ISOStateType3]);
				}
			}


			
			public ISOStateType3(System.Xml.XmlNode init) : base(init)
			{
				
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
				
				
			}
			
			
			
			
			public string Value {
				
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
					// Reads through the ISOStateType3 member entry.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}

				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
					// Writes through the same member entry the getter uses.
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			
		
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) :
					base(inner)
				{
				}

				public override object Current { 
					get {
							// Each raw node becomes a new ISOStateType3 wrapper on read.
							return new ISOStateType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Simple-type partner of ISOStateType3.
		/// </summary>
		public class ISOStateType4 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ISOStateType4]);
				}
			}


			
			public ISOStateType4(System.Xml.XmlNode init) : base(init)
			{
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
			}
			
			

		}

		/// <summary>
		/// City wrapper following the same string Value pattern, with its own binder indices.
		/// </summary>
		public class ISOCityType3 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ISOCityType3]);
				}
			}


			
			public ISOCityType3(System.Xml.XmlNode init) : base(init)
			{
				
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
				
				
			}
			
			
			
			
			public string Value {
				
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
					// Reads through the ISOCityType3 member entry.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}

				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
					// Writes through the same member entry the getter uses.
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			
		
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) :
					base(inner)
				{
				}

				public override object Current { 
					get {
							// Each raw node becomes a new ISOCityType3 wrapper on read.
							return new ISOCityType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Simple-type partner of ISOCityType3, carrying metadata only.
		/// </summary>
		public class ISOCityType4 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					// Wraps the ISOCityType4 binder entry as SimpleType metadata, building a new
					// object on each get.
					return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ISOCityType4]);
				}
			}


			
			public ISOCityType4(System.Xml.XmlNode init) : base(init)
			{
				
				
				instantiateMembers();
			}

			
			private void instantiateMembers() {
				
			}
			
			

		}
	}
}
