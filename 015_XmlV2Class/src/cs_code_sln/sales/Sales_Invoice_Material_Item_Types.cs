/*
 * Typed wrappers over System.Xml nodes for the XSD types of the Sales_Invoice_Material_Item
 * schema, with the missing-XML-doc-comment warning suppressed for their public members. Each
 * wrapper holds only the node it was built on. Every read or write looks up its schema metadata in
 * the shared Sales_Invoice_Material_Item_TypeInfo.binder tables by a fixed index and passes it to
 * Altova.Xml.XmlTreeOperations, so values are never cached and always reflect the current XML
 * tree. The enumerated types map enum values to facet strings by position. The nested Enumerator
 * classes turn a plain enumerator of nodes into a sequence of wrappers.
 */
#pragma warning disable 1591

namespace XmlV2Class
{
	namespace Sales_Invoice_Material_Item
	{
		// Represents the XSD type DocumentTypeType.
		public class DocumentTypeType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a new ComplexType descriptor on every access from the binder's type table;
			/// 'new' hides the StaticInfo inherited from TypeBase.
			/// </summary>
			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_DocumentTypeType]); }
			}

			/// <summary>
			/// The node is kept by the base class, and instantiateMembers runs afterwards so member
			/// accessors can refer to it.
			/// </summary>
			public DocumentTypeType(System.Xml.XmlNode init) : base(init) {
				instantiateMembers();
			}
			/// <summary>
			/// Empty because this type has no attributes or child elements, only its text content.
			/// </summary>
			private void instantiateMembers() {
			}
			/// <summary>
			/// The declared order must match the schema's enumeration facets, since both accessors
			/// convert between enum and text by index. Invalid (-1) lies outside the 0..15 range
			/// the setter accepts, so assigning it throws.
			/// </summary>
			public enum EnumValues {ePQU = 0, eLPO, ePOR, ePRE, eMMI, ePIN, eTDO, eCRE, eYRE, eWRE, eLBI, eGALDARIO, eCOR, eSOR, eSEI, eSER, Invalid=-1};
			public EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
					// The arguments 1 and 16 say the enumeration strings start at facet index 1
					// and that there are 16 of them. This matches the setter's facets[value + 1]
					// offset.
					return (DocumentTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1, 16);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
					// Writes the facet string at index value + 1. For example, eLPO (1) writes
					// facets[2].stringValue. Any value below 0 or above 15, including Invalid or a
					// cast integer such as 16, raises IndexOutOfRangeException before the node is
					// touched.
					if ((int)value >= 0 && (int)value < 16) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
					else throw new System.IndexOutOfRangeException();
				}
			}
			/// <summary>
			/// Raw text access that bypasses the enumeration. The setter writes any string,
			/// including ones EnumerationValue will not map to a member.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			/// <summary>
			/// Adds an xsi:type attribute in the XML Schema instance namespace naming the
			/// unqualified type DocumentType, so the element declares its type explicitly in the
			/// document.
			/// </summary>
			public void SetXsiType()
			{
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("DocumentType", ""));
			}

			/// <summary>
			/// Adapts a non-generic enumerator over XML nodes. Each read of Current builds a fresh
			/// wrapper, so two reads give distinct objects over the same node. An item that is not
			/// an XmlNode makes the cast throw.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new DocumentTypeType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		// Represents the XSD type CompanyType6.
		public class CompanyType6 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Set by instantiateMembers during construction. It gives access to the CompanyNumber
			/// attribute of this instance's node.
			/// </summary>
			public MemberAttribute_CompanyNumber CompanyNumber;
			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CompanyType6]); }
			}

			public CompanyType6(System.Xml.XmlNode init) : base(init) {
				instantiateMembers();
			}
			private void instantiateMembers() {
				// Binds the accessor to this wrapper, not to the node directly, so it always reads
				// owner.Node and the attribute's member metadata.
				CompanyNumber = new MemberAttribute_CompanyNumber(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyType6_altova_CompanyNumber]);
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new CompanyType6((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			/// <summary>
			/// Attribute accessor that keeps only its owner and metadata. Exists, Remove and Value
			/// all operate on the owner's current node, so several accessors on the same owner see
			/// the same attribute.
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
					get
					{
						// First locates the attribute on the owner's node, then converts it to
						// text using the member's data type. Check Exists when absence matters.
						return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					// Writes through the owner's node, so the owning element must already exist in
					// a tree.
					set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				public bool Exists()
				{
					// A null result from the owner's attribute lookup means the attribute is
					// absent.
					return !(owner.GetAttribute(info) == null);
				}
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}
				public Altova.Xml.Meta.Attribute Info
				{
					// Returns a new metadata wrapper around the stored member info on each access.
					get { return new Altova.Xml.Meta.Attribute(info); }
				}
			}
		}

		// Represents the XSD type TransportTypeType.
		public class TransportTypeType : Altova.Xml.TypeBase
		{
			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_TransportTypeType]); }
			}

			public TransportTypeType(System.Xml.XmlNode init) : base(init) {
				instantiateMembers();
			}
			private void instantiateMembers() {
			}
			/// <summary>
			/// Thirteen values, 0..12, in facet order. As with DocumentTypeType, Invalid (-1) is
			/// rejected by the setter.
			/// </summary>
			public enum EnumValues {eAIR = 0, eSEA, eTRUCK, eRAILROADER, eRAILROADER_DBLR, eOTHERS, eMAIL, eMULTIMODAL, eWAGON_RAILROADER, ePIPE, eCABLES, ePIPELINES, eUNDECLARED, Invalid=-1};
			public EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
					// The offset here is 0, unlike DocumentTypeType's 1, because this type's
					// enumeration strings begin at facet index 0.
					return (TransportTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 13);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
					// Enum value and facet index coincide. For example, eUNDECLARED (12) writes
					// facets[12].stringValue, and 13 or more throws IndexOutOfRangeException.
					if ((int)value >= 0 && (int)value < 13) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
					else throw new System.IndexOutOfRangeException();
				}
			}
			/// <summary>
			/// Unchecked text access. Values written here need not be one of the thirteen
			/// enumeration strings.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			public void SetXsiType()
			{
				// Same as DocumentTypeType.SetXsiType, but names the type TransportType.
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TransportType", ""));
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new TransportTypeType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		// Represents the XSD type CorporateNumberType.
		public class CorporateNumberType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Text-only type with no enumeration. Value is its only content accessor.
			/// </summary>
			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CorporateNumberType]); }
			}

			public CorporateNumberType(System.Xml.XmlNode init) : base(init) {
				instantiateMembers();
			}
			private void instantiateMembers() {
			}
			/// <summary>
			/// Each access re-fetches the unnamed content member from the binder and reads or
			/// writes the node text through it.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			/// <summary>
			/// Wraps each enumerated node as a new CorporateNumberType on every read of Current.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new CorporateNumberType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		// Represents the XSD type CorporateNumberType2.
		public class CorporateNumberType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Exposes SimpleType metadata instead of ComplexType. This class declares no Value
			/// property or Enumerator, so its content is reached only through what TypeBase
			/// provides.
			/// </summary>
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CorporateNumberType2]); }
			}

			public CorporateNumberType2(System.Xml.XmlNode init) : base(init) {
				instantiateMembers();
			}
			private void instantiateMembers() {
			}
		}

		// Represents the XSD type CompanyNameType.
		public class CompanyNameType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Same text-only pattern as CorporateNumberType, bound to the CompanyNameType entries
			/// of the binder tables.
			/// </summary>
			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CompanyNameType]); }
			}

			public CompanyNameType(System.Xml.XmlNode init) : base(init) {
				instantiateMembers();
			}
			private void instantiateMembers() {
			}
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new CompanyNameType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		// Represents the XSD type CompanyNameType2.
		public class CompanyNameType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Simple-type counterpart with metadata only. It has no value accessor or Enumerator
			/// of its own.
			/// </summary>
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CompanyNameType2]); }
			}

			public CompanyNameType2(System.Xml.XmlNode init) : base(init) {
				instantiateMembers();
			}
			private void instantiateMembers() {
			}
		}

		// Represents the XSD type AddressType.
		public class AddressType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Text-only wrapper whose Value uses the AddressType content member.
			/// </summary>
			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_AddressType]); }
			}

			public AddressType(System.Xml.XmlNode init) : base(init) {
				instantiateMembers();
			}
			private void instantiateMembers() {
			}
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new AddressType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		// Represents the XSD type AddressType2.
		public class AddressType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Metadata-only simple type, like the other "2" variants in this namespace.
			/// </summary>
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_AddressType2]); }
			}

			public AddressType2(System.Xml.XmlNode init) : base(init) {
				instantiateMembers();
			}
			private void instantiateMembers() {
			}
		}

		// Represents the XSD type ISOCountryType.
		public class ISOCountryType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Text-only wrapper. The content is free text through Value, with no enumeration
			/// mapping in this class.
			/// </summary>
			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_ISOCountryType]); }
			}

			public ISOCountryType(System.Xml.XmlNode init) : base(init) {
				instantiateMembers();
			}
			private void instantiateMembers() {
			}
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new ISOCountryType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		// Represents the XSD type ISOCountryType2.
		public class ISOCountryType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Metadata-only simple type without Value or Enumerator.
			/// </summary>
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_ISOCountryType2]); }
			}

			public ISOCountryType2(System.Xml.XmlNode init) : base(init) {
				instantiateMembers();
			}
			private void instantiateMembers() {
			}
		}

		// Represents the XSD type ISOStateType.
		public class ISOStateType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Text-only wrapper following the same lookup-per-access pattern as the other complex
			/// types.
			/// </summary>
			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_ISOStateType]); }
			}

			public ISOStateType(System.Xml.XmlNode init) : base(init) {
				instantiateMembers();
			}
			private void instantiateMembers() {
			}
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			/// <summary>
			/// Converts each node from the inner enumerator into a new ISOStateType wrapper when
			/// Current is read.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new ISOStateType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}
	} // namespace Sales_Invoice_Material_Item
} // namespace XmlV2Class
#pragma warning restore 1591
