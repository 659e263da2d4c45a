namespace XmlV2Class.Transport_Document
{
	using System;

	/// <summary>
	/// This class represents element &quot;Yard_Receptions&quot;
	/// </summary>
	public class YardReceptionsType : Altova.Xml.TypeBase // XmlV2Class.Transport_Document.YardReceptionsType
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_YardReceptionsType]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public YardReceptionsType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
			YardReception2 = new YardReceptionsType.MemberElement_YardReception2(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_YardReceptionsType_altova_YardReception2]);
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new XmlV2Class.Transport_Document.YardReceptionsType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

		// Member Elements below

		/// <summary>
		/// Represents element &quot;YardReception2&quot;
		/// </summary>
		public MemberElement_YardReception2 YardReception2;
		public class MemberElement_YardReception2 : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberElement_YardReception2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// &quot;Grouping&quot; indexer that maps to XML Schema element &quot;YardReception2&quot;.
			/// </summary>
			/// <param name="i">0-based index</param>
			/// <value>Element object</value>
			public YardReception this[int i]
			{
				get {
					return At(i);
				}
			}

			/// <summary>
			/// Returns i-th (0-based) occurrence of the XML Schema element &quot;YardReception2&quot; as element object.
			/// </summary>
			/// <param name="index">0-based index</param>
			/// <returns>Element object</returns>
			public YardReception At(int index) {
				return new XmlV2Class.Transport_Document.YardReception(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// The first occurrence of XML Schema element &quot;YardReception2&quot;. May not exist in which case it is an empty element object.
			/// </summary>
			/// <value>Element object</value>
			public YardReception First {
				get {
					return new XmlV2Class.Transport_Document.YardReception(owner.GetElementFirst(info));
				}
			}
			/// <summary>
			/// Returns last occurrence (in document order) of XML Schema element &quot;YardReception2&quot;. May not exist in which case it is an empty element object.
			/// </summary>
			/// <value>Element object</value>
			public YardReception Last {
				get {
					return new XmlV2Class.Transport_Document.YardReception(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Creates new element that represents XML Schema element &quot;YardReception2&quot;.
			/// </summary>
			/// <returns>Element object</returns>
			public YardReception Append() {
				return new XmlV2Class.Transport_Document.YardReception(owner.CreateElement(info));
			}

			/// <summary>
			/// Whether or not at least one element of kind &quot;YardReception2&quot; exists.
			/// </summary>
			/// <value>true if such an element exist.</value>
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			/// <summary>
			/// Returns number of elements of kind &quot;YardReception2&quot;.
			/// </summary>
			/// <value>Number of elements.</value>
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			/// <summary>
			/// Removes all elements of kind &quot;YardReception2&quot;.
			/// </summary>
			public void Remove() {
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Removes element at specified 0-based index.
			/// </summary>
			/// <param name="index">0-based index</param>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Returns an enumerator over all elements.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new XmlV2Class.Transport_Document.YardReception.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Returns the XML Schema element information object for &quot;YardReception2&quot;.
			/// </summary>
			/// <value>A CLS compliant library type.</value>
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
	}

	/// <summary>
	/// This class represents schema type &quot;DocumentType&quot;
	/// </summary>
	public class DocumentTypeType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_DocumentTypeType]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public DocumentTypeType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new XmlV2Class.Transport_Document.DocumentTypeType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

		public enum EnumValues {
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
			Invalid = -1
		}

		/// <summary>
		/// Get enumerated value.
		/// </summary>
		/// <returns>A value enumerated in <see cref="EnumValues"/>.</returns>
		public EnumValues EnumerationValue
		{
			get {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				return (EnumValues) GetEnumerationIndex(typeInfo, Altova.Xml.XmlTreeOperations.CastToString(this.Node, typeInfo), 1, 16);
			}
			set {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				if ((int) value >= 0 && (int) value < 16)
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, typeInfo, typeInfo.DataType.facets[(int) value + 1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Retrieves the value of this simple type object.
		/// </summary>
		/// <returns>A string that is formatted according to this type definition.</returns>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, typeInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, typeInfo, value);
			}
		}

		/// <summary>
		/// Sets the xsi:type attribute of this element to this type's qualified name.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("DocumentType", ""));
		}
	}

	/// <summary>
	/// This class represents schema type &quot;TransportType&quot;
	/// </summary>
	public class TransportTypeType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_TransportTypeType]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public TransportTypeType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new XmlV2Class.Transport_Document.TransportTypeType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

		public enum EnumValues {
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
			Invalid = -1
		}

		/// <summary>
		/// Get enumerated value.
		/// </summary>
		/// <returns>A value enumerated in <see cref="EnumValues"/>.</returns>
		public EnumValues EnumerationValue
		{
			get {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				return (EnumValues) GetEnumerationIndex(typeInfo, Altova.Xml.XmlTreeOperations.CastToString(this.Node, typeInfo), 0, 13);
			}
			set {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				if ((int) value >= 0 && (int) value < 13)
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, typeInfo, typeInfo.DataType.facets[(int) value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Retrieves the value of this simple type object.
		/// </summary>
		/// <returns>A string that is formatted according to this type definition.</returns>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, typeInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, typeInfo, value);
			}
		}

		/// <summary>
		/// Sets the xsi:type attribute of this element to this type's qualified name.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TransportType", ""));
		}
	}

	/// <summary>
	/// This class represents schema type &quot;IncotermType&quot;
	/// </summary>
	public class IncotermType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_IncotermType]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public IncotermType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new XmlV2Class.Transport_Document.IncotermType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

		public enum EnumValues {
			eCFR,
			eCIF,
			eCIP,
			eCOL,
			eCPT,
			eDAF,
			eDAP,
			eDAT,
			eDDP,
			eDDU,
			eDEQ,
			eDES,
			eEXW,
			eFAS,
			eFCA,
			eFOB,
			eN_A,
			ePPA,
			ePPD,
			Invalid = -1
		}

		/// <summary>
		/// Get enumerated value.
		/// </summary>
		/// <returns>A value enumerated in <see cref="EnumValues"/>.</returns>
		public EnumValues EnumerationValue
		{
			get {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				return (EnumValues) GetEnumerationIndex(typeInfo, Altova.Xml.XmlTreeOperations.CastToString(this.Node, typeInfo), 0, 19);
			}
			set {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				if ((int) value >= 0 && (int) value < 19)
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, typeInfo, typeInfo.DataType.facets[(int) value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Retrieves the value of this simple type object.
		/// </summary>
		/// <returns>A string that is formatted according to this type definition.</returns>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, typeInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, typeInfo, value);
			}
		}

		/// <summary>
		/// Sets the xsi:type attribute of this element to this type's qualified name.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Incoterm", ""));
		}
	}

	/// <summary>
	/// This class represents schema type &quot;CorporateNumberType&quot;
	/// </summary>
	public class CorporateNumberType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_CorporateNumberType]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public CorporateNumberType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		/// <summary>
		/// Retrieves the value of this simple type object.
		/// </summary>
		/// <returns>A string that is formatted according to this type definition.</returns>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, typeInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, typeInfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new XmlV2Class.Transport_Document.CorporateNumberType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// This class represents global schema type &quot;CorporateNumberType&quot;
	/// </summary>
	public class CorporateNumberType2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_CorporateNumberType2]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public CorporateNumberType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

	}

	/// <summary>
	/// This class represents schema type &quot;CompanyNameType&quot;
	/// </summary>
	public class CompanyNameType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_CompanyNameType]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public CompanyNameType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		/// <summary>
		/// Retrieves the value of this simple type object.
		/// </summary>
		/// <returns>A string that is formatted according to this type definition.</returns>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, typeInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, typeInfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new XmlV2Class.Transport_Document.CompanyNameType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// This class represents global schema type &quot;CompanyNameType&quot;
	/// </summary>
	public class CompanyNameType2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_CompanyNameType2]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public CompanyNameType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

	}

	/// <summary>
	/// This class represents schema type &quot;AddressType&quot;
	/// </summary>
	public class AddressType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_AddressType]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public AddressType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		/// <summary>
		/// Retrieves the value of this simple type object.
		/// </summary>
		/// <returns>A string that is formatted according to this type definition.</returns>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, typeInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, typeInfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new XmlV2Class.Transport_Document.AddressType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// This class represents global schema type &quot;AddressType&quot;
	/// </summary>
	public class AddressType2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_AddressType2]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public AddressType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

	}

	/// <summary>
	/// This class represents schema type &quot;ISOCountryType&quot;
	/// </summary>
	public class ISOCountryType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ISOCountryType]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public ISOCountryType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		/// <summary>
		/// Retrieves the value of this simple type object.
		/// </summary>
		/// <returns>A string that is formatted according to this type definition.</returns>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, typeInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, typeInfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new XmlV2Class.Transport_Document.ISOCountryType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// This class represents global schema type &quot;ISOCountryType&quot;
	/// </summary>
	public class ISOCountryType2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ISOCountryType2]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public ISOCountryType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

	}

	/// <summary>
	/// This class represents schema type &quot;ISOStateType&quot;
	/// </summary>
	public class ISOStateType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ISOStateType]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public ISOStateType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		/// <summary>
		/// Retrieves the value of this simple type object.
		/// </summary>
		/// <returns>A string that is formatted according to this type definition.</returns>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, typeInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, typeInfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new XmlV2Class.Transport_Document.ISOStateType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// This class represents global schema type &quot;ISOStateType&quot;
	/// </summary>
	public class ISOStateType2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ISOStateType2]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public ISOStateType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

	}

	/// <summary>
	/// This class represents schema type &quot;ISOCityType&quot;
	/// </summary>
	public class ISOCityType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ISOCityType]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public ISOCityType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		/// <summary>
		/// Retrieves the value of this simple type object.
		/// </summary>
		/// <returns>A string that is formatted according to this type definition.</returns>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, typeInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, typeInfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new XmlV2Class.Transport_Document.ISOCityType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// This class represents global schema type &quot;ISOCityType&quot;
	/// </summary>
	public class ISOCityType2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ISOCityType2]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public ISOCityType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

	}

	/// <summary>
	/// This class represents schema type &quot;ZIPCodeType&quot;
	/// </summary>
	public class ZIPCodeType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ZIPCodeType]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public ZIPCodeType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		/// <summary>
		/// Retrieves the value of this simple type object.
		/// </summary>
		/// <returns>A string that is formatted according to this type definition.</returns>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, typeInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, typeInfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new XmlV2Class.Transport_Document.ZIPCodeType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// This class represents global schema type &quot;ZIPCodeType&quot;
	/// </summary>
	public class ZIPCodeType2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ZIPCodeType2]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public ZIPCodeType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

	}

	/// <summary>
	/// This class represents schema type &quot;PhoneNumber1Type&quot;
	/// </summary>
	public class PhoneNumber1Type : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_PhoneNumber1Type]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public PhoneNumber1Type(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		/// <summary>
		/// Retrieves the value of this simple type object.
		/// </summary>
		/// <returns>A string that is formatted according to this type definition.</returns>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, typeInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, typeInfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new XmlV2Class.Transport_Document.PhoneNumber1Type((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// This class represents global schema type &quot;PhoneNumber1Type&quot;
	/// </summary>
	public class PhoneNumber1Type2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_PhoneNumber1Type2]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public PhoneNumber1Type2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

	}

	/// <summary>
	/// This class represents schema type &quot;PhoneNumber2Type&quot;
	/// </summary>
	public class PhoneNumber2Type : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_PhoneNumber2Type]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public PhoneNumber2Type(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		/// <summary>
		/// Retrieves the value of this simple type object.
		/// </summary>
		/// <returns>A string that is formatted according to this type definition.</returns>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, typeInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, typeInfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new XmlV2Class.Transport_Document.PhoneNumber2Type((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// This class represents global schema type &quot;PhoneNumber2Type&quot;
	/// </summary>
	public class PhoneNumber2Type2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_PhoneNumber2Type2]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public PhoneNumber2Type2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

	}

	/// <summary>
	/// This class represents schema type &quot;FaxType&quot;
	/// </summary>
	public class FaxType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_FaxType]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public FaxType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		/// <summary>
		/// Retrieves the value of this simple type object.
		/// </summary>
		/// <returns>A string that is formatted according to this type definition.</returns>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, typeInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, typeInfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new XmlV2Class.Transport_Document.FaxType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// This class represents global schema type &quot;FaxType&quot;
	/// </summary>
	public class FaxType2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_FaxType2]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public FaxType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

	}

	/// <summary>
	/// This class represents schema type &quot;TaxidType&quot;
	/// </summary>
	public class TaxidType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_TaxidType]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public TaxidType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		/// <summary>
		/// Retrieves the value of this simple type object.
		/// </summary>
		/// <returns>A string that is formatted according to this type definition.</returns>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, typeInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo typeInfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, typeInfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new XmlV2Class.Transport_Document.TaxidType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// This class represents global schema type &quot;TaxidType&quot;
	/// </summary>
	public class TaxidType2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_TaxidType2]);
			}
		}

		/// <summary>
		/// Create new/empty XML element.
		/// </summary>
		public TaxidType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

	}

} // namespace XmlV2Class.Transport_Document
