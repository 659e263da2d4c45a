/*
 * Wraps XmlNode objects in typed accessors for the schema types of a packing list item. Every
 * class passes its node to TypeBase and reads type and member metadata from the shared
 * Packing_List_Item_TypeInfo.binder tables, picking entries by index constants. Complex types
 * expose a Value property, and two of them also expose an EnumerationValue that converts between
 * enum ordinals and facet strings. Nested Enumerator classes turn an untyped sequence of nodes
 * into typed wrappers. CompanyType6 binds its attribute accessor inside instantiateMembers, so
 * that accessor is null until the constructor has run.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Altova.Xml;
using XmlV2Class.Packing_List_Item;

namespace XmlV2Class.Packing_List_Item
{
	public class StreetType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each read builds a new SimpleType object from the binder type entry chosen by this
		/// class's index constant, so two reads return two distinct objects.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_StreetType]);
			}
		}

		/// <summary>
		/// TypeBase keeps the node as Node, which every accessor of the wrapper then works on;
		/// instantiateMembers runs only after the base constructor has stored it.
		/// </summary>
		public StreetType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		/// <summary>
		/// Empty because this type binds no attribute accessors, so the constructor call has no
		/// effect.
		/// </summary>
		void instantiateMembers() {
		}
		
	
	}

	/// <summary>
	/// Same pattern as StreetType: a simple-type wrapper with no Value or member accessors,
	/// offering only the base node and StaticInfo.
	/// </summary>
	public class Ext_NoType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_Ext_NoType]);
			}
		}

		public Ext_NoType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers() {
		}
		
	
	}

	/// <summary>
	/// Another simple-type wrapper of the same pattern; only its type index constant differs.
	/// </summary>
	public class Int_NoType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_Int_NoType]);
			}
		}

		public Int_NoType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers() {
		}
		
	
	}

	/// <summary>
	/// Simple-type wrapper built the same way as StreetType, with nothing to bind.
	/// </summary>
	public class NeighborhoodType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_NeighborhoodType]);
			}
		}

		public NeighborhoodType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers() {
		}
		
	
	}

	public class DocumentTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a ComplexType description instead of a SimpleType, but is otherwise built the
		/// same way and is new on every read.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_DocumentTypeType]);
			}
		}


		public DocumentTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers() {
		}
		
		
		
		/// <summary>
		/// Members are numbered 0 to 15 in declaration order, and EnumerationValue turns that
		/// number into a facet index, so reordering or inserting members changes which string gets
		/// written. Invalid is -1, and the setter rejects it.
		/// </summary>
		public enum EnumValues
		{
			ePQU,
			eLPO,
			ePOR,
			ePRE,
			eMMI,
			ePIN,
			eTDO,
			eCRE,
			eYRE,
			eWRE,
			eLBI,
			eGALDARIO,
			eCOR,
			eSOR,
			eSEI,
			eSER,
			
			/// <summary>Value not initialized or invalid</summary>
			Invalid = -1
		}		
		
		public EnumValues EnumerationValue {
			get {
				// The node text is read through the unnamed member info and passed to
				// GetEnumerationIndex with 1 and 16, the same offset of one and count of sixteen
				// that the setter uses. The returned index is cast straight to EnumValues.
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				return (EnumValues)GetEnumerationIndex (_memberInfo, XmlTreeOperations.CastToString (Node, _memberInfo), 1, 16);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// Only 0 to 15 pass this check; Invalid or a cast integer such as 16 throws
				// IndexOutOfRangeException before anything is written. The facet index is value +
				// 1, so facet 0 is never written: ePQU (0) writes facets[1], ePOR (2) writes
				// facets[3] and eSER (15) writes facets[16].
				if ((int) value >= 0 && (int) value < 16)
					XmlTreeOperations.SetValue (Node, _memberInfo, _memberInfo.DataType.facets[(int) value + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}		
		
		/// <summary>
		/// Reads and writes the raw text without checking it against the enumeration, so it can
		/// store a string that EnumerationValue cannot map. The new modifier hides the member Value
		/// inherited from TypeBase.
		/// </summary>
		public new string Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString (Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				XmlTreeOperations.SetValue (Node, _memberInfo, value);
			}
		}
		

		
		/// <summary>
		/// Writes xsi:type in the XML Schema instance namespace with the unqualified name
		/// DocumentType, not the class name. This tells a schema-aware reader which type the
		/// element holds.
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute (Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName ("DocumentType", ""));
		}
		


		/// <summary>
		/// Each read of Current casts the inner item to XmlNode and wraps it in a new
		/// DocumentTypeType. The inner sequence must therefore yield XmlNode items, or the cast
		/// throws InvalidCastException.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override Object Current { 
				get { 
					return new DocumentTypeType((XmlNode) InnerCurrent); 
				} 
			} 
		}

		


	}

	public class CompanyType6 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_CompanyType6]);
			}
		}

		/// <summary>
		/// Keeps the owning wrapper and the attribute's member info and routes every read, write,
		/// test and removal through them, so it always acts on the owner's current Node.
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
			
			public string Value {
				get {
					// The getter first finds the attribute node by member info and converts that
					// node to a string. The setter instead passes the owner element and leaves it
					// to SetValue to place the value.
					return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue (owner.Node, info, value);
				}
			
			}
			
			/// <summary>
			/// True when owner.GetAttribute returns an attribute for this member info, and false
			/// when it returns null.
			/// </summary>
			public bool Exists ()
			{
				return owner.GetAttribute(info) != null;
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			/// <summary>
			/// Builds a new Meta.Attribute around the stored member info on every read.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute (info);
				}
			}
			
		}
		/// <summary>
		/// Assigned only in instantiateMembers during construction. The field is public and
		/// writable, so replacing it changes which accessor callers reach.
		/// </summary>
		public MemberAttribute_CompanyNumber CompanyNumber;
		
		public CompanyType6(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers() {
			// Binds the accessor to this instance and to the CompanyNumber entry in the binder's
			// member table.
			CompanyNumber = new MemberAttribute_CompanyNumber (this, Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_CompanyType6_altova_CompanyNumber]);
		}
		
	
		/// <summary>
		/// Yields new CompanyType6 wrappers; because each one runs the constructor, each gets its
		/// own CompanyNumber accessor bound to the yielded node.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override Object Current { 
				get { 
					return new CompanyType6((XmlNode) InnerCurrent); 
				} 
			} 
		}
	}

	public class TransportTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_TransportTypeType]);
			}
		}


		public TransportTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers() {
		}
		
		
		
		/// <summary>
		/// Ordinals 0 to 12 map directly to facet indexes, with no offset, unlike DocumentTypeType.
		/// </summary>
		public enum EnumValues
		{
			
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
			
			/// <summary>Value not initialized or invalid</summary>
			Invalid = -1
		}		
		
		public EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// Passes offset 0 and count 13, which matches the setter's use of facets[(int)
				// value].
				return (EnumValues)GetEnumerationIndex (_memberInfo, XmlTreeOperations.CastToString (Node, _memberInfo), 0, 13);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// eAIR (0) writes facets[0] and eUNDECLARED (12) writes facets[12]; 13 or Invalid
				// throw IndexOutOfRangeException.
				if ((int) value >= 0 && (int) value < 13)
					XmlTreeOperations.SetValue (Node, _memberInfo, _memberInfo.DataType.facets[(int) value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}		
		
		/// <summary>
		/// Raw text access like DocumentTypeType.Value, with no check against the thirteen facets.
		/// </summary>
		public new string Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString (Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				XmlTreeOperations.SetValue (Node, _memberInfo, value);
			}
		}
		

		
		public void SetXsiType()
		{
			// Declares the element's type as the unqualified name TransportType in the schema
			// instance namespace.
			XmlTreeOperations.SetAttribute (Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName ("TransportType", ""));
		}
		


		/// <summary>
		/// Casts each inner item to XmlNode and wraps it in a new TransportTypeType on every read
		/// of Current.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override Object Current { 
				get { 
					return new TransportTypeType((XmlNode) InnerCurrent); 
				} 
			} 
		}

		


	}

	/// <summary>
	/// Simple-type wrapper with no Value accessor; only the node and StaticInfo are available.
	/// </summary>
	public class CustomCodeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_CustomCodeType]);
			}
		}

		public CustomCodeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers() {
		}
		
	
	}

	public class CorporateNumberType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Complex wrapper that exposes only text content, and it has a separate simple-type
		/// counterpart, CorporateNumberType2.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_CorporateNumberType]);
			}
		}


		public CorporateNumberType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers() {
		}
		
		/// <summary>
		/// Every access looks up the unnamed member info in the binder again, and the setter passes
		/// the text on unchanged.
		/// </summary>
		public new string Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString (Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				XmlTreeOperations.SetValue (Node, _memberInfo, value);
			}
		}
		


		/// <summary>
		/// Wraps each XmlNode from the inner enumerator in a new CorporateNumberType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override Object Current { 
				get { 
					return new CorporateNumberType((XmlNode) InnerCurrent); 
				} 
			} 
		}

		


	}

	public class CorporateNumberType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Simple-type counterpart of CorporateNumberType, with no Value accessor.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_CorporateNumberType2]);
			}
		}

		public CorporateNumberType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers() {
		}
		
	
	}

	public class CompanyNameType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_CompanyNameType]);
			}
		}


		public CompanyNameType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers() {
		}
		
		/// <summary>
		/// Plain text accessor for the company name, looked up through this type's unnamed member
		/// info on each access.
		/// </summary>
		public new string Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
				return XmlTreeOperations.CastToString (Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
				XmlTreeOperations.SetValue (Node, _memberInfo, value);
			}
		}
		


		/// <summary>
		/// Yields a new CompanyNameType for each node; non-XmlNode items make the cast throw.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override Object Current { 
				get { 
					return new CompanyNameType((XmlNode) InnerCurrent); 
				} 
			} 
		}

		


	}

	public class CompanyNameType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Simple-type wrapper for the company name, with nothing to bind.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_CompanyNameType2]);
			}
		}

		public CompanyNameType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers() {
		}
		
	
	}

	public class AddressType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_AddressType]);
			}
		}


		public AddressType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers() {
		}
		
		/// <summary>
		/// Raw text of the address element, read and written through its unnamed member info
		/// without validation.
		/// </summary>
		public new string Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				return XmlTreeOperations.CastToString (Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				XmlTreeOperations.SetValue (Node, _memberInfo, value);
			}
		}
		


		/// <summary>
		/// Wraps each node from the inner enumerator in a new AddressType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override Object Current { 
				get { 
					return new AddressType((XmlNode) InnerCurrent); 
				} 
			} 
		}

		


	}

	public class AddressType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Simple-type wrapper paired with AddressType.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_AddressType2]);
			}
		}

		public AddressType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers() {
		}
		
	
	}

	public class ISOCountryType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_ISOCountryType]);
			}
		}


		public ISOCountryType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers() {
		}
		
		/// <summary>
		/// Country text is read and written as a plain string, and no code check is made here.
		/// </summary>
		public new string Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				return XmlTreeOperations.CastToString (Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				XmlTreeOperations.SetValue (Node, _memberInfo, value);
			}
		}
		


		/// <summary>
		/// Yields a new ISOCountryType per node on each read of Current.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override Object Current { 
				get { 
					return new ISOCountryType((XmlNode) InnerCurrent); 
				} 
			} 
		}

		


	}

	public class ISOCountryType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Simple-type wrapper paired with ISOCountryType.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_ISOCountryType2]);
			}
		}

		public ISOCountryType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers() {
		}
		
	
	}

	public class ISOStateType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_ISOStateType]);
			}
		}


		public ISOStateType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers() {
		}
		
		/// <summary>
		/// State text accessor; like the other Value properties, it writes whatever string it is
		/// given.
		/// </summary>
		public new string Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
				return XmlTreeOperations.CastToString (Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
				XmlTreeOperations.SetValue (Node, _memberInfo, value);
			}
		}
		


		/// <summary>
		/// Wraps each node in a new ISOStateType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override Object Current { 
				get { 
					return new ISOStateType((XmlNode) InnerCurrent); 
				} 
			} 
		}

		


	}

	public class ISOStateType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Simple-type wrapper paired with ISOStateType.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_ISOStateType2]);
			}
		}

		public ISOStateType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers() {
		}
		
	
	}

	public class ISOCityType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_ISOCityType]);
			}
		}


		public ISOCityType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers() {
		}
		
		/// <summary>
		/// City text accessor that uses the unnamed member info of ISOCityType for both directions.
		/// </summary>
		public new string Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				return XmlTreeOperations.CastToString (Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				XmlTreeOperations.SetValue (Node, _memberInfo, value);
			}
		}
		


		/// <summary>
		/// Wraps each node in a new ISOCityType; the cast requires XmlNode items.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override Object Current { 
				get { 
					return new ISOCityType((XmlNode) InnerCurrent); 
				} 
			} 
		}

		


	}

	public class ISOCityType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Simple-type wrapper paired with ISOCityType, offering only the node and StaticInfo.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_ISOCityType2]);
			}
		}

		public ISOCityType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers() {
		}
		
	
	}
}
