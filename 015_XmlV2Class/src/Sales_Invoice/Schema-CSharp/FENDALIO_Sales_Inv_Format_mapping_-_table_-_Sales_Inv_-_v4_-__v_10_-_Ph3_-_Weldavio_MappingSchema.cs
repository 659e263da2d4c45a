using System;
using System.Xml;
using Altova.Xml;
using System.Xml.Schema;
using Altova.Types;
using System.Collections;
using XmlV2Class;

namespace XmlV2Class.Sales_Invoice
{

	/// <summary>
	/// - Corresponds to the WSDL type SubLedgerAccountNumberType. 
	/// - Properties:  _TypeName=SubLedgerAccountNumberType ; XBRLLabel=Sub ledger account number ; XBRLDescription=The number of the sub-ledger account number. ; useContextForImport=true ; TreatSchemaAsMapping=true 
	/// - Mapping Annotations: 
	///   - http://www.altova.com/mapforce<mapforce:dataType_quot_picture_quot type="quot_string_quot"></mapforce:dataType_quot_picture_quot>
	///   - http://www.altova.com/mapforce<map:drille attributeType="" documentation="" drillTargetElement="" drillTargetNamespace="" globalTypeName="SubLedgerAccountNumberType" input="False" isSimpleType="False" isStartPoint="True" localName="SubLedgerAccountNumberType" localTable="" output="True" sortOrder="true" symbol="" templateType="" width="300" likeParentMultipicity="False" minOccurs="0" maxOccurs="1" id="F3D14D18-7B2F-42DC-A3B4-471E7A60B314" connectionType="Custom"><map:drillScope type="optional"/><map:recursive state="-1"/><spy:index gradientColor="X" column="X" indexColumnName="columna"/><shape:signatures base="[SubLedgerAccountNumberType]&amp;#xD;SubLedgerAccountNumberString&amp;#xD;"/></map:drille>
	/// </summary>
	public class SubLedgerAccountNumberType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType]); } }

	
	// Begin Type "SubLedgerAccountNumberType" 
		#region Constructor Operations

		public SubLedgerAccountNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}

		#endregion // Constructor Operations
	// End Type "SubLedgerAccountNumberType" 

		#region Element indexers/getters by type or by element name

			#region Element indexers/getters by type name


			#endregion Element indexers/getters by type or by element name

			#region Element indexers/getters by element name


			#endregion
		#endregion Element indexers/getters by type or by element name

		#region Collection Members

		#endregion Collection Members

		#region Members of XML Schema type SubLedgerAccountNumberType

		public string Value {
			get
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Members of XML Schema type SubLedgerAccountNumberType

		#region Simple Type Facet Values

		#endregion Simple Type Facet Values

		#region Custom Members

		#endregion // Custom Members

		#region Contained attribute types

		#endregion

		#region Contained compositor types

		#endregion

		#region class Enumerator

		/// <summary>
		/// An enumerator providing statically typed access to the items in a :m-rule element or :m-rule group
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current { get { return new SubLedgerAccountNumberType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}

	/// <summary>
	/// - Corresponds to the WSDL type SubLedgerAccountNumberType2. 
	///  - Properties:  TreatSchemaAsMapping=true  BaseXmlSchemaType=SubLedgerAccountNumberType  ComplexTypeAnon=false 
	/// - Mapping Annotations: None.
	/// </summary>
	public class SubLedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType2]); } }

	
	// Begin Type "SubLedgerAccountNumberType2" 
		#region Constructor Operations

		public SubLedgerAccountNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}

		#endregion // Constructor Operations
	// End Type "SubLedgerAccountNumberType2" 

		#region Simple Type Facet Values

		#endregion Simple Type Facet Values

		#region Custom Members

		#endregion // Custom Members
	}

	/// <summary>
	/// - Corresponds to the WSDL type WarehouseNumberType. 
	/// - Properties:  _TypeName=WarehouseNumberType ; XBRLLabel=Warehouse number ; XBRLDescription=The number of the warehouse relating to the identified delivery address.  This value is required if the delivery address is the head office. ; useContextForImport=true ; TreatSchemaAsMapping=true 
	/// - Mapping Annotations: 
	///   - http://www.altova.com/mapforce<mapforce:dataType_quot_picture_quot type="quot_string_quot"></mapforce:dataType_quot_picture_quot>
	///   - http://www.altova.com/mapforce<map:drille attributeType="" documentation="" drillTargetElement="" drillTargetNamespace="" globalTypeName="WarehouseNumberType" input="False" isSimpleType="False" isStartPoint="True" localName="WarehouseNumberType" localTable="" output="True" sortOrder="true" symbol="" templateType="" width="300" likeParentMultipicity="False" minOccurs="0" maxOccurs="1" id="992CD2DE-301D-4D40-8E69-29DBE09F811A" connectionType="Custom"><map:drillScope type="optional"/><map:recursive state="-1"/><spy:index gradientColor="X" column="X" indexColumnName="columna"/><shape:signatures base="[WarehouseNumberType]&amp;#xD;WarehouseNumberString&amp;#xD;"/></map:drille>
	/// </summary>
	public class WarehouseNumberType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_WarehouseNumberType]); } }

	
	// Begin Type "WarehouseNumberType" 
		#region Constructor Operations

		public WarehouseNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}

		#endregion // Constructor Operations
	// End Type "WarehouseNumberType" 

		#region Element indexers/getters by type or by element name

			#region Element indexers/getters by type name


			#endregion Element indexers/getters by type or by element name

			#region Element indexers/getters by element name


			#endregion
		#endregion Element indexers/getters by type or by element name

		#region Collection Members

		#endregion Collection Members

		#region Members of XML Schema type WarehouseNumberType

		public string Value {
			get
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Members of XML Schema type WarehouseNumberType

		#region Simple Type Facet Values

		#endregion Simple Type Facet Values

		#region Custom Members

		#endregion // Custom Members

		#region Contained attribute types

		#endregion

		#region Contained compositor types

		#endregion

		#region class Enumerator

		/// <summary>
		/// An enumerator providing statically typed access to the items in a :m-rule element or :m-rule group
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current { get { return new WarehouseNumberType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}

	/// <summary>
	/// - Corresponds to the WSDL type WarehouseNumberType2. 
	///  - Properties:  TreatSchemaAsMapping=true  BaseXmlSchemaType=WarehouseNumberType  ComplexTypeAnon=false 
	/// - Mapping Annotations: None.
	/// </summary>
	public class WarehouseNumberType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_WarehouseNumberType2]); } }

	
	// Begin Type "WarehouseNumberType2" 
		#region Constructor Operations

		public WarehouseNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}

		#endregion // Constructor Operations
	// End Type "WarehouseNumberType2" 

		#region Simple Type Facet Values

		#endregion Simple Type Facet Values

		#region Custom Members

		#endregion // Custom Members
	}

	/// <summary>
	/// - Corresponds to the WSDL type CompanyNumberType5. 
	/// - Properties:  _TypeName=CompanyNumberType ; XBRLLabel=Company number ; XBRLDescription=The number of the company with the delivery address. ; useContextForImport=true ; TreatSchemaAsMapping=true 
	/// - Mapping Annotations: 
	///   - http://www.altova.com/mapforce<mapforce:dataType_quot_picture_quot type="quot_string_quot"></mapforce:dataType_quot_picture_quot>
	///   - http://www.altova.com/mapforce<map:drille attributeType="" documentation="" drillTargetElement="" drillTargetNamespace="" globalTypeName="CompanyNumberType" input="False" isSimpleType="False" isStartPoint="True" localName="CompanyNumberType" localTable="" output="True" sortOrder="true" symbol="" templateType="" width="300" likeParentMultipicity="False" minOccurs="0" maxOccurs="1" id="2A3AD38E-A21E-4755-8DC1-9F978FC6311A" connectionType="Custom"><map:drillScope type="optional"/><map:recursive state="-1"/><spy:index gradientColor="X" column="X" indexColumnName="columna"/><shape:signatures base="[CompanyNumberType]&amp;#xD;CompanyNumberString&amp;#xD;"/></map:drille>
	/// </summary>
	public class CompanyNumberType5 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CompanyNumberType5]); } }

	
	// Begin Type "CompanyNumberType5" 
		#region Constructor Operations

		public CompanyNumberType5(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}

		#endregion // Constructor Operations
	// End Type "CompanyNumberType5" 

		#region Element indexers/getters by type or by element name

			#region Element indexers/getters by type name


			#endregion Element indexers/getters by type or by element name

			#region Element indexers/getters by element name


			#endregion
		#endregion Element indexers/getters by type or by element name

		#region Collection Members

		#endregion Collection Members

		#region Members of XML Schema type CompanyNumberType5

		public string Value {
			get
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CompanyNumberType5_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CompanyNumberType5_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Members of XML Schema type CompanyNumberType5

		#region Simple Type Facet Values

		#endregion Simple Type Facet Values

		#region Custom Members

		#endregion // Custom Members

		#region Contained attribute types

		#endregion

		#region Contained compositor types

		#endregion

		#region class Enumerator

		/// <summary>
		/// An enumerator providing statically typed access to the items in a :m-rule element or :m-rule group
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current { get { return new CompanyNumberType5((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}

	/// <summary>
	/// - Corresponds to the WSDL type CompanyNumberType6. 
	///  - Properties:  TreatSchemaAsMapping=true  BaseXmlSchemaType=CompanyNumberType  ComplexTypeAnon=false 
	/// - Mapping Annotations: None.
	/// </summary>
	public class CompanyNumberType6 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CompanyNumberType6]); } }

	
	// Begin Type "CompanyNumberType6" 
		#region Constructor Operations

		public CompanyNumberType6(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}

		#endregion // Constructor Operations
	// End Type "CompanyNumberType6" 

		#region Simple Type Facet Values

		#endregion Simple Type Facet Values

		#region Custom Members

		#endregion // Custom Members
	}

	/// <summary>
	/// - Corresponds to the WSDL type OrderNumberType. 
	/// - Properties:  _TypeName=OrderNumberType ; XBRLLabel=Order number ; XBRLDescription=The unique identifier for the order. ; useContextForImport=false ; TreatSchemaAsMapping=true 
	/// - Mapping Annotations: 
	///   - http://www.altova.com/mapforce<mapforce:dataType_quot_picture_quot type="quot_string_quot"></mapforce:dataType_quot_picture_quot>
	///   - http://www.altova.com/mapforce<map:drille attributeType="" documentation="" drillTargetElement="" drillTargetNamespace="" globalTypeName="OrderNumberType" input="False" isSimpleType="False" isStartPoint="True" localName="OrderNumberType" localTable="" output="True" sortOrder="true" symbol="" templateType="" width="300" likeParentMultipicity="False" minOccurs="0" maxOccurs="1" id="95231937-E693-4E37-9D78-BCE27663FD72" connectionType="Custom"><map:drillScope type="optional"/><map:recursive state="-1"/><spy:index gradientColor="X" column="X" indexColumnName="columna"/><shape:signatures base="[OrderNumberType]&amp;#xD;OrderNumberString&amp;#xD;"/></map:drille>
	/// </summary>
	public class OrderNumberType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_OrderNumberType]); } }

	
	// Begin Type "OrderNumberType" 
		#region Constructor Operations

		public OrderNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}

		#endregion // Constructor Operations
	// End Type "OrderNumberType" 

		#region Element indexers/getters by type or by element name

			#region Element indexers/getters by type name


			#endregion Element indexers/getters by type or by element name

			#region Element indexers/getters by element name


			#endregion
		#endregion Element indexers/getters by type or by element name

		#region Collection Members

		#endregion Collection Members

		#region Members of XML Schema type OrderNumberType

		public string Value {
			get
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Members of XML Schema type OrderNumberType

		#region Simple Type Facet Values

		#endregion Simple Type Facet Values

		#region Custom Members

		#endregion // Custom Members

		#region Contained attribute types

		#endregion

		#region Contained compositor types

		#endregion

		#region class Enumerator

		/// <summary>
		/// An enumerator providing statically typed access to the items in a :m-rule element or :m-rule group
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current { get { return new OrderNumberType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}

	/// <summary>
	/// - Corresponds to the WSDL type OrderNumberType2. 
	///  - Properties:  TreatSchemaAsMapping=true  BaseXmlSchemaType=OrderNumberType  ComplexTypeAnon=false 
	/// - Mapping Annotations: None.
	/// </summary>
	public class OrderNumberType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_OrderNumberType2]); } }

	
	// Begin Type "OrderNumberType2" 
		#region Constructor Operations

		public OrderNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}

		#endregion // Constructor Operations
	// End Type "OrderNumberType2" 

		#region Simple Type Facet Values

		#endregion Simple Type Facet Values

		#region Custom Members

		#endregion // Custom Members
	}

	/// <summary>
	/// - Corresponds to the WSDL type UnitPriceType5. 
	/// - Properties:  _TypeName=UnitPriceType ; XBRLLabel=Unit Price ; XBRLDescription=The amount of the unit price. ; useContextForImport=true ; TreatSchemaAsMapping=true 
	/// - Mapping Annotations: 
	///   - http://www.altova.com/mapforce<mapforce:dataType_quot_picture_quot type="quot_string_quot"></mapforce:dataType_quot_picture_quot>
	///   - http://www.altova.com/mapforce<map:drille attributeType="" documentation="" drillTargetElement="" drillTargetNamespace="" globalTypeName="UnitPriceType" input="False" isSimpleType="False" isStartPoint="True" localName="UnitPriceType" localTable="" output="True" sortOrder="true" symbol="" templateType="" width="300" likeParentMultipicity="False" minOccurs="0" maxOccurs="1" id="8282C959-54E4-45B8-97A5-B308F442E985" connectionType="Custom"><map:drillScope type="optional"/><map:recursive state="-1"/><spy:index gradientColor="X" column="X" indexColumnName="columna"/><shape:signatures base="[UnitPriceType]&amp;#xD;AmountType&amp;#xD;"/></map:drille>
	/// </summary>
	public class UnitPriceType5 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_UnitPriceType5]); } }

	
	// Begin Type "UnitPriceType5" 
		#region Constructor Operations

		public UnitPriceType5(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}

		#endregion // Constructor Operations
	// End Type "UnitPriceType5" 

		#region Element indexers/getters by type or by element name

			#region Element indexers/getters by type name


			#endregion Element indexers/getters by type or by element name

			#region Element indexers/getters by element name


			#endregion
		#endregion Element indexers/getters by type or by element name

		#region Collection Members

		#endregion Collection Members

		#region Members of XML Schema type UnitPriceType5

		public decimal Value {
			get
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_UnitPriceType5_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_UnitPriceType5_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Members of XML Schema type UnitPriceType5

		#region Simple Type Facet Values

		#endregion Simple Type Facet Values

		#region Custom Members

		#endregion // Custom Members

		#region Contained attribute types

		#endregion

		#region Contained compositor types

		#endregion

		#region class Enumerator

		/// <summary>
		/// An enumerator providing statically typed access to the items in a :m-rule element or :m-rule group
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current { get { return new UnitPriceType5((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}

	/// <summary>
	/// - Corresponds to the WSDL type UnitPriceType6. 
	///  - Properties:  TreatSchemaAsMapping=true  BaseXmlSchemaType=UnitPriceType  ComplexTypeAnon=false 
	/// - Mapping Annotations: None.
	/// </summary>
	public class UnitPriceType6 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_UnitPriceType6]); } }

	
	// Begin Type "UnitPriceType6" 
		#region Constructor Operations

		public UnitPriceType6(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}

		#endregion // Constructor Operations
	// End Type "UnitPriceType6" 

		#region Simple Type Facet Values

		#endregion Simple Type Facet Values

		#region Custom Members

		#endregion // Custom Members
	}

	/// <summary>
	/// - Corresponds to the WSDL type PUMQuantityType. 
	/// - Properties:  _TypeName=PUMQuantityType ; XBRLLabel=PUM Quantity ; XBRLDescription=The quantity of units (based on the Purchasing Unit of Measure (PUM)); GROUP - PUM &amp;amp; CUM. ; useContextForImport=true ; TreatSchemaAsMapping=true 
	/// - Mapping Annotations: 
	///   - http://www.altova.com/mapforce<mapforce:dataType_quot_picture_quot type="quot_string_quot"></mapforce:dataType_quot_picture_quot>
	///   - http://www.altova.com/mapforce<map:drille attributeType="" documentation="" drillTargetElement="" drillTargetNamespace="" globalTypeName="PUMQuantityType" input="False" isSimpleType="False" isStartPoint="True" localName="PUMQuantityType" localTable="" output="True" sortOrder="true" symbol="" templateType="" width="300" likeParentMultipicity="False" minOccurs="0" maxOccurs="1" id="967B1909-69BE-4313-BC5B-D66E9CC7C8AF" connectionType="Custom"><map:drillScope type="optional"/><map:recursive state="-1"/><spy:index gradientColor="X" column="X" indexColumnName="columna"/><shape:signatures base="[PUMQuantityType]&amp;#xD;QuantityType&amp;#xD;"/></map:drille>
	/// </summary>
	public class PUMQuantityType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_PUMQuantityType]); } }

	
	// Begin Type "PUMQuantityType" 
		#region Constructor Operations

		public PUMQuantityType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}

		#endregion // Constructor Operations
	// End Type "PUMQuantityType" 

		#region Element indexers/getters by type or by element name

			#region Element indexers/getters by type name


			#endregion Element indexers/getters by type or by element name

			#region Element indexers/getters by element name


			#endregion
		#endregion Element indexers/getters by type or by element name

		#region Collection Members

		#endregion Collection Members

		#region Members of XML Schema type PUMQuantityType

		public decimal Value {
			get
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Members of XML Schema type PUMQuantityType

		#region Simple Type Facet Values

		#endregion Simple Type Facet Values

		#region Custom Members

		#endregion // Custom Members

		#region Contained attribute types

		#endregion

		#region Contained compositor types

		#endregion

		#region class Enumerator

		/// <summary>
		/// An enumerator providing statically typed access to the items in a :m-rule element or :m-rule group
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current { get { return new PUMQuantityType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}

	/// <summary>
	/// - Corresponds to the WSDL type PUMQuantityType2. 
	///  - Properties:  TreatSchemaAsMapping=true  BaseXmlSchemaType=PUMQuantityType  ComplexTypeAnon=false 
	/// - Mapping Annotations: None.
	/// </summary>
	public class PUMQuantityType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_PUMQuantityType2]); } }

	
	// Begin Type "PUMQuantityType2" 
		#region Constructor Operations

		public PUMQuantityType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}

		#endregion // Constructor Operations
	// End Type "PUMQuantityType2" 

		#region Simple Type Facet Values

		#endregion Simple Type Facet Values

		#region Custom Members

		#endregion // Custom Members
	}

	/// <summary>
	/// - Corresponds to the WSDL type CUMQuantityType. 
	/// - Properties:  _TypeName=CUMQuantityType ; XBRLLabel=CUM Quantity ; XBRLDescription=The quantity of units (based on the Quantity Unit of Measure (CUM) in the quantity element); GROUP - PUM &amp;amp; CUM ; useContextForImport=true ; TreatSchemaAsMapping=true 
	/// - Mapping Annotations: 
	///   - http://www.altova.com/mapforce<mapforce:dataType_quot_picture_quot type="quot_string_quot"></mapforce:dataType_quot_picture_quot>
	///   - http://www.altova.com/mapforce<map:drille attributeType="" documentation="" drillTargetElement="" drillTargetNamespace="" globalTypeName="CUMQuantityType" input="False" isSimpleType="False" isStartPoint="True" localName="CUMQuantityType" localTable="" output="True" sortOrder="true" symbol="" templateType="" width="300" likeParentMultipicity="False" minOccurs="0" maxOccurs="1" id="38EDF983-D441-454C-AD5C-2A7FFE9D48D9" connectionType="Custom"><map:drillScope type="optional"/><map:recursive state="-1"/><spy:index gradientColor="X" column="X" indexColumnName="columna"/><shape:signatures base="[CUMQuantityType]&amp;#xD;QuantityType&amp;#xD;"/></map:drille>
	/// </summary>
	public class CUMQuantityType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CUMQuantityType]); } }

	
	// Begin Type "CUMQuantityType" 
		#region Constructor Operations

		public CUMQuantityType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}

		#endregion // Constructor Operations
	// End Type "CUMQuantityType" 

		#region Element indexers/getters by type or by element name

			#region Element indexers/getters by type name


			#endregion Element indexers/getters by type or by element name

			#region Element indexers/getters by element name


			#endregion
		#endregion Element indexers/getters by type or by element name

		#region Collection Members

		#endregion Collection Members

		#region Members of XML Schema type CUMQuantityType

		public decimal Value {
			get
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Members of XML Schema type CUMQuantityType

		#region Simple Type Facet Values

		#endregion Simple Type Facet Values

		#region Custom Members

		#endregion // Custom Members

		#region Contained attribute types

		#endregion

		#region Contained compositor types

		#endregion

		#region class Enumerator

		/// <summary>
		/// An enumerator providing statically typed access to the items in a :m-rule element or :m-rule group
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current { get { return new CUMQuantityType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}

	/// <summary>
	/// - Corresponds to the WSDL type CUMQuantityType2. 
	///  - Properties:  TreatSchemaAsMapping=true  BaseXmlSchemaType=CUMQuantityType  ComplexTypeAnon=false 
	/// - Mapping Annotations: None.
	/// </summary>
	public class CUMQuantityType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CUMQuantityType2]); } }

	
	// Begin Type "CUMQuantityType2" 
		#region Constructor Operations

		public CUMQuantityType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}

		#endregion // Constructor Operations
	// End Type "CUMQuantityType2" 

		#region Simple Type Facet Values

		#endregion Simple Type Facet Values

		#region Custom Members

		#endregion // Custom Members
	}

	/// <summary>
	/// - Corresponds to the WSDL type CommentsType3. 
	/// - Properties:  _TypeName=CommentsType ; XBRLLabel=Comments ; XBRLDescription=Comments ; useContextForImport=true ; TreatSchemaAsMapping=true 
	/// - Mapping Annotations: 
	///   - http://www.altova.com/mapforce<mapforce:dataType_quot_picture_quot type="quot_string_quot"></mapforce:dataType_quot_picture_quot>
	///   - http://www.altova.com/mapforce<map:drille attributeType="" documentation="" drillTargetElement="" drillTargetNamespace="" globalTypeName="CommentsType" input="False" isSimpleType="False" isStartPoint="True" localName="CommentsType" localTable="" output="True" sortOrder="true" symbol="" templateType="" width="300" likeParentMultipicity="False" minOccurs="0" maxOccurs="1" id="DE5A7BEE-890C-4C4E-9784-911BC9203575" connectionType="Custom"><map:drillScope type="optional"/><map:recursive state="-1"/><spy:index gradientColor="X" column="X" indexColumnName="columna"/><shape:signatures base="[CommentsType]&amp;#xD;CommentsString&amp;#xD;"/></map:drille>
	/// </summary>
	public class CommentsType3 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CommentsType3]); } }

	
	// Begin Type "CommentsType3" 
		#region Constructor Operations

		public CommentsType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}

		#endregion // Constructor Operations
	// End Type "CommentsType3" 

		#region Element indexers/getters by type or by element name

			#region Element indexers/getters by type name


			#endregion Element indexers/getters by type or by element name

			#region Element indexers/getters by element name


			#endregion
		#endregion Element indexers/getters by type or by element name

		#region Collection Members

		#endregion Collection Members

		#region Members of XML Schema type CommentsType3

		public string Value {
			get
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Members of XML Schema type CommentsType3

		#region Simple Type Facet Values

		#endregion Simple Type Facet Values

		#region Custom Members

		#endregion // Custom Members

		#region Contained attribute types

		#endregion

		#region Contained compositor types

		#endregion

		#region class Enumerator

		/// <summary>
		/// An enumerator providing statically typed access to the items in a :m-rule element or :m-rule group
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current { get { return new CommentsType3((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}

	/// <summary>
	/// - Corresponds to the WSDL type CommentsType4. 
	///  - Properties:  TreatSchemaAsMapping=true  BaseXmlSchemaType=CommentsType  ComplexTypeAnon=false 
	/// - Mapping Annotations: None.
	/// </summary>
	public class CommentsType4 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CommentsType4]); } }

	
	// Begin Type "CommentsType4" 
		#region Constructor Operations

		public CommentsType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}

		#endregion // Constructor Operations
	// End Type "CommentsType4" 

		#region Simple Type Facet Values

		#endregion Simple Type Facet Values

		#region Custom Members

		#endregion // Custom Members
	}

	/// <summary>
	/// - Corresponds to the WSDL type RouteTypeType. 
	/// - Properties:  _TypeName=RouteTypeType ; XBRLLabel=Route type ; XBRLDescription=The type of route identifies the route/route option being followed in the  B2B solution. ; useContextForImport=true ; TreatSchemaAsMapping=true 
	/// - Mapping Annotations: 
	///   - http://www.altova.com/mapforce<mapforce:dataType_quot_picture_quot type="quot_string_quot"></mapforce:dataType_quot_picture_quot>
	///   - http://www.altova.com/mapforce<map:drille attributeType="" documentation="" drillTargetElement="" drillTargetNamespace="" globalTypeName="RouteTypeType" input="False" isSimpleType="False" isStartPoint="True" localName="RouteTypeType" localTable="" output="True" sortOrder="true" symbol="" templateType="" width="300" likeParentMultipicity="False" minOccurs="0" maxOccurs="1" id="62A51923-0E6F-49EA-BED5-2C03D2214E88" isCollapsed="true" connectionType="Custom"><map:drillScope type="optional"/><map:recursive state="-1"/><spy:index gradientColor="X" column="X" indexColumnName="columna"/><shape:signatures base="[RouteTypeType]&amp;#xD;RouteType&amp;#xD;"/></map:drille>
	/// </summary>
	public class RouteTypeType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_RouteTypeType]); } }

	
	// Begin Type "RouteTypeType" 
		#region Constructor Operations

		public RouteTypeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers() {
		}

		#endregion // Constructor Operations
	// End Type "RouteTypeType" 

		#region Element indexers/getters by type or by element name

			#region Element indexers/getters by type name


			#endregion Element indexers/getters by type or by element name

			#region Element indexers/getters by element name


			#endregion
		#endregion Element indexers/getters by type or by element name

		#region Collection Members

		#endregion Collection Members

		#region Members of XML Schema type RouteTypeType

		public EnumValues EnumerationValue {
			get
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
			return (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 6);
			}
			set
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
			if ((int)value >= 0 && (int)value < 6)
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
			else
				throw new System.IndexOutOfRangeException();
			}
		}

		public string Value {
			get
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Members of XML Schema type RouteTypeType

		#region Simple Type Facet Values

		#endregion Simple Type Facet Values

		#region Custom Members
			public void SetXsiType()
			{
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("RouteType", ""));
			}
		#endregion // Custom Members

		#region Contained attribute types

		#endregion

		#region Contained compositor types

		#endregion

		#region class Enumerator

		/// <summary>
		/// An enumerator providing statically typed access to the items in a :m-rule element or :m-rule group
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current { get { return new RouteTypeType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
		public enum EnumValues
		{ 
			eDTD = 0,
			eDTPO = 1,
			eDTPD = 2,
			ePTP = 3,
			ePOTD = 4,
			ePDTD = 5,
			Invalid = -1,
		}

	}
}
