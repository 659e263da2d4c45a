using Altova;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;


namespace XmlV2Class
{
namespace Transport_Document_Container
{
	#region LogTextType Class
	/// <summary>
	/// A class representing a reusable complexType declaration for a element with <a href="http://www.xml.org/xpath">XPath</a> expression /TransportDocument/LogEntry/LogText.
	/// </summary>
	public class LogTextType : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_LogTextType]);
			}
		}
	
		public LogTextType(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
		#region Value

		/// <summary>
		/// Gets or sets the mixed data of the element.
		/// </summary>
		public string Value			
		{
			get
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
	return XmlTreeOperations.CastToString(Node, memInfo);
			}
			set
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
	XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}
		#endregion
	
		#region Ennumerator
		/// <summary>
		/// Ennumerator class for LogTextType class.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new LogTextType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}
	#endregion
	#region LogTextType2 Class
	/// <summary>
	/// A class representing an anonymous simple type. This type is used in one or more schema elements as defined in the comment.
	/// Used in element declarations:
	///   element /TransportDocument/LogEntry/LogText.
	/// </summary>
	public class LogTextType2 : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_LogTextType2]);
			}
		}
	
		public LogTextType2(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
	}
	#endregion
	#region PackageUseTypeType Class
	/// <summary>
	/// A class representing a reusable complexType declaration for a element with <a href="http://www.xml.org/xpath">XPath</a> expression /TransportDocument/PackageUse.
	/// </summary>
	public class PackageUseTypeType : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_PackageUseTypeType]);
			}
		}
	
		public PackageUseTypeType(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
		#region EnumerationValue

		/// <summary>
		/// Gets or sets the enumeration value of the mixed value of the element.
		/// </summary>
		public PackageUseTypeType.EnumValues EnumerationValue			
		{
			get
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				return (PackageUseTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(memInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, memInfo), 1, 2);
			}
			set
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				if((int)value >= 0 && (int)value < 2)
					Altova.Xml.XmlTreeOperations.SetValue(Node, memInfo, memInfo.DataType.facets[(int)value + 1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		#endregion
		#region Value

		/// <summary>
		/// Gets or sets the mixed data of the element.
		/// </summary>
		public string Value			
		{
			get
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
	return XmlTreeOperations.CastToString(Node, memInfo);
			}
			set
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
	XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}
		#endregion
		#region xsitype

		/// <summary>
		/// Sets the xsi:type attribute to the derived type name.
		/// </summary>
		public void SetXsiType() 
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PackageUseType", ""));
		}
		#endregion
	
		#region Ennumerator
		/// <summary>
		/// Ennumerator class for PackageUseTypeType class.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new PackageUseTypeType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
		#region PackageUse enum

		public enum EnumValues
		{
			eRESUABLE = 0,
			eDISPOSABLE = 1,
			Invalid = -1,
		}
		#endregion
	}
	#endregion
	#region CapacityType Class
	/// <summary>
	/// A class representing a reusable complexType declaration for a element with <a href="http://www.xml.org/xpath">XPath</a> expression /TransportDocument/CargoLoad/Capacity.
	/// </summary>
	public class CapacityType : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_CapacityType]);
			}
		}
	
		public CapacityType(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
		#region Value

		/// <summary>
		/// Gets or sets the mixed data of the element.
		/// </summary>
		public decimal Value			
		{
			get
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed];
	return XmlTreeOperations.CastToDecimal(Node, memInfo);
			}
			set
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed];
	XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}
		#endregion
	
		#region Ennumerator
		/// <summary>
		/// Ennumerator class for CapacityType class.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new CapacityType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}
	#endregion
	#region CapacityType2 Class
	/// <summary>
	/// A class representing an anonymous simple type. This type is used in one or more schema elements as defined in the comment.
	/// Used in element declarations:
	///   element /TransportDocument/CargoLoad/Capacity.
	/// </summary>
	public class CapacityType2 : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_CapacityType2]);
			}
		}
	
		public CapacityType2(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
	}
	#endregion
	#region ActiveType Class
	/// <summary>
	/// A class representing a reusable complexType declaration for a element with <a href="http://www.xml.org/xpath">XPath</a> expression /TransportDocument/CargoLoad/Active.
	/// </summary>
	public class ActiveType : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_ActiveType]);
			}
		}
	
		public ActiveType(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
		#region Value

		/// <summary>
		/// Gets or sets the mixed data of the element.
		/// </summary>
		public bool Value			
		{
			get
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
	return XmlTreeOperations.CastToBool(Node, memInfo);
			}
			set
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
	XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}
		#endregion
	
		#region Ennumerator
		/// <summary>
		/// Ennumerator class for ActiveType class.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new ActiveType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}
	#endregion
	#region ActiveType2 Class
	/// <summary>
	/// A class representing an anonymous simple type. This type is used in one or more schema elements as defined in the comment.
	/// Used in element declarations:
	///   element /TransportDocument/CargoLoad/Active.
	/// </summary>
	public class ActiveType2 : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_ActiveType2]);
			}
		}
	
		public ActiveType2(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
	}
	#endregion
	#region CompanyNumberType Class
	/// <summary>
	/// A class representing a reusable complexType declaration for a element with <a href="http://www.xml.org/xpath">XPath</a> expression /TransportDocument/ProductData/Product/CompanyNumber.
	/// </summary>
	public class CompanyNumberType : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_CompanyNumberType]);
			}
		}
	
		public CompanyNumberType(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
		#region Value

		/// <summary>
		/// Gets or sets the mixed data of the element.
		/// </summary>
		public string Value			
		{
			get
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];
	return XmlTreeOperations.CastToString(Node, memInfo);
			}
			set
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];
	XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}
		#endregion
	
		#region Ennumerator
		/// <summary>
		/// Ennumerator class for CompanyNumberType class.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new CompanyNumberType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}
	#endregion
	#region CompanyNumberType2 Class
	/// <summary>
	/// A class representing an anonymous simple type. This type is used in one or more schema elements as defined in the comment.
	/// Used in element declarations:
	///   element /TransportDocument/ProductData/Product/CompanyNumber.
	/// </summary>
	public class CompanyNumberType2 : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_CompanyNumberType2]);
			}
		}
	
		public CompanyNumberType2(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
	}
	#endregion
	#region CompanyPartNumberType Class
	/// <summary>
	/// A class representing a reusable complexType declaration for a element with <a href="http://www.xml.org/xpath">XPath</a> expression /TransportDocument/ProductData/Product/CompanyPartNumber.
	/// </summary>
	public class CompanyPartNumberType : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_CompanyPartNumberType]);
			}
		}
	
		public CompanyPartNumberType(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
		#region Value

		/// <summary>
		/// Gets or sets the mixed data of the element.
		/// </summary>
		public string Value			
		{
			get
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
	return XmlTreeOperations.CastToString(Node, memInfo);
			}
			set
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
	XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}
		#endregion
	
		#region Ennumerator
		/// <summary>
		/// Ennumerator class for CompanyPartNumberType class.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new CompanyPartNumberType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}
	#endregion
	#region CompanyPartNumberType2 Class
	/// <summary>
	/// A class representing an anonymous simple type. This type is used in one or more schema elements as defined in the comment.
	/// Used in element declarations:
	///   element /TransportDocument/ProductData/Product/CompanyPartNumber.
	/// </summary>
	public class CompanyPartNumberType2 : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_CompanyPartNumberType2]);
			}
		}
	
		public CompanyPartNumberType2(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
	}
	#endregion
	#region SupplierNumberType Class
	/// <summary>
	/// A class representing a reusable complexType declaration for a element with <a href="http://www.xml.org/xpath">XPath</a> expression /TransportDocument/ProductData/Product/SupplierNumber.
	/// </summary>
	public class SupplierNumberType : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_SupplierNumberType]);
			}
		}
	
		public SupplierNumberType(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
		#region Value

		/// <summary>
		/// Gets or sets the mixed data of the element.
		/// </summary>
		public string Value			
		{
			get
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed];
	return XmlTreeOperations.CastToString(Node, memInfo);
			}
			set
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed];
	XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}
		#endregion
	
		#region Ennumerator
		/// <summary>
		/// Ennumerator class for SupplierNumberType class.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new SupplierNumberType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}
	#endregion
	#region SupplierNumberType2 Class
	/// <summary>
	/// A class representing an anonymous simple type. This type is used in one or more schema elements as defined in the comment.
	/// Used in element declarations:
	///   element /TransportDocument/ProductData/Product/SupplierNumber.
	/// </summary>
	public class SupplierNumberType2 : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_SupplierNumberType2]);
			}
		}
	
		public SupplierNumberType2(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
	}
	#endregion
	#region SupplierPartNumberType Class
	/// <summary>
	/// A class representing a reusable complexType declaration for a element with <a href="http://www.xml.org/xpath">XPath</a> expression /TransportDocument/ProductData/Product/SupplierPartNumber.
	/// </summary>
	public class SupplierPartNumberType : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_SupplierPartNumberType]);
			}
		}
	
		public SupplierPartNumberType(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
		#region Value

		/// <summary>
		/// Gets or sets the mixed data of the element.
		/// </summary>
		public string Value			
		{
			get
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed];
	return XmlTreeOperations.CastToString(Node, memInfo);
			}
			set
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed];
	XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}
		#endregion
	
		#region Ennumerator
		/// <summary>
		/// Ennumerator class for SupplierPartNumberType class.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new SupplierPartNumberType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}
	#endregion
	#region SupplierPartNumberType2 Class
	/// <summary>
	/// A class representing an anonymous simple type. This type is used in one or more schema elements as defined in the comment.
	/// Used in element declarations:
	///   element /TransportDocument/ProductData/Product/SupplierPartNumber.
	/// </summary>
	public class SupplierPartNumberType2 : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_SupplierPartNumberType2]);
			}
		}
	
		public SupplierPartNumberType2(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
	}
	#endregion
	#region DescriptionType3 Class
	/// <summary>
	/// A class representing a reusable complexType declaration for a element with <a href="http://www.xml.org/xpath">XPath</a> expression /TransportDocument/ProductData/Product/Description.
	/// </summary>
	public class DescriptionType3 : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_DescriptionType3]);
			}
		}
	
		public DescriptionType3(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
		#region Value

		/// <summary>
		/// Gets or sets the mixed data of the element.
		/// </summary>
		public string Value			
		{
			get
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed];
	return XmlTreeOperations.CastToString(Node, memInfo);
			}
			set
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed];
	XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}
		#endregion
	
		#region Ennumerator
		/// <summary>
		/// Ennumerator class for DescriptionType3 class.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new DescriptionType3((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}
	#endregion
	#region DescriptionType4 Class
	/// <summary>
	/// A class representing an anonymous simple type. This type is used in one or more schema elements as defined in the comment.
	/// Used in element declarations:
	///   element /TransportDocument/ProductData/Product/Description.
	/// </summary>
	public class DescriptionType4 : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_DescriptionType4]);
			}
		}
	
		public DescriptionType4(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
	}
	#endregion
	#region RelationTypeType Class
	/// <summary>
	/// A class representing a reusable complexType declaration for a element with <a href="http://www.xml.org/xpath">XPath</a> expression /TransportDocument/ResponsibleParty/Relation.
	/// </summary>
	public class RelationTypeType : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_RelationTypeType]);
			}
		}
	
		public RelationTypeType(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
		#region EnumerationValue

		/// <summary>
		/// Gets or sets the enumeration value of the mixed value of the element.
		/// </summary>
		public RelationTypeType.EnumValues EnumerationValue			
		{
			get
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				return (RelationTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(memInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, memInfo), 1, 2);
			}
			set
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				if((int)value >= 0 && (int)value < 2)
					Altova.Xml.XmlTreeOperations.SetValue(Node, memInfo, memInfo.DataType.facets[(int)value + 1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		#endregion
		#region Value

		/// <summary>
		/// Gets or sets the mixed data of the element.
		/// </summary>
		public string Value			
		{
			get
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
	return XmlTreeOperations.CastToString(Node, memInfo);
			}
			set
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
	XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}
		#endregion
		#region xsitype

		/// <summary>
		/// Sets the xsi:type attribute to the derived type name.
		/// </summary>
		public void SetXsiType() 
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("RelationType", ""));
		}
		#endregion
	
		#region Ennumerator
		/// <summary>
		/// Ennumerator class for RelationTypeType class.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new RelationTypeType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
		#region Relation enum

		public enum EnumValues
		{
			eCLIENT = 0,
			eSUPPLIER = 1,
			Invalid = -1,
		}
		#endregion
	}
	#endregion
	#region MethodOfValuationType Class
	/// <summary>
	/// A class representing a reusable complexType declaration for a element with <a href="http://www.xml.org/xpath">XPath</a> expression /TransportDocument/HtsInfo/MethodOfValuation.
	/// </summary>
	public class MethodOfValuationType : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_MethodOfValuationType]);
			}
		}
	
		public MethodOfValuationType(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
		#region EnumerationValue

		/// <summary>
		/// Gets or sets the enumeration value of the mixed value of the element.
		/// </summary>
		public MethodOfValuationType.EnumValues EnumerationValue			
		{
			get
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				return (MethodOfValuationType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(memInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, memInfo), 1, 11);
			}
			set
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				if((int)value >= 0 && (int)value < 11)
					Altova.Xml.XmlTreeOperations.SetValue(Node, memInfo, memInfo.DataType.facets[(int)value + 1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		#endregion
		#region Value

		/// <summary>
		/// Gets or sets the mixed data of the element.
		/// </summary>
		public string Value			
		{
			get
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
	return XmlTreeOperations.CastToString(Node, memInfo);
			}
			set
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
	XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}
		#endregion
		#region xsitype

		/// <summary>
		/// Sets the xsi:type attribute to the derived type name.
		/// </summary>
		public void SetXsiType() 
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MethodOfValuation", ""));
		}
		#endregion
	
		#region Ennumerator
		/// <summary>
		/// Ennumerator class for MethodOfValuationType class.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new MethodOfValuationType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
		#region MethodOfValuation enum

		public enum EnumValues
		{
			eTRANSACTION_VALUE_SIMILAR_GOODS = 0,
			eMERCHANTABILITY = 1,
			eTRANSACTION_VALUE_OF_GOODS = 2,
			eTRANSACTION_VALUE_OF_IDENTICAL_GOODS = 3,
			eVALUE_OF_SALES_PRICE = 4,
			eREBUILT_VALUE = 5,
			eTRANSACTION_VALUE_OF_LAST_RESORT = 6,
			eLAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL = 7,
			eLAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE = 8,
			eLAST_RESORT_UNIT_PRICE_VALUE_SALE = 9,
			eREBUILT_VALUE_LAST_RESORT = 10,
			Invalid = -1,
		}
		#endregion
	}
	#endregion
	#region UnitPriceType Class
	/// <summary>
	/// A class representing a reusable complexType declaration for a element with <a href="http://www.xml.org/xpath">XPath</a> expression /TransportDocument/HtsInfo/UnitPrice.
	/// </summary>
	public class UnitPriceType : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_UnitPriceType]);
			}
		}
	
		public UnitPriceType(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
		#region Value

		/// <summary>
		/// Gets or sets the mixed data of the element.
		/// </summary>
		public decimal Value			
		{
			get
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];
	return XmlTreeOperations.CastToDecimal(Node, memInfo);
			}
			set
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];
	XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}
		#endregion
	
		#region Ennumerator
		/// <summary>
		/// Ennumerator class for UnitPriceType class.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new UnitPriceType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}
	#endregion
	#region UnitPriceType2 Class
	/// <summary>
	/// A class representing an anonymous simple type. This type is used in one or more schema elements as defined in the comment.
	/// Used in element declarations:
	///   element /TransportDocument/HtsInfo/UnitPrice.
	/// </summary>
	public class UnitPriceType2 : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_UnitPriceType2]);
			}
		}
	
		public UnitPriceType2(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
	}
	#endregion
	#region HTSSupplierType Class
	/// <summary>
	/// A class representing a reusable complexType declaration for a element with <a href="http://www.xml.org/xpath">XPath</a> expression /TransportDocument/HtsInfo/HTSSupplier.
	/// </summary>
	public class HTSSupplierType : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_HTSSupplierType]);
			}
		}
	
		public HTSSupplierType(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
		#region Value

		/// <summary>
		/// Gets or sets the mixed data of the element.
		/// </summary>
		public string Value			
		{
			get
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
	return XmlTreeOperations.CastToString(Node, memInfo);
			}
			set
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
	XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}
		#endregion
	
		#region Ennumerator
		/// <summary>
		/// Ennumerator class for HTSSupplierType class.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new HTSSupplierType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}
	#endregion
	#region HTSSupplierType2 Class
	/// <summary>
	/// A class representing an anonymous simple type. This type is used in one or more schema elements as defined in the comment.
	/// Used in element declarations:
	///   element /TransportDocument/HtsInfo/HTSSupplier.
	/// </summary>
	public class HTSSupplierType2 : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_HTSSupplierType2]);
			}
		}
	
		public HTSSupplierType2(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
	}
	#endregion
	#region DedicatedTimeType Class
	/// <summary>
	/// A class representing a reusable complexType declaration for a element with <a href="http://www.xml.org/xpath">XPath</a> expression /TransportDocument/DedicatedTime.
	/// </summary>
	public class DedicatedTimeType : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_DedicatedTimeType]);
			}
		}
	
		public DedicatedTimeType(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
		#region Value

		/// <summary>
		/// Gets or sets the mixed data of the element.
		/// </summary>
		public decimal Value			
		{
			get
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
	return XmlTreeOperations.CastToDecimal(Node, memInfo);
			}
			set
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
	XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}
		#endregion
	
		#region Ennumerator
		/// <summary>
		/// Ennumerator class for DedicatedTimeType class.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new DedicatedTimeType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}
	#endregion
	#region DedicatedTimeType2 Class
	/// <summary>
	/// A class representing an anonymous simple type. This type is used in one or more schema elements as defined in the comment.
	/// Used in element declarations:
	///   element /TransportDocument/DedicatedTime.
	/// </summary>
	public class DedicatedTimeType2 : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_DedicatedTimeType2]);
			}
		}
	
		public DedicatedTimeType2(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
	}
	#endregion
	#region TransitTimeType Class
	/// <summary>
	/// A class representing a reusable complexType declaration for a element with <a href="http://www.xml.org/xpath">XPath</a> expression /TransportDocument/TransitTime.
	/// </summary>
	public class TransitTimeType : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_TransitTimeType]);
			}
		}
	
		public TransitTimeType(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
		#region Value

		/// <summary>
		/// Gets or sets the mixed data of the element.
		/// </summary>
		public decimal Value			
		{
			get
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
	return XmlTreeOperations.CastToDecimal(Node, memInfo);
			}
			set
			{
				MemberInfo memInfo = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
	XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}
		#endregion
	
		#region Ennumerator
		/// <summary>
		/// Ennumerator class for TransitTimeType class.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new TransitTimeType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion
	}
	#endregion
	#region TransitTimeType2 Class
	/// <summary>
	/// A class representing an anonymous simple type. This type is used in one or more schema elements as defined in the comment.
	/// Used in element declarations:
	///   element /TransportDocument/TransitTime.
	/// </summary>
	public class TransitTimeType2 : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_TransitTimeType2]);
			}
		}
	
		public TransitTimeType2(System.Xml.XmlNode init) 
			: base(init)
		{
			this.instantiateMembers();
		}
		#region Helper functions
		private void instantiateMembers()
		{
		}
		#endregion
	}
	#endregion
}
}
