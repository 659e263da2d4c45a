#pragma warning disable 1591

namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// <p>XML Schema element declaration.</p>
	/// <p>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/StreetType)</p>
	/// </summary>
	public class StreetType : Altova.Xml.TypeBase
	{
		/// <summary>The type's static information object</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_StreetType]); }
		}

		/// <summary>Initializes the object based on an underlying DOM node</summary>
		public StreetType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// <p>XML Schema element declaration.</p>
	/// <p>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/Ext_NoType)</p>
	/// </summary>
	public class Ext_NoType : Altova.Xml.TypeBase
	{
		/// <summary>The type's static information object</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_Ext_NoType]); }
		}

		/// <summary>Initializes the object based on an underlying DOM node</summary>
		public Ext_NoType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// <p>XML Schema element declaration.</p>
	/// <p>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/Int_NoType)</p>
	/// </summary>
	public class Int_NoType : Altova.Xml.TypeBase
	{
		/// <summary>The type's static information object</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_Int_NoType]); }
		}

		/// <summary>Initializes the object based on an underlying DOM node</summary>
		public Int_NoType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// <p>XML Schema element declaration.</p>
	/// <p>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/NeighborhoodType)</p>
	/// </summary>
	public class NeighborhoodType : Altova.Xml.TypeBase
	{
		/// <summary>The type's static information object</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_NeighborhoodType]); }
		}

		/// <summary>Initializes the object based on an underlying DOM node</summary>
		public NeighborhoodType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// <p>XML Schema element declaration.</p>
	/// <p>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/DocumentTypeType)</p>
	/// </summary>
	public class DocumentTypeType : Altova.Xml.TypeBase
	{
		/// <summary>The type's static information object</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_DocumentTypeType]); }
		}

		/// <summary>Initializes the object based on an underlying DOM node</summary>
		public DocumentTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// <p>Enumeration EnumValues</p>
		/// <p>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/DocumentTypeType/(base))</p>
		/// </summary>
		public enum EnumValues
		{
			/// <summary>ePQU<p>Numeration value="PQU"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/DocumentTypeType/(base))</p></summary>
			ePQU = 0,
			/// <summary>eLPO<p>Numeration value="LPO"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/DocumentTypeType/(base))</p></summary>
			eLPO = 1,
			/// <summary>ePOR<p>Numeration value="POR"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/DocumentTypeType/(base))</p></summary>
			ePOR = 2,
			/// <summary>ePRE<p>Numeration value="PRE"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/DocumentTypeType/(base))</p></summary>
			ePRE = 3,
			/// <summary>eMMI<p>Numeration value="MMI"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/DocumentTypeType/(base))</p></summary>
			eMMI = 4,
			/// <summary>ePIN<p>Numeration value="PIN"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/DocumentTypeType/(base))</p></summary>
			ePIN = 5,
			/// <summary>eTDO<p>Numeration value="TDO"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/DocumentTypeType/(base))</p></summary>
			eTDO = 6,
			/// <summary>eCRE<p>Numeration value="CRE"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/DocumentTypeType/(base))</p></summary>
			eCRE = 7,
			/// <summary>eYRE<p>Numeration value="YRE"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/DocumentTypeType/(base))</p></summary>
			eYRE = 8,
			/// <summary>eWRE<p>Numeration value="WRE"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/DocumentTypeType/(base))</p></summary>
			eWRE = 9,
			/// <summary>eLBI<p>Numeration value="LBI"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/DocumentTypeType/(base))</p></summary>
			eLBI = 10,
			/// <summary>eGALDARIO<p>Numeration value="GALDARIO"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/DocumentTypeType/(base))</p></summary>
			eGALDARIO = 11,
			/// <summary>eCOR<p>Numeration value="COR"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/DocumentTypeType/(base))</p></summary>
			eCOR = 12,
			/// <summary>eSOR<p>Numeration value="SOR"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/DocumentTypeType/(base))</p></summary>
			eSOR = 13,
			/// <summary>eSEI<p>Numeration value="SEI"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/DocumentTypeType/(base))</p></summary>
			eSEI = 14,
			/// <summary>eSER<p>Numeration value="SER"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/DocumentTypeType/(base))</p></summary>
			eSER = 15,
			/// <summary>Invalid</summary>
			Invalid = -1
		}

		/// <summary>Gets or sets the data of the element as an enumeration</summary>
		public DocumentTypeType.EnumValues EnumerationValue
		{
			get { Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed]; return (DocumentTypeType.EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1, 16); }
			set { Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed]; if ((int)value >= 0 && (int)value < 16) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int) value + 1].stringValue); else throw new System.IndexOutOfRangeException(); }
		}

		/// <summary>Gets or sets the data of the element as XML literal content</summary>
		public string Value
		{
			get { Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, mi); }
			set { Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value); }
		}

		/// <summary>Sets the xsi:type attribute to the actual type of this instance.</summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("DocumentType", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new DocumentTypeType((System.Xml.XmlNode) InnerCurrent); } }
		}
	}

	/// <summary>
	/// <p>XML Schema element declaration.</p>
	/// <p>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/CompanyType7)</p>
	/// </summary>
	public class CompanyType7 : Altova.Xml.TypeBase
	{
		/// <summary>Attribute member "CompanyNumber"</summary>
		public CompanyType7.MemberAttribute_CompanyNumber CompanyNumber;

		/// <summary>The type's static information object</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CompanyType7]); }
		}

		/// <summary>Initializes the object based on an underlying DOM node</summary>
		public CompanyType7(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			CompanyNumber = new CompanyType7.MemberAttribute_CompanyNumber(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CompanyType7_altova_CompanyNumber]);
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new CompanyType7((System.Xml.XmlNode) InnerCurrent); } }
		}

		/// <summary>Provides access to attribute "CompanyNumber" and its information.</summary>
		public class MemberAttribute_CompanyNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>Gets or sets the data of the attribute.</summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			/// <summary>Returns whether the attribute exists.</summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			/// <summary>Removes the attribute if it is optional.</summary>
			public void Remove() { owner.RemoveAttribute(info); }

			/// <summary>Returns the attribute's information object.</summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
	}

	/// <summary>
	/// <p>XML Schema element declaration.</p>
	/// <p>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/TransportTypeType)</p>
	/// </summary>
	public class TransportTypeType : Altova.Xml.TypeBase
	{
		/// <summary>The type's static information object</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_TransportTypeType]); }
		}

		/// <summary>Initializes the object based on an underlying DOM node</summary>
		public TransportTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// <p>Enumeration EnumValues</p>
		/// <p>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/TransportTypeType/(base))</p>
		/// </summary>
		public enum EnumValues
		{
			/// <summary>eAIR<p>Numeration value="AIR"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/TransportTypeType/(base))</p></summary>
			eAIR = 0,
			/// <summary>eSEA<p>Numeration value="SEA"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/TransportTypeType/(base))</p></summary>
			eSEA = 1,
			/// <summary>eTRUCK<p>Numeration value="TRUCK"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/TransportTypeType/(base))</p></summary>
			eTRUCK = 2,
			/// <summary>eRAILROADER<p>Numeration value="RAILROADER"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/TransportTypeType/(base))</p></summary>
			eRAILROADER = 3,
			/// <summary>eRAILROADER_DBLR<p>Numeration value="RAILROADER_DBLR"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/TransportTypeType/(base))</p></summary>
			eRAILROADER_DBLR = 4,
			/// <summary>eOTHERS<p>Numeration value="OTHERS"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/TransportTypeType/(base))</p></summary>
			eOTHERS = 5,
			/// <summary>eMAIL<p>Numeration value="MAIL"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/TransportTypeType/(base))</p></summary>
			eMAIL = 6,
			/// <summary>eMULTIMODAL<p>Numeration value="MULTIMODAL"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/TransportTypeType/(base))</p></summary>
			eMULTIMODAL = 7,
			/// <summary>eWAGON_RAILROADER<p>Numeration value="WAGON_RAILROADER"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/TransportTypeType/(base))</p></summary>
			eWAGON_RAILROADER = 8,
			/// <summary>ePIPE<p>Numeration value="PIPE"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/TransportTypeType/(base))</p></summary>
			ePIPE = 9,
			/// <summary>eCABLES<p>Numeration value="CABLES"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/TransportTypeType/(base))</p></summary>
			eCABLES = 10,
			/// <summary>ePIPELINES<p>Numeration value="PIPELINES"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/TransportTypeType/(base))</p></summary>
			ePIPELINES = 11,
			/// <summary>eUNDECLARED<p>Numeration value="UNDECLARED"<br/>Component location: Data.Cytabex.ModelDefinition.Schemas.Sales_Invoice: (/FormularioSales_Invoice/TransportTypeType/(base))</p></summary>
			eUNDECLARED = 12,
			/// <summary>Invalid</summary>
			Invalid = -1
		}

		/// <summary>Gets or sets the data of the element as an enumeration</summary>
		public TransportTypeType.EnumValues EnumerationValue
		{
			get { Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed]; return (TransportTypeType.EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 13); }
			set { Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed]; if ((int)value >= 0 && (int)value < 13) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int) value].stringValue); else throw new System.IndexOutOfRangeException(); }
		}

		/// <summary>Gets or sets the data of the element as XML literal content</summary>
		public string Value
		{
			get { Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, mi); }
			set { Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value); }
		}

		/// <summary>Sets the xsi:type attribute to the actual type of this instance.</summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TransportType", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new TransportTypeType((System.Xml.XmlNode) InnerCurrent); } }
		}
	}
}
